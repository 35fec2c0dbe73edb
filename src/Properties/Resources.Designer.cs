namespace A588.Properties
{
    /// <summary>
    /// The toolbar bitmaps in Resources.resx.
    /// </summary>
    internal class Resources
    {
        static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("A588.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Read => (System.Drawing.Bitmap)ResourceManager.GetObject("Read");

        internal static System.Drawing.Bitmap Write => (System.Drawing.Bitmap)ResourceManager.GetObject("Write");

        internal static System.Drawing.Bitmap HELP => (System.Drawing.Bitmap)ResourceManager.GetObject("HELP");
    }
}

using System;
using System.Windows.Forms;

namespace A588
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FrmMain());
        }
    }

    /// <summary>
    /// The direction of a clone session with the radio.
    /// </summary>
    public enum ECloneFlag
    {
        Read,
        Write,
    }
}

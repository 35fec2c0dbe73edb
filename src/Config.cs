/*
 * Loads and saves the application settings as JSON in res/config.json under the program folder.
 * Config.appConfig is the one shared instance, and the serial code reads its port number and clone
 * header from it.
 */
using System.IO;
using Newtonsoft.Json;

namespace A588
{
    public class Config
    {
        public static AppConfig appConfig = new AppConfig();
        public static string lang = "";

        public static void LoadAppConfig()
        {
            // Json.NET populates a freshly constructed AppConfig, so any field missing from the
            // file keeps the default set below.
            appConfig = JsonConvert.DeserializeObject<AppConfig>(
                File.ReadAllText(Path.Combine(Common.appDir, "res", "config.json")));
        }

        public static void SaveAppConfig()
        {
            string file = Path.Combine(Common.appDir, "res", "config.json");
            string str = JsonConvert.SerializeObject(appConfig);
            File.WriteAllText(file, str);
        }
    }

    public class AppConfig
    {
        public int debug = 0;
        public int port = 1;

        public string date = "2021-03-31";
        public string softname = "A588";

        public string version = "1.0.0.0";

        /// <summary>
        /// Header sent at the start of every clone session; Json.NET stores this byte array in the
        /// file as a Base64 string.
        /// </summary>
        public byte[] clonehead = new byte[] { 0x02, (byte)'P', (byte)'G', (byte)'A', (byte)'5', (byte)'8', (byte)'8' };
    }
}

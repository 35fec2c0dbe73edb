using System;
using System.Linq;

namespace A588.Model
{
    /// <summary>
    /// One channel as the grid shows it. Each value is one of the item lists below, or a frequency
    /// in MHz as "F5" text; ModData stores the index of a value in its list.
    /// </summary>
    public class MemoryChannel
    {
        public string RxFreq = "";
        public string TxFreq = "";
        public string Dec = "";
        public string Enc = "";
        public string Wide = "";
        public string Power = "";
        public string Scan = "";
        public string Bcl = "";
        public string Opt = "";
        public string ScrbGroup = "";
        public string ChName = "";

        static readonly double[] ctcss = {
            67.0, 69.3, 71.9, 74.4, 77.0, 79.7, 82.5, 85.4, 88.5, 91.5, 94.8, 97.4, 100.0, 103.5, 107.2, 110.9,
            114.8, 118.8, 123.0, 127.3, 131.8, 136.5, 141.3, 146.2, 151.4, 156.7, 159.8, 162.2, 165.5, 167.9,
            171.3, 173.8, 177.3, 179.9, 183.5, 186.2, 189.9, 192.8, 196.6, 199.5, 203.5, 206.5, 210.7, 218.1,
            225.7, 229.1, 233.6, 241.8, 250.3, 254.1 };

        static readonly int[] dcs = {
            23, 25, 26, 31, 32, 36, 43, 47, 51, 53, 54, 65, 71, 72, 73, 74, 114, 115, 116, 122, 125, 131, 132,
            134, 143, 145, 152, 155, 156, 162, 165, 172, 174, 205, 212, 223, 225, 226, 243, 244, 245, 246, 251,
            252, 255, 261, 263, 265, 266, 271, 274, 306, 311, 315, 325, 331, 332, 343, 346, 351, 356, 364, 365,
            371, 411, 412, 413, 423, 431, 432, 445, 446, 452, 454, 455, 462, 464, 465, 466, 503, 506, 516, 523,
            526, 532, 546, 565, 606, 612, 624, 627, 631, 632, 654, 662, 664, 703, 712, 723, 731, 732, 734, 743, 754 };

        /// <summary>
        /// [0] is no tone, then the CTCSS tones as ModData.QtDqtFromData writes them ("88.5"), then the
        /// DCS codes normal ("D023N") and inverted ("D023I").
        /// </summary>
        public static string[] QtDqtCode = new[] { "OFF" }
            .Concat(ctcss.Select(t => t.ToString("F1")))
            .Concat(dcs.Select(d => "D" + d.ToString("000") + "N"))
            .Concat(dcs.Select(d => "D" + d.ToString("000") + "I")).ToArray();

        public static string[] WideItems = { "Narrow", "Wide" };
        public static string[] PowerItems = { "Low", "Middle", "High" };
        public static string[] ScanItems = { "OFF", "ON" };
        public static string[] BclItems = { "OFF", "Carrier", "QT/DQT" };
        public static string[] OptionItems = { "OFF", "Compander", "Scrambler", "Compander+Scrambler" };
        public static string[] ScrbGroupItems = { "1", "2", "3", "4", "5", "6", "7", "8" };
        public static string[] CommonItems = { "OFF", "ON" };

        public MemoryChannel Clear()
        {
            RxFreq = TxFreq = Dec = Enc = Wide = Power = Scan = Bcl = Opt = ScrbGroup = ChName = "";
            return this;
        }

        /// <summary>
        /// Snaps a frequency in MHz to the nearest point of the 2.5 kHz or the 6.25 kHz channel plan,
        /// so that a value cut by ModData.FreqToData (435.12499) comes back exact (435.125).
        /// </summary>
        public static double FixFreq(double freq)
        {
            double units = Math.Round(freq * 100000);       // 10 Hz
            double step25 = Math.Round(units / 250) * 250;
            double step625 = Math.Round(units / 625) * 625;
            return (Math.Abs(units - step625) < Math.Abs(units - step25) ? step625 : step25) / 100000;
        }

        /// <summary>
        /// The grid's text for what the user typed, by the rule of ModData.FreqFromData: "" when it is no
        /// number or lies outside Common.freqRange.
        /// </summary>
        public static string AdjustFreq(string text)
        {
            double freq;
            if (!double.TryParse(text, out freq) || freq < Common.freqRange[0] || freq > Common.freqRange[1]) return "";
            return FixFreq(freq).ToString("F5");
        }
    }
}

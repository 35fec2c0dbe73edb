/*
 * Holds process-wide static state that the other classes share: the logger, the program folder,
 * the language table, the frequency-band table and the selected band. Init only loads the app
 * config. InitLang must run after Config.lang is set and before any form reads dictLang, because
 * FrmClone looks up its texts by key there. InitChDatas writes a fixed set of default channels
 * through ModData.SaveCH.
 */
using System;
using System.Collections.Generic;
using System.IO;
using A588.Model;
using Ku;
using Ku.file;

namespace A588
{
    class Common
    {
        public static KuLog logger = new KuLog("");
        /// <summary>
        /// Base directory of the running program; every resource path, such as res/config.json and
        /// the language CSV, is built under it.
        /// </summary>
        public static string appDir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 图标路径
        /// </summary>
        public static string LogoPath => Path.Combine(appDir, "res", "logo.ico");

        /// <summary>
        /// 语言字典
        /// </summary>
        public static Dictionary<string, string> dictLang = new Dictionary<string, string>();

        /// <summary>
        /// 号段
        /// </summary>
        public static int[][] freqRanges = new int[][] {
                                                                   new int[] { 136, 174 },
                                                                   new int[] { 400, 430 },
                                                                   new int[] { 430, 450 },
                                                                   new int[] { 450, 470 },
                                                                   new int[] { 400, 470 },
                                                               };
        /// <summary>
        /// Selected band from freqRanges; nothing in this class assigns it, so it holds null until
        /// other code sets it.
        /// </summary>
        public static int[] freqRange;

        public static void Init()
        {
            Config.LoadAppConfig();
        }

        /// <summary>
        /// 初始化频道数据
        /// </summary>
        private static void InitChDatas()
        {
            MemoryChannel mc = new MemoryChannel();

            int i = 0;
            double bf;

            // The first three channels (0 to 2) step by 12.5 kHz: 149.025, 149.0375, 149.05,
            // stored as text with five decimals such as "149.02500". Receive and transmit
            // frequencies are the same.
            bf = 149.025;
            for (i = 0; i < 3; i++)
            {
                mc.RxFreq = bf.ToString("F5");
                mc.TxFreq = mc.RxFreq;
                mc.Dec = MemoryChannel.QtDqtCode[0];
                mc.Enc = mc.Dec;
                mc.Wide = MemoryChannel.WideItems[0];
                mc.Power = MemoryChannel.PowerItems[0];
                mc.Scan = MemoryChannel.ScanItems[1];
                mc.Bcl = MemoryChannel.CommonItems[0];
                mc.Opt = MemoryChannel.OptionItems[0];
                mc.ScrbGroup = MemoryChannel.ScrbGroupItems[0];
                mc.ChName = "";

                ModData.SaveCH(i, mc);
                bf += 0.0125;
            }

            // Channels 3 to 5 start at 149.0875 and step the same way, giving 149.0875, 149.1 and
            // 149.1125.
            bf = 149.0875;
            for (i = 3; i < 6; i++)
            {
                mc.RxFreq = bf.ToString("F5");
                mc.TxFreq = mc.RxFreq;
                mc.Dec = MemoryChannel.QtDqtCode[0];
                mc.Enc = mc.Dec;
                mc.Wide = MemoryChannel.WideItems[0];
                mc.Power = MemoryChannel.PowerItems[0];
                mc.Scan = MemoryChannel.ScanItems[1];
                mc.Bcl = MemoryChannel.CommonItems[0];
                mc.Opt = MemoryChannel.OptionItems[0];
                mc.ScrbGroup = MemoryChannel.ScrbGroupItems[0];

                ModData.SaveCH(i, mc);
                bf += 0.0125;
            }
        }

        /// <summary>
        /// 初始化语言
        /// </summary>
        public static void InitLang()
        {
            // The file read is res/<lang>.CSV under the program folder; the whole table is
            // replaced, so keys from a previously loaded language do not remain.
            KuCSV2 csv = new KuCSV2(Path.Combine(appDir, "res", Config.lang + ".CSV"));
            dictLang = csv.Dict;
        }

        public static string FormatFreqRange(int[] freqRange)
        {
            // Example: {136, 174} gives "136 - 174 MHz"; only the first two elements are read.
            return string.Format("{0} - {1} MHz", freqRange[0], freqRange[1]);
        }
    }
}

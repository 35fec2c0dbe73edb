/*
 * Keeps the radio's whole memory image in one static 8192-byte array and converts between it and
 * the settings and channels that the forms show. Settings are whole bytes or bit fields in the
 * 0x810 to 0x81A area, read and written in place through KuFunction.GetBit and SetBit. Channels
 * take 16-byte records from 0x1000, names sit in a 10-byte-per-entry table from 0x10, and
 * frequencies and tone codes are stored as BCD. LoadFreqRange or SaveFreqRange sets
 * Common.freqRange, which FreqFromData uses to reject stored frequencies, so the band must be set
 * before channels are loaded.
 */
using System;
using System.Text;
using Ku.util;
using A588.Model;

namespace A588
{
    class ModData
    {
        /// <summary>
        /// 8192 bytes cover addresses 0 to 0x1FFF. With 128 channels, the records end at 0x1000 +
        /// 128 * 16 = 0x1800, and the name table ends at 0x10 + 128 * 10 = 0x510.
        /// </summary>
        public static byte[] dataBuffer = new byte[8192];

        /// <summary>
        /// The same value also sets the record size: LoadCH and SaveCH step 16 bytes per channel,
        /// and SaveCH clears that many bytes.
        /// </summary>
        public const int addrChName = 0x10;         //通道名，16字节对齐
        public const int addrModel = 0x800;
        public const int addrMainSet = 0x810;
        public const int addrFreqRange = 0xFF0;
        public const int addrCh = 0x1000;

        internal static void Init()
        {
            // Filling with 0xFF leaves every channel record and name in the form SaveCH writes for
            // an empty channel.
            for (int x = 0; x < dataBuffer.Length; x++)
            {
                dataBuffer[x] = 0xFF;
            }
            // SaveFreqRange(1) below overwrites 0x80A with 0xEE + 1 = 0xEF; 0x80B keeps the value
            // set here.
            dataBuffer[0x80A] = 0xEF;
            dataBuffer[0x80B] = 0x38;

            SaveFreqRange(1);
        }

        internal static int LoadSQL()
        {
            // The squelch setting is the whole byte at 0x813, returned as 0 to 255.
            return dataBuffer[0x813];
        }

        internal static void SaveSQL(int v)
        {
            // The cast keeps only the low 8 bits, so 300 is stored as 44; the same holds for
            // SaveTOT.
            dataBuffer[0x813] = (byte)v;
        }

        internal static int LoadTOT()
        {
            return dataBuffer[0x814];
        }

        internal static void SaveTOT(int v)
        {
            dataBuffer[0x814] = (byte)v;
        }

        internal static int LoadVoice()
        {
            // Byte 0x812 is shared by five settings at offsets 0 (power save, 2 bits), 2 (NOAA), 4
            // (voice), 5 (language) and 6 (beep); the calls pass the offset, then the width.
            return KuFunction.GetBit(dataBuffer[0x812], 4, 1);
        }

        internal static void SaveVoice(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0x812], 4, v, 1);
        }

        internal static int LoadLang()
        {
            return KuFunction.GetBit(dataBuffer[0x812], 5, 1);
        }

        internal static void SaveLang(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0x812], 5, v, 1);
        }

        internal static int LoadRogerTone()
        {
            // Byte 0x81A holds the side key at offset 0 (3 bits) and the roger tone at offset 4 (4
            // bits).
            return KuFunction.GetBit(dataBuffer[0x81A], 4, 4);
        }

        internal static void SaveRogerTone(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0x81A], 4, v, 4);
        }

        internal static int LoadSideKey()
        {
            return KuFunction.GetBit(dataBuffer[0x81A], 0, 3);
        }

        internal static void SaveSideKey(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0x81A], 0, v, 3);
        }

        internal static int LoadWorkMode()
        {
            // Byte 0x810 (addrMainSet) holds the work mode at offset 0 (2 bits), dual watch at 2,
            // whisper at 4 and house monitor at 5.
            return KuFunction.GetBit(dataBuffer[addrMainSet], 0, 2);
        }

        internal static void SaveWorkMode(int v)
        {
            KuFunction.SetBit(ref dataBuffer[addrMainSet], 0, v, 2);
        }

        internal static int LoadScanMode()
        {
            // Byte 0x811 holds key lock at offset 2, the clock at 5 and the scan mode at 6 (2
            // bits).
            return KuFunction.GetBit(dataBuffer[0x811], 6, 2);
        }

        internal static void SaveScanMode(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0x811], 6, v, 2);
        }

        internal static int LoadKeyLock()
        {
            return KuFunction.GetBit(dataBuffer[0x811], 2, 1);
        }

        internal static void SaveKeyLock(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0x811], 2, v, 1);
        }

        internal static int LoadPowSaveMode()
        {
            return KuFunction.GetBit(dataBuffer[0x812], 0, 2);
        }

        internal static void SavePowSaveMode(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0x812], 0, v, 2);
        }

        internal static int LoadBackLightDuration()
        {
            return KuFunction.GetBit(dataBuffer[0x816], 4, 2);
        }

        internal static void SaveBackLightDuration(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0x816], 4, v, 2);
        }

        internal static int LoadAlarmType()
        {
            return KuFunction.GetBit(dataBuffer[0x815], 7, 1);
        }

        internal static void SaveAlarmType(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0x815], 7, v, 1);
        }

        internal static int LoadBeep()
        {
            return KuFunction.GetBit(dataBuffer[0x812], 6, 1);
        }

        internal static void SaveBeep(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0x812], 6, v, 1);
        }

        internal static int LoadDualWatch()
        {
            return KuFunction.GetBit(dataBuffer[addrMainSet], 2, 1);
        }

        internal static void SaveDualWatch(int v)
        {
            KuFunction.SetBit(ref dataBuffer[addrMainSet], 2, v, 1);
        }

        internal static int LoadWhisper()
        {
            return KuFunction.GetBit(dataBuffer[addrMainSet], 4, 1);
        }

        internal static void SaveWhisper(int v)
        {
            KuFunction.SetBit(ref dataBuffer[addrMainSet], 4, v, 1);
        }

        internal static int LoadNOAA()
        {
            return KuFunction.GetBit(dataBuffer[0x812], 2, 1);
        }

        internal static void SaveNOAA(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0x812], 2, v, 1);
        }

        internal static int LoadHouseMonitor()
        {
            return KuFunction.GetBit(dataBuffer[addrMainSet], 5, 1);
        }

        internal static void SaveHouseMonitor(int v)
        {
            KuFunction.SetBit(ref dataBuffer[addrMainSet], 5, v, 1);
        }

        internal static int LoadElectronicClock()
        {
            return KuFunction.GetBit(dataBuffer[0x811], 5, 1);
        }

        internal static void SaveElectronicClock(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0x811], 5, v, 1);
        }

        internal static int LoadVoxLevel()
        {
            // Byte 0x815 holds the VOX level at offset 0 (4 bits), the VOX delay at 4 (3 bits) and
            // the alarm type at 7.
            return KuFunction.GetBit(dataBuffer[0x815], 0, 4);
        }

        internal static void SaveVoxLevel(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0x815], 0, v, 4);
        }

        internal static int LoadVoxDelay()
        {
            return KuFunction.GetBit(dataBuffer[0x815], 4, 3);
        }

        internal static void SaveVoxDelay(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0x815], 4, v, 3);
        }

        internal static int LoadFreqRange()
        {
            // Tens and hundreds come from BCD bytes and units from the nibbles of 0xFF2. For
            // example, 0xFF0 = 0x13, 0xFF1 = 0x17 and 0xFF2 = 0x64 give start 136 and end 174.
            int start = KuConvert.BcdToDec(dataBuffer[addrFreqRange]) * 10 + (dataBuffer[0xFF2] >> 4);
            int end = KuConvert.BcdToDec(dataBuffer[0xFF1]) * 10 + (dataBuffer[0xFF2] & 0x0F);
            int freqIndex;

            // Only an exact start and end pair matches; no match leaves freqIndex equal to the
            // array length.
            for (freqIndex = 0; freqIndex < Common.freqRanges.Length; freqIndex++)
            {
                if ((start == Common.freqRanges[freqIndex][0]) && (end == Common.freqRanges[freqIndex][1])) break;
            }
            if (freqIndex >= Common.freqRanges.Length)       //旧机型，频段设置不规范
            {
                if (start < 200) freqIndex = 0; // 136-174M
                else freqIndex = 4; // 400-470M
            }
            // Besides returning the index, this sets Common.freqRange, which FreqFromData checks,
            // so it has to run before channels are loaded.
            Common.freqRange = Common.freqRanges[freqIndex];
            return freqIndex;
        }

        /// <summary>
        /// Writes the band code at 0x80A and the limits that LoadFreqRange reads at 0xFF0-0xFF2.
        /// </summary>
        internal static void SaveFreqRange(int freqIndex)
        {
            // freqIndex 1 gives 0xEF. An index beyond Common.freqRanges throws on the next line,
            // after 0x80A has already been changed.
            dataBuffer[0x80A] = (byte)(0xEE + freqIndex);
            Common.freqRange = Common.freqRanges[freqIndex];
            dataBuffer[addrFreqRange] = KuConvert.BcdFromDec(Common.freqRange[0] / 10, 1)[0];
            dataBuffer[0xFF1] = KuConvert.BcdFromDec(Common.freqRange[1] / 10, 1)[0];
            // Each nibble holds a units digit. For example, 400 to 470 stores 0x40, 0x47 and 0x00.
            dataBuffer[0xFF2] = (byte)((Common.freqRange[0] % 10 << 4) + Common.freqRange[1] % 10);
        }

        internal static MemoryChannel LoadCH(int index)
        {
            int i;
            // Record layout: bytes 0-3 RX, 4-7 TX, 8-9 DEC, 10-11 ENC, and bit fields in bytes 12
            // and 13. Index 5 starts at 0x1000 + 5 * 16 = 0x1050.
            int startAddress = addrCh + addrChName * index;
            byte[] b;
            MemoryChannel ch = new MemoryChannel();

            try
            {
                b = new byte[4];
                Buffer.BlockCopy(dataBuffer, startAddress, b, 0, 4);
                ch.RxFreq = FreqFromData(b);
                // A blank RX marks an unused slot, so the rest of the record is not read.
                if (string.IsNullOrEmpty(ch.RxFreq)) return ch.Clear();

                Buffer.BlockCopy(dataBuffer, startAddress + 4, b, 0, 4);
                ch.TxFreq = FreqFromData(b);
                // Tone codes take 2 bytes, so the buffer is replaced before DEC and ENC are read.
                b = new byte[2];
                Buffer.BlockCopy(dataBuffer, startAddress + 8, b, 0, 2);
                ch.Dec = QtDqtFromData(b);
                // For a receive-only channel, ENC stays empty whatever bytes sit at offset 10.
                if (string.IsNullOrEmpty(ch.TxFreq)) ch.Enc = "";
                else
                {
                    Buffer.BlockCopy(dataBuffer, startAddress + 10, b, 0, 2);
                    ch.Enc = QtDqtFromData(b);
                }

                i = KuFunction.GetBit(dataBuffer[startAddress + 12], 0, 2);
                // Each field is an index into an option list. A 3-bit scramble group can read up
                // to 7, and an index past the list throws into the catch below.
                ch.Power = MemoryChannel.PowerItems[i];
                i = KuFunction.GetBit(dataBuffer[startAddress + 12], 2, 2);
                ch.Opt = MemoryChannel.OptionItems[i];
                i = KuFunction.GetBit(dataBuffer[startAddress + 12], 4, 3);
                ch.ScrbGroup = MemoryChannel.ScrbGroupItems[i];

                i = KuFunction.GetBit(dataBuffer[startAddress + 13], 0, 2);
                ch.Bcl = MemoryChannel.BclItems[i];

                i = KuFunction.GetBit(dataBuffer[startAddress + 13], 3, 1);
                ch.Scan = MemoryChannel.ScanItems[i];
                i = KuFunction.GetBit(dataBuffer[startAddress + 13], 4, 1);
                ch.Wide = MemoryChannel.WideItems[i];
                ch.ChName = LoadChName(index);
            }
            catch (Exception)
            {
                // Any failure returns a cleared channel, never a half-filled one.
                return ch.Clear();
            }
            return ch;
        }

        internal static void SaveCH(int index, MemoryChannel ch)
        {
            int i;
            int startAddress = addrCh + addrChName * index;
            byte b;

            // A blank RX erases the whole 16-byte record and the name to 0xFF, which LoadCH reads
            // back as an empty slot.
            if (string.IsNullOrEmpty(ch.RxFreq))
            {
                for (i = 0; i < addrChName; i++)
                {
                    dataBuffer[startAddress + i] = 0xFF;
                }
                SaveChName(index, "");
            }
            else
            {
                byte[] data;
                data = FreqToData(ch.RxFreq);
                for (i = 0; i < data.Length; i++)
                {
                    dataBuffer[startAddress + i] = data[i];
                }
                data = FreqToData(ch.TxFreq);
                for (i = 0; i < data.Length; i++)
                {
                    dataBuffer[startAddress + 4 + i] = data[i];
                }
                data = QtDqtToData(ch.Dec);
                for (i = 0; i < data.Length; i++)
                {
                    dataBuffer[startAddress + 8 + i] = data[i];
                }
                data = QtDqtToData(ch.Enc);
                for (i = 0; i < data.Length; i++)
                {
                    dataBuffer[startAddress + 10 + i] = data[i];
                }

                // Each option is stored as its index in its list. A value not found leaves those
                // bits as they were, for example still 1s after an erase.
                for (i = 0; i < MemoryChannel.PowerItems.Length; i++)
                {
                    if (ch.Power.Equals(MemoryChannel.PowerItems[i]))
                    {
                        KuFunction.SetBit(ref dataBuffer[startAddress + 12], 0, i, 2);
                        break;
                    }
                }
                for (i = 0; i < MemoryChannel.OptionItems.Length; i++)
                {
                    if (ch.Opt.Equals(MemoryChannel.OptionItems[i]))
                    {
                        KuFunction.SetBit(ref dataBuffer[startAddress + 12], 2, i, 2);
                        break;
                    }
                }
                for (i = 0; i < MemoryChannel.ScrbGroupItems.Length; i++)
                {
                    if (ch.ScrbGroup.Equals(MemoryChannel.ScrbGroupItems[i]))
                    {
                        KuFunction.SetBit(ref dataBuffer[startAddress + 12], 4, i, 3);
                        break;
                    }
                }

                for (i = 0; i < MemoryChannel.BclItems.Length; i++)
                {
                    if (ch.Bcl.Equals(MemoryChannel.BclItems[i]))
                    {
                        KuFunction.SetBit(ref dataBuffer[startAddress + 13], 0, i, 2);
                        break;
                    }
                }
                for (i = 0; i < MemoryChannel.ScanItems.Length; i++)
                {
                    if (ch.Scan.Equals(MemoryChannel.ScanItems[i]))
                    {
                        KuFunction.SetBit(ref dataBuffer[startAddress + 13], 3, i, 1);
                        break;
                    }
                }
                for (i = 0; i < MemoryChannel.WideItems.Length; i++)
                {
                    if (ch.Wide.Equals(MemoryChannel.WideItems[i]))
                    {
                        KuFunction.SetBit(ref dataBuffer[startAddress + 13], 4, i, 1);
                        break;
                    }
                }

                // Bits 6-7 of byte 13 hold the shift direction: 2 when TX is above RX, 1 when
                // below, 0 for simplex and for a receive-only channel (blank TX).
                if (string.IsNullOrEmpty(ch.TxFreq)) b = 0;
                else if (double.Parse(ch.RxFreq) < double.Parse(ch.TxFreq)) b = 2;
                else if (double.Parse(ch.RxFreq) > double.Parse(ch.TxFreq)) b = 1;
                else b = 0;
                // The shift compares numbers parsed from the text, so "435.1" and "435.10000"
                // count as simplex.
                KuFunction.SetBit(ref dataBuffer[startAddress + 13], 6, b, 2);

                // The name is written even when it is empty, which fills its 10 bytes with 0xFF.
                SaveChName(index, ch.ChName);
            }
        }

        /// <summary>
        /// Names take 10 bytes each from 0x10. Reading stops at the first 0xFF; the bytes read
        /// are decoded with the system ANSI code page, without the zero bytes left after them.
        /// </summary>
        internal static string LoadChName(int index)
        {
            // Names use a 10-byte stride, unlike the 16-byte records; addrChName only sets where
            // the table starts. Index 3 starts at 0x10 + 30 = 0x2E.
            int startAddress = addrChName + index * 10;
            byte[] b = new byte[10];

            for (int i = 0; i < 10; i++)
            {
                if (dataBuffer[startAddress + i] == 0xFF) break;
                b[i] = dataBuffer[startAddress + i];
            }
            return Encoding.Default.GetString(b).TrimEnd('\0');
        }

        internal static void SaveChName(int index, string name)
        {
            int startAddress = addrChName + index * 10;
            byte[] b = new byte[0];

            if (!string.IsNullOrEmpty(name))
            {
                b = Encoding.Default.GetBytes(name);
            }
            // Only the first 10 encoded bytes are kept, so a multibyte character can be cut at
            // byte 10. Shorter names are padded with 0xFF.
            for (int i = 0; i < 10; i++)
            {
                if (i < b.Length) dataBuffer[startAddress + i] = b[i];
                else dataBuffer[startAddress + i] = 0xFF;
            }
        }

        static string FreqFromData(byte[] data)
        {
            try
            {
                // The decoded integer is divided by 100000, so 43512500 becomes 435.125.
                double freq = KuConvert.BcdToDec(data) / 100000.0;
                // The range check is inclusive at both ends. An out-of-band value, like a decode
                // error, ends in the catch and returns an empty string.
                if ((freq < Common.freqRange[0]) || (freq > Common.freqRange[1])) throw new Exception("Frequency out of range!");
                freq = MemoryChannel.FixFreq(freq);
                // The result always has five decimals, for example "435.12500".
                return freq.ToString("F5");
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Example: "435.125" gives 43512500 as 4 BCD bytes. If parsing fails, 4 bytes of 0xFF
        /// are returned, which LoadCH reads as no frequency.
        /// </summary>
        static byte[] FreqToData(string text)
        {
            byte[] data = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };

            try
            {
                // The cast drops any digits past the fifth decimal place before the BCD
                // conversion.
                int freq = (int)(double.Parse(text) * 100000);
                data = KuConvert.BcdFromDec(freq, 4);
            }
            catch (Exception)
            {
            }
            return data;
        }

        static string QtDqtFromData(byte[] data)
        {
            string value = "";
            string dir = "";
            string pol = "";
            try
            {
                // Either byte being 0xFF means no code, which comes back as QtDqtCode[0].
                if ((data[1] == 0xFF) || (data[0] == 0xFF)) return MemoryChannel.QtDqtCode[0];

                // The top two bits of data[1] mark a digital code: both set means the "I" suffix,
                // only bit 7 means "N", and neither means an analogue tone in tenths.
                if (data[1] >= (1 << 7) + (1 << 6))
                {
                    dir = "D";
                    pol = "I";
                    data[1] -= (1 << 7) + (1 << 6);
                }
                else if (data[1] >= (1 << 7))
                {
                    dir = "D";
                    pol = "N";
                    data[1] -= (1 << 7);
                }

                int iq = KuConvert.BcdToDec(data);
                // Example: an analogue 885 gives "88.5", and a digital 23 with bit 7 alone gives
                // "D023N".
                if (string.IsNullOrEmpty(dir)) value = (iq / 10.0).ToString("F1");
                else value = dir + iq.ToString().PadLeft(3, '0') + pol;

                return value;
            }
            catch (Exception)
            {
                return MemoryChannel.QtDqtCode[0];
            }
        }

        static byte[] QtDqtToData(string value)
        {
            // Mirrors QtDqtFromData: empty text or the first code is stored as 0xFF 0xFF.
            if (string.IsNullOrEmpty(value) || value.Equals(MemoryChannel.QtDqtCode[0]))
            {
                return new byte[] { 0xFF, 0xFF };
            }

            byte head;
            int iq;

            if (value.EndsWith("N"))
            {
                head = (1 << 7);
                // Takes the three digits after the leading letter, so "D023N" gives 23.
                iq = int.Parse(value.Substring(1, 3));
            }
            else if (value.EndsWith("I"))
            {
                head = (1 << 7) + (1 << 6);
                iq = int.Parse(value.Substring(1, 3));
            }
            else
            {
                head = 0;
                // "88.5" gives 885. Text that does not parse throws, and nothing in this method or
                // in SaveCH catches it.
                iq = (int)(double.Parse(value) * 10);
            }
            byte[] data = KuConvert.BcdFromDec(iq, 2);
            // The flag bits go into data[1], the byte that QtDqtFromData tests and strips.
            data[1] += head;

            return data;
        }
    }
}

/*
 * Checks the byte layout and rules of ModData and MemoryChannel directly, without a window. xUnit
 * builds a new instance for each test, so the constructor's Init and band 0 start every test on a
 * fresh image. Slot is channel 0's 16-byte slot, and channel 1 follows at Slot + 0x10.
 */
using A588.Model;
using Xunit;

namespace A588.Tests
{
    /// <summary>
    /// The rules of the memory image that the jobs rest on.
    /// </summary>
    public class ModDataTests
    {
        const int Slot = ModData.addrCh;

        /// <summary>
        /// Copies count bytes out of the image so that a range can be compared as an array.
        /// </summary>
        static byte[] Bytes(int addr, int count)
        {
            byte[] data = new byte[count];
            System.Array.Copy(ModData.dataBuffer, addr, data, 0, count);
            return data;
        }

        static MemoryChannel Channel(string rx, string tx, string dec, string enc)
        {
            return new MemoryChannel
            {
                RxFreq = rx, TxFreq = tx, Dec = dec, Enc = enc, Wide = "Wide", Power = "Middle", Scan = "ON",
                Bcl = "QT/DQT", Opt = "Scrambler", ScrbGroup = "8", ChName = "Ch",
            };
        }

        public ModDataTests()
        {
            ModData.Init();
            ModData.SaveFreqRange(0);
        }

        [Fact]
        public void FrequenciesAndTonesAreLittleEndianBcdAndComeBackExact()
        {
            ModData.SaveCH(0, Channel("145.00625", "145.00750", "88.5", "D023I"));

            // Each frequency is four BCD bytes with the lowest digit pair first: 145.00625 has the
            // digits 14500625 and is stored as 25 06 50 14.
            Assert.Equal(new byte[] { 0x25, 0x06, 0x50, 0x14, 0x50, 0x07, 0x50, 0x14, 0x85, 0x08, 0x23, 0xC0 }, Bytes(Slot, 12));
            Assert.Equal(2, ModData.dataBuffer[Slot + 13] >> 6);
            MemoryChannel ch = ModData.LoadCH(0);
            Assert.Equal(new[] { "145.00625", "145.00750", "88.5", "D023I", "Wide", "Middle", "ON", "QT/DQT", "Scrambler", "8", "Ch" },
                new[] { ch.RxFreq, ch.TxFreq, ch.Dec, ch.Enc, ch.Wide, ch.Power, ch.Scan, ch.Bcl, ch.Opt, ch.ScrbGroup, ch.ChName });
        }

        [Fact]
        public void ReceiveOnlyChannelKeepsNoTransmitFrequency()
        {
            ModData.SaveCH(0, Channel("145.50000", "146.00000", "OFF", "OFF"));
            ModData.SaveCH(0, Channel("145.50000", "", "OFF", ""));

            // Saving with an empty transmit frequency overwrites the earlier 146.00000 with 0xFF,
            // and it reads back as empty, as does the encode tone.
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, Bytes(Slot + 4, 4));
            Assert.Equal(0, ModData.dataBuffer[Slot + 13] >> 6);
            MemoryChannel ch = ModData.LoadCH(0);
            Assert.Equal("145.50000", ch.RxFreq);
            Assert.Equal("", ch.TxFreq);
            Assert.Equal("", ch.Enc);
        }

        [Fact]
        public void BlankRxErasesTheSlotAndItsName()
        {
            ModData.SaveCH(1, Channel("145.50000", "145.50000", "OFF", "OFF"));
            ModData.SaveCH(1, new MemoryChannel());

            // A channel with no receive frequency is erased: its slot at Slot + 0x10 and its ten
            // name bytes at addrChName + 10 all become 0xFF.
            Assert.All(Bytes(Slot + 0x10, 16), b => Assert.Equal(0xFF, b));
            Assert.All(Bytes(ModData.addrChName + 10, 10), b => Assert.Equal(0xFF, b));
            Assert.Equal("", ModData.LoadCH(1).RxFreq);
        }

        [Fact]
        public void SlotOutsideTheBandOrWithAnUnknownItemReadsEmpty()
        {
            ModData.SaveCH(0, Channel("145.50000", "145.50000", "OFF", "OFF"));
            ModData.SaveCH(1, Channel("146.50000", "146.50000", "OFF", "OFF"));
            ModData.dataBuffer[Slot + 0x10 + 12] |= 0x03;       // power index 3

            // The unknown power index makes channel 1 read as empty; channel 0 reads empty once
            // band 4 leaves 145.5 MHz outside its range.
            Assert.Equal("", ModData.LoadCH(1).RxFreq);
            ModData.SaveFreqRange(4);
            Assert.Equal("", ModData.LoadCH(0).RxFreq);
        }

        [Fact]
        public void SavedBandIsTheOneLoadedAndOldLimitsFallBackByTheirStart()
        {
            for (int i = 0; i < Common.freqRanges.Length; i++)
            {
                ModData.SaveFreqRange(i);
                // After each save the byte at 0x80A is set to 0xFF, and LoadFreqRange still
                // returns the index that was saved.
                ModData.dataBuffer[0x80A] = 0xFF;
                Assert.Equal(i, ModData.LoadFreqRange());
            }
            Assert.Equal(new byte[] { 0x40, 0x47, 0x00 }, Bytes(0xFF0, 3));

            ModData.dataBuffer[0xFF0] = 0x14;                    // 140 - 170 MHz
            ModData.dataBuffer[0xFF1] = 0x17;
            // Limits that match no band are still mapped to a band by their start, and
            // Common.freqRange then holds that band's limits.
            Assert.Equal(0, ModData.LoadFreqRange());
            ModData.dataBuffer[0xFF0] = 0x41;                    // 410 - 470 MHz
            ModData.dataBuffer[0xFF1] = 0x47;
            Assert.Equal(4, ModData.LoadFreqRange());
            Assert.Equal(new[] { 400, 470 }, Common.freqRange);
        }

        [Fact]
        public void SettingsInOneByteKeepTheirOwnBits()
        {
            ModData.dataBuffer[0x815] = 0;
            ModData.SaveVoxLevel(9);
            ModData.SaveVoxDelay(5);
            ModData.SaveAlarmType(1);
            ModData.SaveVoxDelay(2);

            Assert.Equal(9, ModData.LoadVoxLevel());
            Assert.Equal(2, ModData.LoadVoxDelay());
            Assert.Equal(1, ModData.LoadAlarmType());
            // All three values share 0x815; writing the delay again replaced only its own bits,
            // which leaves level 9 and alarm 1, and the byte ends as 0xA9.
            Assert.Equal(0xA9, ModData.dataBuffer[0x815]);
        }

        [Fact]
        public void TypedFrequencySnapsToTheRasterWithinTheBand()
        {
            // A typed value snaps to an allowed step: 145.0063 to 145.00625 and 145.0074 to
            // 145.00750. 135.5 lies below the 136 - 174 MHz band and 1.4.5 is no number, so both
            // give an empty string.
            Assert.Equal("145.00625", MemoryChannel.AdjustFreq("145.0063"));
            Assert.Equal("145.00750", MemoryChannel.AdjustFreq("145.0074"));
            Assert.Equal("", MemoryChannel.AdjustFreq("135.5"));
            Assert.Equal("", MemoryChannel.AdjustFreq("1.4.5"));
        }
    }
}

// Stand-in for the maker's Ku library (no registry serves it): little-endian BCD, two digits a byte,
// lowest digits first (0x13 is 13; 0x85,0x08 is 885).
namespace Ku.util
{
    public static class KuConvert
    {
        public static int BcdToDec(byte data)
        {
            return (data >> 4) * 10 + (data & 0x0F);
        }

        public static int BcdToDec(byte[] data)
        {
            int value = 0;
            for (int i = data.Length - 1; i >= 0; i--)
            {
                value = value * 100 + BcdToDec(data[i]);
            }
            return value;
        }

        public static byte[] BcdFromDec(int value, int bytes)
        {
            byte[] data = new byte[bytes];
            for (int i = 0; i < bytes; i++)
            {
                data[i] = (byte)((value / 10 % 10 << 4) | (value % 10));
                value /= 100;
            }
            return data;
        }
    }
}

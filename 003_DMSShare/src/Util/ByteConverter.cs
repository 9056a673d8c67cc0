/*
 * Converts between integers or floats and their separate bytes, low byte first, by way of
 * hexadecimal strings or bit shifts.
 */
namespace DMSShare.Util
{
    using System;
    using System.Globalization;
    using System.Text;

    public class ByteConverter
    {
        /// <summary>
        /// pointer1 is the low byte: (0x34, 0x12) builds "1234", which is 4660, and "FFFF" parses
        /// to -1.
        /// </summary>
        public static short ConvertInt16(int pointer1, int pointer2)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(pointer2.ToString("X").PadLeft(2, '0'));
            builder.Append(pointer1.ToString("X").PadLeft(2, '0'));
            return short.Parse(builder.ToString(), NumberStyles.HexNumber);
        }

        public static int ConvertInt32(int pointer1, int pointer2, int pointer3, int pointer4)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(pointer4.ToString("X").PadLeft(2, '0'));
            builder.Append(pointer3.ToString("X").PadLeft(2, '0'));
            builder.Append(pointer2.ToString("X").PadLeft(2, '0'));
            builder.Append(pointer1.ToString("X").PadLeft(2, '0'));
            return int.Parse(builder.ToString(), NumberStyles.HexNumber);
        }

        /// <summary>
        /// BitConverter uses the host's byte order, so pointer1 is the low byte only on
        /// little-endian machines.
        /// </summary>
        public static float ConvertFloat(byte pointer1, byte pointer2, byte pointer3, byte pointer4)
        {
            byte[] value = new byte[] { pointer1, pointer2, pointer3, pointer4 };
            return BitConverter.ToSingle(value, 0);
        }

        /// <summary>
        /// The result is low byte first: 0x1234 gives {0x34, 0x12}.
        /// </summary>
        public static byte[] ConvertByteIn16(short value)
        {
            string str = value.ToString("X").PadLeft(4, '0');
            return new byte[] { byte.Parse(str.Substring(2, 2), NumberStyles.HexNumber), byte.Parse(str.Substring(0, 2), NumberStyles.HexNumber) };
        }

        /// <summary>
        /// The byte order swaps within each 16-bit half: 0x11223344 pads to "11223344" and gives
        /// 22, 11, 44, 33.
        /// </summary>
        public static byte[] ConvertByteIn32(int value)
        {
            string str = value.ToString("X").PadLeft(8, '0');
            return new byte[] { byte.Parse(str.Substring(2, 2), NumberStyles.HexNumber), byte.Parse(str.Substring(0, 2), NumberStyles.HexNumber), byte.Parse(str.Substring(6, 2), NumberStyles.HexNumber), byte.Parse(str.Substring(4, 2), NumberStyles.HexNumber) };
        }

        /// <summary>
        /// b[0] is the low byte: {0x34, 0x12} gives 0x1234, and an empty array gives 0.
        /// </summary>
        public static int ConvertByteToInt(params byte[] b)
        {
            int num = 0;
            int num2 = 0;
            foreach (byte num3 in b)
            {
                num2 |= num3 << num;
                num += 8;
            }
            return num2;
        }
    }
}

/*
 * Converts between integers or floats and their byte pairs or quads, mostly by building and
 * parsing hexadecimal strings.
 */
using System;
using System.Linq;
using System.Text;

namespace DeviceServer.Util
{
    class ByteConverter
    {
        /// <summary>
        /// pointer1 is the low byte: (0x34, 0x12) gives "1234", which is 4660, and "FFFF" parses to
        /// -1. Arguments outside 0 to 255 lengthen the string, and Int16.Parse then throws.
        /// </summary>
        public static short ConvertInt16(int pointer1, int pointer2)
        {
            StringBuilder byteString = new StringBuilder();
            byteString.Append(pointer2.ToString("X").PadLeft(2, '0'));
            byteString.Append(pointer1.ToString("X").PadLeft(2, '0'));
            return Int16.Parse(byteString.ToString(), System.Globalization.NumberStyles.HexNumber);
        }

        /// <summary>
        /// Same scheme over four arguments, with pointer1 the lowest byte.
        /// </summary>
        public static int ConvertInt32(int pointer1, int pointer2, int pointer3, int pointer4)
        {
            StringBuilder byteString = new StringBuilder();
            byteString.Append(pointer4.ToString("X").PadLeft(2, '0'));
            byteString.Append(pointer3.ToString("X").PadLeft(2, '0'));
            byteString.Append(pointer2.ToString("X").PadLeft(2, '0'));
            byteString.Append(pointer1.ToString("X").PadLeft(2, '0'));
            return Int32.Parse(byteString.ToString(), System.Globalization.NumberStyles.HexNumber);
        }

        /// <summary>
        /// Reads an unsigned little-endian pair and divides it by 100: (0x10, 0x27) is 10000, which
        /// gives 100.0.
        /// </summary>
        public static float ConvertFloat(byte byte1, byte byte2)
        {
            return (float)(byte1 + (byte2 * 256)) / (float)100.0;
        }

        public static float ConvertFloat(byte pointer1, byte pointer2, byte pointer3, byte pointer4)
        {
            byte[] byteArray = { pointer1, pointer2, pointer3, pointer4 };
            // The byte order follows the machine's endianness, as BitConverter.ToSingle does.
            return System.BitConverter.ToSingle(byteArray, 0);            
        }

        /// <summary>
        /// Returns the low byte first: 0x1234 gives {0x34, 0x12}.
        /// </summary>
        public static byte[] ConvertByteIn16(short value)
        {
            string byteString = value.ToString("X").PadLeft(4, '0');
            byte byte1 = (byte)Int16.Parse(byteString.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
            byte byte2 = (byte)Int16.Parse(byteString.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            return new byte[] { byte1, byte2 };
        }

        /// <summary>
        /// Returns the high 16-bit half first, each half low byte first: 0x12345678 gives {0x34,
        /// 0x12, 0x78, 0x56}.
        /// </summary>
        public static byte[] ConvertByteIn32(int value)
        {
            string byteString = value.ToString("X").PadLeft(8, '0');
            byte byte1 = (byte)Int16.Parse(byteString.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
            byte byte2 = (byte)Int16.Parse(byteString.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            byte byte3 = (byte)Int16.Parse(byteString.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
            byte byte4 = (byte)Int16.Parse(byteString.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
            return new byte[] { byte1, byte2, byte3, byte4 };
        }
    }
}

/*
 * Static helpers test, set or clear one bit of a byte, with pos 0 as the least significant bit.
 * With pos from 8 to 31, the mask cast to byte is 0, so GetBit returns false and both SetBit and
 * ClearBit return the byte unchanged.
 */
using System;

namespace DMSShare.Util
{
    public class BitConverterUtil
    {
        public BitConverterUtil()
        {

        }

        public static bool GetBit(Byte b, int pos)
        {
            if ((b & (byte)(1 << pos)) == 0)
            {
                return false; 
            }
            else
            {
                return true;
            }
        }

        public static Byte SetBit(Byte b, int pos)
        {
            return (Byte)(b | (byte)(1 << pos));
        }

        public static Byte ClearBit(Byte b, int pos)
        {
            return (Byte)((Byte)b & (Byte)~(1 << pos));
        }
    }
}

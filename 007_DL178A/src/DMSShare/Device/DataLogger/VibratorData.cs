/*
 * Decodes three big-endian two-byte axis fields into doubles. It uses the same scale as the DL178A
 * frame structs: the top 13 bits are signed, and each step is 0.004.
 */
using System.Runtime.InteropServices;

namespace DMSShare.Device.DataLogger
{
    public struct VibratorData
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] _x;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] _y;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] _z;

        public double X
        {
            get
            {
                return TransformValue(_x);
            }
        }

        public double Y
        {
            get
            {
                return TransformValue(_y);
            }
        }

        public double Z
        {
            get
            {
                return TransformValue(_z);
            }
        }

        private double TransformValue(byte[] data)
        {
            // The short cast makes bit 15 the sign before the shift. For example, 0x00,0x10 is 16,
            // shifted to 2, giving 0.008.
            return ((short)((data[0] << 8 & 0xFF00) | (data[1] & 0xFF)) >> 3) * 4.0 / 1000;
        }
    }
}

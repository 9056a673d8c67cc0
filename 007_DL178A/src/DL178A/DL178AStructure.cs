/*
 * Maps six-byte device frames to signed X, Y and Z readings through marshaling layouts.
 * RealtimeDataStruct decodes live frames and NormalDataStruct decodes downloaded normal-mode log
 * records. Both decode each axis the same way. They differ in the order of the axes inside the
 * frame.
 */
using System.Runtime.InteropServices;

namespace DL178A
{
    public struct RealtimeDataStruct
    {
        /// <summary>
        /// In live frames the second byte pair is Z and the third is Y, so the declaration order X,
        /// Z, Y sets which bytes feed each property.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] XRawData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] ZRawData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] YRawData;

        public decimal XValue
        {
            get
            {
                return GetValue(XRawData);
            }
        }

        public decimal YValue
        {
            get
            {
                return GetValue(YRawData);
            }
        }

        public decimal ZValue
        {
            get
            {
                return GetValue(ZRawData);
            }
        }

        /// <summary>
        /// The high byte comes first, and the short cast makes bit 15 the sign. The arithmetic
        /// shift drops the low three bits and keeps the sign, and each remaining step is 0.004. For
        /// example, 0x01,0x00 is 256, shifted to 32, giving 0.128. 0xFF,0xF8 is -8, shifted to -1,
        /// giving -0.004.
        /// </summary>
        private decimal GetValue(byte[] raw)
        {
            short rawData = (short)(raw[0] << 8 | raw[1]);
            rawData >>= 3;
            return (decimal)rawData * (decimal)4 / 1000;
        }
    }

    public struct NormalDataStruct
    {
        /// <summary>
        /// Log records keep the axes in X, Y, Z order, unlike live frames.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] XRawData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] YRawData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ZRawData;

        public decimal XValue
        {
            get
            {
                return GetValue(XRawData);
            }
        }
        
        public decimal YValue
        {
            get
            {
                return GetValue(YRawData);
            }
        }

        public decimal ZValue
        {
            get
            {
                return GetValue(ZRawData);
            }
        }

        private decimal GetValue(byte[] raw)
        {
            short rawData = (short)(raw[0] << 8 | raw[1]);
            rawData >>= 3;
            return (decimal)rawData * (decimal)4 / 1000;
        }
    }
}

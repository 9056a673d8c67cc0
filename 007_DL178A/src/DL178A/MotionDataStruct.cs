/*
 * Decodes nine-byte motion-mode log records: three big-endian axis pairs followed by a three-byte
 * counter. Axis values use the same 0.004-step signed scale as the other frame structs. ModeCount
 * extends the counter with the three low bits of the Z pair. GetValue shifts those bits away, so
 * they carry no axis data. DL178AObj multiplies ModeCount by the sampling interval to timestamp
 * each record.
 */
using DMSShare.Device.DataLogger;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using IXDEBEX.Threading;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Util;

namespace DL178A
{
    public struct MotionDataStruct
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] XRawData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] YRawData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] ZRawData;
        /// <summary>
        /// Counter bytes are stored least significant first.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        byte[] RawModeCount;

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

        public long ModeCount
        {
            get
            {
                // Z's low three bits become bits 24 to 26, above the little-endian counter. For
                // example, ZRawData[1]=0x01 with counter bytes 0x10,0x00,0x00 gives (1<<24)|0x10 =
                // 16777232.
                return ((ZRawData[1] & 0x07) << 24) | RawModeCount[2] << 16 | RawModeCount[1] << 8 | RawModeCount[0];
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

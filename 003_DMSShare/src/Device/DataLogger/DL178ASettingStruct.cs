using System;
using System.Runtime.InteropServices;

namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// Field order and sizes follow the device record, so reordering or resizing fields changes the
    /// marshalled layout.
    /// </summary>
    public struct DL178ASettingStruct
    {
        public UInt32 TotalBytes;//包含日志总字节，不包括16位标志 4字节
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Reserved1;//只占用标志包的前14位 2
        /// <summary>
        /// The low 2 bits hold the sampling mode and the upper 14 bits hold the rate.
        /// </summary>
        private ushort SampRate;//采样率和采样模式(0 开始/停止,1 按时间间隔,2 平均分布, 3 根据温度变化)最小采样间隔1秒
        public byte AXDLMode;//触发源和点亮模式
        public byte XLimit;//X轴加速度门限值
        public byte YLimit;//Y轴加速度门限值
        public byte ZLimit;//Z轴加速度门限值
        public ushort StartYear;//开始时间 年
        public byte StartMonth;//开始时间 月
        public byte StartDay;//开始时间 日
        public byte StartHour;//开始时间 时
        public byte StartMintue;//开始时间 分
        public byte StartSecond;//开始时间 秒
        public byte LedTime;//红灯点亮时间
        public byte AutoStart;//定时启动

        private byte Reserved2;//未使用

        public void SetSampleRate(ushort samplingRate, byte mode)
        {
            // Example: rate 60, mode 1 gives (60 << 2) | 1 = 241. Rates above 16383 lose their top
            // bits.
            SampRate = (ushort)((samplingRate << 2) | (mode & 0x03));
        }

        public byte GetSamplingMode()
        {
            return (byte)(SampRate & 0x03);
        }

        public ushort GetSamplingRate()
        {
            return (ushort)(SampRate >> 2);
        }
    }
}

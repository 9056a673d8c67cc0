/*
 * Holds the settings of one logger: sample count and interval, a start date and time, alarm
 * limits, the packet type and a name, each as a simple get/set property over a private field.
 * DefaultValue fills it from the current clock, with a 3 s interval and 60000 samples.
 * DT187Obj.ToPacketByte reads these properties to build the 64-byte packet.
 */
using System;

namespace DT187
{
    public class DT187Type
    {
        private int _sample_num_total = 0;
        /// <summary>
        /// 测量总计数
        /// </summary>
        public int SampleNumTotal
        {
            get { return _sample_num_total; }
            set { _sample_num_total = value; }
        }
        private int _sample_num_current = 0;
        /// <summary>
        /// 已测量计次
        /// </summary>
        public int SampleNumCurrent
        {
            get { return _sample_num_current; }
            set { _sample_num_current = value; }
        }
        private int _sample_interval = 0;
        /// <summary>
        /// 采样周期
        /// </summary>
        public int SampleInterval
        {
            get { return _sample_interval; }
            set { _sample_interval = value; }
        }
        private int _year = 0;
        /// <summary>
        /// 年
        /// </summary>
        public int Year
        {
            get { return _year; }
            set { _year = value; }
        }
        private byte _month = 0;
        /// <summary>
        /// 月
        /// </summary>
        public byte Month
        {
            get { return _month; }
            set { _month = value; }
        }
        private byte _day = 0;
        /// <summary>
        /// 日
        /// </summary>
        public byte Day
        {
            get { return _day; }
            set { _day = value; }
        }
        private byte _hour = 0;
        /// <summary>
        /// 时
        /// </summary>
        public byte Hour
        {
            get { return _hour; }
            set { _hour = value; }
        }
        private byte _minute = 0;
        /// <summary>
        /// 分
        /// </summary>
        public byte Minute
        {
            get { return _minute; }
            set { _minute = value; }
        }
        private byte _second = 0;
        /// <summary>
        /// 秒
        /// </summary>
        public byte Second
        {
            get { return _second; }
            set { _second = value; }
        }
        private float _low_alarm1 = 0f;
        /// <summary>
        /// 1、2通道报警下限
        /// </summary>
        public float Low_alarm1
        {
            get { return _low_alarm1; }
            set { _low_alarm1 = value; }
        }
        private float _high_alarm1 = 0f;
        /// <summary>
        /// 1、2通道报警上限
        /// </summary>
        public float High_alarm1
        {
            get { return _high_alarm1; }
            set { _high_alarm1 = value; }
        }
        private byte _notused = 0;
        /// <summary>
        /// 未使用
        /// </summary>
        public byte Notused
        {
            get { return _notused; }
            set { _notused = value; }
        }
        private byte _packetType = 0;
        /// <summary>
        /// 类型
        /// </summary>
        public byte PacketType
        {
            get { return _packetType; }
            set { _packetType = value; }
        }
        private string _loggerName;
        /// <summary>
        /// 记录仪名称
        /// </summary>
        public string LoggerName
        {
            get { return _loggerName; }
            set { _loggerName = value; }
        }
        /// <summary>
        /// 默认值：年.月.日.时.分.秒.采样间隔.采样长度
        /// </summary>
        /// <returns></returns>
        public static DT187Type DefaultValue()
        {
            DT187Type dt187 = new DT187Type();
            dt187.Year = DateTime.Now.Year;
            dt187.Month = (byte)(DateTime.Now.Month);
            dt187.Day = (byte)(DateTime.Now.Day);
            dt187.Hour = (byte)(DateTime.Now.Hour);
            dt187.Minute = (byte)(DateTime.Now.Minute);
            dt187.Second = (byte)(DateTime.Now.Second);
            dt187.SampleInterval = 3;
            // 60000 samples at 3 s give 180000 s, which GetRectime shows as "2 DAYS 2 HOURS".
            // Interval 3 goes to the default branch of GetPackType.
            dt187.SampleNumTotal =60000;//总计数
            return dt187;
        }
    }
}

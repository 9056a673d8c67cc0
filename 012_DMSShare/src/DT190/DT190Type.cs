/*
 * Holds the logger settings that DT190Obj.SetData packs into a configuration report. It has a
 * clock time, sample interval, LED, record mode, alarm settings and wood kind. DefaultValue fills
 * in the current local time.
 */
using System;

namespace DT190
{
    public class DT190Type
    {
        private int _sample_interval;
        /// <summary>
        /// Stored as the full year; SetData subtracts 2000 before sending.
        /// </summary>
        private int _year;
        private byte _month;
        private byte _day;
        private byte _hour;
        private byte _minute;
        private byte _second;
        private byte _led;
        private byte _record_mode;
        private byte _alarm_type;
        private byte _enable_alarm;
        /// <summary>
        /// In whole units; SetData multiplies the alarm limits by ten before encoding.
        /// </summary>
        private Int16 _low_alarm1;
        private Int16 _high_alarm1;
        /// <summary>
        /// Stored zero-based relative to the wire value, since SetData adds one.
        /// </summary>
        private byte _kind_of_wood;

        public int SampleInterval { get => _sample_interval; set => _sample_interval = value; }
        public int Year { get => _year; set => _year = value; }
        public byte Month { get => _month; set => _month = value; }
        public byte Day { get => _day; set => _day = value; }
        public byte Hour { get => _hour; set => _hour = value; }
        public byte Minute { get => _minute; set => _minute = value; }
        public byte Second { get => _second; set => _second = value; }
        public byte LED { get => _led; set => _led = value; }
        public byte RecordMode { get => _record_mode; set => _record_mode = value; }
        public byte AlarmType { get => _alarm_type; set => _alarm_type = value; }
        public byte EnableAlarm { get => _enable_alarm; set => _enable_alarm = value; }
        public Int16 Low_alarm1 { get => _low_alarm1; set => _low_alarm1 = value; }
        public Int16 High_alarm1 { get => _high_alarm1; set => _high_alarm1 = value; }
        public byte Kind_of_wood { get => _kind_of_wood; set => _kind_of_wood = value; }


        /// <summary>
        /// All fields not set here stay zero, so LED, record mode, alarm type, alarm enable and
        /// both limits are zero. Month through Second are cast from the current time.
        /// </summary>
        public static DT190Type DefaultValue()
        {
            DT190Type param = new DT190Type();
            param.Year = DateTime.Now.Year;
            param.Month = (byte)DateTime.Now.Month;
            param.Day = (byte)DateTime.Now.Day;
            param.Hour = (byte)DateTime.Now.Hour;
            param.Minute = (byte)DateTime.Now.Minute;
            param.Second = (byte)DateTime.Now.Second;
            param.SampleInterval = 1;
            param.Kind_of_wood = 1;
            return param;
        }
    }
}

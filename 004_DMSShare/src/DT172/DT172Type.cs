/*
 * Holds the logger settings that DT172Obj.SetData packs into its configuration command, and
 * provides a default with the current local time.
 */
using System;

namespace DT172
{
    public class DT172Type
    {
        /// <summary>
        /// Only the low 16 bits are sent, low byte first.
        /// </summary>
        private int _sample_interval;
        /// <summary>
        /// Stored as a full year; SetData sends Year minus 2000 in one byte.
        /// </summary>
        private int _year;
        private byte _month;
        private byte _day;
        private byte _hour;
        private byte _minute;
        private byte _second;
        /// <summary>
        /// SetData recognizes only 10, 20 and 30.
        /// </summary>
        private byte _led;
        /// <summary>
        /// A value of 0 sets a flag in the command; any other value leaves it clear.
        /// </summary>
        private byte _record_mode;
        private byte _alarm_unit;
        /// <summary>
        /// The alarm byte is set only when this is exactly 1.
        /// </summary>
        private byte _enable_alarm;

        /// <summary>
        /// The four alarm limits are sent as signed 16-bit values, low byte first.
        /// </summary>
        private short _low_alarm1;
        private short _high_alarm1;
        private short _low_alarm2;
        private short _high_alarm2;

        public int SampleInterval
        {

            get { return _sample_interval; }
            set { _sample_interval = value; }
        }

        public int Year
        {

            get { return _year; }
            set { _year = value; }
        }
        public byte Month
        {

            get { return _month; }
            set { _month = value; }
        }
        public byte Day
        {

            get { return _day; }
            set { _day = value; }
        }
        public byte Hour
        {

            get { return _hour; }
            set { _hour = value; }
        }
        public byte Minute
        {

            get { return _minute; }
            set { _minute = value; }
        }
        public byte Second
        {

            get { return _second; }
            set { _second = value; }
        }
        public byte LED
        {

            get { return _led; }
            set { _led = value; }
        }
        public byte RecordMode
        {

            get { return _record_mode; }
            set { _record_mode = value; }
        }
        public byte Alarm_unit
        {

            get { return _alarm_unit; }
            set { _alarm_unit = value; }
        }
        public byte EnableAlarm
        {

            get { return _enable_alarm; }
            set { _enable_alarm = value; }
        }
        public short Low_alarm1
        {

            get { return _low_alarm1; }
            set { _low_alarm1 = value; }
        }
        public short High_alarm1
        {

            get { return _high_alarm1; }
            set { _high_alarm1 = value; }
        }
        public short Low_alarm2
        {

            get { return _low_alarm2; }
            set { _low_alarm2 = value; }
        }
        public short High_alarm2
        {

            get { return _high_alarm2; }
            set { _high_alarm2 = value; }
        }

        /// <summary>
        /// Reads DateTime.Now separately for each time field. Every other field keeps its zero
        /// default, so RecordMode 0 sets its flag, no LED position is set and all alarm limits are
        /// zero.
        /// </summary>
        public static DT172Type DefaultValue()
        {
            DT172Type x = new DT172Type();
            x.Year = DateTime.Now.Year;
            x.Month = (byte)DateTime.Now.Month;
            x.Day = (byte)DateTime.Now.Day;
            x.Hour = (byte)DateTime.Now.Hour;
            x.Minute = (byte)DateTime.Now.Minute;
            x.Second = (byte)DateTime.Now.Second;

            x.Alarm_unit = 0;
            x.SampleInterval = 1;
            return x;
        }
    }
}

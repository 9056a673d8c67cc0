/*
 * Holds the logger settings that SetData packs into its configuration report: clock fields, sample
 * interval, LED, record mode, alarm enable and the low and high alarms. The properties are plain
 * get and set with no validation, so range limits come only from how SetData encodes each value.
 * DefaultValue fills the clock from the local time and sets the interval to 1, leaving every other
 * setting at zero.
 */
using System;

namespace DT185
{
    public class DT185Type
    {
        // Fields
        private int _sample_interval;
        /// <summary>
        /// Holds the full year; SetData subtracts 2000 and casts to a byte, so only 2000 to 2255
        /// survive without wrapping.
        /// </summary>
        private int _year;
        private byte _month;
        private byte _day;
        private byte _hour;
        private byte _minute;
        private byte _second;
        /// <summary>
        /// SetData writes this as two bytes, but because it is a byte, the first of those is always
        /// zero.
        /// </summary>
        private byte _led;
        private byte _record_mode;
        /// <summary>
        /// SetData copies this same value into two adjacent report bytes.
        /// </summary>
        private byte _enable_alarm;
        /// <summary>
        /// SetData multiplies the alarm by ten and keeps 16 bits, so only values from -3276 to 3276
        /// round-trip.
        /// </summary>
        private short _low_alarm1;
        private short _high_alarm1;

        public int SampleInterval
        {
            get
            {
                return this._sample_interval;
            }
            set
            {
                this._sample_interval = value;
            }
        }

        public int Year
        {
            get
            {
                return this._year;
            }
            set
            {
                this._year = value;
            }
        }

        public byte Month
        {
            get
            {
                return this._month;
            }
            set
            {
                this._month = value;
            }
        }

        public byte Day
        {
            get
            {
                return this._day;
            }
            set
            {
                this._day = value;
            }
        }

        public byte Hour
        {
            get
            {
                return this._hour;
            }
            set
            {
                this._hour = value;
            }
        }

        public byte Minute
        {
            get
            {
                return this._minute;
            }
            set
            {
                this._minute = value;
            }
        }

        public byte Second
        {
            get
            {
                return this._second;
            }
            set
            {
                this._second = value;
            }
        }

        public byte LED
        {
            get
            {
                return this._led;
            }
            set
            {
                this._led = value;
            }
        }

        public byte RecordMode
        {
            get
            {
                return this._record_mode;
            }
            set
            {
                this._record_mode = value;
            }
        }

        public byte EnableAlarm
        {
            get
            {
                return this._enable_alarm;
            }
            set
            {
                this._enable_alarm = value;
            }
        }

        public short Low_alarm1
        {
            get
            {
                return this._low_alarm1;
            }
            set
            {
                this._low_alarm1 = value;
            }
        }

        public short High_alarm1
        {
            get
            {
                return this._high_alarm1;
            }
            set
            {
                this._high_alarm1 = value;
            }
        }

        // Methods
        public static DT185Type DefaultValue()
        {
            // The clock fields come from separate reads of the current local time, taken one after
            // another.
            DT185Type data = new DT185Type();
            data.Year = DateTime.Now.Year;
            data.Month = (byte)DateTime.Now.Month;
            data.Day = (byte)DateTime.Now.Day;
            data.Hour = (byte)DateTime.Now.Hour;
            data.Minute = (byte)DateTime.Now.Minute;
            data.Second = (byte)DateTime.Now.Second;
            // An interval of 1 is the only non-clock setting given a value here.
            data.SampleInterval = 1;
            return data;
        }
    }
}

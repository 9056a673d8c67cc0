/*
 * Plain settings holder for one data logger: each property reads or writes its own private field
 * with no checks, conversion or device I/O.
 */
namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// Adds only storage to DeviceBase. No setter checks ranges, so a Month of 13 or an Hour of 25
    /// is stored exactly as given, and any validation must happen wherever these values are filled
    /// or used.
    /// </summary>
    public class DL111KType : DeviceBase
    {
        ushort _totalNumByte;
        /// <summary>
        /// The alarm limits are signed 16-bit values (-32768 to 32767) and can be negative; nothing
        /// here makes AlarmLow lower than AlarmHigh.
        /// </summary>
        short _alarm_high;
        short _alarm_low;
        ushort _sample_rate;
        /// <summary>
        /// Year is 16-bit, while the other date and time parts and the LED, auto, delay and
        /// alarm-unit settings are single bytes (0 to 255).
        /// </summary>
        ushort _year;
        byte _month;
        byte _day;
        byte _hour;
        byte _minute;
        byte _second;
        byte _led;
        byte _auto;
        byte _delay;
        byte _alarm_unit;
        string _logging_name;
        public ushort TotalNumByte
        {
            get { return _totalNumByte; }
            set { _totalNumByte = value; }
        }
        public short AlarmHigh
        {
            get { return _alarm_high; }
            set { _alarm_high = value; }
        }
        public short AlarmLow
        {
            get { return _alarm_low; }
            set { _alarm_low = value; }
        }
        public ushort SampleRate
        {
            get { return _sample_rate; }
            set { _sample_rate = value; }
        }
        public ushort Year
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

        public byte Auto
        {
            get { return _auto; }
            set { _auto = value; }
        }

        public byte Delay
        {
            get { return _delay; }
            set { _delay = value; }
        }

        public byte AlarmUnit
        {
            get { return _alarm_unit; }
            set { _alarm_unit = value; }
        }

        public string Logging_name
        {
            get { return _logging_name; }
            set { _logging_name = value; }
        }

    }
}

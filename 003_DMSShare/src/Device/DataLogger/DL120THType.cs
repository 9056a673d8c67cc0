/*
 * Holds the values of one DL120TH-type logger record as separate typed fields on top of
 * DeviceBase: head and end markers, sample counts and interval, a start time split into six
 * integers, two pairs of low and high alarm floats, type characters, a name and an unused
 * character. The class has no logic. Each property only reads or writes its field, so any check or
 * conversion happens in the code that fills or reads it.
 */
using log4net;

namespace DMSShare.Device.DataLogger
{
    public class DL120THType : DeviceBase
    {
        /// <summary>
        /// Fields start at their type defaults: zero for numbers, '\0' for chars and null for
        /// Logging_name.
        /// </summary>
        private int _ToPCHead;
        private int _sample_num_total;
        private int _sample_num_current;
        private int _sample_interval;
        /// <summary>
        /// The start time is kept as six separate integers with no range check. A value such as
        /// month 13 is stored as given, and any DateTime has to be built and validated by the
        /// caller.
        /// </summary>
        private int _year;
        /// <summary>
        /// The alarm limits are stored without comparing them, so a low alarm above its high alarm
        /// is accepted as is.
        /// </summary>
        private float _low_alarm1;
        private float _high_alarm1;
        private int _month;
        private int _day;
        private int _hour;
        private int _minute;
        private int _second;
        private char _logging_type;
        private char _packType;
        private string _logging_name;
        private char _notused;
        private float _low_alarm2;
        private float _high_alarm2;
        private int _ToPCEnd;

        public int ToPCHead
        {
            get { return _ToPCHead; }
            set { _ToPCHead = value; }
        }
        public int Sample_num_total
        {
            get { return _sample_num_total; }
            set { _sample_num_total = value; }
        }
        public int Sample_num_current
        {
            get { return _sample_num_current; }
            set { _sample_num_current = value; }
        }
        public int Sample_interval
        {
            get { return _sample_interval; }
            set { _sample_interval = value; }
        }
        public int Year
        {
            get { return _year; }
            set { _year = value; }
        }
        public float Low_alarm1
        {
            get { return _low_alarm1; }
            set { _low_alarm1 = value; }
        }
        public float High_alarm1
        {
            get { return _high_alarm1; }
            set { _high_alarm1 = value; }
        }
        public int Month
        {
            get { return _month; }
            set { _month = value; }
        }
        public int Day
        {
            get { return _day; }
            set { _day = value; }
        }
        public int Hour
        {
            get { return _hour; }
            set { _hour = value; }
        }
        public int Minute
        {
            get { return _minute; }
            set { _minute = value; }
        }
        public int Second
        {
            get { return _second; }
            set { _second = value; }
        }
        public char Logging_type
        {
            get { return _logging_type; }
            set { _logging_type = value; }
        }
        public char PackType
        {
            get { return _packType; }
            set { _packType = value; }
        }
        public string Logging_name
        {
            get { return _logging_name; }
            set { _logging_name = value; }
        }
        public char Notused
        {
            get { return _notused; }
            set { _notused = value; }
        }
        public float Low_alarm2
        {
            get { return _low_alarm2; }
            set { _low_alarm2 = value; }
        }
        public float High_alarm2
        {
            get { return _high_alarm2; }
            // The setter does a plain assignment with no check against Low_alarm2.
            set { 
                _high_alarm2 = value; 
            }
        }
        public int ToPCEnd
        {
            get { return _ToPCEnd; }
            set { _ToPCEnd = value; }
        }

    }
}

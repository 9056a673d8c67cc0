/*
 * Holds one custom chart's settings: id, name, a from/to period, a real-time flag and two string
 * patterns, exposed as plain get/set properties with no validation. The period ends start at
 * 1900-01-01 rather than DateTime.MinValue, so code that checks for an unset period must compare
 * against that date.
 */
using System;

namespace DMSShare.Data.VO
{
    public class Custom_chartVO
    {
        private int _chart_id;
        private string _chart_name;
        /// <summary>
        /// Both period fields are parsed from this string each time an instance is created.
        /// </summary>
        private DateTime _period_from = Convert.ToDateTime("1900-1-1");
        private DateTime _period_to = Convert.ToDateTime("1900-1-1");
        private bool _is_realtime;
        private string _dateTimeToStringPattern;
        private string _timeToStringPattern;

        public int Chart_id
        {
            get { return _chart_id; }
            set { _chart_id = value; }
        }

        public string Chart_name
        {
            get { return _chart_name; }
            set { _chart_name = value; }
        }

        public DateTime Period_from
        {
            get { return _period_from; }
            set { _period_from = value; }
        }

        public DateTime Period_to
        {
            get { return _period_to; }
            set { _period_to = value; }
        }

        public bool Is_realtime
        {
            get { return _is_realtime; }
            set { _is_realtime = value; }
        }

        public string DateTimeToStringPattern
        {
            get { return _dateTimeToStringPattern; }
            set { _dateTimeToStringPattern = value; }
        }

        public string TimeToStringPattern
        {
            get { return _timeToStringPattern; }
            set { _timeToStringPattern = value; }
        }
    }
}

/*
 * Carries one value read at a point in time: a timestamp, a float reading and a unit string that
 * starts empty rather than null, all freely settable.
 */
using System;

namespace DMSShare.Device.DataLogger
{
    public class SL400Reading
    {
        private DateTime _readingTime;
        public DateTime ReadingTime
        {
            get { return _readingTime; }
            set { _readingTime = value; }
        }

        private float _reading;
        public float Reading
        {
            get { return _reading; }
            set { _reading = value; }
        }

        private string _unit = "";
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

    }
}

/*
 * Holds an SL400 configuration and status flags as simple properties with defaults: an empty unit,
 * a sample rate of 1, a sample point count of 40000 and a fixed old LastRealTimeData. The only
 * logic is in Fast and Slow, which keep each other opposite.
 */
using System;

namespace DMSShare.Device.DataLogger
{
    public class SL400Type
    {
        int _volumeRange;
        public int VolumeRange
        {
            get { return _volumeRange; }
            set { _volumeRange = value; }
        }

        string _unit = ""; 
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// Setting either Fast or Slow sets the other to its negation. Both start false, a state
        /// that exists only until one of them is set.
        /// </summary>
        bool _fast = false;
        public bool Fast
        {
            get { return _fast; }
            set { _fast = value; _slow = !_fast ;}
        }

        bool _slow = false;
        public bool Slow
        {
            get { return _slow; }
            set { _slow = value; _fast = !_slow; }
        }

        bool _max;
        public bool Max
        {
            get { return _max; }
            set { _max = value; }
        }

        bool _min;
        public bool Min
        {
            get { return _min; }
            set { _min = value; }
        }

        bool _over;
        public bool Over
        {
            get { return _over; }
            set { _over = value; }
        }

        bool _under;
        public bool Under
        {
            get { return _under; }
            set { _under = value; }
        }

        bool _hold;
        public bool Hold
        {
            get { return _hold; }
            set { _hold = value; }
        }

        bool _rec;
        public bool Rec
        {
            get { return _rec; }
            set { _rec = value; }
        }

        bool _autoDownload;
        public bool AutoDownload
        {
            get { return _autoDownload; }
            set { _autoDownload = value; }
        }

        bool _infinite;
        public bool Infinite
        {
            get { return _infinite; }
            set { _infinite = value; }
        }

        /// <summary>
        /// These defaults apply until a caller assigns other values; the setters do no range
        /// checks.
        /// </summary>
        int _sampleRate = 1; 
        public int SampleRate
        {
            get { return _sampleRate; }
            set { _sampleRate = value; }
        }

        int _samplePoint = 40000; 
        public int SamplePoint
        {
            get { return _samplePoint; }
            set { _samplePoint = value; }
        }

        int _alreadyDownloadedData;
        public int AlreadyDownloadedData
        {
            get { return _alreadyDownloadedData; }
            set { _alreadyDownloadedData = value; }
        }

        /// <summary>
        /// Starts at a fixed old date rather than DateTime.MinValue.
        /// </summary>
        DateTime _lastRealTimeData = new DateTime(1900, 01, 01);
        public DateTime LastRealTimeData
        {
            get { return _lastRealTimeData; }
            set { _lastRealTimeData = value; }
        }



    }
}

/*
 * Holds the logging settings and download progress of this logger type as plain settable fields.
 * Defaults are sample rate 1, 40000 sample points, measurement 0, display and download flags off,
 * no data downloaded, SkipRepeat off, and a last real-time reading time of 1900-01-01. The shape
 * matches APPAType apart from SkipRepeat. DefaultValue returns a fresh instance with exactly these
 * field defaults.
 */
using System;

namespace DMSShare.Device.DataLogger
{
    public class VC890Type
    {
        #region Class Property

        private bool _infinite = false;
        private int _sampleRate = 1;
        private int _samplePoint = 40000;
        private int _measurement = 0;
        private bool _IsDisplayReading = false;
        private bool _IsDownloadReading = false;
        private int _alreadyDownloadedData = 0;
        private bool _skipRepeat = false;

        /// <summary>
        /// Infinite Reading
        /// </summary>
        public bool Infinite
        {
            get { return _infinite; }
            set { _infinite = value; }
        }

        /// <summary>
        /// Sample rate
        /// </summary>
        public int SampleRate
        {
            get { return _sampleRate; }
            set { _sampleRate = value; }
        }

        /// <summary>
        /// Sample Point
        /// </summary>
        public int SamplePoint
        {
            get { return _samplePoint; }
            set { _samplePoint = value; }
        }

        /// <summary>
        /// Measurement
        /// </summary>
        public int Measurement
        {
            get { return _measurement; }
            set { _measurement = value; }
        }

        /// <summary>
        /// Is Display Reading
        /// </summary>
        public bool IsDisplayReading
        {
            get { return _IsDisplayReading; }
            set { _IsDisplayReading = value; }
        }

        /// <summary>
        /// Is Download Reading
        /// </summary>
        public bool IsDownloadReading
        {
            get { return _IsDownloadReading; }
            set { _IsDownloadReading = value; }
        }

        /// <summary>
        /// Already Downloaded Data
        /// </summary>
        public int AlreadyDownloadedData
        {
            get { return _alreadyDownloadedData; }
            set { _alreadyDownloadedData = value; }
        }

        /// <summary>
        /// skipRepeat
        /// </summary>
        public bool SkipRepeat
        {
            get { return _skipRepeat; }
            set { _skipRepeat = value; }
        }

        /// <summary>
        /// last Reading Data
        /// </summary>
        public DateTime LastRealTimeData
        {
            get { return _LastRealTimeData; }
            set { _LastRealTimeData = value; }
        }

        /// <summary>
        /// Runs with the other initialisers at construction despite its position, so an unset
        /// LastRealTimeData reads as 1900-01-01.
        /// </summary>
        private DateTime _LastRealTimeData = Convert.ToDateTime("1900-1-1");
        #endregion

        /// <summary>
        /// A new object on each call, so callers may modify it freely.
        /// </summary>
        public static VC890Type DefaultValue()
        {
            VC890Type vc = new VC890Type();
            return vc;
        }

    }
}

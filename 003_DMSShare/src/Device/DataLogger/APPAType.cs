/*
 * Holds the logging settings and download progress of this logger type as plain settable fields.
 * Defaults are sample rate 1, 40000 sample points, measurement 0, display and download flags off,
 * no data downloaded, and a last real-time reading time of 1900-01-01. DefaultValue returns a
 * fresh instance carrying exactly these field defaults, with nothing else changed.
 */
using System;

namespace DMSShare.Device.DataLogger
{
    public class APPAType
    {
        #region Class Property

        private bool _infinite = false;
        private int _sampleRate = 1;
        private int _samplePoint = 40000;
        private int _measurement = 0;
        private bool _IsDisplayReading = false;
        private bool _IsDownloadReading = false;
        private int _alreadyDownloadedData = 0;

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
        /// last Reading Data
        /// </summary>
        public DateTime LastRealTimeData
        {
            get { return _LastRealTimeData; }
            set { _LastRealTimeData = value; }
        }

        /// <summary>
        /// Although declared after its property, this initialiser runs with the others at
        /// construction, so LastRealTimeData starts at 1900-01-01 and not DateTime.MinValue.
        /// </summary>
        private DateTime _LastRealTimeData = Convert.ToDateTime("1900-1-1");
        #endregion

        /// <summary>
        /// Returns a new object on each call, so a caller can change it without affecting defaults
        /// handed to others.
        /// </summary>
        public static APPAType DefaultValue()
        {
            APPAType vc = new APPAType();
            return vc;
        }

    }
}

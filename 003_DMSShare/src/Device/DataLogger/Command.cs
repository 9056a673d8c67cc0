/*
 * Holds settings for two data logger types. VC880Type keeps sampling and download state with
 * defaults set by its field initializers, and DefaultValue simply returns a fresh instance
 * carrying them. EL4000Type extends DeviceBase with clock, naming, currency, tariff and download
 * path settings. Its SetDefaultValue resets part of them, and the static GetCurrency turns a
 * currency code into a display prefix.
 */
using System;

namespace DMSShare.Device.DataLogger
{
    public class VC880Type
    {
        private int _sampleRate = 1;
        public int SampleRate
        {
            get { return _sampleRate; }
            set { _sampleRate = value; }
        }

        /// <summary>
        /// Each new instance starts at 40000 points.
        /// </summary>
        private int _samplePoint = 40000;
        public int SamplePoint
        {
            get { return _samplePoint; }
            set { _samplePoint = value; }
        }

        private bool _infinite = false;
        public bool Infinite
        {
            get { return _infinite; }
            set { _infinite = value; }
        }

        private int _measurement = 0;
        public int Measurement
        {
            get { return _measurement; }
            set { _measurement = value; }
        }

        private bool _IsDisplayReading = false;
        public bool IsDisplayReading
        {
            get { return _IsDisplayReading; }
            set { _IsDisplayReading = value; }
        }

        private bool _IsDownloadReading = false;
        public bool IsDownloadReading
        {
            get { return _IsDownloadReading; }
            set { _IsDownloadReading = value; }
        }

        /// <summary>
        /// Starts at 0 for each new instance; nothing in this class updates it.
        /// </summary>
        private int _alreadyDownloadedData = 0;
        public int AlreadyDownloadedData
        {
            get { return _alreadyDownloadedData; }
            set { _alreadyDownloadedData = value; }
        }

        private bool _skipRepeat;
        public bool SkipRepeat
        {
            get { return _skipRepeat; }
            set { _skipRepeat = value; }
        }

        public DateTime LastRealTimeData
        {
            get { return _LastRealTimeData; }
            set { _LastRealTimeData = value; }
        }
        /// <summary>
        /// Starts at 1 January 1900, so any later reading time compares as newer than an untouched
        /// value.
        /// </summary>
        private DateTime _LastRealTimeData = new DateTime(1900, 1, 1);

        /// <summary>
        /// Equivalent to new VC880Type(); every default comes from the field initializers above.
        /// </summary>
        public static VC880Type DefaultValue()
        {
            VC880Type type = new VC880Type();
            return type;
        }
    }

    public class EL4000Type : DeviceBase
    {
        private DateTime _time;
        public DateTime time
        {
            get { return _time; }
            set { _time = value; }
        }

        private bool _useSystemTime;
        public bool useSystemTime
        {
            get { return _useSystemTime; }
            set { _useSystemTime = value; }
        }

        private int _dateFormat;
        public int dateFormat
        {
            get { return _dateFormat; }
            set { _dateFormat = value; }
        }
        
        private int _timeFormat;
        public int timeFormat
        {
            get { return _timeFormat; }
            set { _timeFormat = value; }
        }

        private string _loggerName;
        public string loggerName
        {
            get { return _loggerName; }
            set { _loggerName = value; }
        }

        private int _loggerID;
        public int loggerID
        {
            get { return _loggerID; }
            set { _loggerID = value; }
        }

        private int _currency;
        public int currency
        {
            get { return _currency; }
            set { _currency = value; }
        }

        private double _tariff1;
        public double tariff1
        {
            get { return _tariff1; }
            set { _tariff1 = value; }
        }

        private double _tariff2;
        public double tariff2
        {
            get { return _tariff2; }
            set { _tariff2 = value; }
        }

        private string _downloadPath;
        public string downloadPath
        {
            get { return _downloadPath; }
            set { _downloadPath = value; }
        }

        /// <summary>
        /// Resets the logger id, currency, time, formats and tariffs, taking time from the local
        /// clock at the moment of the call. loggerName, useSystemTime and downloadPath keep their
        /// current values.
        /// </summary>
        public void SetDefaultValue()
        {
            _loggerID = 0;
            _currency = 1;
            _time = DateTime.Now;
            _dateFormat = 1;
            _timeFormat = 2;
            tariff1 = 0.00;
            tariff2 = 0.00;
        }

        /// <summary>
        /// Matches only the exact codes 1, 2, 4 and 8, each giving a symbol followed by a space
        /// (two after the euro sign). Any other value, such as 3 or 0, falls through to "£" with no
        /// trailing space.
        /// </summary>
        public static string GetCurrency(int currency)
        {
            if (currency == 1) return "£ ";
            if (currency == 2) return "sFr ";
            if (currency == 4) return "$ ";
            if (currency == 8) return "€  ";
            return "£";
        }
    }
}

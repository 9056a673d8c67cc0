/*
 * Holds one logger's sampling settings and download state for data binding, deriving from
 * DeviceBase. The constructor sets seconds, a sample rate of 1, 10000 samples and Celsius. Unit,
 * SampleRate, Samples, SampleUnit and LoggerName notify through NotifyPropertyChanged, while
 * IsDownloading, IsLoggerMode, DownloadCnt and LoggerFilePath are plain and raise nothing.
 * MaxSamplingRate is computed from Unit, and the two selection methods supply label and value
 * pairs for picking a unit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// Bindable IXDEBEX settings; setters that are not auto properties raise PropertyChanged only on
    /// a real change.
    /// </summary>
    [Serializable]
    public class DL8878Type : DeviceBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Values go through the setters, but no handler can be attached yet, so none of these
        /// notifications reach a subscriber.
        /// </summary>
        public DL8878Type()
        {
            Unit = UnitType.Sec;
            SampleRate = 1;
            Samples = 10000;
            SampleUnit = TempUnit.C;
        }

        private UnitType _Unit;
        public UnitType Unit
        {
            get { return _Unit; }
            set
            {
                if (value == _Unit) return;
                _Unit = value;
                NotifyPropertyChanged("Unit");
                // MaxSamplingRate has no field of its own and depends on Unit, so bound views see
                // it change only because of this second notification.
                NotifyPropertyChanged("MaxSamplingRate");
            }
        }

        private int _sampleRate;
        public int SampleRate
        {
            get { return _sampleRate; }
            set
            {
                if (value == _sampleRate) return;
                _sampleRate = value;
                NotifyPropertyChanged("SampleRate");
            }
        }

        /// <summary>
        /// Sec and Min give 60, Hour gives 12, and any other enum value gives 0.
        /// </summary>
        public int MaxSamplingRate
        {
            get
            {
                switch (Unit)
                {
                    case UnitType.Sec:
                    case UnitType.Min:
                        return 60;
                    case UnitType.Hour:
                        return 12;
                    default:
                        return 0;
                }
            }
        }

        private int _samples;
        public int Samples
        {
            get { return _samples; }
            set
            {
                if (value == _samples) return;
                _samples = value;
                NotifyPropertyChanged("Samples");
            }
        }

        private TempUnit _samplesUnit;
        public TempUnit SampleUnit
        {
            get { return _samplesUnit; }
            set
            {
                if (value == _samplesUnit) return;
                _samplesUnit = value;
                NotifyPropertyChanged("SampleUnit");
            }
        }

        private bool _isDownloading;
        public bool IsDownloading
        {
            get { return _isDownloading; }
            set { _isDownloading = value; }
        }

        private bool _isLoggerMode;
        public bool IsLoggerMode
        {
            get { return _isLoggerMode; }
            set { _isLoggerMode = value; }
        }

        private int _downloadCnt;
        public int DownloadCnt
        {
            get { return _downloadCnt; }
            set { _downloadCnt = value; }
        }

        private string _loggerName;
        public string LoggerName
        {
            get { return _loggerName; }
            set
            {
                if (value == _loggerName) return;
                _loggerName = value;
                NotifyPropertyChanged("LoggerName");
            }
        }

        private string _loggerFilePath;
        public string LoggerFilePath
        {
            get { return _loggerFilePath; }
            set { _loggerFilePath = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can override how or when notifications go out.
        /// </summary>
        public virtual void NotifyPropertyChanged(string propertyName)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Iterator method: the pairs are produced lazily, and each enumeration yields the three
        /// pairs again in this order.
        /// </summary>
        public IEnumerable<KeyValuePair<String, UnitType>> GetUnitSelection()
        {
            yield return new KeyValuePair<String, UnitType>("Second", UnitType.Sec);
            yield return new KeyValuePair<String, UnitType>("Minute", UnitType.Min);
            yield return new KeyValuePair<String, UnitType>("Hour", UnitType.Hour);
        }

        /// <summary>
        /// Same lazy pattern, giving Celsius before Fahrenheit.
        /// </summary>
        public IEnumerable<KeyValuePair<String, TempUnit>> GetTempUnitSelection()
        {
            yield return new KeyValuePair<String, TempUnit>("Celsius", TempUnit.C);
            yield return new KeyValuePair<String, TempUnit>("Fahrenheit", TempUnit.F);
        }
    }
}

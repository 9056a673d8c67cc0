/*
 * Plain holder for one data logger's settings and download state: integer codes such as sample
 * rate, SPUnit, alarm limits, sample point count and mode values, a record time, two flags, and
 * bookkeeping for real-time data, downloaded count, a skip flag and a calibration value. Every
 * property reads and writes its backing field directly, with no range checks, so callers must keep
 * the codes within what the device accepts.
 */
using System;

namespace  DMSShare.Device.DataLogger
{
	public class DL160SType
	{
        public DL160SType()
        {

        }
         

		private int _intLEDData;
		private int _intPMainFrm;

		private int _intMSampleRate;
		private int _intMSPunit;
		private int _intMLEDcheck;
		private int _intMTAlamHi;
		private int _intMTAlamLow;

		private DateTime _datRecordTime;
		private int _intMSampPoint;

		private int _intRsData;
		private int _intModeData;

		private int _intUnitData;

		private int _intFsData;
		private int _intAutoData;

		/// <summary>
		/// Despite the int prefix, this field is a bool and backs AutoDownload.
		/// </summary>
		private bool _intAutoDownload;
		private bool _infinite;

		public int LEDData
		{
			get
			{
				return _intLEDData;
			}
			set
			{
				_intLEDData = value;
			}
		}

		public int PMainFrm
		{
			get
			{
				return _intPMainFrm;
			}
			set
			{
				_intPMainFrm = value;
			}
		}

		public int SampleRate
		{
			get
			{
				return _intMSampleRate;
			}
			set
			{
				_intMSampleRate = value;
			}
		}

		public int SPUnit
		{
			get
			{
				return _intMSPunit;
			}
			set
			{
				_intMSPunit = value;
			}
		}

		public int LEDcheck
		{
			get
			{
				return _intMLEDcheck;
			}
			set
			{
				_intMLEDcheck = value;
			}
		}


		public int TAlamHi
		{
			get
			{
				return _intMTAlamHi;
			}
			set
			{
				_intMTAlamHi = value;
			}
		}

		public int TAlamLow
		{
			get
			{
				return _intMTAlamLow;
			}
			set
			{
				_intMTAlamLow = value;
			}
		}

		public DateTime RecordTime
		{
			get
			{
				return _datRecordTime;
			}
			set
			{
				_datRecordTime = value;
			}
		}

		public int SampPoint
		{
			get
			{
				return _intMSampPoint;
			}
			set
			{
				_intMSampPoint = value;
			}
		}

		public int RsData
		{
			get
			{
				return _intRsData;
			}
			set
			{
				_intRsData = value;
			}
		}

		public int ModeData
		{
			get
			{
				return _intModeData;
			}
			set
			{
				_intModeData = value;
			}
		}

		public int UnitData
		{
			get
			{
				return _intUnitData;
			}
			set
			{
				_intUnitData = value;
			}
		}

		public int FsData
		{
			get
			{
				return _intFsData;
			}
			set
			{
				_intFsData = value;
			}
		}

		public int AutoData
		{
			get
			{
				return _intAutoData;
			}
			set
			{
				_intAutoData = value;
			}
		}

		public bool AutoDownload
		{
			get
			{
				return _intAutoDownload;
			}
			set
			{
				_intAutoDownload = value;
			}
		}
		
		public bool Infinite
		{
			get
			{
                return _infinite;
			}
            set
            {
                _infinite = value;
            }
		}

		/// <summary>
		/// Starts at a fixed early date rather than DateTime.MinValue, and keeps it until a caller
		/// stores a real time.
		/// </summary>
		private DateTime _lastRealTimeData = new DateTime(1900, 1, 1);

		private int _alreadyDownloadedData = 0;

		public int AlreadyDownloadedData
		{
			get
			{
				return _alreadyDownloadedData;
			}
			set
			{
				_alreadyDownloadedData = value;
			}
		}

		/// <summary>
		/// Public field, not a property, defaulting to false; nothing in this class reads or sets
		/// it.
		/// </summary>
		public bool needSkip = false;

		public DateTime LastRealTimeData
		{
			get
			{
				return _lastRealTimeData;
			}
			set
			{
				_lastRealTimeData = value;
			}
		}
		

		/// <summary>
		/// Defaults to 0 and is a float, while the other numeric settings are int.
		/// </summary>
		private float  _calibration = 0;

		public float Calibration
		{
			get
			{
                return _calibration;
			}
			set
			{
				_calibration = value;
			}
		}
		
		
	}

	/// <summary>
	/// Unit codes of DL160SType.SPUnit.
	/// </summary>
	public enum SP_UNIT
	{
		/// <summary>
		/// SPUnit is a plain int, so it can hold values outside these three codes; the class itself
		/// never applies this enum.
		/// </summary>
		SECOND = 0,
		MINUTE = 1,
		HOUR = 2
	}
}

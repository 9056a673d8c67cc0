/*
 * Keeps the settings of a data logger of this type as bindable properties and converts them to and
 * from DL178ASettingStruct. The parameterless constructor sets defaults, and the struct
 * constructor runs it first and then overwrites the fields the struct carries. Setters raise
 * PropertyChanged for the property itself and for every bool or limit property whose getter reads
 * it, so a bound view refreshes a whole group of options together. ToStruct maps the properties
 * back to the struct's narrower field types. GetSamplingRateInMs turns the rate and unit into
 * milliseconds.
 */
using System;
using System.ComponentModel;

namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// Marked serializable; the PropertyChanged event's backing field is excluded below, so
    /// handlers are not serialized with the object.
    /// </summary>
    [Serializable]
    public class DL178AType : DeviceBase, INotifyPropertyChanged
    {
        private string loggerName;
        private RecordMode recordMode;
        private SelectMode selectMode;
        private int samplingRate;
        private SampleUnit sampleUnit;
        private int ledFlashCycle;
        private int xthreshold;
        private int ythreshold;
        private int zthreshold;
        private DateTime currentTime;
        private StorageMode storageMode;
        /// <summary>
        /// Defaults to 50 in MS, which is exactly MinSamplingValue for that unit. samplingRate is
        /// written to the field directly, so no event is raised for it, but no handler can be
        /// attached during construction anyway.
        /// </summary>
        public DL178AType()
            : base()
        {
            this.samplingRate = 50;
            this.SampleUnit = SampleUnit.MS;
            this.LEDFlashCycle = 10;
            this.RecordMode = RecordMode.Normal;
            this.SelectMode = SelectMode.Manual;
            this.XThresHold = 2;
            this.YThresHold = 2;
            this.ZThresHold = 2;
            this.CurrentTime = DateTime.Now;
            this.StorageMode = StorageMode.Store;
        }

        /// <summary>
        /// Because this() runs first, members the struct does not carry keep their defaults:
        /// LoggerName stays null, StorageMode stays Store, and SamplingCount and RealtimeMode keep
        /// their zero values.
        /// </summary>
        public DL178AType(DL178ASettingStruct obj) : this()
        {
            this.SamplingRate = obj.GetSamplingRate();
            this.SampleUnit = (SampleUnit)obj.GetSamplingMode();
            // Only an AXDLMode of exactly 1 becomes enum value 1; every other byte maps to 0.
            // AutoStart below is handled the same way.
            this.RecordMode = (RecordMode)(obj.AXDLMode == 1 ? 1 : 0);
            this.XThresHold = obj.XLimit;
            this.YThresHold = obj.YLimit;
            this.ZThresHold = obj.ZLimit;
            // The DateTime constructor throws ArgumentOutOfRangeException for an impossible date,
            // such as month 0 or 31 April, so a struct with bad start fields makes this
            // constructor throw.
            this.CurrentTime = new DateTime((int)obj.StartYear, (int)obj.StartMonth, (int)obj.StartDay, (int)obj.StartHour, (int)obj.StartMintue, (int)obj.StartSecond);
            this.LEDFlashCycle = obj.LedTime;
            this.SelectMode = (SelectMode)(obj.AutoStart == 1 ? 1 : 0);
        }
        public string LoggerName
        {
            get { return loggerName; }
            set
            {
                if (loggerName != value)
                {
                    loggerName = value;
                    NotifyPropertyChanged("LoggerName");
                }
            }
        }
        /// <summary>
        /// The two bool views read RecordMode, so they are notified too whenever it changes.
        /// </summary>
        public RecordMode RecordMode
        {
            get { return recordMode; }
            set
            {
                if (recordMode != value)
                {
                    recordMode = value;
                    NotifyPropertyChanged("RecordMode");
                    NotifyPropertyChanged("IsNormalRecordMode");
                    NotifyPropertyChanged("IsMotionDetectionRecordMode");
                }
            }
        }
        /// <summary>
        /// Setting false does not leave the mode alone: it switches RecordMode to MotionDetection.
        /// IsMotionDetectionRecordMode mirrors this the other way.
        /// </summary>
        public bool IsNormalRecordMode
        {
            get { return this.RecordMode == RecordMode.Normal; }
            set
            {
                if(value)
                {
                    this.RecordMode = RecordMode.Normal;
                }
                else
                {
                    this.RecordMode = RecordMode.MotionDetection;
                }
            }
        }
        public bool IsMotionDetectionRecordMode
        {
            get { return this.RecordMode == RecordMode.MotionDetection; }
            set
            {
                if (value)
                {
                    this.RecordMode = RecordMode.MotionDetection;
                }
                else
                {
                    this.RecordMode = RecordMode.Normal;
                }
            }
        }
        /// <summary>
        /// IsManual and IsAutomatic derive from this value, so both are notified when it changes;
        /// IsAutomatic means SelectMode.Instant.
        /// </summary>
        public SelectMode SelectMode
        {
            get { return selectMode; }
            set
            {
                if (selectMode != value)
                {
                    selectMode = value;
                    NotifyPropertyChanged("SelectMode");
                    NotifyPropertyChanged("IsManual");
                    NotifyPropertyChanged("IsAutomatic");
                }
            }
        }
        public bool IsManual
        {
            get { return this.SelectMode == SelectMode.Manual; }
            set
            {
                if (value)
                {
                    this.SelectMode = SelectMode.Manual;
                }
                else
                {
                    this.SelectMode = SelectMode.Instant;
                }
            }
        }
        public bool IsAutomatic
        {
            get { return this.SelectMode == SelectMode.Instant; }
            set
            {
                if (value)
                {
                    this.SelectMode = SelectMode.Instant;
                }
                else
                {
                    this.SelectMode = SelectMode.Manual;
                }
            }
        }
        /// <summary>
        /// No check against MinSamplingValue or MaxSamplingValue: 5 with unit MS, or 500 with SEC,
        /// is stored as given.
        /// </summary>
        public int SamplingRate
        {
            get { return this.samplingRate; }
            set
            {
                if (samplingRate != value)
                {
                    this.samplingRate = value;
                    NotifyPropertyChanged("SamplingRate");
                }
            }
        }
        /// <summary>
        /// Changing the unit notifies the limits but does not clamp SamplingRate. For example, 999
        /// in MS followed by a switch to SEC leaves 999, above the new maximum of 59.
        /// </summary>
        public SampleUnit SampleUnit
        {
            get { return this.sampleUnit; }
            set
            {
                if (sampleUnit != value)
                {
                    sampleUnit = value;
                    NotifyPropertyChanged("SampleUnit");
                    NotifyPropertyChanged("MaxSamplingValue");
                    NotifyPropertyChanged("MinSamplingValue");
                }
            }
        }
        /// <summary>
        /// MS gives 999, SEC and MIN give 59, and HOUR or any other unit value falls to the default
        /// and gives 12.
        /// </summary>
        public int MaxSamplingValue
        {
            get
            {
                switch (this.SampleUnit)
                {
                    case SampleUnit.MS:
                        return 999;
                    case SampleUnit.SEC:
                    case SampleUnit.MIN:
                        return 59;
                    default:
                        return 12;//HOUR
                }


            }

        }
        /// <summary>
        /// MS allows down to 50; every other unit allows down to 1.
        /// </summary>
        public int MinSamplingValue
        {
            get
            {
                if (this.SampleUnit == SampleUnit.MS)
                {
                    return 50;
                }
                return 1;
            }
        }
      
        /// <summary>
        /// Unlike the other setters, this one has no equality check and raises all five
        /// notifications even when the value does not change.
        /// </summary>
        public int LEDFlashCycle
        {
            get { return this.ledFlashCycle; }
            set
            {
                this.ledFlashCycle = value;
                NotifyPropertyChanged("LEDFlashCycle");
                NotifyPropertyChanged("Is10LEDFlashCycle");
                NotifyPropertyChanged("Is20LEDFlashCycle");
                NotifyPropertyChanged("Is30LEDFlashCycle");
                NotifyPropertyChanged("IsNoLEDFlashCycle");
            }

        }

        /// <summary>
        /// Each of these setters acts only on true; setting false leaves LEDFlashCycle unchanged. A
        /// cycle other than 0, 10, 20 or 30, such as 15, makes all four flags read false.
        /// </summary>
        public bool Is10LEDFlashCycle
        {
            get { return LEDFlashCycle == 10; }
            set { if(value) LEDFlashCycle = 10; }
        }
        public bool Is20LEDFlashCycle
        {
            get { return LEDFlashCycle == 20; }
            set { if (value) LEDFlashCycle = 20; }
        }
        public bool Is30LEDFlashCycle
        {
            get { return LEDFlashCycle == 30; }
            set { if (value) LEDFlashCycle = 30; }
        }
        public bool IsNoLEDFlashCycle
        {
            get { return LEDFlashCycle == 0; }
            set { if (value) LEDFlashCycle = 0; }
        }

        /// <summary>
        /// Raises only on a real change; no range check, although ToStruct later keeps only the low
        /// byte.
        /// </summary>
        public int XThresHold
        {
            get { return xthreshold; }
            set
            {
                if (value != xthreshold)
                {
                    xthreshold = value;
                    NotifyPropertyChanged("XThresHold");
                }
            }
        }
        public int YThresHold
        {
            get { return ythreshold; }
            set
            {
                if (value != ythreshold)
                {
                    ythreshold = value;
                    NotifyPropertyChanged("YThresHold");
                }
            }
        }
        public int ZThresHold
        {
            get { return zthreshold; }
            set
            {
                if (value != zthreshold)
                {
                    zthreshold = value;
                    NotifyPropertyChanged("ZThresHold");
                }
            }
        }
        /// <summary>
        /// No change notification, unlike most setters here.
        /// </summary>
        public DateTime CurrentTime
        {
            get { return currentTime; }
            set { currentTime = value; }
        }
        /// <summary>
        /// Not read by ToStruct and not set by the struct constructor.
        /// </summary>
        public int SamplingCount { get; set; }

        /// <summary>
        /// IsStore and IsRealTime read this value, so both are notified together with it.
        /// </summary>
        public StorageMode StorageMode
        {
            get { return storageMode; }
            set
            {
                if (storageMode != value)
                {
                    storageMode = value;
                    NotifyPropertyChanged("StorageMode");
                    NotifyPropertyChanged("IsStore");
                    NotifyPropertyChanged("IsRealTime");
                }
            }
        }
        /// <summary>
        /// Setting false selects RealTime rather than leaving the mode alone; IsRealTime does the
        /// reverse.
        /// </summary>
        public bool IsStore
        {
            get { return this.StorageMode == StorageMode.Store; }
            set
            {
                if (value)
                {
                    this.StorageMode = StorageMode.Store;
                }
                else
                {
                    this.StorageMode = StorageMode.RealTime;
                }
            }
        }
        public bool IsRealTime
        {
            get { return this.StorageMode == StorageMode.RealTime; }
            set
            {
                if (value)
                {
                    this.StorageMode = StorageMode.RealTime;
                }
                else
                {
                    this.StorageMode = StorageMode.Store;
                }
            }
        }

        /// <summary>
        /// Auto-property with no notification; not carried to or from the struct.
        /// </summary>
        public RealtimeMode RealtimeMode { get; set; }



        /// <summary>
        /// field: applies NonSerialized to the compiler-made delegate field behind the event, so
        /// subscribers are left out of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when at least one handler is attached; virtual, so a subclass can
        /// change how notifications are raised.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Multiplies by the unit's size in milliseconds. For example, 2 with MIN gives 2 × 60 ×
        /// 1000 = 120,000, and 12 with HOUR gives 43,200,000. MS, or any unit value not listed,
        /// returns the rate unchanged.
        /// </summary>
        public long GetSamplingRateInMs()
        {
            long rate=SamplingRate;
            switch (this.SampleUnit)
            {
                case SampleUnit.HOUR:
                    rate = rate * 60 * 60 * 1000;
                    break;
                case SampleUnit.MIN:
                    rate = rate * 60 * 1000;
                    break;
                case SampleUnit.SEC:
                    rate = rate * 1000;
                    break;
                default:
                    break;
            }
           
            return rate;
        }

        /// <summary>
        /// Narrowing casts run unchecked and keep only the low bits: a threshold of 300 becomes
        /// (byte)300 = 44, and a SamplingRate of 70000 becomes (ushort)70000 = 4464. SampleUnit is
        /// passed as its raw enum number, the same number the struct constructor casts back. The
        /// milliseconds of CurrentTime are dropped.
        /// </summary>
        public DL178ASettingStruct ToStruct()
        {
            DL178ASettingStruct obj = new DL178ASettingStruct();
            obj.SetSampleRate((ushort)SamplingRate, (byte)SampleUnit);
            // Normal becomes 0 and any other mode becomes 1. The struct constructor reads this
            // field back, mapping 1 to enum value 1 and all else to 0.
            obj.AXDLMode = (byte)(RecordMode == DMSShare.Device.DataLogger.RecordMode.Normal ? 0 : 1);
            obj.XLimit = (byte)this.XThresHold;
            obj.YLimit = (byte)this.YThresHold;
            obj.ZLimit = (byte)this.ZThresHold;
            obj.StartYear = (ushort)CurrentTime.Year;
            obj.StartMonth = (byte)CurrentTime.Month;
            obj.StartDay = (byte)CurrentTime.Day;
            obj.StartHour = (byte)CurrentTime.Hour;
            obj.StartMintue = (byte)CurrentTime.Minute;
            obj.StartSecond = (byte)CurrentTime.Second;
            obj.LedTime = (byte)this.LEDFlashCycle;
            // Instant becomes 1 and Manual becomes 0; the struct constructor maps AutoStart the
            // same way in reverse.
            obj.AutoStart = (byte)(SelectMode == DMSShare.Device.DataLogger.SelectMode.Instant ? 1 : 0);
            return obj;
        }


    }
}

/*
 * Holds the latest decoded state of the device as plain public fields and properties.
 * DT3852Obj.ProcessMessage writes it, and whoever holds the instance reads it. The text fields
 * start empty until a matching frame arrives, and the remaining properties carry flags, counters
 * and sample settings with fixed defaults. DefaultValue simply returns a fresh instance with those
 * defaults.
 */
using System;

    namespace DT3852
    {
        public class DT3852Type 
        {
            /// <summary>
            /// These text fields stay empty until a matching code arrives; MaxMin and OverUnder are
            /// also set back to empty by their clear codes.
            /// </summary>
            public string unit = "";
            public string FastSlow = "";
            public string MaxMin = "";
            public string Time = "";
            public string OverUnder = "";
            public bool Rec;
            /// <summary>
            /// Holds the value already divided by ten in ProcessMessage, so it has one decimal
            /// place.
            /// </summary>
            public double reading;
            /// <summary>
            /// Range1 and Range2 are the lower and upper bounds set by the range codes; both stay 0
            /// until one arrives.
            /// </summary>
            public int Range1;
            public int Range2;
            public bool Auto;
            private bool _autoDownload = false;
            public bool AutoDownload
            {
                get { return _autoDownload; }
                set { _autoDownload = value; }
            }
            /// <summary>
            /// Infinite defaults to true, SampleRate to 1 and SamplePoint to 40000; none of the
            /// setters checks the range of what it is given.
            /// </summary>
            private bool _infinite = true;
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
            private int _sampleRate = 1;
            public int SampleRate
            {
                get
                {
                    return _sampleRate;
                }
                set
                {
                    _sampleRate = value;
                }
            }
            private int _samplePoint = 40000;
            public int SamplePoint
            {
                get
                {
                    return _samplePoint;
                }
                set
                {
                    _samplePoint = value;
                }
            }
            private int _measurement = 0;
            public int Measurement
            {
                get
                {
                    return _measurement;
                }
                set
                {
                    _measurement = value;
                }
            }
            public static byte cmd_ac = (byte)0x99;


            private bool _IsDisplayReading = false;
            public bool IsDisplayReading
            {
                get
                {
                    return _IsDisplayReading;
                }
                set
                {
                    _IsDisplayReading = value;
                }
            }
            private bool _IsDownloadReading = false;
            public bool IsDownloadReading
            {
                get
                {
                    return _IsDownloadReading;
                }
                set
                {
                    _IsDownloadReading = value;
                }
            }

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

            private bool _skipRepeat = false;
            public bool SkipRepeat
            {
                get
                {
                    return _skipRepeat;
                }
                set
                {
                    _skipRepeat = value;
                }
            }
            /// <summary>
            /// Starts at a fixed past moment so any real timestamp compares later.
            /// </summary>
            private DateTime _LastRealTimeData = new DateTime(1900, 1, 1);
            public DateTime LastRealTimeData
            {
                get
                {
                    return _LastRealTimeData;
                }
                set
                {
                    _LastRealTimeData = value;
                }
            }
            /// <summary>
            /// Adds nothing beyond the constructor; each call returns a new instance that is not
            /// shared.
            /// </summary>
            public static DT3852Type DefaultValue( )
            { 
                DT3852Type data = new DT3852Type();
       

                return data;
            }
        }
    }

/*
 * Builds and parses a fixed-layout binary settings packet for a data logger, and turns a
 * downloaded log buffer into timestamped speed readings. DL186Type holds the settings as bindable
 * properties that raise change events, and ToStruct/FromStruct map them to and from DL186Struct.
 * DL186Obj marshals that struct to or from a byte array and converts raw samples into reading
 * records. Alarm thresholds are stored in m/s and shown in the selected Unit through the static
 * ConvertFromMs/ConvertToMs pair. DL186Data must be assigned before ToPacketByte or
 * GetDevice_readingVOs is called, because both read it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using DMSShare.Data.VO;
using System.ComponentModel;
using System.IO;
using DMSShare.Device.DataLogger;

namespace DMSShare.Device.DataLogger
{
    public class DL186Obj
    {
        public const String Object_Type = "DL186Type";

        /// <summary>
        /// Settings used to build the outgoing packet and to timestamp downloaded samples.
        /// </summary>
        private DL186Type _DL186Data;
        public DL186Type DL186Data
        {
            get
            {
                return _DL186Data;
            }
            set { _DL186Data = value; }
        }

        /// <summary>
        /// Converts the current settings to DL186Struct, then copies it into a byte array of
        /// exactly Marshal.SizeOf bytes through a pinned handle, so the array matches the struct's
        /// sequential layout, padding included.
        /// </summary>
        public Byte[] ToPacketByte()
        {
            DL186Struct s = DL186Data.ToStruct();
            try
            {
                Byte[] arr = new Byte[Marshal.SizeOf(s)];
                // The array is pinned so the garbage collector cannot move it while StructureToPtr
                // writes through its raw address; the handle is freed right after the copy.
                GCHandle gch = GCHandle.Alloc(arr, GCHandleType.Pinned);
                Marshal.StructureToPtr(s, gch.AddrOfPinnedObject(), false);
                gch.Free();

                return arr;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Inverse of ToPacketByte: reinterprets the start of data as a DL186Struct. data must hold
        /// at least Marshal.SizeOf(DL186Struct) bytes.
        /// </summary>
        public DL186Struct GetStructFromData(Byte[] data)
        {
            GCHandle gch = GCHandle.Alloc(data, GCHandleType.Pinned);
            DL186Struct recvData = (DL186Struct)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(DL186Struct));
            gch.Free();
            return recvData;
        }

        /// <summary>
        /// Decodes totalData samples of two bytes each from m_LogBuf. The first sample is stamped
        /// with DL186Data.CurrentTime, and each later one is SampleRate seconds after the one
        /// before it.
        /// </summary>
        public List<Device_readingVO> GetDevice_readingVOs(Byte[] m_LogBuf, DeviceVO deviceVO, int totalData)
        {
            List<Device_readingVO> softDevice_readingVOs = new List<Device_readingVO>();

            DateTime recordTtime = DL186Data.CurrentTime;
            // The buffer is copied into a MemoryStream so samples can be read sequentially two
            // bytes at a time.
            MemoryStream _iReader = new MemoryStream();
            BinaryWriter ireader_write = new BinaryWriter(_iReader);
            ireader_write.Write(m_LogBuf);
            ireader_write.Flush();
            _iReader.Seek(0,SeekOrigin.Begin);

            for (int i = 0; i < totalData; i++)
            {
                Byte[] _data = new Byte[2];
                // If m_LogBuf holds fewer than totalData*2 bytes, Read returns short and _data
                // stays zero, so the leftover samples come out as 0.
                _iReader.Read(_data, 0, 2);
                // Little-endian 16-bit value divided by 1000 gives m/s: bytes 0xD2,0x04 give
                // 0x04D2 = 1234, which is 1.234 m/s.
                decimal value = Convert.ToDecimal(((_data[1] << 8) & 0xFF00 | _data[0] & 0xFF) / 1000.0);
                // Col1 is m/s, and Col2 to Col5 are the same value in ft/min, knots, km/h and MPH;
                // for 1.234 m/s, Col2 is 1.234*3.28084*60 ≈ 242.91. Download_time and Record_time
                // are both set to the sample's computed time.
                Device_readingVO newReading = new Device_readingVO
                {
                    Device_id = deviceVO.Device_id,
                    Download_time = recordTtime,
                    Record_time = recordTtime,
                    Col1_reading = Convert.ToDouble(value),
                    Col2_reading = Convert.ToDouble(ConvertFromMs(value,Unit.fitmin)),
                    Col3_reading = Convert.ToDouble(ConvertFromMs(value,Unit.knots)),
                    Col4_reading = Convert.ToDouble(ConvertFromMs(value,Unit.kmh)),
                    Col5_reading = Convert.ToDouble(ConvertFromMs(value,Unit.MPH))
                };

                softDevice_readingVOs.Add(newReading);
                recordTtime = recordTtime.AddSeconds(DL186Data.SampleRate);
            }
            ireader_write.Close();
            return softDevice_readingVOs;
        }

        /// <summary>
        /// Multiplies an m/s value by the factor for targetUnit; ft/min uses feet per metre times
        /// 60 seconds. An enum value outside the five known units yields 0.
        /// </summary>
        public static decimal ConvertFromMs(decimal ms, Device.DataLogger.Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.ms:
                    return ms;
                case Unit.fitmin:
                    return ms * Convert.ToDecimal(3.28084) * 60;
                case Unit.knots:
                    return ms * Convert.ToDecimal(1.94384);
                case Unit.kmh:
                    return ms * Convert.ToDecimal(3.6);
                case Unit.MPH:
                    return ms * Convert.ToDecimal(2.23694);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Exact inverse of ConvertFromMs, dividing by the same factors, so for m/s input either
        /// direction returns the value unchanged.
        /// </summary>
        public static decimal ConvertToMs(decimal value, Device.DataLogger.Unit fromUnit)
        {
            switch (fromUnit)
            {
                case Unit.ms:
                    return value;
                case Unit.fitmin:
                    return value / Convert.ToDecimal(3.28084) / 60;
                case Unit.knots:
                    return value / Convert.ToDecimal(1.94384);
                case Unit.kmh:
                    return value / Convert.ToDecimal(3.6);
                case Unit.MPH:
                    return value / Convert.ToDecimal(2.23694);
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// Order matches GetUnitSelection; the default value ms is the starting unit of a new
    /// DL186Type.
    /// </summary>
    public enum Unit : int
    {
        ms,
        fitmin,
        knots,
        kmh,
        MPH
    }

    [Serializable]
    public class DL186Type : DMSShare.Device.DeviceBase, INotifyPropertyChanged
    {
        /// <summary>
        /// The defaults go through the property setters. Is10LEDFlashCycle sets LEDFlashCycle to
        /// 10, and the alarms are converted with the default unit ms, so HighAlarmMs becomes 15 and
        /// LowAlarmMs becomes 0.
        /// </summary>
        public DL186Type()
            : base()
        {
            IsInstantMode = true;
            CurrentTime = DateTime.Now;
            SimplePoints = 32000;
            SampleRate = 2;
            Is10LEDFlashCycle = true;
            IsLEDFlash = true;
            HighAlarm = 15;
            LowAlarm = 0;
        }

        /// <summary>
        /// Applies the defaults first, then overwrites them with the values decoded from the
        /// packet.
        /// </summary>
        public DL186Type(DL186Struct data) : this()
        {
            FromStruct(data);
        }

        private SelectMode mode;
        public SelectMode Mode
        {
            get
            {
                return mode;
            }
            // Raises events for both derived flags too, so radio-button style bindings on
            // IsManualMode/IsInstantMode refresh when Mode changes.
            set
            {
                if (value == mode) return;
                mode = value;

                NotifyPropertyChanged("Mode");
                NotifyPropertyChanged("IsManualMode");
                NotifyPropertyChanged("IsInstantMode");
            }
        }

        public bool IsManualMode
        {
            get
            {
                return this.Mode == SelectMode.Manual;
            }
            // Setting false is ignored; only selecting the other mode clears this flag.
            set
            {
                if (value)
                {
                    this.Mode = SelectMode.Manual;
                }
            }
        }

        public bool IsInstantMode
        {
            get
            {
                return this.Mode == SelectMode.Instant;
            }
            set
            {
                if (value)
                {
                    this.Mode = SelectMode.Instant;
                }
            }
        }

        private int simplePoints;
        public int SimplePoints
        {
            get
            {
                return simplePoints;
            }
            set
            {
                if (value == simplePoints) return;
                simplePoints = value;
                NotifyPropertyChanged("SimplePoints");
            }
        }

        /// <summary>
        /// Display labels paired with intervals in seconds; the chosen value goes to SampleRate,
        /// and from there into sample_interval and the sample spacing in GetDevice_readingVOs.
        /// </summary>
        public IEnumerable<KeyValuePair<String,int>> GetSampleRateSelection()
        {
            yield return new KeyValuePair<string, int>("2s", 2);
            yield return new KeyValuePair<string, int>("5s", 5);
            yield return new KeyValuePair<string, int>("10s", 10);
            yield return new KeyValuePair<string, int>("30s", 30);
            yield return new KeyValuePair<string, int>("1m", 1 * 60);
            yield return new KeyValuePair<string, int>("5m", 5 * 60);
            yield return new KeyValuePair<string, int>("10m", 10 * 60);
            yield return new KeyValuePair<string, int>("30m", 30 * 60);
            yield return new KeyValuePair<string, int>("1hr", 1 * 60 * 60);
            yield return new KeyValuePair<string, int>("2hr", 2 * 60 * 60);
            yield return new KeyValuePair<string, int>("3hr", 3 * 60 * 60);
            yield return new KeyValuePair<string, int>("6hr", 6 * 60 * 60);
            yield return new KeyValuePair<string, int>("12hr", 12 * 60 * 60);
            yield return new KeyValuePair<string, int>("24hr", 24 * 60 * 60);
        }

        /// <summary>
        /// Choices for SimplePoints, which ToStruct writes as sample_num_total.
        /// </summary>
        public IEnumerable<KeyValuePair<String, int>> GetSimplePointSelection()
        {
            yield return new KeyValuePair<string, int>("50", 50);
            yield return new KeyValuePair<string, int>("100", 100);
            yield return new KeyValuePair<string, int>("500", 500);
            yield return new KeyValuePair<string, int>("1000", 1000);
            yield return new KeyValuePair<string, int>("2000", 2000);
            yield return new KeyValuePair<string, int>("4000", 4000);
            yield return new KeyValuePair<string, int>("6000", 6000);
            yield return new KeyValuePair<string, int>("8000", 8000);
            yield return new KeyValuePair<string, int>("10000", 10000);
            yield return new KeyValuePair<string, int>("12000", 12000);
            yield return new KeyValuePair<string, int>("14000", 14000);
            yield return new KeyValuePair<string, int>("16000", 16000);
            yield return new KeyValuePair<string, int>("32000", 32000);
        }

        public IEnumerable<KeyValuePair<String, Device.DataLogger.Unit>> GetUnitSelection()
        {
            yield return new KeyValuePair<string, Unit>("m/s", Unit.ms);
            yield return new KeyValuePair<string, Unit>("ft/min", Unit.fitmin);
            yield return new KeyValuePair<string, Unit>("knots", Unit.knots);
            yield return new KeyValuePair<string, Unit>("km/h", Unit.kmh);
            yield return new KeyValuePair<string, Unit>("MPH", Unit.MPH);
        }

        private int sampleRate;
        public int SampleRate
        {
            get
            {
                return sampleRate;
            }
            set
            {
                if (value == sampleRate) return;
                sampleRate = value;

                NotifyPropertyChanged("SampleRate");
            }
        }

        private int ledFlashCycle;
        public int LEDFlashCycle
        {
            get
            {
                return ledFlashCycle;
            }
            // Also notifies the three IsNNLEDFlashCycle flags, since they are all derived from
            // this value.
            set
            {
                if (value == ledFlashCycle) return;
                ledFlashCycle = value;
                NotifyPropertyChanged("LEDFlashCycle");
                NotifyPropertyChanged("Is10LEDFlashCycle");
                NotifyPropertyChanged("Is20LEDFlashCycle");
                NotifyPropertyChanged("Is30LEDFlashCycle");
            }
        }

        /// <summary>
        /// Each of the three flags reads true only for its exact cycle value, so for any other
        /// value all three read false.
        /// </summary>
        public bool Is10LEDFlashCycle
        {
            get
            {
                return LEDFlashCycle == 10;
            }
            set
            {
                if (value) LEDFlashCycle = 10;
            }
        }

        public bool Is20LEDFlashCycle
        {
            get
            {
                return LEDFlashCycle == 20;
            }
            set
            {
                if (value) LEDFlashCycle = 20;
            }
        }

        public bool Is30LEDFlashCycle
        {
            get
            {
                return LEDFlashCycle == 30;
            }
            set
            {
                if (value) LEDFlashCycle = 30;
            }
        }

        private bool isLEDFlash;
        public bool IsLEDFlash
        {
            get
            {
                return isLEDFlash;
            }
            set
            {
                if (value == isLEDFlash) return;
                isLEDFlash = value;
                NotifyPropertyChanged("IsLEDFlash");
            }
        }

        /// <summary>
        /// Alarm threshold in m/s, the unit sent in the packet; its setter raises no change event.
        /// </summary>
        private int lowAlarmMs;
        public int LowAlarmMs
        {
            get
            {
                return lowAlarmMs;
            }
            set
            {
                lowAlarmMs = value;
            }
        }

        private int highAlarmMs;
        public int HighAlarmMs
        {
            get
            {
                return highAlarmMs;
            }
            set
            {
                highAlarmMs = value;
            }
        }

        /// <summary>
        /// Shown in the current Unit. Convert.ToInt32 rounds each way, so values may not
        /// round-trip: setting HighAlarm to 15 in knots stores 15/1.94384 ≈ 7.72 as 8 m/s, which
        /// reads back as 8*1.94384 ≈ 15.55, shown as 16.
        /// </summary>
        public int LowAlarm
        {
            get
            {
                return Convert.ToInt32(DL186Obj.ConvertFromMs(LowAlarmMs,Unit));
            }
            set
            {
                LowAlarmMs = Convert.ToInt32(DL186Obj.ConvertToMs(value, Unit));
                NotifyPropertyChanged("LowAlarm");
            }
        }

        public int HighAlarm
        {
            get
            {
                return Convert.ToInt32(DL186Obj.ConvertFromMs(HighAlarmMs,Unit));
            }
            set
            {
                HighAlarmMs = Convert.ToInt32(DL186Obj.ConvertToMs(value, Unit));
                NotifyPropertyChanged("HighAlarm");
            }
        }

        /// <summary>
        /// Device clock value written into the packet and used as the first sample's time; its
        /// setter raises no change event.
        /// </summary>
        private DateTime currentTime;
        public DateTime CurrentTime
        {
            get
            {
                return currentTime;
            }
            set
            {
                if (value == currentTime) return;
                currentTime = value;
            }
        }

        private String loggerName;
        public String LoggerName
        {
            get
            {
                return loggerName;
            }
            set
            {
                if (value == loggerName) return;
                loggerName = value;
                NotifyPropertyChanged("LoggerName");
            }
        }

        public Unit _unit;
        public Unit Unit
        {
            get
            {
                return _unit;
            }
            // LowAlarm and HighAlarm are notified too, because their displayed values depend on
            // the unit even though the stored m/s values stay the same.
            set
            {
                if (value == _unit) return;
                _unit = value;
                NotifyPropertyChanged("LowAlarm");
                NotifyPropertyChanged("HighAlarm");
                NotifyPropertyChanged("Unit");
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Unsafe Based

        /// <summary>
        /// unsafe is needed to take the address of the fixed logging_name buffer; st is a local, so
        /// no fixed statement is required.
        /// </summary>
        public unsafe DL186Struct ToStruct()
        {
            DL186Struct st = new DL186Struct();
            // The same marker value is written as both the first and last field of the packet.
            st.PacketHead = 0xCE;
            st.sample_num_total = SimplePoints;
            st.sample_num_current = 0;
            st.sample_interval = SampleRate;

            st.year = CurrentTime.Year;
            // Assigning the int alarms to float fields is an implicit widening conversion.
            st.low_alarm1 = LowAlarmMs;
            st.high_alarm1 = HighAlarmMs;
            st.month = (Byte)CurrentTime.Month;
            st.day = (Byte)CurrentTime.Day;
            st.hour = (Byte)CurrentTime.Hour;
            st.minute = (Byte)CurrentTime.Minute;
            st.second = (Byte)CurrentTime.Second;
            st.logging_type = 0x00;

            // Bits 5-6 of PacketType carry SampleRate/5 clamped to 3; bits 0-4 carry the flash
            // cycle and bit 7 the on/off flag. For example, SampleRate 30 gives 6, clamped to 3,
            // so a cycle of 10 with flashing on gives 0x0A|0x60|0x80 = 0xEA.
            int maxFlashInterval = SampleRate / 5;
            if (maxFlashInterval > 3) maxFlashInterval = 3;
            Byte ledCycle = (Byte)((LEDFlashCycle & 0x1F) | ((maxFlashInterval << 5) & 0xFF) | (IsLEDFlash ? 0x80 : 0x00));
            st.PacketType = ledCycle;

            // Names are cut to 16 bytes, which can split a multi-byte UTF-8 character. Shorter
            // names leave the remaining bytes zero because st starts zeroed.
            Byte[] nameBytes = Encoding.UTF8.GetBytes(LoggerName ?? String.Empty);
            int nameLength = nameBytes.Length;
            if (nameLength > 16) nameLength = 16;
            Marshal.Copy(nameBytes, 0, (IntPtr)st.logging_name, nameLength);

            // Mode is carried in notused as 1 for manual and 2 for instant; FromStruct reads it
            // back from the low nibble.
            st.notused = (Byte)(IsManualMode ? 1 : 2);
            // The same alarm values are written a second time in the alarm2 fields.
            st.low_alarm2 = LowAlarmMs;
            st.high_alarm2 = HighAlarmMs;

            st.PacketEnd = 0xCE;
            return st;
        }

        /// <summary>
        /// Mirrors ToStruct. The flash-interval bits 5-6 of PacketType are not read back, and an
        /// out-of-range date field makes the DateTime constructor throw.
        /// </summary>
        public unsafe void FromStruct(DL186Struct oStruct)
        {
            SimplePoints = oStruct.sample_num_total;
            // Writes the backing field directly, so no SampleRate change event is raised here.
            sampleRate = oStruct.sample_interval;

            CurrentTime = new DateTime(oStruct.year, oStruct.month, oStruct.day, oStruct.hour, oStruct.minute, oStruct.second);
            // Casting from float truncates any fractional part toward zero.
            LowAlarmMs = (int)oStruct.low_alarm1;
            HighAlarmMs = (int)oStruct.high_alarm1;
            LEDFlashCycle = oStruct.PacketType & 0x1F;
            IsLEDFlash = (oStruct.PacketType & 0x80) > 0;

            Byte[] name = new Byte[16];
            Marshal.Copy((IntPtr)oStruct.logging_name, name, 0, 16);
            // All 16 bytes are decoded, so a shorter name keeps its zero padding as trailing NUL
            // characters.
            LoggerName = Encoding.UTF8.GetString(name);
            // A low nibble of 1 in notused means manual mode; any other value means instant mode.
            Mode = (oStruct.notused & 0x0F) == 1 ? SelectMode.Manual : SelectMode.Instant;
        }
        #endregion
    }

    /// <summary>
    /// Field order defines the marshalled byte layout; with default sequential layout, notused ends
    /// at offset 51, so the following float starts at 52 without padding. Reordering or resizing
    /// fields changes the packet.
    /// </summary>
    public unsafe struct DL186Struct
    {
        public int PacketHead;
        public int sample_num_total;
        public int sample_num_current;
        public int sample_interval;
        public int year;
        public float low_alarm1;
        public float high_alarm1;
        public Byte month;
        public Byte day;
        public Byte hour;
        public Byte minute;
        public Byte second;
        public Byte logging_type;
        public Byte PacketType;
        public fixed Byte logging_name[16];
        public Byte notused;
        public float low_alarm2;
        public float high_alarm2;
        public int PacketEnd;
    }
}

/*
 * Holds a data logger's settings for a bound user interface and converts them to and from the
 * packed struct exchanged with the device. Property setters raise PropertyChanged, including for
 * dependent selector properties, so bound controls refresh together. ToStruct packs the settings
 * and several bit fields into DL171VStruct, FromStruct unpacks them, and the two selection methods
 * supply label and value pairs for the sample rate and point count choices.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DMSShare.Data.VO;

namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// Field order and types define the packet layout that DL171VObj marshals, so moving, adding or
    /// resizing a field changes the bytes exchanged with the device.
    /// </summary>
    public unsafe struct DL171VStruct
    {
        public int PacketHead;
        public int sample_num_total;
        public int sample_num_current;
        public int sample_interval;
        public int year;
        public Single low_alarm1;
        public Single high_alarm1;
        public byte month;
        public byte day;
        public byte hour;
        public byte minute;
        public byte second;
        public byte logging_type;
        public byte PacketType;
        /// <summary>
        /// Logger name as up to 16 UTF-8 bytes, zero-filled after the name.
        /// </summary>
        public fixed byte logging_name[16];
        /// <summary>
        /// Carries flags: the high nibble is 1 when SampleRate is 0, and the low nibble is 1 for
        /// manual start or 2 for instant start.
        /// </summary>
        public byte notused;
        public Single low_alarm2;
        public Single high_alarm2;
        public int PacketEnd;
    }
    [Serializable]
    public class DL171VType : DeviceBase, INotifyPropertyChanged
    {
        SelectMode mode;
        int simplePoints;
        int sampleRate;
        int ledFlashCycle;
        bool isLEDFlash;
        int lowAlarm;
        int highAlarm;
        DateTime currentTime;
        String loggerName;


        /// <summary>
        /// Defaults are instant start, 32000 points, a 2 s interval, a 10 LED flash cycle with
        /// flashing on, alarms from 0 to 20 and the present local time.
        /// </summary>
        public DL171VType()
        {
            IsInstantMode = true;
            CurrentTime = DateTime.Now;
            SimplePoints = 32000;
            SampleRate = 2;
            Is10LEDFlashCycle = true;
            IsLEDFlash = true;
            HighAlarm = 20;
            LowAlarm = 0;
        }
        /// <summary>
        /// Applies the defaults, then overwrites them with the values decoded from the packet.
        /// </summary>
        public DL171VType(DL171VStruct data)
            : this()
        {
            this.FromStruct(data);
        }
        public SelectMode Mode
        {
            get { return mode; }
            // Also raises events for IsManualMode and IsInstantMode because their values derive
            // from mode.
            set
            {
                mode = value;
                NotifyPropertyChanged("Mode");
                NotifyPropertyChanged("IsManualMode");
                NotifyPropertyChanged("IsInstantMode");
            }
        }
        public bool IsManualMode
        {
            get { return Mode == SelectMode.Manual; }
            // Setting false does nothing; only setting true changes Mode, so paired option
            // controls can each write their own state.
            set { if (value) Mode = SelectMode.Manual; }
        }
        public bool IsInstantMode
        {
            get { return Mode == SelectMode.Instant; }
            set { if (value) Mode = SelectMode.Instant; }
        }
        public int SimplePoints
        {
            get { return simplePoints; }
            set { simplePoints = value; NotifyPropertyChanged("SimplePoints"); }
        }

        public int SampleRate
        {
            get { return sampleRate; }
            set { sampleRate = value; NotifyPropertyChanged("SampleRate"); }
        }
        public int LEDFlashCycle
        {
            get { return ledFlashCycle; }
            set
            {
                ledFlashCycle = value;
                NotifyPropertyChanged("LEDFlashCycle");
                NotifyPropertyChanged("Is10LEDFlashCycle");
                NotifyPropertyChanged("Is20LEDFlashCycle");
                NotifyPropertyChanged("Is30LEDFlashCycle");
            }
        }

        /// <summary>
        /// These work like the mode selectors: a cycle other than 10, 20 or 30 leaves all three
        /// false.
        /// </summary>
        public bool Is10LEDFlashCycle
        {
            get { return LEDFlashCycle == 10; }
            set { if (value) LEDFlashCycle = 10; }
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
        public bool IsLEDFlash
        {
            get { return isLEDFlash; }
            set { isLEDFlash = value; NotifyPropertyChanged("IsLEDFlash"); }
        }
        public int LowAlarm
        {
            get { return lowAlarm; }
            set { lowAlarm = value; NotifyPropertyChanged("LowAlarm"); }
        }
        public int HighAlarm
        {
            get { return highAlarm; }
            set { highAlarm = value; NotifyPropertyChanged("HighAlarm"); }
        }
        public DateTime CurrentTime
        {
            get { return currentTime; }
            // Raises no change event, unlike the other settable properties.
            set { currentTime = value; }
        }
        public string LoggerName
        {
            get { return loggerName; }
            set { loggerName = value; NotifyPropertyChanged("LoggerName"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Builds the packet from the current settings; the head and end markers are both 0xCE, and
        /// each alarm pair gets the same value.
        /// </summary>
        public unsafe DL171VStruct ToStruct()
        {
            var oStruct = new DL171VStruct();
            oStruct.PacketHead = 0xCE;
            oStruct.sample_num_total = SimplePoints;
            oStruct.sample_num_current = 0;
            oStruct.sample_interval = SampleRate;
            oStruct.year = CurrentTime.Year;
            oStruct.low_alarm1 = LowAlarm;
            oStruct.high_alarm1 = HighAlarm;
            oStruct.month = (byte)CurrentTime.Month;
            oStruct.day = (byte)CurrentTime.Day;
            oStruct.hour = (byte)CurrentTime.Hour;
            oStruct.minute = (byte)CurrentTime.Minute;
            oStruct.second = (byte)CurrentTime.Second;
            oStruct.logging_type = 0x00;
            // sampleType is SampleRate/5 capped at 3, so 2 gives 0, 10 gives 2, and 60 gives 12
            // and then 3. PacketType packs LEDFlashCycle into bits 0-4, sampleType into bits 5-6
            // and LED flashing into bit 7, so cycle 10, rate 10 and flashing give 0x0A|0x40|0x80 =
            // 0xCA.
            int sampleType = SampleRate / 5;
            sampleType = sampleType > 3 ? 3 : sampleType;
            byte mPacketType = (byte)(((LEDFlashCycle & 0x1f) | ((sampleType << 5) & 0xff) | (IsLEDFlash ? 0x80 : 0x00)) & 0xff);//LEDFlashType

            oStruct.PacketType = mPacketType;
            // A null LoggerName is sent as an empty name. Names longer than 16 UTF-8 bytes are cut
            // at 16, which can split a multi-byte character.
            byte[] nameBytes = Encoding.UTF8.GetBytes(LoggerName ?? String.Empty);
            int realNameBytesLength = nameBytes.Length;
            realNameBytesLength = realNameBytesLength > 16 ? 16 : realNameBytesLength;

            Marshal.Copy(nameBytes, 0, (IntPtr)oStruct.logging_name, realNameBytesLength);

            // SampleRate 0 with manual start gives 0x11; SampleRate 2 with instant start gives
            // 0x02.
            oStruct.notused = (byte)((((SampleRate == 0 ? 1 : 0) << 4) & 0xf0) | ((IsManualMode ? 0x01 : 0x02) & 0x0f));
            oStruct.low_alarm2 = LowAlarm;
            oStruct.high_alarm2 = HighAlarm;
            oStruct.PacketEnd = 0xce;
            return oStruct;
        }
        /// <summary>
        /// Reverses ToStruct for the fields it reads; the sampleType bits and the notused high
        /// nibble are not read back.
        /// </summary>
        public unsafe void FromStruct(DL171VStruct oStruct)
        {
            this.SimplePoints = oStruct.sample_num_total;
            // Writes the field directly, so no SampleRate change event is raised.
            this.sampleRate = oStruct.sample_interval;
            // The DateTime constructor throws if the packet's date fields do not form a valid
            // date, such as month 0.
            this.CurrentTime = new DateTime(oStruct.year, oStruct.month, oStruct.day, oStruct.hour, oStruct.minute, oStruct.second);
            // The float alarms are truncated toward zero, so 20.7 becomes 20.
            this.LowAlarm = (int)oStruct.low_alarm1;
            this.HighAlarm = (int)oStruct.high_alarm1;
            this.LEDFlashCycle = (oStruct.PacketType) & 0x1f;
            this.IsLEDFlash = (oStruct.PacketType & 0x80) > 0;

            // All 16 bytes are decoded, so zero padding after a short name stays in LoggerName as
            // '\0' characters.
            byte[] nameBytes = new byte[16];
            Marshal.Copy((IntPtr)oStruct.logging_name, nameBytes, 0, 16);
            LoggerName = Encoding.UTF8.GetString(nameBytes);

            // A low nibble of 1 means manual start; any other value means instant start.
            this.Mode = ((oStruct.notused & 0x0f) == 0x01) ? SelectMode.Manual : SelectMode.Instant;
        }
        /// <summary>
        /// Values are intervals in seconds; 0 selects the 2.5 ms mode, which DL171VObj spaces 2500
        /// microseconds apart and which ToStruct flags in notused.
        /// </summary>
        public IEnumerable<KeyValuePair<string, int>> GetSampleRateSelection()
        {
            yield return new KeyValuePair<string, int>("2.5ms(400Hz)", 0);
            yield return new KeyValuePair<string, int>("2s", 2);
            yield return new KeyValuePair<string, int>("5s", 5);
            yield return new KeyValuePair<string, int>("10s", 10);
            yield return new KeyValuePair<string, int>("30s", 30);
            yield return new KeyValuePair<string, int>("1m", 60);
            yield return new KeyValuePair<string, int>("5m", 300);
            yield return new KeyValuePair<string, int>("10m", 600);
            yield return new KeyValuePair<string, int>("30m", 1800);
            yield return new KeyValuePair<string, int>("1hr", 3600);
            yield return new KeyValuePair<string, int>("2hr", 7200);
            yield return new KeyValuePair<string, int>("3hr", 10800);
            yield return new KeyValuePair<string, int>("6hr", 21600);
            yield return new KeyValuePair<string, int>("12hr", 43200);
            yield return new KeyValuePair<string, int>("24hr", (60 * 60 * 24));
        }
        /// <summary>
        /// Label and value pairs for the number of points to record; the default of 32000 is the
        /// last choice.
        /// </summary>
        public IEnumerable<KeyValuePair<string, int>> GetSimplePointSelection()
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
    }
}

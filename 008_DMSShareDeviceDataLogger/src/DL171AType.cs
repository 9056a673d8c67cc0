/*
 * Holds the data logger's settings as bindable properties and converts them to and from the
 * DL171AStruct packet. Property setters raise PropertyChanged. Boolean pairs such as IsManualMode
 * or Is20LEDFlashCycle each map onto one backing choice, so a view can bind option buttons to
 * them. ToStruct builds the packet that DL171AObj serialises, and FromStruct reads a received
 * packet back into the properties. The two selection methods list label and value pairs for the
 * sample rate in seconds and for the sample count.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DMSShare.Device.DataLogger
{
    [Serializable]
    public class DL171AType : DeviceBase, INotifyPropertyChanged
    {
        private SelectMode mode;
        private int simplePoints;
        private int sampleRate;
        private int ledFlashCycle;
        private bool isLEDFlash;
        private int lowAlarm;
        private int highAlarm;
        private DateTime currentTime;
        private String loggerName;
        
        /// <summary>
        /// Defaults are Instant mode, 32000 samples, 2 seconds per sample, a 10 LED flash cycle
        /// with flashing on, and alarms from 0 to 20. CurrentTime is stamped with the moment the
        /// object is built.
        /// </summary>
        public DL171AType(){
            IsInstantMode = true;
            CurrentTime = DateTime.Now;
            SimplePoints = 32*1000;
            SampleRate = 2;
            Is10LEDFlashCycle = true;
            IsLEDFlash = true;
            HighAlarm = 20;
            LowAlarm = 0;
        }
        /// <summary>
        /// The defaults are applied first and then overwritten by FromStruct.
        /// </summary>
        public DL171AType(DL171AStruct data) : this() {
            FromStruct(data);
        }

        public SelectMode Mode
        {
            get { return mode; }
            // Also raises change events for the two derived flags, because their values follow
            // from the mode.
            set { mode = value; NotifyPropertyChanged("Mode"); NotifyPropertyChanged("IsManualMode"); NotifyPropertyChanged("IsInstantMode"); }
        }
        /// <summary>
        /// As with IsInstantMode and the Is..LEDFlashCycle flags, assigning false does nothing and
        /// only true changes the backing value, so an option button clearing itself leaves the
        /// choice to the one being set.
        /// </summary>
        public bool IsManualMode {
            get { return Mode == SelectMode.Manual; }
            set { if (value) Mode = SelectMode.Manual; }
        }
        public bool IsInstantMode {
            get { return Mode == SelectMode.Instant; }
            set { if (value) Mode = SelectMode.Instant; }
        }

        public int SimplePoints {
            get { return simplePoints; }
            set { simplePoints = value; NotifyPropertyChanged("SimplePoints"); }
        }

        public int SampleRate{
            get { return sampleRate; }
            set { sampleRate = value; NotifyPropertyChanged("SampleRate"); }
        }
        public int LEDFlashCycle {
            get { return ledFlashCycle; }
            // Only 10, 20 and 30 have matching flags; any other value leaves all three flags
            // false.
            set { ledFlashCycle = value; NotifyPropertyChanged("LEDFlashCycle"); NotifyPropertyChanged("Is10LEDFlashCycle"); NotifyPropertyChanged("Is20LEDFlashCycle"); NotifyPropertyChanged("Is30LEDFlashCycle"); }
        }
        public bool Is10LEDFlashCycle {
            get { return LEDFlashCycle == 10; }
            set { if (value) LEDFlashCycle = 10; }
        }
        public bool Is20LEDFlashCycle {
            get { return LEDFlashCycle == 20; }
            set { if (value) LEDFlashCycle = 20; }
        }
        public bool Is30LEDFlashCycle {
            get { return LEDFlashCycle == 30; }
            set { if (value) LEDFlashCycle = 30; }
        }
        public bool IsLEDFlash
        {
            get { return isLEDFlash; }
            set { isLEDFlash = value; NotifyPropertyChanged("IsLEDFlash");}
        }
        public int LowAlarm
        {
            get { return lowAlarm; }
            set { lowAlarm = value; NotifyPropertyChanged("LowAlarm");}
        }
        public int HighAlarm
        {
            get { return highAlarm; }
            set { highAlarm = value; NotifyPropertyChanged("HighAlarm"); }
        }
        public DateTime CurrentTime
        {
            get { return currentTime; }
            // Unlike the other setters, this one raises no PropertyChanged.
            set { currentTime = value; }
        }

        public String LoggerName
        {
            get { return loggerName; }
            set { loggerName = value; NotifyPropertyChanged("LoggerName"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public DL171AStruct ToStruct()
        {
            DL171AStruct data = new DL171AStruct();
            // Both markers carry the same value. sample_num_current and logging_type are always
            // sent as 0.
            data.PacketHead = 0xCE;
            
            data.sample_num_total = this.SimplePoints;

            data.sample_num_current = 0;
            data.sample_interval = this.SampleRate;

            data.year = this.CurrentTime.Year;
            data.low_alarm1 = this.LowAlarm;
            data.high_alarm1 = this.HighAlarm;
            data.month = (byte)this.CurrentTime.Month;
            data.day = (byte) this.CurrentTime.Day;
            data.hour = (byte) this.CurrentTime.Hour;
            data.minute = (byte) this.CurrentTime.Minute;
            data.second = (byte) this.CurrentTime.Second;
            data.logging_type = 0;

            //LED Flash
            int ledFlashST = this.SampleRate / 5;
            ledFlashST = ledFlashST > 3 ? 3 : ledFlashST;
            // The sample-rate step is SampleRate divided by 5 and capped at 3, placed in bits 5
            // and 6; the cycle fills bits 0 to 4 and bit 7 flags flashing. For SampleRate 10,
            // cycle 20 and flashing on, the step is 2, so 0x14 | 0x40 | 0x80 = 0xD4. A cycle above
            // 31 loses its high bits.
            byte ledflash = (byte)((this.LEDFlashCycle & 0x1F | (ledFlashST << 5) & 0xFF | (this.IsLEDFlash ? 0x80 : 0)) & 0xFF);
            data.PacketType = ledflash;

            unsafe
            {
                // A null loggerName is sent as an empty name. Names longer than 16 bytes are cut at
                // 16, which can split a multi-byte UTF-8 character.
                byte[] array_loggerName = Encoding.UTF8.GetBytes(this.loggerName ?? String.Empty);
                int array_loggerNamecount = array_loggerName.Length;
                array_loggerNamecount = array_loggerNamecount > 16 ? 16 : array_loggerNamecount;
                Marshal.Copy(array_loggerName, 0, (IntPtr)data.logging_name, array_loggerNamecount);
            }

            // The mode goes into the notused byte, which FromStruct reads back.
            data.notused = (byte)(this.IsManualMode? 0x01:0x02);

            // The same alarm pair is written into both alarm slots, converted from int to float.
            data.low_alarm2 = this.LowAlarm;
            data.high_alarm2 = this.HighAlarm;
            data.PacketEnd = 0xCE;
            return data;
        }

        /// <summary>
        /// Assigning the sampleRate field directly skips the SampleRate change event. The DateTime
        /// constructor throws ArgumentOutOfRangeException if the packet holds an invalid date such
        /// as month 0. The int cast cuts alarm floats toward zero, so 20.7 becomes 20. Bits 5 and 6
        /// of PacketType are not read back.
        /// </summary>
        public void FromStruct(DL171AStruct oStruct) {
            SimplePoints = oStruct.sample_num_total;
            sampleRate = oStruct.sample_interval;
            CurrentTime = new DateTime(oStruct.year, oStruct.month,oStruct.day, oStruct.hour,oStruct.minute,oStruct.second);
            LowAlarm =(int) oStruct.low_alarm1;
            HighAlarm = (int)oStruct.high_alarm1;
            LEDFlashCycle = oStruct.PacketType & 0x1F;
            IsLEDFlash = (oStruct.PacketType & 0x80) > 0;
            unsafe
            {
                byte[] logname = new byte[16];
                Marshal.Copy((IntPtr)oStruct.logging_name, logname, 0, 16);
                // All 16 bytes are decoded, so the zero padding after a shorter name stays in the
                // string as '\0' characters.
                LoggerName = Encoding.UTF8.GetString(logname);
            }
            // A value other than 0x01 selects Instant mode.
            Mode = (oStruct.notused == 0x01) ? SelectMode.Manual : SelectMode.Instant;
        }

        /// <summary>
        /// Pairs each label with its value in seconds, from 2 to 86400. The sequence is produced
        /// lazily on each enumeration.
        /// </summary>
        public IEnumerable<KeyValuePair<String, int>> GetSampleRateSelection() {
            yield return new KeyValuePair<string, int>("2s", 2);
            yield return new KeyValuePair<string, int>("5s", 5);
            yield return new KeyValuePair<string, int>("10s", 10);
            yield return new KeyValuePair<string, int>("30s", 30);
            yield return new KeyValuePair<string, int>("1m", 60);
            yield return new KeyValuePair<string, int>("5m", 60*5);
            yield return new KeyValuePair<string, int>("10m", 60*10);
            yield return new KeyValuePair<string, int>("30m", 60*30);
            yield return new KeyValuePair<string, int>("1hr", 60*60);
            yield return new KeyValuePair<string, int>("2hr", 60*60*2);
            yield return new KeyValuePair<string, int>("3hr", 60*60*3);
            yield return new KeyValuePair<string, int>("6hr", 60*60*6);
            yield return new KeyValuePair<string, int>("12hr", 60*60*12);
            yield return new KeyValuePair<string, int>("24hr", 60*60*24);
        }
        /// <summary>
        /// Offers sample counts from 50 up to 32000, which is the constructor's default.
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
    }
}

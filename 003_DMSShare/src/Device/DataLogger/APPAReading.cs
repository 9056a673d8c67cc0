/*
 * Decodes a raw multimeter response frame into display values, units, mode, measurement code and
 * hardware ID, and turns stored-data and data-log text files into table rows. Assigning Data runs
 * InitReading, which calls SetDisplay, then SetDeviceMode, then SetReadingValueAndUnit. That order
 * matters: SetDisplay's calls to GetUnit2 set the shared _subMode that SetDeviceMode reads. In the
 * second byte of each status pair, bit 0x20 marks over-range and 0x40 marks special text. In the
 * first byte, the high five bits pick a unit and the low three bits give the decimal resolution.
 * The static helpers map codes to display strings, periods and default alarm bounds, and both file
 * parsers reuse GetDisplayText, GetUnit and GetStoreUnit line by line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using DMSShare.Util;

namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// 170 series DataLogger Reading Object
    /// </summary>
    public class APPAReading
    {
        #region Fields

        /// <summary>
        /// Raw response frame. The decoders index it directly up to offset 50, so a non-empty frame
        /// shorter than 51 bytes throws IndexOutOfRangeException inside InitReading.
        /// </summary>
        private byte[] _Data;
        private string _Unit1;
        private string _Unit2;
        private double _Value1;
        private double _Value2;

        // for new multiple device
        private int _model;
        /// <summary>
        /// Stays empty until a frame has been decoded, then holds the model text joined to the
        /// serial text.
        /// </summary>
        private string _hw_id = "";
        /// <summary>
        /// Stays -1 until SetDeviceMode recognises a mode code. An unrecognised code leaves
        /// whatever value was there before.
        /// </summary>
        private int _Measurement = -1;

        #endregion


        #region Constructors

        /// <summary>
        /// Context
        /// </summary>
        public APPAReading()
        {

        }
        #endregion

        #region Properties

        /// <summary>
        /// Device response raw data
        /// </summary>
        public byte[] Data
        {
            get { return _Data; }
            // Assigning a frame re-decodes every derived field at once. A null or empty array is
            // stored but leaves the derived fields from the previous frame in place.
            set { _Data = value;
                  InitReading();
                }
        }

        /// <summary>
        /// First display Unit
        /// </summary>
        public string Unit1
        {
            get { return _Unit1; }
            set { _Unit1 = value; }
        }

        /// <summary>
        /// secondary display unit
        /// </summary>
        public string Unit2
        {
            get { return _Unit2; }
            set { _Unit2 = value; }
        }

        /// <summary>
        /// Primary Display Value
        /// </summary>
        public double Value1
        {
            get { return _Value1; }
            set { _Value1 = value; }
        }

        /// <summary>
        /// Reference Display Value
        /// </summary>
        public double Value2
        {
            get { return _Value2; }
            set { _Value2 = value; }
        }

        // new properties for multi device

        /// <summary>
        /// Device Model of this object (9 = 190, 8 = 170)
        /// </summary>
        public int Model
        {
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// Hardware ID of this object
        /// </summary>
        public string Hw_id
        {
            get { return _hw_id; }
            set { _hw_id = value; }
        }

        /// <summary>
        /// Set by SetDeviceMode and null until a recognised mode code arrives.
        /// </summary>
        private string _Mode;
        /// <summary>
        /// current device operating mode
        /// </summary>
        public string Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        /// <summary>
        /// Taken from the high five bits of the main display's first status byte.
        /// </summary>
        private string _MainUnit;
        /// <summary>
        /// Main Display Unit
        /// </summary>
        public string MainUnit
        {
            get { return _MainUnit; }
            set { _MainUnit = value; }
        }

        /// <summary>
        /// Holds OL, a special word, or an empty string for an ordinary numeric reading.
        /// </summary>
        private string _DisplayText;
        ///<summary>
        /// Main Display Text
        ///</summary>
        public string DisplayText
        {
            get { return _DisplayText; }
            set { _DisplayText = value; }
        }

        /// <summary>
        /// Same rules as DisplayText but for the sub display; ShowRecord tests this value.
        /// </summary>
        private string _SubDisplayText;
        /// <summary>
        /// SUB Display Text
        /// </summary>
        public string SubDisplayText
        {
            get { return _SubDisplayText; }
            set { _SubDisplayText = value; }
        }



        /// <summary>
        /// SetDisplay assigns this last, from the main display's status only.
        /// </summary>
        private string _logStatus;
        /// <summary>
        /// Datalog status
        /// </summary>
        public string LogStatus
        {
            get { return _logStatus; }
            set { _logStatus = value; }
        }
        #endregion



        #region private function

        /// <summary>
        /// Interpret raw data and display data.
        /// </summary>
        private void InitReading()
        {
            // The guard stops an empty frame from reaching the fixed offsets, but it does not
            // check the frame's length.
            if (_Data != null && _Data.Length > 0)
            {
                //Set display
                SetDisplay();
                // Must follow SetDisplay, because the Δ/Δ% offset it applies comes from the
                // _subMode that GetUnit2 just set.
                SetDeviceMode();
                //Set value
                SetReadingValueAndUnit();


            }
        }

        /// <summary>
        /// Read the unit of the reading.
        /// </summary>
        /// <param name="statusData"></param>
        /// <returns></returns>
        private string GetDisplayUnit(int[] statusData)
        {
            string unit = "";
            // Only the high five bits select a unit. For example, 0x0A & 0xF8 = 0x08 gives V,
            // while the low bits (2) are the resolution that GetValue reads. Any unlisted code
            // gives an empty string.
            switch (statusData[0] & 0xf8)
            {
                case 0x08: unit = "V"; break;
                case 0x10: unit = "mV"; break;
                case 0x18: unit = "A"; break;
                case 0x20: unit = "mA"; break;
                case 0x28: unit = "dB"; break;
                case 0x30: unit = "dBm"; break;
                case 0x38: unit = "mF"; break;
                case 0x40: unit = "uF"; break;
                case 0x48: unit = "nF"; break;
                case 0x50: unit = "GΩ"; break;
                case 0x58: unit = "MΩ"; break;
                case 0x60: unit = "KΩ"; break;
                case 0x68: unit = "Ω"; break;
                case 0x70: unit = "%"; break;
                case 0x78: unit = "MHz"; break;
                case 0x80: unit = "KHz"; break;
                case 0x88: unit = "Hz"; break;
                case 0x90: unit = "°C"; break;
                case 0x98: unit = "°F"; break;
                case 0xA0: unit = "s"; break;
                case 0xA8: unit = "ms"; break;
                case 0xB0: unit = "us"; break;
                case 0xB8: unit = "ns"; break;
                default: unit = ""; break;
            }
            return unit;
        }

        /// <summary>
        /// Begin to reading the display status
        /// </summary>
        private void SetDisplay()
        {
            // The main display's status pair sits at offsets 44–45 and the sub display's at 49–50;
            // SetReadingValueAndUnit reads the same offsets again.
            int[] statusData1 = new int[2] { _Data[44], _Data[45] };
            int[] statusData2 = new int[2] { _Data[49], _Data[50] };
            _MainUnit =  GetUnit(statusData1);
            _Unit1 = GetUnit2(statusData1);
            // When the main status has no Δ/Max/Min/Avg marker, the sub display's marker is used
            // instead. This second GetUnit2 call can overwrite the _subMode the first call set.
            if (_Unit1 == "")
            {
                _Unit1 = GetUnit2(statusData2);
            }
            _Unit2 = GetUnit(statusData2);
            // Runs after GetUnit2, so it replaces any _logStatus that GetUnit2 wrote, and only the
            // main display's status decides the final value.
            _logStatus =  GetLogStatus(statusData1);

        }

        /// <summary>
        /// 1 after a Δ marker, 2 after Δ%, 0 after Max/Min/Avg or an unknown code. GetUnit2 writes
        /// it; CalcMeasurement and the frequency cases read it. It carries over from the previous
        /// frame when GetUnit2 only meets a log-status code.
        /// </summary>
        private int _subMode = 0;
        /// <summary>
        /// Gives each measurement group three consecutive codes: base, base+1 for Δ, base+2 for Δ%.
        /// For example, base 12 with _subMode 2 gives 14. Passing false for a flag ignores that sub
        /// mode, so continuity and diode keep a single code.
        /// </summary>
        private int CalcMeasurement(int baseValue, bool haveDelta, bool havePercent)
        {
            int value = baseValue;
            if (haveDelta && _subMode == 1)
            {
                value++;
            }
            if (havePercent && _subMode == 2)
            {
                value += 2;
            }
            return value;
        }

        private void SetDeviceMode()
        {
            // Bytes 24 and 25 form a big-endian 16-bit mode code. For example, 0x02,0x01 gives
            // 0x201, which maps to DC with base 12; with _subMode 1 the measurement becomes 13,
            // which GetDisplayUnit renders as mV;DC;Δ.
            int mode = (_Data[24] * 256 + _Data[25]);
            // Mode codes not listed here leave _Mode and _Measurement unchanged from the previous
            // frame.
            switch (mode)
            {
                case (0x00): _Mode = "TEMPERATURE_SHORT";   _Measurement = CalcMeasurement(48, true, true); break;
                case (0x01): _Mode = "TEMPERATURE_SHORT";   _Measurement = CalcMeasurement(51, true, true); break;
                case (0x100): _Mode = "AC";                 _Measurement = CalcMeasurement(0, true, true); break;
                case (0x101): _Mode = "DC";                 _Measurement = CalcMeasurement(3, true, true); break;
                case (0x102): _Mode = "AC+DC";              _Measurement = CalcMeasurement(6, true, true); break; 
                case (0x200): _Mode = "AC";                 _Measurement = CalcMeasurement(9, true, true); break;
                case (0x201): _Mode = "DC";                 _Measurement = CalcMeasurement(12, true, true); break;
                case (0x202): _Mode = "AC+DC";              _Measurement = CalcMeasurement(15, true, true); break;
                case (0x300): _Mode = "APPA_RESIST";        _Measurement = CalcMeasurement(18, true, true); break;
                case (0x301): _Mode = "CONTINUITY_SHORT";   _Measurement = CalcMeasurement(21, false, false); break;
                case (0x302): _Mode = "CAPACITANCE_SHORT";  _Measurement = CalcMeasurement(22, true, true); break;
                case (0x303): _Mode = "DIODE_SHORT";        _Measurement = CalcMeasurement(25, false, false); break;
                case (0x400): _Mode = "AC";                 _Measurement = CalcMeasurement(26, true, true); break;
                case (0x401): _Mode = "DC";                 _Measurement = CalcMeasurement(29, true, true); break;
                case (0x402): _Mode = "AC+DC";              _Measurement = CalcMeasurement(32, true, true); break;
                case(0x500): _Mode="AC";                    _Measurement= CalcMeasurement(35, true, true); break; 
                case(0x501): _Mode="DC";                    _Measurement= CalcMeasurement(38, true, true); break;
                case(0x502): _Mode="AC+DC";                 _Measurement= CalcMeasurement(41, true, true); break;
                // Frequency and duty factor break the base+offset pattern. Each has its own plain
                // code (45 and 44), and both switch to FREQUENCY with the shared codes 46 for Δ
                // and 47 for Δ%.
                case (0x600):
                    _Mode = "APPA_FREQ";
                    _Measurement = 45;
                    if (_subMode == 1)
                    {
                        _Mode = "FREQUENCY";
                        _Measurement = 46;
                    }
                    if (_subMode == 2)
                    {
                        _Mode = "FREQUENCY";
                        _Measurement = 47;
                    }
                    break;
                case (0x601): 
                    _Mode = "APPA_DUTY_FACTOR"; 
                    _Measurement = 44;
                    if (_subMode == 1)
                    {
                        _Mode = "FREQUENCY";
                        _Measurement = 46;
                    }
                    if (_subMode == 2)
                    {
                        _Mode = "FREQUENCY";
                        _Measurement = 47;
                    }
                    break;
            }
        }

        /// <summary>
        /// Begin to reading the value and unit
        /// </summary>
        private void SetReadingValueAndUnit()
        {
            // Each display value is three bytes (41–43 main, 46–48 sub) paired with its status
            // bytes. Fresh arrays are built here because GetValue inverts negative values in
            // place.
            int[] statusData1 = new int[2] { _Data[44], _Data[45] };
            int[] statusData2 = new int[2] { _Data[49], _Data[50] };
            int[] value1 = new int[3] { _Data[41], _Data[42], _Data[43] };
            int[] value2 = new int[3] { _Data[46], _Data[47], _Data[48] };
            _Value1 = GetValue(value1, statusData1);
            _Value2 = GetValue(value2, statusData2);
            // The display text depends on the status byte's flags and on the value's low byte,
            // which carries a word code when the special flag is set.
            _DisplayText = GetDisplayText(_Data[45], _Data[43]);
            _SubDisplayText = GetDisplayText(_Data[50], _Data[48]);
            // Bytes 4–13 hold the model text and bytes 14–21 the serial text, decoded as ASCII.
            byte[] modelNumber = new byte[10];
            byte[] serialNumber = new byte[8];
            int i;

            for (i = 0; i<10 ; i++)
            {
                modelNumber[i] = _Data[4 + i];
            }

            for (i = 0; i < 8; i++)
            {
                serialNumber[i] = _Data[14 + i];
            }

            Encoding ascii = Encoding.ASCII; 
            String model = ascii.GetString(modelNumber).Trim();
             
            // Only the exact trimmed text "0007_" gives 8. Every other model text, including a
            // blank one, gives 9.
            if (model == "0007_")
            {
                Model = 8; // 170 series device
            }
            else
            {
                Model = 9; // 190 series device
            }
            // The model and serial texts are joined directly, with no separator between them.
            Hw_id = ascii.GetString(modelNumber).Trim() + ascii.GetString(serialNumber).Trim();
        }

        /// <summary>
        /// Read data display unit
        /// </summary>
        /// <param name="statusData"></param>
        /// <returns></returns>
        public string GetUnit(int[] statusData)
        {
            string unit = "";
            // Public twin of the private unit table. processDataLog calls it with a one-element
            // array, which works because only element 0 is read.
            switch (statusData[0] & 0xf8)
            {
                case 0x08: unit = "V"; break;
                case 0x10: unit = "mV"; break;
                case 0x18: unit = "A"; break;
                case 0x20: unit = "mA"; break;
                case 0x28: unit = "dB"; break;
                case 0x30: unit = "dBm"; break;
                case 0x38: unit = "mF"; break;
                case 0x40: unit = "uF"; break;
                case 0x48: unit = "nF"; break;
                case 0x50: unit = "GΩ"; break;
                case 0x58: unit = "MΩ"; break;
                case 0x60: unit = "KΩ"; break;
                case 0x68: unit = "Ω"; break;
                case 0x70: unit = "%"; break;
                case 0x78: unit = "MHz"; break;
                case 0x80: unit = "KHz"; break;
                case 0x88: unit = "Hz"; break;
                case 0x90: unit = "°C"; break;
                case 0x98: unit = "°F"; break;
                case 0xA0: unit = "s"; break;
                case 0xA8: unit = "ms"; break;
                case 0xB0: unit = "us"; break;
                case 0xB8: unit = "ns"; break;
                default: unit = ""; break;
            }
            return unit;
        }

        /// <summary>
        /// Read auxinary data display unit
        /// </summary>
        /// <param name="statusData"></param>
        /// <returns></returns>
        private string GetUnit2(int[] statusData)
        {
            string unit = "";
            // Reads the low five bits of the second status byte. Besides returning marker text, it
            // sets _subMode for SetDeviceMode. The three log-status codes instead write
            // _logStatus, return an empty unit and leave _subMode untouched.
            switch (statusData[1] & 0x1F)
            {
                case 0x0B: unit = "Δ"; _subMode = 1;      break;
                case 0x0C: unit = "Δ%"; _subMode = 2;     break;
                case 0x0E: unit = "Max."; _subMode = 0;   break;
                case 0x0F: unit = "Min."; _subMode = 0;   break;
                case 0x10: unit = "Avg."; _subMode = 0;   break;
                case 0x18: _logStatus = "Max"; break;
                case 0x19: _logStatus = "Min"; break;
                case 0x1A: _logStatus = "TP"; break;
                default: unit = ""; _subMode = 0; break;
            }
            return unit;
        }

        /// <summary>
        /// GetLogStatus
        /// </summary>
        /// <param name="statusData"></param>
        /// <returns></returns>
        private string GetLogStatus(int[] statusData)
        {
            string status = "";
            // Uses the same five bits as GetUnit2, but only the three log-status codes produce
            // text, and no shared state is changed.
            switch (statusData[1] & 0x1F)
            {
                case 0x18: status = "Max"; break;
                case 0x19: status = "Min"; break;
                case 0x1A: status = "TP"; break;
                default: status = ""; break;
            }
            return status;
        }

        /// <summary>
        /// Convert value to a float number
        /// </summary>
        /// <param name="value"></param>
        /// <param name="statusData"></param>
        /// <returns></returns>
        public double GetValue(int[] value, int[] statusData)
        {
            //if over range
            if ((statusData[1] & 0x20) == 0x20)
            {
                // Over-range skips decoding and returns 65537 in place of a reading.
                // GetDisplayText reports the same bit as OL.
                return 65537;
            }

            // Bit 7 of the top byte marks a negative 24-bit two's-complement value. The bytes are
            // inverted in place here and 1 is added below; for example, FF FF FE inverts to 00 00
            // 01, giving magnitude 2 and a result of -2 × resolution. The caller's array is
            // modified.
            bool neg = false;
            //If the neg sign
            if ((value[0] | 0x7f) == 0xff)
            {
                value[0] ^= 0xff;
                value[1] ^= 0xff;
                value[2] ^= 0xff;
                neg = true;
            }

            // The low three bits give the number of decimal places. Codes 5–7 set the resolution
            // to 0, which turns any reading into 0.
            double resolution = 1;
            switch (statusData[0] & 0x07)
            {
                case 0:
                    resolution = 1;
                    break;
                case 1:
                    resolution = 0.1;
                    break;
                case 2:
                    resolution = 0.01;
                    break;
                case 3:
                    resolution = 0.001;
                    break;
                case 4:
                    resolution = 0.0001;
                    break;
                default:
                    resolution = 0;
                    break;
            }

            double result = 0;
            //caculate value
            if (neg)
            {
                result = -1 * (value[0] * 256 * 256 + value[1] * 256 + value[2] + 1) * resolution;
            }
            else
            {
                // Combines the bytes big-endian: for example, 00 04 D2 is 1234, and with
                // resolution code 2 that gives 12.34.
                result = (value[0] * 256 * 256 + value[1] * 256 + value[2]) * resolution;
            }
            return result;
        }

        #endregion
        
        /// <summary>
        /// Code chosen by SetDeviceMode and used as the index for GetDisplayUnit(int) and
        /// DefaultAlarm; it is -1 until a recognised mode is decoded.
        /// </summary>
        public int Measurement
        {
            get { return _Measurement; }
            set { _Measurement = value; }
        }

        /// <summary>
        /// Returns three semicolon-separated fields: unit, mode name and sub-mode marker, where '-'
        /// means plain. Codes follow the base, base+1 (Δ), base+2 (Δ%) grouping from
        /// CalcMeasurement. 44 and 45 share one text, and any unlisted code, including -1, returns
        /// an empty string.
        /// </summary>
        public static string GetDisplayUnit(int measurement)
        {
            string displayUnit = "";

            switch(measurement)
            {
                case 0: displayUnit = "V;AC;-"; break;
                case 3: displayUnit = "V;DC;-"; break;
                case 6: displayUnit = "V;AC+DC;-"; break;
                case 1: displayUnit = "V;AC;Δ"; break;
                case 4: displayUnit = "V;DC;Δ"; break;
                case 7: displayUnit = "V;AC+DC;Δ"; break;
                case 2: displayUnit = "%;V AC;Δ%"; break;
                case 5: displayUnit = "%;V DC;Δ%"; break;
                case 8: displayUnit = "%;V AC+DC;Δ%"; break;

                case 9: displayUnit = "mV;AC;-"; break;
                case 12: displayUnit = "mV;DC;-"; break;
                case 15: displayUnit = "mV;AC+DC;-"; break;
                case 10: displayUnit = "mV;AC;Δ"; break;
                case 13: displayUnit = "mV;DC;Δ"; break;
                case 16: displayUnit = "mV;AC+DC;Δ"; break;
                case 11: displayUnit = "%;mV AC;Δ%"; break;
                case 14: displayUnit = "%;mV DC;Δ%"; break;
                case 17: displayUnit = "%;mV AC+DC;Δ%"; break;

                case 18: displayUnit = "Ω;APPA_RESIST;-"; break;
                case 19: displayUnit = "Ω;APPA_RESIST;Δ"; break;
                case 20: displayUnit = "%;APPA_RESIST;Δ%"; break;

                case 21: displayUnit = "Ω;CONTINUITY_SHORT;-"; break;

                case 22: displayUnit = "F;CAPACITANCE_SHORT;-"; break;
                case 23: displayUnit = "F;CAPACITANCE_SHORT;Δ"; break;
                case 24: displayUnit = "%;CAPACITANCE_SHORT;Δ%"; break;

                case 25: displayUnit = "V;DIODE_SHORT;-"; break;

                case 26: displayUnit = "mA;AC;-"; break;
                case 29: displayUnit = "mA;DC;-"; break;
                case 32: displayUnit = "mA;AC+DC;-"; break;
                case 27: displayUnit = "mA;AC;Δ"; break;
                case 30: displayUnit = "mA;DC;Δ"; break;
                case 33: displayUnit = "mA;AC+DC;Δ"; break;
                case 28: displayUnit = "%;mA AC;Δ%"; break;
                case 31: displayUnit = "%;mA DC;Δ%"; break;
                case 34: displayUnit = "%;mA AC+DC;Δ%"; break;

                case 35: displayUnit = "A;AC;-"; break;
                case 38: displayUnit = "A;DC;-"; break;
                case 41: displayUnit = "A;AC+DC;-"; break;
                case 36: displayUnit = "A;AC;Δ"; break;
                case 39: displayUnit = "A;DC;Δ"; break;
                case 42: displayUnit = "A;AC+DC;Δ"; break;
                case 37: displayUnit = "%;A AC;Δ%"; break;
                case 40: displayUnit = "%;A DC;Δ%"; break;
                case 43: displayUnit = "%;A AC+DC;Δ%"; break;

                case 44: displayUnit = "Hz;FREQUENCY_SHORT;-"; break;
                case 45: displayUnit = "Hz;FREQUENCY_SHORT;-"; break;
                case 46: displayUnit = "Hz;FREQUENCY_SHORT;Δ"; break;
                case 47: displayUnit = "%;FREQUENCY_SHORT;Δ%"; break;

                case 48: displayUnit = "°C;TEMPERATURE_SHORT;-"; break;
                case 49: displayUnit = "°C;TEMPERATURE_SHORT;Δ"; break;
                case 50: displayUnit = "°C;TEMPERATURE_SHORT;Δ%"; break;

                case 51: displayUnit = "°F;TEMPERATURE_SHORT;-"; break;
                case 52: displayUnit = "°F;TEMPERATURE_SHORT;Δ"; break;
                case 53: displayUnit = "°F;TEMPERATURE_SHORT;Δ%"; break;
            }
            return displayUnit;
        }

        /// <summary>
        /// Codes above 0x0b fall back to 1.0, the same result as code 0x01.
        /// </summary>
        public static Double GetPeriod(byte period)
        {
           switch(period)
           {
               case 0x00:return 0.5;
               case 0x01: return 1;
               case 0x02: return 10;
               case 0x03: return 30;
               case 0x04: return 60;
               case 0x05: return 120;
               case 0x06: return 180;
               case 0x07: return 240;
               case 0x08: return 300;
               case 0x09: return 360;
               case 0x0a: return 480;
               case 0x0b: return 600;
               default:return 1.0;


           }

        }

        /// <summary>
        /// Only the low five bits select the label, so higher flag bits are ignored; for example,
        /// 0x42 &amp; 0x1F = 0x02 gives DC V. Codes 0x00 and 0x15–0x1F return an empty string.
        /// </summary>
        public string GetStoreUnit(byte byte2)
        {
            string result = "";
            byte2 = (byte)(byte2 & 0x1f);
            switch (byte2)
            {
                case 0x01: result = "AC V"; break;
                case 0x02: result = "DC V"; break;
                case 0x03: result = "AC + DC V"; break;
                case 0x04: result = "AC mV"; break;
                case 0x05: result = "DC mV"; break;
                case 0x06: result = "AC + DC mV"; break;
                case 0x07: result = "Ω"; break;
                case 0x08: result = "Beeper"; break;
                case 0x09: result = "Cap."; break;
                case 0x0a: result = "Diode"; break;
                case 0x0b: result = "AC A"; break;
                case 0x0c: result = "DC A"; break;
                case 0x0d: result = "AC+DC A"; break;
                case 0x0e: result = "Hz"; break;
                case 0x0f: result = "DF"; break;
                case 0x10: result = "Temp. C"; break;
                case 0x11: result = "Temp. F"; break;
                case 0x12: result = "AC mA"; break;
                case 0x13: result = "DC mA"; break;
                case 0x14: result = "AC+DC mA"; break;

            }
            return result;

        }

        /// <summary>
        /// True when the sub display is blank or shows one of the listed words. Any other text,
        /// such as OL or Er, returns false. A null text, as before any frame is decoded, also falls
        /// to the default and returns false.
        /// </summary>
        public bool ShowRecord()
        {
            switch (this._SubDisplayText)
            {
                case "":
                case "----":
                case "FULL":
                case "BEEP":
                case "PAUSE":
                case "START":
                case "VIEW":
                case "Probe":
                    
                    return true;
                default:
                    return false;
            }
        }

        public static string GetDisplayText(byte status, byte display)
        {

            // Over-range takes priority: when 0x20 is set, the special-text flag is never
            // examined.
            byte check1 = (byte)(status & 0x20);
            if (check1 == 0x20)
            { return "OL"; }

            // With 0x40 set, the display byte is a code into the table below. An unlisted code, or
            // a status with neither flag, gives an empty string, which callers treat as an
            // ordinary numeric reading.
            byte check2 = (byte)(status & 0x40);
            if (check2 == 0x40)
            {
                // 特殊データ
                switch (display)
                {
                    case 0x00: return "Er";
                    case 0x01: return "FULL";
                    case 0x02: return "BEEP";
                    case 0x03: return "A.P.O.";
                    case 0x04: return "b.LITE";
                    case 0x05: return "HAZ.";
                    case 0x06: return "ON";
                    case 0x07: return "OFF";
                    case 0x08: return "RESET";
                    case 0x09: return "START"; 
                    case 0x0A: return "VIEW"; 
                    case 0x0B: return "PAUSE";
                    case 0x0C: return "FUSE";
                    case 0x0D: return "Probe";
                    case 0x0E: return "dEF";
                    case 0x0F: return "Clr";
                    case 0x10: return "00-00";
                    case 0x11: return "Er1";
                    case 0x12: return "Er2";
                    case 0x13: return "Er3";
                    case 0x14: return "----";
                    case 0x15: return "--";
                    case 0x16: return "TEST";
                }

            }
            return "";
            
        }

        /// <summary>
        /// Both outputs are cleared first, so measurement codes without a case come back as empty
        /// strings. A deviceDefination of 8, the Model value for the 0007_ model text, narrows
        /// several ranges: for example, measurement 13 gives -400 and 400 for 8, and -1000 and 1000
        /// otherwise.
        /// </summary>
        public static void DefaultAlarm(long deviceDefination, int measurement, ref string lowAlarm, ref string highAlarm)
        {
            lowAlarm = highAlarm = "";

            switch(measurement)
            {
                case 0:
                case 1:
                    lowAlarm = "0";highAlarm = "1000";
                    break;
                case 2:
                case 5:
                case 8:
                    lowAlarm = "0";highAlarm = "100";
                    break;
                case 3:
                case 4:
                case 6:
                case 7:
                    lowAlarm = "-1000";highAlarm = "1000";
                    break;
                case 9:
                case 10:
                    if (deviceDefination == 8)
                    {
                        lowAlarm = "0"; highAlarm = "400";
                    }
                    else
                    {
                        lowAlarm = "0"; highAlarm = "1000";
                    }
                    break;
                case 11:
                case 14:
                case 17:
                    lowAlarm = "0";highAlarm = "100";
                    break;
                case 12:
                case 13:
                case 15:
                case 16:
                    if (deviceDefination == 8)
                    {
                        lowAlarm = "-400"; highAlarm = "400";
                    }
                    else
                    {
                        lowAlarm = "-1000"; highAlarm = "1000";
                    }
                    break;
                case 26:
                case 27:
                    if (deviceDefination == 8)
                    {
                        lowAlarm = "0"; highAlarm = "400";
                    }
                    else
                    {
                        lowAlarm = "0"; highAlarm = "100";
                    }
                    break;
                case 28:
                case 31:
                case 34:
                    lowAlarm = "0"; highAlarm = "100";
                    break;
                case 29:
                case 30:
                case 32:
                case 33:
                    if (deviceDefination == 8)
                    {
                        lowAlarm = "-400"; highAlarm = "400";
                    }
                    else
                    {
                        lowAlarm = "-100"; highAlarm = "100";
                    }
                    break;
                case 35:
                case 36:
                    lowAlarm = "0";highAlarm = "10";
                    break;
                case 38:
                case 39:
                case 41:
                case 42:
                    lowAlarm = "-10";highAlarm = "10";
                    break;
                case 37:
                case 40:
                case 43:
                    lowAlarm = "0";highAlarm = "100";
                    break;
                case 48:
                case 49: 
                        lowAlarm = "-200"; highAlarm = "1200";
                    break;
                case 50:
                case 55:
                    lowAlarm = "0"; highAlarm = "100";
                    break;

                case 51:
                case 52:
                    lowAlarm = "-328"; highAlarm = "2192";
                    break;
                default:
                    break;
            }
        }


        #region for Process datastore
        /// <summary>
        /// Reads '#'-separated lines until end of file, an empty line or a line reading End. Each
        /// row holds a 1-based index, the display text and a unit label. Field 2 must parse as a
        /// decimal byte (0–255), or Byte.Parse throws, and each line needs at least three fields.
        /// </summary>
        public static List<string[]> processDataStore(string dataFile)
        {
            List<string[]> lstStore = new List<string[]>();
            TextReader textReader = new StreamReader(dataFile);
            // An instance is needed only because GetStoreUnit is an instance method; it is never
            // given a frame.
            APPAReading appa = new APPAReading();

            int num = 1; 
            while(true)
            {
                string aLine = textReader.ReadLine();
                // Reading stops at the first blank line, even if more lines follow it.
                if (aLine == null || aLine == "" || aLine == "End")
                    break;
                string[] l = aLine.Split("#".ToCharArray());
                string[] row = new string[3];
                row[0] = num.ToString();
                // When field 2 flags over-range or special text, that text replaces the stored
                // value in field 0.
                string lastDisplayText = GetDisplayText(Byte.Parse(l[2]), Byte.Parse(l[2]));
                if (lastDisplayText == "")
                {
                    row[1] = l[0];
                }
                else
                {
                    row[1] = lastDisplayText;
                }
                row[2] = appa.GetStoreUnit(Byte.Parse(l[2]));
                lstStore.Add(row);
                num++;
            }

            textReader.Close();

            return lstStore;
        }
        #endregion

        #region for Process data log
        /// <summary>
        /// Parses a two-part file. Lines before End are readings 'value#unit#status#extra', and
        /// each becomes a row whose column 0 is left for a timestamp. Lines after End are timing
        /// records 'rowId#interval#gap' that stamp times onto ranges of the rows already read.
        /// Parse failures throw and are not caught here.
        /// </summary>
        public static List<string[]> processDataLog(string dataFile)
        {
            List<string[]> lstLog = new List<string[]>();

            TextReader textReader = new StreamReader(dataFile);
            APPAReading appa = new APPAReading();
            // sampleTime doubles as a flag: while it is 0, the next timing line only sets the
            // interval. beginId and endId bound the rows each timing line stamps, and time is the
            // running clock.
            bool issectionTwo = false;
            double sampleTime = 0;
            int beginId = 0;
            int endId = 0;
            // The clock starts at midnight and only the time of day is printed, so times are
            // relative to the log start and wrap after 24 hours.
            DateTime time = new DateTime(1900, 1, 1, 0, 0, 0);
            while (true)
            {
                string[] row = new string[4];
                string l = textReader.ReadLine();
                if (l == null || l == "")
                {
                    break;
                }
                if (!issectionTwo)
                {
                    if (l == "End")
                    {
                        issectionTwo = true;
                        continue;
                    }
                    // Each reading line needs at least four fields, or the s[3] read throws
                    // IndexOutOfRangeException.
                    string[] s = l.Split("#".ToCharArray());
                    int[] baseUnit = new int[1];
                    // The unit code is parsed as an int and wrapped in a one-element array because
                    // GetUnit reads only element 0, masking it to its high five bits.
                    baseUnit[0] = int.Parse(s[1]);
                    string lastDisplayText = GetDisplayText(Byte.Parse(s[2]), Byte.Parse(s[2]));
                    if (lastDisplayText == "")
                    {
                        row[1] = s[0];
                    }
                    else
                    {
                        row[1] = lastDisplayText;
                    }
                    row[2] =  appa.GetUnit(baseUnit);
                    row[3] = s[3];
                    lstLog.Add(row);

                }
                else
                {
                    string[] sa = l.Split("#".ToCharArray());
                    // The first timing line, or any line read while the interval is still 0, only
                    // sets the interval. Its row id is ignored, so stamping starts at row 0.
                    if (sampleTime == 0)
                    {
                        sampleTime = double.Parse(sa[1]);

                    }
                    else
                    {
                        // Stamps rows beginId to endId-1, advancing the clock by the interval
                        // between rows but not after the last one. For example, with interval 0.5
                        // and endId 3, rows 0–2 get 00:00:00.0, 00:00:00.5 and 00:00:01.0, and a
                        // gap of 10 then moves the clock to 00:00:11.0. An endId above the row
                        // count throws ArgumentOutOfRangeException.
                        endId = int.Parse(sa[0]);
                        for (int i = beginId; i < endId; i++)
                        {
                            string[] log = lstLog[i];
                            log[0] = time.ToString("HH:mm:ss.f");
                            if (i != endId - 1)
                            {
                                time = time.AddMilliseconds(sampleTime * 1000);
                            }
                        }
                        sampleTime = double.Parse(sa[1]);
                        // The gap is parsed as an int, so a fractional gap throws FormatException.
                        time = time.AddSeconds(int.Parse(sa[2]));
                        beginId = endId;
                    }
                }
            }
            // Rows after the last stamped range continue from the current clock at the current
            // interval. If there was no timing record at all, an interval of 0.5 is used and
            // stamping starts at row 0.
            for (int i = endId; i < lstLog.Count; i++)
            {
                if (sampleTime == 0)
                {
                    sampleTime = 0.5;
                }
                string[] log = lstLog[i];
                log[0] = time.ToString("HH:mm:ss.f");
                time = time.AddMilliseconds(sampleTime * 1000);
            }
            textReader.Close();
            return lstLog;
        }
        #endregion
    }
}

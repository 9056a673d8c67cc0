/*
 * Decodes fixed-layout byte frames from a digital multimeter into text readings, status flags,
 * comparator limits and rows of two log tables, and maps measurement numbers 1–38 to function,
 * unit, mode and range labels. SetLiveData takes one live frame through the status bits, the
 * function and range mapping, and the ASCII value slices, in that order, so the relative flag is
 * fresh before it picks a Δ measurement and Value2 is fresh before it is copied into the
 * comparator limits. SetNOCOMP_Data_Transfer and SetCOMP_Data_Transfer reuse the same mapping with
 * local variables and append one row each to their DataTable, whose columns exist only after
 * ClearLogDataNoComp or ClearLogDataComp has run. Static helpers translate between selection
 * labels, measurement numbers and display strings, and format numeric readings to a width chosen
 * by the digit count of the range.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Data;
using System.Linq;

namespace DMSShare.Device.DataLogger
{
    public class VC890Reading
    {
        /// <summary>
        /// mode_NA is the label GetMode offers and GetMeasurement(string, string, string) expects
        /// for the non-relative mode; ConvertLabelToMeasurementMappingDetail rewrites it to "-",
        /// the form stored in the mapping table.
        /// </summary>
        private const string mode_NA = "N/A";
        private const string mode_delta = "delta";
        /// <summary>
        /// These function names equal the second field of the GetDisplayUnit strings, so they match
        /// what Function holds after a mapped frame; ConvertToFormattedDisplayReading2 compares its
        /// function argument against the AC voltage ones.
        /// </summary>
        private const string function_AC_PLUS_DCV = "AC+DC V";
        private const string function_ACV = "ACV";
        private const string function_DCV = "DCV";
        private const string function_ACA = "ACA";
        private const string function_Continuity = "Continuity";
        private const string function_Diode = "Diode";
        private const string function_DutyCycle = "Duty Cycle";
        private const string function_DCA = "DCA";
        private const string function_Capacity = "Capacity";
        private const string function_Freq = "Freq";
        private const string function_Impedance = "Impedance";
        private const string function_Temperature = "Temperature";
        private const string function_ACV_Low_Pass = "ACV Low-pass";
        private const string subValueUnit_NA = "NA";
        private const string subValueUnit_DeltaValue = "deltaValue";
        /// <summary>
        /// subValueUnit_kHz also serves as a primary unit label: it is the Unit of mapping key 31
        /// and the kHz entry that GetUnit lists and GetMeasurement(string, string, string) matches
        /// for frequency.
        /// </summary>
        private const string subValueUnit_kHz = "kHz";
        /// <summary>
        /// range_auto is the text GetRangeSelectionName returns whenever Manu_flag is clear.
        /// </summary>
        private const string range_auto = "Auto";
        private const string range_manual = "Manual";

        /// <summary>
        /// These two names are public, static and writable, so assigning either changes what
        /// GetCompModeJudgeModeName returns for every instance and caller.
        /// </summary>
        public static string CompMode_inner = "Inner";
        public static string CompMode_outer = "Outer";

        private string _subMode;
        private string _function;
        private string _mode;
        /// <summary>
        /// Numeric full-scale value picked from the range byte, such as 6, 60, 600 or 1000; only a
        /// matching branch assigns it, so an unrecognised range byte leaves the previous value in
        /// place.
        /// </summary>
        private double _range;
        /// <summary>
        /// The value fields hold raw ASCII text sliced out of the live frame, not parsed numbers;
        /// parsing to double happens only inside the display formatters.
        /// </summary>
        private string _value1;
        private string _unit1;
        private string _Value2;
        private string _unit2;
        private string _value3;
        private string _unit3;
        private string _value4;
        private string _unit4;

        private string _value5;
        private string _value6;
        /// <summary>
        /// Receives the three bytes at indices 47–49 of each live frame and is copied into Unit2
        /// during the mode mapping step.
        /// </summary>
        private string _second_freq_unit;
        private string _bar;

        // msg[56]
        public bool COMP_Max_flag;
        public bool COMP_Min_flag;
        public bool Sign1_flag;
        public bool Sign2_flag;
        // msg[57]
        public bool Max_flag;
        public bool Min_flag;
        public bool Avg_flag;
        public bool Rel_flag;
        // msg[58]
        public bool Ol1_flag;
        public bool Ol2_flag;
        public bool Manu_flag;
        public bool Hold_flag;
        // msg[59]
        public bool Light_flag;
        public bool Warning_flag;
        public bool Auto_power_flag;
        // msg[60]
        private bool _comp_flag;
        public bool Void_flag;
        public bool Loz_flag;
        public bool Log_h_flag;
        /// <summary>
        /// Low four bits of byte 62 of the live frame, so always within 0–15.
        /// </summary>
        public int battery_flag;
        /// <summary>
        /// Set from the low four bits of byte 63; codes 0–3 each select a text, and codes 4–15
        /// match no branch, so the previous text stays.
        /// </summary>
        public string msplug_warning;
        private bool _pass_flag;
        private bool _is_outer_selection_flag;
        // msg[61]
        public bool Shift_flag;
        public bool Clr_flag;
        public bool Bar_pol_flag;
        public bool Mem_flag;
        public bool Ng_beep_enable;
        public bool Pass_beep_enable;
        public bool Bar_disp_en_flag;
        public bool Bar_ol_flag;

        public bool Setup_flag;
        public bool Double_disp_en_flag;

        /// <summary>
        /// Comparator limits as text, filled either by SetCompData from a settings frame or by
        /// SetCompMaxAndMin copying Value2 while the meter raises a limit flag.
        /// </summary>
        private string _compMode_Max;
        private string _compMode_Min;
        private string _compMode_Comp;
        /// <summary>
        /// Becomes true in SetCompData; no method of this class sets it back, so a caller clears it
        /// through CompDataJustSet once it has consumed the new limits.
        /// </summary>
        private bool _compDataJustSet;

        private string _deviceID = "";
        /// <summary>
        /// Starts at -1, which is not a mapping key, and stays there until a live frame carries a
        /// recognised function byte.
        /// </summary>
        private int _measurement = -1;
        /// <summary>
        /// Both tables start with no columns; DataRowCollection.Add throws ArgumentException when
        /// given more values than the table has columns, so ClearLogDataNoComp and ClearLogDataComp
        /// must define the schema before any transfer row is added.
        /// </summary>
        private DataTable _logDataNoCOMP = new DataTable();
        private DataTable _logDataCOMP = new DataTable();
        private ArrayList _bufferList = new ArrayList();

        /// <summary>
        /// Keyed by the measurement numbers 1–38, the same numbering that
        /// SetDeviceMode_And_Unit_And_Range produces and GetDisplayUnit decodes; built once by the
        /// static constructor and shared by every instance.
        /// </summary>
        private static Dictionary<int, VC880ReadingMeasurementMappingDetail> _MeasurementMapping;
        /// <summary>
        /// Holds byte 4 of the last result frame that was at least seven bytes long, so it lies
        /// within 0–255.
        /// </summary>
        public int ResultValue;

        /// <summary>
        /// GetCompModeJudgeModeNum returns these values as doubles, and GetCompModeJudgeModeName
        /// turns them back into the Inner or Outer names.
        /// </summary>
        public enum COMP_MODE_JUDGE_MODE_NUM
        {
            INNER_NUM = 0,
            OUTER_NUM = 1
        }

        /// <summary>
        /// Pass is 0 and Fail is 1; the result-number and result-name methods convert in both
        /// directions with exact double comparison.
        /// </summary>
        public enum COMP_MODE_JUDGE_RESULT_NUM
        {
            PASS_NUM = 0,
            FAIL_NUM = 1
        }

        public enum CUSTOM_COLUMN
        {
            RANGE_COLUMN = 50,
            SUBVALUE_COLUMN = 51,
            HIGH_LIMIT_COLUMN = 52,
            JUDGE_MODE = 53,
            JUDGE_RESULT = 54
        };

        /// <summary>
        /// Runs once before the first use of the class and fills the shared mapping; each entry
        /// pairs a function key, unit, mode ("-" or "Δ"), a range list such as "6 / 60 / 600 /
        /// 1000" and a sub-value unit, so the Range text is a descriptive list rather than the
        /// numeric full scale held in Range.
        /// </summary>
        static VC890Reading()
        {
            // Keys for currents and capacity group the three units first and their Δ variants
            // after, for example DCA μA/A/mA at 18–20 and the Δ forms at 21–23, while voltage keys
            // alternate plain and Δ pairs.
            _MeasurementMapping = new Dictionary<int, VC880ReadingMeasurementMappingDetail>
            {
                { 1, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_AC_DC_V", Unit = "V", Mode = "-", Range = "6 / 60 / 600 / 1000", UnitOfSubValue = subValueUnit_kHz } },
                { 2, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_AC_DC_V", Unit = "V", Mode = "Δ", Range = "6 / 60 / 600 / 1000", UnitOfSubValue = "Δ Value" } },
                { 3, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_ACV", Unit = "V", Mode = "-", Range = "6 / 60 / 600 / 1000", UnitOfSubValue = subValueUnit_kHz } },
                { 4, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_ACV", Unit = "V", Mode = "Δ", Range = "6 / 60 / 600 / 1000", UnitOfSubValue = "Δ Value" } },
                { 5, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_DCV", Unit = "V", Mode = "-", Range = "6 / 60 / 600 / 1000", UnitOfSubValue = "-" } },
                { 6, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_DCV", Unit = "V", Mode = "Δ", Range = "6 / 60 / 600 / 1000", UnitOfSubValue = "Δ Value" } },
                { 7, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_DCV", Unit = "mV", Mode = "-", Range = "600", UnitOfSubValue = "-" } },
                { 8, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_DCV", Unit = "mV", Mode = "Δ", Range = "600", UnitOfSubValue = "Δ Value" } },
                { 9, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_ACA", Unit = "μA", Mode = "-", Range = "600 / 6000", UnitOfSubValue = subValueUnit_kHz } },
                { 10, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_ACA", Unit = "A", Mode = "-", Range = "10", UnitOfSubValue = subValueUnit_kHz } },
                { 11, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_ACA", Unit = "mA", Mode = "-", Range = "60 / 600", UnitOfSubValue = subValueUnit_kHz } },
                { 12, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_ACA", Unit = "μA", Mode = "Δ", Range = "600 / 6000", UnitOfSubValue = "Δ Value" } },
                { 13, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_ACA", Unit = "A", Mode = "Δ", Range = "10", UnitOfSubValue = "Δ Value" } },
                { 14, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_ACA", Unit = "mA", Mode = "Δ", Range = "60 / 600", UnitOfSubValue = "Δ Value" } },
                { 15, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_CONTINUITY", Unit = "Ω", Mode = "-", Range = "600", UnitOfSubValue = "-" } },
                { 16, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_DIODE", Unit = "V", Mode = "-", Range = "6", UnitOfSubValue = "-" } },
                { 17, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_DUTY_CYCLE", Unit = "%", Mode = "-", Range = "100", UnitOfSubValue = "-" } },
                { 18, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_DCA", Unit = "μA", Mode = "-", Range = "600 / 6000", UnitOfSubValue = "-" } },
                { 19, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_DCA", Unit = "A", Mode = "-", Range = "10", UnitOfSubValue = "-" } },
                { 20, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_DCA", Unit = "mA", Mode = "-", Range = "60 / 600", UnitOfSubValue = "-" } },
                { 21, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_DCA", Unit = "μA", Mode = "Δ", Range = "600 / 6000", UnitOfSubValue = "Δ Value" } },
                { 22, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_DCA", Unit = "A", Mode = "Δ", Range = "10", UnitOfSubValue = "Δ Value" } },
                { 23, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_DCA", Unit = "mA", Mode = "Δ", Range = "60 / 600", UnitOfSubValue = "Δ Value" } },
                { 24, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_CAPACITY", Unit = "μF", Mode = "-", Range = "6 / 60 / 600 / 6000", UnitOfSubValue = "-" } },
                { 25, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_CAPACITY", Unit = "mF", Mode = "-", Range = "60", UnitOfSubValue = "-" } },
                { 26, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_CAPACITY", Unit = "nF", Mode = "-", Range = "60 / 600", UnitOfSubValue = "-" } },
                { 27, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_CAPACITY", Unit = "μF", Mode = "Δ", Range = "6 / 60 / 600 / 6000", UnitOfSubValue = "Δ Value" } },
                { 28, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_CAPACITY", Unit = "mF", Mode = "Δ", Range = "60", UnitOfSubValue = "Δ Value" } },
                { 29, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_CAPACITY", Unit = "nF", Mode = "Δ", Range = "60 / 600", UnitOfSubValue = "Δ Value" } },
                { 30, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_FREQ", Unit = "Hz", Mode = "-", Range = "60 / 600", UnitOfSubValue = "-" } },
                { 31, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_FREQ", Unit = subValueUnit_kHz, Mode = "-", Range = "6 / 60 / 600", UnitOfSubValue = "-" } },
                { 32, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_FREQ", Unit = "MHz", Mode = "-", Range = "6 / 60 / 600", UnitOfSubValue = "-" } },
                { 33, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_IMPEDANCE", Unit = "Ω", Mode = "-", Range = "600", UnitOfSubValue = "-" } },
                { 34, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_IMPEDANCE", Unit = "kΩ", Mode = "-", Range = "6 / 60 / 600", UnitOfSubValue = "-" } },
                { 35, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_IMPEDANCE", Unit = "MΩ", Mode = "-", Range = "6 / 60", UnitOfSubValue = "-" } },
                { 36, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_TEMPERATURE", Unit = "°C", Mode = "-", Range = "°C", UnitOfSubValue = "-" } },
                { 37, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_TEMPERATURE", Unit = "°F", Mode = "-", Range = "°F", UnitOfSubValue = "-" } },
                { 38, new VC880ReadingMeasurementMappingDetail { Function = "VC880_FUNCTION_ACV_LOW_PASS", Unit = "V", Mode = "-", Range = "1000", UnitOfSubValue = subValueUnit_kHz } }
            };
        }

        #region Properties

        /// <summary>
        /// Starts empty and is filled by SetDeviceID from a device-ID frame.
        /// </summary>
        public string DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public string SubMode
        {
            get { return _subMode; }
            set { _subMode = value; }
        }

        public string Function
        {
            get { return _function; }
            set { _function = value; }
        }

        public string Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>
        /// The formatters use the digit count of this value's text to choose how many decimals a
        /// reading shows.
        /// </summary>
        public double Range
        {
            get { return _range; }
            set { _range = value; }
        }

        public string Value1
        {
            get { return _value1; }
            set { _value1 = value; }
        }

        public string Unit1
        {
            get { return _unit1; }
            set { _unit1 = value; }
        }

        /// <summary>
        /// SetCompMaxAndMin copies this text into the comparator limits while a limit flag is
        /// raised.
        /// </summary>
        public string Value2
        {
            get { return _Value2; }
            set { _Value2 = value; }
        }

        public string Unit2
        {
            get { return _unit2; }
            set { _unit2 = value; }
        }

        public string Value3
        {
            get { return _value3; }
            set { _value3 = value; }
        }

        public string Unit3
        {
            get { return _unit3; }
            set { _unit3 = value; }
        }

        public string Value4
        {
            get { return _value4; }
            set { _value4 = value; }
        }

        public string Unit4
        {
            get { return _unit4; }
            set { _unit4 = value; }
        }

        //New property for DMM-C210
        public string Value5
        {
            get { return _value5; }
            set { _value5 = value; }
        }

        public string Value6
        {
            get { return _value6; }
            set { _value6 = value; }
        }
        /// <summary>
        /// Text from bytes 47–49 of the live frame; the mapping step copies it into Unit2.
        /// </summary>
        public string SecondFreqUnit
        {
            get { return _second_freq_unit; }
            set { _second_freq_unit = value; }
        }
        public string Bar
        {
            get { return _bar; }
            set { _bar = value; }
        }
        //End New property for DMM-C210

        public int Measurement
        {
            // Returns -1 before any recognised live frame, afterwards a key of MeasurementMapping.
            get { return _measurement; }
            set { _measurement = value; }
        }

        /// <summary>
        /// Bit 2 of byte 60 in a live frame.
        /// </summary>
        public bool Comp_flag
        {
            get { return _comp_flag; }
            set { _comp_flag = value; }
        }

        /// <summary>
        /// Bit 1 of byte 60 in a live frame; GetCompareResult and GetCompModeJudgeResultNum read
        /// it.
        /// </summary>
        public bool Pass_flag
        {
            get { return _pass_flag; }
            set { _pass_flag = value; }
        }

        /// <summary>
        /// Written by two paths: bit 0 of byte 60 in SetStatus, and byte 20 equal to 1 in
        /// SetCompData; whichever ran last decides the value.
        /// </summary>
        public bool Is_outer_selection_flag
        {
            get { return _is_outer_selection_flag; }
            set { _is_outer_selection_flag = value; }
        }

        /// <summary>
        /// Assigned by SetCompData from the high-limit bytes and by SetCompMaxAndMin from Value2.
        /// </summary>
        public string CompMode_Max
        {
            get { return _compMode_Max; }
            set { _compMode_Max = value; }
        }

        public string CompMode_Min
        {
            get { return _compMode_Min; }
            set { _compMode_Min = value; }
        }

        public string CompMode_Comp
        {
            get { return _compMode_Comp; }
            set { _compMode_Comp = value; }
        }

        public bool CompDataJustSet
        {
            get { return _compDataJustSet; }
            set { _compDataJustSet = value; }
        }
        #endregion

        #region PublicFunction

        /// <summary>
        /// Returns the table object held by this instance, so rows added later show up for the
        /// holder, and the clear methods empty it for the holder as well.
        /// </summary>
        public DataTable GetLogDataNoCOMP()
        {
            return _logDataNoCOMP;
        }

        public DataTable GetLogDataCOMP()
        {
            return _logDataCOMP;
        }

        /// <summary>
        /// Exposes the shared dictionary itself, so any entry changed through it alters
        /// GetMeasurement results for all callers.
        /// </summary>
        public static Dictionary<int, VC880ReadingMeasurementMappingDetail> MeasurementMapping
        {
            get { return _MeasurementMapping; }
        }

        private byte[] _message;
        public byte[] Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// 傳入byte[20] 取得DeviceID
        /// </summary>
        public void SetDeviceID(byte[] message)
        {
            // Copies the twenty bytes at indices 4–23, so the message needs at least 24 bytes or
            // the loop throws IndexOutOfRangeException; no trimming is done, so padding bytes
            // remain in the ID text.
            byte[] temp = new byte[20];
            for (int i = 0; i < 20; i++)
                temp[i] = message[i + 4];
            // ASCII decoding maps every byte above 127 to '?'.
            string deviceIDValue = System.Text.Encoding.ASCII.GetString(temp);
            this._deviceID = deviceIDValue;
        }

        /// <summary>
        /// A live frame must hold at least 64 bytes, since SetStatus reads index 63, and no
        /// exception is caught at this level. Status runs first so Rel_flag is current when the
        /// mapping chooses between plain and Δ measurements; SetCompMaxAndMin runs last because it
        /// copies the freshly decoded Value2. Because the mapping copies _second_freq_unit into
        /// Unit2 before SetReadingValue refreshes that field, Unit2 takes the text decoded by the
        /// preceding call, and null on the first call.
        /// </summary>
        public void SetLiveData(byte[] message)
        {
            SetStatus(message);
            SetDeviceMode_And_Unit_And_Range(message);
            SetReadingValue(message);
            SetCompMaxAndMin();
        }

        /// <summary>
        /// The ref parameters let one routine serve both the live path, which writes instance
        /// fields, and the transfer paths, which write locals. Byte 4 selects the function and byte
        /// 5 the range; rel_flag is only read and picks the Δ variant. An unrecognised byte 4
        /// assigns nothing in the switch, so every target keeps its incoming value.
        /// </summary>
        private void SetDeviceMode_And_Unit_And_Range(byte[] msg, ref int measurement, ref double range, ref string function, ref string unit1, ref string unit2, ref string mode, ref bool rel_flag)
        {
            try
            {
                // Temperature, ACV low-pass, duty cycle, diode and continuity have fixed ranges,
                // so byte 5 is not read for them.
                switch (msg[4])
                {
                    case 11: // Temperature °C
                        // Both temperature ranges have four digits, so the range text is four
                        // characters long and the generic width rule would pick the one-decimal
                        // format.
                        measurement = 36;
                        range = 1000;
                        break;
                    case 12: // Temperature °F
                        measurement = 37;
                        range = 1832;
                        break;
                    case 2: // DCV
                        // With Rel_flag clear the plain key 5 is used, set gives the Δ key 6; the
                        // range is chosen independently afterwards, and an unmatched range byte
                        // leaves range unchanged.
                        if (rel_flag != true)
                        {
                            measurement = 5;
                        }
                        else
                        {
                            measurement = 6;
                        }

                        if (msg[5] == 0x30)
                        {
                            range = 6;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 60;
                        }
                        else if (msg[5] == 0x32)
                        {
                            range = 600;
                        }
                        else if (msg[5] == 0x33)
                        {
                            range = 1000;
                        }
                        break;
                    case 0: // ACV
                        if (rel_flag != true)
                        {
                            measurement = 3;
                        }
                        else
                        {
                            measurement = 4;
                        }
                        if (msg[5] == 0x30)
                        {
                            range = 6;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 60;
                        }
                        else if (msg[5] == 0x32)
                        {
                            range = 600;
                        }
                        else if (msg[5] == 0x33)
                        {
                            range = 1000;
                        }
                        break;
                    case 4: // mV DC
                        if (rel_flag != true)
                        {
                            measurement = 7;
                        }
                        else
                        {
                            measurement = 8;
                        }
                        // Only one range code is recognised for mV DC; any other byte leaves range
                        // as it came in, which is 0 on the transfer paths.
                        if (msg[5] == 0x30)
                        {
                            range = 600;
                        }
                        break;
                    case 7: // Impedance
                        // The unit changes with the range, so measurement is chosen together with
                        // range: 0x30 gives Ω with 600, 0x31–0x33 give kΩ with 6, 60 and 600,
                        // 0x34–0x35 give MΩ with 6 and 60. An unmatched byte sets neither, so the
                        // transfer paths see measurement 0 and drop the frame; impedance has no Δ
                        // variant, so rel_flag is ignored.
                        if (msg[5] == 0x30)
                        {
                            measurement = 33;
                            range = 600;
                        }
                        else if (msg[5] == 0x31)
                        {
                            measurement = 34;
                            range = 6;
                        }
                        else if (msg[5] == 0x32)
                        {
                            range = 60;
                            measurement = 34;
                        }
                        else if (msg[5] == 0x33)
                        {
                            range = 600;
                            measurement = 34;
                        }
                        else if (msg[5] == 0x34)
                        {
                            range = 6;
                            measurement = 35;
                        }
                        else if (msg[5] == 0x35)
                        {
                            range = 60;
                            measurement = 35;
                        }
                        break;
                    case 10: // Capacity
                        // 0x30–0x31 select nF, 0x32–0x35 μF and 0x36 mF, and rel_flag moves each
                        // to its Δ key. For example byte 5 of 0x33 with rel_flag clear gives range
                        // 60 and measurement 24, which GetDisplayUnit turns into
                        // "μF;Capacity;-;-".
                        if (msg[5] == 0x30)
                        {
                            range = 60;
                            measurement = (rel_flag != true) ? 26 : 29;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 600;
                            measurement = (rel_flag != true) ? 26 : 29;
                        }
                        else if (msg[5] == 0x32)
                        {
                            range = 6;
                            measurement = (rel_flag != true) ? 24 : 27;
                        }
                        else if (msg[5] == 0x33)
                        {
                            range = 60;
                            measurement = (rel_flag != true) ? 24 : 27;
                        }
                        else if (msg[5] == 0x34)
                        {
                            range = 600;
                            measurement = (rel_flag != true) ? 24 : 27;
                        }
                        else if (msg[5] == 0x35)
                        {
                            range = 6000;
                            measurement = (rel_flag != true) ? 24 : 27;
                        }
                        else if (msg[5] == 0x36)
                        {
                            range = 60;
                            measurement = (rel_flag != true) ? 25 : 28;
                        }
                        break;
                    case 13: // DC uA
                        // For currents the measurement is assigned before the range test, so an
                        // unrecognised range byte still yields a measurement and keeps the
                        // incoming range, unlike impedance, capacity and frequency.
                        measurement = (rel_flag != true) ? 18 : 21;
                        if (msg[5] == 0x30)
                        {
                            range = 600;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 6000;
                        }
                        break;
                    case 15: // DC mA
                        measurement = (rel_flag != true) ? 20 : 23;
                        if (msg[5] == 0x30)
                        {
                            range = 60;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 600;
                        }
                        break;
                    case 17: // DC A
                        measurement = (rel_flag != true) ? 19 : 22;
                        if (msg[5] == 0x30)
                        {
                            range = 10;
                        }
                        break;
                    case 14: // AC uA
                        measurement = (rel_flag != true) ? 9 : 12;
                        if (msg[5] == 0x30)
                        {
                            range = 600;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 6000;
                        }
                        break;
                    case 16: // AC mA
                        measurement = (rel_flag != true) ? 11 : 14;
                        if (msg[5] == 0x30)
                        {
                            range = 60;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 600;
                        }
                        break;
                    case 18: // AC A
                        measurement = (rel_flag != true) ? 10 : 13;
                        if (msg[5] == 0x30)
                        {
                            range = 10;
                        }
                        break;
                    case 5: // Freq
                        // Like impedance, the unit follows the range byte: 0x30–0x31 give Hz (key
                        // 30), 0x32–0x34 kHz (31) and 0x35–0x37 MHz (32); frequency has no Δ
                        // variant.
                        if (msg[5] == 0x30)
                        {
                            range = 60;
                            measurement = 30;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 600;
                            measurement = 30;
                        }
                        else if (msg[5] == 0x32)
                        {
                            range = 6;
                            measurement = 31;
                        }
                        else if (msg[5] == 0x33)
                        {
                            range = 60;
                            measurement = 31;
                        }
                        else if (msg[5] == 0x34)
                        {
                            range = 600;
                            measurement = 31;
                        }
                        else if (msg[5] == 0x35)
                        {
                            range = 6;
                            measurement = 32;
                        }
                        else if (msg[5] == 0x36)
                        {
                            range = 60;
                            measurement = 32;
                        }
                        else if (msg[5] == 0x37)
                        {
                            range = 600;
                            measurement = 32;
                        }
                        break;
                    case 1: // ACV Low-pass
                        range = 1000;
                        measurement = 38;
                        break;
                    case 6: // Duty Cycle
                        range = 100;
                        measurement = 17;
                        break;
                    case 3: // AC+DC V
                        if (rel_flag != true)
                        {
                            measurement = 1;
                        }
                        else
                        {
                            measurement = 2;
                        }
                        if (msg[5] == 0x30)
                        {
                            range = 6;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 60;
                        }
                        else if (msg[5] == 0x32)
                        {
                            range = 600;
                        }
                        else if (msg[5] == 0x33)
                        {
                            range = 1000;
                        }
                        break;
                    case 9: // Diode
                        range = 6;
                        measurement = 16;
                        break;
                    case 8: // Continuity
                        range = 600;
                        measurement = 15;
                        break;
                }


                // On the transfer paths 0 means the frame was not recognised. On the live path
                // _measurement can still be -1 after an unknown first frame; GetDisplayUnit(-1)
                // returns "", Split yields one empty element, unit1 becomes "" and reading
                // units[1] throws IndexOutOfRangeException, caught below, so function and mode
                // keep their earlier values. Later unknown frames keep the last measurement, so
                // its labels are applied again.
                if (measurement != 0)
                {
                    // GetDisplayUnit returns "unit;function;mode;sub-value unit" and only the
                    // first three fields are used; for measurement 6 the text "V;DCV;Δ;Δ Value"
                    // yields unit "V", function "DCV" and mode "Δ".
                    string[] units = GetDisplayUnit(measurement).Split(";".ToCharArray());
                    unit1 = units[0];
                    function = units[1];
                    mode = units[2];
                    // Reads the instance field on every path, including the transfer paths, whose
                    // local unit2 is then not used further.
                    unit2 = this._second_freq_unit;

                }
            }
            catch (Exception e)
            {
                // The exception is only written to the console; the caller carries on with
                // whatever targets were assigned before the throw.
                Console.WriteLine(e.StackTrace);
            }

        }

        private void SetDeviceMode_And_Unit_And_Range(byte[] msg)
        {
            // Passes the instance fields by reference so the shared mapping writes straight into
            // this reading; Rel_flag must already hold the current frame's bit, which SetLiveData
            // ensures by calling SetStatus first.
            SetDeviceMode_And_Unit_And_Range(msg, ref this._measurement, ref this._range, ref this._function, ref this._unit1, ref this._unit2, ref this._mode, ref this.Rel_flag);
        }

        private void SetReadingValue(byte[] msg)
        {
            // Live-frame layout: bytes 6–12 hold reading 1, 13–20 reading 2, 21–30 reading 3,
            // 31–38 reading 4, 39–46 reading 5, 47–49 the second unit text and 50–53 the bar text;
            // index 55 is the highest read here.
            byte[] reading = { msg[6], msg[7], msg[8], msg[9], msg[10], msg[11], msg[12] };

            byte[] reading2 = { msg[13], msg[14], msg[15], msg[16], msg[17], msg[18], msg[19], msg[20] };

            byte[] reading3 = { msg[21], msg[22], msg[23], msg[24], msg[25], msg[26], msg[27], msg[28], msg[29], msg[30] };

            byte[] reading4 = { msg[31], msg[32], msg[33], msg[34], msg[35], msg[36], msg[37], msg[38] };

            byte[] reading5 = { msg[39], msg[40], msg[41], msg[42], msg[43], msg[44], msg[45], msg[46] };

            byte[] reading6 = { msg[47], msg[48], msg[49] };
            byte[] bar = { msg[50], msg[51], msg[52], msg[53] };

            // Each slice is decoded to text as is; _value6 receives the bar bytes and
            // _second_freq_unit the three-byte slice.
            _value1 = GetValue(reading);
            _Value2 = GetValue(reading2);
            _value3 = GetValue(reading3);
            _value4 = GetValue(reading4);
            _value5 = GetValue(reading5);
            _value6 = GetValue(bar);
            _second_freq_unit = GetValue(reading6);
            // Bytes 54 and 55 are only written to the console and are not stored.
            Console.WriteLine("Bar: " + msg[54] + "," + msg[55]);
        }

        /// <summary>
        /// Tests one bit and overwrites the flag either way, so a flag that was true is cleared
        /// when its bit is 0. For example a byte of 0x0A with position 1 gives true (0x0A &amp;
        /// 0x02 is 2) and with position 2 gives false; positions 0–7 cover a byte.
        /// </summary>
        private void SetFlagData(byte msg, int position, ref bool flag)
        {
            if ((msg & (1 << position)) != 0)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
        }

        private void SetStatus(byte[] msg)
        {
            // Unpacks bits 0–3 of bytes 56–61 into the public and private flags; bits 4–7 of those
            // bytes are not read, and every listed flag is rewritten on each frame.
            SetFlagData(msg[56], 0, ref this.COMP_Max_flag);
            SetFlagData(msg[56], 1, ref this.COMP_Min_flag);
            SetFlagData(msg[57], 3, ref this.Max_flag);
            SetFlagData(msg[56], 2, ref this.Sign1_flag);
            SetFlagData(msg[56], 3, ref this.Sign2_flag);
            SetFlagData(msg[57], 0, ref this.Rel_flag);
            SetFlagData(msg[57], 1, ref this.Avg_flag);
            SetFlagData(msg[57], 2, ref this.Min_flag);
            SetFlagData(msg[58], 0, ref this.Hold_flag);
            SetFlagData(msg[58], 1, ref this.Manu_flag);
            SetFlagData(msg[58], 2, ref this.Ol1_flag);
            SetFlagData(msg[58], 3, ref this.Ol2_flag);
            SetFlagData(msg[59], 0, ref this.Auto_power_flag);
            SetFlagData(msg[59], 1, ref this.Warning_flag);
            SetFlagData(msg[59], 2, ref this.Loz_flag);
            SetFlagData(msg[59], 3, ref this.Void_flag);
            SetFlagData(msg[60], 0, ref this._is_outer_selection_flag);
            SetFlagData(msg[60], 1, ref this._pass_flag);
            SetFlagData(msg[60], 2, ref this._comp_flag);
            SetFlagData(msg[60], 3, ref this.Log_h_flag);
            SetFlagData(msg[61], 0, ref this.Mem_flag);
            SetFlagData(msg[61], 1, ref this.Bar_pol_flag);
            SetFlagData(msg[61], 2, ref this.Clr_flag);
            SetFlagData(msg[61], 3, ref this.Shift_flag);
            // Masking with 0x0f keeps bits 0–3, so a byte of 0x37 gives 7.
            this.battery_flag = msg[62] & 0x0f;
            int msplug_value = msg[63] & 0x0f;
            // Independent tests rather than else-if; because none covers codes 4–15, such a code
            // keeps the warning from an earlier frame.
            if (msplug_value == 0)
                this.msplug_warning = "";
            if (msplug_value == 1)
                this.msplug_warning = "ERROR ON mA INPUT";
            if (msplug_value == 2)
                this.msplug_warning = "ERROR ON A INPUT";
            if (msplug_value == 3)
                this.msplug_warning = "ERROR ON V INPUT";


        }

        /// <summary>
        /// While the max limit flag is raised Value2 becomes CompMode_Max, and likewise for min;
        /// with both raised both limits get the same text, and with neither the limits keep their
        /// values.
        /// </summary>
        private void SetCompMaxAndMin()
        {
            if (this.COMP_Max_flag == true)
            {
                this.CompMode_Max = Value2;
            }
            if (this.COMP_Min_flag == true)
            {

                this.CompMode_Min = Value2;
            }

        }

        /// <summary>
        /// 用來取得COMP Setting的相關數據
        /// </summary>
        public void SetCompData(byte[] msg)
        {
            // Settings frame layout: bytes 6–12 hold the high limit and 13–19 the low limit, so
            // the message needs at least 21 bytes for the byte 20 test.
            byte[] high_limit_data = { msg[6], msg[7], msg[8], msg[9], msg[10], msg[11], msg[12] };
            _compMode_Max = GetValue(high_limit_data);
            byte[] low_limit_data = { msg[13], msg[14], msg[15], msg[16], msg[17], msg[18], msg[19] };
            _compMode_Min = GetValue(low_limit_data);


            // Only a value of exactly 0x01 selects the outer judgement; every other value selects
            // inner.
            if (msg[20] == 0x01)
                _is_outer_selection_flag = true;
            else
                _is_outer_selection_flag = false;
            // Tells callers that the limits just came from a settings frame rather than from live
            // data.
            _compDataJustSet = true;
        }

        /// <summary>
        /// Turns one stored record without comparator data into a row of the six-column table.
        /// rel_flag is a local false, so only plain measurement keys can result and the mode
        /// written to the row is "-" from GetDisplayUnit; any exception, including the one from a
        /// table without columns, is caught and logged.
        /// </summary>
        public void SetNOCOMP_Data_Transfer(byte[] msg)
        {
            try
            {
                string function = "";
                string value1 = "";
                string unit1 = "";
                string unit2 = "";
                double realRange = 0; // for Range
                string mode = "";
                int measurement = 0;
                bool rel_flag = false;
                this.SetDeviceMode_And_Unit_And_Range(msg, ref measurement, ref realRange, ref function, ref unit1, ref unit2, ref mode, ref rel_flag);

                // Measurement 0 arises when byte 4 is unknown, or when impedance, capacity or
                // frequency get an unknown range byte; the raw bytes are dumped and no row is
                // added.
                if (measurement == 0)
                {
                    for (int i = 0; i < msg.Count(); i++)
                        Console.Write(msg[i] + ", ");
                    Console.WriteLine("measurement = 0");
                    return;
                }
                // The main reading sits at bytes 6–12, the same position as in a live frame.
                byte[] reading = { msg[6], msg[7], msg[8], msg[9], msg[10], msg[11], msg[12] };
                value1 = GetValue(reading);

                byte[] reading2 = { msg[13], msg[14], msg[15], msg[16], msg[17], msg[18], msg[19], msg[20] };
                // Bytes 21–30 are gathered in the order 29, 30, 28, 26, 27, 25, 21, 22, 23, 24
                // before decoding; that text comes first in the time value, then a space, then the
                // text of bytes 13–20.
                byte[] reading3 = { msg[29], msg[30], msg[28], msg[26], msg[27], msg[25], msg[21], msg[22], msg[23], msg[24] };
                string timevalue= GetValue(reading3) + " " + GetValue(reading2);

                value1 = DMSShare.Util.GeneralHelper.ToDoubleString(value1);

                // Value order must match the columns set by ClearLogDataNoComp: the function name
                // goes into "Mode", then value, unit, numeric range, the mode text into "Sub
                // Mode", and the time text.
                _logDataNoCOMP.Rows.Add(function, value1, unit1, realRange, mode, timevalue);

                Console.WriteLine("No log write data: " + _logDataNoCOMP.Rows.Count);

            }
            catch (Exception re)
            {
                Console.WriteLine("Exception happen");
                Console.WriteLine(re.StackTrace);
            }
        }

        /// <summary>
        /// Same decoding as the non-comparator transfer, with comparator limits and judgement
        /// added; there is no try/catch, so a frame shorter than 47 bytes or a table without its
        /// eight columns throws to the caller.
        /// </summary>
        public void SetCOMP_Data_Transfer(byte[] msg)
        {
            string function = "";
            string value1 = "";
            string unit1 = "";
            string unit2 = "";
            double realRange = 0; // for Range

            string mode = "";
            int measurement = 0;
            bool rel_flag = false;
            this.SetDeviceMode_And_Unit_And_Range(msg, ref measurement, ref realRange, ref function, ref unit1, ref unit2, ref mode, ref rel_flag);
            if (measurement == 0)
            {
                for (int i = 0; i < msg.Count(); i++)
                    Console.Write(msg[i] + ", ");
                Console.WriteLine("measurement = 0");
                return;
            }

            byte[] reading = { msg[6], msg[7], msg[8], msg[9], msg[10], msg[11], msg[12] };
            value1 = DMSShare.Util.GeneralHelper.ToDoubleString(GetValue(reading));
            // In these records the high limit sits at bytes 40–46 and the low limit at 32–38,
            // unlike the settings frame read by SetCompData.
            byte[] reading_max = { msg[40], msg[41], msg[42], msg[43], msg[44], msg[45], msg[46] };
            byte[] reading_min = { msg[32], msg[33], msg[34], msg[35], msg[36], msg[37], msg[38] };
            string compValueMax = DMSShare.Util.GeneralHelper.ToDoubleString(GetValue(reading_max)).Trim();
            string compValueMin = DMSShare.Util.GeneralHelper.ToDoubleString(GetValue(reading_min).Trim());

            string judgeModeName;
            string judgeResultName;
            bool Is_inner = false; // true: Inner; false: Outer
            bool Is_Pass = false;  // false: Fail; true: Pass

            // Here byte 58 bit 0 set means Inner and bit 1 set means Pass; for example a byte of
            // 0x02 gives "Outer" and "Pass". This layout differs from the live frame, where bit 0
            // of byte 60 feeds the outer-selection flag.
            this.SetFlagData(msg[58], 0, ref Is_inner);
            this.SetFlagData(msg[58], 1, ref Is_Pass);
            if (Is_inner == true)
            {
                judgeModeName = "Inner";
            }
            else
            {
                judgeModeName = "Outer";
            }
            if (Is_Pass == true)
            {
                judgeResultName = "Pass";
            }
            else
            {
                judgeResultName = "Fail";
            }

            // Same date and time assembly as the non-comparator transfer: reordered bytes 21–30, a
            // space, then bytes 13–20.
            byte[] reading_time = { msg[13], msg[14], msg[15], msg[16], msg[17], msg[18], msg[19], msg[20] };
            byte[] reading_Date = { msg[29], msg[30], msg[28], msg[26], msg[27], msg[25], msg[21], msg[22], msg[23], msg[24] };
            string timevalue = GetValue(reading_Date) + " " + GetValue(reading_time);

            // Value order must match the eight columns of ClearLogDataComp; the limits are joined
            // as "min / max" in the "Min/Max Value" column.
            _logDataCOMP.Rows.Add(function, value1, unit1, realRange, compValueMin + " / " + compValueMax, judgeModeName, judgeResultName, timevalue);
        }


        /// <summary>
        /// Frames shorter than seven bytes are ignored and ResultValue keeps its previous value;
        /// only byte 4 is read.
        /// </summary>
        public void SetResultData(byte[] msg)
        {
            if (msg.Length < 7) return;
            ResultValue = msg[4];
        }

        /// <summary>
        /// Removes rows only and keeps the columns, unlike ClearLogDataNoComp, which rebuilds the
        /// schema.
        /// </summary>
        public void ClearLogNoCompData()
        {
            _logDataNoCOMP.Clear();
        }

        /// <summary>
        /// Removes rows only; the eight columns stay.
        /// </summary>
        public void ClearLogCompData()
        {
            _logDataCOMP.Clear();
        }
#endregion

        public string GetRangeSelectionName()
        {
            // With manual ranging the name is empty; otherwise it is "Auto".
            if (Manu_flag == true)
            {
                return "";
            }
            else
            {
                return range_auto;
            }
        }

         /// <summary>
         /// 把值格式化成Display格式
         /// </summary>
        public static string ConvertToFormattedDisplayReading1(double value, string mode, string range)
        {
            // Formats a numeric reading for display; only a mode equal to "Temperature" takes the
            // fixed one-decimal path, and every other mode falls through to the width rule below.
            string formattedString = "";
            if (mode == function_Temperature)	//these measurement show only 4 digits, not include 0.1
            {
                formattedString = string.Format("{0:0000.0}", value);
                return formattedString;
            }

            // The number of characters in the range text picks the decimals: "6" gives 0.0000,
            // "60" 00.000, "600" 000.00 and "1000" 0000.0. For example 12.3456 with range "600"
            // becomes "012.35"; a range of 0, as on the transfer paths, gives "0" and four
            // decimals. The current culture supplies the decimal separator.
            int charLength = range.ToString().Length;
            if (charLength == 1)
            {
                formattedString = string.Format("{0:0.0000}", value);
            }
            else if (charLength == 2)
            {
                formattedString = string.Format("{0:00.000}", value);
            }
            else if (charLength == 3)
            {
                formattedString = string.Format("{0:000.00}", value);
            }
            else if (charLength == 4)
            {
                formattedString = string.Format("{0:0000.0}", value);
            }
            else
            {
                // Range texts of five or more characters, or an empty one, fall back to the
                // default conversion with no padding.
                formattedString = Convert.ToString(value);
            }

            return formattedString;
        }

        /// <summary>
         /// 依照model與range，把Value1轉換成Display用格式
         /// </summary>
        public string GetFormattedDisplayReading1()
        {
            try
            {
                double doubleValue = DMSShare.Util.GeneralHelper.ToDouble(this.Value1, 65537);
                if (doubleValue != 65537)
                    return ConvertToFormattedDisplayReading1(doubleValue, _mode, Range.ToString());
                else
                    return Value1;
            }
            catch (Exception)
            {
                return Value1;
            }
        }

        public static string ConvertToFormattedDisplayReading2(double value, string mode, string range, string function, bool isCOMPMode, bool isRel)
        {
            // 65537 is the same marker value used by GetFormattedDisplayReading1, shown here as
            // "-".
            if (value == 65537)
            {
                return "-";
            }

            string formattedString = "";
            if (mode == function_Temperature)	//these measurement shows only 4 digits, not include 0.1
            {
                formattedString = string.Format("{0:0000.0}", value);
                return formattedString;
            }

            // The two-decimal AC format applies only when neither comparator nor relative mode is
            // active. For example an ACV value of 1.5 gives "01.50", and 123.456 gives "123.46"
            // because the integer part is never truncated.
            if (isCOMPMode == false && isRel == false)
            {
                if (function == function_AC_PLUS_DCV ||
                    function == function_ACV ||
                    function == function_ACV_Low_Pass)  //these measurement shows only 2 digits after . 
                {
                    formattedString = string.Format("{0:00.00}", value);
                    return formattedString;
                }
            }
            
            // Otherwise the same range-length rule as ConvertToFormattedDisplayReading1 picks the
            // decimals.
            int charLength = range.ToString().Length;
            if (charLength == 1)
            {
                formattedString = string.Format("{0:0.0000}", value);
            }
            else if (charLength == 2)
            {
                formattedString = string.Format("{0:00.000}", value);
            }
            else if (charLength == 3)
            {
                formattedString = string.Format("{0:000.00}", value);
            }
            else if (charLength == 4)
            {
                formattedString = string.Format("{0:0000.0}", value);
            }
            else
            {
                formattedString = Convert.ToString(value);
            }

            return formattedString;
        }

        /// <summary>
         /// 依照model與range，把Value3轉換成Display用格式
         /// </summary>
        public string GetFormattedDisplayReading3()
        {
            // Value3 is the text decoded from bytes 21–30 of the live frame.
            return String.Format("{0:0000}", Value3);
        }

        /// <summary>
         /// 依照model與range，把Value4轉換成Display用格式
         /// </summary>
        public string GetFormattedDisplayReading4()
        {
            // Value4 is returned as decoded from bytes 31–38 with no formatting.
            return Value4;
        }

        /// <summary>
         /// 判斷MAX MIN AVG，傳出目前的狀態。
         /// </summary>
        public string GetMaxMinAvgName()
        {
            // The checks run in priority order: any max flag yields "MAX" even when min or average
            // flags are also set, and the comparator limit flags count alongside the ordinary
            // ones.
            if (Max_flag == true || COMP_Max_flag == true)
            {
                return "MAX";
            }
            else if (Min_flag == true || COMP_Min_flag == true)
            {
                return "MIN";
            }
            else if (Avg_flag == true)
            {
                return "AVG";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
         /// 把range，先將其轉換成格式化string，再依照Model，轉換成Display用文字，傳出。
         /// </summary>
        public string GetRange()
        {
            // Passes the numeric range with the current function and unit to the shared formatter.
            return ConvertToFormattedRange(Range, _function, _unit1);
        }

        public static string ConvertToFormattedRange(double range, string function, string unit)
        {
            // The function and unit arguments do not affect the result; the range is converted
            // with the current culture, so 1000 becomes "1000" and 6 becomes "6", and the catch
            // path returns an empty string.
            try
            {
                return Convert.ToString(range);
            }
            catch (Exception)
            {
                return "";
            }
        }

        public string GetCompareResult()
        {
            // Reflects bit 1 of byte 60 from the most recent live frame.
            if (_pass_flag == true)
            {
                return "Pass";
            }
            else
            {
                return "Fail";
            }
        }

        private string GetValue(byte[] reading)
        {
            // Decodes every byte as ASCII with no trimming, so spaces and padding stay in the
            // text; SetCOMP_Data_Transfer trims the limit values afterwards.
            string value = System.Text.Encoding.ASCII.GetString(reading);
            return value;
        }

        #region DataLogger related Function

        /// <summary>
        /// Resets the comparator table to eight columns. Rows are removed as well as the schema.
        /// </summary>
        public void ClearLogDataComp()
        {
            // Clear removes the rows and Columns.Clear drops the schema, then the eight columns
            // are added in the order SetCOMP_Data_Transfer supplies its values; changing the order
            // here requires the same change there.
            _logDataCOMP.Clear();
            _logDataCOMP.Columns.Clear();
            _logDataCOMP.Columns.Add("Mode");
            _logDataCOMP.Columns.Add("Value");
            _logDataCOMP.Columns.Add("Unit");
            _logDataCOMP.Columns.Add("Range");
            _logDataCOMP.Columns.Add("Min/Max Value");
            _logDataCOMP.Columns.Add("Judge Mode");
            _logDataCOMP.Columns.Add("Judge Result");
            _logDataCOMP.Columns.Add("Time");
        }

        /// <summary>
        /// Resets the table without a comparator to six columns, removing rows and schema.
        /// </summary>
        public void ClearLogDataNoComp()
        {
            // The six columns must stay in step with the value order of SetNOCOMP_Data_Transfer,
            // whose Rows.Add call relies on this schema.
            _logDataNoCOMP.Clear();
            _logDataNoCOMP.Rows.Clear();
            _logDataNoCOMP.Columns.Clear();
            _logDataNoCOMP.Columns.Add("Mode");
            _logDataNoCOMP.Columns.Add("Value");
            _logDataNoCOMP.Columns.Add("Unit");
            _logDataNoCOMP.Columns.Add("Range");
            _logDataNoCOMP.Columns.Add("Sub Mode");
            _logDataNoCOMP.Columns.Add("Time");
        }

        /// <summary>
        /// 共用
        /// </summary>
        private static string ToDisplayUnitString(string unit, string function, string mode, string subValueUnit)
        {
            // Builds five semicolon-separated fields with an empty fourth one, for example
            // "V;ACV;-;;kHz" for the inputs V, ACV, - and kHz.
            return unit + ";" + function + ";" + mode + ";;" + subValueUnit;
        }
        public static string GetDisplayUnit(int measurement )
        {
            // Numbers outside 1–38, such as 0 or -1, match no case and return an empty string;
            // callers splitting it get one empty element.
            string ret = "";

            // Each text is "unit;function;mode;sub-value unit", and its numbering follows the keys
            // of MeasurementMapping.
            switch (measurement)
            {
                case 1:
                    ret = "V;AC+DC V;-;Hz";
                    break;
                case 2:
                    ret = "V;AC+DC V;Δ;Δ Value";
                    break;
                case 3:
                    ret = "V;ACV;-;Hz";
                    break;
                case 4:
                    ret = "V;ACV;Δ;Δ Value";
                    break;
                case 5:
                    ret = "V;DCV;-;-";
                    break;
                case 6:
                    ret = "V;DCV;Δ;Δ Value";
                    break;
                case 7:
                    ret = "mV;DCV;-;-";
                    break;
                case 8:
                    ret = "mV;DCV;Δ;Δ Value";
                    break;
                case 9:
                    ret = "μA;ACA;-;Hz";
                    break;
                case 10:
                    ret = "A;ACA;-;Hz";
                    break;
                case 11:
                    ret = "mA;ACA;-;Hz";
                    break;
                case 12:
                    ret = "μA;ACA;Δ;Δ Value";
                    break;
                case 13:
                    ret = "A;ACA;Δ;Δ Value";
                    break;
                case 14:
                    ret = "mA;ACA;Δ;Δ Value";
                    break;
                case 15:
                    ret = "Ω;Continuity;-;-";
                    break;
                case 16:
                    ret = "V;Diode;-;-";
                    break;
                case 17:
                    ret = "%;Duty Cycle;-;-";
                    break;
                case 18:
                    ret = "μA;DCA;-;-";
                    break;
                case 19:
                    ret = "A;DCA;-;-";
                    break;
                case 20:
                    ret = "mA;DCA;-;-";
                    break;
                case 21:
                    ret = "μA;DCA;Δ;Δ Value";
                    break;
                case 22:
                    ret = "A;DCA;Δ;Δ Value";
                    break;
                case 23:
                    ret = "mA;DCA;Δ;Δ Value";
                    break;
                case 24:
                    ret = "μF;Capacity;-;-";
                    break;
                case 25:
                    ret = "mF;Capacity;-;-";
                    break;
                case 26:
                    ret = "nF;Capacity;-;-";
                    break;
                case 27:
                    ret = "μF;Capacity;Δ;Δ Value";
                    break;
                case 28:
                    ret = "mF;Capacity;Δ;Δ Value";
                    break;
                case 29:
                    ret = "nF;Capacity;Δ;Δ Value";
                    break;
                case 30:
                    ret = "Hz;Freq;-;-";
                    break;
                case 31:
                    ret = "kHz;Freq;-;-";
                    break;
                case 32:
                    ret = "MHz;Freq;-;-";
                    break;
                case 33:
                    ret = "Ω;Impedance;-;-";
                    break;
                case 34:
                    ret = "kΩ;Impedance;-;-";
                    break;
                case 35:
                    ret = "MΩ;Impedance;-;-";
                    break;
                case 36:
                    ret = "°C;Temperature;-;-";
                    break;
                case 37:
                    ret = "°F;Temperature;-;-";
                    break;
                case 38:
                    ret = "V;ACV Low-pass;-;Hz";
                    break;
            }

            return ret;
        }


        #endregion

        public static int GetMeasurement(VC880ReadingMeasurementMappingDetail criteria)
        {
            // Null criteria fields act as wildcards and the first entry yielded by the dictionary
            // enumeration wins; -1 means nothing matched. For example Function
            // "VC880_FUNCTION_DCV" with Unit "mV" and other fields null matches both 7 and 8, so
            // the key returned depends on enumeration order. Range is compared as the whole list
            // text, such as "600".
            foreach (KeyValuePair<int, VC880ReadingMeasurementMappingDetail> pair in MeasurementMapping)
            {
                if ((criteria.Function == null || criteria.Function == pair.Value.Function) &&
                    (criteria.Unit == null || criteria.Unit == pair.Value.Unit) &&
                    (criteria.Mode == null || criteria.Mode == pair.Value.Mode) &&
                    (criteria.Range == null || criteria.Range == pair.Value.Range) &&
                    (criteria.UnitOfSubValue == null || criteria.UnitOfSubValue == pair.Value.UnitOfSubValue))
                {
                    return pair.Key;
                }
            }

            return -1;
        }

        public static void ConvertLabelToMeasurementMappingDetail(VC880ReadingMeasurementMappingDetail detail)
        {
            // Changes the passed object in place: the "˚C" and "˚F" labels from GetUnit become the
            // "°C" and "°F" stored in the mapping, and "N/A" from GetMode becomes "-", so the
            // object can then be used as GetMeasurement criteria.
            if (detail.Unit == "˚C") detail.Unit = "°C";
            if (detail.Unit == "˚F") detail.Unit = "°F";

            if (detail.Mode == "Δ") detail.Mode = "Δ";
            else if (detail.Mode == mode_NA) detail.Mode = "-";
        }


        /// <summary>
        /// DMM-C210
        /// </summary>
        public static System.Collections.ArrayList GetFunction()
        {
            // Builds a new list on each call with the thirteen function keys that appear as
            // Function values in MeasurementMapping.
            ArrayList list = new ArrayList();
            list.Add("VC880_FUNCTION_AC_DC_V");
            list.Add("VC880_FUNCTION_ACV");
            list.Add("VC880_FUNCTION_DCV");
            list.Add("VC880_FUNCTION_ACA");
            list.Add("VC880_FUNCTION_CONTINUITY");
            list.Add("VC880_FUNCTION_DIODE");
            list.Add("VC880_FUNCTION_DUTY_CYCLE");
            list.Add("VC880_FUNCTION_DCA");
            list.Add("VC880_FUNCTION_CAPACITY");
            list.Add("VC880_FUNCTION_FREQ");
            list.Add("VC880_FUNCTION_IMPEDANCE");
            list.Add("VC880_FUNCTION_TEMPERATURE");
            list.Add("VC880_FUNCTION_ACV_LOW_PASS");
            return list;
        }

        public static System.Collections.ArrayList GetUnit(string function)
        {
            // Returns a new list on each call; an unknown function gives an empty list. The
            // temperature labels use "˚", which GetMeasurement(string, string, string) matches
            // directly but the mapping table stores only after conversion.
            ArrayList list = new ArrayList();
            switch (function)
            {
                case "VC880_FUNCTION_AC_DC_V":
                case "VC880_FUNCTION_ACV":
                case "VC880_FUNCTION_ACV_LOW_PASS":
                case "VC880_FUNCTION_DIODE":
                    list.Add("V");
                    break;
                case "VC880_FUNCTION_ACA":
                    list.Add("μA");
                    list.Add("A");
                    list.Add("mA");
                    break;
                case "VC880_FUNCTION_CAPACITY":
                    list.Add("μF");
                    list.Add("mF");
                    list.Add("nF");
                    break;
                case "VC880_FUNCTION_CONTINUITY":
                    list.Add("Ω");
                    break;
                case "VC880_FUNCTION_DCA":
                    list.Add("μA");
                    list.Add("A");
                    list.Add("mA");
                    break;
                case "VC880_FUNCTION_DCV":
                    list.Add("V");
                    list.Add("mV");
                    break;
                case "VC880_FUNCTION_DUTY_CYCLE":
                    list.Add("%");
                    break;
                case "VC880_FUNCTION_FREQ":
                    list.Add("Hz");
                    list.Add(subValueUnit_kHz);
                    list.Add("MHz");
                    break;
                case "VC880_FUNCTION_IMPEDANCE":
                    list.Add("Ω");
                    list.Add("kΩ");
                    list.Add("MΩ");
                    break;
                case "VC880_FUNCTION_TEMPERATURE":
                    list.Add("˚C");
                    list.Add("˚F");
                    break;
            }

            return list;
        }


        public static System.Collections.ArrayList GetMode(string function)
        {
            // The six functions with Δ entries in the mapping offer "N/A" and "Δ", the other seven
            // offer "N/A" only, and an unknown function gives an empty list.
            ArrayList list = new ArrayList();
            switch (function)
            {
                case "VC880_FUNCTION_AC_DC_V":
                case "VC880_FUNCTION_ACA":
                case "VC880_FUNCTION_ACV":
                case "VC880_FUNCTION_CAPACITY":
                case "VC880_FUNCTION_DCA":
                case "VC880_FUNCTION_DCV":
                    list.Add(mode_NA);
                    list.Add("Δ");
                    break;

                case "VC880_FUNCTION_ACV_LOW_PASS":
                case "VC880_FUNCTION_CONTINUITY":
                case "VC880_FUNCTION_DIODE":
                case "VC880_FUNCTION_DUTY_CYCLE":
                case "VC880_FUNCTION_FREQ":
                case "VC880_FUNCTION_IMPEDANCE":
                case "VC880_FUNCTION_TEMPERATURE":
                    list.Add(mode_NA);
                    break;
            }

            return list;
        }

        #region COMP_MODE Mapping
        public double GetCompModeJudgeModeNum()
        {
            // An outer selection gives 1.0 and an inner one 0.0, taken from the flag set last by
            // SetStatus or SetCompData.
            double modeNum = 0;
            if (_is_outer_selection_flag == true)
            {
                modeNum = (double)COMP_MODE_JUDGE_MODE_NUM.OUTER_NUM;
            }
            else
            {
                modeNum = (double)COMP_MODE_JUDGE_MODE_NUM.INNER_NUM;
            }

            return modeNum;
        }

        public double GetCompModeJudgeResultNum()
        {
            // Pass gives 0.0 and fail 1.0, from the flag set by SetStatus.
            double resultNum = 0;
            if (_pass_flag == true)
            {
                resultNum = (double)COMP_MODE_JUDGE_RESULT_NUM.PASS_NUM;
            }
            else
            {
                resultNum = (double)COMP_MODE_JUDGE_RESULT_NUM.FAIL_NUM;
            }

            return resultNum;
        }

        public static string GetCompModeJudgeModeName(double judgeModeNum)
        {
            // Exact double comparison: 1.0 gives the outer name and 0.0 the inner name, while any
            // other value such as 2 or 0.5 gives an empty string.
            if (judgeModeNum == (double)COMP_MODE_JUDGE_MODE_NUM.OUTER_NUM)
            {
                return CompMode_outer;
            }
            else if (judgeModeNum == (double)COMP_MODE_JUDGE_MODE_NUM.INNER_NUM)
            {
                return CompMode_inner;
            }

            return "";
        }

        public static string GetCompModeJudgeResultName(double judgeResultNum)
        {
            // Exact double comparison as well: 0.0 gives "Pass", 1.0 gives "Fail" and anything
            // else an empty string.
            if (judgeResultNum == (double)COMP_MODE_JUDGE_RESULT_NUM.PASS_NUM)
            {
                return "Pass";
            }
            else if (judgeResultNum == (double)COMP_MODE_JUDGE_RESULT_NUM.FAIL_NUM)
            {
                return "Fail";
            }

            return "";
        }
        #endregion

        #region Google Measurement Mapping
        public static int GetMeasurement(string function, string unit, string mode)
        {
            // Returns 0 when nothing matches, unlike the criteria overload, which returns -1. Mode
            // must be "N/A" or "Δ" where a Δ variant exists; continuity, diode, duty cycle and ACV
            // low-pass ignore both unit and mode. For example ("VC880_FUNCTION_ACA", "mA", "Δ")
            // returns 14.
            switch (function)
            {
                case "VC880_FUNCTION_AC_DC_V":
                    if (mode == mode_NA) return 1;
                    if (mode == "Δ") return 2;
                    break;

                case "VC880_FUNCTION_ACV":
                    if (mode == mode_NA) return 3;
                    if (mode == "Δ") return 4;
                    break;

                case "VC880_FUNCTION_DCV":
                    // A unit of "mV" with an unrecognised mode falls through to the volt checks,
                    // which fail the same way, so the result is 0; any unit other than "mV",
                    // including null, is treated as volts.
                    if (unit == "mV")
                    {
                        if (mode == mode_NA) return 7;
                        if (mode == "Δ") return 8;
                    }
                    if (mode == mode_NA) return 5;
                    if (mode == "Δ") return 6;
                    break;

                case "VC880_FUNCTION_ACA":
                    // Each current unit has its own plain and Δ pair; an unknown unit or mode
                    // reaches the break and yields 0.
                    if (unit == "μA")
                    {
                        if (mode == mode_NA) return 9;
                        if (mode == "Δ") return 12;
                    }

                    if (unit == "A")
                    {
                        if (mode == mode_NA) return 10;
                        if (mode == "Δ") return 13;
                    }

                    if (unit == "mA")
                    {
                        if (mode == mode_NA) return 11;
                        if (mode == "Δ") return 14;
                    }
                    break;

                case "VC880_FUNCTION_CONTINUITY":
                    return 15;

                case "VC880_FUNCTION_DIODE":
                    return 16;

                case "VC880_FUNCTION_DUTY_CYCLE":
                    return 17;

                case "VC880_FUNCTION_DCA":
                    if (unit == "μA")
                    {
                        if (mode == mode_NA) return 18;
                        if (mode == "Δ") return 21;
                    }

                    if (unit == "A")
                    {
                        if (mode == mode_NA) return 19;
                        if (mode == "Δ") return 22;
                    }

                    if (unit == "mA")
                    {
                        if (mode == mode_NA) return 20;
                        if (mode == "Δ") return 23;
                    }
                    break;

                case "VC880_FUNCTION_CAPACITY":
                    // Capacity follows the same pattern: μF maps to 24 or 27, mF to 25 or 28, nF
                    // to 26 or 29.
                    if (unit == "μF")
                    {
                        if (mode == mode_NA) return 24;
                        if (mode == "Δ") return 27;
                    }

                    if (unit == "mF")
                    {
                        if (mode == mode_NA) return 25;
                        if (mode == "Δ") return 28;
                    }

                    if (unit == "nF")
                    {
                        if (mode == mode_NA) return 26;
                        if (mode == "Δ") return 29;
                    }
                    break;

                case "VC880_FUNCTION_FREQ":
                    // Frequency and impedance ignore the mode and choose the key from the unit
                    // alone.
                    if (unit == "Hz") return 30;
                    if (unit == subValueUnit_kHz) return 31;
                    if (unit == "MHz") return 32;
                    break;

                case "VC880_FUNCTION_IMPEDANCE":
                    if (unit == "Ω") return 33;
                    if (unit == "kΩ") return 34;
                    if (unit == "MΩ") return 35;
                    break;

                case "VC880_FUNCTION_TEMPERATURE":
                    // Expects the "˚C" and "˚F" labels that GetUnit returns; the "°C" and "°F"
                    // forms stored in the mapping table give 0 here.
                    if (unit == "˚C") return 36;
                    if (unit == "˚F") return 37;
                    break;

                case "VC880_FUNCTION_ACV_LOW_PASS":
                    return 38;
            }

            return 0;
        }
        #endregion
    }
}

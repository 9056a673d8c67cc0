/*
 * Decodes byte messages from a measuring device into a per-instance snapshot of status flags, a
 * measurement code, a range, units and four ASCII readings, and formats those values for display.
 * SetLiveData runs the status, mode/range and reading decoders on one message in a fixed order.
 * SetNOCOMP_Data_Transfer and SetCOMP_Data_Transfer decode logged records into two DataTables,
 * whose columns must first be built by ClearLogDataNoComp and ClearLogDataComp. A measurement code
 * from 1 to 38 links the parts: the decoder picks it from the function and range bytes,
 * GetDisplayUnit expands it into unit, function, mode and sub-value unit text, and the
 * MeasurementMapping dictionary and the two GetMeasurement overloads map labels back to it. Static
 * helpers list the selectable functions, units and modes, and convert comparison judge modes and
 * results between numbers and names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using DMSShare.Util;

namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// Instance state is plain fields with no locking. Each Set* call overwrites only the fields it
    /// decodes and leaves every other field as it was.
    /// </summary>
    public class VC880Reading
    {
        /// <summary>
        /// Numeric form of the comparison judge mode, 0 for inner and 1 for outer.
        /// GetCompModeJudgeModeNum returns it as a double and GetCompModeJudgeModeName reads it
        /// back.
        /// </summary>
        public enum COMP_MODE_JUDGE_MODE_NUM
        {
            INNER_NUM = 0,
            OUTER_NUM = 1
        }

        /// <summary>
        /// Numeric form of the comparison verdict. GetCompModeJudgeResultNum gives 0 when Pass_flag
        /// is set and 1 otherwise, and GetCompModeJudgeResultName maps 0 and 1 back to Pass and
        /// Fail.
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
        }

        /// <summary>
        /// GetMode offers mode_NA and GetMeasurement(function, unit, mode) expects it.
        /// ConvertLabelToMeasurementMappingDetail rewrites it to "-", the form used by
        /// MeasurementMapping and GetDisplayUnit.
        /// </summary>
        private const string mode_NA = "N/A";
        private const string mode_delta = "delta";

        /// <summary>
        /// These display function names equal the second field of the GetDisplayUnit strings.
        /// ConvertToFormattedDisplayReading2 compares the function against three of them, and both
        /// reading formatters compare their mode argument against the Temperature name.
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
        /// subValueUnit_kHz also serves as the kHz unit label for frequency, both in
        /// MeasurementMapping entry 31 and in GetMeasurement(function, unit, mode).
        /// </summary>
        private const string subValueUnit_kHz = "kHz";

        /// <summary>
        /// GetRangeSelectionName returns one of these two labels, chosen by Manu_flag.
        /// </summary>
        private const string range_auto = "Auto";
        private const string range_manual = "Manual";

        /// <summary>
        /// SetDeviceID fills this with 20 ASCII characters taken from bytes 4 to 23 of a message.
        /// </summary>
        private string _deviceID = "";

        /// <summary>
        /// SetStatus rewrites each public flag from one bit of bytes 30 to 36 on every live
        /// message. A bit that is clear in the message turns its flag off, so these flags never
        /// keep a value from an earlier message.
        /// </summary>
        public bool COMP_Max_flag = false;
        public bool COMP_Min_flag = false;
        public bool Sign1_flag = false;
        public bool Sign2_flag = false;
        public bool Max_flag = false;
        public bool Min_flag = false;
        public bool Avg_flag = false;
        public bool Rel_flag = false;
        public bool Ol1_flag = false;
        public bool Ol2_flag = false;
        public bool Manu_flag = false;
        public bool Hold_flag = false;
        public bool Low_batt_flag = false;
        public bool Light_flag = false;
        public bool Warning_flag = false;
        public bool Auto_power_flag = false;
        public bool Misplug_warn_flag = false;
        /// <summary>
        /// The three private comparison flags come from byte 34, bits 2, 1 and 0. SetCompData also
        /// overwrites the outer selection, from byte 20 of a comparison-settings message, so the
        /// most recent of the two calls decides it.
        /// </summary>
        private bool _comp_flag = false;
        private bool _pass_flag = false;
        private bool _is_outer_selection_flag = false; //false = inner flag

        /// <summary>
        /// These flags are set from bytes 35 and 36. Byte 36 is the only status byte whose bits 4
        /// and 5 are read, by the two beep flags.
        /// </summary>
        public bool Shift_flag = false;
        public bool Clr_flag = false;
        public bool Bar_pol_flag = false;
        public bool Mem_flag = false;
        public bool Ng_beep_enable = false;
        public bool Pass_beep_enable = false;
        public bool Bar_disp_en_flag = false;
        public bool Bar_ol_flag = false;
        public bool Setup_flag = false;
        public bool Double_disp_en_flag = false;

        /// <summary>
        /// Comparison limits kept as raw ASCII text, not parsed numbers. SetCompData fills both
        /// from a settings message. SetCompMaxAndMin replaces either one with Value2 while the live
        /// status marks a max or min comparison.
        /// </summary>
        private string _compMode_Max;
        private string _compMode_Min;
        private string _compMode_Comp;
        /// <summary>
        /// Only SetCompData and the property setter change this. SetCompData sets it to true, and
        /// nothing else in this class sets it back to false.
        /// </summary>
        private bool _compDataJustSet;

        /// <summary>
        /// GetCompModeJudgeModeName returns these names. They are public static fields rather than
        /// constants, so an assignment anywhere changes the returned names for every instance.
        /// </summary>
        public static string CompMode_inner = "Inner";
        public static string CompMode_outer = "Outer";

        private string _subMode;
        /// <summary>
        /// The live decode writes _function, _mode, _unit1, _unit2, _range and _measurement.
        /// _function and _unit2 take the second and fourth fields of a GetDisplayUnit string, for
        /// example ACV and kHz.
        /// </summary>
        private string _function;
        private string _mode;
        private double _range;
        /// <summary>
        /// Readings stay exactly as the ASCII bytes arrived. Parsing into numbers happens only in
        /// the GetFormattedDisplayReading methods.
        /// </summary>
        private string _value1;
        private string _unit1;
        private string _Value2;
        private string _unit2;
        private string _value3;
        private string _unit3;
        private string _value4;
        private string _unit4;

        /// <summary>
        /// Stays -1 until the first live message is decoded, then holds a code from 1 to 38. A
        /// function byte that matches no case leaves the previous code in place.
        /// </summary>
        private int _measurement = -1;

        /// <summary>
        /// Both tables start with no columns. ClearLogDataNoComp and ClearLogDataComp must run
        /// before the transfer methods add rows, because DataTable.Rows.Add throws
        /// ArgumentException when given more values than the table has columns.
        /// </summary>
        DataTable _logDataNoCOMP = new DataTable();
        DataTable _logDataCOMP = new DataTable();

        /// <summary>
        /// Static lookup from measurement code to function key, unit, mode, range text and
        /// sub-value unit. It is built once in the static constructor, shared by all instances, and
        /// searched by GetMeasurement(criteria).
        /// </summary>
        private static Dictionary<int, VC880ReadingMeasurementMappingDetail> _MeasurementMapping;
        /// <summary>
        /// Holds byte 4 of the last message accepted by SetResultData, as a number from 0 to 255.
        /// </summary>
        public int ResultValue = 0;

        private System.Collections.ArrayList _bufferList = new System.Collections.ArrayList();
        private byte[] _message;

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
        /// Set by the live decode from the range byte, for example 400 for digit '2' in the volt
        /// functions. The number of characters in its text decides how many decimals the formatters
        /// show.
        /// </summary>
        public double Range
        {
            get { return _range; }
            set { _range = value; }
        }

        /// <summary>
        /// Seven ASCII characters from bytes 6 to 12 of the last live message.
        /// GetFormattedDisplayReading1 formats it.
        /// </summary>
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
        /// Seven ASCII characters from bytes 13 to 19. SetCompMaxAndMin copies it into CompMode_Max
        /// or CompMode_Min, and GetFormattedDisplayReading2 formats it.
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

        /// <summary>
        /// Seven ASCII characters from bytes 20 to 26 of the last live message.
        /// </summary>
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

        /// <summary>
        /// Only three ASCII characters, from bytes 27 to 29, unlike the seven-byte readings.
        /// </summary>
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

        /// <summary>
        /// Code from 1 to 38 indexing GetDisplayUnit and MeasurementMapping, or -1 before any live
        /// decode.
        /// </summary>
        public int Measurement
        {
            get { return _measurement; }
            set { _measurement = value; }
        }

        public bool Comp_flag
        {
            get { return _comp_flag; }
            set { _comp_flag = value; }
        }

        /// <summary>
        /// Comes from the device's pass bit, byte 34 bit 1, and is not computed in this class.
        /// GetCompareResult and GetCompModeJudgeResultNum read it.
        /// </summary>
        public bool Pass_flag
        {
            get { return _pass_flag; }
            set { _pass_flag = value; }
        }

        /// <summary>
        /// true selects outer judging and false inner. SetStatus and SetCompData both write it, so
        /// the later of the two calls wins.
        /// </summary>
        public bool Is_outer_selection_flag
        {
            get { return _is_outer_selection_flag; }
            set { _is_outer_selection_flag = value; }
        }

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

        /// <summary>
        /// Returns the table object itself, not a copy. Any later transfer or clear is therefore
        /// visible to every holder of the reference.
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
        /// Exposes the shared dictionary itself. A caller that adds or removes entries changes what
        /// GetMeasurement(criteria) finds for every instance.
        /// </summary>
        public static Dictionary<int, VC880ReadingMeasurementMappingDetail> MeasurementMapping
        {
            get { return VC880Reading._MeasurementMapping; }
        }

        /// <summary>
        /// Runs once, before the class is first used. Keys 1 to 38 line up with the GetDisplayUnit
        /// cases and with the codes the live decoder produces. Mode is "-" or "Δ", and Range is
        /// display text listing the selectable ranges; for example, key 34 is the kΩ impedance
        /// entry with ranges 4, 40 and 400. Dictionary.Add throws on a repeated key, so each code
        /// may appear only once.
        /// </summary>
        static VC880Reading()
        {
            Dictionary<int, VC880ReadingMeasurementMappingDetail> result = new Dictionary<int, VC880ReadingMeasurementMappingDetail>();

            // Function values are the VC880_FUNCTION keys from GetFunction, not the display names
            // held in the function_ constants.
            result.Add(1, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_AC_DC_V", Unit = "V", Mode = "-", Range = "4 / 40 / 400 / 1000", UnitOfSubValue = subValueUnit_kHz });
            result.Add(2, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_AC_DC_V", Unit = "V", Mode = "Δ", Range = "4 / 40 / 400 / 1000", UnitOfSubValue = "Δ Value" });
            result.Add(3, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_ACV", Unit = "V", Mode = "-", Range = "4 / 40 / 400 / 1000", UnitOfSubValue = subValueUnit_kHz });
            result.Add(4, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_ACV", Unit = "V", Mode = "Δ", Range = "4 / 40 / 400 / 1000", UnitOfSubValue = "Δ Value" });
            result.Add(5, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_DCV", Unit = "V", Mode = "-", Range = "4 / 40 / 400 / 1000", UnitOfSubValue = "-" });
            result.Add(6, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_DCV", Unit = "V", Mode = "Δ", Range = "4 / 40 / 400 / 1000", UnitOfSubValue = "Δ Value" });
            result.Add(7, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_DCV", Unit = "mV", Mode = "-", Range = "400", UnitOfSubValue = "-" });
            result.Add(8, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_DCV", Unit = "mV", Mode = "Δ", Range = "400", UnitOfSubValue = "Δ Value" });
            result.Add(9, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_ACA", Unit = "μA", Mode = "-", Range = "400 / 4000", UnitOfSubValue = subValueUnit_kHz });
            result.Add(10, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_ACA", Unit = "A", Mode = "-", Range = "10", UnitOfSubValue = subValueUnit_kHz });
            result.Add(11, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_ACA", Unit = "mA", Mode = "-", Range = "40 / 400", UnitOfSubValue = subValueUnit_kHz });
            result.Add(12, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_ACA", Unit = "μA", Mode = "Δ", Range = "400 / 4000", UnitOfSubValue = "Δ Value" });
            result.Add(13, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_ACA", Unit = "A", Mode = "Δ", Range = "10", UnitOfSubValue = "Δ Value" });
            result.Add(14, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_ACA", Unit = "mA", Mode = "Δ", Range = "40 / 400", UnitOfSubValue = "Δ Value" });
            result.Add(15, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_CONTINUITY", Unit = "Ω", Mode = "-", Range = "400", UnitOfSubValue = "-" });
            result.Add(16, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_DIODE", Unit = "V", Mode = "-", Range = "4", UnitOfSubValue = "-" });
            result.Add(17, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_DUTY_CYCLE", Unit = "%", Mode = "-", Range = "100", UnitOfSubValue = "-" });
            result.Add(18, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_DCA", Unit = "μA", Mode = "-", Range = "400 / 4000", UnitOfSubValue = "-" });
            result.Add(19, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_DCA", Unit = "A", Mode = "-", Range = "10", UnitOfSubValue = "-" });
            result.Add(20, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_DCA", Unit = "mA", Mode = "-", Range = "40 / 400", UnitOfSubValue = "-" });
            result.Add(21, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_DCA", Unit = "μA", Mode = "Δ", Range = "400 / 4000", UnitOfSubValue = "Δ Value" });
            result.Add(22, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_DCA", Unit = "A", Mode = "Δ", Range = "10", UnitOfSubValue = "Δ Value" });
            result.Add(23, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_DCA", Unit = "mA", Mode = "Δ", Range = "40 / 400", UnitOfSubValue = "Δ Value" });
            result.Add(24, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_CAPACITY", Unit = "μF", Mode = "-", Range = "4 / 40 / 400 / 4000", UnitOfSubValue = "-" });
            result.Add(25, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_CAPACITY", Unit = "mF", Mode = "-", Range = "40", UnitOfSubValue = "-" });
            result.Add(26, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_CAPACITY", Unit = "nF", Mode = "-", Range = "40 / 400", UnitOfSubValue = "-" });
            result.Add(27, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_CAPACITY", Unit = "μF", Mode = "Δ", Range = "4 / 40 / 400 / 4000", UnitOfSubValue = "Δ Value" });
            result.Add(28, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_CAPACITY", Unit = "mF", Mode = "Δ", Range = "40", UnitOfSubValue = "Δ Value" });
            result.Add(29, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_CAPACITY", Unit = "nF", Mode = "Δ", Range = "40 / 400", UnitOfSubValue = "Δ Value" });
            result.Add(30, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_FREQ", Unit = "Hz", Mode = "-", Range = "40 / 400", UnitOfSubValue = "-" });
            result.Add(31, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_FREQ", Unit = subValueUnit_kHz, Mode = "-", Range = "4 / 40 / 400", UnitOfSubValue = "-" });
            result.Add(32, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_FREQ", Unit = "MHz", Mode = "-", Range = "4 / 40 / 400", UnitOfSubValue = "-" });
            result.Add(33, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_IMPEDANCE", Unit = "Ω", Mode = "-", Range = "400", UnitOfSubValue = "-" });
            result.Add(34, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_IMPEDANCE", Unit = "kΩ", Mode = "-", Range = "4 / 40 / 400", UnitOfSubValue = "-" });
            result.Add(35, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_IMPEDANCE", Unit = "MΩ", Mode = "-", Range = "4 / 40", UnitOfSubValue = "-" });
            // Temperature units here use the degree sign, while GetUnit offers the ˚ character.
            // ConvertLabelToMeasurementMappingDetail converts between the two before a dictionary
            // lookup.
            result.Add(36, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_TEMPERATURE", Unit = "°C", Mode = "-", Range = "°C", UnitOfSubValue = "-" });
            result.Add(37, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_TEMPERATURE", Unit = "°F", Mode = "-", Range = "°F", UnitOfSubValue = "-" });
            result.Add(38, new VC880ReadingMeasurementMappingDetail() { Function = "VC880_FUNCTION_ACV_LOW_PASS", Unit = "V", Mode = "-", Range = "1000", UnitOfSubValue = subValueUnit_kHz });

            VC880Reading._MeasurementMapping = result;
        }

        public byte[] Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Copies bytes 4 to 23 into a 20-byte buffer and decodes it as ASCII. The message needs at
        /// least 24 bytes, or the loop throws IndexOutOfRangeException. Encoding.ASCII turns any
        /// byte above 0x7F into '?' and keeps zero bytes as '\0' characters, so padding stays
        /// inside the ID string.
        /// </summary>
        public void SetDeviceID(byte[] message)
        {
            byte[] id = new byte[20];

            for (int i = 0; i < 20; i++)
            {
                id[i] = message[i + 4];
            }

            string str = Encoding.ASCII.GetString(id);
            _deviceID = str;
        }

        /// <summary>
        /// Decodes one live message, which needs at least 37 bytes because the status bytes run to
        /// index 36. The order matters. SetStatus must refresh Rel_flag before the mode decoder
        /// reads it to choose a Δ code. SetReadingValue must fill Value2 before SetCompMaxAndMin
        /// copies it into the comparison limits.
        /// </summary>
        public void SetLiveData(byte[] message)
        {
            SetStatus(message);
            SetDeviceMode_And_Unit_And_Range(message);
            SetReadingValue(message);
            SetCompMaxAndMin();
        }

        /// <summary>
        /// Byte 4 selects the function, byte 5 gives the range as an ASCII digit ('0' is 0x30), and
        /// rel_flag selects the Δ variant where one exists. Results leave through the ref
        /// parameters, so any value the switch does not assign keeps what the caller passed in.
        /// Example: byte 4 = 0x05, byte 5 = 0x32 and rel_flag false give measurement 3 and range
        /// 400. GetDisplayUnit(3) then gives unit V, function ACV, mode "-" and sub unit kHz.
        /// </summary>
        private void SetDeviceMode_And_Unit_And_Range(byte[] msg, ref int measurement, ref double range, ref string function, ref string unit1, ref string unit2, ref string mode, ref bool rel_flag)
        {
            switch (msg[4])
            {
                // Temperature reads no range byte: °C gets a fixed range of 1000 and °F a fixed
                // 1832. Both have four digits, so readings format with one decimal.
                case 0x0a:
                    {
                        measurement = 36;
                        range = 1000;
                        break;
                    }
                case 0x0b:
                    {
                        measurement = 37;
                        range = 1832;
                        break;
                    }
                // Function bytes 0x00, 0x01 and 0x05 share one volt range table: '0' to '3' give
                // 4, 40, 400 and 1000. Any other digit keeps the incoming range.
                case 0x00:
                    {
                        if (rel_flag)
                        {
                            measurement = 6;
                        }
                        else
                        {
                            measurement = 5;
                        }

                        if (msg[5] == 0x30)
                        {
                            range = 4;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 40;
                        }
                        else if (msg[5] == 0x32)
                        {
                            range = 400;
                        }
                        else if (msg[5] == 0x33)
                        {
                            range = 1000;
                        }

                        break;
                    }
                case 0x05:
                    {
                        if (rel_flag)
                        {
                            measurement = 4;
                        }
                        else
                        {
                            measurement = 3;
                        }

                        if (msg[5] == 0x30)
                        {
                            range = 4;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 40;
                        }
                        else if (msg[5] == 0x32)
                        {
                            range = 400;
                        }
                        else if (msg[5] == 0x33)
                        {
                            range = 1000;
                        }

                        break;
                    }
                // mV DC has a single range, so only '0' sets it, to 400. The rel test here is
                // inverted in form only and still maps rel to the Δ code 8.
                case 0x02:
                    {
                        if (rel_flag == false)
                        {
                            measurement = 7;
                        }
                        else
                        {
                            measurement = 8;
                        }

                        if (msg[5] == 0x30)
                        {
                            range = 400;
                        }

                        break;
                    }
                // Impedance has no Δ variant, so rel_flag is ignored and the digit chooses both
                // unit and range. '0' is Ω at 400, '1' to '3' are kΩ at 4, 40 and 400, and '4' and
                // '5' are MΩ at 4 and 40. Any other digit leaves both the measurement and the
                // range unchanged.
                case 0x06:
                    {
                        if (msg[5] == 0x30)
                        {
                            measurement = 33;
                            range = 400;
                        }
                        else if (msg[5] == 0x31)
                        {
                            measurement = 34;
                            range = 4;
                        }
                        else if (msg[5] == 0x32)
                        {
                            range = 40;
                            measurement = 34;
                        }
                        else if (msg[5] == 0x33)
                        {
                            range = 400;
                            measurement = 34;
                        }
                        else if (msg[5] == 0x34)
                        {
                            range = 4;
                            measurement = 35;
                        }
                        else if (msg[5] == 0x35)
                        {
                            range = 40;
                            measurement = 35;
                        }

                        break;
                    }
                // Capacity: '0' and '1' are nF at 40 and 400 (code 26, or 29 with rel). '2' to '5'
                // are μF at 4, 40, 400 and 4000 (24 or 27). '6' is mF at 40 (25 or 28). Example:
                // '5' with rel set gives measurement 27 and range 4000.
                case 0x09:
                    {
                        if (msg[5] == 0x30)
                        {
                            range = 40;
                            if (rel_flag == false)
                            {
                                measurement = 26;
                            }
                            else
                            {
                                measurement = 29;
                            }
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 400;
                            if (rel_flag == false)
                            {
                                measurement = 26;
                            }
                            else
                            {
                                measurement = 29;
                            }
                        }
                        else if (msg[5] == 0x32)
                        {
                            range = 4;
                            if (rel_flag == false)
                            {
                                measurement = 24;
                            }
                            else
                            {
                                measurement = 27;
                            }
                        }
                        else if (msg[5] == 0x33)
                        {
                            range = 40;
                            if (rel_flag == false)
                            {
                                measurement = 24;
                            }
                            else
                            {
                                measurement = 27;
                            }
                        }
                        else if (msg[5] == 0x34)
                        {
                            range = 400;
                            if (rel_flag == false)
                            {
                                measurement = 24;
                            }
                            else
                            {
                                measurement = 27;
                            }
                        }
                        else if (msg[5] == 0x35)
                        {
                            range = 4000;
                            if (rel_flag == false)
                            {
                                measurement = 24;
                            }
                            else
                            {
                                measurement = 27;
                            }
                        }
                        else if (msg[5] == 0x36)
                        {
                            range = 40;
                            if (rel_flag == false)
                            {
                                measurement = 25;
                            }
                            else
                            {
                                measurement = 28;
                            }
                        }
                        break;
                    }
                // Current functions come in groups of three. 0x0c, 0x0e and 0x10 are DC μA, mA and
                // A (codes 18, 20, 19; Δ 21, 23, 22). 0x0d, 0x0f and 0x11 are the AC ones (9, 11,
                // 10; Δ 12, 14, 13).
                case 0x0c:
                    {
                        if (rel_flag == false)
                        {
                            measurement = 18;
                        }
                        else
                        {
                            measurement = 21;
                        }

                        if (msg[5] == 0x30)
                        {
                            range = 400;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 4000;
                        }

                        break;
                    }
                case 0x0e:
                    {
                        if (rel_flag == false)
                        {
                            measurement = 20;
                        }
                        else
                        {
                            measurement = 23;
                        }

                        if (msg[5] == 0x30)
                        {
                            range = 40;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 400;
                        }

                        break;
                    }
                // The A functions have one range, so only digit '0' sets it, to 10.
                case 0x10:
                    {
                        if (rel_flag == false)
                        {
                            measurement = 19;
                        }
                        else
                        {
                            measurement = 22;
                        }

                        if (msg[5] == 0x30)
                        {
                            range = 10;
                        }

                        break;
                    }
                case 0x0d:
                    {
                        if (rel_flag == false)
                        {
                            measurement = 9;
                        }
                        else
                        {
                            measurement = 12;
                        }

                        if (msg[5] == 0x30)
                        {
                            range = 400;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 4000;
                        }

                        break;
                    }
                case 0x0f:
                    {
                        if (rel_flag == false)
                        {
                            measurement = 11;
                        }
                        else
                        {
                            measurement = 14;
                        }

                        if (msg[5] == 0x30)
                        {
                            range = 40;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 400;
                        }

                        break;
                    }
                case 0x11:
                    {
                        if (rel_flag == false)
                        {
                            measurement = 10;
                        }
                        else
                        {
                            measurement = 13;
                        }

                        if (msg[5] == 0x30)
                        {
                            range = 10;
                        }

                        break;
                    }
                // Frequency has no Δ variant. '0' and '1' are Hz at 40 and 400, '2' to '4' are kHz
                // at 4, 40 and 400, and '5' to '7' are MHz at the same three ranges.
                case 0x03:
                    {
                        if (msg[5] == 0x30)
                        {
                            range = 40;
                            measurement = 30;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 400;
                            measurement = 30;
                        }
                        else if (msg[5] == 0x32)
                        {
                            range = 4;
                            measurement = 31;
                        }
                        else if (msg[5] == 0x33)
                        {
                            range = 40;
                            measurement = 31;
                        }
                        else if (msg[5] == 0x34)
                        {
                            range = 400;
                            measurement = 31;
                        }
                        else if (msg[5] == 0x35)
                        {
                            range = 4;
                            measurement = 32;
                        }
                        else if (msg[5] == 0x36)
                        {
                            range = 40;
                            measurement = 32;
                        }
                        else if (msg[5] == 0x37)
                        {
                            range = 400;
                            measurement = 32;
                        }

                        break;
                    }
                // ACV low-pass, duty cycle, diode and continuity each have a fixed range and no Δ
                // variant, so byte 5 and rel_flag are not read.
                case 0x12:
                    {
                        range = 1000;
                        measurement = 38;
                        break;
                    }
                case 0x04:
                    {
                        range = 100;
                        measurement = 17;
                        break;
                    }
                case 0x01:
                    {
                        if (rel_flag == false)
                        {
                            measurement = 1;
                        }
                        else
                        {
                            measurement = 2;
                        }

                        if (msg[5] == 0x30)
                        {
                            range = 4;
                        }
                        else if (msg[5] == 0x31)
                        {
                            range = 40;
                        }
                        else if (msg[5] == 0x32)
                        {
                            range = 400;
                        }
                        else if (msg[5] == 0x33)
                        {
                            range = 1000;
                        }

                        break;
                    }
                case 0x07:
                    {
                        range = 4;
                        measurement = 16;
                        break;
                    }
                case 0x08:
                    {
                        range = 400;
                        measurement = 15;
                        break;
                    }
            }

            // GetDisplayUnit returns four semicolon-separated fields: unit, function, mode and
            // sub-value unit. For a code outside 1 to 38 it returns an empty string, Split then
            // yields one element, and reading split[1] throws IndexOutOfRangeException. That
            // happens when the function byte matches no case and the incoming measurement was not
            // already a valid code.
            string[] split = GetDisplayUnit(measurement).Split(";".ToCharArray());
            unit1 = split[0];
            function = split[1];
            mode = split[2];
            unit2 = split[3];
        }

        /// <summary>
        /// Live path. Passes the instance fields by ref so the decode writes straight into them,
        /// and supplies Rel_flag as SetStatus has just set it.
        /// </summary>
        private void SetDeviceMode_And_Unit_And_Range(byte[] msg)
        {
            SetDeviceMode_And_Unit_And_Range(msg, ref _measurement, ref _range, ref _function, ref _unit1, ref _unit2, ref _mode, ref Rel_flag);
        }

        /// <summary>
        /// Slices four fixed fields: three 7-byte readings at bytes 6–12, 13–19 and 20–26, and a
        /// 3-byte one at 27–29. The message needs at least 30 bytes. Each slice is decoded as ASCII
        /// with no parsing.
        /// </summary>
        private void SetReadingValue(byte[] msg)
        {
            byte[] reading1 = new byte[] { msg[06], msg[07], msg[08], msg[09], msg[10], msg[11], msg[12] };
            byte[] reading2 = new byte[] { msg[13], msg[14], msg[15], msg[16], msg[17], msg[18], msg[19] };
            byte[] reading3 = new byte[] { msg[20], msg[21], msg[22], msg[23], msg[24], msg[25], msg[26] };
            byte[] reading4 = new byte[] { msg[27], msg[28], msg[29] };

            _value1 = GetValue(reading1);
            _Value2 = GetValue(reading2);
            _value3 = GetValue(reading3);
            _value4 = GetValue(reading4);
        }

        /// <summary>
        /// Sets the flag to whether the given bit of the byte is 1, counting from the least
        /// significant bit. Example: 0x05 has bits 0 and 2 set, so positions 0 and 2 give true and
        /// positions 1 and 3 give false.
        /// </summary>
        private void SetFlagData(byte msg, int position, ref bool flag)
        {
            if ((msg & (0x01 << position)) != 0)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
        }

        /// <summary>
        /// Reads bytes 30 to 36. Byte 30 holds the compare max/min bits and two sign bits. Byte 31
        /// holds rel, avg, min and max. Byte 32 holds hold, manual range and two overload bits.
        /// Byte 33 holds auto power, warning, light and low battery. Byte 34 holds the comparison
        /// bits and the misplug warning. Byte 35 holds memory, bar polarity, clear and shift. Byte
        /// 36 holds six display and beep bits.
        /// </summary>
        private void SetStatus(byte[] msg)
        {
            SetFlagData(msg[30], 0, ref COMP_Max_flag);
            SetFlagData(msg[30], 1, ref COMP_Min_flag);
            SetFlagData(msg[31], 3, ref Max_flag);
            SetFlagData(msg[30], 2, ref Sign1_flag);
            SetFlagData(msg[30], 3, ref Sign2_flag);
            SetFlagData(msg[31], 0, ref Rel_flag);
            SetFlagData(msg[31], 1, ref Avg_flag);
            SetFlagData(msg[31], 2, ref Min_flag);
            SetFlagData(msg[32], 0, ref Hold_flag);
            SetFlagData(msg[32], 1, ref Manu_flag);
            SetFlagData(msg[32], 2, ref Ol1_flag);
            SetFlagData(msg[32], 3, ref Ol2_flag);
            SetFlagData(msg[33], 0, ref Auto_power_flag);
            SetFlagData(msg[33], 1, ref Warning_flag);
            SetFlagData(msg[33], 2, ref Light_flag);
            SetFlagData(msg[33], 3, ref Low_batt_flag);
            SetFlagData(msg[34], 0, ref _is_outer_selection_flag);
            SetFlagData(msg[34], 1, ref _pass_flag);
            SetFlagData(msg[34], 2, ref _comp_flag);
            SetFlagData(msg[34], 3, ref Misplug_warn_flag);
            SetFlagData(msg[35], 0, ref Mem_flag);
            SetFlagData(msg[35], 1, ref Bar_pol_flag);
            SetFlagData(msg[35], 2, ref Clr_flag);
            SetFlagData(msg[35], 3, ref Shift_flag);
            SetFlagData(msg[36], 0, ref Double_disp_en_flag);
            SetFlagData(msg[36], 1, ref Setup_flag);
            SetFlagData(msg[36], 2, ref Bar_ol_flag);
            SetFlagData(msg[36], 3, ref Bar_disp_en_flag);
            SetFlagData(msg[36], 4, ref Pass_beep_enable);
            SetFlagData(msg[36], 5, ref Ng_beep_enable);
        }

        /// <summary>
        /// Copies the secondary reading into a limit only while the matching flag is set. With both
        /// flags clear, the previous limits stay. With both set, Value2 goes into both limits.
        /// </summary>
        private void SetCompMaxAndMin()
        {
            if (COMP_Max_flag)
            {
                this.CompMode_Max = this.Value2;
            }

            if (COMP_Min_flag)
            {
                this.CompMode_Min = this.Value2;
            }
        }

        /// <summary>
        /// Decodes a comparison-settings message, which needs at least 21 bytes. Bytes 6–12 become
        /// the max limit and bytes 13–19 the min limit, both as ASCII text. Byte 20 equal to 0x01
        /// selects outer; any other value selects inner. CompDataJustSet then turns true and stays
        /// true until set false through its property.
        /// </summary>
        public void SetCompData(byte[] msg)
        {
            byte[] array = new byte[] { msg[06], msg[07], msg[08], msg[09], msg[10], msg[11], msg[12] };
            this._compMode_Max = GetValue(array);

            byte[] array2 = new byte[] { msg[13], msg[14], msg[15], msg[16], msg[17], msg[18], msg[19] };
            this._compMode_Min = GetValue(array2);


            if (msg[20] == 0x01)
            {
                this._is_outer_selection_flag = true;
            }
            else
            {
                this._is_outer_selection_flag = false;
            }

            this._compDataJustSet = true;
        }

        /// <summary>
        /// Decodes one logged reading without comparison and appends a row to the no-comparison
        /// table. Every decode result goes into locals, so the live fields and flags of the
        /// instance stay as they were.
        /// </summary>
        public void SetNOCOMP_Data_Transfer(byte[] msg)
        {
            string measurementDisplay = "";
            string valueDisplay = "";
            string modeDisplay = "";
            string unit2Display = "";
            double range = 0;

            string unit1 = "";

            int mm = 0;
            // rel is false, so the decoder never picks a Δ code here. mm starts at 0, so an
            // unknown function byte leads to the split exception in the decoder.
            bool rel = false;

            // The locals are passed in a different order than the parameter names.
            // measurementDisplay receives the function name, modeDisplay the unit, unit2Display
            // the sub-value unit and unit1 the mode. The row then fills the Mode, Value, Unit,
            // Range and Sub Mode columns in that order.
            SetDeviceMode_And_Unit_And_Range(msg, ref mm, ref range, ref measurementDisplay, ref modeDisplay, ref unit2Display, ref unit1, ref rel);

            byte[] array = new byte[] { msg[06], msg[07], msg[08], msg[09], msg[10], msg[11], msg[12] };
            valueDisplay = GetValue(array);

            double value2Double = DMSShare.Util.GeneralHelper.ToDouble(valueDisplay, 65537);
            valueDisplay = value2Double.ToString();


            // The columns are added by name only, so they are string columns and the range double
            // is stored as its text. With fewer than five columns, Rows.Add throws
            // ArgumentException.
            this._logDataNoCOMP.Rows.Add(new object[] { measurementDisplay, valueDisplay, modeDisplay, range, unit1 });
            Console.WriteLine("No log write data: " + this._logDataNoCOMP.Rows.Count);
        }

        /// <summary>
        /// Decodes one logged comparison record, which needs at least 28 bytes: reading at bytes
        /// 6–12, high limit at 13–19, low limit at 20–26 and judge mode at byte 27. The verdict is
        /// recomputed from the parsed numbers instead of read from a device flag. Live fields stay
        /// untouched, because the decoder writes only to locals.
        /// </summary>
        public void SetCOMP_Data_Transfer(byte[] msg)
        {
            string measurementDisplay = "";
            string modeDisplay = "";
            string unit2Display = "";
            double range = 0;

            string unit1 = "";

            int mm = 0;
            bool rel = false;

            SetDeviceMode_And_Unit_And_Range(msg, ref mm, ref range, ref measurementDisplay, ref modeDisplay, ref unit2Display, ref unit1, ref rel);

            byte[] readingMsg = new byte[] { msg[06], msg[07], msg[08], msg[09], msg[10], msg[11], msg[12] };
            string readingString = GetValue(readingMsg);
            double readingValue = DMSShare.Util.GeneralHelper.ToDouble(readingString, 65537);


            byte[] highMsg = new byte[] { msg[13], msg[14], msg[15], msg[16], msg[17], msg[18], msg[19] };
            byte[] lowMsg = new byte[] { msg[20], msg[21], msg[22], msg[23], msg[24], msg[25], msg[26] };
            double highValue = DMSShare.Util.GeneralHelper.ToDouble(GetValue(highMsg), 65537);
            double lowValue = DMSShare.Util.GeneralHelper.ToDouble(GetValue(lowMsg), 65537);


            byte outerFlag = msg[27];
            string judgeMode = "";
            string judgeResult = "";

            // Inner passes when low <= reading <= high, bounds included. Outer passes when the
            // reading lies strictly outside. For low 1 and high 5, a reading of 5 passes inner and
            // fails outer, and a reading of 6 fails inner and passes outer. Any judge byte other
            // than 0x00 or 0x01 records Unknown for both mode and result.
            if (outerFlag == 0x00)
            { //inner
                judgeMode = "Inner";
                if (readingValue >= lowValue && readingValue <= highValue)
                {
                    judgeResult = "Pass";
                }
                else
                {
                    judgeResult = "Fail";
                }
            }
            else if (outerFlag == 0x01)
            { //outer
                judgeMode = "Outer";
                if (readingValue < lowValue || readingValue > highValue)
                {
                    judgeResult = "Pass";
                }
                else
                {
                    judgeResult = "Fail";
                }
            }
            else
            {
                judgeMode = "Unknown";
                judgeResult = "Unknown";
            }

            // Seven values, matching the seven columns built by ClearLogDataComp. The limits are
            // written as "low / high", for example "1 / 5", using each double's default text.
            this._logDataCOMP.Rows.Add(new object[] { measurementDisplay, readingValue, modeDisplay, range, (lowValue + " / " + highValue), judgeMode, judgeResult });
        }

        /// <summary>
        /// Stores byte 4 of a result message. A message shorter than 7 bytes is ignored and the
        /// previous ResultValue stays.
        /// </summary>
        public void SetResultData(byte[] msg)
        {
            if (msg.Length < 7)
            {
                return;
            }
            ResultValue = msg[4];
        }

        /// <summary>
        /// Removes rows only and keeps the columns. ClearLogDataNoComp also rebuilds the columns.
        /// </summary>
        public void ClearLogNoCompData()
        {
            _logDataNoCOMP.Clear();
        }

        /// <summary>
        /// Removes rows only and keeps the columns. ClearLogDataComp also rebuilds the columns.
        /// </summary>
        public void ClearLogCompData()
        {
            _logDataCOMP.Clear();
        }

        /// <summary>
        /// Returns Manual while Manu_flag, byte 32 bit 1 of the last live message, is set, and Auto
        /// otherwise, including before any message.
        /// </summary>
        public string GetRangeSelectionName()
        {
            if (Manu_flag)
            {
                return range_manual;
            }
            return range_auto;
        }

        public string GetFormattedDisplayReading1()
        {
            try
            {
                double value = DMSShare.Util.GeneralHelper.ToDouble(Value1, 65537);
                if (value != 65537)
                {
                    return ConvertToFormattedDisplayReading1(value, this._mode, this.Range.ToString());
                }
                else
                {
                    return Value1;
                }
            }
            catch (Exception)
            {
                return Value1;
            }
        }

        /// <summary>
        /// Picks the decimal places from the number of characters in range, so the output keeps
        /// five digits. "4" gives 0.0000, "40" gives 00.000, "400" gives 000.00, and "1000" or
        /// "4000" give 0000.0. Example: 3.14159 with range "4" gives "3.1416", and 12.5 with range
        /// "400" gives "012.50". A range of any other length falls back to Convert.ToString.
        /// String.Format uses the current culture, so the decimal separator follows it.
        /// </summary>
        public static string ConvertToFormattedDisplayReading1(double value, string mode, string range)
        {
            string formattedDecimalReading1 = "";

            // A mode equal to the Temperature name always gets four integer digits and one
            // decimal, whatever the range.
            if (mode == VC880Reading.function_Temperature)
            {
                formattedDecimalReading1 = String.Format("{0:0000.0}", value);
                return formattedDecimalReading1;
            }

            int lengthOfRange = range.ToString().Length;

            if (lengthOfRange == 1)
            {
                formattedDecimalReading1 = String.Format("{0:0.0000}", value);
            }
            else if (lengthOfRange == 2)
            {
                formattedDecimalReading1 = String.Format("{0:00.000}", value);
            }
            else if (lengthOfRange == 3)
            {
                formattedDecimalReading1 = String.Format("{0:000.00}", value);
            }
            else if (lengthOfRange == 4)
            {
                formattedDecimalReading1 = String.Format("{0:0000.0}", value);
            }
            else
            {
                formattedDecimalReading1 = Convert.ToString(value);
            }

            return formattedDecimalReading1;
        }

        public string GetFormattedDisplayReading2()
        {
            try
            {
                if (Value2.Trim() == "")
                {
                    return "";
                }

                double value = DMSShare.Util.GeneralHelper.ToDouble(Value2);
                return ConvertToFormattedDisplayReading2(value, this._mode, this.Range.ToString(), this._function, this._comp_flag, this.Rel_flag);
            }
            catch (Exception)
            {
                return Value2;
            }
        }

        /// <summary>
        /// Formats the secondary reading. The decimal places depend on the function and on whether
        /// comparison or relative mode is active.
        /// </summary>
        public static string ConvertToFormattedDisplayReading2(double value, string mode, string range, string function, bool isCOMPMode, bool isRel)
        {
            string EMPTY = "-";

            // Exactly 65537 is shown as "-" instead of a number.
            if (value == 65537)
            {
                return EMPTY;
            }

            String formattedDecimalReading2;

            if (mode == function_Temperature)
            {
                formattedDecimalReading2 = String.Format("{0:0000.0}", value);
                return formattedDecimalReading2;
            }

            // Outside comparison and relative modes, the AC+DC V, ACV and ACV Low-pass functions
            // use a fixed two-decimal pattern whatever the range; for example, 50 gives "50.00".
            // All other cases fall through to the same range-length rule as reading 1.
            if (isCOMPMode == false && isRel == false)
            {
                if (function == function_AC_PLUS_DCV || function == function_ACV || function == function_ACV_Low_Pass)
                {
                    formattedDecimalReading2 = String.Format("{0:00.00}", value);
                    return formattedDecimalReading2;
                }
            }

            int lengthOfRange = range.ToString().Length;

            if (lengthOfRange == 1)
            {
                formattedDecimalReading2 = String.Format("{0:0.0000}", value);
            }
            else if (lengthOfRange == 2)
            {
                formattedDecimalReading2 = String.Format("{0:00.000}", value);
            }
            else if (lengthOfRange == 3)
            {
                formattedDecimalReading2 = String.Format("{0:000.00}", value);
            }
            else if (lengthOfRange == 4)
            {
                formattedDecimalReading2 = String.Format("{0:0000.0}", value);
            }
            else
            {
                formattedDecimalReading2 = Convert.ToString(value);
            }

            return formattedDecimalReading2;
        }


        /// <summary>
        /// Value3 is a string, which does not implement IFormattable, so String.Format skips the
        /// 0000 pattern and returns the text as it is. A null Value3 becomes an empty string.
        /// </summary>
        public string GetFormattedDisplayReading3()
        {
            return String.Format("{0:0000}", Value3);
        }

        /// <summary>
        /// Returns the three raw ASCII characters unchanged.
        /// </summary>
        public string GetFormattedDisplayReading4()
        {
            return Value4;
        }

        /// <summary>
        /// Checks max, then min, then average. A max flag from either the plain or the comparison
        /// bit wins even when min or avg is also set. With no flag set, it returns an empty string.
        /// </summary>
        public string GetMaxMinAvgName()
        {
            if (Max_flag || COMP_Max_flag)
            {
                return "MAX";
            }

            if (Min_flag || COMP_Min_flag)
            {
                return "MIN";
            }

            if (Avg_flag)
            {
                return "AVG";
            }

            return "";
        }

        public string GetRange()
        {
            return ConvertToFormattedRange((double)Range, this._function, this.Unit1);
        }

        /// <summary>
        /// Returns the range in Convert.ToString's default form for the current culture; for
        /// example, 1832 gives "1832" and 4 gives "4". The function and unit arguments do not
        /// affect the result.
        /// </summary>
        public static string ConvertToFormattedRange(double range, string function, string unit)
        {

            try
            {
                return Convert.ToString(range);
            }
            catch (Exception)
            {
                return "";
            }

        }

        /// <summary>
        /// Reflects the device's own pass bit from the last live message, not the verdict
        /// SetCOMP_Data_Transfer computes. A clear bit, including the state before any message,
        /// reads as Fail.
        /// </summary>
        public string GetCompareResult()
        {
            if (_pass_flag)
            {
                return "Pass";
            }
            else
            {
                return "Fail";
            }
        }

        /// <summary>
        /// Plain ASCII decode with no trimming. Bytes above 0x7F become '?' and zero bytes stay as
        /// '\0' characters.
        /// </summary>
        private string GetValue(byte[] reading)
        {
            return Encoding.ASCII.GetString(reading);
        }

        /// <summary>
        /// Clears the rows and rebuilds the seven string columns in the same order as the values
        /// SetCOMP_Data_Transfer adds. Changing one order without the other puts values under the
        /// wrong headers.
        /// </summary>
        public void ClearLogDataComp()
        {
            _logDataCOMP.Clear();

            _logDataCOMP.Columns.Clear();
            _logDataCOMP.Columns.Add("Mode");
            _logDataCOMP.Columns.Add("Value");
            _logDataCOMP.Columns.Add("Unit");
            _logDataCOMP.Columns.Add("Range");
            _logDataCOMP.Columns.Add("Min/Max Value");
            _logDataCOMP.Columns.Add("Judge Mode");
            _logDataCOMP.Columns.Add("Judge Result");
        }

        /// <summary>
        /// Rebuilds the five string columns in the order SetNOCOMP_Data_Transfer writes its values.
        /// The rows are emptied before the columns are dropped, which leaves an empty table with
        /// the new schema.
        /// </summary>
        public void ClearLogDataNoComp()
        {
            _logDataNoCOMP.Clear();
            _logDataNoCOMP.Rows.Clear();

            _logDataNoCOMP.Columns.Clear();
            _logDataNoCOMP.Columns.Add("Mode");
            _logDataNoCOMP.Columns.Add("Value");
            _logDataNoCOMP.Columns.Add("Unit");
            _logDataNoCOMP.Columns.Add("Range");
            _logDataNoCOMP.Columns.Add("Sub Mode");
        }

        /// <summary>
        /// Joins the parts with semicolons and an empty field between mode and sub-value unit.
        /// Example: ("V", "ACV", "-", "kHz") gives "V;ACV;-;;kHz", which has five fields where
        /// GetDisplayUnit strings have four.
        /// </summary>
        private static string ToDisplayUnitString(string unit, string function, string mode, string subValueUnit)
        {
            return (unit + ";" + function + ";" + mode + ";;" + subValueUnit);
        }

        /// <summary>
        /// Maps a code to "unit;function;mode;sub-value unit", with "-" for no mode or no sub value
        /// and "Δ" for relative readings. The entries match MeasurementMapping but use display
        /// function names such as ACV instead of the VC880_FUNCTION keys. Codes outside 1 to 38,
        /// including the initial -1, return an empty string.
        /// </summary>
        public static string GetDisplayUnit(int measurement)
        {
            string result = "";

            switch (measurement)
            {
                case 1:
                    {
                        result = "V;AC+DC V;-;kHz";
                        break;
                    }
                case 2:
                    {
                        result = "V;AC+DC V;Δ;Δ Value";
                        break;
                    }
                case 3:
                    {
                        result = "V;ACV;-;kHz";
                        break;
                    }
                case 4:
                    {
                        result = "V;ACV;Δ;Δ Value";
                        break;
                    }
                case 5:
                    {
                        result = "V;DCV;-;-";
                        break;
                    }
                case 6:
                    {
                        result = "V;DCV;Δ;Δ Value";
                        break;
                    }
                case 7:
                    {
                        result = "mV;DCV;-;-";
                        break;
                    }
                case 8:
                    {
                        result = "mV;DCV;Δ;Δ Value";
                        break;
                    }
                case 9:
                    {
                        result = "μA;ACA;-;kHz";
                        break;
                    }
                case 10:
                    {
                        result = "A;ACA;-;kHz";
                        break;
                    }
                case 11:
                    {
                        result = "mA;ACA;-;kHz";
                        break;
                    }
                case 12:
                    {
                        result = "μA;ACA;Δ;Δ Value";
                        break;
                    }
                case 13:
                    {
                        result = "A;ACA;Δ;Δ Value";
                        break;
                    }
                case 14:
                    {
                        result = "mA;ACA;Δ;Δ Value";
                        break;
                    }
                case 15:
                    {
                        result = "Ω;Continuity;-;-";
                        break;
                    }
                case 16:
                    {
                        result = "V;Diode;-;-";
                        break;
                    }
                case 17:
                    {
                        result = "%;Duty Cycle;-;-";
                        break;
                    }
                case 18:
                    {
                        result = "μA;DCA;-;-";
                        break;
                    }
                case 19:
                    {
                        result = "A;DCA;-;-";
                        break;
                    }
                case 20:
                    {
                        result = "mA;DCA;-;-";
                        break;
                    }
                case 21:
                    {
                        result = "μA;DCA;Δ;Δ Value";
                        break;
                    }
                case 22:
                    {
                        result = "A;DCA;Δ;Δ Value";
                        break;
                    }
                case 23:
                    {
                        result = "mA;DCA;Δ;Δ Value";
                        break;
                    }
                case 24:
                    {
                        result = "μF;Capacity;-;-";
                        break;
                    }
                case 25:
                    {
                        result = "mF;Capacity;-;-";
                        break;
                    }
                case 26:
                    {
                        result = "nF;Capacity;-;-";
                        break;
                    }
                case 27:
                    {
                        result = "μF;Capacity;Δ;Δ Value";
                        break;
                    }
                case 28:
                    {
                        result = "mF;Capacity;Δ;Δ Value";
                        break;
                    }
                case 29:
                    {
                        result = "nF;Capacity;Δ;Δ Value";
                        break;
                    }
                case 30:
                    {
                        result = "Hz;Freq;-;-";
                        break;
                    }
                case 31:
                    {
                        result = "kHz;Freq;-;-";
                        break;
                    }
                case 32:
                    {
                        result = "MHz;Freq;-;-";
                        break;
                    }
                case 33:
                    {
                        result = "Ω;Impedance;-;-";
                        break;
                    }
                case 34:
                    {
                        result = "kΩ;Impedance;-;-";
                        break;
                    }
                case 35:
                    {
                        result = "MΩ;Impedance;-;-";
                        break;
                    }
                case 36:
                    {
                        result = "°C;Temperature;-;-";
                        break;
                    }
                case 37:
                    {
                        result = "°F;Temperature;-;-";
                        break;
                    }
                case 38:
                    {
                        result = "V;ACV Low-pass;-;kHz";
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Linear search of MeasurementMapping in which a null criteria property matches anything.
        /// Example: Function VC880_FUNCTION_ACA, Unit "mA", Mode "Δ" and the rest null gives 14.
        /// Comparisons are exact and case-sensitive, so UI labels must go through
        /// ConvertLabelToMeasurementMappingDetail first. When several entries match, the first one
        /// the dictionary enumerates wins. With no match, the result is -1.
        /// </summary>
        public static int GetMeasurement(VC880ReadingMeasurementMappingDetail criteria)
        {
            foreach (var item in MeasurementMapping)
            {
                if (criteria.Function == null || criteria.Function == item.Value.Function)
                {
                    if (criteria.Unit == null || criteria.Unit == item.Value.Unit)
                    {
                        if (criteria.Mode == null || criteria.Mode == item.Value.Mode)
                        {
                            if (criteria.Range == null || criteria.Range == item.Value.Range)
                            {
                                if (criteria.UnitOfSubValue == null || criteria.UnitOfSubValue == item.Value.UnitOfSubValue)
                                {
                                    return item.Key;
                                }
                            }
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Rewrites UI labels in place into the forms MeasurementMapping stores. The ˚C and ˚F
        /// offered by GetUnit become °C and °F, and the N/A mode from GetMode becomes "-". Every
        /// other value stays as it was.
        /// </summary>
        public static void ConvertLabelToMeasurementMappingDetail(VC880ReadingMeasurementMappingDetail detail)
        {
            if (detail.Unit == "˚C")
            {
                detail.Unit = "°C";
            }
            if (detail.Unit == "˚F")
            {
                detail.Unit = "°F";
            }
            if (detail.Mode == "Δ")
            {
                detail.Mode = "Δ"; //Temporary handle  
            }
            else
            {
                if (detail.Mode == mode_NA)
                {
                    detail.Mode = "-";
                }
            }
        }

        /// <summary>
        /// Returns a new list of the thirteen function keys in a fixed order. These are the same
        /// strings used as Function in MeasurementMapping and as case labels in GetUnit, GetMode
        /// and GetMeasurement.
        /// </summary>
        public static System.Collections.ArrayList GetFunction()
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();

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

        /// <summary>
        /// Lists the units selectable for a function key; an unknown key gives an empty list. The
        /// AC+DC V, ACV, low-pass and diode keys all offer only V. Temperature units use the ˚
        /// character, which GetMeasurement(function, unit, mode) expects and MeasurementMapping
        /// does not.
        /// </summary>
        public static System.Collections.ArrayList GetUnit(string function)
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();

            switch (function)
            {
                case "VC880_FUNCTION_AC_DC_V":
                case "VC880_FUNCTION_ACV":
                case "VC880_FUNCTION_ACV_LOW_PASS":
                case "VC880_FUNCTION_DIODE":
                    {
                        list.Add("V");
                        break;
                    }
                case "VC880_FUNCTION_ACA":
                    {
                        list.Add("μA");
                        list.Add("A");
                        list.Add("mA");
                        break;
                    }
                case "VC880_FUNCTION_CAPACITY":
                    {
                        list.Add("μF");
                        list.Add("mF");
                        list.Add("nF");
                        break;
                    }
                case "VC880_FUNCTION_CONTINUITY":
                    {
                        list.Add("Ω");
                        break;
                    }
                case "VC880_FUNCTION_DCA":
                    {
                        list.Add("μA");
                        list.Add("A");
                        list.Add("mA");
                        break;
                    }
                case "VC880_FUNCTION_DCV":
                    {
                        list.Add("V");
                        list.Add("mV");
                        break;
                    }
                case "VC880_FUNCTION_DUTY_CYCLE":
                    {
                        list.Add("%");
                        break;
                    }
                case "VC880_FUNCTION_FREQ":
                    {
                        list.Add("Hz");
                        list.Add("kHz");
                        list.Add("MHz");
                        break;
                    }
                case "VC880_FUNCTION_IMPEDANCE":
                    {
                        list.Add("Ω");
                        list.Add("kΩ");
                        list.Add("MΩ");
                        break;
                    }
                case "VC880_FUNCTION_TEMPERATURE":
                    {
                        list.Add("˚C");
                        list.Add("˚F");
                        break;
                    }
            }

            return list;
        }

        /// <summary>
        /// Functions that have a relative variant offer N/A and Δ; the others offer N/A only. An
        /// unknown key gives an empty list.
        /// </summary>
        public static System.Collections.ArrayList GetMode(string function)
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();

            switch (function)
            {
                case "VC880_FUNCTION_AC_DC_V":
                case "VC880_FUNCTION_ACA":
                case "VC880_FUNCTION_ACV":
                case "VC880_FUNCTION_CAPACITY":
                case "VC880_FUNCTION_DCA":
                case "VC880_FUNCTION_DCV":
                    {
                        list.Add(mode_NA);
                        list.Add("Δ");
                        break;
                    }
                case "VC880_FUNCTION_ACV_LOW_PASS":
                case "VC880_FUNCTION_CONTINUITY":
                case "VC880_FUNCTION_DIODE":
                case "VC880_FUNCTION_DUTY_CYCLE":
                case "VC880_FUNCTION_FREQ":
                case "VC880_FUNCTION_IMPEDANCE":
                case "VC880_FUNCTION_TEMPERATURE":
                    {
                        list.Add(mode_NA);
                        break;
                    }
            }

            return list;
        }

        /// <summary>
        /// Converts Is_outer_selection_flag to the enum's number as a double: 1 for outer, 0 for
        /// inner.
        /// </summary>
        public double GetCompModeJudgeModeNum()
        {
            double mode = 0;
            if (this.Is_outer_selection_flag == true)
            {
                mode = (double)COMP_MODE_JUDGE_MODE_NUM.OUTER_NUM;
            }
            else
            {
                mode = (double)COMP_MODE_JUDGE_MODE_NUM.INNER_NUM;
            }

            return mode;
        }

        /// <summary>
        /// Converts Pass_flag to the enum's number as a double: 0 for pass, 1 for fail.
        /// </summary>
        public double GetCompModeJudgeResultNum()
        {
            double result = 0;
            if (this.Pass_flag == true)
            {
                result = (double)COMP_MODE_JUDGE_RESULT_NUM.PASS_NUM;
            }
            else
            {
                result = (double)COMP_MODE_JUDGE_RESULT_NUM.FAIL_NUM;
            }

            return result;
        }

        /// <summary>
        /// Inverse of GetCompModeJudgeModeNum, using exact double equality. Any value other than 0
        /// or 1 returns an empty string.
        /// </summary>
        public static string GetCompModeJudgeModeName(double judgeModeNum)
        {
            if (judgeModeNum == (double)COMP_MODE_JUDGE_MODE_NUM.OUTER_NUM)
            {
                return VC880Reading.CompMode_outer;
            }
            else if (judgeModeNum == (double)COMP_MODE_JUDGE_MODE_NUM.INNER_NUM)
            {
                return VC880Reading.CompMode_inner;
            }

            return "";
        }

        /// <summary>
        /// Inverse of GetCompModeJudgeResultNum. Values other than exactly 0 or 1 return an empty
        /// string.
        /// </summary>
        public static string GetCompModeJudgeResultName(double judgeResultNum)
        {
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

        /// <summary>
        /// Maps UI selections straight to a code without using the dictionary. The mode must be N/A
        /// or Δ, and temperature units must be the ˚ forms from GetUnit. Continuity, Diode, Duty
        /// Cycle and ACV Low-pass ignore both unit and mode. Example: DCV with "V" and Δ gives 6,
        /// and with "mV" and N/A gives 7. No match returns 0, where the criteria overload returns
        /// -1.
        /// </summary>
        public static int GetMeasurement(string function, string unit, string mode)
        {
            switch (function)
            {
                // AC+DC V and ACV have a single unit, so only the mode is checked and any unit
                // text is accepted.
                case "VC880_FUNCTION_AC_DC_V":
                    {
                        if (mode == mode_NA)
                        {
                            return 1;
                        }
                        else if (mode == "Δ")
                        {
                            return 2;
                        }
                        break;
                    }
                case "VC880_FUNCTION_ACV":
                    {
                        if (mode == mode_NA)
                        {
                            return 3;
                        }
                        else if (mode == "Δ")
                        {
                            return 4;
                        }
                        break;
                    }
                // Any DCV unit other than mV, including an empty one, is treated as volts. Only
                // the mode then separates code 5 from 6.
                case "VC880_FUNCTION_DCV":
                    {
                        if (unit == "mV")
                        {
                            if (mode == mode_NA)
                            {
                                return 7;
                            }
                            else if (mode == "Δ")
                            {
                                return 8;
                            }
                        }
                        else if (mode == mode_NA)
                        {
                            return 5;
                        }
                        else if (mode == "Δ")
                        {
                            return 6;
                        }
                        break;
                    }
                // ACA and DCA order their codes μA, A, mA, matching the order in which GetUnit
                // lists those units.
                case "VC880_FUNCTION_ACA":
                    {
                        if (unit == "μA")
                        {
                            if (mode == mode_NA)
                            {
                                return 9;
                            }
                            else if (mode == "Δ")
                            {
                                return 12;
                            }
                        }
                        else if (unit == "A")
                        {
                            if (mode == mode_NA)
                            {
                                return 10;
                            }
                            else if (mode == "Δ")
                            {
                                return 13;
                            }
                        }
                        else if (unit == "mA")
                        {
                            if (mode == mode_NA)
                            {
                                return 11;
                            }
                            else if (mode == "Δ")
                            {
                                return 14;
                            }
                        }
                        break;
                    }
                case "VC880_FUNCTION_CONTINUITY":
                    {
                        return 15;
                    }
                case "VC880_FUNCTION_DIODE":
                    {
                        return 16;
                    }
                case "VC880_FUNCTION_DUTY_CYCLE":
                    {
                        return 17;
                    }
                case "VC880_FUNCTION_DCA":
                    {
                        if (unit == "μA")
                        {
                            if (mode == mode_NA)
                            {
                                return 18;
                            }
                            else if (mode == "Δ")
                            {
                                return 21;
                            }
                        }
                        else if (unit == "A")
                        {
                            if (mode == mode_NA)
                            {
                                return 19;
                            }
                            else if (mode == "Δ")
                            {
                                return 22;
                            }
                        }
                        else if (unit == "mA")
                        {
                            if (mode == mode_NA)
                            {
                                return 20;
                            }
                            else if (mode == "Δ")
                            {
                                return 23;
                            }
                        }
                        break;
                    }
                case "VC880_FUNCTION_CAPACITY":
                    {
                        if (unit == "μF")
                        {
                            if (mode == mode_NA)
                            {
                                return 24;
                            }
                            else if (mode == "Δ")
                            {
                                return 27;
                            }
                        }
                        else if (unit == "mF")
                        {
                            if (mode == mode_NA)
                            {
                                return 25;
                            }
                            else if (mode == "Δ")
                            {
                                return 28;
                            }
                        }
                        else if (unit == "nF")
                        {
                            if (mode == mode_NA)
                            {
                                return 26;
                            }
                            else if (mode == "Δ")
                            {
                                return 29;
                            }
                        }
                        break;
                    }
                // Frequency has no Δ variant, so only the unit decides the code, and kHz is
                // matched through the shared subValueUnit_kHz text.
                case "VC880_FUNCTION_FREQ":
                    {
                        if (unit == "Hz")
                        {
                            return 30;
                        }
                        else if (unit == subValueUnit_kHz)
                        {
                            return 31;
                        }
                        else if (unit == "MHz")
                        {
                            return 32;
                        }
                        break;
                    }
                case "VC880_FUNCTION_IMPEDANCE":
                    {
                        if (unit == "Ω")
                        {
                            return 33;
                        }
                        else if (unit == "kΩ")
                        {
                            return 34;
                        }
                        else if (unit == "MΩ")
                        {
                            return 35;
                        }
                        break;
                    }
                // Matches the ˚ forms that GetUnit offers. Passing °C or °F here gives 0, because
                // only those two characters are compared.
                case "VC880_FUNCTION_TEMPERATURE":
                    {
                        if (unit == "˚C")
                        {
                            return 36;
                        }
                        else if (unit == "˚F")
                        {
                            return 37;
                        }
                        break;
                    }
                case "VC880_FUNCTION_ACV_LOW_PASS":
                    {
                        return 38;
                    }
            }

            return 0;
        }
    }
}

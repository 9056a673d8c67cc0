/*
 * Translates a logical measurement column, given either as a COLUMN member or as its name text,
 * into the 1-based data column index for one device definition id. It returns 0 when that device
 * has no such column. The id is stored at construction or through DeviceDefID, and both getColumn
 * overloads branch on it to a per-device table. Most string lookups turn the text into a COLUMN
 * with Enum.Parse and then reuse the enum table. Several tables and getColumnUnit read
 * GlobalVar.TemperatureUnit and GlobalVar.AirPressureUnit on every call, so the same column can
 * map differently after those settings change. The APPA and VC880 indexes are computed from the
 * enum's numeric values, so the declaration order of COLUMN is part of the mapping.
 */
using System;
using log4net;
using DMSShare.Device;

namespace DMSShare.Util
{
    /// <summary>
    /// The only state is the device definition id, so one instance answers every column query for
    /// that device definition.
    /// </summary>
    public class ColumnWrapper
    {
        #region Class DATACOLUMN
        /// <summary>
        /// Text names for the columns. Most constants hold text that is also the name of a COLUMN
        /// member, which is what lets the Enum.Parse based tables accept them.
        /// </summary>
        public class DATACOLUMN
        {
            // Common data column
            public const string TEMPERATURE = "TEMPERATURE";
            public const string HUMIDITY = "HUMIDITY";
            public const string DEW_POINT = "DEW_POINT";
            public const string AIR_PRESSURE = "AIR_PRESSURE";
            public const string SOUND_DBA = "SOUND_DBA";
            public const string SOUND_DBC = "SOUND_DBC";
            public const string VOLTAGE = "VOLTAGE";
            public const string CURRENT = "CURRENT";
            public const string POWER_FACTOR = "POWER_FACTOR";
            public const string ACTIVE_POWER = "ACTIVE_POWER";
            public const string APPARENT_POWER = "APPARENT_POWER";

            //APPA 506 COLUMN
            public const string APPA_TEMP_C = "APPA_TEMP_C";
            public const string APPA_TEMP_C_D = "APPA_TEMP_C_D";
            public const string APPA_TEMP_C_P = "APPA_TEMP_C_P";
            public const string APPA_TEMP_F = "APPA_TEMP_F";
            public const string APPA_TEMP_F_D = "APPA_TEMP_F_D";
            public const string APPA_TEMP_F_P = "APPA_TEMP_F_P";

            public const string APPA_VOLT_AC_V = "APPA_VOLT_AC_V";
            public const string APPA_VOLT_AC_V_D = "APPA_VOLT_AC_V_D";
            public const string APPA_VOLT_AC_V_P = "APPA_VOLT_AC_V_P";

            public const string APPA_VOLT_DC_V = "APPA_VOLT_DC_V";
            public const string APPA_VOLT_DC_V_D = "APPA_VOLT_DC_V_D";
            public const string APPA_VOLT_DC_V_P = "APPA_VOLT_DC_V_P";

            public const string APPA_VOLT_ADC_V = "APPA_VOLT_ADC_V";
            public const string APPA_VOLT_ADC_V_D = "APPA_VOLT_ADC_V_D";
            public const string APPA_VOLT_ADC_V_P = "APPA_VOLT_ADC_V_P";

            public const string APPA_VOLT_AC_MV = "APPA_VOLT_AC_MV";
            public const string APPA_VOLT_AC_MV_D = "APPA_VOLT_AC_MV_D";
            public const string APPA_VOLT_AC_MV_P = "APPA_VOLT_AC_MV_P";

            public const string APPA_VOLT_DC_MV = "APPA_VOLT_DC_MV";
            public const string APPA_VOLT_DC_MV_D = "APPA_VOLT_DC_MV_D";
            public const string APPA_VOLT_DC_MV_P = "APPA_VOLT_DC_MV_P";

            public const string APPA_VOLT_ADC_MV = "APPA_VOLT_ADC_MV";
            public const string APPA_VOLT_ADC_MV_D = "APPA_VOLT_ADC_MV_D";
            public const string APPA_VOLT_ADC_MV_P = "APPA_VOLT_ADC_MV_P";

            public const string APPA_RESIST = "APPA_RESIST";
            public const string APPA_RESIST_D = "APPA_RESIST_D";
            public const string APPA_RESIST_P = "APPA_RESIST_P";

            public const string APPA_CONT_CHECK = "APPA_CONT_CHECK";

            public const string APPA_CAP = "APPA_CAP";
            public const string APPA_CAP_D = "APPA_CAP_D";
            public const string APPA_CAP_P = "APPA_CAP_P";

            public const string APPA_DIODE = "APPA_DIODE";

            public const string APPA_CURR_AC_MA = "APPA_CURR_AC_MA";
            public const string APPA_CURR_AC_MA_D = "APPA_CURR_AC_MA_D";
            public const string APPA_CURR_AC_MA_P = "APPA_CURR_AC_MA_P";

            public const string APPA_CURR_DC_MA = "APPA_CURR_DC_MA";
            public const string APPA_CURR_DC_MA_D = "APPA_CURR_DC_MA_D";
            public const string APPA_CURR_DC_MA_P = "APPA_CURR_DC_MA_P";

            public const string APPA_CURR_ADC_MA = "APPA_CURR_ADC_MA";
            public const string APPA_CURR_ADC_MA_D = "APPA_CURR_ADC_MA_D";
            public const string APPA_CURR_ADC_MA_P = "APPA_CURR_ADC_MA_P";

            public const string APPA_CURR_AC_A = "APPA_CURR_AC_A";
            public const string APPA_CURR_AC_A_D = "APPA_CURR_AC_A_D";
            public const string APPA_CURR_AC_A_P = "APPA_CURR_AC_A_P";

            public const string APPA_CURR_DC_A = "APPA_CURR_DC_A";
            public const string APPA_CURR_DC_A_D = "APPA_CURR_DC_A_D";
            public const string APPA_CURR_DC_A_P = "APPA_CURR_DC_A_P";

            public const string APPA_CURR_ADC_A = "APPA_CURR_ADC_A";
            public const string APPA_CURR_ADC_A_D = "APPA_CURR_ADC_A_D";
            public const string APPA_CURR_ADC_A_P = "APPA_CURR_ADC_A_P";

            public const string APPA_DUTY_FACTOR = "APPA_DUTY_FACTOR";

            public const string APPA_FREQ = "APPA_FREQ";
            public const string APPA_FREQ_D = "APPA_FREQ_D";
            public const string APPA_FREQ_P = "APPA_FREQ_P";

            // VC880
            public const string VC880_AC_DC_V = "VC880_AC_DC_V";
            public const string VC880_AC_DC_V_D = "VC880_AC_DC_V_D";
            public const string VC880_AC_V = "VC880_AC_V";
            public const string VC880_AC_V_D = "VC880_AC_V_D";
            public const string VC880_DC_V = "VC880_DC_V";
            public const string VC880_DC_V_D = "VC880_DC_V_D";
            public const string VC880_DC_mV = "VC880_DC_mV";
            public const string VC880_DC_mV_D = "VC880_DC_mV_D";
            public const string VC880_AC_uA = "VC880_AC_uA";
            public const string VC880_AC_A = "VC880_AC_A";
            public const string VC880_AC_mA = "VC880_AC_mA";
            public const string VC880_AC_uA_D = "VC880_AC_uA_D";
            public const string VC880_AC_A_D = "VC880_AC_A_D";
            public const string VC880_AC_mA_D = "VC880_AC_mA_D";
            public const string VC880_RESIST = "VC880_RESIST";
            public const string VC880_DIODE = "VC880_DIODE";
            public const string VC880_DUTY = "VC880_DUTY";
            public const string VC880_DC_uA = "VC880_DC_uA";
            public const string VC880_DC_A = "VC880_DC_A";
            public const string VC880_DC_mA = "VC880_DC_mA";
            public const string VC880_DC_uA_D = "VC880_DC_uA_D";
            public const string VC880_DC_A_D = "VC880_DC_A_D";
            public const string VC880_DC_mA_D = "VC880_DC_mA_D";
            public const string VC880_CAP_uF = "VC880_CAP_uF";
            public const string VC880_CAP_mF = "VC880_CAP_mF";
            public const string VC880_CAP_nF = "VC880_CAP_nF";
            public const string VC880_CAP_uF_D = "VC880_CAP_uF_D";
            public const string VC880_CAP_mF_D = "VC880_CAP_mF_D";
            public const string VC880_CAP_nF_D = "VC880_CAP_nF_D";
            public const string VC880_FREQ_Hz = "VC880_FREQ_Hz";
            public const string VC880_FREQ_kHz = "VC880_FREQ_kHz";
            public const string VC880_FREQ_mHz = "VC880_FREQ_mHz";
            public const string VC880_IMP_O = "VC880_IMP_O";
            public const string VC880_IMP_kO = "VC880_IMP_kO";
            public const string VC880_IMP_mO = "VC880_IMP_mO";
            public const string VC880_TEMP_C = "VC880_TEMP_C";
            public const string VC880_TEMP_F = "VC880_TEMP_F";
            public const string VC880_AC_LP = "VC880_AC_LP ";

            //--------------------------------------
            // DL111
            public const string TEMPERATURE_C = "TEMPERATURE_C";
            /// <summary>
            /// TEMPERATURE_C and TEMPERATURE_F are looked up by the DL111, DT190, DT172 and DL220
            /// tables, each at its own index.
            /// </summary>
            public const string TEMPERATURE_F = "TEMPERATURE_F";

            // DL171A
            public const string CURRENT_MA = "CURRENT_MA";

            // DL186
            public const string UNIT_MS = "UNIT_MS";

            //IXDEBEX
            public const string TEMPERATURE_IR_C = "TEMPERATURE_IR_C";
            public const string TEMPERATURE_TK_C = "TEMPERATURE_TK_C";
            public const string TEMPERATURE_IR_F = "TEMPERATURE_IR_F";
            public const string TEMPERATURE_TK_F = "TEMPERATURE_TK_F";
            /// <summary>
            /// EMS maps to index 3 in the IXDEBEX table, the same slot as COLUMN3.
            /// </summary>
            public const string EMS = "EMS";

            // DL186
            public const string UNIT_ftMin = "UNIT_ftMin";
            public const string UNIT_KNOTS = "UNIT_KNOTS";
            /// <summary>
            /// UINIT_KMH and UINIT_MPH use this spelling in both the text and the enum member, so
            /// parsing "UNIT_KMH" finds no member and throws.
            /// </summary>
            public const string UINIT_KMH = "UINIT_KMH";
            public const string UINIT_MPH = "UINIT_MPH";

            //DL178A
            public const string XVALUE = "XVALUE";
            public const string YVALUE = "YVALUE";
            public const string ZVALUE = "ZVALUE";
            public const string VECTOR_SUM = "VECTOR_SUM";

            //PL125
            public const string T1_C = "T1_C";
            public const string T1_F = "T1_F";
            public const string T2_C = "T2_C";
            public const string T2_F = "T2_F";
            public const string T3_C = "T3_C";
            public const string T3_F = "T3_F";
            public const string T4_C = "T4_C";
            /// <summary>
            /// T5_F carries the text "T4_F", so the string overload parses it to COLUMN.T4_F. That
            /// gives index 8 for PL125 and 0 for DT172.
            /// </summary>
            public const string T5_F = "T4_F";

            //DL187
            public const string MAX_VALUE_MS = "MAX_VALUE_MS";
            public const string AVG_VALUE_MS = "AVG_VALUE_MS";
            public const string MIN_VALUE_MS = "MIN_VALUE_MS";
            public const string RT_VALUE_MS = "RT_VALUE_MS";
            public const string MAX_VALUE_KMH = "MAX_VALUE_KMH";
            public const string AVG_VALUE_KMH = "AVG_VALUE_KMH";
            public const string MIN_VALUE_KMH = "MIN_VALUE_KMH";
            public const string RT_VALUE_KMH = "RT_VALUE_KMH";
            public const string MAX_VALUE_MPH = "MAX_VALUE_MPH";
            public const string AVG_VALUE_MPH = "AVG_VALUE_MPH";
            public const string MIN_VALUE_MPH = "MIN_VALUE_MPH";
            public const string RT_VALUE_MPH = "RT_VALUE_MPH";
            public const string MAX_VALUE_KNOT = "MAX_VALUE_KNOT";
            public const string AVG_VALUE_KNOT = "AVG_VALUE_KNOT";
            public const string MIN_VALUE_KNOT = "MIN_VALUE_KNOT";
            public const string RT_VALUE_KNOT = "RT_VALUE_KNOT";
            public const string MAX_VALUE_FTMIN = "MAX_VALUE_FTMIN";
            public const string AVG_VALUE_FTMIN = "AVG_VALUE_FTMIN";
            public const string MIN_VALUE_FTMIN = "MIN_VALUE_FTMIN";
            public const string RT_VALUE_FTMIN = "RT_VALUE_FTMIN";

            //DT185
            public const string SOLAR = "SOLAR";

            //DT190
            public const string WOOD_HUMIDITY = "WOOD_HUMIDITY";
            /// <summary>
            /// DT190 and DT172 use REL_HUMIDITY rather than the common HUMIDITY, which returns 0 in
            /// both of those tables.
            /// </summary>
            public const string REL_HUMIDITY = "REL_HUMIDITY";

            //DL220
            public const string AIR_PRESSURE_HPA = "AIR_PRESSURE_HPA";
            public const string AIR_PRESSURE_MMHG = "AIR_PRESSURE_MMHG";
            public const string AIR_PRESSURE_KPA = "AIR_PRESSURE_KPA";
            /// <summary>
            /// PAUSE is always the last column of a DL220 id: index 3 for id 25, 4 for id 26 and 7
            /// for id 27.
            /// </summary>
            public const string PAUSE = "PAUSE";

            public DATACOLUMN()
            {
            }
        }
        #endregion

        #region Enum COLUMN
        /// <summary>
        /// Members without an explicit value take the previous value plus one. So
        /// TEMPERATURE..APPARENT_POWER are 1–11, the APPA members 12–65 and the VC880 members
        /// 66–103. getColumn_APPA and getColumn_VC880 subtract 11 and 65 from these values.
        /// Inserting, removing or reordering any member up to VC880_AC_LP therefore shifts the
        /// indexes those devices return.
        /// </summary>
        public enum COLUMN
        {
            /// <summary>
            /// Starting at 1 keeps 0, the default value of a COLUMN variable, outside every named
            /// member. A default value therefore matches no table and the APPA and VC880 offsets
            /// turn it into 0.
            /// </summary>
            TEMPERATURE = 1,
            HUMIDITY,
            DEWPOINT,
            AIR_PRESSURE,
            SOUND_DBA,
            SOUND_DBC,
            VOLTAGE,
            CURRENT,
            POWER_FACTOR,
            ACTIVE_POWER,
            APPARENT_POWER,

            /// <summary>
            /// APPA_VOLT_AC_V has value 12, so getColumn_APPA returns 12 − 11 = 1 for it. The APPA
            /// block ends at APPA_TEMP_F_P = 65, giving APPA indexes 1 to 54.
            /// </summary>
            APPA_VOLT_AC_V,
            APPA_VOLT_AC_V_D,
            APPA_VOLT_AC_V_P,
            APPA_VOLT_DC_V,
            APPA_VOLT_DC_V_D,
            APPA_VOLT_DC_V_P,
            APPA_VOLT_ADC_V,
            APPA_VOLT_ADC_V_D,
            APPA_VOLT_ADC_V_P,

            APPA_VOLT_AC_MV,
            APPA_VOLT_AC_MV_D,
            APPA_VOLT_AC_MV_P,
            APPA_VOLT_DC_MV,
            APPA_VOLT_DC_MV_D,
            APPA_VOLT_DC_MV_P,
            APPA_VOLT_ADC_MV,
            APPA_VOLT_ADC_MV_D,
            APPA_VOLT_ADC_MV_P,
            APPA_RESIST,
            APPA_RESIST_D,
            APPA_RESIST_P,
            APPA_CONT_CHECK,
            APPA_CAP,
            APPA_CAP_D,
            APPA_CAP_P,
            APPA_DIODE,

            APPA_CURR_AC_MA,
            APPA_CURR_AC_MA_D,
            APPA_CURR_AC_MA_P,
            APPA_CURR_DC_MA,
            APPA_CURR_DC_MA_D,
            APPA_CURR_DC_MA_P,
            APPA_CURR_ADC_MA,
            APPA_CURR_ADC_MA_D,
            APPA_CURR_ADC_MA_P,

            APPA_CURR_AC_A,
            APPA_CURR_AC_A_D,
            APPA_CURR_AC_A_P,
            APPA_CURR_DC_A,
            APPA_CURR_DC_A_D,
            APPA_CURR_DC_A_P,
            APPA_CURR_ADC_A,
            APPA_CURR_ADC_A_D,
            APPA_CURR_ADC_A_P,
            APPA_DUTY_FACTOR,
            APPA_FREQ,
            APPA_FREQ_D,
            APPA_FREQ_P,

            /// <summary>
            /// DATACOLUMN lists the APPA temperature names first, but here they come last, at
            /// values 60–65. Only this enum order counts, so APPA_TEMP_C resolves to 60 − 11 = 49.
            /// </summary>
            APPA_TEMP_C,
            APPA_TEMP_C_D,
            APPA_TEMP_C_P,
            APPA_TEMP_F,
            APPA_TEMP_F_D,
            APPA_TEMP_F_P,

            /// <summary>
            /// VC880_AC_DC_V is 66, one past the last APPA member, so getColumn_VC880 gives 66 − 65
            /// = 1. VC880_AC_LP at 103 gives 38.
            /// </summary>
            VC880_AC_DC_V,
            VC880_AC_DC_V_D,
            VC880_AC_V,
            VC880_AC_V_D,
            VC880_DC_V,
            VC880_DC_V_D,
            VC880_DC_mV,
            VC880_DC_mV_D,
            VC880_AC_uA,
            VC880_AC_A,
            VC880_AC_mA,
            VC880_AC_uA_D,
            VC880_AC_A_D,
            VC880_AC_mA_D,
            VC880_RESIST,
            VC880_DIODE,
            VC880_DUTY,
            VC880_DC_uA,
            VC880_DC_A,
            VC880_DC_mA,
            VC880_DC_uA_D,
            VC880_DC_A_D,
            VC880_DC_mA_D,

            VC880_CAP_uF,
            VC880_CAP_mF,
            VC880_CAP_nF,
            VC880_CAP_uF_D,
            VC880_CAP_mF_D,
            VC880_CAP_nF_D,

            VC880_FREQ_Hz,
            VC880_FREQ_kHz,
            VC880_FREQ_mHz,

            VC880_IMP_O,
            VC880_IMP_kO,
            VC880_IMP_mO,

            VC880_TEMP_C,
            VC880_TEMP_F,
            VC880_AC_LP,

            // DL111
            TEMPERATURE_C,
            TEMPERATURE_F,
            CURRENT_MA,
            /// <summary>
            /// From here on the tables compare members one by one, so their indexes do not depend
            /// on these numeric values. The exceptions are COLUMN1 to COLUMN5 below.
            /// </summary>
            UNIT_MS,

            // DL186
            UNIT_ftMin,
            UNIT_KNOTS,
            UINIT_KMH,
            UINIT_MPH,

            //IXDEBEX
            TEMPERATURE_IR_C,
            TEMPERATURE_TK_C,
            TEMPERATURE_IR_F,
            TEMPERATURE_TK_F,
            EMS,

            //DL178A
            XVALUE,
            YVALUE,
            ZVALUE,
            VECTOR_SUM,

            //PL125
            T1_C,
            T1_F,
            T2_C,
            T2_F,
            T3_C,
            T3_F,
            T4_C,
            T4_F,

            //DL187
            MAX_VALUE_MS,
            AVG_VALUE_MS,
            MIN_VALUE_MS,
            RT_VALUE_MS,
            MAX_VALUE_KMH,
            AVG_VALUE_KMH,
            MIN_VALUE_KMH,
            RT_VALUE_KMH,
            MAX_VALUE_MPH,
            AVG_VALUE_MPH,
            MIN_VALUE_MPH,
            RT_VALUE_MPH,
            MAX_VALUE_KNOT,
            AVG_VALUE_KNOT,
            MIN_VALUE_KNOT,
            RT_VALUE_KNOT,
            MAX_VALUE_FTMIN,
            AVG_VALUE_FTMIN,
            MIN_VALUE_FTMIN,
            RT_VALUE_FTMIN,

            //DT185
            SOLAR,

            //DT190
            WOOD_HUMIDITY,
            REL_HUMIDITY,

            //DL220
            AIR_PRESSURE_HPA,
            AIR_PRESSURE_MMHG,
            AIR_PRESSURE_KPA,
            PAUSE,

            //IXDEBEX columns 1 to 5 under their own names (used as language keys)
            COLUMN1,
            /// <summary>
            /// COLUMN1 to COLUMN5 (values 156 to 160) must stay consecutive and in this order,
            /// because getColumn_IXDEBEX derives 1 to 5 by subtracting COLUMN1.
            /// </summary>
            COLUMN2,
            COLUMN3,
            COLUMN4,
            COLUMN5,

            // Other names callers use for the same quantities
            COL1 = TEMPERATURE,
            /// <summary>
            /// Each alias takes the value of an earlier member, so every enum-based comparison
            /// treats it exactly like that member. For example, COLUMN.C1 equals COLUMN.SOUND_DBA,
            /// so getColumn(COLUMN.C1) on an SL400 id returns 1, and Enum.Parse("Temp") yields
            /// TEMPERATURE's value. The string tables that compare text directly (DL120, DL180,
            /// SL400, EL4000, DT3852) do not recognise alias names and return 0 for them.
            /// </summary>
            COL2 = HUMIDITY,
            COL5 = SOUND_DBA,
            COL6 = SOUND_DBC,
            COL1_READING = SOUND_DBA,
            COL2_READING = SOUND_DBC,
            TEMP_ALERT = TEMPERATURE,
            REL_HUM_ALERT = HUMIDITY,
            Temp = TEMPERATURE,
            Humid = HUMIDITY,
            Humidity = HUMIDITY,
            Press = AIR_PRESSURE,
            A = SOUND_DBA,
            C = SOUND_DBC,
            WATER_LEVEL = SOUND_DBA,
            WATER_FLOW_LEVEL = SOUND_DBC,
            SOUND_METER_DBA_LEVEL = SOUND_DBA,
            SOUND_METER_DBC_LEVEL = SOUND_DBC,
            reading1 = SOUND_DBA,
            reading2 = SOUND_DBC,
            C1 = SOUND_DBA,
            C2 = SOUND_DBC,
        }
        #endregion


        /// <summary>
        /// This id selects the table in both getColumn overloads and is read on each call. Setting
        /// DeviceDefID later redirects subsequent lookups without building a new object.
        /// </summary>
        private long _deviceDefID;
        public long DeviceDefID
        {
            set { _deviceDefID = value; }
            get { return _deviceDefID; }
        }

        /// <summary>
        /// The id is not checked; an id with no branch in getColumn makes every lookup return 0.
        /// </summary>
        public ColumnWrapper(long deviceDefinationId)
        {
            _deviceDefID = deviceDefinationId;
        }

        /// <summary>
        /// 根據 data column取得 device 的 column index
        /// </summary>
        /// <param name="dataColumn"></param>
        /// <returns></returns>
        public int getColumn(COLUMN dataColumn)
        {
            // Ids are tested one by one, and some share a table: 1–3 DL120, 5–6 SL400, 17 and 29
            // IXDEBEX, 25–27 DL220, where the id also picks the column set. In this overload ids 8
            // to 11 return 0 without any lookup, and ids 13, 19 and 20 reach the final else. The
            // string overload maps all of these.
            if (_deviceDefID == 1 || _deviceDefID == 2
                || _deviceDefID == 3)
            {
                return getColumn_DL120(dataColumn);
            }
            else if (_deviceDefID == 4)
            {
                return getColumn_DL180(dataColumn);
            }
            else if (_deviceDefID == 5 || _deviceDefID == 6)
            {
                return getColumn_SL400(dataColumn);
            }
            else if (_deviceDefID == 7)
            {
                return getColumn_EL4000(dataColumn);
            }
            else if (_deviceDefID == 8 || _deviceDefID == 9)
            {
                //APPA 506
                return 0;
            }
            else if (_deviceDefID == 10 || _deviceDefID == 11)
            {
                //VC880
                return 0;
            }
            else if (_deviceDefID == 12)
            {
                //DL111
                return getColumn_DL111(dataColumn);
            }
            else if (_deviceDefID == 14)
            {
                //DL171A
                return getColumn_DL171A(dataColumn);
            }
            else if (_deviceDefID == 15)
            {
                // DL171V
                return getColumn_DL171V(dataColumn);
            }
            else if (_deviceDefID == 16)
            {
                //DL186
                return getColumn_DL186(dataColumn);
            }
            else if (_deviceDefID == 17 || _deviceDefID == 29)
            {
                //IXDEBEX
                return getColumn_IXDEBEX(dataColumn);
            }
            else if (_deviceDefID == 18)
            {
                //DL178
                return getColumn_DL178A(dataColumn);
            }
            else if (_deviceDefID == 22)
            {
                //DT187
                return getColumn_DT187(dataColumn);
            }
            else if (_deviceDefID == 21)
            {
                //DT185
                return getColumn_DT185(dataColumn);
            }
            else if (_deviceDefID == 23)
            {
                //DT190
                return getColumn_DT190(dataColumn);
            }
            else if (_deviceDefID == 24)
            {
                //DT172
                return getColumn_DT172(dataColumn);
            }
            else if (_deviceDefID == 25 || _deviceDefID == 26 || _deviceDefID == 27)
            {
                //DL220
                return getColumn_DL220(dataColumn, _deviceDefID);
            }
            else if (_deviceDefID == 28)
            {
                //DT3852
                return getColumn_DT3852(dataColumn);
            }
            else
            {
                // Reached for ids 13, 19, 20 and any id with no branch. Every table also returns 0
                // for an unmapped column, so a 0 result does not tell the caller which case
                // occurred.
                return 0;
            }
        }

        /// <summary>
        /// Uses the same id dispatch as the enum overload, plus the APPA, VC880 and PL125 tables.
        /// DL120, DL180, SL400, EL4000 and DT3852 compare the text against DATACOLUMN constants and
        /// return 0 for anything else, including null. Every other table passes the text to
        /// Enum.Parse, which is case-sensitive here. It throws ArgumentNullException for null and
        /// ArgumentException for a name that is not a COLUMN member, so for those ids an unknown
        /// column raises an exception instead of returning 0.
        /// </summary>
        public int getColumn(string dataColumn)
        {
            if (_deviceDefID == 1 || _deviceDefID == 2
                || _deviceDefID == 3)
            {
                return getColumn_DL120(dataColumn);
            }
            else if (_deviceDefID == 4)
            {
                return getColumn_DL180(dataColumn);
            }
            else if (_deviceDefID == 5 || _deviceDefID == 6)
            {
                return getColumn_SL400(dataColumn);
            }
            else if (_deviceDefID == 7)
            {
                return getColumn_EL4000(dataColumn);
            }
            else if (_deviceDefID == 8 || _deviceDefID == 9)
            {
                // APPA has no explicit table; the index comes from the parsed member's numeric
                // value minus 11.
                return getColumn_APPA(dataColumn);
            }
            else if (_deviceDefID == 10 || _deviceDefID == 11
                || _deviceDefID == 13)
            {
                // Id 13 shares the VC880 offset table with 10 and 11.
                return getColumn_VC880(dataColumn);
            }
            else if (_deviceDefID == 12)
            {
                return getColumn_DL111(dataColumn);
            }
            else if (_deviceDefID == 14)
            {
                // Id 14 uses the DL171A table, so it resolves only CURRENT_MA.
                return getColumn_DL171A(dataColumn);
            }
            else if (_deviceDefID == 15)
            {
                return getColumn_DL171V(dataColumn);
            }
            else if (_deviceDefID == 16)
            {
                return getColumn_DL186(dataColumn);
            }
            else if (_deviceDefID == 17 || _deviceDefID == 29)
            {
                return getColumn_IXDEBEX(dataColumn);
            }
            else if (_deviceDefID == 18)
            {
                return getColumn_DL178A(dataColumn);
            }
            else if (_deviceDefID == 19)
            {
                //PL125
                return getColumn_PL125(dataColumn);
            }
            else if (_deviceDefID == 20)
            {
                //PL125
                return getColumn_PL125(dataColumn);
            }
            else if (_deviceDefID == 22)
            {
                return getColumn_DT187(dataColumn);
            }
            else if (_deviceDefID == 21)
            {
                return getColumn_DT185(dataColumn);
            }
            else if (_deviceDefID == 23)
            {
                return getColumn_DT190(dataColumn);
            }
            else if (_deviceDefID == 24)
            {
                return getColumn_DT172(dataColumn);
            }
            else if (_deviceDefID == 25 || _deviceDefID == 26 || _deviceDefID == 27)
            {
                // The id is passed along because DL220 ids 25, 26 and 27 each have a different
                // column set.
                return getColumn_DL220(dataColumn, _deviceDefID);
            }
            else if (_deviceDefID == 28)
            {
                //DT3852
                return getColumn_DT3852(dataColumn);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns a bracketed unit suffix for a common column name, or an empty string. Matching
        /// is exact, case-sensitive string equality. Alias names, null and device-specific names
        /// other than TEMPERATURE_C and TEMPERATURE_F all get "".
        /// </summary>
        public string getColumnUnit(string dataColumn)
        {
            if (dataColumn == DATACOLUMN.TEMPERATURE
                || dataColumn == DATACOLUMN.DEW_POINT)
            {
                // Only the lowercase text "f" selects Fahrenheit; any other setting, including
                // null, gives Celsius. The DL120 and DL180 tables test the same setting against
                // "c" instead.
                if (GlobalVar.TemperatureUnit == "f")
                {
                    return "(ºF)";
                }
                else
                {
                    return "(ºC)";
                }
            }
            else if (dataColumn == DATACOLUMN.HUMIDITY)
            {
                return "(%)";
            }
            else if (dataColumn == DATACOLUMN.AIR_PRESSURE)
            {
                // The pressure setting text is inserted as is, so "kPa" gives "(kPa)". A null
                // setting gives "()" because string concatenation treats null as empty.
                return "(" + GlobalVar.AirPressureUnit + ")";
            }
            else if (dataColumn == DATACOLUMN.SOUND_DBA)
            {
                // Both sound columns deliberately get no bracketed suffix from this method.
                return "";
            }
            else if (dataColumn == DATACOLUMN.SOUND_DBC)
            {
                return "";
            }
            else if (dataColumn == DATACOLUMN.TEMPERATURE_C)
            {
                return "(ºC)";
            }
            else if (dataColumn == DATACOLUMN.TEMPERATURE_F)
            {
                return "(ºF)";
            }
            else if (dataColumn == DATACOLUMN.VOLTAGE)
            {
                return "(V)";
            }
            else if (dataColumn == DATACOLUMN.CURRENT)
            {
                return "(A)";
            }
            else if (dataColumn == DATACOLUMN.ACTIVE_POWER)
            {
                return "(W)";
            }
            else if (dataColumn == DATACOLUMN.APPARENT_POWER)
            {
                // Apparent power returns the same "(W)" suffix as active power.
                return "(W)";
            }
            else
            {
                // POWER_FACTOR and every device-specific name except the two DL111 temperatures
                // end here with an empty suffix.
                return "";
            }
        }

        //---------------------------------------------------------------------
        // Data parser for Sensor
        // DL120 & DL120TH & DL120TPS
        private int getColumn_DL120(string dataColumn)
        {
            // Temperature has two columns and the unit setting picks one. With TemperatureUnit
            // "c", TEMPERATURE gives 1; with any other value, including null, it gives 2. Null or
            // unknown text falls through every test and returns 0 without throwing.
            if (dataColumn == DATACOLUMN.TEMPERATURE)
            {
                if (GlobalVar.TemperatureUnit == "c")
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            else if (dataColumn == DATACOLUMN.HUMIDITY)
            {
                return 3;
            }
            else if (dataColumn == DATACOLUMN.DEW_POINT)
            {
                // DEW_POINT is compared as text here. This resolves it even though COLUMN spells
                // the member DEWPOINT, so Enum.Parse of "DEW_POINT" would throw. Column 4 is used
                // for "c" and column 5 otherwise.
                if (GlobalVar.TemperatureUnit == "c")
                {
                    return 4;
                }
                else
                {
                    return 5;
                }
            }

            //if column not found, return 0
            return 0;
        }

        /// <summary>
        /// Same indexes as the string version. Aliases such as COLUMN.Temp or COLUMN.Humidity match
        /// because they share values with TEMPERATURE and HUMIDITY.
        /// </summary>
        private int getColumn_DL120(COLUMN dataColumn)
        {
            if (dataColumn == COLUMN.TEMPERATURE)
            {
                if (GlobalVar.TemperatureUnit == "c")
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            else if (dataColumn == COLUMN.HUMIDITY)
            {
                return 3;
            }
            else if (dataColumn == COLUMN.DEWPOINT)
            {
                if (GlobalVar.TemperatureUnit == "c")
                {
                    return 4;
                }
                else
                {
                    return 5;
                }
            }

            //if column not found, return 0
            return 0;
        }

        // DL180 & DL180TH & DL180TP
        private int getColumn_DL180(COLUMN dataColumn)
        {
            if (dataColumn == COLUMN.TEMPERATURE)
            {
                if (GlobalVar.TemperatureUnit == "c")
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            else if (dataColumn == COLUMN.HUMIDITY)
            {
                return 3;
            }
            else if (dataColumn == COLUMN.AIR_PRESSURE)
            {
                // The pressure column follows the exact, case-sensitive unit text: "hPa" 4, "kPa"
                // 5, "Bar" 6, "PSI" 7. Any other text, for example "mmHg", leaves the if chain and
                // returns 0.
                if (GlobalVar.AirPressureUnit == "hPa")
                {
                    return 4;
                }
                else if (GlobalVar.AirPressureUnit == "kPa")
                {
                    return 5;
                }
                else if (GlobalVar.AirPressureUnit == "Bar")
                {
                    return 6;
                }
                else if (GlobalVar.AirPressureUnit == "PSI")
                {
                    return 7;
                }
            }

            //if column not found, return 0
            return 0;
        }

        /// <summary>
        /// Same mapping as the enum version, compared by text, so unknown names return 0 instead of
        /// throwing.
        /// </summary>
        private int getColumn_DL180(string dataColumn)
        {
            if (dataColumn == DATACOLUMN.TEMPERATURE)
            {
                if (GlobalVar.TemperatureUnit == "c")
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            else if (dataColumn == DATACOLUMN.HUMIDITY)
            {
                return 3;
            }
            else if (dataColumn == DATACOLUMN.AIR_PRESSURE)
            {
                if (GlobalVar.AirPressureUnit == "hPa")
                {
                    return 4;
                }
                else if (GlobalVar.AirPressureUnit == "kPa")
                {
                    return 5;
                }
                else if (GlobalVar.AirPressureUnit == "Bar")
                {
                    return 6;
                }
                else if (GlobalVar.AirPressureUnit == "PSI")
                {
                    return 7;
                }
            }

            //if column not found, return 0
            return 0;
        }

        // SL400
        private int getColumn_SL400(COLUMN dataColumn)
        {
            // Aliases such as A, C, C1, C2, WATER_LEVEL and reading1 share the SOUND_DBA or
            // SOUND_DBC values, so they resolve to 1 or 2 here.
            if (dataColumn == COLUMN.SOUND_DBA)
            {
                return 1;
            }
            else if (dataColumn == COLUMN.SOUND_DBC)
            {
                return 2;
            }

            //if column not found, return 0
            return 0;
        }

        /// <summary>
        /// Only the exact texts "SOUND_DBA" and "SOUND_DBC" match, so alias names return 0 in this
        /// overload.
        /// </summary>
        private int getColumn_SL400(string dataColumn)
        {
            if (dataColumn == DATACOLUMN.SOUND_DBA)
            {
                return 1;
            }
            else if (dataColumn == DATACOLUMN.SOUND_DBC)
            {
                return 2;
            }

            //if column not found, return 0
            return 0;
        }

        // EL4000
        private int getColumn_EL4000(COLUMN dataColumn)
        {
            // POWER_FACTOR and VOLTAGE have no column in this table and return 0.
            if (dataColumn == COLUMN.CURRENT)
            {
                return 1;
            }
            else if (dataColumn == COLUMN.ACTIVE_POWER)
            {
                return 2;
            }
            else if (dataColumn == COLUMN.APPARENT_POWER)
            {
                return 3;
            }

            //if column not found, return 0
            return 0;
        }

        private int getColumn_EL4000(string dataColumn)
        {
            if (dataColumn == DATACOLUMN.CURRENT)
            {
                return 1;
            }
            else if (dataColumn == DATACOLUMN.ACTIVE_POWER)
            {
                return 2;
            }
            else if (dataColumn == DATACOLUMN.APPARENT_POWER)
            {
                return 3;
            }

            //if column not found, return 0
            return 0;
        }

        // APPA 506
        private int getColumn_APPA(COLUMN dataColumn)
        {
            // The index is the member's value minus 11, the value of APPARENT_POWER. So
            // APPA_VOLT_AC_V (12) gives 1 and APPA_TEMP_F_P (65) gives 54. The > 0 test only turns
            // nonpositive values into 0; every positive member is offset, so VC880_AC_DC_V (66)
            // yields 55.
            int intColumn = (int)dataColumn;
            if (intColumn > 0)
            {
                return intColumn - 11;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// The name is resolved before any offset is taken. A name that is not a COLUMN member,
        /// such as "DEW_POINT" or a lowercase spelling, throws ArgumentException.
        /// </summary>
        private int getColumn_APPA(string dataColumn)
        {
            COLUMN intColumn = (COLUMN)Enum.Parse(typeof(COLUMN), dataColumn);
            return getColumn_APPA(intColumn);
        }

        // VC880
        private int getColumn_VC880(COLUMN dataColumn)
        {
            // Offset 65 is the value of APPA_TEMP_F_P, the last APPA member. So VC880_AC_DC_V (66)
            // gives 1, VC880_CAP_uF (89) gives 24 and VC880_AC_LP (103) gives 38.
            int intColumn = (int)dataColumn;
            if (intColumn > 0)
            {
                return intColumn - 65;
            }
            else
            {
                return 0;
            }
        }

        private int getColumn_VC880(string dataColumn)
        {
            COLUMN intColumn = (COLUMN)Enum.Parse(typeof(COLUMN), dataColumn);
            return getColumn_VC880(intColumn);
        }

        // DL111
        private int getColumn_DL111(string dataColumn)
        {
            // Any COLUMN name parses, but only the two DL111 temperature members give a nonzero
            // index; "TEMPERATURE" parses and returns 0.
            COLUMN intColumn = (COLUMN)Enum.Parse(typeof(COLUMN), dataColumn);
            return getColumn_DL111(intColumn);
        }

        /// <summary>
        /// Both temperature columns are fixed indexes. Unlike DL120, GlobalVar.TemperatureUnit is
        /// not consulted; the caller chooses the unit by member.
        /// </summary>
        private int getColumn_DL111(COLUMN dataColumn)
        {
            if (dataColumn == COLUMN.TEMPERATURE_C)
            {
                return 1;
            }
            else if (dataColumn == COLUMN.TEMPERATURE_F)
            {
                return 2;
            }

            //if column not found, return 0
            return 0;
        }

        // DL171A
        private int getColumn_DL171A(string dataColumn)
        {
            COLUMN intColumn = (COLUMN)Enum.Parse(typeof(COLUMN), dataColumn);
            return getColumn_DL171A(intColumn);
        }

        /// <summary>
        /// Only CURRENT_MA resolves; the common CURRENT member returns 0 for this device.
        /// </summary>
        private int getColumn_DL171A(COLUMN dataColumn)
        {
            if (dataColumn == COLUMN.CURRENT_MA)
            {
                return 1;
            }

            //if column not found, return 0
            return 0;
        }

        // DL171V
        private int getColumn_DL171V(string dataColumn)
        {
            COLUMN intColumn = (COLUMN)Enum.Parse(typeof(COLUMN), dataColumn);
            return getColumn_DL171V(intColumn);
        }

        /// <summary>
        /// Uses the common VOLTAGE member at index 1; nothing else resolves.
        /// </summary>
        private int getColumn_DL171V(COLUMN dataColumn)
        {
            if (dataColumn == COLUMN.VOLTAGE)
            {
                return 1;
            }

            //if column not found, return 0
            return 0;
        }

        // DL186
        private int getColumn_DL186(string dataColumn)
        {
            COLUMN intColumn = (COLUMN)Enum.Parse(typeof(COLUMN), dataColumn);
            return getColumn_DL186(intColumn);
        }

        /// <summary>
        /// Indexes come from this if chain rather than from enum values. Text must therefore use
        /// the declared spellings, including UINIT_KMH and UINIT_MPH.
        /// </summary>
        private int getColumn_DL186(COLUMN dataColumn)
        {
            if (dataColumn == COLUMN.UNIT_MS)
            {
                return 1;
            }
            else if (dataColumn == COLUMN.UNIT_ftMin)
            {
                return 2;
            }
            else if (dataColumn == COLUMN.UNIT_KNOTS)
            {
                return 3;
            }
            else if (dataColumn == COLUMN.UINIT_KMH)
            {
                return 4;
            }
            else if (dataColumn == COLUMN.UINIT_MPH)
            {
                return 5;
            }

            //if column not found, return 0
            return 0;
        }

        //IXDEBEX
        private int getColumn_IXDEBEX(string dataColumn)
        {
            COLUMN intColumn = (COLUMN)Enum.Parse(typeof(COLUMN), dataColumn);
            return getColumn_IXDEBEX(intColumn);
        }

        private int getColumn_IXDEBEX(COLUMN dataColumn)
        {
            // The generic COLUMN1..COLUMN5 are checked first and map by position. For example,
            // COLUMN3 (158) minus COLUMN1 (156) plus 1 gives 3.
            if (dataColumn >= COLUMN.COLUMN1 && dataColumn <= COLUMN.COLUMN5)
            {
                return dataColumn - COLUMN.COLUMN1 + 1;
            }
            // The named members give the same 1–5 range in the order IR_C, IR_F, EMS, TK_C, TK_F.
            // This differs from their declaration order in COLUMN, so the positional and named
            // forms address the same five columns only through this list.
            if (dataColumn == COLUMN.TEMPERATURE_IR_C)
            {
                return 1;
            }
            else if (dataColumn == COLUMN.TEMPERATURE_IR_F)
            {
                return 2;
            }
            else if (dataColumn == COLUMN.EMS)
            {
                return 3;
            }
            else if (dataColumn == COLUMN.TEMPERATURE_TK_C)
            {
                return 4;
            }
            else if (dataColumn == COLUMN.TEMPERATURE_TK_F)
            {
                return 5;
            }

            //if column not found, return 0
            return 0;
        }

        // DL178A
        private int getColumn_DL178A(string dataColumn)
        {
            COLUMN intColumn = (COLUMN)Enum.Parse(typeof(COLUMN), dataColumn);
            return getColumn_DL178A(intColumn);
        }

        private int getColumn_DL178A(COLUMN dataColumn)
        {
            // Four fixed columns in the order XVALUE, YVALUE, ZVALUE, VECTOR_SUM; any other member
            // returns 0.
            if (dataColumn == COLUMN.XVALUE)
            {
                return 1;
            }
            else if (dataColumn == COLUMN.YVALUE)
            {
                return 2;
            }
            else if (dataColumn == COLUMN.ZVALUE)
            {
                return 3;
            }
            else if (dataColumn == COLUMN.VECTOR_SUM)
            {
                return 4;
            }

            //if column not found, return 0
            return 0;
        }

        // PL125
        private int getColumn_PL125(string dataColumn)
        {
            COLUMN intColumn = (COLUMN)Enum.Parse(typeof(COLUMN), dataColumn);
            return getColumn_PL125(intColumn);
        }

        private int getColumn_PL125(COLUMN dataColumn)
        {
            // Columns come in pairs for the digit n in the name: Tn_C gives 2n − 1 and Tn_F gives
            // 2n, so T3_F gives 6 and T4_F gives 8.
            if (dataColumn == COLUMN.T1_C)
            {
                return 1;
            }
            else if (dataColumn == COLUMN.T1_F)
            {
                return 2;
            }
            else if (dataColumn == COLUMN.T2_C)
            {
                return 3;
            }
            else if (dataColumn == COLUMN.T2_F)
            {
                return 4;
            }
            else if (dataColumn == COLUMN.T3_C)
            {
                return 5;
            }
            else if (dataColumn == COLUMN.T3_F)
            {
                return 6;
            }
            else if (dataColumn == COLUMN.T4_C)
            {
                return 7;
            }
            else if (dataColumn == COLUMN.T4_F)
            {
                return 8;
            }

            //if column not found, return 0
            return 0;
        }

        // DT187
        private int getColumn_DT187(string dataColumn)
        {
            COLUMN intColumn = (COLUMN)Enum.Parse(typeof(COLUMN), dataColumn);
            return getColumn_DT187(intColumn);
        }

        private int getColumn_DT187(COLUMN dataColumn)
        {
            // There are four entries per unit group in the order MAX, AVG, MIN, RT, with groups
            // MS, KMH, MPH, KNOT, FTMIN. So index = 4 × group + position + 1; AVG_VALUE_MPH is
            // group 2, position 1, giving 10. These members are declared in the same order in
            // COLUMN, at values 129–148.
            if (dataColumn == COLUMN.MAX_VALUE_MS)
            {
                return 1;
            }
            else if (dataColumn == COLUMN.AVG_VALUE_MS)
            {
                return 2;
            }
            else if (dataColumn == COLUMN.MIN_VALUE_MS)
            {
                return 3;
            }
            else if (dataColumn == COLUMN.RT_VALUE_MS)
            {
                return 4;
            }
            else if (dataColumn == COLUMN.MAX_VALUE_KMH)
            {
                return 5;
            }
            else if (dataColumn == COLUMN.AVG_VALUE_KMH)
            {
                return 6;
            }
            else if (dataColumn == COLUMN.MIN_VALUE_KMH)
            {
                return 7;
            }
            else if (dataColumn == COLUMN.RT_VALUE_KMH)
            {
                return 8;
            }
            else if (dataColumn == COLUMN.MAX_VALUE_MPH)
            {
                return 9;
            }
            else if (dataColumn == COLUMN.AVG_VALUE_MPH)
            {
                return 10;
            }
            else if (dataColumn == COLUMN.MIN_VALUE_MPH)
            {
                return 11;
            }
            else if (dataColumn == COLUMN.RT_VALUE_MPH)
            {
                return 12;
            }
            else if (dataColumn == COLUMN.MAX_VALUE_KNOT)
            {
                return 13;
            }
            else if (dataColumn == COLUMN.AVG_VALUE_KNOT)
            {
                return 14;
            }
            else if (dataColumn == COLUMN.MIN_VALUE_KNOT)
            {
                return 15;
            }
            else if (dataColumn == COLUMN.RT_VALUE_KNOT)
            {
                return 16;
            }
            else if (dataColumn == COLUMN.MAX_VALUE_FTMIN)
            {
                return 17;
            }
            else if (dataColumn == COLUMN.AVG_VALUE_FTMIN)
            {
                return 18;
            }
            else if (dataColumn == COLUMN.MIN_VALUE_FTMIN)
            {
                return 19;
            }
            else if (dataColumn == COLUMN.RT_VALUE_FTMIN)
            {
                return 20;
            }

            //if column not found, return 0
            return 0;
        }

        // DT185
        private int getColumn_DT185(string dataColumn)
        {
            COLUMN intColumn = (COLUMN)Enum.Parse(typeof(COLUMN), dataColumn);
            return getColumn_DT185(intColumn);
        }

        private int getColumn_DT185(COLUMN dataColumn)
        {
            // SOLAR is the only column for this device; every other member returns 0.
            if (dataColumn == COLUMN.SOLAR)
            {
                return 1;
            }

            //if column not found, return 0
            return 0;
        }

        // DT190
        private int getColumn_DT190(string dataColumn)
        {
            COLUMN intColumn = (COLUMN)Enum.Parse(typeof(COLUMN), dataColumn);
            return getColumn_DT190(intColumn);
        }

        private int getColumn_DT190(COLUMN dataColumn)
        {
            // Uses WOOD_HUMIDITY, the DL111 temperature members and REL_HUMIDITY; the common
            // HUMIDITY and TEMPERATURE members return 0 here.
            if (dataColumn == COLUMN.WOOD_HUMIDITY)
            {
                return 1;
            }
            else if (dataColumn == COLUMN.TEMPERATURE_C)
            {
                return 2;
            }
            else if (dataColumn == COLUMN.TEMPERATURE_F)
            {
                return 3;
            }
            else if (dataColumn == COLUMN.REL_HUMIDITY)
            {
                return 4;
            }

            //if column not found, return 0
            return 0;
        }

        // DT172
        private int getColumn_DT172(string dataColumn)
        {
            COLUMN intColumn = (COLUMN)Enum.Parse(typeof(COLUMN), dataColumn);
            return getColumn_DT172(intColumn);
        }

        private int getColumn_DT172(COLUMN dataColumn)
        {
            // Reuses the PL125 members T1 and T2 with the same indexes 1–4, then TEMPERATURE_C/F
            // at 5/6 and REL_HUMIDITY at 7. T3_C through T4_F return 0 for this device.
            if (dataColumn == COLUMN.T1_C)
            {
                return 1;
            }
            else if (dataColumn == COLUMN.T1_F)
            {
                return 2;
            }
            else if (dataColumn == COLUMN.T2_C)
            {
                return 3;
            }
            else if (dataColumn == COLUMN.T2_F)
            {
                return 4;
            }
            else if (dataColumn == COLUMN.TEMPERATURE_C)
            {
                return 5;
            }
            else if (dataColumn == COLUMN.TEMPERATURE_F)
            {
                return 6;
            }
            else if (dataColumn == COLUMN.REL_HUMIDITY)
            {
                return 7;
            }

            //if column not found, return 0
            return 0;
        }

        // DL220
        private int getColumn_DL220(COLUMN dataColumn, long device_defination)
        {
            // Each DL220 id is tested in its own block, and a column not found inside a block
            // drops through to the final return 0. The three ids share the first two indexes:
            // TEMPERATURE_C 1 and TEMPERATURE_F 2.
            if (device_defination == 25)
            {
                if (dataColumn == COLUMN.TEMPERATURE_C)
                {
                    return 1;
                }
                else if (dataColumn == COLUMN.TEMPERATURE_F)
                {
                    return 2;
                }
                else if (dataColumn == COLUMN.PAUSE)
                {
                    return 3;
                }
            }

            // Id 26 adds the common HUMIDITY member (not REL_HUMIDITY) at 3, which pushes PAUSE to
            // 4.
            if (device_defination == 26)
            {
                if (dataColumn == COLUMN.TEMPERATURE_C)
                {
                    return 1;
                }
                else if (dataColumn == COLUMN.TEMPERATURE_F)
                {
                    return 2;
                }
                else if (dataColumn == COLUMN.HUMIDITY)
                {
                    return 3;
                }
                else if (dataColumn == COLUMN.PAUSE)
                {
                    return 4;
                }
            }

            if (device_defination == 27)
            {
                if (dataColumn == COLUMN.TEMPERATURE_C)
                {
                    return 1;
                }
                else if (dataColumn == COLUMN.TEMPERATURE_F)
                {
                    return 2;
                }
                else if (dataColumn == COLUMN.HUMIDITY)
                {
                    return 3;
                }
                else if (dataColumn == COLUMN.AIR_PRESSURE_HPA)
                {
                    // Each pressure unit has its own fixed column here, unlike DL180, which picks
                    // one column from GlobalVar.AirPressureUnit.
                    return 4;
                }
                else if (dataColumn == COLUMN.AIR_PRESSURE_MMHG)
                {
                    return 5;
                }
                else if (dataColumn == COLUMN.AIR_PRESSURE_KPA)
                {
                    return 6;
                }
                else if (dataColumn == COLUMN.PAUSE)
                {
                    return 7;
                }
            }

            //if column not found, return 0
            return 0;
        }

        /// <summary>
        /// Parses the text, then passes the id through so the enum version can pick the column set
        /// for 25, 26 or 27.
        /// </summary>
        private int getColumn_DL220(string dataColumn, long device_defination)
        {
            COLUMN intColumn = (COLUMN)Enum.Parse(typeof(COLUMN), dataColumn);
            return getColumn_DL220(intColumn, device_defination);
        }

        // DT-3852
        private int getColumn_DT3852(COLUMN dataColumn)
        {
            // Same indexes as SL400, so enum aliases of SOUND_DBA and SOUND_DBC resolve to 1 and 2
            // here as well.
            if (dataColumn == COLUMN.SOUND_DBA)
            {
                return 1;
            }
            else if (dataColumn == COLUMN.SOUND_DBC)
            {
                return 2;
            }
            //if column not found, return 0
            return 0;
        }

        /// <summary>
        /// Compares the text directly instead of parsing it, so unknown names and null return 0
        /// rather than throwing.
        /// </summary>
        private int getColumn_DT3852(string dataColumn)
        {
            if (dataColumn == DATACOLUMN.SOUND_DBA)
            {
                return 1;
            }
            else if (dataColumn == DATACOLUMN.SOUND_DBC)
            {
                return 2;
            }
            //if column not found, return 0
            return 0;
        }
    }
}

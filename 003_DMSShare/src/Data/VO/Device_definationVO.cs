/*
 * Holds the description of one device type: its id, type number and name, a name for each of 60
 * numbered columns, a boolean isCal flag per column, and a Have_real_time flag. Every property is
 * a plain get/set over its own field with no checks, so values come back exactly as the caller set
 * them. getColumnName is the only member that turns a column number into data: it returns the
 * stored name for 1 to 60 and an empty string for any other number. There is no matching lookup by
 * number for the isCal flags, so those can only be read through their named properties.
 */
using System.Windows;

namespace DMSShare.Data.VO
{
    /// <summary>
    /// No constructor is declared, so an instance starts from the field defaults and is filled
    /// property by property. Nothing marks a definition as complete or checks that all 60 columns
    /// were set.
    /// </summary>
    public class Device_definationVO
    {
        #region Private
        /// <summary>
        /// Int fields start at 0 until set; nothing here checks that an id or type number is
        /// positive or unique.
        /// </summary>
        private int _df_id;
        private int _df_device_type;
        /// <summary>
        /// Every string field starts as null, so an unset device name or column name reads back as
        /// null, not as an empty string.
        /// </summary>
        private string _df_device_name;
        /// <summary>
        /// For columns 1 to 9 each name field is followed by its flag field. From column 10 on, all
        /// names are declared first and all flags after, so adding a column means adding entries in
        /// both blocks.
        /// </summary>
        private string _df_column1_name;
        /// <summary>
        /// Each isCal flag is a bool that starts false, and this class never reads any of them
        /// itself.
        /// </summary>
        private bool _df_column1_isCal;
        private string _df_column2_name;
        private bool _df_column2_isCal;
        private string _df_column3_name;
        private bool _df_column3_isCal;
        private string _df_column4_name;
        private bool _df_column4_isCal;
        private string _df_column5_name;
        private bool _df_column5_isCal;
        private string _df_column6_name;
        private bool _df_column6_isCal;
        private string _df_column7_name;
        private bool _df_column7_isCal;
        private string _df_column8_name;
        private bool _df_column8_isCal;
        private string _df_column9_name;
        private bool _df_column9_isCal;

        /// <summary>
        /// Names for columns 10 to 60, the top of the range getColumnName accepts. A column 61
        /// would need a field here, a property and a new case in that switch; without the case,
        /// getColumnName(61) still returns an empty string.
        /// </summary>
        private string _df_column10_name;
        private string _df_column11_name;
        private string _df_column12_name;
        private string _df_column13_name;
        private string _df_column14_name;
        private string _df_column15_name;
        private string _df_column16_name;
        private string _df_column17_name;
        private string _df_column18_name;
        private string _df_column19_name;
        private string _df_column20_name;
        private string _df_column21_name;
        private string _df_column22_name;
        private string _df_column23_name;
        private string _df_column24_name;
        private string _df_column25_name;
        private string _df_column26_name;
        private string _df_column27_name;
        private string _df_column28_name;
        private string _df_column29_name;
        private string _df_column30_name;
        private string _df_column31_name;
        private string _df_column32_name;
        private string _df_column33_name;
        private string _df_column34_name;
        private string _df_column35_name;
        private string _df_column36_name;
        private string _df_column37_name;
        private string _df_column38_name;
        private string _df_column39_name;
        private string _df_column40_name;
        private string _df_column41_name;
        private string _df_column42_name;
        private string _df_column43_name;
        private string _df_column44_name;
        private string _df_column45_name;
        private string _df_column46_name;
        private string _df_column47_name;
        private string _df_column48_name;
        private string _df_column49_name;
        private string _df_column50_name;
        private string _df_column51_name;
        private string _df_column52_name;
        private string _df_column53_name;
        private string _df_column54_name;
        private string _df_column55_name;
        private string _df_column56_name;
        private string _df_column57_name;
        private string _df_column58_name;
        private string _df_column59_name;
        private string _df_column60_name;

        /// <summary>
        /// Flags for columns 10 to 60, kept apart from their names. They are reachable only through
        /// Df_column10_isCal to Df_column60_isCal, because getColumnName covers names alone.
        /// </summary>
        private bool _df_column10_isCal;
        private bool _df_column11_isCal;
        private bool _df_column12_isCal;
        private bool _df_column13_isCal;
        private bool _df_column14_isCal;
        private bool _df_column15_isCal;
        private bool _df_column16_isCal;
        private bool _df_column17_isCal;
        private bool _df_column18_isCal;
        private bool _df_column19_isCal;
        private bool _df_column20_isCal;
        private bool _df_column21_isCal;
        private bool _df_column22_isCal;
        private bool _df_column23_isCal;
        private bool _df_column24_isCal;
        private bool _df_column25_isCal;
        private bool _df_column26_isCal;
        private bool _df_column27_isCal;
        private bool _df_column28_isCal;
        private bool _df_column29_isCal;
        private bool _df_column30_isCal;
        private bool _df_column31_isCal;
        private bool _df_column32_isCal;
        private bool _df_column33_isCal;
        private bool _df_column34_isCal;
        private bool _df_column35_isCal;
        private bool _df_column36_isCal;
        private bool _df_column37_isCal;
        private bool _df_column38_isCal;
        private bool _df_column39_isCal;
        private bool _df_column40_isCal;
        private bool _df_column41_isCal;
        private bool _df_column42_isCal;
        private bool _df_column43_isCal;
        private bool _df_column44_isCal;
        private bool _df_column45_isCal;
        private bool _df_column46_isCal;
        private bool _df_column47_isCal;
        private bool _df_column48_isCal;
        private bool _df_column49_isCal;
        private bool _df_column50_isCal;
        private bool _df_column51_isCal;
        private bool _df_column52_isCal;
        private bool _df_column53_isCal;
        private bool _df_column54_isCal;
        private bool _df_column55_isCal;
        private bool _df_column56_isCal;
        private bool _df_column57_isCal;
        private bool _df_column58_isCal;
        private bool _df_column59_isCal;
        private bool _df_column60_isCal;
        /// <summary>
        /// Starts false; unlike the column flags it carries no column number and is not part of the
        /// numbered set.
        /// </summary>
        private bool _have_real_time;

        #endregion

        /// <summary>
        /// Identifier of this definition, stored and returned exactly as given.
        /// </summary>
        public int Df_id
        {
            get { return _df_id; }
            set { _df_id = value; }
        }
        /// <summary>
        /// Type number of the device; this class attaches no meaning to its values.
        /// </summary>
        public int Df_device_type
        {
            get { return _df_device_type; }
            set { _df_device_type = value; }
        }
        /// <summary>
        /// Name of the device type; null until set.
        /// </summary>
        public string Df_device_name
        {
            get { return _df_device_name; }
            set { _df_device_name = value; }
        }
        /// <summary>
        /// The value getColumnName(1) returns. That method reads the field directly, so setting
        /// this property is the only way to change its result.
        /// </summary>
        public string Df_column1_name
        {
            get { return _df_column1_name; }
            set { _df_column1_name = value; }
        }
        /// <summary>
        /// Paired with column 1 by number only; no member here ties the flag to the name or checks
        /// that a flagged column has a name.
        /// </summary>
        public bool Df_column1_isCal
        {
            get { return _df_column1_isCal; }
            set { _df_column1_isCal = value; }
        }
        public string Df_column2_name
        {
            get { return _df_column2_name; }
            set { _df_column2_name = value; }
        }
        public bool Df_column2_isCal
        {
            get { return _df_column2_isCal; }
            set { _df_column2_isCal = value; }
        }
        /// <summary>
        /// Columns 2 to 8 follow the same name-then-flag pairing as column 1 and differ only in
        /// their number.
        /// </summary>
        public string Df_column3_name
        {
            get { return _df_column3_name; }
            set { _df_column3_name = value; }
        }
        public bool Df_column3_isCal
        {
            get { return _df_column3_isCal; }
            set { _df_column3_isCal = value; }
        }
        public string Df_column4_name
        {
            get { return _df_column4_name; }
            set { _df_column4_name = value; }
        }
        public bool Df_column4_isCal
        {
            get { return _df_column4_isCal; }
            set { _df_column4_isCal = value; }
        }
        public string Df_column5_name
        {
            get { return _df_column5_name; }
            set { _df_column5_name = value; }
        }
        public bool Df_column5_isCal
        {
            get { return _df_column5_isCal; }
            set { _df_column5_isCal = value; }
        }
        public string Df_column6_name
        {
            get { return _df_column6_name; }
            set { _df_column6_name = value; }
        }
        public bool Df_column6_isCal
        {
            get { return _df_column6_isCal; }
            set { _df_column6_isCal = value; }
        }
        public string Df_column7_name
        {
            get { return _df_column7_name; }
            set { _df_column7_name = value; }
        }
        public bool Df_column7_isCal
        {
            get { return _df_column7_isCal; }
            set { _df_column7_isCal = value; }
        }
        public string Df_column8_name
        {
            get { return _df_column8_name; }
            set { _df_column8_name = value; }
        }
        public bool Df_column8_isCal
        {
            get { return _df_column8_isCal; }
            set { _df_column8_isCal = value; }
        }
        /// <summary>
        /// Column 9 is the last one whose flag property comes right after its name property; from
        /// column 10 on, the flag properties sit in a separate block further down.
        /// </summary>
        public string Df_column9_name
        {
            get { return _df_column9_name; }
            set { _df_column9_name = value; }
        }
        public bool Df_column9_isCal
        {
            get { return _df_column9_isCal; }
            set { _df_column9_isCal = value; }
        }
        /// <summary>
        /// Columns 10 to 60 are name properties listed in order, and each backs one case of
        /// getColumnName, so renaming a field here means changing its matching case too.
        /// </summary>
        public string Df_column10_name
        {
            get { return _df_column10_name; }
            set { _df_column10_name = value; }
        }
        /// <summary>
        /// Like every name property, it accepts null or an empty string, and getColumnName(11) then
        /// returns that same value.
        /// </summary>
        public string Df_column11_name
        {
            get { return _df_column11_name; }
            set { _df_column11_name = value; }
        }
        public string Df_column12_name
        {
            get { return _df_column12_name; }
            set { _df_column12_name = value; }
        }
        public string Df_column13_name
        {
            get { return _df_column13_name; }
            set { _df_column13_name = value; }
        }
        public string Df_column14_name
        {
            get { return _df_column14_name; }
            set { _df_column14_name = value; }
        }
        public string Df_column15_name
        {
            get { return _df_column15_name; }
            set { _df_column15_name = value; }
        }
        public string Df_column16_name
        {
            get { return _df_column16_name; }
            set { _df_column16_name = value; }
        }
        public string Df_column17_name
        {
            get { return _df_column17_name; }
            set { _df_column17_name = value; }
        }
        public string Df_column18_name
        {
            get { return _df_column18_name; }
            set { _df_column18_name = value; }
        }
        public string Df_column19_name
        {
            get { return _df_column19_name; }
            set { _df_column19_name = value; }
        }
        public string Df_column20_name
        {
            get { return _df_column20_name; }
            set { _df_column20_name = value; }
        }
        public string Df_column21_name
        {
            get { return _df_column21_name; }
            set { _df_column21_name = value; }
        }
        public string Df_column22_name
        {
            get { return _df_column22_name; }
            set { _df_column22_name = value; }
        }
        public string Df_column23_name
        {
            get { return _df_column23_name; }
            set { _df_column23_name = value; }
        }
        public string Df_column24_name
        {
            get { return _df_column24_name; }
            set { _df_column24_name = value; }
        }
        public string Df_column25_name
        {
            get { return _df_column25_name; }
            set { _df_column25_name = value; }
        }
        public string Df_column26_name
        {
            get { return _df_column26_name; }
            set { _df_column26_name = value; }
        }
        public string Df_column27_name
        {
            get { return _df_column27_name; }
            set { _df_column27_name = value; }
        }
        public string Df_column28_name
        {
            get { return _df_column28_name; }
            set { _df_column28_name = value; }
        }
        public string Df_column29_name
        {
            get { return _df_column29_name; }
            set { _df_column29_name = value; }
        }
        public string Df_column30_name
        {
            get { return _df_column30_name; }
            set { _df_column30_name = value; }
        }
        public string Df_column31_name
        {
            get { return _df_column31_name; }
            set { _df_column31_name = value; }
        }
        public string Df_column32_name
        {
            get { return _df_column32_name; }
            set { _df_column32_name = value; }
        }
        public string Df_column33_name
        {
            get { return _df_column33_name; }
            set { _df_column33_name = value; }
        }
        public string Df_column34_name
        {
            get { return _df_column34_name; }
            set { _df_column34_name = value; }
        }
        public string Df_column35_name
        {
            get { return _df_column35_name; }
            set { _df_column35_name = value; }
        }
        public string Df_column36_name
        {
            get { return _df_column36_name; }
            set { _df_column36_name = value; }
        }
        public string Df_column37_name
        {
            get { return _df_column37_name; }
            set { _df_column37_name = value; }
        }
        public string Df_column38_name
        {
            get { return _df_column38_name; }
            set { _df_column38_name = value; }
        }
        public string Df_column39_name
        {
            get { return _df_column39_name; }
            set { _df_column39_name = value; }
        }
        public string Df_column40_name
        {
            get { return _df_column40_name; }
            set { _df_column40_name = value; }
        }
        public string Df_column41_name
        {
            get { return _df_column41_name; }
            set { _df_column41_name = value; }
        }
        public string Df_column42_name
        {
            get { return _df_column42_name; }
            set { _df_column42_name = value; }
        }
        public string Df_column43_name
        {
            get { return _df_column43_name; }
            set { _df_column43_name = value; }
        }
        public string Df_column44_name
        {
            get { return _df_column44_name; }
            set { _df_column44_name = value; }
        }
        public string Df_column45_name
        {
            get { return _df_column45_name; }
            set { _df_column45_name = value; }
        }
        public string Df_column46_name
        {
            get { return _df_column46_name; }
            set { _df_column46_name = value; }
        }
        public string Df_column47_name
        {
            get { return _df_column47_name; }
            set { _df_column47_name = value; }
        }
        public string Df_column48_name
        {
            get { return _df_column48_name; }
            set { _df_column48_name = value; }
        }
        public string Df_column49_name
        {
            get { return _df_column49_name; }
            set { _df_column49_name = value; }
        }
        public string Df_column50_name
        {
            get { return _df_column50_name; }
            set { _df_column50_name = value; }
        }
        public string Df_column51_name
        {
            get { return _df_column51_name; }
            set { _df_column51_name = value; }
        }
        public string Df_column52_name
        {
            get { return _df_column52_name; }
            set { _df_column52_name = value; }
        }
        public string Df_column53_name
        {
            get { return _df_column53_name; }
            set { _df_column53_name = value; }
        }
        public string Df_column54_name
        {
            get { return _df_column54_name; }
            set { _df_column54_name = value; }
        }
        public string Df_column55_name
        {
            get { return _df_column55_name; }
            set { _df_column55_name = value; }
        }
        public string Df_column56_name
        {
            get { return _df_column56_name; }
            set { _df_column56_name = value; }
        }
        public string Df_column57_name
        {
            get { return _df_column57_name; }
            set { _df_column57_name = value; }
        }
        public string Df_column58_name
        {
            get { return _df_column58_name; }
            set { _df_column58_name = value; }
        }
        public string Df_column59_name
        {
            get { return _df_column59_name; }
            set { _df_column59_name = value; }
        }
        /// <summary>
        /// Column 60 is the highest number getColumnName maps, giving 60 names and 60 flags in all.
        /// </summary>
        public string Df_column60_name
        {
            get { return _df_column60_name; }
            set { _df_column60_name = value; }
        }



        /// <summary>
        /// Flag properties for columns 10 to 60, in the same numeric order as their names above;
        /// like all flags they default to false.
        /// </summary>
        public bool Df_column10_isCal
        {
            get { return _df_column10_isCal; }
            set { _df_column10_isCal = value; }
        }
        public bool Df_column11_isCal
        {
            get { return _df_column11_isCal; }
            set { _df_column11_isCal = value; }
        }
        public bool Df_column12_isCal
        {
            get { return _df_column12_isCal; }
            set { _df_column12_isCal = value; }
        }
        public bool Df_column13_isCal
        {
            get { return _df_column13_isCal; }
            set { _df_column13_isCal = value; }
        }
        public bool Df_column14_isCal
        {
            get { return _df_column14_isCal; }
            set { _df_column14_isCal = value; }
        }
        public bool Df_column15_isCal
        {
            get { return _df_column15_isCal; }
            set { _df_column15_isCal = value; }
        }
        public bool Df_column16_isCal
        {
            get { return _df_column16_isCal; }
            set { _df_column16_isCal = value; }
        }
        public bool Df_column17_isCal
        {
            get { return _df_column17_isCal; }
            set { _df_column17_isCal = value; }
        }
        public bool Df_column18_isCal
        {
            get { return _df_column18_isCal; }
            set { _df_column18_isCal = value; }
        }
        public bool Df_column19_isCal
        {
            get { return _df_column19_isCal; }
            set { _df_column19_isCal = value; }
        }
        public bool Df_column20_isCal
        {
            get { return _df_column20_isCal; }
            set { _df_column20_isCal = value; }
        }
        public bool Df_column21_isCal
        {
            get { return _df_column21_isCal; }
            set { _df_column21_isCal = value; }
        }
        public bool Df_column22_isCal
        {
            get { return _df_column22_isCal; }
            set { _df_column22_isCal = value; }
        }
        public bool Df_column23_isCal
        {
            get { return _df_column23_isCal; }
            set { _df_column23_isCal = value; }
        }
        public bool Df_column24_isCal
        {
            get { return _df_column24_isCal; }
            set { _df_column24_isCal = value; }
        }
        public bool Df_column25_isCal
        {
            get { return _df_column25_isCal; }
            set { _df_column25_isCal = value; }
        }
        public bool Df_column26_isCal
        {
            get { return _df_column26_isCal; }
            set { _df_column26_isCal = value; }
        }
        public bool Df_column27_isCal
        {
            get { return _df_column27_isCal; }
            set { _df_column27_isCal = value; }
        }
        public bool Df_column28_isCal
        {
            get { return _df_column28_isCal; }
            set { _df_column28_isCal = value; }
        }
        public bool Df_column29_isCal
        {
            get { return _df_column29_isCal; }
            set { _df_column29_isCal = value; }
        }
        public bool Df_column30_isCal
        {
            get { return _df_column30_isCal; }
            set { _df_column30_isCal = value; }
        }
        public bool Df_column31_isCal
        {
            get { return _df_column31_isCal; }
            set { _df_column31_isCal = value; }
        }
        public bool Df_column32_isCal
        {
            get { return _df_column32_isCal; }
            set { _df_column32_isCal = value; }
        }
        public bool Df_column33_isCal
        {
            get { return _df_column33_isCal; }
            set { _df_column33_isCal = value; }
        }
        public bool Df_column34_isCal
        {
            get { return _df_column34_isCal; }
            set { _df_column34_isCal = value; }
        }
        public bool Df_column35_isCal
        {
            get { return _df_column35_isCal; }
            set { _df_column35_isCal = value; }
        }
        public bool Df_column36_isCal
        {
            get { return _df_column36_isCal; }
            set { _df_column36_isCal = value; }
        }
        public bool Df_column37_isCal
        {
            get { return _df_column37_isCal; }
            set { _df_column37_isCal = value; }
        }
        public bool Df_column38_isCal
        {
            get { return _df_column38_isCal; }
            set { _df_column38_isCal = value; }
        }
        public bool Df_column39_isCal
        {
            get { return _df_column39_isCal; }
            set { _df_column39_isCal = value; }
        }
        public bool Df_column40_isCal
        {
            get { return _df_column40_isCal; }
            set { _df_column40_isCal = value; }
        }
        public bool Df_column41_isCal
        {
            get { return _df_column41_isCal; }
            set { _df_column41_isCal = value; }
        }
        public bool Df_column42_isCal
        {
            get { return _df_column42_isCal; }
            set { _df_column42_isCal = value; }
        }
        public bool Df_column43_isCal
        {
            get { return _df_column43_isCal; }
            set { _df_column43_isCal = value; }
        }
        public bool Df_column44_isCal
        {
            get { return _df_column44_isCal; }
            set { _df_column44_isCal = value; }
        }
        public bool Df_column45_isCal
        {
            get { return _df_column45_isCal; }
            set { _df_column45_isCal = value; }
        }
        public bool Df_column46_isCal
        {
            get { return _df_column46_isCal; }
            set { _df_column46_isCal = value; }
        }
        public bool Df_column47_isCal
        {
            get { return _df_column47_isCal; }
            set { _df_column47_isCal = value; }
        }
        public bool Df_column48_isCal
        {
            get { return _df_column48_isCal; }
            set { _df_column48_isCal = value; }
        }
        public bool Df_column49_isCal
        {
            get { return _df_column49_isCal; }
            set { _df_column49_isCal = value; }
        }
        public bool Df_column50_isCal
        {
            get { return _df_column50_isCal; }
            set { _df_column50_isCal = value; }
        }
        public bool Df_column51_isCal
        {
            get { return _df_column51_isCal; }
            set { _df_column51_isCal = value; }
        }
        public bool Df_column52_isCal
        {
            get { return _df_column52_isCal; }
            set { _df_column52_isCal = value; }
        }
        public bool Df_column53_isCal
        {
            get { return _df_column53_isCal; }
            set { _df_column53_isCal = value; }
        }
        public bool Df_column54_isCal
        {
            get { return _df_column54_isCal; }
            set { _df_column54_isCal = value; }
        }
        public bool Df_column55_isCal
        {
            get { return _df_column55_isCal; }
            set { _df_column55_isCal = value; }
        }
        public bool Df_column56_isCal
        {
            get { return _df_column56_isCal; }
            set { _df_column56_isCal = value; }
        }
        public bool Df_column57_isCal
        {
            get { return _df_column57_isCal; }
            set { _df_column57_isCal = value; }
        }
        public bool Df_column58_isCal
        {
            get { return _df_column58_isCal; }
            set { _df_column58_isCal = value; }
        }
        public bool Df_column59_isCal
        {
            get { return _df_column59_isCal; }
            set { _df_column59_isCal = value; }
        }
        /// <summary>
        /// Last flag property; there is no flag beyond column 60.
        /// </summary>
        public bool Df_column60_isCal
        {
            get { return _df_column60_isCal; }
            set { _df_column60_isCal = value; }
        }


        /// <summary>
        /// Returns the name of a numbered column, counted from 1 to match the property numbers, so
        /// getColumnName(1) gives Df_column1_name. Negative numbers, 0 and anything above 60 fall
        /// through the switch and give an empty string. A column in range that was never named
        /// gives null instead, because the fields start as null. With only Df_column3_name set to
        /// "Flow", getColumnName(3) is "Flow", getColumnName(4) is null and getColumnName(61) is
        /// "".
        /// </summary>
        public string getColumnName(int col)
        {
            // Each case returns at once, so no break is needed and no case falls into the next.
            switch (col)
            {
                // Each case number matches the digits in its field name; if the two ever differ,
                // the method returns another column's name with no error.
                case 1: return _df_column1_name;
                case 2: return _df_column2_name;
                case 3: return _df_column3_name;
                case 4: return _df_column4_name;
                case 5: return _df_column5_name;
                case 6: return _df_column6_name;
                case 7: return _df_column7_name;
                case 8: return _df_column8_name;
                case 9: return _df_column9_name;
                // From 10 up, the cases read the name fields declared in the separate block of 51
                // fields.
                case 10: return _df_column10_name;
                case 11: return _df_column11_name;
                case 12: return _df_column12_name;
                case 13: return _df_column13_name;
                case 14: return _df_column14_name;
                case 15: return _df_column15_name;
                case 16: return _df_column16_name;
                case 17: return _df_column17_name;
                case 18: return _df_column18_name;
                case 19: return _df_column19_name;
                case 20: return _df_column20_name;
                case 21: return _df_column21_name;
                case 22: return _df_column22_name;
                case 23: return _df_column23_name;
                case 24: return _df_column24_name;
                case 25: return _df_column25_name;
                case 26: return _df_column26_name;
                case 27: return _df_column27_name;
                case 28: return _df_column28_name;
                case 29: return _df_column29_name;
                case 30: return _df_column30_name;
                case 31: return _df_column31_name;
                case 32: return _df_column32_name;
                case 33: return _df_column33_name;
                case 34: return _df_column34_name;
                case 35: return _df_column35_name;
                case 36: return _df_column36_name;
                case 37: return _df_column37_name;
                case 38: return _df_column38_name;
                case 39: return _df_column39_name;
                case 40: return _df_column40_name;
                case 41: return _df_column41_name;
                case 42: return _df_column42_name;
                case 43: return _df_column43_name;
                case 44: return _df_column44_name;
                case 45: return _df_column45_name;
                case 46: return _df_column46_name;
                case 47: return _df_column47_name;
                case 48: return _df_column48_name;
                case 49: return _df_column49_name;
                case 50: return _df_column50_name;
                case 51: return _df_column51_name;
                case 52: return _df_column52_name;
                case 53: return _df_column53_name;
                case 54: return _df_column54_name;
                case 55: return _df_column55_name;
                case 56: return _df_column56_name;
                case 57: return _df_column57_name;
                case 58: return _df_column58_name;
                case 59: return _df_column59_name;
                // Highest case; 61 and above reach the fallback below.
                case 60: return _df_column60_name;
            }
            // Reached only for numbers outside 1 to 60; the result is an empty string, not null.
            return "";
        }

        /// <summary>
        /// Read and written only through this property; getColumnName ignores it.
        /// </summary>
        public bool Have_real_time
        {
            get { return _have_real_time; }
            set { _have_real_time = value; }
        }

    }
}

/*
 * Stores a device id and up to ten colour strings, one per numbered column of that device. The
 * properties give direct access to each slot. getColor selects a slot by a 1-based column number,
 * so callers that loop over columns by number need not name each property. Unset colour fields are
 * null, because they have no initial value.
 */
namespace DMSShare.Data.VO
{
    public class Device_colorVO
    {
        public long Device_id
        {
            get { return _device_id; }
            set { _device_id = value; }
        }
        public string Device_col1_color
        {
            get { return _device_col1_color; }
            set { _device_col1_color = value; }
        }
        public string Device_col2_color
        {
            get { return _device_col2_color; }
            set { _device_col2_color = value; }
        }
        public string Device_col3_color
        {
            get { return _device_col3_color; }
            set { _device_col3_color = value; }
        }
        public string Device_col4_color
        {
            get { return _device_col4_color; }
            set { _device_col4_color = value; }
        }
        public string Device_col5_color
        {
            get { return _device_col5_color; }
            set { _device_col5_color = value; }
        }
        public string Device_col6_color
        {
            get { return _device_col6_color; }
            set { _device_col6_color = value; }
        }
        public string Device_col7_color
        {
            get { return _device_col7_color; }
            set { _device_col7_color = value; }
        }
        public string Device_col8_color
        {
            get { return _device_col8_color; }
            set { _device_col8_color = value; }
        }
        public string Device_col9_color
        {
            get { return _device_col9_color; }
            set { _device_col9_color = value; }
        }
        public string Device_col10_color
        {
            get { return _device_col10_color;}
            set { _device_col10_color = value; }
        }
        /// <summary>
        /// Maps column numbers 1 to 10 onto the matching colour field, so getColor(3) returns
        /// Device_col3_color. Any number outside that range, such as 0 or 11, falls through the
        /// switch and returns an empty string. A column in range whose colour was never set returns
        /// null instead, so callers may need to handle both empty and null.
        /// </summary>
        public string getColor(int column)
        {
            switch (column)
	        {
                case 1:
                    return _device_col1_color;

                case 2:
                    return _device_col2_color;
                    
                case 3:
                    return _device_col3_color;

                case 4:
                    return _device_col4_color;

                case 5:
                    return _device_col5_color;

                case 6:
                    return _device_col6_color;

                case 7:
                    return _device_col7_color;
                    
                case 8:
                    return _device_col8_color;

                case 9:
                    return _device_col9_color;

                case 10:
                    return _device_col10_color;
	        }
            // Reached only for column numbers outside 1 to 10.
            return "";
        }

        private long _device_id;
        private string _device_col1_color;
        private string _device_col2_color;
        private string _device_col3_color;
        private string _device_col4_color;
        private string _device_col5_color;
        private string _device_col6_color;
        private string _device_col7_color;
        private string _device_col8_color;
        private string _device_col9_color;
        private string _device_col10_color;
    }
}

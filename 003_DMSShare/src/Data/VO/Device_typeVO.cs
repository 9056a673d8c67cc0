/*
 * Plain data holder for one device_type row, an int id and a name. Device_typeDAO fills it from
 * query results, reads it for inserts and updates, and writes the new rowid into the id after
 * Create.
 */
namespace DMSShare.Data.VO
{    
    /// <summary>
    /// Device_typeVO 的摘要说明
    /// </summary>
    public class Device_typeVO
    {
        private int _device_type_id;
        public int Device_type_id
        {
            get { return _device_type_id; }
            set { _device_type_id = value; }
        }

        private string _device_type_name;
        public string Device_type_name
        {
            get { return _device_type_name; }
            set { _device_type_name = value; }
        }

        public Device_typeVO()
        {
        }
    }
}

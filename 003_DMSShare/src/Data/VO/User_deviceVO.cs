/*
 * Links one user id to one device id as a single record; both are longs that default to 0 until
 * set.
 */
namespace DMSShare.Data.VO
{
    public class User_deviceVO
    {
        private long _ud_user_id;
        private long _ud_device_id;

        public long UD_user_id
        {
            get { return _ud_user_id; }
            set { _ud_user_id = value; }
        }

        public long UD_device_id
        {
            get { return _ud_device_id; }
            set { _ud_device_id = value; }
        }

    }
}

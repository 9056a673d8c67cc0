/*
 * Holds one pairing of a 64-bit device id with an int email id as a plain settable object; the
 * empty constructor leaves both at zero.
 */
using System;
using System.Xml.Serialization;

namespace DMSShare.Data.VO
{
    public class Device_emailVO
    {
        public Device_emailVO()
        {
            
        }

        private Int64 _device_id;

        public Int64 Device_id
        {
            get { return _device_id; }
            set { _device_id = value; }
        }
        private int _email_id;

        public int Email_id
        {
            get { return _email_id; }
            set { _email_id = value; }
        }



    }
}

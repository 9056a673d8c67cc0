using System;
using DMSShare.Data.VO;

namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// Base for the logger objects; the static strings are type names used as object type values.
    /// </summary>
    public class BaseObj
    {
        /// <summary>
        /// These are public static fields rather than constants, so any code can change them.
        /// </summary>
        public static String SL400Obj = "SL400Obj";
        public static String APPA503 = "APPA503";
        public static String DL160SType = "DL160SType";
        public static String VC880 = "VC880";
        public static String VC890 = "VC890";
        public static String IXDEBEX = "DL8878Type";
        public static String DL178A = "DL178AType";

        public String Cable_id
        {
            set { _cable_id = value; }
            get { return _cable_id; }
        }

        public String Hardware_id
        {
            set { _hardware_id = value; }
            get { return _hardware_id; }
        }

        public long Device_id
        {
            set { _device_id = value; }
            get { return _device_id; }
        }

        public String Object_Type
        {
            set { _object_type = value; }
            get { return _object_type; }
        }

        public long Device_defination_id
        {
            set { _device_defination_id = value; }
            get { return _device_defination_id; }
        }

        public int USBX_DeviceID
        {
            set { _usb_device = value; }
            get { return _usb_device; }
        }

        /// <summary>
        /// String fields start empty and ids start at 0, never null.
        /// </summary>
        private String _cable_id = "";
        private String _hardware_id = "";
        private long _device_id = 0;

        private String _object_type = "";
        private long _device_defination_id = 0;
        private int _usb_device = 0;
    }

}

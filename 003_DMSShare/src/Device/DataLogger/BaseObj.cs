/*
 * Holds the fields shared by data logger objects: cable and hardware ids, device id, object type,
 * device definition id and a USB device number, plus constants for the logger type names.
 */
using System;
using DMSShare.Data.VO;

namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// Base for the logger objects; the string constants are type names used as object type values.
    /// </summary>
    public class BaseObj
    {
        /// <summary>
        /// Some constant names differ from their values, e.g. IXDEBEX holds "DL8878Type", so
        /// comparisons must use the values.
        /// </summary>
        public const String SL400Obj = "SL400Obj";
        public const String APPA503 = "APPA503";
        public const String DL160SType = "DL160SType";
        public const String VC880 = "VC880";
        public const String VC890 = "VC890";
        public const String IXDEBEX = "DL8878Type";
        public const String DL178A = "DL178AType";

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
        /// Strings start as "" and numbers as 0, so a new object returns no null unless a caller
        /// sets one.
        /// </summary>
        private String _cable_id = "";
        private String _hardware_id = "";
        private long _device_id = 0;

        private String _object_type = "";
        private long _device_defination_id = 0;
        private int _usb_device = 0;
    }

}

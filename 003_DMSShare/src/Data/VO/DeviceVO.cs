/*
 * Holds one device record as plain get/set properties with no checks, plus a public needUpdate
 * flag, and defines the two values DeviceStatus gives to a device status. Device_status is stored
 * as a plain int, so callers compare it with the enum by casting, for example
 * (int)DeviceStatus.DeviceConnect, which is 1.
 */
using DMSShare.Util;

namespace DMSShare.Data.VO
{
    public class DeviceVO
    {
        /// <summary>
        /// Backing fields start at 0 for the numbers and null for the strings until a setter runs.
        /// </summary>
        private long _device_id;
        private long _device_defination_id;
        private string _device_alias;
        private int _device_status;
        private string _device_hardware_id;
        private string _device_com_id;
        private string _device_setting;

        public long Device_id
        {
            get
            {
                return _device_id;
            }
            set
            {
                _device_id = value;
            }
        }

        public long Device_defination_id
        {
            get
            {
                return _device_defination_id;
            }
            set
            {
                _device_defination_id = value;
            }
        }

        public string Device_alias
        {
            get
            {
                return _device_alias;

            }
            set
            {
                _device_alias = value;
            }
        }


        /// <summary>
        /// Any int is accepted here, including values DeviceStatus does not name, such as 2 or -1.
        /// </summary>
        public int Device_status
        {
            get
            {
                return _device_status;
            }
            set
            {
                _device_status = value;
            }
        }

        public string Device_hardware_id
        {
            get
            {
                return _device_hardware_id;
            }
            set
            {
                _device_hardware_id = value;
            }
        }

        public string Device_com_id
        {
            get
            {
                return _device_com_id;
            }
            set
            {
                _device_com_id = value;
            }
        }

        public string Device_setting
        {
            get
            {
                return _device_setting;
            }
            set
            {
                _device_setting = value;
            }
        }


        /// <summary>
        /// Public field rather than a property, so it is not paired with a backing field and starts
        /// false on every new instance.
        /// </summary>
        public bool needUpdate;



    }

    /// <summary>
    /// Values of device.device_status.
    /// </summary>
    public enum DeviceStatus
    {
        /// <summary>
        /// A Device_status of 0 reads as DeviceDisconnect; the enum gives no name to any value
        /// other than 0 and 1.
        /// </summary>
        DeviceDisconnect = 0,
        DeviceConnect = 1
    }
}

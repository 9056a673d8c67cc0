/*
 * Holds per-device data in three parallel 60-slot arrays: min strings, max strings and int alert
 * values, each indexed alike. The constructor fills every slot with "" or 0, so a new object has
 * no null entries. The setters replace whole arrays and do not enforce the length of 60.
 * [Serializable] allows binary serialization.
 */
using System;

namespace DMSShare.Data.VO
{
    /// <summary>
    /// Device_alertVO 的摘要说明
    /// </summary>
    [Serializable]
    public class Device_alertVO
    {        
        private long _device_id;
        public long Device_id
        {
            get { return _device_id; }
            set { _device_id = value; }
        }

        private string[] _device_min = new string[60];
        public string[] Device_min
        {
            get { return _device_min; }
            set { _device_min = value; }
        }

        private string[] _device_max = new string[60];
        public string[] Device_max
        {
            get { return _device_max; }
            set { _device_max = value; }
        }

        private int[] _device_alert = new int[60];
        public int[] Device_alert
        {
            get { return _device_alert; }
            set { _device_alert = value; }
        }

        public Device_alertVO()
        {            
            for (int i = 0; i < 60; i++)
            {
                _device_min[i] = "";
                _device_max[i] = "";
                _device_alert[i] = 0;
            }            
        }
    }
}

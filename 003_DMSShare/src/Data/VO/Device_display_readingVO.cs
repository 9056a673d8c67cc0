/*
 * Holds one reading for a device: the device id, the time it was recorded, and the reading as a
 * string. Clone returns a new object with the same three values. Since the string is immutable and
 * the other two are value types, changing the copy's properties never alters the source.
 */
using System;

namespace DMSShare.Data.VO
{
    public class Device_display_readingVO
    {
        private long _device_id;
        public long Device_id
        {
            get
            {
                return this._device_id;
            }
            set
            {
                this._device_id = value;
            }
        }

        private DateTime _record_time;
        public DateTime Record_time
        {
            get
            {
                return this._record_time;
            }
            set
            {
                this._record_time = value;
            }
        }

        private string _data;
        public string Data
        {
            get
            {
                return this._data;
            }
            set
            {
                this._data = value;
            }
        }

        public Device_display_readingVO Clone()
        {
            return new Device_display_readingVO() { Device_id = this._device_id, Record_time = this._record_time, Data = this._data };
        }
    }
}

/*
 * Reads and writes the alert state of one device's reading columns, kept in a Device_alertVO row.
 * Each call loads that row by the device id given at construction. col is 1-based, so col 1 uses
 * index 0 of the Device_alert, Device_min and Device_max arrays.
 */
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using System.Data.SQLite;

namespace DeviceServer.Util
{
    public class AlertHelper
    {
        private long _device_id;

        public AlertHelper(long device_id)
        {
            _device_id = device_id;
        }

        public int getCurrentAlert(int col, SQLiteConnection _conn)
        {
            // With no alert row, the level is 0 and the min and max texts stay empty.
            int alert_level = 0;
            Device_alertDAO device_alertdao = new Device_alertDAO(_conn);
            Device_alertVO device_alertvo = device_alertdao.Get(_device_id);
            if(device_alertvo != null)
            {
                alert_level = device_alertvo.Device_alert[col-1];
            }
            return alert_level;
        }

        public int setCurrentAlert(int col, int alert_value, SQLiteConnection _conn)
        {
            int b = 0;
            Device_alertDAO device_alertdao = new Device_alertDAO(_conn);
            Device_alertVO device_alertvo = device_alertdao.Get(_device_id);
            // A missing row is replaced by a new one for this device, and Update is called in both
            // cases. The return value is always 0.
            if (device_alertvo == null)
            {
                device_alertvo = new Device_alertVO();
                device_alertvo.Device_id = _device_id;
            }
            device_alertvo.Device_alert[col - 1] = alert_value;
            device_alertdao.Update(device_alertvo);
            return b;
        }

        public string getMinAlert(int col, SQLiteConnection _conn)
        {
            string min = "";
            Device_alertDAO device_alertdao = new Device_alertDAO(_conn);
            Device_alertVO device_alertvo = device_alertdao.Get(_device_id);

            if (device_alertvo != null)
            {
                min = device_alertvo.Device_min[col - 1];
            }
            return min;
        }

        public string getMaxAlert(int col, SQLiteConnection _conn)
        {
            string max = "";
            Device_alertDAO device_alertdao = new Device_alertDAO(_conn);
            Device_alertVO device_alertvo = device_alertdao.Get(_device_id);

            if (device_alertvo != null)
            {
                max = device_alertvo.Device_max[col - 1];
            }
            return max;
        }
    }
}

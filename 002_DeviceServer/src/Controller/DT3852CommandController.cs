/*
 * Handles a DT3852 meter held in a DT3852Obj. processDeviceCommand parses the command type as a
 * byte code and sends it, marking the command failed on any exception. GetDisplayData stores the
 * meter's current state as a JSON display-reading row. GetRealTimeData stores at most one reading
 * per wall-clock second, placing it in column 1 or 2 by unit.
 */
using System;
using DT3852;
using log4net;
using System.Data.SQLite;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using Newtonsoft.Json;

namespace DeviceServer.Controller
{
    /// <summary>
    /// Handle DT3852 command
    /// </summary>
    public class DT3852CommandController : CommandController
    {
        private static ILog _logger = DeviceServer.Util.LoggerManager.Instance().GetLogger(typeof(VC890CommandController));

        public static void GetDisplayData(SQLiteConnection conn, DT3852Obj dt3852Obj)
        {
            DT3852Type dt3852Type = dt3852Obj.Dt3852Type;
            Device_display_readingDAO device_display_readingDAO = new Device_display_readingDAO(conn);
            device_display_readingDAO.Create(new Device_display_readingVO() { Device_id=dt3852Obj.Device_id, Record_time=DateTime.Now, Data=JsonConvert.SerializeObject(dt3852Type)});
        }

        public override void processDeviceCommand(SQLiteConnection conn, CommandVO command, BaseObj baseObj)
        {
            DT3852Obj obj = (DT3852Obj)baseObj;
            try
            {
                // Convert.ToByte parses a decimal string from 0 to 255; text that isn't a number
                // or is out of range throws, and the catch marks the command failed.
                obj.SendCmd(Convert.ToByte(command.Command_type));
                UpdateCommand(command, conn);
            }
            catch
            {
                FailCommand(command, conn);
            }
        }

        public static bool GetRealTimeData(SQLiteConnection conn, DT3852Obj dt3852Obj)
        {
            // Compared at whole-second precision. For example, a reading stored at 12:00:05.2 and
            // a call at 12:00:05.9 give the same string, so nothing is stored.
            if (dt3852Obj.LastRealTimeReading.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
            {
                return false;
            }
            Device_readingDAO device_readingDAO = new Device_readingDAO(conn);
            Device_readingVO reading = new Device_readingVO();
            reading.Device_id = dt3852Obj.Device_id;
            reading.Record_time = DateTime.Now;
            // A "dBA" reading goes in Col1_reading and any other unit in Col2_reading. The unused
            // column gets the fixed value 65537.
            if (dt3852Obj.Dt3852Type.unit == "dBA")
            {
                reading.Col1_reading = dt3852Obj.Dt3852Type.reading;
                reading.Col2_reading = 65537;
            }
            else
            {
                reading.Col2_reading = dt3852Obj.Dt3852Type.reading;
                reading.Col1_reading = 65537;
            }
            device_readingDAO.Create(reading);
            // This takes a fresh DateTime.Now, so it can differ slightly from the Record_time
            // stored above.
            dt3852Obj.LastRealTimeReading = DateTime.Now;
            return true;
        }
    }
}

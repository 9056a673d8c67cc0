/*
 * Handles GET and SET commands for loggers reached through a HID-to-UART library, picking each
 * attached device whose string query equals the stored hardware id. GET downloads readings from
 * the first match that yields data, inserts them in one transaction and closes the command with
 * "1". SET pushes the JSON settings to every match and then closes the command with "-1". Any
 * other command type is ignored.
 */
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;

using log4net;
using Newtonsoft.Json;
using DeviceServer.Util;
using DMSShare.Util;

namespace DeviceServer 
{
    public class DT185CommandController : CommandController
    {
        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(DT185CommandController));

        #region Override method
        public override void processDeviceCommand(SQLiteConnection conn, CommandVO command)
        {
           
            if (command.Command_type == "GET")
            {
                processDeviceGetCommand(conn, command);
            }
            else if (command.Command_type == "SET")
            {
                processDeviceSetCommand(conn, command);
            } 
        }
        #endregion
        /// <summary>
        /// Returns true as soon as one match downloads data, whatever UpdateCommand reports. With
        /// no devices counted, no match or only null downloads, the command is not updated and
        /// false is returned.
        /// </summary>
        public override bool processDeviceGetCommand(SQLiteConnection conn, CommandVO command)
        {
            bool result = false;
            _logger.Info(string.Format("Process Device Get Command Started. \r\n{0}", LogCommandDetail(command)));
            DeviceDAO _deviceDAO = new DeviceDAO(conn);
            DeviceVO device = _deviceDAO.Get(command.Device_id);


            StringBuilder DeviceName = new StringBuilder(1000);

            int deviceIndex = 0;
            int TemplateDevices = 0;
            var ret = 0;

            ret = HidUartController.HidUart_GetNumDevices(ref TemplateDevices, 0, 0);

            for (deviceIndex = 0; deviceIndex <= (TemplateDevices - 1); deviceIndex++)
            {
                DeviceName = new StringBuilder(1000);
                ret = HidUartController.HidUart_GetString(deviceIndex, 0, 0, DeviceName, 4);
                // A device is chosen only on an ok status and an exact, case-sensitive match of
                // string type 4 with Device_hardware_id; the stored device must exist, since its
                // field is read here.
                if (ret == 0 && DeviceName.ToString() == device.Device_hardware_id)
                {
                    DT185Obj deviceObjData = new DT185Obj(deviceIndex, device);
                    List<Device_readingVO> data = deviceObjData.DownloadData();
                    if (data != null)
                    {
                        Device_readingDAO device_readingDAO = new Device_readingDAO(conn);
                        SQLiteTransaction trans = null;

                        // All readings go into a single transaction with no intermediate commits.
                        trans = conn.BeginTransaction();
                        foreach (Device_readingVO obj in data)
                        {
                            device_readingDAO.Create(obj);
                        }
                        trans.Commit();
     

                        result = UpdateCommand(command, conn, "1");
                        return true;
                    }

                }
            }

            return result;
        }

        public override bool processDeviceSetCommand(SQLiteConnection conn, CommandVO command)
        {
             _logger.Info(string.Format("Process Device Set Command Started. \r\n{0}", LogCommandDetail(command)));
             DeviceDAO _deviceDAO = new DeviceDAO(conn);
             DeviceVO device = _deviceDAO.Get(command.Device_id);


             StringBuilder DeviceName = new StringBuilder(1000);

             int deviceIndex = 0;
             int TemplateDevices = 0;
             var ret = 0;

             ret = HidUartController.HidUart_GetNumDevices(ref TemplateDevices, 0, 0);

             for (deviceIndex = 0; deviceIndex <= (TemplateDevices - 1); deviceIndex++)
             {
                 DeviceName = new StringBuilder(1000);
                 ret = HidUartController.HidUart_GetString(deviceIndex, 0, 0, DeviceName, 4);
                 if (ret == 0 && DeviceName.ToString() == device.Device_hardware_id)
                 {
                     DT185Obj deviceObjData = new DT185Obj(deviceIndex, device);
                     DT185.DT185Type data = (DT185.DT185Type)JsonConvert.DeserializeObject(command.Command, typeof(DT185.DT185Type));

                     deviceObjData.SetData(data);
      
                 }
             }

            // The command is marked "-1" and false returned after the loop whether or not any
            // device matched or SetData ran.
            UpdateCommand(command, conn, "-1");
            return false;
        }

        
    }
}

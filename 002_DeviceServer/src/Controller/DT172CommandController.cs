/*
 * Runs queued commands against DT172 data loggers. processDeviceCommand picks a handler from
 * Command_type (READINGSIZE, GET or SET) and ignores any other type. Each handler loads the
 * DeviceVO for command.Device_id and builds a DT172Obj from its Device_com_id. It then opens the
 * port, does its one exchange and closes the port before recording the outcome through the base
 * class's UpdateCommand or FailCommand.
 */
using System.Collections.Generic;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DeviceServer.Controller;
using DMSShare.Data;
using log4net;

namespace DeviceServer.Controller
{
    class DT172CommandController : CommandController
    {
        private ILog _logger = DeviceServer.Util.LoggerManager.Instance().GetLogger(typeof(DT172CommandController));

        public override void processDeviceCommand(System.Data.SQLite.SQLiteConnection conn, DMSShare.Data.VO.CommandVO command)
        {
            if (command.Command_type == "READINGSIZE")
            {
                processDeviceGetSizeCommand(conn, command);
            }
            else if (command.Command_type == "GET")
            {
                processDeviceGetCommand(conn, command);
            }
            else if (command.Command_type == "SET")
            {
                processDeviceSetCommand(conn, command);
            }
        }

        /// <summary>
        /// The count from GetNumberOfReading is not kept here. The command is marked "1" and true
        /// is returned even when the port fails to open.
        /// </summary>
        public bool processDeviceGetSizeCommand(System.Data.SQLite.SQLiteConnection conn, DMSShare.Data.VO.CommandVO command)
        {
            _logger.Info(string.Format("Process Device Get Command Started. \r\n{0}", CommandController.LogCommandDetail(command)));

            DeviceDAO dDao = new DeviceDAO(conn);
            DeviceVO dVo = dDao.Get(command.Device_id);

            DMSShare.Device.DataLogger.DT172Obj dt172Obj = new DMSShare.Device.DataLogger.DT172Obj(dVo.Device_com_id, dVo);
           
            if (dt172Obj.PortOpen())
            {
                dt172Obj.GetNumberOfReading();    
                dt172Obj.PortClose();
            }

            UpdateCommand(command, conn, "1");
            return true;
        }

        public override bool processDeviceGetCommand(System.Data.SQLite.SQLiteConnection conn, DMSShare.Data.VO.CommandVO command)
        {
            bool retVal = false;
            _logger.Info(string.Format("Process Device Get Command Started. \r\n{0}", CommandController.LogCommandDetail(command)));
            DeviceDAO dDao = new DeviceDAO(conn);
            DeviceVO dVo = dDao.Get(command.Device_id);

            DMSShare.Device.DataLogger.DT172Obj dt172Obj = new DMSShare.Device.DataLogger.DT172Obj(dVo.Device_com_id, dVo);
            
            if (dt172Obj.PortOpen())
            {
                // The port is closed before anything is written to the database, so the device is
                // released even if saving throws.
                List<Device_readingVO> reading = dt172Obj.DownloadData();
                dt172Obj.PortClose();

                if (reading != null)
                {
                    Device_readingDAO drDao = new Device_readingDAO(conn);
                    System.Data.SQLite.SQLiteTransaction tSQL = null;
                    // All readings go into one transaction. If a Create throws, the using block
                    // disposes the transaction without a commit, so none of this batch is kept. An
                    // empty list commits nothing but still marks the command "1".
                    tSQL = conn.BeginTransaction();
                    using (tSQL)
                    {
                        foreach (Device_readingVO drVO in reading)
                        {
                            drDao.Create(drVO);                
                        }
                        tSQL.Commit();
                    }

                UpdateCommand(command, conn, "1");
                return true;
                }
            }

            // Reached when the port would not open or DownloadData returned null. The command is
            // failed and false is returned.
            FailCommand(command, conn);
            return retVal;
        }

        public override bool processDeviceSetCommand(System.Data.SQLite.SQLiteConnection conn, DMSShare.Data.VO.CommandVO command)
        {
            _logger.Info(string.Format("Process Device Set Command Started. \r\n{0}", CommandController.LogCommandDetail(command)));
            // Command carries the DT172Type settings as JSON. It is parsed before the device row
            // is read, so malformed JSON throws before the port is touched.
            DT172.DT172Type  dSetting = (DT172.DT172Type)Newtonsoft.Json.JsonConvert.DeserializeObject(command.Command, typeof(DT172.DT172Type));
            
            DeviceDAO dDao = new DeviceDAO(conn);
            DeviceVO dVo = dDao.Get(command.Device_id);

            DMSShare.Device.DataLogger.DT172Obj dt172Obj = new DMSShare.Device.DataLogger.DT172Obj(dVo.Device_com_id, dVo);

            if (dt172Obj.PortOpen())
            {
                dt172Obj.SetData(dSetting);
                dt172Obj.PortClose();

                UpdateCommand(command, conn, "1");
            }
            else
            {
                FailCommand(command, conn);
            }
            // True is returned on both branches. Only the command's stored state tells a failed
            // port open from a success.
            return true;
        }
    }

}

/*
 * Handles GET and SET commands for DT190 devices reached through the HID UART library. Both
 * methods count the attached devices and read a string for each index, using type 4. They work on
 * the first index whose string equals the device's Device_hardware_id. GET downloads the device's
 * readings and inserts them in one transaction, then marks the command with "1". SET writes
 * settings deserialised from the command JSON and marks the command "1" on success or "2" on
 * failure. When no device matches, the command is left untouched and false is returned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DMSShare.Data.VO;
using System.Data.SQLite;
using DMSShare.Data.DAO;
using log4net;

using Newtonsoft.Json;
using DMSShare.Device.DataLogger;

using DMSShare.Util;


namespace DeviceServer
{
    public class DT190CommandController:CommandController
    {
        private ILog _logger = DeviceServer.Util.LoggerManager.Instance().GetLogger(typeof(DT190CommandController));
        
        public override void processDeviceCommand(SQLiteConnection conn, CommandVO command)
        {

            // Other command types are ignored without updating the command.
            if (command.Command_type == "GET")
            {
                processDeviceGetCommand(conn, command);
            }
            else if (command.Command_type == "SET")
            {
                processDeviceSetCommand(conn, command);
            }

           
        }


        public override bool processDeviceGetCommand(SQLiteConnection conn, CommandVO command)
        {
            bool isSuccessed = false;
            _logger.Info(String.Format("Process Device Get Command Started. \r\n{0}", LogCommandDetail(command)));

            DeviceDAO deviceDAO = new DeviceDAO(conn);
            DeviceVO deviceVO = deviceDAO.Get(command.Device_id);
       
                StringBuilder str = new StringBuilder(1000);            
                            
                int deviceCnt = 0, ret = 999;

                // deviceCnt is filled through ref; the return code isn't checked, so a failed
                // count leaves it at 0 and the loop doesn't run.
                ret = HidUartController.HidUart_GetNumDevices(ref deviceCnt, 0, 0);
                List<string> lstDevice = new List<string>();

                for (int i=0;i<=deviceCnt-1;i++)
                {
                    // A fresh 1000-character buffer is used for each index, so no text carries
                    // over from the previous device.
                    str = new StringBuilder(1000);
                    ret = HidUartController.HidUart_GetString(i, 0, 0, str, 4);
                    
                    // A match needs both a zero return code and an exact, case-sensitive string
                    // equality.
                    if (ret == 0 && str.ToString()==deviceVO.Device_hardware_id)
                    {
                        DT190Obj obj = new DT190Obj(i, deviceVO);

                        // A null result lets the loop go on to the next index. An empty list still
                        // counts as a download and marks the command done with no rows.
                        List<Device_readingVO> readings=obj.DownloadData();
                       
                        if (readings != null)
                        {
                            // Create Entry For Device_reading
                            Device_readingDAO device_readingDAO = new Device_readingDAO(conn);

                            // Start Transaction 
                            SQLiteTransaction trans = null;
                            trans = conn.BeginTransaction();

                            foreach (var device_readingVO in readings)
                            {                               
                                device_readingDAO.Create(device_readingVO);
                            }

                           
                            //Commit Entry                                    
                            trans.Commit();

                            isSuccessed = UpdateCommand(command, conn, "1");  
                            // Returns true whenever readings were stored, even if the command
                            // update failed.
                            return true;                        
                            
                        }

                    }
                }

           
            
            // Reached only when no index matched or every matching download returned null, so this
            // is false.
            return isSuccessed;
        }
        
        public override bool processDeviceSetCommand(SQLiteConnection conn, CommandVO command)
        {
            
            _logger.Info(String.Format("Process Device Set Command Started. \r\n{0}", LogCommandDetail(command)));

            DeviceDAO deviceDAO = new DeviceDAO(conn);
            DeviceVO deviceVO = deviceDAO.Get(command.Device_id);
            
                StringBuilder str = new StringBuilder(1000);            
                            
                int deviceCnt = 0, ret = 999;

                ret = HidUartController.HidUart_GetNumDevices(ref deviceCnt, 0, 0);
                List<string> lstDevice = new List<string>();

                for (int i=0;i<=deviceCnt-1;i++)
                {
                    str = new StringBuilder(1000);
                    ret = HidUartController.HidUart_GetString(i, 0, 0, str, 4);
                    
                    if (ret == 0 && str.ToString()==deviceVO.Device_hardware_id)
                    {
                        DT190Obj obj = new DT190Obj(i, deviceVO);

                        DT190.DT190Type recordVO = JsonConvert.DeserializeObject<DT190.DT190Type>(command.Command);

                        // The command is marked in both outcomes, "1" for success and "2" for
                        // failure, so a reached device never leaves it pending.
                        if (obj.SetData(recordVO) == true)
                        {
                            UpdateCommand(command, conn, "1");
                        }
                        else
                        {
                            UpdateCommand(command, conn, "2");
                        }

                        // Only the first matching index is used.
                        return true;
                    }
                }

            // No attached device matched the hardware id, and the command stays as it was.
            return false;
            
        }
    }
}

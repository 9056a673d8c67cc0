/*
 * Processes SET, RECORD and POWEROFF commands against a DL8878Obj that lives across calls, and
 * records its latest reading on demand. processDeviceCommand replaces the object's settings with
 * the command's JSON, then stops or starts recording or begins a logger download depending on the
 * IsDownloading and IsLoggerMode flags. It marks the command done or failed and finally saves the
 * settings back to the device row. GetRealTimeData shares DownloadedDataCnt and IsDownloadData
 * with the download path, clearing the flag once enough samples are counted.
 */
using IXDEBEX;
using Newtonsoft.Json;
using DMSShare.Device.DataLogger;
using DMSShare.Data.VO;
using DMSShare.Util;
using log4net;
using System.Data.SQLite;
using DMSShare.Data.DAO;

namespace DeviceServer.Controller
{
    /// <summary>
    /// Handles commands for a IXDEBEX object that persists between calls. Every handled command
    /// writes obj.DL8878Data back to the device's stored settings.
    /// </summary>
    public class DL8878CommandController : CommandController
    {
        private ILog _logger = DeviceServer.Util.LoggerManager.Instance().GetLogger(typeof(DL8878CommandController));
        
        /// <summary>
        /// Returns false and records nothing when the object holds no reading. Otherwise it records
        /// the reading, passing false, and counts it toward the download.
        /// </summary>
        public static bool GetRealTimeData(DL8878Obj dl8878Obj, SQLiteConnection conn)
        {

            DL8878DataModel latestReading = dl8878Obj.LatestReading;
            if (latestReading == null)
            {
                return false;
            }
            dl8878Obj.RecordData(latestReading, false);

            dl8878Obj.DownloadedDataCnt += 1;
            // Samples is cast to int before comparing. With Samples 100, the hundredth recorded
            // reading brings the count to 100 and ends the download flag.
            if (dl8878Obj.DownloadedDataCnt >= (int)dl8878Obj.DL8878Data.Samples)
            {
                // Change the Downloading flag
                dl8878Obj.IsDownloadData = false;
            }
            return true;
        }         

        public override void processDeviceCommand(SQLiteConnection conn, CommandVO command, BaseObj baseObj)
        {
            DL8878Obj obj = (DL8878Obj)baseObj;
            // Clears the inherited Stop flag before any command branch runs.
            Stop = false;    
                        
            if (command.Command_type == "SET")  // to set the mode of Logger
            {
                Response("Get setting command received!");                
                // The whole settings object is replaced from the command JSON; no field of the
                // previous settings is kept.
                DL8878Type dl8878Data = JsonConvert.DeserializeObject<DL8878Type>(command.Command);
                obj.DL8878Data = dl8878Data;
                UpdateCommand(command, conn);
                Response("Get setting command processed!");
            }
            else if (command.Command_type == "RECORD")
            { 
                //We put the setting back 
                DL8878Type dl8878Data = JsonConvert.DeserializeObject<DL8878Type>(command.Command);
                obj.DL8878Data = dl8878Data;

                // Restarting needs the stop first, so a recording already running is ended before
                // StartRecording; the command is only marked done if the start succeeds.
                if (obj.DL8878Data.IsDownloading)
                {
                    obj.StopRecording();
                    if ( obj.StartRecording())
                    {
                        UpdateCommand(command, conn);
                    }
                    else
                    {
                        FailCommand(command, conn);
                    }
                }
                else
                {



                    if (obj.DL8878Data.IsLoggerMode)
                    {
                        // Result 3 marks a command already handed to the logger download, so a
                        // repeat pass returns here and also skips the device-setting save below.
                        if (command.Result == 3)
                        {
                            return; //processed.. do not need to do anything
                        }
                        else
                        {
                            CommandDAO commandDAO = new CommandDAO(conn);
                            // Result 3 is saved before the download starts, so any later pass over
                            // this same command takes the early return above.
                            command.Result = 3;
                            commandDAO.Update(command);
                            
                            obj.StopRecording();                            
                            obj.StartDownloadLogger(command);
                        }
                    }
                    else
                    {
                        UpdateCommand(command, conn);
                    }
                }
            }
            else if (command.Command_type == "POWEROFF")
            {                
                DL8878Type dl8878Data = JsonConvert.DeserializeObject<DL8878Type>(command.Command);
                obj.DL8878Data = dl8878Data;
                // Both flags are cleared before stopping, so the settings saved below record
                // neither downloading nor logger mode.
                obj.DL8878Data.IsDownloading = false;
                obj.DL8878Data.IsLoggerMode = false;
                if (obj.StopRecording())
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
            }

            //Need to update back to device setting
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            // Reached for every command type, including unrecognised ones; only the Result 3 early
            // return skips it. The settings are stored as JSON in Device_setting.
            DeviceVO device=deviceDAO.Get(baseObj.Device_id);
            device.Device_setting = JsonConvert.SerializeObject(obj.DL8878Data);
            deviceDAO.Update(device);
            
            
        }             
    }
}

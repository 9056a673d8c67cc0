/*
 * Carries out commands for an SL400 logger and stores its real-time readings. processDeviceCommand
 * casts the shared device object and picks a branch by command type. GET downloads and stores the
 * log, GETSETTING and SET read or write the settings while the object's SettingCommand flag is
 * raised, and RECORD and POWEROFF call the matching device action. Each branch closes the command
 * through UpdateCommand or FailCommand. The static GetRealTimeData saves the latest reading and
 * sends an alert email when either of two watched readings changes alert state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using DeviceServer.Util;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using log4net;
using Newtonsoft.Json;
using DMSShare.Device.DataLogger;
using DMSShare.Util;

namespace DeviceServer
{
    public class SL400CommandController : CommandController
    {
        /// <summary>
        /// Static so that the static GetRealTimeData can log through it as well.
        /// </summary>
        private static ILog _logger = LoggerManager.Instance().GetLogger(typeof(SL400CommandController));
        public SL400CommandController() { }

        /// <summary>
        /// Returns false without storing anything when there is no reading, or when the last
        /// real-time reading falls in the current second (both times are compared as text to the
        /// second). Otherwise it stores the reading and returns true. Alerts are checked only when
        /// the device has at least one email row.
        /// </summary>
        public static bool GetRealTimeData(SQLiteConnection conn, SL400Obj sl400Obj)
        {
            if (sl400Obj.LastRealTimeReading.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
            {
                return false;
            }
            Device_readingVO rvo = sl400Obj.Realtime_reading;
            if (rvo != null)
            {
                ColumnWrapper cw = new ColumnWrapper(sl400Obj.Device_defination_id);

                AlertHelper helper = new AlertHelper(sl400Obj.Device_id);
                Device_readingDAO dao = new Device_readingDAO(conn);

                Device_EmailDAO emailDao = new Device_EmailDAO(conn);
                ArrayList searchCriteria = new ArrayList();
                searchCriteria.Add("device_id = " + sl400Obj.Device_id);
                ArrayList emailList = emailDao.Search(searchCriteria);

                // The reading is stored before the alert checks, so it is kept even if an alert
                // lookup or email then throws.
                dao.CreateRealtime(rvo);


                if (emailList != null && emailList.Count > 0)
                {
                    
                    // Column 5 feeds alert channel 1 and column 6 feeds channel 2. The stored
                    // alert state and the max and min limits are read for each before the reading
                    // is compared.
                    int currentalert1 = helper.getCurrentAlert(cw.getColumn(ColumnWrapper.COLUMN.COL5), conn);
                    int currentalert2 = helper.getCurrentAlert(cw.getColumn(ColumnWrapper.COLUMN.COL6), conn);
                    double qc1 = 0, qc2 = 0;
                    String temp_max1 = helper.getMaxAlert(cw.getColumn(ColumnWrapper.COLUMN.COL5), conn);
                    String temp_min1 = helper.getMinAlert(cw.getColumn(ColumnWrapper.COLUMN.COL5), conn);
                    String temp_max2 = helper.getMaxAlert(cw.getColumn(ColumnWrapper.COLUMN.COL6), conn);
                    String temp_min2 = helper.getMinAlert(cw.getColumn(ColumnWrapper.COLUMN.COL6), conn);

                    qc1 = rvo.getReading(cw.getColumn(ColumnWrapper.COLUMN.COL5));
                    qc2 = rvo.getReading(cw.getColumn(ColumnWrapper.COLUMN.COL6));

                        // reading is valid
                        if ( qc1 != 65537)
                        {
                            // An email goes out only when the computed state differs from the
                            // stored one, and the new state is saved first, so a reading that
                            // stays in the same state sends nothing. A value of 65537 is passed
                            // over.
                            int c1 = CommandController.currentAlert(qc1, temp_max1, temp_min1);
                            if (currentalert1 != c1)
                            {
                                currentalert1 = c1;

                                helper.setCurrentAlert(1, currentalert1, conn);
                                EmailUtil.sendAlert(rvo.Device_id, 1, currentalert1, qc1, rvo.Record_time);
                            }
                        }

                        // reading is valid
                        if ( qc2 != 65537)
                        {
                            int c2 = CommandController.currentAlert(qc2, temp_max2, temp_min2);
                            if (currentalert2 != c2)
                            {
                                currentalert2 = c2;
                                helper.setCurrentAlert(2, currentalert2, conn);
                                EmailUtil.sendAlert(rvo.Device_id, 2, currentalert2, qc2, rvo.Record_time);
                            }
                        }
                }

                _logger.Info("SL400 had reading");
            }
            else
            {
                _logger.Error("Reading time reading is null...");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Exceptions are logged and fail the command.
        /// </summary>
        public override void processDeviceCommand(SQLiteConnection conn, CommandVO command, BaseObj baseObj)
        {
            // The cast sits outside the try, so a device object of another type throws to the
            // caller instead of failing the command. Command types other than the five handled
            // fall through with no change to the command.
            SL400Obj sl400Obj = (SL400Obj)baseObj;
            Stop = false;
            try
            {
                if (command.Command_type == "GET")
                {
                    processDeviceGetCommand(conn, command, sl400Obj);
                }
                else if (command.Command_type == "GETSETTING")
                {
                    Response("Get setting command received!");

                    // SettingCommand is raised and the 500 ms pause is taken before the logger is
                    // accessed. The flag is cleared even if an exception occurs.
                    sl400Obj.SettingCommand = true;
                    try
                    {
                    System.Threading.Thread.Sleep(500);
                    // A null setting fails the command; otherwise the settings are saved as JSON
                    // in the command result.
                    SL400Type setting = sl400Obj.getSetting();
                    if (setting != null)
                    {
                        UpdateCommand(command, conn, Newtonsoft.Json.JsonConvert.SerializeObject(setting));
                    }
                    else
                    {
                        FailCommand(command, conn);
                    }
                    }
                    finally
                    {
                        sl400Obj.SettingCommand = false;
                    }
                    Response("Get setting command processed!");
                }
                else if (command.Command_type == "SET")
                {
                    Response("Get setting command received!");
                    // The JSON is parsed before SettingCommand is raised. Bad JSON therefore goes
                    // to the outer catch and fails the command without touching the flag.
                    SL400Type setting = (SL400Type)JsonConvert.DeserializeObject(command.Command, typeof(SL400Type));
                    sl400Obj.SettingCommand = true;
                    try
                    {
                    System.Threading.Thread.Sleep(500);

                    if (sl400Obj.setSetting(setting))
                    {
                        UpdateCommand(command, conn);
                    }
                    else
                    {
                        FailCommand(command, conn);
                    }
                    }
                    finally
                    {
                        sl400Obj.SettingCommand = false;
                    }
                    Response("Get setting command processed!");
                }
                else if(command.Command_type == "RECORD")
                {
                    // RECORD and POWEROFF map the device call's boolean directly to UpdateCommand
                    // or FailCommand.
                    if (sl400Obj.record())
                    {
                        UpdateCommand(command, conn);
                    }
                    else
                    {
                        FailCommand(command, conn);
                    }
                }
                else if (command.Command_type == "POWEROFF")
                {
                    if (sl400Obj.powerOff())
                    {
                        UpdateCommand(command, conn);
                    }
                    else
                    {
                        FailCommand(command, conn);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, ex);
                FailCommand(command, conn);
            }
        }

        /// <summary>
        /// There are three outcomes: a non-empty download is stored and its count becomes the
        /// result, an empty one succeeds with result "0", and a null one fails the command. Every
        /// return gives true.
        /// </summary>
        public  bool processDeviceGetCommand(SQLiteConnection conn, CommandVO command, SL400Obj sl400Obj)
        {
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            DeviceVO device = deviceDAO.Get(command.Device_id);
            
            List<Device_readingVO> devReadingVO = sl400Obj.downloadLogger();
            ColumnWrapper cw = new ColumnWrapper(device.Device_defination_id);
            if (devReadingVO != null && devReadingVO.Count!= 0)
            {
                try
                {
                    _logger.Info(string.Format("Downloaded data: {0} records", devReadingVO.Count));
                    Device_readingDAO dao = new Device_readingDAO(conn);
                    bool insert = true;
                    String dataCount = devReadingVO.Count.ToString();
                    // A duplicate is judged by the first record's time only. It is skipped with
                    // result "-1" only when deleteExisting exists and is "N"; for example, 120 new
                    // records give result "120".
                    if (dao.RecordExist(device.Device_id, devReadingVO[0].Record_time))
                    {
                        SettingDAO settingDAO = new SettingDAO(conn);
                        SettingVO settingVO = settingDAO.Get("deleteExisting");

                        if (settingVO != null && settingVO.Setting_value == "N")
                        {  
                            insert = false;
                            dataCount = "-1";
                        }
                    }

                    if(insert){
                        // All downloaded rows are written in one call, with the current time
                        // passed alongside them.
                        dao.Create(devReadingVO, DateTime.Now);
                    }
                     
                    UpdateCommand(command, conn, dataCount);
                    _logger.Info(string.Format("Command success, count = " + devReadingVO.Count.ToString()));
                }
                catch (Exception ex)
                {
                    // An exception in the duplicate check, the insert or the command update fails
                    // the command.
                    _logger.Error(ex, ex);     
                    FailCommand(command, conn);
                }
            }
            else if(devReadingVO != null && devReadingVO.Count == 0)
            {
                UpdateCommand(command, conn, devReadingVO.Count.ToString());
                _logger.Info(string.Format("Data Count = 0"));
            }
            else
            {
                FailCommand(command, conn);
                _logger.Info(string.Format("Fail to download data"));
            }
            return true;
        }
    }
}

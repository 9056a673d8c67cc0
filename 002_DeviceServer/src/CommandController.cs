/*
 * Runs a polling service that keeps a SQLite device table, a list of open in-memory device objects
 * and the attached USB hardware in step, then reads measurements and carries out queued commands.
 * Each pass of processCommands opens a connection, loads the device rows, drops live objects whose
 * rows are gone, and at a throttled interval runs the DeviceConnected and DeviceAdded families.
 * Those probe four attachment paths (USBXpress serials, USB-to-serial COM ports, HID UART cables
 * and USB disk drives) to change row status, create or close live objects and insert rows for new
 * hardware. Rows flagged with needUpdate are saved before GetRealTimeData, processCommand and
 * HouseKeeping run, so the read step sees this pass's status and settings. Shared state lives in
 * the deviceObject list and in timestamp fields that pace connection checks, command polling,
 * housekeeping and the loop's sleep.
 */
using System;
using System.Collections;
using System.Data.SQLite;
using System.Collections.Generic;

using DMSShare.Util;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using Newtonsoft.Json;
using System.IO;
using System.Threading;
using System.Text;
using log4net;
using DeviceServer.Util;
using System.Windows.Forms;
using System.Management;

using DeviceServer.Controller;
using GeneralHelper = DeviceServer.Util.GeneralHelper;

namespace DeviceServer
{
    /// <summary>
    /// Owns the live device list and drives the polling loop. Its processDeviceCommand,
    /// processDeviceGetCommand and processDeviceSetCommand members do nothing or report success,
    /// while UpdateCommand, FailCommand and UpdateDevice write command results and device rows
    /// through the DAOs.
    /// </summary>
    public class CommandController
    {
        /*
         * infoResponse Handler, used to handler the messages when 
         * CommandController fetch data from instruments
         */
        public delegate void infoResponseHandler(String message);
        /// <summary>
        /// Raised by Response with each progress text; it is null until a handler is attached,
        /// which Response checks before calling it.
        /// </summary>
        public event infoResponseHandler onInfoResponse;
        /// <summary>
        /// Loop flag read by processCommands at the top of each pass; set by stopProcess or the
        /// Stop property and cleared when processCommands starts.
        /// </summary>
        private Boolean _stop = false;

        /// <summary>
        /// log4net logger shared by every method here, including the loop's two exception handlers
        /// and the per-device log lines.
        /// </summary>
        ILog _logger = LoggerManager.Instance().GetLogger(typeof(CommandController));
        public Dictionary<Int64, DeviceVO> _devices = new Dictionary<Int64, DeviceVO>();

        /// <summary>
        /// Registry of open device objects (BaseObj subclasses), one per attached device that has a
        /// row. Every lookup walks it linearly, and GetRealTimeData, HandleRemovedDevice and
        /// stopProcess walk it by position.
        /// </summary>
        private System.Collections.ArrayList deviceObject = new System.Collections.ArrayList();
        System.Windows.Forms.Timer _timeOut = new System.Windows.Forms.Timer();

        public CommandController()
        {

        }



        /// <summary>
        /// All timestamps start at 1900-01-01, so the first elapsed-time test against any of them
        /// is far past its limit and the guarded step runs at once.
        /// </summary>
        private DateTime LastClearDisplayTime = new DateTime(1900, 1, 1);
        /// <summary>
        /// Time of the last DeviceConnected/DeviceAdded run; processCommands waits 1 or 10 seconds
        /// after it before checking hardware again.
        /// </summary>
        private DateTime LastConnectionCheck = new DateTime(1900, 1, 1);
        /// <summary>
        /// Stamped at the end of every GetRealTimeData call, whether or not any device was read.
        /// </summary>
        private DateTime LastReadTime = new DateTime(1900, 1, 1);
        /// <summary>
        /// Stamped whenever a device read happens in GetRealTimeData. processCommands uses it both
        /// to slow hardware checks and to pick the short or long sleep between passes.
        /// </summary>
        private DateTime LastReadTimeData = new DateTime(1900, 1, 1);
        /// <summary>
        /// Time of the last command-queue scan; processCommand skips its body until one second has
        /// passed since it.
        /// </summary>
        private DateTime LastCommandProcess = new DateTime(1900, 1, 1);
        /// <summary>
        /// Buffer handed to DL160SCommandController.GetRealTimeData on every DL160S read; the same
        /// list is passed each time because it is a field, not a local.
        /// </summary>
        private ArrayList realTimeBuffer = new ArrayList();
        /// <summary>
        /// Visits each live object by position and, by its definition id (5, 6, 8/9, 10/11, 13,
        /// 28), decides whether a reading is due. A due read loads the row, deserializes its JSON
        /// setting, checks the sample-rate interval, counts toward the sample limit unless
        /// Infinite, calls the model controller and writes the setting back. Objects with other
        /// definition ids are passed over.
        /// </summary>
        private void GetRealTimeData(SQLiteConnection conn)
        {

            try
            {
                // The count is taken once; objects are only added or removed by the connection
                // steps, which run before this method in the same pass.
                int iDeviceQty = CountDevice();
                if (iDeviceQty == 0)
                    return;

                DeviceDAO dao = new DeviceDAO(conn);
                
                
                // Positional loop; a `continue` below moves on to the next device, so a device
                // that is not due does not hold up the others.
                for(int i=0; i<iDeviceQty; i++){
                    DMSShare.Device.DataLogger.BaseObj obj = GetDevice(i);
                    // Definition 5 reads the due time from the stored setting, so it survives
                    // restarts, unlike the meter branches below, which use a time held on the live
                    // object.
                    if (obj.Device_defination_id == 5) // For DL160S
                    {
                        DL160SObj dl160SObj = (DL160SObj)obj;
                        // DownloadData mirrors the stored AutoDownload; USBXPressDeviceConnected
                        // keeps it in step on each connection check.
                        if (dl160SObj.DownloadData)
                        {
                            // The row is read fresh here rather than taken from the loop's list,
                            // so it includes the needUpdate saves made earlier in this pass.
                            DeviceVO deviceVO = dao.Get(obj.Device_id);
                            bool needDownloadData = false;

                            // A setting that deserializes to null makes the next line throw, and
                            // the catch at the end ends this call for all remaining devices.
                            DL160SType deviceSetting = (DL160SType)JsonConvert.DeserializeObject(deviceVO.Device_setting,typeof(DL160SType));
                            
                            // Interval in seconds: SampleRate 2 with SP_UNIT.MINUTE gives 120,
                            // SampleRate 1 with SP_UNIT.HOUR gives 3600, and any other unit keeps
                            // SampleRate as seconds.
                            int interval = deviceSetting.SampleRate;
                            switch (deviceSetting.SPUnit)
                            {
                                case (int)SP_UNIT.MINUTE:
                                    interval = interval * 60;
                                    break;
                                case (int)SP_UNIT.HOUR:
                                    interval = interval * 60 * 60;
                                    break;

                            }
                            
                            // Next due moment is the stored last read time plus the interval, e.g.
                            // last read 12:00:00 with interval 120 is due at 12:02:00.
                            DateTime lastRealTimeData = deviceSetting.LastRealTimeData.AddSeconds(interval);
                            // A stored time still in year 1900 means no read has been recorded, so
                            // the whole-second due test is skipped and the device reads at once.
                            if (lastRealTimeData.Year != 1900)
                            {
                                // Times are compared as yyyyMMddHHmmss numbers, i.e. to the whole
                                // second; a pass earlier than the due second moves on to the next
                                // device.
                                if (long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss")) < long.Parse(lastRealTimeData.ToString("yyyyMMddHHmmss")))
                                    continue;
                            }

                            // Finer test to the hundredth of a second, reached only when the due
                            // second has come. Due 12:00:05.80 with now 12:00:05.30 skips this
                            // pass, while now 12:00:05.60 sets needSkip and reads early. If
                            // needSkip was already set, the else branch runs instead and clears
                            // it.
                            if (long.Parse(DateTime.Now.ToString("yyyyMMddHHmmssff")) < long.Parse(lastRealTimeData.ToString("yyyyMMddHHmmssff")) && !deviceSetting.needSkip)
                            {
                                // "ff" gives hundredths 00–99; at 50 or below the device waits for
                                // a later pass, above 50 it reads now with needSkip set.
                                if (Int32.Parse(DateTime.Now.ToString("ff")) <= 50)
                                    continue;
                                else
                                    deviceSetting.needSkip = true;
                            }
                            else
                            {
                                // needSkip is cleared for a read at or after the due time, and
                                // also right after a read that used needSkip, so it is never set
                                // on two reads in a row.
                                deviceSetting.needSkip = false;
                            }
                            
                            // The new stamp is taken before the read, so the next due time counts
                            // from this pass even if the read below fails.
                            deviceSetting.LastRealTimeData = DateTime.Now;

                            // A limited run counts reads against SampPoint: with SampPoint 3 the
                            // counter at 0, 1 and 2 allows a read and increments; at 3
                            // AutoDownload is cleared and nothing is read.
                            if (!deviceSetting.Infinite)
                            {
                                if (deviceSetting.AlreadyDownloadedData >= deviceSetting.SampPoint)
                                {
                                    deviceSetting.AutoDownload = false;
                                }
                                else
                                {
                                    deviceSetting.AlreadyDownloadedData++;
                                    needDownloadData = true;
                                }
                            }
                            else
                            {
                                needDownloadData = true;
                            }

                            // A row marked disconnected turns auto download off and suppresses the
                            // read, whatever the counter allowed.
                            if (deviceVO.Device_status == 0)
                            {
                                deviceSetting.AutoDownload = false;
                                needDownloadData = false;
                            }

                            // The setting, with its new stamp, needSkip and counter, is saved
                            // before the read; this branch does not undo the counter if the read
                            // fails.
                            deviceVO.Device_setting = JsonConvert.SerializeObject(deviceSetting);

                            dao.Update(deviceVO);
                            if (needDownloadData)
                            {
                                // needSkip tells the DL160S controller that this read came ahead
                                // of its due time; the shared buffer is passed along with it.
                                DL160SCommandController.GetRealTimeData(conn,dl160SObj,deviceSetting.needSkip,realTimeBuffer);
                                // Any attempted read slows hardware checks in processCommands for
                                // the next 5 seconds.
                                LastReadTimeData = DateTime.Now;
                            }
                        }
                        
                    }else if (obj.Device_defination_id == 6) // For SL 400
                    {
                        // Definition 6 follows the same pattern as definition 5, with the
                        // differences noted below.
                        SL400Obj sl400Obj = (SL400Obj)obj;
                        if (sl400Obj.DownloadData)
                        {
                            // Each due check reads the row again, so changes the client made to
                            // the setting since the last pass are seen here.
                            DeviceVO deviceVO = dao.Get(obj.Device_id);
                            bool needDownloadData = false;
                            SL400Type deviceSetting = (SL400Type)JsonConvert.DeserializeObject(deviceVO.Device_setting, typeof(SL400Type));

                            // SampleRate is used as seconds with no unit conversion and there is
                            // no hundredths test, e.g. SampleRate 30 after a read at 12:00:00 is
                            // due from 12:00:30.
                            int interval = deviceSetting.SampleRate;
                            DateTime lastRealTimeData = deviceSetting.LastRealTimeData.AddSeconds(interval);
                            
                            // Same 1900 sentinel rule as the DL160S branch: an unread device is
                            // due immediately.
                            if (lastRealTimeData.Year != 1900)
                            {
                                if (long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss")) < long.Parse(lastRealTimeData.ToString("yyyyMMddHHmmss")))
                                    continue;
                            }
                            
                            // Stamped before the read so a failed read still waits a full interval
                            // before the next try.
                            deviceSetting.LastRealTimeData = DateTime.Now;


                            if (!deviceSetting.Infinite)
                            {
                                // Counter rule matches DL160S but is checked against SamplePoint;
                                // reaching it clears AutoDownload and no read happens.
                                if (deviceSetting.AlreadyDownloadedData >= deviceSetting.SamplePoint)
                                {
                                    deviceSetting.AutoDownload = false;
                                }
                                else
                                {
                                    deviceSetting.AlreadyDownloadedData++;
                                    needDownloadData = true;
                                }
                            }
                            else
                            {
                                needDownloadData = true;
                            }


                            // Disconnected rows turn auto download off and skip the read.
                            if (deviceVO.Device_status == 0)
                            {
                                deviceSetting.AutoDownload = false;
                                needDownloadData = false;
                            }

                            

                            if (needDownloadData)
                            {
                                // A failed read on a limited run gives the sample point back:
                                // counter 2 becomes 3 before the call and returns to 2 when the
                                // call reports false.
                                if (!SL400CommandController.GetRealTimeData(conn, sl400Obj) && !deviceSetting.Infinite)
                                {
                                    deviceSetting.AlreadyDownloadedData--;
                                }
                                LastReadTimeData = DateTime.Now;
                            }

                            // Unlike definition 5, the save comes after the read, so the rollback
                            // above is what gets stored.
                            deviceVO.Device_setting = JsonConvert.SerializeObject(deviceSetting);
                            dao.Update(deviceVO);
                        }
                        
                    }else if (obj.Device_defination_id == 8 || obj.Device_defination_id == 9) // APPA 503/Appa505
                    {
                        // Definitions 8 and 9 first take a display reading, which also decides
                        // whether downloading may happen in this pass.
                        bool success_read = false;
                        
                        APPAObj autoObj = (APPAObj)obj;
                        //If Read Real Time
                        if (autoObj.IsDisplay)
                        {
                            // StartGetReading must succeed before GetDisplayData; success_read
                            // becomes true only when APPAReading.ShowRecord() also reports true.
                            if (autoObj.StartGetReading())
                            {
                                APPA503CommandController.GetDisplayData(conn, autoObj);
                                if (autoObj.APPAReading.ShowRecord())
                                    success_read = true;
                            }
                            else
                            {
                                // A failed start is only logged; success_read stays false, so
                                // downloading is skipped for this pass.
                                _logger.Info("Get APPA reading fail...");
                            }

                            // Stamped even after a failed start, so an APPA with display on keeps
                            // the loop at its fast pace.
                            LastReadTimeData = DateTime.Now;
                        }
                        
                        int interval = 0;
                        // Downloads happen only in a pass whose display read succeeded, so a meter
                        // with IsDisplay off never downloads through this branch.
                        if (autoObj.DownloadData && success_read != false)
                        {
                            DeviceVO deviceVO = dao.Get(obj.Device_id);
                            
                            bool needDownloadData = false;
                            bool needChangeSetting = false;

                            APPAType deviceSetting = (APPAType)JsonConvert.DeserializeObject(deviceVO.Device_setting, typeof(APPAType));
                            // The live object takes Measurement from the row on every download
                            // pass, so a change made in the client applies to the next reading.
                            autoObj.Measurement = deviceSetting.Measurement;

                            interval = deviceSetting.SampleRate;
                            // The due time comes from LastRealTimeReading on the live object, not
                            // from the stored setting, so it is neither read from nor written to
                            // the row here.
                            DateTime lastRealTimeData = autoObj.LastRealTimeReading.AddSeconds(interval);

                            // Due when the base still carries year 1900 or now has reached the due
                            // second, e.g. last reading 12:00:00 with SampleRate 5 is due from
                            // 12:00:05.
                            if (lastRealTimeData.Year == 1900 || long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss")) >= long.Parse(lastRealTimeData.ToString("yyyyMMddHHmmss")))
                            {
                                _logger.Info("need to download");
                            }
                            else
                            {
                                _logger.Info("Last download: " + autoObj.LastRealTimeReading.ToString("hh:mm:ss"));
                                _logger.Info("No need to download");
                                continue;
                            }
                            
                            // For a limited run the setting is always saved below, even when the
                            // limit was just reached; with Infinite set needChangeSetting stays
                            // false and the row is not rewritten in this branch.
                            if (!deviceSetting.Infinite)
                            {
                                
                                if (deviceSetting.AlreadyDownloadedData >= deviceSetting.SamplePoint)
                                {
                                    // Reaching SamplePoint turns IsDownloadReading off in the
                                    // stored setting, which USB2COMDeviceConnected then copies
                                    // into DownloadData on the next check.
                                    deviceSetting.IsDownloadReading = false; //disable download Real Time data
                                    
                                }
                                else
                                {
                                    deviceSetting.AlreadyDownloadedData++;
                                    needDownloadData = true;
                                }

                                needChangeSetting = true;

                            }
                            else
                            {
                                needDownloadData = true;
                            }


                            // Disconnected rows stop download reading and suppress the read.
                            if (deviceVO.Device_status == 0)
                            {
                                deviceSetting.IsDownloadReading = false;
                                needDownloadData = false;
                            }

                            // && stops early, so GetRealTimeData runs only when needDownloadData
                            // is true; a false result on a limited run undoes the increment and
                            // cancels the save, leaving the stored counter as it was.
                            if (needDownloadData && APPA503CommandController.GetRealTimeData(conn, autoObj, interval) != true && !deviceSetting.Infinite)
                            {
                                deviceSetting.AlreadyDownloadedData--;
                                needChangeSetting = false;
                            }
                            
                            // Only changed settings are serialized and written, which keeps the
                            // row untouched on Infinite runs and failed reads.
                            if (needChangeSetting)
                            {
                                deviceVO.Device_setting = JsonConvert.SerializeObject(deviceSetting);
                                dao.Update(deviceVO);
                            }
                             
                        }
                        else
                        {
                            _logger.Info("Download Data = " + autoObj.DownloadData.ToString());
                            _logger.Info("Success Read = " + success_read.ToString());
                        
                        }
                        
                        
                    }
                    else if (obj.Device_defination_id == 10 || obj.Device_defination_id == 11)  // VC 880 or VC 880 BLE
                    {
                        // Definitions 10 and 11 follow the APPA pattern, with the display step
                        // differing as noted below.
                        _logger.Info("VC 880 RT");
                        bool success_read = false;
                        VC880Obj autoObj = (VC880Obj)obj;
                        //If Read Real Time
                        if (autoObj.IsDisplay)
                        {
                            _logger.Info("VC 880 Display ");
                            // The display call's outcome is not checked: success_read becomes true
                            // whenever IsDisplay is set, so downloading depends only on the two
                            // flags.
                            VC880CommandController.GetDisplayData(conn, autoObj);
                            success_read = true;
                            LastReadTimeData = DateTime.Now;
                        }

                        int interval = 0;

                        // Download gate: DownloadData plus a display call in this pass.
                        if (autoObj.DownloadData && success_read != false)
                        {
                            DeviceVO deviceVO = dao.Get(obj.Device_id);

                            bool needDownloadData = false;
                            bool needChangeSetting = false;

                            // The stored setting supplies SampleRate, Measurement and the counter
                            // fields used below.
                            VC880Type deviceSetting = (VC880Type)JsonConvert.DeserializeObject(deviceVO.Device_setting, typeof(VC880Type));

                            autoObj.Measurement = deviceSetting.Measurement;

                            interval = deviceSetting.SampleRate;

                            // Due time is held on the live object; HidDeviceConnected drops
                            // objects whose LastRead is over 5 seconds old.
                            DateTime lastRealTimeData = autoObj.LastRealTimeReading.AddSeconds(interval);

                            if (lastRealTimeData.Year == 1900 || long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss")) >= long.Parse(lastRealTimeData.ToString("yyyyMMddHHmmss")))
                            {
                                _logger.Info("need to download");
                            }
                            else
                            {
                                _logger.Info("Last download: " + autoObj.LastRealTimeReading.ToString("hh:mm:ss"));
                                _logger.Info("No need to download");
                                continue;
                            }

                            _logger.Info("RT - 6");

                            // Same counter rule: a limited run increments toward SamplePoint and
                            // is always saved; Infinite is not saved here.
                            if (!deviceSetting.Infinite)
                            {
                                if (deviceSetting.AlreadyDownloadedData >= deviceSetting.SamplePoint)
                                {
                                   
                                    deviceSetting.IsDownloadReading = false; //disable download Real Time data
                                }
                                else
                                {
                                    deviceSetting.AlreadyDownloadedData++;
                                    needDownloadData = true;
                                }

                                needChangeSetting = true;

                            }
                            else
                            {
                                needDownloadData = true;
                            }


                            if (deviceVO.Device_status == 0)
                            {
                                deviceSetting.IsDownloadReading = false;
                                needDownloadData = false;
                            }

                            if (needDownloadData)
                            {
                                _logger.Info("Getting real time data for VC880 - " + deviceVO.Device_alias);
                                // A failed read on a limited run restores the counter and cancels
                                // the save, so the row keeps its earlier counter.
                                if (VC880CommandController.GetRealTimeData(conn, autoObj) != true && !deviceSetting.Infinite)
                                {
                                    deviceSetting.AlreadyDownloadedData--;
                                    needChangeSetting = false;
                                }
                            }

                            if (needChangeSetting)
                            {
                                deviceVO.Device_setting = JsonConvert.SerializeObject(deviceSetting);

                                dao.Update(deviceVO);
                                
                            }
                        }
                        else
                        {
                            _logger.Info("Download Data = " + autoObj.DownloadData.ToString());
                            _logger.Info("Success Read = " + success_read.ToString());

                        }
                    }
                    else if (obj.Device_defination_id == 13) // VC 890
                    {
                        // Definition 13 repeats the VC880 logic using VC890 types and the VC890
                        // controller.
                        _logger.Info("VC 890 RT");
                        bool success_read = false;
                        VC890Obj autoObj = (VC890Obj)obj;
                        //If Read Real Time
                        if (autoObj.IsDisplay)
                        {
                            _logger.Info("VC 890 Display ");
                            // As with VC880, success_read follows IsDisplay alone.
                            VC890CommandController.GetDisplayData(conn, autoObj);
                            success_read = true;
                            LastReadTimeData = DateTime.Now;
                        }

                        int interval = 0;

                        // Download needs DownloadData and a display call in this pass.
                        if (autoObj.DownloadData && success_read != false)
                        {
                            DeviceVO deviceVO = dao.Get(obj.Device_id);

                            bool needDownloadData = false;
                            bool needChangeSetting = false;

                            VC890Type deviceSetting = (VC890Type)JsonConvert.DeserializeObject(deviceVO.Device_setting, typeof(VC890Type));

                            autoObj.Measurement = deviceSetting.Measurement;

                            interval = deviceSetting.SampleRate;

                            // Due time again comes from the live object's LastRealTimeReading plus
                            // SampleRate seconds.
                            DateTime lastRealTimeData = autoObj.LastRealTimeReading.AddSeconds(interval);

                            if (lastRealTimeData.Year == 1900 || long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss")) >= long.Parse(lastRealTimeData.ToString("yyyyMMddHHmmss")))
                            {
                                _logger.Info("need to download");
                            }
                            else
                            {
                                _logger.Info("Last download: " + autoObj.LastRealTimeReading.ToString("hh:mm:ss"));
                                _logger.Info("No need to download");
                                continue;
                            }

                            _logger.Info("RT - 6");

                            // Counter handling matches the other meters: increment below
                            // SamplePoint, disable at the limit, save on limited runs.
                            if (!deviceSetting.Infinite)
                            {
                                if (deviceSetting.AlreadyDownloadedData >= deviceSetting.SamplePoint)
                                {

                                    deviceSetting.IsDownloadReading = false; //disable download Real Time data
                                }
                                else
                                {
                                    deviceSetting.AlreadyDownloadedData++;
                                    needDownloadData = true;
                                }

                                needChangeSetting = true;

                            }
                            else
                            {
                                needDownloadData = true;
                            }


                            if (deviceVO.Device_status == 0)
                            {
                                deviceSetting.IsDownloadReading = false;
                                needDownloadData = false;
                            }

                            if (needDownloadData)
                            {
                                _logger.Info("Getting real time data for VC880 - " + deviceVO.Device_alias);
                                // A false result on a limited run undoes the increment and skips
                                // the save.
                                if (VC890CommandController.GetRealTimeData(conn, autoObj) != true && !deviceSetting.Infinite)
                                {
                                    deviceSetting.AlreadyDownloadedData--;
                                    needChangeSetting = false;
                                }
                            }

                            if (needChangeSetting)
                            {
                                deviceVO.Device_setting = JsonConvert.SerializeObject(deviceSetting);

                                dao.Update(deviceVO);

                            }
                        }
                        else
                        {
                            _logger.Info("Download Data = " + autoObj.DownloadData.ToString());
                            _logger.Info("Success Read = " + success_read.ToString());

                        }
                    }
                    else if (obj.Device_defination_id == 28) // DT3852
                    {
                        // Definition 28 uses the same download rules; its display step does not
                        // stamp LastReadTimeData.
                        bool success_read = false;
                        DT3852.DT3852Obj autoObj = (DT3852.DT3852Obj)obj;
                        //If Read Real Time
                        if (autoObj.IsDisplay)
                        {
                            // success_read follows IsDisplay alone, as for VC880 and VC890.
                            DT3852CommandController.GetDisplayData(conn, autoObj);
                            success_read = true;
                        }
                        // Nested form of the same gate: download needs DownloadData and a display
                        // call in this pass.
                        if (autoObj.DownloadData)
                        {
                            if (success_read)
                            {
                                DeviceVO deviceVO = dao.Get(obj.Device_id);

                                bool needDownloadData = false;
                                bool needChangeSetting = false;

                                DT3852.DT3852Type deviceSetting = (DT3852.DT3852Type)JsonConvert.DeserializeObject(deviceVO.Device_setting, typeof(DT3852.DT3852Type));

                                int interval = deviceSetting.SampleRate;

                                DateTime lastRealTimeData = autoObj.LastRealTimeReading.AddSeconds(interval);

                                // Due when the base carries year 1900 or the due second has come;
                                // otherwise the next device is tried.
                                if (lastRealTimeData.Year == 1900 || long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss")) >= long.Parse(lastRealTimeData.ToString("yyyyMMddHHmmss")))
                                {
                                    _logger.Info("need to download");
                                }
                                else
                                {
                                    _logger.Info("Last download: " + autoObj.LastRealTimeReading.ToString("hh:mm:ss"));
                                    _logger.Info("No need to download");
                                    continue;
                                }

                                _logger.Info("RT - 6");

                                // Limited runs count against SamplePoint and are saved; Infinite
                                // runs are not saved here.
                                if (!deviceSetting.Infinite)
                                {
                                    if (deviceSetting.AlreadyDownloadedData >= deviceSetting.SamplePoint)
                                    {

                                        deviceSetting.IsDownloadReading = false; //disable download Real Time data
                                    }
                                    else
                                    {
                                        deviceSetting.AlreadyDownloadedData++;
                                        needDownloadData = true;
                                    }

                                    needChangeSetting = true;

                                }
                                else
                                {
                                    needDownloadData = true;
                                }


                                if (deviceVO.Device_status == 0)
                                {
                                    deviceSetting.IsDownloadReading = false;
                                    needDownloadData = false;
                                }

                                if (needDownloadData)
                                {
                                    _logger.Info("Getting real time data for DT3852 - " + deviceVO.Device_alias);
                                    // A false result on a limited run restores the counter and
                                    // cancels the save.
                                    if (DT3852CommandController.GetRealTimeData(conn, autoObj) != true && !deviceSetting.Infinite)
                                    {
                                        deviceSetting.AlreadyDownloadedData--;
                                        needChangeSetting = false;
                                    }
                                }

                                if (needChangeSetting)
                                {
                                    deviceVO.Device_setting = JsonConvert.SerializeObject(deviceSetting);

                                    dao.Update(deviceVO);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, such as a failed cast or a null setting, ends the loop for this
                // pass; devices after the failing one wait for the next call.
                _logger.Error(e, e);
            }

            LastReadTime = DateTime.Now;
        }

        /// <summary>
        /// Raises onInfoResponse when a handler is attached, then logs the same text at Info level;
        /// with no handler only the log line is written.
        /// </summary>
        protected void Response(string message)
        {
            if (onInfoResponse != null)
                onInfoResponse(message);
            _logger.Info(message);
        }

        /// <summary>
        /// Runs every pass but does its work only on its own schedules: old commands once per
        /// change of day, and display readings by the ten-minute test.
        /// </summary>
        private void HouseKeeping(SQLiteConnection conn)
        {
            CommandDAO dao = null;
            Device_display_readingDAO dr_dao = null;

            DateTime now = DateTime.Now;
            // Compares day-of-month only. housekeepDay starts at 0, which no Day value equals, so
            // the first call purges old commands, and later calls do so once each time the day
            // number changes.
            if (now.Day != housekeepDay)
            {
                dao = new CommandDAO(conn);
                dao.DeleteOld();
                housekeepDay = DateTime.Now.Day;
            }

            // Display readings are trimmed through HouseKeep(10) whenever LastClearDisplayTime is
            // ten or more minutes in the past.
            if ((DateTime.Now - LastClearDisplayTime).TotalMinutes >= 10)
            {
                dr_dao = new Device_display_readingDAO(conn);
                dr_dao.HouseKeep(10);
            }

        }

        /// <summary>
        /// Day-of-month of the last command purge; 0 until the first HouseKeeping call.
        /// </summary>
        private int housekeepDay;
        /// <summary>
        /// Scans pending commands at most once per second and hands each to a controller chosen by
        /// Object_type. A command whose row is missing or that has expired is marked failed.
        /// Matched commands go to a new controller instance of the matching model; commands are
        /// handled one at a time in the order the DAO returns them.
        /// </summary>
        private void processCommand(SQLiteConnection conn)
        {
            // The stamp is set before the work, so a slow batch does not make the next scan start
            // sooner.
            if ((DateTime.Now - LastCommandProcess).TotalSeconds >= 1)
            {
                LastCommandProcess = DateTime.Now;
                
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                CommandDAO commandDAO = new CommandDAO(conn);
                ArrayList cond = new ArrayList(); ;
                // result = 0 selects pending commands; UpdateCommand sets 1 and FailCommand sets
                // 2, which takes them out of this query.
                cond.Add("result = 0");

                ArrayList commandQueue = commandDAO.Search(cond);

                if (commandQueue != null && commandQueue.Count > 0)
                {
                    foreach (CommandVO command in commandQueue)
                    {
                        // A command whose device row no longer exists gives a null deviceVO; such
                        // a command is marked as failed and the batch moves on.
                        DeviceVO deviceVO = deviceDAO.Get(command.Device_id);
                        if (deviceVO == null)
                        {
                            FailCommand(command, conn);
                            continue;
                        }

                        // Expired commands are failed instead of run. A command whose Object_type
                        // matches no case, or whose live object is not found, stays at result 0
                        // and is picked up again each second until Expire_time passes and the else
                        // below fails it.
                        if (command.Expire_time >= DateTime.Now)
                        {
                            
                            switch (command.Object_type)
                            {
                                case "DL120THType": // Instrument DL120TH
                                    // Response raises onInfoResponse and logs, so each dispatched
                                    // command leaves a found and a finished line around the
                                    // controller call.
                                    Response("DL120 Command found - " + deviceVO.Device_alias);

                                    // A new controller is made for every command; this case and
                                    // the other string-named DL and DT cases pass only the
                                    // connection and the command.
                                    DL120THCommandController ccDL120 = new DL120THCommandController();
                                    ccDL120.processDeviceCommand(conn, command);

                                    Response("DL120 Command finished");
                                    break;
                                case "DL140THType": // Instrument DL140TH
                                    Response("DL140 Command found - " + deviceVO.Device_alias);

                                    DL140THCommandController ccDL140 = new DL140THCommandController();
                                    ccDL140.processDeviceCommand(conn, command);

                                    Response("DL140 Command finished");
                                    break;
                                case "DL180THPType":
                                    Response("DL180 Command found - " + deviceVO.Device_alias);

                                    DL180THPCommandController ccDL180 = new DL180THPCommandController();
                                    ccDL180.processDeviceCommand(conn, command);

                                    Response("DL180 Command finished");
                                    break;
                                // SL400, APPA, VC880, VC890 and DT3852 need the live object found
                                // by device id; with none, the case does nothing and the command
                                // stays pending.
                                case BaseObj.SL400Obj:
                                    DMSShare.Device.DataLogger.BaseObj baseObj = GetDeviceByDeviceID(command.Device_id);
                                    if (baseObj != null)
                                    {
                                        Response("SL400 Command found - " + deviceVO.Device_alias);

                                        SL400CommandController ccSL400 = new SL400CommandController();
                                        ccSL400.processDeviceCommand(conn, command, baseObj);

                                        Response("SL400 Command finished");
                                    }
                                    break;

                                case BaseObj.DL160SType:
                                    // DL160S, IXDEBEX, DL178A and PL125 look the live object up by
                                    // hardware id, the others by device id.
                                    DMSShare.Device.DataLogger.BaseObj baseObj2 = GetDevice(deviceVO.Device_hardware_id);
                                    if (baseObj2 != null)
                                    {
                                        Response("DL160S Command found - " + deviceVO.Device_alias);

                                        DL160SCommandController ccDL160S = new DL160SCommandController();
                                        ccDL160S.processDeviceCommand(conn, command, baseObj2);

                                        Response("DL160S Command finished");


                                    }
                                    break;
                                case BaseObj.APPA503:
                                    DMSShare.Device.DataLogger.BaseObj baseObj3 = GetDeviceByDeviceID(command.Device_id);
                                    if (baseObj3 != null)
                                    {
                                        Response("APPA Command found - " + deviceVO.Device_alias);

                                        APPA503CommandController ccApppm = new APPA503CommandController();
                                        ccApppm.processDeviceCommand(conn, command, baseObj3);

                                        Response("APPA Command finished");
                                    }
                                    break;
                                case BaseObj.VC880:
                                    DMSShare.Device.DataLogger.BaseObj baseObj4 = GetDeviceByDeviceID(command.Device_id);
                                    if (baseObj4 != null)
                                    {
                                        Response("VC880 Command found - " + deviceVO.Device_alias);

                                        VC880CommandController ccVC880 = new VC880CommandController();
                                        ccVC880.processDeviceCommand(conn, command, baseObj4);

                                        Response("VC880 Command finished");
                                    }
                                    break;
                                case BaseObj.VC890:
                                    DMSShare.Device.DataLogger.BaseObj baseObj5 = GetDeviceByDeviceID(command.Device_id);
                                    if (baseObj5 != null)
                                    {
                                        Response("VC890 Command found - " + deviceVO.Device_alias);

                                        VC890CommandController ccVC890 = new VC890CommandController();
                                        ccVC890.processDeviceCommand(conn, command, baseObj5);

                                        Response("VC890 Command finished");
                                    }
                                    break;
                                case "DL111KType":
                                    Response("DL111K Command found - " + deviceVO.Device_alias);

                                    DL111KCommandController ccDL111K = new DL111KCommandController();
                                    ccDL111K.processDeviceCommand(conn, command);

                                    Response("DL111K Command finished");
                                    break;
                                case "DL171AType":
                                    Response("DL171A Command found - " + deviceVO.Device_alias);

                                    DL171ACommandController ccDL171A = new DL171ACommandController();
                                    ccDL171A.processDeviceCommand(conn, command);

                                    Response("DL171A Command finished");

                                    break;
                                case "DL171VType":
                                    Response("DL171V Command found - " + deviceVO.Device_alias);

                                    DL171VCommandController ccDL171V = new DL171VCommandController();
                                    ccDL171V.processDeviceCommand(conn, command);

                                    Response("DL171V Command finished");

                                    break;

                                case "DL186Type":
                                    Response("DL186 Command found - " + deviceVO.Device_alias);

                                    DL186CommandController ccDL186 = new DL186CommandController();
                                    ccDL186.processDeviceCommand(conn, command);

                                    Response("DL186 Command finished");

                                    break;
                                case BaseObj.IXDEBEX:
                                    DMSShare.Device.DataLogger.BaseObj baseObj6 = GetDevice(deviceVO.Device_hardware_id);
                                    if (baseObj6 != null)
                                    {
                                        Response("IXDEBEX Command found - " + deviceVO.Device_alias);

                                        DL8878CommandController ccIXDEBEX = new DL8878CommandController();
                                        ccIXDEBEX.processDeviceCommand(conn, command, baseObj6);

                                        Response("IXDEBEX Command finished");
                                    }
                                    break;
                                // DL178A passes the hardware-id lookup on without a null check, so
                                // a missing live object reaches its controller as null.
                                case BaseObj.DL178A:
                                    DMSShare.Device.DataLogger.BaseObj baseObj7 = GetDevice(deviceVO.Device_hardware_id);

                                    Response("DL178A Command found - " + deviceVO.Device_alias);

                                    DL178ACommandController ccDL178A = new DL178ACommandController();
                                    ccDL178A.processDeviceCommand(conn, command,baseObj7);

                                    Response("DL178A Command finished");
                                    break;
                                case "PL125Type":
                                    DMSShare.Device.DataLogger.BaseObj deviceBase = GetDevice(deviceVO.Device_hardware_id);
                                    
                                    Response("PL125 Command found - " + deviceVO.Device_alias);
                                    PL125CommandController ccPL125T = new PL125CommandController();
                                    ccPL125T.processDeviceCommand(conn, command);

                                    Response("PL125 Command finished");
                                    break;

                                case "DT185Type":
                                    Response("DT185 Command found - " + deviceVO.Device_alias);

                                    DT185CommandController ccDT185 = new DT185CommandController();
                                    ccDT185.processDeviceCommand(conn, command);

                                    Response("DT185 Command finished");
                                    break;

                                case "DT187Type":
                                    Response("DT187 Command found - " + deviceVO.Device_alias);

                                    DT187CommandController ccDT187 = new DT187CommandController();
                                    ccDT187.processDeviceCommand(conn, command);

                                    Response("DT187 Command finished");
                                    break;

                                case "DT190Type":
                                    Response("DT190 Command found - " + deviceVO.Device_alias);

                                    DT190CommandController ccDT190 = new DT190CommandController();
                                    ccDT190.processDeviceCommand(conn, command);

                                    Response("DT190 Command finished");
                                    break;
                                case "DT172Type":
                                    Response("DT172 Command found - " + deviceVO.Device_alias);

                                    DT172CommandController ccDT172Handler = new DT172CommandController();
                                    ccDT172Handler.processDeviceCommand(conn, command);

                                    Response("DT172 Command finished");
                                    break;
                                case "DT3852Type":

                                    DMSShare.Device.DataLogger.BaseObj baseObj8 = GetDeviceByDeviceID(command.Device_id);
                                    if (baseObj8 != null)
                                    {
                                        Response("DT3852 Command found - " + deviceVO.Device_alias);

                                        DT3852CommandController ccDT3852 = new DT3852CommandController();
                                        ccDT3852.processDeviceCommand(conn, command, baseObj8);

                                        Response("DT3852 Command finished");
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            FailCommand(command, conn);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Main loop, run until _stop is set. Each pass: one connection, load rows, detect COM
        /// cables, remove objects without rows, throttled connection and add checks, save flagged
        /// rows, then read, process commands and housekeep, and finally sleep. Both handlers only
        /// log, so a failing pass is followed by the next one.
        /// </summary>
        public void processCommands()
        {
            // Cleared on entry so the loop can start again after stopProcess set it.
            _stop = false;
            DeviceDAO deviceDAO = null;
            
            while (!_stop)
            {
                GetUSBDrive();
                DateTime start = DateTime.Now;
                
                // One connection per pass, disposed by the using block before the sleep; every
                // step in the pass shares it.
                using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {
                    
                    // A null connection skips the whole pass, but the sleep below still runs, so
                    // the loop keeps retrying at the idle pace.
                    if (conn != null)
                    {
                        try
                        {

                            deviceDAO = new DeviceDAO(conn);
                            

                            // Rows are loaded once per pass; the Connected steps edit these
                            // objects in place and flag changed ones with needUpdate.
                            ArrayList arDevice = deviceDAO.Search(null, null);
                            // Serial cables are enumerated every pass and the list is shared by
                            // the removal, connection and add steps below.
                            ArrayList comPortDevices = DetectUSB2COMDevice();

                            // Runs every pass, not throttled, so a deleted row closes its live
                            // object before any read or command can use it.
                            HandleRemoveDevices(conn,arDevice,comPortDevices);
                            // Check interval in seconds: 1 normally, 10 while a reading was taken
                            // in the last 5 seconds, e.g. a read 2 s ago makes the checks wait
                            // until 10 s have passed since the previous check.
                            int iSpeed = 1;
                            if ((DateTime.Now - LastReadTimeData).TotalSeconds < 5)
                                iSpeed = 10;

                            if ((DateTime.Now - LastConnectionCheck).TotalSeconds >= iSpeed)
                            {
                                // DeviceConnected runs before DeviceAdded. A device first seen in
                                // this pass gets its row from DeviceAdded, but its status, COM id
                                // and live object only at the next check, because arDevice was
                                // loaded before the insert.
                                DeviceConnected(conn, arDevice, comPortDevices);
                                DeviceAdded(conn, arDevice, comPortDevices);
                                LastConnectionCheck = DateTime.Now;
                            }

                            if (arDevice != null)
                            {
                                // Saves flagged rows before GetRealTimeData reads rows again
                                // through its own DAO, so it sees this pass's new status and
                                // settings.
                                foreach (DeviceVO obj in arDevice)
                                {
                                    if (obj.needUpdate)
                                        deviceDAO.Update(obj);

                                }
                            }

                            // Inner try keeps a failure in reading, commands or housekeeping
                            // inside this handler; both handlers only log.
                            try
                            {
                                // Order within a pass: read due devices, then run commands, then
                                // housekeep, all on the same connection.
                                GetRealTimeData(conn);
                            
                                processCommand(conn);

                                HouseKeeping(conn);

                                if (arDevice != null)
                                {
                                    // The lists are emptied and dropped each pass; the next pass
                                    // loads fresh ones.
                                    arDevice.Clear();
                                    arDevice = null;
                                }
                                if (comPortDevices != null)
                                {
                                    comPortDevices.Clear();
                                    comPortDevices = null;
                                }
                            }
                            catch (Exception exp)
                            {
                                _logger.Error(exp, exp);
                            }
                        }
                        catch (Exception exp)
                        {
                            
                            _logger.Error(exp, exp);
                        }
                    }


                }

                // An idle pass (under 500 ms of work and no reading for over 5 s) sleeps 1 s;
                // otherwise the loop sleeps only 50 ms, so a pass that read a meter 1 s ago
                // repeats after about 50 ms plus its own work.
                TimeSpan ts = DateTime.Now - start;
                if (ts.TotalMilliseconds <= 500 && (DateTime.Now - LastReadTimeData).TotalSeconds > 5)
                {
                    System.Threading.Thread.Sleep(1000);
                }
                else
                {
                    System.Threading.Thread.Sleep(50);
                    // Application.DoEvents processes pending Windows messages for the calling
                    // thread during the short-sleep path.
                    Application.DoEvents();
                }

                // Messages are pumped once more after either sleep, so they are also handled on
                // idle passes.
                Application.DoEvents();
                // Forces a full garbage collection after every pass.
                System.GC.Collect();
            }
            
        }

        

        /// <summary>
        /// Marks a command finished (result 1) and returns the DAO's update result; processCommand
        /// no longer selects it afterwards.
        /// </summary>
        internal bool UpdateCommand(CommandVO commandVO, SQLiteConnection conn)
        {
            bool updated = false;
            commandVO.Result = 1; //mark as finished
            CommandDAO commandDAO = new CommandDAO(conn);
            updated = commandDAO.Update(commandVO);
            return updated;
        }
        //Mark command as fail - some error occur during the process
        internal bool FailCommand(CommandVO commandVO, SQLiteConnection conn)
        {
            // Result 2 removes the command from the pending query just as result 1 does, but
            // records failure.
            bool updated = false;
            commandVO.Result = 2;  //mark as fail
            CommandDAO commandDAO = new CommandDAO(conn);
            updated = commandDAO.Update(commandVO);
            return updated;
        }

        /// <summary>
        /// Same as the two-argument UpdateCommand, but also stores return_val on the command before
        /// the update.
        /// </summary>
        internal bool UpdateCommand(CommandVO commandVO, SQLiteConnection conn, String return_val)
        {
            bool updated = false;
            commandVO.Result = 1;
            commandVO.Return_val = return_val;
            CommandDAO commandDAO = new CommandDAO(conn);
            updated = commandDAO.Update(commandVO);
            return updated;
        }

        /// <summary>
        /// Writes the given setting JSON and alias onto deviceVO, then saves the whole row; the
        /// object is changed even if the update reports false.
        /// </summary>
        internal bool UpdateDevice(String strSetting, String strDeviceAlias, DeviceVO deviceVO, SQLiteConnection conn)
        {
            bool updated = false;
            deviceVO.Device_setting = strSetting;
            deviceVO.Device_alias = strDeviceAlias;
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            updated = deviceDAO.Update(deviceVO);
            return updated;
        }

        /// <summary>
        /// Decides whether a USB-to-serial device counts as connected. DT172, DL140, IXDEBEX, PL125
        /// and DT3852 are reported connected whenever their cable is present. SL400 and APPA are
        /// actually probed through their live object, and with no live object they report
        /// disconnected.
        /// </summary>
        private Boolean DeviceIsConnected(String hw_id)
        {
            bool isConnected = false;
            // Prefix tests run in order and the first match decides; cable-only types return true
            // without opening a port.
            if (hw_id.StartsWith(DevicePrefix.DT172) || hw_id.StartsWith(DevicePrefix.DT172_EVDARIA))
                return true;
            else if (hw_id.StartsWith(DevicePrefix.DL140)) //DL140 cannot be detect increasement, so only detect the current status
                return true;
            else if (hw_id.StartsWith(DevicePrefix.IXDEBEX) || hw_id.StartsWith(DevicePrefix.DL8878A))
                return true;
            else if (hw_id.StartsWith(DevicePrefix.PL125T2) || hw_id.StartsWith(DevicePrefix.PL125T4)
                || hw_id.StartsWith(DevicePrefix.PL125T2_EVDARIA) || hw_id.StartsWith(DevicePrefix.PL125T4_EVDARIA))
                return true;
            else if (hw_id.StartsWith(DevicePrefix.SL400))
            {
                // SL400 and APPA need the live object, which USB2COMDeviceConnected creates after
                // calling this method. On the pass where a new cable appears it therefore reads
                // disconnected, and the real probe happens at the next check.
                DMSShare.Device.DataLogger.BaseObj baseObj = (DMSShare.Device.DataLogger.BaseObj)GetDevice(hw_id);
                if (baseObj != null)
                {
                    SL400Obj sl400Obj = (SL400Obj)baseObj;
                    // Reopens the port if it was closed; an open failure is only logged, and
                    // Connected decides the result.
                    if (!sl400Obj.IsOpen())
                    {
                        if (!sl400Obj.Open())
                            _logger.Error("Fail to open " + sl400Obj.Com);
                    }

                    if (sl400Obj.Connected)
                        isConnected = true;
                }
            }
            else if (hw_id.StartsWith(DevicePrefix.DT3852)) //DT3852 cannot be detect increasement, so only detect the current status
                return true;
            else if (hw_id.StartsWith(DevicePrefix.APPA503) || hw_id.StartsWith(DevicePrefix.APPA505))
            {
                DMSShare.Device.DataLogger.BaseObj baseObj = (DMSShare.Device.DataLogger.BaseObj)GetDevice(hw_id);
                if (baseObj != null)
                {
                    APPAObj appObj = (APPAObj)baseObj;
                    // isAPPADevice returns an empty string when the meter does not answer; any
                    // other value counts as connected.
                    if (appObj.isAPPADevice() != "")
                        return true;
                    else
                        return false;
                }
            }
            // Reached for SL400, for APPA without a live object and for any prefix not listed;
            // these give false unless SL400 reported Connected.
            return isConnected;

        }

        /// <summary>
        /// Repeats until a scan removes nothing. HandleRemovedDevice returns after one removal
        /// because the list has just shifted under its index; two stale objects take three calls.
        /// </summary>
        private void HandleRemoveDevices(SQLiteConnection conn, ArrayList devices, ArrayList comPortDevices){
            while (HandleRemovedDevice(conn, devices, comPortDevices))
            {

            }
        }

        /// <summary>
        /// Finds the first live object whose hardware id has no device row, closes it by type,
        /// removes it and returns true; false means every object has a row. With devices null no
        /// object can match, so repeated calls empty the whole list.
        /// </summary>
        private bool HandleRemovedDevice(SQLiteConnection conn, ArrayList devices, ArrayList comPortDevices)
        {
            int iDeviceQty = CountDevice();

            for (int i = 0; i < iDeviceQty; i++)
            {
                Boolean deviceFound = false;
                DMSShare.Device.DataLogger.BaseObj obj = GetDevice(i);

                if (devices != null)
                {
                    foreach (DeviceVO deviceVO in devices)
                    {
                        
                        if (deviceVO.Device_hardware_id == obj.Hardware_id)
                        {
                            deviceFound = true;
                            break;
                        }
                    }
                }

                if (!deviceFound)
                { //Found that device has removed :(

                    // Definition 5 holds a USBXpress handle that is closed here; the chain below
                    // covers the other types, and types without a case are only removed.
                    if (obj.Device_defination_id == 5)
                        CloseUSBXDevice(obj.USBX_DeviceID);

                    if (obj.Device_defination_id == 6)
                    {
                        DMSShare.Device.DataLogger.SL400Obj objSL400 = (DMSShare.Device.DataLogger.SL400Obj)obj;
                        objSL400.Close();
                    }
                    else if (obj.Device_defination_id == 8 || obj.Device_defination_id == 9)
                    {
                        APPAObj objAPPA = (APPAObj)obj;
                        objAPPA.Close();
                    }
                    else if (obj.Device_defination_id == 10 || obj.Device_defination_id == 11) // VC880
                    {
                        VC880Obj objVC880 = (VC880Obj)obj;
                        objVC880.CloseDevice();
                    }
                    else if (obj.Device_defination_id == 13) // VC890
                    {
                        VC890Obj objVC880 = (VC890Obj)obj;
                        objVC880.CloseDevice();
                    }
                    else if (obj.Device_defination_id == 18) // DL178A
                    {
                        DMSShare.Device.DataLogger.DL178AObj objDL178 = (DMSShare.Device.DataLogger.DL178AObj)obj;
                        objDL178.Dispose();
                    }
                    else if (obj.Device_defination_id == 17 || obj.Device_defination_id == 29) // IXDEBEX
                    {
                        IXDEBEX.DL8878Obj objIXDEBEX = (IXDEBEX.DL8878Obj)obj;
                        objIXDEBEX.Dispose();
                    }
                    else if (obj.Device_defination_id == 28) // DT3852
                    {
                        DT3852.DT3852Obj dt3852 = (DT3852.DT3852Obj)obj;
                        dt3852.Close();
                    }
                    // Removal is by hardware id, so the first object with that id leaves the list.
                    RemoveDevice(obj);
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Compares USBXpress serial numbers found on the bus with rows of USBXpress definitions.
        /// Present devices go to status 1, and definitions 5 and 18 get or update their live
        /// objects; absent ones at status 1 go to 0 and have their handle closed and object
        /// removed.
        /// </summary>
        private void USBXPressDeviceConnected(SQLiteConnection conn, ArrayList devices)
        {
            if (devices == null || devices.Count == 0)
                return;
            // One buffer is reused for every index; each SI_GetProductString call fills it with
            // that device's serial number.
            StringBuilder strProduct = new StringBuilder(255);
            int iNumDev = 0;
            SiUSBXpController.SI_GetNumDevices(ref iNumDev);
            List<string> usbXpressDevices = new List<string>();
            // Indexes run 0 to iNumDev-1; empty serial strings are left out of the list.
            for (int i = 0; i <= (iNumDev - 1); i++)
            {

                SiUSBXpController.SI_GetProductString(i, strProduct, (int)SiUSBXpController.CP2110Request.SI_RETURN_SERIAL_NUMBER);
                if (strProduct.ToString() != "")
                {
                    usbXpressDevices.Add(strProduct.ToString());
                }
            }


            bool deviceConnected = false;
            foreach (DeviceVO device in devices)
            {
                // Rows of other attachment types are left to the other connection checks.
                if (GeneralHelper.isUSBXpress(device.Device_defination_id))
                {
                    deviceConnected = false;
                    foreach (string xpressDevice in usbXpressDevices)
                    {
                        if (device.Device_hardware_id == xpressDevice)
                        {
                            deviceConnected = true;
                            break;
                        }
                    }

                    if (deviceConnected)
                    {
                        // Only a change from 0 to 1 flags the row and calls
                        // UtilHelper.launchClient; a device already at 1 does neither.
                        if (device.Device_status == 0)
                        {
                            device.Device_status = 1;
                            device.needUpdate = true;
                            UtilHelper.launchClient();
                            
                        }

                        DMSShare.Device.DataLogger.BaseObj obj = GetDevice(device.Device_hardware_id);

                        if (device.Device_defination_id == 5)
                        {
                            if (obj != null)
                            {
                                if (device.Device_setting != "")
                                {
                                    DL160SType devSetting = (DL160SType)JsonConvert.DeserializeObject(device.Device_setting, typeof(DL160SType));
                                    DL160SObj dl160 = (DL160SObj)obj;
                                    // Only a change does anything: the live DownloadData follows
                                    // the stored AutoDownload.
                                    if (dl160.DownloadData != devSetting.AutoDownload)
                                    {
                                        dl160.DownloadData = devSetting.AutoDownload;

                                        // When download is switched on and the object's own
                                        // DL160SData has AutoData 1, the object's packet is sent
                                        // to the device, timeouts are set to 0,0 and the whole
                                        // loop blocks for 5 seconds.
                                        if (devSetting.AutoDownload && dl160.DL160SData.AutoData == 1)
                                        {
                                            DL160SCommandController.SetDeviceSetting(dl160.ToPacketByte(), dl160.USBX_DeviceID);
                                            SiUSBXpController.SI_SetTimeouts(0, 0);
                                            System.Threading.Thread.Sleep(5000);
                                        }
                                    }

                                }
                            }

                            else
                            {
                                // A new DL160S object opens its USBXpress handle (-1 when nothing
                                // opens) and starts with download off. The stored AutoDownload is
                                // forced off too and the row flagged, so downloading restarts only
                                // when the setting turns it on again.
                                DL160SObj dl160 = new DL160SObj();
                                dl160.Hardware_id = device.Device_hardware_id;
                                dl160.Device_id = device.Device_id;
                                dl160.Device_defination_id = device.Device_defination_id;
                                dl160.DownloadData = false;
                                dl160.USBX_DeviceID = OpenUSBXDevice(device.Device_hardware_id);

                                if (device.Device_setting != "")
                                {
                                    dl160.DL160SData = (DL160SType)JsonConvert.DeserializeObject(device.Device_setting, typeof(DL160SType));

                                    dl160.DL160SData.AutoDownload = false;
                                    device.Device_setting = JsonConvert.SerializeObject(dl160.DL160SData);
                                    device.needUpdate = true;
                                }

                                AddDevice(dl160);
                            }
                        }
                        else if (device.Device_defination_id == 18)
                        {
                            if (obj != null)
                            {
                                if (device.Device_setting != "")
                                {
                                    DL178AType devSetting = (DL178AType)JsonConvert.DeserializeObject(device.Device_setting, typeof(DL178AType));
                                    DMSShare.Device.DataLogger.DL178AObj dl178 = (DMSShare.Device.DataLogger.DL178AObj)obj;
                                }
                            }
                            else
                            {
                                // A new DL178A object takes the row's ids; StorageMode 0 is
                                // written into its setting and the row flagged for saving.
                                DMSShare.Device.DataLogger.DL178AObj dl178 = new DMSShare.Device.DataLogger.DL178AObj(device);
                                dl178.Hardware_id = device.Device_hardware_id;
                                dl178.Device_id = device.Device_id;
                                dl178.Device_defination_id = device.Device_defination_id;

                                if (device.Device_setting != "")
                                {
                                    dl178.DL178AData = (DL178AType)JsonConvert.DeserializeObject(device.Device_setting, typeof(DL178AType));
                                    dl178.DL178AData.StorageMode = 0; // Default
                                    device.Device_setting = JsonConvert.SerializeObject(dl178.DL178AData);
                                    device.needUpdate = true;
                                }
                                AddDevice(dl178);
                            }
                        }
                    }
                    else
                    {
                        // Disconnection is acted on only for rows at status 1: the row drops to 0,
                        // a definition 5 or 18 handle is closed and the live object removed.
                        if (device.Device_status == 1)
                        {
                            device.Device_status = 0;
                            device.needUpdate = true;

                            if (device.Device_defination_id == 5)
                            {
                                DMSShare.Device.DataLogger.BaseObj obj = GetDevice(device.Device_hardware_id);
                                if (obj != null)
                                {
                                    CloseUSBXDevice(obj.USBX_DeviceID);
                                }
                            
                            
                            }
                            if (device.Device_defination_id == 18)
                            {
                                DMSShare.Device.DataLogger.BaseObj obj = GetDevice(device.Device_hardware_id);
                                if (obj != null)
                                {
                                    CloseUSBXDevice(obj.USBX_DeviceID);
                                }


                            }
                            RemoveDevice(device.Device_hardware_id);
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Syncs USB-to-serial devices against the cables found this pass. Sets each matched row's
        /// COM port, probes connection status, and creates or refreshes live objects for IXDEBEX
        /// (17, 29), SL400 (6), DT3852 (28) and APPA (8, 9).
        /// </summary>
        private void USB2COMDeviceConnected(SQLiteConnection conn, ArrayList devices, ArrayList comPortDevices)
        {
            if (devices == null || devices.Count == 0)
                return;
            foreach (DeviceVO device in devices)
            {
                if (GeneralHelper.isUSB2COM(device.Device_defination_id))
                {
                    Boolean deviceFound = false;
                    ComDevice foundDevice = null;
                    // A match also copies the cable's current COM port name onto the row and marks
                    // the cable Found.
                    foreach (ComDevice comDevice in comPortDevices){
                        if (comDevice.Hw_id == device.Device_hardware_id){
                            device.Device_com_id = comDevice.Com_id;
                            comDevice.Found = true;
                            deviceFound = true;
                            foundDevice = comDevice;
                            break;
                        }
                    }   
                    if (deviceFound)
                    {
                        // Probed on every check while the cable is present; the row only changes
                        // when the answer differs from its status.
                        Boolean isDeviceConnected = DeviceIsConnected(device.Device_hardware_id);
                        
                        if (isDeviceConnected)
                        {
                            if (device.Device_status == 0)
                            {
                                device.Device_status = 1;
                                device.needUpdate = true;
                                UtilHelper.launchClient();
                            }
                        }
                        else
                        {
                            // A cable present but not answering takes the row to 0 without closing
                            // or removing its live object.
                            if (device.Device_status == 1)
                            {
                                device.Device_status = 0;
                                device.needUpdate = true;
                            }
                        }

                        // For an existing IXDEBEX only the download flag is synced from the
                        // setting. A new one starts with downloading off; "null" is also excluded
                        // because a stored JSON null cannot be used.
                        if (device.Device_defination_id == 17 || device.Device_defination_id == 29)
                        {
                            DMSShare.Device.DataLogger.BaseObj obj = GetDevice(device.Device_hardware_id);

                            if (obj != null)
                            {
                                IXDEBEX.DL8878Obj ixdebex = (IXDEBEX.DL8878Obj)obj;
                                if (device.Device_setting != "")
                                {
                                    DMSShare.Device.DataLogger.DL8878Type devSetting = (DMSShare.Device.DataLogger.DL8878Type)JsonConvert.DeserializeObject(device.Device_setting, typeof(DMSShare.Device.DataLogger.DL8878Type));
                                    if (devSetting.IsDownloading != ixdebex.IsDownloadData)
                                    {
                                        ixdebex.IsDownloadData = devSetting.IsDownloading;


                                    }
                                }
                            }
                            else
                            {
                                IXDEBEX.DL8878Obj ixdebex = new IXDEBEX.DL8878Obj(device);
                                ixdebex.Hardware_id = device.Device_hardware_id;
                                ixdebex.Device_id = device.Device_id;
                                ixdebex.Device_defination_id = device.Device_defination_id;
                                if (device.Device_setting != "" && device.Device_setting != "null")
                                {
                                    DMSShare.Device.DataLogger.DL8878Type devSetting = (DMSShare.Device.DataLogger.DL8878Type)JsonConvert.DeserializeObject(device.Device_setting, typeof(DMSShare.Device.DataLogger.DL8878Type));
                                    devSetting.IsDownloading = false;
                                    ixdebex.DL8878Data = devSetting;
                                    device.Device_setting = JsonConvert.SerializeObject(devSetting);
                                    device.needUpdate = true;
                                }
                                ixdebex.IsDownloadData = false;
                                ixdebex.Cable_id = foundDevice.Cable_id;

                                AddDevice(ixdebex);
                            }
                        }
                        // An existing SL400 follows the stored AutoDownload and is reopened if
                        // closed; both happen only when a setting is stored.
                        if (device.Device_defination_id == 6)
                        {
                            DMSShare.Device.DataLogger.BaseObj obj = GetDevice(device.Device_hardware_id);

                            if (obj != null)
                            {
                                DMSShare.Device.DataLogger.SL400Obj sl400 = (DMSShare.Device.DataLogger.SL400Obj)obj;
                                if (device.Device_setting != "")
                                {
                                    DMSShare.Device.DataLogger.SL400Type devSetting = (DMSShare.Device.DataLogger.SL400Type)JsonConvert.DeserializeObject(device.Device_setting, typeof(DMSShare.Device.DataLogger.SL400Type));
                                    if (devSetting.AutoDownload != sl400.DownloadData)
                                    {
                                        sl400.DownloadData = devSetting.AutoDownload;
                                    }



                                    if (!sl400.IsOpen())
                                    {
                                        if (!sl400.Open())
                                            _logger.Error("Fail to open " + sl400.Com);
                                    }
                                }
                            }
                            else
                            {
                                // A new SL400 starts with download off and its stored AutoDownload
                                // forced off. It is added even when the port fails to open, and
                                // DeviceIsConnected retries the open on later checks.
                                SL400Obj sl400 = new SL400Obj(device.Device_com_id);
                                sl400.Hardware_id = device.Device_hardware_id;
                                sl400.Device_id = device.Device_id;
                                sl400.Device_defination_id = device.Device_defination_id;
                                sl400.DownloadData = false;
                                if (device.Device_setting != "")
                                {
                                    SL400Type devSetting = (SL400Type)JsonConvert.DeserializeObject(device.Device_setting,typeof(SL400Type));
                                    devSetting.AutoDownload = false;
                                    device.Device_setting = JsonConvert.SerializeObject(devSetting);
                                    device.needUpdate = true;
                                }
                                sl400.Cable_id = foundDevice.Cable_id;
                                if (!sl400.Open())
                                    _logger.Error("Fail to open " + sl400.Com);
                                AddDevice(sl400);
                            }
                        }


                        // An existing DT3852 takes display and download flags from the setting on
                        // each check; a new one starts with both off, in the object and the row,
                        // and is opened at once.
                        if (device.Device_defination_id == 28)
                        {
                            DMSShare.Device.DataLogger.BaseObj obj = GetDevice(device.Device_hardware_id);

                            if (obj != null)
                            {
                                DT3852.DT3852Obj dt3852 = (DT3852.DT3852Obj)obj;
                                if (!string.IsNullOrEmpty(device.Device_setting))
                                {
                                    DT3852.DT3852Type devSetting = (DT3852.DT3852Type)JsonConvert.DeserializeObject(device.Device_setting, typeof(DT3852.DT3852Type));
                                    dt3852.IsDisplay = devSetting.IsDisplayReading;
                                    dt3852.DownloadData = devSetting.IsDownloadReading;
                                }
                            }
                            else
                            {
                                DT3852.DT3852Obj dt3852 = new DT3852.DT3852Obj(device.Device_com_id);
                                dt3852.Hardware_id = device.Device_hardware_id;
                                dt3852.Device_id = device.Device_id;
                                dt3852.Device_defination_id = device.Device_defination_id;
                                dt3852.DownloadData = false;
                                if (!string.IsNullOrEmpty(device.Device_setting))
                                {
                                    DT3852.DT3852Type devSetting = (DT3852.DT3852Type)JsonConvert.DeserializeObject(device.Device_setting, typeof(DT3852.DT3852Type));
                                    devSetting.IsDisplayReading = false;
                                    devSetting.IsDownloadReading = false;
                                    device.Device_setting = JsonConvert.SerializeObject(devSetting);
                                    device.needUpdate = true;
                                }
                                dt3852.Cable_id = foundDevice.Cable_id;
                                if (!dt3852.Open())
                                    _logger.Error("Fail to open " + dt3852.Com);
                                AddDevice(dt3852);
                            }
                        }


                        // An existing APPA object syncs both flags, reopens if needed and, while
                        // either flag is on, calls InitRealTimeDisplay on every check pass.
                        if (device.Device_defination_id == 9 || device.Device_defination_id == 8)
                        {
                            DMSShare.Device.DataLogger.BaseObj obj = GetDevice(device.Device_hardware_id);

                            if (obj != null)
                            {
                                APPAObj appa = (APPAObj)obj;
                                if (device.Device_setting != "")
                                {
                                    APPAType devSetting = (APPAType)JsonConvert.DeserializeObject(device.Device_setting, typeof(APPAType));

                                    appa.IsDisplay = devSetting.IsDisplayReading;
                                    appa.DownloadData = devSetting.IsDownloadReading;
                                }

                                if (!appa.IsOpen())
                                    appa.Open();
                                if (appa.IsDisplay || appa.DownloadData)
                                    appa.InitRealTimeDisplay();
                            }
                            else
                            {
                                // A new APPA object starts with both flags off and its stored
                                // counter reset to 0; it is added to the list before Open is
                                // called.
                                APPAObj appa = new APPAObj(device.Device_com_id,device.Device_id);
                                appa.Hardware_id = device.Device_hardware_id;
                                appa.Device_id = device.Device_id;
                                appa.Device_defination_id = device.Device_defination_id;
                                appa.IsDisplay = false;
                                appa.DownloadData = false;
                                if (device.Device_setting != "")
                                {
                                    APPAType devSetting = (APPAType)JsonConvert.DeserializeObject(device.Device_setting, typeof(APPAType));
                                    devSetting.IsDisplayReading = false;
                                    devSetting.IsDownloadReading = false;
                                    devSetting.AlreadyDownloadedData = 0;
                                    device.Device_setting = JsonConvert.SerializeObject(devSetting);
                                    device.needUpdate = true;
                                }
                                appa.Cable_id = foundDevice.Cable_id;
                                AddDevice(appa);
                                appa.Open();

                                _logger.Info("A Appa Device Connected.");
                            }
                        }
                        
                    }
                    else
                    {
                        // Cable gone: only rows at status 1 are handled. The port is closed by
                        // type; for APPA the stored flags are cleared on the row object, which is
                        // saved later because needUpdate was already set.
                        if (device.Device_status == 1)
                        {
                            device.Device_status = 0;
                            device.needUpdate = true;
                            DMSShare.Device.DataLogger.BaseObj obj = GetDevice(device.Device_hardware_id);
                            if (obj != null)
                            {
                                if (device.Device_defination_id == 6)
                                {
                                    DMSShare.Device.DataLogger.SL400Obj objSL400 = (DMSShare.Device.DataLogger.SL400Obj)obj;
                                    objSL400.Close();
                                }
                                if (device.Device_defination_id == 17 || device.Device_defination_id == 29)
                                {
                                    IXDEBEX.DL8878Obj objIXDEBEX = (IXDEBEX.DL8878Obj)obj;
                                    objIXDEBEX.Dispose();
                                }
                                if (device.Device_defination_id == 28)
                                {
                                    DT3852.DT3852Obj objDT3852 = (DT3852.DT3852Obj)obj;
                                    objDT3852.Close();
                                }
                                if (device.Device_defination_id == 8 || device.Device_defination_id == 9)
                                {
                                    APPAObj objAPPA = (APPAObj)obj;
                                    objAPPA.Close();

                                    if (device.Device_setting != "")
                                    {
                                        APPAType devSetting = (APPAType)JsonConvert.DeserializeObject(device.Device_setting, typeof(APPAType));
                                        devSetting.IsDisplayReading = false;
                                        devSetting.IsDownloadReading = false;
                                        device.Device_setting = JsonConvert.SerializeObject(devSetting);
                                    }
                                }      
                                RemoveDevice(obj);
                            }


                        }
                    }
                }
            }
        }

        /// <summary>
        /// Matches HID UART cables to rows. DT185/DT190 cables only set status; "VS" cables are
        /// probed to tell VC880 from VC890, and a matched meter gets a live object. A second loop
        /// over the rows marks missing DT185/DT190 cables offline, drops stale VC880/VC890 objects
        /// and copies stored flags onto the live ones.
        /// </summary>
        private void HidDeviceConnected(SQLiteConnection conn, ArrayList devices)
        {
            if (devices == null || devices.Count == 0)
                return;
            
            StringBuilder cableID = new StringBuilder(1000);
            int iNumDev = 0;
            int status;
            // The device count sets the bounds for both index loops in this method.
            status = HidUartController.HidUart_GetNumDevices(ref iNumDev, 0, 0);
            
            List<string> hidDevices = new List<string>();
            for(int i=0; i<=iNumDev-1; i++){

                // A fresh 1000-character buffer is made per index before HidUart_GetString fills
                // it.
                cableID = new StringBuilder(1000);
                status = HidUartController.HidUart_GetString(i, 0, 0, cableID, (int)HidUartController.Get_Cable_Id);
                
                
                // Cables whose string read fails or comes back empty are skipped.
                if(status == (int)HidUartController.Status.HID_UART_SUCCESS && cableID.ToString()!=""){
                    _logger.Info("Cable ID " + cableID.ToString());
                    
                    // Prefixes are compared in upper case; rows are matched by exact hardware id,
                    // and only a 0 to 1 change is recorded here.
                    if (cableID.ToString().ToUpper().StartsWith(DevicePrefix.DT185.ToUpper()) || cableID.ToString().ToUpper().StartsWith(DevicePrefix.DT185_EVDARIA.ToUpper()))
                    {
                        foreach (DeviceVO device in devices)
                        {
                            if (device.Device_hardware_id == cableID.ToString())
                            {
                                //this device is new
                                if (device.Device_status == 0)
                                {
                                    device.Device_status = 1;
                                    device.needUpdate = true;
                                    UtilHelper.launchClient();
                                }
                                break;
                            }
                        }
                        
                    }
                    else if (cableID.ToString().ToUpper().StartsWith(DevicePrefix.DT190.ToUpper()) || cableID.ToString().ToUpper().StartsWith(DevicePrefix.DT190_EVDARIA.ToUpper()))
                    {
                        foreach (DeviceVO device in devices)
                        {
                            if (device.Device_hardware_id == cableID.ToString())
                            {
                                //this device is new
                                if (device.Device_status == 0)
                                {
                                    device.Device_status = 1;
                                    device.needUpdate = true;
                                    UtilHelper.launchClient();
                                }
                                break;
                            }
                        }

                    }
                    else if (cableID.ToString().ToUpper().StartsWith("VS"))
                    {
                        // VC880 or VC890: probe the device to find out its type

                        DMSShare.Device.DataLogger.BaseObj obj = GetDeviceByCableID(cableID.ToString());

                        // No live object holds this cable yet, so the type is found by probing
                        // through a VC890Obj on HID index i.
                        if (obj == null)
                        {
                            string deviceType = "";
                            VC890Obj vc890Probe = new VC890Obj();
                            if (vc890Probe.OpenDevice(i))
                            {
                                // An empty input buffer plus a non-empty id reply means VC890;
                                // data already waiting means VC880; an empty buffer with no id
                                // leaves the type empty and nothing is created.
                                if (vc890Probe.isBufferEmpty())
                                {
                                    if (vc890Probe.GetDeviceID() != "")
                                        deviceType = "VC890";
                                }
                                else
                                {
                                    deviceType = "VC880";
                                }
                                vc890Probe.CloseDevice();
                            }

                            // The device is reopened with the matching class; its id must equal
                            // the hardware id of a row with definition 10 or 11.
                            if (deviceType == "VC880")
                            {
                                VC880Obj obj2 = new VC880Obj();
                                if (obj2.OpenDevice(i))
                                {
                                    string deviceName = obj2.GetDeviceID();
                                    if (deviceName != "")
                                    {
                                        hidDevices.Add(deviceName);
                                        bool deviceAssigned = false;
                                        foreach (DeviceVO device in devices)
                                        {
                                            if (device.Device_defination_id == 10 || device.Device_defination_id == 11)
                                            {
                                                if (device.Device_hardware_id == deviceName)
                                                {
                                                    if (device.Device_status == 0)
                                                    {
                                                        device.Device_status = 1;
                                                        device.needUpdate = true;
                                                    }

                                                    // The live object takes the row's ids and the cable
                                                    // id and starts with display and download off; the
                                                    // stored flags are cleared as well so the row
                                                    // matches the object.
                                                    obj2.Device_defination_id = device.Device_defination_id;
                                                    obj2.Cable_id = cableID.ToString();
                                                    obj2.Hardware_id = device.Device_hardware_id;
                                                    obj2.Device_id = device.Device_id;

                                                    //when it open, the display should be set to false;
                                                    obj2.IsDisplay = false;
                                                    obj2.DownloadData = false;

                                                    //update the device shown information, it is possible when the the system restart that the display show true while it is false
                                                    if (device.Device_setting != null && device.Device_setting != "")
                                                    {
                                                        VC880Type devSetting = (VC880Type)JsonConvert.DeserializeObject(device.Device_setting, typeof(VC880Type));
                                                        devSetting.IsDisplayReading = false;
                                                        devSetting.IsDownloadReading = false;
                                                        device.Device_setting = JsonConvert.SerializeObject(devSetting);

                                                        device.needUpdate = true;
                                                    }

                                                    deviceAssigned = true;
                                                    deviceObject.Add(obj2);
                                                    break;
                                                }
                                            }
                                        }

                                        // Without a matching row the handle is closed;
                                        // HidDeviceAdded creates the row later in this pass and
                                        // the object follows at the next check.
                                        if (!deviceAssigned)
                                            obj2.CloseDevice();
                                    }
                                    else
                                    {
                                        obj2.CloseDevice();
                                    }
                                }
                            }

                            // VC890 path: same steps, matching rows of definition 13 only.
                            if (deviceType == "VC890")
                            {
                                VC890Obj obj2 = new VC890Obj();
                                if (obj2.OpenDevice(i))
                                {
                                    string deviceName = obj2.GetDeviceID();
                                    if (deviceName != "")
                                    {
                                        hidDevices.Add(deviceName);
                                        bool deviceAssigned = false;
                                        foreach (DeviceVO device in devices)
                                        {
                                            if (device.Device_defination_id == 13 && device.Device_hardware_id == deviceName)
                                            {
                                                if (device.Device_status == 0)
                                                {
                                                    device.Device_status = 1;
                                                    device.needUpdate = true;
                                                }

                                                obj2.Device_defination_id = device.Device_defination_id;
                                                obj2.Cable_id = cableID.ToString();
                                                obj2.Hardware_id = device.Device_hardware_id;
                                                obj2.Device_id = device.Device_id;

                                                //when it open, the display should be set to false;
                                                obj2.IsDisplay = false;
                                                obj2.DownloadData = false;

                                                if (device.Device_setting != null && device.Device_setting != "")
                                                {
                                                    VC890Type devSetting = (VC890Type)JsonConvert.DeserializeObject(device.Device_setting, typeof(VC890Type));
                                                    devSetting.IsDisplayReading = false;
                                                    devSetting.IsDownloadReading = false;
                                                    device.Device_setting = JsonConvert.SerializeObject(devSetting);

                                                    device.needUpdate = true;
                                                }

                                                deviceAssigned = true;
                                                deviceObject.Add(obj2);
                                                break;
                                            }
                                        }

                                        if (!deviceAssigned)
                                            obj2.CloseDevice();
                                    }
                                    else
                                    {
                                        obj2.CloseDevice();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An existing VC880 object copies display, download and skip flags
                            // from its row.
                            if (obj.Device_defination_id == 10 || obj.Device_defination_id == 11)
                            {
                                VC880Obj obj2 = (VC880Obj)obj;
                                string hardware_id = obj2.Hardware_id;
                                foreach (DeviceVO device in devices)
                                {
                                    if (device.Device_defination_id == 10 || device.Device_defination_id == 11)
                                    {
                                        // An open VC880 takes the display, download and skip-repeat
                                        // flags of its row's setting while the row reads connected.
                                        if (device.Device_hardware_id == hardware_id
                                            && device.Device_status == 1 && device.Device_setting != null
                                            && device.Device_setting != "")
                                        {
                                            VC880Type devSetting = (VC880Type)JsonConvert.DeserializeObject(device.Device_setting, typeof(VC880Type));

                                            
                                            // Alerts are reset only on the off-to-on edge of
                                            // downloading, checked before DownloadData is
                                            // overwritten.
                                            if (!obj2.DownloadData && devSetting.IsDownloadReading)
                                            {
                                                Device_alertDAO dao = new Device_alertDAO(conn);
                                                dao.ResetAlert(device.Device_id);
                                            }

                                            obj2.IsDisplay = devSetting.IsDisplayReading;
                                            obj2.DownloadData = devSetting.IsDownloadReading;
                                            obj2.SkipRepeat = devSetting.SkipRepeat;
                                        }
                                    }
                                }
                            }

                            // An existing VC890 object follows its row the same way, with the same
                            // alert reset.
                            if (obj.Device_defination_id == 13) // VC890
                            {
                                VC890Obj obj2 = (VC890Obj)obj;
                                string hardware_id = obj2.Hardware_id;
                                foreach (DeviceVO device in devices)
                                {
                                    if (device.Device_defination_id == 13 && device.Device_hardware_id == hardware_id
                                        && device.Device_status == 1 && device.Device_setting != null
                                        && device.Device_setting != "")
                                    {
                                        VC890Type devSetting = (VC890Type)JsonConvert.DeserializeObject(device.Device_setting, typeof(VC890Type));


                                        if (!obj2.DownloadData && devSetting.IsDownloadReading)
                                        {
                                            Device_alertDAO dao = new Device_alertDAO(conn);
                                            dao.ResetAlert(device.Device_id);
                                        }
                                        obj2.IsDisplay = devSetting.IsDisplayReading;
                                        obj2.DownloadData = devSetting.IsDownloadReading;

                                        obj2.SkipRepeat = devSetting.SkipRepeat;
                                    }
                                }
                            }

                        }
                        
                    }
                    
                }
            }


            // Second loop over the rows, run whatever cables the loop above found.
            foreach (DeviceVO device in devices)
            {
                // DT185 and DT190 rows are checked against every HID cable again; with no match
                // the row is set to 0 and flagged.
                if (device.Device_defination_id == 21 || device.Device_defination_id == 23)
                {
                    Boolean foundDevice = false;
                    
                    for (int i = 0; i <= iNumDev - 1; i++)
                    {
                        cableID = new StringBuilder(1000);
                        status = HidUartController.HidUart_GetString(i, 0, 0, cableID, (int)HidUartController.Get_Cable_Id);


                        if (status == (int)HidUartController.Status.HID_UART_SUCCESS && cableID.ToString() != "")
                        {
                            _logger.Info("Cable ID " + cableID.ToString());
                            if (cableID.ToString() == device.Device_hardware_id)
                            {
                                foundDevice = true;
                                break;
                            }
                        }
                    }

                    if (!foundDevice)
                    {
                        device.Device_status = 0;
                        device.needUpdate = true;
                    }
                }

                if (device.Device_defination_id == 10 || device.Device_defination_id == 11) // Try get the real time
                {
                    DMSShare.Device.DataLogger.BaseObj obj = GetDeviceByDeviceID(device.Device_id);
                    if (obj != null)
                    {
                        VC880Obj vc880 = (VC880Obj)obj;

                        // A VC880 whose LastRead is more than 5 s old is closed, removed from the
                        // live list and set to status 0; last read at 12:00:00 is dropped by a
                        // check at 12:00:06.
                        TimeSpan ts = DateTime.Now - vc880.LastRead;
                        if (ts.TotalSeconds > 5)
                        {
                            vc880.CloseDevice();
                            RemoveDevice(device.Device_hardware_id);
                            device.Device_status = 0;
                            device.needUpdate = true;
                        }
                        // The stored flags are applied to the object on each check, with the same
                        // off-to-on alert reset.
                        if (device.Device_setting != null && device.Device_setting!= "")
                        {
                            VC880Type devSetting = (VC880Type)JsonConvert.DeserializeObject(device.Device_setting, typeof(VC880Type));

                            if (!vc880.DownloadData && devSetting.IsDownloadReading)
                            {
                                Device_alertDAO dao = new Device_alertDAO(conn);
                                dao.ResetAlert(device.Device_id);
                            }

                            vc880.IsDisplay = devSetting.IsDisplayReading;
                            vc880.DownloadData = devSetting.IsDownloadReading;
                            vc880.SkipRepeat = devSetting.SkipRepeat;

                        }

                        
                        
                    }

                }
                if (device.Device_defination_id == 13) // Try got the real time
                {
                    DMSShare.Device.DataLogger.BaseObj obj = GetDeviceByDeviceID(device.Device_id);
                    if (obj != null)
                    {
                        VC890Obj vc890 = (VC890Obj)obj;

                        TimeSpan ts = DateTime.Now - vc890.LastRead;

                        // VC890 gets 10 s and must also fail an id query before it is dropped; the
                        // query runs only after the time test passes, because && stops early.
                        if (ts.TotalSeconds > 10 && vc890.GetDeviceID()=="")
                        {
                            vc890.CloseDevice();
                            RemoveDevice(device.Device_hardware_id);
                            device.Device_status = 0;
                            device.needUpdate = true;
                        }
                        if (device.Device_setting != null && device.Device_setting != "")
                        {
                            VC890Type devSetting = (VC890Type)JsonConvert.DeserializeObject(device.Device_setting, typeof(VC890Type));

                            if (!vc890.DownloadData && devSetting.IsDownloadReading)
                            {
                                Device_alertDAO dao = new Device_alertDAO(conn);
                                dao.ResetAlert(device.Device_id);
                            }

                            vc890.IsDisplay = devSetting.IsDisplayReading;
                            vc890.DownloadData = devSetting.IsDownloadReading;
                            vc890.SkipRepeat = devSetting.SkipRepeat;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Matches rows of drive-backed definitions to disk drives found by GetUSBDrive: a match
        /// records the drive letter and sets status 1, a missing drive takes a status-1 row to 0
        /// and removes its live object.
        /// </summary>
        private void USBDriveConnected(SQLiteConnection conn, ArrayList devices)
        {
            // The drive query runs before the null test, so WMI is queried even when there are no
            // rows.
            List<USBDriveVO> usbDrives = GetUSBDrive();

            if (devices == null || devices.Count == 0)
                return;

            foreach (DeviceVO device in devices)
            {
                if (GeneralHelper.isUSBDrive(device.Device_defination_id))
                {
                    Boolean deviceConnected = false;
                    foreach (USBDriveVO usbDrive in usbDrives)
                    {
                        if (device.Device_hardware_id == usbDrive.DeviceID)
                        {
                            device.Device_com_id = usbDrive.DriveLetter; // assign the drive letter to device.Device_com_id
                            // A present drive flags its row on every check, so that row is saved
                            // on each check pass.
                            device.needUpdate = true;
                            deviceConnected = true;
                            break;
                        }
                    }

                    if (deviceConnected)
                    {
                        if (device.Device_status == 0)
                        {
                            device.Device_status = 1;
                            device.needUpdate = true;
                            UtilHelper.launchClient();
                        }
                    }
                    else
                    {
                        // Only rows at status 1 change; a row already at 0 is left unflagged.
                        if (device.Device_status == 1)
                        {
                            device.Device_status = 0;
                            device.needUpdate = true;

                            RemoveDevice(device.Device_hardware_id);
                        }

                    }

                }
            }
        }
        /// <summary>
        /// Runs the four connection checks in a fixed order on the same row list; each acts only on
        /// rows of its own attachment type, and all edits wait for the save in processCommands.
        /// </summary>
        private void DeviceConnected(SQLiteConnection conn, ArrayList devices, ArrayList comPortDevices)
        {
            
            USBXPressDeviceConnected(conn, devices);
            USB2COMDeviceConnected(conn, devices, comPortDevices);
            HidDeviceConnected(conn, devices);
            USBDriveConnected(conn, devices);
        }

        /// <summary>
        /// Inserts a row for each USBXpress serial with no matching row, choosing the definition
        /// from the serial's prefix and launching the client after each insert.
        /// </summary>
        private void USBXPressDeviceAdded(SQLiteConnection conn, ArrayList devices)
        {
            StringBuilder strProduct = new StringBuilder(255);
            int iNumDev = 0;
            SiUSBXpController.SI_GetNumDevices(ref iNumDev);

            List<string> usbXpressDevices = new List<string>();

            for (int i = 0; i <= (iNumDev - 1); i++)
            {

                SiUSBXpController.SI_GetProductString(i, strProduct, (int)SiUSBXpController.CP2110Request.SI_RETURN_SERIAL_NUMBER);
                if (strProduct.ToString() != "")
                {
                    usbXpressDevices.Add(strProduct.ToString());
                }
            }
            if (usbXpressDevices.Count > 0)
            {
                bool alreadyExisted = false;
                foreach (string device in usbXpressDevices)
                {

                    alreadyExisted = false;
                    // A null or empty row list makes every found serial count as new.
                    if (devices != null && devices.Count>0)
                    {
                        foreach (DeviceVO deviceVO in devices)
                        {
                            if (deviceVO.Device_hardware_id == device)
                            {
                                alreadyExisted = true;
                                break;
                            }
                        }
                    }
                    
                    if (!alreadyExisted)
                    {
                        DeviceVO deviceVO = new DeviceVO();
                        deviceVO.Device_hardware_id = device;
                        deviceVO.Device_status = 1;
                        // The definition starts at 0 and each prefix test may overwrite it, so
                        // when several match the last one wins; a serial matching none stays 0 and
                        // is not inserted.
                        deviceVO.Device_defination_id = 0;

                        if (device.StartsWith(DevicePrefix.DL120))
                            deviceVO.Device_defination_id = 1;
                        if (device.StartsWith(DevicePrefix.DL100))
                            deviceVO.Device_defination_id = 2;
                        if (device.StartsWith(DevicePrefix.DL180))
                            deviceVO.Device_defination_id = 4;
                        if (device.StartsWith(DevicePrefix.DL160))
                            deviceVO.Device_defination_id = 5;
                        if (device.StartsWith(DevicePrefix.DL111) || device.ToUpper().StartsWith(DevicePrefix.DL111_2))
                            deviceVO.Device_defination_id = 12;
                        if (device.StartsWith(DevicePrefix.DL171A) || device.ToUpper().StartsWith(DevicePrefix.DL171A))
                            deviceVO.Device_defination_id = 14;
                        if (device.StartsWith(DevicePrefix.DL171V) || device.ToUpper().StartsWith(DevicePrefix.DL171V))
                            deviceVO.Device_defination_id = 15;
                        if (device.StartsWith(DevicePrefix.DL186) || device.ToUpper().StartsWith(DevicePrefix.DL186))
                            deviceVO.Device_defination_id = 16;
                        if (device.StartsWith(DevicePrefix.DL178A) || device.ToUpper().StartsWith(DevicePrefix.DL178A))
                            deviceVO.Device_defination_id = 18;
                        if (device.ToUpper().StartsWith(DevicePrefix.DT185.ToUpper()) || device.ToUpper().StartsWith(DevicePrefix.DT185_EVDARIA.ToUpper()))
                            deviceVO.Device_defination_id = 21;
                        if (device.ToUpper().StartsWith(DevicePrefix.DT187.ToUpper()) || device.ToUpper().StartsWith(DevicePrefix.DT187_EVDARIA.ToUpper()))
                            deviceVO.Device_defination_id = 22;
                        
                        if (deviceVO.Device_defination_id != 0)
                        {
                            DeviceDAO deviceDAO = new DeviceDAO(conn);
                            deviceDAO.Create(deviceVO);
                            // New rows start at status 1; their live objects are created by
                            // USBXPressDeviceConnected at the next check.
                            UtilHelper.launchClient();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Lists USB-to-serial bridges through DeviceInfo and turns each into a ComDevice with
        /// cable id, COM port and hardware id. Known prefixes use the cable id as hardware id,
        /// while APPA cables ask the meter for its own id.
        /// </summary>
        private ArrayList DetectUSB2COMDevice()
        {
            // Each result is a string array: index 0 is the device instance path and index 2 its
            // description.
            ArrayList results = DeviceInfo.GetInstanceIDByKeyName("CP210x USB to UART Bridge");
            ArrayList comPortDevices = new ArrayList();
            if (results != null && results.Count > 0)
            {
                foreach (string[] dev in results)
                {
                    string deviceID = dev[0];
                    string desc = dev[2] ;
                    string cableID = "";
                    string comID = "";
                    // COM id is the last space-separated word of the description with parentheses
                    // removed, e.g. a description ending "Bridge (COM5)" gives COM5.
                    string[] str = desc.Split(" ".ToCharArray());
                    if (str != null)
                    {
                        comID = str[str.Length - 1];
                        comID = comID.Replace("(", "").Replace(")", "");
                    }

                    // Cable id is the part after the last backslash of the instance path, e.g.
                    // "A\B\XYZ1" gives XYZ1.
                    str = deviceID.Split("\\".ToCharArray());
                    
                    if (str != null)
                    {
                        cableID = str[str.Length - 1];
                    }
                    if (cableID != "")
                    {
                        ComDevice objDev = new ComDevice();
                        objDev.Cable_id = cableID;
                        objDev.Com_id = comID;

                        // Cables with these prefixes use the cable id itself as hardware id.
                        if (cableID.StartsWith(DevicePrefix.DL140)
                            || cableID.StartsWith(DevicePrefix.SL400)
                            || cableID.StartsWith(DevicePrefix.IXDEBEX)
                            || cableID.StartsWith(DevicePrefix.DL8878A)
                            || cableID.StartsWith(DevicePrefix.PL125T4)
                            || cableID.StartsWith(DevicePrefix.PL125T2)
                            || cableID.StartsWith(DevicePrefix.PL125T4_EVDARIA)
                            || cableID.StartsWith(DevicePrefix.PL125T2_EVDARIA)
                            || cableID.StartsWith(DevicePrefix.DT172)
                            || cableID.StartsWith(DevicePrefix.DT172_EVDARIA)
                            || cableID.StartsWith(DevicePrefix.DT3852))
                        {
                            objDev.Hw_id = cableID;
                        }

                        // APPA cables need the meter's own id, read through the live object
                        // already holding this cable, or otherwise through a new APPAObj on this
                        // COM port with device id 0.
                        if (cableID.ToUpper().StartsWith(DevicePrefix.APPA_CABLE))
                        {
                            DMSShare.Device.DataLogger.BaseObj baseObj = GetDeviceByCableID(cableID);
                            if (baseObj != null)
                            {
                                APPAObj appaObj = (APPAObj)baseObj;
                                string hw_id = appaObj.isAPPADevice();
                                if (hw_id != "")
                                    objDev.Hw_id = hw_id;
                            }
                            else
                            {
                                
                                APPAObj appaObj = new APPAObj(comID,0);
                                string hw_id = appaObj.isAPPADevice();
                                if (hw_id != "")
                                    objDev.Hw_id = hw_id;
                            }

                        }

                        // Only cables that got a hardware id are returned.
                        if (objDev.Hw_id != "")
                            comPortDevices.Add(objDev);
                    }
                }
            }

            return comPortDevices;
        }
        
        /// <summary>
        /// Creates database rows for serial devices with no row yet. The IXDEBEX check comes before
        /// DL8878A, so a DL8878A id that also starts with the IXDEBEX prefix is registered as 17.
        /// </summary>
        private void USB2ComDeviceAdded(SQLiteConnection conn, ArrayList devices, ArrayList comPortDevices){
            
            if (comPortDevices.Count > 0)
            {
                
                foreach (ComDevice comDevice in comPortDevices)
                {
                    bool alreadyExisted = false;
                    if (devices != null)
                    {
                        foreach (DeviceVO deviceVO in devices)
                        {
                            if (deviceVO.Device_hardware_id == comDevice.Hw_id)
                            {
                                alreadyExisted = true;
                                break;
                            }
                        }
                    }

                    if (!alreadyExisted)
                    {
                        DeviceVO deviceVO = new DeviceVO();
                        deviceVO.Device_hardware_id = comDevice.Hw_id;
                        deviceVO.Device_com_id = comDevice.Com_id;
                        // Unlike the USBXpress mapping, this is an else-if chain, so the first
                        // matching prefix decides.
                        if (comDevice.Hw_id.StartsWith(DevicePrefix.DL140))
                            deviceVO.Device_defination_id = 3;
                        else if (comDevice.Hw_id.StartsWith(DevicePrefix.SL400))
                            deviceVO.Device_defination_id = 6;
                        else if (comDevice.Hw_id.StartsWith(DevicePrefix.APPA503))
                            deviceVO.Device_defination_id = 8;
                        else if (comDevice.Hw_id.StartsWith(DevicePrefix.APPA505))
                            deviceVO.Device_defination_id = 9;
                        else if (comDevice.Hw_id.StartsWith(DevicePrefix.IXDEBEX))
                            deviceVO.Device_defination_id = 17;
                        else if (comDevice.Hw_id.StartsWith(DevicePrefix.DL8878A))
                            deviceVO.Device_defination_id = 29;
                        else if (comDevice.Hw_id.StartsWith(DevicePrefix.PL125T4) || comDevice.Hw_id.StartsWith(DevicePrefix.PL125T4_EVDARIA))
                            deviceVO.Device_defination_id = 19;
                        else if (comDevice.Hw_id.StartsWith(DevicePrefix.PL125T2) || comDevice.Hw_id.StartsWith(DevicePrefix.PL125T2_EVDARIA))
                            deviceVO.Device_defination_id = 20;
                        else if (comDevice.Hw_id.StartsWith(DevicePrefix.DT172) || comDevice.Hw_id.StartsWith(DevicePrefix.DT172_EVDARIA))
                            deviceVO.Device_defination_id = 24;
                        else if (comDevice.Hw_id.StartsWith(DevicePrefix.DT3852))
                            deviceVO.Device_defination_id = 28;

                        //SL400 Device_status is set as disconnect, after detected it will be set as connected by the DeviceIsConnected function
                        //APPA503 Device_status is set as disconnect, after detected it will be set as connected by the DeviceIsConnected function
                        //APPA505 Device_status is set as disconnected, after detected it will be set as connected by the DeviceIsConnected function
                        if (deviceVO.Device_defination_id != 6 && deviceVO.Device_defination_id != 8 && deviceVO.Device_defination_id != 9 )
                            deviceVO.Device_status = 1;
                        else
                            deviceVO.Device_status = 0;

                        // A cable with no matching prefix, or with an empty hardware id, is logged
                        // instead of inserted, and is logged again on each check while it stays
                        // attached.
                        if (deviceVO.Device_defination_id != 0 && deviceVO.Device_hardware_id != "")
                        {
                            DeviceDAO deviceDAO = new DeviceDAO(conn);
                            deviceDAO.Create(deviceVO);
                            UtilHelper.launchClient();
                        }
                        else
                        {
                            _logger.Error("A dvice with hardware id = " + deviceVO.Device_hardware_id + " found, but not able to add");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inserts rows for HID UART cables: DT185 and DT190 straight from the cable id, and "VS"
        /// cables after probing the meter type and reading its device id, then checking that id
        /// against existing rows.
        /// </summary>
        private void HidDeviceAdded(SQLiteConnection conn, ArrayList devices)
        {

            StringBuilder cableID = new StringBuilder(1000);
            int iNumDev = 0;
            int status;
            status = HidUartController.HidUart_GetNumDevices(ref iNumDev, 0, 0);

            
            for (int i = 0; i <= iNumDev - 1; i++)
            {
                // The same buffer is reused for every index; each call fills it with that cable's
                // string.
                status = HidUartController.HidUart_GetString(i, 0, 0, cableID, (int)HidUartController.Get_Cable_Id);
                
                if (status == (int)HidUartController.Status.HID_UART_SUCCESS && cableID.ToString() != "")
                {
                    System.Console.WriteLine("Device Cable ID: " + cableID.ToString());
                    _logger.Info("Device Cable ID: " + cableID.ToString());
                    DeviceVO deviceVO;
                    DeviceDAO deviceDAO;
                    // DT185 and DT190 cables are inserted with status 1 from the cable id; only
                    // DT190 launches the client.
                    if (cableID.ToString().ToUpper().StartsWith(DevicePrefix.DT185.ToUpper()) || cableID.ToString().ToUpper().StartsWith(DevicePrefix.DT185_EVDARIA.ToUpper()))
                    {
                        deviceVO = new DeviceVO();
                        deviceVO.Device_hardware_id = cableID.ToString();
                        deviceVO.Device_status = 1;
                        deviceVO.Device_defination_id = 21;
                        deviceDAO = new DeviceDAO(conn);
                        deviceDAO.Create(deviceVO);
                    }
                    else if (cableID.ToString().ToUpper().StartsWith(DevicePrefix.DT190.ToUpper()) || cableID.ToString().ToUpper().StartsWith(DevicePrefix.DT190_EVDARIA.ToUpper()))
                    {
                        deviceVO = new DeviceVO();
                        deviceVO.Device_hardware_id = cableID.ToString();
                        deviceVO.Device_status = 1;
                        deviceVO.Device_defination_id = 23;
                        deviceDAO = new DeviceDAO(conn);
                        deviceDAO.Create(deviceVO);
                        UtilHelper.launchClient();
                    }
                    else if (cableID.ToString().ToUpper().StartsWith("VS"))
                    {
                        Console.WriteLine("Cable ID start with VS");
                        bool alreadyExisted = false;
                        // A "VS" cable already held by a live object is skipped; only cables
                        // without one are probed.
                        foreach (DMSShare.Device.DataLogger.BaseObj baseObj in deviceObject)
                        {
                            if (baseObj.Cable_id == cableID.ToString())
                            {
                                alreadyExisted = true;
                                Console.WriteLine("Located a match");
                                break;
                            }
                        }

                        if (!alreadyExisted)
                        {
                            System.Console.WriteLine("Device not previous created");
                            _logger.Info("Device not previous created");

                            deviceVO = new DeviceVO();
                            string deviceType = "";
                            VC890Obj vc890Obj = new VC890Obj();
                            if (vc890Obj.OpenDevice(i))
                            {
                                // Here the probe waits 500 ms after opening before testing the
                                // buffer, then uses the same empty-buffer rule as
                                // HidDeviceConnected.
                                System.Threading.Thread.Sleep(500);
                                if (vc890Obj.isBufferEmpty())
                                {
                                    if (vc890Obj.GetDeviceID() != "")
                                    {
                                        deviceType = "VC890";
                                    }
                                }
                                else 
                                {
                                    deviceType = "VC880";
                                }
                                vc890Obj.CloseDevice();
                            }

                            Console.WriteLine("Device type is " + deviceType);

                            if (deviceType == "VC880")
                            {
                                VC880Obj vc880Obj = new VC880Obj();
                                if (vc880Obj.OpenDevice(i))
                                {
                                    string deviceName = vc880Obj.GetDeviceID();
                                    System.Console.WriteLine("Device name: " + deviceName);
                                    _logger.Info("Device name: " + deviceName);

                                    if (deviceName != "")
                                    {
                                        // Existing rows are checked by device id, not cable id, so
                                        // a VC880 already stored under this id is not inserted
                                        // again.
                                        if (devices != null && devices.Count > 0)
                                        {
                                            foreach (DeviceVO deviceExisted in devices)
                                            {
                                                if (deviceExisted.Device_hardware_id == deviceName)
                                                {
                                                    alreadyExisted = true;
                                                    break;
                                                }
                                            }
                                        }


                                        if (!alreadyExisted)
                                        {
                                            _logger.Info("Device not foudn in DB, it is new record");


                                            deviceVO.Device_hardware_id = deviceName;
                                            deviceVO.Device_status = 1;
                                            deviceVO.Device_defination_id = 0;
                                            // The definition comes from the id prefix: "0009-" or
                                            // "0009_" gives 10, "0010-" or "0010_" gives 11; other
                                            // ids stay 0 and are not inserted.
                                            if (deviceName.StartsWith("0009-") || deviceName.StartsWith("0009_"))
                                                deviceVO.Device_defination_id = 10;
                                            if (deviceName.StartsWith("0010-") || deviceName.StartsWith("0010_"))
                                                deviceVO.Device_defination_id = 11;

                                            if (deviceVO.Device_defination_id != 0)
                                            {
                                                
                                                deviceDAO = new DeviceDAO(conn);
                                                deviceDAO.Create(deviceVO);
                                            }
                                        }
                                    }

                                    // The handle is closed whether or not a row was made;
                                    // HidDeviceConnected opens the live object later.
                                    vc880Obj.CloseDevice();
                                }
                                else 
                                {
                                    System.Console.WriteLine("Fail to open device");
                                    _logger.Info("Fail to open device");
                                }
                            }

                            if (deviceType == "VC890")
                            {
                                VC890Obj vc890Device = new VC890Obj();
                                if (vc890Device.OpenDevice(i))
                                {
                                    string deviceName = vc890Device.GetDeviceID();
                                    _logger.Info("Device name: " + deviceName);

                                    if (deviceName != "")
                                    {
                                        if (devices != null && devices.Count > 0)
                                        {
                                            foreach (DeviceVO deviceExisted in devices)
                                            {
                                                if (deviceExisted.Device_hardware_id == deviceName)
                                                {
                                                    alreadyExisted = true;
                                                    break;
                                                }
                                            }
                                        }


                                        if (!alreadyExisted)
                                        {
                                            _logger.Info("Device not foudn in DB, it is new record");


                                            deviceVO.Device_hardware_id = deviceName;
                                            deviceVO.Device_status = 1;
                                            deviceVO.Device_defination_id = 0;
                                            // VC890 ids starting "0021-" or "0021_" become
                                            // definition 13; any other id stays 0 and is skipped.
                                            if (deviceName.StartsWith("0021-") || deviceName.StartsWith("0021_"))
                                                deviceVO.Device_defination_id = 13;

                                            if (deviceVO.Device_defination_id != 0)
                                            {

                                                deviceDAO = new DeviceDAO(conn);
                                                deviceDAO.Create(deviceVO);
                                            }
                                        }
                                    }

                                    vc890Device.CloseDevice();
                                }
                                else
                                {
                                    _logger.Info("Fail to open device");
                                }
                            }
                            
                        }
                        else 
                        {
                            _logger.Info("Device not previous created");
                        }

                    }

                    
                }
            }


        }

        /// <summary>
        /// Inserts a status-1 row for each matching disk drive whose DeviceID has no row, with the
        /// definition chosen from its model and the client launched after each insert.
        /// </summary>
        private void USBDriveAdded(SQLiteConnection conn, ArrayList devices)
        {

            List<USBDriveVO> usbDrives = GetUSBDrive();

            bool alreadyExisted = false;
            foreach (USBDriveVO usbDrive in usbDrives)
            {
                alreadyExisted = false;
                if (devices != null && devices.Count > 0)
                {
                    foreach (DeviceVO deviceVO in devices)
                    {
                        if (deviceVO.Device_hardware_id == usbDrive.DeviceID)
                        {
                            alreadyExisted = true;
                            break;
                        }
                    }
                }

                if (!alreadyExisted)
                {
                    DeviceVO deviceVO = new DeviceVO();
                    deviceVO.Device_hardware_id = usbDrive.DeviceID;
                    deviceVO.Device_status = 1;
                    deviceVO.Device_defination_id = 0;
                    // Only the three model names map to a definition; any other model stays 0 and
                    // is not inserted.
                    if (usbDrive.DeviceModel == "DL-200T")
                        deviceVO.Device_defination_id = 25;
                    if (usbDrive.DeviceModel == "DL-210TH")
                        deviceVO.Device_defination_id = 26;
                    if (usbDrive.DeviceModel == "DL-220THP")
                        deviceVO.Device_defination_id = 27;

                    if (deviceVO.Device_defination_id != 0)
                    {
                        DeviceDAO deviceDAO = new DeviceDAO(conn);
                        deviceDAO.Create(deviceVO);

                        UtilHelper.launchClient();
                    }
                }
                    
            
            }
        }

        
        /// <summary>
        /// Runs the four add checks in fixed order; rows inserted here are not in the caller's
        /// list, so their connection handling waits for the next check.
        /// </summary>
        private void DeviceAdded(SQLiteConnection conn, ArrayList devices,ArrayList comPortDevices)
        {
            USBXPressDeviceAdded(conn,devices);
            USB2ComDeviceAdded(conn, devices, comPortDevices);
            HidDeviceAdded(conn, devices);
            USBDriveAdded(conn, devices);
        }

        /// <summary>
        /// Base version does nothing; processCommand calls a method of this name on each model
        /// controller it creates.
        /// </summary>
        public virtual void processDeviceCommand(SQLiteConnection conn, CommandVO command){
            //Do nothing
        }
        
        public virtual void processDeviceCommand(SQLiteConnection conn, CommandVO command, DMSShare.Device.DataLogger.BaseObj baseObj)
        {
            //Do nothing
        }
        
        /// <summary>
        /// Base versions report success without doing anything.
        /// </summary>
        public virtual Boolean processDeviceGetCommand(SQLiteConnection conn, CommandVO command){
            return true;
        }
        public virtual Boolean processDeviceSetCommand(SQLiteConnection conn, CommandVO command)
        {
            return true;
        }

        /// <summary>
        /// Alternative to stopProcess that only sets or reads the loop flag, without the wait or
        /// the closing of devices.
        /// </summary>
        internal Boolean Stop
        {
            get { return _stop; }
            set { _stop = value; }
        }

        
        /// <summary>
        /// Stops the loop and closes each live object by type. Objects are not removed from the
        /// list, so their entries remain after the call.
        /// </summary>
        public void stopProcess()
        {
            _stop = true;
            // Waits a fixed 2 s so the loop can see the flag before objects are closed; the wait
            // is not tied to the loop actually finishing.
            System.Threading.Thread.Sleep(2000);
            
            int iDeviceQty = CountDevice();
            for (int i=0; i<iDeviceQty; i++)
            {
                DMSShare.Device.DataLogger.BaseObj obj = GetDevice(i);
                // Each close has its own try, so one failing device does not keep the rest open.
                try
                {
                    if (obj.Device_defination_id == 6)
                    {
                        DMSShare.Device.DataLogger.SL400Obj objSL400 = (DMSShare.Device.DataLogger.SL400Obj)obj;
                        objSL400.Close();
                    }
                    else if (obj.Device_defination_id == 8 || obj.Device_defination_id == 9)
                    {
                        APPAObj objAPPA = (APPAObj)obj;
                        objAPPA.Close();
                    }
                    else if (obj.Device_defination_id == 10 || obj.Device_defination_id == 11) // VC880
                    {
                        VC880Obj objVC880 = (VC880Obj)obj;

                        objVC880.CloseDevice();
                    }
                    else if (obj.Device_defination_id == 13) // VC890
                    {
                        VC890Obj objVC880 = (VC890Obj)obj;

                        objVC880.CloseDevice();
                    }
                    else if (obj.Device_defination_id == 17 || obj.Device_defination_id == 29) // IXDEBEX
                    {
                        IXDEBEX.DL8878Obj objIXDEBEX = (IXDEBEX.DL8878Obj)obj;

                        objIXDEBEX.Dispose();
                    }
                    else if (obj.Device_defination_id == 18) // DL178A
                    {
                        DMSShare.Device.DataLogger.DL178AObj objDL178 = (DMSShare.Device.DataLogger.DL178AObj)obj;

                        objDL178.Dispose();
                    }
                    else if (obj.Device_defination_id == 28) // DT3852
                    {
                        DT3852.DT3852Obj dt3852 = (DT3852.DT3852Obj)obj;

                        dt3852.Close();
                    }
                }
                catch (Exception e)
                {
                    _logger.Error(e, e);
                }
            }
        }

        //Log functions

        public static string LogCommandDetail(CommandVO command)
        {
            if (command == null)
                return "<Command : null>";
            // Null text fields print as "null". Times use the hh pattern, the 12-hour clock with
            // no AM/PM marker, so 13:05 and 01:05 print the same hour.
            string log =  string.Format("Command Detail :\r\n" +
                    "                    <Device ID : {0}>\r\n" +
                    "                    <Command Type : {1}>\r\n" +
                    "                    <Object Type : {2}>\r\n" +
                    "                    <Command : {3}>\r\n" +
                    "                    <Return Value : {4}>\r\n" +
                    "                    <Result : {5}>\r\n" +
                    "                    <Submit Time : {6}>\r\n" +
                    "                    <Expire Time : {7}>", 
                    command.Device_id,
                    command.Command_type != null ? command.Command_type : "null",
                    command.Object_type != null ? command.Object_type : "null",
                    command.Command != null ? command.Command : "null",
                    command.Return_val != null ? command.Return_val : "null",
                    command.Result,
                    command.Submit_time.ToString("yyyy MM dd hh:mm:ss"),
                    command.Expire_time.ToString("yyyy MM dd hh:mm:ss"));

            return log;
        }

        /// <summary>
        /// Formats a device row for logging; a null device or a null alias, hardware id or setting
        /// prints as "null".
        /// </summary>
        public static string LogDeviceDetail(DeviceVO device)
        {
            if (device == null)
                return "<Device : null>";
            string log = string.Format("Device Detail :\r\n" +
                    "                    <Device ID : {0}>\r\n" +
                    "                    <Device Defination ID: {1}>\r\n" +
                    "                    <Device Alias : {2}>\r\n" +
                    "                    <Device Status : {3}>\r\n" +
                    "                    <Device Hardware ID: {4}>\r\n" +
                    "                    <Device Setting : {5}>",
                    device.Device_id,
                    device.Device_defination_id,
                    device.Device_alias != null ? device.Device_alias : "null",
                    device.Device_status,
                    device.Device_hardware_id != null ? device.Device_hardware_id : "null",
                    device.Device_setting != null ? device.Device_setting : "null");
            return log;
        }

        /// <summary>
        /// Classifies a reading against text limits: 1 at or above the maximum, -1 at or below the
        /// minimum, 0 otherwise. An empty string disables that limit.
        /// </summary>
        public static int currentAlert(double reading, string strMaxValue, string strMinValue)
        {
            double alertMaxValue = 0;
            double alertMinValue = 0;
            if (strMaxValue != "")
            {
                try
                {
                    // An unparsable limit writes its message to the console and leaves the limit
                    // at 0, so a maximum of "abc" makes any reading of 0 or more return 1.
                    alertMaxValue = Double.Parse(strMaxValue);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }

                // The upper limit is tested first and wins when both apply, e.g. max 10 and min 20
                // with reading 15 gives 1.
                if (reading >= alertMaxValue) return 1;
            }
            if (strMinValue != "")
            {
                try
                {
                    alertMinValue = Double.Parse(strMinValue);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }

                // Both tests are inclusive, so a reading equal to the minimum returns -1.
                if (reading <= alertMinValue) return -1;
            }
            return 0;
        }

        /// <summary>
        /// With isOverLimit false, true when value is strictly below minValue; with it true the
        /// test flips to strictly above. With minValue 10: value 9 gives true, value 10 false, and
        /// with isOverLimit value 11 gives true.
        /// </summary>
        public static Boolean IsSendMinEmail(double value, double minValue, Boolean isOverLimit)
        {
            if (!isOverLimit)
            {
                if (minValue > value)
                    return true;
            }
            else
            {
                if (value > minValue)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Mirror of IsSendMinEmail: without isOverLimit, true when value is strictly above
        /// maxValue; with it, when strictly below. Equal values give false.
        /// </summary>
        public static Boolean IsSendMaxEmail(double value, double maxValue, Boolean isOverLimit)
        {
            if (!isOverLimit)
            {
                if (value > maxValue)
                    return true;
            }
            else
            {
                if (maxValue > value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Count of live objects, read once at the start of each positional loop.
        /// </summary>
        private int CountDevice()
        {
            return deviceObject.Count;
        }

        /// <summary>
        /// Appends without checking for an existing entry with the same hardware id; the callers
        /// shown look the device up first.
        /// </summary>
        private void AddDevice(DMSShare.Device.DataLogger.BaseObj obj)
        {
            deviceObject.Add(obj);
        }

        /// <summary>
        /// Linear search returning the first object with this hardware id, or null.
        /// </summary>
        private DMSShare.Device.DataLogger.BaseObj GetDevice(string hw_id)
        {

            foreach (DMSShare.Device.DataLogger.BaseObj obj in deviceObject)
            {
                if (obj.Hardware_id == hw_id)
                {
                    return obj;
                }
            }
            return null;
        }

        /// <summary>
        /// First object holding this cable id, or null; used for APPA and "VS" cables, whose
        /// hardware id differs from the cable id.
        /// </summary>
        private DMSShare.Device.DataLogger.BaseObj GetDeviceByCableID(string cable_id)
        {

            foreach (DMSShare.Device.DataLogger.BaseObj obj in deviceObject)
            {
                if (obj.Cable_id == cable_id)
                {
                    return obj;
                }
            }
            return null;
        }

        /// <summary>
        /// First object with this device id, or null; processCommand uses it for the commands that
        /// need a live object.
        /// </summary>
        private DMSShare.Device.DataLogger.BaseObj GetDeviceByDeviceID(Int64 device_id)
        {

            foreach (DMSShare.Device.DataLogger.BaseObj obj in deviceObject)
            {
                if (obj.Device_id == device_id)
                {
                    return obj;
                }
            }
            return null;
        }

        /// <summary>
        /// Null for a position past the end; a negative position goes to the ArrayList indexer,
        /// which throws ArgumentOutOfRangeException.
        /// </summary>
        private DMSShare.Device.DataLogger.BaseObj GetDevice(int pos)
        {
            if (pos > deviceObject.Count - 1)
                return null;
            return (DMSShare.Device.DataLogger.BaseObj)deviceObject[pos];
        }

        /// <summary>
        /// Returns right after Remove because continuing the foreach over the changed ArrayList
        /// would throw InvalidOperationException; only the first match is removed.
        /// </summary>
        private bool RemoveDevice(string hw_id)
        {
            foreach (DMSShare.Device.DataLogger.BaseObj obj in deviceObject)
            {
                if (obj.Hardware_id == hw_id)
                {
                    deviceObject.Remove(obj);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes by the object's hardware id, so it removes the first entry with that id, which
        /// may be a different object sharing it.
        /// </summary>
        private bool RemoveDevice(DMSShare.Device.DataLogger.BaseObj obj)
        {

            return RemoveDevice(obj.Hardware_id);
        }

        /// <summary>
        /// Returns the handle of the first enumerated USBXpress device whose serial string equals
        /// hw_id, or -1 when enumeration fails, no device matches, or SI_Open fails.
        /// </summary>
        public static Int32 OpenUSBXDevice(String hw_id)
        {
            int iDeviceNo = -1;
            StringBuilder strProduct = new StringBuilder(255);
            int iDevNo = 0;
            int iNumDev = 0;
            int iStatus;
            iStatus = SiUSBXpController.SI_GetNumDevices(ref iNumDev);
            if ((iStatus == (int)SiUSBXpController.CP2110Return.SI_SUCCESS) && (iNumDev > 0))
            {
                for (int i = 0; i <= (iNumDev - 1); i++)
                {

                    iStatus = SiUSBXpController.SI_GetProductString(i, strProduct, (int)SiUSBXpController.CP2110Request.SI_RETURN_SERIAL_NUMBER);
                    if ((iStatus == (int)SiUSBXpController.CP2110Return.SI_SUCCESS) && (strProduct.ToString() == hw_id))
                    {
                        iStatus = SiUSBXpController.SI_Open(i, ref iDevNo);
                        if (iStatus != (int)SiUSBXpController.CP2110Return.SI_SUCCESS)
                        {
                            break;
                        }
                        else
                        {
                            iDeviceNo = iDevNo;
                        }
                        
                        break;
                    }
                }


            }

            return iDeviceNo;
        }

        /// <summary>
        /// Passes the handle straight to SI_Close; callers hold handles from OpenUSBXDevice.
        /// </summary>
        public static void CloseUSBXDevice(Int32 USBXDeviceID)
        {
            SiUSBXpController.SI_Close(USBXDeviceID);
        }

        /// <summary>
        /// Finds drives of the three disk-based logger models through WMI and returns one entry per
        /// logical disk, each holding its PNP id, model name, a hardware id cut from the PNP id,
        /// and its drive letter.
        /// </summary>
        public List<USBDriveVO> GetUSBDrive()
        {
            List<USBDriveVO> ret = new List<USBDriveVO>();

            // Queries WMI for every disk drive and keeps those whose PNP device id contains one of
            // the three model markers.
            ManagementObjectSearcher diskDrives = new ManagementObjectSearcher("select * from Win32_DiskDrive");
            foreach (ManagementObject diskDrive in diskDrives.Get())
            {
                if (diskDrive["PNPDeviceID"].ToString().Contains("_DL-200T_")
                    || diskDrive["PNPDeviceID"].ToString().Contains("_DL-210TH_")
                    || diskDrive["PNPDeviceID"].ToString().Contains("_DL-220THP_"))
                {
                    // Walks drive to partitions to logical disks, so a drive with two volumes
                    // yields two entries with the same DeviceID.
                    foreach (ManagementObject partition in diskDrive.GetRelated("Win32_DiskPartition"))
                    {
                        foreach (ManagementObject disk in partition.GetRelated("Win32_LogicalDisk"))
                        {
                            USBDriveVO vo = new USBDriveVO();

                            vo.PNPDeviceID = diskDrive["PNPDeviceID"].ToString();

                            // Later tests overwrite DeviceModel, so the last matching marker
                            // decides.
                            if (diskDrive["PNPDeviceID"].ToString().Contains("_DL-200T_"))
                                vo.DeviceModel = "DL-200T";
                            if (diskDrive["PNPDeviceID"].ToString().Contains("_DL-210TH_"))
                                vo.DeviceModel = "DL-210TH";
                            if (diskDrive["PNPDeviceID"].ToString().Contains("_DL-220THP_"))
                                vo.DeviceModel = "DL-220THP";

                            // Hardware id: cut at the last '&', then keep what follows the new
                            // last '&'; "A&B&C&D" becomes "A&B&C" and then "C". With no '&' at
                            // all, Substring(0, -1) throws ArgumentOutOfRangeException.
                            String strHardwareID = "";
                            Int32 intPos = vo.PNPDeviceID.LastIndexOf("&");
                            strHardwareID = vo.PNPDeviceID.Substring(0, intPos);

                            intPos = strHardwareID.LastIndexOf("&");
                            strHardwareID = strHardwareID.Substring(intPos + 1);

                            vo.DeviceID = strHardwareID;
                            // The logical disk's Name is its drive letter, which USBDriveConnected
                            // stores in the row's Device_com_id.
                            vo.DriveLetter = disk["Name"].ToString();
                            ret.Add(vo);


                        }
                    }
                }



            }

            return ret;
        }
    }
}

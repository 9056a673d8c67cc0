/*
 * Handles server-side commands for one kind of USB data logger by exchanging three-byte command
 * frames and data reads through SiUSBXpController. processDeviceCommand routes a CommandVO by its
 * Command_type to the get, set, calibration or reading-size handlers, and each handler records its
 * outcome through UpdateCommand or FailCommand. GetDeviceSetting must run before GetDeviceData,
 * because it supplies the block count and byte size that drive the block-by-block download.
 * GetRealTimeData is a static polling path that stores live readings, sends alert emails, and
 * reopens the USB handle after repeated zero readings. The static lastReadings and numOfZero
 * fields are shared by every caller in the process.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using DeviceServer.Util;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using Newtonsoft.Json;
using log4net;
using System.Data.SQLite;

#endregion


namespace DeviceServer
{
    /// <summary>
    /// A CommandController for the DL160S device that turns queued commands into USB exchanges and
    /// database updates.
    /// </summary>
    public class DL160SCommandController : CommandController
    {
        /// <summary>
        /// Instance logger used by the command handlers.
        /// </summary>
        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(DL160SCommandController));

        /// <summary>
        /// Static logger for the static methods (GetValue, GetRealTimeData), which cannot reach the
        /// instance logger.
        /// </summary>
        private static ILog _logger2 = LoggerManager.Instance().GetLogger(typeof(DL160SCommandController));

        private static Dictionary<long, double> lastReadings = new Dictionary<long, double>();

        /// <summary>
        /// Returns the cached reading for the device, or 0 if no non-zero reading has been stored
        /// for it yet.
        /// </summary>
        private static double GetLastReading(DeviceVO deviceVO)
        {
            double value;
            return lastReadings.TryGetValue(deviceVO.Device_id, out value) ? value : 0;
        }

        /// <summary>
        /// Count of consecutive zero readings, shared across all devices; GetValue resets it after
        /// a non-zero value or after reopening the handle.
        /// </summary>
        private static int numOfZero = 0;

        /// <summary>
        /// Resets Stop and then dispatches on the exact Command_type string; any other type leaves
        /// the command untouched.
        /// </summary>
        public void processDeviceCommand(SQLiteConnection conn, CommandVO command, BaseObj baseObj)
        {
            Stop = false;
            if (command.Command_type == "GET")
            {
                processDeviceGetCommand(conn, command, baseObj);
            }
            else if (command.Command_type == "SET")
            {
                processDeviceSetCommand(conn, command, baseObj);
            }
            else if (command.Command_type == "CALIBRATION")
            {
                processDeviceCal(conn, command, baseObj);
            }
            else if (command.Command_type == "READINGSIZE")
            {
                processDeviceCountCommand(conn, command, baseObj);
            }
        }

        /// <summary>
        /// Scans every connected USBXpress device, opens the first one whose string matches
        /// Device_hardware_id, and returns its handle; returns 0 when nothing matches or the open
        /// fails.
        /// </summary>
        private static int OpenUSB(DeviceVO deviceVO)
        {
            int retStatus = 0, hUSBDevice = 0, pNumDevices = 0, DevNum = 0;

            StringBuilder deviceSerialNumber = new StringBuilder(255);

            retStatus = SiUSBXpController.SI_GetNumDevices(ref DevNum);

            for (int i = 0; i < DevNum; i++)
            {
                // Option 0 selects which device string is fetched; it is compared as text with the
                // stored hardware id.
                retStatus = SiUSBXpController.SI_GetProductString(i, deviceSerialNumber, 0);

                if (retStatus == 0)
                {
                    if (deviceSerialNumber.ToString() == deviceVO.Device_hardware_id)
                    {
                        retStatus = SiUSBXpController.SI_GetNumDevices(ref pNumDevices);
                        retStatus = SiUSBXpController.SI_Open(i, ref hUSBDevice);

                        if (retStatus != 0)
                        {
                            break;
                        }
                        // Success path: the handle filled in by SI_Open is handed back to the
                        // caller.
                        return hUSBDevice;
                    }
                }
            }

            // Reached when no device matched or SI_Open returned a non-zero status (the break
            // leaves the loop).
            return 0;
        }

        /// <summary>
        /// Sends the three-byte request in msg, reads a three-byte reply, and converts it to a
        /// value. hUSBDevice is passed by ref so that a reopened handle reaches the caller.
        /// </summary>
        private static double GetValue(ref int hUSBDevice, byte[] msg, DeviceVO deviceVO)
        {
            double result = 0;

            byte[] bytesout = new byte[3];

            int bytesWritten = 0, bytesRead = 0;

            if (SiUSBXpController.DeviceWrite(hUSBDevice, ref msg, 3, ref bytesWritten))
            {
                SiUSBXpController.MemSet(bytesout, 0, 3);

                if (SiUSBXpController.DeviceRead(hUSBDevice, ref bytesout, 3, ref bytesRead))
                {

                    // Bytes 0 and 1 form a little-endian count of tenths; for example, bytes 0x2C,
                    // 0x01 give (1*256+44)*0.1 = 30.0.
                    result = (bytesout[1] * 256 + bytesout[0]) * 0.1;

                    _logger2.Info("Value = " + result);

                    // Only a non-zero value updates the cache and clears the shared zero counter.
                    if (result != 0)
                    {
                        lastReadings[deviceVO.Device_id] = result;
                        numOfZero = 0;
                        return result;
                    }
                    else
                    {
                        // A zero reply is replaced by the cached value when one exists, so callers
                        // see the previous reading instead of 0.
                        if (GetLastReading(deviceVO) != 0)
                            result = GetLastReading(deviceVO);
                        
                        numOfZero++;

                        // On the second consecutive zero (numOfZero reaching 2), the handle is
                        // closed and the device is looked up again.
                        if (numOfZero > 1)
                        {
                            //Probe may be disconnected and reconnected
                            _logger2.Info("Device Reopen");
                            SiUSBXpController.SI_Close(hUSBDevice);
                            System.Threading.Thread.Sleep(100);

                            // If the reopen fails, OpenUSB gives 0, and that 0 becomes the handle
                            // used for the settings write below.
                            hUSBDevice = OpenUSB(deviceVO);

                            DL160SType dl160SType = (DL160SType)JsonConvert.DeserializeObject(deviceVO.Device_setting, typeof(DL160SType));
                            DL160SObj deviceSettingObj = new DL160SObj
                            {
                                DL160SData = dl160SType
                            };
                            // Resends the device's stored JSON settings to the reopened handle.
                            // The 4-second sleep then blocks this thread before further reads.
                            SetDeviceSetting(deviceSettingObj.ToPacketByte(), hUSBDevice);

                            System.Threading.Thread.Sleep(4000);

                            numOfZero = 0;
                        }
                    }
                }
            }

            // Every path except a non-zero read returns the cached value, or 0 if nothing is
            // cached.
            return GetLastReading(deviceVO);
        }

        /// <summary>
        /// Takes one live reading for a device and writes it to the realtime table at most once per
        /// wall-clock second. It then checks alert thresholds and emails on state changes. With
        /// needSkip set, it reuses the cached reading instead of querying the device.
        /// </summary>
        public static void GetRealTimeData(SQLiteConnection conn, DL160SObj dl60SObj, bool needSkip, ArrayList readTimeBuffer)
        {

            StringBuilder sb = new StringBuilder(255);

            byte[] bytesout = new byte[3];

            int hUSBDevice = dl60SObj.USBX_DeviceID;

            DeviceDAO deviceDAO = new DeviceDAO(conn);
            DeviceVO deviceVO = null;
            deviceVO = deviceDAO.Get(dl60SObj.Device_id);

            // Reloads the device's settings from the database on each call, so UnitData below
            // reflects the stored JSON.
            dl60SObj.DL160SData = (DL160SType)JsonConvert.DeserializeObject(deviceVO.Device_setting, typeof(DL160SType));

            // A USBX_DeviceID of -1 means there is no open device; the whole read, store and alert
            // step is skipped.
            if (dl60SObj.USBX_DeviceID != -1)
            {
                bytesout[0] = 0xFF;
                bytesout[1] = 0x00;
                bytesout[2] = 0x00;

                double result = 0;

                // The handle may change inside GetValue after a reopen, so it is written back to
                // the object for the next poll.
                if (!needSkip)
                {
                    result = GetValue(ref hUSBDevice, bytesout, deviceVO);
                    dl60SObj.USBX_DeviceID = hUSBDevice;
                }
                else
                {
                    result = GetLastReading(deviceVO);
                }
                needSkip = false;

                DMSShare.Data.VO.Device_readingVO readingVO = new DMSShare.Data.VO.Device_readingVO();

                DateTime dt = DateTime.Now;

                DMSShare.Data.DAO.Device_readingDAO deviceReadingDAO = new DMSShare.Data.DAO.Device_readingDAO(conn);

                DateTime tempdt = DateTime.Now;

                // Compares timestamps down to the second, so a second poll within the same second
                // stores nothing.
                if (tempdt.ToString("yyyyMMddHHmmss") != dl60SObj.LastRealTimeReading.ToString("yyyyMMddHHmmss"))
                {
                    // Zero readings are logged and not stored, and LastRealTimeReading is then
                    // left unchanged.
                    if (result > 0)
                    {
                        readingVO.Device_id = deviceVO.Device_id;
                        readingVO.Record_time = dt;
                        // The reading goes into column 1 when UnitData is 1 and into column 2
                        // otherwise; the unused column gets 65537, which the alert checks below
                        // treat as "no reading".
                        if (dl60SObj.DL160SData.UnitData == 1)
                        {
                            readingVO.Col1_reading = result;
                            readingVO.Col2_reading = 65537;
                        }
                        else
                        {
                            readingVO.Col2_reading = result;
                            readingVO.Col1_reading = 65537;
                        }

                        DMSShare.Data.DAO.Device_EmailDAO deviceEmailDAO = new DMSShare.Data.DAO.Device_EmailDAO(conn);
                        ArrayList whereList = new ArrayList();
                        whereList.Add("device_id = " + deviceVO.Device_id);
                        // Looks up the email links for this device before inserting, and uses the
                        // count only to decide whether alerts are evaluated.
                        ArrayList deviceEmailVOs = deviceEmailDAO.Search(whereList);

                        deviceReadingDAO.CreateRealtime(readingVO);

                        //only would be try alert when there're device email connect to the specific device
                        if ( deviceEmailVOs != null && deviceEmailVOs.Count > 0 )
                        {
                            // Column mappings for the device definition decide which readingVO
                            // column each alert slot reads from.
                            ColumnWrapper modelWrapper = new ColumnWrapper(dl60SObj.Device_defination_id);
                            AlertHelper alertHelper = new AlertHelper(dl60SObj.Device_id);

                            int current_alert1 = alertHelper.getCurrentAlert(modelWrapper.getColumn(ColumnWrapper.COLUMN.COL1_READING), conn);
                            int current_alert2 = alertHelper.getCurrentAlert(modelWrapper.getColumn(ColumnWrapper.COLUMN.COL2_READING), conn);

                            double reading1 = 0, reading2 = 0;

                            string MAX_AL1 = alertHelper.getMaxAlert(modelWrapper.getColumn(ColumnWrapper.COLUMN.COL1_READING), conn);
                            string MIN_AL1 = alertHelper.getMinAlert(modelWrapper.getColumn(ColumnWrapper.COLUMN.COL1_READING), conn);
                            string MAX_AL2 = alertHelper.getMaxAlert(modelWrapper.getColumn(ColumnWrapper.COLUMN.COL2_READING), conn);
                            string MIN_AL2 = alertHelper.getMinAlert(modelWrapper.getColumn(ColumnWrapper.COLUMN.COL2_READING), conn);

                            reading1 = readingVO.getReading(modelWrapper.getColumn(ColumnWrapper.COLUMN.COL1_READING));
                            reading2 = readingVO.getReading(modelWrapper.getColumn(ColumnWrapper.COLUMN.COL2_READING));
                            // The alert level is recomputed from the max/min strings; a change is
                            // saved through setCurrentAlert and triggers one email, while an
                            // unchanged level sends nothing.
                            if (reading1 != 65537)
                            {
                                int alert = currentAlert(reading1, MAX_AL1, MIN_AL1);
                                if (current_alert1 != alert)
                                {
                                    current_alert1 = alert;
                                    alertHelper.setCurrentAlert(1, current_alert1, conn);

                                    EmailUtil.sendAlert(readingVO.Device_id, 1, current_alert1, reading1, readingVO.Record_time);
                                }
                            }
                            if (reading2 != 65537)
                            {
                                int alert = currentAlert(reading2, MAX_AL2, MIN_AL2);
                                if (current_alert2 != alert)
                                {
                                    current_alert2 = alert;
                                    alertHelper.setCurrentAlert(2, current_alert2, conn);

                                    EmailUtil.sendAlert(readingVO.Device_id, 2, current_alert2, reading2, readingVO.Record_time);
                                }
                            }
                        }
                        // Set only after a stored positive reading, so the once-per-second gate
                        // counts from the last saved row.
                        dl60SObj.LastRealTimeReading = tempdt;
                    }
                    else
                    {
                        _logger2.Error("value = 0");
                    }
                }

                // Timeouts are reset and the thread pauses 100 ms after every poll with a valid
                // handle, even one that stored nothing.
                SiUSBXpController.SI_SetTimeouts(0, 0);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Sends calibration request 0x0C with the numeric command value as its second byte, and
        /// marks the command updated only if both the write and the three-byte read succeed.
        /// </summary>
        public bool processDeviceCal(SQLiteConnection conn, CommandVO command, BaseObj baseObj)
        {
            DL160SObj dl60SObj = (DL160SObj)baseObj;
            int hUSBDevice = dl60SObj.USBX_DeviceID;

            int pOutLen = 0, pInLen = 0 ;

            byte[] bytesout = new byte[DL160SObj.FT_MSG_SIZE];

            byte[] inputBuf = new byte[3]; //readbuffer

            byte[] deviceData = new byte[19 * 65536 * 2];

            // Int32.Parse throws on non-numeric text, and the byte cast keeps only the low 8 bits
            // (300 becomes 44).
            int outValue = Int32.Parse(command.Command);

            bytesout[0] = 0x0C;
            bytesout[1] = (byte)outValue;
            bytesout[2] = 0x00;
            pOutLen = 0;

            bool result = false;

            if (SiUSBXpController.DeviceWrite(hUSBDevice, ref bytesout, 3, ref pOutLen))
            {
                SiUSBXpController.MemSet(inputBuf, 0, 3);

                if (SiUSBXpController.DeviceRead(hUSBDevice, ref deviceData, 3, ref pInLen))
                {
                    result = true;
                    this.UpdateCommand(command, conn);
                }
            }

            return result;
        }

        /// <summary>
        /// Reports how many data blocks the logger holds by storing TotalBlocks as the command
        /// result, or "-1" when GetDeviceSetting returns null (including realtime mode).
        /// </summary>
        public bool processDeviceCountCommand(SQLiteConnection conn, CommandVO command, BaseObj baseObj)
        {
            _logger.Error(String.Format("Process Device Count Command Started. \r\n{0}", DeviceServer.CommandController.LogCommandDetail(command)));

            DL160SObj dl60SObj = new DL160SObj();
            DeviceVO deviceVO = null;
            DeviceDAO deviceDAO = new DeviceDAO(conn);

            int connResult = 0;
            bool result = false;

            deviceVO = deviceDAO.Get(command.Device_id);

            if (connResult == 0)
            {
                int TotalBlocks = 0;
                int size = 0;
                bool isRealTime = false;
                // Uses the handle from baseObj; dl60SObj is a fresh object whose settings
                // GetDeviceSetting fills in.
                byte[] packetByte =
                    this.GetDeviceSetting(baseObj.USBX_DeviceID, ref TotalBlocks, ref size, ref dl60SObj, ref isRealTime);

                if (packetByte != null)
                {
                    result = UpdateCommand(command, conn, TotalBlocks.ToString());
                }
                else
                {
                    result = UpdateCommand(command, conn, "-1");
                    _logger.Error(String.Format("Process Device count Command failed. {0}",
                        DeviceServer.CommandController.LogCommandDetail(command)));
                }
            }
            else
            {
                _logger.Error(String.Format("Process Device Get Command failed. Device connection failed while getting DataPacket. \r\n{1}", DeviceServer.CommandController.LogDeviceDetail(deviceVO)));
            }

            connResult = SiUSBXpController.SI_SetTimeouts(0, 0);

            return result;
        }

        /// <summary>
        /// Downloads stored readings from the logger and saves them as Device_readingVO rows. The
        /// result string is the saved row count, "0" when the device is in realtime mode or holds
        /// more than 1000 blocks, or "-1" when duplicates are refused.
        /// </summary>
        public bool processDeviceGetCommand(SQLiteConnection conn, CommandVO command, BaseObj baseObj)
        {
            _logger.Error(String.Format("Process Device Get Command Started. \r\n{0}", DeviceServer.CommandController.LogCommandDetail(command)));
            
            DL160SObj dl60SObj = new DL160SObj();
            DeviceVO deviceVO = null;
            DeviceDAO deviceDAO = new DeviceDAO(conn);

            int connResult = 0;
            bool result = false;

            deviceVO = deviceDAO.Get(command.Device_id);

            if (connResult == 0)
            {
                int TotalBlocks = 0;
                int size = 0;
                bool isRealTime = false;
                // Yields the header buffer plus the block count and byte size that GetDeviceData
                // needs next.
                byte[] packetByte = this.GetDeviceSetting(baseObj.USBX_DeviceID, ref TotalBlocks, ref size,  ref dl60SObj, ref isRealTime);

                // This early return skips the download and also skips the SI_SetTimeouts call at
                // the end of the method.
                if (isRealTime || TotalBlocks > 1000)
                {
                    result = UpdateCommand(command, conn, "0");
                    return true;
                }

                if (packetByte != null)
                {
                    // An empty Device_setting falls back to a default DL160SType before the packet
                    // header is applied over it.
                    if (string.IsNullOrEmpty(deviceVO.Device_setting))
                    {
                        dl60SObj.DL160SData = new DL160SType();
                    }
                    else
                    {
                        dl60SObj.DL160SData = (DL160SType)JsonConvert.DeserializeObject(deviceVO.Device_setting, typeof(DL160SType));
                    }
                    
                    // Applies the header bytes from the device to the settings object, and
                    // GetDevice_readingVOs later uses them with the raw values.
                    dl60SObj.FromPacketByte(packetByte);
                    _logger.Info("Get Command start, Block = " + TotalBlocks);
                    // Values come back in device order as tenths-based doubles, one per two bytes.
                    List<double> deviceData = GetDeviceData(baseObj.USBX_DeviceID, deviceVO, TotalBlocks, size);

                    if (deviceData != null && deviceData.Count >= 0)
                    {
                        List<DMSShare.Data.VO.Device_readingVO> readingVOs = dl60SObj.GetDevice_readingVOs(deviceData, deviceVO, packetByte);

                        if (readingVOs != null)
                        {
                            _logger.Info(String.Format("Get command end, {0} record retrived", readingVOs.Count));
                            DMSShare.Data.DAO.Device_readingDAO device_readingDAO = new DMSShare.Data.DAO.Device_readingDAO(conn);

                            bool deleteExisting = true;
                            String resultValue = readingVOs.Count.ToString();

                            try
                            {
                                // Duplicates are judged only by the first record's time. An empty
                                // readingVOs list makes readingVOs[0] throw; the exception is
                                // logged, and the insert loop below then has nothing to add.
                                if (device_readingDAO.RecordExist(deviceVO.Device_id, readingVOs[0].Record_time))
                                {
                                    DMSShare.Data.DAO.SettingDAO settingDAO = new DMSShare.Data.DAO.SettingDAO(conn);

                                    DMSShare.Data.VO.SettingVO settingVO = settingDAO.Get("deleteExisting");

                                    if (settingVO != null)
                                    {
                                        // Only the exact setting value "N" blocks the insert, and
                                        // the result then reports "-1"; a missing setting or any
                                        // other value lets the rows be inserted.
                                        if (settingVO.Setting_value == "N")
                                        {
                                            deleteExisting = false;

                                            resultValue = "-1";
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger.Error(ex, ex);
                            }

                            // Inserts every reading inside one transaction that is committed after
                            // the loop.
                            if (deleteExisting)
                            {
                                SQLiteTransaction sqlTran = null;
                                sqlTran = conn.BeginTransaction();
                                foreach (DMSShare.Data.VO.Device_readingVO readingVO in readingVOs)
                                {
                                    device_readingDAO.Create(readingVO);
                                }
                                sqlTran.Commit();
                            }
                         
                            // The command row is updated even when insertion was refused, and
                            // resultValue carries the count or "-1".
                            result = UpdateCommand(command, conn, resultValue);
                            if (result)
                            {
                                _logger.Info(string.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}", readingVOs.Count,
                                DeviceServer.CommandController.LogCommandDetail(command), DeviceServer.CommandController.LogDeviceDetail(deviceVO)));
                            }
                            else
                            {
                                _logger.Error(String.Format("Process Device Get Command failed. Device connection failed.\r\n{0}", DeviceServer.CommandController.LogDeviceDetail(deviceVO)));
                            }
                        }
                        else
                        {
                            _logger.Info(string.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}", 0,
                                DeviceServer.CommandController.LogCommandDetail(command), DeviceServer.CommandController.LogDeviceDetail(deviceVO)));
                        }
                    }
                    else
                    {
                        _logger.Error(String.Format("Process Device Get Command failed. Device connection failed. \r\n{1}", DeviceServer.CommandController.LogDeviceDetail(deviceVO)));
                    }
                }
                else
                {
                    _logger.Error(String.Format("Process Device Get Command failed. {0}", DeviceServer.CommandController.LogCommandDetail(command)));
                }
            }
            else
            {
                _logger.Error(String.Format("Process Device Get Command failed. Device connection failed while getting DataPacket. \r\n{1}", DeviceServer.CommandController.LogDeviceDetail(deviceVO)));
            }

            connResult = SiUSBXpController.SI_SetTimeouts(0, 0);

            return result;
        }

        /// <summary>
        /// Writes new settings from the command's JSON to the logger and then updates the device
        /// record. The method returns true whatever happens, so callers must read the outcome from
        /// the command row.
        /// </summary>
        public bool processDeviceSetCommand(SQLiteConnection conn, CommandVO command, BaseObj baseObj)
        {
            DL160SObj dl60SObj = new DL160SObj();
            DeviceVO deviceVO = null;
            DeviceDAO deviceDAO = new DeviceDAO(conn);

            bool result = false;

            deviceVO = deviceDAO.Get(command.Device_id);

            // -1 marks a device with no open USB handle.
            if (baseObj.USBX_DeviceID != -1)
            {
                // Returns null when command.Result is non-zero or the USB write fails.
                dl60SObj.DL160SData = this.SetDeviceSetting(baseObj.USBX_DeviceID, command);

                // A non-zero command.Result also counts as success here, even though no settings
                // were sent in that case.
                if (dl60SObj.DL160SData != null || command.Result != 0)
                {
                    result = UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }

                // The device record is updated with the raw command JSON and the existing alias,
                // only after the command was marked updated.
                if (result && !String.IsNullOrEmpty(command.Command))
                {
                    result = UpdateDevice(command.Command, deviceVO.Device_alias, deviceVO, conn);

                    if (result)
                    {
                        _logger.Info(String.Format("Process Device Set Command successed with Device Update successed. \r\n{0}\r\n{1}", DeviceServer.CommandController.LogCommandDetail(command), DeviceServer.CommandController.LogDeviceDetail(deviceVO)));
                    }
                    else
                    {
                        _logger.Error(String.Format("Process Device Set Command successed with Device Update failed. \r\n{0}\r\n{1}", DeviceServer.CommandController.LogCommandDetail(command), DeviceServer.CommandController.LogDeviceDetail(deviceVO)));
                    }
                }
                else
                {
                    _logger.Error(String.Format("Process Device Set Command failed. \r\n{0}\r\n{1}", DeviceServer.CommandController.LogCommandDetail(command), DeviceServer.CommandController.LogDeviceDetail(deviceVO)));
                }
            }
            else
            {
                _logger.Error(String.Format("Process Device Set Command failed. USBXDevice ID Invalid"));
            }

            SiUSBXpController.SI_SetTimeouts(0, 0);

            return true;
        }

        /// <summary>
        /// Get Device Setting
        /// </summary>
        /// <param name="hUSBDevice"></param>
        /// <returns></returns>
        private byte[] GetDeviceSetting(int hUSBDevice, ref int TotalBlocks, ref int size,  ref DL160SObj dl160SObj, ref bool isRealtime)
        {
            // Queries the logger's mode with request 0x0D. On a 0xFF reply, it asks with 0x0F for
            // the stored byte size, reads a 28-byte header, fills in SampleRate and RecordTime on
            // dl160SObj, and returns the buffer. Realtime mode and failed USB calls return null.
            int iOutLen = 0, deviceInLen = 0, pInLen = 0;

            // TotalBlocks is not reset here, so on paths that never compute it the caller's value
            // stays in place.
            size = 0;

            byte[] deviceRead = new byte[3];
            byte[] readBuffer = new byte[19 * 65536 * 2];
            byte[] bytesout = new byte[3];

            List<double> result = new List<double>();

            bytesout[0] = 0x0D;
            bytesout[1] = 0;
            bytesout[2] = 0;
            pInLen = 0;
            isRealtime = false;

            if (SiUSBXpController.DeviceWrite(hUSBDevice, ref bytesout, 3, ref pInLen))
            {
                SiUSBXpController.MemSet(deviceRead, 0, 3);

                if (SiUSBXpController.DeviceRead(hUSBDevice, ref readBuffer, 3, ref deviceInLen))
                {
                    // 0xFF in the first reply byte selects the stored-data path; a reply that is
                    // neither 0xFF nor has a zero second byte falls through and returns the buffer
                    // unchanged.
                    if (readBuffer[0] == 0xFF)
                    {
                        bytesout[0] = 0x0F;
                        bytesout[1] = 0;
                        bytesout[2] = 0;


                        if (SiUSBXpController.DeviceWrite(hUSBDevice, ref bytesout, 3, ref pInLen))
                        {
                            SiUSBXpController.MemSet(readBuffer, 0, 3);

                            if (SiUSBXpController.DeviceRead(hUSBDevice, ref readBuffer, 3, ref deviceInLen))
                            {
                                // Three little-endian bytes form a 24-bit size; for example, 0x10,
                                // 0x27, 0x00 give 10000.
                                size = (readBuffer[0] & 0xff) | ((readBuffer[1] << 8) & 0xff00) | ((readBuffer[2] << 16) & 0xff0000);
                                // Rounds up to whole blocks: a size of 2.5 blocks' worth of bytes
                                // gives 2, and the remainder check makes it 3.
                                TotalBlocks = size / DL160SObj.BLOCKBUF;

                                if (size % DL160SObj.BLOCKBUF > 0)
                                {
                                    TotalBlocks++;
                                }

                                // The header read is seven 4-byte units, i.e. 28 bytes, into the
                                // start of readBuffer.
                                int DataSize = 4 * 7;

                                if (TotalBlocks > 0)
                                {
                                    iOutLen = 0;
                                    SiUSBXpController.MemSet(readBuffer, 0, DataSize);
                                    if (SiUSBXpController.DeviceRead(hUSBDevice, ref readBuffer, DataSize, ref iOutLen))
                                    {
                                        if (TotalBlocks == 0)
                                        {
                                            return null;
                                        }

                                        int year , month, day, hour, minu, second;
                                        // Byte 0 selects the sample-rate unit and byte 1 gives the
                                        // count; byte 2 is also the year offset from 2000, and
                                        // bytes 3 to 7 hold month, day, hour, minute and second.
                                        int SampleRateByte1 = readBuffer[1],
                                            SampleRateByte2 = readBuffer[2];

                                        year = SampleRateByte2 + 2000;
                                        month = readBuffer[3];
                                        day = readBuffer[4];
                                        hour = readBuffer[5];
                                        minu = readBuffer[6];
                                        second = readBuffer[7];

                                        // Scales byte 1 into the unit of the 0x60 case: 0x20
                                        // multiplies by 3600 and 0x30 by 60, so 0x30 with byte 1
                                        // equal to 5 gives 300. Other values leave SampleRate
                                        // unchanged.
                                        switch (readBuffer[0])
                                        {
                                            case 0x20:
                                                dl160SObj.DL160SData.SampleRate = SampleRateByte1*60*60;
                                                break;
                                            case 0x30:
                                                dl160SObj.DL160SData.SampleRate = SampleRateByte1*60;
                                                break;
                                            case 0x60:
                                                dl160SObj.DL160SData.SampleRate = SampleRateByte1;
                                                break;
                                        }
                                        try
                                        {
                                            dl160SObj.DL160SData.RecordTime = new DateTime(year, month, day, hour, minu, second);
                                        }
                                        catch
                                        {
                                            // An invalid date in the header, such as month 0, is
                                            // replaced by the current time minus one day.
                                            dl160SObj.DL160SData.RecordTime = DateTime.Now.AddDays(-1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (readBuffer[1] == 0)
                    {
                        // Realtime
                        isRealtime = true;
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

            // Returned on the stored-data path; the header bytes sit at the start of this large
            // buffer.
            return readBuffer;
        }

        /// <summary>
        /// Get device Data
        /// </summary>
        /// <param name="hUSBDevice"></param>
        /// <param name="deviceVO"></param>
        /// <returns></returns>
        private List<double> GetDeviceData(int hUSBDevice, DMSShare.Data.VO.DeviceVO deviceVO, int TotalBlocks, int size)
        {
            // Downloads TotalBlocks blocks one at a time. For each block it sends 0x0F with the
            // 1-based block number, reads a 3-byte acknowledgement, then reads the block and
            // converts each byte pair to tenths. A block whose write or read fails is silently
            // skipped.
            int iOutLen = 0, deviceInLen = 0, pInLen = 0;

            byte[] deviceRead = new byte[3];

            byte[] bytesout = new byte[DL160SObj.FT_MSG_SIZE];

            List<double> result = new List<double>();

            System.Console.WriteLine("Total block: " + TotalBlocks);

            for (int i = 0; i < TotalBlocks; i++)
            {

                Console.WriteLine("Current block: " + i);
                bytesout[0] = 0x0F;
                // The block number is sent little-endian: block 300 becomes bytes 44 and 1.
                int tempSize = i + 1;
                bytesout[1] = (byte)(tempSize % 256);
                bytesout[2] = (byte)(tempSize / 256);
                pInLen = 0;

                if (SiUSBXpController.DeviceWrite(hUSBDevice, ref bytesout, 3, ref pInLen, 1000))
                {
                    deviceInLen = 0;
                    SiUSBXpController.MemSet(deviceRead, 0, 3);

                    if (SiUSBXpController.DeviceRead(hUSBDevice, ref deviceRead, 3, ref deviceInLen, 3000))
                    {
                        int dataSize = 0;
                        // Every block except the last is a full BLOCKBUF; the last block is the
                        // size remainder, or a full BLOCKBUF when size divides evenly.
                        if (TotalBlocks - i > 1)
                        {
                            dataSize = DL160SObj.BLOCKBUF;
                        }
                        else
                        {
                            if (size % DL160SObj.BLOCKBUF > 0)
                            {
                                dataSize = size % DL160SObj.BLOCKBUF;
                            }
                            else
                            {
                                dataSize = DL160SObj.BLOCKBUF;
                            }
                        }

                        deviceInLen = 0;
                        // The buffer is sized (i + 1) times BLOCKBUF, but only dataSize bytes are
                        // requested and parsed.
                        byte[] readBuffer = new byte[(i + 1) * DL160SObj.BLOCKBUF];

                        SiUSBXpController.MemSet(readBuffer, 0, dataSize);

                        // Pauses 100 ms before the data read and again after it, so each block
                        // costs at least 200 ms.
                        Thread.Sleep(100);

                        if (SiUSBXpController.DeviceRead(hUSBDevice, ref readBuffer, dataSize, ref deviceInLen, 3000))
                        {
                            // Steps two bytes at a time; an odd dataSize leaves its final byte
                            // unread.
                            for (int j = 0; j <= dataSize - 2; j = j + 2)
                            {
                                // Same little-endian tenths encoding as GetValue: bytes 0xFA, 0x00
                                // give 25.0.
                                double value = (readBuffer[j + 1] * 256 + readBuffer[j + 0]) * 0.1;
                                // An out-of-range value is replaced with result at index pInLen -
                                // 1; if that index does not exist, the exception is swallowed and
                                // the raw value is kept.
                                if (value > 150 || value < 0)
                                {
                                    try
                                    {
                                        value = result[pInLen - 1];
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                result.Add(value);
                                pInLen++;
                            }
                        }
                        Thread.Sleep(100);
                    }
                }
            }

            // With at least three values, the first two are rewritten around the third: a third
            // value of 25.0 makes them 24.8 and 25.2.
            if (result.Count >= 3)
            {
                result[0] = result[2] - 0.2;
                result[1] = result[2] + 0.2;
            }
            
            return result;
        }

        /// <summary>
        /// Set device Setting
        /// </summary>
        /// <param name="hUSBDevice"></param>
        /// <param name="commandVO"></param>
        private DL160SType SetDeviceSetting(int hUSBDevice, CommandVO commandVO)
        {

            // Only when the command has Result 0 does it turn the command's JSON into a settings
            // packet and send it; it returns the parsed settings on success and null otherwise.
            StringBuilder sb = new StringBuilder(255);

            DL160SObj deviceSettingObj = new DL160SObj();

            if (commandVO.Result == 0)
            {
                byte[] packetByte = null;

                deviceSettingObj.DL160SData = (DL160SType)JsonConvert.DeserializeObject(commandVO.Command, typeof(DL160SType));

                packetByte = deviceSettingObj.ToPacketByte();

                if (!SetDeviceSetting(packetByte, hUSBDevice))
                {
                    return null;
                }

                return deviceSettingObj.DL160SData;
            }

            return null;
        }

        /// <summary>
        /// Sends a header frame (FT_WRITE_MSG, 0x40, 0) that announces 64 bytes, then writes the
        /// first 64 bytes of dataPacket, then reads single bytes until the device answers 0xFF.
        /// Returns false on any failed USB call or a short header write.
        /// </summary>
        public static bool SetDeviceSetting(byte[] dataPacket, int hUSBDevice)
        {
            int iOutLen = 0, deviceInLen = 0, DataSize = 64, pInLen = 0;

            byte[] inputBuf = new byte[3], bytesout = new byte[ 3]; //packet head, readbuffer

            bytesout[0] = DL160SObj.FT_WRITE_MSG; // SetPacket
            bytesout[1] = 0x40;
            bytesout[2] = 0;
            pInLen = 0;

            if (SiUSBXpController.DeviceWrite(hUSBDevice, ref bytesout, 3, ref pInLen))
            {
                // The header must be written in full (3 bytes) before the payload is sent.
                if (pInLen == 3)
                {
                    DataSize = 64;
                    pInLen = 0;
                    if (SiUSBXpController.DeviceWrite(hUSBDevice, ref dataPacket, DataSize, ref pInLen))
                    {
                        // Reuses bytesout[0] as the one-byte read target; the loop ends only on a
                        // 0xFF byte or a failed read.
                        while (bytesout[0] != 0xFF)
                        {
                            if (SiUSBXpController.DeviceRead(hUSBDevice, ref bytesout, 1, ref deviceInLen) == false)
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }


            return true;
        }
    }
}

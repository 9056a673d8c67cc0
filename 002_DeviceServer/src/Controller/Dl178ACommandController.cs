/*
 * Runs queued GET, SET and POWEROFF commands against a logger reached through a SiUSBXp USB handle
 * held by the DL178AObj passed in, and records outcomes in SQLite. A GET reads a settings block,
 * derives a page count from its TotalBytes, pulls the pages, decodes readings and bulk-inserts
 * them. A SET either starts real-time mode or writes a settings packet to the device and then
 * updates the stored device row. POWEROFF stops real-time mode and saves the cleared flag. Most
 * paths report back through UpdateCommand on the same connection, with a result string such as a
 * record count, "0" or "-1".
 */
using DMSShare.Data.DAO;
using DMSShare.Data.VO;

using System;
using System.Collections.Generic;
using System.Linq;

using DMSShare.Device.DataLogger;
using DMSShare.Util;
using Newtonsoft.Json;
using System.Data.SQLite;
using log4net;
using DeviceServer.Util;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Net.Sockets;
using GeneralHelper = DMSShare.Util.GeneralHelper;
namespace DeviceServer.Controller
{
    public class DL178ACommandController:CommandController
    {
        ILog _logger = LoggerManager.Instance().GetLogger(typeof(DL178ACommandController));
        #region Override method
        /// <summary>
        /// Clears Stop before dispatching on Command_type; any other type is ignored. The cast
        /// throws for a different BaseObj subtype, and a null obj reaches the handlers as null,
        /// which only StopRealTime checks for.
        /// </summary>
        public override void processDeviceCommand(SQLiteConnection conn, DMSShare.Data.VO.CommandVO command, DMSShare.Device.DataLogger.BaseObj obj)
        {
            this.Stop = false;
            if (command.Command_type == "GET")
            {
                processDeviceGetCommand(conn, command, (DL178AObj)obj);
            }
            else if (command.Command_type == "SET")
            {
                processDeviceSetCommand(conn, command, (DL178AObj)obj);
            }
            else if (command.Command_type == "POWEROFF")
            {
                StopRealTime(conn, command, (DL178AObj)obj);
            }
        }

        /// <summary>
        /// Reads the stored device settings JSON, forces IsRealTime off, hands those settings to
        /// the live object before calling its StopRealTime, then writes the JSON back. Settings
        /// that deserialize to null fall back to defaults. Any exception is logged and yields
        /// false.
        /// </summary>
        public bool StopRealTime(SQLiteConnection conn, CommandVO command, DL178AObj DL178AObj)
        {
            try
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                DeviceVO deviceVO = deviceDAO.Get(command.Device_id);
                DL178AType settingType = JsonConvert.DeserializeObject<DL178AType>(deviceVO.Device_setting);
                if (settingType == null)
                {
                    settingType = new DL178AType();
                }
                settingType.IsRealTime = false;
                if (DL178AObj != null)
                {
                    DL178AObj.DL178AData = settingType;
                    DL178AObj.StopRealTime();
                }

                deviceVO.Device_setting = JsonConvert.SerializeObject(settingType);

                // The command is updated before the device row, so if Update throws the command is
                // already updated while false is returned.
                UpdateCommand(command, conn);
                deviceDAO.Update(deviceVO);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the UpdateCommand outcome. While the cached settings say RealTime it returns
        /// false at once, leaving the command untouched.
        /// </summary>
        public bool processDeviceGetCommand(SQLiteConnection conn, DMSShare.Data.VO.CommandVO command, DL178AObj DL178AObj)
        {
            _logger.Error(string.Format("Process Device Get Command Started. \r\n{0}", LogCommandDetail(command)));
            //Ignore Get if it is RealTime Mode
            if (DL178AObj.DL178AData != null)
                if (DL178AObj.DL178AData.StorageMode == StorageMode.RealTime)
                    return false;

            int deviceIndex = 0;
            int NumDevices = 0;
            int ret = 0;

            DeviceVO device = null;
            DeviceDAO deviceDAO = new DeviceDAO(conn);

            bool isDone = false;

            // Only the status code decides whether to continue; the device count goes only into
            // log text, and the handle actually used is DL178AObj.hUSBDevice rather than an
            // enumerated index.
            ret = SiUSBXpController.SI_GetNumDevices(ref NumDevices);
            device = deviceDAO.Get(command.Device_id);

            deviceIndex = DL178AObj.hUSBDevice;
            if (ret == 0)
            {
                int PacketPerRecord = 0;
                int BytesRemainer = 0;

                GeneralHelper.LogInfo("Start Get Setting");

                // GetDeviceSetting never assigns the two ref counters; both are recomputed from
                // the decoded struct below.
                byte[] returningData = GetDeviceSetting(deviceIndex, ref PacketPerRecord, ref BytesRemainer);

                GeneralHelper.LogInfo("Finish Get Setting");
                Thread.Sleep(250);
                DL178ASettingStruct deviceSettingStruct = DL178AObj.GetStructFromData(returningData);
                // Pages hold 252 bytes: TotalBytes 600 gives ceil(600/252) = 3 pages, and 600 %
                // 252 = 96 bytes in the last one. An exact multiple such as 504 gives 2 pages and
                // remainder 0.
                PacketPerRecord = (int)Math.Ceiling(deviceSettingStruct.TotalBytes / (double)252);
                BytesRemainer = (int)deviceSettingStruct.TotalBytes % 252;

                try
                {
                    // If building the typed settings from the struct throws, the command is closed
                    // with "0" and false returned.
                    DL178AObj.DL178AData = new DL178AType(deviceSettingStruct);
                }
                catch (Exception)
                {
                    isDone = UpdateCommand(command, conn, "0");
                    return false;
                }

                // TotalBytes 0 gives 0 pages: the command is closed with "0", and because the next
                // check needs at least one page, control ends in the failure log below.
                if (PacketPerRecord == 0)
                {
                    isDone = UpdateCommand(command, conn, "0");
                }

                if (returningData != null && PacketPerRecord > 0)
                {
                    //Lets get data
                    _logger.Error(string.Format("Start getting data"));
                    byte[] deviceDataPacket = GetDeviceData(deviceIndex, device, PacketPerRecord, BytesRemainer, DL178AObj, deviceSettingStruct.TotalBytes);
                    _logger.Error(string.Format("Finish getting data"));
                    if (deviceDataPacket != null)
                    {
                        int NumberOfRecord = 0;

                        // Record width depends on mode, 6 bytes per normal record and 9 otherwise,
                        // so 600 bytes give 100 or 66 records; integer division drops any partial
                        // record.
                        if (DL178AObj.DL178AData.IsNormalRecordMode)
                            NumberOfRecord = (int)deviceSettingStruct.TotalBytes / 6;
                        else
                            NumberOfRecord = (int)deviceSettingStruct.TotalBytes / 9;
                        List<Device_readingVO> result = DL178AObj.GetDevice_readingVOs(deviceDataPacket, device, NumberOfRecord, deviceSettingStruct);
                        _logger.Error(string.Format("Total Data Received: {0}", NumberOfRecord));
                        if (result != null && result.Count > 0)
                        {
                            Device_readingDAO device_readingDAO = new Device_readingDAO(conn);
                            bool insertRecord = true;
                            string returnVal = (result.Count).ToString();
                            // Only the first reading's timestamp is checked. When it already
                            // exists and the deleteExisting setting is exactly "N", nothing is
                            // inserted and the command result becomes "-1"; a missing setting or
                            // any other value lets the insert go ahead, and no rows are removed
                            // here.
                            if (device_readingDAO.RecordExist(device.Device_id, result[0].Record_time, 0))
                            {
                                SettingDAO settingDAO = new SettingDAO(conn);
                                SettingVO deleteExisting = settingDAO.Get("deleteExisting");
                                if (deleteExisting != null && deleteExisting.Setting_value == "N")
                                {
                                    insertRecord = false;
                                    returnVal = "-1";
                                }
                            }

                            if (insertRecord)
                            {
                                _logger.Error(string.Format("Insert record.."));
                                SQLiteTransaction trans = null; 
                                trans = conn.BeginTransaction();
                                int counter = 0;
                                foreach (Device_readingVO rec in result)
                                {
                                    device_readingDAO.CreateWithMicroSec(rec, rec.Download_time);
                                    counter++;
                                    // The transaction is committed and reopened once a batch
                                    // passes 50000 rows, so each batch holds 50001 inserts: 120000
                                    // readings commit at 50001 and 100002, and the last 19998 at
                                    // the final Commit.
                                    if (counter > 50000)
                                    {
                                        trans.Commit();
                                        trans = conn.BeginTransaction();
                                        GeneralHelper.LogInfo("Commit");
                                        counter = 0;
                                    }
                                }
                                trans.Commit();
                                _logger.Error(string.Format("Finish insert record.."));
                            }

                            // The result string is the reading count, or "-1" when insertion was
                            // skipped; isDone reflects only whether the command update succeeded.
                            isDone = UpdateCommand(command, conn, returnVal);

                            if (isDone)
                            {
                                _logger.Info(string.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}", result.Count, LogCommandDetail(command), LogDeviceDetail(device)));
                            }
                            else
                            {
                                _logger.Error(string.Format("Process Device Get Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}", NumDevices,LogDeviceDetail(device)));
                            }
                        }
                        else
                        {
                            // An empty or null decode result is logged as zero records but the
                            // command is not updated, so isDone stays false.
                            _logger.Info(string.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}", 0, LogCommandDetail(command), LogDeviceDetail(device)));
                        }
                    }
                    else
                    {
                        // A null download, meaning some page read returned no bytes, closes the
                        // command with "0".
                        isDone = UpdateCommand(command, conn, "0");
                        _logger.Error(string.Format("Process Device Get Command failed. Fail to download", NumDevices, LogDeviceDetail(device)));
                    }
                }
                else
                {
                    _logger.Error(string.Format("Process Device Get Command failed. {0}", LogCommandDetail(command)));
                }
            }
            else
            {
                _logger.Error(string.Format("Process Device Get Command failed. Device connection failed while getting DataPacket. <Total number of Device Connected : \r\n{0}>\r\n{1}", NumDevices, LogDeviceDetail(device)));
            }

            Thread.Sleep(500);
            return isDone;
        }

        /// <summary>
        /// Requests pages numbered from 1 and copies each reply into place at pageNumber*252. The
        /// buffer is sized to totalBytes, so bytes of a last page beyond the remainder are
        /// dropped.
        /// </summary>
        private byte[] GetDeviceData(int hUSBDevice, DeviceVO deviceVO, int TotalBlocks, int PlusData, DL178AObj dl111KObj, long totalBytes)
        {
            int writedByte = 0, readdedByte = 0;
            bool isDone = false;
            byte[] readDataBuffer = new byte[3];
            byte[] downloadDataBuffer = new byte[totalBytes];
            int totalDataPacket = TotalBlocks;
            _logger.Info("Total bytes: " + totalBytes);
            _logger.Info("Total pages: " + totalDataPacket);
            // Byte 0 of the page request stays 0 for every page.
            readDataBuffer[0] = (byte)(0);
             for (int pageNumber = 0; pageNumber < totalDataPacket; pageNumber++)
                {
                    byte[] dataBuffer = new byte[252];
                    _logger.Info("page: " + pageNumber.ToString("X"));

                    // Bytes 1 and 2 carry the 1-based page number high byte first: pageNumber 0
                    // sends 0x00 0x01, and pageNumber 299 sends 300 = 0x012C as 0x01 0x2C.
                    readDataBuffer[1] = (byte)((pageNumber+1) >> 8 & 0xFF);
                    readDataBuffer[2] = (byte)((pageNumber + 1) & 0xFF);

                    writedByte = 0;
                    _logger.Info("Message: " + readDataBuffer[1] + ", " + readDataBuffer[2]);
                    isDone = SiUSBXpController.DeviceWrite(hUSBDevice, ref readDataBuffer, 3, ref writedByte, 1000);
                    if (isDone)//Write success
                    {
                        if (dataBuffer.Length == 0)
                        {
                            return null;
                        }
                        // The read's own return value is not used; a zero byte count aborts the
                        // whole download with null, discarding pages already copied.
                        SiUSBXpController.DeviceRead(hUSBDevice, ref dataBuffer, dataBuffer.Length, ref readdedByte, 3000);
                        if (readdedByte == 0)
                        {
                            return null;
                        }

                        // The second bound keeps the last page inside the buffer: with 600 total
                        // bytes, the page at index 2 starts at offset 504 and copies at most 96
                        // bytes.
                        for (int i = 0; i < readdedByte && (pageNumber * 252) + i < downloadDataBuffer.Length; i++)
                        {
                            downloadDataBuffer[(pageNumber * 252) + i] = dataBuffer[i];
                        }
                    }
                    else
                    {
                        // A failed page write is only logged and the loop goes on, so that page's
                        // slice of the result stays zero-filled.
                        _logger.Info("Command Fail");
                    }
                }

                 return downloadDataBuffer;
        }

    
        /// <summary>
        /// Sends a three-byte zero request, waits 100 ms, then reads up to 21 bytes into a 22-byte
        /// buffer. A failed read returns null; a failed write only logs and still returns the
        /// untouched buffer. The byte count read is only logged, not checked.
        /// </summary>
        private byte[] GetDeviceSetting(int hUSBDevice, ref int TotalBlocks, ref int PlusData)
        {
            int writedByte = 0, readdedByte = 0;
            bool isDone = false;
            byte[] readDataBuffer = new byte[22];
            byte[] writeDataBuffer = new byte[3];
            writeDataBuffer[0] = (byte)(0);
            writeDataBuffer[1] = (byte)(0);
            writeDataBuffer[2] = (byte)(0);

            writedByte = 0;
            isDone = SiUSBXpController.DeviceWrite(hUSBDevice, ref writeDataBuffer, 3, ref writedByte, 1000);
            if (isDone)
            {
                GeneralHelper.LogInfo("Write command at Get Device Setting");
                Thread.Sleep(100);
                if (SiUSBXpController.DeviceRead(hUSBDevice, ref readDataBuffer, 21, ref readdedByte, 3000))
                {
                    GeneralHelper.LogInfo("byte read: " + readdedByte);
                    GeneralHelper.LogInfo(BitConverter.ToString(readDataBuffer));
                }
                else
                {
                    return null;
                }
            }
            else
            {
                GeneralHelper.LogInfo("Device write fail");
            }

            return readDataBuffer;
        }

        #endregion

        /// <summary>
        /// Asks the object to start real-time streaming for this command and updates the command
        /// only if that start reports success; no USB enumeration happens on this path.
        /// </summary>
        private bool processRealtimeCommand(SQLiteConnection conn, CommandVO command, DL178AObj DL178AObj)
        {

            bool isDone = false;
            if (DL178AObj.StartRealTime(command))
                isDone = UpdateCommand(command, conn);

            return isDone;

        }

        /// <summary>
        /// Returns true on every path except the RealTime branch, whose result comes from
        /// processRealtimeCommand; whether the device write and row update worked shows only in the
        /// logs.
        /// </summary>
        public bool processDeviceSetCommand(SQLiteConnection conn, DMSShare.Data.VO.CommandVO command, DL178AObj DL178AObj)
        {
            _logger.Error(string.Format("Process Device Set Command Started. \r\n{0}",LogCommandDetail(command)));
            int i = 0, NumDevices = 0;
            // Command.Command carries the settings as JSON; a null result falls back to defaults.
            // The settings are stored on the object before the mode check, so both branches see
            // them.
            DL178AType settingType = (DL178AType)JsonConvert.DeserializeObject(command.Command, typeof(DL178AType));
            if (settingType == null)
            {
                settingType = new DL178AType();
            }

             DL178AObj.DL178AData = settingType;

             if (settingType.StorageMode == StorageMode.RealTime)
             {
                 DL178AObj.isRealTime = false;
                 return processRealtimeCommand(conn, command, DL178AObj);
             }


            DeviceVO device = null;
            DeviceDAO deviceDAO = new DeviceDAO(conn);

            i = SiUSBXpController.SI_GetNumDevices(ref NumDevices);
            device = deviceDAO.Get(command.Device_id);
            bool isDone = false;
           
            int deviceIndex = DL178AObj.hUSBDevice;
            if (i == 0)
            {
                // The object's settings are replaced by whatever SetDeviceSetting returns, null
                // included, and the command is updated regardless of that result.
                DL178AObj.DL178AData = SetDeviceSetting(deviceIndex, command);
                isDone = UpdateCommand(command, conn);
                if (isDone && !string.IsNullOrEmpty(command.Command) && DL178AObj.DL178AData != null)
                {
                    // A null result from SetDeviceSetting skips this branch.
                    isDone = UpdateDevice(command.Command, DL178AObj.DL178AData.LoggerName, device, conn);
                    if (isDone)
                    {
                        _logger.Info(string.Format("Process Device Set Command successed with Device Update successed. \r\n{0}\r\n{1}",LogCommandDetail(command),LogDeviceDetail(device)));
                    }
                    else
                    {
                        _logger.Error(string.Format("Process Device Set Command successed with Device Update failed. \r\n{0}\r\n{1}", LogCommandDetail(command), LogDeviceDetail(device)));
                    }
                }
                else
                {
                    _logger.Error(string.Format("Process Device Set Command failed. \r\n{0}\r\n{1}", LogCommandDetail(command), LogDeviceDetail(device)));
                }
            }
            else
            {
                _logger.Error(string.Format("Process Device Set Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}",NumDevices,LogDeviceDetail(device)));
            }
            return true;
        }



        /// <summary>
        /// Runs only when the command's Result is 0; otherwise, or if anything throws, returns
        /// null. Sequence: header {1, 64, 0}, a 250 ms pause, a check that all 3 header bytes went
        /// out, the settings packet from ToPacketByte, another 250 ms pause, and a one-byte status
        /// read that is only printed to the console. The deserialized settings are returned even
        /// when a write fails.
        /// </summary>
        private DL178AType SetDeviceSetting(int hUSBDevice, CommandVO commandVO)
        {
            int writedByte = 0, readdedByte = 0;
            // A fresh object is used only to build the packet, so the caller's DL178AObj is not
            // changed inside this method.
            DL178AObj deviceObjData = new DL178AObj();
            try
            {
                if (commandVO.Result == 0)
                {
                    byte[] returningData = null;
                    byte[] writeDataBuffer = new byte[3];
                    deviceObjData.DL178AData = (DL178AType)JsonConvert.DeserializeObject(commandVO.Command, typeof(DL178AType));
                    if (deviceObjData.DL178AData == null)
                    {
                        deviceObjData.DL178AData = new DL178AType();
                    }
                    returningData = deviceObjData.ToPacketByte();
                    writeDataBuffer[0] = (byte)(1);
                    writeDataBuffer[1] = (byte)(64);
                    writeDataBuffer[2] = (byte)(0);
                    writedByte = 0;
                    if (SiUSBXpController.DeviceWrite(hUSBDevice, ref writeDataBuffer, 3, ref writedByte, 1000))
                    {
                        Thread.Sleep(250);
                        if (writedByte == 3)
                        {
                            int size = returningData.Length;
                            writedByte = 0;
                            if (SiUSBXpController.DeviceWrite(hUSBDevice, ref returningData, size, ref writedByte, 3000))
                            {
                                Thread.Sleep(250);
                                Byte[] readDataBuffer = new byte[1];
                                SiUSBXpController.DeviceRead(hUSBDevice, ref readDataBuffer, 1, ref readdedByte);
                                System.Console.WriteLine("Setting Return Status: " + BitConverter.ToString(readDataBuffer));
                            }
                        }
                    }

                    return deviceObjData.DL178AData;
                }

             }
             catch (Exception)
             {
             }
             return null;
        }

    }
}

/*
 * Reads logged samples from a USB data logger and writes new settings to it through
 * SiUSBXpController, recording results in SQLite. Commands are routed by type. GET finds the
 * device whose product string equals the stored hardware id and opens it. It then reads a 64-byte
 * settings packet plus a block count, pulls the sample blocks, turns them into reading rows
 * inserted in one transaction, and updates the command. SET deserializes the command's JSON into
 * logger settings, sends them after a setup packet, waits for the device's acknowledgement, then
 * updates the command and device rows. Both paths close the handle and reset timeouts at the end.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using Microsoft.VisualBasic;
using System.Threading;
using Newtonsoft.Json;
using DeviceServer.Util;

namespace DeviceServer
{
    /// <summary>
    /// Each command opens and closes its own USB handle; the only field is the logger, so no device
    /// state is kept between commands.
    /// </summary>
    public class DL120THCommandController : CommandController
    {
        private log4net.ILog _logger = LoggerManager.Instance().GetLogger(typeof(DL120THCommandController));

        /// <summary>
        /// Only the exact, case-sensitive types "GET" and "SET" are handled; any other type does
        /// nothing and logs nothing, and the handlers' return values are discarded here.
        /// </summary>
        public override void processDeviceCommand(SQLiteConnection conn, global::DMSShare.Data.VO.CommandVO command)
        {
            this.Stop = false;
            if(command.Command_type == "GET")
            {
                this.processDeviceGetCommand(conn, command);
            }
            else if(command.Command_type == "SET")
            {
                this.processDeviceSetCommand(conn, command);
            }
        }

        /// <summary>
        /// Returns true only when readings were produced, handled and UpdateCommand succeeded; an
        /// empty reading list, any device or read failure, or a failed update leaves it false.
        /// </summary>
        public override bool processDeviceGetCommand(SQLiteConnection conn, global::DMSShare.Data.VO.CommandVO command)
        {
            _logger.Error(string.Format("Process Device Get Command Started. \r\n{0}", LogCommandDetail(command)));

            StringBuilder DeviceName = new StringBuilder(255);
            Int32 DevStatus = 0;

            Int32 g_ulReadTimeout = 0;
            Int32 g_ulWriteTimeout = 0;
            Int32 NumDevices = 0;
            Int32 hUSBDevice = 0;

            DL120THObj dl120THObj = new DL120THObj();
            DeviceVO deviceVO = null;
            DeviceDAO deviceDAO = new DeviceDAO(conn);

            Int32 Ret = 0;
            Boolean ret = false;

            // If the count is 0 the search loop never runs, found stays false and the
            // connection-failed branch at the end is taken.
            Ret = SiUSBXpController.SI_GetNumDevices(ref NumDevices);

            deviceVO = deviceDAO.Get(command.Device_id);

            bool found = false;
            // Walks indexes 0 to NumDevices - 1 and stops at the first device whose product string
            // equals the stored hardware id; indexes whose product-string call fails are skipped.
            for (Int32 i = 0; i <= NumDevices - 1; i++)
            {
                Ret = SiUSBXpController.SI_GetProductString(i, DeviceName, 0);
                if (Ret == 0)
                {
                    if (DeviceName.ToString() == deviceVO.Device_hardware_id)
                    {
                        // The loop leaves Ret holding the status of the last call it made. If no
                        // device matches, that is the last product-string status, so the check
                        // below also requires a match.
                        Ret = SiUSBXpController.SI_GetNumDevices(ref DevStatus);
                        Ret = SiUSBXpController.SI_Open(i, ref hUSBDevice);
                        found = true;
                        break;
                    }
                }
            }

            // A match and a zero Ret show that a device was opened before the settings request
            // is sent.
            if (found && Ret == 0)
            {
                Int32 TotalBlocks = 0;

                // TotalBlocks is filled from the device's reply and sizes the data read that
                // follows. The packet is parsed into dl120THObj before that read because the
                // sample count, interval time, interval and logging type are needed to turn the
                // raw bytes into readings.
                byte[] bRetData = GetDeviceSetting(hUSBDevice, ref TotalBlocks);

                if (bRetData != null)
                {
                    dl120THObj.FromPacketByte(bRetData);

                    _logger.Error(string.Format("Start getting data",""));
                    byte[] bData = GetDeviceData(hUSBDevice, deviceVO, TotalBlocks, dl120THObj);
                    _logger.Error(string.Format("Finish getting data", ""));

                    if (bData != null)
                    {
                        ColumnWrapper columnWrapper = new ColumnWrapper(deviceVO.Device_defination_id);

                        List<Device_readingVO> device_readingVOs = dl120THObj.GetDevice_readingVOs(bData, deviceVO,
                            dl120THObj.DL120THData.Sample_num_current, dl120THObj.getIntervalDatetime(), dl120THObj.DL120THData.Sample_interval, dl120THObj.DL120THData.Logging_type);

                        if (device_readingVOs != null && device_readingVOs.Count > 0)
                        {
                            Device_readingDAO device_readingDAO = new Device_readingDAO(conn);

                            // Duplicates are judged only by the first reading's record time for
                            // this device. When that time exists, a "deleteExisting" setting of
                            // exactly "N" skips the insert and reports "-1"; a missing setting or
                            // any other value inserts every reading.
                            bool doInsert = true;
                            string interval_count = device_readingVOs.Count.ToString();
                            if (device_readingDAO.RecordExist(deviceVO.Device_id, device_readingVOs[0].Record_time))
                            {
                                SettingDAO settingDAO = new SettingDAO(conn);
                                SettingVO settingVO = settingDAO.Get("deleteExisting");
                                if (settingVO != null && settingVO.Setting_value == "N")
                                {
                                    doInsert = false;
                                    interval_count = "-1";
                                }
                            }
                            if (doInsert)
                            {
                                _logger.Info(string.Format("Insert record..", ""));
                                _logger.Info(string.Format("Number of record: " + device_readingVOs.Count, ""));
                                SQLiteTransaction transaction = null;
                                // All Create calls share one transaction so the batch commits as a
                                // unit; Commit is reached only after every Create has returned.
                                transaction = conn.BeginTransaction();
                                foreach (Device_readingVO device_readingVO in device_readingVOs)
                                {
                                    // do create
                                    device_readingDAO.Create(device_readingVO);
                                   
                                }
                                transaction.Commit();
                                _logger.Error(string.Format("Finish insert record..", ""));
                            }

                            // The command is updated with the reading count as text, for example
                            // "250" for 250 readings, or "-1" when the insert was skipped.
                            ret = UpdateCommand(command, conn, interval_count);

                            if(ret)
                            {
                              
                                _logger.Info(string.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}", device_readingVOs.Count, LogCommandDetail(command), LogDeviceDetail(deviceVO)));
                            }
                            else
                            {
                                _logger.Error(string.Format("Process Device Get Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}", NumDevices, LogDeviceDetail(deviceVO)));
                            }
                        }
                        else
                        {
                            // A null or empty reading list is logged as success with zero records,
                            // but UpdateCommand is not called and the method returns false.
                            _logger.Info(string.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}", 0, LogCommandDetail(command), LogDeviceDetail(deviceVO)));
                        }
                    }
                    else
                    {
                        _logger.Error(string.Format("Process Device Get Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}", NumDevices, LogDeviceDetail(deviceVO)));
                    }
                }
                else
                {
                    _logger.Error(string.Format("Process Device Get Command failed. {0}", LogCommandDetail(command)));
                }
            }
            else
            {
                _logger.Error(string.Format("Process Device Get Command failed. Device connection failed while getting DataPacket. <Total number of Device Connected : \r\n{0}>\r\n{1}", NumDevices, LogDeviceDetail(deviceVO)));
            }

            // Close runs after every branch, including the ones where no device was opened.
            Ret = SiUSBXpController.SI_Close(hUSBDevice);

            // ---To set back to the default set time-out values
            Ret = SiUSBXpController.SI_SetTimeouts(g_ulReadTimeout, g_ulWriteTimeout);

            return ret;
        }

        /// <summary>
        /// Uses the same device lookup as the GET path. It returns true on every path that ends
        /// normally, so the outcome is recorded only through the command row's update or failure.
        /// </summary>
        public override bool processDeviceSetCommand(SQLiteConnection conn, DMSShare.Data.VO.CommandVO command)
        {
            _logger.Error(string.Format("Process Device Set Command Started. \r\n{0}", LogCommandDetail(command)));

            StringBuilder DeviceName = new StringBuilder(255);
            Int32 DevStatus = 0;

            Int32 g_ulReadTimeout = 0;
            Int32 g_ulWriteTimeout = 0;
            Int32 NumDevices = 0;
            Int32 hUSBDevice = 0;

            DL120THObj dl120THObj = new DL120THObj();
            DeviceVO deviceVO = null;
            DeviceDAO deviceDAO = new DeviceDAO(conn);

            Int32 Ret = 0;
            Boolean ret = false;

            Ret = SiUSBXpController.SI_GetNumDevices(ref NumDevices);
            deviceVO = deviceDAO.Get(command.Device_id);

            bool found = false;
            for (Int32 i = 0; i <= NumDevices - 1; i++)
            {
                Ret = SiUSBXpController.SI_GetProductString(i, DeviceName, 0);
                if (Ret == 0)
                {
                    if (DeviceName.ToString() == deviceVO.Device_hardware_id)
                    {
                        Ret = SiUSBXpController.SI_GetNumDevices(ref DevStatus);
                        Ret = SiUSBXpController.SI_Open(i, ref hUSBDevice);
                        found = true;
                        break;
                    }
                }
            }

            if (found && Ret == 0)
            {
                dl120THObj.DL120THData = SetDeviceSetting(hUSBDevice, command);

                // SetDeviceSetting returns null whenever command.Result is nonzero, so a nonzero
                // Result still reaches UpdateCommand; FailCommand runs only for a zero Result
                // whose transfer failed.
                if (dl120THObj.DL120THData != null || command.Result != 0)
                    ret = UpdateCommand(command, conn);
                else
                    FailCommand(command, conn);

                // The device row is updated with the command text and the logging name from the
                // settings just sent, and only when the command update succeeded, settings came
                // back and the command text is non-empty.
                if (ret && dl120THObj.DL120THData != null && !string.IsNullOrEmpty(command.Command))
                {
                    ret = UpdateDevice(command.Command, dl120THObj.DL120THData.Logging_name , deviceVO, conn);
                    if(ret)
                    {
                        _logger.Info(string.Format("Process Device Set Command successed with Device Update successed. \r\n{0}\r\n{1}", LogCommandDetail(command), LogDeviceDetail(deviceVO)));
                    }
                    else
                    {
                        _logger.Error(string.Format("Process Device Set Command successed with Device Update failed. \r\n{0}\r\n{1}", LogCommandDetail(command), LogDeviceDetail(deviceVO)));
                    }
                }
                else
                {
                    _logger.Error(string.Format("Process Device Set Command failed. \r\n{0}\r\n{1}", LogCommandDetail(command), LogDeviceDetail(deviceVO)));
                }
            }
            else
            {
                _logger.Error(string.Format("Process Device Set Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}", NumDevices, LogDeviceDetail(deviceVO)));
            }

            Ret = SiUSBXpController.SI_Close(hUSBDevice);

            // ---To set back to the default set time-out values
            Ret = SiUSBXpController.SI_SetTimeouts(g_ulReadTimeout, g_ulWriteTimeout);
            return true;

        }

        /// <summary>
        /// Sends a 3-byte request, reads a 3-byte reply holding the sample count, then reads the
        /// 64-byte settings packet. Any failed write or read returns null, and TotalBlocks is left
        /// unchanged unless the first reply arrived.
        /// </summary>
        private byte[] GetDeviceSetting(Int32 hUSBDevice, ref Int32 TotalBlocks)
        {
            Int32 ulResult = 0;
            Int32 ulBytesRead = 0;
            Int32 ulBytesWritten = 0;
            byte[] pbyBuffer = new byte[3];
            byte[] pbyBuffer1 = new byte[64];
            byte[] inpbyBuffer = new byte[3];
            inpbyBuffer[0] = 0x0;
            inpbyBuffer[1] = 0x10;
            inpbyBuffer[2] = 0x01;

            ulBytesWritten = 0;
            if (SiUSBXpController.DeviceWrite(hUSBDevice, ref inpbyBuffer, 3, ref ulBytesWritten))
            {
                SiUSBXpController.MemSet(pbyBuffer, 0x0, 3);
                if (SiUSBXpController.DeviceRead(hUSBDevice, ref pbyBuffer1, 3, ref ulBytesRead))
                {
                    // Reply bytes 1 and 2 form a little-endian 16-bit count, and byte 0 is
                    // ignored. Bytes 0x2C and 0x01 give 300; 300 / 64 is 4 with remainder 44, so
                    // TotalBlocks rounds up to 5.
                    Int32 MaxSample = (int)(pbyBuffer1[1] & 0xFF) | (int)((pbyBuffer1[2] & 0xFF) << 8);
                    TotalBlocks = MaxSample / 64;
                    int lSize = 0x40;
                    if (MaxSample % 64 > 0)
                    {
                        TotalBlocks = TotalBlocks + 1;
                    }
                    // The buffer that held the 3-byte reply is cleared and reused for the settings
                    // packet, which is what the method returns.
                    SiUSBXpController.MemSet(pbyBuffer1, 0, lSize);
                    if (!SiUSBXpController.DeviceRead(hUSBDevice, ref pbyBuffer1, lSize, ref ulResult))
                    {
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

            return pbyBuffer1;
        }

        /// <summary>
        /// Reads TotalBlocks 64-byte blocks in rounds of up to 64 blocks (4096 bytes), filling one
        /// contiguous array in device order. A failed write, acknowledgement read or data read
        /// returns null and discards blocks already read.
        /// </summary>
        private byte[] GetDeviceData(Int32 hUSBDevice, DeviceVO deviceVO, Int32 TotalBlocks, DL120THObj dl120THObj)
        {
            Int32 ulResult = 0;
            Int32 ulBytesRead = 0;
            Int32 ulBytesWritten = 0;
            Int32 g_ulReadTimeout = 0;
            Int32 g_ulWriteTimeout = 0;
            byte[] pbyBuffer = new byte[3];
            byte[] pbyBuffer1 = new byte[3];
            byte[] pbyBuffer2 = new byte[TotalBlocks * 64];
            byte value;
            Int32 tmp_TotalBlocks = TotalBlocks;
            
            Int32 num_ReadTime = 0;
            // Rounds are TotalBlocks / 64 rounded up, so 100 blocks give 2 rounds and 0 blocks
            // give none, returning an empty array. More than 16 rounds (over 1024 blocks) is
            // refused before anything is sent, which keeps the round index within one byte.
            num_ReadTime = TotalBlocks / 64;
            if (TotalBlocks % 64 > 0)
            {
                num_ReadTime = num_ReadTime + 1;
            }
            if ((num_ReadTime > 16))
            {
                return null;
            }
            for (Int32 n = 0; n < num_ReadTime; n++)
            {
                // Each request is {0x00, round index, block count}, with the count at 64 until
                // fewer remain; with 100 blocks, round 0 asks for 64 and round 1 for 36.
                pbyBuffer[0] = 0x0;
                pbyBuffer[1] = System.Convert.ToByte(n);
                if (tmp_TotalBlocks < 64)
                {
                    pbyBuffer[2] = System.Convert.ToByte(tmp_TotalBlocks);
                    value = pbyBuffer[2];
                    tmp_TotalBlocks = 0;
                }
                else
                {
                    pbyBuffer[2] = 0x40;
                    value = pbyBuffer[2];
                    tmp_TotalBlocks = tmp_TotalBlocks - 64;
                };
                ulBytesWritten = 0;
                if (SiUSBXpController.DeviceWrite(hUSBDevice, ref pbyBuffer, 3, ref ulBytesWritten))
                {
                    ulBytesRead = 0;
                    dl120THObj.MemSet(pbyBuffer1, 0, 3, 0);
                    if (SiUSBXpController.DeviceRead(hUSBDevice, ref pbyBuffer1, 3, ref ulBytesRead))
                    {
                        // Round n reads count * 64 bytes at offset n * 4096. With 100 blocks that
                        // is 4096 bytes at offset 0, then 2304 bytes at offset 4096, exactly
                        // filling the 6400-byte array; the clear just below uses the same size and
                        // offset.
                        int ISize = value * 64;
                        ulBytesRead = 0;
                        dl120THObj.MemSet(pbyBuffer2, 0, ISize, n * 64 * 64);
                        // The current timeouts are saved before the 60-second read timeout is
                        // applied and restored right after the read, before its result is checked,
                        // so a failed read does not leave the long timeout in place.
                        g_ulReadTimeout = 0;
                        g_ulWriteTimeout = 0;
                        Int32 ret = 0;
                        //---To temporarily change the time-out to 1 minute
                        ret = SiUSBXpController.SI_GetTimeouts(ref g_ulReadTimeout, ref g_ulWriteTimeout);
                        ret = SiUSBXpController.SI_SetTimeouts(60000, 0);
                        //---Allow this to be sure the incoming data can fit into the buffer
                        Thread.Sleep(1000);

                        ulResult = SiUSBXpController.SI_Read(hUSBDevice, ref pbyBuffer2[n * 64 * 64], ISize, ref ulBytesRead, 0);

                        //---To set back to the default set time-out value)
                        ret = SiUSBXpController.SI_SetTimeouts(g_ulReadTimeout, g_ulWriteTimeout);
                        if ((ulResult != 0))
                        {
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
            }

            return pbyBuffer2;
        }

        /// <summary>
        /// Sends the settings carried as JSON in the command and returns them once the device
        /// answers 255. Returns null without touching the device when commandVO.Result is nonzero,
        /// and null on any short or failed write or read.
        /// </summary>
        private DL120THType SetDeviceSetting(Int32 hUSBDevice, CommandVO commandVO)
        {
            StringBuilder strTemp = new StringBuilder(255);
            DL120THObj dl120THObj = new DL120THObj();

            if (commandVO.Result == 0)
            {
                byte[] pbyBufferTmp = null;
                int dwBytesToWrite = 64;
                int ulBytesRead = 0;
                int ulBytesWritten = 0;
                byte[] setupCommand = new byte[3];

                dl120THObj.DL120THData = (DL120THType)JsonConvert.DeserializeObject(commandVO.Command, typeof(DL120THType));

                pbyBufferTmp = dl120THObj.ToPacketByte();

                // Bytes 0–3 and 60–63 of the encoded packet are overwritten after encoding,
                // replacing whatever ToPacketByte put there; the packet must be at least 64 bytes
                // long.
                pbyBufferTmp[0] = 0xCE;
                pbyBufferTmp[1] = 0x0;
                pbyBufferTmp[2] = 0x0;
                pbyBufferTmp[3] = 0x0;

                pbyBufferTmp[60] = 0xCE;
                pbyBufferTmp[61] = 0x0;
                pbyBufferTmp[62] = 0x0;
                pbyBufferTmp[63] = 0x0;

                // Announces the payload size as {0x01, low byte, high byte}, which is {0x01, 0x40,
                // 0x00} for 64 bytes. The first byte is not 255, so the wait loop below always
                // reads at least once, reusing this buffer for the reply.
                setupCommand[0] = 0x1;
                setupCommand[1] = System.Convert.ToByte(dwBytesToWrite & 0xFF);
                setupCommand[2] = System.Convert.ToByte((dwBytesToWrite & 0xFF00) >> 8);

                ulBytesWritten = 0;
                if (SiUSBXpController.DeviceWrite(hUSBDevice, ref setupCommand, 3, ref ulBytesWritten))
                {
                    if (ulBytesWritten == 3)
                    {
                        dwBytesToWrite = 64;
                        ulBytesWritten = 0;
                        if (SiUSBXpController.DeviceWrite(hUSBDevice, ref pbyBufferTmp, dwBytesToWrite, ref ulBytesWritten) && ulBytesWritten == dwBytesToWrite)
                        {
                            // The device is read one byte at a time until it answers 255. A read
                            // that fails ends the wait with no setting returned.
                            while (setupCommand[0] != 255)
                            {
                                if (!SiUSBXpController.DeviceRead(hUSBDevice, ref setupCommand, 1, ref ulBytesRead))
                                    return null;
                            }
                            // The returned settings are the ones deserialized from the command,
                            // not values read back from the device.
                            return dl120THObj.DL120THData;
                        }
                    }
                }

                return null;
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Holds cable, hardware and COM port identifiers plus a found flag; the strings start empty
    /// and Found starts false, and nothing in this file reads or sets them.
    /// </summary>
    public class ComDevice
    {
        private string _cable_id = "";

        public string Cable_id
        {
            get { return _cable_id; }
            set { _cable_id = value; }
        }

        private string _hw_id = "";

        public string Hw_id
        {
            get { return _hw_id; }
            set { _hw_id = value; }
        }

        private string _com_id = "";

        public string Com_id
        {
            get { return _com_id; }
            set { _com_id = value; }
        }

        private Boolean _found;
        public Boolean Found
        {
            get { return _found; }
            set { _found = value; }
        }
    }
}

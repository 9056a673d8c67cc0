/*
 * Runs GET and SET commands for a USB data logger through the SiUSBXp calls and records the
 * results in SQLite. Both paths look for the attached device whose product string equals the
 * stored hardware id and open it. They then exchange 3-byte headers and 64-byte packets with it,
 * and afterwards call SI_Close and SI_SetTimeouts whether or not the exchange worked. A GET reads
 * the setting block and then the data blocks it sizes, decodes each 6-byte record into three
 * scaled values, and inserts the readings in one transaction before updating the command. A SET
 * encodes the command's JSON setting as a packet, waits for the logger's 0xFF reply, and then
 * updates the command and device rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DMSShare.Data.VO;
using System.Data.SQLite;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using DeviceServer;
using Newtonsoft.Json;
using DeviceServer.Util;

namespace DeviceServer
{
    /// <summary>
    /// Each call builds its own DAOs, buffers and USB handle, so the only field declared here is
    /// the logger and calls share no device state.
    /// </summary>
    public class DL180THPCommandController : CommandController
    {
        #region Private Variables
        /// <summary>
        /// Logger.
        /// </summary>
        private log4net.ILog _logger = LoggerManager.Instance().GetLogger(typeof(DL120THCommandController));
        #endregion

        #region Public Methods
        /// <summary>
        /// Clears Stop first, then dispatches on Command_type; any value other than exactly GET or
        /// SET does nothing more.
        /// </summary>
        public override void processDeviceCommand(System.Data.SQLite.SQLiteConnection conn, DMSShare.Data.VO.CommandVO command)
        {
            Stop = false;
            if (command.Command_type == "GET")
            {
                processDeviceGetCommand(conn, command);
            }
            else if (command.Command_type == "SET")
            {
                processDeviceSetCommand(conn, command);
            }
        }

        /// <summary>
        /// Returns true only when readings were built and UpdateCommand succeeded. Every failure
        /// path only logs, leaves the command row untouched and returns false, and so does a
        /// download that yields no readings.
        /// </summary>
        public override bool processDeviceGetCommand(System.Data.SQLite.SQLiteConnection conn, DMSShare.Data.VO.CommandVO command)
        {
            _logger.Error(string.Format("Process Device Get Command Started. \r\n{0}", CommandController.LogCommandDetail(command)));

            StringBuilder deviceName = new StringBuilder(255);

            int lpdwBaudRate = 0, lpdwSilenceBytes = 0, lpdwSilenceMilliSeconds = 0, lpwModelNumber = 0, lpwNumDevices = 0, hUSBDevice = 0;

            DL180THPObj dl180THPObj = new DL180THPObj();
            DeviceVO deviceVO = null;
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            int status = SiUSBXp.FT_OK;
            bool islogged = false;

            // The device count bounds the scan below, and the database row supplies the hardware
            // id the product strings are compared with.
            status = SiUSBXpController.SI_GetNumDevices(ref lpwNumDevices);
            deviceVO = deviceDAO.Get(command.Device_id);

            // The FT_OK check below is accepted only when a product string matched and the
            // device was opened.
            bool found = false;
            // Stops at the first index whose product string matches. After a match, status holds
            // the SI_Open result; without one it holds the last product-string status.
            for (int i = 0; i < lpwNumDevices; i++)
            {
                _logger.Debug("START SI_GetProductString index=" + i + ", deviceName" + deviceName + ", dwFlags=" + SiUSBXp.SI_RETURN_SERIAL_NUMBER);
                status = SiUSBXpController.SI_GetProductString(i, deviceName, 0);
                _logger.Debug("status=" + status);

                if (status == SiUSBXp.FT_OK)
                {
                    if (deviceName.ToString() == deviceVO.Device_hardware_id)
                    {
                        _logger.Debug("START SI_GetNumDevices device_num=" + lpwModelNumber);
                        // lpwModelNumber receives the device count again and is only written to
                        // the log.
                        status = SiUSBXpController.SI_GetNumDevices(ref lpwModelNumber);
                        _logger.Debug("END SI_GetNumDevices device_num=" + lpwModelNumber);
                        _logger.Debug("START SI_Open index=" + i + ", hUSBDevice=" + hUSBDevice);
                        found = true;
                        status = SiUSBXpController.SI_Open(i, ref hUSBDevice);
                        _logger.Debug("END SI_Open index=" + i + ", hUSBDevice=" + hUSBDevice);   
                        break;
                    }
                }
            }

            if (found && status == SiUSBXp.FT_OK)
            {
                //Get Device Setting
                
                int TotalBlocks = 0, size = 0;

                // Besides the setting bytes, this fills size (bytes of logged data) and
                // TotalBlocks (blocks spanning them) through the ref arguments, and GetDeviceData
                // needs both.
                byte[] deviceSetting = GetDeviceSetting(hUSBDevice, ref TotalBlocks, ref size);

                if (deviceSetting != null)
                {
                    // The stored JSON setting is the base object, or a new DL180THPType when none
                    // is stored, and the bytes read from the logger are then applied to it.
                    if (string.IsNullOrEmpty(deviceVO.Device_setting))
                    {
                        dl180THPObj.DL180THPData = new DL180THPType();
                    }
                    else
                    {
                        dl180THPObj.DL180THPData = (DL180THPType)JsonConvert.DeserializeObject(deviceVO.Device_setting, typeof(DL180THPType));
                    }
                    // After this call DL180THPData is the object that IsPRate and RecordDate are
                    // read from below, so it must come before the reading conversion.
                    dl180THPObj.FromPacketByte(deviceSetting);
                    
                    //Get Device Data
                    ColumnWrapper wrapper = new ColumnWrapper(deviceVO.Device_defination_id);

                    //Get deviceData from devices
                    List<double> result = GetDeviceData(hUSBDevice, deviceVO, TotalBlocks, size, dl180THPObj);

                    // Readings are built only when values came back and IsPRate is positive.
                    // Otherwise the connection-failure message is logged and the command stays as
                    // it was.
                    if (result != null && result.Count > 0 && dl180THPObj.DL180THPData.IsPRate > 0)
                    {
                        List<Device_readingVO> alertVOs = dl180THPObj.GetDevice_readingVOs(result, deviceVO, dl180THPObj.DL180THPData.RecordDate, dl180THPObj.DL180THPData.IsPRate, GlobalVar.AirPressureUnit);
                        _logger.Info("180 Controller: " + alertVOs.Count + " records");
                        if (alertVOs != null && alertVOs.Count > 0)
                        {
                            Device_readingDAO device_readingDAO = new Device_readingDAO(conn);
                            bool insertable = true;
                            String message = alertVOs.Count.ToString();

                            // Only the first reading's Record_time is checked for an existing
                            // record. If it exists and the deleteExisting setting is exactly "N",
                            // nothing is inserted and the command result becomes "-1". A missing
                            // setting or any other value lets the insert go ahead.
                            if (device_readingDAO.RecordExist(deviceVO.Device_id, alertVOs[0].Record_time))
                            {
                                SettingDAO settingDAO = new SettingDAO(conn);
                                SettingVO settingVO = settingDAO.Get("deleteExisting");
                                if (settingVO != null && settingVO.Setting_value == "N")
                                {
                                    insertable = false;
                                    message = "-1";
                                }
                            }

                            if (insertable)
                            { 
                                SQLiteTransaction sqlTransaction = null;

                                // All rows go through one transaction so the batch is committed
                                // together. An exception from Create leaves the transaction
                                // uncommitted and skips the command update.
                                sqlTransaction = conn.BeginTransaction();
                                foreach (Device_readingVO alertVO in alertVOs)
                                {
                                    device_readingDAO.Create(alertVO);
                                }
                                sqlTransaction.Commit();
                            }

                            // The command gets the inserted count, or "-1" when the insert was
                            // skipped, and the success of this update becomes the return value.
                            islogged = UpdateCommand(command, conn, message);

                            if (islogged)
                            {
                                _logger.Info(string.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}", alertVOs.Count, CommandController.LogCommandDetail(command), CommandController.LogDeviceDetail(deviceVO)));

                            }
                            else
                            {
                                _logger.Error(string.Format("Process Device Get Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}", lpwNumDevices, CommandController.LogDeviceDetail(deviceVO)));

                            }
                        }
                        else
                        {
                            _logger.Info(string.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}", 0, CommandController.LogCommandDetail(command), CommandController.LogDeviceDetail(deviceVO)));
                        }                        
                    }
                    else
                    {
                        _logger.Error(string.Format("Process Device Get Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}", lpwNumDevices, CommandController.LogDeviceDetail(deviceVO)));
                    }
                }
                else
                {
                    _logger.Error(string.Format("Process Device Get Command failed. {0}", CommandController.LogCommandDetail(command)));
                }
            }
            else
            {
                _logger.Error(string.Format("Process Device Get Command failed. Device connection failed while getting DataPacket. <Total number of Device Connected : \r\n{0}>\r\n{1}", lpwNumDevices, CommandController.LogDeviceDetail(deviceVO)));
            }

            // Close and the timeout call run on every path, including when no device was opened
            // and hUSBDevice is still 0.
            status = SiUSBXpController.SI_Close(hUSBDevice);

            status = SiUSBXpController.SI_SetTimeouts(lpdwBaudRate, lpdwSilenceBytes);
            return islogged;
        }

        /// <summary>
        /// Writes the command's setting to the logger and records the outcome in the command row.
        /// It returns true on every path, so callers learn the result only from that row.
        /// </summary>
        public override bool processDeviceSetCommand(System.Data.SQLite.SQLiteConnection conn, DMSShare.Data.VO.CommandVO command)
        {
            _logger.Error(string.Format("Process Device Set Command Started. \r\n{0}", CommandController.LogCommandDetail(command)));

            StringBuilder deviceName = new StringBuilder(255);

            int lpdwBaudRate = 0, lpdwSilenceBytes = 0, lpdwSilenceMilliSeconds = 0, lpwModelNumber = 0, lpwNumDevices = 0, hUSBDevice = 0;

            DL180THPObj dl180THPObj = new DL180THPObj();
            DeviceVO deviceVO = null;
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            int status = SiUSBXp.FT_OK;
            bool islogged = false;

            status = SiUSBXpController.SI_GetNumDevices(ref lpwNumDevices);
            deviceVO = deviceDAO.Get(command.Device_id);

            bool found = false;
            for (int i = 0; i < lpwNumDevices; i++)
            {
                status = SiUSBXpController.SI_GetProductString(i, deviceName, 0);

                if (status == SiUSBXp.FT_OK)
                {
                    if (deviceName.ToString() == deviceVO.Device_hardware_id)
                    {
                        status = SiUSBXpController.SI_GetNumDevices(ref lpwModelNumber);
                        status = SiUSBXpController.SI_Open(i, ref hUSBDevice);
                        found = true;

                        break;
                    }
                }
            }

            // Only a matched and opened device is written to; otherwise an error is logged and
            // neither the command nor the device row changes.
            if (found && status == SiUSBXp.FT_OK)
            {
                //Set Device Setting
                dl180THPObj.DL180THPData = SetDeviceSetting(hUSBDevice, command);

                // A non-null setting means the logger acknowledged the write. A command that is no
                // longer Pending skips the write and still gets UpdateCommand, so only a Pending
                // command whose write failed reaches FailCommand.
                if (dl180THPObj.DL180THPData != null || command.Result != (int)DMSShare.Constants.CommandResult.Pending)
                {
                    islogged = UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }

                // The device row is updated from the command's JSON with its existing alias kept,
                // and only after the command update succeeded.
                if (islogged == true && !string.IsNullOrEmpty(command.Command))
                {
                    islogged = (UpdateDevice(command.Command, deviceVO.Device_alias, deviceVO, conn));
                    if (islogged)
                    {
                        _logger.Info(string.Format("Process Device Set Command successed with Device Update successed. \r\n{0}\r\n{1}", CommandController.LogCommandDetail(command), CommandController.LogDeviceDetail(deviceVO)));
                    }
                    else
                    {
                        _logger.Error(string.Format("Process Device Set Command successed with Device Update failed. \r\n{0}\r\n{1}", CommandController.LogCommandDetail(command), CommandController.LogDeviceDetail(deviceVO)));
                    }
                }
                else
                {
                    _logger.Error(string.Format("Process Device Set Command failed. \r\n{0}\r\n{1}", CommandController.LogCommandDetail(command), CommandController.LogDeviceDetail(deviceVO)));
                }
            }
            else
            {
                _logger.Error(string.Format("Process Device Set Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}", lpwNumDevices, CommandController.LogDeviceDetail(deviceVO)));
            }

            status = SiUSBXpController.SI_Close(hUSBDevice);

            status = SiUSBXpController.SI_SetTimeouts(lpdwBaudRate, lpdwSilenceBytes);

            return true;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Get device setting byte array from loggger data.
        /// </summary>
        /// <param name="hUSBDevice">USB reference in integer.</param>
        /// <returns>Return device setting byte array set. Else null.</returns>
        private byte[] GetDeviceSetting(int hUSBDevice, ref int TotalBlocks, ref int size)
        {
            int lpdwBytesWritten = 0, lpdwBytesReturned = 0, lpdwBytesReturned1 = 0;
            // size is reset to 0 so a failed exchange reports no data; TotalBlocks keeps the value
            // the caller passed in.
            size = 0;
            byte[] firstreadbuffer = new byte[3];
            byte[] sizePointerBuffer = new byte[64];

            byte[] LoggerTimeBuffer = new byte[(int)DL180THPObj.FT_MSG_SIZE];

            // The header is the read message type followed by block number 0, in the same two-byte
            // layout GetDeviceData uses for blocks 1 and up. The logger's reply is read as a
            // 3-byte size answer and then the setting bytes.
            LoggerTimeBuffer[0] = DL180THPObj.FT_READ_MSG;
            LoggerTimeBuffer[1] = 0;
            LoggerTimeBuffer[2] = 0;
            lpdwBytesWritten = 0;

            if (SiUSBXpController.DeviceWrite(hUSBDevice, ref LoggerTimeBuffer, 3, ref lpdwBytesWritten, 1000) == true)
            {
                SiUSBXpController.MemSet(firstreadbuffer, 0, 3);
                if (SiUSBXpController.DeviceRead(hUSBDevice, ref sizePointerBuffer, 3, ref lpdwBytesReturned, 3000) == true)
                {			//read first bytes for block size
                    // Bytes 1 and 2 of the reply form a big-endian byte count: 0x01 and 0x2C give
                    // 300.
                    size = (int)((sizePointerBuffer[1] << 8) & 0xFF00) | sizePointerBuffer[2] & 0xFF; //last address byte being read off the logger
                    // Rounds up to whole blocks. The remainder test uses the literal 64, so a size
                    // of 300 leaves 300 % 64 = 44 and adds one block to size / BLOCKBUF.
                    TotalBlocks = size / DL180THPObj.BLOCKBUF; //Logger dependent allowable read amounts
                    int bytestogetater = 32;

                    if ((size % 64) > 0)
                    {
                        TotalBlocks = TotalBlocks + 1;
                    }

                    // Only the first 32 bytes are cleared and then read again into the same
                    // 64-byte buffer, which leaves bytes 32 to 63 at the zeros they were allocated
                    // with.
                    SiUSBXpController.MemSet(sizePointerBuffer, 0, bytestogetater);
                    if (SiUSBXpController.DeviceRead(hUSBDevice, ref sizePointerBuffer, bytestogetater, ref lpdwBytesReturned1, 3000) == false)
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

            // The buffer is returned even when the second read delivered fewer than 32 bytes,
            // because its byte count is not checked.
            return sizePointerBuffer;
        }

        /// <summary>
        /// Get device data from data packet. 
        /// </summary>
        /// <param name="hUSBDevice">USB reference in integer.</param>
        /// <param name="deviceVO">Device VO table in DAO.</param>
        /// <param name="TotalBlocks">Total blocks fetch from device.</param>
        /// <param name="size">Size of reading.</param>
        /// <param name="dl180THPObj">Data Controller reading from</param>
        /// <returns></returns>
        private List<double> GetDeviceData(int hUSBDevice, DeviceVO deviceVO, int TotalBlocks, int size, DL180THPObj dl180THPObj)
        {
            int lpdwBytesWritten = 0, lpdwBytesReturned = 0;
            byte[] readBufferValue = new byte[3];
            byte[] blockBufferValue = new byte[3];            
            byte[] InputData = null;
            List<double> dataArray = new List<double>();

            int getBufferSize = 0;

            // With no blocks the result is an empty list rather than null, and the caller treats
            // it the same as no readings.
            if (TotalBlocks >= 1)
            {
                // Room is allocated for every block, but each block is read into the start of this
                // buffer, so each pass parses only the bytes just read.
                InputData = new byte[TotalBlocks * DL180THPObj.BLOCKBUF];

                for (int i = 0; i < TotalBlocks; i++)
                {
                    readBufferValue[0] = DL180THPObj.FT_READ_MSG;
                    // Blocks are numbered from 1 and sent low byte first, so block 300 goes out as
                    // 44, 1. Convert.ToByte throws once blockNo reaches 65536.
                    int blockNo = i + 1;
                    readBufferValue[1] = Convert.ToByte(blockNo % 256);
                    readBufferValue[2] = Convert.ToByte(blockNo / 256);
                    lpdwBytesWritten = 0;

                    // A block whose write or reads fail adds no values and the loop moves on, so
                    // the values of later blocks move up into its place in the list.
                    if (SiUSBXpController.DeviceWrite(hUSBDevice, ref readBufferValue, 3, ref lpdwBytesWritten) == true)
                    {
                        lpdwBytesReturned = 0;
                        SiUSBXpController.MemSet(blockBufferValue, 0, 3);
                        // The 3-byte reply header is read and discarded before the block data.
                        if (SiUSBXpController.DeviceRead(hUSBDevice, ref blockBufferValue, 3, ref lpdwBytesReturned) == true)
                        {
                            // Every block but the last is read whole. The last one takes size %
                            // BLOCKBUF bytes, or a whole block when that remainder is zero.
                            if ((TotalBlocks - i) > 1) { getBufferSize = DL180THPObj.BLOCKBUF; }
                            else { if ((size % DL180THPObj.BLOCKBUF) > 0) { getBufferSize = size % DL180THPObj.BLOCKBUF; } else { getBufferSize = DL180THPObj.BLOCKBUF; } }

                            lpdwBytesReturned = 0;

                            SiUSBXpController.MemSet(InputData, 0, getBufferSize);//Clear the buffer before reading a block
                            if (SiUSBXpController.DeviceRead(hUSBDevice, ref InputData, getBufferSize, ref lpdwBytesReturned) == true)
                            {
                                // Each 6-byte record yields three values in order, each a
                                // big-endian signed 16-bit count times 0.1, and a tail shorter
                                // than 6 bytes is skipped. For the first value, 0x00 0x64 gives
                                // 100, so 10.0 + 1013.25 = 1023.25; for the others, 0xFF 0x9C
                                // gives -100, so -10.0.
                                for (int a = 0; a <= getBufferSize - 6; a += 6)
                                {
                                    dataArray.Add((short)((InputData[a] << 8) & 0xFF00 | InputData[a + 1] & 0xFF) * 0.1 + 1013.25); // Press
                                    dataArray.Add((short)((InputData[a + 2] << 8) & 0xFF00 | InputData[a + 3] & 0xFF) * 0.1); // Temp
                                    dataArray.Add((short)((InputData[a + 4] << 8) & 0xFF00 | InputData[a + 5] & 0xFF) * 0.1); //Amt
                                }
                            }
                        }
                    }
                }
            }

            return dataArray;
        }

        /// <summary>
        /// Set device setting into logger.
        /// </summary>
        /// <param name="hUSBDevice">USB reference in integer.</param>
        /// <param name="commandVO">Command need to be process.</param>
        /// <returns>Return the device setting written to the logger if the command is pending. Else null.</returns>
        private DL180THPType SetDeviceSetting(int hUSBDevice, CommandVO commandVO)
        {
            StringBuilder deviceName = new StringBuilder(255);
            DL180THPObj dl180THPObj = new DL180THPObj();

            // Only Pending commands are written; any other result returns null without touching
            // the device.
            if (commandVO.Result == (int)DMSShare.Constants.CommandResult.Pending)
            {
                byte[] DeviceSetting = null;
                int lpdwBytesWritten = 0, lpdwBytesReturned = 0;
                byte[] InputData = new byte[3];
                bool acknowledged = false;

                //Deserizalize
                dl180THPObj.DL180THPData = (DL180THPType)JsonConvert.DeserializeObject(commandVO.Command, typeof(DL180THPType));
                // The command's JSON is deserialized and encoded, and only the first 64 bytes of
                // the packet are sent.
                DeviceSetting = dl180THPObj.ToPacketByte();

                // The header is the write message type, a payload length of 64, and 0.
                InputData[0] = DL180THPObj.FT_WRITE_MSG;
                InputData[1] = Convert.ToByte(64);
                InputData[2] = 0;
                lpdwBytesWritten = 0;

                if (SiUSBXpController.DeviceWrite(hUSBDevice, ref InputData, 3, ref lpdwBytesWritten) == true)
                {
                    // Both writes must report every byte sent; a short write falls through with
                    // acknowledged still false.
                    if (lpdwBytesWritten == 3)
                    {
                        int setBufferSize = 64;
                        lpdwBytesWritten = 0;
                        if (SiUSBXpController.DeviceWrite(hUSBDevice, ref DeviceSetting, setBufferSize, ref lpdwBytesWritten) == true && lpdwBytesWritten == setBufferSize)
                        {
                            // Waits until the logger replies with 0xFF. A read that fails or
                            // times out ends the wait with no setting returned.
                            while (InputData[0] != 0xFF)
                            {
                                if (SiUSBXpController.DeviceRead(hUSBDevice, ref InputData, 1, ref lpdwBytesReturned) == false)
                                {
                                    return null;
                                }
                            }
                            acknowledged = true;
                        }
                    }
                }

                // Null here is what makes processDeviceSetCommand call FailCommand for a Pending
                // command.
                return acknowledged ? dl180THPObj.DL180THPData : null;
            }

            return null;
        }
        #endregion
    }
}

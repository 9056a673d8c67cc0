/*
 * Downloads logged readings from a DL111K device over USB through SiUSBXpController, and sends
 * logger settings to it. Both command paths find the device by matching each attached device's
 * product string against the device row's Device_hardware_id, open it, do their exchange, then
 * close the handle and reset the timeouts. A GET asks for the setting header and derives the block
 * count from its length field. It then reads the blocks, turns them into reading rows through
 * DL111KObj and inserts them in one transaction unless a duplicate check stops it. A SET sends a
 * 3-byte header and then a 20-byte settings packet built from the command's JSON, and on success
 * updates the device row.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using log4net;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DeviceServer.Util;
using DMSShare.Device.DataLogger;
using Newtonsoft.Json;
using System.Data.SQLite;

namespace DeviceServer
{
    public class DL111KCommandController : CommandController
    {
        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(DL111KCommandController));
        /// <summary>
        /// Block size in bytes: GetDeviceSetting divides the data length by it, and GetDeviceData
        /// reserves one slot of this size per block.
        /// </summary>
        private int BlockBuf = 128;   // BlockSize, Max 128 Bytes
         public DL111KCommandController()
            : base()
        {
        }

         public override void processDeviceCommand(SQLiteConnection conn, CommandVO command)
        {
            // Only GET and SET are handled, and any other type leaves the command untouched.
            Stop = false;
            if (command.Command_type == "GET")
                processDeviceGetCommand(conn, command);
            else if (command.Command_type == "SET")
                processDeviceSetCommand(conn, command);
        }

        public override bool processDeviceGetCommand(SQLiteConnection conn, CommandVO command)
        {

            _logger.Error(String.Format("Process Device Get Command Started. \r\n{0}", CommandController.LogCommandDetail(command)));

            StringBuilder buf = new StringBuilder(255);
            int hUSBDevice = 0;
            int dwTimeout = 0;
            int dwReadTimeout = 0;
            int dwDevNum = 0;
            int numDevices = 0;
            DL111KObj dl111KObj = new DL111KObj();
            DeviceVO deviceVO = null;
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            int status = 0;
            bool bStatus = false;

            // If no device matches, status keeps the result of the last product-string call, so
            // the check below also requires a match.
            status = SiUSBXpController.SI_GetNumDevices(ref dwDevNum);
            // The device row must exist whenever a USB device is attached, since its
            // Device_hardware_id is read on each pass of the loop.
            deviceVO = deviceDAO.Get((long)command.Device_id);
            bool found = false;
            for (int i = 0; i <= dwDevNum - 1; i++)
            {
                // i is the position in the SiUSBXp device list. The product string written into
                // buf is compared with the stored hardware id, and the first match is opened.
                status = SiUSBXpController.SI_GetProductString(i, buf, 0);
                if (status == 0)
                {
                    if (buf.ToString() == deviceVO.Device_hardware_id)
                    {
                        // status ends up holding the SI_Open result, which decides the check below
                        // together with found.
                        status = SiUSBXpController.SI_GetNumDevices(ref numDevices);
                        status = SiUSBXpController.SI_Open(i, ref hUSBDevice);
                        found = true;
                        break;
                    }
                }
            }

            if (found && status == 0)
            {

                int TotalBlocks = 0;
                int PlusData = 0;

                // GetDeviceSetting returns the 19-byte setting header and sets TotalBlocks and
                // PlusData from its length field. A null result means the request or the read
                // failed.
                byte[] DeviceSetting = GetDeviceSetting(hUSBDevice, ref TotalBlocks, ref PlusData);
                System.Threading.Thread.Sleep(500);
                // A header with zero length marks the command done with count "0" and reads no
                // data. A null header leaves bStatus false and logs a failure.
                if (TotalBlocks == 0 && DeviceSetting != null)
                    bStatus = UpdateCommand(command, conn, "0");
                if ((DeviceSetting != null) && (TotalBlocks > 0))
                {
                    // The header is parsed into dl111KObj first, because GetDevice_readingVOs is
                    // given that same object along with the data bytes.
                    dl111KObj.FromPacketByte(DeviceSetting);
                    _logger.Error(String.Format("Start getting data"));
                    byte[] DataPacket = GetDeviceData(hUSBDevice, deviceVO, TotalBlocks, PlusData, dl111KObj);
                    _logger.Error(String.Format("Finish getting data"));
                    if (DataPacket != null)
                    {
                        List<Device_readingVO> readings = dl111KObj.GetDevice_readingVOs(DataPacket, deviceVO, dl111KObj);

                        if (readings != null && readings.Count > 0)
                        {
                            Device_readingDAO device_readingdao = new Device_readingDAO(conn);

                            bool bInsert = true;
                            string count = readings.Count.ToString();
                            // Only the first reading's Record_time is checked for an existing row.
                            // Insertion is skipped only when the deleteExisting setting exists and
                            // is exactly "N", and a missing setting or any other value inserts all
                            // readings.
                            if (device_readingdao.RecordExist(deviceVO.Device_id, readings[0].Record_time))
                            {
                                SettingDAO settingdao = new SettingDAO(conn);
                                SettingVO settingvo = settingdao.Get("deleteExisting");
                                if (settingvo != null && settingvo.Setting_value == "N")
                                {
                                    bInsert = false;
                                    count = "-1"; // Indicate that data already exist
                                }
                            }

                            if (bInsert)
                            {
                                _logger.Info(String.Format("Insert record.."));
                                _logger.Info("Number of record: " + readings.Count);

                                //Insert the readings record to database
                                SQLiteTransaction dbTransaction = null;
                                // All readings go into one transaction on conn, committed after
                                // the loop. The count sent to UpdateCommand is the number of
                                // readings, or -1 when insertion was skipped.
                                dbTransaction = conn.BeginTransaction();

                                foreach (Device_readingVO reading in readings)
                                {
                                    device_readingdao.Create(reading);
                                }
                                _logger.Info(String.Format("Finish insert record.."));
                                dbTransaction.Commit();
                            }

                            // UpdateCommand's result becomes the method's return value. The
                            // success log reports readings.Count even when nothing was inserted.
                            bStatus = UpdateCommand(command, conn, count);

                            if (bStatus)
                            {
                                _logger.Info(String.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}", readings.Count, CommandController.LogCommandDetail(command), CommandController.LogDeviceDetail(deviceVO)));
                            }
                            else
                            {
                                _logger.Error(String.Format("Process Device Get Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}", dwDevNum, CommandController.LogDeviceDetail(deviceVO)));
                            }
                        }
                        else
                        {
                            // An empty or null reading list is logged as zero saved records, but
                            // the command is neither updated nor failed.
                            _logger.Info(String.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}", 0, CommandController.LogCommandDetail(command), CommandController.LogDeviceDetail(deviceVO)));
                        }
                    }
                    else
                    {
                        _logger.Error(String.Format("Process Device Get Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}", dwDevNum, CommandController.LogDeviceDetail(deviceVO)));
                    }
                }
                else
                {
                    _logger.Error(String.Format("Process Device Get Command failed. {0}", CommandController.LogCommandDetail(command)));
                }
            }
            else
            {
                _logger.Error(String.Format("Process Device Get Command failed. Device connection failed while getting DataPacket. <Total number of Device Connected : \r\n{0}>\r\n{1}", dwDevNum, CommandController.LogDeviceDetail(deviceVO)));
            }

            // Close and the timeout reset run on every path, including when no device was opened
            // and hUSBDevice is still 0.
            status = SiUSBXpController.SI_Close(hUSBDevice);
            status = SiUSBXpController.SI_SetTimeouts(dwTimeout, dwReadTimeout);
            Thread.Sleep(500);
            // The result is false unless UpdateCommand succeeded on one of the paths above.
            return bStatus;
        }

        public override bool processDeviceSetCommand(SQLiteConnection conn, CommandVO command)
        {
            _logger.Error(String.Format("Process Device Set Command Started. \r\n{0}", CommandController.LogCommandDetail(command)));

            StringBuilder buf = new StringBuilder(255);
            int hUSBDevice = 0;
            int dwTimeout = 0;
            int dwReadTimeout = 0;
            int dwDevNum = 0;
            int numDevices = 0;
            DL111KObj dl111KObj = new DL111KObj();
            DeviceVO deviceVO = null;
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            int status = 0;
            bool bStatus = false;
            // Device lookup and opening work as in processDeviceGetCommand.
            status = SiUSBXpController.SI_GetNumDevices(ref dwDevNum);
            deviceVO = deviceDAO.Get((long)command.Device_id);
            bool found = false;
            for (int i = 0; i <= dwDevNum - 1; i++)
            {
                status = SiUSBXpController.SI_GetProductString(i, buf, 0);
                if (status == 0)
                {
                    if (buf.ToString() == deviceVO.Device_hardware_id)
                    {
                        status = SiUSBXpController.SI_GetNumDevices(ref numDevices);
                        status = SiUSBXpController.SI_Open(i, ref hUSBDevice);
                        found = true;
                        break;
                    }
                }
            }
            if (found && status == 0)
            {
                // SetDeviceSetting returns null when the command's Result is non-zero; the device
                // row is then left as it is.
                dl111KObj.DL111KData = SetDeviceSetting(hUSBDevice, command);
                // The command is updated when settings were sent, or when its Result was already
                // non-zero and nothing was sent. FailCommand is called only when Result was 0 and
                // sending failed.
                if (dl111KObj.DL111KData != null || command.Result != 0)
                    bStatus = UpdateCommand(command, conn);
                else
                    FailCommand(command, conn);
                // The device row is updated only after a successful command update with sent
                // settings and a non-empty Command. UpdateDevice gets the raw JSON and the
                // Logging_name from the parsed settings.
                if (bStatus && dl111KObj.DL111KData != null && !String.IsNullOrEmpty(command.Command))
                {
                    bStatus = UpdateDevice(command.Command, dl111KObj.DL111KData.Logging_name, deviceVO, conn);
                    if (bStatus)
                    {
                        _logger.Info(String.Format("Process Device Set Command successed with Device Update successed. \r\n{0}\r\n{1}", CommandController.LogCommandDetail(command), CommandController.LogDeviceDetail(deviceVO)));
                    }
                    else
                    {
                        _logger.Error(String.Format("Process Device Set Command successed with Device Update failed. \r\n{0}\r\n{1}", CommandController.LogCommandDetail(command), CommandController.LogDeviceDetail(deviceVO)));
                    }
                }
                else
                {
                    _logger.Error(String.Format("Process Device Set Command failed. \r\n{0}\r\n{1}", CommandController.LogCommandDetail(command), CommandController.LogDeviceDetail(deviceVO)));
                }
            }
            else
            {
                _logger.Error(String.Format("Process Device Set Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}", dwDevNum, CommandController.LogDeviceDetail(deviceVO)));
            }

            status = SiUSBXpController.SI_Close(hUSBDevice);
            status = SiUSBXpController.SI_SetTimeouts(dwTimeout, dwReadTimeout);

            // Returns true on every path, so success or failure shows only in the command row and
            // the log.
            return true;
        }

        #region Communication Controller
        private byte[] GetDeviceSetting(int hUSBDevice, ref int TotalBlocks, ref int PlusData)
        {
            bool flag = false;
            int numByteWritten = 0;
            int readSize = 0;

            // The reply is 19 bytes, and its first two bytes, combined by
            // ByteConverter.ConvertInt16, give the byte length of the logged data.
            byte[] inputBuf = new byte[19];
            byte[] outBuf = new byte[3];

            // A request of three zero bytes asks for the setting header.
            outBuf[0] = 0;
            outBuf[1] = 0;
            outBuf[2] = 0;

            numByteWritten = 0;
            flag = SiUSBXpController.DeviceWrite(hUSBDevice, ref outBuf, 3, ref numByteWritten);

            // When the request write fails, null is returned as for a failed header read.
            if (flag)
            {
                int rawSetting = 19;
                // Waits 250 ms between the request and the read.
                System.Threading.Thread.Sleep(250);
                flag = SiUSBXpController.DeviceRead(hUSBDevice, ref inputBuf, rawSetting, ref readSize);

                if (flag)
                {
                    //Data get from Host Read
                    UInt16 data = (UInt16)ByteConverter.ConvertInt16(inputBuf[0], inputBuf[1]);

                    // For example, a length of 300 gives 300 / 128 = 2 with 44 left, so
                    // TotalBlocks = 3 and PlusData = 44. A length of 256 gives 2 blocks with
                    // PlusData = 128, since the last block is full. A length of 0 leaves
                    // TotalBlocks and PlusData as the caller passed them.
                    if (data > 0)
                    {
                        TotalBlocks = data / BlockBuf;
                        if (data % BlockBuf != 0) //if there is bytes left then add 1 more block 
                            TotalBlocks = TotalBlocks + 1;

                        PlusData = data % BlockBuf;
                        if (PlusData == 0)
                            PlusData = BlockBuf;
                    }
                }
                else
                {
                    return null;
                }
                // The header is returned even when its length is 0, so the caller can tell an
                // empty logger from a failed read.
                return inputBuf;
            }
            return null;
        }

        /// <summary>
        /// Requests blocks 1..TotalBlocks in turn, each read into its own 128-byte slot of the
        /// result. The last block reads only PlusData bytes, leaving the rest of its slot zero.
        /// Returns null when a block request fails or a block is not read in full.
        /// </summary>
        private byte[] GetDeviceData(int hUSBDevice, DeviceVO deviceVO, int TotalBlocks, int PlusData, DL111KObj dl111KObj)
        {
            bool flag = false;
            int numByteWritten = 0;
            int readSize = 0;
            byte[] outBuf = new byte[3];
            // Block i fills at most Datagram[i*128] through Datagram[i*128 + 127].
            byte[] Datagram = new byte[TotalBlocks * BlockBuf];
            int status = 0;
            // For data..
            _logger.Info("Total Block:" + TotalBlocks);
            for (int i = 0; i < TotalBlocks; i++)
            {
                outBuf[0] = 0; //allways 0
                // Each request is [0, high byte, low byte] of the 1-based block number, so block
                // 300 would be sent as 0, 1, 44.
                int j = (i + 1); //block no
                outBuf[2] = Convert.ToByte((j & 0x00FF) >> 0); //low byte
                outBuf[1] = Convert.ToByte((j & 0xFF00) >> 8); //high byte

                numByteWritten = 0;
                flag = SiUSBXpController.DeviceWrite(hUSBDevice, ref outBuf, 3, ref numByteWritten);
                // A failed write, a failed read or a short read ends the download with null.
                if (flag)
                {
                    int readByte = 0;

                    // Every block but the last reads 128 bytes, and the last reads PlusData bytes,
                    // so 3 blocks with PlusData 44 read 128, 128 and 44.
                    if ((TotalBlocks - i) > 1)
                        readByte = BlockBuf;
                    else
                        readByte = PlusData;

                    readSize = 0;
                    System.Threading.Thread.Sleep(100);
                    // Reads straight into Datagram by passing a reference to the block's first
                    // byte, 100 ms after the request. The block counts as read only when status is
                    // 0 and readSize equals the requested count.
                    status = SiUSBXpController.SI_Read(hUSBDevice, ref Datagram[i * (BlockBuf)], readByte, ref readSize, 0);
                    _logger.Info("Status = " + status);
                    if (status != 0 || readSize != readByte)
                        return null;
                }
                else
                    return null;
            }
            return Datagram;
        }

        private DL111KType SetDeviceSetting(int hUSBDevice, CommandVO commandVO)
        {
            bool flag = false;
            StringBuilder buf = new StringBuilder(255);

            DL111KObj dl111KObj = new DL111KObj();

            // Settings are sent only when the command's Result is 0. Otherwise null is returned
            // and nothing is written to the device.
            if (commandVO.Result == 0)
            {
                //get the logger info from command to send to device
                byte[] outBufV1 = null;

                int settingVOSize = 20;

                int numByteWritten = 0;

                byte[] outBuf2 = new byte[3];
                // Command holds the settings as JSON. They are parsed into DL111KData and packed
                // by ToPacketByte, and settingVOSize = 20 bytes of that packet are written below.
                dl111KObj.DL111KData = JsonConvert.DeserializeObject(commandVO.Command, typeof(DL111KType)) as DL111KType;
                outBufV1 = dl111KObj.ToPacketByte();

                outBuf2[0] = 1; // 1 - Set logger setiing command
                // The length 20 is sent high byte first, giving the header 1, 0, 20.
                outBuf2[1] = Convert.ToByte((settingVOSize & 0xFF00) >> 8); //high byte of len
                outBuf2[2] = Convert.ToByte((settingVOSize & 0x00FF) >> 0); //low byte of len

                numByteWritten = 0;
                flag = SiUSBXpController.DeviceWrite(hUSBDevice, ref outBuf2, 3, ref numByteWritten);
                if (flag)
                {
                    // The packet is sent 500 ms after the header, and only if all 3 header bytes
                    // were written.
                    System.Threading.Thread.Sleep(500);
                    if (numByteWritten == 3)
                    {
                        settingVOSize = 20;
                        numByteWritten = 0;
                        // The parsed settings are returned only when all 20 packet bytes were
                        // written, and any failed or shorter write ends in null.
                        if (SiUSBXpController.DeviceWrite(hUSBDevice, ref outBufV1, settingVOSize, ref numByteWritten) && numByteWritten == settingVOSize)
                            return dl111KObj.DL111KData;
                    }
                }
            }
            return null;
        }
        #endregion
    }
}

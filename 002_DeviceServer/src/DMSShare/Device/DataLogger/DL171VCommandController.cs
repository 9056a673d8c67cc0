/*
 * Runs GET and SET commands for a second logger model over the same SiUSBXp calls. Both paths find
 * the device whose product string equals the stored hardware id and close it afterwards on every
 * path. A GET requests a size reply and a setting block, then downloads the data in pages of up to
 * 64 blocks of 64 bytes, reading each page in two halves. It hands the raw bytes and the value
 * count to DL171VObj to build readings, which are stored with microsecond times in one
 * transaction, subject to the deleteExisting setting. A SET writes a 64-byte setting packet and
 * stores the setting's logger name as the device alias. Fixed sleeps pace the exchanges.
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
using System.Threading;

namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// Each call builds its own DAOs, buffers and USB handle; the fields declared here are the
    /// logger and BlockBuf.
    /// </summary>
    public class DL171VCommandController : CommandController
    {
        #region Private Variables
        /// <summary>
        /// Logger.
        /// </summary>
        private log4net.ILog _logger = LoggerManager.Instance().GetLogger(typeof(DL171VCommandController));
        #endregion

        #region Public Methods
        /// <summary>
        /// Clears Stop, then dispatches on Command_type; any value other than exactly GET or SET
        /// does nothing more.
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
        /// Returns true when the command row was updated: with "0" for an empty logger, or with the
        /// reading count or "-1" after a download. Every other outcome only logs and returns false.
        /// </summary>
        public override bool processDeviceGetCommand(System.Data.SQLite.SQLiteConnection conn, DMSShare.Data.VO.CommandVO command)
        {
            _logger.Error(string.Format("Process Device Get Command Started. \r\n{0}", CommandController.LogCommandDetail(command)));
            StringBuilder deviceName = new StringBuilder(255);

            int lpdwBaudRate = 0, lpdwSilenceBytes = 0, lpdwSilenceMilliSeconds = 0, lpwModelNumber = 0, lpwNumDevices = 0, hUSBDevice = 0;
            DL171VObj dl171VObj = new DL171VObj();
            DeviceVO deviceVO = null;
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            int status = SiUSBXp.FT_OK;
            bool islogged = false;

            status = SiUSBXpController.SI_GetNumDevices(ref lpwNumDevices);
            deviceVO = deviceDAO.Get(command.Device_id);

            bool found = false;
            // Same first-match scan as the SET path: after the loop, status is the SI_Open result
            // only when found is true.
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

            if (found && status == SiUSBXp.FT_OK)
            {
                //Get Device Setting
                int TotalBlocks = 0, size = 0, totalData = 0;

                // Fills TotalBlocks, size (the byte count of the last block) and totalData (the
                // number of two-byte values) through the ref arguments. TotalBlocks and size stay
                // 0 when the logger reports no data.
                byte[] deviceSetting = GetDeviceSetting(hUSBDevice, ref TotalBlocks, ref size, ref totalData);

                Thread.Sleep(500);

                // An empty logger completes the command with "0"; a failed setting read leaves the
                // command to expire.
                if (TotalBlocks == 0 && deviceSetting != null)
                { islogged = UpdateCommand(command, conn, "0"); }

                // The setting block is decoded into a DL171VType before the download starts.
                if (deviceSetting != null && TotalBlocks > 0)
                {
                    DL171VStruct returnData = dl171VObj.GetStructFromData(deviceSetting);
                    dl171VObj.DL171VData = new DL171VType(returnData);

                    _logger.Error(string.Format("Start getting data" ));

                    //Get Device Data
                    byte[] result = GetDeviceData(hUSBDevice, deviceVO, TotalBlocks, size, dl171VObj);

                    _logger.Error(string.Format("Finish getting data"));
                    
                    // A null result means a page exchange failed, and no partial data is kept.
                    if (result != null)
                    {
                        // The raw buffer is padded out to whole 64-byte blocks, so totalData is
                        // passed with it as the count of two-byte values.
                        List<Device_readingVO> alertVOs = dl171VObj.GetDevice_readingVOs(result, deviceVO, totalData);

                        _logger.Error(string.Format("Total Data Received: {0}", totalData));

                        if (alertVOs != null && alertVOs.Count > 0)
                        {
                            Device_readingDAO device_readingDAO = new Device_readingDAO(conn);
                            bool insertable = true;
                            String message = alertVOs.Count.ToString();

                            // The existing-record check uses only the first reading's time and
                            // microseconds. With deleteExisting exactly "N" nothing is inserted
                            // and the command gets "-1".
                            if (device_readingDAO.RecordExist(deviceVO.Device_id, alertVOs[0].Record_time, alertVOs[0].Record_time_microsec))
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
                                _logger.Error(string.Format("Insert record.." ));
                                SQLiteTransaction sqlTransaction = null;

                                sqlTransaction = conn.BeginTransaction();
                                foreach (Device_readingVO alertVO in alertVOs)
                                {
                                    // DateTime.Now is taken again for every row as it is created
                                    // inside the shared transaction.
                                    device_readingDAO.CreateWithMicroSec(alertVO, DateTime.Now);
                                }
                                sqlTransaction.Commit();

                                _logger.Error(string.Format("Finish insert record.."));

                            }

                            // The command gets the inserted count, or "-1" when the insert was
                            // skipped, and its success is the return value.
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



            // Close, the timeout call and the following 500 ms pause run on every path, including
            // when no device was opened.
            status = SiUSBXpController.SI_Close(hUSBDevice);

            status = SiUSBXpController.SI_SetTimeouts(lpdwBaudRate, lpdwSilenceBytes);

            Thread.Sleep(500);
            return islogged;
        }

        /// <summary>
        /// Writes the setting and records the outcome in the command row; it returns true on every
        /// path.
        /// </summary>
        public override bool processDeviceSetCommand(System.Data.SQLite.SQLiteConnection conn, DMSShare.Data.VO.CommandVO command)
        {
            _logger.Error(string.Format("Process Device Set Command Started. \r\n{0}", CommandController.LogCommandDetail(command)));
            StringBuilder deviceName = new StringBuilder(255);

            int lpdwBaudRate = 0, lpdwSilenceBytes = 0, lpdwSilenceMilliSeconds = 0, lpwModelNumber = 0, lpwNumDevices = 0, hUSBDevice = 0;
            DL171VObj dl171VObj = new DL171VObj();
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

            if (found && status == SiUSBXp.FT_OK)
            {
                //Set Device Setting
                dl171VObj.DL171VData = SetDeviceSetting(hUSBDevice, command);

                // A non-null setting means both writes completed. A non-Pending command skips the
                // write and still gets UpdateCommand, so only a failed Pending write reaches
                // FailCommand.
                if (dl171VObj.DL171VData != null || command.Result != (int)DMSShare.Constants.CommandResult.Pending)
                {
                    islogged = UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }

                // Because a non-null setting is required, a non-Pending command, which gets null
                // from SetDeviceSetting, updates the command row but never the device row.
                if (islogged == true && dl171VObj.DL171VData != null && !string.IsNullOrEmpty(command.Command))
                {
                    // The stored alias is replaced by LoggerName from the deserialized setting.
                    islogged = (UpdateDevice(command.Command, dl171VObj.DL171VData.LoggerName, deviceVO, conn));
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
        /// Block size in bytes, used for the size rounding, the download buffer length and the
        /// setting read. GetDeviceData's paging and its 4096-byte page offsets use literals, so
        /// this must stay 64 for them to agree.
        /// </summary>
        int BlockBuf= 64;

        /// <summary>
        /// Get device setting byte array from loggger data.
        /// </summary>
        /// <param name="hUSBDevice">USB reference in integer.</param>
        /// <returns>Return device setting byte array set. Else null.</returns>
        private byte[] GetDeviceSetting(int hUSBDevice, ref int TotalBlocks, ref int PlusData, ref int totalData)
        {
            int lpdwBytesWritten = 0, lpdwBytesReturned1=0;
           
            byte[] readBufferValue1 = new byte[3];
            byte[] getBufferSize1 = new byte[3];

            //Write the Start Address
            getBufferSize1[0] = 0x00;
            getBufferSize1[1] = 0x10;
            getBufferSize1[2] = 0x01;

            lpdwBytesWritten = 0;

            if (SiUSBXpController.DeviceWrite(hUSBDevice, ref getBufferSize1, 3, ref lpdwBytesWritten) == true)
            {
                // Fixed 250 ms pauses separate the write, the size read and the setting read.
                Thread.Sleep(250);
                if (SiUSBXpController.DeviceRead(hUSBDevice, ref readBufferValue1, 3, ref lpdwBytesReturned1) == true)
                {
                    Thread.Sleep(250);

                    Console.WriteLine(BitConverter.ToString(readBufferValue1));
                    // Bytes 1 and 2 form a little-endian byte count with byte 2 high, the reverse
                    // of the other logger's order. For example 0x2C, 0x01 give 300, so totalData
                    // is 150 two-byte values.
                    int size = ((readBufferValue1[2] << 8) & 0xFF00) | readBufferValue1[1] & 0xFF;
                    Console.WriteLine("Total number of bytes return: " + size.ToString());
                    totalData = size / 2;

                    if (size > 0)
                    {
                        // For example, 300 bytes give Math.Ceiling(300 / 64.0) = 5 blocks and a
                        // last block of 300 % 64 = 44 bytes, while 256 bytes give 4 blocks with a
                        // full last block of 64. A 16-bit count caps this at 1024 blocks.
                        TotalBlocks = (int)Math.Ceiling((double)size / BlockBuf); //Logger dependent allowable read amounts
                        PlusData = size % BlockBuf;

                        if (PlusData == 0)
                        {
                            PlusData = BlockBuf;
                        }
                    }
                    
                    //Read the device setting block
                    readBufferValue1 = new byte[BlockBuf];

                    // Neither this read's result nor its byte count is checked, and the 64-byte
                    // buffer is returned either way.
                    SiUSBXpController.DeviceRead(hUSBDevice, ref readBufferValue1, 64, ref lpdwBytesReturned1);
                }
                else
                {
                    // Null comes back only when the header write or the size read fails.
                    return null;
                }
                return readBufferValue1;
            }            
            return null;
        }

        /// <summary>
        /// Get device data from data packet. 
        /// </summary>
        /// <param name="hUSBDevice">USB reference in integer.</param>
        /// <param name="deviceVO">Device VO table in DAO.</param>
        /// <param name="TotalBlocks">Total blocks fetch from device.</param>
        /// <param name="PlusData">Size of the last block.</param>
        /// <param name="dl111KObj">Data Controller reading from</param>
        /// <returns></returns>
        private byte[] GetDeviceData(int hUSBDevice, DeviceVO deviceVO, int TotalBlocks, int PlusData, DL171VObj dl111KObj)
        {
            int lpdwBytesWritten = 0, lpdwBytesReturned = 0;
            byte[] readBufferValue = new byte[3];
            byte[] getBufferSize = new byte[3];
            // Sized to whole blocks, so the unused tail of the last block is included in the
            // returned data.
            byte[] InputData = new byte[TotalBlocks*BlockBuf];

            // A page holds up to 64 blocks (4096 bytes). With the caller's cap of 1024 blocks
            // there are at most 16 pages, so the byte casts below never wrap.
            int TotalPages = (int)Math.Ceiling((double)TotalBlocks / 64);

            Console.WriteLine("buffer Size : " + TotalBlocks * BlockBuf);
            Console.WriteLine("Total Pages : " + TotalPages);


            for (int page = 0; page < TotalPages; page++)
            {
                Console.WriteLine("Page: " + page);
                readBufferValue[0] = 0x00;

                int TotalBlockCounter = TotalBlocks;

                // With 64 blocks or fewer a single page asks for all of them; otherwise each page
                // asks for 64 and the last page for the rest, so 150 blocks give 64, 64 and 22.
                if (TotalBlocks > 64)
                {
                    if (page == (TotalPages-1))
                    {
                        TotalBlockCounter = TotalBlocks - (page * 64);
                    }
                    else
                    { TotalBlockCounter = 64; }
                }
                
                // The request is 0, the page index and the number of blocks in that page.
                readBufferValue[1] = (byte)page;
                readBufferValue[2] = (byte)TotalBlockCounter;

                Console.WriteLine("No of Blocks : " + TotalBlockCounter);

                lpdwBytesWritten = 0;

                if (SiUSBXpController.DeviceWrite(hUSBDevice, ref readBufferValue, 3, ref lpdwBytesWritten) == true)
                {
                    Thread.Sleep(100);

                    int lpdwBytesReturned_dataLength = TotalBlockCounter * 64;

                    Console.WriteLine("data length : " + lpdwBytesReturned_dataLength);


                    lpdwBytesReturned = 0;
                    // The 3-byte reply header is read and discarded without checking the result.
                    SiUSBXpController.DeviceRead(hUSBDevice, ref getBufferSize, 3, ref lpdwBytesReturned, 0);
                    Thread.Sleep(100);

                    // Each page is read in two halves: 64 blocks are 4096 bytes, read as 2048 and
                    // 2048, and 22 blocks are 1408 bytes, read as 704 and 704.
                    int up48 = lpdwBytesReturned_dataLength / 2;

                    byte[] temp = new byte[lpdwBytesReturned_dataLength];
                    byte[] ary1 = new byte[up48];
                    byte[] ary2 = new byte[lpdwBytesReturned_dataLength - up48];
                    
                    //Transfer the Return size each Page; a failed or short read ends the download with null
                    if (!SiUSBXpController.DeviceRead(hUSBDevice, ref ary1, up48, ref lpdwBytesReturned, 0) || lpdwBytesReturned != up48)
                        return null;
                    Thread.Sleep(100);
                    if (!SiUSBXpController.DeviceRead(hUSBDevice, ref ary2, lpdwBytesReturned_dataLength - up48, ref lpdwBytesReturned, 0) || lpdwBytesReturned != lpdwBytesReturned_dataLength - up48)
                        return null;
                    Thread.Sleep(100);

                    //Transfer to Temp Array 
                    ary1.CopyTo(temp, 0);
                    // The halves are joined and the page is placed at offset 4096 * page. This
                    // fits the buffer because only the last page can hold fewer than 64 blocks.
                    ary2.CopyTo(temp, up48);
                    
                    // Move to COntainer
                    temp.CopyTo(InputData, 4096 * page);
                }
                else {
                    Console.WriteLine("fail");
                    // A failed request ends the download with null even when earlier pages
                    // arrived.
                    return null;
                }
            }
            return InputData;
        }

        /// <summary>
        /// Set device setting into logger.
        /// </summary>
        /// <param name="hUSBDevice">USB reference in integer.</param>
        /// <param name="commandVO">Command need to be process.</param>
        /// <returns>Return the device setting written to the logger if the command is pending. Else null.</returns>
        private DL171VType SetDeviceSetting(int hUSBDevice, CommandVO commandVO)
        {
            StringBuilder deviceName = new StringBuilder(255);
            DL171VObj dl171VObj = new DL171VObj();

            // Only Pending commands are written; any other result returns null without touching
            // the device.
            if (commandVO.Result == (int)DMSShare.Constants.CommandResult.Pending)
            {
                byte[] deviceSetting = null;
                int lpdwBytesWritten = 0, lpdwBytesReturned = 0;
                byte[] InputData = new byte[3];

                dl171VObj.DL171VData = (DL171VType)JsonConvert.DeserializeObject(commandVO.Command, typeof(DL171VType));
                // Only the first 64 bytes of the encoded packet are sent, matching the length in
                // the header.
                deviceSetting = dl171VObj.ToPacketByte();

                InputData[0] = 0x01; //Message Type
                InputData[1] = 0x40; //Message Ctr
                InputData[2] = 0x00; //Header Check;
                lpdwBytesWritten = 0;

                if (SiUSBXpController.DeviceWrite(hUSBDevice, ref InputData, 3, ref lpdwBytesWritten) == true)
                {
                    Thread.Sleep(250);
                    if (lpdwBytesWritten == 3)
                    {
                        int setBufferSize = 64;
                        lpdwBytesWritten = 0;
                        if (SiUSBXpController.DeviceWrite(hUSBDevice, ref deviceSetting, setBufferSize, ref lpdwBytesWritten) == true && lpdwBytesWritten == setBufferSize)
                        {
                            Thread.Sleep(250);
                            byte[] inputdata1 = new byte[1];

                            // The one-byte reply is printed but not tested, so the setting is
                            // returned once both writes report every byte, whatever the logger
                            // answers.
                            SiUSBXpController.DeviceRead(hUSBDevice, ref inputdata1, 1, ref lpdwBytesReturned);
                            Console.WriteLine("Setting Return Status: " + BitConverter.ToString(inputdata1));
                            return dl171VObj.DL171VData;
                        }
                    }
                }
            }

            // Null here covers a non-Pending command and any failed or short write.
            return null;
        }
        #endregion
    }
}

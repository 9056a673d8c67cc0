/*
 * Handles GET and SET commands for DL186 loggers attached through SiUSBXpController. Both paths
 * count the attached devices, open the first one whose product string equals the device row's
 * Device_hardware_id, and always close the handle and reset timeouts at the end. GET reads a
 * settings packet whose header gives the stored byte count. It then downloads the data in pages of
 * up to 64 blocks, converts it with DL186Obj and stores the readings in one transaction. SET sends
 * JSON settings as a 64-byte packet and, on success, updates the device row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using DeviceServer;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using log4net;
using System.Threading;


namespace DMSShare.Device.DataLogger
{



    public class DL186CommandController : CommandController
    {

        private ILog _logger = DeviceServer.Util.LoggerManager.Instance().GetLogger(typeof(DL186CommandController));

        public override void processDeviceCommand(SQLiteConnection conn, CommandVO command)
        {
            // Stop is reset before dispatch, and types other than GET and SET do nothing.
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

        public override bool processDeviceGetCommand(SQLiteConnection conn, CommandVO command)
        {
            _logger.Error(string.Format("Process Device Get Command Started. \r\n{0}", CommandController.LogCommandDetail(command)));

            StringBuilder lpDevInfo = new StringBuilder(255);
            int dwFlags = 0;
            int dwType = 0;
            int dwID = 0;
            int dwLocationID = 0;
            int lpdwNumDevices = 0;
            DL186Obj dl186Obj = new DL186Obj();

            DeviceVO dvo = null;

            DeviceDAO dDao = new DeviceDAO(conn);
            int ret = 0;
            bool retVal = false;

            // The device count comes first, since the loop below opens only an index below it.
            // With no devices attached, found stays false.
            ret = SiUSBXpController.SI_GetNumDevices(ref lpdwNumDevices);
            dvo = dDao.Get(command.Device_id);

            bool found = false;
            for (int i = 0; i < lpdwNumDevices; i++)
            {
                ret = SiUSBXpController.SI_GetProductString(i, lpDevInfo, 0);
                
                // A product string is compared only when its query returned 0. The first match
                // wins, and its SI_Open result in ret decides the check after the loop.
                if (ret == 0 && lpDevInfo.ToString() == dvo.Device_hardware_id)
                {
                    ret = SiUSBXpController.SI_GetNumDevices(ref dwFlags);
                    ret = SiUSBXpController.SI_Open(i, ref dwID);
                    found = true;
                    break;
                }
            }


            if (found && ret == 0)
            {
                int TotalBlocks = 0;
                int PlusData = 0;
                int totalData = 0;
                // GetDeviceSetting fills TotalBlocks, PlusData and totalData from the header and
                // returns the 64-byte settings packet, or null if the request or header read
                // failed.
                byte[] cmd = GetDeviceSetting(dwID, ref TotalBlocks, ref PlusData, ref totalData);
                Thread.Sleep(500);

                // A device with no stored bytes completes the command with "0" and downloads
                // nothing.
                if (TotalBlocks == 0 && cmd != null)
                {
                    retVal = UpdateCommand(command, conn, "0");
                }


                if (cmd != null && TotalBlocks > 0)
                {

                    // The settings packet is parsed first, so DL186Data is set before
                    // GetDeviceData and GetDevice_readingVOs use dl186Obj.
                    DL186Struct s = dl186Obj.GetStructFromData(cmd);
                    dl186Obj.DL186Data = new DL186Type(s);

                    _logger.Error(string.Format("Start getting data"));
                    byte[] devData = GetDeviceData(dwID, dvo, TotalBlocks, PlusData, dl186Obj);
                    _logger.Error(string.Format("Finish getting data"));

                    if (devData != null)
                    {
                        // totalData, half of the header's byte count, tells the conversion how
                        // many values to take from the raw buffer.
                        List<Device_readingVO> dV = dl186Obj.GetDevice_readingVOs(devData, dvo, totalData);

                        _logger.Error(string.Format("Total Data Received: {0}", totalData));
                        
                        if (dV != null && dV.Count > 0)
                        {
                            Device_readingDAO dDregDao = new Device_readingDAO(conn);

                            bool insertDataFlag = true;
                            string returnVal = dV.Count.ToString();
                            // Only the first reading's timestamp is checked. If it already exists
                            // and the deleteExisting setting is exactly "N", nothing is inserted
                            // and the command gets "-1" instead of the count.
                            if (dDregDao.RecordExist(dvo.Device_id, dV[0].Record_time))
                            {
                                SettingDAO sDao = new SettingDAO(conn);
                                SettingVO sVo = sDao.Get("deleteExisting");

                                if (sVo != null && sVo.Setting_value == "N")
                                {
                                    insertDataFlag = false;
                                    returnVal = "-1";
                                }
                            }


                            if (insertDataFlag)
                            {
                                _logger.Error(string.Format("Insert record.."));
                                SQLiteTransaction tSQL = null;
                                // All rows are created inside one transaction and committed
                                // together.
                                tSQL = conn.BeginTransaction();
                                foreach (Device_readingVO drVO in dV)
                                {
                                    dDregDao.Create(drVO);
                                }
                                tSQL.Commit();
                                _logger.Error(string.Format("Finish insert record.."));
                            }
                            // A successful UpdateCommand sets the return value. An empty
                            // conversion result only logs and leaves retVal false.
                            retVal = UpdateCommand(command, conn, returnVal);

                            if (retVal)
                            {
                                _logger.Info(string.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}", dV.Count, CommandController.LogCommandDetail(command), LogDeviceDetail(dvo)));
                            }
                            else
                            {
                                _logger.Error(string.Format("Process Device Get Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}", lpdwNumDevices, LogDeviceDetail(dvo)));
                            }


                        }
                        else
                        {
                            _logger.Info(string.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}", 0, CommandController.LogCommandDetail(command), LogDeviceDetail(dvo)));
                        }
                    }
                    else
                    {
                        _logger.Error(string.Format("Process Device Get Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}", lpdwNumDevices, LogDeviceDetail(dvo)));
                    }
                }
                else
                {
                    _logger.Error(string.Format("Process Device Get Command failed. {0}", CommandController.LogCommandDetail(command)));
                }


            }
            else
            {
                // Reached when no matching device was found or SI_Open returned non-zero.
                _logger.Error(string.Format("Process Device Get Command failed. Device connection failed while getting DataPacket. <Total number of Device Connected : \r\n{0}>\r\n{1}", lpdwNumDevices, LogDeviceDetail(dvo)));
            }

            // close ......
            ret = SiUSBXpController.SI_Close(dwID);
            // The close and timeout reset run on every path, including when no device was opened
            // and dwID is still 0.
            ret = SiUSBXpController.SI_SetTimeouts(dwType, dwLocationID);
            Thread.Sleep(500);
            return retVal;


        }

        /// <summary>
        /// It uses the same device lookup as GET. It always returns true, so the outcome shows only
        /// in the command and device rows and the log.
        /// </summary>
        public override bool processDeviceSetCommand(SQLiteConnection conn, CommandVO command)
        {
            _logger.Error(string.Format("Process Device Set Command Started. \r\n{0}", CommandController.LogCommandDetail(command)));

            StringBuilder lpDevInfo = new StringBuilder(255);
            int dwFlags = 0;
            int dwType = 0;
            int dwID = 0;
            int dwLocationID = 0;
            int lpdwNumDevices = 0;
            DL186Obj dl186Obj = new DL186Obj();
            DMSShare.Data.VO.DeviceVO dvo = null;

            DeviceDAO dDao = new DeviceDAO(conn);
            int ret = 0;
            bool retVal = false;

            ret = SiUSBXpController.SI_GetNumDevices(ref lpdwNumDevices);
            dvo = dDao.Get(command.Device_id);

            bool found = false;
            for (int i = 0; i < lpdwNumDevices; i++)
            {
                ret = SiUSBXpController.SI_GetProductString(i, lpDevInfo, 0);

                if (ret == 0 && lpDevInfo.ToString() == dvo.Device_hardware_id)
                {                    
                    ret = SiUSBXpController.SI_GetNumDevices(ref dwFlags);
                    ret = SiUSBXpController.SI_Open(i, ref dwID);
                    found = true;
                    break;
                }
            }


            if (found && ret == 0)
            {
                dl186Obj.DL186Data = SetDeviceSetting(dwID, command);
                // When Result is non-zero, SetDeviceSetting sends nothing and returns null, yet
                // the command is still passed to UpdateCommand. Only a zero Result with a failed
                // send reaches FailCommand.
                if (dl186Obj.DL186Data != null || command.Result != 0)
                {
                    retVal = UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }

                // The device row is updated only when the command update succeeded, settings were
                // sent and Command is non-empty. It uses the logger name from the settings just sent.
                if (retVal && dl186Obj.DL186Data != null && !string.IsNullOrEmpty(command.Command))
                {
                    retVal = UpdateDevice(command.Command, dl186Obj.DL186Data.LoggerName, dvo, conn);
                    if (retVal)
                    {
                        _logger.Info(string.Format("Process Device Set Command successed with Device Update successed. \r\n{0}\r\n{1}",
                                                        CommandController.LogCommandDetail(command), LogDeviceDetail(dvo)));
                    }
                    else
                    {
                        _logger.Error(string.Format("Process Device Set Command successed with Device Update failed. \r\n{0}\r\n{1}",
                                                        CommandController.LogCommandDetail(command), LogDeviceDetail(dvo)));
                    }
                }
                else
                {
                    _logger.Error(string.Format("Process Device Set Command failed. \r\n{0}\r\n{1}", 
                                                        CommandController.LogCommandDetail(command), LogDeviceDetail(dvo)));
                }
            }
            else
            {
                _logger.Error(string.Format("Process Device Set Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}", lpdwNumDevices, LogDeviceDetail(dvo)));
            }

            // close 
            ret = SiUSBXpController.SI_Close(dwID);
            ret = SiUSBXpController.SI_SetTimeouts(dwType, dwLocationID);
            return true;
        }


        /// <summary>
        /// Bytes per block, and the size of every settings packet and data block read here.
        /// </summary>
        private int BlockBuf = 64;

      
        /// <summary>
        /// Sends the 3-byte request {0x00, 16, 1} and reads a 3-byte header holding the stored byte
        /// count. It then reads and returns the 64-byte settings packet. Returns null when the
        /// request write or the header read fails.
        /// </summary>
        private byte[] GetDeviceSetting(int hUSBDevice, ref int TotalBlocks, ref int PlusData, ref int totalData)
        {
            int lpdwBytesTransferred = 0;
            int dwBytesRead = 0;
            byte[] bData = new byte[3];
                        
            byte[] bWriteData = new byte[3];
            bWriteData[0] = 0x00;
            bWriteData[1] = 16;
            bWriteData[2] = 1;


            lpdwBytesTransferred = 0;
            if (SiUSBXpController.DeviceWrite(hUSBDevice, ref bWriteData, 3, ref lpdwBytesTransferred) == true)
            {
                System.Threading.Thread.Sleep(250);

                if (SiUSBXpController.DeviceRead(hUSBDevice, ref bData, 3, ref dwBytesRead))
                {
                    System.Threading.Thread.Sleep(250);

                    Console.WriteLine(BitConverter.ToString(bData));

                    // The header is taken as a little-endian 16-bit count from bytes 1 and 2. For
                    // example, 00-82-00 gives 130 bytes, so totalData is 65, TotalBlocks is
                    // ceil(130/64) = 3 and PlusData is 130 % 64 = 2.
                    int byteVal = ((bData[2] << 8) & 0xFF00) | (bData[1] & 0xFF) ;

                    Console.WriteLine("Total number of bytes return: " + byteVal);

                    totalData  = byteVal / 2;
                    if (byteVal > 0)
                    {
                        TotalBlocks = (int)Math.Ceiling((double)byteVal / (double)BlockBuf);
                        // A count that is an exact multiple of 64 gives PlusData 64, not 0. For
                        // example, 512 bytes gives 8 blocks with PlusData 64. A count of 0 leaves
                        // TotalBlocks and PlusData unchanged.
                        PlusData = byteVal % BlockBuf;

                        if (PlusData == 0)
                        {
                            PlusData = BlockBuf;

                        }
                    }

                    // The settings packet follows the header as one 64-byte read, and it is
                    // returned as read.
                    bData = new byte[64];
                    SiUSBXpController.DeviceRead(hUSBDevice, ref bData, 64, ref dwBytesRead);


                }
                else
                {
                    return null;
                }
                return bData;
            }

            return null;
        }


        /// <summary>
        /// Each page request is {0, page index, block count}, with at most 64 blocks per page. A
        /// write failure or a short data read returns null, and the result buffer holds TotalBlocks
        /// * 64 bytes.
        /// </summary>
        private byte[] GetDeviceData(int hUSBDevice, DeviceVO deviceVO, int TotalBlocks, int PlusData, DL186Obj dl111KObj)
        {
            int lpdwBytesTransferred = 0;
            int dwBytesRead = 0;
            byte[] bData = new byte[3];

            byte[] bWriteData = new byte[3];

            byte[] deviceData = new byte[TotalBlocks * BlockBuf];

            // For example, 130 blocks gives 3 pages requesting 64, 64 and 2 blocks. 40 blocks
            // gives one page of 40.
            int TotalPage = (int)Math.Ceiling((double)TotalBlocks / 64);


            Console.WriteLine("buffer Size : " + (TotalBlocks * BlockBuf));
            Console.WriteLine("Total Pages : " + TotalPage);

            for (int p = 0; p < TotalPage; p++)
            {
                Console.WriteLine("Page: " + p);
                bWriteData[0] = 0x00;

                int actBlocks = TotalBlocks;
                if (TotalBlocks > 64)
                {
                    actBlocks = (p == TotalPage - 1) ? TotalBlocks - (p * 64) : 64;
                }
                bWriteData[1] = (byte)(p);
                bWriteData[2] = (byte)actBlocks;

                Console.WriteLine("No of Blocks : " + actBlocks);
                lpdwBytesTransferred = 0;

                if (SiUSBXpController.DeviceWrite(hUSBDevice, ref bWriteData, 3, ref lpdwBytesTransferred) == true)
                {
                    System.Threading.Thread.Sleep(250);


                    int dataLen = (actBlocks * 64);
                    Console.WriteLine("data length : " + dataLen);

                    dwBytesRead = 0;

                    // A 3-byte header is read before each page's data and discarded.
                    SiUSBXpController.DeviceRead(hUSBDevice, ref bData, 3, ref dwBytesRead, 0);


                    byte[] devData = new byte[dataLen];
                    Thread.Sleep(250);
                    // A failed or short read ends the download with null.
                    if (!SiUSBXpController.DeviceRead(hUSBDevice, ref devData, dataLen, ref dwBytesRead, 0) || dwBytesRead != dataLen)
                    {
                        return null;
                    }


                    // Page p starts at p * 4096 bytes.
                    devData.CopyTo(deviceData, 4096 * p);

                }
                else
                {
                    Console.WriteLine("fail");
                    return null;
                }



            }

            return deviceData;
        }


        /// <summary>
        /// Acts only when commandVO.Result is 0 and returns null otherwise. It deserializes the
        /// settings JSON, then sends the header {1, 64, 0} followed by the 64-byte packet. The
        /// 1-byte status reply is only printed. The deserialized settings are returned only when
        /// both writes were complete, and null otherwise.
        /// </summary>
        private DL186Type SetDeviceSetting(int hUSBDevice, CommandVO commandVO)
        {

            StringBuilder lpDevInfo = new StringBuilder(255);

            DL186Obj dl186Obj = new DL186Obj();


            if (commandVO.Result == 0)
            {
                byte[] bData = null;
                int lpdwBytesTransferred = 0;
                int dwBytesRead = 0;
                byte[] bWriteData = new byte[3];


                // Command holds the settings as JSON. It is deserialized into DL186Type and
                // converted to the outgoing packet by ToPacketByte.
                dl186Obj.DL186Data = (DL186Type)Newtonsoft.Json.JsonConvert.DeserializeObject(commandVO.Command, typeof(DL186Type));

                

                bData = dl186Obj.ToPacketByte();

                bWriteData[0] = 1; 
                bWriteData[1] = 64;
                bWriteData[2] = 0;
                lpdwBytesTransferred = 0;

                if (SiUSBXpController.DeviceWrite(hUSBDevice, ref bWriteData, 3, ref lpdwBytesTransferred) == true)
                {
                    System.Threading.Thread.Sleep(250);
                    // The packet goes out only when DeviceWrite succeeded and all 3 header bytes
                    // were sent. A short header write falls through to null.
                    if (lpdwBytesTransferred == 3)
                    {
                        int data_length = 64;
                        lpdwBytesTransferred = 0;

                        if (SiUSBXpController.DeviceWrite(hUSBDevice, ref bData, data_length, ref lpdwBytesTransferred) == true && lpdwBytesTransferred == data_length)
                        {
                            System.Threading.Thread.Sleep(250);
                            byte[] TempBuffer = new byte[1];
                            SiUSBXpController.DeviceRead(hUSBDevice, ref TempBuffer, 1, ref dwBytesRead);
                            Console.WriteLine("Setting Return Status: " + BitConverter.ToString(TempBuffer));
                            return dl186Obj.DL186Data;
                        }


                    }


                }

            }
            return null;

        }
    }
}

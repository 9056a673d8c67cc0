/*
 * Reads logged data from a data logger and writes settings to it over USB through
 * SiUSBXpController, driven by queued commands. processDeviceCommand dispatches GET or SET. Both
 * paths enumerate attached devices and open the one whose serial number equals the device's stored
 * hardware id. They run the exchange, then close the handle and reset the timeouts. A GET asks for
 * a header giving the data length, pulls the data in pages of up to 64 blocks of 64 bytes, turns
 * it into reading records and inserts them in one transaction. A SET sends a settings packet built
 * from the command's JSON and updates the command and device records.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using DeviceServer;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using Newtonsoft.Json;
using log4net;
using System.Threading;
using DMSShare.Util;


namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// Each command runs synchronously on the caller's thread, with fixed sleeps between writes and
    /// reads. The USB handle is local to each call, so no device state is kept between commands.
    /// </summary>
    public class DL171ACommandController : CommandController
    {
        private ILog _logger = DeviceServer.Util.LoggerManager.Instance().GetLogger(typeof(DL171ACommandController));
        /// <summary>
        /// Size in bytes of one device data block. It turns the byte length reported in the header
        /// into a block count and a remainder.
        /// </summary>
        private int BlockBuf = 64;

        public DL171ACommandController()
            : base()
        {

        }

        public override void processDeviceCommand(SQLiteConnection conn, CommandVO command)
        {
            // Clears the inherited stop flag before each command. Command types other than GET and
            // SET are ignored.
            Stop = false;
            if (command.Command_type == "GET")
            {
                processDeviceGetCommand(conn, command);
                return;
            }
            if (command.Command_type == "SET")
            {
                processDeviceSetCommand(conn, command);
                return;
            }
        }

        public override bool processDeviceGetCommand(SQLiteConnection conn, CommandVO command)
        {
            _logger.Error(String.Format("Process Device Get Command Started. \r\n{0}",
                CommandController.LogCommandDetail(command)));

            StringBuilder sbSerialNumber = new StringBuilder(255);
            Int32 hUSBDevice = 0;
            int dwNumDevices = 0;
            int status = 0; // SI_SUCCESS
            int lpdwPID = 0;
            DL171AObj dl171AObj = new DL171AObj();
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            Boolean bResult = false;

            // lpdwPID receives the number of attached devices and bounds the search loop. When it
            // is zero the loop does not run, and the device is reported as not connected.
            status = SiUSBXpController.SI_GetNumDevices(ref lpdwPID);

            DeviceVO deviceVO = deviceDAO.Get(command.Device_id);

            bool found = false;
            // Only the first device whose serial number matches Device_hardware_id is opened.
            // After a match, status holds the SI_Open result.
            for (int iIndex = 0; iIndex <= lpdwPID - 1; iIndex++)
            {
                status = SiUSBXpController.SI_GetProductString(iIndex, sbSerialNumber, SiUSBXpController.SI_RETURN_SERIAL_NUMBER);       // get product serial number
                if (status == SiUSBXpController.SI_SUCCESS && sbSerialNumber.ToString() == deviceVO.Device_hardware_id)
                {
                    // Open Device
                    status = SiUSBXpController.SI_GetNumDevices(ref dwNumDevices);
                    status = SiUSBXpController.SI_Open(iIndex, ref hUSBDevice);
                    found = true;
                    break;
                }
            }

            // found is checked as well because, without a match, status still holds the last
            // serial-number query result, which may be success.
            if (found && status == SiUSBXpController.SI_SUCCESS)
            {
                int TotalBlocks = 0, PlusData = 0, totalData = 0;
                GeneralHelper.LogInfo("Start Get Setting");
                // When the header reports no data, TotalBlocks stays 0 but a non-null settings
                // block is still returned. That case records the command with "0" rows.
                byte[] bResponseHeader = GetDeviceSetting(hUSBDevice, ref TotalBlocks, ref PlusData, ref totalData);
                GeneralHelper.LogInfo("Finish Get Setting");

                Thread.Sleep(500);
                if (TotalBlocks == 0 && bResponseHeader != null)
                {
                    bResult = UpdateCommand(command, conn, "0");
                }
                if (bResponseHeader != null && TotalBlocks > 0)
                {
                    // The 64-byte settings block is parsed first, so the reading conversion below
                    // has the device's configuration.
                    DL171AStruct dl171APara = dl171AObj.GetStructFromData(bResponseHeader);
                    dl171AObj.DL171AData = new DL171AType(dl171APara);
                    _logger.Error(string.Format("Start getting data"));
                    byte[] bResponse = GetDeviceData(hUSBDevice, deviceVO, TotalBlocks, PlusData, dl171AObj);
                    _logger.Error(string.Format("Finish getting data"));

                    if (bResponse != null)
                    {
                        // totalData is half the byte count from the header, rounded down.
                        List<Device_readingVO> readings = dl171AObj.GetDevice_readingVOs(bResponse, deviceVO, totalData);

                        _logger.Error(string.Format("Total Data Received: {0}", totalData));
                        if (readings != null && readings.Count > 0)
                        {
                            Device_readingDAO readingDAO = new Device_readingDAO(conn);

                            Boolean insertData = true;
                            String totalAffectedRow = readings.Count.ToString();

                            // Only the first reading's timestamp is checked for an existing
                            // record. If one exists and the deleteExisting setting is exactly "N",
                            // nothing is inserted and "-1" is recorded as the row count. A missing
                            // setting or any other value lets the insert go ahead.
                            if (readingDAO.RecordExist(deviceVO.Device_id, readings[0].Record_time))
                            {
                                var settingDAO = new SettingDAO(conn);
                                var settingVO = settingDAO.Get("deleteExisting");
                                if (settingVO != null && settingVO.Setting_value == "N")
                                {
                                    insertData = false;
                                    totalAffectedRow = "-1";
                                }
                            }

                            if (insertData)
                            {
                                _logger.Error(string.Format("Insert record.."));
                                SQLiteTransaction transaction = null;
                                // All readings go through one transaction, so the batch is
                                // committed together. An exception from Create leaves the commit
                                // unreached.
                                transaction = conn.BeginTransaction();
                                foreach (Device_readingVO readingVO in readings)
                                {
                                    readingDAO.Create(readingVO);
                                }
                                transaction.Commit();
                                _logger.Error(string.Format("Finish insert record.."));
                            }


                            // totalAffectedRow is the number of readings inserted, or "-1" when
                            // the insert was skipped.
                            bResult = UpdateCommand(command, conn, totalAffectedRow);

                            if (bResult)
                            {
                                _logger.Info(String.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}",
                                    readings.Count,
                                    CommandController.LogCommandDetail(command),
                                    CommandController.LogDeviceDetail(deviceVO)));
                            }
                            else
                            {
                                _logger.Error(String.Format("Process Device Get Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}",
                                lpdwPID,
                                CommandController.LogDeviceDetail(deviceVO)));
                            }
                        }
                        else
                        {
                            _logger.Info(String.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}",
                                0,
                                CommandController.LogCommandDetail(command),
                                CommandController.LogDeviceDetail(deviceVO)));
                        }
                    }
                    else
                    {
                        _logger.Error(String.Format("Process Device Get Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}",
                            lpdwPID,
                            CommandController.LogDeviceDetail(deviceVO)));
                    }
                }
                else
                {
                    _logger.Error(String.Format("Process Device Get Command failed. {0}",
                        CommandController.LogCommandDetail(command)));
                }
            }
            else
            {
                _logger.Error(String.Format("Process Device Get Command failed. Device connection failed while getting DataPacket. <Total number of Device Connected : \r\n{0}>\r\n{1}",
                    lpdwPID,
                    CommandController.LogDeviceDetail(deviceVO)));
            }
            // First close the device
            status = SiUSBXpController.SI_Close(hUSBDevice);
            // Last reset the timeouts for the application since its now complete
            status = SiUSBXpController.SI_SetTimeouts(0, 0);
            Thread.Sleep(500);
            return bResult;
        }

        /// <summary>
        /// Returns true whatever the outcome. Success or failure shows only in the logs and in
        /// whether UpdateCommand or FailCommand was called.
        /// </summary>
        public override bool processDeviceSetCommand(SQLiteConnection conn, CommandVO command)
        {
            _logger.Error(String.Format("Process Device Set Command Started. \r\n{0}",
                CommandController.LogCommandDetail(command)));

            StringBuilder sbSerialNumber = new StringBuilder(255);
            Int32 hUSBDevice = 0;
            int dwNumDevices = 0;
            int status = 0; // SI_SUCCESS
            int lpdwPID = 0;
            DL171AObj dl171AObj = new DL171AObj();
            DMSShare.Data.VO.DeviceVO deviceVO = null;
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            Boolean bResult = false;

            status = SiUSBXpController.SI_GetNumDevices(ref lpdwPID);

            deviceVO = deviceDAO.Get(command.Device_id);

            bool found = false;
            for (int iIndex = 0; iIndex <= lpdwPID - 1; iIndex++)
            {
                status = SiUSBXpController.SI_GetProductString(iIndex, sbSerialNumber, SiUSBXpController.SI_RETURN_SERIAL_NUMBER);       // get product serial number
                if (status == SiUSBXpController.SI_SUCCESS && sbSerialNumber.ToString() == deviceVO.Device_hardware_id)
                {
                    // Open Device
                    status = SiUSBXpController.SI_GetNumDevices(ref dwNumDevices);
                    status = SiUSBXpController.SI_Open(iIndex, ref hUSBDevice);
                    found = true;
                    break;
                }
            }

            if (found && status == SiUSBXpController.SI_SUCCESS)
            {
                // SetDeviceSetting returns null without touching the device when command.Result is
                // non-zero. It also returns null when either write fails or is short.
                dl171AObj.DL171AData = SetDeviceSetting(hUSBDevice, command);
                // A non-zero Result goes to UpdateCommand even though nothing was sent. Only a
                // zero Result whose send failed reaches FailCommand.
                if (dl171AObj.DL171AData != null || command.Result != 0)
                {
                    bResult = UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                // The device record is updated only when the command update succeeded, settings
                // were sent and the command text is non-empty.
                if (bResult && dl171AObj.DL171AData != null && !string.IsNullOrEmpty(command.Command))
                {
                    // The device record receives the command's JSON text and the logger name
                    // parsed from it.
                    bResult = UpdateDevice(command.Command, dl171AObj.DL171AData.LoggerName, deviceVO, conn);
                    if (bResult)
                    {
                        _logger.Info(String.Format("Process Device Set Command successed with Device Update successed. \r\n{0}\r\n{1}",
                            CommandController.LogCommandDetail(command),
                            CommandController.LogDeviceDetail(deviceVO)));
                    }
                    else
                    {
                        _logger.Error(String.Format("Process Device Set Command successed with Device Update failed. \r\n{0}\r\n{1}",
                            CommandController.LogCommandDetail(command),
                            CommandController.LogDeviceDetail(deviceVO)));
                    }
                }
                else
                {
                    // Reached when the command update failed, when no settings were sent
                    // (including the non-zero Result case), or when the command text is empty.
                    _logger.Error(String.Format("Process Device Set Command failed. \r\n{0}\r\n{1}",
                        CommandController.LogCommandDetail(command),
                        CommandController.LogDeviceDetail(deviceVO)));
                }
            }
            else
            {
                _logger.Error(String.Format("Process Device Set Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}",
                    lpdwPID,
                    CommandController.LogDeviceDetail(deviceVO)));
            }

            status = SiUSBXpController.SI_Close(hUSBDevice);
            status = SiUSBXpController.SI_SetTimeouts(0, 0);
            return true;
        }

        /// <summary>
        /// Sends a 3-byte request and reads a 3-byte reply whose bytes 1 and 2 are the
        /// little-endian data length. It then reads and returns a 64-byte settings block. Returns
        /// null when the request write or the reply read fails. The result of the final 64-byte
        /// read is not checked.
        /// </summary>
        private byte[] GetDeviceSetting(int hUSBDevice, ref int TotalBlocks, ref int PlusData, ref int totalData)
        {
            int BytesReturned = 0;
            int BytesAvailable = 0;

            byte[] Response = new byte[3];
            byte[] Request = new byte[3];
            Request[0] = 0;
            Request[1] = 16;
            Request[2] = 1;
            BytesReturned = 0;
            if (SiUSBXpController.DeviceWrite(hUSBDevice, ref Request, 3, ref BytesReturned))
            {
                Thread.Sleep(250);

                if (SiUSBXpController.DeviceRead(hUSBDevice, ref Response, 3, ref BytesAvailable))
                {
                    Thread.Sleep(250);
                    Console.WriteLine(BitConverter.ToString(Response));
                    // Example: Response[1] = 0x4A and Response[2] = 0x01 give 0x014A = 330 bytes.
                    // That yields totalData = 165, TotalBlocks = ceil(330/64) = 6 and PlusData =
                    // 330 % 64 = 10.
                    int setting_length = ((Response[2] << 8) & 0x0FF00) | (Response[1] & 0x0FF);
                    Console.WriteLine("Total number of bytes return: " + setting_length.ToString());

                    totalData = setting_length / 2;

                    if (setting_length > 0)
                    {
                        TotalBlocks = (int) Math.Ceiling((double)setting_length / (double)BlockBuf);
                        PlusData = setting_length % BlockBuf;

                        // A length that divides evenly, such as 320, leaves remainder 0, so the
                        // last block counts as full and PlusData becomes 64.
                        if (PlusData == 0)
                        {
                            PlusData = BlockBuf;
                        }
                    }

                    // A new 64-byte buffer replaces the 3-byte reply, so the returned array is the
                    // settings block, not the header.
                    Response = new byte[64];
                    SiUSBXpController.DeviceRead(hUSBDevice, ref Response, 64, ref BytesAvailable);
                }
                else
                {
                    // Null when the header read fails.
                    return null;
                }
                return Response;
            }
            return null;
        }

        /// <summary>
        /// Downloads TotalBlocks blocks of 64 bytes into one buffer, requesting them page by page.
        /// A page covers up to 64 blocks, so one request moves at most 4096 bytes. Returns null if
        /// any request write fails or any page read fails or comes back short, so a partial buffer
        /// is never returned.
        /// </summary>
        private byte[] GetDeviceData(int hUSBDevice, DMSShare.Data.VO.DeviceVO deviceVO, int TotalBlocks, int PlusData, DL171AObj dl111KObj)
        {
            int BytesReturned = 0;
            int BytesAvailable = 0;

            byte[] Response = new byte[3];
            byte[] Request = new byte[3];

            byte[] alldata = new byte[TotalBlocks * BlockBuf];
            // Example: TotalBlocks = 150 gives 3 pages of 64, 64 and 22 blocks. When TotalBlocks
            // is 64 or less, a single page asks for all of them.
            int page = (int)Math.Ceiling(TotalBlocks / 64.0);

            Console.WriteLine("buffer Size : " + TotalBlocks * BlockBuf);
            Console.WriteLine("Total Pages : " + page);

            for (int p = 0; p < page; p++)
            {
                Console.WriteLine("Page: " + p);

                Request[0] = 0; // Get data
                int blocks = TotalBlocks;

                if (TotalBlocks > 64)
                {
                    blocks = p == page - 1 ? TotalBlocks - (p * 64) : 64;
                }

                // Both request fields are single bytes, so the request can address page indexes 0
                // to 255.
                Request[1] = (byte)p; // index pointing to page number
                Request[2] = (byte)blocks;// number of blocks, at most 64

                Console.WriteLine("No of Blocks : " + blocks);


                BytesReturned = 0;
                if (SiUSBXpController.DeviceWrite(hUSBDevice, ref Request, 3, ref BytesReturned))
                {

                    Thread.Sleep(250);

                    int desired_bytes = blocks * 64;

                    Console.WriteLine("data length : " + desired_bytes);

                    BytesAvailable = 0;
                    // The 3-byte reply to the request is read and discarded before the page data.
                    // Its result is not checked.
                    SiUSBXpController.DeviceRead(hUSBDevice, ref Response, 3, ref BytesAvailable, 0);
                    Thread.Sleep(250);
                    byte[] data2 = new byte[desired_bytes];
                    // A failed or short read ends the download with null.
                    if (!SiUSBXpController.DeviceRead(hUSBDevice, ref data2, desired_bytes, ref BytesAvailable, 0) || BytesAvailable != desired_bytes)
                        return null;

                    // Every page before the last is 64 × 64 = 4096 bytes, so page p starts at
                    // offset 4096 × p. For 150 blocks, the last 1408 bytes go at offset 8192 and
                    // fill the 9600-byte buffer exactly.
                    data2.CopyTo(alldata, 4096 * p);
                }
                else
                {
                    Console.WriteLine("fail");
                    return null;
                }

            }
            return alldata;
        }

        /// <summary>
        /// Works only for a command whose Result is 0. It parses the JSON in Command into settings,
        /// packs them, sends a 3-byte header and then the 64-byte packet, and reads one status byte
        /// that is only printed. Returns the parsed settings when both writes complete in full,
        /// otherwise null.
        /// </summary>
        private DL171AType SetDeviceSetting(int hUSBDevice, CommandVO commandVO)
        {
            StringBuilder sbSerialNumber = new StringBuilder(255);
            DL171AObj dl171AObj = new DL171AObj();

            if (commandVO.Result == 0)
            {
                byte[] data = null;
                Int32 dwBytesRead = 0, dwBytesWritten = 0;
                byte[] Request = new byte[3];
                dl171AObj.DL171AData = (DL171AType)JsonConvert.DeserializeObject(commandVO.Command, typeof(DL171AType));
                data = dl171AObj.ToPacketByte();

                Request[0] = 1;
                Request[1] = 64;
                Request[2] = 0;

                dwBytesWritten = 0;
                if (SiUSBXpController.DeviceWrite(hUSBDevice, ref Request, 3, ref dwBytesWritten))
                {
                    Thread.Sleep(250);
                    if (dwBytesWritten == 3)
                    {
                        int dataSize = 64;
                        dwBytesWritten = 0;

                        // The packet write must report exactly 64 bytes, the fixed length sent
                        // from the array built by ToPacketByte.
                        if (SiUSBXpController.DeviceWrite(hUSBDevice, ref data, dataSize, ref dwBytesWritten) && dwBytesWritten == dataSize)
                        {
                            Thread.Sleep(250);

                            byte[] Response = new byte[1];
                            SiUSBXpController.DeviceRead(hUSBDevice, ref Response, 1, ref dwBytesRead);
                            Console.WriteLine("Setting Return Status: " + BitConverter.ToString(Response));
                            return dl171AObj.DL171AData;
                        }
                    }
                }
            }
            return null;
        }
    }
}

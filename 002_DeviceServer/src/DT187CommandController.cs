/*
 * Runs GET and SET commands against a DT187 logger reached through the SiUSBXp driver, with
 * processDeviceCommand choosing the path by command type. Both paths scan the attached devices for
 * the one whose product string equals the stored hardware id, open it, and at the end close it and
 * reset the timeouts. GET reads a 69-byte settings block with GetDeviceSetting and derives page
 * and request counts from it. It then pulls the log with GetDeviceData, turns each 8-byte record
 * into a reading row and inserts all rows in one transaction. SET writes the settings from the
 * command JSON with SetDeviceSetting and then updates the stored device.
 */
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DT187;
using DT178;
using DeviceServer.Util;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;
using System.Threading;

namespace DeviceServer
{
    public class DT187CommandController : CommandController
    {
        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(DT187CommandController));
        /// <summary>
        /// Size in bytes of one logger page. GET divides the data length by it to get the page
        /// count, and GetDeviceData sizes its buffer and each read with it, so a 15-page request
        /// moves 15 × 264 = 3960 bytes.
        /// </summary>
        int BlockBuf = 264;

        public DT187CommandController()
        {
        }

        /// <summary>
        /// Stop is cleared before each command. Only GET and SET are handled; any other type
        /// returns without touching the command record.
        /// </summary>
        public override void processDeviceCommand(SQLiteConnection conn, CommandVO command)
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
        /// Every return gives true. The outcome goes to UpdateCommand as status "1", or as "-1" for
        /// a failed driver step, a failed read, a skipped duplicate or a caught exception.
        /// </summary>
        public override bool processDeviceGetCommand(SQLiteConnection conn, CommandVO command)
        {
            _logger.Error(string.Format("Process Device Get Command Started. \r\n{0}",
                      LogCommandDetail(command)));
            int dwDriverVersion = 0, readTimeout = 0, writeTimeout = 0;
            int hUSBDevice = 0;
            int numDevs = 0;
            StringBuilder sbGetProductString = new StringBuilder(255);
            int ret;
            String status = "1";
            Device_readingDAO dao = new Device_readingDAO(conn);
            DT187Obj dt187Obj = new DT187Obj();
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            DeviceVO device = deviceDAO.Get(command.Device_id);

            // ret keeps the result of the last driver call, so the check below also requires that
            // a product string matched.
            bool matched = false;
            ret = SiUSBXpController.SI_GetNumDevices(ref numDevs);

            // With no devices attached numDevs is 0, so the loop does not run, matched stays false
            // and the status ends as "-1". The first device whose product string equals the stored
            // hardware id is the one used.
            for (int index = 0; index <= numDevs - 1; index++)
            {
                // Get the device's serial number
                ret = SiUSBXpController.SI_GetProductString(index, sbGetProductString, 0);

                if ((ret == 0) && (sbGetProductString.ToString() == device.Device_hardware_id))
                {
                    // Check if DLL Supports GetNumDevices()
                    ret = SiUSBXpController.SI_GetNumDevices(ref dwDriverVersion);

                    // Open device
                    ret = SiUSBXpController.SI_Open(index, ref hUSBDevice);
                    // Pending data in both buffers is discarded before the settings request. After
                    // the loop ret holds this flush result, since the SI_SetTimeouts result is not
                    // stored.
                    ret = SiUSBXpController.SI_FlushBuffers(hUSBDevice, 1, 1);
                    SiUSBXpController.SI_SetTimeouts(3000, 3000);
                    matched = true;
                    break;
                }
            }
            // An exception from here to the end of the data handling is logged and sets status
            // "-1". Examples are an out-of-range date in the settings block or a failed insert.
            // The device is still closed and the command still updated below.
            try
            {
            if (matched && ret == 0)
            {
                int TotalBlocks = 0;
                int PlusData = 0;
                byte[] deviceData = GetDeviceSetting(hUSBDevice, ref TotalBlocks,
                                            ref PlusData);
                if (deviceData == null)
                {
                    status = "-1";
                }
                else
                {
                    // Bytes 1 to 4 of the settings block hold the stored data length in bytes;
                    // BitConverter reads them in the machine's byte order.
                    byte[] nowUse = new byte[4];
                    for (int i = 0; i < 4; i++)
                    {
                        nowUse[i] = deviceData[i + 1];
                    }

                    int TotalData = BitConverter.ToInt32(nowUse, 0);
                    // Example: 10000 bytes of data give ceil(10000 / 264) = 38 pages, and the
                    // request count below is ceil(38 / 15) = 3 requests of at most 15 pages.
                    var TotalPages = Convert.ToInt32(Math.Ceiling(TotalData / (double)BlockBuf));

                    TotalBlocks = Convert.ToInt32(Math.Ceiling((double)(TotalPages / (double)15)));

                    DT187Type dt187Type = new DT187Type();
                    // Fields start at byte 9, and bytes 5 to 8 are not read. Four-byte values sit
                    // at 9, 13, 17, 21, 25 and 29, then single bytes for month to second sit at 33
                    // to 37, all inside the 69-byte block.
                    int start = 5;
                    start += 4;
                    dt187Type.SampleNumTotal = ByteConverter.ConvertInt32(deviceData[start], deviceData[start + 1], deviceData[start + 2], deviceData[start + 3]);

                    start += 4;
                    dt187Type.SampleNumCurrent = ByteConverter.ConvertInt32(deviceData[start], deviceData[start + 1], deviceData[start + 2], deviceData[start + 3]);

                    start += 4;
                    dt187Type.SampleInterval = ByteConverter.ConvertInt32(deviceData[start], deviceData[start + 1], deviceData[start + 2], deviceData[start + 3]);

                    start += 4;
                    dt187Type.Year = ByteConverter.ConvertInt32(deviceData[start], deviceData[start + 1], deviceData[start + 2], deviceData[start + 3]);
                    start += 4;
                    dt187Type.Low_alarm1 = ByteConverter.ConvertFloat(deviceData[start], deviceData[start + 1], deviceData[start + 2], deviceData[start + 3]);

                    start += 4;
                    dt187Type.High_alarm1 = ByteConverter.ConvertFloat(deviceData[start], deviceData[start + 1], deviceData[start + 2], deviceData[start + 3]);

                    start += 4;
                    dt187Type.Month = deviceData[start];
                    start += 1;
                    dt187Type.Day = deviceData[start];
                    start += 1;
                    dt187Type.Hour = deviceData[start];
                    start += 1;
                    dt187Type.Minute = deviceData[start];
                    start += 1;
                    dt187Type.Second = deviceData[start];

                    // Get Device Data
                    byte[] byteData = GetDeviceData(hUSBDevice, TotalBlocks, TotalPages);
                    // The request count is passed first and the page count second, which is the
                    // order GetDeviceData uses them in: one pass per request, and a buffer holding
                    // every page. A null result means a driver step failed.
                    if (byteData == null)
                        status = "-1";

                    if (byteData != null)
                    {
                        bool insert = true;
                        List<Device_readingVO> listDevice_readingVO = new List<Device_readingVO>();
                        // The log's start time comes from the settings block. Out-of-range fields
                        // make the DateTime constructor throw, and the outer catch turns that into
                        // status "-1".
                        var sendTime = new DateTime(dt187Type.Year, (int)dt187Type.Month, (int)dt187Type.Day, (int)dt187Type.Hour, (int)dt187Type.Minute, (int)dt187Type.Second);
                        // Each record is 8 bytes, and integer division drops a partial record, so
                        // 10000 bytes give 1250 records. Each record is stamped SampleInterval
                        // seconds after the one before; with an interval of 60, the record at
                        // index 3 is 180 seconds after the start.
                        for (int iCount = 0; iCount < TotalData / 8; iCount++)
                        {
                            // The four 2-byte values are taken as Col2 from bytes 0–1, Col1 from
                            // 2–3, Col3 from 4–5 and Col4 from 6–7, each rounded to two decimals.
                            var vot = new Device_readingVO
                            {
                                Device_id = device.Device_id,
                                Record_time = sendTime.AddSeconds(iCount * dt187Type.SampleInterval),
                                Col1_reading = Math.Round((double)ByteConverter.ConvertFloat(byteData[(iCount * 8) + 2], byteData[(iCount * 8) + 3]), 2),
                                Col2_reading = Math.Round((double)ByteConverter.ConvertFloat(byteData[(iCount * 8)], byteData[(iCount * 8) + 1]), 2),
                                Col3_reading = Math.Round((double)ByteConverter.ConvertFloat(byteData[(iCount * 8) + 4], byteData[(iCount * 8) + 5]), 2),
                                Col4_reading = Math.Round((double)ByteConverter.ConvertFloat(byteData[(iCount * 8) + 6], byteData[(iCount * 8) + 7]), 2),
                            };
                            // Columns 5 to 20 are fixed multiples of the four rounded readings,
                            // each reading feeding four columns. For example, a Col1 of 2.5 gives
                            // Col5 = 9.0 and Col17 ≈ 492.13.
                            vot.Col5_reading = 3.6 * vot.Col1_reading;
                            vot.Col6_reading = 3.6 * vot.Col2_reading;
                            vot.Col7_reading = 3.6 * vot.Col3_reading;
                            vot.Col8_reading = 3.6 * vot.Col4_reading;
                            vot.Col9_reading = 2.236936 * vot.Col1_reading;
                            vot.Col10_reading = 2.236936 * vot.Col2_reading;
                            vot.Col11_reading = 2.236936 * vot.Col3_reading;
                            vot.Col12_reading = 2.236936 * vot.Col4_reading;
                            vot.Col13_reading = 1.943844 * vot.Col1_reading;
                            vot.Col14_reading = 1.943844 * vot.Col2_reading;
                            vot.Col15_reading = 1.943844 * vot.Col3_reading;
                            vot.Col16_reading = 1.943844 * vot.Col4_reading;
                            vot.Col17_reading = 196.850394 * vot.Col1_reading;
                            vot.Col18_reading = 196.850394 * vot.Col2_reading;
                            vot.Col19_reading = 196.850394 * vot.Col3_reading;
                            vot.Col20_reading = 196.850394 * vot.Col4_reading;
                            listDevice_readingVO.Add(vot);
                        }

                        // A duplicate is judged by the first record's time only. It is skipped
                        // with status "-1" only when the deleteExisting setting exists and is "N";
                        // with no setting or any other value, the rows are inserted anyway. An
                        // empty list skips this check and commits an empty transaction with status
                        // "1".
                        if (listDevice_readingVO.Count > 0 && dao.RecordExist(device.Device_id, listDevice_readingVO[0].Record_time))
                        {
                            SettingDAO settingDAO = new SettingDAO(conn);
                            SettingVO settingVO = settingDAO.Get("deleteExisting");

                            if (settingVO != null && settingVO.Setting_value == "N")
                            {
                                insert = false;
                                status = "-1";
                            }
                        }

                        if (insert)
                        {
                            _logger.Info(string.Format("Insert record.."));
                            _logger.Info("Number of record: " + listDevice_readingVO.Count);
                            SQLiteTransaction trans = null;
                            // All rows go in one transaction. A failing Create rolls back every
                            // row already added and rethrows to the outer catch, so a download is
                            // stored whole or not at all.
                            trans = conn.BeginTransaction();
                            try
                            {
                                foreach (Device_readingVO vot in listDevice_readingVO)
                                {
                                    dao.Create(vot);
                                }
                            }
                            catch
                            {
                                trans.Rollback();
                                throw;
                            }
                            _logger.Info(string.Format("Finish insert record.."));

                            trans.Commit();
                        }
                    }
                }
            }
            else
            {
                status = "-1";
            }
            }
            catch (Exception ex)
            {
                status = "-1";
                _logger.Error("Process Device Get Command failed.", ex);
            }
            // These run on every path that reaches here, whether a device matched or not, and set
            // both timeouts back to 0.
            ret = SiUSBXpController.SI_Close(hUSBDevice);
            ret = SiUSBXpController.SI_SetTimeouts(readTimeout, writeTimeout);
            UpdateCommand(command, conn, status);
            return true;
        }

        /// <summary>
        /// Every return gives true, so the outcome shows only in the command record, the device
        /// update and the log. When no device matches, neither UpdateCommand nor FailCommand is
        /// called.
        /// </summary>
        public override bool processDeviceSetCommand(SQLiteConnection conn, CommandVO command)
        {
            _logger.Error(string.Format("Process Device Set Command Started. \r\n{0}",
                LogCommandDetail(command)));
            StringBuilder sbGetProductString = new StringBuilder(255);
            int dwDriverVersion = 0, readTimeout = 0, writeTimeout = 0;
            int hUSBDevice = 0;
            int numDevs = 0;

            DeviceVO deviceVO = null;

            DeviceDAO dao = new DeviceDAO(conn);

            int ret;
            bool result = false;

            ret = SiUSBXpController.SI_GetNumDevices(ref numDevs);

            deviceVO = dao.Get(command.Device_id);

            bool matched = false;
            for (int index = 0; index <= numDevs - 1; index++)
            {
                // Get the device's serial number
                ret = SiUSBXpController.SI_GetProductString(index, sbGetProductString, 0);

                if ((ret == 0) && (sbGetProductString.ToString() == deviceVO.Device_hardware_id))
                {
                    // Check if DLL Supports GetNumDevices()
                    ret = SiUSBXpController.SI_GetNumDevices(ref dwDriverVersion);

                    // Open device
                    ret = SiUSBXpController.SI_Open(index, ref hUSBDevice);
                    matched = true;
                    break;
                }
            }

            // ret is the result of SI_Open when a product string matched.
            if (matched && ret == 0)
            {
                // The result is null when command.Result is not 0 or a write failed, and it is used
                // below only when it is not null.
                DT187Type dt187Type = SetDeviceSetting(hUSBDevice, command);

                // A failed settings write marks the command failed. A command whose Result is not
                // 0 still goes to UpdateCommand, but with no settings object it skips the device
                // update and logs the failure message.
                if (command.Result == 0 && dt187Type == null)
                    FailCommand(command, conn);
                else
                    result = UpdateCommand(command, conn);

                if (result && dt187Type != null && !string.IsNullOrEmpty(command.Command))
                {
                    // The stored device is updated from the same JSON that was written, plus the
                    // logger name it carried.
                    result = UpdateDevice(command.Command, dt187Type.LoggerName, deviceVO, conn);

                    if (result)
                        _logger.Info(string.Format("Process Device Set Command successed with Device Update successed. \r\n{0}\r\n{1}",
                            LogCommandDetail(command), LogDeviceDetail(deviceVO)));
                    else
                        _logger.Error(string.Format("Process Device Set Command successed with Device Update failed. \r\n{0}\r\n{1}",
                        LogCommandDetail(command), LogDeviceDetail(deviceVO)));
                }
                else
                {
                    _logger.Error(string.Format("Process Device Set Command failed. \r\n{0}\r\n{1}",
                        LogCommandDetail(command), LogDeviceDetail(deviceVO)));
                }
            }
            else
            {
                _logger.Error(string.Format("Process Device Set Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>\r\n{1}",
                    numDevs, LogDeviceDetail(deviceVO)));
            }

            ret = SiUSBXpController.SI_Close(hUSBDevice);
            ret = SiUSBXpController.SI_SetTimeouts(readTimeout, writeTimeout);

            return true;
        }

        #region DT187 Function
        /// <summary>
        /// Sends a 3-byte settings request and waits 250 ms. It then reads a 5-byte header into
        /// bytes 0–4 and a 64-byte block into bytes 5–68 of the result.
        /// </summary>
        byte[] GetDeviceSetting(int hUSBDevice, ref int TotalBlocks, ref int PlusData)
        {
            int TotalBytesWritten = 0;
            int TotalBytesReceived = 0;
            byte[] ReceiveData = new byte[5];
            byte[] GetSetting = new byte[3]; // Bytes to transfer
            byte[] AllReceiveData = new byte[69];

            // Get Settings
            GetSetting[0] = 0;
            GetSetting[1] = 137;

            GetSetting[2] = 1;
            TotalBytesWritten = 0;

            // If the write or either read fails, null is returned.
            if (SiUSBXpController.DeviceWrite(hUSBDevice, ref GetSetting, 3, ref TotalBytesWritten))
            {
                Thread.Sleep(250);
                if (SiUSBXpController.DeviceRead(hUSBDevice, ref ReceiveData, 5, ref TotalBytesReceived))
                {
                    for (int i = 0; i < 5; i++)
                    {
                        AllReceiveData[i] = ReceiveData[i];
                    }

                    ReceiveData = new byte[64];

                    if (SiUSBXpController.DeviceRead(hUSBDevice, ref ReceiveData, 64, ref TotalBytesReceived))
                    {
                        for (int i = 0; i < 64; i++)
                        {
                            AllReceiveData[i + 5] = ReceiveData[i];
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
            else
            {
                return null;
            }
            return AllReceiveData;
        }

        /// <summary>
        /// Fetches the log in requests of up to 15 pages. The first count sets how many requests
        /// are sent, and the second sizes the buffer at 264 bytes per page. Returns null as soon as
        /// a write, the 3-byte reply read or the bulk read fails.
        /// </summary>
        byte[] GetDeviceData(int hUSBDevice, int TotalPages, int TotalBlocks)
        {
            int TotalBytesWritten = 0;
            int TotalBytesReceived = 0;
            byte[] GetLogger = new byte[3]; // Bytes to transfer
            byte[] ReceiveData = new byte[TotalBlocks * BlockBuf];  // Data storage

            _logger.Info("Total Block:" + TotalBlocks);

            int last = TotalBlocks;
            int blocknum = 0;
            for (int k = 0; k < TotalPages; k++)
            {
                GetLogger[0] = 0;
                GetLogger[1] = (byte)k;

                // Trace for 38 pages over 3 requests: the first two each ask for 15 pages, leaving
                // 23 and then 8. The third asks for the last 8 and sets last to 0.
                if (last < 15)
                {
                    GetLogger[2] = (byte)last;
                    blocknum = GetLogger[2];
                    last = 0;
                }
                else
                {
                    GetLogger[2] = 15;
                    blocknum = GetLogger[2];
                    last = last - 15;
                }
                TotalBytesWritten = 0;

                if (SiUSBXpController.DeviceWrite(hUSBDevice, ref GetLogger, 3, ref TotalBytesWritten, 1000))
                {
                    TotalBytesReceived = 0;

                    // The 3-byte reply overwrites the request buffer, which is rebuilt at the top
                    // of each pass.
                    if (SiUSBXpController.DeviceRead(hUSBDevice, ref GetLogger, 3, ref TotalBytesReceived, 1000))
                    {
                        int LastSize = blocknum * BlockBuf;
                        TotalBytesReceived = 0;
                        Thread.Sleep(1000);
                        // Each request's data lands at k × 3960, the start of its 15-page slot,
                        // and is blocknum × 264 bytes long. For the third request above that is
                        // offset 7920 and 2112 bytes, ending at 10032, the buffer's full size.
                        int method = SiUSBXpController.SI_Read(hUSBDevice, ref ReceiveData[k * (15 * BlockBuf)], LastSize, ref TotalBytesReceived, 0);
                        _logger.Info("Status = " + method);
                        if (method != 0)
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
            return ReceiveData;
        }

        /// <summary>
        /// Only a command whose Result is 0 is written; any other Result returns null without
        /// touching the device. The command JSON becomes a DT187Type, which DT187Obj.ToPacketByte
        /// turns into the packet. A 3-byte header goes first, then after 200 ms 64 bytes of the
        /// packet. The parsed object is returned only if both writes report every byte sent.
        /// </summary>
        DT187Type SetDeviceSetting(int hUSBDevice, CommandVO commandVO)
        {
            StringBuilder sbGetProductString = new StringBuilder(255);
            if (commandVO.Result == 0)
            {
                byte[] ByteData = null;
                int TotalBytesWritten = 0;
                byte[] SetSetting = new byte[3];

                var obj = JsonConvert.DeserializeObject(commandVO.Command, typeof(DT187Type));

                ByteData = DT187Obj.ToPacketByte((DT187Type)obj);

                SetSetting[0] = 1;
                SetSetting[1] = 64;
                SetSetting[2] = 0;
                TotalBytesWritten = 0;
                if (SiUSBXpController.DeviceWrite(hUSBDevice, ref SetSetting, 3, ref TotalBytesWritten))
                {
                    // Write all the setting to device
                    Thread.Sleep(200);
                    if (TotalBytesWritten == 3)
                    {
                        int SentBytes = 64;
                        TotalBytesWritten = 0;
                        if (SiUSBXpController.DeviceWrite(hUSBDevice, ref ByteData, SentBytes, ref TotalBytesWritten) && TotalBytesWritten == SentBytes)
                            return (DT187Type)obj;
                    }
                }
                // Null is returned if a write failed or was incomplete.
                return null;
            }
            else
                return null;
        }
        #endregion
    }
}

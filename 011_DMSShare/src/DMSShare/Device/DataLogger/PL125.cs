/*
 * Drives a PL-125 data logger over a serial port and turns its downloaded memory into
 * Device_readingVO rows. Each command is a 15-byte frame that starts with a command byte and 0xFF,
 * and sendCommand writes it once PortOpen has opened the port. Replies are gathered by polling:
 * waitMessage keeps draining the port into the shared _messagePoll list and pumps Windows messages
 * so a 10-second timer can end the wait. DownloadData reads an 11-byte header, fetches memory page
 * by page into one byte list, and ParseRecord walks that list of start records and two- or
 * four-channel readings. Static helpers supply the choice lists of sample counts, sample rates and
 * units, and PL125Type holds clock and rate settings.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using DMSShare.Data.VO;
using DMSShare.Device;
using DMSShare.Util;

namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// All calls on one instance share the single port and the _messagePoll buffer, so a download
    /// that overlaps another call on the same object would mix their bytes.
    /// </summary>
    public class PL125Obj
    {
        public const String Object_Type = "PL125Type";

        /// <summary>
        /// Settings object exposed to callers; no method of this class reads or writes it.
        /// </summary>
        private PL125Type _PL125Data = new PL125Type();
        public PL125Type PL125Data
        {
            get { return _PL125Data; }
            set { _PL125Data = value; }
        }

        /// <summary>
        /// Copied onto every Device_readingVO that ParseRecord builds.
        /// </summary>
        long device_id = 0;

        /// <summary>
        /// Receive buffer shared by every command. _serialPort_DataReceived fills it, callers clear
        /// it before a request, and the download methods read it by index. Header offsets such as
        /// 2, 5 and 7 therefore assume the reply starts at index 0.
        /// </summary>
        private List<byte> _messagePoll = new List<byte>();
        private SerialPort _serialPort = new SerialPort();
        /// <summary>
        /// Windows Forms timer: its Tick only fires while messages are pumped, which waitMessage
        /// does through Application.DoEvents.
        /// </summary>
        private Timer _timeOut = new Timer();
        private string com_id = "";
        /// <summary>
        /// True makes ParseRecord read four-channel 8-byte records and false two-channel 4-byte
        /// records. The constructor sets it once.
        /// </summary>
        private bool isT4 = false;
        private bool _updated = false;

        /// <summary>
        /// Configures the port for 9600 baud, 8 data bits, one stop bit and no parity, but does not
        /// open it. PortOpen must succeed before any command is sent, because SerialPort.Write
        /// throws InvalidOperationException on a closed port.
        /// </summary>
        public PL125Obj(string com_id, DeviceVO _deviceVO)
        {
            this.com_id = com_id;
            this.device_id = _deviceVO.Device_id;

            _serialPort.PortName = com_id;
            _serialPort.BaudRate = 9600;
            _serialPort.ReceivedBytesThreshold = 1;
            _serialPort.ReadBufferSize = 1024;
            _serialPort.DataBits = 8;
            _serialPort.StopBits = StopBits.One;
            _serialPort.Parity = Parity.None;

            _timeOut.Tick += new EventHandler(_timeOut_Tick);
            // Device definition 20 gets two-channel parsing, and every other definition id gets
            // four-channel parsing.
            if (_deviceVO.Device_defination_id == 20)
            {
                isT4 = false;
            }
            else
            {
                isT4 = true;
            }
        }

        /// <summary>
        /// Turning the timer off is the timeout signal: waitMessage leaves its loop once Enabled
        /// becomes false.
        /// </summary>
        private void _timeOut_Tick(object sender, EventArgs e)
        {
            _timeOut.Enabled = false;
        }

        /// <summary>
        /// Drops bytes left over from an earlier reply so the next reply is read from index 0.
        /// </summary>
        private void clearBuffer()
        {
            _messagePoll.Clear();
        }

        /// <summary>
        /// Writes the whole frame synchronously. Port exceptions are not caught here, so they reach
        /// the caller.
        /// </summary>
        private void sendCommand(byte[] command)
        {
            _serialPort.Write(command, 0, command.Length);
        }

        /// <summary>
        /// Returns false instead of throwing when the port is missing, in use or already open,
        /// because every exception from Open is swallowed.
        /// </summary>
        public bool PortOpen()
        {
            try
            {
                _serialPort.Open();

                if (_serialPort.IsOpen)
                { return true; }                
            }
            catch (Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// Skips a port that is already closed and swallows close errors, so it can be called more
        /// than once.
        /// </summary>
        public void PortClose()
        {
            try
            {
                if (_serialPort.IsOpen)
                {
                    _serialPort.Close();                    
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turning the timer off before setting Interval restarts the countdown from zero, even if
        /// an earlier wait left it running.
        /// </summary>
        private void initTimer(int time)
        {
            _timeOut.Enabled = false;
            _timeOut.Interval = time;
            _timeOut.Enabled = true;
            _timeOut.Start();
        }

        /// <summary>
        /// Not subscribed to the port's DataReceived event here; waitMessage calls it directly with
        /// null arguments. It moves each byte the driver has already buffered into _messagePoll one
        /// at a time.
        /// </summary>
        private void _serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Stops when the driver buffer is empty or the port closes. A read error ends the
                // drain, and bytes already copied stay in _messagePoll.
                while (_serialPort.BytesToRead > 0 && _serialPort.IsOpen)
                {
                    _messagePoll.Add((byte)_serialPort.ReadByte());
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true once at least size bytes are in _messagePoll, or false after about 10
        /// seconds or when the port closes. The test is "at least", so extra bytes can remain after
        /// the expected ones. For example, waitMessage(11) after a header request returns as soon
        /// as the eleventh byte arrives.
        /// </summary>
        public bool waitMessage(int size)
        {
            initTimer(10000);
            while (_timeOut.Enabled && _serialPort.IsOpen)
            {
                // Polls the port on each pass, because nothing else moves bytes into the buffer.
                _serialPort_DataReceived(null, null);
                if (_messagePoll.Count >= size)
                {
                    return true;
                }
                // Lets the timer's Tick run. Without it the timer could not expire, and the loop
                // would spin until enough bytes arrived or the port closed.
                Application.DoEvents();
            }            
            return false;
        }

        /// <summary>
        /// Sends the rate without reading any reply and always returns true. The rate is in
        /// seconds: below 60 it goes into byte 2, otherwise whole minutes go into byte 3. For
        /// example, 30 gives byte 2 = 30; 300 gives byte 3 = 5; 90 gives byte 3 = 1 because the
        /// division truncates. A scaled value above 255 keeps only its low 8 bits through the byte
        /// cast.
        /// </summary>
        public bool SetSampleRate(int rate)
        {
            byte[] command = new byte[15];
            
            command[0] = 0xF8;
            command[1] = 0xFF;

            // The sample rate in seconds or minutes.
            if (rate < 60)
            {
                command[2] = (byte)rate;
                command[3] = 0x00;
            }
            else
            {
                rate = rate / 60;
                command[2] = 0x00;
                command[3] = (byte)rate;
            }
            
            //Bytes 4–15 are unused.
            for (int i = 4; i < 15; i++)
            {
                command[i] = 0x00;
            }

            sendCommand(command);

            return true;
        }

        /// <summary>
        /// Sends the clock without reading a reply and always returns true. Each value keeps only
        /// its low 8 bits. The year is expected as an offset, as PL125Type.DefaultValue stores it:
        /// 24 goes into byte 8 as 0x18.
        /// </summary>
        public bool SetTime(int year, int month, int day, int hour, int minute, int second)
        {
            byte[] command = new byte[15];

            //Byte 0 is command byte as F7 hex.
            command[0] = 0xF7;
            command[1] = 0xFF;

            command[2] = 0x00;
            //Byte 3,4,5,6,8 = minute,hour,day,month, year.
            command[3] = (byte)minute;
            command[4] = (byte)hour;
            command[5] = (byte)day;
            command[6] = (byte)month;
            command[7] = 0x00;
            command[8] = (byte)year;

            //Bytes 7, 9–15 are unused.
            command[9] = 0x00;
            command[10] = 0x00;
            command[11] = 0x00;
            command[12] = 0x00;
            command[13] = 0x00;
            command[14] = 0x00;
            
            sendCommand(command);

            return true;
        }

        public bool DeleteData()
        {
            //This command erases the entire memory of the PL-125, and resets the memory
            //pointer. The PL-125 does not send a response.

            byte[] command = new byte[15];

            //Byte 0 is command byte as F6 hex.
            command[0] = 0xF6;
            command[1] = 0xFF;

            //Bytes 2 –15 are unused.
            command[2] = 0x00;
            command[3] = 0x00;
            command[4] = 0x00;
            command[5] = 0x00;
            command[6] = 0x00;
            command[7] = 0x00;
            command[8] = 0x00;
            command[9] = 0x00;
            command[10] = 0x00;
            command[11] = 0x00;
            command[12] = 0x00;
            command[13] = 0x00;
            command[14] = 0x00;

            // As with the other setters, nothing is read back, so true only means the write did
            // not throw.
            sendCommand(command);

            return true;


        }

        /// <summary>
        /// Requests the header, then every page, and parses the gathered bytes. Returns null if the
        /// header or any page does not arrive in time, or if ParseRecord fails; pages already
        /// fetched are then discarded. Memory holding 0 bytes with a nonzero page size requests no
        /// pages and yields an empty list.
        /// </summary>
        public List<Device_readingVO> DownloadData()
        {
            byte[] command = new byte[15];

            //Byte 0 is command byte as F2 hex.
            command[0] = 0xF2;
            command[1] = 0xFF;

            //Bytes 2 –15 are unused.
            for (int i = 2; i < 15; i++)
            {
                command[i] = 0x00;
            }

            // Clears the buffer first so the header fields sit at fixed indexes 2 to 10.
            clearBuffer();
            sendCommand(command);

            // The 11-byte header holds the page size in bytes 2–3, the record count in 5–6, the
            // total data bytes in 7–9 and a unit flag in byte 10. Bytes 0, 1 and 4 are not read.
            if (waitMessage(11))
            {
                int PageSize = 0;
                int RecordCount = 0;
                int ByteCount = 0;
                int PageCount = 0;
                int PageByte = 0;

                byte[] pageByte = new byte[2];
                pageByte[0] = _messagePoll[2];
                pageByte[1] = _messagePoll[3];
                PageSize = ByteConverter.ConvertByteToInt(pageByte);

                byte[] cntByte = new byte[2];
                cntByte[0] = _messagePoll[5];
                cntByte[1] = _messagePoll[6];
                RecordCount = ByteConverter.ConvertByteToInt(cntByte);

                byte[] byteCntByte = new byte[3];
                byteCntByte[0] = _messagePoll[7];
                byteCntByte[1] = _messagePoll[8];
                byteCntByte[2] = _messagePoll[9];
                ByteCount = ByteConverter.ConvertByteToInt(byteCntByte);

                GeneralHelper.LogInfo("Page Size: " + PageSize);
                GeneralHelper.LogInfo("Number of Records: " + RecordCount);
                GeneralHelper.LogInfo("Number of Bytes " + ByteCount);


                // Pages needed to cover ByteCount. For example, 1000 bytes in 256-byte pages gives
                // ceil(3.906) = 4 pages.
                PageCount = (int)Math.Ceiling((double)ByteCount / PageSize);

                GeneralHelper.LogInfo("Number of Page " + PageCount);

                bool isC = true;
                // A flag of 1 matches the "f" entry of GetUnit, so ParseRecord treats the raw
                // values as Fahrenheit.
                if (_messagePoll[10] == 1)
                { isC = false; }

                // True when the data ends on a page boundary, so no page is short. A page size of
                // 0 makes the modulo throw DivideByZeroException. For example, 1000 % 256 = 232
                // gives false and a partial last page; 1024 % 256 = 0 gives true.
                bool isLastOne = false;
                if (ByteCount % PageSize != 0)
                {
                    isLastOne = false;
                }
                else
                {
                    isLastOne = true;
                }

                PageByte = 0;
                List<byte> fullMessage = new List<byte>();
                // Each pass reuses the same 15-byte frame and rewrites the command byte and page
                // fields.
                for (int n = 0; n < PageCount; n++)
                {
                    GeneralHelper.LogInfo("Download Page:" + n);

                    command[0] = 0xF3;
                    command[1] = 0xFF;

                    // Pages are numbered from 1 in the request. The two bytes from ConvertByteIn16
                    // go in swapped order: [1] into byte 2 and [0] into byte 3.
                    byte[] PageId = ByteConverter.ConvertByteIn16((short)(n + 1));
                    command[3] = PageId[0];
                    command[2] = PageId[1];

                    // Only a short final page sets byte 4 to 1 and expects the remainder. For
                    // example, with 1000 bytes and 256 per page, n = 3 expects 1000 - 768 = 232
                    // bytes.
                    if ((n == PageCount - 1) && !isLastOne)
                    {
                        command[4] = 1;
                        PageByte = ByteCount - (n * PageSize);
                    }
                    else
                    {
                        command[4] = 0;
                        PageByte = PageSize;
                    }

                    for (int i = 5; i < 15; i++)
                    {
                        command[i] = 0x00;
                    }

                    // Each page must start from an empty buffer, because the wait counts from zero
                    // and the whole buffer is appended afterwards.
                    _messagePoll.Clear();
                    sendCommand(command);

                    GeneralHelper.LogInfo("Byte To receive: " + PageByte);
                    if (waitMessage(PageByte))
                    {
                        // Appends everything received, including any bytes beyond PageByte.
                        fullMessage.AddRange(_messagePoll);
                    }
                    else
                    {
                        GeneralHelper.LogInfo("Byte Received: " + _messagePoll.Count);

                        return null;
                    }

                    GeneralHelper.LogInfo("Byte Received: " + _messagePoll.Count);
                }

                // isC decides whether the raw values land in the Celsius or the Fahrenheit
                // columns.
                List<Device_readingVO> voList = ParseRecord(fullMessage, isC);

                return voList;
            }

            return null;
        }

        /// <summary>
        /// Returns the number of pages in memory, or -1 if no 11-byte header arrives within the
        /// wait. It sends the same request as DownloadData twice and reads the header at the front
        /// of _messagePoll without clearing it first. RecordCount is logged but not returned.
        /// </summary>
        public int DownloadSize()
        {
            byte[] command = new byte[15];

            //Byte 0 is command byte as F2 hex.
            command[0] = 0xF2;

            //Bytes 2 –15 are unused.
            command[1] = 0xFF;
            for (int i = 2; i < 15; i++)
            {
                command[i] = 0x00;
            }

            sendCommand(command);
            sendCommand(command);

            if (waitMessage(11))
            {
                int PageSize = 0;
                int RecordCount = 0;
                int ByteCount = 0;
                int PageCount = 0;

                byte[] pageByte = new byte[2];
                pageByte[0] = _messagePoll[2];
                pageByte[1] = _messagePoll[3];
                PageSize = ByteConverter.ConvertByteToInt(pageByte);

                byte[] cntByte = new byte[2];
                cntByte[0] = _messagePoll[5];
                cntByte[1] = _messagePoll[6];
                RecordCount = ByteConverter.ConvertByteToInt(cntByte);

                byte[] byteCntByte = new byte[3];
                byteCntByte[0] = _messagePoll[7];
                byteCntByte[1] = _messagePoll[8];
                byteCntByte[2] = _messagePoll[9];
                ByteCount = ByteConverter.ConvertByteToInt(byteCntByte);

                GeneralHelper.LogInfo("Page Size: " + PageSize);
                GeneralHelper.LogInfo("Number of Records: " + RecordCount);
                GeneralHelper.LogInfo("Number of Bytes " + ByteCount);


                // Rounds up the same way as DownloadData; for example, 1000 bytes in 256-byte
                // pages gives 4.
                PageCount = (int)Math.Ceiling((double)ByteCount / PageSize);

                return PageCount;
            }
            return -1;
        }

        /// <summary>
        /// Walks the byte list from the front. A 0xAA byte at a record boundary starts a 10-byte
        /// start record that resets the clock; otherwise a reading of 8 bytes (isT4) or 4 bytes
        /// follows. Returns an empty list for empty input, and null when a record runs past the
        /// end, because list indexing then throws.
        /// </summary>
        private List<Device_readingVO> ParseRecord(List<byte> fullMessage, bool isCeli)
        {
            // Readings before any start record get this fallback time, and with secCount still 0
            // they all share it.
            DateTime startTime = new DateTime(1900, 1, 1);

            int startPos = 0;
            int secCount = 0;
            int num = 0;

            List<Device_readingVO> voList = new List<Device_readingVO>();

            if (fullMessage.Count == 0)
            { return voList; }

            // The only exit is when startPos reaches or passes the end, which is checked after
            // each record.
            while (true)
            {
                #region start record

                if (fullMessage[startPos] == 0xAA)
                {
                    //Record Start, is a 10byte start record.

                    try
                    {
                        byte[] tmpCount = new byte[2];
                        tmpCount[0] = fullMessage[startPos + 2];
                        tmpCount[1] = fullMessage[startPos + 3];
                        // Bytes 2–3 give the interval in seconds between readings; byte 1 is
                        // skipped.
                        secCount = ByteConverter.ConvertByteToInt(tmpCount);

                        int second = fullMessage[startPos + 4];
                        int minute = fullMessage[startPos + 5];
                        int hour = fullMessage[startPos + 6];
                        int day = fullMessage[startPos + 7];
                        int month = fullMessage[startPos + 8];
                        // The year byte is an offset from 2000, matching PL125Type.DefaultValue.
                        int year = 2000 + fullMessage[startPos + 9];

                        try
                        {
                            startTime = new DateTime(year, month, day, hour, minute, second);
                        }
                        catch
                        {
                            // A date that cannot exist, such as month 0, falls back to this fixed
                            // start instead of failing the whole download.
                            startTime = new DateTime(2000, 1, 1, 0, 0, 0);
                        }

                        // Numbering restarts, so the first reading after this start record is
                        // stamped at startTime itself.
                        num = 0;

                        startPos += 10;
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }

                #endregion
                else if (isT4)
                {
                    #region normal record

                    //Record.
                    try
                    {
                        // Each channel is two bytes that ConvertInt16 turns into a signed 16-bit
                        // value, in tenths according to the division by 10.0 below.
                        Int16 dataT1 = ByteConverter.ConvertInt16(fullMessage[startPos], fullMessage[startPos + 1]) ;
                        Int16 dataT2 = ByteConverter.ConvertInt16(fullMessage[startPos + 2], fullMessage[startPos + 3]);
                        Int16 dataT3 = ByteConverter.ConvertInt16(fullMessage[startPos + 4], fullMessage[startPos + 5]);
                        Int16 dataT4 = ByteConverter.ConvertInt16(fullMessage[startPos + 6], fullMessage[startPos + 7]);

                        // Prints each channel's value with its two raw bytes; this does not affect
                        // the result.
                        Console.WriteLine(string.Format("T1: {0} {1} {2}", dataT1, fullMessage[startPos], fullMessage[startPos + 1]));
                        Console.WriteLine(string.Format("T2: {0} {1} {2}", dataT2, fullMessage[startPos + 2], fullMessage[startPos + 3]));
                        Console.WriteLine(string.Format("T3: {0} {1} {2}", dataT3, fullMessage[startPos + 4], fullMessage[startPos + 5]));
                        Console.WriteLine(string.Format("T4: {0} {1} {2}", dataT4, fullMessage[startPos + 6], fullMessage[startPos + 7]));
                        Console.WriteLine("");

                        Device_readingVO vo = new Device_readingVO();
                        vo.Device_id = device_id;
                        // Time = start + interval × index. For example, a start of 10:00:00 with
                        // secCount 30 stamps the third reading (num 2) at 10:01:00.
                        vo.Record_time = startTime.AddSeconds(secCount * num);

                        if (isCeli)
                        {
                            // A raw value of 50000 or -15536 is not converted, and both columns
                            // get 65537 instead; -15536 is 50000's 16 bits read as signed.
                            // Otherwise, in Celsius mode the tenths go into the odd column (253
                            // becomes 25.3) and Formula's Fahrenheit value goes into the even
                            // column.
                            if (dataT1 != 50000 && dataT1 != -15536)
                            {
                                vo.Col1_reading = dataT1 / 10.0;
                                vo.Col2_reading = Formula.CalTempFahrenheit(vo.Col1_reading);
                            }
                            else
                            {
                                vo.Col1_reading = 65537;
                                vo.Col2_reading = 65537;
                            }
                            if (dataT2 != 50000 && dataT2 != -15536)
                            {
                                vo.Col3_reading = dataT2 / 10.0;
                                vo.Col4_reading = Formula.CalTempFahrenheit(vo.Col3_reading);
                            }
                            else
                            {
                                vo.Col3_reading = 65537;
                                vo.Col4_reading = 65537;
                            }

                            if (dataT3 != 50000 && dataT3 != -15536)
                            {
                                vo.Col5_reading = dataT3 / 10.0;
                                vo.Col6_reading = Formula.CalTempFahrenheit(vo.Col5_reading);
                            }
                            else
                            {
                                vo.Col5_reading = 65537;
                                vo.Col6_reading = 65537;
                            }

                            if (dataT4 != 50000 && dataT4 != -15536)
                            {
                                vo.Col7_reading = dataT4 / 10.0;
                                vo.Col8_reading = Formula.CalTempFahrenheit(vo.Col7_reading);
                            }
                            else
                            {
                                vo.Col7_reading = 65537;
                                vo.Col8_reading = 65537;
                            }

                        }
                        else
                        {

                            // In Fahrenheit mode the raw value fills the even column and the odd
                            // column gets its Celsius value, so the columns mean the same as in
                            // Celsius mode.
                            if (dataT1 != 50000 && dataT1 != -15536)
                            {
                                vo.Col2_reading = dataT1 / 10.0;
                                vo.Col1_reading = Formula.CalTempCelsius(vo.Col2_reading);
                            }
                            else
                            {
                                vo.Col1_reading = 65537;
                                vo.Col2_reading = 65537;
                            }

                            if (dataT2 != 50000 && dataT2 != -15536)
                            {
                                vo.Col4_reading = dataT2 / 10.0;
                                vo.Col3_reading = Formula.CalTempCelsius(vo.Col4_reading);
                            }
                            else
                            {
                                vo.Col3_reading = 65537;
                                vo.Col4_reading = 65537;
                            }

                            if (dataT3 != 50000 && dataT3 != -15536)
                            {
                                vo.Col6_reading = dataT3 / 10.0;
                                vo.Col5_reading = Formula.CalTempCelsius(vo.Col6_reading);
                            }
                            else
                            {
                                vo.Col5_reading = 65537;
                                vo.Col6_reading = 65537;
                            }

                            if (dataT4 != 50000 && dataT4 != -15536)
                            {
                                vo.Col8_reading = dataT4 / 10.0;
                                vo.Col7_reading = Formula.CalTempCelsius(vo.Col8_reading);
                            }
                            else
                            {
                                vo.Col7_reading = 65537;
                                vo.Col8_reading = 65537;
                            }
                        }

                        num++;
                        voList.Add(vo);
                        // Four channels of two bytes each.
                        startPos += 8;
                    }
                    catch (Exception)
                    {
                        // An incomplete trailing record makes indexing throw, so the whole parse
                        // returns null.
                        return null;
                    }

                    #endregion
                }
                else
                {
                    //Record.
                    try
                    {
                        // Two-channel record: it uses the same marker and conversion rules as the
                        // four-channel branch but sets only columns 1 to 4.
                        Int16 dataT1 = ByteConverter.ConvertInt16(fullMessage[startPos], fullMessage[startPos + 1]);
                        Int16 dataT2 = ByteConverter.ConvertInt16(fullMessage[startPos + 2], fullMessage[startPos + 3]);

                        Device_readingVO vo = new Device_readingVO();
                        vo.Device_id = device_id;
                        vo.Record_time = startTime.AddSeconds(secCount * num);

                        if (isCeli)
                        {
                            if (dataT1 != 50000 && dataT1 != -15536)
                            {
                                vo.Col1_reading = dataT1 / 10.0;
                                vo.Col2_reading = Formula.CalTempFahrenheit(vo.Col1_reading);
                            }
                            else
                            {
                                vo.Col1_reading = 65537;
                                vo.Col2_reading = 65537;
                            }
                            if (dataT2 != 50000 && dataT2 != -15536)
                            {
                                vo.Col3_reading = dataT2 / 10.0;
                                vo.Col4_reading = Formula.CalTempFahrenheit(vo.Col3_reading);
                            }
                            else
                            {
                                vo.Col3_reading = 65537;
                                vo.Col4_reading = 65537;
                            }                        
                        }
                        else
                        {

                            if (dataT1 != 50000 && dataT1 != -15536)
                            {
                                vo.Col2_reading = dataT1 / 10.0;
                                vo.Col1_reading = Formula.CalTempCelsius(vo.Col2_reading);
                            }
                            else
                            {
                                vo.Col1_reading = 65537;
                                vo.Col2_reading = 65537;
                            }

                            if (dataT2 != 50000 && dataT2 != -15536)
                            {
                                vo.Col4_reading = dataT2 / 10.0;
                                vo.Col3_reading = Formula.CalTempCelsius(vo.Col4_reading);
                            }
                            else
                            {
                                vo.Col3_reading = 65537;
                                vo.Col4_reading = 65537;
                            }
                        }

                        num++;
                        voList.Add(vo);
                        // Two channels of two bytes each.
                        startPos += 4;
                    }
                    catch (Exception)
                    {
                        return null;
                    }

                }

                // The >= test still stops the walk when a record ends past the last byte.
                if (startPos >= fullMessage.Count)
                { break; }

            }

            return voList;
        }

        /// <summary>
        /// Rebuilt on every call. Each key is the display text of the int value it maps to.
        /// </summary>
        public static Dictionary<String, int> GetSamplePoint()
        {
            Dictionary<String, int> SamplePoints = new Dictionary<string, int>();
            SamplePoints.Add("50", 50);
            SamplePoints.Add("100", 100);
            SamplePoints.Add("500", 500);
            SamplePoints.Add("1000", 1000);
            SamplePoints.Add("2000", 2000);
            SamplePoints.Add("4000", 4000);
            SamplePoints.Add("6000", 6000);
            SamplePoints.Add("8000", 8000);
            SamplePoints.Add("10000", 10000);
            SamplePoints.Add("12000", 12000);
            SamplePoints.Add("14000", 14000);
            SamplePoints.Add("16000", 16000);

            return SamplePoints;
        }

        /// <summary>
        /// Copies the keys of a fresh GetSamplePoint dictionary into a new untyped ArrayList.
        /// </summary>
        public static System.Collections.ArrayList GetSamplePointKeys()
        {
            System.Collections.ArrayList keys = new System.Collections.ArrayList();
            foreach (String key in GetSamplePoint().Keys)
            {
                keys.Add(key);
            }

            return keys;
        }

        /// <summary>
        /// Values are in seconds, the unit SetSampleRate takes; for example, "5m" maps to 300,
        /// which SetSampleRate sends as 5 minutes.
        /// </summary>
        public static Dictionary<String, int> GetSampleRate()
        {
            Dictionary<String, int> SamplePoints = new Dictionary<string, int>();
            SamplePoints.Add("2s", 2);
            SamplePoints.Add("5s", 5);
            SamplePoints.Add("10s", 10);
            SamplePoints.Add("30s", 30);
            SamplePoints.Add("1m", 60);
            SamplePoints.Add("5m", 300);
            SamplePoints.Add("10m", 600);
            SamplePoints.Add("30m", 1800);
            SamplePoints.Add("1hr", 3600);
            SamplePoints.Add("2hr", 7200);
            SamplePoints.Add("3hr", 10800);
            SamplePoints.Add("6hr", 21600);
            SamplePoints.Add("12hr", 43200);
            SamplePoints.Add("24hr", 86400);

            return SamplePoints;
        }

        /// <summary>
        /// Copies the keys the same way as GetSamplePointKeys, but from GetSampleRate.
        /// </summary>
        public static System.Collections.ArrayList GetSampleRateKeys()
        {
            System.Collections.ArrayList keys = new System.Collections.ArrayList();
            foreach (String key in GetSampleRate().Keys)
            {
                keys.Add(key);
            }

            return keys;
        }

        /// <summary>
        /// The value 1 for "f" is what DownloadData looks for in header byte 10 to switch
        /// ParseRecord to Fahrenheit input.
        /// </summary>
        public static Dictionary<String, int> GetUnit()
        {
            Dictionary<String, int> SamplePoints = new Dictionary<string, int>();
            SamplePoints.Add("c", 0);
            SamplePoints.Add("f", 1);

            return SamplePoints;
        }

        /// <summary>
        /// Copies the keys the same way as GetSamplePointKeys, but from GetUnit.
        /// </summary>
        public static System.Collections.ArrayList GetUnitKeys()
        {
            System.Collections.ArrayList keys = new System.Collections.ArrayList();
            foreach (String key in GetUnit().Keys)
            {
                keys.Add(key);
            }

            return keys;
        }

    }

    /// <summary>
    /// Plain holder of clock and rate settings with no checks on the values; DefaultValue fills it
    /// from the local clock.
    /// </summary>
    public class PL125Type
    {
        #region Private Member

        /// <summary>
        /// DefaultValue sets this to 2, the smallest value offered by GetSampleRate.
        /// </summary>
        private uint _sample_rate;

        /// <summary>
        /// The field is wide enough for a full year, but DefaultValue stores only the offset from
        /// 2000.
        /// </summary>
        private UInt16 _year = 0;
        private byte _month = 0;
        private byte _day = 0;
        private byte _hour = 0x00;
        private byte _minute = 0;
        private byte _second = 0;

        #endregion

        #region Public Member

        public uint SampleRate
        {
            get { return _sample_rate; }
            set { _sample_rate = value; }
        }

        public UInt16 Year
        {
            get { return _year; }
            set { _year = value; }
        }

        public byte Month
        {
            get { return _month; }
            set { _month = value; }
        }

        public byte Day
        {
            get { return _day; }
            set { _day = value; }
        }

        public byte Hour
        {
            get { return _hour; }
            set { _hour = value; }
        }

        public byte Minute
        {
            get { return _minute; }
            set { _minute = value; }
        }

        public byte Second
        {
            get { return _second; }
            set { _second = value; }
        }

        /// <summary>
        /// Builds a new instance on each call, with each field taken from its own DateTime.Now
        /// read.
        /// </summary>
        public static PL125Type DefaultValue()
        {
            PL125Type type = new PL125Type();
            // The year is held as an offset from 2000, e.g. 2024 becomes 24.
            type.Year = (byte)(DateTime.Now.Year - 2000);
            type.Month = (byte)DateTime.Now.Month;
            type.Day = (byte)DateTime.Now.Day;
            type.Hour = (byte)DateTime.Now.Hour;
            type.Minute = (byte)DateTime.Now.Minute;
            type.Second = (byte)DateTime.Now.Second;
            type.SampleRate = 2;

            return type;
        }

        #endregion
    }
}

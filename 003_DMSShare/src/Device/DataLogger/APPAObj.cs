/*
 * Talks to a device over a 9600 baud 8N1 serial port by sending request frames and collecting
 * replies in one shared byte buffer. Each exchange calls WriteCommand, which empties the buffer
 * and sends, and then a wait that polls until a given byte count arrives or a timer expires;
 * callers read fields at fixed buffer offsets. StartGetReading and isAPPADevice fetch a full
 * reading, verify its sum checksum and reuse the hardware id for ten seconds. The download methods
 * open a session, query a record count, read memory in blocks of up to 64 bytes and send a closing
 * command. Waits block the calling thread, calling Application.DoEvents between polls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.IO.Ports;
using DMSShare.Util;
using DMSShare.Device;
using System.Windows.Forms;
using log4net;

using System.Threading;
namespace DMSShare.Device.DataLogger
{
     
    public class APPAObj:BaseObj
    {

        public const string Object_Type = "APPA503";
        /// <summary>
        /// StartGetReading sends this on each attempt and then waits for
        /// ReadAllDataOfMeterByteToRead reply bytes before checking the checksum.
        /// </summary>
        public static byte[] ReadAllDataOfMeter = { 0x55, 0x55, 0x00, 0x00, 0xaa };
        public static int ReadAllDataOfMeterByteToRead = 0x3b; // 59
        /// <summary>
        /// The constructor replaces this with a port on the caller's name, so the name given here
        /// only holds until then.
        /// </summary>
        private SerialPort _serialPort = new SerialPort("COM4", 9600, Parity.None, 8, StopBits.One);
        /// <summary>
        /// Shared receive buffer. WriteCommand clears it before each send and ReceiveData appends
        /// to it, so after a wait it holds only the reply to the last command.
        /// </summary>
        private List<byte> _buffer = new List<byte>();
        /// <summary>
        /// Bounds WaitForReplyByte. As a Windows Forms timer, its Tick is raised through the
        /// message loop, which is why that wait calls Application.DoEvents.
        /// </summary>
        private System.Windows.Forms.Timer _tmrTimeout = new System.Windows.Forms.Timer();

        private bool _IsConnected = false;
        /// <summary>
        /// Reading this property consumes the flag: a true result resets it, so the next read
        /// returns false until the flag is set again.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (_IsConnected)
                {
                    _IsConnected = false;
                    return true;
                }
                else
                    return _IsConnected;
            }
        }
        /// <summary>
        /// Time of the last reading whose checksum matched. Starting at 1900 makes the first
        /// isAPPADevice call always query the port.
        /// </summary>
        private DateTime LastReading = new DateTime(1900, 1, 1, 0, 0, 0);
        private APPAReading _APPAReading = new APPAReading(); public APPAReading APPAReading
        {
            get { return _APPAReading; }
            set
            {
                _APPAReading = value;
            }
        }
        /// <summary>
        /// Loop flag for WaitForReply; it is set to true when the wait starts and cleared by
        /// tmrCallback from a thread-pool timer.
        /// </summary>
        private bool retry = true;

        public DateTime LastRealTimeReading = new DateTime(1900, 1, 1, 0, 0, 0);
        private bool _isDisplay = false;
        public bool IsDisplay
        {
            get
            {
                return _isDisplay;


            }
            set
            {
                _isDisplay = value;


            }
        }
        private bool _downloadData = false;
        public bool DownloadData
        {
            get { return _downloadData; }
            set { _downloadData = value; }
        }

        private int _Measurement = -1;
        long device_id = 0;

        private static log4net.ILog logger = LoggerManager.Instance().GetLogger(typeof(APPAObj));
        /// <summary>
        /// Builds a 9600 baud, 8 data bit, no parity, one stop bit port on the given name without
        /// opening it; Open or isAPPADevice opens it later.
        /// </summary>
        public APPAObj(String SerialPortName, long device_id)
        {
            _serialPort = new SerialPort(SerialPortName, 9600, Parity.None, 8, StopBits.One);
            _serialPort.ReceivedBytesThreshold = 1;
            _tmrTimeout.Tick += new EventHandler(_tmrTimeout_Tick);
            this.device_id = device_id;

            logger.Info("Appa Obj Created");
        }

        private void _serialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            logger.Error("Serial port error");

        }

        /// <summary>
        /// Moves every byte currently waiting on the port into _buffer. Any exception ends the
        /// drain quietly and keeps the bytes already appended.
        /// </summary>
        private void ReceiveData()
        {

            try
            {
                while (_serialPort.BytesToRead > 0)
                {

                    _buffer.Add((byte)_serialPort.ReadByte());
                }
            }
            catch
            { }

        }

        /// <summary>
        /// Stopping the timer ends the WaitForReplyByte loop, which tests Enabled. That wait also
        /// calls this directly once enough bytes arrive, to stop the countdown.
        /// </summary>
        private void _tmrTimeout_Tick(object sender, EventArgs e)
        {
            _tmrTimeout.Stop();
            _tmrTimeout.Enabled = false;
        }

        /// <summary>
        /// Returns the hardware id. If the last good reading is under 10 seconds old (for example 4
        /// seconds), it serves the cached id. Otherwise it queries the device, opening the port
        /// only if it is closed and closing it again afterwards. It returns an empty string when
        /// the port cannot be opened, and on any exception, including one from opening, it logs and
        /// returns the id found so far.
        /// </summary>
        public String isAPPADevice()
        {
            TimeSpan ts = DateTime.Now - LastReading;
            
            if (ts.TotalSeconds < 10)
            {
                return _APPAReading.Hw_id ;
            }
            else
            {
                String save_hwid = _APPAReading.Hw_id ;
                String hwid = "";
                try
                {
                    logger.Info("Open port required:" + LastReading.ToString("mm:ss"));
                    bool bclose = false;
                    if (! _serialPort.IsOpen)
                    {
                        OpenSerialPort();
                        bclose = true;
                    }
                    if (_serialPort.IsOpen)
                    {

                        if (StartGetReading())
                        {
                       
                            hwid = _APPAReading.Hw_id;
                            logger.Info("Hardware ID = " + hwid);

                            // An empty id after a good reading falls back to the id saved before
                            // the query when the last good reading is under 15 seconds old.
                            // StartGetReading has just updated LastReading on success, so that
                            // test is met here.
                            if (hwid == "")
                            {
                                logger.Info("Value not get");
                                // value not get
                                if ((DateTime.Now - LastReading).TotalSeconds < 15)
                                    hwid = _APPAReading.Hw_id = save_hwid;
                                else
                                    logger.Info("Record expired");
                            }
                            else
                                logger.Info("Value get");


                        }
                        else
                        {
                            logger.Info("No Value get");
                                
                        }
                        // Closes only a port that this call opened, so a port opened through Open
                        // stays open.
                        if (bclose)
                        {
                            CloseSerialPort();
                        }



                    }
                    else
                    {
                        logger.Info("Open port not ok");
                        return "";
                    }
                    

                }
                catch (Exception ex)
                {
                    logger.Error(ex, ex);
                }

                return hwid;


            }
            
        }
        /// <summary>
        /// Opens the port and reports success; any exception is logged and gives false.
        /// </summary>
        public bool Open()
        {
            try
            {
                _serialPort.Open();
                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
            }
            return false;
        }
        /// <summary>
        /// Closes the port if it is open and ignores any exception from closing.
        /// </summary>
        public void Close()
        {
            try
            {
                if (_serialPort.IsOpen)
                {
                    _serialPort.Close();
                }
            }
            catch (Exception )
            {
            }

        }
        private void OpenSerialPort()
        {
            if (!_serialPort.IsOpen)
            {
                _serialPort.Open();
            }
        }
        private void CloseSerialPort()
        {
            if (_serialPort.IsOpen)
            {
                _serialPort.Close();
            }
        }
        /// <summary>
        /// Clearing _buffer before sending means the next wait counts only bytes of this command's
        /// reply. The call then blocks 100 ms before the caller starts waiting.
        /// </summary>
        public void WriteCommand(byte[] command)
        {
            ClearBuffer();
            _serialPort.Write(command, 0, command.Length);
            Thread.Sleep(100);

        }
        /// <summary>
        /// Polls every 50 ms until _buffer holds at least byteToRead bytes (returns true) or about
        /// 5 seconds pass (returns false). DoEvents lets the Windows Forms timer's Tick run;
        /// without it the loop could not end on timeout.
        /// </summary>
        public bool WaitForReplyByte(int byteToRead)
        {
            _tmrTimeout.Enabled = true;
            _tmrTimeout.Interval = 5000;
            _tmrTimeout.Start();
            while (_tmrTimeout.Enabled)
            {
                ReceiveData();

                if (_buffer.Count >= byteToRead)
                {
                    _tmrTimeout_Tick(null, null);
                    return true;

                }
                Thread.Sleep(50);
                Application.DoEvents();
            }
            return false;
        }
        /// <summary>
        /// Polls the same way as WaitForReplyByte but is bounded by a one-shot 300 ms thread-pool
        /// timer. On success the whole buffer is copied into APPAReading.Data.
        /// </summary>
        public bool WaitForReply(int byteToRead)
        {

            System.Threading.Timer timer = new System.Threading.Timer(tmrCallback, null, 300, 0);//Timer and timertask setting
            retry = true;
            while (retry)
            {
                ReceiveData();

                if (_buffer.Count >= byteToRead)
                {
                    _APPAReading.Data = _buffer.ToArray();
                    return true;


                }
                
                Thread.Sleep(50);
                Application.DoEvents();
            }
            timer.Dispose();

            return false;

        }
        private void tmrCallback(object state)
        {
            retry = false;
        }
        private void ClearBuffer()
        {
            _buffer.Clear();
        }
        public virtual bool IsOpen()
        {
            bool b = _serialPort.IsOpen;
            
            return _serialPort.IsOpen;
        }
        /// <summary>
        /// Tries up to 5 times. Each attempt sends the read command, waits for 59 bytes and checks
        /// that the final byte equals the sum of all earlier bytes mod 256; for example, earlier
        /// bytes summing to 4660 need a final byte of 52. A match stamps LastReading and returns
        /// true. A closed port, five failed attempts or any exception return false.
        /// </summary>
        public Boolean StartGetReading()
        {
            int tmcount = 0;
            if (_serialPort.IsOpen)
            {
                try
                {
                    while (tmcount < 5)
                    {
                        WriteCommand(ReadAllDataOfMeter);
                        if (WaitForReply(ReadAllDataOfMeterByteToRead) )
                        {
                            int checksum = 0;

                            for (int i = 0; i < _buffer.Count - 1; i++)
                            {
                                checksum += _buffer[i];
                            }
                            checksum = checksum % 256;
                            if (_buffer[_buffer.Count - 1] != checksum)
                            {
                                logger.Error("Incorrect check sum");
                                tmcount++;
                                continue;
                            }
                            LastReading = System.DateTime.Now;

                            return true;
                        }
                        
                        Console.WriteLine("Retry");
                        tmcount++;


                    }
                    logger.Info("No response: retry = " + tmcount);
                }
                catch
                {
                }
            }
            else
            {
                logger.Info("Serial port not open");
            }
            return false;
        }
        
        public int Measurement
        {
            get { return _Measurement; }
            set { _Measurement = value; }
        }

        /// <summary>
        /// Returns the record count from two exchanges, or 0 if either reply is short or an
        /// exception occurs. The finally block sends the closing command on every path, including
        /// the early returns.
        /// </summary>
        public int GetLoggerRecordSize()
        {
            int recordsize = 0;
            byte[] commands;
            try
            {
                //first commands
                commands = new byte[] { 0x55, 0x55, 0x18, 0, 0xc2 };

                WriteCommand(commands);
                bool ret = WaitForReplyByte(5);
                if (!ret)
                    return 0;
                commands = new byte[] { 0x55, 0x55, 0x11, 0, 0xbb };

                WriteCommand(commands);
                if (!WaitForReplyByte(8))
                    return 0;

                // The count is big-endian in reply bytes 4 and 5; for example, 0x01 and 0x2C give
                // 256 + 44 = 300.
                recordsize = _buffer[4] * 256 + _buffer[5];


            }
            catch
            {
            }
            finally
            {
                commands = new byte[] { 0x55, 0x55, 0x19, 0, 0xc3 };

                WriteCommand(commands);
            }
            return recordsize;
        }


        /// <summary>
        /// Downloads two memory regions into one list of bytes, each region followed by the string
        /// End, and sets unit from reply byte 6 of the first count query. Returns null if the
        /// opening exchange or either count query gets a short reply. A block read that times out
        /// stops that region early, keeping the bytes collected so far.
        /// </summary>
        public ArrayList DownloadLogger(out String unit)
        {
            unit = "";
            logger.Info("in download logger");
            byte[] commands;
            Int32 startblock, endblock, totalBlock;

            //first commands
            commands = new byte[] { 0x55, 0x55, 0x18, 0x00, 0xc2 };
            WriteCommand(commands);
            if (!WaitForReplyByte(5)) return null;

            //second commands
            commands = new byte[] { 0x55, 0x55, 0x11, 0x00, 0xbb };
            WriteCommand(commands);
            if (!WaitForReplyByte(8)) return null;

            int recordcount = _buffer[4] * 256 + _buffer[5];
            unit = this.APPAReading.GetStoreUnit(_buffer[6]);
            //Let us read the numbers;

            startblock = 0x2800; // Start address
            // Each record is 5 bytes starting at 0x2800. For example, 300 records give 1500 bytes,
            // so endblock is 10240 + 1500 = 11740 and the loop makes 23 full 64-byte reads and one
            // read of 28.
            totalBlock = recordcount * 5;
            endblock = startblock + totalBlock;

            ArrayList data = new ArrayList();
            logger.Info("Begin download");
            logger.Info("Start address: " + startblock + ", end address:" + endblock);
            byte packsize = 0x40;
            while (startblock < endblock)
            {
                // Reset on each pass, since the previous block may have been shortened at the
                // 0xFFFF boundary.
                packsize = 0x40;
                if (startblock + packsize > endblock)
                {
                    packsize = (byte)(endblock - startblock);
                }
                commands = new byte[9];
                commands[0] = 0x55;
                commands[1] = 0x55;
                commands[2] = 0x1a;
                commands[3] = 0x04;
                byte EEPRomID = 0;
                int staddress = 0;

                // Addresses above 0xFFFF go to EEPRomID 1 with 0x10000 subtracted. A block that
                // would cross 0xFFFF is shortened to end there; for example, from 0xFFE0 it reads
                // 32 bytes, and the next block starts at EEPRomID 1, address 0.
                if (startblock <= 0xffff)
                {
                    if (startblock + packsize <= 0xffff)
                    {
                        staddress = startblock;
                    }
                    else
                    {
                        staddress = startblock;
                        packsize = (byte)(0xffff - startblock + 1);
                    }
                }
                else
                {
                    EEPRomID = 1;
                    staddress = startblock - 0xffff - 1;

                }
                // On a little-endian machine byte 1 is the address high byte and byte 0 the low
                // byte, so the frame carries the high byte first.
                byte[] staddressb = BitConverter.GetBytes(staddress);
                commands[4] = EEPRomID;
                commands[5] = staddressb[1];
                commands[6] = staddressb[0];
                commands[7] = packsize;

                // The last frame byte is the low byte of the sum of the first eight, the same sum
                // check StartGetReading applies to replies.
                int checksum = 0; ;
                for (int i = 0; i < 8; i++)
                {
                    checksum += commands[i];
                }
                checksum = checksum % 256;

                staddressb = BitConverter.GetBytes(checksum);

                commands[8] = staddressb[0];
                WriteCommand(commands);


                logger.Info("Download at EEPROM: " + EEPRomID + " address: " + staddress + ", length: " + packsize);
                logger.Info(GetBytesToString(commands));
                // The reply must hold the payload plus five more bytes; the payload is read from
                // index 4 onward.
                if (!WaitForReplyByte(packsize + 5))
                    break;

                logger.Info("wait completed");
                logger.Info(GetBytesToString(_buffer.ToArray()));
                int j = 4;
                for (int i = 0; i < packsize; i++)
                {

                    // Caps this region at totalBlock bytes, so extra bytes from the last read are
                    // not kept.
                    if (data.Count < totalBlock)
                        data.Add(_buffer[i + j]);

                }
                startblock += packsize;
                logger.Info("Download at address: " + startblock);

            }

            // Separates the first region from the second in the returned list.
            data.Add("End");
            logger.Info("Download completed");
            commands = new byte[] { 0x55, 0x55, 0x12, 0, 0xbc };
            WriteCommand(commands);
            if (!WaitForReplyByte(7)) return null;
            // This count is one more than the big-endian value in bytes 4 and 5, and each record
            // takes 4 bytes starting at 0x1800. Every read asks for a full 64 bytes and needs 69
            // reply bytes.
            recordcount = _buffer[4] * 256 + _buffer[5] + 1;

            startblock = 0x1800; // Start address

            totalBlock = recordcount * 4;
            endblock = startblock + totalBlock;
            logger.Info("Begin download 2");
            // Counts the bytes kept from the second region, since data.Count already includes the
            // first region and its marker.
            int x = 0;
            while (startblock < endblock)
            {
                commands = new byte[9];
                commands[0] = 0x55;
                commands[1] = 0x55;
                commands[2] = 0x1a;
                commands[3] = 0x04;
                byte[] staddressb = BitConverter.GetBytes(startblock);

                commands[4] = 0;
                commands[5] = staddressb[1];
                commands[6] = staddressb[0];
                commands[7] = 0x40;

                int checksum = 0; ;
                for (int i = 0; i < 8; i++)
                {
                    checksum += commands[i];
                }
                checksum = checksum % 256;

                staddressb = BitConverter.GetBytes(checksum);

                commands[8] = staddressb[0];
                WriteCommand(commands);
                if (!WaitForReplyByte(69)) break;
                int j = 4;
                for (int i = 0; i < 0x40; i++)
                {

                    if (x < totalBlock)
                    {
                        data.Add(_buffer[i + j]);
                        x++;
                    }
                }
                startblock += 0x40;

                logger.Info("Download at address: " + startblock);

            }

            data.Add("End");
            // Sent without waiting for a reply, as in DownloadStore and GetLoggerRecordSize.
            commands = new byte[] { 0x55, 0x55, 0x19, 0, 0xc3 };

            WriteCommand(commands);

            return data;
        }


        /// <summary>
        /// Works like the first DownloadLogger region, but queries the count with a different
        /// command and reads from 0x400 in 64-byte blocks at 5 bytes per record, with no End
        /// marker. For example, 10 records give 50 bytes, taken from a single read. Returns null if
        /// either opening exchange gets a short reply.
        /// </summary>
        public ArrayList DownloadStore()
        {
            byte[] commands;
            Int32 startblock, endblock, totalBlock;

            //first commands
            commands = new byte[] { 0x55, 0x55, 0x18, 0, 0xc2 };
            WriteCommand(commands);
            if (!WaitForReplyByte(5)) return null;

            //second commands
            commands = new byte[] { 0x55, 0x55, 0x13, 0, 0xbd };
            WriteCommand(commands);
            if (!WaitForReplyByte(7)) return null;

            int recordcount = _buffer[4] * 256 + _buffer[5];
            //Let us read the numbers;

            startblock = 0x400; // Start address
            totalBlock = recordcount * 5;
            endblock = startblock + totalBlock;

            ArrayList data = new ArrayList();

            while (startblock < endblock)
            {
                commands = new byte[9];
                commands[0] = 0x55;
                commands[1] = 0x55;
                commands[2] = 0x1a;
                commands[3] = 0x04;
                byte[] staddressb = BitConverter.GetBytes(startblock);

                commands[4] = 0;
                commands[5] = staddressb[1];
                commands[6] = staddressb[0];
                commands[7] = 0x40;

                int checksum = 0; ;
                for (int i = 0; i < 8; i++)
                {
                    checksum += commands[i];
                }
                checksum = checksum % 256;

                staddressb = BitConverter.GetBytes(checksum);

                commands[8] = staddressb[0];
                WriteCommand(commands);
                if (!WaitForReplyByte(69)) break;
                int j = 4;
                for (int i = 0; i < 0x40; i++)
                {

                    if (data.Count < totalBlock)
                        data.Add(_buffer[i + j]);

                }
                startblock += 0x40;

            }

            commands = new byte[] { 0x55, 0x55, 0x19, 0, 0xc3 };

            WriteCommand(commands);
            return data;
        }
        private void realTimeThread()
        {
        }
        /// <summary>
        /// Starts the real-time thread at most once per object; later calls return while rtThread
        /// is set.
        /// </summary>
        public void InitRealTimeDisplay()
        {
            if (rtThread != null)
            {
                //already created
                return;
            }
            rtThread = new Thread(realTimeThread);
            rtThread.Start();
        }

        //for real time display
        private Thread rtThread = null;
        /// <summary>
        /// Formats bytes as hexadecimal text for the log lines, two digits per byte with no
        /// separators.
        /// </summary>
        public string GetBytesToString(byte[] value)
        {
            System.Runtime.Remoting.Metadata.W3cXsd2001.SoapHexBinary shb = new System.Runtime.Remoting.Metadata.W3cXsd2001.SoapHexBinary(value);
            return shb.ToString();
 
 
        } 


   }
}

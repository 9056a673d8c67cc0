/*
 * Drives a meter over a serial port. The receive handler sorts incoming bytes into two buffers.
 * Bytes from 0xBB to the matching 0xDD go to the logger buffer, and all others go to the message
 * buffer. processReply cuts the message buffer into 20-byte frames starting A5 0D, and
 * processRelyMessage decodes each frame into the current meter state and a reusable reading.
 * downloadLogger sends a start command, waits until the receive handler has seen a whole logger
 * block, then parses it with processLogger. The command methods only act if a byte arrived within
 * the last second. They wait by pumping Application.DoEvents, so the serial thread keeps updating
 * loggerMode, LastReading and the meter state.
 */
using System;
using System.Collections;
using System.IO.Ports;
using DMSShare.Data.VO;
using System.Windows.Forms;
using log4net;
using DMSShare.Util;
using System.Threading;
using System.Collections.Generic;

namespace DMSShare.Device.DataLogger
{
	public class SL400Obj : BaseObj
	{
	    private readonly ILog _logger = LoggerManager.Instance().GetLogger(typeof(SL400Obj));

        /// <summary>
        /// Stores boxed bytes outside logger mode. They are cast back with (byte) when read, and
        /// only processReply and processRelyMessage consume them.
        /// </summary>
        private ArrayList _messagePoll = new ArrayList();

        /// <summary>
        /// Holds one logger block, starting with the 0xBB that cleared it. Index 1 and 2 hold the
        /// size read by downloadLoggerDetail.
        /// </summary>
        private ArrayList _loggerPoll = new ArrayList();

        /// <summary>
        /// Serialises the event-driven receive path with direct DataReceive calls, so the two
        /// buffers are never filled by two threads at once.
        /// </summary>
        private readonly object _receiveLock = new object();

        private SerialPort _serialPort = new SerialPort();

        /// <summary>
        /// Live meter state, written only by processRelyMessage. getSetting copies it out, and the
        /// command methods compare against it.
        /// </summary>
        private SL400Type sl400Type = new SL400Type();

        /// <summary>
        /// Reused across frames. Time and reading tokens overwrite its fields, and it is cloned
        /// before being published, so later frames do not change a published reading.
        /// </summary>
        private Device_readingVO device_readingVO = new Device_readingVO();

        /// <summary>
        /// Set when 0xBB is received and cleared when a late enough 0xDD arrives. startDownload and
        /// downloadLoggerDetail poll it to follow the download.
        /// </summary>
        private bool loggerMode;

	    private bool _downloadData;

        public string Com
		{
			get
			{
			    return _serialPort.PortName;
			}
		}
        
        private SL400Type _SL400Data = new SL400Type();

        /// <summary>
        /// Updated each time the receive loop finds bytes waiting. getSetting, powerOff, record and
        /// setSetting treat a value older than one second as no device.
        /// </summary>
        public DateTime LastReading = new DateTime(1900, 1, 1, 0, 0, 0);

		private string _com = "";

        private System.Windows.Forms.Timer _timeOut = new System.Windows.Forms.Timer();

        /// <summary>
        /// Reports whether any byte arrived since the previous call. If the flag is set, pending
        /// bytes are drained first. The flag is then cleared and true is returned, so two calls in
        /// a row with no new data give true then false.
        /// </summary>
        public bool Connected
        {
            get
            {
                if (_connected)
                {
                    DataReceive();
                }
                if (_connected)
                {
                    _connected = false;
                    return true;
                }
                return _connected;
            }
        }

        /// <summary>
        /// Stamps LastRealTimeReading on every read. The value stays null until a frame with code
        /// 11 arrives while DownloadData is true.
        /// </summary>
        public Device_readingVO Realtime_reading
        {
            get
            {
                LastRealTimeReading = DateTime.Now;
                return _realtime_reading;
            }
        }

        public bool DownloadData
        {
            get { return _downloadData; }
            set { _downloadData = value; }
        }

        public bool SettingCommand
        {
            get { return _settingCommand; }
            set { _settingCommand = value; }
        }

        public DateTime LastRealTimeReading = new DateTime(1900, 1, 1, 0, 0, 0);

        private Device_readingVO _realtime_reading;

        private bool _have_real_time_data;

        private bool _connected;

        private bool _settingCommand = false;

        
        public SL400Type SL400Data
        {
            get
            {
                return _SL400Data;
            }
            set
            {
                _SL400Data =  value;
            }
        }

        public SL400Obj(string com)
		{
			Object_Type = BaseObj.SL400Obj;
			_com = com;
            _serialPort.PortName = com;
            // 9600 baud, 8 data bits, no parity, one stop bit. With a threshold of 1, DataReceived
            // fires as soon as any byte is waiting.
            _serialPort.BaudRate = 9600;
            _serialPort.ReceivedBytesThreshold = 1;
            _serialPort.ReadBufferSize = 1024;
            _serialPort.DataBits = 8;
            _serialPort.StopBits = StopBits.One;
            _serialPort.Parity = Parity.None;

            _serialPort.DataReceived += new SerialDataReceivedEventHandler(_serialPort_DataReceived);

            // The tick only disables the timer, which is the signal wait() loops on.
            _timeOut.Tick += new EventHandler(_timeOut_Tick);
		}

        void _timeOut_Tick(object sender, EventArgs e)
        {
            _timeOut.Enabled = false;
        }

		/// <summary>
		/// Returns false on any exception, after logging it, or if the port did not report open
		/// after Open.
		/// </summary>
		public bool Open()
		{
			try
			{
			    _serialPort.Open();

                if (_serialPort.IsOpen)
                {
                    Console.WriteLine("SL400 Com Open");
                    return true;
                }
			}
            catch (Exception ex)
            {
                _logger.Error(ex.Message + "\r\n" + ex.StackTrace);
            }
            return false;
		}

		public void Close()
		{
		    try
		    {
		        if (_serialPort.IsOpen)
		        {
		            _serialPort.Close();
		        }
		    }
		    catch (Exception ex)
		    {
		        _logger.Error(ex.Message + "\r\n" + ex.StackTrace);
            }
            Console.WriteLine("SL400 Com Close");
		}

		public virtual bool IsOpen()
		{
		    var temp = _serialPort.IsOpen;
			return _serialPort.IsOpen;
		}

        /// <summary>
        /// Runs the receive handler on the caller's thread with null arguments, draining bytes
        /// without waiting for the event. The lock keeps it from overlapping the event thread.
        /// </summary>
        public void DataReceive()
        {
            _serialPort_DataReceived(null, null);
        }

        /// <summary>
        /// The lock covers the whole try block. Every exception is swallowed, so a bad frame never
        /// reaches the serial event thread.
        /// </summary>
        private void _serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            lock (_receiveLock)
            try
            {
                // Loops until no bytes remain, so bytes that arrive while a batch is being sorted
                // are picked up in the same call.
                while (_serialPort.IsOpen && _serialPort.BytesToRead > 0)
                {
                    _connected = true;
                    LastReading = DateTime.Now;
                    int DataLen = _serialPort.BytesToRead;
                    var buffer = new byte[DataLen];

                    try
                    {
                        DataLen = _serialPort.Read(buffer, 0, DataLen);
                    }
                    catch
                    {
                        // A failed read leaves both buffers as they were and skips frame
                        // processing for this call.
                        return;
                    }


                    for (int x = 0; x < DataLen; x++)
                    {
                        var b = buffer[x];
                        // A 0xBB byte always restarts logger mode and clears the logger buffer,
                        // even in the middle of a block, and keeps the 0xBB as element 0.
                        if (b == 0xBB)
                        {
                            loggerMode = true;
                            _loggerPoll.Clear();
                            _logger.Info("Logger mode start");
                            Console.WriteLine("Logger mode start");
                            _loggerPoll.Add(b);
                        }
                        else if (b == 0xDD && _loggerPoll.Count > 5)
                        {
                            loggerMode = false;
                            _logger.Info("Logger mode end");
                            Console.WriteLine("Logger mode end");
                            _loggerPoll.Add(b);
                        }
                        else
                        {
                            if (loggerMode)
                            {
                                _loggerPoll.Add(b);
                            }
                            else
                            {
                                _messagePoll.Add(b);
                            }
                        }
                    }
                }

                // If the port closed while reading, the frames are left in the buffer for a later
                // call.
                if (_serialPort.IsOpen == false)
                {
                    return;
                }

                processReply();

            }
            catch
            {
            }
        }


        /// <summary>
        /// Parses the finished logger block into readings, one per two-byte sample. It returns null
        /// if the header check fails or if no reading was produced.
        /// </summary>
        private List<Device_readingVO> processLogger()
        {
            _logger.Info("Process Logger data");
            foreach (var b in _loggerPoll)
            {
                _logger.Info(((byte)b).ToString("X2"));
            }
            _logger.Info("Process Logger data end");

            var device_readingVOList = new List<Device_readingVO>();
            // Drops 0xBB and the size bytes up to the first record marker, 0xAA or 0xCC. If
            // neither marker exists, the list empties and indexing throws, which
            // downloadLoggerDetail catches and logs.
            while ((byte)_loggerPoll[0] != 0xAA && (byte)_loggerPoll[0] != 0xCC)
            {
                _loggerPoll.RemoveAt(0);
            }

            int p = 0;
            try
            {
                while (true)
                {
                    string type = "";
                    if ((byte)_loggerPoll[p] == 0xAA)
                    {
                        type = "A";
                    }
                    else if ((byte)_loggerPoll[p] == 0xCC)
                    {
                        type = "C";
                    }

                    p++;
                    // Each header byte is read as its hex digits taken as a decimal number. For
                    // example, month byte 0x12 gives "12" and so 12. A byte with digits A-F
                    // throws, and the outer catch ends parsing.
                    int year = 2000 + Convert.ToInt32(((byte)_loggerPoll[p++]).ToString("X"));
                    int month = Convert.ToInt32(((byte)_loggerPoll[p++]).ToString("X"));
                    int day = Convert.ToInt32(((byte)_loggerPoll[p++]).ToString("X"));
                    int hour = Convert.ToInt32(((byte)_loggerPoll[p++]).ToString("X"));
                    // Hours above 12 lose 8, and a result of 24 becomes 0. For example, 0x20 gives
                    // 20 and then 12, while 0x32 gives 32, then 24, then 0.
                    if (hour > 12)
                    {
                        hour = hour - 8;
                    }
                    if (hour == 24)
                    {
                        hour = 0;
                    }
                    int minute = Convert.ToInt32(((byte)_loggerPoll[p++]).ToString("X"));
                    int second = Convert.ToInt32(((byte)_loggerPoll[p++]).ToString("X"));
                    int interval = Convert.ToInt32(((byte)_loggerPoll[p++]).ToString("X"));
                    // A ninth header byte other than 0xAC returns null, discarding any readings
                    // already parsed from earlier records.
                    if ((byte)_loggerPoll[p++] != 0xAC)
                    {
                        return null;
                    }
                    var r = new Device_readingVO();
                    try
                    {
                        r.Record_time = new DateTime(year, month, day, hour, minute, second);
                    }
                    catch
                    {
                        // An impossible date does not stop parsing. The samples are stamped from
                        // this fixed early date instead.
                        r.Record_time = new DateTime(1900, 1, 1, 0, 0, 0);
                    }
                    r.Device_id = Device_id;
                    // Samples run until the next record marker, the 0xDD end byte, or fewer than
                    // two bytes left. A sample byte equal to a marker also ends the record.
                    while (p < _loggerPoll.Count)
                    {
                        if ((byte)_loggerPoll[p] == 0xAA
                            || (byte)_loggerPoll[p] == 0xCC
                            || (byte)_loggerPoll[p] == 0xDD
                            || p + 1 >= _loggerPoll.Count)
                        {
                            break;
                        }
                        // The two bytes' hex digits are joined and read as decimal tenths. For
                        // example, 0x06 0x54 gives "0654", then 654, then 65.4.
                        string v = ((byte)_loggerPoll[p]).ToString("X").PadLeft(2, '0')
                                   + ((byte)_loggerPoll[p + 1]).ToString("X").PadLeft(2, '0');
                        double data = double.Parse(v) / 10;
                        // Type A fills Col1 and type C fills Col2. The other column is always set
                        // to 65537.
                        if (type == "A")
                        {
                            r.Col1_reading = data;
                            r.Col2_reading = 65537;
                        }
                        else
                        {
                            r.Col1_reading = 65537;
                            r.Col2_reading = data;
                        }
                        
                        // Each sample is cloned, because r is reused and its time moves on by the
                        // interval seconds.
                        var r2 = r.Clone();
                        device_readingVOList.Add(r2);

                        p = p + 2;
                        r.Record_time = r.Record_time.AddSeconds(interval);
                    }

                    // Ends when fewer than two bytes remain. Otherwise p is on a marker byte and
                    // the outer loop reads the next record header.
                    if (p + 1 >= _loggerPoll.Count)
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            if (device_readingVOList.Count == 0)
            {
                return null;
            }
            return device_readingVOList;
        }

		private void processReply()
		{
		    int j = 0;
		    // Each pass resyncs to an A5 0D header and decodes one 20-byte frame. A shorter tail
		    // stays buffered for the next receive.
		    while (_messagePoll.Count > 0)
		    {
		        // Drops bytes until the first two are A5 0D. At least one byte is always kept, so
		        // a lone A5 can be paired with the next batch.
		        while (_messagePoll.Count > 1 && ((byte) _messagePoll[0] != 0xA5 || (byte) _messagePoll[1] != 0x0D))
		        {
		            _messagePoll.RemoveAt(0);
		        }

		        if (_messagePoll.Count < 20)
		        {
		            break;
		        }

                processRelyMessage();

		        // Caps one call at about a hundred frames, and anything left over waits for the
		        // next receive.
		        if (j++ > 100)
		        {
		            return;
		        }
            }
		}

		/// <summary>
		/// Decodes the 20-byte frame at the head of the message buffer, then removes it. Frames are
		/// processed in arrival order.
		/// </summary>
		private void processRelyMessage()
		{
		    if (_messagePoll.Count < 20)
		    {
		        return;
		    }

            var b = new byte[20];
            var Hold = false;
            for (int x = 0; x < 20; x++)
            {
                b[x] = (byte)_messagePoll[x];
                // Any 0xFF byte in the frame sets Hold. A later 22 or 23 token in the same frame
                // can still override it.
                if (b[x] == 255)
                {
                    Hold = true;
                }
            }

            sl400Type.Hold = Hold;
		    int i = 0;


            var d = 0.0;

		    bool command = false;

            while (i < 20)
            {
                // Every A5 is followed by one code byte. The code chooses how many bytes are
                // consumed, and bytes that are not A5 are skipped one at a time.
                if (b[i] == 0xA5)
                {
                    i++;
                    if (i >= 20)
                    {
                        break;
                    }
                    int hour;
                    int minute;
                    int second;
                    switch (b[i])
                    {
                        case 6: //Time
                            try
                            {
                                // Hour, minute and second use the same hex-digits-as-decimal
                                // reading as the logger header, with today's date. An index past
                                // 19 throws inside this try, and the frame continues.
                                hour = Convert.ToInt32(b[i + 1].ToString("X"));
                                if (hour > 12)
                                {
                                    hour = hour - 8;
                                }
                                if (hour == 24)
                                {
                                    hour = 0;
                                }
                                minute = Convert.ToInt32(b[i + 2].ToString("X"));
                                second = Convert.ToInt32(b[i + 3].ToString("X"));
                                device_readingVO.Record_time = new DateTime(DateTime.Now.Year, DateTime.Now.Month,
                                    DateTime.Now.Day, hour, minute, second);
                            }
                            catch { }
                            i = i + 4;
                            break;
                        case 48: //Volume Range
                        case 64:
                        case 0x4B:
                        case 0x4C:
                            // Maps the four range codes to 1 to 4, and only logs when the range
                            // changes.
                            int VolumeRange = 0;
                            if (b[i] == 48)
                            {
                                VolumeRange = 1;
                            }
                            if (b[i] == 0x4B)
                            {
                                VolumeRange = 2;
                            }
                            if (b[i] == 0x4C)
                            {
                                VolumeRange = 3;
                            }
                            if (b[i] == 64)
                            {
                                VolumeRange = 4;
                            }

                            if (sl400Type.VolumeRange != VolumeRange)
                            {
                                sl400Type.VolumeRange = VolumeRange;
                                Console.WriteLine(string.Format("Volume Range message: {0}", sl400Type.VolumeRange));
                            }
                            i++;
                            break;
                        case 4://Max Min
                        case 5:
                        case 0x0E:
                            if (b[i] == 4)
                            {
                                sl400Type.Max = true;
                                sl400Type.Min = false;
                            }
                            if (b[i] == 5)
                            {
                                sl400Type.Max = false;
                                sl400Type.Min = true;
                            }
                            if (b[i] == 0x0E)
                            {
                                sl400Type.Max = false;
                                sl400Type.Min = false;
                            }
                            i++;
                            break;
                        case 7:
                        case 8:
                        case 0x11:
                            if (b[i] == 7)
                            {
                                sl400Type.Over = true;
                                sl400Type.Under = false;
                            }
                            if (b[i] == 8)
                            {
                                sl400Type.Over = false;
                                sl400Type.Under = true;
                            }
                            if (b[i] == 0x11)
                            {
                                sl400Type.Over = false;
                                sl400Type.Under = false;
                            }
                            i++;
                            break;
                        case 2://Fast Slow
                        case 3:
                            if (b[i] == 2)
                            {
                                sl400Type.Fast = true;
                                sl400Type.Slow = false;
                            }
                            if (b[i] == 3)
                            {
                                sl400Type.Fast = false;
                                sl400Type.Slow = true;
                            }
                            i++;
                            break;
                        case 10://Rec
                        case 26:
                            if (b[i] == 10)
                            {
                                sl400Type.Rec = true;
                            }
                            if (b[i] == 26)
                            {
                                sl400Type.Rec = false;
                            }
                            i++;
                            break;
                        case 22://Hold
                        case 23:
                            if (b[i] == 22)
                            {
                                sl400Type.Hold = true;
                            }
                            if (b[i] == 23)
                            {
                                sl400Type.Hold = false;
                            }
                            i++;
                            break;
                        // A frame starting A5 0D lands here with bytes 2 and 3 as the value. The
                        // current Unit routes it, so a unit token decoded earlier decides the
                        // column.
                        case 13://Reading
                            if (i + 2 < 20)
                            {
                                string v = ((byte)b[i + 1]).ToString("X").PadLeft(2, '0')
                                           + ((byte)b[i + 2]).ToString("X").PadLeft(2, '0');
                                try
                                {
                                    d = double.Parse(v);
                                    d = d / 10;

                                    if (sl400Type.Unit == "A") //A --> Col1
                                    {
                                        device_readingVO.Col1_reading = d;
                                        device_readingVO.Col2_reading = 65537;
                                    }
                                    else //C --> Col2
                                    {
                                        device_readingVO.Col1_reading = 65537;
                                        device_readingVO.Col2_reading = d;
                                    }
                                }
                                catch { }
                                i = i + 2;
                           }
                           break;
                        case 27: //AUnit C Unit
                        case 28:
                            if (b[i] == 27)
                            {
                                sl400Type.Unit = "A";
                            }
                            if (b[i] == 28)
                            {
                                sl400Type.Unit = "C";
                            }
                            i++;
                            break;
                        // Marks the frame as one whose reading should be published, which happens
                        // only while DownloadData is true.
                        case 11:
                            command = true;
                            i++;
                            break;
                        default:
                            i++;
                            break;
                    }
                }
                else
                {
                    i++;
                }
            }

            if (command && DownloadData)
            {
                device_readingVO.Device_id = Device_id;
                _realtime_reading = device_readingVO.Clone();
                _have_real_time_data = true;
            }

            // The frame is removed unconditionally. Without this, processReply would decode the
            // same frame again until its pass cap.
            _messagePoll.RemoveRange(0, 20);
		}

        private void sendCmd(byte cmd)
        {
            var b = new byte[1];
            b[0] = cmd;
            _serialPort.Write(b, 0, b.Length);
        }

        private void sendCmd(byte[] cmd)
        {
            _serialPort.Write(cmd, 0, cmd.Length);
        }

        /// <summary>
        /// Sends eight 0xAC bytes up to 100 times. Each time it pumps events until the receive
        /// thread sets loggerMode on 0xBB.
        /// </summary>
        private bool startDownload()
		{
		    var b = new byte[8];
            for (int x = 0; x < 8; x++)
			{
                b[x] = 0xAC;
			}

            loggerMode = false;
		    var times = 0;
		    _logger.Info("Start dowlnoad");
            Thread.Sleep(100);
		    while (times++ < 100)
		    {
		        var dt = DateTime.Now;
                _logger.Info("Retry " + times);
                _serialPort.Write(b, 0, b.Length);
		        // TimeSpan.Seconds is the whole-second component, so each wait lasts until about
		        // two seconds have passed.
		        while (loggerMode == false && (DateTime.Now - dt).Seconds <= 1)
		        {
		            Application.DoEvents();
		        }
		        if (loggerMode)
                {
                    return true;
		        }
                Thread.Sleep(100);
		    }

		    return false;
		}



        /// <summary>
        /// Tries the full download up to ten times. An empty list counts as success and is returned
        /// at once.
        /// </summary>
        public List<Device_readingVO> downloadLogger()
		{
		    for (int x = 0; x < 10; x++)
		    {
                List<Device_readingVO> r = downloadLoggerDetail();
                if (r != null)
                {
                    return r;
                }
		    }
		    return null;

		}

        /// <summary>
        /// Enters logger mode, waits up to ten minutes for the receive thread to clear loggerMode
        /// on 0xDD, then parses the block.
        /// </summary>
        private List<Device_readingVO> downloadLoggerDetail()
		{
		    _logger.Info("Start to go to logger mode");
            if (!startDownload())
		    {
                _logger.Info("Go to logger mode fail");
                return null;
            }
            _logger.Info("Go to logger mode, waiting data...");

            DateTime dt = DateTime.Now;
		    while (loggerMode && (DateTime.Now - dt).TotalMinutes < 10)
		    {
		        if (_loggerPoll.Count >= 3)
		        {
		            // Bytes 1 and 2 after 0xBB form a big-endian size. For example, 0x00 0x64
		            // gives 100, which counts as no stored data, while 0x01 0x00 gives 256 and the
		            // wait goes on.
		            int size = ((byte) _loggerPoll[2] + (byte) _loggerPoll[1]*256);
		            if (size <= 100)
		            {
                        loggerMode = false;
                        return new List<Device_readingVO>();
		            }
		        }
                Application.DoEvents();
		    }
            if (loggerMode)
            {
                _logger.Info("wait data failed");
                return null;
            }
            _logger.Info("wait data completed");
            try
			{
                // Gives the receive thread time to store the bytes after 0xDD before the block is
                // parsed.
                Thread.Sleep(500);
                List<Device_readingVO> r = processLogger();

                return r;
			}
		    catch(Exception ex)
			{
		        _logger.Error("SL400 download error");
                _logger.Error(ex);
			}
		    return null;
		}

		/// <summary>
		/// Returns null if no byte arrived within the last second. Otherwise it returns a copy of
		/// the listed fields, so callers cannot change the live state.
		/// </summary>
		public SL400Type getSetting()
		{
		    if (DateTime.Now.Subtract(LastReading).TotalSeconds > 1)
		    {
		        return null;
		    }
            return new SL400Type()
		    {
                Fast = sl400Type.Fast,
                Slow = sl400Type.Slow,
                Hold = sl400Type.Hold,
                Max = sl400Type.Max,
                Min = sl400Type.Min,
                Over = sl400Type.Over,
                Rec = sl400Type.Rec,
                Under = sl400Type.Under,
                VolumeRange = sl400Type.VolumeRange,
                Unit = sl400Type.Unit
            };
		}

        public bool powerOff()
        {
            if (DateTime.Now.Subtract(LastReading).TotalSeconds > 1)
            {
                return false;
            }
            int i = 0;
            // LastReading is turned into a number from its time of day. Equal numbers mean no byte
            // arrived in between.
            var iu = long.Parse(LastReading.ToString("HHmmssfffffff"));
            // Thread.Sleep blocks only this thread. The serial event thread can still move
            // LastReading on during this second.
            Thread.Sleep(1000);

            // If nothing arrived during that second, the meter is not streaming, and no command is
            // sent.
            if (iu == long.Parse(LastReading.ToString("HHmmssfffffff")))
            {
                return false;
            }
            var cmd = new byte[8];
            for (int x = 0; x < 8; x++)
            {
                cmd[x] = 0x33;
            }
            // Sends eight 0x33 bytes up to 20 times. It returns true as soon as a 500 ms wait
            // passes with no new bytes.
            while (i++ < 20)
            {
                iu = long.Parse(LastReading.ToString("HHmmssfffffff"));
                sendCmd(cmd);
                wait(500);
                Application.DoEvents();
                if (iu == long.Parse(LastReading.ToString("HHmmssfffffff")))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sends 0x55 every 500 ms, up to 20 times, until a decoded frame sets Rec. It returns
        /// false if that never happens.
        /// </summary>
        public bool record()
        {
            if (DateTime.Now.Subtract(LastReading).TotalSeconds > 1)
            {
                return false;
            }
            int i = 0;
            while (i++ < 20)
            {
                if (!sl400Type.Rec)
                {
                    sendCmd(0x55);
                    wait(500);
                    Application.DoEvents();
                }
                else
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sends one byte for each group of fields that differs from the live state: Fast, Max/Min,
        /// Unit and VolumeRange. It returns true only when none differ, and other fields are not
        /// compared.
        /// </summary>
        private bool setSetting2(SL400Type newSetting)
        {
            bool result = true;

            if (sl400Type.Fast != newSetting.Fast)
            {
                sendCmd(0x77);
                result = false;
            }

            if ((newSetting.Max != sl400Type.Max) || (newSetting.Min != sl400Type.Min))
            {
                sendCmd(0x11);
                result = false;
            }

            if (newSetting.Unit != sl400Type.Unit)
            {
                sendCmd(0x99);
                result = false;
            }

            if (newSetting.VolumeRange != sl400Type.VolumeRange)
            {
                sendCmd(0x88);
                result = false;
            }

            return result;
        }

        public bool setSetting(SL400Type newSetting)
        {
            if (DateTime.Now.Subtract(LastReading).TotalSeconds > 1)
            {
                return false;
            }
            // Each round sends the needed bytes and waits one second for new frames to update the
            // live state, then compares again. This repeats up to 20 rounds, and the last
            // comparison is returned.
            bool result = true;
            int i = 0;
            while (i++ < 20)
            {
                result = setSetting2(newSetting);
                if (result)
                {
                    break;
                }
                wait(1000);
                Application.DoEvents();
            }
            return result;
        }

        /// <summary>
        /// Arms the Forms timer and pumps messages until its tick handler disables it. The wait
        /// only ends if this thread's message loop delivers that tick.
        /// </summary>
        private void wait(int milliSecond)
        {
            _timeOut.Interval = milliSecond;
            _timeOut.Enabled = true;
            while (_timeOut.Enabled)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Builds a fresh SL400Type with Unit A and VolumeRange 1, which is the code 48 range in
        /// processRelyMessage, and all flags off.
        /// </summary>
        public static SL400Type DefaultValue()
        {
            return new SL400Type()
            {
                Fast = false,
                Hold = false,
                Max = false,
                Min = false,
                Unit = "A",
                VolumeRange = 1,
                AutoDownload = false,
                Infinite = false
            };
        }
    }
}

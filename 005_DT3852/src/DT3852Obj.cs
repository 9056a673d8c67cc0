/*
 * Talks to a device over a serial port at 9600 baud. It decodes the bytes the device sends into
 * the fields of one shared DT3852Type instance and writes raw command bytes back. Incoming bytes
 * arrive either through the SerialPort DataReceived event or through an explicit DataReceive call.
 * Both paths append to the _messagePoll buffer under a lock and then run ProcessMessage, which
 * parses frames made of a 0xA5 header, a code byte and, for time and reading codes, extra data
 * bytes. Open must succeed before bytes can be read or SendCmd can write, and the Connected
 * property reports whether bytes have arrived since it was last read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using DMSShare.Util;
using System.Windows.Forms;
using DMSShare.Device.DataLogger;
using DMSShare.Data.DAO;
using DT3852;

namespace DT3852
{
    public class DT3852Obj:BaseObj
    {
        public const string Object_Type = "DT3852Type";
        /// <summary>
        /// Holds received bytes not yet parsed, stored boxed so every read casts back to byte. It
        /// is also the lock object that keeps the event thread and DataReceive callers from parsing
        /// at the same time.
        /// </summary>
        private ArrayList _messagePoll = new ArrayList();
        private ArrayList _loggerPoll = new ArrayList();
        private SerialPort _serialPort = new SerialPort();
        /// <summary>
        /// ProcessMessage updates this one instance in place, and the Dt3852Type property returns
        /// that same object, so anyone holding it sees each new value without asking again.
        /// </summary>
        private DT3852Type _dt3852Type = new DT3852Type();
        public DT3852Type Dt3852Type
        {
            get { return _dt3852Type; }
        }


        private DMSShare.Data.VO.Device_readingVO device_readingVO = new DMSShare.Data.VO.Device_readingVO();
        private string _com = "";
        public string Com
        {
            get { return _serialPort.PortName; }
        }

        /// <summary>
        /// Set to the current time whenever bytes are read from the port; it starts at a fixed past
        /// moment so any real arrival compares later.
        /// </summary>
        public DateTime LastReading = new DateTime(1900, 1, 1, 0, 0, 0);


        

        private bool loggerMode = false;

        private DMSShare.Data.VO.Device_readingVO _realtime_reading;
        private bool _have_real_time_data = false;

        //set time out
        private Timer _timeOut = new Timer();
        //------------------------------------


        //real time data
        public DateTime LastRealTimeReading = new DateTime(1900, 1, 1, 0, 0, 0);
        private bool _isDisplay = false;
        public bool IsDisplay
        {
            get { return _isDisplay; }
            set { _isDisplay = value; }
        }

        private bool _downloadData = false;
        public bool DownloadData
        {
            get { return _downloadData; }
            set { _downloadData = value; }
        }


        private bool _connected = false;
        public bool Connected
        {
            // Works as a latch. If bytes have arrived since the last read, it first drains the
            // port through DataReceive, then returns true once and clears the flag. The next read
            // returns false unless more bytes came in between.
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
                else
                {
                    return _connected;
                }
            }
            
        }
        /// <summary>
        /// Fixes the line settings at 9600 baud, 8 data bits, one stop bit and no parity; only the
        /// port name comes from the caller, and the port is not opened here.
        /// </summary>
        public DT3852Obj(string com)
        {
            _com = com;
            _serialPort.PortName = com;
            _serialPort.BaudRate = 9600;
            // A threshold of one byte makes DataReceived fire as soon as any byte is waiting, so a
            // frame may be split across several events and ProcessMessage must cope with partial
            // frames.
            _serialPort.ReceivedBytesThreshold = 1;
            _serialPort.ReadBufferSize = 1024;
            _serialPort.DataBits = 8;
            _serialPort.StopBits = StopBits.One;
            _serialPort.Parity = Parity.None;
            _serialPort.DataReceived += new SerialDataReceivedEventHandler(_serialPort_DataReceived);

            _timeOut.Tick += new EventHandler(_timeOut_Tick);
        }

        /// <summary>
        /// Turns the timer off on its first tick, so each start of _timeOut yields a single tick.
        /// </summary>
        void _timeOut_Tick(object sender, EventArgs e)
        {
            _timeOut.Enabled = false;
        }

        /// <summary>
        /// Returns true only when the port reports open after Open; any exception, such as a busy
        /// or absent port, is logged and gives false.
        /// </summary>
        public bool Open()
        {
            try
            {
                _serialPort.Open();
                if (_serialPort.IsOpen)
                {
                    Console.WriteLine("DT3852 Com Open");
                    return true;
                }
            }
            catch (Exception ex)
            {
                GeneralHelper.LogError(ex, ex);
            }
            return false;

        }

        /// <summary>
        /// Closes only an open port, so calling it twice does nothing more; errors are logged and
        /// the message prints either way.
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
            catch (Exception ex)
            {
                GeneralHelper.LogError(ex, ex);
            }
            Console.WriteLine("DT3852 Com Close");
        }

        public virtual bool IsOpen()
        {
           bool result =  _serialPort.IsOpen;
            return _serialPort.IsOpen;
        }

        private bool _settingCommand = false;
        public bool SettingCommand
        {
            get { return _settingCommand; }
            set { _settingCommand = value; }
        }

        /// <summary>
        /// Lets a caller pull pending bytes on its own thread instead of waiting for the event; the
        /// handler never reads the null sender or arguments.
        /// </summary>
        public void DataReceive()
        {
            _serialPort_DataReceived(null,null);
        }

        private void ProcessMessage()
        {
            // Needs at least three buffered bytes before parsing, so a two-byte frame at the end
            // of the buffer waits until a further byte arrives.
            while (_messagePoll.Count > 2)
            {
                // Number of bytes to drop once this frame is handled: the header and code byte,
                // raised to 5 for a time frame and 4 for a reading frame.
                byte count=2;

                // A byte that is not a header is dropped and the buffer is checked again from the
                // start, so a code byte is only read after a header.
                if ((byte)_messagePoll[0] != (byte)0xA5)
                {
                    _messagePoll.RemoveAt(0);
                    continue;
                }


                // Codes not listed here fall through with count 2, so an unknown header-and-code
                // pair is discarded and parsing goes on.
                switch ((byte)_messagePoll[1])
                {
                    case 0x1B://DBA
                        _dt3852Type.unit = "dBA";
                        break;
                    case 0x1C://DBC
                        _dt3852Type.unit = "dBC";

                        break;
                    case 0x02://FAST
                        _dt3852Type.FastSlow = "FAST";
                        break;
                    case 0x03://SLOW
                        _dt3852Type.FastSlow = "SLOW";
                        break;
                    case 0x04://MAX
                        _dt3852Type.MaxMin = "MAX";
                        break;
                    case 0x05://Min
                        _dt3852Type.MaxMin = "MIN";
                        break;
                    case 0x06://TIME
                        // A time frame carries hour, minute and second after the code. If they
                        // have not all arrived, the method returns with the buffer untouched so a
                        // later arrival can complete the frame.
                        if (_messagePoll.Count < 5)
                        {
                            return;
                        }
                        // Each byte is printed as two hex digits and those digits are read as a
                        // decimal number, so 0x14 gives 14. The hour is then shifted back by 8 and
                        // wrapped into 0 to 23, so 14 becomes 6 and 03 becomes 19.
                        int hr = (Convert.ToInt32(((byte)_messagePoll[2]).ToString("X2")) - 8 + 24) % 24;
                        // A nibble above 9, as in 0x1A, makes the "X2" text non-decimal, so
                        // Convert.ToInt32 throws and the current DataReceived pass ends.
                        int mi = Convert.ToInt32(((byte)_messagePoll[3]).ToString("X2"));
                        int sec = Convert.ToInt32(((byte)_messagePoll[4]).ToString("X2"));
                        _dt3852Type.Time = string.Format("{0}:{1}:{2}", hr.ToString().PadLeft(2, '0'), mi.ToString().PadLeft(2, '0'), sec.ToString().PadLeft(2, '0'));
                        Console.WriteLine(_dt3852Type.Time);
                        count = 5;
                        break;
                    case 0x07://over
                        _dt3852Type.OverUnder = "OVER";
                        break;
                    case 0x08://UNDER
                        _dt3852Type.OverUnder = "UNDER";
                        break;
                    case 0x0A://REC
                        _dt3852Type.Rec = true;
                        break;
                    case 0x1A://REC Stop
                        _dt3852Type.Rec = false;
                        break;
                    case 0x0E://clr
                        _dt3852Type.MaxMin = "";
                        break;
                    case 0x11://clr
                        _dt3852Type.OverUnder = "";
                        break;
                    case 0x10://30-80
                        _dt3852Type.Range1 = 30;
                        _dt3852Type.Range2 = 80;
                        _dt3852Type.Auto = false;
                        Console.WriteLine("Range 30 - 80");
                        break;
                    case 0x20://50-100
                        _dt3852Type.Range1 = 50;
                        _dt3852Type.Range2 = 100;
                        _dt3852Type.Auto = false;

                        Console.WriteLine("Range 50 - 100");
                        break;
                    // Like 0x10, this code selects 30 to 80 with Auto off; only 0x40 sets Auto.
                    case 0x30:
                        _dt3852Type.Range1 = 30;
                        _dt3852Type.Range2 = 80;
                        _dt3852Type.Auto = false;
                        Console.WriteLine("Range 30 - 80");
                        break;
                    case 0x40://Auto 30-130
                        _dt3852Type.Range1 = 30;
                        _dt3852Type.Range2 = 130;
                        _dt3852Type.Auto = true;
                        Console.WriteLine("Range 30 - 130");
                        break;
                    // A reading frame has two data bytes after the code and, like the time frame,
                    // waits when they are incomplete.
                    case 0x0D://READING
                        if (_messagePoll.Count < 4)
                        {
                            return;
                        }
                        // The two bytes are joined as four hex digits, read as a decimal number
                        // and divided by ten, so 0x05 0x67 gives "0567", then 567, then 56.7.
                        _dt3852Type.reading = Convert.ToDouble(((byte)_messagePoll[2]).ToString("X2") + ((byte)_messagePoll[3]).ToString("X2")) / 10.0;
                        Console.WriteLine("Reading: " + _dt3852Type.reading);
                        count = 4;
                        break;
                    


                    // These codes are recognised but change no state; each is consumed as a
                    // two-byte frame.
                    case 0x09://Clrmax
                    case 0x0B://Storeon
                    case 0x0C://Storeoff
                    case 0x0F://EQ
                    case 0x12://50
                    case 0x13://60
                    case 0x14://70
                    case 0x15://80
                    case 0x16://90
                    case 0x17://100
                    case 0x18://110
                    case 0x19://120
                    case 0x1D://130
                    case 0x1E://140
                    case 0x1F://150
                        break;


                }
                // The length checks above make this hold in every case, so each pass removes the
                // frame it just handled and the loop never revisits the same bytes.
                if (_messagePoll.Count >= count)
                {
                    _messagePoll.RemoveRange(0, count);
                }

            }
        }

        /// <summary>
        /// Writes the byte as-is; SerialPort.Write throws if the port is not open.
        /// </summary>
        public void SendCmd(byte cmd)
        {
            byte[] temp = new byte[1];
            temp[0] = cmd;
            _serialPort.Write(temp, 0, temp.Length);
        }

        
        /// <summary>
        /// Sends the whole array in one write, with no framing added.
        /// </summary>
        public void SendCmd(byte[] cmd)
        {
            _serialPort.Write(cmd, 0, cmd.Length);
        }


        /// <summary>
        /// Runs on a thread-pool thread when fired by SerialPort and on the caller's thread when
        /// called through DataReceive; both paths share the same buffer under a lock.
        /// </summary>
        private void _serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // The lock covers the whole read loop, so event-driven and DataReceive calls
                // cannot interleave appends and parsing.
                lock (_messagePoll)
                while (_serialPort.IsOpen && _serialPort.BytesToRead > 0)
                {
                    _connected = true;
                    LastReading = DateTime.Now;
                    // Each pass reads what is waiting at that moment; the loop repeats while more
                    // bytes keep arriving.
                    int BUFFSIZE = _serialPort.BytesToRead;
                    byte[] bites = new byte[BUFFSIZE];
                    try
                    {
                        BUFFSIZE = _serialPort.Read(bites, 0, BUFFSIZE);
                        _messagePoll.AddRange(bites);
                        ProcessMessage();
                    }
                    catch (Exception ex)
                    {

                        // A read or parse exception ends this call, and any bytes still in the
                        // buffer stay there for the next call.
                        return;
                    }
                }
            }
            catch
            {
 
            }
        }

        public DMSShare.Data.VO.Device_readingVO Realtime_reading
        {
            get
            {
                // Each read of this property records the moment of access in LastRealTimeReading.
                LastRealTimeReading = DateTime.Now;
                return _realtime_reading;
            }
        }

    }
}

/*
 * Drives a serial-port data logger by sending fixed 20-byte commands and collecting its fixed-size
 * binary replies into one shared byte list, which each command method then parses by byte offset.
 * The constructor only configures the port, so PortOpen must succeed before SetData,
 * GetNumberOfReading or DownloadData is called. Each command method sends through sendCommand and
 * blocks in waitMessage, which keeps the Windows Forms message loop running until the reply
 * arrives or a 10-second timer lapses. DownloadData reads a header, then pulls memory page by page
 * with retries and turns every 8-byte record into a timestamped Device_readingVO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DMSShare.Data.VO;
using DMSShare.Util;
using System.Windows.Forms;
using System.Threading;
using DT172;
using System.IO.Ports;

namespace DMSShare.Device.DataLogger
{
    public class DT172Obj
    {
        public const string Object_Type = "DT172Type";

        /// <summary>
        /// Copied from the DeviceVO at construction and stamped onto every reading DownloadData
        /// produces.
        /// </summary>
        private long device_id = 0;

        /// <summary>
        /// Holds reply bytes as they are read; parsing uses fixed offsets from index 0, so it must
        /// be cleared before each reply whose bytes are read by position.
        /// </summary>
        private List<byte> _messagePoll = new List<byte>();
        private SerialPort _serialPort = new SerialPort();
        /// <summary>
        /// A Windows Forms timer only ticks while messages are pumped, which is why waitMessage
        /// calls Application.DoEvents while it polls.
        /// </summary>
        private System.Windows.Forms.Timer _timeOut = new System.Windows.Forms.Timer();

        private string com_id = "";

        /// <summary>
        /// Sets 115200 baud with 8 data bits, no parity and one stop bit, but does not open the
        /// port.
        /// </summary>
        public DT172Obj(string com_id, DeviceVO _deviceVO)
        {
            this.com_id = com_id;

            device_id = _deviceVO.Device_id;
            _serialPort.PortName = com_id;
            _serialPort.BaudRate = 115200;
            _serialPort.ReceivedBytesThreshold = 1;
            _serialPort.ReadBufferSize = 1024;
            _serialPort.WriteBufferSize = 1024;
            _serialPort.DataBits = 8;
            _serialPort.StopBits = StopBits.One;
            _serialPort.Parity = Parity.None;

            _timeOut.Tick += new EventHandler(_timeOut_Tick);

        }
        private void _timeOut_Tick(object sender, EventArgs e)
        {
            // Disabling the timer is the only signal waitMessage watches, so one tick ends the
            // current wait.
            _timeOut.Enabled = false;
        }
        /// <summary>
        /// Drops both the collected bytes and anything still queued in the driver, so a late or
        /// partial reply from a failed attempt cannot shift the offsets of the next one.
        /// </summary>
        private void clearBuffer()
        {
            _messagePoll.Clear();
            _serialPort.DiscardInBuffer();
            _serialPort.DiscardOutBuffer();
        }

        private void sendCommand(Byte[] command)
        {
            _serialPort.Write(command, 0, command.Length);
        }

        //Open Port
        public bool PortOpen()
        {
            try
            {
                _serialPort.Open();
                if (_serialPort.IsOpen)
                {
                    return true;
                }

            }
            catch (Exception ex) { }
            return false;
        }

        //Close Port
        public void PortClose()
        {
            // Exceptions from Close are swallowed, and a port that was never opened is left alone.
            try
            {
                if (_serialPort.IsOpen)
                {
                    _serialPort.Close();
                }

            }
            catch (Exception ex) { }
        }
        #region function


        private void initTimer(int time)
        {
            // Disabling before setting Interval restarts the countdown from the full time even if
            // an earlier wait left the timer running.
            _timeOut.Enabled = false;
            _timeOut.Interval = time;
            _timeOut.Enabled = true;
            _timeOut.Start();
        }

        private void _serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                while (_serialPort.BytesToRead > 0 && _serialPort.IsOpen)
                {
                    _messagePoll.Add((byte)_serialPort.ReadByte());
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Waits until at least size bytes are queued, then reads exactly size bytes and appends
        /// them to _messagePoll; bytes beyond size stay queued for the next wait. Returns false
        /// after 10000 ms or if the port closes, leaving _messagePoll unchanged.
        /// </summary>
        public bool waitMessage(int size)
        {
            initTimer(10000);
            Byte[] buffer = new Byte[size];
            while (_timeOut.Enabled && _serialPort.IsOpen)
            {
                if (_serialPort.BytesToRead >= size)
                {
                    _serialPort.Read(buffer, 0, size);
                    for (int i = 0; i < buffer.Length; i++)
                    {
                        _messagePoll.Add(buffer[i]);
                    }

                    return true;
                }
                Application.DoEvents();

            }
            return false;
        }


       

        #endregion

        #region DT171

        /// <summary>
        /// Issues the same header request as DownloadData and returns the number of 8-byte records
        /// on the device. The first 4-byte reply is not cleared before the wait, but it is cleared
        /// before the 25-byte reply, so offsets 1 to 3 index the second reply. Any timeout returns
        /// 0.
        /// </summary>
        public int GetNumberOfReading()
        {
            Byte[] commandDownloadInfo = new Byte[20];
            commandDownloadInfo[0] = 0xF2;
            commandDownloadInfo[1] = 0xFF;
            for (int i = 2; i < 20; i++)
            {
                commandDownloadInfo[i] = 0;
            }
            sendCommand(commandDownloadInfo);
            if (!waitMessage(4))
            {
                return 0;
            }
            _messagePoll.Clear();
            if (!waitMessage(25))
            {
                return 0;
            }

            int countAll;
            Byte[] sizeBuf = new Byte[3];             
            sizeBuf[0] = _messagePoll[1];
            sizeBuf[1] = _messagePoll[2];
            sizeBuf[2] = _messagePoll[3];
            // Bytes 1 to 3 give the stored byte count; for example, a converted value of 800
            // yields 100 records.
            countAll = ByteConverter.ConvertByteToInt(sizeBuf) / 8;
            return countAll;
        }
        /// <summary>
        /// Packs the settings into one 20-byte command and returns true once a 4-byte
        /// acknowledgement arrives within the timeout. Byte 2 is a flag byte: position 0 is always
        /// set, LED 10, 20 and 30 set positions 5, 6 or both, RecordMode 0 sets position 3 and
        /// Alarm_unit 1 sets position 2. Any other LED value sets neither LED position.
        /// </summary>
        public bool SetData(DT172Type data)
        {
            Byte[] commandSetter = new Byte[20];
            commandSetter[0] = 0xF0;
            commandSetter[1] = 0xFF;//11111111;
            commandSetter[2] = 0x00;
            if (data.LED == 10)
            {
                commandSetter[2] = BitConverterUtil.SetBit(commandSetter[2], 5);
            }
            else if (data.LED == 20)
            {
                commandSetter[2] = BitConverterUtil.SetBit(commandSetter[2], 6);
            }
            else if (data.LED == 30)
            {
                commandSetter[2] = BitConverterUtil.SetBit(commandSetter[2], 5);
                commandSetter[2] = BitConverterUtil.SetBit(commandSetter[2], 6);
            }

            if (data.RecordMode == 0x00)
            {
                commandSetter[2]=BitConverterUtil.SetBit(commandSetter[2], 3);
            }

            commandSetter[2] = BitConverterUtil.SetBit(commandSetter[2], 0);

            if (data.Alarm_unit == 0x01)
            {
                commandSetter[2] = BitConverterUtil.SetBit(commandSetter[2], 2);
            }
            if (data.EnableAlarm == 0x01)
            {
                // Byte 3 stays 0 unless EnableAlarm is exactly 1.
                commandSetter[3] = 15;
            }
            commandSetter[4] = 1;
            Byte[] int16bytes;
            // Each 16-bit value is written low byte first, so an interval of 300 becomes bytes
            // 0x2C then 0x01.
            int16bytes = SignInt16ToByte(data.SampleInterval);
            commandSetter[4] = int16bytes[0];
            commandSetter[5] = int16bytes[1];

            int16bytes = SignInt16ToByte(data.High_alarm1);
            commandSetter[8] = int16bytes[0];
            commandSetter[9] = int16bytes[1];

            // The low alarm is placed before the high alarm in each pair: bytes 6 to 9 hold alarm
            // 1 and bytes 10 to 13 hold alarm 2.
            int16bytes = SignInt16ToByte(data.Low_alarm1);
            commandSetter[6] = int16bytes[0];
            commandSetter[7] = int16bytes[1];



            int16bytes = SignInt16ToByte(data.High_alarm2);
            commandSetter[12] = int16bytes[0];
            commandSetter[13] = int16bytes[1];

            int16bytes = SignInt16ToByte(data.Low_alarm2);
            commandSetter[10] = int16bytes[0];
            commandSetter[11] = int16bytes[1];

            // The year travels as an offset from 2000, so 2024 is sent as 24.
            commandSetter[14] = (byte)(data.Year - 2000);
            commandSetter[15] = data.Month;
            commandSetter[16] = data.Day;

            commandSetter[17] = data.Hour;
            commandSetter[18] = data.Minute;
            commandSetter[19] = data.Second;

            sendCommand(commandSetter);
            if (waitMessage(4))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns null if any header reply or page times out; otherwise returns one reading per
        /// 8-byte record, spaced by the device's record interval.
        /// </summary>
        public List<Device_readingVO> DownloadData()
        {
            Byte[] commandDownloadInfo = new Byte[20];
            List<Device_readingVO> list = new List<Device_readingVO>();
            commandDownloadInfo[0] = 0xF2;
            commandDownloadInfo[1] = 0xFF;
            for (int i = 2; i < 20; i++)
            {
                commandDownloadInfo[i] = 0;
            }
            // Cleared before sending because the header values below are read by fixed index.
            _messagePoll.Clear();
            sendCommand(commandDownloadInfo);
            if (!waitMessage(4))
            {
                return null;
            }
                      
            int sample_interval;
            int deviceMemory;         
            Byte[] first_data_pos=new Byte[2];
            // Bytes 2 and 3 of the first reply give the page size in bytes used for every page
            // request below.
            first_data_pos[0] = _messagePoll[2];
            first_data_pos[1] = _messagePoll[3];
            sample_interval = ByteConverter.ConvertByteToInt(first_data_pos);  
            _messagePoll.Clear();
            if (!waitMessage(25))
            {
                return null;
            }

            Byte[] sizeBuf=new Byte[3];             
            sizeBuf[0] = _messagePoll[1];
            sizeBuf[1] = _messagePoll[2];
            sizeBuf[2] = _messagePoll[3];
            // Bytes 1 to 3 of the 25-byte reply give the total stored byte count, bytes 9 and 10
            // give the seconds between records, and bytes 19 to 24 give the first record's time
            // with the year offset from 2000.
            deviceMemory = ByteConverter.ConvertByteToInt(sizeBuf);
            Byte[] interval = new Byte[2];             
            interval[0] = _messagePoll[9];
            interval[1] = _messagePoll[10];
            int record_interval = ByteConverter.ConvertByteToInt(interval);
            int timestampYear = (int)_messagePoll[19] + 2000;
            int timestampMonth = (int)_messagePoll[20];
            int timestampDay = (int)_messagePoll[21];
            int timestampHour = (int)_messagePoll[22];
            int timestampMinute = (int)_messagePoll[23];
            int timestampSecond = (int)_messagePoll[24];
            // Throws ArgumentOutOfRangeException if the device reports an impossible date or time.
            DateTime startTime= new DateTime(timestampYear, timestampMonth, timestampDay, timestampHour, timestampMinute, timestampSecond);
           
            // Rounds up so a partial final page is still fetched: 1000 bytes with a page size of
            // 256 gives 4 pages, and the last one requests 1000 - 768 = 232 bytes.
            int countAll = System.Convert.ToInt32(System.Math.Ceiling((double)deviceMemory / (double)sample_interval));
            int n = 0;
            _messagePoll.Clear();
                for (int j = 0; j < countAll; j++)
                {
                    int bufferSize = sample_interval;
                    Byte[] page = ByteConverter.ConvertByteIn16((short)j);
                    commandDownloadInfo = new Byte[20];
                    commandDownloadInfo[0] = 0xF3;
                    commandDownloadInfo[1] = 0xFF;
                    // The page index goes into bytes 2 and 3 in the reverse of the order
                    // ConvertByteIn16 returns them, and byte 4 marks the final page.
                    commandDownloadInfo[2] = page[1];
                    commandDownloadInfo[3] = page[0];
                    commandDownloadInfo[4] = 0;
                    if (j == countAll - 1)
                    {
                        bufferSize=deviceMemory-(sample_interval*j);
                        commandDownloadInfo[4] = 1;
                    }
                    for (int i = 5; i < 20; i++)
                    {
                        commandDownloadInfo[i] = 0;
                    }

                    // n counts failed attempts on the current page and is reset only after the
                    // page succeeds, so each page gets at most three sends.
                    while (n < 3)
                    {
                        sendCommand(commandDownloadInfo);

                        if (!waitMessage(bufferSize))
                        {
                            n++;
                            clearBuffer();
                        }
                        else
                        {
                            System.Console.WriteLine("Page : " + j+ " received "+  _messagePoll.Count);
                            break;
                        }
                    }
                    // After three failures clearBuffer has emptied the list, so this is where a
                    // page that never arrived aborts the whole download.
                    if (_messagePoll.Count <= 0)
                    {
                        return null;
                    }
                // Each record holds four 2-byte values scaled down by ten, so a raw 253 becomes
                // 25.3; the loop consumes the page 8 bytes at a time until the list is empty.
                while (_messagePoll.Count > 0)
                {

                    Device_readingVO data;
                    Byte[] col1intBytes = new Byte[2];
                    col1intBytes[0] = _messagePoll[0];
                    col1intBytes[1] = _messagePoll[1];
                    double col1 = (double)ByteConverter.ConvertByteToInt(col1intBytes) / 10.0;
                    

                    Byte[] col2intBytes = new Byte[2];
                    col2intBytes[0] = _messagePoll[2];
                    col2intBytes[1] = _messagePoll[3];
                      double col2 = (double)ByteConverter.ConvertByteToInt(col2intBytes) / 10.0;

                    Byte[] col3intBytes = new Byte[2];
                    col3intBytes[0] = _messagePoll[4];
                    col3intBytes[1] = _messagePoll[5];
                    double col3 = (double)ByteConverter.ConvertByteToInt(col3intBytes) / 10.0;

                    Byte[] col4intBytes = new Byte[2];
                    col4intBytes[0] = _messagePoll[6];
                    col4intBytes[1] = _messagePoll[7];
                    double col4 = (double)ByteConverter.ConvertByteToInt(col4intBytes) / 10.0;

                    System.Console.WriteLine(string.Format("{0}, {1}, {2}, {3}", col1,col2, col3,col4));
                  
                    _messagePoll.RemoveRange(0,8);

                    data = new Device_readingVO();
                    data.Device_id = device_id;
                    data.Record_time = startTime;
                    // When the decoded value equals 6253.6, both the reading column and its
                    // Fahrenheit column get 65537 instead of a converted value; the same applies
                    // to the second value below.
                    if (col1 != 6253.6)
                    {
                        data.Col1_reading = col1;
                        data.Col2_reading = Formula.CalTempFahrenheit(col1);
                    }
                    else
                    {
                        data.Col1_reading = 65537;
                        data.Col2_reading = 65537;
                    }
                    if (col2 != 6253.6)
                    {
                        data.Col3_reading = col2;
                        data.Col4_reading = Formula.CalTempFahrenheit(col2);
                    }
                    else
                    {
                        data.Col3_reading = 65537;
                        data.Col4_reading = 65537;
                    }
                    // The third value is always stored with a Fahrenheit conversion, and the
                    // fourth is stored as read, without either check.
                    data.Col5_reading = col3;
                    data.Col6_reading = Formula.CalTempFahrenheit(col3);
                    data.Col7_reading = col4;
                    list.Add(data);
                    // Timestamps are computed, not read per record: each record is one record
                    // interval after the one before it, continuing across pages.
                    startTime = startTime.AddSeconds(record_interval);
                }
                n = 0;
                // Pauses 100 ms between page requests.
                System.Threading.Thread.Sleep(100);
            }
            return list;
        }


        /// <summary>
        /// Keeps only the low 16 bits, low byte first; -5 becomes 0xFB, 0xFF.
        /// </summary>
        public byte[] SignInt16ToByte(int value)
        {
            Byte[] buffer = new Byte[2];
            buffer[0] = (byte)(value & 0xff);
            buffer[1] = (byte)((value >> 8) & 0xff);
            return buffer;
        }
        #endregion
    }
}

/*
 * Talks to a logger over a 9600-baud serial port with 8 data bits, no parity and one stop bit,
 * collecting received bytes in one shared list. Init must run before Open. Each command method
 * clears the list, writes a command and spins in a wait loop that drains the port by hand and
 * pumps the Windows Forms message loop so a timer tick can end the wait. Replies are judged by
 * scanning the list for marker bytes, or the list itself is handed back as data.
 */
using System;
using System.Collections;
using Microsoft.Win32;
using System.Management;
using System.Threading;
using log4net;
using DeviceServer.Util;

namespace DeviceServer
{
    public class DL140SPController
    {
        /// <summary>
        /// Received bytes are kept boxed in this ArrayList. GetSetting and GetDeviceData return
        /// this same instance, so a later clearBuffer empties the list a caller already holds.
        /// </summary>
        private System.Collections.ArrayList _messagePoll = new ArrayList();
        private System.IO.Ports.SerialPort _serialPort = new System.IO.Ports.SerialPort();
        /// <summary>
        /// A Windows Forms timer raises Tick only while messages are pumped, which the wait loops
        /// do through Application.DoEvents; the tick disables the timer, and that ends the loop.
        /// </summary>
        private System.Windows.Forms.Timer _timeOut = new System.Windows.Forms.Timer();
        ILog _logger = LoggerManager.Instance().GetLogger(typeof(DL140SPController));
        public DL140SPController()
        {
        }

        public void Init(String portNumber)
        {
            _serialPort.PortName = portNumber;
            _serialPort.BaudRate = 9600;
            _serialPort.ReceivedBytesThreshold = 1;
            _serialPort.ReadBufferSize = 1024;
            _serialPort.DataBits = 8;
            _serialPort.StopBits = System.IO.Ports.StopBits.One;
            _serialPort.Parity = System.IO.Ports.Parity.None;
            // Only the timer handler is attached; the port's DataReceived event is not, so bytes
            // reach the list only when a wait loop calls the reader directly.
            _timeOut.Tick += new EventHandler(_timeOut_Tick);
        }

        private void _timeOut_Tick(object sender, EventArgs e)
        {
            _timeOut.Enabled = false;
        }

        /// <summary>
        /// Drains every byte the port currently holds into the list; an exception is logged and
        /// bytes already added stay.
        /// </summary>
        private void _serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {

            try
            {
                while (_serialPort.BytesToRead > 0 && _serialPort.IsOpen)
                {
                    _messagePoll.Add(Convert.ToByte(_serialPort.ReadByte()));
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message + "\r\n" + ex.StackTrace);
            }
        }



        public bool Open()
        {
            try
            {
                _serialPort.Open();
                if (_serialPort.IsOpen)
                {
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
        }



        public virtual bool IsOpen()
        {
            return _serialPort.IsOpen;
        }

        private void initTimer(int time)
        {
            _timeOut.Enabled = false;
            _timeOut.Interval = time;
            _timeOut.Enabled = true;
            _timeOut.Start();
        }

        public bool waitMessage(int size)
        {
            // Waits up to 600000 ms, ten minutes, until the list holds at least size bytes counted
            // since the last clear; false means timeout or a closed port.
            initTimer(600000);
            while (_timeOut.Enabled && _serialPort.IsOpen)
            {
                _serialPort_DataReceived(null, null);
                if (_messagePoll.Count >= size)
                {
                    return true;
                }
                System.Windows.Forms.Application.DoEvents();
            }
            return false;
        }

        public bool waitReadingReply()
        {
            // Waits up to 5000 ms for a 21-byte frame: leading bytes are dropped until the list
            // starts with 0xDD, and once 21 bytes are present the frame is accepted only if byte
            // 20 is 0xAA. A wrong end byte returns false at once rather than searching again.
            initTimer(5000);
            while (_timeOut.Enabled && _serialPort.IsOpen)
            {
                if (_serialPort.BytesToRead > 0)
                {
                    _serialPort_DataReceived(null, null);
                }
                if (_messagePoll.Count == 0)
                {
                    System.Windows.Forms.Application.DoEvents();
                    continue;
                }
                while (_messagePoll.Count > 0 && (Byte)_messagePoll[0] != 0xdd)
                {
                    _messagePoll.RemoveAt(0);
                }
                if (_messagePoll.Count >= 21)
                {
                    if ((Byte)_messagePoll[20] != 0xaa)
                    {
                        return false;
                    }
                    return true;
                }
                System.Windows.Forms.Application.DoEvents();
            }
            return false;
        }

        private void clearBuffer()
        {
            _messagePoll.Clear();
        }

        private void sendCommand(Byte[] command)
        {
            _serialPort.Write(command, 0, command.Length);
        }

        public bool SetTime(DateTime datetime)
        {
            if (!IsOpen())
            {
                return false;
            }

            Byte[] command = new Byte[7];
            command[0] = 0x58;
            // Each field is formatted as two decimal digits and then parsed as hex, which gives
            // packed BCD: minute 45 becomes byte 0x45, and hour 09 becomes 0x09.
            command[1] = (Byte)Int16.Parse(datetime.ToString("yy").ToString(), System.Globalization.NumberStyles.HexNumber);

            command[2] = (Byte)Int16.Parse(datetime.ToString("MM").ToString(), System.Globalization.NumberStyles.HexNumber);
            command[3] = (Byte)Int16.Parse(datetime.ToString("dd").ToString(), System.Globalization.NumberStyles.HexNumber);
            command[4] = (Byte)Int16.Parse(datetime.ToString("HH").ToString(), System.Globalization.NumberStyles.HexNumber);
            command[5] = (Byte)Int16.Parse(datetime.ToString("mm").ToString(), System.Globalization.NumberStyles.HexNumber);
            command[6] = (Byte)Int16.Parse(datetime.ToString("ss").ToString(), System.Globalization.NumberStyles.HexNumber);
            clearBuffer();
            sendCommand(command);
            // Success means any 0xEE among the bytes present when the first byte arrives; bytes
            // arriving later are not examined.
            if (waitMessage(1))
            {
                foreach (Byte reply in _messagePoll)
                {
                    if (reply == 0xEE)
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        public bool SetSetting(Byte[] cmd)
        {
            if (!IsOpen())
            {
                return false;
            }
            clearBuffer();
            sendCommand(cmd);
            // Same acknowledgement check as SetTime, but looking for 0x1E; cmd is sent exactly as
            // given.
            if (waitMessage(1))
            {
                foreach (Byte reply in _messagePoll)
                {
                    if (reply == 0x1E)
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        public ArrayList GetSetting()
        {
            if (!IsOpen())
            {
                return null;
            }

            // Seven 0x68 bytes request the settings frame; on success the validated list, starting
            // at 0xDD, is returned.
            Byte[] command = new Byte[7];
            command[0] = 0x68;
            command[1] = 0x68;
            command[2] = 0x68;
            command[3] = 0x68;
            command[4] = 0x68;
            command[5] = 0x68;
            command[6] = 0x68;

            clearBuffer();
            sendCommand(command);
            if (!waitReadingReply())
            {
                return null;
            }
            return _messagePoll;
        }

        public ArrayList GetDeviceData(Int32 dataSize)
        {
            if (!IsOpen())
            {
                return null;
            }

            Byte[] command = new Byte[7];
            command[0] = 0x68;
            command[1] = 0x68;
            command[2] = 0x68;
            command[3] = 0x68;
            command[4] = 0x68;
            command[5] = 0x68;
            command[6] = 0x00;
            Int32 totalReadingSize = 0;

            // A fresh list replaces the old one, so lists returned by earlier calls are not
            // cleared here.
            _messagePoll = new ArrayList();
            clearBuffer();
            System.Threading.Thread.Sleep(100);
            while (dataSize > totalReadingSize)
            {
                sendCommand(command);
                Int32 plusDataSize = 0;
                // Chunks are at most 654 bytes and each wait is for the running total: dataSize
                // 1500 waits for 654, 1308 and 1500 bytes with sequence bytes 0, 1 and 2. Any
                // timeout returns null and drops what was read.
                if ((dataSize - totalReadingSize) > 654)
                {
                    plusDataSize = 654;
                }
                else
                {
                    plusDataSize = dataSize - totalReadingSize;
                }
                if (!waitMessage(totalReadingSize + plusDataSize))
                {
                    return null;
                }
                totalReadingSize = totalReadingSize + plusDataSize;
                // The sequence byte is unchecked, so it wraps from 255 to 0.
                command[6]++;
                System.Threading.Thread.Sleep(100);
            }
            return _messagePoll;
        }

        /// <summary>
        /// pos counts from the least significant bit: SetBit(0x01, 3) gives 0x09 and ClearBit(0x09,
        /// 0) gives 0x08. Positions 8 to 31 leave the byte unchanged.
        /// </summary>
        public bool GetBit(Byte b, Int32 pos)
        {
            return ((b & (1 << pos)) != 0);
        }

        public Byte SetBit(Byte b, Int32 pos)
        {
            return (Byte)(b | (1 << pos));
        }

        public Byte ClearBit(Byte b, Int32 pos)
        {
            return (Byte)(b & ~(1 << pos));
        }
    }
}

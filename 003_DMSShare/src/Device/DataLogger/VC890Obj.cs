/*
 * Drives a meter through a HID-to-UART bridge using HidUartController. The handle that OpenDevice
 * stores in _hUSB is shared by every later call until CloseDevice. Outgoing frames are built by
 * WriteCommand as header, length, command, optional data and a 16-bit additive checksum. By
 * default each frame is preceded by a burst of acknowledge frames that clears old traffic. Replies
 * are collected byte by byte until a complete frame of the expected type arrives or 4 seconds
 * pass. Log downloads repeat ReceiveLogMessage, feed each frame into the shared VC890Reading, stop
 * on a frame whose type byte is 0xFF, and then send an escape command. All waiting blocks the
 * caller but pumps Windows messages with Application.DoEvents.
 */
using DMSShare.Data.VO;
using DMSShare.Util;
using log4net;
using System;
using System.Text;
using System.Threading;
using System.Collections;
using System.Windows.Forms;
using DMSShare.Data.DAO;
using System.Data.SQLite;
using System.Data;

namespace DMSShare.Device.DataLogger
{
    public class VC890Obj : BaseObj
    {
        private static ILog logger = LoggerManager.Instance().GetLogger(typeof(VC890Obj));

        /// <summary>
        /// The two log-download methods return 0 when the transfer ends with a 0xFF frame and -1
        /// otherwise.
        /// </summary>
        public static int LOAD_DATA_INCORRECT_NO_OF_DATA = -2;
        public static int LOAD_DATA_FAIL_TO_SEND_COMMAND = -1;
        public static int LOAD_DATA_GET_DATA_SUCCESSFUL = 0;

        #region [Static Variable]
        public const string Object_Type = "VC890";
        #endregion [Static Variable]
        /// <summary>
        /// WriteCommand puts these bytes into the command slot of a frame. SendCommand(cmd) then
        /// waits for a reply whose type byte equals the same value.
        /// </summary>
        public static byte cmd_manualRange = 0x46;
        public static byte cmd_autoRange = 0x47;
        public static byte cmd_rel = 0x48;
        public static byte cmd_maxMinAvg = 0x49;
        public static byte cmd_hold = 0x4A;
        public static byte cmd_light = 0x4B;
        public static byte cmd_Select = 0x4C;
        public static byte cmd_COMP = 0x4D;
        public static byte cmd_Set_Time = 0x5D;
        public static byte cmd_singleLog = 0x4E;
        public static byte cmd_continueLog = 0x41;
        public static byte cmd_Load_Log_Comp_Data = 0x42;

        public static byte cmd_exitMaxMinAvg = 0x43;
        public static byte cmd_Load_Log_NoComp_Data = 0x44;
        public static byte cmd_CLR_NoComp = 0x45;
        public static byte cmd_CLR_Comp = 0x4F;
        public static byte cmd_Set_Comp_Enter = 0x50;
        public static byte cmd_Set_Comp_Mode_High_Value = 0x51;
        public static byte cmd_Set_Comp_Mode_Low_Value = 0x52;
        public static byte cmd_Set_Comp_Mode_Inner = 0x53;
        public static byte cmd_Set_Comp_Mode_Outer = 0x54;
        public static byte cmd_Set_Comp_Esc = 0x55;
        public static byte cmd_load_log_NoComp_Data_Esc = 0x56;
        public static byte cmd_load_log_Comp_Data_Esc = 0x57;
        public static byte cmd_USB_Off = 0x5A;
        public static byte cmd_PassBeepEnable = 0x5B;
        public static byte cmd_NGBeepEnable = 0x5C;

        /// <summary>
        /// Several of these share values with each other and with the message types:
        /// cmd_GetDeviceID and cmd_Set_Comp_Mode_All_Inner_Mode are both 0x00. Each one means
        /// something only in the step where it is sent.
        /// </summary>
        public static byte cmd_GetDeviceID = 0x00;
        public static byte cmd_Set_Comp_Mode_All = 0x01;
        public static byte cmd_Set_Comp_Mode_All_Inner_Mode = 0x00;
        public static byte cmd_Set_Comp_Mode_All_Outer_Mode = 0x01;
        public static byte cmd_Comp_Data = 0x02;
        /// <summary>
        /// A reply with type 0xFF ends settings commands and log transfers. The acknowledge frames
        /// that AckMessage sends also use 0xFF in their command slot.
        /// </summary>
        public static byte cmd_Result = 0xFF;
        public static byte cmd_battery_alkaline = 0x6C;
        public static byte cmd_battery_li = 0x6D;
        public static byte cmd_memory_fix = 0x65;
        public static byte cmd_memory_overwrite = 0x66;
        public static byte cmd_log_display_off_activate = 0x63;
        public static byte cmd_log_display_off_deactivate = 0x64;
        public static byte cmd_battery_save_activate = 0x6A;
        public static byte cmd_battery_save_deactivate = 0x6B;
        public static byte cmd_apo_5 = 0x6F;
        public static byte cmd_apo_15 = 0x70;
        public static byte cmd_apo_30 = 0x71;
        public static byte cmd_apo_off = 0x72;
        public static byte cmd_sampling_rate = 0x67;
        public static byte cmd_get_setting = 0x03;
        public static byte cmd_set_setting = 0xFE;

        private Thread _getDataThread;
        /// <summary>
        /// Set by HidUart_Open in OpenDevice and passed to every later HidUart call. Other methods
        /// assume it refers to an open device.
        /// </summary>
        private int _hUSB;
        private bool _isDisplay;

        private int _readDataLength = 50;
        /// <summary>
        /// These two bytes start every frame that is sent. Both receive methods search for them,
        /// and they count toward the checksum.
        /// </summary>
        private byte[] _header = { 0xAB, 0xCD };


        private bool _noCOMPDataTransferModeOn;
        private bool _compDataTransferModeOn;
        private bool _logNoCompDataJustSet;
        private bool _logCompDataJustSet;

        /// <summary>
        /// These values are compared with byte 3 of received frames, which holds the frame type.
        /// ReceiveOneMessage skips any frame whose type differs.
        /// </summary>
        private byte msgTypeLiveData = 0x01;
        private byte msgTypeDeviceID = 0x00;
        private byte msgTypeCompData = 0x02;
        private byte msgTypeNOCOMPDataTransfer = 0x03;
        private byte msgTypeCOMPDataTransfer = 0x04;
        public byte Cmd_ResultByte_Successful = 0x00;
        public byte Cmd_ResultByte_Error_Resend_Previous_message = 0x01;
        public byte Cmd_ResultByte_Error_Do_Nothing = 0x02;
        private byte msgTypeResult = 0xFF;
        public bool SkipRepeat = false;
        public DateTime LastRealTimeReading = new DateTime(1900, 1, 1, 0, 0, 0);
        /// <summary>
        /// Set to the current time on every successful HID read in either receive method, so it
        /// records the last time bytes came from the device.
        /// </summary>
        public DateTime LastRead = new DateTime(1900, 1, 1);
        public Device_readingVO LastReadingVO = new Device_readingVO();

        private ArrayList _bufferList = new ArrayList();
        private ArrayList _logDataBufferList = new ArrayList();

        public int Measurement
        {
            get { return _measurement; }
            set { _measurement = value; }
        }

        public bool IsDisplay
        {
            get { return _isDisplay; }
            set { _isDisplay = value; }
        }

        private bool _downloadData;

        public bool DownloadData
        {
            get { return _downloadData; }
            set { _downloadData = value; }
        }


        public VC890Reading Vc890Reading
        {
            get { return _vc890Reading; }
            set { _vc890Reading = value; }
        }

        private int _measurement = -1;

        /// <summary>
        /// One shared reading object. GetReading and both log loaders write into it, so a result
        /// returned earlier changes when a later call runs.
        /// </summary>
        private VC890Reading _vc890Reading = new VC890Reading();

        /// <summary>
        /// Opens the bridge at the given index, sets the UART to 9600 baud and sets 250 ms read and
        /// write timeouts. It returns false at the first nonzero status and true only when all
        /// three calls return 0.
        /// </summary>
        public bool OpenDevice(int deviceIndex)
        {
			logger.Info("Open Device");
			int status = HidUartController.HidUart_Open(ref _hUSB, deviceIndex, 0, 0);
            if (status != 0)
            {
                return false;
            }

            status = HidUartController.HidUart_SetUartConfig(_hUSB, 9600, 3, 0, 0, 0);
            if (status == 0)
            {
                status = HidUartController.HidUart_SetTimeouts(_hUSB, 250, 250);
            }
            if (status == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
           
        }

        public void CloseDevice()
        {
            HidUartController.HidUart_Close(_hUSB);
            Thread.Sleep(500);
        }

		/// <summary>
		/// Sends a frame that has no data. The length byte is 3, counting the command and two
		/// checksum bytes. The checksum is the plain sum of header, length and command. For command
		/// 0x5E: 0xAB+0xCD+0x03+0x5E = 473 = 0x01D9, so the frame is AB CD 03 5E 01 D9.
		/// </summary>
		public void WriteCommand(byte command, bool ack)
		{
			if (ack)
			{
				// When ack is true, three acknowledge frames and a buffer flush go out first,
				// which takes about 200 ms. AckMessage calls the data overload with ack false, so
				// this does not recurse.
				AckMessage(true);
			}
			int status;

			int numberOfBytesWrite = 0;
			byte dataLength = 0x03;
			byte[] tempBytes = new byte[2];
			int sum = Convert.ToInt32(_header[0]) + Convert.ToInt32(_header[1]) + Convert.ToInt32(dataLength) + Convert.ToInt32(command);
			tempBytes = BitConverter.GetBytes(sum);
			// On a little-endian machine BitConverter puts the low byte at index 0, so taking
			// index 1 then index 0 sends the sum high byte first.
			byte[] ba = { _header[0], _header[1], dataLength, command, tempBytes[1], tempBytes[0] };
			status = HidUartController.HidUart_Write(_hUSB, ref ba[0], ba.Length, ref numberOfBytesWrite);
			// A failed write is only printed to the console. The caller is not told, and the log
			// line below is still written.
			if (status != 0)
			{
				Console.WriteLine("Failed to write the command: " + command);
			}
            logger.Info("Write Command: " + command.ToString("X"));
		}

		public void WriteCommand(byte command)
		{
			WriteCommand(command, true);
		}

		/// <summary>
		/// Sends a frame that carries data. The length byte is data.Length + 3, and the whole frame
		/// is that length plus 3 more bytes for the header and the length byte. For one data byte
		/// 0x00 with command 0xFF: length 4, a 7-byte frame, and checksum 171+205+4+255+0 = 635 =
		/// 0x027B. Convert.ToByte throws OverflowException when the data is longer than 252 bytes.
		/// </summary>
		private void WriteCommand(byte command, byte[] data, bool ack)
		{
			if (ack)
			{
				AckMessage(true);
			}
			int status;
			int numberOfBytesWrite = 0;
			byte dataLength = Convert.ToByte(Convert.ToInt32(data.Length) + 3);
			byte[] tempBytes = new byte[2];
			int sum = Convert.ToInt32(_header[0]) + Convert.ToInt32(_header[1]) + Convert.ToInt32(dataLength) + Convert.ToInt32(command);
			foreach (byte dataValue in data)
			{
				sum += Convert.ToInt32(dataValue);
			}
			tempBytes = BitConverter.GetBytes(sum);
			int byteCount = dataLength + 3;
			byte[] ba = new byte[byteCount];
			ba[0] = _header[0];
			ba[1] = _header[1];
			ba[2] = dataLength;
			ba[3] = command;
			int i;
			for (i = 0; i < data.Length; i++)
			{
				ba[i + 4] = data[i];
			}
			// The last two bytes carry the checksum, high byte first.
			ba[byteCount - 2] = tempBytes[1];
			ba[byteCount - 1] = tempBytes[0];
			status = HidUartController.HidUart_Write(_hUSB, ref ba[0], ba.Length, ref numberOfBytesWrite);
			if (status != 0)
			{
				Console.WriteLine("Failed to write the command: " + command);
			}
            logger.Info("Write Command: " + command.ToString("X"));
		}

		private void WriteCommand(byte command, byte[] data)
		{
			WriteCommand(command, data, true);
		}

        /// <summary>
        /// Flushes the buffers, then tries to read one byte. It returns true only when the read
        /// reports a nonzero status and delivers no bytes. A zero status gives false even when
        /// nothing was read.
        /// </summary>
        public bool isBufferEmpty()
        {
            FlushBuffer();
            int status;
            byte[] ReadBuf = new byte[61];
            int numberOfBytesRead = 0;
            status = HidUartController.HidUart_Read(_hUSB, ref ReadBuf[0], 1, ref numberOfBytesRead);
            if (status == 0 || numberOfBytesRead != 0)
            {
                return false;
            }
            return true;
        }

        public void FlushBuffer()
        {
            HidUartController.HidUart_FlushBuffers(_hUSB, true, true);
        }

        /// <summary>
        /// Sends an acknowledge frame: command 0xFF with one data byte 0x00. With clear set, it
        /// sends three such frames 100 ms apart and then flushes both bridge buffers, so replies
        /// left over from earlier exchanges are dropped before the next command.
        /// </summary>
        public void AckMessage(bool clear)
        {
            byte[] data = new byte[1];
            data[0] = 0x00;
            if (clear)
            {
                WriteCommand(0xFF, data, false);
                Thread.Sleep(100);
                WriteCommand(0xFF, data, false);
                Thread.Sleep(100);
                WriteCommand(0xFF, data, false);
                FlushBuffer();
            }
            else
            {
                WriteCommand(0xFF, data, false);
            }
        }

        public void ResendMessage()
        {
            byte[] data = new byte[1];
            data[0] = 0x01;
            Console.WriteLine("Resend");
        }

        /// <summary>
        /// Decodes bytes 4 to 23 of the frame as ASCII. The message must hold at least 24 bytes, or
        /// the loop throws IndexOutOfRangeException. Zero bytes stay in the string as '\0'
        /// characters.
        /// </summary>
        private string GetDeviceID(byte[] message)
        {
            byte[] DeviceIDArray = new byte[20];
            for (int i = 0; i < 20; i++)
            {
                DeviceIDArray[i] = message[i + 4];
            }

            string deviceID = Encoding.ASCII.GetString(DeviceIDArray);


            return deviceID;
        }

        /// <summary>
        /// Makes up to 10 attempts. Each one sends the ID command, with its acknowledge burst, and
        /// waits up to 4 seconds for a type-0x00 reply. When every attempt fails it returns an
        /// empty string after roughly 40 seconds or more.
        /// </summary>
        public string GetDeviceID()
        {
            int count = 0;
            while (count < 10)
            {
                WriteCommand(cmd_GetDeviceID);
                byte[] message = ReceiveOneMessage(msgTypeDeviceID);
                if (message != null)
                {

                    string deviceID = GetDeviceID(message);
                    // Decoding 20 bytes always gives 20 characters, so any reply that parses
                    // returns here.
                    if (deviceID != "")
                    {
                        return deviceID;
                    }
                }
                count++;
                FlushBuffer();
            }
            return "";
        }

        /// <summary>
        /// Gathers up to 61 bytes per read until one complete frame starting with the header is
        /// present. It returns everything from that header to the end of the collected bytes, which
        /// can include bytes that follow the frame. It returns null on a read error or when 4
        /// seconds pass.
        /// </summary>
        public byte[] ReceiveLogMessage(byte messageType,bool ack)
        {
            int status;
            byte[] ReadBuf = new byte[61];
            int numberOfBytesRead = 0;
            DateTime startTime = DateTime.Now;
            ArrayList dataList = new ArrayList();
            int count = 0;
            while (true)
            {
                // A zero status and a nonzero byte count are each treated as success.
                status = HidUartController.HidUart_Read(_hUSB, ref ReadBuf[0], 61, ref numberOfBytesRead);
                if (status == 0 || numberOfBytesRead != 0)
                {
                    LastRead = DateTime.Now;
                    for (int i = 0; i < numberOfBytesRead; i++)
                    {
                        dataList.Add(ReadBuf[i]);
                    }
                }
                else if (status == 18)
                {
                    // Status 18 does not end the wait. A single acknowledge frame is sent and the
                    // loop pauses 100 ms before reading again.
                    Console.WriteLine("Status 12");
                    AckMessage(false);
                    Thread.Sleep(100);
                }
                else {
                    return null;
                }
                
                // count keeps its value across loop passes, so bytes already skipped while looking
                // for the header are not scanned again.
                while (dataList.Count > (count + 4) &&
                    ((byte)dataList[count] != _header[0] ||
                    (byte)dataList[(count + 1)] != _header[1])
                    )
                {
                    count++;
                }

                if (dataList.Count > (count + 4) &&
                    (byte)dataList[count] == _header[0] &&
                    (byte)dataList[(count + 1)] == _header[1])
                {
                    int dataLength = (byte)dataList[count + 2];
                    // The frame is complete when the list holds count + length + 3 bytes. For a
                    // header at index 2 with length byte 5, at least 10 bytes are needed.
                    if (dataList.Count >= (count + dataLength + 3))
                    {
                        byte[] result = new byte[dataList.Count - count];
                        for (int i = count; i < dataList.Count; i++)
                        {
                            result[i - count] = (byte)dataList[i];
                        }

                        // The bridge buffers are flushed before the acknowledge is sent, so any
                        // bytes still waiting in the bridge after this frame are discarded.
                        FlushBuffer();
                        Console.WriteLine("Finish receive");
                        AckMessage(ack);
                        return result;
                        
                    }
                }
                // The 4-second limit runs from the start of the call, not from the last byte
                // received.
                if ((DateTime.Now - startTime).TotalSeconds > 4)
                {
                    break;
                }
                // DoEvents lets the form keep handling input while the loop waits, so UI event
                // handlers can run in the middle of this call.
                Application.DoEvents();
            }
            return null;
        }

        public byte[] ReceiveOneMessage(byte messageType)
        {
            return ReceiveOneMessage(messageType, true);
        }

        /// <summary>
        /// Reads one byte at a time and drops leading bytes until the list starts with the header
        /// and has messageType at index 3. It returns the collected bytes once the length byte says
        /// enough have arrived, then acknowledges them.
        /// </summary>
        public byte[] ReceiveOneMessage(byte messageType, bool ack)
        {
            logger.Info("Inside Recieve one message");
            int status;
            byte[] ReadBuf = new byte[5];
            int numberOfBytesRead = 0;
            DateTime startTime = DateTime.Now;
            ArrayList dataList = new ArrayList();
            while (true)
            {
                status = HidUartController.HidUart_Read(_hUSB, ref ReadBuf[0], 1, ref numberOfBytesRead);
                // Unlike ReceiveLogMessage, any nonzero status ends the wait at once with null.
                if (status == 0)
                {
                    LastRead = DateTime.Now;
                    for (int i = 0; i < numberOfBytesRead; i++)
                    {
                        dataList.Add(ReadBuf[i]);
                    }
                }
                else
                {
                    logger.Info("Status = " + status);
                    return null;
                }
                // When a frame of another type arrives, its bytes are removed one at a time until
                // the next header with a matching type, so frames of other types are discarded.
                while (dataList.Count > 4 &&
                    ((byte)dataList[0] != _header[0] ||
                    (byte)dataList[1] != _header[1] ||
                    (byte)dataList[3] != messageType)
                    )
                {
                    dataList.RemoveAt(0);
                }

                if (dataList.Count > 4 &&
                    (byte)dataList[0] == _header[0] &&
                    (byte)dataList[1] == _header[1])
                {
                    int dataLength = (byte)dataList[2];
                    // The method returns once the list holds length + 2 bytes. For a length byte
                    // of 0x20, that is 34 bytes.
                    if (dataList.Count >= (dataLength + 2))
                    {
                        byte[] result = new byte[dataList.Count];
                        for (int i = 0; i < dataList.Count; i++)
                        {
                            result[i] = (byte)dataList[i];
                        }
                        logger.Info("Receive message: " + BitConverter.ToString(result));
                        AckMessage(ack);
                        return result;
                    }
                }
                if ((DateTime.Now - startTime).TotalSeconds > 4)
                {
                    logger.Info("Time out");
                    break;
                }
                Application.DoEvents();
            }
            return null;
        }

        /// <summary>
        /// Sends command 0x5E and waits for a live-data frame (type 0x01). It parses the frame into
        /// the shared Vc890Reading and returns that same object, or null on timeout or a read
        /// error.
        /// </summary>
        public VC890Reading GetReading()
        {
            WriteCommand(0x5E);
            byte[] result = ReceiveOneMessage(msgTypeLiveData);
            if (result != null)
            {
                Vc890Reading.SetLiveData(result);
                return Vc890Reading;
            }

            return null;
        }

        /// <summary>
        /// Makes up to 5 attempts. Each attempt writes the command with its acknowledge burst and
        /// waits up to 4 seconds for a frame of the type given in receive. It returns true on the
        /// first reply, without checking what the reply contains.
        /// </summary>
        public bool SendCommand(byte cmd, byte receive)
        {
            int count = 0;
            while (count < 5)
            {
                WriteCommand(cmd);
                byte[] result = ReceiveOneMessage(receive);
                if (result != null)
                {
                    return true;
                }
                count++;
                Console.WriteLine("Retry = " + count);
            }
            return false;
        }

        public bool SendCommand(byte cmd)
        {
            // Expects the reply's type byte to equal the command byte.
            return SendCommand(cmd, cmd);
        }


        public bool SendCommand(byte cmd, byte[] value, byte receive)
        {
            int count = 0;
            while (count < 5)
            {
                WriteCommand(cmd, value);
                byte[] result = ReceiveOneMessage(receive);
                if (result != null)
                {
                    return true;
                }
                count++;
                Console.WriteLine("Retry = " + count);
            }
            return false;
        }

        /// <summary>
        /// Sends the time in four steps. First the bare 0x5D command, then characters 0 to 5 with
        /// command 0x60 (0x5D+3), then the rest with command 0x5F (0x5D+2), and finally 0x61
        /// (0x5D+4). Only the last step waits for a 0xFF reply, and its result is ignored. A string
        /// shorter than 6 characters makes Substring throw.
        /// </summary>
        public void SendTime(string datetime)
        {
            _vc890Reading.ResultValue = -1;
            WriteCommand(cmd_Set_Time);
            Thread.Sleep(100);
            byte[] datePart = Encoding.ASCII.GetBytes(datetime.Substring(0, 6).Trim());
            byte[] timePart = Encoding.ASCII.GetBytes(datetime.Substring(6).Trim());
            WriteCommand((byte)(cmd_Set_Time + 3), datePart);
            Thread.Sleep(100);
            WriteCommand((byte)(cmd_Set_Time + 2), timePart);
            Thread.Sleep(100);
            SendCommand((byte)(cmd_Set_Time + 4), cmd_Result);
        }

        /// <summary>
        /// Encodes each limit as a sign character ('-' or a space) followed by the absolute value
        /// padded to at least six digits. So 1234 becomes " 001234" and -56 becomes "-000056".
        /// Longer values are not cut, so 1234567 becomes " 1234567". Math.Abs throws
        /// OverflowException for int.MinValue.
        /// </summary>
        public bool Set_Comparision_Value(int highValue, int lowValue, bool isInner)
        {
            int tempInt = Math.Abs(highValue);
            string high = tempInt.ToString().PadLeft(6, '0');
            string low = Math.Abs(lowValue).ToString().PadLeft(6, '0');
            if (highValue < 0)
            {
                high = "-" + high;
            }
            else
            {
                high = " " + high;
            }
            if (lowValue < 0)
            {
                low = "-" + low;
            }
            else
            {
                low = " " + low;
            }
            byte[] highByte = Encoding.ASCII.GetBytes(high);
            byte[] lowByte = Encoding.ASCII.GetBytes(low);

            // The order is enter, high value, low value, inner or outer mode, and then escape.
            // Only the escape step waits for a 0xFF reply.
            WriteCommand(cmd_Set_Comp_Enter);
            WriteCommand(cmd_Set_Comp_Mode_High_Value, highByte);
            WriteCommand(cmd_Set_Comp_Mode_Low_Value, lowByte);
            if (isInner)
            {
                WriteCommand(cmd_Set_Comp_Mode_Inner);
            }
            else
            {
                WriteCommand(cmd_Set_Comp_Mode_Outer);
            }
            SendCommand(cmd_Set_Comp_Esc, 0xFF);
            // The method returns true whatever the device replied.
            return true;
        }

        /// <summary>
        /// Sends the no-COMP load command with its acknowledge burst and always returns 0.
        /// </summary>
        private int WaitForLogNoCompData()
        {
            WriteCommand(cmd_Load_Log_NoComp_Data, true);
            return 0;
        }

        public int Load_Log_NoComp_Data_Command()
        {
            // Clears the no-COMP table and rebuilds its six columns, so the rows from any earlier
            // download are lost.
            _vc890Reading.GetLogDataNoCOMP().Clear();
            _vc890Reading.GetLogDataNoCOMP().Rows.Clear();
            _vc890Reading.GetLogDataNoCOMP().Columns.Clear();
            _vc890Reading.GetLogDataNoCOMP().Columns.Add("Function");
            _vc890Reading.GetLogDataNoCOMP().Columns.Add("Reading");
            _vc890Reading.GetLogDataNoCOMP().Columns.Add("Unit");
            _vc890Reading.GetLogDataNoCOMP().Columns.Add("Range");
            _vc890Reading.GetLogDataNoCOMP().Columns.Add("Mode");
            _vc890Reading.GetLogDataNoCOMP().Columns.Add("Date/Time");


            _logNoCompDataJustSet = false;
            _readDataLength = 1;
            _bufferList = new ArrayList();
            int getLogDataStatus = WaitForLogNoCompData();
            bool successful = false;
            int result = 0;
            if (getLogDataStatus == 0)
            {
                int i = 1;
                while (true)
                {
                    // Each frame is read without an acknowledge burst, and the loop pauses 250 ms
                    // after each frame.
                    byte[] messageReceive = ReceiveLogMessage(msgTypeNOCOMPDataTransfer, false);
                    Console.WriteLine("Sleep");
                    Thread.Sleep(250);
                    if (messageReceive == null)
                    {
                        break;
                    }
                    // A frame with type byte 0xFF marks the end of the data and counts as success.
                    // A null frame, from a timeout or read error, ends the loop as a failure.
                    if (messageReceive[3] == 0xFF)
                    {
                        successful = true;
                        break;
                    }
                    Console.WriteLine("Message :" + i);
                    i++;
                    Console.WriteLine("Before count: " + _vc890Reading.GetLogDataNoCOMP().Rows.Count);
                    
                    // Each data frame is handed to the shared reading object, which adds its rows
                    // to the no-COMP table.
                    _vc890Reading.SetNOCOMP_Data_Transfer(messageReceive);
                    Console.WriteLine("After count: " + _vc890Reading.GetLogDataNoCOMP().Rows.Count);

                }


                Console.WriteLine("no. of data: " + _vc890Reading.GetLogDataNoCOMP().Rows.Count);
                if (successful)
                {
                    result = LOAD_DATA_GET_DATA_SUCCESSFUL;
                }
                else
                {
                    result = LOAD_DATA_FAIL_TO_SEND_COMMAND;
                }
            }
            else
            {
                result = LOAD_DATA_FAIL_TO_SEND_COMMAND;
            }
            // The escape command is sent whether or not the transfer succeeded, with up to 5
            // attempts to get a 0xFF reply.
            SendCommand(cmd_load_log_NoComp_Data_Esc, 0xFF);
            return result;
        }

        private int WaitForLogCompData()
        {
            DateTime startDateTime = DateTime.Now;
            while (true)
            {
                if (_logCompDataJustSet)
                {
                    return 0;
                }
                TimeSpan timeSpan = (DateTime.Now - startDateTime);
                if (timeSpan.TotalSeconds > 60 && !_compDataTransferModeOn)
                {
                    return LOAD_DATA_FAIL_TO_SEND_COMMAND;
                }
                if ((DateTime.Now - startDateTime).TotalSeconds > 120)
                {
                    break;
                }
                Application.DoEvents();
            }
            return LOAD_DATA_FAIL_TO_SEND_COMMAND;
        }

        /// <summary>
        /// Sends command 0x03 and waits for a type-0x05 reply. It returns the whole frame, header
        /// and checksum included, as Base64, or an empty string when no reply arrives.
        /// </summary>
        public string Get_setting_Command()
        {
            WriteCommand(cmd_get_setting);
            byte[] settingMessage = ReceiveOneMessage(0x05);
            if (settingMessage != null)
            {
                return Convert.ToBase64String(settingMessage);
            }
            return "";
        }

        /// <summary>
        /// Works like the no-COMP download but uses an eight-column COMP table and frames of type
        /// 0x02. There is no pause between frames.
        /// </summary>
        public int Load_Log_Comp_Data_Command()
        {
            _vc890Reading.GetLogDataCOMP().Clear();
            _vc890Reading.GetLogDataCOMP().Rows.Clear();
            _vc890Reading.GetLogDataCOMP().Columns.Clear();
            _vc890Reading.GetLogDataCOMP().Columns.Add("Function");
            _vc890Reading.GetLogDataCOMP().Columns.Add("Reading");
            _vc890Reading.GetLogDataCOMP().Columns.Add("Unit");
            _vc890Reading.GetLogDataCOMP().Columns.Add("Range");
            _vc890Reading.GetLogDataCOMP().Columns.Add("Min/Max Value");
            _vc890Reading.GetLogDataCOMP().Columns.Add("Judge Mode");
            _vc890Reading.GetLogDataCOMP().Columns.Add("Judge Result");
            _vc890Reading.GetLogDataCOMP().Columns.Add("Date/Time");
            _logCompDataJustSet = false;
            _readDataLength = 1;
            _bufferList = new ArrayList();
            WriteCommand(cmd_Load_Log_Comp_Data);

            bool successful = false;
            int count = 0;
            int result = 0;
            if (count == 0)
            {
                while (true)
                {
                    byte[] messageReceive = ReceiveLogMessage(msgTypeCompData, false);
                    if (messageReceive == null)
                    {
                        break;
                    }
                    if (messageReceive[3] == 0xFF)
                    {
                        successful = true;
                        break;
                    }
                    // Each frame is handed to the shared reading object, which adds its rows to
                    // the COMP table.
                    _vc890Reading.SetCOMP_Data_Transfer(messageReceive);
                }
                if (successful)
                {
                    result = LOAD_DATA_GET_DATA_SUCCESSFUL;
                }
                else
                {
                    result = LOAD_DATA_FAIL_TO_SEND_COMMAND;
                }
            }
            else
            {
                result = LOAD_DATA_FAIL_TO_SEND_COMMAND;
            }
            // The escape command is sent on both success and failure.
            SendCommand(cmd_load_log_Comp_Data_Esc, 0xFF);
            return result;
        }

        /// <summary>
        /// Resets ResultValue to -1, as SendTime does, then sends the no-COMP escape command with
        /// an acknowledge burst. It does not wait for a reply and always returns 0.
        /// </summary>
        public int Load_log_NoComp_Data_ESC_Command()
        {
            _vc890Reading.ResultValue = -1;
            WriteCommand(cmd_load_log_NoComp_Data_Esc);
            return 0;
        }
    }
}

/*
 * Drives a meter reached through a HID-to-UART bridge. OpenDevice opens the handle, sets the UART
 * to 9600 baud and starts a background thread that keeps appending received bytes to _bufferList.
 * That thread cuts the buffer into frames that start with 0xAB 0xCD, checks each frame's checksum
 * and passes it by its type byte into the shared VC880Reading. Command methods build frames with
 * WriteCommand, and most then poll a VC880Reading field that the reader thread sets, so the reader
 * must be running before a command expects a reply. Log downloads switch the reader to one-byte
 * reads and depend on transfer-mode flags that ProcessMessage sets and clears.
 */
using System;
using System.Collections;
using System.Windows.Forms; // Only for the Application.DoEvents()

using DMSShare.Data.VO ;
using DMSShare.Util;

using log4net;

namespace DMSShare.Device.DataLogger
{
    public class VC880Obj : BaseObj
    {
        public const String Object_Type = "VC880";

        /// <summary>
        /// Return codes of the log-download methods: 0 means the expected number of rows arrived,
        /// and -1 covers both a missing reply and a wrong row count.
        /// </summary>
        public static int LOAD_DATA_INCORRECT_NO_OF_DATA = -2;
        public static int LOAD_DATA_FAIL_TO_SEND_COMMAND = -1;
        public static int LOAD_DATA_GET_DATA_SUCCESSFUL = 0;

        private static ILog logger = LoggerManager.Instance().GetLogger(typeof(VC880Obj));

        /// <summary>
        /// Bytes asked for per HidUart_Read: 50 normally, 1 while a log download is pending, and
        /// back to 50 when the live-data frame that ends the transfer arrives.
        /// </summary>
        private int _readDataLength = 50;
        private System.Threading.Thread _getDataThread = null;
        public DateTime LastRealTimeReading = new DateTime(1900, 1, 1, 0, 0, 0);
        /// <summary>
        /// Set by ReadData after every successful read, even one that returned zero bytes; its
        /// fixed early start value marks that no read has happened yet.
        /// </summary>
        public DateTime LastRead = new DateTime(1900, 1, 1, 0, 0, 0);
        private int _measurement = -1;


        /// <summary>
        /// Type byte found at index 3 of each received frame; it picks the branch in ProcessMessage
        /// and the checksum layout in CheckSum.
        /// </summary>
        private byte msgTypeLiveData = 0x01;
        private byte msgTypeCompData = 0x02;
        private byte msgTypeNOCOMPDataTransfer = 0x03;
        private byte msgTypeCOMPDataTransfer = 0x04;
        private byte msgTypeResult = 0xFF;
        public int Measurement
        {
            get { return _measurement; }
            set { _measurement = value; }
        }

        #region Commands
        /// <summary>
        /// Command codes that WriteCommand places at index 3 of an outgoing frame.
        /// </summary>
        public static byte cmd_manualRange = 0x46;
        public static byte cmd_autoRange = 0x47;
        public static byte cmd_rel = 0x48;
        public static byte cmd_maxMinAvg = 0x49;
        public static byte cmd_hold = 0x4A;
        public static byte cmd_light = 0x4B;
        public static byte cmd_Select = 0x4C;
        public static byte cmd_COMP = 0x4D;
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
        public static byte cmd_GetDeviceID = 0x00;
        public static byte cmd_Set_Comp_Mode_All = 0x01;
        /// <summary>
        /// These two are not command codes but the last payload byte of cmd_Set_Comp_Mode_All,
        /// choosing inner (0x00) or outer (0x01) comparison.
        /// </summary>
        public static byte cmd_Set_Comp_Mode_All_Inner_Mode = 0x00;
        public static byte cmd_Set_Comp_Mode_All_Outer_Mode = 0x01;
        public static byte cmd_Comp_Data = 0x02;
        public static byte cmd_Result = 0xFF;
        #endregion


        /// <summary>
        /// Two-byte frame marker: it is written at the start of every command and used by
        /// GetOneMessage to resynchronise on incoming bytes.
        /// </summary>
        private byte[] _header = new byte[] { 0xAB, 0xCD };
        /// <summary>
        /// Payload values for Result_Command; ProcessMessage always acknowledges with the
        /// successful one.
        /// </summary>
        public byte Cmd_ResultByte_Successful = 0x00;
        public byte Cmd_ResultByte_Error_Resend_Previous_message = 0x01;
        public byte Cmd_ResultByte_Error_Do_Nothing = 0x02;

        /// <summary>
        /// Loop condition of the reader thread. CloseDevice clears it and then waits for the thread
        /// to end.
        /// </summary>
        private bool _continueReadData = true;
        /// <summary>
        /// A transfer mode is set when a transfer-start frame (type 0x03 or 0x04) arrives and
        /// cleared by the next live-data frame. That frame also sets the matching just-set flag
        /// that the download waits watch.
        /// </summary>
        private bool _noCOMPDataTransferModeOn = false;
        private bool _compDataTransferModeOn = false;
        private bool _logNoCompDataJustSet = false;
        private bool _logCompDataJustSet = false;

        private bool _isDisplay = false;
        private bool _downloadData = false;
        public bool SkipRepeat = false;
        public Device_readingVO LastReadingVO = new Device_readingVO();

        /// <summary>
        /// Received bytes not yet cut into frames. The reader thread appends to this list, while
        /// the download methods and ProcessMessage swap in an empty list to throw pending bytes
        /// away.
        /// </summary>
        ArrayList _bufferList = new ArrayList();
        ArrayList _logDataBufferList = new ArrayList();

        /// <summary>
        /// Shared result holder: the reader thread writes parsed frames into it, and the command
        /// methods poll its fields for replies.
        /// </summary>
        VC880Reading _vc880Reading = new VC880Reading();
        public bool IsDisplay
        {
            get { return _isDisplay; }
            set { _isDisplay = value; }
        }


        public bool DownloadData
        {
            get { return _downloadData; }
            set { _downloadData = value; }
        }

        private byte msgTypeDeviceID = 0x00;
        public bool ContinueReadData
        {
            get { return _continueReadData; }
            set { _continueReadData = value; }
        }

        public VC880Reading Vc880Reading
        {
            get { return _vc880Reading; }
            set { _vc880Reading = value; }
        }

        /// <summary>
        /// Stops the reader before closing the handle, so no HidUart_Read runs on a closed handle.
        /// The wait pumps messages every 100 ms and has no timeout; it returns only once the
        /// reader's current loop pass has finished.
        /// </summary>
        public void CloseDevice()
        {
            logger.Info("Close Device");

            _continueReadData = false;
            if (_getDataThread != null)
            {
                while (_getDataThread.IsAlive)
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }
            }
            _getDataThread = null;

            HidUartController.HidUart_Close(_hUSB);
        }
        /// <summary>
        /// Returns true only when both the open and the UART configuration succeed. However, once
        /// the open succeeds, the reader thread is started whatever the configuration status, and
        /// the caller is blocked 500 ms more.
        /// </summary>
        public bool OpenDevice(int deviceIndex)
        {
            logger.Info("Open Device");

            int status = HidUartController.HidUart_Open(ref _hUSB, deviceIndex, 0, 0);
            if (status != HidUartController.HID_UART_SUCCESS)
                return false;

            status = HidUartController.HidUart_SetUartConfig(_hUSB,
                                              9600,
                                              3,
                                              2,
                                              0,
                                              0);
            ContinuouslyReadData();

            System.Threading.Thread.Sleep(500);

            if (status == HidUartController.HID_UART_SUCCESS)
                return true;

            return false;
        }

        #region Write Command

        /// <summary>
        /// Frames a command that has no payload as header, length, command and a 16-bit checksum,
        /// high byte first. The length byte 3 counts the command byte plus the two checksum bytes.
        /// Example for cmd_manualRange: 0xAB + 0xCD + 0x03 + 0x46 = 449 = 0x01C1, which gives the
        /// frame AB CD 03 46 01 C1.
        /// </summary>
        void WriteCommand(byte command)
        {
            int status;
            int numBytesWrite = 0;
            byte byLength = 0x03;
            byte[] checksum = new byte[2];
            int j = Convert.ToInt32(_header[0]) + Convert.ToInt32(_header[1]) + Convert.ToInt32(byLength) + Convert.ToInt32(command);
            // GetBytes follows machine byte order, so on little-endian hosts checksum[0] is the
            // low byte. The frame writes checksum[1] first, which puts the high byte first, and
            // any carry above 16 bits is dropped.
            checksum = BitConverter.GetBytes(j);


            byte[] command_message = new byte[6] { _header[0], _header[1], byLength, command, checksum[1], checksum[0] };
            string strSend = "";
            for (int index = 0; index < command_message.Length; index++)
            {
                strSend = strSend + command_message[index].ToString("X")+ " ";
            }
            logger.Info("Write Command: " + strSend);

            status = HidUartController.HidUart_Write(_hUSB, ref command_message[0], command_message.Length, ref numBytesWrite);
            // A failed write is only logged. A caller waiting for a reply then times out with the
            // -1 it set beforehand.
            if (status != HidUartController.HID_UART_SUCCESS)
            {
                Console.WriteLine("Failed to write the command: " + command.ToString());
            }
        }

        /// <summary>
        /// Same framing, but with a payload between the command and the checksum; the checksum
        /// covers every payload byte too. The length byte is payload length + 3, so a payload over
        /// 252 bytes makes Convert.ToByte throw. The frame is length + 3 bytes long:
        /// Result_Command's one-byte payload gives length 4 and a 7-byte frame.
        /// </summary>
        void WriteCommand(byte command, byte[] data)
        {
            int status;
            int numBytesWrite = 0;
            byte byLength = Convert.ToByte(Convert.ToInt32(data.Length) + 3);
            byte[] checksum = new byte[2];
            int j = Convert.ToInt32(_header[0]) + Convert.ToInt32(_header[1]) + Convert.ToInt32(byLength) +Convert.ToInt32(command);
                   foreach (byte aByte in data)
            {
                j += Convert.ToInt32(aByte);
            }

            checksum = BitConverter.GetBytes(j);


            int totalLength = byLength + 3;
            byte[] command_message = new byte[totalLength];
            command_message[0] = _header[0];
            command_message[1] = _header[1];
            command_message[2] = byLength;
            command_message[3] = command;
            int i;
            for (i = 0; i < data.Length; i++)
            {
                command_message[i + 4] = data[i];
            }

            command_message[totalLength - 2] = checksum[1];
            command_message[totalLength - 1] = checksum[0];

            status = HidUartController.HidUart_Write(_hUSB, ref command_message[0], command_message.Length, ref numBytesWrite);
            if (status != HidUartController.HID_UART_SUCCESS)
            {
                Console.WriteLine("Failed to write the command: " + command.ToString());
            }
        }

        /// <summary>
        /// Checks ResultValue, which the reader thread fills from a result frame, every 100 ms for
        /// at most 20 checks (about 2 s). Callers set it to -1 first, so a returned -1 means no
        /// reply arrived. The loop spins between checks instead of sleeping.
        /// </summary>
        int ReceiveResultByte()
        {
            int counter = 0; // avoid infinite loop
            DateTime startTime = DateTime.Now;
            int timeout = 20;
            while (counter < timeout)
            {
                if ((DateTime.Now - startTime).TotalMilliseconds > 100)
                {
                    if (_vc880Reading.ResultValue != -1)
                    {
                        Console.WriteLine("Result value: " + _vc880Reading.ResultValue);
                        break;
                    }
                    startTime = DateTime.Now;
                    counter++;
                }
            }
            return _vc880Reading.ResultValue;
        }

        /// <summary>
        /// Each of these commands resets ResultValue before writing, so a reply left over from an
        /// earlier command is not taken as this one's.
        /// </summary>
        public int ManualRange_Command()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_manualRange);
            return ReceiveResultByte();
        }

        public int AutoRange_Command()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_autoRange);
            return ReceiveResultByte();
        }
        public int REL_Command()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_rel);
            return ReceiveResultByte();
        }
        public int MaxMinAvgCommand()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_maxMinAvg);
            return ReceiveResultByte();
        }
        public int HoldCommand()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_hold);
            return ReceiveResultByte();
        }
        public int LightCommand()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_light);
            return ReceiveResultByte();
        }
        public int Select_Command()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_Select);
            return ReceiveResultByte();
        }
        public int COMP_Command()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_COMP);
            return ReceiveResultByte();
        }
        public int SingleLog_Command()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_singleLog);
            return ReceiveResultByte();
        }
        public int ContinueLog_Command()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_continueLog);
            return ReceiveResultByte();
        }

        /// <summary>
        /// Rebuilds the COMP log table's columns, then downloads the logged entries. The expected
        /// count comes from the reading's Value3, so a live-data frame must have been parsed first.
        /// A count of 0 returns 0 (the success code) without sending anything.
        /// </summary>
        public int Load_Log_Comp_Data_Command()
        {
            _vc880Reading.GetLogDataCOMP().Clear();
            _vc880Reading.GetLogDataCOMP().Rows.Clear();
            
            _vc880Reading.GetLogDataCOMP().Columns.Clear();
            _vc880Reading.GetLogDataCOMP().Columns.Add("Function");
            _vc880Reading.GetLogDataCOMP().Columns.Add("Reading");
            _vc880Reading.GetLogDataCOMP().Columns.Add("Unit");
            _vc880Reading.GetLogDataCOMP().Columns.Add("Range");
            _vc880Reading.GetLogDataCOMP().Columns.Add("Min/Max Value");
            _vc880Reading.GetLogDataCOMP().Columns.Add("Judge Mode");
            _vc880Reading.GetLogDataCOMP().Columns.Add("Judge Result");

            int noOfData = Convert.ToInt32(_vc880Reading.Value3);
            if (noOfData == 0)
                return 0;
            // The flag, one-byte reads and an empty buffer are all set before the command goes
            // out, so bytes received before this point are not mixed into the transfer frames.
            _logCompDataJustSet = false;
            this._readDataLength = 1;
            _bufferList = new ArrayList();
            WriteCommand(cmd_Load_Log_Comp_Data);
            int status = WaitForLogCompData();
            if (status == 0) // no error
            {
                // Success needs the table's row count to match exactly: for example, 12 expected
                // and 11 rows returns -1.
                if (_vc880Reading.GetLogDataCOMP().Rows.Count == noOfData)
                    return LOAD_DATA_GET_DATA_SUCCESSFUL;
                else
                    return LOAD_DATA_FAIL_TO_SEND_COMMAND;
            }
            return LOAD_DATA_FAIL_TO_SEND_COMMAND;
        }

        /// <summary>
        /// Pumps messages while waiting for the reader thread to set _logCompDataJustSet. It
        /// returns -1 after 60 s if no transfer-start frame turned transfer mode on; otherwise it
        /// keeps waiting, up to 120 s in total.
        /// </summary>
        int WaitForLogCompData()
        {
            DateTime sendStartTime = DateTime.Now;
            while (true)
            {
                if (_logCompDataJustSet)
                    return 0;
                TimeSpan duration = (DateTime.Now - sendStartTime);
                if (duration.TotalSeconds > 60 && _compDataTransferModeOn == false) // did not get the response from the device
                {
                    return LOAD_DATA_FAIL_TO_SEND_COMMAND;
                }
                if ((DateTime.Now - sendStartTime).TotalSeconds > 120)
                {
                    break;
                }
                Application.DoEvents();
            }
            return LOAD_DATA_FAIL_TO_SEND_COMMAND;
        }

        /// <summary>
        /// Works like the COMP download but with five columns. Here the command is sent inside
        /// WaitForLogNoCompData, and the limit for no reply is 30 s.
        /// </summary>
        public int Load_Log_NoComp_Data_Command()
        {
            _vc880Reading.GetLogDataNoCOMP().Clear();
            _vc880Reading.GetLogDataNoCOMP().Rows.Clear();

            _vc880Reading.GetLogDataNoCOMP().Columns.Clear();
            _vc880Reading.GetLogDataNoCOMP().Columns.Add("Function");
            _vc880Reading.GetLogDataNoCOMP().Columns.Add("Reading");
            _vc880Reading.GetLogDataNoCOMP().Columns.Add("Unit");
            _vc880Reading.GetLogDataNoCOMP().Columns.Add("Range");
            _vc880Reading.GetLogDataNoCOMP().Columns.Add("Mode");

            int noOfData = Convert.ToInt32(_vc880Reading.Value3);
            if (noOfData == 0)
                return 0;
            _logNoCompDataJustSet = false;
            this._readDataLength = 1;
            _bufferList = new ArrayList();

            int status = WaitForLogNoCompData();
            if (status == 0) // no error
            {
                Console.WriteLine("no. of data: " + _vc880Reading.GetLogDataCOMP().Rows.Count);
                if (_vc880Reading.GetLogDataNoCOMP().Rows.Count == noOfData)
                    return LOAD_DATA_GET_DATA_SUCCESSFUL;
                else
                    return LOAD_DATA_FAIL_TO_SEND_COMMAND;
            }
            return LOAD_DATA_FAIL_TO_SEND_COMMAND;
        }

        int WaitForLogNoCompData()
        {
            WriteCommand(cmd_Load_Log_NoComp_Data);
            Console.WriteLine("sent cmd_load_log_noComp_data command");
            DateTime sendStartTime = DateTime.Now;
            while (true)
            {
                if (_logNoCompDataJustSet)
                {
                    Console.WriteLine("_logNoCompDataJustSet");
                    return 0;
                }
                TimeSpan duration = (DateTime.Now - sendStartTime);
                if (duration.TotalSeconds > 30 && _noCOMPDataTransferModeOn == false) // did not get the response from the device
                {
                    Console.WriteLine("Wait > 30 && !_noCOMPDataTransferModeOn");
                    return LOAD_DATA_FAIL_TO_SEND_COMMAND;
                }
                if ((DateTime.Now - sendStartTime).TotalSeconds > 120)
                {
                    Console.WriteLine("Wait > 120 second; break;");
                    break;
                }
                Application.DoEvents();
            }
            Console.WriteLine("return LOAD_DATA_FAIL_TO_SEND_COMMAND");
            return LOAD_DATA_FAIL_TO_SEND_COMMAND;
        }

        public int ExitMaxMinAvgCommand()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_exitMaxMinAvg);
            return ReceiveResultByte();
        }
        void ResultSuccessfulCommand()
        {
            Result_Command(Cmd_ResultByte_Successful);
        }

        public int CLR_NoComp_Command()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_CLR_NoComp);
            return ReceiveResultByte();
        }
        public int CLR_Comp_Command()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_CLR_Comp);
            return ReceiveResultByte();
        }
        public int Load_log_NoComp_Data_ESC_Command()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_load_log_NoComp_Data_Esc);
            return ReceiveResultByte();
        }
        /// <summary>
        /// Unlike most commands, these two neither reset nor wait for ResultValue; they return as
        /// soon as the write call ends.
        /// </summary>
        public void Load_log_Comp_Data_ESC_Command()
        {
            WriteCommand(cmd_load_log_Comp_Data_Esc);
        }
        public void USB_Off_Command()
        {
            WriteCommand(cmd_USB_Off);
        }
        public int PassBeepEnable_Command()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_PassBeepEnable);
            return ReceiveResultByte();
        }
        public int NGBeepEnable_Command()
        {
            _vc880Reading.ResultValue = -1;
            WriteCommand(cmd_NGBeepEnable);
            return ReceiveResultByte();
        }

        #endregion
       
        #region Get Objects

        /// <summary>
        /// Drops leading bytes until the buffer starts with 0xAB 0xCD, then removes a whole frame
        /// only once enough bytes are buffered; a partial frame stays for the next read. Frame size
        /// is the length byte plus additionalLength: a length byte of 36 plus 3 gives a 39-byte
        /// live-data frame.
        /// </summary>
        private bool GetOneMessage(int additionalLength, ref byte[] message)
        {
            // With two or fewer bytes left nothing is dropped, and the count check below returns
            // false.
            while (_bufferList.Count > 2 && ((byte)_bufferList[0] != _header[0] ||
                (byte)_bufferList[1] != _header[1]))
            {
                _bufferList.RemoveAt(0);
            }
            if (_bufferList.Count < 3)
                return false;

            int msgLength = (byte)_bufferList[2];
            Int32 totalLength = msgLength + additionalLength;

            if (_bufferList.Count < totalLength)
                return false;

            message = new byte[totalLength];

            for (int i = 0; i < totalLength; i++)
            {
                message[i] = (byte)_bufferList[0];
                _bufferList.RemoveAt(0);
            }
            return true;
        }

        /// <summary>
        /// Reads up to readLength bytes and appends only the numBytesRead actually returned, which
        /// may be 0. A failed status leaves the buffer unchanged.
        /// </summary>
        private bool ReadMessages(int readLength)
        {
            int status;
            byte[] message = new byte[readLength];
            int numBytesRead = 0;
            status = HidUartController.HidUart_Read(_hUSB, ref message[0], readLength, ref numBytesRead);
            if (status == HidUartController.HID_UART_SUCCESS)
            {
                for (int i = 0; i < numBytesRead; i++)
                {
                    _bufferList.Add(message[i]);
                }
                return true;
            }
            Console.WriteLine("Failed to read the message. Status = " + status.ToString());
            return false;
        }

        #endregion


        #region Compare
        /// <summary>
        /// Does nothing unless the reading's Comp_flag is set. Both limits are converted to 7-byte
        /// forms at the current range before anything is sent, so a failed conversion leaves the
        /// meter untouched. The sequence enters the setting mode, sends each limit and the inner or
        /// outer choice, then repeats all three in one 15-byte cmd_Set_Comp_Mode_All payload (7 + 7
        /// + 1) and exits. None of these writes waits for a result.
        /// </summary>
        public void Set_Comparision_Value(double highValue, double lowValue, bool isInner)
        {
            if (_vc880Reading.Comp_flag == true)
            {
                byte[] highData = new byte[7];
                if (!GeneralHelper.doubleTo7BytesArray(highValue, ref highData, _vc880Reading.Range))
                {
                    Console.WriteLine("Set Comp Command: error in getting the high value.");
                    return;
                }
                byte[] lowData = new byte[7];
                if (!GeneralHelper.doubleTo7BytesArray(lowValue, ref lowData, _vc880Reading.Range))
                {
                    Console.WriteLine("Set Comp Command: error in getting the low value.");
                    return;
                }

                // cmd_Set_Comp_Enter(0x50)
                // Send Command 0x50 Set a comparison value. Transit to the mode to set a comparison value to the meter.

                WriteCommand(cmd_Set_Comp_Enter);
                WriteCommand(cmd_Set_Comp_Mode_High_Value, highData);
                WriteCommand(cmd_Set_Comp_Mode_Low_Value, lowData);
                if (isInner)
                    WriteCommand(cmd_Set_Comp_Mode_Inner);
                else
                    WriteCommand(cmd_Set_Comp_Mode_Outer);
                byte[] allData = new byte[15];
                for (int index = 0; index < 7; index++)
                {
                    allData[index] = highData[index];
                }

                for (int index = 0; index < 7; index++)
                {
                    allData[index + 7] = lowData[index];
                }
                if (isInner)
                    allData[14] = cmd_Set_Comp_Mode_All_Inner_Mode;
                else
                    allData[14] = cmd_Set_Comp_Mode_All_Outer_Mode;

                WriteCommand(cmd_Set_Comp_Mode_All, allData);
                WriteCommand(cmd_Set_Comp_Esc);
            }
        }
        #endregion


        /// <summary>
        /// Fill DeviceID data (used with cmd_GetDeviceID, 0x00)
        /// </summary>
        public void GetDeviceID_Command()
        {
            // DeviceID is cleared so WaitForDeviceID can tell when the reader thread has stored a
            // new one. The request itself is sent inside the wait loop, not here.
            _vc880Reading.DeviceID = "";
            Console.WriteLine("sent GetDeviceID Command");
            WaitForDeviceID();
        }

        /// <summary>
        /// Resends cmd_GetDeviceID every 200 ms until DeviceID changes. The counter runs from 0 to
        /// 21, so at most 22 requests (about 4.2 s) go out before it gives up without reporting it.
        /// </summary>
        void WaitForDeviceID()
        {
            int counter = 0; // avoid infinite loop
            while (true)
            {
                if (_vc880Reading.DeviceID != "")
                {
                    Console.WriteLine("deviceID is " + _vc880Reading.DeviceID);
                    return;
                }
                WriteCommand(cmd_GetDeviceID);
                if (counter > 20)
                    return;
                System.Threading.Thread.Sleep(200);
                Application.DoEvents();
                counter++;
            }
        }


        /// <summary>
        /// Returns whatever DeviceID holds after the wait, which is still the cleared value if no
        /// device-ID frame arrived.
        /// </summary>
        public string GetDeviceID()
        {
            GetDeviceID_Command();
            return _vc880Reading.DeviceID;
        }
        /// <summary>
        /// cmd_Set_Comp_Mode_All(0x01), Data(Limit Value x 2, Inner/Outer-1byte)
        /// Send a comparison setting value to the meter from the PC.
        /// </summary>
        /// <param name="innerOuterMode">0: Inner Comparison; 1: Outer Comparison (cmd_Set_Comp_Mode_All_Inner_Mode(0x00); cmd_Set_Comp_Mode_All_Outer_Mode(0x01))</param>
        public void SET_COMP_MODE_ALL_Command(byte[] highData, byte[] lowData, byte innerOuterMode)
        {
            // The payload is the high bytes, then the low bytes, then the mode byte; with 7-byte
            // limits that makes 15 bytes, the same layout Set_Comparision_Value builds.
            int totalLength = highData.Length + lowData.Length + 1;
            byte[] data = new byte[highData.Length + lowData.Length + 1];
            System.Buffer.BlockCopy(highData, 0, data, 0, highData.Length);
            System.Buffer.BlockCopy(lowData, 0, data, highData.Length, lowData.Length);
            data[totalLength - 1] = innerOuterMode;
            WriteCommand(cmd_Set_Comp_Mode_All, data);
        }

        public void CompData_Command()
        {
            // The flag is cleared before sending, so a CompData frame from earlier does not end
            // the wait.
            _vc880Reading.CompDataJustSet = false;
            WriteCommand(cmd_Comp_Data);
            Console.WriteLine("sent comp data");
            WaitForCompData();
        }

        /// <summary>
        /// Checks the flag once a second for up to 11 sleeps (counter 0 to 10), about 11 s, and
        /// then returns whether or not data came. Unlike the other waits, it blocks with
        /// Thread.Sleep and does not pump messages.
        /// </summary>
        void WaitForCompData()
        {
            Int32 counter = 0;
            while (true)
            {
                if (_vc880Reading.CompDataJustSet)
                {
                    return;
                }
                if (counter > 10)
                    return;
                System.Threading.Thread.Sleep(1000);
                Console.WriteLine("Wait for comp data: " + counter);
                counter++;
            }
        }
        /// <summary>
        /// cmd_Result(0xFF), Data (Cmd_ResultByte_Successful(0x00), Cmd_ResultByte_Error_Resend_Previous_message(0x01), Cmd_ResultByte_Error_Do_Nothing(0x02)
        /// Send judgement result "Successful/NG" to the meter from the PC.
        /// </summary>
        public void Result_Command(byte resultByte)
        {
            WriteCommand(cmd_Result, new byte[] { resultByte });
        }


        #region Continuous read
        /// <summary>
        /// Starts a reader thread only when none is recorded, so repeated calls never start a
        /// second reader.
        /// </summary>
        public void ContinuouslyReadData()
        {

            if (_getDataThread == null)
            {
                _getDataThread = new System.Threading.Thread(ContinuouslyReadDataLoop);
                _getDataThread.Start();
            }
          

        }

        /// <summary>
        /// Ends the reader with Thread.Abort instead of the _continueReadData flag that CloseDevice
        /// uses, and it leaves the handle open.
        /// </summary>
        public void StopContinuouslyReadData()
        {
            if (_getDataThread != null)
            {
                _getDataThread.Abort();
                Console.WriteLine("get Data thread aborted");
                _getDataThread = null;
            }
        }

        /// <summary>
        /// Sets the flag to true on entry and loops until CloseDevice clears it. A failed read is
        /// simply tried again on the next pass.
        /// </summary>
        private void ContinuouslyReadDataLoop()
        {
            _continueReadData = true;
            while (_continueReadData)
            {
                ReadData();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Returns false on a failed read without touching the buffer. Otherwise it records
        /// LastRead and processes every complete frame now buffered.
        /// </summary>
        public bool ReadData()
        {

            if (!ReadMessages(_readDataLength))
            {
                Console.WriteLine("called read message not successfully");
                return false;
            }

            LastRead = DateTime.Now;
            ProcessMessages();
            
            return true;
        }


        #endregion

        /// <summary>
        /// Checks a received frame by summing its leading bytes into 16 bits and comparing the sum
        /// with two trailing bytes, high byte first. How many bytes are summed depends on the type:
        /// 13 for 0x03, 28 for 0x04, 37 for live data and 21 for CompData. Other types pass
        /// unchecked. A frame too short for its layout throws IndexOutOfRangeException, which the
        /// catch turns into false.
        /// </summary>
        bool CheckSum(byte[] message)
        {
            try
            {
                if (message[3] == msgTypeNOCOMPDataTransfer) // no comp data transfer
                {
                    // check sum for the first 13 bytes, stored in bytes 13 and 14
                    UInt16 total = 0;
                    // For example, a total of 0x0412 must appear as 0x04 at index 13 and 0x12 at
                    // index 14.
                    for (int i = 0; i < 13; i++)
                    {
                        total += Convert.ToUInt16(message[i]);
                    }
                    byte[] sum = BitConverter.GetBytes(total);
                    if (sum[0] == message[14] && sum[1] == message[13])
                        return true;

                    return false;
                }

                if (message[3] == msgTypeCOMPDataTransfer) // comp data transfer
                {
                    Console.Out.WriteLine("message length: " + message.Length);
                    if (message.Length < 30)
                        return false;
                    // check sum for the first 28 bytes, stored in bytes 28 and 29
                    UInt16 total = 0;
                    for (int i = 0; i < 28; i++)
                    {
                        total += Convert.ToUInt16(message[i]);
                    }
                    byte[] sum = BitConverter.GetBytes(total);
                    if (sum[0] == message[29] && sum[1] == message[28])
                        return true;

                    return false;
                }

                if (message[3] == msgTypeLiveData) // LiveData
                {
                    UInt16 total = 0;
                    for (int i = 0; i < 37; i++) // check sum for the first 37 bytes.
                    {
                        total += Convert.ToUInt16(message[i]);
                    }
                    byte[] sum = BitConverter.GetBytes(total);
                    if (sum[0] == message[38] && sum[1] == message[37]) 
                        return true;

                    return false;
                }
                if (message[3] == msgTypeCompData) // CompData
                {
                    UInt16 total = 0;
                    for (int i = 0; i < 21; i++) // check sum for the first 21 bytes
                    {
                        total += Convert.ToUInt16(message[i]);
                    }
                    byte[] sum = BitConverter.GetBytes(total);
                    if (sum[0] == message[22] && sum[1] == message[21])
                        return true;

                    return false;
                }

                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Stores the frame in the reading before any check, so Message also holds frames that then
        /// fail the length or checksum test. Valid frames are routed by type, and transfer-start
        /// and CompData frames are acknowledged to the meter through Result_Command.
        /// </summary>
        void ProcessMessage(byte[] message)
        {
            _vc880Reading.Message = message;
            if (message.Length < 4)
                return;

            byte typeMsg = message[3];
            Console.Write("received: ");
            for (int i = 0; i < message.Length; i++)
            {
                Console.Write(message[i].ToString("X").PadLeft(2, '0') + " ");
            }
            Console.WriteLine("total length: " + message.Length);
            if (!CheckSum(message))
                return;
            // A live-data frame that arrives while a transfer mode is on marks the end of that
            // transfer: it clears the mode, signals the waiting download and restores 50-byte
            // reads.
            if (typeMsg == msgTypeLiveData) // 0x01 live data
            {
                _vc880Reading.SetLiveData(message);

                //when completed the transfer of no comp data
                if (_noCOMPDataTransferModeOn == true)
                {
                    _noCOMPDataTransferModeOn = false;
                    _logNoCompDataJustSet = true;

                    _readDataLength = 50;
                }

                if (_compDataTransferModeOn == true)
                {
                    _compDataTransferModeOn = false;
                    _logCompDataJustSet = true;
                    _readDataLength = 50;
                    return;
                }

            }
            else if (typeMsg == msgTypeCompData) //0x02  comp data
            {
                _vc880Reading.SetCompData(message);
                Result_Command(Cmd_ResultByte_Successful);
            }
            else if (typeMsg == msgTypeResult) // 0xFF  result
            {
                _vc880Reading.SetResultData(message);
            }
            else if (typeMsg == msgTypeDeviceID) // 0x00  device id
            {
                _vc880Reading.SetDeviceID(message);
            }
            else if (typeMsg == msgTypeNOCOMPDataTransfer) // 0x03
            {
                _noCOMPDataTransferModeOn = true;
                _vc880Reading.SetNOCOMP_Data_Transfer(message);
                // Replacing the buffer throws away any bytes already read after this frame. It
                // also ends the current ProcessMessages loop, because the new list is empty.
                _bufferList = new ArrayList();
                Result_Command(Cmd_ResultByte_Successful);
            }
            else if (typeMsg == msgTypeCOMPDataTransfer) // 0x04
            {
                _compDataTransferModeOn = true;
                _vc880Reading.SetCOMP_Data_Transfer(message);
                _bufferList = new ArrayList();
                Result_Command(Cmd_ResultByte_Successful);

            }
        }

        void ProcessMessages()
        {
            while (true)
            {
                byte[] message = null;
                // Runs on the reader thread after each read. The 3 added to the length byte covers
                // the two header bytes and the length byte itself.
                if (!GetOneMessage(3, ref message) )
                {
                    break;
                }
                ProcessMessage(message);
                Application.DoEvents();
            }
        }

        // Device-related
        private int _hUSB=0;
    }


}

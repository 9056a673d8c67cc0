using System;
using System.Text;
using System.Runtime.InteropServices;
namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// P/Invoke wrapper for the CP2110 HID-to-UART library (SLABHIDtoUART). Every call returns an
    /// HID_UART_* status code, where 0 is HID_UART_SUCCESS. The device handle is kept as an int,
    /// as its users hold it.
    /// </summary>
    public class HidUartController
    {
        // Values for return code (HID_UART_STATUS)
        public const int HID_UART_SUCCESS = 0x00;

        public enum Status
        {
            HID_UART_SUCCESS = 0x00
        }

        // Valid for HidUart_GetString: the serial string, which holds the cable id
        public const int Get_Cable_Id = 0x04;

        [DllImport("SLABHIDtoUART.dll", EntryPoint = "HidUart_GetNumDevices")]
        public static extern int HidUart_GetNumDevices(ref int numDevices, int vid, int pid);
        [DllImport("SLABHIDtoUART.dll", EntryPoint = "HidUart_GetString")]
        public static extern int HidUart_GetString(int deviceNum, int vid, int pid, StringBuilder deviceString, int options);

        [DllImport("SLABHIDtoUART.dll", EntryPoint = "HidUart_Open")]
        public static extern int HidUart_Open(ref int device, int deviceNum, int vid, int pid);
        [DllImport("SLABHIDtoUART.dll", EntryPoint = "HidUart_Close")]
        public static extern int HidUart_Close(int device);

        [DllImport("SLABHIDtoUART.dll", EntryPoint = "HidUart_SetUartConfig")]
        public static extern int HidUart_SetUartConfig(int device, int baudRate, byte dataBits, byte parity, byte stopBits, byte flowControl);
        [DllImport("SLABHIDtoUART.dll", EntryPoint = "HidUart_SetTimeouts")]
        public static extern int HidUart_SetTimeouts(int device, int readTimeout, int writeTimeout);

        [DllImport("SLABHIDtoUART.dll", EntryPoint = "HidUart_Read")]
        public static extern int HidUart_Read(int device, ref byte buffer, int numBytesToRead, ref int numBytesRead);
        [DllImport("SLABHIDtoUART.dll", EntryPoint = "HidUart_Write")]
        public static extern int HidUart_Write(int device, ref byte buffer, int numBytesToWrite, ref int numBytesWritten);

        [DllImport("SLABHIDtoUART.dll", EntryPoint = "HidUart_FlushBuffers")]
        public static extern int HidUart_FlushBuffers(int device, bool flushTransmit, bool flushReceive);
    }
}

/*
 * Wraps the native SiUSBXp.dll library. Constants name its status codes and flag values, DllImport
 * declarations expose its device, read, write and timeout calls, and static helpers add bounded
 * reads and writes. DeviceWrite and DeviceRead save the current read and write timeouts, set only
 * the one they need, make the call on the first element of the caller's array and restore the
 * saved timeouts. They report true only when the call returns 0, the value of SI_SUCCESS. The
 * SiUSBXp class and the two enums repeat some of these values under other names.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
namespace DeviceServer
{
    public class SiUSBXpController
    {

        //Constants
        //Part 1
        // Valid for SI_GetProductString function
        public const byte SI_RETURN_SERIAL_NUMBER = 0x00;
        public const byte SI_RETURN_DESCRIPTION = 0x01;
        public const byte SI_RETURN_LINK_NAME = 0x02;
        public const byte SI_RETURN_VID = 0x03;
        public const byte SI_RETURN_PID = 0x04;

        // Valid for SI_SetBaudRate, SI_SetBaudDivisor functions
        public const byte MAX_WRITE_PKTS = 0x01;

        // For message processing
        // FT - From Target (to PC), FH - From Host (to Target)
        public const byte FT_READ_MSG = 0x00;
        public const byte FT_WRITE_MSG = 0x01;
        public const byte FT_READ_ACK = 0x02;
        public const byte FT_MSG_SIZE = 0x03;

        // Values for return code (SI_STATUS)
        public const byte SI_SUCCESS = 0x00;
        /// <summary>
        /// Status codes are compared against the int returned by the SI_* calls; the helpers below
        /// test for 0 directly.
        /// </summary>
        public const byte SI_DEVICE_NOT_FOUND = 0xFF;
        public const byte SI_INVALID_HANDLE = 0x01;
        public const byte SI_READ_ERROR = 0x02;

        public const byte SI_RX_QUEUE_NOT_READY = 0x03;

        public const byte SI_WRITE_ERROR = 0x04;
        public const byte SI_RESET_ERROR = 0x05;
        public const byte SI_INVALID_PARAMETER = 0x06;
        public const byte SI_INVALID_REQUEST_LENGTH = 0x07;
        public const byte SI_DEVICE_IO_FAILED = 0x08;
        public const byte SI_INVALID_BAUDRATE = 0x09;
        public const byte SI_FUNCTION_NOT_SUPPORTED = 0x0A;
        public const byte SI_GLOBAL_DATA_ERROR = 0x0B;
        public const byte SI_SYSTEM_ERROR_CODE = 0x0C;
        public const byte SI_READ_TIMED_OUT = 0x0D;
        public const byte SI_WRITE_TIMED_OUT = 0x0E;
        public const byte SI_IO_PENDING = 0x0F;

        // Part 2
        // Values for SI_CheckRXQueue - Overrun field bitmask (RXQUEUE_STATUS_FIELD)
        public const byte SI_RX_NO_OVERRUN = 0x00;
        /// <summary>
        /// SI_RX_EMPTY and SI_RX_NO_OVERRUN share the value 0, so a zero status field matches both
        /// names.
        /// </summary>
        public const byte SI_RX_EMPTY = 0x00;
        public const byte SI_RX_OVERRUN = 0x01;
        public const byte SI_RX_READY = 0x02;

        // Part 3
        // Set to maximum length allowed to GET and SET product string
        public const int SI_MAX_DEVICE_STRLEN = 256;

        #region Serial IO Control
        // New constants, used for extended controls
        public const byte SI_HELD_INACTIVE = 0x00;
        public const byte SI_HELD_ACTIVE = 0x01;
        public const byte SI_FIRMWARE_CONTROLLED = 0x02;
        /// <summary>
        /// SI_FIRMWARE_CONTROLLED and SI_RECEIVE_FLOW_CONTROL share the value 0x02.
        /// </summary>
        public const byte SI_RECEIVE_FLOW_CONTROL = 0x02;
        public const byte SI_TRANSMIT_ACTIVE_SIGNAL = 0x03;

        // Values for get part numbers
        public const byte SI_STATUS_INPUT = 0x00;
        public const byte SI_HANDSHAKE_LINE = 0x01;

        /// <summary>
        /// GPIO values are single-bit masks, so they combine with bitwise OR; for example,
        /// SI_GPIO_0 | SI_GPIO_2 is 0x05.
        /// </summary>
        public const byte SI_GPIO_0 = 0x01;
        public const byte SI_GPIO_1 = 0x02;
        public const byte SI_GPIO_2 = 0x04;
        public const byte SI_GPIO_3 = 0x08;

        // Chip versions
        public const byte SI_CP2101_VERSION = 0x01;
        public const byte SI_CP2102_VERSION = 0x02;
        public const byte SI_CP2103_VERSION = 0x03;
        public const byte SI_CP2104_VERSION = 0x04;
        #endregion

        // The same flag and status values under the names some callers use
        public enum CP2110Request
        {
            SI_RETURN_SERIAL_NUMBER = 0x00
        }
        public enum CP2110Return
        {
            SI_SUCCESS = 0x00
        }
        //Part 1

        [DllImport("SiUSBXp.dll", EntryPoint = "SI_GetNumDevices")]
        public static extern int SI_GetNumDevices(ref int lpwdNumDevices);
        /// <summary>
        /// The native call fills the caller's StringBuilder, so it needs enough capacity, such as
        /// SI_MAX_DEVICE_STRLEN.
        /// </summary>
        [DllImport("SiUSBXp.dll", EntryPoint = "SI_GetProductString")]
        public static extern int SI_GetProductString(int dwDeviceNum, StringBuilder lpvDeviceString, int dwFlags);

        [DllImport("SiUSBXp.dll", EntryPoint = "SI_Open")]
        public static extern int SI_Open(int dwDevice, ref int cyHandle);

        /// <summary>
        /// lpBuffer is passed by ref as the first byte of a managed array, so the native side reads
        /// or writes consecutive bytes from there. The array must hold at least the requested
        /// count.
        /// </summary>
        [DllImport("SiUSBXp.dll", EntryPoint = "SI_Read")]
        public static extern int SI_Read(int cyHandle, ref byte lpBuffer, int dwBytesToRead, ref int lpdwBytesReturned, int lpOverlapped);

        [DllImport("SiUSBXp.dll", EntryPoint = "SI_Write")]
        public static extern int SI_Write(int cyHandle, ref byte lpBuffer, int dwBytesToWrite, ref int lpdwBytesWritten, int lpOverlapped);

        /// <summary>
        /// Timeouts take no device handle, so DeviceRead and DeviceWrite change them for every
        /// device until they restore the saved values.
        /// </summary>
        [DllImport("SiUSBXp.dll", EntryPoint = "SI_SetTimeouts")]
        public static extern int SI_SetTimeouts(int dwReadTimeout, int dwWriteTimeout);
        [DllImport("SiUSBXp.dll", EntryPoint = "SI_GetTimeouts")]
        public static extern int SI_GetTimeouts(ref int lpdwReadTimeout, ref int lpdwWriteTimeout);
        [DllImport("SiUSBXp.dll", EntryPoint = "SI_Close")]
        public static extern int SI_Close(int cyHandle);

        [DllImport("SiUSBXp.dll", EntryPoint = "SI_FlushBuffers")]
        public static extern int SI_FlushBuffers(int cyHandle, byte transmit, byte receive);

        //Sleep function
        [DllImport("kernel32.dll", EntryPoint = "Sleep")]
        private static extern void NativeSleep(uint dwMilliseconds);
        /// <summary>
        /// The cast to uint keeps the low 32 bits in the default unchecked context, so -1 becomes
        /// 4294967295.
        /// </summary>
        public static void Sleep(Int64 dwMilliseconds)
        {
            NativeSleep((uint)dwMilliseconds);
        }
        /// <summary>
        /// Sets the first Amount entries to Value. A zero or negative Amount changes nothing, and
        /// an Amount above the array length throws IndexOutOfRangeException at the first index past
        /// the end.
        /// </summary>
        public static void MemSet(byte[] Buffer, byte Value, Int64 Amount)
        {
            for (int i = 0; i < Amount; i++)
            {
                Buffer[i] = Value;
            }
        }
        /// <summary>
        /// Writes with the timeout value 1000.
        /// </summary>
        public static bool DeviceWrite(int hUSBDevice, ref byte[] msg, int dwBytesToWrite, ref int dwBytesWritten)
        {
            return DeviceWrite(hUSBDevice, ref   msg, dwBytesToWrite, ref dwBytesWritten, 1000);
        }
        /// <summary>
        /// The given value becomes the write timeout and the read timeout is set to 0 for this
        /// call. Passing ref msg[0] hands the native call the array's first element, so an empty
        /// array throws IndexOutOfRangeException before any write.
        /// </summary>
        public static bool DeviceWrite(int hUSBDevice, ref byte[] msg, int dwBytesToWrite, ref int dwBytesWritten, int second)
        {

            bool bok = false;
            int dwRead = 0, dwWrite = 0;
            SI_GetTimeouts(ref dwRead, ref dwWrite);
            SI_SetTimeouts(0,second);
            int ret = SI_Write(hUSBDevice, ref msg[0], dwBytesToWrite, ref dwBytesWritten, 0);
            if (ret == 0)
            {
                bok = true;

              

            }
           
            SI_SetTimeouts(dwRead, dwWrite);
            return bok;

        }

        /// <summary>
        /// Reads with the timeout value 3000.
        /// </summary>
        public static bool DeviceRead(int hUSBDevice, ref byte[] lpBuffer, int dwBytesToRead, ref int lpdwBytesReturned)
        {
            return DeviceRead(hUSBDevice, ref   lpBuffer, dwBytesToRead, ref lpdwBytesReturned, 3000);
        }
        /// <summary>
        /// Sets the read timeout to the given value and the write timeout to 0, then restores both.
        /// True reflects only the status code; the number of bytes actually read comes back in
        /// lpdwBytesReturned.
        /// </summary>
        public static bool DeviceRead(int hUSBDevice, ref byte[] lpBuffer, int dwBytesToRead, ref int lpdwBytesReturned, int second)
        {

            bool bok = false;
            int dwRead = 0, dwWrite = 0;
            int ret = 0;
            SI_GetTimeouts(ref dwRead, ref dwWrite);
            SI_SetTimeouts(second, 0);

            ret = SI_Read(hUSBDevice, ref lpBuffer[0], dwBytesToRead, ref lpdwBytesReturned, 0);

            if (ret == 0)
            {
                bok = true;

            }
                SI_SetTimeouts(dwRead, dwWrite);
                return bok;

        }
    }

    /// <summary>
    /// The same SiUSBXp values under the names some callers use.
    /// </summary>
    public class SiUSBXp
    {
        /// <summary>
        /// These are int constants, so they compare directly with the int return values of the SI_*
        /// imports; FT_OK equals 0.
        /// </summary>
        public const int FT_OK = SiUSBXpController.SI_SUCCESS;
        public const int SI_RETURN_SERIAL_NUMBER = SiUSBXpController.SI_RETURN_SERIAL_NUMBER;
    }
}

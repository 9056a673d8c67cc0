using System;
using System.Text;
using DeviceServer.Properties;
using DMSShare.Util;

namespace DeviceServer.Util
{
    /// <summary>
    /// Maps device model ids to the USB access method used for them.
    /// </summary>
    public class GeneralHelper
    {
        /// <summary>
        /// Only the DL-200T, DL-210TH and DL-220THP models count as USB drives. Every other id returns
        /// false.
        /// </summary>
        public static bool isUSBDrive(long device_defination_id)
        {
            // Definition ids of the USB-drive loggers DL-200T, DL-210TH, DL-220THP (USBDriveAdded).
            if (Array.IndexOf(new long[] { 25, 26, 27 }, device_defination_id) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// DT187 is in this list, which routes it to the USBXpress controller.
        /// </summary>
        public static bool isUSBXpress(long device_defination_id)
        {
            // Definition ids USBXPressDeviceAdded gives from the serial prefixes (DevicePrefix).
            if (Array.IndexOf(new long[] { 1, 2, 4, 5, 12, 14, 15, 16, 18, 22 }, device_defination_id) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Models in this list are reached through a serial port behind USB.
        /// </summary>
        public static bool isUSB2COM(long device_defination_id)
        {
            // Definition ids USB2ComDeviceAdded gives to the CP210x cable devices.
            if (Array.IndexOf(new long[] { 3, 6, 8, 9, 17, 19, 20, 24, 28, 29 }, device_defination_id) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Kills every process whose name starts with the given prefix, so a short prefix can match
        /// unrelated processes. An empty name matches all of them.
        /// </summary>
        public static void killProcess(String name)
        {
            System.Diagnostics.Process[] arrayProcess = System.Diagnostics.Process.GetProcesses();

            foreach (var process in arrayProcess)
            {
                if (process.ProcessName.StartsWith(name))
                {
                    // Kill can throw for processes that have exited or are protected, and that
                    // exception is not caught here.
                    process.Kill();
                }
            }
        }

        /// <summary>
        /// Looks up the resource named name + "_" + current language. It returns null if the key is
        /// missing, and it returns "" only if the lookup throws.
        /// </summary>
        public static String GetString(String name)
        {
            String str = ""; 
            try
            {
                str = Resources.ResourceManager.GetString(name + "_" + GlobalVar.CurrentLang);                
            }
            catch { }

            return str;
        }
    }
}

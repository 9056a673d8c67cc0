/*
 * Static helpers for the device server. Three methods sort a device definition id into a
 * connection family by checking it against a fixed list of models, returning false for any id not
 * listed. The other two end processes by name prefix and look up localized resource text.
 */
using System;
using System.Text;
using DeviceServer.Properties;
using DMSShare;
using DMSShare.Util;

namespace DeviceServer.Util
{
    public class GeneralHelper
    {
        /// <summary>
        /// Only the DL-200T, DL-210TH and DL-220THP models count as USB drives. Every other id returns
        /// false.
        /// </summary>
        public static bool isUSBDrive(long device_defination_id)
        {
            // The models USBDriveAdded gives.
            if (device_defination_id == (long)StaticEnum.DevicesDefination.DL200T ||
                device_defination_id == (long)StaticEnum.DevicesDefination.DL210TH ||
                device_defination_id == (long)StaticEnum.DevicesDefination.DL220THP )
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// DT187 is on this list, in line with the SiUSBXp driver calls the DT187 controller makes.
        /// </summary>
        public static bool isUSBXpress(long device_defination_id)
        {
            // The models USBXPressDeviceAdded gives from the serial prefixes (DevicePrefix), save
            // DT185 (0024_): its rows follow the HID path, and this one would mark them disconnected.
            if (device_defination_id == (long)StaticEnum.DevicesDefination.DL120TH ||
                device_defination_id == (long)StaticEnum.DevicesDefination.DL100T ||
                device_defination_id == (long)StaticEnum.DevicesDefination.DL180THP ||
                device_defination_id == (long)StaticEnum.DevicesDefination.DL160S ||
                device_defination_id == (long)StaticEnum.DevicesDefination.DL111K ||
                device_defination_id == (long)StaticEnum.DevicesDefination.DL171A ||
                device_defination_id == (long)StaticEnum.DevicesDefination.DL171V ||
                device_defination_id == (long)StaticEnum.DevicesDefination.DL186 ||
                device_defination_id == (long)StaticEnum.DevicesDefination.DL178A ||
                device_defination_id == (long)StaticEnum.DevicesDefination.DT187 )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// No model name appears on more than one of the three lists, so each listed model belongs
        /// to exactly one connection family.
        /// </summary>
        public static bool isUSB2COM(long device_defination_id)
        {
            // The models USB2ComDeviceAdded gives to the CP210x cables. DT190 is not one: here it is
            // found on its HID-to-UART cable (HidDeviceAdded), so this list would mark it disconnected.
            if (device_defination_id == (long)StaticEnum.DevicesDefination.DL140TH ||
                device_defination_id == (long)StaticEnum.DevicesDefination.SL400 ||
                device_defination_id == (long)StaticEnum.DevicesDefination.APPA503 ||
                device_defination_id == (long)StaticEnum.DevicesDefination.APPA505 ||
                device_defination_id == (long)StaticEnum.DevicesDefination.IXDEBEX ||
                device_defination_id == (long)StaticEnum.DevicesDefination.PL125T4 ||
                device_defination_id == (long)StaticEnum.DevicesDefination.PL125T2 ||
                device_defination_id == (long)StaticEnum.DevicesDefination.DT172 ||
                device_defination_id == (long)StaticEnum.DevicesDefination.DT3852 ||
                device_defination_id == (long)StaticEnum.DevicesDefination.DL8878A
                )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Ends every running process whose name starts with the given text, case-sensitively, so a
        /// short prefix such as "Dev" also matches DeviceServer. An exception from Kill, for
        /// example for a process that cannot be ended, is not caught and stops the loop.
        /// </summary>
        public static void killProcess(String name)
        {
            System.Diagnostics.Process[] arrayProcess = System.Diagnostics.Process.GetProcesses();

            foreach (var process in arrayProcess)
            {
                if (process.ProcessName.StartsWith(name))
                {
                    process.Kill();
                }
            }
        }

        /// <summary>
        /// The key is the name, "_" and the current language, so "Title" with language "EN" looks
        /// up "Title_EN". A missing key gives null from ResourceManager, while an exception gives
        /// the empty string.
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

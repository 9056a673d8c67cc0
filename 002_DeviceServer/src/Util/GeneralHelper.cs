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
        /// Only the ONSET, HoboW and HoboH models count as USB drives. Every other id returns
        /// false.
        /// </summary>
        public static bool isUSBDrive(long device_defination_id)
        {
            if (device_defination_id == (long)CommonEnum.DEVICE_MODEL.ONSET ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.HoboW  ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.HoboH )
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
            if (device_defination_id == (long)CommonEnum.DEVICE_MODEL.NR800RHT ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.NR800TL ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.NR800TMPRH  ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.NR801TMPRH ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.TH138 ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.TH138SC ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.Orion2 ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.Orion3 ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.Freezer ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.DT187 )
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
            if (device_defination_id == (long)CommonEnum.DEVICE_MODEL.SL400 ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.SL400S ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.EL414EW ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.EL414EWY  ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.TL500 ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.NR500TMPRH ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.NR500RH ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.SP105 ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.DT190 ||
                device_defination_id == (long)CommonEnum.DEVICE_MODEL.DL196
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

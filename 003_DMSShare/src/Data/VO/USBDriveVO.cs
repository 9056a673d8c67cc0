/*
 * Holds one USB drive's identifiers and drive letter, each defaulting to "".
 */
using System;

namespace DMSShare.Data.VO
{
    public class USBDriveVO
    {
        public String PNPDeviceID = "";
        public String DeviceModel = "";
        public String DeviceID = "";
        public String DriveLetter = "";
    }
}

// Stand-in for the SetupAPI device list that DeviceServer's CommandController.DetectUSB2COMDevice
// reads through DeviceInfo.GetInstanceIDByKeyName (Windows only). The CP210x cables are the
// "serial" entries of the device file (stubs/devices/devfile.h):
//   serial <cable serial> <port, e.g. /dev/pts/5>
// Each gives the instance id, an unused field, and the friendly name ending in "(<port>)".
using System.Collections;

namespace DeviceServer
{
    public class DeviceInfo
    {
        public static ArrayList GetInstanceIDByKeyName(string keyName)
        {
            ArrayList ret = new ArrayList();
            foreach (string[] f in DeviceFile.Devices("serial"))
                if (f.Length >= 3)
                    ret.Add(new string[] { "USB\\VID_10C4&PID_EA60\\" + f[1], "", keyName + " (" + f[2] + ")" });
            return ret;
        }
    }
}

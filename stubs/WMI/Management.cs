// Stand-in for the WMI queries of System.Management that DeviceServer's CommandController.GetUSBDrive
// makes (Win32_DiskDrive -> Win32_DiskPartition -> Win32_LogicalDisk); WMI does not exist under Mono
// on Linux. The disk drives are the "usbdrive" entries of the device file (stubs/devices/devfile.h):
//   usbdrive <PNPDeviceID> <folder standing for the drive>
// The folder is the logical disk's Name. Declared in namespace DeviceServer, so it takes the place of
// System.Management for the server's files only; DMSShare keeps the framework's System.Management.
using System;
using System.Collections.Generic;

namespace DeviceServer
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();
        private readonly string _related;
        private readonly ManagementObject _child;

        internal ManagementObject(string property, object value, string related, ManagementObject child)
        {
            _properties[property] = value;
            _related = related;
            _child = child;
        }

        public object this[string name] { get { return _properties[name]; } }

        public IEnumerable<ManagementObject> GetRelated(string relatedClass)
        {
            if (_child != null && relatedClass == _related)
                yield return _child;
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string _query;

        public ManagementObjectSearcher(string query)
        {
            _query = query;
        }

        public IEnumerable<ManagementObject> Get()
        {
            if (!_query.EndsWith("Win32_DiskDrive"))
                yield break;
            foreach (string[] f in DeviceFile.Devices("usbdrive"))
            {
                if (f.Length < 3)
                    continue;
                ManagementObject disk = new ManagementObject("Name", f[2], null, null);
                ManagementObject partition = new ManagementObject("Name", f[1], "Win32_LogicalDisk", disk);
                yield return new ManagementObject("PNPDeviceID", f[1], "Win32_DiskPartition", partition);
            }
        }
    }
}

// Stand-in for the HidLibrary package (Windows setupapi/hid.dll), which no registry here serves; used by
// DT185Obj and DT190Obj. Only the members those callers use.
// HID devices come from a device file the tester writes: the path in the environment variable
// HIDLIBRARY_DEVICES, else "hid_devices.txt" in the program folder. Each line is
// "<DeviceID>=<path>", where <path> is a device node or file that takes whole 64-byte reports
// (e.g. a Linux /dev/hidrawN, or one end of a pty a device emulator serves). Write sends the
// report as given; Read returns the next 64-byte report, or an empty Data on timeout.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace HidLibrary
{
    public static class HidDevices
    {
        public static IEnumerable<HidDevice> Enumerate()
        {
            string list = Environment.GetEnvironmentVariable("HIDLIBRARY_DEVICES");
            if (string.IsNullOrEmpty(list))
                list = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hid_devices.txt");
            if (!File.Exists(list)) yield break;
            foreach (string line in File.ReadAllLines(list))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) yield return new HidDevice(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
            }
        }
    }

    public class HidDeviceData
    {
        public byte[] Data { get; private set; }
        public HidDeviceData(byte[] data) { Data = data; }
    }

    public class HidDevice
    {
        private readonly string path;
        private FileStream stream;
        private Task<int> pending;
        private byte[] buffer;

        public string DeviceID { get; private set; }

        public HidDevice(string deviceId, string path)
        {
            DeviceID = deviceId;
            this.path = path;
        }

        public void OpenDevice()
        {
            if (stream == null) stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        }

        public void CloseDevice()
        {
            if (stream != null) stream.Dispose();
            stream = null;
            pending = null;
        }

        public bool Write(byte[] data)
        {
            stream.Write(data, 0, data.Length);
            stream.Flush();
            return true;
        }

        public HidDeviceData Read(int timeout)
        {
            if (pending == null)
            {
                buffer = new byte[64];
                pending = stream.ReadAsync(buffer, 0, buffer.Length);
            }
            if (!pending.Wait(timeout)) return new HidDeviceData(new byte[0]);
            int n = pending.Result;
            pending = null;
            byte[] report = new byte[n];
            Array.Copy(buffer, report, n);
            return new HidDeviceData(report);
        }
    }
}

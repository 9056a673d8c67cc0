// Reader of the device file for the managed stand-in of WMI; the format is described in
// devfile.h beside this file. Path: environment variable DMS_DEVICE_FILE, else devices.txt beside
// the program.
using System;
using System.Collections.Generic;
using System.IO;

namespace DeviceServer
{
    internal static class DeviceFile
    {
        /// <summary>The fields of each device line of the given kind (kind, serial, ...).</summary>
        public static List<string[]> Devices(string kind)
        {
            List<string[]> ret = new List<string[]>();
            string file = Environment.GetEnvironmentVariable("DMS_DEVICE_FILE");
            if (String.IsNullOrEmpty(file))
                file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt");
            if (!File.Exists(file))
                return ret;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length >= 2 && f[0] == kind)
                    ret.Add(f);
            }
            return ret;
        }
    }
}

/*
 * Lists present devices of every setup class through SetupAPI and returns those whose friendly
 * name contains a given text. GetInstanceIDByKeyName opens one device information set and walks it
 * by index. For each device it reads the friendly-name property and, on a match, the instance id.
 * It frees the set before returning.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;

namespace DeviceServer
{
    /// <summary>
    /// P/Invoke wrapper for SetupAPI (setupapi.dll) that lists the present devices of all classes.
    /// </summary>
    public class DeviceInfo
    {
        private const int DIGCF_PRESENT = 0x02;
        private const int DIGCF_ALLCLASSES = 0x04;
        private const int SPDRP_FRIENDLYNAME = 0x0C;
        /// <summary>
        /// Capacity of the instance-id buffer. A longer id makes SetupDiGetDeviceInstanceId fail,
        /// and that device is skipped.
        /// </summary>
        private const int MAX_DEVICE_ID_LEN = 200;

        [StructLayout(LayoutKind.Sequential)]
        private struct SP_DEVINFO_DATA
        {
            public int cbSize;
            public Guid ClassGuid;
            public int DevInst;
            /// <summary>
            /// Reserved is pointer-sized, so Marshal.SizeOf, and with it cbSize, differs between
            /// 32- and 64-bit processes, as SetupAPI expects.
            /// </summary>
            public IntPtr Reserved;
        }

        [DllImport("setupapi.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SetupDiGetClassDevs(IntPtr classGuid, string enumerator, IntPtr hwndParent, int flags);
        [DllImport("setupapi.dll")]
        private static extern bool SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, int memberIndex, ref SP_DEVINFO_DATA deviceInfoData);
        [DllImport("setupapi.dll", CharSet = CharSet.Auto)]
        private static extern bool SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, int property, out int propertyRegDataType, StringBuilder propertyBuffer, int propertyBufferSize, out int requiredSize);
        [DllImport("setupapi.dll", CharSet = CharSet.Auto)]
        private static extern bool SetupDiGetDeviceInstanceId(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, StringBuilder deviceInstanceId, int deviceInstanceIdSize, out int requiredSize);
        [DllImport("setupapi.dll")]
        private static extern bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);

        /// <summary>
        /// The present devices whose friendly name contains keyName, each as { instance id, unused,
        /// friendly name }.
        /// </summary>
        public static ArrayList GetInstanceIDByKeyName(string keyName)
        {
            ArrayList ret = new ArrayList();
            IntPtr deviceInfoSet = SetupDiGetClassDevs(IntPtr.Zero, null, IntPtr.Zero, DIGCF_PRESENT | DIGCF_ALLCLASSES);
            // INVALID_HANDLE_VALUE marks failure. The caller then gets an empty list, the same as
            // when nothing matches.
            if (deviceInfoSet == new IntPtr(-1))
                return ret;
            SP_DEVINFO_DATA deviceInfoData = new SP_DEVINFO_DATA();
            // cbSize must be set before the first enumeration call. The same struct is then
            // refilled for each index.
            deviceInfoData.cbSize = Marshal.SizeOf(deviceInfoData);
            // The loop ends at the first index SetupDiEnumDeviceInfo rejects, which is one past
            // the last device.
            for (int i = 0; SetupDiEnumDeviceInfo(deviceInfoSet, i, ref deviceInfoData); i++)
            {
                StringBuilder friendlyName = new StringBuilder(256);
                StringBuilder instanceId = new StringBuilder(MAX_DEVICE_ID_LEN);
                int regDataType, requiredSize;
                // The checks short-circuit. A device with no friendly name, or one too long for
                // the 256-character buffer, is skipped. Contains is case-sensitive, an empty
                // keyName matches every named device, and a null keyName throws.
                if (SetupDiGetDeviceRegistryProperty(deviceInfoSet, ref deviceInfoData, SPDRP_FRIENDLYNAME, out regDataType, friendlyName, friendlyName.Capacity, out requiredSize)
                    && friendlyName.ToString().Contains(keyName)
                    && SetupDiGetDeviceInstanceId(deviceInfoSet, ref deviceInfoData, instanceId, instanceId.Capacity, out requiredSize))
                {
                    ret.Add(new string[] { instanceId.ToString(), null, friendlyName.ToString() });
                }
            }
            SetupDiDestroyDeviceInfoList(deviceInfoSet);
            return ret;
        }
    }
}

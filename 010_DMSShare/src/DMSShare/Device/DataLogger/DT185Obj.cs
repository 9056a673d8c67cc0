/*
 * Drives a USB HID data logger found by matching each enumerated HID device ID against the
 * hardware id in the given DeviceVO. SetData packs a DT185Type into one 64-byte report and reads a
 * single reply. DownloadData sends a header request, reads the record count, page count, sample
 * interval and start time, then requests the pages one by one. Each page yields 30 readings, each
 * stamped with a time that moves forward by the interval. Both operations open the device before
 * the exchange and close it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using HidLibrary;
using DT185;
using DMSShare.Data.VO;
using DMSShare.Util;

namespace DMSShare.Device.DataLogger
{
    public class DT185Obj
    {
        int device_index;

        public const string Object_Type = "DT185Type";
        private DeviceVO deviceVO = null;
        /// <summary>
        /// Stays null when no enumerated device matches; the first match wins because the loop
        /// breaks.
        /// </summary>
        private HidDevice hidDevice = null;

        public DT185Obj(int _device_index, DeviceVO _deviceVO)
        {
            this.device_index = _device_index;
            this.deviceVO = _deviceVO;

            var hid_devices = HidDevices.Enumerate();
            foreach (var d in hid_devices)
            {
                // Devices reporting an empty ID are skipped before the comparison.
                if (!string.IsNullOrEmpty(d.DeviceID))
                {
                    if (d.DeviceID == deviceVO.Device_hardware_id)
                    {
                        this.hidDevice = d;
                        break;
                    }
                }
            }
        }

        public bool SetData(DT185Type data)
        {
            this.hidDevice.OpenDevice();
            byte[] datapack = new byte[64];
            datapack[00] = 0x3F;
            datapack[01] = 0x13;
            datapack[02] = 0x03;
            // The year goes out as an offset from 2000, so 2024 becomes 24.
            datapack[03] = (byte)(data.Year - 2000);
            datapack[04] = data.Month;
            datapack[05] = data.Day;
            datapack[06] = data.Hour;
            datapack[07] = data.Minute;
            datapack[08] = data.Second;
            datapack[09] = 0x02;
            int sampleinterval = data.SampleInterval;
            // Sent high byte first: an interval of 300 gives 1 and 44.
            datapack[10] = (byte)(sampleinterval / 256);
            datapack[11] = (byte)(sampleinterval % 256);
            datapack[12] = (byte)(data.LED / 256);
            datapack[13] = (byte)(data.LED % 256);
            datapack[14] = data.RecordMode;
            datapack[15] = data.EnableAlarm;
            datapack[16] = data.EnableAlarm;

            byte[] alarm;
            // Alarms are scaled by ten and sent high byte first; -5 becomes -50, whose bytes are
            // 0xFF then 0xCE.
            alarm = SignInt16ToByte(data.High_alarm1 * 10);
            datapack[17] = alarm[1];
            datapack[18] = alarm[0];
            alarm = SignInt16ToByte(data.Low_alarm1 * 10);
            datapack[19] = alarm[1];
            datapack[20] = alarm[0];

            this.hidDevice.Write(datapack);

            // The reply is read but not inspected, and the method returns true whatever it holds.
            ReceiveMessage();

            this.hidDevice.CloseDevice();

            return true;
        }

        public List<Device_readingVO> DownloadData()
        {
            List<Device_readingVO> list = new List<Device_readingVO>();

            GeneralHelper.LogInfo("Open Device for DT185");
            this.hidDevice.OpenDevice();

            WriteCommand(0x04);

            byte[] RecvData = ReceiveMessage();
            if (RecvData.Length < 64)
            {
                return null;
            }

            // The count is a three-byte big-endian value: bytes 0, 1, 44 give 300 records. The
            // start time stores its year as an offset from 2000.
            int totalRecords = RecvData[5] * 256 * 256 + RecvData[6] * 256 + RecvData[7];
            int pages = RecvData[8] * 256 + RecvData[9];
            int TimeInterval = RecvData[22] * 256 + RecvData[23];
            var DTrectime = new DateTime(2000 + RecvData[10], RecvData[11], RecvData[12], RecvData[13], RecvData[14], RecvData[15]);
            System.Threading.Thread.Sleep(100);

            int i = 0;
            for (int j = 1; j <= pages; j++)
            {
                // BitConverter gives low byte first on little-endian hosts, and WriteCommand sends
                // bytes 1 and 0 so the page number goes out high byte first.
                var para = System.BitConverter.GetBytes(j);
                WriteCommand(0x02, para);
                RecvData = ReceiveMessage();
                if (RecvData == null || RecvData.Length < 64)
                    break;

                // Each page holds 30 two-byte values starting at offset 4.
                for (int k = 0; k < 30; k++)
                {
                    var item = new Device_readingVO();
                    item.Record_time = DTrectime;
                    item.Download_time = DateTime.Now;
                    item.Device_id = deviceVO.Device_id;
                    // For example, bytes 0xE8, 0x03 give 1000, which becomes 100.0.
                    item.Col1_reading = Math.Round(ConvertFloat(RecvData[k * 2 + 4], RecvData[k * 2 + 5]), 2);
                    // Readings above 5000 are dropped, but the clock still advances for their
                    // slot, so the next kept reading keeps its own slot's time.
                    if (item.Col1_reading <= 5000)
                    {
                        list.Add(item);
                        i++;

                        // The count i includes only kept readings. With 60 total records, the loop
                        // stops once 30 readings are kept.
                        if (i * 2 >= totalRecords)
                        {
                            break;
                        }
                    }
                    DTrectime = DTrectime.AddSeconds(TimeInterval);

                }
                if (i * 2 >= totalRecords)
                {
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
            this.hidDevice.CloseDevice();

            // A zero count returns an empty list, even if a reading was already collected.
            if (totalRecords == 0)
            {
                return new List<Device_readingVO>();
            }
            else
            {
                return list;
            }
        }

        private byte[] ReceiveMessage()
        {
            // Waits up to 10 ms and returns null when the read carries no data.
            var data = this.hidDevice.Read(10);
            if (data.Data != null)
            {
                return data.Data;
            }
            return null;
        }

        private void WriteCommand(byte command)
        {
            // The report holds a fixed first byte, a length of 1 and the command byte; the rest is
            // zero.
            byte[] datapack = new byte[64];
            datapack[00] = (byte)0x3F;
            datapack[01] = 1;
            datapack[02] = command;
            this.hidDevice.Write(datapack);
        }

        private void WriteCommand(byte command, byte[] param)
        {
            byte[] datapack = new byte[64];
            datapack[00] = (byte)0x3F;
            datapack[01] = 3;
            datapack[02] = 2;
            datapack[03] = param[1];
            datapack[04] = param[0];
            this.hidDevice.Write(datapack);
        }

        public static float ConvertFloat(byte byte1, byte byte2)
        {
            // Reads an unsigned little-endian 16-bit value in tenths, so 0 to 6553.5.
            var result = byte1 + byte2 * 256;

            return ((float)result) / 10;
        }

        public byte[] SignInt16ToByte(int value)
        {
            byte[] num = new byte[2];
            // Two's complement with the low byte at index 0. Bits above 16 are dropped.
            num[0] = (byte)(value & 0xFF);
            num[1] = (byte)((value >> 8) & 0xFF);
            return num;
        }

        public static string GetRectime(int sample_num_total, int sample_interval)
        {
            // For example, 3661 samples at 1 second give "1 HOUR 1 MINUTE 1 SECOND", and 90000
            // give "1 DAY 1 HOUR". Zero units are omitted, an "S" is added to plural units, and a
            // zero total gives an empty string.
            uint total_second = (uint)(sample_num_total * sample_interval);
            string rectime = string.Empty;
            uint day = total_second / (60 * 60 * 24);
            uint hour = (total_second % (60 * 60 * 24)) / (60 * 60);
            uint minute = (total_second % (60 * 60)) / 60;
            uint second = total_second % 60;
            if (day >= 1)
            {
                rectime += string.Format(" {0} DAY", day);
                if (day > 1)
                {
                    rectime += "S";
                }
            }
            if (hour >= 1)
            {
                rectime += string.Format(" {0} HOUR", hour);
                if (hour > 1)
                {
                    rectime += "S";
                }
            }
            if (minute >= 1)
            {
                rectime += string.Format(" {0} MINUTE", minute);
                if (minute > 1)
                {
                    rectime += "S";
                }
            }
            if (second >= 1)
            {
                rectime += string.Format(" {0} SECOND", second);
                if (second > 1)
                {
                    rectime += "S";
                }
            }
            return rectime.Trim();
        }

    }
}

/*
 * Configures and reads a DT190 data logger over USB HID by exchanging 64-byte reports that start
 * with 0x3F. The constructor binds an instance to the enumerated HID device whose DeviceID matches
 * the stored hardware id. SetData and DownloadData each open that device, write a command report,
 * read replies through ReceiveMessage and close it again. SetData packs a DT190Type into one
 * settings report. DownloadData reads a header and then requests numbered blocks of readings.
 * ConvertFloat, SignInt16ToByte and GetRectime handle value encoding and display.
 */
using DMSShare.Data.VO;
using DMSShare.Util;
using DT190;
using HidLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace DMSShare.Device.DataLogger
{
    public class DT190Obj
    {
        public const string Object_Type = "DT190Type";

        int device_index;
        /// <summary>
        /// Stays null when no enumerated device has a matching DeviceID.
        /// </summary>
        HidDevice hidDevice;
        DeviceVO deviceVO;

        public DT190Obj(int _device_index, DeviceVO _deviceVO)
        {
            device_index = _device_index;
            deviceVO = _deviceVO;
            List<HidDevice> HidDeviceList = HidDevices.Enumerate().ToList();
            foreach (var dev in HidDeviceList)
            {
                if (!string.IsNullOrEmpty(dev.DeviceID) && dev.DeviceID == deviceVO.Device_hardware_id)
                {
                    hidDevice = dev;
                    break;
                }
            }
        }

        /// <summary>
        /// Fields are packed into fixed offsets; two-byte values go high byte first. Success means
        /// a reply of more than four bytes whose byte 4 is not 255.
        /// </summary>
        public bool SetData(DT190.DT190Type data)
        {
            hidDevice.OpenDevice();
            byte[] byte_commend = new byte[64];

            byte_commend[0] = 0x3f; //REPORT ID
            byte_commend[1] = 0x15;
            byte_commend[2] = 0x03;
            // The year goes out as an offset from 2000, so 2024 becomes 24.
            byte_commend[3] = (byte)(data.Year - 2000);
            byte_commend[4] = (byte)(data.Month);
            byte_commend[5] = (byte)(data.Day);
            byte_commend[6] = (byte)(data.Hour);
            byte_commend[7] = (byte)(data.Minute);
            byte_commend[8] = (byte)(data.Second);
            byte_commend[9] = (byte)(1);

            int recordInterval = (int)data.SampleInterval;

            // With an interval of 300, byte 10 gets 1 and byte 11 gets 44.
            byte_commend[11] = (byte)(recordInterval % 256);
            byte_commend[10] = (byte)(recordInterval / 256);

            byte_commend[13] = (byte)(data.LED % 256);
            byte_commend[12] = (byte)(data.LED / 256);

            byte_commend[14] = (byte)(data.RecordMode);
            // Kind_of_wood and AlarmType are sent one higher than the stored value, so the default
            // Kind_of_wood of 1 goes out as 2.
            byte_commend[15] = (byte)(data.Kind_of_wood + 1);
            byte_commend[16] = (byte)(data.AlarmType + 1);

            byte_commend[17] = (byte)(data.EnableAlarm);
            byte_commend[18] = (byte)(data.EnableAlarm);

            byte[] byte_tem;
            // Alarm limits go out in tenths: 25 becomes 250, which SignInt16ToByte splits into
            // 0xFA and 0x00, written here as 0x00 then 0xFA.
            byte_tem = SignInt16ToByte(data.High_alarm1 * 10);

            byte_commend[19] = byte_tem[1];
            byte_commend[20] = byte_tem[0];

            byte_tem = SignInt16ToByte(data.Low_alarm1 * 10);

            byte_commend[21] = byte_tem[1];
            byte_commend[22] = byte_tem[0];

            hidDevice.Write(byte_commend);
            byte[] result = ReceiveMessage();

            hidDevice.CloseDevice();

            if (result != null && result.Length > 4 && result[4] != 255)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns null when the header reply is shorter than 64 bytes; otherwise it returns the
        /// readings collected before the sample total is reached or a block read fails.
        /// </summary>
        public List<Device_readingVO> DownloadData()
        {
            List<Device_readingVO> result = new List<Device_readingVO>();
            GeneralHelper.LogInfo("Open Device for DT190");
            hidDevice.OpenDevice();

            WriteCommand(0x04);
            byte[] bytes = ReceiveMessage();

            if (bytes.Length < 64)
            {
                return null;
            }

            //Total SampleNum        
            int sample_num_total = bytes[5] * 256 * 256 + bytes[6] * 256 + bytes[7];
            //Total Record Num
            int record_num_total = bytes[8] * 256 + bytes[9];

            int record_interval = bytes[24] * 256 + bytes[25];
            DateTime record_time = new DateTime(2000 + bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15]);

            System.Threading.Thread.Sleep(100);
            int count = 0;
            for (int i = 1; i <= record_num_total; i++)
            {
                byte[] num = BitConverter.GetBytes(i);
                WriteCommand(0x02, num);
                bytes = ReceiveMessage();
                if (bytes == null || bytes.Length < 64)
                    break;
                // Each block carries ten readings of six bytes starting at offset 4; reading t
                // occupies bytes t*6+4 to t*6+9.
                for (int t = 0; t < 10; t++)
                {
                    Device_readingVO dataVO = new Device_readingVO
                    {
                        Record_time = record_time,
                        Download_time = DateTime.Now,
                        Device_id = deviceVO.Device_id,
                        Col1_reading = Math.Round(ConvertFloat(bytes[t * 6 + 4], bytes[t * 6 + 5]), 2),
                        Col2_reading = Math.Round(ConvertFloat(bytes[t * 6 + 6], bytes[t * 6 + 7]), 2),
                        Col3_reading = Math.Round(Formula.CalTempFahrenheit(ConvertFloat(bytes[t * 6 + 6], bytes[t * 6 + 7])), 2),
                        Col4_reading = Math.Round(ConvertFloat(bytes[t * 6 + 8], bytes[t * 6 + 9]), 2)
                    };
                    result.Add(dataVO);
                    count++;
                    // Each reading counts as six samples, so a total of 60 stops after 10
                    // readings, even partway through a block.
                    if (count * 2 * 3 >= sample_num_total)
                        break;
                    record_time = record_time.AddSeconds(record_interval * 60);
                }

                if (count * 2 * 3 >= sample_num_total)
                    break;

                System.Threading.Thread.Sleep(100);
            }

            hidDevice.CloseDevice();
            return result;
        }

        private byte[] ReceiveMessage()
        {
            // Waits at most 10 ms; a timeout can give null. DownloadData checks for that on blocks
            // but not on the header.
            HidDeviceData inData = hidDevice.Read(10);
            if (inData.Data != null)
            {
                return inData.Data;
            }
            return null;
        }

        private void WriteCommand(byte command)
        {
            byte[] outData = new byte[64];
            outData[0] = 0x3F;
            outData[1] = 1;
            outData[2] = command;
            hidDevice.Write(outData);
        }

        /// <summary>
        /// Always sends opcode 0x02 and writes param[1] before param[0]. With the little-endian
        /// bytes DownloadData passes, block 258 goes out as 0x01, 0x02.
        /// </summary>
        private void WriteCommand(byte command, byte[] param)
        {
            byte[] outData = new byte[64];
            outData[0] = 0x3F;
            outData[1] = 3;
            outData[2] = 0x02;
            outData[3] = param[1];
            outData[4] = param[0];
            hidDevice.Write(outData);
        }

        /// <summary>
        /// Reads a little-endian value in tenths; results above 3000 wrap to negative. Bytes 0xF6
        /// and 0xFF give 6552.6, returned as -1.0.
        /// </summary>
        public static float ConvertFloat(byte byte1, byte byte2)
        {
            var s = (byte1 + byte2 * 256) / 10.0f;
            if (s > 3000)
                return s - 6553.6f;
            else
                return s;
        }

        /// <summary>
        /// True when the bit at position bitNumber, counted from 0 at the least significant end, is
        /// set.
        /// </summary>
        public static bool GetBit(byte b, int bitNumber)
        {
            return ((b & (1 << bitNumber)) == 0) ? false : true;
        }

        /// <summary>
        /// Keeps the low 16 bits: the low byte goes to index 0 and the high byte to index 1.
        /// Negative values come out in two's complement form.
        /// </summary>
        public byte[] SignInt16ToByte(int value)
        {
            byte[] data = new byte[2];
            //低8位
            data[0] = (byte)(value & 0xff);
            //高8位
            data[1] = (byte)((value >> 0x08) & 0xff);
            return data;
        }

        /// <summary>
        /// Builds a duration label from sample count times interval. For example, 90061 seconds
        /// gives "1 DAY 1 HOUR 1 MINUTE 1 SECOND". Units with a value of zero are left out, and a
        /// total of zero gives an empty string.
        /// </summary>
        public static string GetRectime(long sample_num_total, long sample_interval)
        {
            long total_second = sample_num_total * sample_interval;
            string period = String.Empty;
            long d, h, m, s;
            d = (long)(total_second / (24 * 3600));
            h = (long)((total_second % (24 * 3600)) / 3600);
            m = (long)(((total_second % (24 * 3600)) % 3600) / 60);
            s = (long)(((total_second % (24 * 3600)) % 3600) % 60);
            if (d >= 1)
            {
                period += String.Format(" {0} DAY", d);
                if (d > 1)
                    period += "S";
            }
            if (h >= 1)
            {
                period += String.Format(" {0} HOUR", h);
                if (h > 1)
                    period += "S";
            }
            if (m >= 1)
            {
                period += String.Format(" {0} MINUTE", m);
                if (m > 1)
                    period += "S";
            }
            if (s >= 1)
            {
                period += String.Format(" {0} SECOND", s);
                if (s > 1)
                    period += "S";
            }
            return period.Trim();
        }
    }
}

/*
 * Holds a DL160S setup (DL160SData) and converts between it and device data. ToPacketByte packs
 * the setup into a 20-byte block, and DefaultValue supplies a starting setup. GetDevice_readingVOs
 * turns decoded values and a header packet into timestamped readings. GetTempUnitDeviceReading
 * adds dew point to those readings and can convert them to Fahrenheit, and GetRectime turns a
 * count of sample units into text such as "2 DAYS 3 HOURS".
 */
using System;
using System.Timers;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Windows.Forms;

using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;

using log4net;
using Newtonsoft.Json;


namespace DMSShare.Device.DataLogger
{
	/// <summary>
	/// Barical operation on dataloggers
	/// </summary> 
	public class DL160SObj : BaseObj
	{
        #region Basic Macro

        public static byte SetupTimeStartByte = 0x58;
        public static byte SetupTimeResult = 0xEE;
        public static int BLOCKBUF = 512;
        public static byte FT_MSG_SIZE = 0x03;
        public static byte FT_READ_MSG = 0x0F;
        public static byte FT_WRITE_MSG = 0x0E;
        #endregion

		private bool _downloadData = false;
		public bool DownloadData
		{
			get
			{
				return _downloadData;
			}
			set
			{
				_downloadData = value;
			}
		}

        private DL160SType _dl160SData = new DL160SType();
        public DL160SType DL160SData
        {
            get { return _dl160SData; }
            set { _dl160SData = value; }
        }

        /// <summary>
        /// Starts at a fixed early value, so any real reading time compares later.
        /// </summary>
        private DateTime _lastRealTimeReading = new DateTime(1900, 1, 1);
        public DateTime LastRealTimeReading
        {
            set { _lastRealTimeReading = value; }
            get { return _lastRealTimeReading; }
        }
        public DL160SObj()
		{
        }

        /// <summary>
        /// SampPoint 0x1FBC0 is 129984; ToPacketByte packs it as the bytes 0x01, 0xFB, 0xC0.
        /// </summary>
        public static DL160SType DefaultValue()
        {
            return new DL160SType() { SampleRate = 0x01, SPUnit = 0x00, SampPoint = 0x1FBC0, TAlamLow = 30, TAlamHi = 130, LEDcheck = 1, LEDData = 10, AutoData = 1, ModeData = 1, FsData = 1, UnitData = 1, RsData = 0 };
        }

        public void FromPacketByte(byte[] packetData)
        {
        }

        /// <summary>
        /// Byte 0 is LEDData and byte 1 holds the flag bits. Bytes 2–4 are the sample rate and the
        /// high and low alarms. Bytes 5–10 are RecordTime, with the year stored minus 2000, and
        /// bytes 11–13 are SampPoint, high byte first. Bytes 14–19 stay 0. Byte 1 starts at 0, so
        /// each clearing mask leaves it unchanged, and each bit depends only on its own field.
        /// </summary>
        public byte[] ToPacketByte()
        {
            byte[] data = new byte[20];

            if (_dl160SData.ModeData == 0x01)
            {
                data[0x01] = (byte)(data[0x01] | 0x10);
            }
            else
            {
                data[0x01] = (byte)(data[0x01] & 0xEF);
            }

            if (_dl160SData.UnitData == 0x01)
            {
                data[0x01] = (byte)(data[0x01] | 0x08);
            }
            else
            {
                data[0x01] = (byte)(data[0x01] & 0xF7);
            }

            if (_dl160SData.FsData == 0x01)
            {
                data[0x01] = (byte)(data[0x01] | 0x04);
            }
            else
            {
                data[0x01] = (byte)(data[0x01] & 0xFB);
            }

            if (_dl160SData.RsData == 0x01)
            {
                data[0x01] = (byte)(data[0x01] | 0x40);
            }
            else
            {
                data[0x01] = (byte)(data[0x01] & 0xBF);
            }

            // AutoData is inverted: 1 leaves bit 0x80 clear, and any other value sets it.
            if (_dl160SData.AutoData == 0x01)
            {
                data[0x01] = (byte)(data[0x01] & 0x7F);
            }
            else
            {
                data[0x01] = (byte)(data[0x01] | 0x80);
            }

            // The two low bits encode SPUnit: 0 gives 01, 1 gives 10, 2 gives 11, and any other
            // value is treated as 0. With DefaultValue (Mode, Unit and Fs set to 1, Rs 0, Auto 1,
            // SPUnit 0, LEDcheck 1), byte 1 comes out as 0x10|0x08|0x04|0x01 = 0x1D.
            switch (_dl160SData.SPUnit)
            {
                case 0:
                    data[0x01] = (byte)(data[0x01] | 0x01);
                    data[0x01] = (byte)(data[0x01] & 0xFD);
                    break;
                case 1:
                   data[0x01] = (byte)(data[0x01] | 0x02);
                   data[0x01] = (byte)(data[0x01] & 0xFE);
                    break;
                case 2:
                   data[0x01] = (byte)(data[0x01] | 0x03);
                    break;
                default:
                   data[0x01] = (byte)(data[0x01] | 0x01);
                   data[0x01] = (byte)(data[0x01] & 0xFD);
                    break;
            }

            // LEDcheck is inverted too: 0 sets bit 0x20, and any other value leaves it clear.
            if (_dl160SData.LEDcheck == 0)
            {
                data[0x01] = (byte)(data[0x01] | 0x20);
            }
            else
            {
                data[0x01] = (byte)(data[0x01] & 0xDF);
            }

            data[0x00] = (byte)(_dl160SData.LEDData);

            data[0x02] = (byte)_dl160SData.SampleRate;
            data[0x03] = (byte)_dl160SData.TAlamHi;
            data[0x04] = (byte)_dl160SData.TAlamLow;

            data[0x05] = (byte)(_dl160SData.RecordTime.Year - 2000);
            data[0x06] = (byte)(_dl160SData.RecordTime.Month);
            data[0x07] = (byte)(_dl160SData.RecordTime.Day);
            data[0x08] = (byte)(_dl160SData.RecordTime.Hour);
            data[0x09] = (byte)(_dl160SData.RecordTime.Minute);
            data[0x0A] = (byte)(_dl160SData.RecordTime.Second);

            // Only the low 24 bits of SampPoint are sent; each cast keeps just the low 8 bits of
            // its shifted value.
            data[0x0B] = (byte)(_dl160SData.SampPoint >> 16);
            data[0x0C] = (byte)((_dl160SData.SampPoint >> 8) & 0x000000FF);
            data[0x0D] = (byte)(_dl160SData.SampPoint & 0x000000FF);

            return data;
        }

        /// <summary>
        /// Header bytes 2–7 give the start time, with the year stored minus 2000. Byte 0 picks the
        /// interval unit, byte 1 the count, and byte 10 the column that receives the values. An
        /// empty value list returns before the header is read. Out-of-range time bytes make the
        /// DateTime constructor throw.
        /// </summary>
        public List<Device_readingVO> GetDevice_readingVOs(List<double> m_TData, DeviceVO deviceVO, byte[] DataPacket)
        {
            List<Device_readingVO> deviceReadingVOs = new List<Device_readingVO>();

            if (m_TData.Count == 0)
            {
                return deviceReadingVOs;
            }

            int year = DataPacket[2] + 2000;
            int month = DataPacket[3];
            int day = DataPacket[4];
            int hour = DataPacket[5];
            int minute = DataPacket[6];
            int second = DataPacket[7];
            DateTime start_dt = new DateTime(year, month, day, hour, minute, second);

            int interval = 0;

            // 0x20 means hours, 0x30 minutes and 0x60 seconds. For example, 0x30 with a count of 5
            // gives 300 s, so three values are stamped at start, +5 min and +10 min. Any other
            // code leaves the interval at 0, and every reading gets the start time.
            switch (DataPacket[0])
            {
                case 0x20:
                    interval = DataPacket[1] * 3600;
                    break;
                case 0x30:
                    interval = DataPacket[1] * 60;
                    break;
                case 0x60:
                    interval = DataPacket[1];
                    break;
            }

            for (int i = 0; i < m_TData.Count; i++)
            {
                Device_readingVO deviceReadingVO = new Device_readingVO();

                deviceReadingVO.Device_id = deviceVO.Device_id;
                deviceReadingVO.Record_time = start_dt;

                // Only the value 0x01 puts the data in Col1; any other value puts it in Col2. The
                // unused column receives the constant 65537.
                if (DataPacket[10] == 0x01)
                {
                    deviceReadingVO.Col1_reading = m_TData[i];
                    deviceReadingVO.Col2_reading = 65537;
                }
                else
                {
                    deviceReadingVO.Col2_reading = m_TData[i];
                    deviceReadingVO.Col1_reading = 65537;
                }

                deviceReadingVOs.Add(deviceReadingVO);

                start_dt = start_dt.AddSeconds(interval);
            }

            return deviceReadingVOs;
        }

        /// <summary>
        /// Adds the dew point to each reading in place and returns the same list. The dew point is
        /// worked out from the Celsius Col1 with Col2 used as humidity; for "f" Col1 is then
        /// converted from Celsius to Fahrenheit.
        /// </summary>
        public List<Device_readingVO> GetTempUnitDeviceReading(List<Device_readingVO> deviceReadingVOs, string strTempUnit)
        {
            foreach (Device_readingVO deviceReadingVO in deviceReadingVOs)
            {
                if (strTempUnit == "f")
                {
                    // The dew point is computed before Col1 is converted, because the formula
                    // needs Celsius. Col3 stays in Celsius; only an exact lowercase "f" selects
                    // this branch. For example, 25 °C becomes 77 °F.
                    double d1 = 0.66077 + 7.5 * (deviceReadingVO.Col1_reading * 10 / 10) / (237.3 + (deviceReadingVO.Col1_reading * 10 / 10)) + ((Math.Log10(deviceReadingVO.Col2_reading * 10 / 10)) - 2);
                    double d2 = (d1 - 0.66077) * 237.3 / (8.16077 - d1) * 10;
                    deviceReadingVO.Col3_reading = System.Math.Round(d2 / 10, 2);

                    deviceReadingVO.Col1_reading = deviceReadingVO.Col1_reading * 9 / 5 + 32;
                }
                else
                {
                    // The "* 10 / 10" factors cancel. Worked example for T = 25, RH = 50: d1 =
                    // 0.66077 + 0.71483 − 0.30103 = 1.07457, and d2/10 = 0.4138 × 237.3 / 7.0862 ≈
                    // 13.86, which is stored in Col3. RH of 0 makes log10 return −∞, so the result
                    // is NaN.
                    double d1 = 0.66077 + 7.5 * (deviceReadingVO.Col1_reading * 10 / 10) / (237.3 + (deviceReadingVO.Col1_reading * 10 / 10)) + ((Math.Log10(deviceReadingVO.Col2_reading * 10 / 10)) - 2);

                    // Humidity to Dew Point formula
                    double d2 = (d1 - 0.66077) * 237.3 / (8.16077 - d1) * 10;
                    deviceReadingVO.Col3_reading = System.Math.Round(d2 / 10, 2);
                }

            }
            return deviceReadingVOs;
        }

        /// <summary>
        /// pointtime counts seconds for sampleType 0, minutes for 1 and hours for 2; any other type
        /// or a non-positive count gives "". For example, type 0 and 90061 give "1 DAY 1 HOUR 1
        /// MINUTE 1 SECOND", and type 1 and 1500 give "1 DAY 1 HOUR".
        /// </summary>
        public static string GetRectime(int pointtime, int sampleType)
        {
            string recTimeString = string.Empty;

            int day = 0;
            int hour = 0;
            int min = 0;
            int sec = 0;

            switch (sampleType)
            {
                case 0x00:
                    day = pointtime / (24 * 60 * 60);
                    hour = (pointtime % (24 * 60 * 60)) / (60 * 60);
                    min = (pointtime % (60 * 60)) / 60;
                    sec = pointtime % 60;
                    break;
                case 0x01:
                    day = pointtime / (24 * 60);
                    hour = (pointtime % (24 * 60)) / 60;
                    min = pointtime % 60;
                    break;
                case 0x02:
                    day = pointtime / 24;
                    hour = pointtime % 24;
                    break;
            }

            if (day >= 1)
            {
                recTimeString += string.Format(" {0} DAY", day);
                if (day > 1)
                {
                    recTimeString += "S";
                }
            }

            if (hour >= 1)
            {
                recTimeString += string.Format(" {0} HOUR", hour);
                if (hour > 1)
                {
                    recTimeString += "S";
                }
            }

            if (min >= 1)
            {
                recTimeString += string.Format(" {0} MINUTE", min);
                if (min > 1)
                {
                    recTimeString += "S";
                }
            }

            if (sec >= 1)
            {
                recTimeString += string.Format(" {0} SECOND", sec);
                if (sec > 1)
                {
                    recTimeString += "S";
                }
            }

            // Each part starts with a space, so Trim removes the leading one. Parts equal to zero
            // are left out.
            return recTimeString.Trim();
        }
    }
}

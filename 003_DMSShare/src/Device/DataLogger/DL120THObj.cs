/*
 * Encodes and decodes the configuration of a DL120TH logger, and turns its downloaded log bytes
 * into reading records. FromPacketByte reads a 64-byte packet at fixed offsets into a new
 * DL120THType, and ToPacketByte writes the same fields back at those offsets. DefaultValue builds
 * a starting configuration. Static helpers supply the sample point, sample rate and unit choices
 * and format a recording length as text. GetPackType and GetLEDFlashCycle pack and unpack the pack
 * type value. GetDevice_readingVOs expands a log buffer into timestamped readings, and
 * GetTempUnitDeviceReading recomputes column 3 of those readings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DMSShare.Data.VO;
using DMSShare.Util;

namespace DMSShare.Device.DataLogger
{
    public class DL120THObj
    {
        public const String Object_Type = "DL120THType";
        private Boolean _updated;
        /// <summary>
        /// This instance is shared state. FromPacketByte replaces it, while ToPacketByte and
        /// getIntervalDatetime read it; the property setter lets callers swap in a prepared one
        /// such as DefaultValue's result.
        /// </summary>
        private DL120THType _DL120THData = new DL120THType();
        public DL120THType DL120THData
        {
            get { return this._DL120THData; }
            set { this._DL120THData = value; }
        }

        public DL120THObj()
        {

        }

        /// <summary>
        /// packetData must hold at least 64 bytes, because FromPacketByte indexes up to offset 63.
        /// </summary>
        public DL120THObj(Byte[] packetData)
        {
            FromPacketByte(packetData);
        }

        /// <summary>
        /// 取得錄製時間
        /// </summary>
        /// <param name="sample_num_total"></param>
        /// <param name="sample_interval"></param>
        /// <returns></returns>
        public static String GetRectime(int sample_num_total, int sample_interval)
        {
            // The product is taken in long, so large settings such as 32000 samples at 86400 s
            // (2,764,800,000 s) do not overflow int.
            long totalsecond = (long)sample_num_total * sample_interval;
            String recTime = String.Empty;
            // Worked example: 32000 samples at 5 s is 160000 s, which gives 1 day, 20 hours (73600
            // / 3600), 26 minutes (1600 / 60) and 40 seconds, so the result is "1 DAY 20 HOURS 26
            // MINUTES 40 SECONDS".
            long day = totalsecond / 86400;
            long hour = (totalsecond % 86400) / 3600;
            long minute = (totalsecond % 3600) / 60;
            long second = (totalsecond % 60);
            // Zero parts are left out and "S" is added only for counts above 1. A total of 0
            // seconds returns an empty string, and Trim removes the leading space of the first
            // part.
            if (day >= 1)
            {
                recTime += String.Format(" {0} DAY", day);

                if (day > 1)
                {
                    recTime += "S";
                }
            }

            if (hour >= 1)
            {
                recTime += String.Format(" {0} HOUR", hour);

                if (hour > 1)
                {
                    recTime += "S";
                }
            }

            if (minute >= 1)
            {
                recTime += String.Format(" {0} MINUTE", minute);

                if (minute > 1)
                {
                    recTime += "S";
                }
            }

            if (second >= 1)
            {
                recTime += String.Format(" {0} SECOND", second);

                if (second > 1)
                {
                    recTime += "S";
                }
            }

            return recTime.Trim();
        }

        /// <summary>
        /// The value is 128 when flashing (else 0), plus a band offset for the interval (0 for 2 s,
        /// 32 for 5 s, 64 for 10 s and other intervals, 96 for other intervals with a 30 s cycle),
        /// plus the cycle of 10, 20 or 30. Any other cycle returns 0 whatever the flash flag.
        /// Example: 5 s, cycle 20, flashing gives 128 + 32 + 20 = 180.
        /// </summary>
        public static int GetPackType(int sample_interval, int ledFlashCycle, Boolean ledFlash)
        {
            int returnValue = 0;

            switch (sample_interval)
            {
                case 2:          //采样间隔为2S时
                    if (ledFlashCycle == 10) returnValue = (ledFlash == true ? 128 : 0) + 10;            //10秒计时，红灯闪烁
                    else if (ledFlashCycle == 20) returnValue = (ledFlash == true ? 128 : 0) + 20;       //20秒计时，红灯闪烁
                    else if (ledFlashCycle == 30) returnValue = (ledFlash == true ? 128 : 0) + 30;       //30秒计时，红灯闪烁
                    break;
                case 5:                 //采样间隔为5S时
                    if (ledFlashCycle == 10) returnValue = (ledFlash == true ? 128 : 0) + 32 + 10;           //10秒计时，红灯闪烁
                    else if (ledFlashCycle == 20) returnValue = (ledFlash == true ? 128 : 0) + 32 + 20;      //20秒计时，红灯闪烁
                    else if (ledFlashCycle == 30) returnValue = (ledFlash == true ? 128 : 0) + 32 + 30;      //30秒计时，红灯闪烁
                    break;
                case 10:                 //采样间隔为10S时
                    if (ledFlashCycle == 10) returnValue = (ledFlash == true ? 128 : 0) + 64 + 10;           //10秒计时，红灯闪烁
                    else if (ledFlashCycle == 20) returnValue = (ledFlash == true ? 128 : 0) + 64 + 20;      //20秒计时，红灯闪烁
                    else if (ledFlashCycle == 30) returnValue = (ledFlash == true ? 128 : 0) + 64 + 30;      //30秒计时，红灯闪烁
                    break;
                default:
                    if (ledFlashCycle == 10) returnValue = (ledFlash == true ? 128 : 0) + 64 + 10;           //10秒计时，红灯闪烁
                    else if (ledFlashCycle == 20) returnValue = (ledFlash == true ? 128 : 0) + 64 + 20;      //20秒计时，红灯闪烁
                    else if (ledFlashCycle == 30) returnValue = (ledFlash == true ? 128 : 0) + 96 + 30;      //30秒计时，红灯闪烁
                    break;
            }

            return returnValue;

        }

        /// <summary>
        /// Reverses GetPackType for the same interval. ledFlash is set in every case. When the
        /// value is over 128 and the branch accepts it, 128 is removed before the remainder is
        /// matched against that band's three codes. ledFlashCycle is left untouched when nothing
        /// matches. Example: 180 at 5 s gives ledFlash true, a remainder of 52, and a cycle of 20.
        /// </summary>
        public void GetLEDFlashCycle(int sample_interval, int packType, ref int ledFlashCycle, ref Boolean ledFlash)
        {
            int usedPackType = packType;


            switch (sample_interval)
            {
                case 2:          //采样间隔为2S时
                    if (packType > 128)
                    {       //LED红灯闪烁，后面是有0-10秒，0-20秒，0-30秒
                        ledFlash = true;
                        usedPackType = packType - 128;
                    }
                    else ledFlash = false;

                    // For the 2 s band the remainder is the cycle itself.
                    if (usedPackType == 10) ledFlashCycle = 10;
                    else if (usedPackType == 20) ledFlashCycle = 20;
                    else if (usedPackType == 30) ledFlashCycle = 30;
                    break;     //0到10秒间，红灯常亮，红灯没有闪烁
                case 5:                 //采样间隔为5S时
                    if (packType > 128)
                    {         //红灯闪烁
                        ledFlash = true;
                        usedPackType = packType - 128;
                    }
                    else ledFlash = false;

                    if (usedPackType == 42) ledFlashCycle = 10;            //红灯10秒计时，红灯亮
                    else if (usedPackType == 52) ledFlashCycle = 20;       //红灯20秒计时，红灯亮
                    else if (usedPackType == 62) ledFlashCycle = 30;      //红灯30秒计时，红灯亮
                    break;
                case 10:                 //采样间隔为10S时
                    // In the 10 s band, a value counts as flashing only when its remainder after
                    // removing 128 is above 64, that is, a value of at least 194.
                    if (packType > 128 && (packType - 128) > 64)
                    {         //红灯闪烁
                        ledFlash = true;
                        usedPackType = packType - 128;
                    }
                    else ledFlash = false;

                    if (usedPackType == 74) ledFlashCycle = 10;            //红灯10秒计时，红灯亮
                    else if (usedPackType == 84) ledFlashCycle = 20;       //红灯20秒计时，红灯亮
                    else if (usedPackType == 94) ledFlashCycle = 30;      //红灯30秒计时，红灯亮
                    break;
                default:
                    // Both tests reduce to a remainder above 64. The third code, 126, matches 96 +
                    // 30 from GetPackType's default case.
                    if (packType > 128 && ((packType - 128) > 64 || (packType - 128) > 96))
                    {         //红灯闪烁
                        ledFlash = true;
                        usedPackType = packType - 128;
                    }
                    else ledFlash = false;

                    if (usedPackType == 74) ledFlashCycle = 10;            //红灯10秒计时，红灯亮
                    else if (usedPackType == 84) ledFlashCycle = 20;       //红灯20秒计时，红灯亮
                    else if (usedPackType == 126) ledFlashCycle = 30;      //红灯30秒计时，红灯亮
                    break;
            }
        }



        /// <summary>
        /// 取得采样點
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, int> GetSamplePoint()
        {
            // Each display key maps to the same number as an integer; GetSamplePointKeys copies
            // these keys into an ArrayList.
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dic.Add("50", 50);
            dic.Add("100", 100);
            dic.Add("500", 500);
            dic.Add("1000", 1000);
            dic.Add("2000", 2000);
            dic.Add("4000", 4000);
            dic.Add("6000", 6000);
            dic.Add("8000", 8000);
            dic.Add("10000", 10000);
            dic.Add("12000", 12000);
            dic.Add("14000", 14000);
            dic.Add("16000", 16000);
            dic.Add("32000", 32000);

            return dic;
        }

        public static System.Collections.ArrayList GetSamplePointKeys()
        {
            System.Collections.ArrayList returnValue = new System.Collections.ArrayList();
            foreach (String strKey in GetSamplePoint().Keys)
            {
                returnValue.Add(strKey);
            }

            return returnValue;
        }

        /// <summary>
        /// 取得采样間隔
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, int> GetSampleRate()
        {
            // Values are seconds, for example "1hr" gives 3600 and "24hr" gives 86400.
            // DefaultValue's interval of 2 matches "2s".
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dic.Add("2s", 2);
            dic.Add("5s", 5);
            dic.Add("10s", 10);
            dic.Add("30s", 30);
            dic.Add("1m", 60);
            dic.Add("5m", 300);
            dic.Add("10m", 600);
            dic.Add("30m", 1800);
            dic.Add("1hr", 3600);
            dic.Add("2hr", 7200);
            dic.Add("3hr", 10800);
            dic.Add("6hr", 21600);
            dic.Add("12hr", 43200);
            dic.Add("24hr", 86400);

            return dic;
        }

        /// <summary>
        /// 取得single\multi单位
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, int> GetUnit()
        {
            // The keys "c" and "f" are the same strings as StaticEnum.TemperatureUnit.Celsius and
            // Fahrenheit.
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dic.Add("c", 0);
            dic.Add("f", 1);

            return dic;
        }
        public static System.Collections.ArrayList GetUnitKeys()
        {
            System.Collections.ArrayList returnValue = new System.Collections.ArrayList();
            foreach (String strKey in GetUnit().Keys)
            {
                returnValue.Add(strKey);
            }

            return returnValue;
        }

        /// <summary>
        /// A defination of 1 gets 16000 samples and any other value gets 32000. The first alarm
        /// pair is -40 to 70 in Celsius, or -40 to 158 otherwise; these are the same limits, since
        /// 70 °C is 158 °F and -40 is equal on both scales. PackType 10 at the 2 s interval decodes
        /// in GetLEDFlashCycle as a 10 s cycle without flashing.
        /// </summary>
        public static DL120THType DefaultValue(String strAlias, Int64 defination)
        {
            DL120THType DL120THData = new DL120THType();
            DL120THData.ToPCHead = 206;
            DL120THData.ToPCEnd = 206;

            if (defination == 1)
            {
                DL120THData.Sample_num_total = 16000;
            }
            else
            {
                DL120THData.Sample_num_total = 32000;
            }

            DL120THData.Sample_num_current = 0;
            DL120THData.Sample_interval = 2;

            if (GlobalVar.TemperatureUnit == DMSShare.StaticEnum.TemperatureUnit.Celsius)
            {
                DL120THData.Low_alarm1 = -40;
                DL120THData.High_alarm1 = 70;
            }
            else
            {
                DL120THData.Low_alarm1 = -40;
                DL120THData.High_alarm1 = 158;
            }
            DL120THData.Low_alarm2 = 0;
            DL120THData.High_alarm2 = 100;
            DL120THData.Logging_type = '1';
            DL120THData.PackType = Convert.ToChar(10);                 //红灯亮，10秒
            DL120THData.Logging_name = strAlias;
            DL120THData.Notused = '2';
            return DL120THData;


        }

        /// <summary>
        /// Packet layout: 0-3 head, 4-7 total samples, 8-11 current samples, 12-15 interval, 16-19
        /// year, 20-27 first alarm pair as floats, 28-32 month through second as single bytes, 33
        /// logging type, 34 pack type, 35-49 name, 51 Notused, 52-59 second alarm pair as floats,
        /// and 60-63 end. Byte 50 is not read.
        /// </summary>
        public void FromPacketByte(Byte[] packetData)
        {
            _DL120THData = new DL120THType();
            _DL120THData.ToPCHead = ByteConverter.ConvertInt32(packetData[0], packetData[1], packetData[2], packetData[3]);
            _DL120THData.Sample_num_total = ByteConverter.ConvertInt32(packetData[4], packetData[5], packetData[6], packetData[7]);
            _DL120THData.Sample_num_current = ByteConverter.ConvertInt32(packetData[8], packetData[9], packetData[10], packetData[11]);
            _DL120THData.Sample_interval = ByteConverter.ConvertInt32(packetData[12], packetData[13], packetData[14], packetData[15]);
            _DL120THData.Year = ByteConverter.ConvertInt32(packetData[16], packetData[17], packetData[18], packetData[19]);
            _DL120THData.Low_alarm1 = ByteConverter.ConvertFloat(packetData[20], packetData[21], packetData[22], packetData[23]);
            _DL120THData.High_alarm1 = ByteConverter.ConvertFloat(packetData[24], packetData[25], packetData[26], packetData[27]);
            _DL120THData.Month = packetData[28];
            _DL120THData.Day = packetData[29];
            _DL120THData.Hour = packetData[30];
            _DL120THData.Minute = packetData[31];
            _DL120THData.Second = packetData[32];
            _DL120THData.Logging_type = (char)packetData[33];
            _DL120THData.PackType = (char)packetData[34];

            _DL120THData.Logging_name = "";
            for (int i = 35; i < 50; i++)
            {
                // Zero bytes are skipped rather than ending the name, so characters after a zero
                // are still appended.
                if (packetData[i] != 0)
                    _DL120THData.Logging_name += (char)packetData[i];
            }

            _DL120THData.Notused = (char)packetData[51];
            _DL120THData.Low_alarm2 = ByteConverter.ConvertFloat(packetData[52], packetData[53], packetData[54], packetData[55]);
            _DL120THData.High_alarm2 = ByteConverter.ConvertFloat(packetData[56], packetData[57], packetData[58], packetData[59]);

            _DL120THData.ToPCEnd = ByteConverter.ConvertInt32(packetData[60], packetData[61], packetData[62], packetData[63]);
            _updated = true;
        }

        /// <summary>
        /// Writes the same offsets that FromPacketByte reads, into a new 64-byte array.
        /// BitConverter emits bytes in the machine's byte order, and single-byte fields keep only
        /// the first byte of that output. Bytes not written, including 50 and unused name bytes,
        /// stay 0.
        /// </summary>
        public Byte[] ToPacketByte()
        {
            Byte[] byteReturn = new Byte[64];
            Byte[] tempByte = BitConverter.GetBytes(_DL120THData.ToPCHead);
            byteReturn[0] = tempByte[0];
            byteReturn[1] = tempByte[1];
            byteReturn[2] = tempByte[2];
            byteReturn[3] = tempByte[3];
            tempByte = BitConverter.GetBytes(_DL120THData.Sample_num_total);
            byteReturn[4] = tempByte[0];
            byteReturn[5] = tempByte[1];
            byteReturn[6] = tempByte[2];
            byteReturn[7] = tempByte[3];
            tempByte = BitConverter.GetBytes(_DL120THData.Sample_num_current);
            byteReturn[8] = tempByte[0];
            byteReturn[9] = tempByte[1];
            byteReturn[10] = tempByte[2];
            byteReturn[11] = tempByte[3];
            tempByte = BitConverter.GetBytes(_DL120THData.Sample_interval);
            byteReturn[12] = tempByte[0];
            byteReturn[13] = tempByte[1];
            byteReturn[14] = tempByte[2];
            byteReturn[15] = tempByte[3];
            tempByte = BitConverter.GetBytes(_DL120THData.Year);
            byteReturn[16] = tempByte[0];
            byteReturn[17] = tempByte[1];
            byteReturn[18] = tempByte[2];
            byteReturn[19] = tempByte[3];
            tempByte = BitConverter.GetBytes(_DL120THData.Low_alarm1);
            byteReturn[20] = tempByte[0];
            byteReturn[21] = tempByte[1];
            byteReturn[22] = tempByte[2];
            byteReturn[23] = tempByte[3];
            tempByte = BitConverter.GetBytes(_DL120THData.High_alarm1);
            byteReturn[24] = tempByte[0];
            byteReturn[25] = tempByte[1];
            byteReturn[26] = tempByte[2];
            byteReturn[27] = tempByte[3];
            tempByte = BitConverter.GetBytes(_DL120THData.Month);
            byteReturn[28] = tempByte[0];
            tempByte = BitConverter.GetBytes(_DL120THData.Day);
            byteReturn[29] = tempByte[0];
            tempByte = BitConverter.GetBytes(_DL120THData.Hour);
            byteReturn[30] = tempByte[0];
            tempByte = BitConverter.GetBytes(_DL120THData.Minute);
            byteReturn[31] = tempByte[0];
            tempByte = BitConverter.GetBytes(_DL120THData.Second);
            byteReturn[32] = tempByte[0];
            tempByte = BitConverter.GetBytes(_DL120THData.Logging_type);
            byteReturn[33] = tempByte[0];
            tempByte = BitConverter.GetBytes(_DL120THData.PackType);
            byteReturn[34] = tempByte[0];


            // Each character is cast to byte, so only its low 8 bits are kept. FromPacketByte
            // reads the name back only from offsets 35 to 49.
            for (int j = 0; j < _DL120THData.Logging_name.Length; j++)
            {
                byteReturn[35 + j] = (byte)Convert.ToChar(_DL120THData.Logging_name.Substring(j, 1));
            }

            // A digit character in Notused is written as its numeric value; any other character is written as its code.
            tempByte = BitConverter.GetBytes((_DL120THData.Notused >= '0' && _DL120THData.Notused <= '9') ? int.Parse(_DL120THData.Notused.ToString()) : (int)_DL120THData.Notused);
            byteReturn[51] = tempByte[0];
            tempByte = BitConverter.GetBytes(_DL120THData.Low_alarm2);
            byteReturn[52] = tempByte[0];
            byteReturn[53] = tempByte[1];
            byteReturn[54] = tempByte[2];
            byteReturn[55] = tempByte[3];
            tempByte = BitConverter.GetBytes(_DL120THData.High_alarm2);
            byteReturn[56] = tempByte[0];
            byteReturn[57] = tempByte[1];
            byteReturn[58] = tempByte[2];
            byteReturn[59] = tempByte[3];

            // The cast makes GetBytes produce exactly four bytes for offsets 60-63.
            tempByte = BitConverter.GetBytes((Int32)_DL120THData.ToPCEnd);
            byteReturn[60] = tempByte[0];
            byteReturn[61] = tempByte[1];
            byteReturn[62] = tempByte[2];
            byteReturn[63] = tempByte[3];
            return byteReturn;
        }

        /// <summary>
        /// Writes Value into Amount consecutive bytes starting at offset. The caller must keep
        /// offset + Amount within the buffer.
        /// </summary>
        public void MemSet(Byte[] Buffer, byte Value, long Amount, Int32 offset)
        {
            for (int i = 0; i < Amount; i++)
            {
                Buffer[i + offset] = Value;
            }
        }


        /// <summary>
        /// Every two bytes of m_LogBuf become one 16-bit value, divided by 10 for the reading (raw
        /// 235 becomes 23.5). Timestamps start at creationDate and advance by sample_interval
        /// seconds per reading. Device definition 1 reads values in temperature/humidity pairs and
        /// adds Fahrenheit, dew point and dew point in Fahrenheit. Other devices produce one
        /// temperature and its Fahrenheit per value.
        /// </summary>
        public List<Device_readingVO> GetDevice_readingVOs(Byte[] m_LogBuf, DeviceVO deviceVO, int sample_num_current, DateTime creationDate, int sample_interval, Char chaLoggerType)
        {
            List<Device_readingVO> lstDeviceReadingVO = new List<Device_readingVO>();

            Double[] adblCalibrationTemp = new Double[m_LogBuf.Length / 2];
            Double[] adblCalibrationTempData = null;

            DateTime curDataTime = creationDate;

            for (int i = 0; i <= m_LogBuf.Length - 1; i += 2)
            {
                adblCalibrationTemp[i / 2] = ByteConverter.ConvertInt16(m_LogBuf[i], m_LogBuf[i + 1]);
            }

            adblCalibrationTempData = new double[adblCalibrationTemp.Length];
            for (int i = 0; i <= adblCalibrationTemp.Length - 1; i++)
            {
                adblCalibrationTempData[i] = adblCalibrationTemp[i];
            }

            if (deviceVO.Device_defination_id == 1)
            {
                // Stepping by 2 consumes one temperature value and the humidity value after it for
                // each reading.
                for (int i = 0; i < adblCalibrationTempData.Length - 1; i += 2)
                {
                    Device_readingVO deviceReadingVO = new Device_readingVO();
                    deviceReadingVO.Device_id = deviceVO.Device_id;
                    deviceReadingVO.Record_time = curDataTime;

                    deviceReadingVO.Col1_reading = ((double)adblCalibrationTempData[i] / 10.0);        //temperature
                    deviceReadingVO.Col2_reading = Formula.CalTempFahrenheit(deviceReadingVO.Col1_reading); //fahrenheit
                    deviceReadingVO.Col3_reading = ((double)adblCalibrationTempData[i + 1] / 10.0);    //rh
                    deviceReadingVO.Col4_reading = Formula.CalDewPoint(deviceReadingVO.Col1_reading, deviceReadingVO.Col3_reading);
                    deviceReadingVO.Col5_reading = Formula.CalTempFahrenheit(deviceReadingVO.Col4_reading);
                    lstDeviceReadingVO.Add(deviceReadingVO);

                    curDataTime = curDataTime.AddSeconds(sample_interval);

                    // The count is checked after adding, so the loop stops once sample_num_current
                    // readings exist; for example 3 stops after the third. A value of 0 or less
                    // still yields one reading.
                    if (lstDeviceReadingVO.Count > (sample_num_current - 1)) break;
                }
            }
            else
            {
                for (int i = 0; i < adblCalibrationTempData.Length - 1; i++)
                {
                    Device_readingVO deviceReadingVO = new Device_readingVO();
                    deviceReadingVO.Device_id = deviceVO.Device_id;
                    deviceReadingVO.Record_time = curDataTime;

                    deviceReadingVO.Col1_reading = ((double)adblCalibrationTempData[i] / 10.0);        //temperature
                    deviceReadingVO.Col2_reading = Formula.CalTempFahrenheit(deviceReadingVO.Col1_reading); //fahrenheit
                    lstDeviceReadingVO.Add(deviceReadingVO);

                    curDataTime = curDataTime.AddSeconds(sample_interval);

                    if (lstDeviceReadingVO.Count > (sample_num_current - 1)) break;
                }
            }

            return lstDeviceReadingVO;
        }

        /// <summary>
        /// Builds the date from the Year through Second fields and shifts it by ToPCEnd seconds.
        /// Returns the default DateTime when no data is set. Field values outside DateTime's ranges
        /// make the constructor throw.
        /// </summary>
        public DateTime getIntervalDatetime()
        {
            DateTime dateUpdating = new DateTime();

            if (_DL120THData != null)
            {
                dateUpdating = new DateTime(_DL120THData.Year, _DL120THData.Month, _DL120THData.Day, _DL120THData.Hour, _DL120THData.Minute, _DL120THData.Second);
                dateUpdating = dateUpdating.AddSeconds(_DL120THData.ToPCEnd); //时区的秒差
            }

            return dateUpdating;

        }

        /// <summary>
        /// Changes the given readings in place and returns the same list. For Fahrenheit, Col1 is
        /// first overwritten with Col2. Col3 is then recomputed from Col1 and Col2 and rounded to
        /// two decimals. Example in Celsius: Col1 20 and Col2 68 give VA ≈ 1.07626, and so Col3 ≈
        /// 13.92.
        /// </summary>
        public List<Device_readingVO> GetTempUnitDeviceReading(List<Device_readingVO> deviceReadingVOs, String strTempUnit)
        {
            Double VA, Humidity;

            foreach (Device_readingVO deviceReadingVO in deviceReadingVOs)
            {
                if (strTempUnit == StaticEnum.TemperatureUnit.Fahrenheit)
                {
                    deviceReadingVO.Col1_reading = deviceReadingVO.Col2_reading;
                }

                // Each * 10 / 10 pair leaves its value unchanged. Log10 of a Col2 at or below 0
                // yields -Infinity or NaN, which carries into Col3.
                VA = 0.66077 + 7.5 * ((double)(deviceReadingVO.Col1_reading * 10) / 10) / (237.3 + ((double)(deviceReadingVO.Col1_reading * 10) / 10)) + (Math.Log10(((double)(deviceReadingVO.Col2_reading * 10) / 10)) - 2);
                Humidity = ((VA - 0.66077) * 237.3 / (8.16077 - VA)) * 10;
                deviceReadingVO.Col3_reading = Math.Round((double)Humidity / 10, 2);
            }

            return deviceReadingVOs;
        }
    }
}

/*
 * Converts DL180THP logger settings between a DL180THPType object and the device's byte packet,
 * and turns downloaded log buffers into Device_readingVO rows. ToPacketByte lays out the clock,
 * LED, interval and alarm fields in a 64-byte array, storing 16-bit values high byte first.
 * FromPacketByte reads the same positions back and scales the integers to decimal values.
 * DefaultValue builds a starting configuration from the global temperature unit, and the static
 * Get* methods supply the choices offered for sample count, sample rate and unit.
 * GetDevice_readingVOs builds timestamped readings from value triples, and
 * GetTempUnitDeviceReading then rewrites them in place.
 */
using System;
using System.Collections.Generic;
using DMSShare.Data.VO;
using System.Collections;


namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// DL180THPObj 的摘要说明
    /// </summary>
    public class DL180THPObj
    {
        //device type
        public const string Object_Type = "DL180THPType";
        /// <summary>
        /// The settings object both packet methods work on: FromPacketByte overwrites its fields
        /// and ToPacketByte reads them.
        /// </summary>
        private DL180THPType _DL180THPData = new DL180THPType();       

        public static byte[] SetupDeviceResult = { 0x1E, 0x00 };
        public static byte[] ReadDeviceCommand = { 0x68, 0x68, 0x68, 0x68, 0x68, 0x68, 0x68 };

        public static byte SetupTimeStartByte = 0x58;
        public static byte SetupTimeResult = 0xEE;

        public static int BLOCKBUF = 510;
        public static byte FT_MSG_SIZE = 0x03;
        public static byte FT_READ_MSG = 0x0F;
        public static byte FT_WRITE_MSG = 0x0E;

        private bool _updated = false; 

        public DL180THPType DL180THPData
        {
            get {  return _DL180THPData; }
            set {  _DL180THPData = value; }
        }

        public DL180THPObj()
        {
        }

        /// <summary>
        /// Builds a new dictionary on each call, mapping display text to the sample count. Every
        /// value fits the 16 bits that ToPacketByte gives SmaplingPoint.
        /// </summary>
        public static Dictionary<string, int> GetSamplePoint()
        {
            Dictionary<string, int> d = new Dictionary<string, int>();
            d.Add("50", 50);
            d.Add("100", 100);
            d.Add("500", 500);
            d.Add("1000", 1000);
            d.Add("2000", 2000);
            d.Add("4000", 4000);
            d.Add("6000", 6000);
            d.Add("8000", 8000);
            d.Add("10000", 10000);
            d.Add("12000", 12000);
            d.Add("14000", 14000);
            d.Add("16000", 16000);
            return d;
        }
        /// <summary>
        /// Returns the keys of a fresh GetSamplePoint dictionary, such as "50" and "100", in that
        /// dictionary's enumeration order.
        /// </summary>
        public static ArrayList GetSamplePointKeys()
        {
            ArrayList keys = new ArrayList();
            foreach (string key in GetSamplePoint().Keys)
            {
                keys.Add(key);
            }
            return keys;
        }
        /// <summary>
        /// Values are in seconds: "1m" is 60, "1hr" is 3600 and "24hr" is 86400.
        /// </summary>
        public static Dictionary<string, int> GetSampleRate()
        {
            Dictionary<string, int> d = new Dictionary<string, int>();
            d.Add("2s", 2);
            d.Add("5s", 5);
            d.Add("10s", 10);
            d.Add("30s", 30);
            d.Add("1m", 60);
            d.Add("5m", 300);
            d.Add("10m", 600);
            d.Add("30m", 1800);
            d.Add("1hr", 3600);
            d.Add("2hr", 7200);
            d.Add("3hr", 10800);
            d.Add("6hr", 21600);
            d.Add("12hr", 43200);
            d.Add("24hr", 86400);
            return d;
        }
        public static ArrayList GetSampleRateKeys()
        {
            ArrayList keys = new ArrayList();
            foreach (string key in GetSampleRate().Keys)
            {
                keys.Add(key);
            }
            return keys;
        }
        /// <summary>
        /// The codes match TempUnit as DefaultValue and ToPacketByte use it: "c" is 0 and "f" is 1.
        /// </summary>
        public static Dictionary<string, int> GetUnit()
        {
            Dictionary<string, int> d = new Dictionary<string, int>();
            d.Add("c", 0);
            d.Add("f", 1);
            return d;
        }
        public static ArrayList GetUnitKeys()
        {
            ArrayList keys = new ArrayList();
            foreach (string key in GetUnit().Keys)
            {
                keys.Add(key);
            }
            return keys;
        }

        /// <summary>
        /// Builds a new settings object on each call. Any GlobalVar.TemperatureUnit other than "c",
        /// including null, takes the Fahrenheit branch. In that branch the limits -40 and 158 are
        /// converted by ToPacketByte to -4000 and 7000, which is -40 and 70 in Celsius hundredths.
        /// </summary>
        public static DL180THPType DefaultValue()
        {
            DL180THPType dataObj = new DL180THPType();
            dataObj.RecordDate = DateTime.Now;
            dataObj.SmaplingPoint = 10000;

            dataObj.TotalMinute = 1;

            dataObj.AutoData = 1;

            dataObj.AirPressureUnit = 0;

            dataObj.RecordDate = DateTime.Now;

            if (DMSShare.Util.GlobalVar.TemperatureUnit == "c")
            {
                dataObj.TempUnit = 0;
                dataObj.TAlarmLow = -40;
                dataObj.TAlarmHi = 100;
            }
            else
            {
                dataObj.TempUnit = 1;
                dataObj.TAlarmLow = -40;
                dataObj.TAlarmHi = 158;
            }

            dataObj.RHAlamHi = 100;

            dataObj.RHAlamLow = 0;

            // Pressure limits of 700 and 1100 are in the unit for AirPressureUnit 0, which
            // ToPacketByte converts with factor 1.
            dataObj.AirPressureUnit = 0;

            dataObj.PAlarmHi = 1100;

            dataObj.PAlarmLow = 700;

            dataObj.RecAlamLED = 10;
            dataObj.RecAlamLED = 10;
            return dataObj;
        }

        /// <summary>
        /// Expects at least 32 bytes laid out as ToPacketByte writes them. A shorter array throws
        /// IndexOutOfRangeException, and impossible date fields throw from the DateTime
        /// constructor.
        /// </summary>
        public void FromPacketByte(byte[] packetData)
        {
            // The year is two bytes, high byte first. The other date parts are one byte each,
            // running from byte 0 (seconds) up to byte 4 (month).
            int year = ((packetData[5] << 8) & 0xFF00) | (packetData[6] & 0xFF);
            int month = packetData[4];
            int day = packetData[3];
            int hour = packetData[2];
            int minute = packetData[1];
            int seconds = packetData[0];
            _DL180THPData.RecordDate = new DateTime(year, month, day, hour, minute, seconds);

            // Bytes 12–13 are where ToPacketByte writes TotalMinute. The value is multiplied by 60
            // here, so a stored 1 becomes 60.
            _DL180THPData.IsPRate = ((packetData[12] << 8) & 0xFF00) | (packetData[13]) & 0xFF;
            _DL180THPData.IsPRate = _DL180THPData.IsPRate * 60;

            // The short cast restores the sign of two's-complement values: bytes 0xF0 0x60 are
            // 61536 as an int but -4000 as a short, giving -40.00. Temperature limits are stored
            // in hundredths, humidity limits in tenths.
            _DL180THPData.TAlarmHiData = (short)(((packetData[15] << 8) & 0xFF00) | (packetData[16]) & 0xFF) * 0.01;
            _DL180THPData.TAlarmLowData = (short)(((packetData[17] << 8) & 0xFF00) | (packetData[18]) & 0xFF) * 0.01;
            _DL180THPData.RHAlamHiData = (short)(((packetData[19] << 8) & 0xFF00) | (packetData[20]) & 0xFF) * 0.1;
            _DL180THPData.RHAlamLowData = (short)(((packetData[21] << 8) & 0xFF00) | (packetData[22]) & 0xFF) * 0.1;
            // Pressure is stored in tenths, offset from 1013.2, which reverses ToPacketByte. Bytes
            // 0x03 0x64 (868) give 86.8 + 1013.2 = 1100.0, and 0xF3 0xC4 (-3132) give 700.0.
            _DL180THPData.PAlarmHiData = (short)(((packetData[23] << 8) & 0xFF00) | (packetData[24]) & 0xFF) * 0.1 + 1013.2;
            _DL180THPData.PAlarmLowData = (short)(((packetData[25] << 8) & 0xFF00) | (packetData[26]) & 0xFF) * 0.1 + 1013.2;

            _DL180THPData.Altitude = (short)(((packetData[28] << 8) & 0xFF00) | (packetData[29]) & 0xFF);
            // Bytes 30–31 are read unsigned into LowpowerNum, while ToPacketByte writes
            // SmaplingPoint to those positions.
            _DL180THPData.LowpowerNum = ((packetData[30] << 8) & 0xFF00) | (packetData[31]) & 0xFF;
        }

        /// <summary>
        /// Returns a new 64-byte array in which bytes 32 to 63 stay zero. Each multi-byte value is
        /// written high byte first, and only its low 16 bits are kept.
        /// </summary>
        public byte[] ToPacketByte()
        {
            byte[] outputBytes = new byte[64];

            int second = _DL180THPData.RecordDate.Second;
            int minute = _DL180THPData.RecordDate.Minute;
            int hour = _DL180THPData.RecordDate.Hour;
            int day = _DL180THPData.RecordDate.Day;
            int month = _DL180THPData.RecordDate.Month;
            int year = _DL180THPData.RecordDate.Year;

            outputBytes[0] = (byte)second;
            outputBytes[1] = (byte)minute;
            outputBytes[2] = (byte)hour;
            outputBytes[3] = (byte)day;
            outputBytes[4] = (byte)month;
            outputBytes[5] = (byte)((year >> 8) & 0xFF);
            outputBytes[6] = (byte)((year) & 0xFF);

            //空白
            outputBytes[7] = 0xff;
            outputBytes[8] = 0xff;
            outputBytes[9] = 0xff;

            //LED閃爍設定
            outputBytes[10] = (byte)_DL180THPData.RecAlamLED;
            outputBytes[11] = (byte)_DL180THPData.AlamLowLED;
            outputBytes[12] = (byte)((_DL180THPData.TotalMinute >> 8) & 0xFF);
            outputBytes[13] = (byte)((_DL180THPData.TotalMinute) & 0xFF);

            // Any nonzero AutoData is sent as 1.
            if (_DL180THPData.AutoData == 0)
            {
                outputBytes[14] = (byte)0x00;
            }
            else
            {
                outputBytes[14] = (byte)0x01;
            }

            // Celsius limits are sent in hundredths, so 40.5 becomes 4050. The int cast truncates
            // toward zero.
            int tAlarmHiInt = (int)(_DL180THPData.TAlarmHi * 100.0f);
            int tAlarmLowInt = (int)(_DL180THPData.TAlarmLow * 100.0f);
            // Fahrenheit limits are converted to Celsius before scaling, so the device always
            // receives Celsius: (158 - 32) * 5 / 9 * 100 = 7000.
            if (_DL180THPData.TempUnit == 1)
            {
                tAlarmHiInt = (int)((_DL180THPData.TAlarmHi - 32) * 5 / 9 * 100);
                tAlarmLowInt = (int)((_DL180THPData.TAlarmLow - 32) * 5 / 9 * 100);
            }
            int rHAlamHiInt = (int)(_DL180THPData.RHAlamHi * 10.0f);
            int rHAlamLowInt = (int)(_DL180THPData.RHAlamLow * 10.0f);

            // Factor that converts the chosen unit to hPa: 1 kPa = 10 hPa, 1 bar = 1000 hPa, and 1
            // psi is taken as 68.97 hPa. Unknown unit codes use 1.
            float m_AirPressureUnitConverter;
            switch (_DL180THPData.AirPressureUnit)
            {
                case 0: m_AirPressureUnitConverter = (float)1.0; break; //DL180DevClass::AIRPRE_hpa
                case 1: m_AirPressureUnitConverter = (float)1.0 * 10; break; //DL180DevClass::AIRPRE_kpa
                case 2: m_AirPressureUnitConverter = (float)1.0 * 1000; break;//DL180DevClass::AIRPRE_bar
                case 3: m_AirPressureUnitConverter = (float)68.97; break; //DL180DevClass::AIRPRE_psi
                default: m_AirPressureUnitConverter = (float)1.0; break;
            }
            // The limit is sent as tenths of hPa minus 10132, the offset FromPacketByte adds back
            // as 1013.2. For example, 1100 hPa gives 11000 - 10132 = 868, and 700 hPa gives -3132.
            int pAlarmHiInt = (int)(_DL180THPData.PAlarmHi * m_AirPressureUnitConverter * 10.0f - 10132);
            int pAlarmLowInt = (int)(_DL180THPData.PAlarmLow * m_AirPressureUnitConverter * 10.0f - 10132);

            // Casting to byte keeps the low 8 bits, so negative values go out in two's complement:
            // -4000 becomes 0xF0 0x60.
            outputBytes[15] = (byte)(tAlarmHiInt >> 8);
            outputBytes[16] = (byte)(tAlarmHiInt);

            outputBytes[17] = (byte)(tAlarmLowInt >> 8);
            outputBytes[18] = (byte)(tAlarmLowInt);

            outputBytes[19] = (byte)(rHAlamHiInt >> 8);
            outputBytes[20] = (byte)(rHAlamHiInt);

            outputBytes[21] = (byte)(rHAlamLowInt >> 8);
            outputBytes[22] = (byte)(rHAlamLowInt);

            outputBytes[23] = (byte)(pAlarmHiInt >> 8);
            outputBytes[24] = (byte)(pAlarmHiInt);

            outputBytes[25] = (byte)(pAlarmLowInt >> 8);
            // Masking first keeps the value between 0 and 255, so Convert.ToByte cannot overflow,
            // even for a negative limit.
            outputBytes[26] = Convert.ToByte(pAlarmLowInt & 0xFF);

            outputBytes[27] = 0x5a;
            // Altitude and the sample count are sent as 16-bit values. The largest GetSamplePoint
            // value, 16000, fits.
            outputBytes[28] = (byte)(Convert.ToInt32(_DL180THPData.Altitude) >> 8);
            outputBytes[29] = (byte)(Convert.ToInt32(_DL180THPData.Altitude));

            outputBytes[30] = (byte)(Convert.ToInt32(_DL180THPData.SmaplingPoint) >> 8);
            outputBytes[31] = (byte)(Convert.ToInt32(_DL180THPData.SmaplingPoint));

            return outputBytes;
        }

       /// <summary>
       /// m_LogBuf holds triples of (pressure, temperature, humidity). The loop bound Count - 2
       /// stops before a trailing partial triple. The logger records pressure in hPa whatever
       /// airPressureUnit is, so Col4 takes it as it is and Col5 to Col7 are derived from it.
       /// </summary>
       public List<Device_readingVO> GetDevice_readingVOs(System.Collections.Generic.List<double> m_LogBuf, DeviceVO deviceVO, DateTime creationDate, int sample_interval, string airPressureUnit)
       {
           List<Device_readingVO> deviceReadingVOs = new List<Device_readingVO>();
           DateTime dateTime = creationDate;

           // With 7 values, i takes 0 and 3, giving two readings; the seventh value is ignored.
           for (int i = 0; i < m_LogBuf.Count - 2; i += 3)
           {
               Device_readingVO deviceReadingVO = new Device_readingVO();
               deviceReadingVO.Device_id = deviceVO.Device_id;
               deviceReadingVO.Record_time = dateTime;
               deviceReadingVO.Col1_reading = m_LogBuf[i + 1];
               // Col2 always holds the Fahrenheit form of Col1, and GetTempUnitDeviceReading
               // relies on this.
               deviceReadingVO.Col2_reading = DMSShare.Util.Formula.CalTempFahrenheit(deviceReadingVO.Col1_reading);
               deviceReadingVO.Col3_reading = m_LogBuf[i + 2];
               // A triple whose second and third values are both 0 is dropped without advancing
               // the clock, so timestamps stay consecutive across skipped entries.
               if (deviceReadingVO.Col1_reading != 0 || deviceReadingVO.Col3_reading != 0)
               {
                   double airPressure_temp = m_LogBuf[i];
                   deviceReadingVO.Col4_reading = airPressure_temp;
                   deviceReadingVO.Col5_reading = deviceReadingVO.Col4_reading / 10;//kpa
                   deviceReadingVO.Col6_reading = deviceReadingVO.Col4_reading / 1000;//bar
                   deviceReadingVO.Col7_reading = deviceReadingVO.Col4_reading / 68.97;//psi
                   deviceReadingVOs.Add(deviceReadingVO);
                   // Only kept readings advance the time. With creationDate T and an interval of
                   // 60, the readings are stamped T, T+60 s and T+120 s.
                   dateTime = dateTime.AddSeconds((double)sample_interval);
               }
           }
           return deviceReadingVOs;
       }

       /// <summary>
       /// Changes the given objects in place and returns the same list. For "f", Col1 takes the
       /// Fahrenheit value from Col2. Then, for every reading, Col3 is overwritten with a value
       /// computed from Col1 and Col2 and rounded to two decimals. A Col2 of zero or below makes
       /// Math.Log10 return -Infinity or NaN, and that result flows into Col3.
       /// </summary>
       public List<Device_readingVO> GetTempUnitDeviceReading(List<Device_readingVO> deviceReadingVOs, string strTempUnit)
       {

           foreach (Device_readingVO deviceReadingVO in deviceReadingVOs)
           {
               //CalRHDewPoint
               if (strTempUnit == "f")
               {
                   deviceReadingVO.Col1_reading = deviceReadingVO.Col2_reading;
               }

               // Each * 10 / 10 pair leaves the value unchanged. initDewpoint is scaled by 10 here
               // and divided by 10 again when Col3 is set.
               double initTempa = 0.66077 + 7.5 * 1 * (deviceReadingVO.Col1_reading * 10 / 10) / (237.3 + (deviceReadingVO.Col1_reading * 10 / 10));
               double initTempb = (Math.Log10(deviceReadingVO.Col2_reading * 10 / 10) - 2);
               double initTemp = initTempa + initTempb;
               double initDewpoint = (initTemp - 0.66077) * 237.3 / (8.16077 - initTemp) * 10;

               deviceReadingVO.Col3_reading = Math.Round(initDewpoint / 10, 2);
           }
           return deviceReadingVOs;
       }

       /// <summary>
       /// Formats a minute count as days, hours and minutes, adding S for plurals and leaving out
       /// zero parts. For example, 1505 gives "1 DAY 1 HOUR 5 MINUTES" and 120 gives "2 HOURS".
       /// Zero or negative input gives an empty string.
       /// </summary>
       public static string GetRectime(int pointtime)
       {
           string rec = string.Empty;
           int d = pointtime / 1440;
           if (d >= 1)
           {
               rec += string.Format(" {0} DAY", d);
               if (d > 1)
               {
                   rec += "S";
               }
           }

           int h = (pointtime % 1440) / 60;
           if (h >= 1)
           {
               rec += string.Format(" {0} HOUR", h);
               if (h > 1)
               {
                   rec += "S";
               }

           }

           int m = (pointtime % 1440) % 60;
           if (m >= 1)
           {
               rec += string.Format(" {0} MINUTE", m);
               if (m > 1)
               {
                   rec += "S";
               }
           }

           return rec.Trim();
       }
    }
}

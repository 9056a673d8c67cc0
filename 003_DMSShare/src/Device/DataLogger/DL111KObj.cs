/*
 * Wraps one DL111K logger configuration held as a DL111KType, converting it from and to a 19-byte
 * settings packet and turning a downloaded log buffer into timestamped readings. FromPacketByte
 * replaces the held settings, and ToPacketByte writes the same layout back with its first two
 * bytes zeroed. GetDevice_readingVOs takes its start time, sample step, reading count and unit
 * from the DL111KObj passed to it, so that object must already hold a parsed packet. Static
 * helpers provide label tables for sample counts, rates and units, a readable duration, and a
 * packed LED/interval code that GetLEDFlashCycle decodes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DMSShare.Util;
using DMSShare.Data.VO;

namespace DMSShare.Device.DataLogger
{
    public class DL111KObj
    {
        public const string Object_Type = "DL111KType";
        /// <summary>
        /// Starts as an empty DL111KType, so the property is not null before any packet is parsed.
        /// FromPacketByte assigns a new instance rather than filling this one.
        /// </summary>
        private DL111KType _DL111KData = new DL111KType();
        private bool _updated = false;

        public DL111KType DL111KData
        {
            get
            {
                 return _DL111KData;
            }

            set
            {
                _DL111KData = value;
            }
        }

        public DL111KObj() { }

        /// <summary>
        /// Parses packetData at once. The array needs at least 19 bytes, or the
        /// IndexOutOfRangeException from FromPacketByte escapes the constructor.
        /// </summary>
        public DL111KObj(byte[] packetData)
        {
            FromPacketByte(packetData);
        }
        /// <summary>
        /// Multiplies the sample count by the interval in seconds and splits the total into days,
        /// hours, minutes and seconds. Example: 16000 samples at 10 s give 160000 s, which is 1 day
        /// (86400), 20 hours (72000 of the 73600 left), 26 minutes and 40 seconds, so the result
        /// reads 1 DAY 20 HOURS 26 MINUTES 40 SECONDS.
        /// </summary>
        public static string GetRectime(int sample_num_total, int sample_interval)
        {
            int Sampletimetot = sample_num_total * sample_interval;
            string TimeGet = string.Empty;
            
            int tmpDay = Sampletimetot / (60 * 60 * 24);
            int tmpHour = Sampletimetot % (60 * 60 * 24) / (60 * 60);
            int tmpMinute = Sampletimetot % (60 * 60) / (60);
            int tmpSec = Sampletimetot % (60);

            // A unit is appended only when it is nonzero, and gets an S when above 1. Trim removes
            // the leading space of the first part, and a total of 0 returns an empty string.
            if (tmpDay >= 1)
            {
                TimeGet += " " + tmpDay + " DAY" ;
                if (tmpDay > 1)
                {
                    TimeGet += "S";
                }
            }
            if (tmpHour>= 1)
            {
                TimeGet += " " +tmpHour + " HOUR" ;
                if (tmpHour > 1)
                {
                    TimeGet += "S";
                }
            }
            if (tmpMinute >= 1)
            {
                TimeGet += " " +tmpMinute + " MINUTE" ;
                if (tmpMinute > 1)
                {
                    TimeGet += "S";
                }
            }

            if (tmpSec >= 1)
            {
                TimeGet += " " + tmpSec + " SECOND" ;
                if (tmpSec > 1)
                {
                    TimeGet += "S";
                }
            }
            return TimeGet.Trim();
        }
        /// <summary>
        /// Packs interval and LED settings into one code: 0x80 when ledFlash is set, plus an
        /// interval part (none for 2 s, 0x20 for 5 s, 0x40 for 10 s), plus the cycle itself (0x0A,
        /// 0x14 or 0x1E for 10, 20 or 30). A cycle other than 10, 20 or 30 returns 0, which drops
        /// the flash bit too.
        /// </summary>
        public static int GetPackType(int sample_interval, int ledFlashCycle, bool ledFlash)
        {
            int packType = 0;
            switch (sample_interval)
            {
                case 2:
                    if (ledFlashCycle == 10)
                    {
                        packType = (ledFlash ? 0x80 : 0) + (int)0x0A;
                    }
                    else if (ledFlashCycle == 20)
                    {
                        packType = (ledFlash ? 0x80 : 0) + (int)0x14;
                    }
                    else if(ledFlashCycle == 30)
                    {
                        packType = (ledFlash ? 0x80 : 0) + (int)0x1E;
                    }
                    break;

                // Example: interval 5, cycle 20 and flash on give 0x80 + 0x20 + 0x14 = 0xB4 (180).
                case 5:
                   if (ledFlashCycle == 10)
                    {
                        packType = (ledFlash ? 0x80 : 0) + (int)0x20 + (int)0x0A;
                    }
                    else if (ledFlashCycle == 20)
                    {
                        packType = (ledFlash ? 0x80 : 0) + (int)0x20 + (int)0x14;
                    }
                    else if(ledFlashCycle == 30)
                    {
                        packType = (ledFlash ? 0x80 : 0) + 0x20 + (int)0x1E;
                    }
                    break;
                   
                case 10:
                    if (ledFlashCycle == 10)
                    {
                        packType = (ledFlash ? 0x80 : 0) + 0x40 + (int)0x0A;
                    }
                    else if (ledFlashCycle == 20)
                    {
                        packType = (ledFlash ? 0x80 : 0) + 0x40 + (int)0x14;
                    }
                    else if (ledFlashCycle == 30)
                    {
                        packType = (ledFlash ? 0x80 : 0) + 0x40 + (int)0x1E;
                    }
                    break;
                // Any other interval reuses the 0x40 part for cycles 10 and 20 but uses 0x60 for
                // cycle 30. The default branch of GetLEDFlashCycle matches 0x60 + 0x1E to follow
                // this.
                default:
                    if (ledFlashCycle == 10)
                    {
                        packType = (ledFlash ? 0x80 : 0) + 0x40 + (int)0x0A;
                    }
                    else if (ledFlashCycle == 20)
                    {
                        packType = (ledFlash ? 0x80 : 0) + 0x40 + (int)0x14;
                    }
                    else if (ledFlashCycle == 30)
                    {
                        packType = (ledFlash ? 0x80 : 0) + 0x60 + (int)0x1E;
                    }
                    break;
            }
            return packType;
        }
        /// <summary>
        /// Reverses GetPackType for a known interval and writes the results through the ref
        /// arguments. ledFlash is assigned on every path, but ledFlashCycle keeps its incoming
        /// value when the remaining code matches none of the three cycles. Example: interval 5 with
        /// packType 0xB4 sets ledFlash true, leaves 0x34 = 0x20 + 0x14, and gives cycle 20.
        /// </summary>
        public void GetLEDFlashCycle(int sample_interval,int packType,ref int ledFlashCycle,ref bool ledFlash)
        {
            int tmpPackType = packType;
            switch (sample_interval)
            {
                case 2:
                    // The flash bit is stripped only when packType is strictly above 0x80. At or
                    // below that, the full code is compared against the cycle values.
                    if (packType > 0x80)
                    {
                            ledFlash = true;
                            tmpPackType = packType - 0x80;
                    }
                    else
                        ledFlash = false;

                   
                    if (tmpPackType == (int)0x0A)
                    {
                        ledFlashCycle = 10;
                    }
                    else if (tmpPackType == (int)0x14)
                    {
                        ledFlashCycle = 20;
                    }
                    else if(tmpPackType== (int)0x1E)
                    {
                        ledFlashCycle = 30;
                    }
                    break;

                case 5:
                   if (packType > 0x80)
                   {
                       ledFlash = true;
                       tmpPackType = packType - 0x80;
                   }
                   else
                       ledFlash = false;
                   if (tmpPackType == (int)0x20 + 0x0A)
                    {
                        ledFlashCycle = 10;
                    }
                    else if (tmpPackType == 0x20 + (int)0x14)
                    {
                        ledFlashCycle = 20;
                    }
                    else if (tmpPackType == (int)0x20 + 0x1E)
                    {
                        ledFlashCycle = 30;
                    }
                    break;
                   
                case 10:
                    // Here the remainder after removing 0x80 must also exceed 0x40, the 10 s
                    // interval part, before the flag is accepted.
                    if (packType > 0x80 && (packType - 0x80) > 0x40)
                    {
                        ledFlash = true;
                        tmpPackType = packType - 0x80;
                    }
                   else
                       ledFlash = false;
                   if (tmpPackType== (int)0x40 + (int)0x0A)
                    {
                        ledFlashCycle = 10;
                    }
                    else if (tmpPackType == (int)0x40 + (int)0x14)
                    {
                        ledFlashCycle = 20;
                    }
                    else if (tmpPackType == (int)0x40 + (int)0x1E)
                    {
                        ledFlashCycle = 30;
                    }
                    break;
                    
                default:
                    // For other intervals the remainder must exceed 0x40, and cycle 30 is matched
                    // against 0x60 + 0x1E to mirror the default branch of GetPackType.
                    if (packType > 0x80 && (packType - 0x80> 0x60 || (packType - 0x80) > 0x40))
                    {
                        ledFlash = true;
                        tmpPackType = packType - 0x80;
                    }
                    else
                        ledFlash = false;
                    if (tmpPackType == 0x40 + (int)0x0A)
                    {
                        ledFlashCycle = 10;
                    }
                    else if (tmpPackType == 0x40 + (int)0x14)
                    {
                        ledFlashCycle = 20;
                    }
                    else if (tmpPackType ==0x60 + (int)0x1E)
                    {
                        ledFlashCycle = 30;
                    }
                    break;
            }
        }
        /// <summary>
        /// Returns a new label-to-count table on each call, and every key is the text of its own
        /// value. GetSamplePointKeys lists just the labels.
        /// </summary>
        public static Dictionary<string, int> GetSamplePoint()
        {
            Dictionary<string, int> collection = new Dictionary<string, int>();
            collection.Add("50", 50);
            collection.Add("100", 100);
            collection.Add("500", 500);
            collection.Add("1000", 1000);
            collection.Add("2000", 2000);
            collection.Add("4000", 4000);
            collection.Add("6000", 6000);
            collection.Add("8000", 8000);
            collection.Add("10000", 10000);
            collection.Add("12000", 12000);
            collection.Add("14000", 14000);
            collection.Add("16000", 16000);
            return collection;
        }
        /// <summary>
        /// Copies the keys of a fresh GetSamplePoint table into an ArrayList, in the dictionary's
        /// enumeration order.
        /// </summary>
        public static ArrayList GetSamplePointKeys()
        {
            ArrayList Keys = new ArrayList();
            foreach (string key in GetSamplePoint().Keys)
            {
                Keys.Add(key);
            }
            return Keys;
        }

        /// <summary>
        /// Maps labels to sample intervals in seconds, e.g. 1m to 60 and 24hr to 86400. With the
        /// largest GetSamplePoint count, 16000, and 24hr, GetRectime multiplies to 1,382,400,000,
        /// which still fits in an int.
        /// </summary>
        public static Dictionary<string, int> GetSampleRate()
        {
            Dictionary<string, int> collection = new Dictionary<string, int>();
            collection.Add("2s", 2);
            collection.Add("5s", 5);
            collection.Add("10s", 10);
            collection.Add("30s", 30);
            collection.Add("1m", 60);
            collection.Add("5m", 300);
            collection.Add("10m", 600);
            collection.Add("30m", 1800);
            collection.Add("1hr", 3600);
            collection.Add("2hr", 7200);
            collection.Add("3hr", 10800);
            collection.Add("6hr", 21600);
            collection.Add("12hr", 43200);
            collection.Add("24hr", 86400);
            return collection;
        }

        /// <summary>
        /// Unit codes are 0 for c and 1 for f. GetDevice_readingVOs treats AlarmUnit 0 as Celsius
        /// data and any other value as Fahrenheit.
        /// </summary>
        public static Dictionary<string, int> GetUnit()
        {
            Dictionary<string, int> collection = new Dictionary<string, int>();
            collection.Add("c", 0);
            collection.Add("f", 1);
            return collection;
        }

        /// <summary>
        /// Same pattern as GetSamplePointKeys, over a fresh GetUnit table.
        /// </summary>
        public static ArrayList GetUnitKeys()
        {
            ArrayList Keys = new ArrayList();
            foreach (string key in GetUnit().Keys)
            {
                Keys.Add(key);
            }
            return Keys;
            
        }

        /// <summary>
        /// Default DL111K settings
        /// </summary>
        /// <param name="strAlias"></param>
        /// <returns></returns>
        public static DL111KType DefaultValue(string strAlias)
        {
            // Each clock field reads DateTime.Now separately; Month through Second are narrowed to
            // byte and Year to ushort. Alarm limits default to 1370 and -200 and SampleRate to 1,
            // while LED, Auto and Delay follow the inline notes.
            DL111KType DL111KSetting = new DL111KType()
                {
                    TotalNumByte = 0,
                    AlarmUnit = 0,//TempUnit.Celsius,
                    AlarmHigh = 1370,
                    AlarmLow = -200,
                    SampleRate = 1,
                    Year = (ushort)DateTime.Now.Year,
                    Month = (byte)DateTime.Now.Month,
                    Day = (byte)DateTime.Now.Day,
                    Hour = (byte)DateTime.Now.Hour,
                    Minute = (byte)DateTime.Now.Minute,
                    Second = (byte)DateTime.Now.Second,
                    LED = 0, //LED Always Off
                    Auto = 1, //Auto start
                    Delay = 0, //No Delay
                    Logging_name = ""
                };
            return DL111KSetting;
        }

        /// <summary>
        /// 从Read返回的结果转换为DL111KObj对象
        /// DL111K Packet Format:
        ///  2bytes(TotalNumByte)  +  2bytes(AlarmHigh)  +  2bytes(AlarmLow)
        ///   +  2bytes(SampleRate)  +  2bytes(Year)
        ///   +  1byte(Month)  +  1byte(Day)
        ///   +  1byte(Hour)  +  1byte(Minute)  +  1byte(Second)
        ///   +  1byte(LED)  +  1byte(Auto)  +  1byte(Delay)  +  1byte(AlarmUnit)
        /// </summary>
        /// <param name="packetData">byte[]类型</param>
        public void FromPacketByte(byte[] packetData)
        {
            // Because a new DL111KType is created here, references taken earlier from DL111KData
            // keep the old values.
            _DL111KData = new DL111KType();
            // Each two-byte field is assembled from its pair by ByteConverter.ConvertInt16.
            // TotalNumByte, from bytes 0-1, later sets how many readings GetDevice_readingVOs
            // produces (TotalNumByte / 2).
            _DL111KData.TotalNumByte = (ushort)ByteConverter.ConvertInt16(packetData[0], packetData[1]); ;
            _DL111KData.AlarmHigh =  ByteConverter.ConvertInt16(packetData[2], packetData[3]);
            _DL111KData.AlarmLow = ByteConverter.ConvertInt16(packetData[4], packetData[5]);

            _DL111KData.SampleRate = (ushort)ByteConverter.ConvertInt16(packetData[6], packetData[7]);
            _DL111KData.Year =  (ushort)ByteConverter.ConvertInt16(packetData[8], packetData[9]);
            // Bytes 10-18 are copied as single bytes without range checks. An impossible month or
            // hour only fails later, when getIntervalDatetime builds a DateTime.
            _DL111KData.Month = packetData[10];
            _DL111KData.Day = packetData[11];
            _DL111KData.Hour = packetData[12];

            _DL111KData.Minute = packetData[13];
            _DL111KData.Second = packetData[14];
            _DL111KData.LED = packetData[15];
            _DL111KData.Auto = packetData[16];
            _DL111KData.Delay = packetData[17];

            _DL111KData.AlarmUnit = packetData[18];
            // _updated becomes true after a full parse. An exception part-way leaves it unchanged,
            // while _DL111KData already holds the new, partly filled object.
            _updated = true;
        }

        /// <summary>
        /// 转换为发送的byte[]
        /// LogType packet format from the byte[] to be written to DL111K
        /// 2bytes(zero) + 2bytes(AlarmHigh) + 2bytes(AlarmLow) 
        /// + 2bytes(SampleRate)  + 2bytes(Year)
        /// + 1byte(Month)  + 1byte(Day)  
        /// + 1byte(Hour)  + 1byte(Minute)  + 1byte(Second)  
        /// + 1byte(LED) + 1byte(Auto) + 1byte(Delay) + 1byte(AlarmUnit)
        /// </summary>
        /// <returns></returns>
        public byte[] ToPacketByte()
        {
            // Builds the 19-byte packet that FromPacketByte reads, with each field at the same
            // offset.
            byte[] data = new byte[19];

            // Bytes 0-1 are always zero here, whatever TotalNumByte holds.
            Byte[] row = BitConverter.GetBytes((int)0);
            //字节顺序为小端字节顺序
            data[0] = row[0];
            data[1] = row[1];

            // Values are widened to int and split by BitConverter.GetBytes, which uses machine
            // byte order; on a little-endian host row[0] is the low byte. Keeping two bytes turns
            // AlarmLow -200 (0xFFFFFF38) into 0x38, 0xFF.
            row = BitConverter.GetBytes((int)_DL111KData.AlarmHigh);
            data[2] = row[0];
            data[3] = row[1];

            row = BitConverter.GetBytes((int)_DL111KData.AlarmLow);
            data[4] = row[0];
            data[5] = row[1];

            row = BitConverter.GetBytes((int)_DL111KData.SampleRate);
            data[6] = row[0];
            data[7] = row[1];

            // Year is passed without the int cast, and only its first two bytes are used.
            row = BitConverter.GetBytes(_DL111KData.Year);
            data[8] = row[0];
            data[9] = row[1];

            // One-byte fields keep only row[0], the low byte on a little-endian host, so values
            // above 255 lose their upper bits.
            row = BitConverter.GetBytes((int)_DL111KData.Month);
            data[10] = row[0];

            row = BitConverter.GetBytes((int)_DL111KData.Day);
            data[11] = row[0];

            row = BitConverter.GetBytes((int)_DL111KData.Hour);
            data[12] = row[0];

            row = BitConverter.GetBytes((int)_DL111KData.Minute);
            data[13] = row[0];

            row = BitConverter.GetBytes((int)_DL111KData.Second);
            data[14] = row[0];

            row = BitConverter.GetBytes((int)_DL111KData.LED);
            data[15] = row[0];

            row = BitConverter.GetBytes((int)_DL111KData.Auto);
            data[16] = row[0];

            row = BitConverter.GetBytes((int)_DL111KData.Delay);
            data[17] = row[0];

            row = BitConverter.GetBytes((int)_DL111KData.AlarmUnit);
            data[18] = row[0];

            // With Auto 0 the Delay byte is overwritten with zero, so a delay is sent only when
            // auto start is on.
            if(_DL111KData.Auto==0)
                data[17]=0;
            return data;
        }

        /// <summary>
        /// Fills Amount bytes of Buffer with Value, starting at offset. A write past the end of
        /// Buffer throws IndexOutOfRangeException.
        /// </summary>
        public void MemSet(Byte[] Buffer, Byte Value, long Amount, Int32 offset)
        {
            for (int i = 0; i < Amount; i++)
                Buffer[i + offset] = Value;
        }

        /// <summary>
        /// 读取缓存二进制数据转换为DeviceReading集合
        /// </summary>
        /// <param name="m_LogBuf">缓存数据</param>
        /// <param name="deviceVO">设备对本</param>
        /// <param name="dl111KObj">DL111K对象</param>
        /// <returns></returns>
        public List<DMSShare.Data.VO.Device_readingVO> GetDevice_readingVOs
            (byte[] m_LogBuf,DMSShare.Data.VO.DeviceVO deviceVO,DL111KObj dl111KObj)
        {
            // Converts a raw log buffer into one reading per sample for deviceVO. Timing, count
            // and unit all come from dl111KObj rather than from this instance. Col1 ends up in
            // Celsius, and Col2 is Formula.CalTempFahrenheit applied to Col1.
            List<DMSShare.Data.VO.Device_readingVO> device_readingVOs
                = new List<DMSShare.Data.VO.Device_readingVO>();

            double[] tempLog = new Double[m_LogBuf.Length / 2];

            double[] tempLog1 = null;

            // The first reading time is the start time stored in dl111KObj. Invalid stored fields
            // make getIntervalDatetime throw here.
            DateTime _datetime = dl111KObj.getIntervalDatetime();

            //将每两个字节为数字数组的一个为int类型数字
            for (int i = 0; i <= m_LogBuf.Length - 1; i += 2)
            {
                tempLog[i / 2] = ByteConverter.ConvertInt16(m_LogBuf[i], m_LogBuf[i + 1]);
            }

            // tempLog1 is an element-by-element copy of tempLog with the same length.
            tempLog1 = new double[tempLog.Length];
            for (int i = 0; i <= tempLog.Length - 1; i++)
            {
                tempLog1[i] = tempLog[i];
            }
            // The number of readings is TotalNumByte / 2 from dl111KObj, not the buffer size. A
            // larger count throws IndexOutOfRangeException at tempLog1[i], and a smaller one
            // ignores the rest of the buffer.
            for (int i = 0; i < dl111KObj._DL111KData.TotalNumByte / 2; i++)
            {
                var deviceReadingVO = new DMSShare.Data.VO.Device_readingVO();

                deviceReadingVO.Device_id = deviceVO.Device_id;
                deviceReadingVO.Record_time = _datetime;

                    // Celsius data is stored in tenths: a raw 253 gives Col1 25.3.
                    if (dl111KObj._DL111KData.AlarmUnit == 0)
                    {
                        deviceReadingVO.Col1_reading = (double)(tempLog1[i]) / 10;
                        deviceReadingVO.Col2_reading = Formula.CalTempFahrenheit((double)(deviceReadingVO.Col1_reading));
                    }
                    else
                    {
                        // Fahrenheit data is converted to Celsius and cut to one decimal by the
                        // int cast. Raw 773 gives 77.3, then (77.3 - 32) × 5 / 9 × 10 = 251.66,
                        // truncated to 251, so Col1 is 25.1. Col2 is then rounded to one decimal.
                        deviceReadingVO.Col1_reading = (double)(tempLog1[i]) / 10;
                        deviceReadingVO.Col1_reading = (int)((deviceReadingVO.Col1_reading - 32) * 5.0 / 9.0 * 10) / 10.0;
                        deviceReadingVO.Col2_reading = System.Math.Round(Formula.CalTempFahrenheit((double)(deviceReadingVO.Col1_reading)), 1);
                    }

                // Each reading is stamped before the clock moves on by SampleRate seconds, so
                // reading n sits at the start time plus n × SampleRate.
                device_readingVOs.Add(deviceReadingVO);
                //得到下一个时间点
                _datetime = _datetime.AddSeconds(dl111KObj._DL111KData.SampleRate);
            }

            return device_readingVOs;
        }

        /// <summary>
        /// Builds a DateTime from the stored year-to-second fields. A null DL111KData gives the
        /// default DateTime, and impossible field values make the constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public DateTime getIntervalDatetime()
        {
            DateTime till_date = new DateTime();
            if (_DL111KData != null)
            {
                till_date = new DateTime((int)_DL111KData.Year, (int)_DL111KData.Month,
                    (int)_DL111KData.Day, (int)_DL111KData.Hour, (int)_DL111KData.Minute, (int)_DL111KData.Second);
            }
            return till_date;
        }

        /// <summary>
        /// 用于Export Excel 和Text
        /// </summary>
        /// <param name="deviceReadingVOs"></param>
        /// <param name="strTempUnit"></param>
        /// <returns></returns>
        public List<DMSShare.Data.VO.Device_readingVO> GetTempUnitDeviceReading(List<DMSShare.Data.VO.Device_readingVO> deviceReadingVOs, string strTempUnit)
        {
            // Updates the readings in place and returns the same list. For f, Col1 is overwritten
            // by Col2 first. Col3 then gets a dew point by the base-10 Magnus form with constants
            // 7.5 and 237.3, taking Col1 as the temperature and Col2 as a percentage through
            // Log10(Col2) - 2.
            double tempLn, dewPonitDouble;
            foreach (var reading in deviceReadingVOs)
            {
                if (strTempUnit == "f")
                {
                    reading.Col1_reading = reading.Col2_reading;
                }

                // Example: Col1 25 and Col2 50 give tempLn = 0.66077 + 0.71483 - 0.30103 =
                // 1.07457, then (1.07457 - 0.66077) × 237.3 / (8.16077 - 1.07457) ≈ 13.86. A Col2
                // of 0 or below makes Log10 return -Infinity or NaN, which carries into Col3.
                tempLn= 0.66077 + 7.5 * (reading.Col1_reading * 10 / 10) / (237.3 + reading.Col1_reading * 10 / 10) + (Math.Log10(reading.Col2_reading * 10 / 10) - 2);

                dewPonitDouble = (tempLn - 0.66077) * 237.3 / (8.16077 - tempLn) * 10;

                // The × 10 in the line above is undone by / 10 here, before rounding to two
                // decimals.
                reading.Col3_reading = Math.Round(dewPonitDouble / 10, 2);
            }
            return deviceReadingVOs;
        }
    }
}

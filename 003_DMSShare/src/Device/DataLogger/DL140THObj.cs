/*
 * Converts between the DL140TH logger's byte packets and DL140THType settings, and turns a
 * downloaded log buffer into Device_readingVO records. FromPacketByte fills the settings from a
 * received packet, DefaultValue supplies starting settings, and ToPacketByte packs them into a
 * seven-byte packet with a status bitfield. The static Get* tables map display labels to values
 * for sample points, sample rates and temperature unit, and the *Keys methods return only the
 * labels. GetDevice_readingVOs reads 16-bit values as alternating temperature and humidity,
 * GetTempUnitDeviceReading recomputes dew point and can switch column 1 to Fahrenheit, and
 * GetRectime formats a recording duration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Util;


namespace DMSShare.Device.DataLogger
{
    public class DL140THObj
    {
        #region Class Static Variables & constant

        public const String Object_Type = "DL140THType";
        public static byte[] SetupDeviceResult = { 0x1E, 0x00 };
        public static byte[] ReadDeviceCommand = { 0x68, 0x68, 0x68, 0x68, 0x68, 0x68, 0x68 };
        public static byte SetupTimeStartByte = 0x58;
        public static byte SetupTimeResult = 0xEE;

        #endregion

        #region Class Property

        private DL140THType _DL140THData = new DL140THType();
        private bool _updated;

        public DL140THType DL140THData
        {
            get { return _DL140THData; }
            set { _DL140THData = value; }
        }
        #endregion

        /// <summary>
        /// Builds a new dictionary on every call; labels are the keys and the sample counts are the
        /// values.
        /// </summary>
        public static Dictionary<string, int> GetSamplePoint()
        {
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
            return dic;
        }

        /// <summary>
        /// The label list follows the dictionary's enumeration order; the count for a chosen label
        /// is then looked up in GetSamplePoint.
        /// </summary>
        public static ArrayList GetSamplePointKeys()
        {
            ArrayList list = new ArrayList();
            foreach (String key in GetSamplePoint().Keys)
            {
                list.Add(key);
            }
            return list;
        }

        /// <summary>
        /// Values are seconds, for example "1m" gives 60 and "24hr" gives 86400.
        /// </summary>
        public static Dictionary<string, int> GetSampleRate()
        {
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

        public static ArrayList GetSampleRateKeys()
        {
            ArrayList list = new ArrayList();
            foreach (String key in GetSampleRate().Keys)
            {
                list.Add(key);
            }
            return list;
        }

        /// <summary>
        /// The labels "c" and "f" are the same strings compared against GlobalVar.TemperatureUnit
        /// in DefaultValue and against strTempUnit in GetTempUnitDeviceReading.
        /// </summary>
        public static Dictionary<string, int> GetUnit()
        {
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dic.Add("c", 0);
            dic.Add("f", 1);
            return dic;
        }


        public static ArrayList GetUnitKeys()
        {
            ArrayList list = new ArrayList();
            foreach (String key in GetUnit().Keys)
            {
                list.Add(key);
            }
            return list;
        }

        /// <summary>
        /// StatusMaxMin 17 and StatusSampRateUnit 1 are codes that ToPacketByte recognises, so a
        /// packet built from these defaults has status bits 2, 3 and 0 set as well as bit 6 from
        /// StatusCycle.
        /// </summary>
        public static DL140THType DefaultValue()
        {
            DL140THType dl140thType = new DL140THType();
            dl140thType.Led = 0x18;
            dl140thType.SampRate = 0x0A;
            dl140thType.StatusAuto = 0;
            dl140thType.StatusCycle = 1;
            dl140thType.StatusFlash = 0;
            dl140thType.StatusFlash = 0;
            dl140thType.StatusMaxMin = 17;
            dl140thType.StatusSampRateUnit = 1;
            dl140thType.RecordDate = System.DateTime.Now;

            // Any value other than "c", null included, takes the Fahrenheit branch, where TMax 158
            // is 70 converted to Fahrenheit (70 × 9 / 5 + 32).
            if (GlobalVar.TemperatureUnit == "c")
            {
                dl140thType.TMin = 216;
                dl140thType.TMax = 70;
            }
            else
            {
                dl140thType.TMin = 216;
                dl140thType.TMax = 158;
            }

            dl140thType.RhMax = 100;
            dl140thType.RhMin = 0;

            return dl140thType;
        }
        /// <summary>
        /// Reads fixed offsets 1 to 19, so the packet needs at least 20 bytes or an
        /// IndexOutOfRangeException is thrown; bytes 0 and 7 are ignored.
        /// </summary>
        public void FromPacketByte(byte[] packetData)
        {
            _DL140THData.NOH1 = packetData[1];
            _DL140THData.NOH2 = packetData[2];
            _DL140THData.NOL1 = packetData[3];
            _DL140THData.NOL2 = packetData[4];
            _DL140THData.SmapleUnit = packetData[5];
            _DL140THData.SampRate = packetData[6];
            // Each date byte is printed in hex and parsed as decimal, for example 0x24 gives "24",
            // then 24, and the year becomes 2024; a byte with a hex letter such as 0x1A makes
            // Convert.ToInt16 throw a FormatException.
            _DL140THData.RecordDate = new DateTime(Convert.ToInt16(packetData[8].ToString("X")) + 2000, Convert.ToInt16(packetData[9].ToString("X")), Convert.ToInt16(packetData[10].ToString("X")), Convert.ToInt16(packetData[11].ToString("X")), Convert.ToInt16(packetData[12].ToString("X")), Convert.ToInt16(packetData[13].ToString("X")));
            _DL140THData.TMax = packetData[14];
            _DL140THData.TMin = packetData[15];
            _DL140THData.RhMax = packetData[16];
            _DL140THData.RhMin = packetData[17];
            _DL140THData.Unit = packetData[18];
            _DL140THData.PositiveNegative = packetData[19];
           
        }

        /// <summary>
        /// Builds Led, status, SampRate, TMax, TMin, RhMax, RhMin in that order; status bits 7 to 4
        /// come from the Auto, Cycle, Flash and Unit flags being 1.
        /// </summary>
        public byte[] ToPacketByte()
        {
            byte statusByte = 0x00;
            #region set the LSB byte order
            //bit 0 Sample Rate Unit bit 1, bit0 = 1
            //bit 1 Sample Rate Unit bit 0, bit1 = 0
            if (_DL140THData.StatusAuto == 1)
                statusByte = BitConverterUtil.SetBit(statusByte, 7);
            if (_DL140THData.StatusCycle == 1)
                statusByte = BitConverterUtil.SetBit(statusByte, 6);
            if (_DL140THData.StatusFlash == 1)
                statusByte = BitConverterUtil.SetBit(statusByte, 5);
            if (_DL140THData.StatusUnit == 1)
                statusByte = BitConverterUtil.SetBit(statusByte, 4);
            //测试Bit3.Bit2来判定是否需要测最大值最小值,如果是1,则对应有一个位为1
            if (_DL140THData.StatusMaxMin == 1)
                statusByte = BitConverterUtil.SetBit(statusByte, 2);
            else if (_DL140THData.StatusMaxMin == 17)
            {
                // 17 is 0x11, one flag per nibble, so both bits are set; values other than 1 and
                // 17 leave bits 2 and 3 clear.
                statusByte = BitConverterUtil.SetBit(statusByte, 2);
                statusByte = BitConverterUtil.SetBit(statusByte, 3);
            }
            //测试Bit0.Bit1来判定采样间隔,如果需要则bi1,bi0皆为1
            if (_DL140THData.StatusSampRateUnit == 1)
                statusByte = BitConverterUtil.SetBit(statusByte, 0);
            else if (_DL140THData.StatusSampRateUnit == 16)
                statusByte = BitConverterUtil.SetBit(statusByte, 1);
            else if (_DL140THData.StatusSampRateUnit == 17)
            {
                // Same nibble pattern as StatusMaxMin: 1 sets bit 0, 16 (0x10) sets bit 1, 17
                // (0x11) sets both, and any other value sets neither.
                statusByte = BitConverterUtil.SetBit(statusByte, 0);
                statusByte = BitConverterUtil.SetBit(statusByte, 1);
            }
            #endregion
           
            // This layout is shorter than the one FromPacketByte reads and uses different offsets,
            // so the two methods are not inverses of each other.
            return
                new byte[] 
                {
                    _DL140THData.Led,     
                    statusByte,     
                    _DL140THData.SampRate,     
                    _DL140THData.TMax,     
                    _DL140THData.TMin,     
                    _DL140THData.RhMax,     
                    _DL140THData.RhMin    
                
                };
        }

        /// <summary>
        /// sample_interval is converted to seconds by sample_unit: 16 multiplies by 60 and 17 by
        /// 3600, and any other unit is taken as seconds already; for example 5 with unit 16 gives
        /// 300 seconds between records.
        /// </summary>
        public List<Device_readingVO> GetDevice_readingVOs(byte[] m_LogBuf, DeviceVO deviceVO, DateTime creationDate, int sample_interval, byte sample_unit)
        {
            List<Device_readingVO> list = new List<Device_readingVO>();
            // A trailing odd byte in the buffer is ignored by the halving.
            double[] iTmp = new double[m_LogBuf.Length / 2];
            double[] pTmp = null;
            DateTime currentTime_DSN = creationDate;

            if (sample_unit == 16) //min
                sample_interval = sample_interval * 60;
            if (sample_unit == 17) //hr
                sample_interval = sample_interval * 60 * 60;

            //Transfer the Array of byte to Integer.
            //Byte: 2, 真实的Log数据. 每2位byte表示一笔.
            for (int counter = 0; counter <= iTmp.Length - 1; counter++)
            {
                // Value k is built from bytes 2k and 2k+1, and the byte at 2k+1 is passed to
                // ByteConverter.ConvertInt16 first.
                iTmp[counter] = ByteConverter.ConvertInt16((byte)m_LogBuf[(counter) * 2 + 1], (byte)m_LogBuf[(counter) * 2]);
            }

            #region 获取log数据在阵列中的位置和数值
            // pTmp ends up as an element-by-element copy of iTmp with the same values.
            pTmp = new double[iTmp.Length];
            //获取log数据
            for (int counter = 0; counter <= iTmp.Length - 1; counter++)
            {
                pTmp[counter] = iTmp[counter];
            }
            #endregion

            //Log数据是一组两笔,一笔温度、一笔湿度;
            for (int counter = 0; counter < pTmp.Length - 1; counter += 2)
            {
                // The loop stops before a lone final value: with 5 values, pairs (0,1) and (2,3)
                // are used and value 4 is dropped.
                Device_readingVO readingVo = new Device_readingVO();

                readingVo.Device_id = deviceVO.Device_id;
                readingVo.Record_time = currentTime_DSN;//创建时间从DEVICE读出时算起
                // Raw values are tenths, so 253 becomes 25.3 °C and a humidity of 456 becomes
                // 45.6.
                readingVo.Col1_reading = pTmp[counter] / 10; //temperature
                readingVo.Col2_reading = Formula.CalTempFahrenheit(readingVo.Col1_reading);
                readingVo.Col3_reading = pTmp[counter + 1] / 10; //humidity
                readingVo.Col4_reading = Formula.CalDewPoint(readingVo.Col1_reading, readingVo.Col3_reading);//露点 Dew Point
                readingVo.Col5_reading = Formula.CalTempFahrenheit(readingVo.Col4_reading);//露点 华氏温度
                list.Add(readingVo);
                // The time advances after each pair, so record n is stamped creationDate plus n ×
                // interval seconds.
                currentTime_DSN = currentTime_DSN.AddSeconds(sample_interval);
            }
            return list;
        }

        /// <summary>
        /// Changes the given VOs in place and returns the same list.
        /// </summary>
        public List<Device_readingVO> GetTempUnitDeviceReading(List<Device_readingVO> deviceReadingVOs, string strTempUnit)
        {
            double M;
            double T;
            foreach (Device_readingVO vo in deviceReadingVOs)
            {
                // The dew point (Col4) comes from the Celsius temperature (Col1) and the relative
                // humidity (Col3), as GetDevice_readingVOs lays them out.
                M = 0.66077 + 7.5 * (vo.Col1_reading * 10 / 10) / (237.3 + vo.Col1_reading * 10 / 10) + (Math.Log10(vo.Col3_reading * 10 / 10) - 2);
                // The ×10 here and the /10 below cancel out, and unlike Formula.CalDewPoint, T is
                // not rounded before the division; a humidity of 0 makes Log10 return negative
                // infinity and the result NaN.
                T = (M - 0.66077) * 237.3 / (8.16077 - M) * 10;
                vo.Col4_reading = Math.Round(T / 10, 2);

                // This runs after the dew point is computed, so the dew point still uses the
                // Celsius value that is about to be replaced by Col2.
                if (strTempUnit == "f")
                    vo.Col1_reading = vo.Col2_reading;
            }
            return deviceReadingVOs;
        }

        /// <summary>
        /// The total is 16350 × sampleRateTotal in units picked by sampleType (0 seconds, 1
        /// minutes, 2 hours), and h, m, s and ss hold days, hours, minutes and seconds; for example
        /// 2 with type 0 gives 32700 s, which is "9 HOURS 5 MINUTES"; any other sampleType returns
        /// an empty string, and int arithmetic wraps once sampleRateTotal exceeds 131344.
        /// </summary>
        public static string GetRectime(int sampleRateTotal, int sampleType)
        {
            int iTime = 16350 * sampleRateTotal;
            string strTime = string.Empty;
            int h = 0;
            int m = 0;
            int s = 0;
            int ss = 0;


            switch (sampleType)
            {

                case 0:
                    h = iTime / 86400;
                    m = (iTime % 86400) / 3600;
                    s = (iTime % 3600) / 60;
                    ss = (iTime % 60);
                    break;
                // In minutes a day is 1440; seconds stay 0 here.
                case 1:
                    h = iTime / 1440;
                    m = (iTime % 1440) / 60;
                    s = (iTime % 60);
                    break;
                // In hours the value splits only into days and leftover hours.
                case 2:
                    h = iTime / 24;
                    m = (iTime % 24);
                    break;
            }
            // Parts that are zero are left out, and "S" is added only when a part is above 1.
            if (h >= 1)
            {
                strTime += string.Format(" {0} DAY", h);
                if (h > 1)
                    strTime += "S";
            }
            if (m >= 1)
            {
                strTime += string.Format(" {0} HOUR", m);
                if (m > 1)
                    strTime += "S";
            }
            if (s >= 1)
            {
                strTime += string.Format(" {0} MINUTE", s);
                if (s > 1)
                    strTime += "S";
            }

            if (ss >= 1)
            {
                strTime += string.Format(" {0} SECOND", ss);
                if (ss > 1)
                    strTime += "S";
            }

            // Trim removes the leading space; if every part is zero the result is an empty string.
            return strTime.Trim();
        }
    }
}

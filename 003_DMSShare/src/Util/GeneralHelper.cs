/*
 * Static helpers shared by the application: culture-aware number and text conversion, hex colour
 * handling, logging through one class-wide logger, a registration check tied to the processor id,
 * and loading chart data. PrepareCustomChartData opens one SQLite connection and fills arrays
 * parallel to chartList with each entry's readings, device, definition and column wrapper.
 * isRegister calls isVirtual and getCPUID, which both query WMI for the first processor's id.
 * inRealTimeMode deserialises a device's JSON settings into the type chosen by its definition id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Management;
using System.IO;
using System.Data.SQLite;

using log4net;
using Newtonsoft.Json;
using log4net.Config;
using log4net.Appender;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Device.DataLogger;

namespace DMSShare.Util
{
    public class GeneralHelper
    {
        /// <summary>
        /// One log4net logger for the whole class, created when the type is first used; LogInfo and
        /// LogError both write through it.
        /// </summary>
        private static ILog _logger = LoggerManager.Instance().GetLogger(typeof(GeneralHelper));

        /// <summary>
        /// Counts digits after the decimal separator in the text of dec. For 3.125 the separator
        /// sits at index 1, so idx is 2 and the result is 5 - 2 = 3. Text in exponent form, such as
        /// 1E-05, has no separator and returns 0.
        /// </summary>
        public static int NumberDecimalPlaces(double dec)
        {
            string str = Convert.ToString(dec);

            if (!str.Contains(Application.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                return 0;
            }

            int idx = (str.IndexOf(Application.CurrentCulture.NumberFormat.NumberDecimalSeparator) + 1);
            return (str.Length - idx);
        }

        #region Log Functions
        /// <summary>
        /// Log an Info message for the class
        /// </summary>
        /// <param name="message"></param>
        public static void LogInfo(Object message)
        {
            _logger.Info(message);
        }

        /// <summary>
        /// Log an Error message for the class
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public static void LogError(Object message, Exception exception)
        {
            _logger.Error(message, exception);
        }
        #endregion

        #region ToNumber Calculations

        /// <summary>
        /// Change each DL series temperature double to string for DB storage
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToDoubleString(string value)
        {
            // Accepts both 2000.01 and 2000,01: commas become dots, and the text is parsed and
            // printed back in en-US form. Unparsable input comes back unchanged, and so does null,
            // because its Replace call throws and is caught.
            try
            {
                //2000.01 2000,01 强制类型转换
                CultureInfo culture = new CultureInfo("en-US");
                double d = Double.Parse(value.Replace(',', '.'), culture);
                return d.ToString(culture);
            }
            catch { }
            return value;
        }

        public static double ToDoubleNormal(string value, double defaultValue)
        {
            try
            {
                double d = Double.Parse(value);
                return d;
            }
            catch { }

            return defaultValue;
        }

        public static double ToDouble(string value, double defaultValue)
        {
            // Always parses as en-US, where a comma is a group separator, so 1,5 is read as 15,
            // not 1.5. Null or unparsable text returns defaultValue.
            try
            {
                CultureInfo culture = new CultureInfo("en-US");
                double d = Double.Parse(value, culture);
                return d;
            }
            catch { }
            return defaultValue;
        }

        /// <summary>
        /// Shorthand that returns 0 for text that fails to parse.
        /// </summary>
        public static double ToDouble(string value)
        {
            return ToDouble(value, 0);
        }

        /// <summary>
        /// Formats with 20 fixed decimals in the current culture, then strips trailing zeros and a
        /// bare separator. 2.5 becomes 2.50000000000000000000 and then 2.5. 100 becomes 100. and
        /// then 100, because the loop stops at the separator before it reaches integer zeros.
        /// </summary>
        public static string ToString(double value)
        {
            string strValue = string.Format("{0:F20}", value);

            while (true)
            {
                if (!strValue.EndsWith("0"))
                {
                    break;
                }

                strValue = strValue.Remove(strValue.Length - 1);
            }

            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (strValue.EndsWith(sep, StringComparison.Ordinal))
            {
                strValue = strValue.Remove(strValue.Length - sep.Length);
            }

            return strValue;
        }

        /// <summary>
        /// Empty text returns false without parsing. Null passes the check, but Boolean.Parse
        /// throws and the exception is caught, so null and any text Boolean.Parse rejects also
        /// return false.
        /// </summary>
        public static bool ToBoolean(string value)
        {
            try
            {
                if (value != "")
                    return Boolean.Parse(value);
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Reads a fixed layout: characters 0-1 are the day, 3-4 the month and 6-9 the year, and
        /// the characters at 2 and 5 are skipped unchecked. Short text or impossible values throw,
        /// because nothing is caught here.
        /// </summary>
        public static DateTime ToDate(string value)
        {
            int day = Convert.ToInt32(value.Substring(0, 2));
            int month = Convert.ToInt32(value.Substring(3, 2));
            int year = Convert.ToInt32(value.Substring(6, 4));
            return new DateTime(year, month, day);

        }

        #endregion

        #region Business Logic

        //是否实时模式
        public static bool inRealTimeMode(DeviceVO deviceVO)
        {
            // Returns true only for definition ids 5, 6, 8, 9, 10, 11, 13, 17 and 18, and only
            // when Device_setting is present, Device_status is 1 and that type's flag is set. The
            // flag is AutoDownload for 5 and 6, IsDownloadReading for 8-11 and 13, IsDownloading
            // for 17 and IsRealTime for 18; any other id returns false.
            if (deviceVO.Device_defination_id == 5)
            {
                if (deviceVO.Device_setting != null)
                {
                    // Malformed JSON makes DeserializeObject throw, and nothing here catches it.
                    // The JSON text null yields null settings, and the code falls through to the
                    // remaining checks.
                    DL160SType deviceSettings = (DL160SType)JsonConvert.DeserializeObject<DL160SType>(deviceVO.Device_setting);

                    if (deviceSettings != null && deviceVO.Device_status == 1 && deviceSettings.AutoDownload == true)
                    {
                        return true;
                    }
                }
            }
            if (deviceVO.Device_defination_id == 6)
            {
                if (deviceVO.Device_setting != null)
                {
                    SL400Type deviceSettings = (SL400Type)JsonConvert.DeserializeObject<SL400Type>(deviceVO.Device_setting);

                    if (deviceSettings != null && deviceVO.Device_status == 1 && deviceSettings.AutoDownload == true)
                    {
                        return true;
                    }
                }
            }
            if (deviceVO.Device_defination_id == 8 || deviceVO.Device_defination_id == 9)
            {
                if (deviceVO.Device_setting != null)
                {
                    APPAType deviceSettings = (APPAType)JsonConvert.DeserializeObject<APPAType>(deviceVO.Device_setting);

                    if (deviceSettings != null && deviceVO.Device_status == 1 && deviceSettings.IsDownloadReading == true)
                    {
                        return true;
                    }
                }
            }
            if (deviceVO.Device_defination_id == 10 || deviceVO.Device_defination_id == 11)
            {
                if (deviceVO.Device_setting != null)
                {
                    VC880Type deviceSettings = (VC880Type)JsonConvert.DeserializeObject<VC880Type>(deviceVO.Device_setting);

                    if (deviceSettings != null && deviceVO.Device_status == 1 && deviceSettings.IsDownloadReading == true)
                    {
                        return true;
                    }
                }
            }

            if (deviceVO.Device_defination_id == 13)
            {
                if (deviceVO.Device_setting != null)
                {
                    VC890Type deviceSettings = (VC890Type)JsonConvert.DeserializeObject<VC890Type>(deviceVO.Device_setting);

                    if (deviceSettings != null && deviceVO.Device_status == 1 && deviceSettings.IsDownloadReading == true)
                    {
                        return true;
                    }
                }
            }
            if (deviceVO.Device_defination_id == 17)
            {
                if (deviceVO.Device_setting != null)
                {
                    DL8878Type deviceSettings = (DL8878Type)JsonConvert.DeserializeObject<DL8878Type>(deviceVO.Device_setting);

                    if (deviceSettings != null && deviceVO.Device_status == 1 && deviceSettings.IsDownloading == true)
                    {
                        return true;
                    }
                }
            }
            if (deviceVO.Device_defination_id == 18)
            {
                if (deviceVO.Device_setting != null)
                {
                    DL178AType deviceSettings = (DL178AType)JsonConvert.DeserializeObject<DL178AType>(deviceVO.Device_setting);
                    if (deviceSettings != null && deviceVO.Device_status == 1 && deviceSettings.IsRealTime == true)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Parses RRGGBB hex into an opaque colour, so FF8000 gives 255, 128, 0, and pairs beyond
        /// the first three are ignored. A leading #, an odd length, fewer than six digits, non-hex
        /// text or null all throw inside the try and return black.
        /// </summary>
        public static Color toColor(string color)
        {
            try
            {
                int number = color.Length;
                byte[] bytes = new byte[number / 2];
                for (int i = 0; i < number; i += 2)
                {
                    bytes[i / 2] = Convert.ToByte(color.Substring(i, 2), 16);
                }
                return Color.FromArgb((int)bytes[0], (int)bytes[1], (int)bytes[2]);
            }
            catch {}
            return Color.FromArgb(0, 0, 0);
        }

        /// <summary>
        /// Inverse of toColor: writes upper-case RRGGBB without a #, dropping alpha, so 255, 128, 0
        /// gives FF8000.
        /// </summary>
        public static string fromColor(Color color)
        {
            return BitConverter.ToString(new byte[] { color.R, color.G, color.B }).Replace("-", "");
        }

        /// <summary>
        /// Writes the back colour as #RRGGBB into the label and sets the text colour equal to the
        /// background, so the text is drawn in the same colour as what is behind it.
        /// </summary>
        public static void checkColor(Label label)
        {
            byte[] bytes = new byte[3];

            bytes[0] = label.BackColor.R;
            bytes[1] = label.BackColor.G;
            bytes[2] = label.BackColor.B;

            label.Text = "#" + BitConverter.ToString(bytes).Replace("-", "");
            label.ForeColor = label.BackColor;
        }

        /// <summary>
        /// Pairs the #RRGGBB text of c with its channel-wise inverse: 255, 128, 0 maps to 0, 127,
        /// 255. The result is opaque whatever the alpha of c.
        /// </summary>
        public static KeyValuePair<string, Color> GetComplementaryColor(Color c)
        {
            string str_color ="#" + BitConverter.ToString(new byte[] { c.R, c.G, c.B }).Replace("-", "");
            Color complementaryColor = Color.FromArgb(255 - c.R, 255 - c.G, 255 - c.B);
            
            return new KeyValuePair<string, Color>(str_color, complementaryColor);
        }

        /// <summary>
        /// Shorthand for the full overload with byDownloadPeriod, realTime and showMilliseconds all
        /// false.
        /// </summary>
        public static Custom_chart_dataVO PrepareCustomChartData(Chart_detailVO[] chartList,
            DateTime fromTime, DateTime toTime)
        {
            return PrepareCustomChartData(chartList, fromTime, toTime,
                false, false, false);
        }

        /// <summary>
        /// Shorthand for the full overload with only showMilliseconds set to false.
        /// </summary>
        public static Custom_chart_dataVO PrepareCustomChartData(Chart_detailVO[] chartList,
            DateTime fromTime, DateTime toTime, bool byDownloadPeriod,
            bool realTime)
        {
            return PrepareCustomChartData(chartList, fromTime, toTime,
                byDownloadPeriod, realTime, false);
        }

        /// <summary>
        /// Preparation step:Get columnWrapper, deviceVO, def 
        /// Get Device_readingVO by channel
        /// </summary>
        /// <param name="chartList"></param>
        /// <param name="fromTime"></param>
        /// <param name="toTime"></param>
        /// <param name="byDownloadPeriod"></param>
        /// <param name="realTime"></param>
        /// <param name="showMilliseconds">Show ms or not</param>
        /// <returns></returns>
        public static Custom_chart_dataVO PrepareCustomChartData(Chart_detailVO[] chartList,
            DateTime fromTime, DateTime toTime, bool byDownloadPeriod,
            bool realTime, bool showMilliseconds)
        {
            // Builds a chart bundle whose ReadingArray, DeviceArray, DefArray and
            // ColumnWrapperArray match chartList index for index. The period bounds and the
            // real-time flag go onto a new Custom_chartVO. The chartList array reference is stored
            // as is.
            Custom_chart_dataVO custom_chart_dataVO = new Custom_chart_dataVO();
            custom_chart_dataVO.CustomChart = new Custom_chartVO();
            custom_chart_dataVO.CustomChart.Period_from = fromTime;
            custom_chart_dataVO.CustomChart.Period_to = toTime;
            custom_chart_dataVO.CustomChart.Is_realtime = realTime;

            custom_chart_dataVO.ChartDetailArray = chartList;

            custom_chart_dataVO.ReadingArray = new List<Device_readingVO>[chartList.Length];
            custom_chart_dataVO.DeviceArray = new DeviceVO[chartList.Length];
            custom_chart_dataVO.DefArray = new Device_definationVO[chartList.Length];
            custom_chart_dataVO.ColumnWrapperArray = new ColumnWrapper[chartList.Length];


            // One SQLite connection serves all three DAOs. It is disposed at the end of the using
            // block, including on the early returns inside the loop.
            using (SQLiteConnection dbConn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                //预备所需数据
                Device_readingDAO device_readingDAO = new Device_readingDAO(dbConn);
                Device_definationDAO device_definationDAO = new Device_definationDAO(dbConn);
                DeviceDAO deviceDAO = new DeviceDAO(dbConn);

                bool empty = true;
                //装载每一项设备的信息及读数数组集合
                for (int cnt = 0; cnt < chartList.Length; cnt++)
                {
                    //得到每个测量配置通道的device reading
                    custom_chart_dataVO.ReadingArray[cnt] = new List<Device_readingVO>();

                    // Readings are queried only for a positive device id and column, and only when
                    // the detail has no ReadingList of its own. A detail that already has readings
                    // leaves its ReadingArray slot empty.
                    if (chartList[cnt].Device_id > 0 && chartList[cnt].Device_column > 0)
                    {
                        if (chartList[cnt].ReadingList == null || chartList[cnt].ReadingList.Count == 0)
                        {
                            ArrayList device_readingVOs = null;

                            // byDownloadPeriod selects the download-period query. showMilliseconds
                            // passes true to ToSqlString and, for download periods only, also
                            // switches to GetByDownloadPeriodWithMs.
                            if (byDownloadPeriod)
                            {
                                if (!showMilliseconds)
                                {
                                    device_readingVOs = device_readingDAO.GetByDownloadPeriod(chartList[cnt].Device_id,
                                        StringHelper.ToSqlString(fromTime), StringHelper.ToSqlString(toTime));
                                }
                                else
                                {
                                    device_readingVOs = device_readingDAO.GetByDownloadPeriodWithMs(chartList[cnt].Device_id,
                                        StringHelper.ToSqlString(fromTime, true),
                                        StringHelper.ToSqlString(toTime, true)
                                        );
                                }
                            }
                            else
                            {
                                if (!showMilliseconds)
                                {
                                       device_readingVOs = device_readingDAO.GetByPeriod(chartList[cnt].Device_id, 
                                        StringHelper.ToSqlString(fromTime), 
                                        StringHelper.ToSqlString(toTime));                        
                                }
                                else
                                {
                                    device_readingVOs = device_readingDAO.GetByPeriod(chartList[cnt].Device_id, 
                                        StringHelper.ToSqlString(fromTime, true), 
                                        StringHelper.ToSqlString(toTime, true));
                                }
                            }

                            // A null result leaves the slot as an empty list rather than null.
                            if (device_readingVOs != null)
                            {
                                foreach (Device_readingVO r in device_readingVOs)
                                {
                                    custom_chart_dataVO.ReadingArray[cnt].Add(r);
                                }
                            }


                        }
                    }
                    // Counts go only to the console. The device and its definition are still
                    // looked up when a slot is empty or the id was not positive.
                    System.Console.WriteLine("Retrieved:" + chartList[cnt].Device_id
                        + " count=" + custom_chart_dataVO.ReadingArray[cnt].Count);
                    if (custom_chart_dataVO.ReadingArray[cnt].Count > 0)
                    {
                        empty = false;
                    }
                    else
                    {
                        System.Console.WriteLine("device empty:" + chartList[cnt].Device_id);
                    }

                    //Get DeviceVO
                    custom_chart_dataVO.DeviceArray[cnt] = deviceDAO.Get(chartList[cnt].Device_id);
                    // A missing device or definition returns at once. The current slot keeps its
                    // readings, but its other entries and every later slot of all four arrays stay
                    // null.
                    if (custom_chart_dataVO.DeviceArray[cnt] == null)
                    {
                        return custom_chart_dataVO;
                    }
                    //Get DefVO
                    custom_chart_dataVO.DefArray[cnt] = device_definationDAO.Get(custom_chart_dataVO.DeviceArray[cnt].Device_defination_id);
                    if (custom_chart_dataVO.DefArray[cnt] == null)
                    {
                        return custom_chart_dataVO;
                    }

                    // The column wrapper is built from the definition id alone.
                    ColumnWrapper colWrapper = new ColumnWrapper(custom_chart_dataVO.DeviceArray[cnt].Device_defination_id);

                    custom_chart_dataVO.ColumnWrapperArray[cnt] = colWrapper;
                }

                // empty only feeds this console message, and the bundle is returned either way.
                if (empty)
                {
                    System.Console.WriteLine("BOTH EMPTY");
                }
            }//USING
            
            return custom_chart_dataVO;
        }

        #endregion

        /// <summary>
        /// 判断是否是一个虚拟系统
        /// </summary>
        /// <returns></returns>
        public static bool isVirtual()
        {
            // Reports true when the WMI win32_processor query throws and false when it completes,
            // even with no instances. Reading processorID of the first instance is one step that
            // can fail: a null value makes ToString throw, which counts as virtual.
            string strCPUID = "";

            try
            {
                //步骤1:得到CPU的ID作为32位字符串
                ManagementClass cimobject1 = new ManagementClass("win32_processor");
                ManagementObjectCollection moc1 = cimobject1.GetInstances();
                foreach (ManagementObject mo1 in moc1)
                {
                    if (strCPUID == "")
                    {
                        strCPUID = mo1.Properties["processorID"].Value.ToString();
                        break;
                    }
                }

                return false;
            }
            catch
            {
                string strMacAddress = "Virtual_" + DateTime.Now.ToString("yyyyMMddHHmmss"); 
                
                return true;
            }
        }

        /// <summary>
        /// Base64 of the processor id
        /// </summary>
        /// <returns></returns>
        public static string getCPUID()
        {
            // Returns the first processor's processorID as UTF-16 bytes encoded in Base64.
            string strCPUID = "";

            try
            {
                //步骤1:得到CPU的ID作为32位字符串
                ManagementClass cimobject1 = new ManagementClass("win32_processor");
                ManagementObjectCollection moc1 = cimobject1.GetInstances();
                foreach (ManagementObject mo1 in moc1)
                {
                    if (strCPUID == "")
                    {
                        strCPUID = mo1.Properties["processorID"].Value.ToString();
                        break;
                    }
                }

                return Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(strCPUID));
            }
            catch
            {
                // The fallback embeds the current time to the second, so calls made in different
                // seconds return different values.
                string strMacAddress = "Virtual_" + DateTime.Now.ToString("yyyyMMddHHmmss"); 
                return Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(strMacAddress));
            }
        }

        /// <summary>
        /// Parses an integer with the current culture. Null, non-numeric or out-of-range text
        /// returns 0.
        /// </summary>
        public static int ToInt(string value)
        {
            try
            {
                int d = Int32.Parse(value);
                return d;
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// 验证注册码
        /// </summary>
        /// <returns></returns>
        public static bool isRegister()
        {
            // Checks in order: false if the config file is missing; true if isVirtual reports a
            // virtual system; otherwise true when the file's first line equals getCPUID() or a
            // fixed literal. Any exception, such as a read failure, returns false.
            try
            {
                #region "注册模块"
                //步骤2:打开注册文件-dms.config
                string strRegFile = Directory.GetParent(Application.StartupPath) + "\\dms.config";
                if (!File.Exists(strRegFile))
                {
                    return false;
                }
                TextReader file = new StreamReader(strRegFile);

                //步骤3:关闭注册文件-dms.config
                string strCPUID = file.ReadLine();
                // Only the first line is kept. An empty file gives null, which matches neither
                // value.
                file.Close();
                #endregion

                #region "检测是否使用虚拟机"
                // This check runs before the comparison, so when isVirtual is true the stored line
                // is never examined.
                if (isVirtual())
                {
                    return true;
                }
                #endregion

                if ((strCPUID == getCPUID()) || (strCPUID == "REGISTRATION_MASTER_KEY"))
                {
                    return true;
                }
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Formats with the current culture and then turns any comma into a dot, so a value printed
        /// as 1,5 becomes 1.5.
        /// </summary>
        public static string decimalWrapper(double value)
        {
            return decimalWrapper(value.ToString());
        }

        public static string decimalWrapper(string value)
        {
            return value.Replace(',', '.');
        }

        /// <summary>
        /// Tests bit pos, counted from the least significant bit. For 0x05, pos 0 and 2 are set and
        /// pos 1 is not; pos 8 to 31 always gives false for a byte.
        /// </summary>
        public static bool isBitSet(byte b, int pos)
        {
            if ((b & (1 << pos)) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Renders value as at least six integer digits in ASCII, rounded to a whole number, and
        /// left-pads with '0' (0x30) to exactly seven bytes: 12.6 gives 000013, then 0000013. When
        /// the text is longer than seven characters, as with 10,000,000 or -1,000,000, it returns
        /// false and leaves result untouched.
        /// </summary>
        public static bool doubleTo7BytesArray(double value, ref byte[] result, double range)
        {
            byte[] buffer;
            buffer = Encoding.ASCII.GetBytes(String.Format("{0:000000}", value));
            if (buffer.Length > 7)
            {
                return false;
            }

            result = new byte[7];
            int diff = 7 - buffer.Length;
            for (int i = 0; i < diff; i++)
            {
                result[i] = 0x30;
            }

            for (int i = diff; i < 7; i++)
            {
                result[i] = buffer[i - diff];
            }

            return true;
        }

        /// <summary>
        /// Returns a random GUID in the default hyphenated 36-character form.
        /// </summary>
        public static string NewGUID()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// for: get logging name from device
        /// </summary>
        /// <param name="reading"></param>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string GetValue(byte[] reading, int start, int length)
        {
            // Copies length bytes starting at start and decodes them as ASCII. Bytes above 0x7F
            // become '?', zero bytes stay as '\0' characters in the string, and a range past the
            // end throws.
            byte[] buffer = new byte[length];
            int i = 0;
            for (i = 0; i < length; i++)
            {
                buffer[i] = reading[i + start];
            }

            string value = System.Text.Encoding.ASCII.GetString(buffer);

            return value;
        }

        /// <summary>
        /// Cuts the value down to the given number of decimal places
        /// </summary>
        /// <param name="value"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        public static decimal TruncateDecimal(decimal value, int precision)
        {
            // Scales by 10^precision, truncates toward zero through the int cast, then scales
            // back: 3.14159 at precision 2 gives 314.159, then 314, then 3.14, and -3.149 gives
            // -3.14. A scaled value outside the int range throws OverflowException.
            decimal decimalplaces = (decimal)Math.Pow(10, precision);
            int myint = (int)Math.Truncate(decimalplaces * value);

            return ((decimal)myint) / decimalplaces;
        }

    }
}

/*
 * Handles commands and live readings for an APPA meter reached through an APPAObj.
 * processDeviceCommand routes a command by its Command_type to a handler that asks the device for
 * its record size, its logger memory or its stored readings. The two download handlers write the
 * bytes as "# "-separated text lines ending in "End" to the file path held in Command, then mark
 * the command done or failed. The static GetRealTimeData takes the meter's current reading, scales
 * resistance and capacitance units, and stores it as one column of a reading row. When alert
 * emails are set up for the device, it also records alert-level changes through AlertHelper and
 * emails them, while GetDisplayData stores the raw reading as JSON.
 */
using System;
using DMSShare.Data.VO;
using log4net;
using DMSShare.Data.DAO;
using DeviceServer.Util;
using DMSShare.Device.DataLogger;
using Newtonsoft.Json;
using System.Collections;
using System.IO;
using System.Data.SQLite;
namespace DeviceServer.Controller
{
    public class APPA503CommandController : CommandController
    {
        private static ILog _logger = LoggerManager.Instance().GetLogger(typeof(APPA503CommandController));

        public APPA503CommandController()
            : base()
        {
        }

        public override void processDeviceCommand(SQLiteConnection conn, CommandVO command, BaseObj baseObj)
        {
            // Stop, inherited from CommandController, is cleared before each command. The three
            // checks are independent ifs, so a command whose type matches none of them gets
            // neither UpdateCommand nor FailCommand.
            Stop = false;
            if (command.Command_type == "READINGSIZE")
                processDeviceGetReadingSize(conn, command, baseObj);

            if (command.Command_type == "GETLOGGER")
                processDeviceGetLoggerCommand(conn, command, baseObj);

            if (command.Command_type == "GETSTORE")
                processDeviceGetStoreCommand(conn, command, baseObj);
        }

        private void processDeviceGetReadingSize(SQLiteConnection conn, CommandVO command, BaseObj baseObj)
        {
            // baseObj must be an APPAObj, since the cast throws InvalidCastException for any other
            // type.
            APPAObj appaObj = (APPAObj)baseObj;
            int recordSize = appaObj.GetLoggerRecordSize();

            // The record size goes back to the caller as text in Return_val, and the command row
            // is updated after a three-second pause.
            command.Return_val = recordSize.ToString();
            System.Threading.Thread.Sleep(3000);
            UpdateCommand(command, conn);
        }

        private void processDeviceGetLoggerCommand(SQLiteConnection conn, CommandVO command, BaseObj baseObj)
        {
            APPAObj appaObj = (APPAObj)baseObj;
            string period;
            // DownloadLogger returns the logger memory as a flat list and the logging period
            // through period, and a null list fails the command. As read below, the list holds
            // 5-byte reading records, an "End" element, then 4-byte session records that may also
            // be closed by an "End" element.
            ArrayList datagram = appaObj.DownloadLogger(out period);
            //  datagram[] content: 3 bytes(in integer) value[0~23], 2 bytes(in integer) time[0~9]
            if (datagram != null)
            {

                int i = 0;
                // The file named by the command's Command text is created or overwritten, and each
                // record becomes one line with fields joined by "# ".
                TextWriter writer = new StreamWriter((String)command.Command);
                // The loop needs more than five elements past i, so a trailing partial record is
                // not read. After each record, i points at the next element, which is tested for
                // the "End" marker before the next pass.
                while ((i + 5) < datagram.Count)
                {
                    int[] value ={
                                     (byte)datagram[i+0],
                                     (byte)datagram[i+1],
                                     (byte)datagram[i+2]
                                 };
                    int[] time ={
                                    (byte)datagram[i+3],
                                    (byte)datagram[i+4]
                                };
                    APPAReading temp = new APPAReading();
                    // APPAReading.GetValue builds the numeric reading from the three value bytes
                    // and the two time bytes. The time bytes are also written out raw, followed by
                    // the period from DownloadLogger.
                    double final = temp.GetValue(value, time);
                    writer.WriteLine(final.ToString() + "# " + (byte)datagram[i + 3] + "# " + (byte)datagram[i + 4] + "# " + period + "");
                    i = i + 5;
                    if (datagram[i].ToString() == "End")
                        break;
                }
                // The "End" line divides the reading lines from the session lines, and i++ steps
                // past the "End" element found by the break so the second loop starts on the first
                // session byte.
                writer.WriteLine("End");
                i++;

                while (i < datagram.Count - 1)
                {
                    // datagram:  2 bytes : second 
                    //            1/2 byte : integer  
                    //            1 /2 byte : decimal
                    //            1 byte : decimal 
                    int second = (byte)datagram[i + 0] * 256 + (byte)datagram[i + 1];

                    // Worked example for the 4-byte session record 0x01 0x2C 0x35 0x10: second =
                    // 1*256 + 44 = 300. freq is the high nibble of the third byte, 3, which
                    // GetPeriod turns into text. interval joins the low nibble 5 with the fourth
                    // byte, 5*256 + 16 = 1296.
                    byte freq = (byte)datagram[i + 2];
                    freq = (byte)(freq >> 4);

                    byte integerHalf = (byte)datagram[i + 2];
                    byte decimalByte = (byte)datagram[i + 3];
                    integerHalf = (byte)(integerHalf & 0xf);

                    int interval = integerHalf * 256 + decimalByte;
                    // Session line format: seconds# period text# interval.
                    writer.WriteLine(second + "# " + APPAReading.GetPeriod(freq) + "# " + interval + "");
                    // Records are 4 bytes here. The loop stops when i reaches the last element or
                    // when the element after a record is "End".
                    i = i + 4;
                    if (datagram[i].ToString() == "End")
                        break;
                }
                // The file is closed, which flushes it, before the command is marked done.
                writer.Close();
                UpdateCommand(command, conn);
            }
            else FailCommand(command, conn);
        }

        private void processDeviceGetStoreCommand(SQLiteConnection conn, CommandVO command, BaseObj baseObj)
        {
            APPAObj appaObj = (APPAObj)baseObj;
            // DownloadStore yields only 5-byte reading records, with no period and no second
            // section, and the loop below looks for no "End" element.
            ArrayList datagram = appaObj.DownloadStore();

            if (datagram != null)
            {
                //  datagram[] content: 3 bytes(in integer) value[0~23], 2 bytes(in integer) time[0~9]
                int i = 0;
                TextWriter writer = new StreamWriter((String)command.Command);

                // Steps five elements at a time while at least two elements remain at i, and each
                // line is value# time byte 0# time byte 1.
                while (i < datagram.Count - 1)
                {
                    int[] value ={
                                     (byte)datagram[i+0],
                                     (byte)datagram[i+1],
                                     (byte)datagram[i+2]
                                 };
                    int[] time ={
                                     (byte)datagram[i+3],
                                     (byte)datagram[i+4]
                                 };
                    APPAReading temp = new APPAReading();
                    double final = temp.GetValue(value, time);

                    writer.WriteLine(final.ToString() + "# " + (byte)datagram[i + 3] + "# " + (byte)datagram[i + 4] + "");
                    i = i + 5;
                }
                // The store file also ends in an "End" line, though it has one section only.
                writer.WriteLine("End");
                writer.Close();
                UpdateCommand(command, conn);
            }
            else FailCommand(command, conn);
        }

        public static void GetDisplayData(SQLiteConnection conn, APPAObj appaObj)
        {
            Device_display_readingDAO _device_display_readingDAO = new Device_display_readingDAO(conn);
            // Each call adds a new display row stamped with local time, and the whole APPAReading
            // is stored as JSON through Newtonsoft.Json rather than split into columns.
            _device_display_readingDAO.Create(new Device_display_readingVO() { Device_id = appaObj.Device_id, Record_time = DateTime.Now, Data = JsonConvert.SerializeObject(appaObj.APPAReading) });
        }

        public static bool GetRealTimeData(SQLiteConnection conn, APPAObj appaObj, int interval)
        {
            // Comparing both times formatted to the second allows at most one stored reading per
            // wall-clock second. A second call within the same second returns false without
            // touching LastRealTimeReading.
            if (appaObj.LastRealTimeReading.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
                return false;

            #region To ignore recorded reading if interval value is 1 after SetCommand is used.
            Boolean ignoreReading = false;
            if (interval == 1 && appaObj.LastRealTimeReading.Year != 1900)  //if interval == 1 and this is not logger first data
            {
                if ((DateTime.Now - appaObj.LastRealTimeReading).TotalSeconds > 2)  //if not reading from same time.
                {
                    ignoreReading = true; //ignore this reading
                }
            }
            #endregion

            // LastRealTimeReading moves to now before the Measurement check, so the same-second
            // guard applies even when nothing is stored.
            appaObj.LastRealTimeReading = DateTime.Now;
            // A Measurement of -1 stores nothing and returns false.
            if (appaObj.Measurement != -1)
            {
                Device_readingDAO device_readingdao = new Device_readingDAO(conn);
                Device_readingVO device_readingVO = new Device_readingVO();

                device_readingVO.Device_id = appaObj.Device_id;
                device_readingVO.Record_time = appaObj.LastRealTimeReading;
                // All sixty columns start at 65537. setReading below overwrites only the column
                // for the current measurement and leaves the rest at that value.
                device_readingVO.Col1_reading = 65537;
                device_readingVO.Col2_reading = 65537;
                device_readingVO.Col3_reading = 65537;
                device_readingVO.Col4_reading = 65537;
                device_readingVO.Col5_reading = 65537;
                device_readingVO.Col6_reading = 65537;
                device_readingVO.Col7_reading = 65537;
                device_readingVO.Col8_reading = 65537;
                device_readingVO.Col9_reading = 65537;
                device_readingVO.Col10_reading = 65537;
                device_readingVO.Col11_reading = 65537;
                device_readingVO.Col12_reading = 65537;
                device_readingVO.Col13_reading = 65537;
                device_readingVO.Col14_reading = 65537;
                device_readingVO.Col15_reading = 65537;
                device_readingVO.Col16_reading = 65537;
                device_readingVO.Col17_reading = 65537;
                device_readingVO.Col18_reading = 65537;
                device_readingVO.Col19_reading = 65537;
                device_readingVO.Col20_reading = 65537;
                device_readingVO.Col21_reading = 65537;
                device_readingVO.Col22_reading = 65537;
                device_readingVO.Col23_reading = 65537;
                device_readingVO.Col24_reading = 65537;
                device_readingVO.Col25_reading = 65537;
                device_readingVO.Col26_reading = 65537;
                device_readingVO.Col27_reading = 65537;
                device_readingVO.Col28_reading = 65537;
                device_readingVO.Col29_reading = 65537;
                device_readingVO.Col30_reading = 65537;
                device_readingVO.Col31_reading = 65537;
                device_readingVO.Col32_reading = 65537;
                device_readingVO.Col33_reading = 65537;
                device_readingVO.Col34_reading = 65537;
                device_readingVO.Col35_reading = 65537;
                device_readingVO.Col36_reading = 65537;
                device_readingVO.Col37_reading = 65537;
                device_readingVO.Col38_reading = 65537;
                device_readingVO.Col39_reading = 65537;
                device_readingVO.Col40_reading = 65537;
                device_readingVO.Col41_reading = 65537;
                device_readingVO.Col42_reading = 65537;
                device_readingVO.Col43_reading = 65537;
                device_readingVO.Col44_reading = 65537;
                device_readingVO.Col45_reading = 65537;
                device_readingVO.Col46_reading = 65537;
                device_readingVO.Col47_reading = 65537;
                device_readingVO.Col48_reading = 65537;
                device_readingVO.Col49_reading = 65537;
                device_readingVO.Col50_reading = 65537;
                device_readingVO.Col51_reading = 65537;
                device_readingVO.Col52_reading = 65537;
                device_readingVO.Col53_reading = 65537;
                device_readingVO.Col54_reading = 65537;
                device_readingVO.Col55_reading = 65537;
                device_readingVO.Col56_reading = 65537;
                device_readingVO.Col57_reading = 65537;
                device_readingVO.Col58_reading = 65537;
                device_readingVO.Col59_reading = 65537;
                device_readingVO.Col60_reading = 65537;


                // Unit conversion, reading = 0 is allowed
                double track = appaObj.APPAReading.Value1;

                // A Value1 equal to that same 65537, or any non-empty DisplayText, ends the call
                // with false before a row is written.
                if (track == 65537 || appaObj.APPAReading.DisplayText != "")
                {
                    return false;
                }

                // Mega Ohms
                if (appaObj.APPAReading.MainUnit.Contains("GΩ"))
                {
                    // Resistance is scaled to ohms and capacitance to farads, so 4.7 with a KΩ
                    // unit is stored as 4700 and 2.2 with uF as 0.0000022. Any other unit is
                    // stored unscaled, and because the checks are else-if, the first unit text
                    // that matches wins.
                    track *= System.Math.Pow(10, 9);
                }
                else if (appaObj.APPAReading.MainUnit.Contains("MΩ"))
                {
                    track *= System.Math.Pow(10, 6);
                }
                else if (appaObj.APPAReading.MainUnit.Contains("KΩ"))
                {
                    track *= System.Math.Pow(10, 3);
                }
                // Micro Farads
                else if (appaObj.APPAReading.MainUnit.Contains("mF"))
                {
                    track *= System.Math.Pow(10, -3);
                }
                else if (appaObj.APPAReading.MainUnit.Contains("uF"))
                {
                    track *= System.Math.Pow(10, -6);
                }
                else if (appaObj.APPAReading.MainUnit.Contains("nF"))
                {
                    track *= System.Math.Pow(10, -9);
                }
                // The column is Measurement + 1, so measurement 0 lands in Col1_reading.
                // AlertHelper takes the same 1-based number and uses array index col - 1.
                device_readingVO.setReading(appaObj.APPAReading.Measurement + 1, track);

                _logger.Info("Start create record, time:" + appaObj.LastRealTimeReading.ToString("hh:mm:ss"));
                Console.WriteLine("Start create record, time:" + appaObj.LastRealTimeReading.ToString("hh:mm:ss"));
                // The reading row is written before any alert lookup, so it exists regardless of
                // how the alert steps below turn out.
                device_readingdao.Create(device_readingVO);
                _logger.Info("Finish create record");
                AlertHelper alerthelper = new AlertHelper(appaObj.Device_id);

                Device_EmailDAO device_emaildao = new Device_EmailDAO(conn);
                ArrayList paramlist = new ArrayList();
                paramlist.Add("device_id = " + appaObj.Device_id);
                // Alert checks run only when the device has at least one Device_Email row matching
                // the device_id filter. Otherwise the reading is stored and no alert state is read
                // or changed.
                ArrayList alert_email_listvo = device_emaildao.Search(paramlist);
                if (alert_email_listvo != null && alert_email_listvo.Count > 0)
                {
                    int current_alert = alerthelper.getCurrentAlert(appaObj.APPAReading.Measurement + 1, conn);

                    double reading = device_readingVO.getReading(appaObj.APPAReading.Measurement + 1);
                    string max = alerthelper.getMaxAlert(appaObj.APPAReading.Measurement + 1, conn);
                    string min = alerthelper.getMinAlert(appaObj.APPAReading.Measurement + 1, conn);
                    if (track != 65537)
                    {
                        // currentAlert compares the stored reading with the column's max and min
                        // texts. A level is saved and one email is sent only when it differs from
                        // the stored level, so repeated readings at the same level send nothing
                        // more.
                        int alert_status = CommandController.currentAlert(reading, max, min);
                        if (current_alert != alert_status)
                        {
                            current_alert = alert_status;
                            alerthelper.setCurrentAlert(appaObj.APPAReading.Measurement + 1, alert_status, conn);
                            EmailUtil.sendAlert(device_readingVO.Device_id, appaObj.APPAReading.Measurement + 1, current_alert, reading, device_readingVO.Record_time);
                        }
                    }
                }
                // true means a reading row was created.
                return true;
            }
            return false;
        }


    }
}

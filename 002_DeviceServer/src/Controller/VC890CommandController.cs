/*
 * Stores readings from a VC890Obj device and carries out queued commands against it.
 * GetDisplayData saves the whole reading object as JSON in the display-reading table.
 * GetRealTimeData maps the reading into numbered reading columns and skips readings from the same
 * clock second or identical to the previous stored one. After storing, it saves and emails a new
 * alert level when the level changes. processDeviceCommand matches the command type against code
 * constants, sends the matching byte to the device and marks the command updated or failed through
 * the base-class helpers. Log-download commands instead write the device's log to a file and
 * report a numeric result.
 */
using System;
using System.Collections;
using System.Data.SQLite;
using Newtonsoft.Json;
using log4net;
using DMSShare.Util;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Device.DataLogger;
using DeviceServer.Util;
using GeneralHelper = DMSShare.Util.GeneralHelper;

namespace DeviceServer.Controller
{
    /// <summary>
    /// The only state shared between calls lives on the VC890Obj passed in: the last stored reading
    /// and its time. The static methods keep no data of their own.
    /// </summary>
    class VC890CommandController : CommandController
    {
        /// <summary>
        /// The logger is static so the static helpers and the instance method use one logger.
        /// </summary>
        static private ILog _logger = LoggerManager.Instance().GetLogger(typeof(VC890CommandController));

        /// <summary>
        /// Prints the latest value to the console, then inserts one display-reading row stamped
        /// with the current time. The row holds Vc890Reading serialized by Json.NET. It is written
        /// whether or not GetReading returns null; only the console text differs.
        /// </summary>
        public static void GetDisplayData(SQLiteConnection conn, VC890Obj vc890Obj)
        {
            // GetReading's result only decides which console line is printed. The stored data
            // comes from the Vc890Reading property, not from this local.
            VC890Reading reading = vc890Obj.GetReading(); // log display
            if (reading != null)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + ": " + vc890Obj.Vc890Reading.Value2);
            }
            else
            {
                Console.WriteLine("Null Value");
            }

            Device_display_readingDAO d_displayreadingDAO = new Device_display_readingDAO(conn);

            Device_display_readingVO d_displayreadingVO = new Device_display_readingVO();
            d_displayreadingVO.Device_id = vc890Obj.Device_id;
            d_displayreadingVO.Record_time = DateTime.Now;
            // The whole reading object goes into Data, not selected fields, so any property added
            // to the reading type changes the stored JSON.
            d_displayreadingVO.Data = JsonConvert.SerializeObject(vc890Obj.Vc890Reading);

            d_displayreadingDAO.Create(d_displayreadingVO);

        }

        /// <summary>
        /// Returns true when the reading was handled, either stored or skipped as a repeat. Returns
        /// false when nothing is stored: a call within the same clock second as the last stored
        /// row, a Measurement of -1, or a converted Value1 equal to 65537. Callers can therefore
        /// poll more often than once a second without inserting a second row for that second.
        /// </summary>
        public static Boolean GetRealTimeData(SQLiteConnection conn, VC890Obj vc890Obj)
        {
            // Compares to the second by formatting both times as yyyyMMddHHmmss. A last stored
            // time of 10:15:07.200 and a current time of 10:15:07.900 both give ...101507, so
            // false is returned, while 10:15:08.000 passes. LastRealTimeReading only advances when
            // a row is inserted, so skipped repeats do not move this window.
            if (vc890Obj.LastRealTimeReading.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
            {
                return false;
            }

            // With Measurement at -1 the whole block is skipped and false is returned without
            // touching the database.
            if (vc890Obj.Measurement != -1)
            {
                var device_ReadingDAO = new Device_readingDAO(conn);

                // Every column starts at 65537, the same value given below as the second argument
                // of the numeric conversion. Columns the reading does not fill keep that value
                // rather than zero.
                var device_ReadingVO = new Device_readingVO
                {
                    Device_id = vc890Obj.Device_id,
                    Record_time = DateTime.Now,
                    Col1_reading = 65537,
                    Col2_reading = 65537,
                    Col3_reading = 65537,
                    Col4_reading = 65537,
                    Col5_reading = 65537,
                    Col6_reading = 65537,
                    Col7_reading = 65537,
                    Col8_reading = 65537,
                    Col9_reading = 65537,
                    Col10_reading = 65537,
                    Col11_reading = 65537,
                    Col12_reading = 65537,
                    Col13_reading = 65537,
                    Col14_reading = 65537,
                    Col15_reading = 65537,
                    Col16_reading = 65537,
                    Col17_reading = 65537,
                    Col18_reading = 65537,
                    Col19_reading = 65537,
                    Col20_reading = 65537,
                    Col21_reading = 65537,
                    Col22_reading = 65537,
                    Col23_reading = 65537,
                    Col24_reading = 65537,
                    Col25_reading = 65537,
                    Col26_reading = 65537,
                    Col27_reading = 65537,
                    Col28_reading = 65537,
                    Col29_reading = 65537,
                    Col30_reading = 65537,
                    Col31_reading = 65537,
                    Col32_reading = 65537,
                    Col33_reading = 65537,
                    Col34_reading = 65537,
                    Col35_reading = 65537,
                    Col36_reading = 65537,
                    Col37_reading = 65537,
                    Col38_reading = 65537,
                    Col39_reading = 65537,
                    Col40_reading = 65537,

                    Col41_reading = 65537,
                    Col42_reading = 65537,
                    Col43_reading = 65537,
                    Col44_reading = 65537,
                    Col45_reading = 65537,
                    Col46_reading = 65537,
                    Col47_reading = 65537,
                    Col48_reading = 65537,
                    Col49_reading = 65537,
                    Col50_reading = 65537,
                    Col51_reading = 65537,
                    Col52_reading = 65537,
                    Col53_reading = 65537,
                    Col54_reading = 65537,
                    Col55_reading = 65537,
                    Col56_reading = 65537,
                    Col57_reading = 65537,
                    Col58_reading = 65537,
                    Col59_reading = 65537,
                    Col60_reading = 65537
                };

                // Value1 is logged raw before conversion, so a value that ends the method with
                // false still shows up in the log.
                _logger.Info("Value 1 = "+ vc890Obj.Vc890Reading.Value1);

                // The conversion is given 65537 as its second argument, and the result is compared
                // with that same value on the next line.
                double val = GeneralHelper.ToDouble(vc890Obj.Vc890Reading.Value1, 65537d);

                // A result equal to 65537 aborts without storing anything, whether it came from
                // the conversion or from the reading itself.
                if (val == 65537d)
                {
                    return (false);
                }
                else
                {
                    // The reading's Measurement is used as the column index passed to setReading.
                    // The alert code below reads the value back with getReading at the same index,
                    // so both must agree.
                    device_ReadingVO.setReading(vc890Obj.Vc890Reading.Measurement, val);
                }

                // Set range
                device_ReadingVO.setReading(50, vc890Obj.Vc890Reading.Range);

                // Indices 51 to 54 depend on Comp_flag. Without comparison only 51 is set, from
                // Value5. With comparison, 51 to 54 hold the min, max, judge-mode number and
                // judge-result number.
                if (vc890Obj.Vc890Reading.Comp_flag == false)
                {
                    try
                    {
                        // Null, empty or whitespace Value5 leaves column 51 at 65537. A conversion
                        // exception is swallowed with the same effect, and the row is still
                        // stored.
                        if (vc890Obj.Vc890Reading.Value5 != null && vc890Obj.Vc890Reading.Value5.Trim() != "")
                        {
                            device_ReadingVO.setReading(51, GeneralHelper.ToDouble(vc890Obj.Vc890Reading.Value5));
                        }
                    }
                    catch (Exception)
                    {}
                }
                else
                {
                    // If a conversion throws part way, columns already set keep their new values
                    // and the rest stay at 65537. The row is still stored.
                    try
                    {
                        device_ReadingVO.setReading(51, GeneralHelper.ToDouble(vc890Obj.Vc890Reading.CompMode_Min));
                        device_ReadingVO.setReading(52, GeneralHelper.ToDouble(vc890Obj.Vc890Reading.CompMode_Max));
                        device_ReadingVO.setReading(53, vc890Obj.Vc890Reading.GetCompModeJudgeModeNum());
                        device_ReadingVO.setReading(54, vc890Obj.Vc890Reading.GetCompModeJudgeResultNum());
                    }
                    catch (Exception)
                    {}
                }
               
                // When SkipRepeat is true and CompareVO reports this row equal to LastReadingVO,
                // the method returns true without inserting. It also leaves LastRealTimeReading
                // unchanged and skips the alert check.
                if (UtilHelper.CompareVO(device_ReadingVO, vc890Obj.LastReadingVO) && vc890Obj.SkipRepeat == true)
                {
                    return (true);
                }

                // The insert happens before the state update, so if Create throws,
                // LastRealTimeReading and LastReadingVO still describe the previous stored row.
                device_ReadingDAO.Create(device_ReadingVO);

                // These two fields feed the same-second check and the repeat check of the next
                // call.
                vc890Obj.LastRealTimeReading = DateTime.Now;
                vc890Obj.LastReadingVO = device_ReadingVO;


                // Alert handling runs only after a row has been inserted, and it is keyed by
                // device and by the Measurement index.
                AlertHelper alertHelper = new AlertHelper(vc890Obj.Device_id);
                Device_EmailDAO emailDAO = new Device_EmailDAO(conn);
                ArrayList arrayList = new ArrayList();
                // Search takes the filter as a text condition built from Device_id.
                arrayList.Add("device_id = " + vc890Obj.Device_id);
                ArrayList emailAddrs = emailDAO.Search(arrayList);

                // With no email addresses for the device, no alert level is computed or saved. The
                // saved level then stays as it was until addresses exist.
                if ((emailAddrs != null) && (emailAddrs.Count > 0))
                {
                    int newAlert;
                    // currentAlert is the level saved by earlier readings. The new level is
                    // computed from the stored column value and the max and min settings, which
                    // are fetched as strings.
                    int currentAlert = alertHelper.getCurrentAlert(vc890Obj.Vc890Reading.Measurement, conn);

                    double value = device_ReadingVO.getReading(vc890Obj.Vc890Reading.Measurement);
                    string maxAlertSetting = alertHelper.getMaxAlert(vc890Obj.Vc890Reading.Measurement, conn);
                    string minAlertSetting = alertHelper.getMinAlert(vc890Obj.Vc890Reading.Measurement, conn);

                    if (val != 65537d)
                    {
                        // Only a change of level is saved and emailed, so a reading that stays
                        // beyond a limit across many calls sends one email, not one per reading.
                        newAlert = CommandController.currentAlert(value, maxAlertSetting, minAlertSetting);
                        if (currentAlert != newAlert)
                        {
                            currentAlert = newAlert;
                            alertHelper.setCurrentAlert(vc890Obj.Vc890Reading.Measurement, currentAlert, conn);
                            // The email uses the inserted row's device id and record time, so the
                            // alert time matches the stored row.
                            EmailUtil.sendAlert(device_ReadingVO.Device_id, vc890Obj.Vc890Reading.Measurement, currentAlert, value, device_ReadingVO.Record_time);
                        }
                    }
                }

                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Dispatches on Command_type, which holds a command code as decimal text. The text is
        /// compared with the ToString of code constants and then parsed back with Convert.ToByte
        /// for sending. Simple commands return right after UpdateCommand or FailCommand.
        /// Set-setting, the log commands, a comparison command that throws, and any unmatched type
        /// fall through to the tail that stores returnResult.
        /// </summary>
        public override void processDeviceCommand(SQLiteConnection conn, CommandVO command, BaseObj baseObj)
        {
            // Stop is an inherited flag, cleared at the start of every command.
            Stop = false;

            // The cast throws InvalidCastException if the caller passes another BaseObj subtype.
            VC890Obj vc890Obj = (VC890Obj)baseObj;
            // Result code for the shared tail: 0 by default and negative when log data is missing.
            int returnResult = 0;

            _logger.Info("Received command: " + command.Command_type);

            // Codes that VC880Obj also defines are matched through its constants. Only the
            // matching uses them; the byte sent is always parsed from Command_type itself.
            if (command.Command_type == VC880Obj.cmd_manualRange.ToString())
            {
                // Every SendCommand call in this method passes 255. A false return marks the
                // command failed.
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC890Obj.cmd_battery_alkaline.ToString() || command.Command_type == VC890Obj.cmd_battery_li.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC890Obj.cmd_memory_fix.ToString() || command.Command_type == VC890Obj.cmd_memory_overwrite.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC890Obj.cmd_log_display_off_activate.ToString() || command.Command_type == VC890Obj.cmd_log_display_off_deactivate.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC890Obj.cmd_battery_save_activate.ToString() || command.Command_type == VC890Obj.cmd_battery_save_deactivate.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC890Obj.cmd_apo_5.ToString() || command.Command_type == VC890Obj.cmd_apo_15.ToString() || command.Command_type == VC890Obj.cmd_apo_30.ToString() || command.Command_type == VC890Obj.cmd_apo_off.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_autoRange.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_maxMinAvg.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_rel.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_hold.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_light.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_Select.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_COMP.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_exitMaxMinAvg.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_singleLog.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_continueLog.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_CLR_Comp.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_CLR_NoComp.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_PassBeepEnable.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_NGBeepEnable.ToString())
            {
                if (vc890Obj.SendCommand(Convert.ToByte(command.Command_type), 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC890Obj.cmd_Set_Time.ToString())
            {
                //YYYYMMDDHHmmss
                vc890Obj.SendTime(command.Command);
                // UpdateCommand runs without any check of SendTime's outcome, so this branch does
                // not call FailCommand.
                UpdateCommand(command, conn);
                return;
            }
            else if (command.Command_type == VC890Obj.cmd_sampling_rate.ToString())
            {
                // Command holds the rate as decimal text, so "10" becomes the single payload byte
                // 0x0A. Text that is not a whole number from 0 to 255 makes Convert.ToByte throw.
                byte[] hex = new byte[] { Convert.ToByte(command.Command) };
                if (vc890Obj.SendCommand(VC890Obj.cmd_sampling_rate, hex, 255))
                {
                    UpdateCommand(command, conn);
                }
                else
                {
                    FailCommand(command, conn);
                }
                return;
            }
            else if (command.Command_type == VC890Obj.cmd_set_setting.ToString())
            {
                // hasError carries each SendCommand result. True means the send succeeded and the
                // chain goes on; false fails the command and returns.
                Boolean hasError = true;
                // Command is Base64 text decoding to at least six bytes, one per setting. They are
                // applied in this order: apo, memory, log display, sampling rate, battery save,
                // battery type. Fewer bytes make the indexing throw part way, after the earlier
                // settings have already been sent.
                var bytes = Convert.FromBase64String(command.Command);
                // A first byte of 0x30 to 0x33 picks one apo code. Any other value sends nothing
                // and leaves hasError true, so the chain carries on.
                switch (bytes[0])
                {
                    case 0x30:
                        hasError = vc890Obj.SendCommand(VC890Obj.cmd_apo_5, 255);
                        break;
                    case 0x31:
                        hasError = vc890Obj.SendCommand(VC890Obj.cmd_apo_15, 255);
                        break;
                    case 0x32:
                        hasError = vc890Obj.SendCommand(VC890Obj.cmd_apo_30, 255);
                        break;
                    case 0x33:
                        hasError = vc890Obj.SendCommand(VC890Obj.cmd_apo_off, 255);
                        break;
                }

                if (!hasError)
                {
                    FailCommand(command, conn);
                    return;
                }
                else
                {
                    // From here each flag byte is tested only against 0x30, and any other value
                    // picks the second option. For example, bytes 0x31, 0x30, 0x41, 0x05, 0x30,
                    // 0x42 send apo_15, memory_fix, log_display_off_deactivate, rate 0x05,
                    // battery_save_activate and battery_li.
                    if (bytes[1] == 0x30)
                    {
                        hasError = vc890Obj.SendCommand(VC890Obj.cmd_memory_fix, 255);
                    }
                    else
                    {
                        hasError = vc890Obj.SendCommand(VC890Obj.cmd_memory_overwrite, 255);
                    }

                    if (!hasError)
                    {
                        FailCommand(command, conn);
                        return;
                    }
                    else
                    {
                        if (bytes[2] == 0x30)
                        {
                            hasError = vc890Obj.SendCommand(VC890Obj.cmd_log_display_off_activate, 255);
                        }
                        else
                        {
                            hasError = vc890Obj.SendCommand(VC890Obj.cmd_log_display_off_deactivate, 255);
                        }
                        if (!hasError)
                        {
                            FailCommand(command, conn);
                            return;
                        }
                        else
                        {
                            // Byte 3 is sent unchanged as the sampling-rate payload. The
                            // standalone cmd_sampling_rate branch instead parses decimal text.
                            byte[] hex = new byte[] { bytes[3] };
                            hasError = vc890Obj.SendCommand(VC890Obj.cmd_sampling_rate, hex, 255);
                            if (!hasError)
                            {
                                FailCommand(command, conn);
                                return;
                            }
                            else
                            {
                                if (bytes[4] == 0x30)
                                {
                                    hasError = vc890Obj.SendCommand(VC890Obj.cmd_battery_save_activate, 255);
                                }
                                else
                                {
                                    hasError = vc890Obj.SendCommand(VC890Obj.cmd_battery_save_deactivate, 255);
                                }

                                if (!hasError)
                                {
                                    FailCommand(command, conn);
                                    return;
                                }

                                if (bytes[5] == 0x30)
                                {
                                    hasError = vc890Obj.SendCommand(VC890Obj.cmd_battery_alkaline, 255);
                                }
                                else
                                {
                                    hasError = vc890Obj.SendCommand(VC890Obj.cmd_battery_li, 255);
                                }

                                if (!hasError)
                                {
                                    FailCommand(command, conn);
                                    return;
                                }
                                else
                                {
                                    // After the full chain succeeds, the command is updated here.
                                    // Flow then continues to the tail, which sets Return_val to 0
                                    // and updates it again.
                                    UpdateCommand(command, conn);
                                }
                            }
                        }
                    }
                }
            }
            else if (command.Command_type == VC890Obj.cmd_get_setting.ToString())
            {
                // The text returned by Get_setting_Command is handed to UpdateCommand as the
                // command's result.
                String setting = vc890Obj.Get_setting_Command();
                UpdateCommand(command, conn, setting);
                return;
            }
            else if (command.Command_type == VC880Obj.cmd_Set_Comp_Mode_All.ToString())
            {
                // An exception in this block is swallowed. Flow then continues to the tail, which
                // updates the command with Return_val 0 instead of calling FailCommand.
                try
                {
                    String compareValue = command.Command;
                    // Command has the form "min;max;beep", so "100;200;true" gives min 100, max
                    // 200 and beep true. A missing field makes the indexing throw, and text other
                    // than true or false makes Convert.ToBoolean throw.
                    String[] ele = compareValue.Split(';');
                    int compMode_MinVal = GeneralHelper.ToInt(ele[0]);
                    int compMode_MaxVal = GeneralHelper.ToInt(ele[1]);
                    bool compareBeepMode = System.Convert.ToBoolean(ele[2]);
                    if (vc890Obj.Set_Comparision_Value(compMode_MinVal, compMode_MaxVal, compareBeepMode))
                    {
                        UpdateCommand(command, conn);
                    }
                    else
                    {
                        FailCommand(command, conn);
                    }
                    return;
                }
                catch (Exception)
                {
                }
            }
            else if (command.Command_type == VC880Obj.cmd_Load_Log_NoComp_Data.ToString())
            {
                Console.Write("called vc890Obj.Load_Log_NoComp_Data_Command");
                // returnResult takes the device's load status. The table is fetched from
                // Vc890Reading whatever that status is.
                returnResult = vc890Obj.Load_Log_NoComp_Data_Command();
                System.Data.DataTable logData = vc890Obj.Vc890Reading.GetLogDataNoCOMP();

                //Write Data into File
                if (returnResult == 0)
                {
                    // A null table with a zero status becomes -2. A non-zero status skips the file
                    // and is reported unchanged.
                    if (logData != null)
                    {
                        // Command holds the output file path. StreamWriter with append set to
                        // false replaces any existing file.
                        System.IO.TextWriter tw = new System.IO.StreamWriter(command.Command, false);

                        Console.WriteLine("File Path: " + command.Command);

                        for (int i = 0; i < logData.Rows.Count; i++)
                        {
                            // Each row is written as its first six columns joined by "# ", so a
                            // row of 1,2,3,4,5,6 gives "1# 2# 3# 4# 5# 6". An "End" line follows
                            // the last row.
                            tw.WriteLine(String.Format("{0}# {1}# {2}# {3}# {4}# {5}",
                                             logData.Rows[i][0],
                                             logData.Rows[i][1],
                                             logData.Rows[i][2],
                                             logData.Rows[i][3],
                                             logData.Rows[i][4],
                                             logData.Rows[i][5]
                                            ));


                        }

                        tw.WriteLine("End");

                        tw.Close();

                        returnResult = 0;
                    }
                    else
                    {
                        returnResult = -2;
                    }
                }
            }
            else if (command.Command_type == VC880Obj.cmd_Load_Log_Comp_Data.ToString())
            {
                Console.Write("called vc880Obj.Load_Log_Comp_Data_Command");
                // Here the load status is overwritten. Any non-null table is written and reported
                // as 0, and a null table is reported as -1 whatever the status was.
                returnResult = vc890Obj.Load_Log_Comp_Data_Command();
                System.Data.DataTable compData = vc890Obj.Vc890Reading.GetLogDataCOMP();

                Console.WriteLine("data count: " + (compData != null ? compData.Rows.Count : 0));

                if (compData != null)
                {
                    System.IO.TextWriter tw = new System.IO.StreamWriter(command.Command, false);

                    Console.WriteLine("File Path: " + command.Command);
                    Console.WriteLine("no. of records: " + compData.Rows.Count);
                    for (int i = 0; i < compData.Rows.Count; i++)
                    {
                        // Eight columns per row, with the same "# " separator and "End" closing
                        // line as the file in the branch above.
                        tw.WriteLine(String.Format("{0}# {1}# {2}# {3}# {4}# {5}# {6}# {7}",
                                         compData.Rows[i][0],
                                         compData.Rows[i][1],
                                         compData.Rows[i][2],
                                         compData.Rows[i][3],
                                         compData.Rows[i][4],
                                         compData.Rows[i][5],
                                         compData.Rows[i][6],
                                         compData.Rows[i][7]

                                        ));

                    }

                    tw.WriteLine("End");

                    tw.Close();

                    returnResult = 0;
                }
                else
                {
                    returnResult = -1;
                }


            }
            else if (command.Command_type == VC890Obj.cmd_load_log_NoComp_Data_Esc.ToString())
            {
                // Only the escape request is sent. The tail then reports 0.
                vc890Obj.Load_log_NoComp_Data_ESC_Command();
            }


            // Shared tail for branches that did not return: the numeric result is stored as text
            // and the command is updated. Unmatched command types also arrive here, with 0.
            command.Return_val = returnResult.ToString();
            UpdateCommand(command, conn);

        }
    }
}

/*
 * Drives VC880 meters through a VC880Obj supplied by the caller. GetRealTimeData turns the
 * object's latest reading into a Device_readingVO, stores it unless it repeats the last one, and
 * then checks the email alert level for that measurement. GetDisplayData stores the whole reading
 * as JSON. processDeviceCommand matches Command_type against the VC880Obj command constants and
 * calls the matching device method; the log-download types write the log to a text file. A numeric
 * code is left in Return_val before UpdateCommand.
 */
using System;
using System.Collections;
using System.IO;
using DeviceServer.Util;
using DMSShare.Device;
using DMSShare.Data;
using System.Data.SQLite;
using Newtonsoft.Json;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DeviceServer.Controller;
using DMSShare.Util;

namespace DeviceServer.Controller
{
    class VC880CommandController:CommandController
    {
        private static log4net.ILog _logger = DeviceServer.Util.LoggerManager.Instance().GetLogger(typeof(VC880CommandController));

        /// <summary>
        /// Adds one display row per call, stamped with the local time, holding Vc880Reading
        /// serialized by Json.NET. Nothing is checked or deduplicated.
        /// </summary>
        public static void GetDisplayData(SQLiteConnection conn, DMSShare.Device.DataLogger.VC880Obj vc880Obj)
        {
            DMSShare.Data.DAO.Device_display_readingDAO drdData = new DMSShare.Data.DAO.Device_display_readingDAO(conn);
            drdData.Create(new DMSShare.Data.VO.Device_display_readingVO()
            {
                Device_id = vc880Obj.Device_id,
                Record_time = DateTime.Now,
                Data = Newtonsoft.Json.JsonConvert.SerializeObject(vc880Obj.Vc880Reading)
            });
        }

        public static bool GetRealTimeData(SQLiteConnection conn, DMSShare.Device.DataLogger.VC880Obj vc880Obj)
        {
            // Both times are formatted to whole seconds, so at most one reading is stored per
            // second. For example, if the last reading was at 12:00:05.200 and now is
            // 12:00:05.900, both give "20240101120005"-style equal strings and false is returned.
            if (vc880Obj.LastRealTimeReading.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
            {
                return false;
            }

            // A Measurement of -1 skips all work and returns false.
            if (vc880Obj.Measurement != -1)
            {


                Device_readingDAO dDregDao = new Device_readingDAO(conn);
                Device_readingVO dr = new Device_readingVO();

                dr.Device_id = vc880Obj.Device_id;
                dr.Record_time = DateTime.Now;
                // Every column from 1 to 60 is preset to 65537 before the actual values are
                // written over the slots that are set below.
                dr.Col1_reading = 65537;
                dr.Col2_reading = 65537;
                dr.Col3_reading = 65537;
                dr.Col4_reading = 65537;
                dr.Col5_reading = 65537;
                dr.Col6_reading = 65537;
                dr.Col7_reading = 65537;
                dr.Col8_reading = 65537;
                dr.Col9_reading = 65537;
                dr.Col10_reading = 65537;
                dr.Col11_reading = 65537;
                dr.Col12_reading = 65537;
                dr.Col13_reading = 65537;
                dr.Col14_reading = 65537;
                dr.Col15_reading = 65537;
                dr.Col16_reading = 65537;
                dr.Col17_reading = 65537;
                dr.Col18_reading = 65537;
                dr.Col19_reading = 65537;
                dr.Col20_reading = 65537;
                dr.Col21_reading = 65537;
                dr.Col22_reading = 65537;
                dr.Col23_reading = 65537;
                dr.Col24_reading = 65537;
                dr.Col25_reading = 65537;
                dr.Col26_reading = 65537;
                dr.Col27_reading = 65537;
                dr.Col28_reading = 65537;
                dr.Col29_reading = 65537;
                dr.Col30_reading = 65537;
                dr.Col31_reading = 65537;
                dr.Col32_reading = 65537;
                dr.Col33_reading = 65537;
                dr.Col34_reading = 65537;
                dr.Col35_reading = 65537;
                dr.Col36_reading = 65537;
                dr.Col37_reading = 65537;
                dr.Col38_reading = 65537;
                dr.Col39_reading = 65537;
                dr.Col40_reading = 65537;
                dr.Col41_reading = 65537;
                dr.Col42_reading = 65537;
                dr.Col43_reading = 65537;
                dr.Col44_reading = 65537;
                dr.Col45_reading = 65537;
                dr.Col46_reading = 65537;
                dr.Col47_reading = 65537;
                dr.Col48_reading = 65537;
                dr.Col49_reading = 65537;
                dr.Col50_reading = 65537;
                dr.Col51_reading = 65537;
                dr.Col52_reading = 65537;
                dr.Col53_reading = 65537;
                dr.Col54_reading = 65537;
                dr.Col55_reading = 65537;
                dr.Col56_reading = 65537;
                dr.Col57_reading = 65537;
                dr.Col58_reading = 65537;
                dr.Col59_reading = 65537;
                dr.Col60_reading = 65537;

                _logger.Info("Value 1 = " + vc880Obj.Vc880Reading.Value1);
                
                // 65537 is passed as the second argument, and the same value is tested on the next
                // line. A Value1 that comes back as 65537 ends the call with false and stores
                // nothing.
                double val1 = DMSShare.Util.GeneralHelper.ToDouble(vc880Obj.Vc880Reading.Value1, 65537);
                
                if (val1 == 65537)
                {
                    return false;
                }
                // The main value goes in the slot numbered by the current measurement, and the
                // range goes in slot 50.
                dr.setReading(vc880Obj.Vc880Reading.Measurement, val1);
                dr.setReading(50, vc880Obj.Vc880Reading.Range);

                // Without comparison mode, only a non-blank Value2 fills slot 51. With comparison
                // mode, slots 51 to 54 get the minimum, the maximum and the two judge numbers. A
                // conversion that throws leaves the rest of that group at its preset value.
                if (!vc880Obj.Vc880Reading.Comp_flag)
                {
                    try
                    {
                        if (vc880Obj.Vc880Reading.Value2 != null && vc880Obj.Vc880Reading.Value2.Trim() != "")
                        {
                             dr.setReading(51, DMSShare.Util.GeneralHelper.ToDouble(vc880Obj.Vc880Reading.Value2));
                        }

                    }
                    catch (Exception ex)
                    {
                    }
                }
                else
                {
                    try
                    {
                        dr.setReading(51, DMSShare.Util.GeneralHelper.ToDouble(vc880Obj.Vc880Reading.CompMode_Min));
                        dr.setReading(52, DMSShare.Util.GeneralHelper.ToDouble(vc880Obj.Vc880Reading.CompMode_Max));
                        dr.setReading(53, vc880Obj.Vc880Reading.GetCompModeJudgeModeNum());
                        dr.setReading(54, vc880Obj.Vc880Reading.GetCompModeJudgeResultNum());
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // A reading equal to the previous one is skipped, but only when SkipRepeat is set.
                // It returns true without touching LastRealTimeReading, so the next second is
                // tried again.
                if (Util.UtilHelper.CompareVO(dr, vc880Obj.LastReadingVO) && vc880Obj.SkipRepeat)
                {
                    return true;
                }


                // The last-reading time and the comparison copy are updated only after a row is
                // stored.
                dDregDao.Create(dr);
                vc880Obj.LastRealTimeReading = DateTime.Now;
                vc880Obj.LastReadingVO = dr;



                // Email Alert checking...
                AlertHelper aHelper = new AlertHelper(vc880Obj.Device_id);



                // The alert check runs only when at least one Device_Email row matches this
                // device_id. The search condition is passed as the string "device_id = <id>".
                DMSShare.Data.DAO.Device_EmailDAO deDao = new DMSShare.Data.DAO.Device_EmailDAO(conn);
                ArrayList pa = new ArrayList();
                pa.Add("device_id = " + vc880Obj.Device_id);
                ArrayList result = deDao.Search(pa);




                // Email Alert checking...
                if (result != null && result.Count > 0)
                {
                    int currentAlert = aHelper.getCurrentAlert(vc880Obj.Vc880Reading.Measurement, conn);
                    // The reading is read back from the slot that the measurement number chose, so
                    // it equals val1.
                    double currentReading = dr.getReading(vc880Obj.Vc880Reading.Measurement);
                    string maxAlert = aHelper.getMaxAlert(vc880Obj.Vc880Reading.Measurement, conn);
                    string minAlert = aHelper.getMinAlert(vc880Obj.Vc880Reading.Measurement, conn);

                    if (val1 != 65537)
                    {


                        // The level is worked out from the reading and the stored max and min
                        // strings. An email is sent only when the level differs from the one
                        // stored for this measurement, and the new level is saved before the email
                        // goes out.
                        int alert = CommandController.currentAlert(currentReading, maxAlert, minAlert);

                        if (currentAlert != alert)
                        {

                            currentAlert = alert;
                            aHelper.setCurrentAlert(vc880Obj.Vc880Reading.Measurement, currentAlert, conn);

                            Util.EmailUtil.sendAlert(dr.Device_id, vc880Obj.Vc880Reading.Measurement, currentAlert, currentReading, dr.Record_time);
                        }
                    }
                }


                return true;
            }
            return false;
        }

        /// <summary>
        /// Each Command_type test is a separate if, not an else-if, so every constant is compared
        /// in turn. Stop is cleared first, and ret starts at 0. Any type that matches no constant
        /// still reaches UpdateCommand with Return_val "0".
        /// </summary>
        public override void processDeviceCommand(System.Data.SQLite.SQLiteConnection conn, DMSShare.Data.VO.CommandVO command, DMSShare.Device.DataLogger.BaseObj baseObj)
        {
            Stop = false;

            DMSShare.Device.DataLogger.VC880Obj vc880Obj = (DMSShare.Device.DataLogger.VC880Obj)baseObj;
            int ret = 0;


            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_manualRange).ToString())
            {
                vc880Obj.ManualRange_Command();
            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_autoRange).ToString())
            {
                vc880Obj.AutoRange_Command();
            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_rel).ToString())
            {
                vc880Obj.REL_Command();
            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_maxMinAvg).ToString())
            {
                vc880Obj.MaxMinAvgCommand();
            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_hold).ToString())
            {
                vc880Obj.HoldCommand();
            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_light).ToString())
            {
                vc880Obj.LightCommand();
            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_Select).ToString())
            {
                vc880Obj.Select_Command();
            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_COMP).ToString())
            {
                vc880Obj.COMP_Command();
            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_exitMaxMinAvg).ToString())
            {
                vc880Obj.ExitMaxMinAvgCommand();
            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_singleLog).ToString())
            {
                vc880Obj.SingleLog_Command();
            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_continueLog).ToString())
            {
                vc880Obj.ContinueLog_Command();
            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_CLR_Comp).ToString())
            {
                vc880Obj.CLR_Comp_Command();
            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_CLR_NoComp).ToString())
            {
                vc880Obj.CLR_NoComp_Command();
            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_PassBeepEnable).ToString())
            {
                vc880Obj.PassBeepEnable_Command();
            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_NGBeepEnable).ToString())
            {
                vc880Obj.NGBeepEnable_Command();
            }



            //Comparison Mode ( Judge Mode)
            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_Set_Comp_Mode_All).ToString())
            {
                // Command is expected as "min;max;bool", for example "1.5;3.0;true". A missing
                // part or a bad value throws inside the try, the device call is skipped and ret
                // stays 0.
                try
                {
                    string param = command.Command;
                    string[] stParam = param.Split(';');

                    double MinLimit = DMSShare.Util.GeneralHelper.ToDouble(stParam[0]);
                    double MaxLimit = DMSShare.Util.GeneralHelper.ToDouble(stParam[1]);
                    bool sxMode = Convert.ToBoolean(stParam[2]);

                    vc880Obj.Set_Comparision_Value(MinLimit, MaxLimit, sxMode);

                    ret = 0;
                }
                catch (Exception ex)
                {
                }
            }


            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_Load_Log_NoComp_Data).ToString())
            {
                Console.Write("called vc880Obj.Load_Log_NoComp_Data_Command");

                // For this type, Command holds the output file path, which is overwritten.
                ret = vc880Obj.Load_Log_NoComp_Data_Command();

                System.Data.DataTable logData = vc880Obj.Vc880Reading.GetLogDataNoCOMP();
                // The file is written only when the load returned 0. A non-zero load code is kept
                // as the result, and null log data gives -2.
                if (ret == 0)
                {

                    if (logData != null)
                    {
                        System.IO.TextWriter tw = new System.IO.StreamWriter( command.Command, false);                       

                        Console.WriteLine("File Path: " + command.Command );

                        for (int i = 0; i < logData.Rows.Count; i++)
                        {
                            // Each row's first five columns are joined with "# ", and a final
                            // "End" line closes the file.
                            tw.WriteLine(string.Format("{0}# {1}# {2}# {3}# {4}", logData.Rows[i][0], logData.Rows[i][1], logData.Rows[i][2], logData.Rows[i][3], logData.Rows[i][4]));
                        }
                        tw.WriteLine("End");
                        tw.Close();
                        ret = 0;
                    }
                    else
                    {
                        ret = -2;
                    }
                }
            }


            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_Load_Log_Comp_Data).ToString())
            {
                Console.Write("called vc880Obj.Load_Log_Comp_Data_Command");
                // Unlike the no-comparison log, the load's return code is not checked here. Any
                // non-null table is written and sets ret to 0, and null gives -1.
                ret = vc880Obj.Load_Log_Comp_Data_Command();
                System.Data.DataTable logData = vc880Obj.Vc880Reading.GetLogDataCOMP();
               Console.WriteLine("data count: " + (logData != null ? logData.Rows.Count : 0));

                if (logData != null)
                {
                    System.IO.TextWriter tw = new System.IO.StreamWriter(command.Command, false);
                    
                    Console.WriteLine("File Path: " + command.Command );

                    Console.WriteLine("no. of records: " + logData.Rows.Count);
                    for (int i = 0; i < logData.Rows.Count; i++)
                    {

                        // Comparison log rows carry seven columns, in the same "# " format, ending
                        // with "End".
                        tw.WriteLine(string.Format("{0}# {1}# {2}# {3}# {4}# {5}# {6}", logData.Rows[i][0], logData.Rows[i][1], logData.Rows[i][2], logData.Rows[i][3], logData.Rows[i][4], logData.Rows[i][5], logData.Rows[i][6]));

                    }
                    tw.WriteLine("End");
                    tw.Close();
                    ret = 0;
                }
                else
                {
                    ret = -1;
                }

            }

            if (command.Command_type == (DMSShare.Device.DataLogger.VC880Obj.cmd_load_log_NoComp_Data_Esc).ToString())
            {
                vc880Obj.Load_log_NoComp_Data_ESC_Command();
            }

            // Return_val holds the last code assigned; for plain device commands this is 0.
            command.Return_val = ret.ToString();
            UpdateCommand(command, conn);
        }

        

    }

}

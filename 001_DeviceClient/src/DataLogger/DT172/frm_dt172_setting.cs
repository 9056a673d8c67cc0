/*
 * Edits and pushes the settings of one DT172 logger through the local SQLite database; it does not
 * talk to the device itself. The constructor fills the controls from the device row's JSON
 * setting, or from defaults. FromValue reads the controls back into a DT172Type. CreateSetCommand
 * saves that object to the device row and inserts a SET command row, then polls the command row
 * until its Result is set. A one-second timer reloads the device row and enables Setup only while
 * the device reports as connected. The two temperature-unit combos mirror each other, guarded by
 * trigger_change.
 */
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using log4net;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Threading;
using DeviceClient.Util;
using DT172;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.DT172
{
    public partial class frm_dt172_setting : Form
    {
        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_dt172_setting));
        /// <summary>
        /// Shared by the timer and CreateSetCommand; each timer tick replaces it with a fresh copy
        /// read from the database.
        /// </summary>
        private DeviceVO _deviceVO;
        /// <summary>
        /// Starts false, so the unit combos do not mirror each other until InitControl first sets
        /// it true.
        /// </summary>
        private bool trigger_change = false;

        public frm_dt172_setting(String device_label, DeviceVO deviceVO)
        {
            // initComboBox must run before InitControl, because InitControl can select index 2
            // (hour), which the designer's two-item list lacks.
            InitializeComponent();
            _deviceVO = deviceVO;
            txtLoggerName.Text = deviceVO.Device_alias;
            initComboBox();
            DT172Type dt172Type;
            if (!String.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                // A non-empty Device_setting is taken to be the JSON that CreateSetCommand stores;
                // otherwise defaults are shown.
                dt172Type = (DT172Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DT172Type));
                InitControl(dt172Type, false);
            }
            else
            {
                DT172Type type = DT172Type.DefaultValue();
                InitControl(type, false);
            }
            // The designer enables the timer at a 1000 ms interval, so this handler runs about
            // once a second from now on.
            timCurrentTimer.Tick += new EventHandler(timCurrentTimer_Tick);

            Culture.ChangeLanguage(this);
            // Set after ChangeLanguage so this title is the one shown.
            this.Text = _deviceVO.Device_alias + " - " + Culture.GetText(null, "SETTING") + " (HW ID:" + _deviceVO.Device_hardware_id + ")";
        }

        private void initComboBox()
        {
            // Replaces the designer's two items with three localized ones; FromValue and
            // RecordingTimeChange treat indices 0, 1 and 2 as second, minute and hour.
            cboSampleRate.Items.Clear();
            //sendinterval
            cboSampleRate.Items.Add(Culture.GetText(null, "SECOND"));
            cboSampleRate.Items.Add(Culture.GetText(null, "MINUTE"));
            cboSampleRate.Items.Add(Culture.GetText(null, "HOUR"));
            cboSampleRate.SelectedIndex = 0;
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Only refills the controls; nothing is saved until Setup is pressed, and the name
            // reverts to the stored alias.
            DT172Type type = DT172Type.DefaultValue();
            InitControl(type, false);
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            _logger.Info("Setup clicked");
            btnSetup.Enabled = false;
            // The form stays disabled during the up to roughly 5 s polling loop, so no other input
            // is taken while the command is pending.
            Enabled = false;
            CreateSetCommand();
            btnSetup.Enabled = true;
            Enabled = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CreateSetCommand()
        {
            String unit = GlobalVar.TemperatureUnit;
            bool validated = true;
            // Checks run in order, and only the first failure shows a message.
            if (txtLoggerName.Text.Equals(String.Empty))
            {
                validated = false;
                MessageBox.Show(Culture.GetMessageText("LoggerNameNotEmpty"), Culture.GetText(null, "DMS"));
            }

            // Each channel needs low strictly below high; for example 30.0 and 30.0 is rejected.
            if (validated && numLowAlarmTK1.Value >= numHighAlarmTK1.Value)
            {
                validated = false;
                MessageBox.Show(Culture.GetMessageText("LowHigh"), Culture.GetText(null, "DMS"));
            }
            if (validated && numLowAlarmTK2.Value >= numHighAlarmTK2.Value)
            {
                validated = false;
                MessageBox.Show(Culture.GetMessageText("LowHigh"), Culture.GetText(null, "DMS"));
            }

            if (validated)
            {
                CommandVO command = null;
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    DT172Type dt172Type = FromValue();
                    _logger.Info("Prepare update device");
                    // An alias change raises a global flag so the device list is rebuilt
                    // elsewhere.
                    if (_deviceVO.Device_alias != txtLoggerName.Text)
                    {
                         UtilHelper.ReloadDeviceList = true;
                    }
                    DeviceDAO deviceDAO = new DeviceDAO(conn);
                    // The device row is written before any reply, so a failed or timed-out command
                    // still leaves the new setting and alias in the database.
                    _deviceVO.Device_setting = JsonConvert.SerializeObject(dt172Type);
                    _deviceVO.Device_alias = txtLoggerName.Text;
                    deviceDAO.Update(_deviceVO);

                    //通过数据库发送指令
                    command = new CommandVO();
                    command.Device_id = _deviceVO.Device_id;
                    command.Command_type = "SET";
                    command.Object_type = "DT172Type";
                    command.Command = JsonConvert.SerializeObject(dt172Type);

                    CommandDAO commandDAO = new CommandDAO(conn);
                    // The returned object supplies the id used by the polling loop below.
                    command = commandDAO.Create(command);
                    conn.Close();

                    //更新ui上的name
                    this.Text = txtLoggerName.Text;
                }


                //等待device处理时间等待5s
                bool issuccess = false;
                // 50 rounds of 100 ms give about 5 s plus database time. Result 1 means success
                // and 2 means failure; any other value keeps waiting.
                for (int i = 0; i < 50; i++)
                {
                    using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                    {
                        // If no connection is obtained, command keeps its last value and the loop
                        // just waits another round.
                        if (conn != null)
                        {
                            _logger.Info("Check reply");

                            CommandDAO commandDAO = new CommandDAO(conn);
                            command = commandDAO.Get(command.id);
                            conn.Close();
                        }
                    }
                    if (command == null)
                    {
                        // A command row that can no longer be read ends the wait as a failure.
                        break;
                    }
                    if (command.Result == 1)
                    {
                        issuccess = true;
                        break;
                    }
                    else if(command.Result == 2)
                    {
                        issuccess = false;
                        break;
                    }
                    //等待100毫秒
                    Thread.Sleep(100);
                    // Pumps pending messages so the UI repaints during the wait; timer ticks can
                    // also run here.
                    Application.DoEvents();
                }

                _logger.Info("Finished");
                if (!issuccess)
                {
                    MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
                    // On failure the form stays open so the user can retry.
                    return;
                }
                else
                {
                    MessageBox.Show(Culture.GetMessageText("SuccessUpdate"), Culture.GetText(null, "DMS"));
                    Close();
                }
            }
        }

        private void CreateDeleteCommand()
        {
            // Always true, so the block below always runs.
            bool validated = true;
            if (validated)
            {
                CommandVO command = null;
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {

                    //通过数据库发送指令
                    command = new CommandVO();
                    command.Device_id = _deviceVO.Device_id;
                    // Queues a POWEROFF command with an empty body. Unlike CreateSetCommand, the
                    // device row is not touched; the same 5 s polling decides the message.
                    command.Command_type = "POWEROFF";
                    command.Object_type = "PL125Type";
                    command.Command = "";

                    CommandDAO commandDAO = new CommandDAO(conn);
                    command = commandDAO.Create(command);

                    conn.Close();
                }

                //等待device处理时间等待5s
                bool issuccess = false;
                for (int i = 0; i < 50; i++)
                {
                    using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                    {
                        if (conn != null)
                        {
                            _logger.Info("Check reply");

                            CommandDAO commandDAO = new CommandDAO(conn);
                            command = commandDAO.Get(command.id);
                            conn.Close();
                        }
                    }
                    if (command == null)
                    {
                        break;
                    }
                    if (command.Result == 1)
                    {
                        issuccess = true;
                        break;
                    }
                    else if (command.Result == 2)
                    {
                        issuccess = false;
                        break;
                    }

                    //等待100毫秒
                    Thread.Sleep(100);
                    Application.DoEvents();
                }

                _logger.Info("Finished");
                if (!issuccess)
                {
                    MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
                    return;
                }
                MessageBox.Show(Culture.GetMessageText("SuccessUpdate"), Culture.GetText(null, "DMS"));
                Close();
            }
        }

        private void InitControl(DT172Type dt172Type, bool loadDB)
        {
            // A null setting only restores the name field and leaves every other control as it
            // was.
            if (dt172Type == null)
            {
                txtLoggerName.Text = _deviceVO.Device_alias;
                return;
            }

            // An interval of 0 is shown as 1 second.
            if(dt172Type.SampleInterval == 0)
            {
                dt172Type.SampleInterval = 1;
            }

            // Picks the largest unit the interval reaches, using integer division: 45 gives 45
            // seconds, 90 gives 1 minute (the extra 30 s are dropped), and 7200 gives 2 hours.
            // Setting SelectedIndex raises cboSampleRate_SelectedIndexChanged, which resets the
            // range and the recording time.
            if (dt172Type.SampleInterval < 60)
            {
                numSampleRate.Value = (decimal)dt172Type.SampleInterval;
                cboSampleRate.SelectedIndex = 0;
            }
            else if (dt172Type.SampleInterval < 3600)
            {
                numSampleRate.Value = (decimal)(dt172Type.SampleInterval / 60);
                cboSampleRate.SelectedIndex = 1;
            }
            else
            {
                numSampleRate.Value = (decimal)(dt172Type.SampleInterval / 3600);
                cboSampleRate.SelectedIndex = 2;
            }

            // LED values other than 0, 10, 20 or 30 select no button and leave the previous choice
            // in place.
            switch (dt172Type.LED)
            {
                case 0:
                    rboNoLight.Checked = true;
                    break;
                case 10:
                    rboLEDFlashCycle10.Checked = true;
                    break;
                case 20:
                    rboLEDFlashCycle20.Checked = true;
                    break;
                case 30:
                    rboLEDFlashCycle30.Checked = true;
                    break;
            }

            // 0 maps to the "Auto" button; any other value maps to "Manual".
            if (dt172Type.RecordMode == 0)
            {
                rboInstantSetting.Checked = true;
            }
            else
            {
                rboManualSetting.Checked = true;
            }

            if (dt172Type.EnableAlarm == 1)
            {
                chkLEDFlash.Checked = true;
            }
            else
            {
                chkLEDFlash.Checked = false;
            }

            txtLoggerName.Text = _deviceVO.Device_alias;
            // Recomputed here because a restored value may not raise ValueChanged if it equals the
            // current one.
            RecordingTimeChange();

            // Guard off so setting both combos does not fire the mirroring handlers into each
            // other. Index 0 is °C and 1 is °F, as in the designer list.
            trigger_change = false;//更改combtemp1与2触发事件
            combTempUnit1.SelectedIndex = combTempUnit2.SelectedIndex = dt172Type.Alarm_unit;
            trigger_change = true;

            // Assigned through Text; FromValue later reads them back through Value.
            numLowAlarmTK1.Text = dt172Type.Low_alarm1.ToString();
            numHighAlarmTK1.Text = dt172Type.High_alarm1.ToString();
            numLowAlarmTK2.Text = dt172Type.Low_alarm2.ToString();
            numHighAlarmTK2.Text = dt172Type.High_alarm2.ToString();

        }

        private void RecordingTimeChange()
        {
            try
            {
                // A fixed sample count, combined with the interval in seconds to give the
                // displayed span.
                int sampleCount = 67584;
                int recordingInterval = 0;
                // Converts the chosen rate to seconds; for example Minute with value 5 gives 300.
                if (cboSampleRate.SelectedIndex == 0)
                {
                    recordingInterval = (int)numSampleRate.Value;
                }
                else if (cboSampleRate.SelectedIndex == 1)
                {
                    recordingInterval = (int)numSampleRate.Value * 60;
                }
                else
                {
                    recordingInterval = (int)numSampleRate.Value * 60 * 60;
                }
                // The raw result is reformatted on the next line before it is shown.
                txtRecordingTime.Text = DT190Obj.GetRectime(sampleCount, recordingInterval);
                txtRecordingTime.Text = UtilHelper.FormatRecordDate(txtRecordingTime.Text);
            }
            catch { }
        }

        private void frm_pl125_setting_Load(object sender, EventArgs e)
        {

        }

        private void timCurrentTimer_Tick(object sender, EventArgs e)
        {
            // While Use System Time is off, the whole tick is skipped, including the
            // connection-status refresh.
            if (!chkUseSystemTime.Checked)
            {
                return;
            }

            // Keeps the picker at the PC clock, so FromValue sends the current time.
            dtpCurrentTime.Value = DateTime.Now;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                // Replaces the shared _deviceVO with the stored copy, so status changes written by
                // other code become visible here.
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
            }
            // Status 0 disables Setup and 1 enables it; any other value leaves the label and
            // button unchanged.
            if (_deviceVO.Device_status == 0)
            {
                lblConnected.Text = Culture.GetText(null, "DeviceDisconnect");
                btnSetup.Enabled = false;
            }
            else if (_deviceVO.Device_status == 1)
            {
                lblConnected.Text = Culture.GetText(null, "DeviceConnect");
                btnSetup.Enabled = true;
            }
        }

        private void btnClearData_Click(object sender, EventArgs e)
        {
            // Disables the form around the blocking wait in CreateDeleteCommand.
            Enabled = false;
            CreateDeleteCommand();
            Enabled = true;
        }

        private void chkUseSystemTime_CheckedChanged(object sender, EventArgs e)
        {
            // The picker is editable only when the PC clock is not used; otherwise the timer
            // overwrites it each second.
            if (chkUseSystemTime.Checked)
            {
                dtpCurrentTime.Enabled = false;
            }
            else
            {
                dtpCurrentTime.Enabled = true;
            }
        }

        /// <summary>
        /// Builds a new DT172Type from the current control state; this is the object both stored on
        /// the device row and sent as the SET command.
        /// </summary>
        private DT172Type FromValue()
        {
            DT172Type dt172Type=new DT172Type();
            DateTime selectedTime = dtpCurrentTime.Value;

            if (rboInstantSetting.Checked)
            {
                dt172Type.RecordMode = 0;
            }
            else
            {
                dt172Type.RecordMode = 1;
            }
            // Same conversion as RecordingTimeChange: Hour with value 2 gives 7200 seconds.
            if (cboSampleRate.SelectedIndex == 0)
            {
                dt172Type.SampleInterval = (int)numSampleRate.Value;
            }
            else if (cboSampleRate.SelectedIndex == 1)
            {
                dt172Type.SampleInterval = (int)numSampleRate.Value * 60;
            }
            else
            {
                dt172Type.SampleInterval = (int)numSampleRate.Value * 60 * 60;
            }

            // If no LED button is checked, LED keeps the new object's default value.
            if (rboLEDFlashCycle10.Checked)
            {
                dt172Type.LED = 10;
            }
            else if (rboLEDFlashCycle20.Checked)
            {
                dt172Type.LED = 20;
            }
            else if (rboLEDFlashCycle30.Checked)
            {
                dt172Type.LED = 30;
            }
            else if (rboNoLight.Checked)
            {
                dt172Type.LED = 0;
            }

            if (chkLEDFlash.Checked)
            {
                dt172Type.EnableAlarm = 1;
            }
            else
            {
                dt172Type.EnableAlarm = 0;
            }

            // Only the first combo is read; the mirroring handlers keep the second one equal to
            // it.
            dt172Type.Alarm_unit = (byte)combTempUnit1.SelectedIndex;
            // The decimal-to-short cast truncates toward zero: 25.7 becomes 25 and -3.9 becomes
            // -3. The designer range of -32768 to 32767 fits a short.
            dt172Type.Low_alarm1 = (short)numLowAlarmTK1.Value;
            dt172Type.High_alarm1 = (short)numHighAlarmTK1.Value;
            dt172Type.Low_alarm2 = (short)numLowAlarmTK2.Value;
            dt172Type.High_alarm2 = (short)numHighAlarmTK2.Value;

            // Sent as separate fields, taken from the picker (the PC clock while Use System Time
            // is checked).
            dt172Type.Year = (short)selectedTime.Year;
            dt172Type.Month = (byte)selectedTime.Month;
            dt172Type.Day = (byte)selectedTime.Day;
            dt172Type.Hour = (byte)selectedTime.Hour;
            dt172Type.Minute = (byte)selectedTime.Minute;
            dt172Type.Second = (byte)selectedTime.Second;
            return dt172Type;

        }

        private void numSampleRate_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the recording-time display in step with the rate value.
            RecordingTimeChange();
        }

        private void cboSampleRate_Click(object sender, EventArgs e)
        {
            RecordingTimeChange();
        }

        private void combTempUnit1_Click(object sender, EventArgs e)
        {

        }
        //同步温度
        private void combTempUnit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guard off while copying, so the other combo's handler does not copy back; it is
            // turned on again afterwards.
            if (trigger_change)
            {
                trigger_change = false;
                combTempUnit2.SelectedIndex = combTempUnit1.SelectedIndex;
                trigger_change = true;
            }

        }
        private void combTempUnit2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (trigger_change)
            {
                // Mirror of combTempUnit1_SelectedIndexChanged in the other direction.
                trigger_change = false;
                combTempUnit1.SelectedIndex = combTempUnit2.SelectedIndex;
                trigger_change = true;
            }
        }

        private void cboSampleRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecordingTimeChange();
            // Seconds and minutes allow 1 to 59; hours allow 1 to 12.
            if (cboSampleRate.SelectedIndex == 0 || cboSampleRate.SelectedIndex == 1)
            {
                numSampleRate.Minimum = 1;
                numSampleRate.Maximum = 59;
            }
            else
            {
                numSampleRate.Minimum = 1;
                numSampleRate.Maximum = 12;
            }
        }

    }
}

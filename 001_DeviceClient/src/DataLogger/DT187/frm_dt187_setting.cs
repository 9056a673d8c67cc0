/*
 * Lets the user edit a DT187 logger's settings and send them to the device through the local
 * SQLite database. The constructor fills the combo lists and calls InitControl, which loads either
 * the device's stored JSON settings or DT187Type defaults into the controls. On Setup,
 * CreateSetCommand validates the inputs, has FromValue read the controls back into a DT187Type,
 * and saves the settings, alias and alarm thresholds. It then inserts a SET command row and polls
 * that row's Result until another process marks it done or failed. A one-second timer keeps the
 * clock and the connection state current, and it replaces the shared _deviceVO with the latest
 * database row on each tick.
 */
using System;
using System.Windows.Forms;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;
using DeviceClient.Util;
using DT178;
using log4net;
using DT187;
using Newtonsoft.Json;
using DMSShare.Data;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Threading;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.DT187
{
    /// <summary>
    /// Setting form - Used to configure the settings of a DT187 Device.
    /// </summary>
    public partial class frm_dt187_setting : Form
    {
        #region Private Variables

        /// <summary>
        /// DeviceVO - Selected device's VO.
        /// </summary>
        private DeviceVO _deviceVO;

        private readonly ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_dt187_setting));

        #endregion

        #region Initialization

        /// <summary>
        /// Initialize instance.
        /// </summary>
        /// <param name="device_label">Device label string, unused.</param>
        /// <param name="deviceVO">Selected device's VO.</param>
        /// 
        public frm_dt187_setting(String device_label, DeviceVO deviceVO)
        {
            // Must run first, because every later statement uses controls that this call creates.
            InitializeComponent();

            Culture.ChangeLanguage(this);

            lb_wait.Text = Culture.GetText(null, "Wait");

            // Replaces the list built in InitializeComponent and selects its first entry. The
            // entry texts act as keys for DT187Obj.GetSampleRate lookups in FromValue and
            // RecordingTimeChange, so they must match that dictionary's keys.
            initComboBox();


            // Assigned before InitControl, because InitControl reads Device_alias and Device_id
            // from this field.
            _deviceVO = deviceVO;

            // Load sample point
            cboSamplePoints.Items.Clear();
            // Rebuilds the sample-point list up to 60000. No entry is selected until InitControl
            // picks the one whose text equals SampleNumTotal.
            cboSamplePoints.Items.Add("50");
            cboSamplePoints.Items.Add("100");
            cboSamplePoints.Items.Add("500");
            cboSamplePoints.Items.Add("1000");
            cboSamplePoints.Items.Add("2000");
            cboSamplePoints.Items.Add("4000");
            cboSamplePoints.Items.Add("6000");
            cboSamplePoints.Items.Add("8000");
            cboSamplePoints.Items.Add("10000");
            cboSamplePoints.Items.Add("12000");
            cboSamplePoints.Items.Add("14000");
            cboSamplePoints.Items.Add("16000");
            cboSamplePoints.Items.Add("32000");
            cboSamplePoints.Items.Add("60000");

            // Stored settings are loaded with loadDB true, so alarm thresholds saved in the alert
            // table override those in the JSON. With no stored settings, defaults are used and the
            // database is not read.
            if (!String.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                // A JSON value of null yields a null object, and InitControl then fills only the
                // logger name.
                var defaultValues = (DT187Type)(JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DT187Type)));
                InitControl(defaultValues, true);
            }
            else
            {
                InitControl(DT187Type.DefaultValue(), false);
            }

            // Set window title to the device name
            this.Text = String.Format("{0} - {1} (HW ID:{2})", _deviceVO.Device_alias, Culture.GetText(null, "SETTING"), _deviceVO.Device_hardware_id);

            // The handlers are attached after InitControl, so the selections made while loading
            // raise no events. InitControl calls RecordingTimeChange itself instead. Both combos
            // share one handler because the recording time depends on both the rate and the point
            // count.
            cboSampleRate.SelectedIndexChanged += cboSampleRate_SelectedIndexChanged;
            cboSamplePoints.SelectedIndexChanged += cboSampleRate_SelectedIndexChanged;
            // InitializeComponent creates the timer enabled with a 1000 ms interval, so ticks
            // start once the form's message loop runs.
            timCurrentTimer.Tick += timCurrentTimer_Tick;

            // Centres the wait label on the form, using the outer size of the form rather than its
            // client area.
            lb_wait.Top = (this.Height - lb_wait.Height) / 2;
            lb_wait.Left = (this.Width - lb_wait.Width) / 2;
        }

        private void initComboBox()
        {
            cboSampleRate.Items.Clear();
            cboSampleRate.Items.Add("3s");
            cboSampleRate.Items.Add("5s");
            cboSampleRate.Items.Add("10s");
            cboSampleRate.Items.Add("30s");
            cboSampleRate.Items.Add("1m");
            cboSampleRate.Items.Add("5m");
            cboSampleRate.Items.Add("10m");
            cboSampleRate.Items.Add("30m");
            cboSampleRate.Items.Add("1hr");
            cboSampleRate.Items.Add("2hr");
            cboSampleRate.Items.Add("3hr");
            cboSampleRate.Items.Add("6hr");
            cboSampleRate.Items.Add("12hr");
            cboSampleRate.Items.Add("24hr");
            cboSampleRate.SelectedIndex = 0;
        }

        /// <summary>
        /// Set control's values to default.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            
            // Resets the controls to DT187Type defaults without reading the alert table. The
            // logger name is still refilled from Device_alias, not taken from the defaults.
            InitControl(DT187Type.DefaultValue(), false);
        }

        #endregion

        #region Button Handlers


        /// <summary>
        /// Submit the settings to the device.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            // The timer is paused during the command because CreateSetCommand calls
            // Application.DoEvents while polling. Without the pause, a tick could reload _deviceVO
            // or re-enable Setup in the middle of the operation. If CreateSetCommand closes the
            // form, the lines after it run on the closed form.
            _logger.Info("Setup clicked");
            lb_wait.Visible = true;
            timCurrentTimer.Enabled = false;
            btnSetup.Enabled = false;
            CreateSetCommand();
            btnSetup.Enabled = true;
            timCurrentTimer.Enabled = true;
            lb_wait.Visible = false;
        }

        private void cboSampleRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputes the recording time whenever the sample rate or the point count changes.
            RecordingTimeChange();
        }

        /// <summary>
        /// Cancel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Stops the timer before closing, so no tick reads the database while the form is
            // shutting down.
            timCurrentTimer.Enabled = false;

            
            Close();
        }

        #endregion

        private void timCurrentTimer_Tick(object sender, EventArgs e)
        {
            // The clock and the device status are refreshed only while "Use System Time" is
            // checked. When it is unchecked, the connection label and the Setup button keep their
            // last state.
            if (chkUseSystemTime.Checked)
            {
                dtpCurrentTime.Value = DateTime.Now;

                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    DeviceDAO deviceDAO = new DeviceDAO(conn);
                    // Replaces the shared field with the current database row, so a later
                    // CreateSetCommand saves on top of the latest data.
                    _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
                }

                // Status 0 disables Setup and status 1 enables it. Any other value leaves the
                // label and the button as they were.
                if (_deviceVO.Device_status == 0)
                {
                    lblConnected.Text = Culture.GetText(null, "DeviceDisconnect");
                    btnSetup.Enabled = false;
                }
                else
                if (_deviceVO.Device_status == 1)
                {
                    lblConnected.Text = Culture.GetText(null, "DeviceConnect");
                    btnSetup.Enabled = true;
                }                
            }

            
        }
        /// <summary>
        /// Builds and sends a SET command carrying the serialized DT187Type. The logger name must
        /// not be empty, and the low alarm must be strictly below the high alarm: low 5.0 with high
        /// 5.0 is rejected. Only the first failed check shows a message.
        /// </summary>
        private void CreateSetCommand()
        {
            // Submit command to device
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = _deviceVO.Device_id;
            commandVO.Command_type = "SET";
            commandVO.Object_type = "DT187Type";

            bool validInput = true;
            if (txtLoggerName.Text.Equals(string.Empty))
            {
                validInput = false;
                MessageBox.Show(Culture.GetMessageText("LoggerNameNotEmpty"), Culture.GetText(null, "DMS"));
            }

            if (validInput && numLowAlarm.Value >= numHighAlarm.Value)
            {
                validInput = false;
                MessageBox.Show(Culture.GetMessageText("LowHigh"), Culture.GetText(null, "DMS"));
            }
            if(validInput)
            {
                DT187Type dt187Data = FromValue();

                CommandDAO _commandDAO = null;

                // The command payload and the saved Device_setting are the same JSON, so the next
                // time the form opens it shows exactly what was sent.
                commandVO.Command = JsonConvert.SerializeObject(dt187Data);
                int cnt = 0;
                bool is_done = false;

                _logger.Info("Prepare submit command");

                // The device row, the alert row and the command row are written on one connection,
                // in that order, before any reply is awaited.
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    _logger.Info("Prepare update device");
                    DeviceDAO deviceDAO = new DeviceDAO(conn);
                    _deviceVO.Device_setting = JsonConvert.SerializeObject(dt187Data);
                    _deviceVO.Device_alias = txtLoggerName.Text;
                    deviceDAO.Update(_deviceVO);

                    _logger.Info("Prepare update alert");
                    updateAlert(conn);

                    _commandDAO = new CommandDAO(conn);
                    _logger.Info("Prepare create command vo");
                    commandVO = _commandDAO.Create(commandVO);
                    _logger.Info("created command vo");
                }

                // Polls the command row at most 100 times with a 100 ms sleep between tries, which
                // is about ten seconds plus database time. A Result of 1 means success, 2 means
                // failure, and any other value keeps waiting. If the row disappears, the loop
                // stops and the command counts as failed. DoEvents keeps the window painting
                // during the wait.
                while (cnt < 100)
                {
                    using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                    {
                        _logger.Info("Check reply");
                        _commandDAO = new CommandDAO(conn);
                        commandVO = _commandDAO.Get(commandVO.id);
                    }

                    if (commandVO == null)
                    {
                        break;
                    }

                    if (commandVO.Result == 1)
                    {
                        is_done = true;
                        break;
                    }
                    else
                    if (commandVO.Result == 2)
                    {
                        is_done = false;
                        break;
                    }

                    cnt++;
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
                _logger.Info("Finished");
                // On failure the form stays open, but the device settings and alarms were already
                // saved before the polling began.
                if (is_done == false)
                {
                    MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
                    return;
                }
                else
                {
                    // The message depends on the start mode: Manual waits for the user to start
                    // logging, and Auto means the logger is already running.
                    if (rboManualSetting.Checked == true)
                    {                        
                        MessageBox.Show(Culture.GetMessageText("StartLog"), Culture.GetText(null, "DMS"));
                    }
                    else
                    {
                        MessageBox.Show(Culture.GetMessageText("LoggerRun"), Culture.GetText(null, "DMS"));    
                    }
                                   
                }

                // The form closes only after a confirmed success.
                Close();
            }
            
        }

        /// <summary>
        /// Update Alert
        /// </summary>
        private void updateAlert(SQLiteConnection conn)
        {
            
            // Writes the alarm thresholds into the alert row for this device, creating the row if
            // Get returns null. Only index 0 of Device_min and Device_max is written, as the
            // displayed text of each control. A Device_id of 0 marks a row that is not yet in the
            // database.
            Device_alertDAO deviceAlertDAO = new Device_alertDAO(conn);
            Device_alertVO deviceAlertVO = new Device_alertVO();
            deviceAlertVO = deviceAlertDAO.Get(_deviceVO.Device_id);
            if (deviceAlertVO == null)
            {
                deviceAlertVO = new Device_alertVO();
            }

            double lowAlarm = Double.Parse(numLowAlarm.Text);
            double highAlarm = Double.Parse(numHighAlarm.Text);

            deviceAlertVO.Device_min[0] = numLowAlarm.Text;
            deviceAlertVO.Device_max[0] = numHighAlarm.Text;

            if (deviceAlertVO.Device_id == 0)
            {
                deviceAlertVO.Device_id = _deviceVO.Device_id;
                deviceAlertDAO.Create(deviceAlertVO);
            }
            else
            {
                deviceAlertDAO.Update(deviceAlertVO);
            }
        }
        /// <summary>
        /// Computes DT187Type from form settings.
        /// </summary>
        /// <returns>Calculated DT187Type</returns>
        private DT187Type FromValue()
        {
            // Reads the controls into a new DT187Type. The time fields come from the picker, which
            // the timer keeps at system time while the box is checked.
            DT187Type dt187Type = new DT187Type();

            DateTime currentTime = dtpCurrentTime.Value;

            int isecs;



            // flashCycle stays 0 if none of the three cycle buttons is checked.
            int flashCycle = 0;

            if (rboLEDFlashCycle10.Checked == true)
            {
                flashCycle = 10;
            }
            else
            {
                if (rboLEDFlashCycle20.Checked == true)
                {
                    flashCycle = 20;
                }
                else
                {
                    if (rboLEDFlashCycle30.Checked == true)
                    {
                        flashCycle = 30;
                    }
                }
            }


            // Throws if no sample-point entry is selected, because SelectedItem is then null.
            dt187Type.SampleNumTotal = Convert.ToInt32(cboSamplePoints.SelectedItem.ToString());
            dt187Type.SampleNumCurrent = 0;

            // If the rate text is not a dictionary key, TryGetValue sets isecs to 0 and
            // SampleInterval keeps the default from the constructor.
            if (DT187Obj.GetSampleRate().TryGetValue(cboSampleRate.SelectedItem.ToString(), out isecs))
                dt187Type.SampleInterval = isecs;

            dt187Type.Year = currentTime.Year;           
            // Alarm values are parsed from the controls' displayed text using the current culture.
            dt187Type.Low_alarm1 = Single.Parse(numLowAlarm.Text);           
            dt187Type.High_alarm1 = Single.Parse(numHighAlarm.Text);

            // Month, day, hour, minute and second all fit in a byte, so these casts lose nothing.
            dt187Type.Month = (byte)currentTime.Month;
            dt187Type.Day = (byte)currentTime.Day;
            dt187Type.Hour = (byte)currentTime.Hour;
            dt187Type.Minute = (byte)currentTime.Minute;
            dt187Type.Second = (byte)currentTime.Second;

            // The cycle, isecs and the LED checkbox are combined by GetPackType into PacketType.
            // InitControl reverses this with GetLEDFlashCycle.
            if (rboLEDFlashCycle10.Checked == true)
            {
                flashCycle = 10;
            }
            else
            {
                if (rboLEDFlashCycle20.Checked == true)
                {
                    flashCycle = 20;
                }
                else
                {
                    if (rboLEDFlashCycle30.Checked == true)
                    {
                        flashCycle = 30;
                    }
                }
            }
                    
            // Get flash cycle
            dt187Type.PacketType = (byte)DT187Obj.GetPackType(isecs, flashCycle, chkLEDFlash.Checked);
            
            dt187Type.LoggerName = txtLoggerName.Text;

            // Start mode codes: 0x02 for Auto, 0x01 for Manual, and 0x04 when neither is checked.
            // InitControl maps 0x01 to Manual and every other value to Auto.
            if (rboInstantSetting.Checked == true)
            {
                dt187Type.Notused = 0x02;
            }
            else
            {
                if (rboManualSetting.Checked == true)
                {
                    dt187Type.Notused = 0x01;
                }
                else
                {
                    dt187Type.Notused = 0x04;
                }
            }

            return dt187Type;
        }

        /// <summary>
        /// Initializes control with the provided DT187Type settings.
        /// </summary>
        /// <param name="dt187Data">Controls settings</param>
        private void InitControl(DT187Type dt187Data, bool loadDB)
        {
            // With no settings object, only the name is filled and all other controls keep their
            // current values.
            if (dt187Data == null)
            {
                txtLoggerName.Text = _deviceVO.Device_alias;
                return;
            }

            int ledflashcycle = 0;

            bool IsCheck = false;
            // PacketType 0 means the LED alert is off and the cycle is 10 s. Otherwise the cycle
            // and the checkbox state are decoded from the interval and the packet type through the
            // ref arguments.
            if (dt187Data.PacketType != 0x00)
            {
                DT187Obj.GetLEDFlashCycle(dt187Data.SampleInterval, dt187Data.PacketType, ref ledflashcycle, ref IsCheck);               
            }
            else
            {
                IsCheck = false;
                ledflashcycle = 10;
            }

            cboSamplePoints.SelectedItem = dt187Data.SampleNumTotal.ToString();

            Dictionary<string, int> Rate = DT187Obj.GetSampleRate();

            // Reverse lookup: the first rate key whose seconds equal SampleInterval is selected.
            // If none matches, the selection stays at index 0 from initComboBox.
            foreach (string key in Rate.Keys)
            {
                if (Rate[key] == dt187Data.SampleInterval)
                {
                    cboSampleRate.SelectedItem = key;
                    break;
                }
            }

            // The name always comes from the device alias, not from the LoggerName stored in the
            // settings.
            txtLoggerName.Text = _deviceVO.Device_alias;

            if (dt187Data.Notused == 0x01)
            {
                rboManualSetting.Checked = true;
            }
            else
            {
                rboInstantSetting.Checked = true;
            }

            // A cycle other than 10, 20 or 30 leaves all three radio buttons as they were.
            switch (ledflashcycle)
            {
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


            chkLEDFlash.Checked = IsCheck;

            numLowAlarm.Text = dt187Data.Low_alarm1.ToString();
            numHighAlarm.Text = dt187Data.High_alarm1.ToString();
            // Called directly because the SelectedIndexChanged handlers are not yet attached when
            // the constructor runs this method.
            RecordingTimeChange();

            // When a saved alert row exists, its thresholds replace the alarm values just taken
            // from the settings JSON.
            if (loadDB)
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    Device_alertDAO deviceAlertDAO = new Device_alertDAO(conn);
                    Device_alertVO deviceAlertVO = new Device_alertVO();
                    deviceAlertVO = deviceAlertDAO.Get(_deviceVO.Device_id);

                    ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);

                    if (deviceAlertVO != null)
                    {
                        numLowAlarm.Text = deviceAlertVO.Device_min[0];
                        numHighAlarm.Text = deviceAlertVO.Device_max[0];
                    }
                }
            }
        }

        /// <summary>
        /// Recording time is computed by GetRectime from the point count and the rate in seconds,
        /// then formatted by FormatRecordDate. Any exception, such as no selected rate or
        /// non-numeric points text, is swallowed. The box then keeps its previous text, or holds
        /// the unformatted value if only the formatting step failed.
        /// </summary>
        private void RecordingTimeChange()
        {
            try
            {
                // Calculate RecordingTime
                int isecs = 0;

            DT187Obj.GetSampleRate().TryGetValue(cboSampleRate.SelectedItem.ToString(), out isecs);
            

            txtRecordingTime.Text = DT187Obj.GetRectime(Convert.ToInt32(cboSamplePoints.Text), isecs);
            txtRecordingTime.Text = UtilHelper.FormatRecordDate(txtRecordingTime.Text);
            }
            catch
            { }
        }

        private void chkUseSystemTime_CheckedChanged(object sender, EventArgs e)
        {
            // The picker is editable only while system time is off, because otherwise the timer
            // overwrites it every second.
            if (chkUseSystemTime.Checked)
            {
                dtpCurrentTime.Enabled = false;
            }
            else
            {
                dtpCurrentTime.Enabled = true;
            }
        }

        private void gbAlarmSettings_Enter(object sender, EventArgs e)
        {

        }
    }
}

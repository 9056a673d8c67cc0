/*
 * Edits a data logger's saved settings and pushes them to the device through a command queue
 * stored in SQLite. The constructor fills the controls from the device row's JSON setting, or from
 * defaults when it is empty, and a once-per-second timer reloads the device row to show the
 * connection state and the current time. On Setup, the control values are validated and packed
 * into a DL120THType. That object is saved as the device setting, alarm limits go to the alert
 * table, and a SET command row is created. The form then polls that row until the command reports
 * success or failure, or the poll gives up.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using DMSShare.Device.DataLogger;
using DMSShare.Data.VO;
using DMSShare.Util;
using DMSShare.Data.DAO;
using DMSShare.Data;
using System.Threading;
using DeviceClient.Util;
using Newtonsoft.Json;

namespace DeviceClient.DataLogger.DL120TH
{
    public partial class frm_dl120_setting : Form
    {
        /// <summary>
        /// Logs the steps of the Setup path so a stalled submit can be traced.
        /// </summary>
        private log4net.ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_dl120_setting));
        /// <summary>
        /// Holds the setting object deserialized from the device row; its instance method also
        /// decodes the LED flash cycle in InitControl.
        /// </summary>
        private DMSShare.Device.DataLogger.DL120THObj _DL120THObj;
        /// <summary>
        /// Starts as the row passed in, but each timer tick replaces it with a fresh copy from the
        /// database, so CreateSetCommand writes back whatever the last tick loaded.
        /// </summary>
        DeviceVO _deviceVO = null;

        public frm_dl120_setting(String device_label, DeviceVO deviceVO)
        {
            InitializeComponent();
            DeviceClient.Util.Culture.ChangeLanguage(this);
            // The alarm ranges match the unit: 70 °C is 158 °F, and -40 is the same value in both
            // scales, so only the maximum differs.
            if (GlobalVar.TemperatureUnit == "c")
            {
                lblTempUnitValue.Text = DeviceClient.Util.Culture.GetText(null, "CELSIUS_UNIT");
                lblTempUnitValue2.Text = DeviceClient.Util.Culture.GetText(null, "CELSIUS_UNIT");
                numTempLowAlarm.Minimum = new decimal(-40);
                numTempHighAlarm.Minimum = new decimal(-40);
                numTempLowAlarm.Maximum = new decimal(70);
                numTempHighAlarm.Maximum = new decimal(70);
            }
            else
            {
                lblTempUnitValue.Text = DeviceClient.Util.Culture.GetText(null, "FAHRENBEIT_UNIT");
                lblTempUnitValue2.Text = DeviceClient.Util.Culture.GetText(null, "FAHRENBEIT_UNIT");
                numTempLowAlarm.Minimum = new decimal(-40);
                numTempHighAlarm.Minimum = new decimal(-40);
                numTempLowAlarm.Maximum = new decimal(158);
                numTempHighAlarm.Maximum = new decimal(158);
            }

            // initComboBox selects index 0 in both lists, which fires the designer-wired handlers
            // before the device's own values are loaded.
            lb_wait.Text = DeviceClient.Util.Culture.GetText(null, "Wait");
            initComboBox();

            _deviceVO = deviceVO;
            _DL120THObj = new DL120THObj();
            // Definition 1 offers points up to 16000; every other definition also gets 32000.
            // Clearing the list drops any selection, so InitControl must choose one afterwards.
            if (deviceVO.Device_defination_id == 1)
            {
                cboSamplePoints.Items.Clear();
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
            }
            else
            {
                cboSamplePoints.Items.Clear();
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
            }

            // When a saved setting exists, loadDB is true, so the alarm values from the JSON are
            // then overwritten by the alert table's values.
            if (!String.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                _DL120THObj.DL120THData = (DL120THType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL120THType));
                InitControl(_DL120THObj.DL120THData, true);
            }
            else
            {
                InitControl(DL120THObj.DefaultValue(_deviceVO.Device_alias, _deviceVO.Device_defination_id), false);
            }

            this.Text = String.Format("{0} - {1} (HW ID:{2})", _deviceVO.Device_alias,
                                                               DeviceClient.Util.Culture.GetText(null, "SETTING"),
                                                               _deviceVO.Device_hardware_id);

            // These handlers are also attached in InitializeComponent, so they are added a second
            // time here; the timer's Tick is attached only here.
            this.cboSampleRate.SelectedIndexChanged += new EventHandler(this.cboSampleRate_SelectedIndexChanged);
            this.cboSamplePoints.SelectedIndexChanged += new EventHandler(this.cboSamplePoints_SelectedIndexChanged);
            this.timCurrentTimer.Tick += new EventHandler(this.timCurrentTimer_Tick);

            // Definition 2 hides every humidity alarm control, and CreateSetCommand skips the
            // humidity check for any definition except 1.
            if (deviceVO.Device_defination_id == 2)
            {
                lblHumidity.Visible = false;
                lblHumidityLowAlarm.Visible = false;
                lblHumidityHighAlarm.Visible = false;
                lblHumidityUnitValue.Visible = false;
                lblHumidityUnitValue2.Visible = false;
                numHumidityLowAlarm.Visible = false;
                numHumidityHighAlarm.Visible = false;
            }

            // Centers the wait label using the form's outer size, which includes the border and
            // title bar.
            lb_wait.Top = (this.Height - lb_wait.Height) / 2;
            lb_wait.Left = (this.Width - lb_wait.Width) / 2;
        }

        /// <summary>
        /// Rebuilds the sample rate list with keys that DL120THObj.GetSampleRate must contain,
        /// because the selected text is looked up there.
        /// </summary>
        private void initComboBox()
        {
            cboSampleRate.Items.Clear();
            cboSampleRate.Items.Add("2s");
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
            cboSamplePoints.SelectedIndex = 0;
        }

        //==========================================================================================

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Loads defaults into the controls only; nothing is saved until Setup is pressed.
            DL120THType dl120THData = DL120THObj.DefaultValue(_deviceVO.Device_alias, _deviceVO.Device_defination_id);
            InitControl(dl120THData, false);
        }

        /// <summary>
        /// CreateSetCommand blocks on the UI thread while it polls. The timer is stopped first so a
        /// tick cannot swap _deviceVO or re-enable the Setup button during the submit.
        /// </summary>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            _logger.Info("Setup clicked");
            lb_wait.Visible = true;
            timCurrentTimer.Enabled = false;
            btnSetup.Enabled = false;
            CreateSetCommand();
            btnSetup.Enabled = true;
            timCurrentTimer.Enabled = true;
            lb_wait.Visible = false;
        }

        private void cboSamplePoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecordingTimeChange();
        }

        private void cboSampleRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecordingTimeChange();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The timer is stopped before closing so no tick runs against a closing form.
            timCurrentTimer.Enabled = false;
            this.Close();
        }

        /// <summary>
        /// Only runs while "Use System Time" is checked, so unchecking it also stops the
        /// connection-status refresh.
        /// </summary>
        private void timCurrentTimer_Tick(object sender, EventArgs e)
        {
            if (!chkUseSystemTime.Checked)
                return;

            DeviceVO deviceVO = new DeviceVO();

            dtpCurrentTime.Value = DateTime.Now;



            // Device
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);

                // Replaces the form's device object with the current database row, which carries
                // the latest Device_status.
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);

            }

            // Status 0 disables Setup and status 1 enables it; any other value leaves both the
            // label and the button as they were.
            if (_deviceVO.Device_status == 0)
            {

                lblConnected.Text = DeviceClient.Util.Culture.GetText(null, "DeviceDisconnect");
                btnSetup.Enabled = false;

            }
            else if (_deviceVO.Device_status == 1)
            {
                lblConnected.Text = DeviceClient.Util.Culture.GetText(null, "DeviceConnect");
                btnSetup.Enabled = true;
            }

        }
        //==========================================================================================

        private void CreateSetCommand()
        {
            // This value is not used later in this method.
            var temp_unit = GlobalVar.TemperatureUnit;

            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = _deviceVO.Device_id;
            commandVO.Command_type = "SET";
            commandVO.Object_type = "DL120THType";

            bool check = true;
            // An empty name returns immediately. The other checks only clear check, so at most one
            // message is shown and nothing is written.
            if (txtLoggerName.Text.Equals(string.Empty))
            {
                check = false;
                MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("LoggerNameNotEmpty"), DeviceClient.Util.Culture.GetText(null, "DMS"));
                return;
            }
            // Equal limits are rejected as well as reversed ones; for example, low 25.0 and high
            // 25.0 fails.
            if (check && numTempLowAlarm.Value >= numTempHighAlarm.Value)
            {
                check = false;
                MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("TempLowHigher"), DeviceClient.Util.Culture.GetText(null, "DMS"));
            }
            if (_deviceVO.Device_defination_id == 1)
            {
                if (check && numHumidityLowAlarm.Value >= numHumidityHighAlarm.Value)
                {
                    check = false;
                    MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("HumidityLowHigher"), DeviceClient.Util.Culture.GetText(null, "DMS"));
                }
            }

            if (check)
            {
                // The same serialized object goes into both the command row and the device's
                // stored setting, so the next form load shows what was sent.
                DL120THType DL120THData = DL120FromValue();
                CommandDAO commandDAO = null;
                commandVO.Command = JsonConvert.SerializeObject(DL120THData);

                int retry = 0;
                bool result = false;


                _logger.Info("Prepare submit command");

                // The device row, the alert limits and the new command row are all written on one
                // connection. This happens before any reply, so a failed or timed-out command
                // still leaves the device setting and alerts changed.
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    _logger.Info("Prepare update device");

                    DeviceDAO deviceDAO = new DeviceDAO(conn);

                    _deviceVO.Device_setting = JsonConvert.SerializeObject(DL120THData);
                    _deviceVO.Device_alias = txtLoggerName.Text;

                    deviceDAO.Update(_deviceVO);

                    // Update or Create Device_alert
                    _logger.Info("Prepare update alert");
                    updateAlert(conn);


                    commandDAO = new CommandDAO(conn);

                    _logger.Info("Prepare create command vo");
                    // Create returns the stored command, whose id the poll loop below uses to
                    // reread it.
                    commandVO = commandDAO.Create(commandVO);
                    _logger.Info("created command vo");
                }

                // Polls up to 100 times with a 100 ms sleep, about 10 seconds in all. Result 1
                // means success and 2 means failure; any other value keeps waiting, and a missing
                // row ends the loop as a failure.
                while (retry < 100)
                {
                    using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                    {
                        _logger.Info("Check reply");
                        commandDAO = new CommandDAO(conn);
                        commandVO = commandDAO.Get(commandVO.id);
                    }

                    if (commandVO == null) break;

                    if (commandVO.Result == 1)
                    {
                        result = true;
                        break;
                    }
                    else if (commandVO.Result == 2)
                    {
                        result = false;
                        break;
                    }

                    retry++;

                    Thread.Sleep(100);
                    // Lets the form repaint, including the wait label, between polls, since this
                    // loop runs on the UI thread.
                    Application.DoEvents();
                }

                _logger.Info("Finished");

                // A timeout, a vanished command row or a Result of 2 all lead to the same failure
                // message, and the form stays open.
                if (result == false)
                {
                    MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("FailUpdate"), DeviceClient.Util.Culture.GetText(null, "DMS"));
                    return;
                }

                // The message after success depends on the start condition: Manual shows one text
                // and Auto shows another.
                if (rboManualSetting.Checked)
                {
                    MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("StartLog"), DeviceClient.Util.Culture.GetText(null, "DMS"));

                }
                else
                {
                    MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("LoggerRun"), DeviceClient.Util.Culture.GetText(null, "DMS"));

                }
                this.Close();
            }
        }

        /// <summary>
        /// Writes the alarm limits into the device's alert record. Slot 0 holds Celsius, slot 1
        /// holds Fahrenheit and slot 2 holds humidity, and both temperature slots are filled
        /// whichever unit is shown.
        /// </summary>
        private void updateAlert(SQLiteConnection conn)
        {
            Device_alertDAO device_alertDAO = new Device_alertDAO(conn);
            Device_alertVO device_alertVO = new Device_alertVO();

            device_alertVO = device_alertDAO.Get(_deviceVO.Device_id);

            // A missing record is replaced by a new object, whose Device_id of 0 later selects
            // Create over Update.
            if (device_alertVO == null)
            {
                device_alertVO = new Device_alertVO();
            }

            double lowTemp = Double.Parse(this.numTempLowAlarm.Text);
            double highTemp = Double.Parse(this.numTempHighAlarm.Text);
            // The displayed values go into the slot for the current unit, and the other slot gets
            // the converted values, so switching units later still finds matching limits.
            if (GlobalVar.TemperatureUnit == "c")
            {
                device_alertVO.Device_min[0] = this.numTempLowAlarm.Text;
                device_alertVO.Device_max[0] = this.numTempHighAlarm.Text;

                device_alertVO.Device_min[1] = Formula.CalTempFahrenheit(lowTemp).ToString();
                device_alertVO.Device_max[1] = Formula.CalTempFahrenheit(highTemp).ToString();
            }
            else
            {
                device_alertVO.Device_min[1] = this.numTempLowAlarm.Text;
                device_alertVO.Device_max[1] = this.numTempHighAlarm.Text;

                device_alertVO.Device_min[0] = Formula.CalTempCelsius(lowTemp).ToString();
                device_alertVO.Device_max[0] = Formula.CalTempCelsius(highTemp).ToString();
            }


            device_alertVO.Device_min[2] = this.numHumidityLowAlarm.Text;
            device_alertVO.Device_max[2] = this.numHumidityHighAlarm.Text;

            // A Device_id of 0 means no stored record was found, so the new record is given this
            // device's id before being created.
            if (device_alertVO.Device_id == 0)
            {
                device_alertVO.Device_id = _deviceVO.Device_id;
                device_alertDAO.Create(device_alertVO);
            }
            else
            {
                device_alertDAO.Update(device_alertVO);
            }
        }

        //==========================================================================================
        private DL120THType DL120FromValue()
        {

            // Builds the setting object sent to the device from the current control values.
            DL120THType dl120THData = new DL120THType();

            // With "Use System Time" on, the timer keeps this within a second of now; otherwise it
            // is the time the user entered.
            DateTime dt = dtpCurrentTime.Value;
            Int32 sample_interval;
            Int32 flashCycle;
            int sample_points;
            int logging_type;

            // Stays 0 if no flash-cycle radio button is checked.
            flashCycle = 0;
            if (rboLEDFlashCycle10.Checked) flashCycle = 10;
            else if (rboLEDFlashCycle20.Checked) flashCycle = 20;
            else if (rboLEDFlashCycle30.Checked) flashCycle = 30;



            //-------------------------------------

            dl120THData.ToPCHead = 0xCE;
            dl120THData.ToPCEnd = 0xCE;
            // If the selected text is not a key of the lookup, Sample_num_total keeps the value
            // the new object gave it.
            if (DL120THObj.GetSamplePoint().TryGetValue(cboSamplePoints.SelectedItem.ToString(), out sample_points))
            {
                dl120THData.Sample_num_total = sample_points;
            }

            dl120THData.Sample_num_current = 0;

            // A failed lookup leaves sample_interval at 0, and that 0 is also passed to
            // GetPackType below.
            if (DL120THObj.GetSampleRate().TryGetValue(cboSampleRate.SelectedItem.ToString(), out sample_interval))
            {
                dl120THData.Sample_interval = sample_interval;
            }

            dl120THData.Year = dt.Year;
            dl120THData.Low_alarm1 = float.Parse(this.numTempLowAlarm.Text);
            dl120THData.High_alarm1 = float.Parse(this.numTempHighAlarm.Text);

            dl120THData.Month = dt.Month;
            dl120THData.Day = dt.Day;
            dl120THData.Hour = dt.Hour;
            dl120THData.Minute = dt.Minute;
            dl120THData.Second = dt.Second;

            if (DL120THObj.GetUnit().TryGetValue(GlobalVar.TemperatureUnit, out logging_type))
            {
                dl120THData.Logging_type = Convert.ToChar(logging_type);
            }

            // The pack type combines the sample interval, flash cycle and LED alert flag;
            // InitControl reverses this through GetLEDFlashCycle.
            dl120THData.PackType = Convert.ToChar(DL120THObj.GetPackType(sample_interval, flashCycle, chkLEDFlash.Checked));

            dl120THData.Logging_name = txtLoggerName.Text;

            // The Notused field carries the start condition: '1' for Manual and '2' for Auto. If
            // neither radio button is checked, the field is left unset.
            if (rboManualSetting.Checked)
            {
                dl120THData.Notused = '1';
            }
            else if (rboInstantSetting.Checked)
            {
                dl120THData.Notused = '2';
            }

            // The humidity limits are always sent, even when their controls are hidden for
            // definition 2.
            dl120THData.Low_alarm2 = float.Parse(this.numHumidityLowAlarm.Text);
            dl120THData.High_alarm2 = float.Parse(this.numHumidityHighAlarm.Text);

            return dl120THData;
        }

        /// <summary>
        /// Copies a setting object into the controls. loadDB then lets the alert table's limits
        /// override the alarm values stored in the object.
        /// </summary>
        private void InitControl(DL120THType dl120THData, bool loadDB)
        {
            // With no data, only the logger name is set and every other control keeps its current
            // value.
            if (dl120THData == null)
            {
                txtLoggerName.Text = _deviceVO.Device_alias;
                return;
            }

            var packType = dl120THData.PackType;
            int flashCycle = 0;
            bool ledFlash = false;

            // Decodes the flash cycle and the LED alert flag from the sample interval and pack
            // type, writing them through the ref arguments.
            _DL120THObj.GetLEDFlashCycle(dl120THData.Sample_interval, (int)dl120THData.PackType, ref flashCycle, ref ledFlash);

            // The item is matched by its text, so a point count missing from this device's list is
            // not selected.
            cboSamplePoints.SelectedItem = dl120THData.Sample_num_total.ToString();
            
            // Reverse lookup: the first rate key whose interval equals the stored interval is
            // selected; with no match, the selection is left unchanged.
            var sampleRates = DL120THObj.GetSampleRate();
            foreach (var key in sampleRates.Keys)
            {
                if (sampleRates[key] == dl120THData.Sample_interval)
                {
                    cboSampleRate.SelectedItem = key;
                    break;
                }
            }

            // The name comes from the device alias, not from the Logging_name inside the setting.
            txtLoggerName.Text = _deviceVO.Device_alias;

            // Only '1' selects Manual, so any other stored value, including '2', shows Auto.
            switch (dl120THData.Notused)
            {
                case '1':
                    rboManualSetting.Checked = true;
                    break;
                default:
                    rboInstantSetting.Checked = true;
                    break;
            }

            // A decoded cycle other than 10, 20 or 30 leaves the radio buttons as they were.
            switch (flashCycle)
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

            chkLEDFlash.Checked = ledFlash;

            // load alarm value from dl120TH data
            numTempLowAlarm.Text = dl120THData.Low_alarm1.ToString();
            numTempHighAlarm.Text = dl120THData.High_alarm1.ToString();
            numHumidityLowAlarm.Text = dl120THData.Low_alarm2.ToString();
            numHumidityHighAlarm.Text = dl120THData.High_alarm2.ToString();
            // Recomputed here because the combo boxes may have been set while a selection was
            // still missing.
            RecordingTimeChange();

            if (loadDB)
            {
                // load alarm value from database
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    Device_alertDAO device_alertDAO = new Device_alertDAO(conn);
                    Device_alertVO device_alertVO = new Device_alertVO();
                    device_alertVO = device_alertDAO.Get(_deviceVO.Device_id);

                    ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);

                    if (device_alertVO != null)
                    {
                        // getColumn results are treated as one-based, so 1 is subtracted to index
                        // the Device_min and Device_max arrays.
                        numTempLowAlarm.Text = device_alertVO.Device_min[columnWrapper.getColumn(ColumnWrapper.COLUMN.TEMP_ALERT) - 1];
                        numTempHighAlarm.Text = device_alertVO.Device_max[columnWrapper.getColumn(ColumnWrapper.COLUMN.TEMP_ALERT) - 1];
                        numHumidityLowAlarm.Text = device_alertVO.Device_min[columnWrapper.getColumn(ColumnWrapper.COLUMN.REL_HUM_ALERT) - 1];
                        numHumidityHighAlarm.Text = device_alertVO.Device_max[columnWrapper.getColumn(ColumnWrapper.COLUMN.REL_HUM_ALERT) - 1];
                    }
                }
            }

        }

        /// <summary>
        /// Recomputes the recording-time text from the selected point count and sample interval.
        /// </summary>
        private void RecordingTimeChange()
        {
            // Any exception, such as a null SelectedItem while the lists are being refilled,
            // leaves the previous text in place.
            try
            {
                int interval = 0;
                DL120THObj.GetSampleRate().TryGetValue(cboSampleRate.SelectedItem.ToString(), out interval);

                // The point count is taken from the combo box text, so a selection of "1000" is
                // passed to GetRectime as 1000.
                String rec_time = DL120THObj.GetRectime(Convert.ToInt32(cboSamplePoints.Text), interval);
                txtRecordingTime.Text = UtilHelper.FormatRecordDate(rec_time);

            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        /// The time picker can only be edited when the system time is not being used; while it is
        /// disabled, the timer keeps overwriting its value.
        /// </summary>
        private void chkUseSystemTime_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseSystemTime.Checked)
            {
                dtpCurrentTime.Enabled = false;
            }
            else
            {
                dtpCurrentTime.Enabled = true;
            }
        }

        private void frm_dl120_setting_Load(object sender, EventArgs e)
        {

        }

        private void lblHumidityUnitValue2_Click(object sender, EventArgs e)
        {

        }

        private void gbAlarmSettings_Enter(object sender, EventArgs e)
        {

        }


    }
}

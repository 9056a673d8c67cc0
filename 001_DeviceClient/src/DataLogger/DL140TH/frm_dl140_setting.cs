/*
 * Shows and edits the settings of one DL140TH temperature and humidity logger, and passes changes
 * to the device through command rows in a local SQLite database rather than talking to the device
 * directly. The constructor fills the controls from the device's stored JSON setting, or from
 * defaults when there is none, with InitControl. Setup and Set Time rebuild a DL140THType from the
 * controls with DL140FromValue and insert a SET or SETTIME command. They then poll that row for up
 * to about five seconds, waiting for its Result to become 1. A one-second timer keeps the picker
 * on the current time and reloads the device row so the connection label and the Setup button
 * follow Device_status.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Data;
using System.Data.SQLite;
using DMSShare.Util;
using DMSShare.Device;
using Newtonsoft.Json;
using DMSShare.Device.DataLogger;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.DL140TH
{
    public partial class frm_dl140_setting : System.Windows.Forms.Form
    {

        /// <summary>
        /// Setting object for the open form, filled from stored JSON or defaults in the constructor
        /// and replaced by CreateSetTimeCommand with the values read from the controls.
        /// </summary>
        DL140THObj _DL140THObj;
        /// <summary>
        /// Device row for this form; the timer swaps in a fresh copy from the database every tick,
        /// and CreateSetCommand writes the new setting and alias back through it.
        /// </summary>
        DeviceVO _deviceVO;

        public frm_dl140_setting(string device_label, DeviceVO deviceVO)
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);
            this._deviceVO = deviceVO;
            this._DL140THObj = new DL140THObj();
            lb_wait.Text = Culture.GetText(null, "Wait");
            initCombo();

            // The alarm spin boxes take limits in the global display unit: -40 to 70 for Celsius
            // and -40 to 158 for Fahrenheit. Any value other than "c" falls into the Fahrenheit
            // branch.
            if (GlobalVar.TemperatureUnit == "c")
            {
                lblTempUnitValue.Text = Culture.GetText(null, "CELSIUS_UNIT");
                lblTempUnitValue2.Text = Culture.GetText(null, "CELSIUS_UNIT");
                numTempLowAlarm.Minimum = -40;
                numTempHighAlarm.Minimum = -40;
                numTempLowAlarm.Maximum = 70;
                numTempHighAlarm.Maximum = 70;
            }
            else
            {
                lblTempUnitValue.Text = Culture.GetText(null, "FAHRENBEIT_UNIT");
                lblTempUnitValue2.Text = Culture.GetText(null, "FAHRENBEIT_UNIT");
                numTempLowAlarm.Minimum = -40;
                numTempHighAlarm.Minimum = -40;
                numTempLowAlarm.Maximum = 158;
                numTempHighAlarm.Maximum = 158;
            }
            // A device with a saved setting gets loadDB = true, so InitControl also replaces the
            // alarm limits with the rows in the alert table; a new device gets DefaultValue and
            // leaves that table alone.
            if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                this._DL140THObj.DL140THData = (DL140THType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL140THType));
                this.InitControl(_DL140THObj.DL140THData, true);
            }
            else
            {
                this._DL140THObj.DL140THData = DL140THObj.DefaultValue();
                this.InitControl(_DL140THObj.DL140THData,false);
            }
            // For example, the title reads "Alias - Setting (HW ID:1234)" with the alias and
            // hardware id taken from the device row.
            this.Text = string.Format("{0} - {1} (HW ID:{2})", _deviceVO.Device_alias, Culture.GetText(null, "SETTING"), _deviceVO.Device_hardware_id);
            // Replaces the fixed date set in the designer, so the picker starts at the current
            // time.
            dtpCorrectDate.Value = DateTime.Now;
            ddlSmapleRateUnit.SelectedIndexChanged += new EventHandler(cboSmapleRateUnit_SelectedIndexChanged);
            // The designer enables the timer at a 1000 ms interval but wires no Tick handler, so
            // the refresh only begins once this handler is attached.
            timCurrentTimer.Tick += new EventHandler(timCurrentTimer_Tick);
            // Centers the hidden wait label over the form so it covers the controls while a
            // command is pending.
            lb_wait.Top = (this.Height - lb_wait.Height) / 2;
            lb_wait.Left = (this.Width - lb_wait.Width) / 2;
        }


        /// <summary>
        /// Setting SelectedIndex to 0 here fires ddlSmapleRateUnit_SelectedIndexChanged, which is
        /// wired in InitializeComponent. That sets the seconds range and computes a recording time
        /// before any setting is loaded.
        /// </summary>
        private void initCombo()
        {
            ddlSmapleRateUnit.Items.Add("s");
            ddlSmapleRateUnit.Items.Add("m");
            ddlSmapleRateUnit.Items.Add("hr");
            ddlSmapleRateUnit.SelectedIndex = 0;
        }

        private void cboSmapleRateUnit_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resets only the controls, with loadDB false so the alert table is not read. Nothing is
        /// saved until Setup is pressed, and the logger name box keeps the device alias.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            DL140THType DL140THData = DL140THObj.DefaultValue();
            InitControl(DL140THData, false);
        }

        /// <summary>
        /// The timer is stopped while the command runs because the polling loop calls
        /// Application.DoEvents. Otherwise a tick could fire during the wait, replace _deviceVO and
        /// change btnSetup.Enabled halfway through.
        /// </summary>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            lb_wait.Visible = true;
            timCurrentTimer.Enabled = false;//Close Auto Refresh
            btnSetup.Enabled = false;
            CreateSetCommand();
            btnSetup.Enabled = true;
            timCurrentTimer.Enabled = true;//Open Auto Refresh
            lb_wait.Visible = false;
        }

        /// <summary>
        /// Same wait-label and timer handling as Setup, but it sends a SETTIME command.
        /// </summary>
        private void btnSetTime_Click(object sender, EventArgs e)
        {
            lb_wait.Visible = true;
            timCurrentTimer.Enabled = false;//Close Auto Refresh
            btnSetup.Enabled = false;
            CreateSetTimeCommand();
            btnSetup.Enabled = true;
            timCurrentTimer.Enabled = true;//Open Auto Refresh
            lb_wait.Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Stopped before closing so no further tick queries the database for a closing form.
            timCurrentTimer.Enabled = false;//Close Auto Refresh
            this.Close();
        }

        /// <summary>
        /// Runs once a second. The picker follows the clock only while it is disabled, which means
        /// while "Use System Time" is checked.
        /// </summary>
        private void timCurrentTimer_Tick(object sender, EventArgs e)
        {
            if (dtpCorrectDate.Enabled == false)
            {
                dtpCorrectDate.Value = DateTime.Now;
            }

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO dao = new DeviceDAO(conn);
                // Reloads the whole device row so that Device_status reflects the latest value
                // stored in the database.
                _deviceVO = dao.Get((_deviceVO.Device_id));
            }

            // Status 0 disables Setup and status 1 enables it; any other status leaves both the
            // label and the button unchanged.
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

        /// <summary>
        /// Sends every current control value, not just the time, as a SETTIME command, with
        /// RecordDate taken from the picker. The result is known only through the command row's
        /// Result field, which the loop below reads.
        /// </summary>
        private void CreateSetTimeCommand()
        {
            CommandVO cmd = new CommandVO();
            CommandDAO dao = null;
            int j = 0;
            bool success = false;

            cmd.Device_id = _deviceVO.Device_id;
            cmd.Command_type = "SETTIME";
            cmd.Object_type = "DL140THType";

            _DL140THObj.DL140THData = this.DL140FromValue();
            _DL140THObj.DL140THData.RecordDate = dtpCorrectDate.Value;
            cmd.Command = JsonConvert.SerializeObject(_DL140THObj.DL140THData);
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                dao = new CommandDAO(conn);
                cmd = dao.Create(cmd);
            }

            // Polls at most 50 times with a 100 ms sleep, about 5 s in all. DoEvents keeps the
            // window painting meanwhile. A missing row (Get returns null) ends the loop with
            // success still false.
            while (j < 50)//5 Sec
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    dao = new CommandDAO(conn);
                    cmd = dao.Get(cmd.id);
                }

                if (cmd == null) break;
                if (cmd.Result == 1)
                {
                    success = true;
                    break;
                }
                j++;
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }

            if (!success)
            {
                MessageBox.Show(Culture.GetText(this, "SetTimeFail"), Culture.GetText(null, "DMS"));
            }
            else
            {
                MessageBox.Show(Culture.GetText(this, "SetTimeSuccess"), Culture.GetText(null, "DMS"));
            }
        }

        /// <summary>
        /// Validates the inputs, saves the new setting, alias and alarm limits in the database,
        /// then queues a SET command and waits for the device to acknowledge it. The form closes
        /// only when the command row reaches Result 1.
        /// </summary>
        private void CreateSetCommand()
        {
            CommandVO cmd = new CommandVO();
            cmd.Device_id = _deviceVO.Device_id;
            cmd.Command_type = "SET";
            cmd.Object_type = "DL140THType";
            bool validate = true;

            // The checks run in order and stop at the first failure, so only one message is shown:
            // an empty name, then low temperature >= high, then low humidity >= high. Equal limits
            // are rejected as well.
            if (txtLoggerName.Text.Equals(string.Empty))
            {
                validate = false;
                MessageBox.Show(Culture.GetMessageText("LoggerNameNotEmpty"), Culture.GetText(null, "DMS"));
            }

            if (validate == true && numTempLowAlarm.Value >= numTempHighAlarm.Value)
            {
                validate = false;
                MessageBox.Show(Culture.GetMessageText("TempLowHigher"), Culture.GetText(null, "DMS"));
            }

            if (validate == true && numHumidityLowAlarm.Value >= numHumidityHighAlarm.Value)
            {
                validate = false;
                MessageBox.Show(Culture.GetMessageText("HumidityLowHigher"), Culture.GetText(null, "DMS"));
            }

            if (validate == true)
            {
                DL140THType DL140THValue = DL140FromValue();
                CommandDAO dao = null;

                cmd.Command = JsonConvert.SerializeObject(DL140THValue);
                int j = 0;
                bool success = false;

                // The device row and alert row are written before the command is created. They
                // therefore hold the new values even when the device never acknowledges and
                // "FailUpdate" is shown.
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    DeviceDAO devDao = new DeviceDAO(conn);
                    _deviceVO.Device_setting = JsonConvert.SerializeObject(DL140THValue);
                    _deviceVO.Device_alias = txtLoggerName.Text;
                    devDao.Update(_deviceVO);

                    updateAlert(conn);

                    dao = new CommandDAO(conn);
                    cmd = dao.Create(cmd);
                }

                // Same 50 × 100 ms acknowledgement poll as CreateSetTimeCommand.
                while (j < 50)//5 Sec
                {
                    using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                    {
                        dao = new CommandDAO(conn);
                        cmd = dao.Get(cmd.id);
                    }

                    if (cmd == null) break;
                    if (cmd.Result == 1)
                    {
                        success = true;
                        break;
                    }
                    j++;
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }

                if (!success)
                {
                    MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
                }
                else
                {
                    // The success message depends on the start mode: manual start gets "StartLog"
                    // and auto start gets "LoggerRun".
                    if (rboManualSetting.Checked)
                    {
                        MessageBox.Show(Culture.GetMessageText("StartLog"), Culture.GetText(null, "DMS"));
                    }
                    else
                    {
                        MessageBox.Show(Culture.GetMessageText("LoggerRun"), Culture.GetText(null, "DMS"));
                    }
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Stores the limits in the alert row as text. Slot 0 holds Celsius, slot 1 holds
        /// Fahrenheit and slot 2 holds humidity. The temperature entered in the display unit is
        /// copied as typed, and the other unit is computed through Formula.
        /// </summary>
        private void updateAlert(SQLiteConnection conn)
        {
            Device_alertDAO alertDao = new Device_alertDAO(conn);
            Device_alertVO alertVo = new Device_alertVO();


            alertVo = alertDao.Get(_deviceVO.Device_id);

            // A device without an alert row gets a new object whose Device_id of 0 later selects
            // Create instead of Update.
            if (alertVo == null)
            {
                alertVo = new Device_alertVO();
            }

            double minTemp = Double.Parse(numTempLowAlarm.Text);
            double maxTemp = Double.Parse(numTempHighAlarm.Text); 
            // For example, in Celsius mode with a low limit of 25.0, Device_min[0] becomes "25.0"
            // and Device_min[1] becomes the CalTempFahrenheit result for 25.0.
            if (GlobalVar.TemperatureUnit == "c")
            {
                alertVo.Device_min[0] = numTempLowAlarm.Text;
                alertVo.Device_max[0] = numTempHighAlarm.Text;
                alertVo.Device_min[1] = Formula.CalTempFahrenheit(minTemp).ToString();
                alertVo.Device_max[1] = Formula.CalTempFahrenheit(maxTemp).ToString();

            }
            else
            {
                alertVo.Device_min[1] = numTempLowAlarm.Text;
                alertVo.Device_max[1] = numTempHighAlarm.Text;
                alertVo.Device_min[0] = Formula.CalTempCelsius(minTemp).ToString();
                alertVo.Device_max[0] = Formula.CalTempCelsius(maxTemp).ToString();
            }
            alertVo.Device_min[2] = numHumidityLowAlarm.Text;
            alertVo.Device_max[2] = numHumidityHighAlarm.Text;

            // Device_id 0 marks an object that did not come from the table, so it gets the device
            // id and is inserted; an existing row is updated in place.
            if (alertVo.Device_id == 0)
            {
                alertVo.Device_id = _deviceVO.Device_id;
                alertDao.Create(alertVo);
            }
            else
            {
                alertDao.Update(alertVo);
            }
        }

        /// <summary>
        /// Maps each control to a device field. The numeric codes used here are the same ones
        /// InitControl reads back, so any change must be made in both methods.
        /// </summary>
        private DL140THType DL140FromValue()
        {
            DL140THType DL140THData = new DL140THType();
            // The LED codes 24, 40, 56 and 72 pair with the 10s, 20s, 30s and Disable buttons. If
            // none is checked, Led keeps the value the new object holds.
            if (rdoLEDFlashCycle10.Checked)
                DL140THData.Led = 24;
            else if (rdoLEDFlashCycle20.Checked)
                DL140THData.Led = 40;
            else if (rdoLEDFlashCycle30.Checked)
                DL140THData.Led = 56;
            else if (rdoNoLight.Checked)
                DL140THData.Led = 72;
            //--------------------
            if (rboManualSetting.Checked)
            {
                // The flags are inverted relative to the buttons: Manual gives StatusAuto 1, No
                // Circulating gives StatusCycle 1, and a checked LED alert gives StatusFlash 0.
                DL140THData.StatusAuto = 1;
            }
            else
            {
                DL140THData.StatusAuto = 0;
            }
            //--------------------
            if (rboNoCirclating.Checked)
            {
                DL140THData.StatusCycle = 1;
            }
            else
            {
                DL140THData.StatusCycle = 0;
            }
            //--------------------
            if (chkLEDFlash.Checked)
                DL140THData.StatusFlash = 0;
            else
                DL140THData.StatusFlash = 1;
            //--------------------
            if (GlobalVar.TemperatureUnit == "f")
                DL140THData.StatusUnit = 1;
            else
                DL140THData.StatusUnit = 0;
            //--------------------
            double maxTemp = double.Parse(numTempHighAlarm.Text);
            // Both limits are parsed from the spin boxes' text, which shows one decimal place, for
            // example "-10.5".
            double minTemp = double.Parse(numTempLowAlarm.Text);
            // This flag tells the device which temperature limits are negative: 17 when both are,
            // 1 when only the low one is, and 0 when neither is. If the low limit is exactly 0, no
            // branch matches and StatusMaxMin keeps whatever the new object holds.
            if (maxTemp < 0 && minTemp < 0)
                DL140THData.StatusMaxMin = 17;
            else if (minTemp < 0 && maxTemp >= 0)
                DL140THData.StatusMaxMin = 1;
            else if (maxTemp > 0 && minTemp > 0)
                DL140THData.StatusMaxMin = 0;
            //--------------------
            if (ddlSmapleRateUnit.SelectedIndex == 0)
                DL140THData.StatusSampRateUnit = 1;
            else if (ddlSmapleRateUnit.SelectedIndex == 1)
                DL140THData.StatusSampRateUnit = 16;
            else if (ddlSmapleRateUnit.SelectedIndex == 2)
                DL140THData.StatusSampRateUnit = 17;
            //--------------------
            DL140THData.SampRate = (byte)int.Parse(numSampleRate.Value.ToString());
            // The casts drop the tenths entered in the alarm boxes; for example, a high humidity
            // limit of 85.7 is sent as 85.
            DL140THData.TMax = (byte)maxTemp;
            DL140THData.TMin = (byte)minTemp;
            DL140THData.RhMax = (byte)double.Parse(numHumidityHighAlarm.Text);
            DL140THData.RhMin = (byte)double.Parse(numHumidityLowAlarm.Text);

            // RecordDate always takes the picker's value, which the timer keeps at the current
            // time while "Use System Time" is checked.
            DL140THData.RecordDate = dtpCorrectDate.Value;

            return DL140THData;
        }

        /// <summary>
        /// Fills the controls from a setting object: sample unit codes 1, 16 and 17 select s, m and
        /// hr. When loadDB is true, the alarm limits read from the setting are then overwritten by
        /// the stored alert row. It ends by recomputing the recording time.
        /// </summary>
        private void InitControl(DL140THType dl140THData, bool loadDB)
        {
            txtLoggerName.Text = _deviceVO.Device_alias;
            // Assigning the value fires numSampleRate_ValueChanged, which recomputes the recording
            // time with the unit selected at that moment.
            numSampleRate.Value = dl140THData.SampRate;
            if (dl140THData.StatusSampRateUnit == 1)
            {
                ddlSmapleRateUnit.SelectedIndex = 0;
            }
            else if (dl140THData.StatusSampRateUnit == 16)
            {
                ddlSmapleRateUnit.SelectedIndex = 1;
            }
            else if (dl140THData.StatusSampRateUnit == 17)
            {
                ddlSmapleRateUnit.SelectedIndex = 2;
            }

            numTempHighAlarm.Text = dl140THData.TMax.ToString();
            // For example, a stored TMin of 226 is shown as 226 - 256 = -30. Values up to 158, the
            // Fahrenheit maximum, are shown as they are.
            if (dl140THData.TMin > 158)  // In case of signed 2's complement
                numTempLowAlarm.Text = (dl140THData.TMin - 256).ToString();
            else
                numTempLowAlarm.Text = dl140THData.TMin.ToString();

            numHumidityHighAlarm.Text = dl140THData.RhMax.ToString();
            numHumidityLowAlarm.Text = dl140THData.RhMin.ToString();

            chkLEDFlash.Checked = (dl140THData.StatusFlash == 0);
            if (dl140THData.Led == 24)
                rdoLEDFlashCycle10.Checked = true;
            else if (dl140THData.Led == 40)
                rdoLEDFlashCycle20.Checked = true;
            else if (dl140THData.Led == 56)
                rdoLEDFlashCycle30.Checked = true;
            else if (dl140THData.Led == 72)
                rdoNoLight.Checked = true;

            //--------------------
            if (dl140THData.StatusAuto == 0)
            {
                  rboInstantSetting.Checked = true;
            }
            else
            {
                rboManualSetting.Checked = true;
            }
            //--------------------
            if (dl140THData.StatusCycle == 0)
            {
                rboCirclatingRecord.Checked = true;
            }
            else
            {
                rboNoCirclating.Checked = true;
            }
            if (loadDB)
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    Device_alertDAO alertDao = new Device_alertDAO(conn);
                    Device_alertVO alertVO = new Device_alertVO();
                    alertVO = alertDao.Get(_deviceVO.Device_id);
                    // getColumn returns a 1-based column, so 1 is subtracted to index the min/max
                    // arrays.
                    ColumnWrapper colWapper = new ColumnWrapper(_deviceVO.Device_defination_id);

                    if (alertVO != null)
                    {
                        // These strings come from updateAlert's slots, so in a Celsius setup the
                        // box shows the value typed earlier, for example "25.0".
                        numTempLowAlarm.Text = alertVO.Device_min[colWapper.getColumn(ColumnWrapper.COLUMN.Temp) - 1];
                        numTempHighAlarm.Text = alertVO.Device_max[colWapper.getColumn(ColumnWrapper.COLUMN.Temp) - 1];
                        numHumidityLowAlarm.Text = alertVO.Device_min[colWapper.getColumn(ColumnWrapper.COLUMN.Humid) - 1];
                        numHumidityHighAlarm.Text = alertVO.Device_max[colWapper.getColumn(ColumnWrapper.COLUMN.Humid) - 1];
                    }
                }
            }
            calRecordTime();
        }

        /// <summary>
        /// Seconds and minutes allow 1–60 and hours 1–24. Lowering Maximum below the current value
        /// clamps the value, which fires ValueChanged as well.
        /// </summary>
        private void ddlSmapleRateUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (ddlSmapleRateUnit.SelectedIndex)
            {
                case 0:
                        numSampleRate.Minimum = 1;
                        numSampleRate.Maximum = 60;
                    break;
                case 1: 
                        numSampleRate.Minimum = 1;
                        numSampleRate.Maximum = 60;
                    break;
                case 2:
                        numSampleRate.Minimum = 1;
                        numSampleRate.Maximum = 24;
                    break;
            }
            calRecordTime();
        }

        /// <summary>
        /// Turns the sample rate and unit index into a recording duration through
        /// DL140THObj.GetRectime, then formats it for the read-only text box.
        /// </summary>
        private void calRecordTime()
        {
            string sRecordTime = null;
            int RecordTime = 0;


            if (int.TryParse(numSampleRate.Value.ToString(), out RecordTime))
            {
                sRecordTime = DL140THObj.GetRectime(RecordTime, ddlSmapleRateUnit.SelectedIndex);
            }
            sRecordTime = DL140THObj.GetRectime(RecordTime, ddlSmapleRateUnit.SelectedIndex);
            txtRecordingTime.Text = sRecordTime;
            txtRecordingTime.Text = UtilHelper.FormatRecordDate(txtRecordingTime.Text);
        }

        private void chkUseSystemTime_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box locks the picker, which tells the timer to keep it on the current
            // time; unchecking it lets the user pick a time for Set Time.
            if (chkUseSystemTime.Checked == true)
            {
                dtpCorrectDate.Enabled = false;
            }
            else
            {
                dtpCorrectDate.Enabled = true;
                        
            }
        }

        /// <summary>
        /// Keeps the read-only recording time in step with each change of the sample rate.
        /// </summary>
        private void numSampleRate_ValueChanged(object sender, EventArgs e)
        {
            calRecordTime();
        }

        private void lblTempUnitValue2_Click(object sender, EventArgs e)
        {

        }

        private void numTempHighAlarm_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}

/*
 * A settings dialog for one data logger device. It fills its controls from the device's stored
 * JSON settings and alert row, or from DT190Type defaults. On Setup it builds a DT190Type from the
 * controls and saves it to the device and alert tables. It then queues a SET command row and polls
 * that row until it reports a result. A one-second timer keeps the clock picker current and
 * refreshes the connection status from the database, which also gates the Setup button.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DMSShare.Data;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Data.DAO;
using DMSShare.Device;
using DMSShare.Util;
using DeviceClient.Util;
using DT190;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.DT190
{
    public partial class frm_dt190_setting : Form
    {
        private DT190Obj _DT190Obj;
        /// <summary>
        /// Device row being edited; the timer replaces it with a fresh copy from the database, and
        /// CreateSetCommand writes the new settings and alias back through it.
        /// </summary>
        private DeviceVO _deviceVO;
        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_dt190_setting));

        public frm_dt190_setting(String device_label, DeviceVO deviceVO)
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);
            this.lb_wait.Text = Culture.GetText(null, "Wait");
            // Runs before InitControl so that the unit and channel lists hold their translated
            // items before InitControl selects indexes in them.
            initComboBox();
            _deviceVO = deviceVO;
            // A stored setting is loaded together with the alarm levels from the alert table; with
            // no stored setting, the defaults are shown and the alarm controls keep their designer
            // values.
            if(!String.IsNullOrEmpty(_deviceVO.Device_setting)) {
                DT190Type dt190Data = (DT190Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DT190Type));
                InitControl(dt190Data, true);
            }  else {
                InitControl(DT190Type.DefaultValue(), false);
            }
            this.Text = String.Format("{0} - {1} (HW ID:{2})", _deviceVO.Device_alias, 
                Culture.GetText(null, "SETTING"), _deviceVO.Device_hardware_id);
            // Added on top of the designer's handler for the same event, so after construction a
            // unit change recalculates the recording time twice.
            cboSampleRate.SelectedIndexChanged += new EventHandler(cboSampleRate_SelectedIndexChanged);
            timCurrentTimer.Tick += new EventHandler(timCurrentTimer_Tick);
            // Centres the hidden wait label over the form; btnSetup_Click shows it while a command
            // is pending.
            this.lb_wait.Top = (this.Height - this.lb_wait.Height) / 2;
            this.lb_wait.Left = (this.Width - this.lb_wait.Width) / 2;
        }

        private void initComboBox()
        {
            this.cboSampleRate.Items.Clear();
            this.cboSampleRate.Items.Add(Culture.GetText(null, "MINUTE"));
            this.cboSampleRate.Items.Add(Culture.GetText(null, "HOUR")); 
            // Moving from no selection to index 0 raises the designer-wired handler, which sets
            // the rate maximum to 60 and recalculates the recording time.
            this.cboSampleRate.SelectedIndex = 0;
            
            this.cboChannel.Items.Clear();
            this.cboChannel.Items.Add(Culture.GetText(null, "WOOD_HUMIDITY"));
            this.cboChannel.Items.Add(Culture.GetText(null, "TEMPERATURE"));
            this.cboChannel.Items.Add(Culture.GetText(null, "REL_HUMIDITY"));
            this.cboChannel.SelectedIndex = 0;
        }


        /// <summary>
        /// Resets only the fields InitControl handles; the alarm level controls are left untouched
        /// because loadDB is false.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            InitControl(DT190Type.DefaultValue(), false);
        }


        private void btnSetup_Click(object sender, EventArgs e)
        {
            this._logger.Info("Setup clicked");
            this.lb_wait.Visible = true;
            this.timCurrentTimer.Enabled = false;
            btnSetup.Enabled = false;
            CreateSetCommand();
            // CreateSetCommand closes the form on success, so the controls are re-enabled only
            // when the dialog is still open after a failed or rejected attempt.
            if (this.IsDisposed || !this.Visible || this.DialogResult != DialogResult.None) {
                return;
            }
            btnSetup.Enabled = true;
            this.timCurrentTimer.Enabled = true;
            this.lb_wait.Visible = false;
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
            timCurrentTimer.Enabled = false;
            Close();
        }
        /// <summary>
        /// Runs every second while the timer is enabled. Unchecking the system time box stops both
        /// the clock refresh and the connection status refresh.
        /// </summary>
        private void timCurrentTimer_Tick(object sender, EventArgs e)
        {
            if (!this.chkUseSystemTime.Checked) {
                return;
            }
            DeviceVO dv = new DeviceVO();
            dtpCurrentTime.Value = DateTime.Now;
            using(SQLiteConnection conn = DBConnUtil.Instance().GetConn()) {
                DeviceDAO dd = new DeviceDAO(conn);
                _deviceVO = dd.Get(_deviceVO.Device_id);    
            }
            // Status 0 disables Setup and status 1 enables it; any other status leaves the label
            // and button as they were.
            if(_deviceVO.Device_status == 0) {
                lblConnected.Text = Culture.GetText(null, "DeviceDisconnect");
                this.btnSetup.Enabled = false;
            } else  if(_deviceVO.Device_status == 1) {
                lblConnected.Text = Culture.GetText(null, "DeviceConnect");
                this.btnSetup.Enabled = true;
            }
        }

        /// <summary>
        /// Validates the input, persists the settings, queues a SET command and blocks for up to
        /// about ten seconds waiting for the command row to be marked done.
        /// </summary>
        private void CreateSetCommand()
        {
            String TemperatureUnit = GlobalVar.TemperatureUnit;
            CommandVO cv = new CommandVO();
            cv.Device_id = _deviceVO.Device_id;
            cv.Command_type = "SET";
            cv.Object_type = "DT190Type";
            bool flag = true;
            if (txtLoggerName.Text.Equals(String.Empty))
            {
                flag = false;
                MessageBox.Show(Culture.GetMessageText("LoggerNameNotEmpty"), Culture.GetText(null, "DMS"));
            }
            // The decimal values are compared, so 20.0 and 20.0 are rejected as well as a low
            // level above the high level.
            if (flag && numLowAlarm.Value >= numHighAlarm.Value)
            {
                flag = false;
                MessageBox.Show(Culture.GetMessageText("LowHigh"), Culture.GetText(null, "DMS"));
            }
            if (flag)
            {
                DT190Type setData = FromValue(); 
                CommandDAO cd = null;
                cv.Command = JsonConvert.SerializeObject(setData);
                int timeout = 0;
                bool result = false;
                bool unsupport = false;
                _logger.Info("Prepare submit command");
                // The device setting, alias and alert row are written before the command is
                // queued, so they stay saved even if the device later reports failure or never
                // answers.
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    _logger.Info("Prepare update device");
                    DeviceDAO dd = new DeviceDAO(conn);
                    _deviceVO.Device_setting = JsonConvert.SerializeObject(setData);
                    _deviceVO.Device_alias = txtLoggerName.Text;
                    dd.Update(_deviceVO);
                    _logger.Info("Prepare update alert");
                    updateAlert(conn);
                    cd = new CommandDAO(conn);
                    _logger.Info("Prepare create command vo");
                    cv = cd.Create(cv);
                    _logger.Info("created command vo");
                }
                // Polls at most 100 times, sleeping 100 ms each time, which is roughly 10 seconds;
                // DoEvents keeps the dialog repainting during the wait.
                while (timeout < 100)
                {
                    using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                    {
                        _logger.Info("Check reply");
                        cd = new CommandDAO(conn);
                        cv = cd.Get(cv.id);
                    }
                    // A command row that has disappeared ends the wait with result still false,
                    // which shows the failure message.
                    if(cv == null) {
                        break;
                    }
                    if (cv.Result == 1)
                    {
                        // Result 1 counts as success, but a return value of "2" switches the
                        // message to the unsupported one; result 2 is failure, and any other
                        // result keeps polling.
                        if (cv.Return_val == "2") {
                            unsupport = true;
                        }
                        result = true;
                        break;
                    }
                    else if (cv.Result == 2)
                    {
                        result = false;
                        break;
                    }
                    timeout++;
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
                _logger.Info("Finished");
                if (!result)
                {
                    MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
                } 
                else
                {
                    if(unsupport) {
                        MessageBox.Show(Culture.GetMessageText("NotInBase"), Culture.GetText(null, "DMS"));
                    } else {
                        // The final message depends on the start condition: Manual means logging
                        // has to be started separately, while Auto reports that the logger is
                        // running.
                        if(rboManualSetting.Checked) {
                            MessageBox.Show(Culture.GetMessageText("StartLog"), Culture.GetText(null, "DMS"));    
                        } else {
                            MessageBox.Show(Culture.GetMessageText("LoggerRun"), Culture.GetText(null, "DMS"));
                        }
                    } 
                    Close();
                }
            }
        }

        /// <summary>
        /// Creates or updates the alert row for this device, storing the two alarm levels as text
        /// in the first slot of its min and max arrays.
        /// </summary>
        private void updateAlert(SQLiteConnection conn)
        {
            Device_alertDAO device_alert_dao = new Device_alertDAO(conn);
            Device_alertVO device_alert_vo = new Device_alertVO();
            device_alert_vo = device_alert_dao.Get(_deviceVO.Device_id);
            if (device_alert_vo == null)
            {
                device_alert_vo = new Device_alertVO();
            }
            String Low = numLowAlarm.Text;
            String High = numHighAlarm.Text; 
            // double.Parse throws on text it cannot read, which stops the update before anything
            // is written.
            double lowValue = double.Parse(Low);
            double highValue = double.Parse(High);

            device_alert_vo.Device_min[0] = this.numLowAlarm.Text;
            device_alert_vo.Device_max[0] = this.numHighAlarm.Text;
            // An Id of 0 marks a row that was just built here and not read from the table, so it
            // gets this device's Id and is inserted.
            if (device_alert_vo.Device_id == 0)
            {
                device_alert_vo.Device_id = _deviceVO.Device_id;
                device_alert_dao.Create(device_alert_vo);
            }
            else
            {
                device_alert_dao.Update(device_alert_vo);
            }
        }

        /// <summary>
        /// Maps the controls onto a DT190Type; the clock fields come from the picker, which the
        /// timer keeps at the current time while Use System Time is checked.
        /// </summary>
        private DT190Type FromValue()
        {
            DT190Type dt190Data = new DT190Type();
            DateTime currentTime = this.dtpCurrentTime.Value;
            // Auto maps to record mode 0 and Manual to 1; InitControl maps them back the same way.
            if (rboInstantSetting.Checked)
            {
                dt190Data.RecordMode = 0x00;
            }
            else
            {
                dt190Data.RecordMode = 0x01;
            }
            //sample point
            if (cboSampleRate.SelectedIndex == 0)
            {
                dt190Data.SampleInterval = (int)numSampleRate.Value;
            }
            else if (cboSampleRate.SelectedIndex == 1)
            {
                // The interval is kept in minutes, so 2 in the hour unit becomes 120, and
                // InitControl turns any value above 60 back into hours.
                dt190Data.SampleInterval = (int)numSampleRate.Value * 60;
            }
            //led
            if (rboLEDFlashCycle10.Checked)
            {
                dt190Data.LED = (byte)10;
            }
            else if (rboLEDFlashCycle20.Checked)
            {
                dt190Data.LED = (byte)20;
            }
            else if (rboLEDFlashCycle30.Checked)
            {
                dt190Data.LED = (byte)30;
            }
            else if (rboNoLight.Checked)
            {
                dt190Data.LED = (byte)0;
            }


            if (chkLEDFlash.Checked)
            {
                dt190Data.EnableAlarm = (byte)1;
            }
            else
            {
                dt190Data.EnableAlarm = (byte)0;
            }

            // The channel index is stored directly as the alarm type: 0 and 2 are the humidity
            // entries and 1 is temperature.
            dt190Data.AlarmType = (byte)cboChannel.SelectedIndex;
            // Casting a decimal to short drops the fraction, so a level of 12.7 is sent as 12,
            // while updateAlert stores the full "12.7" text.
            dt190Data.Low_alarm1 = (short)numLowAlarm.Value;
            dt190Data.High_alarm1 = (short)numHighAlarm.Value;
            dt190Data.Year = currentTime.Year;
            dt190Data.Month = (byte)currentTime.Month;
            dt190Data.Day = (byte)currentTime.Day;
            dt190Data.Hour = (byte)currentTime.Hour;
            dt190Data.Minute = (byte)currentTime.Minute;
            dt190Data.Second = (byte)currentTime.Second;
            // The wood kind is sent as its position in the fixed list of eight names, so
            // reordering that list changes the values sent.
            dt190Data.Kind_of_wood = (byte)combKindOfWood.SelectedIndex;
            return dt190Data;
        }


        /// <summary>
        /// Loads a DT190Type into the controls. With loadDB set, the alarm levels are read from the
        /// alert table, because the Low_alarm1 and High_alarm1 fields of the type are never shown.
        /// </summary>
        private void InitControl(DT190Type dt190Data, bool loadDB)
        {     
            // A null object, such as JSON that deserialises to nothing, fills only the name and
            // leaves every other control as it is.
            if (dt190Data == null)
            {
                txtLoggerName.Text = _deviceVO.Device_alias;
                return;
            }
            // A stored interval of 0 is treated as 1 minute.
            if(dt190Data.SampleInterval == 0) {
                dt190Data.SampleInterval = 1;
            }
            if(dt190Data.SampleInterval <= 60) {
                numSampleRate.Value = dt190Data.SampleInterval;
                this.cboSampleRate.SelectedIndex = 0;
            } else {
                // Integer division drops any remainder, so an interval of 150 minutes shows as 2
                // hours.
                numSampleRate.Value = dt190Data.SampleInterval / 60;
                this.cboSampleRate.SelectedIndex = 1;
            }

            //led 
            switch(dt190Data.LED) {
                // LED values other than 0, 10, 20 and 30 leave the radio buttons as they were.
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

            if (dt190Data.RecordMode == 0)
            {
                rboInstantSetting.Checked = true;
            }
            else
            {
                rboManualSetting.Checked = true;
            }

            if (dt190Data.EnableAlarm == 1)
            {
                chkLEDFlash.Checked = true;
            }
            else
            {
                chkLEDFlash.Checked = false;
            }
            txtLoggerName.Text = _deviceVO.Device_alias;
            // Setting the channel index raises cboChannel_SelectedIndexChanged, which updates the
            // unit label.
            cboChannel.SelectedIndex = (int) dt190Data.AlarmType;
            combKindOfWood.SelectedIndex = (int) dt190Data.Kind_of_wood;
            RecordingTimeChange();
            // The connection is disposed in the finally block even if reading the alert row
            // throws.
            if(loadDB) {
                SQLiteConnection conn = DBConnUtil.Instance().GetConn();
                try {
                    Device_alertDAO device_alert_dao = new Device_alertDAO(conn);
                    Device_alertVO device_alert_vo = new Device_alertVO();
                    device_alert_vo = device_alert_dao.Get(_deviceVO.Device_id);
                    ColumnWrapper cw = new ColumnWrapper(_deviceVO.Device_defination_id);
                    if (device_alert_vo != null)
                    {
                        numLowAlarm.Text = device_alert_vo.Device_min[0] ;
                        numHighAlarm.Text =  device_alert_vo.Device_max[0];
                    }
                } finally {
                    if(conn != null) {
                        conn.Dispose();
                        conn = null;
                    }   
                }
            }
        }

        /// <summary>
        /// Converts the sampling rate to seconds and passes it with a fixed 50000 points to
        /// DT190Obj.GetRectime, then formats the result for display.
        /// </summary>
        private void RecordingTimeChange()
        {
            try
            {
                int points = 50000;
                int ins;
                // Index 0 is minutes, so 5 becomes 300 seconds; index 1 is hours, so 2 becomes
                // 7200 seconds.
                if (cboSampleRate.SelectedIndex == 0)
                {
                    ins = (int)this.numSampleRate.Value * 60;
                }
                else
                {
                    ins = (int)this.numSampleRate.Value * 60 * 60;
                }
                // Any exception from either call is swallowed, which leaves the previous recording
                // time text in place.
                this.txtRecordingTime.Text = DT190Obj.GetRectime(points,ins);
                this.txtRecordingTime.Text = UtilHelper.FormatRecordDate(this.txtRecordingTime.Text);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The picker can be edited only when the system time is off; otherwise each timer tick
        /// overwrites it with the current time.
        /// </summary>
        private void chkUseSystemTime_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseSystemTime.Checked)
            {
                this.dtpCurrentTime.Enabled = false;
            }
            else
            {
                this.dtpCurrentTime.Enabled = true;
            }
        }

        private void lblHumidityUnitValue2_Click(object sender, EventArgs e)
        {

        }

        private void gbAlarmSettings_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Limits the rate to 60 minutes or 12 hours. Lowering the maximum pulls a larger current
        /// value down to it, so 45 minutes becomes 12 after switching to hours.
        /// </summary>
        private void cboSampleRate_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (cboSampleRate.SelectedIndex == 0)
                numSampleRate.Maximum = 60;
            else  
                numSampleRate.Maximum = 12;
            RecordingTimeChange();
        }

        private void numLowAlarm_ValueChanged(object sender, EventArgs e)
        {

        }

        private void numSampleRate_ValueChanged(object sender, EventArgs e)
        {
            this.RecordingTimeChange();
        }

        /// <summary>
        /// Index 1, the temperature entry, shows °C; both humidity entries show %RH.
        /// </summary>
        private void cboChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cboChannel.SelectedIndex == 0 || cboChannel.SelectedIndex == 2) {
                lblUnit.Text = "%RH";
            } else {
                lblUnit.Text = "°C";
            }
        }

        private void frm_dt190_setting_Load(object sender, EventArgs e)
        {

        }
    }
}

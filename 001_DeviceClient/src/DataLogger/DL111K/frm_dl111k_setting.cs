/*
 * Edits the stored settings of one data logger and sends them to the device as a queued command.
 * The constructor fills the controls from the device's saved JSON settings, or from defaults when
 * there are none. Setup checks the input, builds a DL111KType from the controls and saves it to
 * the device row and the alert limits in SQLite. It then inserts a SET command row and polls that
 * row until a result appears. A one-second timer keeps the time picker at the current time and
 * reloads `_deviceVO`, and the reloaded status turns the Setup button on or off.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using log4net;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Data;
using Newtonsoft.Json;
using DMSShare.Data.DAO;
using DMSShare.Util;
using System.Data.SQLite;
namespace DeviceClient.DataLogger.DL111K
{
    public partial class frm_dl111k_setting : System.Windows.Forms.Form
    {
        #region Attribute
        /// <summary>
        /// Only its DL111KData is filled, from the stored JSON, and only when the device already
        /// has saved settings.
        /// </summary>
        private DMSShare.Device.DataLogger.DL111KObj _DL111KObj;

        /// <summary>
        /// The device row this form edits. Each timer tick replaces it with a fresh copy from the
        /// database while "use system time" is checked, and Setup overwrites its setting JSON and
        /// alias before saving it.
        /// </summary>
        private DeviceVO _deviceVO;
        #endregion
        /// <summary>
        /// The unit list is rebuilt with localized text. Index 0 must stay Celsius and index 1
        /// Fahrenheit, because updateAlert and DL111FromValue read the selected index, not the
        /// text.
        /// </summary>
        public frm_dl111k_setting(string device_label, DMSShare.Data.VO.DeviceVO deviceVO)
        {
            InitializeComponent();
            combUnit.Items.Clear();
            combUnit.Items.Add(Culture.GetText(null, "TEMPERATURE_C"));
            combUnit.Items.Add(Culture.GetText(null, "TEMPERATURE_F"));

            Culture.ChangeLanguage(this);
            this.lb_wait.Text = Culture.GetText(null, "Wait");

            _deviceVO = deviceVO;           
            // Selecting index 0 fires cboSampleRate_SelectedIndexChanged, which gives
            // numSampleRate a range of 1 to 59 before InitControl sets its own unit and value.
            cboSampleRate.SelectedIndex = 0;
            _DL111KObj = new DMSShare.Device.DataLogger.DL111KObj();
            // A null or empty setting string means the device has no saved settings, so the
            // defaults built from the alias are shown instead.
            if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                _DL111KObj.DL111KData = (DL111KType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL111KType));
                InitControl(_DL111KObj.DL111KData, true);
            }
            else
            {

                InitControl(DMSShare.Device.DataLogger.DL111KObj.DefaultValue(_deviceVO.Device_alias), false);
            }

            this.Text = string.Format("{0} - {1} (HW ID:{2})", _deviceVO.Device_alias, DeviceClient.Util.Culture.GetText(null, "SETTING"), _deviceVO.Device_hardware_id);

            // The designer starts the timer already enabled, so ticks begin once the form's
            // message loop runs.
            timCurrentTimer.Tick += new EventHandler(timCurrentTimer_Tick);

            // Centres the hidden wait label over the whole form. The designer places it inside the
            // basic settings group.
            lb_wait.Top = (this.Height - lb_wait.Height) / 2;
            lb_wait.Left = (this.Width - lb_wait.Width) / 2;

        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The timer is paused so a tick cannot reload `_deviceVO` or re-enable Setup while
        /// CreateSetCommand blocks and polls for up to about five seconds.
        /// </summary>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            _logger.Info("Setup clicked");
            lb_wait.Visible = true;
            timCurrentTimer.Enabled = false;
            btnSetup.Enabled = false;
            CreateSetCommand();
            this.btnSetup.Enabled = true;
            timCurrentTimer.Enabled = true;
            lb_wait.Visible = false;
        }

        /// <summary>
        /// Index 0 (seconds) and index 1 (minutes) allow 1 to 59, and index 2 (hours) allows 1 to
        /// 12. The largest value, 12 hours, becomes 43200 seconds and still fits the ushort sample
        /// rate.
        /// </summary>
        private void cboSampleRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSampleRate.SelectedIndex == 0 || cboSampleRate.SelectedIndex == 1)
            {
                numSampleRate.Maximum = 59;
                numSampleRate.Minimum = 1;
            }
            else
            {
                numSampleRate.Maximum = 12;
                numSampleRate.Minimum = 1;
            }
        }

        /// <summary>
        /// The timer is stopped first so no tick runs against a closing form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.timCurrentTimer.Enabled = false;
            this.Close();
        }

        /// <summary>
        /// When the box is unchecked the tick returns at once, so neither the clock nor the
        /// connection status is refreshed. A status of 0 disables Setup and 1 enables it. Any other
        /// status leaves the label and the button unchanged.
        /// </summary>
        private void timCurrentTimer_Tick(object sender, EventArgs e)
        {
            if (!this.chkUseSystemTime.Checked)
            {
                return;
            };
            DeviceVO device = new DeviceVO();                      
            dtpCurrentTime.Value = DateTime.Now;
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                DeviceDAO dao = new DeviceDAO(conn);
                _deviceVO = dao.Get(_deviceVO.Device_id);
            }


            if (_deviceVO.Device_status == 0)
            {
                lblConnected.Text = Util.Culture.GetText(null, "DeviceDisconnect");
                btnSetup.Enabled = false;
            }
            else if (_deviceVO.Device_status == 1)
            {
                lblConnected.Text = Util.Culture.GetText(null, "DeviceConnect");
                btnSetup.Enabled = true;
            }
        }

        private void CreateSetCommand()
        {
            string temp_unit = GlobalVar.TemperatureUnit;
            CommandVO command = new CommandVO();
            command.Device_id = _deviceVO.Device_id;
            command.Command_type = "SET";
            command.Object_type = "DL111KType";


            // The high/low check runs only if the name check passed, so at most one message is
            // shown per click.
            bool isValidInput = true;
            if (txtLoggerName.Text.Equals(""))
            {
                isValidInput = false;
                System.Windows.Forms.MessageBox.Show(Util.Culture.GetMessageText("LoggerNameNotEmpty"), Util.Culture.GetText(null, "DMS"));
            }

            if (isValidInput && numTempLowAlarm.Value >= numTempHighAlarm.Value)
            {
                isValidInput = false;
                System.Windows.Forms.MessageBox.Show(Util.Culture.GetMessageText("TempLowHigher"), Util.Culture.GetText(null, "DMS"));
            }

            if (isValidInput)
            { 
                DL111KType dl111Data = DL111FromValue();
                CommandDAO commandDAO = null;
                command.Command = JsonConvert.SerializeObject(dl111Data);
                int count = 0;
                bool isSuccess = false;
                _logger.Info("Prepare submit command");
                // The device settings, alias, alert limits and new command row are all written on
                // one connection. Create returns the command whose id is polled below.
                using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {
                    _logger.Info("Prepare update device");
                    DeviceDAO deviceDAO = new DeviceDAO(conn);
                    _deviceVO.Device_setting = JsonConvert.SerializeObject(dl111Data);
                    _deviceVO.Device_alias = this.txtLoggerName.Text;
                    deviceDAO.Update(_deviceVO);
                    _logger.Info("Prepare update alert");
                    updateAlert(conn);

                    commandDAO = new CommandDAO(conn);
                    _logger.Info("Prepare create command vo");
                    command = commandDAO.Create(command);
                    _logger.Info("created command vo");
                    conn.Close();
                }

                // Polls up to 50 times, 100 ms apart. Result 1 means success and 2 means failure,
                // and any other result keeps waiting. A missing row ends the loop as a failure. If
                // GetConn returns null, the previous command object is checked again. DoEvents
                // keeps the UI responsive during the wait. When all 50 tries pass without a
                // result, isSuccess stays false and the failure message is shown.
                while (count < 50)
                {
                    using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                    {
                        if (conn != null)
                        {
                            _logger.Info("Check reply");
                            commandDAO = new CommandDAO(conn);
                            command = commandDAO.Get(command.id);                            
                            conn.Close();
                        }

                        if (command == null)
                        {
                            break;
                        }
                        else if (command.Result == 1)
                        {
                            isSuccess = true;
                            break;
                        }
                        else if (command.Result == 2)
                        {
                            isSuccess = false;
                            break;
                        }
                        else
                        {
                            count++;
                            System.Threading.Thread.Sleep(100);
                            Application.DoEvents();
                        }
                    }
                }
                _logger.Info("Finished");
                if (!isSuccess)
                {
                    System.Windows.Forms.MessageBox.Show(Util.Culture.GetMessageText("FailUpdate"), Util.Culture.GetText(null, "DMS"));
                }
                else
                {
                    // The form closes only on success, so after a failure the user can press Setup
                    // again with the same input.
                    if (this.rboManualSetting.Checked)
                    {
                        System.Windows.Forms.MessageBox.Show(Util.Culture.GetMessageText("StartLog"), Util.Culture.GetText(null, "DMS"));
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(Util.Culture.GetMessageText("LoggerRun"), Util.Culture.GetText(null, "DMS"));
                    }
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Loads the device's alert row, or starts a new one. The low and high limits are written
        /// to both unit slots, so the typed values and their conversions stay together. For
        /// example, with Celsius selected and limits 10 and 40, slot 0 gets "10" and "40", and slot
        /// 1 gets what Formula.CalTempFahrenheit returns for each value.
        /// </summary>
        private void updateAlert(SQLiteConnection conn)
        {
            Device_alertDAO device_alertDao = new Device_alertDAO(conn);
            Device_alertVO device_alert = new Device_alertVO();
            device_alert = device_alertDao.Get(_deviceVO.Device_id);
            if (device_alert == null)
            {
                device_alert = new Device_alertVO();
            }
            // The limits are stored for both units, with slot 0 for Celsius and slot 1 for
            // Fahrenheit. The unit selected in combUnit decides which slot gets the typed text and
            // which gets the converted value.
            double numLowAlarm = double.Parse(this.numTempLowAlarm.Text);
            double numHighAlarm = double.Parse(this.numTempHighAlarm.Text);
            if (combUnit.SelectedIndex == 0)
            {
                device_alert.Device_min[0] = this.numTempLowAlarm.Text;
                device_alert.Device_max[0] = this.numTempHighAlarm.Text;
                device_alert.Device_min[1] = Formula.CalTempFahrenheit(numLowAlarm).ToString();
                device_alert.Device_max[1] = Formula.CalTempFahrenheit(numHighAlarm).ToString();
            }
            else
            {
                device_alert.Device_min[1] = this.numTempLowAlarm.Text;
                device_alert.Device_max[1] = this.numTempHighAlarm.Text;
                device_alert.Device_min[0] = Formula.CalTempCelsius(numLowAlarm).ToString();
                device_alert.Device_max[0] = Formula.CalTempCelsius(numHighAlarm).ToString();
            }

            // A Device_id of 0 marks a row that is not yet stored, so it is inserted. Otherwise
            // the existing row is updated.
            if (device_alert.Device_id == 0)
            {
                device_alert.Device_id = _deviceVO.Device_id;
                device_alertDao.Create(device_alert);
            }
            else
            {
                device_alertDao.Update(device_alert);
            }
        }

        /// <summary>
        /// Builds the device settings from the controls. The clock comes from the picker, which the
        /// timer keeps at the current time while "use system time" is checked. AlarmUnit is the
        /// unit index. Delay is the combo index, not a duration; for example, "1 Min" is sent as 4.
        /// </summary>
        private DL111KType DL111FromValue()
        {
            DL111KType dl111KData = new DL111KType();
            
            DateTime dt = dtpCurrentTime.Value;
            dl111KData.Year = (ushort)dt.Year;
            dl111KData.Month = (byte)dt.Month;
            dl111KData.Day = (byte)dt.Day;
            dl111KData.Hour = (byte)dt.Hour;
            dl111KData.Minute = (byte)dt.Minute;
            dl111KData.Second = (byte)dt.Second;

            dl111KData.AlarmUnit = (byte)combUnit.SelectedIndex;
            dl111KData.AlarmHigh = Convert.ToInt16(this.numTempHighAlarm.Value);
            dl111KData.AlarmLow = Convert.ToInt16(this.numTempLowAlarm.Value);
            dl111KData.Delay = (byte)combDelay.SelectedIndex;
            // The device rate is in seconds: 5 minutes becomes 300 and 2 hours becomes 7200. With
            // no unit selected, SampleRate keeps the default from the DL111KType constructor.
            switch (cboSampleRate.SelectedIndex)
            {
                case 0:
                    dl111KData.SampleRate = (ushort)numSampleRate.Value;
                    break;
                case 1:
                    dl111KData.SampleRate = (ushort)(numSampleRate.Value * 60);
                    break;
                case 2:
                    dl111KData.SampleRate = (ushort)(numSampleRate.Value * 3600);
                    break;
            }

            // Maps the checked radio button to 0, 10, 20 or 30. If none is checked, LED keeps its
            // default.
            if (rboLEDFlashCycle0.Checked)
            {
                dl111KData.LED = (byte)(ushort)0;
            }

            if (rboLEDFlashCycle10.Checked)
            {
                dl111KData.LED = (byte)(ushort)10;
            }

            if (rboLEDFlashCycle20.Checked)
            {
                dl111KData.LED = (byte)(ushort)20;
            }

            if (rboLEDFlashCycle30.Checked)
            {
                dl111KData.LED = (byte)(ushort)30;
            }

            // The "Auto" radio button sends 1, and "Manual" sends 0.
            if (rboInstantSetting.Checked)
            {
                dl111KData.Auto = (byte)1;
            }
            else
            {
                dl111KData.Auto = (byte)0;
            }            
            dl111KData.Logging_name = this.txtLoggerName.Text;
            dl111KData.TotalNumByte = (ushort)52685;

            return dl111KData;
        }

        /// <summary>
        /// Does the reverse of DL111FromValue, turning stored device values back into control
        /// states. An empty logging name falls back to the device alias.
        /// </summary>
        private void InitControl(DMSShare.Device.DataLogger.DL111KType dl111KData, bool loadDB)
        {
            // Basic setting
            if (dl111KData == null)
            {
                txtLoggerName.Text = _deviceVO.Device_alias;
            }
            if (dl111KData.Logging_name == "")
            {
                dl111KData.Logging_name = _deviceVO.Device_alias;
            }
            this.txtLoggerName.Text = dl111KData.Logging_name;

            if (dl111KData.Auto == 0)
            {
                this.rboManualSetting.Checked = true;
            }
            else
            {
                this.rboInstantSetting.Checked = true;
            }
            // The stored delay is used directly as the combo index, so it must lie between 0 and
            // 11.
            this.combDelay.SelectedIndex = dl111KData.Delay;

            // Splits the stored seconds into a value and a unit. For example, 45 gives 45 seconds,
            // 300 gives 5 minutes and 7200 gives 2 hours. Division is whole-number, so 90 is shown
            // as 1 minute. The unit is set first so its range applies; NumericUpDown throws if the
            // value falls outside 1 to 59, or 1 to 12 for hours.
            if (dl111KData.SampleRate < 60)
            {
                this.cboSampleRate.SelectedIndex = 0;
                numSampleRate.Value = dl111KData.SampleRate;
            }
            else if (dl111KData.SampleRate < 3600)
            {
                this.cboSampleRate.SelectedIndex = 1;
                numSampleRate.Value = dl111KData.SampleRate / 60;
            }
            else
            {
                this.cboSampleRate.SelectedIndex = 2;
                numSampleRate.Value = dl111KData.SampleRate / 3600;
            }

            // Any other LED value leaves all four radio buttons unchecked.
            if (dl111KData.LED == 0)
            {
                this.rboLEDFlashCycle0.Checked = true;
            }
            else if (dl111KData.LED == 10)
            {
                this.rboLEDFlashCycle10.Checked = true;
            }
            else if (dl111KData.LED == 20)
            {
                this.rboLEDFlashCycle20.Checked = true;
            }
            else if (dl111KData.LED == 30)
            {
                this.rboLEDFlashCycle30.Checked = true;
            }

            // Alarm
            this.combUnit.SelectedIndex = dl111KData.AlarmUnit;
            // combUnit is set first so combUnit_SelectedIndexChanged has already fixed the ranges
            // for that unit before the alarm values are assigned.
            numTempHighAlarm.Value = dl111KData.AlarmHigh;
            numTempLowAlarm.Value = dl111KData.AlarmLow;
        }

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

        /// <summary>
        /// Sets the allowed alarm range for each unit. In Celsius the high limit is -200 to 1370
        /// and the low limit is -328 to 1370. In Fahrenheit both limits are -328 to 2498. Switching
        /// units does not convert the values already entered.
        /// </summary>
        private void combUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combUnit.SelectedIndex == 0)
            {
                numTempHighAlarm.Maximum = 1370;
                numTempHighAlarm.Minimum = -200;
                numTempLowAlarm.Maximum = 1370;
                numTempLowAlarm.Minimum = (decimal)-328;
            }
            else
            {
                numTempHighAlarm.Maximum = 2498;
                numTempHighAlarm.Minimum = (decimal)-328;
                numTempLowAlarm.Maximum = 2498;
                numTempLowAlarm.Minimum = (decimal)-328;
            }
        }

        private void rboInstantSetting_CheckedChanged(object sender, EventArgs e)
        {
            // The delay list is editable only in Auto mode.
            combDelay.Enabled = true;
        }

        private void rboManualSetting_CheckedChanged(object sender, EventArgs e)
        {
            // In Manual mode the delay list is locked, but its selected index is still sent in
            // DL111FromValue.
            combDelay.Enabled = false;
        }

        private void numTempHighAlarm_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This is the handler the designer wires to the checkbox. The time picker can be edited
        /// only while system time is not in use.
        /// </summary>
        private void chkUseSystemTime_CheckedChanged_1(object sender, EventArgs e)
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
    }
}

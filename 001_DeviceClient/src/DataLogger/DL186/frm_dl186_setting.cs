/*
 * Edits a DL186Type settings object through the designer's BindingSource and sends it to a device
 * as a database command. The constructors build or load that object and fill the drop-down lists.
 * A one-second timer keeps the time picker current and reloads the device row, enabling Setup only
 * while the device status is 1. Setup stores the settings, alias and alert thresholds, inserts a
 * SET command, then polls that command row for a result before closing the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DeviceClient.Util;
using DMSShare.Device.DataLogger;
using DMSShare.Data.VO;
using Newtonsoft.Json;
using DMSShare.Data.DAO;

namespace DeviceClient.DataLogger.DL186
{
    public partial class frm_dl186_setting : Form
    {
        public frm_dl186_setting()
        {
            InitializeComponent();
            // The designer binds to the DL186Type type; pointing the BindingSource at this
            // instance makes every bound control read and write Data.
            Data = new DL186Type();
            Culture.ChangeLanguage(this);
            this.dL186TypeBindingSource.DataSource = Data;

            // Each list shows the pair's Key and, through the designer's SelectedValue binding,
            // writes the pair's Value into the matching Data property.
            cboSampleRate.DataSource = new List<KeyValuePair<string, int>>(Data.GetSampleRateSelection());
            cboSampleRate.DisplayMember = "Key";
            cboSampleRate.ValueMember = "Value";

            cboSimplePoints.DataSource = new List<KeyValuePair<string, int>>(Data.GetSimplePointSelection());
            cboSimplePoints.DisplayMember = "Key";
            cboSimplePoints.ValueMember = "Value";
            
            cbo_unit.DataSource = new List<KeyValuePair<string, Unit>>(Data.GetUnitSelection());
            cbo_unit.DisplayMember = "Key";
            cbo_unit.ValueMember = "Value";

            // Cross-binding keeps the alarm spinners from crossing: with low at 5, high cannot go
            // below 5, and low cannot exceed whatever high holds.
            numTempHighAlarm.DataBindings.Add("Minimum", numTempLowAlarm, "Value");
            numTempLowAlarm.DataBindings.Add("Maximum", numTempHighAlarm, "Value");
        }

        /// <summary>
        /// Chains to the default constructor, so Data stays a fresh DL186Type unless the device has
        /// stored settings; with a null deviceVO the timer returns early and Setup has no device to
        /// target.
        /// </summary>
        public frm_dl186_setting(string device_label, DeviceVO deviceVO)
            : this()
        {
            Device = deviceVO;
            Culture.ChangeLanguage(this);
            if(Device != null && !string.IsNullOrEmpty(Device.Device_setting))
            {
                // Stored JSON replaces Data, so the BindingSource must be repointed or the
                // controls would keep editing the discarded default object.
                Data = (DL186Type)JsonConvert.DeserializeObject(Device.Device_setting, typeof(DL186Type));
                dL186TypeBindingSource.DataSource = Data;
            }

            if (Device != null)
            {
                // With alias "Room1" and hardware id "A1" the title reads "Room1 - <SETTING text>
                // (HW ID:A1)".
                this.Text = string.Format("{0} - {1} (HW ID:{2})", Device.Device_alias, Culture.GetText(null, "SETTING"), Device.Device_hardware_id);
                // The stored logger name is replaced by the device alias.
                Data.LoggerName = Device.Device_alias;
            }
        }

        /// <summary>
        /// Only the in-memory settings are reset; the device row keeps its stored settings until
        /// Setup is pressed.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            Data = new DL186Type();
            dL186TypeBindingSource.DataSource = Data;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The picker is editable only while the system-time box is unchecked, since the timer
        /// overwrites it otherwise.
        /// </summary>
        private void chkUseSystemTime_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk.Checked)
                this.dtpCurrentTime.Enabled = false;
            else
                this.dtpCurrentTime.Enabled = true;
        }

        private void frm_timer_Tick(object sender, EventArgs e)
        {
            // Writing the picker's Value also updates Data.CurrentTime through its
            // OnPropertyChanged binding.
            if (chkUseSystemTime.Checked)
            {
                this.dtpCurrentTime.Value = DateTime.Now;
            }
            if (Device == null)
                return;

            using (var conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                DMSShare.Data.DAO.DeviceDAO dev_dao = new DMSShare.Data.DAO.DeviceDAO(conn);
                // Device is replaced by a fresh read each second. Status 0 disables Setup, 1
                // enables it, and any other value leaves the label and button unchanged.
                Device = dev_dao.Get(Device.Device_id);
            }
            if (Device.Device_status == 0)
            {
                lblConnected.Text = Culture.GetText(null, "DeviceDisconnect");
                btnSetup.Enabled = false;
            }
            else if (Device.Device_status == 1)
            {
                lblConnected.Text = Culture.GetText(null, "DeviceConnect");
                btnSetup.Enabled = true;
            }
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            CommandVO cmd_vo = new CommandVO();
            cmd_vo.Device_id = Device.Device_id;
            cmd_vo.Command_type = "SET";
            cmd_vo.Object_type = "DL186Type";

            bool check = true;

            // An empty logger name stops the submission before anything is written.
            if (Data.LoggerName.Equals(string.Empty))
            {
                check = false;
                MessageBox.Show(Culture.GetMessageText("LoggerNameNotEmpty"), Culture.GetText(null, "DMS"));
            }
            if (check)
            {
                DMSShare.Data.DAO.CommandDAO cmd_dao = null;
                cmd_vo.Command = JsonConvert.SerializeObject(Data);

                int c = 0;
                bool result = false;

                _logger.Info("Prepare submit command");
                using (var conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {
                    _logger.Info("Prepare update device");
                    DMSShare.Data.DAO.DeviceDAO dev_dao = new DMSShare.Data.DAO.DeviceDAO(conn);
                    Device.Device_setting = JsonConvert.SerializeObject(Data);
                    // The alias follows the logger name, which the second constructor seeded from
                    // the alias, so editing the name renames the device.
                    Device.Device_alias = Data.LoggerName;
                    dev_dao.Update(Device);

                    // alert
                    _logger.Info("Prepare update alert");
                    this.updateAlert(conn);

                    cmd_dao = new CommandDAO(conn);
                    _logger.Info("Prepare create command vo");
                    // The created command comes back with the id the polling loop reads by.
                    cmd_vo = cmd_dao.Create(cmd_vo);
                    _logger.Info("created command vo");

                    conn.Close();
                }

                // Polls at most 50 times with a 100 ms sleep, about five seconds plus query time.
                // Result 1 means success and 2 means failure; any other value keeps waiting. A
                // missing row or a timeout leaves result false.
                while (c < 50)
                {
                    using (var conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                    {
                        _logger.Info("Check reply");
                        cmd_dao = new CommandDAO(conn);
                        cmd_vo = cmd_dao.Get(cmd_vo.id);
                        conn.Close();
                    }

                    if (cmd_vo == null)
                    {
                        break;
                    }
                    if (cmd_vo.Result == 1)
                    {
                        result = true;
                        break;
                    }
                    else if (cmd_vo.Result == 2)
                    {
                        result = false;
                        break;
                    }
                    c++;
                    System.Threading.Thread.Sleep(100);
                    // DoEvents lets the form repaint and handle events, including timer ticks,
                    // during the wait on the UI thread.
                    System.Windows.Forms.Application.DoEvents();
                }
                _logger.Info("Finished");

                if (result == false)
                {
                    MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
                    return;
                }
                // The success message depends on which mode was selected.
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

        /// <summary>
        /// Thresholds are stored in both scales, index 0 as Celsius and index 1 as Fahrenheit. The
        /// value typed in the spinner goes into the slot for GlobalVar.TemperatureUnit, and the
        /// other slot gets the converted value.
        /// </summary>
        private void updateAlert(System.Data.SQLite.SQLiteConnection conn)
        {
            Device_alertDAO alert_dao = new Device_alertDAO(conn);
            Device_alertVO alert_vo = new Device_alertVO();
            alert_vo = alert_dao.Get(Device.Device_id);
            if (alert_vo == null)
            {
                alert_vo = new Device_alertVO();
            }
            double min = double.Parse(numTempLowAlarm.Text);
            double max = double.Parse(numTempHighAlarm.Text);
            
            if (DMSShare.Util.GlobalVar.TemperatureUnit == "c")
            {
                alert_vo.Device_min[0] = numTempLowAlarm.Text;
                alert_vo.Device_max[0] = numTempHighAlarm.Text;
                alert_vo.Device_min[1] = DMSShare.Util.Formula.CalTempFahrenheit(min).ToString();
                alert_vo.Device_max[1] = DMSShare.Util.Formula.CalTempFahrenheit(max).ToString();
            }
            else
            {
                alert_vo.Device_min[1] = numTempLowAlarm.Text;
                alert_vo.Device_max[1] = numTempHighAlarm.Text;
                alert_vo.Device_min[0] = DMSShare.Util.Formula.CalTempCelsius(min).ToString();
                alert_vo.Device_max[0] = DMSShare.Util.Formula.CalTempCelsius(max).ToString();
            }

            // A Device_id of 0 means no alert row was found, so one is created for this device;
            // otherwise the existing row is updated.
            if (alert_vo.Device_id == 0)
            {
                alert_vo.Device_id = Device.Device_id;
                alert_dao.Create(alert_vo);
            }
            else
            {
                alert_dao.Update(alert_vo);
            }
        }

        private void cbo_unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The high spinner's ceiling is recomputed from 20 in the newly chosen unit. The
            // notifications make the bound spinners reread HighAlarm and LowAlarm after the limit
            // changes.
            numTempHighAlarm.Maximum = DL186Obj.ConvertFromMs(20, Data.Unit);
            Data.NotifyPropertyChanged("HighAlarm");
            Data.NotifyPropertyChanged("LowAlarm");
            Data.NotifyPropertyChanged("HighAlarm");
        }
    }
}

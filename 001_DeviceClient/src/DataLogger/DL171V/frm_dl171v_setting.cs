/*
 * Lets the user edit one device's logger settings on a form bound to a DL171VType object, save
 * them, and send them to the device as a SET command, then polls the database for the outcome. The
 * parameterless constructor binds a default object to the controls. The device constructor swaps
 * in the settings stored as JSON. A one-second timer keeps the time picker on system time and
 * re-reads the device row so that Setup is enabled only while the device reports status 1. Setup
 * saves the settings, the alias and the alert thresholds, creates the command row, then re-reads
 * that row until it is resolved or the retries run out.
 */
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DeviceClient.DataLogger.DL171V
{
    public partial class frm_dl171v_setting : Form
    {
        private log4net.ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_dl171v_setting));

        /// <summary>
        /// Every control binds to this object through dL171VTypeBindingSource, so any new instance
        /// must also be set as that binding source's DataSource, as the constructors and the
        /// Default button do.
        /// </summary>
        private DL171VType Data
        {
            get;
            set;
        }

        /// <summary>
        /// Stays null when only the parameterless constructor runs; the timer then returns right
        /// after updating the time picker.
        /// </summary>
        private DeviceVO Device
        {
            get;
            set;
        }

        public frm_dl171v_setting()
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);

            Data = new DL171VType();
            dL171VTypeBindingSource.DataSource = Data;

            // ValueMember "Value" makes the bound SelectedValue (SampleRate, SimplePoints) carry
            // the int, while the Key string is shown.
            cboSampleRate.DataSource = new List<KeyValuePair<string, int>>(Data.GetSampleRateSelection());
            cboSampleRate.DisplayMember = "Key";
            cboSampleRate.ValueMember = "Value";

            cboSimplePoints.DataSource = new List<KeyValuePair<string, int>>(Data.GetSimplePointSelection());
            cboSimplePoints.DisplayMember = "Key";
            cboSimplePoints.ValueMember = "Value";

            // The two limits are cross-bound: the high control's Minimum follows the low Value and
            // the low control's Maximum follows the high Value. For example, with low at 10, high
            // cannot go below 10.
            this.numTempHighAlarm.DataBindings.Add("Minimum", this.numTempLowAlarm, "Value");
            this.numTempLowAlarm.DataBindings.Add("Maximum", this.numTempHighAlarm, "Value");
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the bindings and combo lists exist
        /// before the stored settings replace Data; when Device_setting is empty the defaults stay.
        /// </summary>
        public frm_dl171v_setting(string device_label, DeviceVO deviceVO) : this()
        {
            this.Device = deviceVO;
            Culture.ChangeLanguage(this);
            if (Device != null && !String.IsNullOrEmpty(Device.Device_setting))
            {
                Data = (DL171VType)JsonConvert.DeserializeObject(Device.Device_setting, typeof(DL171VType));
                dL171VTypeBindingSource.DataSource = Data;
            }
            this.Text = String.Format("{0} - {1} (HW ID:{2})", Device.Device_alias, Culture.GetText(null, "SETTING"), Device.Device_hardware_id);
            // The name field always starts from the device alias, whatever name the stored JSON
            // held.
            Data.LoggerName = Device.Device_alias;
        }

        /// <summary>
        /// Discards the edits by binding a fresh default object; the alias set by the constructor
        /// is not reapplied.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            Data = new DL171VType();
            dL171VTypeBindingSource.DataSource = Data;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The designer disables the picker to match the checkbox's initial checked state.
        /// </summary>
        private void chkUseSystemTime_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox.Checked)
                this.dtpCurrentTime.Enabled = false;
            else
                this.dtpCurrentTime.Enabled = true;
        }

        /// <summary>
        /// Opens a new connection on every tick to reload the device. Status 0 disables Setup and
        /// status 1 enables it; any other value leaves the label and the button unchanged.
        /// </summary>
        private void frm_timer_Tick(object sender, EventArgs e)
        {
            if (this.chkUseSystemTime.Checked)
            {
                dtpCurrentTime.Value = DateTime.Now;
            }

            if (Device == null) return;
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                Device = deviceDAO.Get(Device.Device_id);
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
            CommandVO command = new CommandVO();
            command.Device_id = Device.Device_id;
            command.Command_type = "SET";
            command.Object_type = "DL171VType";

            bool flagValidation = true;

            // An empty name shows a message, and nothing is written or sent.
            if (Data.LoggerName.Equals(String.Empty))
            {
                flagValidation = false;
                MessageBox.Show(Culture.GetMessageText("LoggerNameNotEmpty"), Culture.GetText(null, "DMS"));
            }

            if (flagValidation)
            {

                CommandDAO commanddao = null;

                // The command payload is the same JSON that is stored in Device_setting below.
                command.Command = JsonConvert.SerializeObject(Data);

                int count = 0;
                bool status = false;
                _logger.Info("Prepare submit command");
                using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {
                    _logger.Info("Prepare update device");
                    DeviceDAO deviceDAO = new DeviceDAO(conn);
                    Device.Device_setting = JsonConvert.SerializeObject(Data);
                    Device.Device_alias = Data.LoggerName;
                    deviceDAO.Update(Device);
                    _logger.Info("Prepare update alert");
                    updateAlert(conn);
                    commanddao = new CommandDAO(conn);
                    _logger.Info("Prepare create command vo");
                    command = commanddao.Create(command);
                    _logger.Info("created command vo");
                    conn.Close();
                }

                // Polls at most 50 times with 100 ms sleeps, about five seconds plus database
                // time. DoEvents keeps the form repainting and the timer ticking during the wait
                // on the UI thread. Result 1 means success and 2 means failure. A vanished row or
                // a timeout leaves status false, which shows the failure message.
                while (count < 50)
                {
                    using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                    {
                        _logger.Info("Check reply");
                        commanddao = new CommandDAO(conn);
                        command = commanddao.Get((long)command.id);
                        conn.Close();
                    }

                    if (command == null)
                    {
                        break;
                    }

                    if (command.Result == 1)
                    {
                        status = true;
                        break;
                    }
                    else if (command.Result == 2)
                    {
                        status = false;
                        break;
                    }
                    count++;
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }

                _logger.Info("Finished");

                if (!status)
                {
                    MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
                }
                else
                {
                    // The confirmation depends on the chosen mode; the form closes only after a
                    // successful reply.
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
        /// Stores the thresholds in both units: index 0 of Device_min and Device_max holds Celsius
        /// and index 1 holds Fahrenheit. When GlobalVar.TemperatureUnit is "c" the entered values
        /// go to index 0 and are converted into index 1; for any other unit they go to index 1 and
        /// are converted into index 0.
        /// </summary>
        private void updateAlert(System.Data.SQLite.SQLiteConnection conn)
        {
            Device_alertDAO device_alertDAO = new Device_alertDAO(conn);

            Device_alertVO dvo = new Device_alertVO();
            dvo = device_alertDAO.Get(Device.Device_id);
            if (dvo == null)
            {
                dvo = new Device_alertVO();
            }
            double temp_min = Double.Parse(this.numTempLowAlarm.Text);
            double temp_max = Double.Parse(this.numTempHighAlarm.Text);
            if (GlobalVar.TemperatureUnit == "c")
            {
                dvo.Device_min[0] = this.numTempLowAlarm.Text;
                dvo.Device_max[0] = this.numTempHighAlarm.Text;

                dvo.Device_min[1] = Formula.CalTempFahrenheit(temp_min).ToString();
                dvo.Device_max[1] = Formula.CalTempFahrenheit(temp_max).ToString();
            }
            else
            {
                dvo.Device_min[1] = this.numTempLowAlarm.Text;
                dvo.Device_max[1] = this.numTempHighAlarm.Text;

                dvo.Device_min[0] = Formula.CalTempCelsius(temp_min).ToString();
                dvo.Device_max[0] = Formula.CalTempCelsius(temp_max).ToString();
            }
            // A Device_id of 0 means no alert row was found, so a new one is created for this
            // device; otherwise the existing row is updated.
            if (dvo.Device_id == 0)
            {
                dvo.Device_id = this.Device.Device_id;
                device_alertDAO.Create(dvo);
            }
            else
            {
                device_alertDAO.Update(dvo);
            }
        }
    }
}

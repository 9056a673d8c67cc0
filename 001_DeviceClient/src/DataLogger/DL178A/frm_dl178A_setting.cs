/*
 * Edits a DL178A logger's settings through a BindingSource bound to a DL178AType, stores them on
 * the device record and queues a SET command for the device. The constructors fill the choice
 * lists and bind either a saved setting or fresh defaults. A one-second timer keeps the clock
 * display current and re-reads the device row, so Setup is enabled only while the stored status is
 * 1 (connected). Setup saves the setting, creates the command and then polls the command row until
 * the device reports a result or the retries run out.
 */
using System.Threading;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using log4net;

using DeviceClient.Util;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Data;
using Newtonsoft.Json;

namespace DeviceClient.DataLogger.DL178A
{
    public partial class frm_dl178A_setting : Form
    {
        #region Declare Var

        /// <summary>
        /// The object every bound control edits. Whenever it is replaced, the BindingSource's
        /// DataSource must be reset too, or the controls keep editing the old instance.
        /// </summary>
        private DL178AType Data { get; set; }
        /// <summary>
        /// The device row, re-read from the database on every timer tick, so its fields can change
        /// between ticks.
        /// </summary>
        private DeviceVO Device
        {
            get;
            set;
        }

        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_dl178A_setting));

        #endregion

        #region Constructor

        public frm_dl178A_setting()
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);
            Data = new DL178AType();
            // Binds the controls to a blank DL178AType so the form works before any saved setting
            // is loaded.
            dl178a_bindingSource.DataSource = Data;
            // Ties each threshold box's Enabled to the Motion Detection radio, so thresholds can
            // be edited only in that record mode.
            cboXThreshold.DataBindings.Add("Enabled", rdoModetionDetection, "Checked");
            cboYThreshold.DataBindings.Add("Enabled", rdoModetionDetection, "Checked");
            cboZThreshold.DataBindings.Add("Enabled", rdoModetionDetection, "Checked");

            // The list copies the iterator's items, because a ComboBox DataSource needs a list.
            // With ValueMember "Value", the bound SampleUnit property gets the enum value rather
            // than the display text.
            cboSampleRateUnit.DataSource = new List<KeyValuePair<String, SampleUnit>>(GetSimpleUnitSelection());
            cboSampleRateUnit.DisplayMember = "Key";
            cboSampleRateUnit.ValueMember = "Value";

            // These lists supply the threshold choices 1g to 18g. SelectedValue, bound to the
            // threshold property, holds the plain number.
            cboXThreshold.DataSource = new List<KeyValuePair<String, int>>(GetThresholdSelection());
            cboXThreshold.DisplayMember = "Key";
            cboXThreshold.ValueMember = "Value";

            cboYThreshold.DataSource = new List<KeyValuePair<String, int>>(GetThresholdSelection());
            cboYThreshold.DisplayMember = "Key";
            cboYThreshold.ValueMember = "Value";

            cboZThreshold.DataSource = new List<KeyValuePair<String, int>>(GetThresholdSelection());
            cboZThreshold.DisplayMember = "Key";
            cboZThreshold.ValueMember = "Value";

            lb_wait.Text = Culture.GetText(null, "Wait");
            // Centres the wait label using the form's outer size, which includes the borders. For
            // example, if Width were 609, Left = (609 - 296) / 2 = 156.
            lb_wait.Top = (Height - lb_wait.Height) / 2;
            lb_wait.Left = (Width - lb_wait.Width) / 2;
        }

        /// <summary>
        /// Yields localized text paired with a unit, in the order milliseconds, seconds, minutes,
        /// hours.
        /// </summary>
        public IEnumerable<KeyValuePair<String, SampleUnit>> GetSimpleUnitSelection()
        {
            yield return new KeyValuePair<String, SampleUnit>(Culture.GetText(null, "frm_dl178A_setting_ms"), SampleUnit.MS);
            yield return new KeyValuePair<String, SampleUnit>(Culture.GetText(null, "SECOND"), SampleUnit.S);
            yield return new KeyValuePair<String, SampleUnit>(Culture.GetText(null, "MINUTE"), SampleUnit.M);
            yield return new KeyValuePair<String, SampleUnit>(Culture.GetText(null, "HOUR"), SampleUnit.H);
        }

        /// <summary>
        /// Yields eighteen options whose value is the g number shown, from 1 to 18.
        /// </summary>
        public IEnumerable<KeyValuePair<String, int>> GetThresholdSelection()
        {
            yield return new KeyValuePair<String, int>("1g", 1);
            yield return new KeyValuePair<String, int>("2g", 2);
            yield return new KeyValuePair<String, int>("3g", 3);
            yield return new KeyValuePair<String, int>("4g", 4);
            yield return new KeyValuePair<String, int>("5g", 5);
            yield return new KeyValuePair<String, int>("6g", 6);
            yield return new KeyValuePair<String, int>("7g", 7);
            yield return new KeyValuePair<String, int>("8g", 8);
            yield return new KeyValuePair<String, int>("9g", 9);
            yield return new KeyValuePair<String, int>("10g", 10);
            yield return new KeyValuePair<String, int>("11g", 11);
            yield return new KeyValuePair<String, int>("12g", 12);
            yield return new KeyValuePair<String, int>("13g", 13);
            yield return new KeyValuePair<String, int>("14g", 14);
            yield return new KeyValuePair<String, int>("15g", 15);
            yield return new KeyValuePair<String, int>("16g", 16);
            yield return new KeyValuePair<String, int>("17g", 17);
            yield return new KeyValuePair<String, int>("18g", 18);
        }

        /// <summary>
        /// The base constructor runs first, so lists and bindings already exist. The language is
        /// applied again after that setup.
        /// </summary>
        public frm_dl178A_setting(String device_label, DeviceVO deviceVO)
            : this()
        {
            Device = deviceVO;
            Culture.ChangeLanguage(this);

            // A stored JSON setting is deserialized and bound. Otherwise the form starts from
            // defaults.
            if ((Device != null) && (!String.IsNullOrEmpty(Device.Device_setting)))
            {
                Data = (DL178AType)JsonConvert.DeserializeObject(Device.Device_setting, typeof(DL178AType));
                dl178a_bindingSource.DataSource = Data;
            }
            else
            {
                Data = new DL178AType();
                Data.LoggerName = Device.Device_alias;
                dl178a_bindingSource.DataSource = Data;
            }
            this.Text = String.Format("{0} - {1} (HW ID:{2})", Device.Device_alias, Culture.GetText(null, "SETTING"), Device.Device_hardware_id);
            // The logger name is always replaced with the device alias, so any name saved inside
            // the JSON setting is not shown.
            Data.LoggerName = Device.Device_alias;
        }

        #endregion

        #region Event

        /// <summary>
        /// Discards every edit and rebinds a default DL178AType, keeping only the alias as the
        /// logger name.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            Data = new DL178AType();
            Data.LoggerName = Device.Device_alias;
            dl178a_bindingSource.DataSource = Data;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs every 1000 ms. The picker follows the clock only while Use System Time is checked.
        /// </summary>
        private void frm_timer_Tick(object sender, EventArgs e)
        {
            if (chkUseSystemTime.Checked)
            {
                dtpCurrentTime.Value = DateTime.Now;
            }

            if (Device == null)
                return;

            // Each tick replaces Device with a fresh database copy, and later code reads that
            // copy.
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                Device = deviceDAO.Get(Device.Device_id);
            }

            // Status 0 disables Setup and status 1 enables it. Any other value leaves the label
            // and the button unchanged.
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

        #endregion

        private void CreateSetCommand()
        {
            // The picker's time, either system time or the user's value, is sent to the device as
            // its current time.
            Data.CurrentTime = dtpCurrentTime.Value;
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = Device.Device_id;
            commandVO.Command_type = "SET";
            commandVO.Object_type = BaseObj.DL178A;

            bool ispass = true;
            // A blank logger name stops the command before anything is written to the database.
            if (Data.LoggerName.Equals(string.Empty))
            {
                ispass = false;
                MessageBox.Show(Culture.GetMessageText("LoggerNameNotEmpty"), Culture.GetText(null, "DMS"));
            }

            if (ispass)
            {
                CommandDAO commandDAO = null;
                commandVO.Command = JsonConvert.SerializeObject(Data);
                int retry = 0;
                bool result = false;

                _logger.Info("Prepare submit command");
                using (var conn = DBConnUtil.Instance().GetConn())
                {
                    _logger.Info("Prepare update device");
                    DeviceDAO deviceDAO = new DeviceDAO(conn);
                    // The device row is updated with the new setting and alias before the command
                    // row is created, both on the same connection.
                    Device.Device_setting = JsonConvert.SerializeObject(Data);
                    Device.Device_alias = Data.LoggerName;
                    deviceDAO.Update(Device);
                    _logger.Info("Prepare update alert");

                    commandDAO = new CommandDAO(conn);
                    _logger.Info("Prepare create command vo");
                    commandVO = commandDAO.Create(commandVO);
                    _logger.Info("created command vo");

                    conn.Close();
                }

                // Polls up to 100 times with a 100 ms sleep, about 10 seconds plus query time. If
                // no result arrives in that time, result stays false and the failure message is
                // shown.
                while (retry < 100)
                {
                    using (var conn = DBConnUtil.Instance().GetConn())
                    {
                        _logger.Info("Check reply");
                        commandDAO = new CommandDAO(conn);
                        commandVO = commandDAO.Get((long)commandVO.id);
                        conn.Close();
                    }

                    // A command row that can no longer be read is treated as a failure. Result 1
                    // means success and result 2 means the device rejected the command. Any other
                    // value keeps polling.
                    if (commandVO == null)
                    {
                        break;
                    }
                    else if (commandVO.Result == 1)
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
                    // Lets the message loop run between polls so the window can repaint during the
                    // blocking wait.
                    Application.DoEvents();
                }
                _logger.Info("Finished");
                if (result.Equals(false))
                {
                    MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
                }
                else
                {
                    // The success message depends on the start condition: Manual or Auto.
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
        /// CreateSetCommand runs synchronously on the UI thread. The whole form is disabled and the
        /// wait label shown until it returns.
        /// </summary>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            lb_wait.Visible = true;
            btnSetup.Enabled = false;
            this.Enabled = false;
            CreateSetCommand();
            btnSetup.Enabled = true;
            lb_wait.Visible = false;
            this.Enabled = true;
        }

        /// <summary>
        /// The picker can be edited only when system time is off; otherwise each timer tick
        /// overwrites its value.
        /// </summary>
        private void chkUseSystemTime_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox.Checked)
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

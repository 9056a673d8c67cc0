/*
 * Edits a PL125 logger's settings and pushes them to the device through database rows instead of
 * talking to it directly. Opening the form loads the stored setting JSON into the controls. Setup
 * saves the alias and setting on the device record, inserts a SET command row, then polls that
 * row's Result until it reads 1 (success), 2 (failure) or the poll gives up. Clear Data inserts a
 * POWEROFF command and waits on it in the same way. A one-second timer keeps the clock and the
 * connection label current and turns Setup on or off from the status read.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DeviceClient.Util;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using log4net;
using Newtonsoft.Json;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.PL125
{
    public partial class frm_pl125_setting : Form
    {
        /// <summary>
        /// Device record being edited; each timer tick swaps in a fresh copy from the database, so
        /// the Update in CreateSetCommand writes whatever that latest read held, with the new alias
        /// and setting applied on top.
        /// </summary>
        private DeviceVO _deviceVO;

        private ILog _logger = LoggerManager.Instance().GetLogger(typeof (frm_pl125_setting));

        public frm_pl125_setting(string device_label, DeviceVO deviceVO)
        {
            InitializeComponent();
            // The designer's items are replaced by localized text, but the order must stay the
            // same, because CreateSetCommand and InitControl treat index 0 as seconds and index 1
            // as minutes.
            cboSampleRate.Items.Clear();
            cboSampleRate.Items.Add(Culture.GetText(null, "SECOND"));
            cboSampleRate.Items.Add(Culture.GetText(null, "MINUTE"));

            _deviceVO = deviceVO;
            txtLoggerName.Text = deviceVO.Device_alias;

            // A device with no stored setting starts from the defaults; otherwise the saved JSON
            // is read back as a PL125Type.
            if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                PL125Type type =
                    (PL125Type) JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof (PL125Type));
                InitControl(type);
            }
            else
            {
                InitControl(PL125Type.DefaultValue());
            }

            // The designer already enables this timer with a 1000 ms interval; the tick handler is
            // attached here.
            timCurrentTimer.Tick += new EventHandler(timCurrentTimer_Tick);

            //Culture
            Culture.ChangeLanguage(this);
            this.Text = string.Format("{0} - {1} (HW ID:{2})",
                _deviceVO.Device_alias, Culture.GetText(null, "SETTING"), _deviceVO.Device_hardware_id);
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            InitControl(PL125Type.DefaultValue());
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            _logger.Info("Setup clicked");
            // The whole form is disabled because CreateSetCommand runs on the UI thread and pumps
            // messages with Application.DoEvents while it waits, so a click during the wait can't
            // start a second command.
            btnSetup.Enabled = false;
            this.Enabled = false;
            CreateSetCommand();
            btnSetup.Enabled = true;
            this.Enabled = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Validates the name, saves the device record, queues a SET command and waits for its
        /// result on the UI thread; on failure or timeout the form stays open.
        /// </summary>
        private void CreateSetCommand()
        {
            string tempUnit = GlobalVar.TemperatureUnit;

            bool valid = true;

            if (txtLoggerName.Text.Equals(string.Empty))
            {
                valid = false;
                MessageBox.Show(Culture.GetMessageText("LoggerNameNotEmpty"), Culture.GetText(null, "DMS"));
            }

            if (valid)
            {
                CommandVO co = null;
                using (var conn = DBConnUtil.Instance().GetConn())
                {
                    int sampleRate = 0;
                    // Rates are stored in seconds: "Minute" with 5 becomes 300. With the spinner's
                    // range of 1–59, second mode gives 1–59 s and minute mode gives 60–3540 s.
                    if (cboSampleRate.SelectedIndex == 0)
                    {
                        //second
                        sampleRate = (int) numSampleRate.Value;
                    }
                    else
                    {
                        //minute
                        sampleRate = (int) numSampleRate.Value*60;
                    }

                    // Year is kept as an offset from 2000 (2024 becomes 24) so that it fits in a
                    // byte. While Use System Time is checked, the timer keeps this picker at
                    // DateTime.Now, so the device gets the PC clock.
                    PL125Type type = new PL125Type
                    {
                        Year = (byte) (dtpCurrentTime.Value.Year - 2000),
                        Month = (byte) dtpCurrentTime.Value.Month,
                        Day = (byte) dtpCurrentTime.Value.Day,
                        Hour = (byte) dtpCurrentTime.Value.Hour,
                        Minute = (byte) dtpCurrentTime.Value.Minute,
                        Second = (byte) dtpCurrentTime.Value.Second,

                        SampleRate = (uint)sampleRate
                    };


                    _logger.Info("Prepare update device");
                    // A changed alias sets the flag that asks for the device list to be reloaded.
                    if (_deviceVO.Device_alias != txtLoggerName.Text)
                    {
                        UtilHelper.ReloadDeviceList = true;
                    }
                    DeviceDAO dDAO = new DeviceDAO(conn);
                    // The same serialized object is stored as the device setting and sent as the
                    // command body, so reopening the form shows the rate just sent.
                    _deviceVO.Device_setting = JsonConvert.SerializeObject(type);
                    _deviceVO.Device_alias = txtLoggerName.Text;
                    dDAO.Update(_deviceVO);

                    co = new CommandVO();
                    co.Device_id = _deviceVO.Device_id;
                    co.Command_type = "SET";
                    co.Object_type = "PL125Type";
                    co.Command = JsonConvert.SerializeObject(type);

                    CommandDAO cDAO = new CommandDAO(conn);
                    // Create returns the stored command, and its id is what the loop below polls.
                    co = cDAO.Create(co);

                    conn.Close();

                    this.Text = txtLoggerName.Text;
                }

                //Wait command to confirm
                int count = 0;
                bool result = false;
                // Up to 50 rounds of a 100 ms sleep, about five seconds plus database time. A
                // Result other than 1 or 2 keeps it waiting. If no connection is returned, co
                // keeps its last value and the loop goes on.
                while (count < 50)
                {
                    using (var conn = DBConnUtil.Instance().GetConn())
                    {
                        if (conn != null)
                        {
                            _logger.Info("Check reply");
                            CommandDAO cDAO = new CommandDAO(conn);
                            co = cDAO.Get(co.id);
                            conn.Close();
                        }
                    }

                    // If the command row can no longer be read, the loop stops with result still
                    // false and the failure message is shown.
                    if (co == null)
                        break;

                    if (co.Result == 1)
                    {
                        result = true;
                        break;
                    }
                    else if (co.Result == 2)
                    {
                        result = false;
                        break;
                    }

                    count++;
                    Thread.Sleep(100);
                    Application.DoEvents();
                }

                _logger.Info("Finished");

                // A timeout also reaches here with result false.
                if (!result)
                {
                    MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
                    return;
                }

                MessageBox.Show(Culture.GetMessageText("SuccessUpdate"), Culture.GetText(null, "DMS"));
                this.Close();
            }
        }

        /// <summary>
        /// Queues a POWEROFF command with an empty body and waits for its Result with the same 50 ×
        /// 100 ms loop and the same messages as CreateSetCommand.
        /// </summary>
        private void CreateDeleteCommand()
        {
            bool valid = true;

            if (valid)
            {
                CommandVO co = null;
                using (var conn = DBConnUtil.Instance().GetConn())
                {
                    co = new CommandVO();
                    co.Device_id = _deviceVO.Device_id;
                    co.Command_type = "POWEROFF";
                    co.Object_type = "PL125Type";
                    co.Command = "";

                    CommandDAO cDAO = new CommandDAO(conn);
                    co = cDAO.Create(co);

                    conn.Close();
                }

                //Wait command to confirm
                int count = 0;
                bool result = false;
                while (count < 50)
                {
                    using (var conn = DBConnUtil.Instance().GetConn())
                    {
                        if (conn != null)
                        {
                            _logger.Info("Check reply");
                            CommandDAO cDAO = new CommandDAO(conn);
                            co = cDAO.Get(co.id);
                            conn.Close();
                        }
                    }

                    if (co == null)
                        break;

                    if (co.Result == 1)
                    {
                        result = true;
                        break;
                    }
                    else if (co.Result == 2)
                    {
                        result = false;
                        break;
                    }

                    count++;
                    Thread.Sleep(100);
                    Application.DoEvents();
                }

                _logger.Info("Finished");

                if (!result)
                {
                    MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
                    return;
                }

                MessageBox.Show(Culture.GetMessageText("SuccessUpdate"), Culture.GetText(null, "DMS"));
                this.Close();
            }
        }

        /// <summary>
        /// Rates under 60 show as seconds. Larger rates show as whole minutes by integer division,
        /// so 90 shows as 1 minute. From 3600 up, the quotient passes the spinner's maximum of 59,
        /// so the assignment throws; the empty catch then leaves "Minute" selected with the
        /// spinner's previous value.
        /// </summary>
        private void InitControl(PL125Type pl125Type)
        {
            //Sample rate (Second or Minute)
            if (pl125Type.SampleRate < 60)
            {
                cboSampleRate.SelectedIndex = 0;
                numSampleRate.Value = pl125Type.SampleRate;
            }
            else
            {
                try
                {
                    cboSampleRate.SelectedIndex = 1;
                    numSampleRate.Value = pl125Type.SampleRate/60;
                }
                catch
                {
                }
            }

            // Always goes back to system time; the CheckedChanged handler then locks the picker.
            chkUseSystemTime.Checked = true;
        }

        private void frm_pl125_setting_Load(object sender, EventArgs e)
        {
        }

        private void timCurrentTimer_Tick(object sender, EventArgs e)
        {
            // With system time off, the tick returns at once, so the user's chosen time is kept,
            // but the connection label and Setup button also stop updating.
            if (!chkUseSystemTime.Checked)
                return;

            DeviceVO deviceVO = new DeviceVO();
            dtpCurrentTime.Value = DateTime.Now;

            using (var conn = DBConnUtil.Instance().GetConn())
            {
                if (conn == null)
                    return;
                DeviceDAO dDAO = new DeviceDAO(conn);

                //Recheck device status
                deviceVO = dDAO.Get(_deviceVO.Device_id);
                if (deviceVO == null)
                    return;
                _deviceVO = deviceVO;
            }

            // Any status other than connected or disconnected leaves the label and the Setup
            // button unchanged.
            if (_deviceVO.Device_status == (int) DeviceStatus.DeviceDisconnect)
            {
                //Disconnected
                lblConnected.Text = Culture.GetText(null, "DeviceDisconnect");
                btnSetup.Enabled = false;
            }
            else if (_deviceVO.Device_status == (int) DeviceStatus.DeviceConnect)
            {
                //Connected
                lblConnected.Text = Culture.GetText(null, "DeviceConnect");
                btnSetup.Enabled = true;
            }
        }

        private void btnClearData_Click(object sender, EventArgs e)
        {
            // The form is disabled for the same reason as in btnSetup_Click: CreateDeleteCommand
            // pumps messages while it waits.
            this.Enabled = false;
            CreateDeleteCommand();
            this.Enabled = true;
        }

        private void chkUseSystemTime_CheckedChanged(object sender, EventArgs e)
        {
            // The time can only be edited by hand when system time is off; otherwise the timer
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
    }
}

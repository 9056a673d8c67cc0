/*
 * Shows and edits one VC890 device's settings by queuing commands in the local SQLite command
 * table, without talking to the device directly. CreateCommand inserts a command row, then polls
 * that row until a result of 1 appears, up to about 1000 tries, and reports the outcome in
 * lblMessage. A one-shot timer reads the current settings into the radio buttons when the form
 * opens. A one-second timer refreshes _deviceVO from the database and enables the Set buttons only
 * while the device reports connected. Each handler disables the form for the whole blocking poll.
 */
using System;
using System.Windows.Forms;
using DMSShare.Device.DataLogger;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.VC890
{
    public partial class frm_vc890_device_setting : Form
    {
        /// <summary>
        /// Row for the device being configured; ti_timer_Tick replaces it each second, and
        /// CreateCommand reads its Device_id.
        /// </summary>
        private DeviceVO _deviceVO;

        public frm_vc890_device_setting(DeviceVO deviceVO)
        {
            // Controls must exist before Culture.ChangeLanguage walks the form to translate it.
            InitializeComponent();
            this._deviceVO = deviceVO;

            Culture.ChangeLanguage(this);
        }

        #region "Create Command"
        /// <summary>
        /// Overload for callers that ignore the device's reply text.
        /// </summary>
        private Boolean CreateCommand(Byte commandType, String value)
        {
            String returnValue = "";
            return CreateCommand(commandType, value, ref returnValue);
        }
        /// <summary>
        /// Returns true only when the command row reaches Result 1; returnValue then holds the
        /// row's Return_val and is left untouched otherwise.
        /// </summary>
        private Boolean CreateCommand(Byte commandType, String value, ref String returnValue)
        {
            DMSShare.Data.DAO.CommandDAO commandDAO = null;
            DMSShare.Data.VO.CommandVO commandVO = new DMSShare.Data.VO.CommandVO();
            commandVO.Device_id = _deviceVO.Device_id;
            commandVO.Command_type = commandType.ToString();
            commandVO.Object_type = "VC890";
            commandVO.Command = value;
            int loop = 0;
            Boolean result = false;

            // Each database step opens and disposes its own connection, so none is held open while
            // the loop sleeps.
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                commandDAO = new DMSShare.Data.DAO.CommandDAO(conn);
                commandVO = commandDAO.Create(commandVO);
            }

            if (commandVO == null)
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
                return false;
            }

            // The loop ends on success, when the row can no longer be read, or after 1000 passes
            // of a 10 ms sleep, about 10 seconds plus query time.
            while (true)
            {
                using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {
                    commandDAO = new DMSShare.Data.DAO.CommandDAO(conn);
                    commandVO = commandDAO.Get((long)commandVO.id);
                }

                if (commandVO != null)
                {
                    if (commandVO.Result == 1)
                    {
                        result = true;
                        returnValue = commandVO.Return_val;
                        break;
                    }
                }
                else
                    break;

                loop++;
                System.Threading.Thread.Sleep(10);
                // DoEvents keeps the form painting and lets its timers tick during the wait;
                // callers disable the form so no second command can start meanwhile.
                System.Windows.Forms.Application.DoEvents();

                if (loop >= 1000)
                    break;
            }

            if (!result)
            {
                SetLabel(Culture.GetText(null, "CheckDevice"), System.Drawing.Color.Red);
                return false;
            }
            else
            {
                SetLabel(Culture.GetText(null, "message_SuccessUpdate"), System.Drawing.Color.Blue);
                return true;
            }
        }
        #endregion

        private void btnSetTime_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            // The format gives 13 characters: two-digit year, month, day, a space, then 24-hour
            // hours, minutes and seconds.
            this.CreateCommand(DMSShare.Device.DataLogger.VC890Obj.cmd_Set_Time, dtpSystemDate.Value.ToString("yyMMdd HHmmss"));
            this.Enabled = true;
        }

        /// <summary>
        /// Gates both Set buttons together, driven by the connection state.
        /// </summary>
        private void setButton(Boolean status)
        {
            btnSetTime.Enabled = status;
            btnOtherSet.Enabled = status;           
        }

        /// <summary>
        /// Runs each second, also during CreateCommand's DoEvents, so the picker follows the clock
        /// while Use System Time is checked.
        /// </summary>
        private void ti_timer_Tick(object sender, EventArgs e)
        {
            if (chkSysTime.Checked)
                dtpSystemDate.Value = System.DateTime.Now;

            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                DMSShare.Data.DAO.DeviceDAO deviceDAO = new DMSShare.Data.DAO.DeviceDAO(conn);
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
            }

            // Status 0 disables the Set buttons and 1 enables them; any other value leaves the
            // label and buttons as they were.
            if (_deviceVO.Device_status == 0)
            {
                lblConnected.Text = DeviceClient.Util.Culture.GetText(null, "DeviceDisconnect");
                setButton(false);
            }
            else if (_deviceVO.Device_status == 1)
            {
                lblConnected.Text = DeviceClient.Util.Culture.GetText(null, "DeviceConnect");
                setButton(true);
            }
        }

        /// <summary>
        /// Picker is editable only when the system time is not used.
        /// </summary>
        private void chkSysTime_CheckedChanged(object sender, EventArgs e)
        {
            dtpSystemDate.Enabled = !chkSysTime.Checked;
        }

        /// <summary>
        /// Sends one command per checked radio button; the pair shares a panel, so at most one is
        /// sent.
        /// </summary>
        private void btnSetBattery_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            
            if (rbAlkaline.Checked)
                this.CreateCommand(DMSShare.Device.DataLogger.VC890Obj.cmd_battery_alkaline, "");
            if (rbLi.Checked)
                this.CreateCommand(DMSShare.Device.DataLogger.VC890Obj.cmd_battery_li, "");

            this.Enabled = true;
        }

        private void btnMemorySet_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            
            if (rbMemoryFix.Checked)
                this.CreateCommand(DMSShare.Device.DataLogger.VC890Obj.cmd_memory_fix, "");
            if (rbMemoryOverwrite.Checked)
                this.CreateCommand(DMSShare.Device.DataLogger.VC890Obj.cmd_memory_overwrite, "");
            
            this.Enabled = true;
        }

        private void btnLoggerOffSet_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            
            if (rbLoggingActivate.Checked)
                this.CreateCommand(DMSShare.Device.DataLogger.VC890Obj.cmd_log_display_off_activate, "");
            if (rbLoggerDeactivate.Checked)
                this.CreateCommand(DMSShare.Device.DataLogger.VC890Obj.cmd_log_display_off_deactivate, "");
            
            this.Enabled = true;
        }

        /// <summary>
        /// Select "1s" first, then sync the picker's enabled state with the checkbox, which starts
        /// checked and so leaves the picker disabled.
        /// </summary>
        private void frm_vc890_device_setting_Load(object sender, EventArgs e)
        {
            combSamplingRate.SelectedIndex = 0;
            chkSysTime_CheckedChanged(null, null);
        }

        /// <summary>
        /// Rate is the one-based index: "5s" at index 4 is sent as "5".
        /// </summary>
        private void btnSamplingRateSet_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.CreateCommand(DMSShare.Device.DataLogger.VC890Obj.cmd_sampling_rate, 
                (combSamplingRate.SelectedIndex + 1).ToString());
            this.Enabled = true;
        }

        private void btnBatterySet_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            
            if (rbBatteryActivate.Checked)
                this.CreateCommand(DMSShare.Device.DataLogger.VC890Obj.cmd_battery_save_activate, "");
            if (rbBatteryDeactivate.Checked)
                this.CreateCommand(DMSShare.Device.DataLogger.VC890Obj.cmd_battery_save_deactivate, "");

            this.Enabled = true;
        }

        /// <summary>
        /// Handler wired to the Set button in the Date / Time group.
        /// </summary>
        private void btnSetTime_Click_1(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.CreateCommand(DMSShare.Device.DataLogger.VC890Obj.cmd_Set_Time, dtpSystemDate.Value.ToString("yyMMdd HHmmss"));
            this.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPowerSet_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.Enabled = true;
        }

        /// <summary>
        /// Turning the timer off and on restarts its 3000 ms countdown, so the label clears three
        /// seconds after the latest message.
        /// </summary>
        private void SetLabel(String message, System.Drawing.Color color)
        {
            lblMessage.Text = message;
            lblMessage.ForeColor = color;
            tiMessage.Enabled = false;
            tiMessage.Enabled = true;
            tiMessage.Start();
        }

        /// <summary>
        /// Clears only the text; the colour stays until the next SetLabel.
        /// </summary>
        private void tiMessage_Tick(object sender, EventArgs e)
        {
            lblMessage.Text = "";
        }

        private void lblMessage_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends every option in one command, wired to the Set button in the Other Setting group,
        /// as six bytes: power-off, memory, logger display, sampling rate, the activate/deactivate
        /// pair in panel4, then battery type.
        /// </summary>
        private void btnBatterySet_Click_1(object sender, EventArgs e)
        {
            byte[] data = new byte[6];

            // Power-off choices 5, 15, 30 minutes and never map to ASCII '0' to '3'.
            if (rbOff5.Checked) data[0] = (byte)'0';
            if (rbOff15.Checked) data[0] = (byte)'1';
            if (rbOff30.Checked) data[0] = (byte)'2';
            if (rbOffNever.Checked) data[0] = (byte)'3';
            if (rbMemoryFix.Checked) data[1] = (byte)'0';
            if (rbMemoryOverwrite.Checked) data[1] = (byte)'1';
            if (rbLoggingActivate.Checked) data[2] = (byte)'0';
            if (rbLoggerDeactivate.Checked) data[2] = (byte)'1';
            // Unlike the other bytes this is the raw number 1 to 10, not an ASCII digit.
            data[3] = (byte)(combSamplingRate.SelectedIndex + 1);
            if (rbBatteryActivate.Checked) data[4] = (byte)'0';
            if (rbBatteryDeactivate.Checked) data[4] = (byte)'1';
            if (rbAlkaline.Checked) data[5] = (byte)'0';
            if (rbLi.Checked) data[5] = (byte)'1';
                       
            // Six bytes give eight Base64 characters with no padding; the defaults,
            // '0','0','0',0x01,'0','0', encode as "MDAwATAw".
            String dataString = Convert.ToBase64String(data);

            this.Enabled = false;
            this.CreateCommand(DMSShare.Device.DataLogger.VC890Obj.cmd_set_setting, dataString);
            this.Enabled = true;
        }

        /// <summary>
        /// Enabled at startup with no interval set, so it fires once shortly after the form
        /// appears.
        /// </summary>
        private void tiIniti_Tick(object sender, EventArgs e)
        {
            // Disabled first, because CreateCommand's DoEvents would otherwise let this tick run
            // again during the wait.
            tiIniti.Enabled = false;
            String returnValue = "";
            this.Enabled = false;
            this.CreateCommand(DMSShare.Device.DataLogger.VC890Obj.cmd_get_setting, "", ref returnValue);

            // A failed command leaves returnValue empty, so the controls keep their designer
            // defaults.
            if (returnValue != "")
            {
                byte[] data = new byte[0];
                try
                {
                    data = Convert.FromBase64String(returnValue);
                }
                catch (FormatException) { }
                // Offsets up to 43 are read, so the reply must hold at least 44 bytes. A shorter
                // or empty reply, or one that is not Base64, leaves the designer defaults.
                if (data.Length > 43)
                {
                    // For each two-way setting, only the byte '0' selects the first option; any
                    // other byte selects the second.
                    if (data[43] == '0')
                        rbAlkaline.Checked = true;
                    else
                        rbLi.Checked = true;

                    if (data[38] == '0')
                        rbMemoryFix.Checked = true;
                    else
                        rbMemoryOverwrite.Checked = true;

                    // Bytes 40 and 41 hold the sampling rate as text; a value that does not parse
                    // leaves the current selection.
                    String rate = DMSShare.Util.GeneralHelper.GetValue(data, 40, 2);
                    try
                    {
                        combSamplingRate.Text = int.Parse(rate) + "S";
                    }
                    catch { }

                    // Bytes outside '0' to '3' leave the power-off selection unchanged.
                    switch (data[22])
                    {
                        case (byte)'0':
                            rbOff5.Checked = true;
                            break;
                        case (byte)'1':
                            rbOff15.Checked = true;
                            break;
                        case (byte)'2':
                            rbOff30.Checked = true;
                            break;
                        case (byte)'3':
                            rbOffNever.Checked = true;
                            break;
                    }

                    if (data[37] == '0')
                        rbLoggingActivate.Checked = true;
                    else
                        rbLoggerDeactivate.Checked = true;

                    if (data[42] == '0')
                        rbBatteryActivate.Checked = true;
                    else
                        rbBatteryDeactivate.Checked = true;
                }
            }

            // Re-enabled on every path, even when the reply was empty or unreadable.
            this.Enabled = true;
        }

        private void gbOtherSetting_Enter(object sender, EventArgs e)
        {

        }
    }
}

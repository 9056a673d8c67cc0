/*
 * Edits a DT3852 logger's stored settings and its dBA/dBC alarm limits, working only through the
 * local SQLite tables. The constructor reloads the device row, reads its JSON setting (or
 * defaults), and fills the controls through InitControl, which also reads the alert row. Setup
 * validates the input, serializes the controls back into a DT3852Type, saves it with the alias to
 * the device row, writes the alarm limits and resets alerts, then closes. A 500 ms timer re-reads
 * the device row to show connection status and gate the Setup button. loadDevice instead queues a
 * GETSETTING command row and polls it for the device's reply.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using Newtonsoft.Json;

using DeviceClient.Util;

using DMSShare.Data;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;

using DT3852;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.DT3852
{
    public partial class frm_dt3852_setting : Form
    {
        /// <summary>
        /// Setting read at construction; loadDevice copies its AutoDownload flag into settings
        /// returned by the device.
        /// </summary>
        private DT3852Type _DT3852Type = null;
        /// <summary>
        /// Replaced by a fresh copy from the database in the constructor and on every timer tick,
        /// so CreateSetCommand saves over the most recently read row.
        /// </summary>
        private DeviceVO _deviceVO;

        public frm_dt3852_setting(string device_label, DeviceVO deviceVO)
        {
            InitializeComponent();

            Culture.ChangeLanguage(this);
            lb_wait.Text = Culture.GetText(null, "Wait");

            _deviceVO = deviceVO;
            // The title uses the caller's device object, set before the database reload below.
            this.Text = string.Format("{0} - {1} (HW ID:{2})",
                _deviceVO.Device_alias,
                Culture.GetText(null, "SETTING"),
                _deviceVO.Device_hardware_id);

            _DT3852Type = new DT3852Type();

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);


                // Only the id of the passed-in object is used from here on; alias, setting and
                // definition id come from this reload.
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
            }


            // A null or empty setting string falls back to the type's default values.
            if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                _DT3852Type = JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DT3852Type)) as DT3852Type;
            }
            else
            {
                _DT3852Type = DT3852Type.DefaultValue();
            }

            InitControl(_DT3852Type, true);

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_alertDAO alertDAO = new Device_alertDAO(conn);
                Device_alertVO alertVO = new Device_alertVO();
                alertVO = alertDAO.Get(_deviceVO.Device_id);

                // getColumn returns a 1-based column number, hence the -1; for example, column 1
                // reads slot 0. C1 feeds the dBA limits and C2 the dBC limits.
                ColumnWrapper colwrap = new ColumnWrapper(_deviceVO.Device_defination_id);

                if (alertVO != null)
                {
                    numLowAlarmDBA.Text = alertVO.Device_min[colwrap.getColumn(ColumnWrapper.COLUMN.C1) - 1];
                    numHighAlarmDBA.Text = alertVO.Device_max[colwrap.getColumn(ColumnWrapper.COLUMN.C1) - 1];
                    numLowAlarmDBC.Text = alertVO.Device_min[colwrap.getColumn(ColumnWrapper.COLUMN.C2) - 1];
                    numHighAlarmDBC.Text = alertVO.Device_max[colwrap.getColumn(ColumnWrapper.COLUMN.C2) - 1];
                }
                else
                {
                    // Without an alert row the limits span the full 30 to 130 range set as the
                    // controls' Minimum and Maximum.
                    numLowAlarmDBA.Text = "30";
                    numHighAlarmDBA.Text = "130";
                    numLowAlarmDBC.Text = "30";
                    numHighAlarmDBC.Text = "130";
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitControl(DT3852Type dt3852Type, bool loadDB)
        {
            txtLoggerName.Text = _deviceVO.Device_alias;

            // SampleRate is 1-based to match the "1 S" to "10 S" entries, so 3 selects index 2; a
            // value of 0 clears the selection, and values past 10 make SelectedIndex throw.
            cboSampleRate.SelectedIndex = dt3852Type.SampleRate - 1;

            // NumericUpDown.Value throws if the value is outside the control's 1 to 40000 range.
            numSamplePoint.Value = dt3852Type.SamplePoint;            
            
            // Changing Checked raises CheckedChanged, which enables or disables the sample-point
            // box.
            chk_infinite.Checked = dt3852Type.Infinite;

            // With loadDB false, any saved limits are ignored and the full range is shown instead.
            if (loadDB)
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    Device_alertDAO alertDAO = new Device_alertDAO(conn);
                    Device_alertVO alertVO = new Device_alertVO();
                    alertVO = alertDAO.Get(_deviceVO.Device_id);
                    
                    ColumnWrapper colwrap = new ColumnWrapper(_deviceVO.Device_defination_id);
                    
                    if (alertVO != null)
                    {
                        numLowAlarmDBA.Text = alertVO.Device_min[colwrap.getColumn(ColumnWrapper.COLUMN.C1) - 1];
                        numHighAlarmDBA.Text = alertVO.Device_max[colwrap.getColumn(ColumnWrapper.COLUMN.C1) - 1];
                        numLowAlarmDBC.Text = alertVO.Device_min[colwrap.getColumn(ColumnWrapper.COLUMN.C2) - 1];
                        numHighAlarmDBC.Text = alertVO.Device_max[colwrap.getColumn(ColumnWrapper.COLUMN.C2) - 1];
                    }
                    else
                    {
                        numLowAlarmDBA.Text = "30";
                        numHighAlarmDBA.Text = "130";
                        numLowAlarmDBC.Text = "30";
                        numHighAlarmDBC.Text = "130";
                    }
                }
            }
            else
            {
                numLowAlarmDBA.Text = "30";
                numHighAlarmDBA.Text = "130";
                numLowAlarmDBC.Text = "30";
                numHighAlarmDBC.Text = "130";
            }

        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Drops the hardware id part of the title to mark that defaults are displayed.
            this.Text = string.Format("{0} - {1}", _deviceVO.Device_alias, Culture.GetText(null, "SETTING"));
            // Only the controls change; nothing is saved until Setup is pressed.
            InitControl(DT3852Type.DefaultValue(), false);           
        }

        private void showWait(bool status)
        {
            // false shows the wait label and stops the timer and Setup button; true reverses both.
            lb_wait.Visible = !status;
            timCurrentTimer.Enabled = status;
            btnSetup.Enabled = status;
        }

        // return true if load successfully
        // return false if load fail or time out
        private bool loadDevice(int timeout)
        {
            txtLoggerName.Text = _deviceVO.Device_alias;

            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = _deviceVO.Device_id;
            commandVO.Command_type = "GETSETTING";
            commandVO.Object_type = BaseObj.SL400Obj;
            CommandDAO commandDAO = null;

            int i = 0;
            int id = 0;
            bool result = false;

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(conn);
                // Create returns the stored command with its id, which the loop below polls.
                commandVO = commandDAO.Create(commandVO);
                id = commandVO.id;
            }

            // Each pass sleeps 10 ms, so a timeout of 300 waits about 3 s plus database time
            // before giving up with false.
            while (i < timeout)
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    commandDAO = new CommandDAO(conn);
                    commandVO = commandDAO.Get(id);


                    // A vanished command row ends the wait as a failure.
                    if (commandVO == null)
                    {
                        break;
                    }

                    // Result 1 means the command completed, 2 means it failed; any other value
                    // keeps polling.
                    if (commandVO.Result == 1)
                    {
                        result = true;
                        if (commandVO.Return_val != null && commandVO.Return_val != "")
                        {
                            DT3852Type dt3852Type = JsonConvert.DeserializeObject(commandVO.Return_val, typeof(DT3852Type)) as DT3852Type;

                            // The device reply does not carry this flag, so the locally stored
                            // value is kept.
                            dt3852Type.AutoDownload = _DT3852Type.AutoDownload;

                            // loadDB false resets the alarm limits to the full range.
                            InitControl(dt3852Type, false);
                        }

                        break;

                    }
                    else if (commandVO.Result == 2)
                    {                        
                        result = false;
                        break;
                    }
                }

                i++;
                System.Threading.Thread.Sleep(10);
                // Polling runs on the UI thread, so pending messages are pumped to keep the form
                // responsive.
                Application.DoEvents();
            }

            if (result == true)
            {
                gbBasicSettings.Enabled = true;
                gbAlarmSettings.Enabled = true;
            }

            return result;
        }

        private DT3852Type DT3852FromValue()
        {
            // AutoDownload is forced on and the download counter and last real-time timestamp are
            // reset to starting values on every save.
            return new DT3852Type()
            {
                AutoDownload = true,
                SampleRate = cboSampleRate.SelectedIndex + 1,
                SamplePoint = Int32.Parse(numSamplePoint.Value.ToString()),
                Infinite = chk_infinite.Checked,
                AlreadyDownloadedData = 0,
                LastRealTimeData = new DateTime(1900, 1, 1)
            };
        }

        private void CreateSetCommand()
        {
            bool bSuccess = true;

            // Checks run in order (name, dBA, dBC), and each later check needs bSuccess, so only
            // the first failure is reported.
            if (txtLoggerName.Text.Equals(string.Empty))
            {
                bSuccess = false;
                MessageBox.Show(Culture.GetMessageText("LoggerNameNotEmpty"), Culture.GetText(null, "DMS"));
            }

            // Equal low and high limits pass.
            if (bSuccess && numLowAlarmDBA.Value > numHighAlarmDBA.Value)
            {
                bSuccess = false;
                MessageBox.Show(Culture.GetMessageText("dBALowHigher"), Culture.GetText(null, "DMS"));
            }

            if (bSuccess && numLowAlarmDBC.Value > numHighAlarmDBC.Value)
            {
                bSuccess = false;
                MessageBox.Show(Culture.GetMessageText("dBCLowHigher"), Culture.GetText(null, "DMS"));
            }

            if (bSuccess)
            {
                CreateSetCommand(DT3852FromValue());
            }          
        }
              

        private void CreateSetCommand(DT3852Type dt3852Type)
        {
            btnSetup.Enabled = false;            

            string result = JsonConvert.SerializeObject((DT3852Type)dt3852Type);

            _deviceVO.Device_setting = result;

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);

                _deviceVO.Device_setting = JsonConvert.SerializeObject((DT3852Type)dt3852Type);
                _deviceVO.Device_alias = txtLoggerName.Text;

                // Alias and setting are written in one update of the device row.
                deviceDAO.Update(_deviceVO);

                // The alert row is written on the same connection before alerts are reset for the
                // new limits.
                updateAlert(conn);

                Device_alertDAO alertDAO = new Device_alertDAO(conn);
                alertDAO.ResetAlert(_deviceVO.Device_id);
            }
            btnSetup.Enabled = true;
            MessageBox.Show(Culture.GetText(this, "CommandSuccess"), Culture.GetText(null, "DMS"));
            // The form closes after success, so Setup is a one-shot action.
            Close();            
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {            
            // Shows the wait label and stops the status timer while saving, so a tick cannot
            // re-enable Setup mid-save.
            showWait(false);
            CreateSetCommand();
            showWait(true);
        }

        private void updateAlert(SQLiteConnection conn)
        {
            Device_alertDAO alertDAO = new Device_alertDAO(conn);
            Device_alertVO alertVO = new Device_alertVO();
            alertVO = alertDAO.Get(_deviceVO.Device_id);

            if (alertVO == null)
            {
                alertVO = new Device_alertVO();
            }

            // The limits are written to fixed slots, dBA at 0 and dBC at 1.
            alertVO.Device_min[0] = numLowAlarmDBA.Text;
            alertVO.Device_max[0] = numHighAlarmDBA.Text;
            alertVO.Device_min[1] = numLowAlarmDBC.Text;
            alertVO.Device_max[1] = numHighAlarmDBC.Text;

            // A Device_id of 0 marks an alert object not yet stored, which is created; otherwise
            // the existing row is updated.
            if (alertVO.Device_id == 0)
            {
                alertVO.Device_id = _deviceVO.Device_id;
                alertDAO.Create(alertVO);
            }
            else
            {
                alertDAO.Update(alertVO);
            }
        }

        private void ti_timer_Tick(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
            }

            // Status 0 is disconnected and 1 connected; any other value leaves the label and
            // button as they were.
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

            // Real-time mode overrides the connected state and keeps Setup disabled.
            if (GeneralHelper.inRealTimeMode(_deviceVO))
            {
                btnSetup.Enabled = false;
            }            
        }

        private void chk_infinite_CheckedChanged(object sender, EventArgs e)
        {            
            // With Infinite checked the sample-point count is kept but cannot be edited.
            numSamplePoint.Enabled = !chk_infinite.Checked;
        }
    }
}

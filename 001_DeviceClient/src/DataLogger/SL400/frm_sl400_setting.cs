/*
 * Shows and saves the settings of an SL400 sound level logger. The constructor reloads the device
 * row from SQLite and fills the controls from its stored JSON settings (or SL400Obj defaults) and
 * from its alarm limits. Setup checks the inputs, turns the controls back into an SL400Type,
 * writes the JSON and alias to the device row and the limits to the alert row, then closes the
 * form. A 500 ms timer re-reads the device row and turns Setup on or off from its status and
 * real-time mode. _deviceVO is shared: the constructor and timer replace it, and CreateSetCommand
 * writes through it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data.SQLite;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;

using DMSShare.Device.DataLogger;

using Newtonsoft.Json;
using DMSShare.Util;
using DeviceClient.Util;
using System.Threading;
using Culture = DeviceClient.Util.Culture;


namespace DeviceClient.DataLogger.SL400
{
    public partial class frm_sl400_setting : Form
    {
        /// <summary>
        /// Settings shown in the controls; set from stored JSON or defaults in the constructor, and
        /// its AutoDownload value is copied into settings read back by loadDevice.
        /// </summary>
        private SL400Type _SL400Type;
        /// <summary>
        /// Device row, reloaded by id in the constructor and on every timer tick, so the save
        /// writes alias and settings onto the latest copy.
        /// </summary>
        private DeviceVO _deviceVO;

        public frm_sl400_setting(String device_label, DeviceVO deviceVO)
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);
            lb_wait.Text = Culture.GetText(null, "Wait");
            _deviceVO = deviceVO;

            // The title uses the deviceVO passed in, before the reload below replaces _deviceVO.
            this.Text = string.Format("{0} - {1} (HW ID:{2})", _deviceVO.Device_alias, Culture.GetText(null, "SETTING"), _deviceVO.Device_hardware_id);

            _SL400Type = new SL400Type();
            using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(_conn);
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
            }

            // A null or empty Device_setting falls back to defaults; a non-empty string that is
            // not valid JSON makes JsonConvert throw here.
            if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                _SL400Type = (SL400Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(SL400Type));
            }
            else
            {
                _SL400Type = SL400Obj.DefaultValue();
            }

            // loadDB true makes InitControl read the alarm limits too; the block below reads and
            // assigns the same four fields again.
            InitControl(_SL400Type, true);

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_alertDAO device_alertDAO = new Device_alertDAO(conn);
                Device_alertVO device_alertVO = new Device_alertVO();

                device_alertVO = device_alertDAO.Get(_deviceVO.Device_id);
                // getColumn's result is reduced by one to index Device_min/Device_max: if it
                // returns 1 for dBA, index 0 is read, the slot updateAlert writes for dBA.
                ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);

                if (device_alertVO != null)
                {
                    numLowAlarmDBA.Text = device_alertVO.Device_min[columnWrapper.getColumn(ColumnWrapper.COLUMN.SOUND_METER_DBA_LEVEL) - 1];
                    numHighAlarmDBA.Text = device_alertVO.Device_max[columnWrapper.getColumn(ColumnWrapper.COLUMN.SOUND_METER_DBA_LEVEL) - 1];

                    numLowAlarmDBC.Text = device_alertVO.Device_min[columnWrapper.getColumn(ColumnWrapper.COLUMN.SOUND_METER_DBC_LEVEL) - 1];
                    numHighAlarmDBC.Text = device_alertVO.Device_max[columnWrapper.getColumn(ColumnWrapper.COLUMN.SOUND_METER_DBC_LEVEL) - 1];
                }
                else
                {
                    // With no alert row both ranges become 30..130, which are also the Minimum and
                    // Maximum of the four alarm controls.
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

        private void frm_sl400_setting_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies an SL400Type into the controls. Max wins if both Max and Min are set, any Unit
        /// other than "A" shows dBC, and a VolumeRange outside 1..4 leaves the range radio buttons
        /// as they were. loadDB picks stored alarm limits or the fixed 30/130 values.
        /// </summary>
        private void InitControl(SL400Type sl400Type, Boolean loadDB)
        {
            txtLoggerName.Text = _deviceVO.Device_alias;

            if (sl400Type.Max == true)
            {
                rbMaximum.Checked = true;
            }
            else if (sl400Type.Min == true)
            {
                rbMinimum.Checked = true;
            }
            else
            {
                rbNormal.Checked = true;
            }

            if (sl400Type.Unit == "A")
            {
                rbDBA.Checked = true;
            }
            else
            {
                rbDBC.Checked = true;
            }

            if (sl400Type.Fast == true)
            {
                rbFast.Checked = true;
            }
            else
            {
                rbSlow.Checked = true;
            }

            if (sl400Type.VolumeRange == 1)
            {
                rbRange1.Checked = true;
            }
            else if (sl400Type.VolumeRange == 2)
            {
                rbRange2.Checked = true;
            }
            else if (sl400Type.VolumeRange == 3)
            {
                rbRange3.Checked = true;
            }
            else if (sl400Type.VolumeRange == 4)
            {
                rbRange4.Checked = true;
            }

            // SampleRate is 1-based, the combo index 0-based: SampleRate 5 selects index 4, "5 S".
            // SampleRate 0 gives -1 and clears the selection; above 10 throws.
            cboSampleRate.SelectedIndex = sl400Type.SampleRate - 1;
            // The control accepts 1..40000; a stored SamplePoint outside that range throws when
            // assigned.
            numSamplePoint.Value = (decimal)sl400Type.SamplePoint;
            chk_infinite.Checked = sl400Type.Infinite;

            if (loadDB)
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    Device_alertDAO device_alertDAO = new Device_alertDAO(conn);
                    Device_alertVO device_alertVO = new Device_alertVO();

                    device_alertVO = device_alertDAO.Get(_deviceVO.Device_id);
                    ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);

                    if (device_alertVO != null)
                    {
                        numLowAlarmDBA.Text = device_alertVO.Device_min[columnWrapper.getColumn(ColumnWrapper.COLUMN.SOUND_METER_DBA_LEVEL) - 1];
                        numHighAlarmDBA.Text = device_alertVO.Device_max[columnWrapper.getColumn(ColumnWrapper.COLUMN.SOUND_METER_DBA_LEVEL) - 1];

                        numLowAlarmDBC.Text = device_alertVO.Device_min[columnWrapper.getColumn(ColumnWrapper.COLUMN.SOUND_METER_DBC_LEVEL) - 1];
                        numHighAlarmDBC.Text = device_alertVO.Device_max[columnWrapper.getColumn(ColumnWrapper.COLUMN.SOUND_METER_DBC_LEVEL) - 1];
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
            // The title drops the HW ID part; defaults only fill the controls and nothing is saved
            // until Setup.
            this.Text = string.Format("{0} - {1}", _deviceVO.Device_alias, Culture.GetText(null, "SETTING"));

            // loadDB false also resets the alarm limits to 30/130 instead of keeping stored ones.
            InitControl(SL400Obj.DefaultValue(), false);
        }

        /// <summary>
        /// status false means busy: wait label shown, timer and buttons off; true reverses all of
        /// it.
        /// </summary>
        private void showWait(Boolean status)
        {
            lb_wait.Visible = !status;
            timCurrentTimer.Enabled = status;

            btnSetup.Enabled = status;
            btnPowerOff.Enabled = status;
            btnRec.Enabled = status;

        }

        /// <summary>
        /// Inserts a GETSETTING command row, then polls it up to timeout times with a 10 ms sleep
        /// each pass, so timeout 300 waits about 3 s plus event handling. Result 1 applies any
        /// returned settings and succeeds, 2 fails, and a missing row ends with false. Only success
        /// enables both group boxes.
        /// </summary>
        private bool loadDevice(int timeout)
        {
            txtLoggerName.Text = _deviceVO.Device_alias;
            CommandVO commandVO = new CommandVO();
            CommandDAO commandDAO = null;
            int times = 0;
            int command_id = 0;
            Boolean success = false;
            commandVO.Device_id = _deviceVO.Device_id;
            commandVO.Command_type = "GETSETTING";
            commandVO.Object_type = BaseObj.SL400Obj;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(conn);
                commandVO = commandDAO.Create(commandVO);
                command_id = commandVO.id;
            }
            while (times < timeout)
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {

                    commandDAO = new CommandDAO(conn);
                    commandVO = commandDAO.Get(command_id);
                    if (commandVO == null)
                        break;
                    if (commandVO.Result == 1)
                    {
                        // command success
                        success = true;
                        if (commandVO.Return_val != null && commandVO.Return_val != "")
                        {
                            SL400Type sl400Type = (SL400Type)JsonConvert.DeserializeObject(commandVO.Return_val, typeof(SL400Type));
                            // AutoDownload comes from the local settings, not from the reply.
                            sl400Type.AutoDownload = _SL400Type.AutoDownload;

                            InitControl(sl400Type, false);
                        }
                        break;
                    }
                    else if (commandVO.Result == 2)
                    {
                        success = false;
                        break;
                    }

                    // command pending
                    times = times + 1;
                    // waiting for 10 milliseconds to execue next command
                    Thread.Sleep(10);
                    // Polling runs on the UI thread; DoEvents keeps the form painting and
                    // answering input between passes.
                    Application.DoEvents();
                }
            }
            if (success == true)
            {
                gbBasicSettings.Enabled = true;
                gbAlarmSettings.Enabled = true;
            }
            return success;
        }

        /// <summary>
        /// Builds a fresh SL400Type from the controls. Only one of Max/Min and one of Fast/Slow is
        /// set, the others keep the type's defaults. It also resets download state: AutoDownload
        /// true, AlreadyDownloadedData 0, LastRealTimeData 1900-01-01.
        /// </summary>
        private SL400Type SL400FromValue()
        {
            SL400Type sl400Type = new SL400Type();

            if (rbMaximum.Checked == true)
            {
                sl400Type.Max = true;
            }
            else if (rbMinimum.Checked == true)
            {
                sl400Type.Min = true;
            }
            else
            {
                sl400Type.Max = false;
                sl400Type.Min = false;
            }

            if (rbFast.Checked == true)
            {
                sl400Type.Fast = true;
            }
            else
            {
                sl400Type.Slow = true;
            }

            if (rbDBA.Checked == true)
            {
                sl400Type.Unit = "A";
            }
            else
            {
                sl400Type.Unit = "C";
            }

            if (rbRange1.Checked == true)
            {
                sl400Type.VolumeRange = 1;
            }
            else if (rbRange2.Checked == true)
            {
                sl400Type.VolumeRange = 2;
            }
            else if (rbRange3.Checked == true)
            {
                sl400Type.VolumeRange = 3;
            }
            else if (rbRange4.Checked == true)
            {
                sl400Type.VolumeRange = 4;
            }

            sl400Type.AutoDownload = true;
            sl400Type.SampleRate = cboSampleRate.SelectedIndex + 1;
            // The value goes through its string form to an int; the control's 1..40000 range fits
            // an int.
            sl400Type.SamplePoint = int.Parse(numSamplePoint.Value.ToString());
            sl400Type.Infinite = chk_infinite.Checked;
            sl400Type.AlreadyDownloadedData = 0;
            sl400Type.LastRealTimeData = new DateTime(1900, 1, 1);
            return sl400Type;
        }

        /// <summary>
        /// Checks run in order (name not empty, dBA low ≤ high, dBC low ≤ high) and the first
        /// failure shows its message and stops the rest. Equal limits such as 80 and 80 pass.
        /// </summary>
        private void CreateSetCommand()
        {
            Boolean isValid = true;
            if (txtLoggerName.Text.Equals(string.Empty))
            {
                isValid = false;
                MessageBox.Show(Culture.GetMessageText("LoggerNameNotEmpty"), Culture.GetText(null, "DMS"));
            }

            if (isValid == true)
            {
                if (numLowAlarmDBA.Value > numHighAlarmDBA.Value)
                {
                    isValid = false;
                    MessageBox.Show(Culture.GetMessageText("dBALowHigher"), Culture.GetText(null, "DMS"));
                }
            }
            if (isValid == true)
            {
                if (numLowAlarmDBC.Value > numHighAlarmDBC.Value)
                {
                    isValid = false;
                    MessageBox.Show(Culture.GetMessageText("dBCLowHigher"), Culture.GetText(null, "DMS"));
                }
            }
            if (isValid == true)
                CreateSetCommand(SL400FromValue());
        }

        /// <summary>
        /// Saves on one connection: device JSON and alias, then alarm limits through updateAlert,
        /// then ResetAlert for the device. No command row is created here; the two messages follow
        /// and the form closes.
        /// </summary>
        private void CreateSetCommand(SL400Type sl400Type)
        {
            btnSetup.Enabled = false;
            String sl400TypeString = JsonConvert.SerializeObject(sl400Type);
            _deviceVO.Device_setting = sl400TypeString;

            using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(_conn);
                _deviceVO.Device_setting = JsonConvert.SerializeObject(sl400Type);
                _deviceVO.Device_alias = txtLoggerName.Text;
                deviceDAO.Update(_deviceVO);
                updateAlert(_conn);
                Device_alertDAO device_alertDAO = new Device_alertDAO(_conn);
                device_alertDAO.ResetAlert(_deviceVO.Device_id);
            }
            btnSetup.Enabled = true;
            MessageBox.Show(Culture.GetText(this, "CommandSuccess"), Culture.GetText(null, "DMS"));
            MessageBox.Show(Culture.GetText(this, "PressSetup"), Culture.GetText(null, "DMS"));
            Close();
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            // Setup and the timer stay off while saving so a tick cannot replace _deviceVO
            // mid-save.
            showWait(false);
            CreateSetCommand();
            showWait(true);
        }

        /// <summary>
        /// Writes the limits as text at fixed indexes, dBA at 0 and dBC at 1. A Device_id of 0
        /// marks a row not yet stored: the device id is set and the row created; otherwise it is
        /// updated.
        /// </summary>
        private void updateAlert(SQLiteConnection conn)
        {
            Device_alertDAO device_alertDAO = new Device_alertDAO(conn);
            Device_alertVO device_alertVO = new Device_alertVO();

            device_alertVO = device_alertDAO.Get(_deviceVO.Device_id);

            if (device_alertVO == null)
            {
                device_alertVO = new Device_alertVO();
            }

            device_alertVO.Device_min[0] = numLowAlarmDBA.Text;
            device_alertVO.Device_max[0] = numHighAlarmDBA.Text;
            device_alertVO.Device_min[1] = numLowAlarmDBC.Text;
            device_alertVO.Device_max[1] = numHighAlarmDBC.Text;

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

        /// <summary>
        /// Runs every 500 ms. Status 0 disables Setup and 1 enables it; any other status leaves the
        /// label and button unchanged. Real-time mode disables Setup even while connected.
        /// </summary>
        private void ti_timer_Tick(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
            }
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

            if (GeneralHelper.inRealTimeMode(_deviceVO))
            {
                btnSetup.Enabled = false;
            }
        }

        /// <summary>
        /// Infinite only disables the count control; its value is kept and still saved by
        /// SL400FromValue.
        /// </summary>
        private void chk_infinite_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_infinite.Checked)
                numSamplePoint.Enabled = false;
            else
                numSamplePoint.Enabled = true;
        }


    }
}

/*
 * Edits a logger's stored settings in a dialog. The constructor loads the JSON setting (or
 * defaults) into `_dl160SType` and clamps each value into its control. Setup copies the controls
 * back and saves the setting, alias and alarm limits to SQLite. It then inserts a SET command row
 * and polls that row's Result until it reports success or refusal. A one-second timer reloads the
 * device row so that Setup is enabled only while the device reports itself connected.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Data.SQLite;
using DMSShare.Data;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Util;
using DMSShare.Device.DataLogger;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using Newtonsoft.Json;

namespace DeviceClient.DataLogger.DL160S
{
    /// <summary>
    /// DL160S settings: edits the DL160SType kept in device_setting, saves it with the alias and
    /// the alarm limits, then queues SET for the DeviceServer, which sends DL160SObj.ToPacketByte.
    /// Fields the dialog does not show (LED, mode bits, calibration) keep their stored values.
    /// </summary>
    public class frm_dl160_setting : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblLoggerName;
        private System.Windows.Forms.TextBox txtLoggerName;
        private System.Windows.Forms.Label lblSampleRate;
        private System.Windows.Forms.NumericUpDown numSampleRate;
        private System.Windows.Forms.ComboBox cboSampleUnit;
        private System.Windows.Forms.Label lblSamplePoint;
        private System.Windows.Forms.NumericUpDown numSamplePoint;
        private System.Windows.Forms.CheckBox chkInfinite;
        private System.Windows.Forms.Label lblHighAlarm;
        private System.Windows.Forms.NumericUpDown numHighAlarm;
        private System.Windows.Forms.Label lblLowAlarm;
        private System.Windows.Forms.NumericUpDown numLowAlarm;
        private System.Windows.Forms.CheckBox chkAutoDownload;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.Label lb_wait;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer timCurrentTimer;

        /// <summary>
        /// The device row being edited; each timer tick replaces it with a fresh read, so later
        /// saves write over the latest stored row.
        /// </summary>
        private DeviceVO _deviceVO;
        /// <summary>
        /// The working settings: loaded once, reset by Default, and overwritten field by field in
        /// CreateSetCommand before serialising.
        /// </summary>
        private DL160SType _dl160SType;

        public frm_dl160_setting(string device_label, DeviceVO deviceVO)
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);
            lb_wait.Text = Culture.GetText(null, "Wait");
            // The order of these three items defines the SPUnit index: 0 is second, 1 minute and 2
            // hour.
            cboSampleUnit.Items.AddRange(new object[] { Culture.GetText(null, "SECOND"), Culture.GetText(null, "MINUTE"), Culture.GetText(null, "HOUR") });

            _deviceVO = deviceVO;
            this.Text = string.Format("{0} - {1} (HW ID:{2})", _deviceVO.Device_alias, Culture.GetText(null, "SETTING"), _deviceVO.Device_hardware_id);

            // Defaults are used only when no setting is stored; a stored JSON string replaces them
            // entirely.
            _dl160SType = DL160SObj.DefaultValue();
            if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                _dl160SType = (DL160SType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL160SType));
            }
            InitControl(_dl160SType);
        }

        private void InitControl(DL160SType dl160SType)
        {
            txtLoggerName.Text = _deviceVO.Device_alias;
            // NumericUpDown rejects a Value outside Minimum..Maximum, so stored values are clamped
            // first; a stored SampleRate of 0 becomes Min(255,0)=0, then Max(1,0)=1.
            numSampleRate.Value = Math.Max(numSampleRate.Minimum, Math.Min(numSampleRate.Maximum, dl160SType.SampleRate));
            // Only the indexes 0 to 2 exist in the combo; any other stored unit shows as seconds.
            cboSampleUnit.SelectedIndex = (dl160SType.SPUnit >= 0 && dl160SType.SPUnit <= 2) ? dl160SType.SPUnit : 0;
            numSamplePoint.Value = Math.Max(numSamplePoint.Minimum, Math.Min(numSamplePoint.Maximum, dl160SType.SampPoint));
            chkInfinite.Checked = dl160SType.Infinite;
            // Both alarms are bounded to 30..130 by the designer, so a stored 140 shows as 130 and
            // a stored 10 as 30.
            numHighAlarm.Value = Math.Max(numHighAlarm.Minimum, Math.Min(numHighAlarm.Maximum, dl160SType.TAlamHi));
            numLowAlarm.Value = Math.Max(numLowAlarm.Minimum, Math.Min(numLowAlarm.Maximum, dl160SType.TAlamLow));
            chkAutoDownload.Checked = dl160SType.AutoDownload;
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            DL160SType defaultType = DL160SObj.DefaultValue();
            // Default resets every field, including the hidden ones, except Calibration, which is
            // carried over from the current settings.
            defaultType.Calibration = _dl160SType.Calibration;
            _dl160SType = defaultType;
            InitControl(_dl160SType);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chkInfinite_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the box only blocks editing; its value is still saved with Infinite in
            // CreateSetCommand.
            numSamplePoint.Enabled = !chkInfinite.Checked;
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            // The timer is held so it cannot re-enable Setup while the command is polled.
            lb_wait.Visible = true;
            timCurrentTimer.Enabled = false;
            btnSetup.Enabled = false;
            CreateSetCommand();
            // A dialog that was never shown is disposed by Close; its timer must stay stopped.
            if (!IsDisposed)
            {
                btnSetup.Enabled = true;
                timCurrentTimer.Enabled = true;
                lb_wait.Visible = false;
            }
        }

        private void CreateSetCommand()
        {
            // The box is limited to 15 characters by the designer, so only the empty case needs
            // checking here.
            if (txtLoggerName.Text.Equals(string.Empty))
            {
                MessageBox.Show(Culture.GetMessageText("LoggerNameNotEmpty"), Culture.GetText(null, "DMS"));
                return;
            }
            // Equal limits pass; only a low limit above the high one is refused, and nothing has
            // been saved yet.
            if (numLowAlarm.Value > numHighAlarm.Value)
            {
                MessageBox.Show(Culture.GetMessageText("dBALowHigher"), Culture.GetText(null, "DMS"));
                return;
            }

            _dl160SType.SampleRate = (int)numSampleRate.Value;
            _dl160SType.SPUnit = cboSampleUnit.SelectedIndex;
            _dl160SType.SampPoint = (int)numSamplePoint.Value;
            _dl160SType.Infinite = chkInfinite.Checked;
            _dl160SType.TAlamHi = (int)numHighAlarm.Value;
            _dl160SType.TAlamLow = (int)numLowAlarm.Value;
            _dl160SType.AutoDownload = chkAutoDownload.Checked;
            // Stamped with the local PC time at the moment of saving.
            _dl160SType.RecordTime = DateTime.Now;

            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = _deviceVO.Device_id;
            commandVO.Command_type = "SET";
            commandVO.Object_type = BaseObj.DL160SType;
            // Serialised after all fields are copied, so the command row and Device_setting below
            // carry the same JSON.
            commandVO.Command = JsonConvert.SerializeObject(_dl160SType);

            CommandDAO commandDAO = null;
            // The device row and alarm limits are written before the command is queued, and they
            // stay saved even if the device later refuses or times out.
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                _deviceVO.Device_setting = commandVO.Command;
                _deviceVO.Device_alias = txtLoggerName.Text;
                deviceDAO.Update(_deviceVO);
                updateAlert(conn);

                commandDAO = new CommandDAO(conn);
                // Create returns the stored command, whose id is used for polling below.
                commandVO = commandDAO.Create(commandVO);
            }

            // Polls the command row up to 100 times, 100 ms apart: 1 is done, 2 is refused.
            bool result = false;
            // The loop waits about ten seconds plus database time; a Result other than 1 or 2
            // keeps it waiting, and a vanished row ends it as a failure.
            for (int retry = 0; retry < 100; retry++)
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    commandDAO = new CommandDAO(conn);
                    commandVO = commandDAO.Get(commandVO.id);
                }
                if (commandVO == null || commandVO.Result == 2)
                    break;
                if (commandVO.Result == 1)
                {
                    result = true;
                    break;
                }
                Thread.Sleep(100);
                // Pumping messages keeps the dialog painting during the wait; the disabled timer
                // cannot run a tick meanwhile.
                Application.DoEvents();
            }

            if (!result)
            {
                MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
            }
            else
            {
                MessageBox.Show(Culture.GetMessageText("LoggerRun"), Culture.GetText(null, "DMS"));
                // On failure the dialog stays open with the user's edits still in the controls.
                this.Close();
            }
        }

        /// <summary>
        /// Slot 0 of device_alert holds the dBA limits, as frm_dl160.updateAlert writes them.
        /// </summary>
        private void updateAlert(SQLiteConnection conn)
        {
            Device_alertDAO alertDAO = new Device_alertDAO(conn);
            // With no stored alert, a new record is made whose Device_id of 0 selects Create
            // below.
            Device_alertVO alertVO = alertDAO.Get(_deviceVO.Device_id);
            if (alertVO == null)
                alertVO = new Device_alertVO();

            // Only slot 0 is written; other slots of a stored record keep their values.
            alertVO.Device_min[0] = _dl160SType.TAlamLow.ToString();
            alertVO.Device_max[0] = _dl160SType.TAlamHi.ToString();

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

        /// <summary>
        /// Reloads the device every second: Setup is offered only while it is connected.
        /// </summary>
        private void timCurrentTimer_Tick(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                // Reading by the current id keeps the same device; only the status and stored
                // fields are refreshed.
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
            }
            // A status other than 0 or 1 leaves the label and the Setup button as they were.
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The timer was created with this container, so disposing it also stops the timer.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Setup starts disabled and the timer enabled, so Setup becomes usable only after the
        /// first tick, about one second later, reads status 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblLoggerName = new System.Windows.Forms.Label();
            this.txtLoggerName = new System.Windows.Forms.TextBox();
            this.lblSampleRate = new System.Windows.Forms.Label();
            this.numSampleRate = new System.Windows.Forms.NumericUpDown();
            this.cboSampleUnit = new System.Windows.Forms.ComboBox();
            this.lblSamplePoint = new System.Windows.Forms.Label();
            this.numSamplePoint = new System.Windows.Forms.NumericUpDown();
            this.chkInfinite = new System.Windows.Forms.CheckBox();
            this.lblHighAlarm = new System.Windows.Forms.Label();
            this.numHighAlarm = new System.Windows.Forms.NumericUpDown();
            this.lblLowAlarm = new System.Windows.Forms.Label();
            this.numLowAlarm = new System.Windows.Forms.NumericUpDown();
            this.chkAutoDownload = new System.Windows.Forms.CheckBox();
            this.lblConnected = new System.Windows.Forms.Label();
            this.lb_wait = new System.Windows.Forms.Label();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timCurrentTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numSampleRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSamplePoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHighAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowAlarm)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLoggerName
            // 
            this.lblLoggerName.Location = new System.Drawing.Point(12, 15);
            this.lblLoggerName.Name = "lblLoggerName";
            this.lblLoggerName.Size = new System.Drawing.Size(130, 20);
            this.lblLoggerName.Text = "Logger Name";
            // 
            // txtLoggerName
            // 
            this.txtLoggerName.Location = new System.Drawing.Point(150, 12);
            this.txtLoggerName.MaxLength = 15;
            this.txtLoggerName.Name = "txtLoggerName";
            this.txtLoggerName.Size = new System.Drawing.Size(200, 20);
            // 
            // lblSampleRate
            // 
            this.lblSampleRate.Location = new System.Drawing.Point(12, 45);
            this.lblSampleRate.Name = "lblSampleRate";
            this.lblSampleRate.Size = new System.Drawing.Size(130, 20);
            this.lblSampleRate.Text = "Sample Rate";
            // 
            // numSampleRate
            // 
            this.numSampleRate.Location = new System.Drawing.Point(150, 42);
            this.numSampleRate.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numSampleRate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSampleRate.Name = "numSampleRate";
            this.numSampleRate.Size = new System.Drawing.Size(80, 20);
            this.numSampleRate.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cboSampleUnit
            // 
            this.cboSampleUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSampleUnit.Location = new System.Drawing.Point(240, 42);
            this.cboSampleUnit.Name = "cboSampleUnit";
            this.cboSampleUnit.Size = new System.Drawing.Size(110, 21);
            // 
            // lblSamplePoint
            // 
            this.lblSamplePoint.Location = new System.Drawing.Point(12, 75);
            this.lblSamplePoint.Name = "lblSamplePoint";
            this.lblSamplePoint.Size = new System.Drawing.Size(130, 20);
            this.lblSamplePoint.Text = "Sample Points";
            // 
            // numSamplePoint
            // 
            this.numSamplePoint.Location = new System.Drawing.Point(150, 72);
            this.numSamplePoint.Maximum = new decimal(new int[] { 0xFFFFFF, 0, 0, 0 });
            this.numSamplePoint.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSamplePoint.Name = "numSamplePoint";
            this.numSamplePoint.Size = new System.Drawing.Size(80, 20);
            this.numSamplePoint.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkInfinite
            // 
            this.chkInfinite.Location = new System.Drawing.Point(240, 72);
            this.chkInfinite.Name = "chkInfinite";
            this.chkInfinite.Size = new System.Drawing.Size(110, 20);
            this.chkInfinite.Text = "Infinite";
            this.chkInfinite.CheckedChanged += new System.EventHandler(this.chkInfinite_CheckedChanged);
            // 
            // lblHighAlarm
            // 
            this.lblHighAlarm.Location = new System.Drawing.Point(12, 105);
            this.lblHighAlarm.Name = "lblHighAlarm";
            this.lblHighAlarm.Size = new System.Drawing.Size(130, 20);
            this.lblHighAlarm.Text = "High Alarm (dB)";
            // 
            // numHighAlarm
            // 
            this.numHighAlarm.Location = new System.Drawing.Point(150, 102);
            this.numHighAlarm.Maximum = new decimal(new int[] { 130, 0, 0, 0 });
            this.numHighAlarm.Minimum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numHighAlarm.Name = "numHighAlarm";
            this.numHighAlarm.Size = new System.Drawing.Size(80, 20);
            this.numHighAlarm.Value = new decimal(new int[] { 130, 0, 0, 0 });
            // 
            // lblLowAlarm
            // 
            this.lblLowAlarm.Location = new System.Drawing.Point(12, 135);
            this.lblLowAlarm.Name = "lblLowAlarm";
            this.lblLowAlarm.Size = new System.Drawing.Size(130, 20);
            this.lblLowAlarm.Text = "Low Alarm (dB)";
            // 
            // numLowAlarm
            // 
            this.numLowAlarm.Location = new System.Drawing.Point(150, 132);
            this.numLowAlarm.Maximum = new decimal(new int[] { 130, 0, 0, 0 });
            this.numLowAlarm.Minimum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numLowAlarm.Name = "numLowAlarm";
            this.numLowAlarm.Size = new System.Drawing.Size(80, 20);
            this.numLowAlarm.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // chkAutoDownload
            // 
            this.chkAutoDownload.Location = new System.Drawing.Point(150, 162);
            this.chkAutoDownload.Name = "chkAutoDownload";
            this.chkAutoDownload.Size = new System.Drawing.Size(200, 20);
            this.chkAutoDownload.Text = "Real Time Data";
            // 
            // lblConnected
            // 
            this.lblConnected.Location = new System.Drawing.Point(12, 200);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(120, 20);
            this.lblConnected.Text = "Disconnected";
            // 
            // lb_wait
            // 
            this.lb_wait.Location = new System.Drawing.Point(150, 185);
            this.lb_wait.Name = "lb_wait";
            this.lb_wait.Size = new System.Drawing.Size(200, 13);
            this.lb_wait.Text = "Please Wait...";
            this.lb_wait.Visible = false;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(130, 200);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(70, 23);
            this.btnDefault.Text = "Default";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Enabled = false;
            this.btnSetup.Location = new System.Drawing.Point(205, 200);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(70, 23);
            this.btnSetup.Text = "Setup";
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(280, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // timCurrentTimer
            // 
            this.timCurrentTimer.Enabled = true;
            this.timCurrentTimer.Interval = 1000;
            this.timCurrentTimer.Tick += new System.EventHandler(this.timCurrentTimer_Tick);
            // 
            // frm_dl160_setting
            // 
            this.ClientSize = new System.Drawing.Size(364, 236);
            this.Controls.Add(this.lblLoggerName);
            this.Controls.Add(this.txtLoggerName);
            this.Controls.Add(this.lblSampleRate);
            this.Controls.Add(this.numSampleRate);
            this.Controls.Add(this.cboSampleUnit);
            this.Controls.Add(this.lblSamplePoint);
            this.Controls.Add(this.numSamplePoint);
            this.Controls.Add(this.chkInfinite);
            this.Controls.Add(this.lblHighAlarm);
            this.Controls.Add(this.numHighAlarm);
            this.Controls.Add(this.lblLowAlarm);
            this.Controls.Add(this.numLowAlarm);
            this.Controls.Add(this.chkAutoDownload);
            this.Controls.Add(this.lb_wait);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dl160_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            ((System.ComponentModel.ISupportInitialize)(this.numSampleRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSamplePoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHighAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowAlarm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

/*
 * Shows and edits the settings of a DT185 data logger, then hands them to the device by way of the
 * local SQLite database. The constructor fills the controls from the device's stored JSON setting,
 * or from defaults when there is none. A one-second timer keeps the time picker and the connection
 * status current from the device table. Setup checks the input, stores the setting, alias and
 * alarm limits, adds a SET command row and polls that row's Result until it reports success or
 * failure. The sample interval is held in seconds in the setting but shown as a number plus a
 * second, minute or hour unit, and InitControl and FromValue convert between the two.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Data.SQLite;

using DMSShare.Data.VO;
using DMSShare.Util;
using ZedGraph;
using Newtonsoft.Json;
using Label = System.Windows.Forms.Label;

namespace DeviceClient.DataLogger.DT185
{
	public class frm_dt185_setting : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbBasicSettings;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rboManualSetting;
		private System.Windows.Forms.RadioButton rboInstantSetting;
		private System.Windows.Forms.Panel panLEDFlash;
		private System.Windows.Forms.RadioButton rboLEDFlashCycle10;
		private System.Windows.Forms.RadioButton rboLEDFlashCycle30;
		private System.Windows.Forms.RadioButton rboLEDFlashCycle20;
		private System.Windows.Forms.TextBox txtRecordingTime;
		private System.Windows.Forms.TextBox txtLoggerName;
		private System.Windows.Forms.Label lblRecordingTime;
		private System.Windows.Forms.Label lblLEDFlashCycle;
		private System.Windows.Forms.Label lblLoggerName;
		private System.Windows.Forms.Label lblCurrentTime;
		private System.Windows.Forms.GroupBox gbAlarmSettings;
		private System.Windows.Forms.Label lblTempHighAlarm;
		private System.Windows.Forms.Label lblTempLowAlarm;
		private System.Windows.Forms.CheckBox chkLEDFlash;
		private System.Windows.Forms.Button btnDefault;
		private System.Windows.Forms.Button btnSetup;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Ticks every 1000 ms and is enabled from design time. It is switched off while a setup is
		/// running so that a tick cannot turn the Setup button back on mid-submit.
		/// </summary>
		private System.Windows.Forms.Timer timCurrentTimer;
		private System.Windows.Forms.Label lblConnected;
		private System.Windows.Forms.CheckBox chkUseSystemTime;
		private System.Windows.Forms.DateTimePicker dtpCurrentTime;
		private System.Windows.Forms.Label lblLoggerMode;
		private DMSShare.Device.DataLogger.DT185Obj _DT185Obj;
		/// <summary>
		/// Device record edited by this form. Each timer tick replaces it with a fresh copy from
		/// the database, and CreateSetCommand writes it back with the new setting and alias.
		/// </summary>
		private DMSShare.Data.VO.DeviceVO _deviceVO;
		private log4net.ILog _logger = DeviceClient.Util.LoggerManager.Instance().GetLogger(typeof(frm_dt185_setting));
		private System.Windows.Forms.NumericUpDown numLowAlarm;
		private System.Windows.Forms.NumericUpDown numHighAlarm;
		/// <summary>
		/// Overlay shown while a setup is in progress. The constructor centres it on the form.
		/// </summary>
		private System.Windows.Forms.Label lb_wait;
		private NumericUpDown numSampleRate;
		private ComboBox cboSampleRate;
		private Label lblSampleRate;
		private Label label1;
		private RadioButton rboNoLight;

		public frm_dt185_setting(string device_label, DMSShare.Data.VO.DeviceVO deviceVO)
		{
			// Windows Form Designer 支援所必需的
			InitializeComponent();
			// Runs before any localized text is read, so the labels set afterwards keep their
			// values rather than being overwritten.
			DeviceClient.Util.Culture.ChangeLanguage(this);

			this.lb_wait.Text = DeviceClient.Util.Culture.GetText(null, "Wait");
			// Replaces the designer's two unit items with three localized ones. Index 0 means
			// seconds, 1 minutes and 2 hours, and every conversion below relies on that order.
			this.initComboBox();
			this._deviceVO = deviceVO;
			if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
			{
				// The stored setting is the same JSON that CreateSetCommand serializes. Passing
				// loadDB true also loads the alarm limits from the alert table.
				global::DT185.DT185Type command = (global::DT185.DT185Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(global::DT185.DT185Type));
				InitControl(command, true);
			}
			else
			{
				InitControl(global::DT185.DT185Type.DefaultValue(), false);
			}

			this.Text = string.Format("{0} - {1} (HW ID:{2})", _deviceVO.Device_alias, DeviceClient.Util.Culture.GetText(null, "SETTING"), _deviceVO.Device_hardware_id);

			// This adds a second handler beside the designer's one, so each unit change
			// recalculates the recording time twice.
			cboSampleRate.SelectedIndexChanged += new EventHandler(cboSampleRate_SelectedIndexChanged);
			this.timCurrentTimer.Tick += new EventHandler(this.timCurrentTimer_Tick);
			this.lb_wait.Top = (this.Height - this.lb_wait.Height) / 2;
			this.lb_wait.Left = (this.Width - this.lb_wait.Width) / 2;

		}

		/// <summary>
		/// The timer belongs to the components container, so disposing the container also disposes
		/// the timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up the layout. The sample value range of 1–59 set here is replaced by the unit
		/// combo handler. Both alarm boxes accept 0–1999.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dt185_setting));
			this.gbBasicSettings = new System.Windows.Forms.GroupBox();
			this.numSampleRate = new System.Windows.Forms.NumericUpDown();
			this.cboSampleRate = new System.Windows.Forms.ComboBox();
			this.lblSampleRate = new System.Windows.Forms.Label();
			this.dtpCurrentTime = new System.Windows.Forms.DateTimePicker();
			this.chkUseSystemTime = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rboManualSetting = new System.Windows.Forms.RadioButton();
			this.rboInstantSetting = new System.Windows.Forms.RadioButton();
			this.panLEDFlash = new System.Windows.Forms.Panel();
			this.rboLEDFlashCycle10 = new System.Windows.Forms.RadioButton();
			this.rboNoLight = new System.Windows.Forms.RadioButton();
			this.rboLEDFlashCycle30 = new System.Windows.Forms.RadioButton();
			this.rboLEDFlashCycle20 = new System.Windows.Forms.RadioButton();
			this.txtRecordingTime = new System.Windows.Forms.TextBox();
			this.txtLoggerName = new System.Windows.Forms.TextBox();
			this.lblRecordingTime = new System.Windows.Forms.Label();
			this.lblLEDFlashCycle = new System.Windows.Forms.Label();
			this.lblLoggerName = new System.Windows.Forms.Label();
			this.lblLoggerMode = new System.Windows.Forms.Label();
			this.lblCurrentTime = new System.Windows.Forms.Label();
			this.lb_wait = new System.Windows.Forms.Label();
			this.gbAlarmSettings = new System.Windows.Forms.GroupBox();
			this.numHighAlarm = new System.Windows.Forms.NumericUpDown();
			this.numLowAlarm = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.lblTempHighAlarm = new System.Windows.Forms.Label();
			this.lblTempLowAlarm = new System.Windows.Forms.Label();
			this.chkLEDFlash = new System.Windows.Forms.CheckBox();
			this.btnDefault = new System.Windows.Forms.Button();
			this.btnSetup = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.timCurrentTimer = new System.Windows.Forms.Timer(this.components);
			this.lblConnected = new System.Windows.Forms.Label();
			this.gbBasicSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSampleRate)).BeginInit();
			this.panel1.SuspendLayout();
			this.panLEDFlash.SuspendLayout();
			this.gbAlarmSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numHighAlarm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLowAlarm)).BeginInit();
			this.SuspendLayout();
			// 
			// gbBasicSettings
			// 
			this.gbBasicSettings.Controls.Add(this.numSampleRate);
			this.gbBasicSettings.Controls.Add(this.cboSampleRate);
			this.gbBasicSettings.Controls.Add(this.lblSampleRate);
			this.gbBasicSettings.Controls.Add(this.dtpCurrentTime);
			this.gbBasicSettings.Controls.Add(this.chkUseSystemTime);
			this.gbBasicSettings.Controls.Add(this.panel1);
			this.gbBasicSettings.Controls.Add(this.panLEDFlash);
			this.gbBasicSettings.Controls.Add(this.txtRecordingTime);
			this.gbBasicSettings.Controls.Add(this.txtLoggerName);
			this.gbBasicSettings.Controls.Add(this.lblRecordingTime);
			this.gbBasicSettings.Controls.Add(this.lblLEDFlashCycle);
			this.gbBasicSettings.Controls.Add(this.lblLoggerName);
			this.gbBasicSettings.Controls.Add(this.lblLoggerMode);
			this.gbBasicSettings.Controls.Add(this.lblCurrentTime);
			this.gbBasicSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbBasicSettings.Location = new System.Drawing.Point(8, 8);
			this.gbBasicSettings.Name = "gbBasicSettings";
			this.gbBasicSettings.Size = new System.Drawing.Size(621, 244);
			this.gbBasicSettings.TabIndex = 0;
			this.gbBasicSettings.TabStop = false;
			this.gbBasicSettings.Text = "Basic Settings";
			// 
			// numSampleRate
			// 
			this.numSampleRate.Location = new System.Drawing.Point(234, 132);
			this.numSampleRate.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numSampleRate.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numSampleRate.Name = "numSampleRate";
			this.numSampleRate.Size = new System.Drawing.Size(101, 22);
			this.numSampleRate.TabIndex = 30;
			this.numSampleRate.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numSampleRate.ValueChanged += new System.EventHandler(this.numSampleRate_ValueChanged);
			// 
			// cboSampleRate
			// 
			this.cboSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSampleRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboSampleRate.FormattingEnabled = true;
			this.cboSampleRate.Items.AddRange(new object[] {
			"Second",
			"Minute"});
			this.cboSampleRate.Location = new System.Drawing.Point(345, 131);
			this.cboSampleRate.Name = "cboSampleRate";
			this.cboSampleRate.Size = new System.Drawing.Size(112, 24);
			this.cboSampleRate.TabIndex = 29;
			this.cboSampleRate.SelectedIndexChanged += new System.EventHandler(this.cboSampleRate_SelectedIndexChanged_1);
			// 
			// lblSampleRate
			// 
			this.lblSampleRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSampleRate.Location = new System.Drawing.Point(12, 131);
			this.lblSampleRate.Name = "lblSampleRate";
			this.lblSampleRate.Size = new System.Drawing.Size(206, 19);
			this.lblSampleRate.TabIndex = 28;
			this.lblSampleRate.Text = "Sampling Rate";
			this.lblSampleRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dtpCurrentTime
			// 
			this.dtpCurrentTime.CustomFormat = "dd-MM-yyyy HH:mm:ss";
			this.dtpCurrentTime.Enabled = false;
			this.dtpCurrentTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpCurrentTime.Location = new System.Drawing.Point(235, 25);
			this.dtpCurrentTime.Name = "dtpCurrentTime";
			this.dtpCurrentTime.Size = new System.Drawing.Size(168, 22);
			this.dtpCurrentTime.TabIndex = 1;
			// 
			// chkUseSystemTime
			// 
			this.chkUseSystemTime.AutoSize = true;
			this.chkUseSystemTime.Checked = true;
			this.chkUseSystemTime.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUseSystemTime.Location = new System.Drawing.Point(426, 26);
			this.chkUseSystemTime.Name = "chkUseSystemTime";
			this.chkUseSystemTime.Size = new System.Drawing.Size(131, 20);
			this.chkUseSystemTime.TabIndex = 2;
			this.chkUseSystemTime.Text = "Use System Time";
			this.chkUseSystemTime.UseVisualStyleBackColor = true;
			this.chkUseSystemTime.CheckedChanged += new System.EventHandler(this.chkUseSystemTime_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rboManualSetting);
			this.panel1.Controls.Add(this.rboInstantSetting);
			this.panel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panel1.Location = new System.Drawing.Point(235, 91);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(342, 30);
			this.panel1.TabIndex = 6;
			// 
			// rboManualSetting
			// 
			this.rboManualSetting.AutoSize = true;
			this.rboManualSetting.Location = new System.Drawing.Point(3, 4);
			this.rboManualSetting.Name = "rboManualSetting";
			this.rboManualSetting.Size = new System.Drawing.Size(68, 20);
			this.rboManualSetting.TabIndex = 0;
			this.rboManualSetting.TabStop = true;
			this.rboManualSetting.Text = "Manual";
			this.rboManualSetting.UseVisualStyleBackColor = true;
			// 
			// rboInstantSetting
			// 
			this.rboInstantSetting.AutoSize = true;
			this.rboInstantSetting.Location = new System.Drawing.Point(191, 2);
			this.rboInstantSetting.Name = "rboInstantSetting";
			this.rboInstantSetting.Size = new System.Drawing.Size(53, 20);
			this.rboInstantSetting.TabIndex = 1;
			this.rboInstantSetting.TabStop = true;
			this.rboInstantSetting.Text = "Auto";
			this.rboInstantSetting.UseVisualStyleBackColor = true;
			// 
			// panLEDFlash
			// 
			this.panLEDFlash.Controls.Add(this.rboLEDFlashCycle10);
			this.panLEDFlash.Controls.Add(this.rboNoLight);
			this.panLEDFlash.Controls.Add(this.rboLEDFlashCycle30);
			this.panLEDFlash.Controls.Add(this.rboLEDFlashCycle20);
			this.panLEDFlash.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panLEDFlash.Location = new System.Drawing.Point(235, 198);
			this.panLEDFlash.Name = "panLEDFlash";
			this.panLEDFlash.Size = new System.Drawing.Size(342, 27);
			this.panLEDFlash.TabIndex = 14;
			// 
			// rboLEDFlashCycle10
			// 
			this.rboLEDFlashCycle10.AutoSize = true;
			this.rboLEDFlashCycle10.Location = new System.Drawing.Point(3, 2);
			this.rboLEDFlashCycle10.Name = "rboLEDFlashCycle10";
			this.rboLEDFlashCycle10.Size = new System.Drawing.Size(47, 20);
			this.rboLEDFlashCycle10.TabIndex = 0;
			this.rboLEDFlashCycle10.TabStop = true;
			this.rboLEDFlashCycle10.Text = "10s";
			this.rboLEDFlashCycle10.UseVisualStyleBackColor = true;
			// 
			// rboNoLight
			// 
			this.rboNoLight.AutoSize = true;
			this.rboNoLight.Location = new System.Drawing.Point(231, 4);
			this.rboNoLight.Name = "rboNoLight";
			this.rboNoLight.Size = new System.Drawing.Size(74, 20);
			this.rboNoLight.TabIndex = 2;
			this.rboNoLight.TabStop = true;
			this.rboNoLight.Text = "No Light";
			this.rboNoLight.UseVisualStyleBackColor = true;
			// 
			// rboLEDFlashCycle30
			// 
			this.rboLEDFlashCycle30.AutoSize = true;
			this.rboLEDFlashCycle30.Location = new System.Drawing.Point(153, 4);
			this.rboLEDFlashCycle30.Name = "rboLEDFlashCycle30";
			this.rboLEDFlashCycle30.Size = new System.Drawing.Size(47, 20);
			this.rboLEDFlashCycle30.TabIndex = 2;
			this.rboLEDFlashCycle30.TabStop = true;
			this.rboLEDFlashCycle30.Text = "30s";
			this.rboLEDFlashCycle30.UseVisualStyleBackColor = true;
			// 
			// rboLEDFlashCycle20
			// 
			this.rboLEDFlashCycle20.AutoSize = true;
			this.rboLEDFlashCycle20.Location = new System.Drawing.Point(78, 3);
			this.rboLEDFlashCycle20.Name = "rboLEDFlashCycle20";
			this.rboLEDFlashCycle20.Size = new System.Drawing.Size(47, 20);
			this.rboLEDFlashCycle20.TabIndex = 1;
			this.rboLEDFlashCycle20.TabStop = true;
			this.rboLEDFlashCycle20.Text = "20s";
			this.rboLEDFlashCycle20.UseVisualStyleBackColor = true;
			// 
			// txtRecordingTime
			// 
			this.txtRecordingTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtRecordingTime.Location = new System.Drawing.Point(235, 165);
			this.txtRecordingTime.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.txtRecordingTime.MaxLength = 100;
			this.txtRecordingTime.Name = "txtRecordingTime";
			this.txtRecordingTime.ReadOnly = true;
			this.txtRecordingTime.Size = new System.Drawing.Size(344, 22);
			this.txtRecordingTime.TabIndex = 12;
			// 
			// txtLoggerName
			// 
			this.txtLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtLoggerName.Location = new System.Drawing.Point(235, 60);
			this.txtLoggerName.MaxLength = 15;
			this.txtLoggerName.Name = "txtLoggerName";
			this.txtLoggerName.Size = new System.Drawing.Size(200, 22);
			this.txtLoggerName.TabIndex = 4;
			// 
			// lblRecordingTime
			// 
			this.lblRecordingTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRecordingTime.Location = new System.Drawing.Point(12, 165);
			this.lblRecordingTime.Name = "lblRecordingTime";
			this.lblRecordingTime.Size = new System.Drawing.Size(217, 16);
			this.lblRecordingTime.TabIndex = 11;
			this.lblRecordingTime.Text = "Recording Time";
			this.lblRecordingTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLEDFlashCycle
			// 
			this.lblLEDFlashCycle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLEDFlashCycle.Location = new System.Drawing.Point(12, 200);
			this.lblLEDFlashCycle.Name = "lblLEDFlashCycle";
			this.lblLEDFlashCycle.Size = new System.Drawing.Size(217, 16);
			this.lblLEDFlashCycle.TabIndex = 13;
			this.lblLEDFlashCycle.Text = "LED Flash Cycle";
			this.lblLEDFlashCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLoggerName
			// 
			this.lblLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLoggerName.Location = new System.Drawing.Point(12, 60);
			this.lblLoggerName.Name = "lblLoggerName";
			this.lblLoggerName.Size = new System.Drawing.Size(217, 16);
			this.lblLoggerName.TabIndex = 3;
			this.lblLoggerName.Text = "Logger Name";
			this.lblLoggerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLoggerMode
			// 
			this.lblLoggerMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLoggerMode.Location = new System.Drawing.Point(12, 95);
			this.lblLoggerMode.Name = "lblLoggerMode";
			this.lblLoggerMode.Size = new System.Drawing.Size(217, 16);
			this.lblLoggerMode.TabIndex = 5;
			this.lblLoggerMode.Text = "Record Start Condition";
			this.lblLoggerMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCurrentTime
			// 
			this.lblCurrentTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCurrentTime.Location = new System.Drawing.Point(12, 25);
			this.lblCurrentTime.Name = "lblCurrentTime";
			this.lblCurrentTime.Size = new System.Drawing.Size(217, 16);
			this.lblCurrentTime.TabIndex = 0;
			this.lblCurrentTime.Text = "Time";
			this.lblCurrentTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lb_wait
			// 
			this.lb_wait.BackColor = System.Drawing.Color.LightGray;
			this.lb_wait.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lb_wait.ForeColor = System.Drawing.Color.Red;
			this.lb_wait.Location = new System.Drawing.Point(614, 210);
			this.lb_wait.Name = "lb_wait";
			this.lb_wait.Size = new System.Drawing.Size(296, 64);
			this.lb_wait.TabIndex = 8;
			this.lb_wait.Text = "Please Wait...";
			this.lb_wait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lb_wait.Visible = false;
			// 
			// gbAlarmSettings
			// 
			this.gbAlarmSettings.Controls.Add(this.numHighAlarm);
			this.gbAlarmSettings.Controls.Add(this.numLowAlarm);
			this.gbAlarmSettings.Controls.Add(this.label1);
			this.gbAlarmSettings.Controls.Add(this.lblTempHighAlarm);
			this.gbAlarmSettings.Controls.Add(this.lblTempLowAlarm);
			this.gbAlarmSettings.Controls.Add(this.chkLEDFlash);
			this.gbAlarmSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbAlarmSettings.Location = new System.Drawing.Point(8, 262);
			this.gbAlarmSettings.Name = "gbAlarmSettings";
			this.gbAlarmSettings.Size = new System.Drawing.Size(621, 120);
			this.gbAlarmSettings.TabIndex = 1;
			this.gbAlarmSettings.TabStop = false;
			this.gbAlarmSettings.Text = "Alarm Settings";
			this.gbAlarmSettings.Enter += new System.EventHandler(this.gbAlarmSettings_Enter);
			// 
			// numHighAlarm
			// 
			this.numHighAlarm.Location = new System.Drawing.Point(440, 55);
			this.numHighAlarm.Maximum = new decimal(new int[] {
			1999,
			0,
			0,
			0});
			this.numHighAlarm.Name = "numHighAlarm";
			this.numHighAlarm.Size = new System.Drawing.Size(69, 22);
			this.numHighAlarm.TabIndex = 6;
			// 
			// numLowAlarm
			// 
			this.numLowAlarm.Location = new System.Drawing.Point(251, 54);
			this.numLowAlarm.Maximum = new decimal(new int[] {
			1999,
			0,
			0,
			0});
			this.numLowAlarm.Name = "numLowAlarm";
			this.numLowAlarm.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.numLowAlarm.Size = new System.Drawing.Size(84, 22);
			this.numLowAlarm.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(515, 55);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 22);
			this.label1.TabIndex = 5;
			this.label1.Text = "w/m2";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTempHighAlarm
			// 
			this.lblTempHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTempHighAlarm.Location = new System.Drawing.Point(346, 54);
			this.lblTempHighAlarm.Name = "lblTempHighAlarm";
			this.lblTempHighAlarm.Size = new System.Drawing.Size(90, 22);
			this.lblTempHighAlarm.TabIndex = 5;
			this.lblTempHighAlarm.Text = "High Level";
			this.lblTempHighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTempLowAlarm
			// 
			this.lblTempLowAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTempLowAlarm.Location = new System.Drawing.Point(154, 54);
			this.lblTempLowAlarm.Name = "lblTempLowAlarm";
			this.lblTempLowAlarm.Size = new System.Drawing.Size(94, 22);
			this.lblTempLowAlarm.TabIndex = 2;
			this.lblTempLowAlarm.Text = "Low Level";
			this.lblTempLowAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkLEDFlash
			// 
			this.chkLEDFlash.AutoSize = true;
			this.chkLEDFlash.Location = new System.Drawing.Point(8, 24);
			this.chkLEDFlash.Name = "chkLEDFlash";
			this.chkLEDFlash.Size = new System.Drawing.Size(133, 20);
			this.chkLEDFlash.TabIndex = 0;
			this.chkLEDFlash.Text = "Enable LEDs Alert";
			this.chkLEDFlash.UseVisualStyleBackColor = true;
			// 
			// btnDefault
			// 
			this.btnDefault.Location = new System.Drawing.Point(394, 406);
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Size = new System.Drawing.Size(75, 23);
			this.btnDefault.TabIndex = 3;
			this.btnDefault.Text = "Defualt";
			this.btnDefault.UseVisualStyleBackColor = true;
			this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
			// 
			// btnSetup
			// 
			this.btnSetup.Location = new System.Drawing.Point(474, 406);
			this.btnSetup.Name = "btnSetup";
			this.btnSetup.Size = new System.Drawing.Size(75, 23);
			this.btnSetup.TabIndex = 4;
			this.btnSetup.Text = "Setup";
			this.btnSetup.UseVisualStyleBackColor = true;
			this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(554, 406);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// timCurrentTimer
			// 
			this.timCurrentTimer.Enabled = true;
			this.timCurrentTimer.Interval = 1000;
			// 
			// lblConnected
			// 
			this.lblConnected.Location = new System.Drawing.Point(12, 391);
			this.lblConnected.Name = "lblConnected";
			this.lblConnected.Size = new System.Drawing.Size(135, 16);
			this.lblConnected.TabIndex = 2;
			this.lblConnected.Text = "Disconnected";
			// 
			// frm_dt185_setting
			// 
			this.AcceptButton = this.btnSetup;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(641, 441);
			this.Controls.Add(this.lb_wait);
			this.Controls.Add(this.lblConnected);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSetup);
			this.Controls.Add(this.btnDefault);
			this.Controls.Add(this.gbAlarmSettings);
			this.Controls.Add(this.gbBasicSettings);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frm_dt185_setting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Setting";
			this.gbBasicSettings.ResumeLayout(false);
			this.gbBasicSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSampleRate)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panLEDFlash.ResumeLayout(false);
			this.panLEDFlash.PerformLayout();
			this.gbAlarmSettings.ResumeLayout(false);
			this.gbAlarmSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numHighAlarm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLowAlarm)).EndInit();
			this.ResumeLayout(false);
		}

		private void initComboBox()
		{
			this.cboSampleRate.Items.Clear();
			this.cboSampleRate.Items.Add(DeviceClient.Util.Culture.GetText(null, "SECOND"));
			this.cboSampleRate.Items.Add(DeviceClient.Util.Culture.GetText(null, "MINUTE"));
			this.cboSampleRate.Items.Add(DeviceClient.Util.Culture.GetText(null, "HOUR"));
			this.cboSampleRate.SelectedIndex = 0;
		}

		/// <summary>
		/// Keeps loadDB false, so the alarm boxes are left as they are instead of being reloaded
		/// from the database.
		/// </summary>
		private void btnDefault_Click(object sender, System.EventArgs e)
		{

			InitControl(global::DT185.DT185Type.DefaultValue(), false);
		}

		/// <summary>
		/// CreateSetCommand closes the form on success. The early return then skips restoring
		/// controls on a form that has already closed; on failure or a validation error the button,
		/// timer and overlay are restored.
		/// </summary>
		private void btnSetup_Click(object sender, System.EventArgs e)
		{
			_logger.Info("Setup clicked");

			lb_wait.Visible = true;
			this.timCurrentTimer.Enabled = false;
			this.btnSetup.Enabled = false;
			this.CreateSetCommand();
			if (this.IsDisposed || !this.Visible || this.DialogResult != DialogResult.None)
			{
				return;
			}
			this.btnSetup.Enabled = true;
			this.timCurrentTimer.Enabled = true;
			lb_wait.Visible = false;
		}

		private void cboSamplePoints_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.RecordingTimeChange();
		}

		private void cboSampleRate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.RecordingTimeChange();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.timCurrentTimer.Enabled = false;

			this.Close();
		}


		/// <summary>
		/// When "Use System Time" is off, this returns early, so neither the picker nor the
		/// connection status is refreshed. A status other than 0 or 1 leaves the label and button
		/// unchanged.
		/// </summary>
		private void timCurrentTimer_Tick(object sender, System.EventArgs e)
		{

			if (!chkUseSystemTime.Checked)
			{
				return;
			}

			DeviceVO devicevo = new DeviceVO();
			this.dtpCurrentTime.Value = DateTime.Now;

			using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
			{
				DMSShare.Data.DAO.DeviceDAO dao = new DMSShare.Data.DAO.DeviceDAO(conn);
				this._deviceVO = dao.Get(_deviceVO.Device_id);
			}
			if (_deviceVO.Device_status == 0)
			{
				this.lblConnected.Text = DeviceClient.Util.Culture.GetText(null, "DeviceDisconnect");
				this.btnSetup.Enabled = false;
			}
			else if (_deviceVO.Device_status == 1)
			{
				this.lblConnected.Text = DeviceClient.Util.Culture.GetText(null, "DeviceConnect");
				this.btnSetup.Enabled = true;
			}
		}

		/// <summary>
		/// Rejects an empty logger name, and rejects a low alarm equal to or above the high alarm
		/// (for example 50 and 50). The device row and alert row are written before any reply
		/// arrives, so they stay updated even when the device reports failure or the wait runs out.
		/// </summary>
		private void CreateSetCommand()
		{
			string unit = DMSShare.Util.GlobalVar.TemperatureUnit;
			DMSShare.Data.VO.CommandVO vo = new DMSShare.Data.VO.CommandVO();
			vo.Device_id = _deviceVO.Device_id;
			vo.Command_type = "SET";

			vo.Object_type = "DT185Type";
			bool ok = true;

			if (this.txtLoggerName.Text.Equals(string.Empty))
			{
				ok = false;
				MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("LoggerNameNotEmpty"), DeviceClient.Util.Culture.GetText(null, "DMS"));

			}
			if (ok && numLowAlarm.Value >= numHighAlarm.Value)
			{
				ok = false;
				MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("LowHigh"), DeviceClient.Util.Culture.GetText(null, "DMS"));
			}

			if (ok)
			{
				global::DT185.DT185Type setting = this.FromValue();
				DMSShare.Data.DAO.CommandDAO dao = null;
				vo.Command = Newtonsoft.Json.JsonConvert.SerializeObject(setting);
				int i = 0; bool submitOk = false;
				_logger.Info("Prepare submit command");
				using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
				{
					_logger.Info("Prepare update device");
					DMSShare.Data.DAO.DeviceDAO device_dao = new DMSShare.Data.DAO.DeviceDAO(conn);
					_deviceVO.Device_setting = Newtonsoft.Json.JsonConvert.SerializeObject(setting);
					_deviceVO.Device_alias = this.txtLoggerName.Text;
					device_dao.Update(_deviceVO);
					_logger.Info("Prepare update alert");
					updateAlert(conn);
					//Command
					dao = new DMSShare.Data.DAO.CommandDAO(conn);
					_logger.Info("Prepare create command vo");
					vo = dao.Create(vo);
					_logger.Info("created command vo");
				}
				// Polls at most 100 times, sleeping 100 ms each time, so it waits about 10
				// seconds. It opens a new connection for every check. Result 1 means success and 2
				// means failure; any other value keeps waiting. A missing row ends the loop with
				// submitOk false. DoEvents keeps the window painting during the wait.
				while (i < 100)
				{
					using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
					{
						_logger.Info("Check reply");
						dao = new DMSShare.Data.DAO.CommandDAO(conn);
						vo = dao.Get(vo.id);
					}
					if (vo == null)
					{
						break;
					}
					else
					{
						if (vo.Result == 1)
						{
							submitOk = true;
							break;
						}
						else if (vo.Result == 2)
						{
							submitOk = false;
							break;
						}
						else
						{
							i++;
							Thread.Sleep(100);
							Application.DoEvents();
						}
					}
				}
				_logger.Info("Finished");
				if (!submitOk)
				{
					MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("FailUpdate"), DeviceClient.Util.Culture.GetText(null, "DMS"));
				}
				else
				{
					// Manual and Auto start modes get different confirmation messages.
					if (this.rboManualSetting.Checked)
					{
						MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("StartLog"), DeviceClient.Util.Culture.GetText(null, "DMS"));
					}
					else
					{
						MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("LoggerRun"), DeviceClient.Util.Culture.GetText(null, "DMS"));
					}
					this.Close();
				}
			}
		}

		/// <summary>
		/// Writes the two alarm boxes into slot 0 of the stored min and max arrays. A Device_id of
		/// 0 marks an alert that was not found, which is then created for this device; an existing
		/// alert is updated instead.
		/// </summary>
		private void updateAlert(SQLiteConnection conn)
		{

			DMSShare.Data.DAO.Device_alertDAO dao = new DMSShare.Data.DAO.Device_alertDAO(conn);
			DMSShare.Data.VO.Device_alertVO alert_vo = new DMSShare.Data.VO.Device_alertVO();
			alert_vo = dao.Get(_deviceVO.Device_id);
			if (alert_vo == null)
			{
				alert_vo = new DMSShare.Data.VO.Device_alertVO();
			}
			double low = double.Parse(this.numLowAlarm.Text);
			double high = double.Parse(this.numHighAlarm.Text);
			alert_vo.Device_min[0] = this.numLowAlarm.Text;
			alert_vo.Device_max[0] = this.numHighAlarm.Text;

			if (alert_vo.Device_id == 0)
			{
				alert_vo.Device_id = _deviceVO.Device_id;
				dao.Create(alert_vo);
			}
			else
			{
				dao.Update(alert_vo);
			}

		}


		/// <summary>
		/// Builds a new device setting from the controls. Auto gives RecordMode 0 and Manual gives
		/// 1. The clock fields come from the picker, which holds the system time when the checkbox
		/// is on and the user's chosen time otherwise.
		/// </summary>
		private global::DT185.DT185Type FromValue()
		{
			global::DT185.DT185Type dt185Data = new global::DT185.DT185Type();

			DateTime _tmpDate = this.dtpCurrentTime.Value;

			if (this.rboInstantSetting.Checked == true)
			{
				dt185Data.RecordMode = 0;
			}
			else
			{
				dt185Data.RecordMode = 1;
			}
			if (this.cboSampleRate.SelectedIndex == 0)
			{
				dt185Data.SampleInterval = (int)this.numSampleRate.Value;
			}
			else
			{
				// Index 0 sends the value as seconds; minutes are multiplied by 60, so 5
				// minutes becomes 300, and hours by 3600. The device setting holds seconds.
				dt185Data.SampleInterval = ((int)this.numSampleRate.Value) * (this.cboSampleRate.SelectedIndex == 1 ? 60 : 3600);
			}
			if (this.rboLEDFlashCycle10.Checked == true)
			{
				dt185Data.LED = 10;
			}
			else if (this.rboLEDFlashCycle20.Checked == true)
			{
				dt185Data.LED = 20;
			}
			else if (this.rboLEDFlashCycle30.Checked == true)
			{
				dt185Data.LED = 30;
			}
			else if (this.rboNoLight.Checked == true)
			{
				dt185Data.LED = 0;
			}


			if (this.chkLEDFlash.Checked == true)
			{
				dt185Data.EnableAlarm = 1;
			}
			else
			{
				dt185Data.EnableAlarm = 0;
			}

			// The alarm values are truncated to short. The boxes allow at most 1999, which fits.
			dt185Data.Low_alarm1 = (short)this.numLowAlarm.Value;
			dt185Data.High_alarm1 = (short)this.numHighAlarm.Value;
			dt185Data.Year = _tmpDate.Year;
			dt185Data.Month = (byte)_tmpDate.Month;
			dt185Data.Day = (byte)_tmpDate.Day;
			dt185Data.Hour = (byte)_tmpDate.Hour;
			dt185Data.Minute = (byte)_tmpDate.Minute;
			dt185Data.Second = (byte)_tmpDate.Second;


			return dt185Data;
		}

		/// <summary>
		/// 初始化控制項
		/// </summary>
		/// <param name="dt185Data"></param>
		/// <param name="loadDB"></param>
		private void InitControl(global::DT185.DT185Type dt185Data, bool loadDB)
		{
			if (dt185Data == null)
			{
				this.txtLoggerName.Text = _deviceVO.Device_alias;
			}
			else
			{
				if (dt185Data.SampleInterval == 0)
				{
					dt185Data.SampleInterval = 1;
				}
				// Below 60 seconds the value is shown in seconds, below an hour in whole minutes,
				// otherwise in whole hours. Integer division drops the rest: 300 gives 5 minutes,
				// 90 gives 1 minute, 7200 gives 2 hours.
				if (dt185Data.SampleInterval < 60)
				{
					this.numSampleRate.Value = dt185Data.SampleInterval;
					this.cboSampleRate.SelectedIndex = 0;
				}
				else if (dt185Data.SampleInterval < 3600)
				{
					this.numSampleRate.Value = dt185Data.SampleInterval / 60;
					this.cboSampleRate.SelectedIndex = 1;
				}
				else
				{
					this.numSampleRate.Value = dt185Data.SampleInterval / 3600;
					this.cboSampleRate.SelectedIndex = 2;
				}


				switch (dt185Data.LED)
				{
					case 0:
						this.rboNoLight.Checked = true;
						break;
					case 10:
						this.rboLEDFlashCycle10.Checked = true;
						break;
					case 20:
						this.rboLEDFlashCycle20.Checked = true;
						break;
					case 30:
						this.rboLEDFlashCycle30.Checked = true;
						break;
				}

				if (dt185Data.RecordMode == 0)
				{
					this.rboInstantSetting.Checked = true;
				}
				else
				{
					this.rboManualSetting.Checked = true;
				}
				if (dt185Data.EnableAlarm == 1)
				{
					this.chkLEDFlash.Checked = true;
				}
				else
				{
					this.chkLEDFlash.Checked = false;
				}

				this.txtLoggerName.Text = _deviceVO.Device_alias;
				RecordingTimeChange();
				if (loadDB)
				{
					SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn();
					try
					{
						DMSShare.Data.DAO.Device_alertDAO dao = new DMSShare.Data.DAO.Device_alertDAO(conn);
						DMSShare.Data.VO.Device_alertVO alert_vo = new DMSShare.Data.VO.Device_alertVO();
						alert_vo = dao.Get(_deviceVO.Device_id);
						// Reads alert slot 0 into the boxes as text. Nothing changes when the
						// device has no alert row.
						DMSShare.Util.ColumnWrapper cw = new DMSShare.Util.ColumnWrapper(_deviceVO.Device_defination_id);
						if (alert_vo != null)
						{
							numLowAlarm.Text = alert_vo.Device_min[0];
							numHighAlarm.Text = alert_vo.Device_max[0];
						}
					}
					finally
					{
						if (conn != null)
						{
							conn.Dispose();
						}
					}

				}
			}
		}

		/// <summary>
		/// 依據電池壽命與採樣間隔變動，更新錄製時間的數據
		/// </summary>
		private void RecordingTimeChange()
		{
			// Converts the shown interval to seconds in the same way FromValue does, so 2 hours
			// becomes 7200. It passes that with the first argument to GetRectime and then
			// reformats the result.
			try
			{
				// 180 * 24 * 60 / 5 evaluates to 51840.
				int batteryLifeDays = 180 * 24 * 60 / 5;
				int sampleRate;
				if (this.cboSampleRate.SelectedIndex == 0)
				{
					sampleRate = (int)this.numSampleRate.Value;
				}
				else if (this.cboSampleRate.SelectedIndex == 1)
				{
					sampleRate = ((int)this.numSampleRate.Value) * 60;
				}
				else
				{
					sampleRate = ((int)this.numSampleRate.Value) * 60 * 60;
				}
				this.txtRecordingTime.Text = DMSShare.Device.DataLogger.DT185Obj.GetRectime(batteryLifeDays, sampleRate);
				this.txtRecordingTime.Text = DeviceClient.Util.UtilHelper.FormatRecordDate(this.txtRecordingTime.Text);

			}
			catch
			{
			}
		}

		/// <summary>
		/// While system time is in use the picker is locked, because each tick overwrites it
		/// anyway.
		/// </summary>
		private void chkUseSystemTime_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkUseSystemTime.Checked)
			{
				this.dtpCurrentTime.Enabled = false;
			}
			else
			{
				this.dtpCurrentTime.Enabled = true;
			}
		}

		private void lblHumidityUnitValue2_Click(object sender, System.EventArgs e)
		{

		}

		private void gbAlarmSettings_Enter(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Caps the number at 60 for seconds or minutes and at 12 for hours. Lowering the maximum
		/// pulls a larger value down to it, so 30 becomes 12 when hours is chosen.
		/// </summary>
		private void cboSampleRate_SelectedIndexChanged_1(object sender, EventArgs e)
		{
			if(this.cboSampleRate.SelectedIndex == 0 || this.cboSampleRate.SelectedIndex == 1)
				{
				this.numSampleRate.Maximum = 60;
			}else{
				this.numSampleRate.Maximum = 12;
			}
			this.RecordingTimeChange();
		}

		private void numLowAlarm_ValueChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Keeps the recording time text in step with every change to the interval number.
		/// </summary>
		private void numSampleRate_ValueChanged(object sender, EventArgs e)
		{
			this.RecordingTimeChange();
		}
	}
}

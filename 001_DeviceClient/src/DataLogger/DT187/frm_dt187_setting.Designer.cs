namespace DeviceClient.DataLogger.DT187
{
    partial class frm_dt187_setting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dt187_setting));
            this.panLEDFlash = new System.Windows.Forms.Panel();
            this.rboLEDFlashCycle10 = new System.Windows.Forms.RadioButton();
            this.rboLEDFlashCycle30 = new System.Windows.Forms.RadioButton();
            this.rboLEDFlashCycle20 = new System.Windows.Forms.RadioButton();
            this.numLowAlarm = new System.Windows.Forms.NumericUpDown();
            this.lblTempHighAlarm = new System.Windows.Forms.Label();
            this.lblTempLowAlarm = new System.Windows.Forms.Label();
            this.timCurrentTimer = new System.Windows.Forms.Timer(this.components);
            this.txtRecordingTime = new System.Windows.Forms.TextBox();
            this.combUnit = new System.Windows.Forms.ComboBox();
            this.txtLoggerName = new System.Windows.Forms.TextBox();
            this.gbAlarmSettings = new System.Windows.Forms.GroupBox();
            this.numHighAlarm = new System.Windows.Forms.NumericUpDown();
            this.chkLEDFlash = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.dtpCurrentTime = new System.Windows.Forms.DateTimePicker();
            this.btnSetup = new System.Windows.Forms.Button();
            this.chkUseSystemTime = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rboManualSetting = new System.Windows.Forms.RadioButton();
            this.rboInstantSetting = new System.Windows.Forms.RadioButton();
            this.rboCalibrate = new System.Windows.Forms.RadioButton();
            this.cboSampleRate = new System.Windows.Forms.ComboBox();
            this.lb_wait = new System.Windows.Forms.Label();
            this.lblSampleRate = new System.Windows.Forms.Label();
            this.cboSamplePoints = new System.Windows.Forms.ComboBox();
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.gbBasicSettings = new System.Windows.Forms.GroupBox();
            this.lblRecordingTime = new System.Windows.Forms.Label();
            this.lblLEDFlashCycle = new System.Windows.Forms.Label();
            this.lblSamplePoints = new System.Windows.Forms.Label();
            this.lblLoggerName = new System.Windows.Forms.Label();
            this.lblLoggerMode = new System.Windows.Forms.Label();
            this.lblConnected = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panLEDFlash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLowAlarm)).BeginInit();
            this.gbAlarmSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHighAlarm)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbBasicSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panLEDFlash
            // 
            this.panLEDFlash.Controls.Add(this.rboLEDFlashCycle10);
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
            // numLowAlarm
            // 
            this.numLowAlarm.DecimalPlaces = 1;
            this.numLowAlarm.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numLowAlarm.Location = new System.Drawing.Point(251, 54);
            this.numLowAlarm.Name = "numLowAlarm";
            this.numLowAlarm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numLowAlarm.Size = new System.Drawing.Size(50, 22);
            this.numLowAlarm.TabIndex = 3;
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
            // timCurrentTimer
            // 
            this.timCurrentTimer.Enabled = true;
            this.timCurrentTimer.Interval = 1000;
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
            // combUnit
            // 
            this.combUnit.FormattingEnabled = true;
            this.combUnit.Location = new System.Drawing.Point(383, 83);
            this.combUnit.Name = "combUnit";
            this.combUnit.Size = new System.Drawing.Size(78, 24);
            this.combUnit.TabIndex = 7;
            this.combUnit.Visible = false;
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
            // gbAlarmSettings
            // 
            this.gbAlarmSettings.Controls.Add(this.combUnit);
            this.gbAlarmSettings.Controls.Add(this.numHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.numLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.label1);
            this.gbAlarmSettings.Controls.Add(this.lblTempHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblTempLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.chkLEDFlash);
            this.gbAlarmSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAlarmSettings.Location = new System.Drawing.Point(14, 261);
            this.gbAlarmSettings.Name = "gbAlarmSettings";
            this.gbAlarmSettings.Size = new System.Drawing.Size(621, 120);
            this.gbAlarmSettings.TabIndex = 10;
            this.gbAlarmSettings.TabStop = false;
            this.gbAlarmSettings.Text = "Alarm Settings";
            // 
            // numHighAlarm
            // 
            this.numHighAlarm.DecimalPlaces = 1;
            this.numHighAlarm.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numHighAlarm.Location = new System.Drawing.Point(440, 55);
            this.numHighAlarm.Name = "numHighAlarm";
            this.numHighAlarm.Size = new System.Drawing.Size(53, 22);
            this.numHighAlarm.TabIndex = 6;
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
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(560, 405);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(400, 405);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 12;
            this.btnDefault.Text = "Defualt";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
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
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(480, 405);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(75, 23);
            this.btnSetup.TabIndex = 13;
            this.btnSetup.Text = "Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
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
            this.rboInstantSetting.Location = new System.Drawing.Point(222, 4);
            this.rboInstantSetting.Name = "rboInstantSetting";
            this.rboInstantSetting.Size = new System.Drawing.Size(53, 20);
            this.rboInstantSetting.TabIndex = 1;
            this.rboInstantSetting.TabStop = true;
            this.rboInstantSetting.Text = "Auto";
            this.rboInstantSetting.UseVisualStyleBackColor = true;
            // 
            // rboCalibrate
            // 
            this.rboCalibrate.AutoSize = true;
            this.rboCalibrate.Location = new System.Drawing.Point(518, 52);
            this.rboCalibrate.Name = "rboCalibrate";
            this.rboCalibrate.Size = new System.Drawing.Size(87, 20);
            this.rboCalibrate.TabIndex = 1;
            this.rboCalibrate.TabStop = true;
            this.rboCalibrate.Text = "Calibration";
            this.rboCalibrate.UseVisualStyleBackColor = true;
            this.rboCalibrate.Visible = false;
            // 
            // cboSampleRate
            // 
            this.cboSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSampleRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSampleRate.FormattingEnabled = true;
            this.cboSampleRate.Items.AddRange(new object[] {
            "2s",
            "5s",
            "10s",
            "30s",
            "1m",
            "5m",
            "10m",
            "30m",
            "1hr",
            "2hr",
            "3hr",
            "6hr",
            "12hr",
            "24hr"});
            this.cboSampleRate.Location = new System.Drawing.Point(539, 129);
            this.cboSampleRate.Name = "cboSampleRate";
            this.cboSampleRate.Size = new System.Drawing.Size(71, 24);
            this.cboSampleRate.TabIndex = 10;
            // 
            // lb_wait
            // 
            this.lb_wait.BackColor = System.Drawing.Color.LightGray;
            this.lb_wait.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_wait.ForeColor = System.Drawing.Color.Red;
            this.lb_wait.Location = new System.Drawing.Point(620, 209);
            this.lb_wait.Name = "lb_wait";
            this.lb_wait.Size = new System.Drawing.Size(296, 64);
            this.lb_wait.TabIndex = 15;
            this.lb_wait.Text = "Please Wait...";
            this.lb_wait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_wait.Visible = false;
            // 
            // lblSampleRate
            // 
            this.lblSampleRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSampleRate.Location = new System.Drawing.Point(345, 133);
            this.lblSampleRate.Name = "lblSampleRate";
            this.lblSampleRate.Size = new System.Drawing.Size(188, 16);
            this.lblSampleRate.TabIndex = 9;
            this.lblSampleRate.Text = "Sample Rate";
            this.lblSampleRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSamplePoints
            // 
            this.cboSamplePoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSamplePoints.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSamplePoints.FormattingEnabled = true;
            this.cboSamplePoints.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cboSamplePoints.Items.AddRange(new object[] {
            "50",
            "100",
            "500",
            "1000",
            "2000",
            "4000",
            "6000",
            "8000",
            "10000",
            "12000",
            "14000",
            "16000"});
            this.cboSamplePoints.Location = new System.Drawing.Point(235, 129);
            this.cboSamplePoints.Name = "cboSamplePoints";
            this.cboSamplePoints.Size = new System.Drawing.Size(104, 24);
            this.cboSamplePoints.TabIndex = 8;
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
            // gbBasicSettings
            // 
            this.gbBasicSettings.Controls.Add(this.dtpCurrentTime);
            this.gbBasicSettings.Controls.Add(this.rboCalibrate);
            this.gbBasicSettings.Controls.Add(this.chkUseSystemTime);
            this.gbBasicSettings.Controls.Add(this.panel1);
            this.gbBasicSettings.Controls.Add(this.panLEDFlash);
            this.gbBasicSettings.Controls.Add(this.txtRecordingTime);
            this.gbBasicSettings.Controls.Add(this.cboSampleRate);
            this.gbBasicSettings.Controls.Add(this.lblSampleRate);
            this.gbBasicSettings.Controls.Add(this.cboSamplePoints);
            this.gbBasicSettings.Controls.Add(this.txtLoggerName);
            this.gbBasicSettings.Controls.Add(this.lblRecordingTime);
            this.gbBasicSettings.Controls.Add(this.lblLEDFlashCycle);
            this.gbBasicSettings.Controls.Add(this.lblSamplePoints);
            this.gbBasicSettings.Controls.Add(this.lblLoggerName);
            this.gbBasicSettings.Controls.Add(this.lblLoggerMode);
            this.gbBasicSettings.Controls.Add(this.lblCurrentTime);
            this.gbBasicSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbBasicSettings.Location = new System.Drawing.Point(14, 7);
            this.gbBasicSettings.Name = "gbBasicSettings";
            this.gbBasicSettings.Size = new System.Drawing.Size(621, 244);
            this.gbBasicSettings.TabIndex = 9;
            this.gbBasicSettings.TabStop = false;
            this.gbBasicSettings.Text = "Basic Settings";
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
            // lblSamplePoints
            // 
            this.lblSamplePoints.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSamplePoints.Location = new System.Drawing.Point(12, 130);
            this.lblSamplePoints.Name = "lblSamplePoints";
            this.lblSamplePoints.Size = new System.Drawing.Size(217, 16);
            this.lblSamplePoints.TabIndex = 7;
            this.lblSamplePoints.Text = "Sample Points";
            this.lblSamplePoints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // lblConnected
            // 
            this.lblConnected.Location = new System.Drawing.Point(18, 390);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(135, 16);
            this.lblConnected.TabIndex = 11;
            this.lblConnected.Text = "Disconnected";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(525, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 22);
            this.label1.TabIndex = 5;
            this.label1.Text = "m/s";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frm_dt187_setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(641, 441);
            this.Controls.Add(this.gbAlarmSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.lb_wait);
            this.Controls.Add(this.gbBasicSettings);
            this.Controls.Add(this.lblConnected);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_dt187_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting";
            this.panLEDFlash.ResumeLayout(false);
            this.panLEDFlash.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLowAlarm)).EndInit();
            this.gbAlarmSettings.ResumeLayout(false);
            this.gbAlarmSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHighAlarm)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbBasicSettings.ResumeLayout(false);
            this.gbBasicSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panLEDFlash;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle10;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle30;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle20;
        private System.Windows.Forms.NumericUpDown numLowAlarm;
        private System.Windows.Forms.Label lblTempHighAlarm;
        private System.Windows.Forms.Label lblTempLowAlarm;
        private System.Windows.Forms.Timer timCurrentTimer;
        private System.Windows.Forms.TextBox txtRecordingTime;
        private System.Windows.Forms.ComboBox combUnit;
        private System.Windows.Forms.TextBox txtLoggerName;
        private System.Windows.Forms.GroupBox gbAlarmSettings;
        private System.Windows.Forms.NumericUpDown numHighAlarm;
        private System.Windows.Forms.CheckBox chkLEDFlash;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.DateTimePicker dtpCurrentTime;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.CheckBox chkUseSystemTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rboManualSetting;
        private System.Windows.Forms.RadioButton rboCalibrate;
        private System.Windows.Forms.RadioButton rboInstantSetting;
        private System.Windows.Forms.ComboBox cboSampleRate;
        private System.Windows.Forms.Label lb_wait;
        private System.Windows.Forms.Label lblSampleRate;
        private System.Windows.Forms.ComboBox cboSamplePoints;
        private System.Windows.Forms.Label lblCurrentTime;
        private System.Windows.Forms.GroupBox gbBasicSettings;
        private System.Windows.Forms.Label lblRecordingTime;
        private System.Windows.Forms.Label lblLEDFlashCycle;
        private System.Windows.Forms.Label lblSamplePoints;
        private System.Windows.Forms.Label lblLoggerName;
        private System.Windows.Forms.Label lblLoggerMode;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.Label label1;
    }
}

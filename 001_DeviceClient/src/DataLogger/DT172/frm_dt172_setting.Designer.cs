namespace DeviceClient.DataLogger.DT172
{
    partial class frm_dt172_setting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dt172_setting));
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.timCurrentTimer = new System.Windows.Forms.Timer(this.components);
            this.lblConnected = new System.Windows.Forms.Label();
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
            this.gbAlarmSettings = new System.Windows.Forms.GroupBox();
            this.combTempUnit2 = new System.Windows.Forms.ComboBox();
            this.combTempUnit1 = new System.Windows.Forms.ComboBox();
            this.numHighAlarmTK2 = new System.Windows.Forms.NumericUpDown();
            this.numLowAlarmTK2 = new System.Windows.Forms.NumericUpDown();
            this.numHighAlarmTK1 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numLowAlarmTK1 = new System.Windows.Forms.NumericUpDown();
            this.lblTempHighAlarm2 = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblTempLowAlarm2 = new System.Windows.Forms.Label();
            this.lblTempHighAlarm = new System.Windows.Forms.Label();
            this.lblTempLowAlarm = new System.Windows.Forms.Label();
            this.chkLEDFlash = new System.Windows.Forms.CheckBox();
            this.lbTK2 = new System.Windows.Forms.Label();
            this.lbTK1 = new System.Windows.Forms.Label();
            this.gbBasicSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSampleRate)).BeginInit();
            this.panel1.SuspendLayout();
            this.panLEDFlash.SuspendLayout();
            this.gbAlarmSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHighAlarmTK2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowAlarmTK2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHighAlarmTK1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowAlarmTK1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(478, 422);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(75, 23);
            this.btnSetup.TabIndex = 4;
            this.btnSetup.Text = "Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(558, 422);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(394, 422);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 3;
            this.btnDefault.Text = "Defualt";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // timCurrentTimer
            // 
            this.timCurrentTimer.Enabled = true;
            this.timCurrentTimer.Interval = 1000;
            // 
            // lblConnected
            // 
            this.lblConnected.Location = new System.Drawing.Point(16, 427);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(135, 16);
            this.lblConnected.TabIndex = 2;
            this.lblConnected.Text = "Disconnected";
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
            this.gbBasicSettings.Location = new System.Drawing.Point(12, 12);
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
            this.numSampleRate.TabIndex = 8;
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
            this.cboSampleRate.TabIndex = 9;
            this.cboSampleRate.SelectedIndexChanged += new System.EventHandler(this.cboSampleRate_SelectedIndexChanged);
            this.cboSampleRate.Click += new System.EventHandler(this.cboSampleRate_Click);
            // 
            // lblSampleRate
            // 
            this.lblSampleRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSampleRate.Location = new System.Drawing.Point(12, 131);
            this.lblSampleRate.Name = "lblSampleRate";
            this.lblSampleRate.Size = new System.Drawing.Size(206, 19);
            this.lblSampleRate.TabIndex = 7;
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
            this.panLEDFlash.TabIndex = 13;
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
            this.rboNoLight.TabIndex = 3;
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
            this.txtRecordingTime.TabIndex = 11;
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
            this.lblRecordingTime.TabIndex = 10;
            this.lblRecordingTime.Text = "Recording Time";
            this.lblRecordingTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLEDFlashCycle
            // 
            this.lblLEDFlashCycle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLEDFlashCycle.Location = new System.Drawing.Point(12, 200);
            this.lblLEDFlashCycle.Name = "lblLEDFlashCycle";
            this.lblLEDFlashCycle.Size = new System.Drawing.Size(217, 16);
            this.lblLEDFlashCycle.TabIndex = 12;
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
            // gbAlarmSettings
            // 
            this.gbAlarmSettings.Controls.Add(this.combTempUnit2);
            this.gbAlarmSettings.Controls.Add(this.combTempUnit1);
            this.gbAlarmSettings.Controls.Add(this.numHighAlarmTK2);
            this.gbAlarmSettings.Controls.Add(this.numLowAlarmTK2);
            this.gbAlarmSettings.Controls.Add(this.numHighAlarmTK1);
            this.gbAlarmSettings.Controls.Add(this.label6);
            this.gbAlarmSettings.Controls.Add(this.numLowAlarmTK1);
            this.gbAlarmSettings.Controls.Add(this.lblTempHighAlarm2);
            this.gbAlarmSettings.Controls.Add(this.lblUnit);
            this.gbAlarmSettings.Controls.Add(this.lblTempLowAlarm2);
            this.gbAlarmSettings.Controls.Add(this.lblTempHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblTempLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.chkLEDFlash);
            this.gbAlarmSettings.Controls.Add(this.lbTK2);
            this.gbAlarmSettings.Controls.Add(this.lbTK1);
            this.gbAlarmSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAlarmSettings.Location = new System.Drawing.Point(12, 272);
            this.gbAlarmSettings.Name = "gbAlarmSettings";
            this.gbAlarmSettings.Size = new System.Drawing.Size(621, 144);
            this.gbAlarmSettings.TabIndex = 1;
            this.gbAlarmSettings.TabStop = false;
            this.gbAlarmSettings.Text = "Alarm Settings";
            // 
            // combTempUnit2
            // 
            this.combTempUnit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combTempUnit2.FormattingEnabled = true;
            this.combTempUnit2.Items.AddRange(new object[] {
            "°C",
            "°F"});
            this.combTempUnit2.Location = new System.Drawing.Point(151, 98);
            this.combTempUnit2.Name = "combTempUnit2";
            this.combTempUnit2.Size = new System.Drawing.Size(67, 24);
            this.combTempUnit2.TabIndex = 9;
            this.combTempUnit2.SelectedIndexChanged += new System.EventHandler(this.combTempUnit2_SelectedIndexChanged);
            // 
            // combTempUnit1
            // 
            this.combTempUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combTempUnit1.FormattingEnabled = true;
            this.combTempUnit1.Items.AddRange(new object[] {
            "°C",
            "°F"});
            this.combTempUnit1.Location = new System.Drawing.Point(151, 55);
            this.combTempUnit1.Name = "combTempUnit1";
            this.combTempUnit1.Size = new System.Drawing.Size(67, 24);
            this.combTempUnit1.TabIndex = 2;
            this.combTempUnit1.SelectedIndexChanged += new System.EventHandler(this.combTempUnit1_SelectedIndexChanged);
            // 
            // numHighAlarmTK2
            // 
            this.numHighAlarmTK2.DecimalPlaces = 1;
            this.numHighAlarmTK2.Location = new System.Drawing.Point(498, 98);
            this.numHighAlarmTK2.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numHighAlarmTK2.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numHighAlarmTK2.Name = "numHighAlarmTK2";
            this.numHighAlarmTK2.Size = new System.Drawing.Size(69, 22);
            this.numHighAlarmTK2.TabIndex = 13;
            // 
            // numLowAlarmTK2
            // 
            this.numLowAlarmTK2.DecimalPlaces = 1;
            this.numLowAlarmTK2.Location = new System.Drawing.Point(309, 98);
            this.numLowAlarmTK2.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numLowAlarmTK2.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numLowAlarmTK2.Name = "numLowAlarmTK2";
            this.numLowAlarmTK2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numLowAlarmTK2.Size = new System.Drawing.Size(84, 22);
            this.numLowAlarmTK2.TabIndex = 11;
            // 
            // numHighAlarmTK1
            // 
            this.numHighAlarmTK1.DecimalPlaces = 1;
            this.numHighAlarmTK1.Location = new System.Drawing.Point(498, 55);
            this.numHighAlarmTK1.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numHighAlarmTK1.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numHighAlarmTK1.Name = "numHighAlarmTK1";
            this.numHighAlarmTK1.Size = new System.Drawing.Size(69, 22);
            this.numHighAlarmTK1.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(573, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 22);
            this.label6.TabIndex = 14;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numLowAlarmTK1
            // 
            this.numLowAlarmTK1.DecimalPlaces = 1;
            this.numLowAlarmTK1.Location = new System.Drawing.Point(309, 55);
            this.numLowAlarmTK1.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numLowAlarmTK1.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numLowAlarmTK1.Name = "numLowAlarmTK1";
            this.numLowAlarmTK1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numLowAlarmTK1.Size = new System.Drawing.Size(84, 22);
            this.numLowAlarmTK1.TabIndex = 4;
            // 
            // lblTempHighAlarm2
            // 
            this.lblTempHighAlarm2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempHighAlarm2.Location = new System.Drawing.Point(404, 98);
            this.lblTempHighAlarm2.Name = "lblTempHighAlarm2";
            this.lblTempHighAlarm2.Size = new System.Drawing.Size(90, 22);
            this.lblTempHighAlarm2.TabIndex = 12;
            this.lblTempHighAlarm2.Text = "High Level";
            this.lblTempHighAlarm2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUnit
            // 
            this.lblUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(547, 55);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(42, 22);
            this.lblUnit.TabIndex = 7;
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTempLowAlarm2
            // 
            this.lblTempLowAlarm2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempLowAlarm2.Location = new System.Drawing.Point(212, 98);
            this.lblTempLowAlarm2.Name = "lblTempLowAlarm2";
            this.lblTempLowAlarm2.Size = new System.Drawing.Size(94, 22);
            this.lblTempLowAlarm2.TabIndex = 10;
            this.lblTempLowAlarm2.Text = "Low Level";
            this.lblTempLowAlarm2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTempHighAlarm
            // 
            this.lblTempHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempHighAlarm.Location = new System.Drawing.Point(404, 55);
            this.lblTempHighAlarm.Name = "lblTempHighAlarm";
            this.lblTempHighAlarm.Size = new System.Drawing.Size(90, 22);
            this.lblTempHighAlarm.TabIndex = 5;
            this.lblTempHighAlarm.Text = "High Level";
            this.lblTempHighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTempLowAlarm
            // 
            this.lblTempLowAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempLowAlarm.Location = new System.Drawing.Point(212, 55);
            this.lblTempLowAlarm.Name = "lblTempLowAlarm";
            this.lblTempLowAlarm.Size = new System.Drawing.Size(94, 22);
            this.lblTempLowAlarm.TabIndex = 3;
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
            // lbTK2
            // 
            this.lbTK2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTK2.Location = new System.Drawing.Point(13, 99);
            this.lbTK2.Name = "lbTK2";
            this.lbTK2.Size = new System.Drawing.Size(217, 16);
            this.lbTK2.TabIndex = 8;
            this.lbTK2.Text = "TK2 Temperature";
            this.lbTK2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTK1
            // 
            this.lbTK1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTK1.Location = new System.Drawing.Point(12, 57);
            this.lbTK1.Name = "lbTK1";
            this.lbTK1.Size = new System.Drawing.Size(217, 16);
            this.lbTK1.TabIndex = 1;
            this.lbTK1.Text = "TK1 Temperature";
            this.lbTK1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frm_dt172_setting
            // 
            this.AcceptButton = this.btnSetup;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(645, 457);
            this.Controls.Add(this.gbAlarmSettings);
            this.Controls.Add(this.gbBasicSettings);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSetup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_dt172_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.frm_pl125_setting_Load);
            this.gbBasicSettings.ResumeLayout(false);
            this.gbBasicSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSampleRate)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panLEDFlash.ResumeLayout(false);
            this.panLEDFlash.PerformLayout();
            this.gbAlarmSettings.ResumeLayout(false);
            this.gbAlarmSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHighAlarmTK2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowAlarmTK2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHighAlarmTK1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowAlarmTK1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Timer timCurrentTimer;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.GroupBox gbBasicSettings;
        private System.Windows.Forms.NumericUpDown numSampleRate;
        private System.Windows.Forms.ComboBox cboSampleRate;
        private System.Windows.Forms.Label lblSampleRate;
        private System.Windows.Forms.DateTimePicker dtpCurrentTime;
        private System.Windows.Forms.CheckBox chkUseSystemTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rboManualSetting;
        private System.Windows.Forms.RadioButton rboInstantSetting;
        private System.Windows.Forms.Panel panLEDFlash;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle10;
        private System.Windows.Forms.RadioButton rboNoLight;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle30;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle20;
        private System.Windows.Forms.TextBox txtRecordingTime;
        private System.Windows.Forms.TextBox txtLoggerName;
        private System.Windows.Forms.Label lblRecordingTime;
        private System.Windows.Forms.Label lblLEDFlashCycle;
        private System.Windows.Forms.Label lblLoggerName;
        private System.Windows.Forms.Label lblLoggerMode;
        private System.Windows.Forms.Label lblCurrentTime;
        private System.Windows.Forms.GroupBox gbAlarmSettings;
        private System.Windows.Forms.NumericUpDown numHighAlarmTK1;
        private System.Windows.Forms.NumericUpDown numLowAlarmTK1;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblTempHighAlarm;
        private System.Windows.Forms.Label lblTempLowAlarm;
        private System.Windows.Forms.CheckBox chkLEDFlash;
        private System.Windows.Forms.NumericUpDown numHighAlarmTK2;
        private System.Windows.Forms.NumericUpDown numLowAlarmTK2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblTempHighAlarm2;
        private System.Windows.Forms.Label lblTempLowAlarm2;
        private System.Windows.Forms.Label lbTK2;
        private System.Windows.Forms.Label lbTK1;
        private System.Windows.Forms.ComboBox combTempUnit2;
        private System.Windows.Forms.ComboBox combTempUnit1;
    }
}

namespace DeviceClient.DataLogger.DL120TH
{
    partial class frm_dl120_setting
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
            this.gbBasicSettings = new System.Windows.Forms.GroupBox();
            this.dtpCurrentTime = new System.Windows.Forms.DateTimePicker();
            this.chkUseSystemTime = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rboManualSetting = new System.Windows.Forms.RadioButton();
            this.rboInstantSetting = new System.Windows.Forms.RadioButton();
            this.panLEDFlash = new System.Windows.Forms.Panel();
            this.rboLEDFlashCycle10 = new System.Windows.Forms.RadioButton();
            this.rboLEDFlashCycle30 = new System.Windows.Forms.RadioButton();
            this.rboLEDFlashCycle20 = new System.Windows.Forms.RadioButton();
            this.txtRecordingTime = new System.Windows.Forms.TextBox();
            this.cboSampleRate = new System.Windows.Forms.ComboBox();
            this.lblSampleRate = new System.Windows.Forms.Label();
            this.cboSamplePoints = new System.Windows.Forms.ComboBox();
            this.txtLoggerName = new System.Windows.Forms.TextBox();
            this.lblRecordingTime = new System.Windows.Forms.Label();
            this.lblLEDFlashCycle = new System.Windows.Forms.Label();
            this.lblSamplePoints = new System.Windows.Forms.Label();
            this.lblLoggerName = new System.Windows.Forms.Label();
            this.lblLoggerMode = new System.Windows.Forms.Label();
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.gbAlarmSettings = new System.Windows.Forms.GroupBox();
            this.numHumidityHighAlarm = new System.Windows.Forms.NumericUpDown();
            this.numTempHighAlarm = new System.Windows.Forms.NumericUpDown();
            this.numHumidityLowAlarm = new System.Windows.Forms.NumericUpDown();
            this.numTempLowAlarm = new System.Windows.Forms.NumericUpDown();
            this.lblHumidityUnitValue2 = new System.Windows.Forms.Label();
            this.lblTempUnitValue2 = new System.Windows.Forms.Label();
            this.lblHumidityUnitValue = new System.Windows.Forms.Label();
            this.lblTempUnitValue = new System.Windows.Forms.Label();
            this.lblHumidityHighAlarm = new System.Windows.Forms.Label();
            this.lblTempHighAlarm = new System.Windows.Forms.Label();
            this.lblHumidityLowAlarm = new System.Windows.Forms.Label();
            this.lblTempLowAlarm = new System.Windows.Forms.Label();
            this.lblHumidity = new System.Windows.Forms.Label();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.chkLEDFlash = new System.Windows.Forms.CheckBox();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timCurrentTimer = new System.Windows.Forms.Timer(this.components);
            this.lblConnected = new System.Windows.Forms.Label();
            this.lb_wait = new System.Windows.Forms.Label();
            this.gbBasicSettings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panLEDFlash.SuspendLayout();
            this.gbAlarmSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidityHighAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempHighAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidityLowAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempLowAlarm)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBasicSettings
            // 
            this.gbBasicSettings.Controls.Add(this.dtpCurrentTime);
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
            this.gbBasicSettings.Location = new System.Drawing.Point(8, 8);
            this.gbBasicSettings.Name = "gbBasicSettings";
            this.gbBasicSettings.Size = new System.Drawing.Size(621, 244);
            this.gbBasicSettings.TabIndex = 0;
            this.gbBasicSettings.TabStop = false;
            this.gbBasicSettings.Text = "Basic Settings";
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
            this.rboInstantSetting.Location = new System.Drawing.Point(143, 4);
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
            this.cboSampleRate.SelectedIndexChanged += new System.EventHandler(this.cboSampleRate_SelectedIndexChanged);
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
            this.cboSamplePoints.SelectedIndexChanged += new System.EventHandler(this.cboSamplePoints_SelectedIndexChanged);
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
            this.gbAlarmSettings.Controls.Add(this.numHumidityHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.numTempHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.numHumidityLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.numTempLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblHumidityUnitValue2);
            this.gbAlarmSettings.Controls.Add(this.lblTempUnitValue2);
            this.gbAlarmSettings.Controls.Add(this.lblHumidityUnitValue);
            this.gbAlarmSettings.Controls.Add(this.lblTempUnitValue);
            this.gbAlarmSettings.Controls.Add(this.lblHumidityHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblTempHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblHumidityLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblTempLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblHumidity);
            this.gbAlarmSettings.Controls.Add(this.lblTemperature);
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
            // numHumidityHighAlarm
            // 
            this.numHumidityHighAlarm.DecimalPlaces = 1;
            this.numHumidityHighAlarm.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numHumidityHighAlarm.Location = new System.Drawing.Point(518, 87);
            this.numHumidityHighAlarm.Name = "numHumidityHighAlarm";
            this.numHumidityHighAlarm.Size = new System.Drawing.Size(53, 22);
            this.numHumidityHighAlarm.TabIndex = 13;
            // 
            // numTempHighAlarm
            // 
            this.numTempHighAlarm.DecimalPlaces = 1;
            this.numTempHighAlarm.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numTempHighAlarm.Location = new System.Drawing.Point(518, 55);
            this.numTempHighAlarm.Name = "numTempHighAlarm";
            this.numTempHighAlarm.Size = new System.Drawing.Size(53, 22);
            this.numTempHighAlarm.TabIndex = 6;
            // 
            // numHumidityLowAlarm
            // 
            this.numHumidityLowAlarm.DecimalPlaces = 1;
            this.numHumidityLowAlarm.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numHumidityLowAlarm.Location = new System.Drawing.Point(329, 86);
            this.numHumidityLowAlarm.Name = "numHumidityLowAlarm";
            this.numHumidityLowAlarm.Size = new System.Drawing.Size(50, 22);
            this.numHumidityLowAlarm.TabIndex = 10;
            // 
            // numTempLowAlarm
            // 
            this.numTempLowAlarm.DecimalPlaces = 1;
            this.numTempLowAlarm.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numTempLowAlarm.Location = new System.Drawing.Point(329, 54);
            this.numTempLowAlarm.Name = "numTempLowAlarm";
            this.numTempLowAlarm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numTempLowAlarm.Size = new System.Drawing.Size(50, 22);
            this.numTempLowAlarm.TabIndex = 3;
            // 
            // lblHumidityUnitValue2
            // 
            this.lblHumidityUnitValue2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidityUnitValue2.Location = new System.Drawing.Point(575, 86);
            this.lblHumidityUnitValue2.Name = "lblHumidityUnitValue2";
            this.lblHumidityUnitValue2.Size = new System.Drawing.Size(36, 22);
            this.lblHumidityUnitValue2.TabIndex = 14;
            this.lblHumidityUnitValue2.Text = "%";
            this.lblHumidityUnitValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHumidityUnitValue2.Click += new System.EventHandler(this.lblHumidityUnitValue2_Click);
            // 
            // lblTempUnitValue2
            // 
            this.lblTempUnitValue2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempUnitValue2.Location = new System.Drawing.Point(575, 54);
            this.lblTempUnitValue2.Name = "lblTempUnitValue2";
            this.lblTempUnitValue2.Size = new System.Drawing.Size(36, 22);
            this.lblTempUnitValue2.TabIndex = 7;
            this.lblTempUnitValue2.Text = "ºC";
            this.lblTempUnitValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHumidityUnitValue
            // 
            this.lblHumidityUnitValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidityUnitValue.Location = new System.Drawing.Point(384, 86);
            this.lblHumidityUnitValue.Name = "lblHumidityUnitValue";
            this.lblHumidityUnitValue.Size = new System.Drawing.Size(29, 22);
            this.lblHumidityUnitValue.TabIndex = 11;
            this.lblHumidityUnitValue.Text = "%";
            this.lblHumidityUnitValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTempUnitValue
            // 
            this.lblTempUnitValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempUnitValue.Location = new System.Drawing.Point(384, 54);
            this.lblTempUnitValue.Name = "lblTempUnitValue";
            this.lblTempUnitValue.Size = new System.Drawing.Size(27, 22);
            this.lblTempUnitValue.TabIndex = 4;
            this.lblTempUnitValue.Text = "ºC";
            this.lblTempUnitValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHumidityHighAlarm
            // 
            this.lblHumidityHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidityHighAlarm.Location = new System.Drawing.Point(424, 86);
            this.lblHumidityHighAlarm.Name = "lblHumidityHighAlarm";
            this.lblHumidityHighAlarm.Size = new System.Drawing.Size(90, 22);
            this.lblHumidityHighAlarm.TabIndex = 12;
            this.lblHumidityHighAlarm.Text = "High Level";
            this.lblHumidityHighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTempHighAlarm
            // 
            this.lblTempHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempHighAlarm.Location = new System.Drawing.Point(424, 54);
            this.lblTempHighAlarm.Name = "lblTempHighAlarm";
            this.lblTempHighAlarm.Size = new System.Drawing.Size(90, 22);
            this.lblTempHighAlarm.TabIndex = 5;
            this.lblTempHighAlarm.Text = "High Level";
            this.lblTempHighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHumidityLowAlarm
            // 
            this.lblHumidityLowAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidityLowAlarm.Location = new System.Drawing.Point(232, 86);
            this.lblHumidityLowAlarm.Name = "lblHumidityLowAlarm";
            this.lblHumidityLowAlarm.Size = new System.Drawing.Size(94, 22);
            this.lblHumidityLowAlarm.TabIndex = 9;
            this.lblHumidityLowAlarm.Text = "Low Level";
            this.lblHumidityLowAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTempLowAlarm
            // 
            this.lblTempLowAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempLowAlarm.Location = new System.Drawing.Point(232, 54);
            this.lblTempLowAlarm.Name = "lblTempLowAlarm";
            this.lblTempLowAlarm.Size = new System.Drawing.Size(94, 22);
            this.lblTempLowAlarm.TabIndex = 2;
            this.lblTempLowAlarm.Text = "Low Level";
            this.lblTempLowAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHumidity
            // 
            this.lblHumidity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidity.Location = new System.Drawing.Point(12, 86);
            this.lblHumidity.Name = "lblHumidity";
            this.lblHumidity.Size = new System.Drawing.Size(207, 22);
            this.lblHumidity.TabIndex = 8;
            this.lblHumidity.Text = "Relative Humidity";
            this.lblHumidity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTemperature
            // 
            this.lblTemperature.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemperature.Location = new System.Drawing.Point(12, 54);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(180, 22);
            this.lblTemperature.TabIndex = 1;
            this.lblTemperature.Text = "Temperature";
            this.lblTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkLEDFlash
            // 
            this.chkLEDFlash.AutoSize = true;
            this.chkLEDFlash.Location = new System.Drawing.Point(8, 24);
            this.chkLEDFlash.Name = "chkLEDFlash";
            this.chkLEDFlash.Size = new System.Drawing.Size(134, 20);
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
            // lb_wait
            // 
            this.lb_wait.BackColor = System.Drawing.Color.LightGray;
            this.lb_wait.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_wait.ForeColor = System.Drawing.Color.Red;
            this.lb_wait.Location = new System.Drawing.Point(172, 188);
            this.lb_wait.Name = "lb_wait";
            this.lb_wait.Size = new System.Drawing.Size(296, 64);
            this.lb_wait.TabIndex = 8;
            this.lb_wait.Text = "Please Wait...";
            this.lb_wait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_wait.Visible = false;
            // 
            // frm_dl120_setting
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
            this.MaximizeBox = false;
            this.Name = "frm_dl120_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.frm_dl120_setting_Load);
            this.gbBasicSettings.ResumeLayout(false);
            this.gbBasicSettings.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panLEDFlash.ResumeLayout(false);
            this.panLEDFlash.PerformLayout();
            this.gbAlarmSettings.ResumeLayout(false);
            this.gbAlarmSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidityHighAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempHighAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidityLowAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempLowAlarm)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbBasicSettings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rboManualSetting;
        private System.Windows.Forms.RadioButton rboInstantSetting;
        private System.Windows.Forms.Panel panLEDFlash;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle10;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle30;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle20;
        private System.Windows.Forms.TextBox txtRecordingTime;
        private System.Windows.Forms.ComboBox cboSampleRate;
        private System.Windows.Forms.Label lblSampleRate;
        private System.Windows.Forms.ComboBox cboSamplePoints;
        private System.Windows.Forms.TextBox txtLoggerName;
        private System.Windows.Forms.Label lblRecordingTime;
        private System.Windows.Forms.Label lblLEDFlashCycle;
        private System.Windows.Forms.Label lblSamplePoints;
        private System.Windows.Forms.Label lblLoggerName;
        private System.Windows.Forms.Label lblCurrentTime;
        private System.Windows.Forms.GroupBox gbAlarmSettings;
        private System.Windows.Forms.Label lblHumidityHighAlarm;
        private System.Windows.Forms.Label lblTempHighAlarm;
        private System.Windows.Forms.Label lblHumidityLowAlarm;
        private System.Windows.Forms.Label lblTempLowAlarm;
        private System.Windows.Forms.Label lblHumidity;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.CheckBox chkLEDFlash;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer timCurrentTimer;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.CheckBox chkUseSystemTime;
        private System.Windows.Forms.DateTimePicker dtpCurrentTime;
        private System.Windows.Forms.Label lblLoggerMode;
        private System.Windows.Forms.Label lblTempUnitValue;
        private System.Windows.Forms.Label lblHumidityUnitValue;
        private System.Windows.Forms.Label lblHumidityUnitValue2;
        private System.Windows.Forms.Label lblTempUnitValue2;
        private System.Windows.Forms.NumericUpDown numTempLowAlarm;
        private System.Windows.Forms.NumericUpDown numTempHighAlarm;
        private System.Windows.Forms.NumericUpDown numHumidityHighAlarm;
        private System.Windows.Forms.NumericUpDown numHumidityLowAlarm;
        private System.Windows.Forms.Label lb_wait;
    }
}

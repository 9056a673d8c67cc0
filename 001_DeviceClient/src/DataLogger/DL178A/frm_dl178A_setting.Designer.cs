namespace DeviceClient.DataLogger.DL178A
{
    partial class frm_dl178A_setting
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dl178A_setting));
            this.gbThresholdSetup = new System.Windows.Forms.GroupBox();
            this.cboZThreshold = new System.Windows.Forms.ComboBox();
            this.dl178a_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cboYThreshold = new System.Windows.Forms.ComboBox();
            this.cboXThreshold = new System.Windows.Forms.ComboBox();
            this.lb_ZThreshold = new System.Windows.Forms.Label();
            this.lb_YThreshold = new System.Windows.Forms.Label();
            this.lb_XThreshold = new System.Windows.Forms.Label();
            this.gbRecordModeSetup = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoNormal = new System.Windows.Forms.RadioButton();
            this.rdoModetionDetection = new System.Windows.Forms.RadioButton();
            this.lblConnected = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.frm_timer = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoLEDFlashCycleNoLight = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.dtpCurrentTime = new System.Windows.Forms.DateTimePicker();
            this.chkUseSystemTime = new System.Windows.Forms.CheckBox();
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.gbBasicSettings = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rboManualSetting = new System.Windows.Forms.RadioButton();
            this.rboInstantSetting = new System.Windows.Forms.RadioButton();
            this.lblLoggerMode = new System.Windows.Forms.Label();
            this.lblLEDFlashCycle = new System.Windows.Forms.Label();
            this.lblLoggerName = new System.Windows.Forms.Label();
            this.numSmapleRate = new System.Windows.Forms.NumericUpDown();
            this.cboSampleRateUnit = new System.Windows.Forms.ComboBox();
            this.lblSampleRate = new System.Windows.Forms.Label();
            this.lb_wait = new System.Windows.Forms.Label();
            this.gbThresholdSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dl178a_bindingSource)).BeginInit();
            this.gbRecordModeSetup.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbBasicSettings.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSmapleRate)).BeginInit();
            this.SuspendLayout();
            // 
            // gbThresholdSetup
            // 
            this.gbThresholdSetup.Controls.Add(this.cboZThreshold);
            this.gbThresholdSetup.Controls.Add(this.cboYThreshold);
            this.gbThresholdSetup.Controls.Add(this.cboXThreshold);
            this.gbThresholdSetup.Controls.Add(this.lb_ZThreshold);
            this.gbThresholdSetup.Controls.Add(this.lb_YThreshold);
            this.gbThresholdSetup.Controls.Add(this.lb_XThreshold);
            this.gbThresholdSetup.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbThresholdSetup.Location = new System.Drawing.Point(7, 219);
            this.gbThresholdSetup.Name = "gbThresholdSetup";
            this.gbThresholdSetup.Size = new System.Drawing.Size(336, 140);
            this.gbThresholdSetup.TabIndex = 2;
            this.gbThresholdSetup.TabStop = false;
            this.gbThresholdSetup.Text = "Motion Detection Threshold Setup";
            // 
            // cboZThreshold
            // 
            this.cboZThreshold.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dl178a_bindingSource, "ZThresHold", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboZThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboZThreshold.FormattingEnabled = true;
            this.cboZThreshold.Items.AddRange(new object[] {
            "1g",
            "2g",
            "3g",
            "4g",
            "5g"});
            this.cboZThreshold.Location = new System.Drawing.Point(138, 97);
            this.cboZThreshold.Name = "cboZThreshold";
            this.cboZThreshold.Size = new System.Drawing.Size(159, 24);
            this.cboZThreshold.TabIndex = 2;
            // 
            // dl178a_bindingSource
            // 
            this.dl178a_bindingSource.DataSource = typeof(DMSShare.Device.DataLogger.DL178AType);
            // 
            // cboYThreshold
            // 
            this.cboYThreshold.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dl178a_bindingSource, "YThresHold", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboYThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYThreshold.FormattingEnabled = true;
            this.cboYThreshold.Items.AddRange(new object[] {
            "1g",
            "2g",
            "3g",
            "4g",
            "5g"});
            this.cboYThreshold.Location = new System.Drawing.Point(138, 63);
            this.cboYThreshold.Name = "cboYThreshold";
            this.cboYThreshold.Size = new System.Drawing.Size(159, 24);
            this.cboYThreshold.TabIndex = 2;
            // 
            // cboXThreshold
            // 
            this.cboXThreshold.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dl178a_bindingSource, "XThresHold", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboXThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboXThreshold.FormattingEnabled = true;
            this.cboXThreshold.Items.AddRange(new object[] {
            "1g",
            "2g",
            "3g",
            "4g",
            "5g"});
            this.cboXThreshold.Location = new System.Drawing.Point(138, 33);
            this.cboXThreshold.Name = "cboXThreshold";
            this.cboXThreshold.Size = new System.Drawing.Size(159, 24);
            this.cboXThreshold.TabIndex = 2;
            // 
            // lb_ZThreshold
            // 
            this.lb_ZThreshold.AutoSize = true;
            this.lb_ZThreshold.Location = new System.Drawing.Point(28, 100);
            this.lb_ZThreshold.Name = "lb_ZThreshold";
            this.lb_ZThreshold.Size = new System.Drawing.Size(75, 16);
            this.lb_ZThreshold.TabIndex = 0;
            this.lb_ZThreshold.Text = "Z Threshold";
            // 
            // lb_YThreshold
            // 
            this.lb_YThreshold.AutoSize = true;
            this.lb_YThreshold.Location = new System.Drawing.Point(26, 66);
            this.lb_YThreshold.Name = "lb_YThreshold";
            this.lb_YThreshold.Size = new System.Drawing.Size(77, 16);
            this.lb_YThreshold.TabIndex = 0;
            this.lb_YThreshold.Text = "Y Threshold";
            // 
            // lb_XThreshold
            // 
            this.lb_XThreshold.AutoSize = true;
            this.lb_XThreshold.Location = new System.Drawing.Point(26, 36);
            this.lb_XThreshold.Name = "lb_XThreshold";
            this.lb_XThreshold.Size = new System.Drawing.Size(75, 16);
            this.lb_XThreshold.TabIndex = 0;
            this.lb_XThreshold.Text = "X Threshold";
            // 
            // gbRecordModeSetup
            // 
            this.gbRecordModeSetup.Controls.Add(this.panel2);
            this.gbRecordModeSetup.Location = new System.Drawing.Point(349, 219);
            this.gbRecordModeSetup.Name = "gbRecordModeSetup";
            this.gbRecordModeSetup.Size = new System.Drawing.Size(237, 140);
            this.gbRecordModeSetup.TabIndex = 10;
            this.gbRecordModeSetup.TabStop = false;
            this.gbRecordModeSetup.Text = "Record Mode Setup";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdoNormal);
            this.panel2.Controls.Add(this.rdoModetionDetection);
            this.panel2.Location = new System.Drawing.Point(10, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(215, 91);
            this.panel2.TabIndex = 0;
            // 
            // rdoNormal
            // 
            this.rdoNormal.AutoSize = true;
            this.rdoNormal.Checked = true;
            this.rdoNormal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dl178a_bindingSource, "IsNormalRecordMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rdoNormal.Location = new System.Drawing.Point(23, 16);
            this.rdoNormal.Name = "rdoNormal";
            this.rdoNormal.Size = new System.Drawing.Size(58, 17);
            this.rdoNormal.TabIndex = 0;
            this.rdoNormal.TabStop = true;
            this.rdoNormal.Text = "Normal";
            this.rdoNormal.UseVisualStyleBackColor = true;
            // 
            // rdoModetionDetection
            // 
            this.rdoModetionDetection.AutoSize = true;
            this.rdoModetionDetection.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dl178a_bindingSource, "IsMotionDetectionRecordMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rdoModetionDetection.Location = new System.Drawing.Point(23, 57);
            this.rdoModetionDetection.Name = "rdoModetionDetection";
            this.rdoModetionDetection.Size = new System.Drawing.Size(106, 17);
            this.rdoModetionDetection.TabIndex = 0;
            this.rdoModetionDetection.Text = "Motion Detection";
            this.rdoModetionDetection.UseVisualStyleBackColor = true;
            // 
            // lblConnected
            // 
            this.lblConnected.Location = new System.Drawing.Point(12, 384);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(135, 16);
            this.lblConnected.TabIndex = 3;
            this.lblConnected.Text = "Disconnected";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(506, 384);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(426, 384);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(75, 23);
            this.btnSetup.TabIndex = 7;
            this.btnSetup.Text = "Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(346, 384);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 6;
            this.btnDefault.Text = "Defualt";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // frm_timer
            // 
            this.frm_timer.Enabled = true;
            this.frm_timer.Interval = 1000;
            this.frm_timer.Tick += new System.EventHandler(this.frm_timer_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoLEDFlashCycleNoLight);
            this.panel1.Controls.Add(this.radioButton3);
            this.panel1.Controls.Add(this.radioButton1);
            this.panel1.Controls.Add(this.radioButton4);
            this.panel1.Location = new System.Drawing.Point(224, 110);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(343, 34);
            this.panel1.TabIndex = 0;
            // 
            // rdoLEDFlashCycleNoLight
            // 
            this.rdoLEDFlashCycleNoLight.AutoSize = true;
            this.rdoLEDFlashCycleNoLight.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dl178a_bindingSource, "IsNoLEDFlashCycle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rdoLEDFlashCycleNoLight.Location = new System.Drawing.Point(204, 9);
            this.rdoLEDFlashCycleNoLight.Name = "rdoLEDFlashCycleNoLight";
            this.rdoLEDFlashCycleNoLight.Size = new System.Drawing.Size(65, 17);
            this.rdoLEDFlashCycleNoLight.TabIndex = 0;
            this.rdoLEDFlashCycleNoLight.Text = "No Light";
            this.rdoLEDFlashCycleNoLight.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dl178a_bindingSource, "Is10LEDFlashCycle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.radioButton3.Location = new System.Drawing.Point(8, 9);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(42, 17);
            this.radioButton3.TabIndex = 0;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "10s";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dl178a_bindingSource, "Is30LEDFlashCycle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.radioButton1.Location = new System.Drawing.Point(139, 9);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(42, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.Text = "30s";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dl178a_bindingSource, "Is20LEDFlashCycle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.radioButton4.Location = new System.Drawing.Point(70, 9);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(42, 17);
            this.radioButton4.TabIndex = 0;
            this.radioButton4.Text = "20s";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dl178a_bindingSource, "LoggerName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBox1.Location = new System.Drawing.Point(224, 48);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(212, 20);
            this.textBox1.TabIndex = 13;
            // 
            // dtpCurrentTime
            // 
            this.dtpCurrentTime.CustomFormat = "dd-MM-yyyy HH:mm:ss";
            this.dtpCurrentTime.Enabled = false;
            this.dtpCurrentTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCurrentTime.Location = new System.Drawing.Point(224, 18);
            this.dtpCurrentTime.Name = "dtpCurrentTime";
            this.dtpCurrentTime.Size = new System.Drawing.Size(169, 20);
            this.dtpCurrentTime.TabIndex = 21;
            // 
            // chkUseSystemTime
            // 
            this.chkUseSystemTime.AutoSize = true;
            this.chkUseSystemTime.Checked = true;
            this.chkUseSystemTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseSystemTime.Location = new System.Drawing.Point(424, 19);
            this.chkUseSystemTime.Name = "chkUseSystemTime";
            this.chkUseSystemTime.Size = new System.Drawing.Size(108, 17);
            this.chkUseSystemTime.TabIndex = 22;
            this.chkUseSystemTime.Text = "Use System Time";
            this.chkUseSystemTime.UseVisualStyleBackColor = true;
            this.chkUseSystemTime.CheckedChanged += new System.EventHandler(this.chkUseSystemTime_CheckedChanged);
            // 
            // lblCurrentTime
            // 
            this.lblCurrentTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentTime.Location = new System.Drawing.Point(16, 19);
            this.lblCurrentTime.Name = "lblCurrentTime";
            this.lblCurrentTime.Size = new System.Drawing.Size(197, 19);
            this.lblCurrentTime.TabIndex = 23;
            this.lblCurrentTime.Text = "Time";
            this.lblCurrentTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbBasicSettings
            // 
            this.gbBasicSettings.Controls.Add(this.panel5);
            this.gbBasicSettings.Controls.Add(this.lblLoggerMode);
            this.gbBasicSettings.Controls.Add(this.panel1);
            this.gbBasicSettings.Controls.Add(this.lblLEDFlashCycle);
            this.gbBasicSettings.Controls.Add(this.lblLoggerName);
            this.gbBasicSettings.Controls.Add(this.numSmapleRate);
            this.gbBasicSettings.Controls.Add(this.cboSampleRateUnit);
            this.gbBasicSettings.Controls.Add(this.lblSampleRate);
            this.gbBasicSettings.Controls.Add(this.dtpCurrentTime);
            this.gbBasicSettings.Controls.Add(this.chkUseSystemTime);
            this.gbBasicSettings.Controls.Add(this.textBox1);
            this.gbBasicSettings.Controls.Add(this.lblCurrentTime);
            this.gbBasicSettings.Location = new System.Drawing.Point(7, 12);
            this.gbBasicSettings.Name = "gbBasicSettings";
            this.gbBasicSettings.Size = new System.Drawing.Size(579, 192);
            this.gbBasicSettings.TabIndex = 24;
            this.gbBasicSettings.TabStop = false;
            this.gbBasicSettings.Text = "Basic Settings";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rboManualSetting);
            this.panel5.Controls.Add(this.rboInstantSetting);
            this.panel5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel5.Location = new System.Drawing.Point(224, 150);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(343, 27);
            this.panel5.TabIndex = 36;
            // 
            // rboManualSetting
            // 
            this.rboManualSetting.AutoSize = true;
            this.rboManualSetting.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dl178a_bindingSource, "IsManual", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rboManualSetting.Location = new System.Drawing.Point(8, 3);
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
            this.rboInstantSetting.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dl178a_bindingSource, "IsAutomatic", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rboInstantSetting.Location = new System.Drawing.Point(140, 4);
            this.rboInstantSetting.Name = "rboInstantSetting";
            this.rboInstantSetting.Size = new System.Drawing.Size(53, 20);
            this.rboInstantSetting.TabIndex = 1;
            this.rboInstantSetting.TabStop = true;
            this.rboInstantSetting.Text = "Auto";
            this.rboInstantSetting.UseVisualStyleBackColor = true;
            // 
            // lblLoggerMode
            // 
            this.lblLoggerMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggerMode.Location = new System.Drawing.Point(16, 153);
            this.lblLoggerMode.Name = "lblLoggerMode";
            this.lblLoggerMode.Size = new System.Drawing.Size(197, 22);
            this.lblLoggerMode.TabIndex = 35;
            this.lblLoggerMode.Text = "Record Start Condition";
            this.lblLoggerMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLEDFlashCycle
            // 
            this.lblLEDFlashCycle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLEDFlashCycle.Location = new System.Drawing.Point(16, 119);
            this.lblLEDFlashCycle.Name = "lblLEDFlashCycle";
            this.lblLEDFlashCycle.Size = new System.Drawing.Size(197, 22);
            this.lblLEDFlashCycle.TabIndex = 34;
            this.lblLEDFlashCycle.Text = "LED Flash Cycle";
            this.lblLEDFlashCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoggerName
            // 
            this.lblLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggerName.Location = new System.Drawing.Point(16, 48);
            this.lblLoggerName.Name = "lblLoggerName";
            this.lblLoggerName.Size = new System.Drawing.Size(197, 19);
            this.lblLoggerName.TabIndex = 33;
            this.lblLoggerName.Text = "Logger Name";
            this.lblLoggerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numSmapleRate
            // 
            this.numSmapleRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dl178a_bindingSource, "SamplingRate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numSmapleRate.DataBindings.Add(new System.Windows.Forms.Binding("Maximum", this.dl178a_bindingSource, "MaxSamplingValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numSmapleRate.DataBindings.Add(new System.Windows.Forms.Binding("Minimum", this.dl178a_bindingSource, "MinSamplingValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numSmapleRate.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numSmapleRate.Location = new System.Drawing.Point(224, 79);
            this.numSmapleRate.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numSmapleRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSmapleRate.Name = "numSmapleRate";
            this.numSmapleRate.Size = new System.Drawing.Size(47, 25);
            this.numSmapleRate.TabIndex = 32;
            this.numSmapleRate.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // cboSampleRateUnit
            // 
            this.cboSampleRateUnit.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dl178a_bindingSource, "SampleUnit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboSampleRateUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSampleRateUnit.FormattingEnabled = true;
            this.cboSampleRateUnit.Location = new System.Drawing.Point(277, 79);
            this.cboSampleRateUnit.Name = "cboSampleRateUnit";
            this.cboSampleRateUnit.Size = new System.Drawing.Size(91, 21);
            this.cboSampleRateUnit.TabIndex = 31;
            // 
            // lblSampleRate
            // 
            this.lblSampleRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSampleRate.Location = new System.Drawing.Point(16, 80);
            this.lblSampleRate.Name = "lblSampleRate";
            this.lblSampleRate.Size = new System.Drawing.Size(197, 22);
            this.lblSampleRate.TabIndex = 30;
            this.lblSampleRate.Text = "Sample Rate";
            this.lblSampleRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_wait
            // 
            this.lb_wait.BackColor = System.Drawing.Color.LightGray;
            this.lb_wait.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_wait.ForeColor = System.Drawing.Color.Red;
            this.lb_wait.Location = new System.Drawing.Point(148, 176);
            this.lb_wait.Name = "lb_wait";
            this.lb_wait.Size = new System.Drawing.Size(296, 64);
            this.lb_wait.TabIndex = 25;
            this.lb_wait.Text = "Please Wait...";
            this.lb_wait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_wait.Visible = false;
            // 
            // frm_dl178A_setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(593, 417);
            this.Controls.Add(this.lb_wait);
            this.Controls.Add(this.gbBasicSettings);
            this.Controls.Add(this.gbRecordModeSetup);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.gbThresholdSetup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm_dl178A_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            this.gbThresholdSetup.ResumeLayout(false);
            this.gbThresholdSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dl178a_bindingSource)).EndInit();
            this.gbRecordModeSetup.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbBasicSettings.ResumeLayout(false);
            this.gbBasicSettings.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSmapleRate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbThresholdSetup;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Timer frm_timer;
        private System.Windows.Forms.Label lb_XThreshold;
        private System.Windows.Forms.Label lb_YThreshold;
        private System.Windows.Forms.Label lb_ZThreshold;
        private System.Windows.Forms.ComboBox cboZThreshold;
        private System.Windows.Forms.ComboBox cboYThreshold;
        private System.Windows.Forms.ComboBox cboXThreshold;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdoLEDFlashCycleNoLight;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.GroupBox gbRecordModeSetup;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdoModetionDetection;
        private System.Windows.Forms.RadioButton rdoNormal;
        private System.Windows.Forms.BindingSource dl178a_bindingSource;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.DateTimePicker dtpCurrentTime;
        private System.Windows.Forms.CheckBox chkUseSystemTime;
        private System.Windows.Forms.Label lblCurrentTime;
        private System.Windows.Forms.GroupBox gbBasicSettings;
        private System.Windows.Forms.NumericUpDown numSmapleRate;
        private System.Windows.Forms.ComboBox cboSampleRateUnit;
        private System.Windows.Forms.Label lblSampleRate;
        private System.Windows.Forms.Label lblLoggerName;
        private System.Windows.Forms.Label lblLEDFlashCycle;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton rboManualSetting;
        private System.Windows.Forms.RadioButton rboInstantSetting;
        private System.Windows.Forms.Label lblLoggerMode;
        private System.Windows.Forms.Label lb_wait;

    }
}

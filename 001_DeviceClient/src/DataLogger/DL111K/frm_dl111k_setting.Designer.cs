namespace DeviceClient.DataLogger.DL111K
{
    partial class frm_dl111k_setting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dl111k_setting));
            this.gbBasicSettings = new System.Windows.Forms.GroupBox();
            this.lb_wait = new System.Windows.Forms.Label();
            this.dtpCurrentTime = new System.Windows.Forms.DateTimePicker();
            this.chkUseSystemTime = new System.Windows.Forms.CheckBox();
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.numSampleRate = new System.Windows.Forms.NumericUpDown();
            this.combDelay = new System.Windows.Forms.ComboBox();
            this.lblDelayTime = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rboManualSetting = new System.Windows.Forms.RadioButton();
            this.rboInstantSetting = new System.Windows.Forms.RadioButton();
            this.panLEDFlash = new System.Windows.Forms.Panel();
            this.rboLEDFlashCycle0 = new System.Windows.Forms.RadioButton();
            this.rboLEDFlashCycle10 = new System.Windows.Forms.RadioButton();
            this.rboLEDFlashCycle30 = new System.Windows.Forms.RadioButton();
            this.rboLEDFlashCycle20 = new System.Windows.Forms.RadioButton();
            this.cboSampleRate = new System.Windows.Forms.ComboBox();
            this.lblSampleRate = new System.Windows.Forms.Label();
            this.txtLoggerName = new System.Windows.Forms.TextBox();
            this.lblLEDFlashCycle = new System.Windows.Forms.Label();
            this.lblLoggerName = new System.Windows.Forms.Label();
            this.lblLoggerMode = new System.Windows.Forms.Label();
            this.gbAlarmSettings = new System.Windows.Forms.GroupBox();
            this.numTempHighAlarm = new System.Windows.Forms.NumericUpDown();
            this.numTempLowAlarm = new System.Windows.Forms.NumericUpDown();
            this.combUnit = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblTempHighAlarm = new System.Windows.Forms.Label();
            this.lblTempLowAlarm = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.numTempHighAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempLowAlarm)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBasicSettings
            // 
            this.gbBasicSettings.Controls.Add(this.lb_wait);
            this.gbBasicSettings.Controls.Add(this.dtpCurrentTime);
            this.gbBasicSettings.Controls.Add(this.chkUseSystemTime);
            this.gbBasicSettings.Controls.Add(this.lblCurrentTime);
            this.gbBasicSettings.Controls.Add(this.numSampleRate);
            this.gbBasicSettings.Controls.Add(this.combDelay);
            this.gbBasicSettings.Controls.Add(this.lblDelayTime);
            this.gbBasicSettings.Controls.Add(this.panel1);
            this.gbBasicSettings.Controls.Add(this.panLEDFlash);
            this.gbBasicSettings.Controls.Add(this.cboSampleRate);
            this.gbBasicSettings.Controls.Add(this.lblSampleRate);
            this.gbBasicSettings.Controls.Add(this.txtLoggerName);
            this.gbBasicSettings.Controls.Add(this.lblLEDFlashCycle);
            this.gbBasicSettings.Controls.Add(this.lblLoggerName);
            this.gbBasicSettings.Controls.Add(this.lblLoggerMode);
            this.gbBasicSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbBasicSettings.Location = new System.Drawing.Point(8, 8);
            this.gbBasicSettings.Name = "gbBasicSettings";
            this.gbBasicSettings.Size = new System.Drawing.Size(577, 244);
            this.gbBasicSettings.TabIndex = 0;
            this.gbBasicSettings.TabStop = false;
            this.gbBasicSettings.Text = "Basic Settings";
            // 
            // lb_wait
            // 
            this.lb_wait.BackColor = System.Drawing.Color.LightGray;
            this.lb_wait.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_wait.ForeColor = System.Drawing.Color.Red;
            this.lb_wait.Location = new System.Drawing.Point(491, 87);
            this.lb_wait.Name = "lb_wait";
            this.lb_wait.Size = new System.Drawing.Size(296, 64);
            this.lb_wait.TabIndex = 0;
            this.lb_wait.Text = "Please Wait...";
            this.lb_wait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_wait.Visible = false;
            // 
            // dtpCurrentTime
            // 
            this.dtpCurrentTime.CustomFormat = "dd-MM-yyyy HH:mm:ss";
            this.dtpCurrentTime.Enabled = false;
            this.dtpCurrentTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCurrentTime.Location = new System.Drawing.Point(225, 20);
            this.dtpCurrentTime.Name = "dtpCurrentTime";
            this.dtpCurrentTime.Size = new System.Drawing.Size(168, 22);
            this.dtpCurrentTime.TabIndex = 21;
            // 
            // chkUseSystemTime
            // 
            this.chkUseSystemTime.AutoSize = true;
            this.chkUseSystemTime.Checked = true;
            this.chkUseSystemTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseSystemTime.Location = new System.Drawing.Point(399, 20);
            this.chkUseSystemTime.Name = "chkUseSystemTime";
            this.chkUseSystemTime.Size = new System.Drawing.Size(131, 20);
            this.chkUseSystemTime.TabIndex = 22;
            this.chkUseSystemTime.Text = "Use System Time";
            this.chkUseSystemTime.UseVisualStyleBackColor = true;
            this.chkUseSystemTime.CheckedChanged += new System.EventHandler(this.chkUseSystemTime_CheckedChanged_1);
            // 
            // lblCurrentTime
            // 
            this.lblCurrentTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentTime.Location = new System.Drawing.Point(15, 22);
            this.lblCurrentTime.Name = "lblCurrentTime";
            this.lblCurrentTime.Size = new System.Drawing.Size(206, 19);
            this.lblCurrentTime.TabIndex = 20;
            this.lblCurrentTime.Text = "Time";
            this.lblCurrentTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numSampleRate
            // 
            this.numSampleRate.Location = new System.Drawing.Point(224, 160);
            this.numSampleRate.Name = "numSampleRate";
            this.numSampleRate.Size = new System.Drawing.Size(101, 22);
            this.numSampleRate.TabIndex = 17;
            // 
            // combDelay
            // 
            this.combDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combDelay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combDelay.FormattingEnabled = true;
            this.combDelay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.combDelay.Items.AddRange(new object[] {
            "0 Sec",
            "5 Sec",
            "10 Sec",
            "30 Sec",
            "1 Min",
            "2 Min",
            "5 Min",
            "10 Min",
            "30 Min",
            "1 Hour",
            "3 Hour",
            "5 Hour"});
            this.combDelay.Location = new System.Drawing.Point(224, 127);
            this.combDelay.Name = "combDelay";
            this.combDelay.Size = new System.Drawing.Size(104, 24);
            this.combDelay.TabIndex = 16;
            // 
            // lblDelayTime
            // 
            this.lblDelayTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDelayTime.Location = new System.Drawing.Point(15, 128);
            this.lblDelayTime.Name = "lblDelayTime";
            this.lblDelayTime.Size = new System.Drawing.Size(206, 19);
            this.lblDelayTime.TabIndex = 15;
            this.lblDelayTime.Text = "Delay Time";
            this.lblDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rboManualSetting);
            this.panel1.Controls.Add(this.rboInstantSetting);
            this.panel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(224, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(261, 30);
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
            this.rboManualSetting.CheckedChanged += new System.EventHandler(this.rboManualSetting_CheckedChanged);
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
            this.rboInstantSetting.CheckedChanged += new System.EventHandler(this.rboInstantSetting_CheckedChanged);
            // 
            // panLEDFlash
            // 
            this.panLEDFlash.Controls.Add(this.rboLEDFlashCycle0);
            this.panLEDFlash.Controls.Add(this.rboLEDFlashCycle10);
            this.panLEDFlash.Controls.Add(this.rboLEDFlashCycle30);
            this.panLEDFlash.Controls.Add(this.rboLEDFlashCycle20);
            this.panLEDFlash.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panLEDFlash.Location = new System.Drawing.Point(224, 196);
            this.panLEDFlash.Name = "panLEDFlash";
            this.panLEDFlash.Size = new System.Drawing.Size(342, 27);
            this.panLEDFlash.TabIndex = 14;
            // 
            // rboLEDFlashCycle0
            // 
            this.rboLEDFlashCycle0.AutoSize = true;
            this.rboLEDFlashCycle0.Location = new System.Drawing.Point(219, 4);
            this.rboLEDFlashCycle0.Name = "rboLEDFlashCycle0";
            this.rboLEDFlashCycle0.Size = new System.Drawing.Size(74, 20);
            this.rboLEDFlashCycle0.TabIndex = 3;
            this.rboLEDFlashCycle0.TabStop = true;
            this.rboLEDFlashCycle0.Text = "No Light";
            this.rboLEDFlashCycle0.UseVisualStyleBackColor = true;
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
            // cboSampleRate
            // 
            this.cboSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSampleRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSampleRate.FormattingEnabled = true;
            this.cboSampleRate.Items.AddRange(new object[] {
            "Second",
            "Minute",
            "Hour"});
            this.cboSampleRate.Location = new System.Drawing.Point(335, 159);
            this.cboSampleRate.Name = "cboSampleRate";
            this.cboSampleRate.Size = new System.Drawing.Size(112, 24);
            this.cboSampleRate.TabIndex = 10;
            this.cboSampleRate.SelectedIndexChanged += new System.EventHandler(this.cboSampleRate_SelectedIndexChanged);
            // 
            // lblSampleRate
            // 
            this.lblSampleRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSampleRate.Location = new System.Drawing.Point(15, 162);
            this.lblSampleRate.Name = "lblSampleRate";
            this.lblSampleRate.Size = new System.Drawing.Size(206, 16);
            this.lblSampleRate.TabIndex = 9;
            this.lblSampleRate.Text = "Sample Rate:";
            // 
            // txtLoggerName
            // 
            this.txtLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoggerName.Location = new System.Drawing.Point(224, 51);
            this.txtLoggerName.MaxLength = 15;
            this.txtLoggerName.Name = "txtLoggerName";
            this.txtLoggerName.Size = new System.Drawing.Size(200, 22);
            this.txtLoggerName.TabIndex = 4;
            // 
            // lblLEDFlashCycle
            // 
            this.lblLEDFlashCycle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLEDFlashCycle.Location = new System.Drawing.Point(15, 200);
            this.lblLEDFlashCycle.Name = "lblLEDFlashCycle";
            this.lblLEDFlashCycle.Size = new System.Drawing.Size(206, 19);
            this.lblLEDFlashCycle.TabIndex = 13;
            this.lblLEDFlashCycle.Text = "LED Flash Cycle";
            this.lblLEDFlashCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoggerName
            // 
            this.lblLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggerName.Location = new System.Drawing.Point(15, 53);
            this.lblLoggerName.Name = "lblLoggerName";
            this.lblLoggerName.Size = new System.Drawing.Size(206, 19);
            this.lblLoggerName.TabIndex = 3;
            this.lblLoggerName.Text = "Logger Name";
            this.lblLoggerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoggerMode
            // 
            this.lblLoggerMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggerMode.Location = new System.Drawing.Point(15, 91);
            this.lblLoggerMode.Name = "lblLoggerMode";
            this.lblLoggerMode.Size = new System.Drawing.Size(206, 19);
            this.lblLoggerMode.TabIndex = 5;
            this.lblLoggerMode.Text = "Record Start Condition";
            this.lblLoggerMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbAlarmSettings
            // 
            this.gbAlarmSettings.Controls.Add(this.numTempHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.numTempLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.combUnit);
            this.gbAlarmSettings.Controls.Add(this.lblUnit);
            this.gbAlarmSettings.Controls.Add(this.lblTempHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblTempLowAlarm);
            this.gbAlarmSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAlarmSettings.Location = new System.Drawing.Point(8, 260);
            this.gbAlarmSettings.Name = "gbAlarmSettings";
            this.gbAlarmSettings.Size = new System.Drawing.Size(577, 92);
            this.gbAlarmSettings.TabIndex = 1;
            this.gbAlarmSettings.TabStop = false;
            this.gbAlarmSettings.Text = "Alarm Settings";
            this.gbAlarmSettings.Enter += new System.EventHandler(this.gbAlarmSettings_Enter);
            // 
            // numTempHighAlarm
            // 
            this.numTempHighAlarm.Location = new System.Drawing.Point(390, 55);
            this.numTempHighAlarm.Name = "numTempHighAlarm";
            this.numTempHighAlarm.Size = new System.Drawing.Size(123, 22);
            this.numTempHighAlarm.TabIndex = 6;
            this.numTempHighAlarm.ValueChanged += new System.EventHandler(this.numTempHighAlarm_ValueChanged);
            // 
            // numTempLowAlarm
            // 
            this.numTempLowAlarm.Location = new System.Drawing.Point(162, 54);
            this.numTempLowAlarm.Name = "numTempLowAlarm";
            this.numTempLowAlarm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numTempLowAlarm.Size = new System.Drawing.Size(111, 22);
            this.numTempLowAlarm.TabIndex = 3;
            // 
            // combUnit
            // 
            this.combUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combUnit.FormattingEnabled = true;
            this.combUnit.Items.AddRange(new object[] {
            "C",
            "F"});
            this.combUnit.Location = new System.Drawing.Point(162, 21);
            this.combUnit.Name = "combUnit";
            this.combUnit.Size = new System.Drawing.Size(197, 24);
            this.combUnit.TabIndex = 19;
            this.combUnit.SelectedIndexChanged += new System.EventHandler(this.combUnit_SelectedIndexChanged);
            // 
            // lblUnit
            // 
            this.lblUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(12, 26);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(120, 19);
            this.lblUnit.TabIndex = 18;
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTempHighAlarm
            // 
            this.lblTempHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempHighAlarm.Location = new System.Drawing.Point(294, 54);
            this.lblTempHighAlarm.Name = "lblTempHighAlarm";
            this.lblTempHighAlarm.Size = new System.Drawing.Size(90, 22);
            this.lblTempHighAlarm.TabIndex = 5;
            this.lblTempHighAlarm.Text = "High Level";
            this.lblTempHighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTempLowAlarm
            // 
            this.lblTempLowAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempLowAlarm.Location = new System.Drawing.Point(12, 54);
            this.lblTempLowAlarm.Name = "lblTempLowAlarm";
            this.lblTempLowAlarm.Size = new System.Drawing.Size(94, 22);
            this.lblTempLowAlarm.TabIndex = 2;
            this.lblTempLowAlarm.Text = "Low Level";
            this.lblTempLowAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(343, 373);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 3;
            this.btnDefault.Text = "Defualt";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(423, 373);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(75, 23);
            this.btnSetup.TabIndex = 4;
            this.btnSetup.Text = "Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(503, 373);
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
            this.lblConnected.Location = new System.Drawing.Point(10, 364);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(135, 16);
            this.lblConnected.TabIndex = 2;
            this.lblConnected.Text = "Disconnected";
            // 
            // frm_dl111k_setting
            // 
            this.AcceptButton = this.btnSetup;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(600, 408);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.gbAlarmSettings);
            this.Controls.Add(this.gbBasicSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_dl111k_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.frm_dl120_setting_Load);
            this.gbBasicSettings.ResumeLayout(false);
            this.gbBasicSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSampleRate)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panLEDFlash.ResumeLayout(false);
            this.panLEDFlash.PerformLayout();
            this.gbAlarmSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numTempHighAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempLowAlarm)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbBasicSettings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rboManualSetting;
        private System.Windows.Forms.RadioButton rboInstantSetting;
        private System.Windows.Forms.Panel panLEDFlash;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle10;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle30;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle20;
        private System.Windows.Forms.ComboBox cboSampleRate;
        private System.Windows.Forms.Label lblSampleRate;
        private System.Windows.Forms.TextBox txtLoggerName;
        private System.Windows.Forms.Label lblLEDFlashCycle;
        private System.Windows.Forms.Label lblLoggerName;
        private System.Windows.Forms.GroupBox gbAlarmSettings;
        private System.Windows.Forms.Label lblTempHighAlarm;
        private System.Windows.Forms.Label lblTempLowAlarm;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnCancel;
        private log4net.ILog _logger = DeviceClient.Util.LoggerManager.Instance().GetLogger(typeof(frm_dl111k_setting));
        private System.Windows.Forms.Timer timCurrentTimer;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.Label lblLoggerMode;
        private System.Windows.Forms.Label lb_wait;
        private System.Windows.Forms.NumericUpDown numTempLowAlarm;
        private System.Windows.Forms.NumericUpDown numTempHighAlarm;
        private System.Windows.Forms.ComboBox combDelay;
        private System.Windows.Forms.Label lblDelayTime;
        private System.Windows.Forms.ComboBox combUnit;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.NumericUpDown numSampleRate;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle0;
        private System.Windows.Forms.DateTimePicker dtpCurrentTime;
        private System.Windows.Forms.CheckBox chkUseSystemTime;
        private System.Windows.Forms.Label lblCurrentTime;
    }
}

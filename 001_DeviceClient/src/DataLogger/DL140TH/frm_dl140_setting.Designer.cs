namespace DeviceClient.DataLogger.DL140TH
{
    partial class frm_dl140_setting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dl140_setting));
            this.gbBasicSettings = new System.Windows.Forms.GroupBox();
            this.numSampleRate = new System.Windows.Forms.NumericUpDown();
            this.txtRecordingTime = new System.Windows.Forms.TextBox();
            this.lblRecordingTime = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rboCirclatingRecord = new System.Windows.Forms.RadioButton();
            this.rboNoCirclating = new System.Windows.Forms.RadioButton();
            this.lblLoggerMode = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rboManualSetting = new System.Windows.Forms.RadioButton();
            this.rboInstantSetting = new System.Windows.Forms.RadioButton();
            this.panLEDFlash = new System.Windows.Forms.Panel();
            this.rdoNoLight = new System.Windows.Forms.RadioButton();
            this.rdoLEDFlashCycle10 = new System.Windows.Forms.RadioButton();
            this.rdoLEDFlashCycle30 = new System.Windows.Forms.RadioButton();
            this.rdoLEDFlashCycle20 = new System.Windows.Forms.RadioButton();
            this.txtLoggerName = new System.Windows.Forms.TextBox();
            this.lblLoggerName = new System.Windows.Forms.Label();
            this.ddlSmapleRateUnit = new System.Windows.Forms.ComboBox();
            this.lblRecord = new System.Windows.Forms.Label();
            this.lblLEDFlashCycle = new System.Windows.Forms.Label();
            this.lblSamplingRate = new System.Windows.Forms.Label();
            this.gbAlarmSettings = new System.Windows.Forms.GroupBox();
            this.lblHumidityUnitValue2 = new System.Windows.Forms.Label();
            this.numHumidityHighAlarm = new System.Windows.Forms.NumericUpDown();
            this.numTempHighAlarm = new System.Windows.Forms.NumericUpDown();
            this.numHumidityLowAlarm = new System.Windows.Forms.NumericUpDown();
            this.numTempLowAlarm = new System.Windows.Forms.NumericUpDown();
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
            this.gbDeviceTime = new System.Windows.Forms.GroupBox();
            this.chkUseSystemTime = new System.Windows.Forms.CheckBox();
            this.btnSetTime = new System.Windows.Forms.Button();
            this.dtpCorrectDate = new System.Windows.Forms.DateTimePicker();
            this.lb_wait = new System.Windows.Forms.Label();
            this.lblTempUnitValue2 = new System.Windows.Forms.Label();
            this.gbBasicSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSampleRate)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panLEDFlash.SuspendLayout();
            this.gbAlarmSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidityHighAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempHighAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidityLowAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempLowAlarm)).BeginInit();
            this.gbDeviceTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbBasicSettings
            // 
            this.gbBasicSettings.Controls.Add(this.numSampleRate);
            this.gbBasicSettings.Controls.Add(this.txtRecordingTime);
            this.gbBasicSettings.Controls.Add(this.lb_wait);
            this.gbBasicSettings.Controls.Add(this.lblRecordingTime);
            this.gbBasicSettings.Controls.Add(this.panel2);
            this.gbBasicSettings.Controls.Add(this.lblLoggerMode);
            this.gbBasicSettings.Controls.Add(this.panel1);
            this.gbBasicSettings.Controls.Add(this.panLEDFlash);
            this.gbBasicSettings.Controls.Add(this.txtLoggerName);
            this.gbBasicSettings.Controls.Add(this.lblLoggerName);
            this.gbBasicSettings.Controls.Add(this.ddlSmapleRateUnit);
            this.gbBasicSettings.Controls.Add(this.lblRecord);
            this.gbBasicSettings.Controls.Add(this.lblLEDFlashCycle);
            this.gbBasicSettings.Controls.Add(this.lblSamplingRate);
            this.gbBasicSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbBasicSettings.Location = new System.Drawing.Point(15, 77);
            this.gbBasicSettings.Name = "gbBasicSettings";
            this.gbBasicSettings.Size = new System.Drawing.Size(559, 235);
            this.gbBasicSettings.TabIndex = 1;
            this.gbBasicSettings.TabStop = false;
            this.gbBasicSettings.Text = "Basic Settings";
            // 
            // numSampleRate
            // 
            this.numSampleRate.Location = new System.Drawing.Point(224, 98);
            this.numSampleRate.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numSampleRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSampleRate.Name = "numSampleRate";
            this.numSampleRate.Size = new System.Drawing.Size(47, 22);
            this.numSampleRate.TabIndex = 5;
            this.numSampleRate.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSampleRate.ValueChanged += new System.EventHandler(this.numSampleRate_ValueChanged);
            // 
            // txtRecordingTime
            // 
            this.txtRecordingTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRecordingTime.Location = new System.Drawing.Point(224, 133);
            this.txtRecordingTime.MaxLength = 100;
            this.txtRecordingTime.Name = "txtRecordingTime";
            this.txtRecordingTime.ReadOnly = true;
            this.txtRecordingTime.Size = new System.Drawing.Size(290, 22);
            this.txtRecordingTime.TabIndex = 8;
            // 
            // lblRecordingTime
            // 
            this.lblRecordingTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecordingTime.Location = new System.Drawing.Point(9, 133);
            this.lblRecordingTime.Name = "lblRecordingTime";
            this.lblRecordingTime.Size = new System.Drawing.Size(203, 16);
            this.lblRecordingTime.TabIndex = 7;
            this.lblRecordingTime.Text = "Recording Time";
            this.lblRecordingTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rboCirclatingRecord);
            this.panel2.Controls.Add(this.rboNoCirclating);
            this.panel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel2.Location = new System.Drawing.Point(218, 202);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(296, 24);
            this.panel2.TabIndex = 12;
            // 
            // rboCirclatingRecord
            // 
            this.rboCirclatingRecord.AutoSize = true;
            this.rboCirclatingRecord.Location = new System.Drawing.Point(8, 3);
            this.rboCirclatingRecord.Name = "rboCirclatingRecord";
            this.rboCirclatingRecord.Size = new System.Drawing.Size(132, 20);
            this.rboCirclatingRecord.TabIndex = 0;
            this.rboCirclatingRecord.Text = "Circulating Record";
            this.rboCirclatingRecord.UseVisualStyleBackColor = true;
            // 
            // rboNoCirclating
            // 
            this.rboNoCirclating.AutoSize = true;
            this.rboNoCirclating.Location = new System.Drawing.Point(168, 3);
            this.rboNoCirclating.Name = "rboNoCirclating";
            this.rboNoCirclating.Size = new System.Drawing.Size(107, 20);
            this.rboNoCirclating.TabIndex = 1;
            this.rboNoCirclating.Text = "No Circulating";
            this.rboNoCirclating.UseVisualStyleBackColor = true;
            // 
            // lblLoggerMode
            // 
            this.lblLoggerMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggerMode.Location = new System.Drawing.Point(9, 63);
            this.lblLoggerMode.Name = "lblLoggerMode";
            this.lblLoggerMode.Size = new System.Drawing.Size(203, 16);
            this.lblLoggerMode.TabIndex = 2;
            this.lblLoggerMode.Text = "Record Start Condition";
            this.lblLoggerMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rboManualSetting);
            this.panel1.Controls.Add(this.rboInstantSetting);
            this.panel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(218, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(326, 27);
            this.panel1.TabIndex = 3;
            // 
            // rboManualSetting
            // 
            this.rboManualSetting.Location = new System.Drawing.Point(8, 3);
            this.rboManualSetting.Name = "rboManualSetting";
            this.rboManualSetting.Size = new System.Drawing.Size(154, 20);
            this.rboManualSetting.TabIndex = 0;
            this.rboManualSetting.Text = "Manual";
            this.rboManualSetting.UseVisualStyleBackColor = true;
            // 
            // rboInstantSetting
            // 
            this.rboInstantSetting.Location = new System.Drawing.Point(168, 5);
            this.rboInstantSetting.Name = "rboInstantSetting";
            this.rboInstantSetting.Size = new System.Drawing.Size(144, 20);
            this.rboInstantSetting.TabIndex = 1;
            this.rboInstantSetting.Text = "Auto";
            this.rboInstantSetting.UseVisualStyleBackColor = true;
            // 
            // panLEDFlash
            // 
            this.panLEDFlash.Controls.Add(this.rdoNoLight);
            this.panLEDFlash.Controls.Add(this.rdoLEDFlashCycle10);
            this.panLEDFlash.Controls.Add(this.rdoLEDFlashCycle30);
            this.panLEDFlash.Controls.Add(this.rdoLEDFlashCycle20);
            this.panLEDFlash.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panLEDFlash.Location = new System.Drawing.Point(218, 167);
            this.panLEDFlash.Name = "panLEDFlash";
            this.panLEDFlash.Size = new System.Drawing.Size(326, 24);
            this.panLEDFlash.TabIndex = 10;
            // 
            // rdoNoLight
            // 
            this.rdoNoLight.AutoSize = true;
            this.rdoNoLight.Location = new System.Drawing.Point(243, 2);
            this.rdoNoLight.Name = "rdoNoLight";
            this.rdoNoLight.Size = new System.Drawing.Size(69, 20);
            this.rdoNoLight.TabIndex = 3;
            this.rdoNoLight.Text = "Disable";
            this.rdoNoLight.UseVisualStyleBackColor = true;
            // 
            // rdoLEDFlashCycle10
            // 
            this.rdoLEDFlashCycle10.AutoSize = true;
            this.rdoLEDFlashCycle10.Location = new System.Drawing.Point(8, 2);
            this.rdoLEDFlashCycle10.Name = "rdoLEDFlashCycle10";
            this.rdoLEDFlashCycle10.Size = new System.Drawing.Size(47, 20);
            this.rdoLEDFlashCycle10.TabIndex = 0;
            this.rdoLEDFlashCycle10.Text = "10s";
            this.rdoLEDFlashCycle10.UseVisualStyleBackColor = true;
            // 
            // rdoLEDFlashCycle30
            // 
            this.rdoLEDFlashCycle30.AutoSize = true;
            this.rdoLEDFlashCycle30.Location = new System.Drawing.Point(168, 2);
            this.rdoLEDFlashCycle30.Name = "rdoLEDFlashCycle30";
            this.rdoLEDFlashCycle30.Size = new System.Drawing.Size(47, 20);
            this.rdoLEDFlashCycle30.TabIndex = 2;
            this.rdoLEDFlashCycle30.Text = "30s";
            this.rdoLEDFlashCycle30.UseVisualStyleBackColor = true;
            // 
            // rdoLEDFlashCycle20
            // 
            this.rdoLEDFlashCycle20.AutoSize = true;
            this.rdoLEDFlashCycle20.Location = new System.Drawing.Point(93, 2);
            this.rdoLEDFlashCycle20.Name = "rdoLEDFlashCycle20";
            this.rdoLEDFlashCycle20.Size = new System.Drawing.Size(47, 20);
            this.rdoLEDFlashCycle20.TabIndex = 1;
            this.rdoLEDFlashCycle20.Text = "20s";
            this.rdoLEDFlashCycle20.UseVisualStyleBackColor = true;
            // 
            // txtLoggerName
            // 
            this.txtLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoggerName.Location = new System.Drawing.Point(224, 28);
            this.txtLoggerName.MaxLength = 15;
            this.txtLoggerName.Name = "txtLoggerName";
            this.txtLoggerName.Size = new System.Drawing.Size(200, 22);
            this.txtLoggerName.TabIndex = 1;
            // 
            // lblLoggerName
            // 
            this.lblLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggerName.Location = new System.Drawing.Point(9, 28);
            this.lblLoggerName.Name = "lblLoggerName";
            this.lblLoggerName.Size = new System.Drawing.Size(203, 16);
            this.lblLoggerName.TabIndex = 0;
            this.lblLoggerName.Text = "Logger Name";
            this.lblLoggerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ddlSmapleRateUnit
            // 
            this.ddlSmapleRateUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlSmapleRateUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlSmapleRateUnit.FormattingEnabled = true;
            this.ddlSmapleRateUnit.Location = new System.Drawing.Point(277, 97);
            this.ddlSmapleRateUnit.Name = "ddlSmapleRateUnit";
            this.ddlSmapleRateUnit.Size = new System.Drawing.Size(57, 24);
            this.ddlSmapleRateUnit.TabIndex = 6;
            this.ddlSmapleRateUnit.SelectedIndexChanged += new System.EventHandler(this.ddlSmapleRateUnit_SelectedIndexChanged);
            // 
            // lblRecord
            // 
            this.lblRecord.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecord.Location = new System.Drawing.Point(9, 203);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new System.Drawing.Size(203, 16);
            this.lblRecord.TabIndex = 11;
            this.lblRecord.Text = "Recording";
            this.lblRecord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLEDFlashCycle
            // 
            this.lblLEDFlashCycle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLEDFlashCycle.Location = new System.Drawing.Point(9, 168);
            this.lblLEDFlashCycle.Name = "lblLEDFlashCycle";
            this.lblLEDFlashCycle.Size = new System.Drawing.Size(203, 16);
            this.lblLEDFlashCycle.TabIndex = 9;
            this.lblLEDFlashCycle.Text = "LED Flash Cycle";
            this.lblLEDFlashCycle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSamplingRate
            // 
            this.lblSamplingRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSamplingRate.Location = new System.Drawing.Point(9, 98);
            this.lblSamplingRate.Name = "lblSamplingRate";
            this.lblSamplingRate.Size = new System.Drawing.Size(203, 16);
            this.lblSamplingRate.TabIndex = 4;
            this.lblSamplingRate.Text = "Sampling rate";
            this.lblSamplingRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbAlarmSettings
            // 
            this.gbAlarmSettings.Controls.Add(this.lblHumidityUnitValue2);
            this.gbAlarmSettings.Controls.Add(this.numHumidityHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.numTempHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.numHumidityLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.numTempLowAlarm);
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
            this.gbAlarmSettings.Location = new System.Drawing.Point(15, 318);
            this.gbAlarmSettings.Name = "gbAlarmSettings";
            this.gbAlarmSettings.Size = new System.Drawing.Size(559, 113);
            this.gbAlarmSettings.TabIndex = 2;
            this.gbAlarmSettings.TabStop = false;
            this.gbAlarmSettings.Text = "Alarm Settings";
            // 
            // lblHumidityUnitValue2
            // 
            this.lblHumidityUnitValue2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidityUnitValue2.Location = new System.Drawing.Point(522, 78);
            this.lblHumidityUnitValue2.Name = "lblHumidityUnitValue2";
            this.lblHumidityUnitValue2.Size = new System.Drawing.Size(21, 22);
            this.lblHumidityUnitValue2.TabIndex = 15;
            this.lblHumidityUnitValue2.Text = "%";
            this.lblHumidityUnitValue2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numHumidityHighAlarm
            // 
            this.numHumidityHighAlarm.DecimalPlaces = 1;
            this.numHumidityHighAlarm.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numHumidityHighAlarm.Location = new System.Drawing.Point(462, 78);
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
            this.numTempHighAlarm.Location = new System.Drawing.Point(462, 47);
            this.numTempHighAlarm.Name = "numTempHighAlarm";
            this.numTempHighAlarm.Size = new System.Drawing.Size(53, 22);
            this.numTempHighAlarm.TabIndex = 6;
            this.numTempHighAlarm.ValueChanged += new System.EventHandler(this.numTempHighAlarm_ValueChanged);
            // 
            // numHumidityLowAlarm
            // 
            this.numHumidityLowAlarm.DecimalPlaces = 1;
            this.numHumidityLowAlarm.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numHumidityLowAlarm.Location = new System.Drawing.Point(264, 78);
            this.numHumidityLowAlarm.Name = "numHumidityLowAlarm";
            this.numHumidityLowAlarm.Size = new System.Drawing.Size(53, 22);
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
            this.numTempLowAlarm.Location = new System.Drawing.Point(264, 47);
            this.numTempLowAlarm.Name = "numTempLowAlarm";
            this.numTempLowAlarm.Size = new System.Drawing.Size(53, 22);
            this.numTempLowAlarm.TabIndex = 3;
            // 
            // lblHumidityUnitValue
            // 
            this.lblHumidityUnitValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidityUnitValue.Location = new System.Drawing.Point(318, 78);
            this.lblHumidityUnitValue.Name = "lblHumidityUnitValue";
            this.lblHumidityUnitValue.Size = new System.Drawing.Size(34, 22);
            this.lblHumidityUnitValue.TabIndex = 11;
            this.lblHumidityUnitValue.Text = "%";
            this.lblHumidityUnitValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTempUnitValue
            // 
            this.lblTempUnitValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempUnitValue.Location = new System.Drawing.Point(318, 47);
            this.lblTempUnitValue.Name = "lblTempUnitValue";
            this.lblTempUnitValue.Size = new System.Drawing.Size(34, 22);
            this.lblTempUnitValue.TabIndex = 4;
            this.lblTempUnitValue.Text = "ºC";
            this.lblTempUnitValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHumidityHighAlarm
            // 
            this.lblHumidityHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidityHighAlarm.Location = new System.Drawing.Point(358, 78);
            this.lblHumidityHighAlarm.Name = "lblHumidityHighAlarm";
            this.lblHumidityHighAlarm.Size = new System.Drawing.Size(99, 22);
            this.lblHumidityHighAlarm.TabIndex = 12;
            this.lblHumidityHighAlarm.Text = "High Level";
            this.lblHumidityHighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTempHighAlarm
            // 
            this.lblTempHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempHighAlarm.Location = new System.Drawing.Point(355, 47);
            this.lblTempHighAlarm.Name = "lblTempHighAlarm";
            this.lblTempHighAlarm.Size = new System.Drawing.Size(102, 22);
            this.lblTempHighAlarm.TabIndex = 5;
            this.lblTempHighAlarm.Text = "High Level";
            this.lblTempHighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHumidityLowAlarm
            // 
            this.lblHumidityLowAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidityLowAlarm.Location = new System.Drawing.Point(172, 78);
            this.lblHumidityLowAlarm.Name = "lblHumidityLowAlarm";
            this.lblHumidityLowAlarm.Size = new System.Drawing.Size(86, 22);
            this.lblHumidityLowAlarm.TabIndex = 9;
            this.lblHumidityLowAlarm.Text = "Low Level";
            this.lblHumidityLowAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTempLowAlarm
            // 
            this.lblTempLowAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempLowAlarm.Location = new System.Drawing.Point(172, 47);
            this.lblTempLowAlarm.Name = "lblTempLowAlarm";
            this.lblTempLowAlarm.Size = new System.Drawing.Size(86, 22);
            this.lblTempLowAlarm.TabIndex = 2;
            this.lblTempLowAlarm.Text = "Low Level";
            this.lblTempLowAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHumidity
            // 
            this.lblHumidity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidity.Location = new System.Drawing.Point(13, 78);
            this.lblHumidity.Name = "lblHumidity";
            this.lblHumidity.Size = new System.Drawing.Size(168, 22);
            this.lblHumidity.TabIndex = 8;
            this.lblHumidity.Text = "Relative Humidity";
            this.lblHumidity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTemperature
            // 
            this.lblTemperature.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemperature.Location = new System.Drawing.Point(13, 47);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(168, 22);
            this.lblTemperature.TabIndex = 1;
            this.lblTemperature.Text = "Temperature";
            this.lblTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkLEDFlash
            // 
            this.chkLEDFlash.AutoSize = true;
            this.chkLEDFlash.Location = new System.Drawing.Point(16, 21);
            this.chkLEDFlash.Name = "chkLEDFlash";
            this.chkLEDFlash.Size = new System.Drawing.Size(134, 20);
            this.chkLEDFlash.TabIndex = 0;
            this.chkLEDFlash.Text = "Enable LEDs Alert";
            this.chkLEDFlash.UseVisualStyleBackColor = true;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(336, 447);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 4;
            this.btnDefault.Text = "Defualt";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(418, 447);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(75, 23);
            this.btnSetup.TabIndex = 5;
            this.btnSetup.Text = "Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(499, 447);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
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
            this.lblConnected.Location = new System.Drawing.Point(12, 447);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(143, 16);
            this.lblConnected.TabIndex = 3;
            this.lblConnected.Text = "Disconnected";
            // 
            // gbDeviceTime
            // 
            this.gbDeviceTime.Controls.Add(this.chkUseSystemTime);
            this.gbDeviceTime.Controls.Add(this.btnSetTime);
            this.gbDeviceTime.Controls.Add(this.dtpCorrectDate);
            this.gbDeviceTime.Font = new System.Drawing.Font("Arial", 9.75F);
            this.gbDeviceTime.Location = new System.Drawing.Point(15, 11);
            this.gbDeviceTime.Name = "gbDeviceTime";
            this.gbDeviceTime.Size = new System.Drawing.Size(559, 60);
            this.gbDeviceTime.TabIndex = 0;
            this.gbDeviceTime.TabStop = false;
            this.gbDeviceTime.Text = "Device Time";
            // 
            // chkUseSystemTime
            // 
            this.chkUseSystemTime.AutoSize = true;
            this.chkUseSystemTime.Checked = true;
            this.chkUseSystemTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseSystemTime.Location = new System.Drawing.Point(201, 26);
            this.chkUseSystemTime.Name = "chkUseSystemTime";
            this.chkUseSystemTime.Size = new System.Drawing.Size(131, 20);
            this.chkUseSystemTime.TabIndex = 1;
            this.chkUseSystemTime.Text = "Use System Time";
            this.chkUseSystemTime.UseVisualStyleBackColor = true;
            this.chkUseSystemTime.CheckedChanged += new System.EventHandler(this.chkUseSystemTime_CheckedChanged);
            // 
            // btnSetTime
            // 
            this.btnSetTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSetTime.Location = new System.Drawing.Point(478, 23);
            this.btnSetTime.Name = "btnSetTime";
            this.btnSetTime.Size = new System.Drawing.Size(75, 23);
            this.btnSetTime.TabIndex = 2;
            this.btnSetTime.Text = "Set Time";
            this.btnSetTime.UseVisualStyleBackColor = true;
            this.btnSetTime.Click += new System.EventHandler(this.btnSetTime_Click);
            // 
            // dtpCorrectDate
            // 
            this.dtpCorrectDate.CustomFormat = "dd-MM-yyyy HH:mm:ss ";
            this.dtpCorrectDate.Enabled = false;
            this.dtpCorrectDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCorrectDate.Location = new System.Drawing.Point(16, 24);
            this.dtpCorrectDate.Name = "dtpCorrectDate";
            this.dtpCorrectDate.Size = new System.Drawing.Size(165, 22);
            this.dtpCorrectDate.TabIndex = 0;
            this.dtpCorrectDate.Value = new System.DateTime(2010, 7, 5, 0, 0, 0, 0);
            // 
            // lb_wait
            // 
            this.lb_wait.BackColor = System.Drawing.Color.LightGray;
            this.lb_wait.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_wait.ForeColor = System.Drawing.Color.Red;
            this.lb_wait.Location = new System.Drawing.Point(477, 15);
            this.lb_wait.Name = "lb_wait";
            this.lb_wait.Size = new System.Drawing.Size(296, 64);
            this.lb_wait.TabIndex = 7;
            this.lb_wait.Text = "Please Wait...";
            this.lb_wait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_wait.Visible = false;
            // 
            // lblTempUnitValue2
            // 
            this.lblTempUnitValue2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempUnitValue2.Location = new System.Drawing.Point(537, 367);
            this.lblTempUnitValue2.Name = "lblTempUnitValue2";
            this.lblTempUnitValue2.Size = new System.Drawing.Size(23, 23);
            this.lblTempUnitValue2.TabIndex = 15;
            this.lblTempUnitValue2.Text = "ºC";
            this.lblTempUnitValue2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frm_dl140_setting
            // 
            this.AcceptButton = this.btnSetup;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(591, 482);
            this.Controls.Add(this.lblTempUnitValue2);
            this.Controls.Add(this.gbAlarmSettings);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.gbBasicSettings);
            this.Controls.Add(this.gbDeviceTime);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_dl140_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            this.gbBasicSettings.ResumeLayout(false);
            this.gbBasicSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSampleRate)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panLEDFlash.ResumeLayout(false);
            this.panLEDFlash.PerformLayout();
            this.gbAlarmSettings.ResumeLayout(false);
            this.gbAlarmSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidityHighAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempHighAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidityLowAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempLowAlarm)).EndInit();
            this.gbDeviceTime.ResumeLayout(false);
            this.gbDeviceTime.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbBasicSettings;
        private System.Windows.Forms.Label lblSamplingRate;
        private System.Windows.Forms.GroupBox gbAlarmSettings;
        private System.Windows.Forms.CheckBox chkLEDFlash;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer timCurrentTimer;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.ComboBox ddlSmapleRateUnit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbDeviceTime;
        private System.Windows.Forms.DateTimePicker dtpCorrectDate;
        private System.Windows.Forms.Button btnSetTime;
        private System.Windows.Forms.CheckBox chkUseSystemTime;
        private System.Windows.Forms.Panel panLEDFlash;
        private System.Windows.Forms.RadioButton rdoNoLight;
        private System.Windows.Forms.RadioButton rdoLEDFlashCycle10;
        private System.Windows.Forms.RadioButton rdoLEDFlashCycle30;
        private System.Windows.Forms.RadioButton rdoLEDFlashCycle20;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rboManualSetting;
        private System.Windows.Forms.RadioButton rboInstantSetting;
        private System.Windows.Forms.RadioButton rboCirclatingRecord;
        private System.Windows.Forms.RadioButton rboNoCirclating;
        private System.Windows.Forms.TextBox txtLoggerName;
        private System.Windows.Forms.Label lblLoggerName;
        private System.Windows.Forms.Label lblLEDFlashCycle;
        private System.Windows.Forms.Label lblLoggerMode;
        private System.Windows.Forms.Label lblRecord;
        private System.Windows.Forms.Label lblHumidityHighAlarm;
        private System.Windows.Forms.Label lblTempHighAlarm;
        private System.Windows.Forms.Label lblHumidityLowAlarm;
        private System.Windows.Forms.Label lblTempLowAlarm;
        private System.Windows.Forms.Label lblHumidity;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.Label lblTempUnitValue;
        private System.Windows.Forms.Label lblHumidityUnitValue;
        private System.Windows.Forms.Label lb_wait;
        private System.Windows.Forms.TextBox txtRecordingTime;
        private System.Windows.Forms.Label lblRecordingTime;
        private System.Windows.Forms.NumericUpDown numSampleRate;
        private System.Windows.Forms.NumericUpDown numHumidityHighAlarm;
        private System.Windows.Forms.NumericUpDown numTempHighAlarm;
        private System.Windows.Forms.NumericUpDown numHumidityLowAlarm;
        private System.Windows.Forms.NumericUpDown numTempLowAlarm;
        private System.Windows.Forms.Label lblHumidityUnitValue2;
        private System.Windows.Forms.Label lblTempUnitValue2;
    }
}

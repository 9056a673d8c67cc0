namespace DeviceClient.DataLogger.DL180THP
{
    partial class frm_dl180_setting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dl180_setting));
            this.gbBasicSettings = new System.Windows.Forms.GroupBox();
            this.numSmapleRateMin = new System.Windows.Forms.NumericUpDown();
            this.numSmaplePoints = new System.Windows.Forms.NumericUpDown();
            this.numAltitude = new System.Windows.Forms.NumericUpDown();
            this.numRecordLEDSec = new System.Windows.Forms.NumericUpDown();
            this.numSmapleRateHour = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAltitude = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rboManualSetting = new System.Windows.Forms.RadioButton();
            this.rboInstantSetting = new System.Windows.Forms.RadioButton();
            this.lblSec = new System.Windows.Forms.Label();
            this.lblLoggerMode = new System.Windows.Forms.Label();
            this.chkRecordLEDFlash = new System.Windows.Forms.CheckBox();
            this.txtLoggerName = new System.Windows.Forms.TextBox();
            this.lblLoggerName = new System.Windows.Forms.Label();
            this.dtpCurrentTime = new System.Windows.Forms.DateTimePicker();
            this.chkUseSystemTime = new System.Windows.Forms.CheckBox();
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.lblMinute = new System.Windows.Forms.Label();
            this.lblHour = new System.Windows.Forms.Label();
            this.txtRecordingTime = new System.Windows.Forms.TextBox();
            this.lblRecordingTime = new System.Windows.Forms.Label();
            this.lblSamplePoints = new System.Windows.Forms.Label();
            this.lblSampleRate = new System.Windows.Forms.Label();
            this.lb_wait = new System.Windows.Forms.Label();
            this.gbAlarmSettings = new System.Windows.Forms.GroupBox();
            this.lblAirPresUnitValue2 = new System.Windows.Forms.Label();
            this.lblHumidityUnitValue2 = new System.Windows.Forms.Label();
            this.lblTempUnitValue2 = new System.Windows.Forms.Label();
            this.numAlamLEDSec = new System.Windows.Forms.NumericUpDown();
            this.numAirPresHighAlarm = new System.Windows.Forms.NumericUpDown();
            this.numAirPresLowAlarm = new System.Windows.Forms.NumericUpDown();
            this.numHumidityHighAlarm = new System.Windows.Forms.NumericUpDown();
            this.numTempHighAlarm = new System.Windows.Forms.NumericUpDown();
            this.numHumidityLowAlarm = new System.Windows.Forms.NumericUpDown();
            this.numTempLowAlarm = new System.Windows.Forms.NumericUpDown();
            this.lblAirPresUnitValue = new System.Windows.Forms.Label();
            this.lblSec2 = new System.Windows.Forms.Label();
            this.chkAlamLEDFlash = new System.Windows.Forms.CheckBox();
            this.lblAirPressureHighAlarm = new System.Windows.Forms.Label();
            this.lblAirPressureLowhAlarm = new System.Windows.Forms.Label();
            this.lblAirPressure = new System.Windows.Forms.Label();
            this.lblHumidityUnitValue = new System.Windows.Forms.Label();
            this.lblTempUnitValue = new System.Windows.Forms.Label();
            this.lblHumidityHighAlarm = new System.Windows.Forms.Label();
            this.lblTempHighAlarm = new System.Windows.Forms.Label();
            this.lblHumidityLowAlarm = new System.Windows.Forms.Label();
            this.lblTempLowAlarm = new System.Windows.Forms.Label();
            this.lblHumidity = new System.Windows.Forms.Label();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblConnected = new System.Windows.Forms.Label();
            this.timCurrentTimer = new System.Windows.Forms.Timer(this.components);
            this.gbBasicSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSmapleRateMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSmaplePoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAltitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRecordLEDSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSmapleRateHour)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbAlarmSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAlamLEDSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAirPresHighAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAirPresLowAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidityHighAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempHighAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidityLowAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempLowAlarm)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBasicSettings
            // 
            this.gbBasicSettings.Controls.Add(this.lb_wait);
            this.gbBasicSettings.Controls.Add(this.numSmapleRateMin);
            this.gbBasicSettings.Controls.Add(this.numSmaplePoints);
            this.gbBasicSettings.Controls.Add(this.numAltitude);
            this.gbBasicSettings.Controls.Add(this.numRecordLEDSec);
            this.gbBasicSettings.Controls.Add(this.numSmapleRateHour);
            this.gbBasicSettings.Controls.Add(this.label1);
            this.gbBasicSettings.Controls.Add(this.lblAltitude);
            this.gbBasicSettings.Controls.Add(this.panel1);
            this.gbBasicSettings.Controls.Add(this.lblSec);
            this.gbBasicSettings.Controls.Add(this.lblLoggerMode);
            this.gbBasicSettings.Controls.Add(this.chkRecordLEDFlash);
            this.gbBasicSettings.Controls.Add(this.txtLoggerName);
            this.gbBasicSettings.Controls.Add(this.lblLoggerName);
            this.gbBasicSettings.Controls.Add(this.dtpCurrentTime);
            this.gbBasicSettings.Controls.Add(this.chkUseSystemTime);
            this.gbBasicSettings.Controls.Add(this.lblCurrentTime);
            this.gbBasicSettings.Controls.Add(this.lblMinute);
            this.gbBasicSettings.Controls.Add(this.lblHour);
            this.gbBasicSettings.Controls.Add(this.txtRecordingTime);
            this.gbBasicSettings.Controls.Add(this.lblRecordingTime);
            this.gbBasicSettings.Controls.Add(this.lblSamplePoints);
            this.gbBasicSettings.Controls.Add(this.lblSampleRate);
            this.gbBasicSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbBasicSettings.Location = new System.Drawing.Point(8, 8);
            this.gbBasicSettings.Name = "gbBasicSettings";
            this.gbBasicSettings.Size = new System.Drawing.Size(554, 243);
            this.gbBasicSettings.TabIndex = 0;
            this.gbBasicSettings.TabStop = false;
            this.gbBasicSettings.Text = "Basic Settings";
            // 
            // numSmapleRateMin
            // 
            this.numSmapleRateMin.Location = new System.Drawing.Point(327, 118);
            this.numSmapleRateMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numSmapleRateMin.Name = "numSmapleRateMin";
            this.numSmapleRateMin.Size = new System.Drawing.Size(43, 22);
            this.numSmapleRateMin.TabIndex = 21;
            this.numSmapleRateMin.ValueChanged += new System.EventHandler(this.numSmapleRateMin_ValueChanged);
            // 
            // numSmaplePoints
            // 
            this.numSmaplePoints.Location = new System.Drawing.Point(201, 150);
            this.numSmaplePoints.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numSmaplePoints.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSmaplePoints.Name = "numSmaplePoints";
            this.numSmaplePoints.Size = new System.Drawing.Size(78, 22);
            this.numSmaplePoints.TabIndex = 21;
            this.numSmaplePoints.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSmaplePoints.ValueChanged += new System.EventHandler(this.numSmaplePoints_ValueChanged);
            // 
            // numAltitude
            // 
            this.numAltitude.Location = new System.Drawing.Point(436, 150);
            this.numAltitude.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numAltitude.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.numAltitude.Name = "numAltitude";
            this.numAltitude.Size = new System.Drawing.Size(78, 22);
            this.numAltitude.TabIndex = 21;
            this.numAltitude.Visible = false;
            // 
            // numRecordLEDSec
            // 
            this.numRecordLEDSec.Location = new System.Drawing.Point(412, 210);
            this.numRecordLEDSec.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numRecordLEDSec.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRecordLEDSec.Name = "numRecordLEDSec";
            this.numRecordLEDSec.Size = new System.Drawing.Size(43, 22);
            this.numRecordLEDSec.TabIndex = 21;
            this.numRecordLEDSec.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numSmapleRateHour
            // 
            this.numSmapleRateHour.Location = new System.Drawing.Point(201, 118);
            this.numSmapleRateHour.Maximum = new decimal(new int[] {
            18,
            0,
            0,
            0});
            this.numSmapleRateHour.Name = "numSmapleRateHour";
            this.numSmapleRateHour.Size = new System.Drawing.Size(43, 22);
            this.numSmapleRateHour.TabIndex = 21;
            this.numSmapleRateHour.ValueChanged += new System.EventHandler(this.numSmapleRateHour_ValueChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(440, 155);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 17);
            this.label1.TabIndex = 16;
            this.label1.Text = "m";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // lblAltitude
            // 
            this.lblAltitude.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAltitude.Location = new System.Drawing.Point(371, 150);
            this.lblAltitude.Name = "lblAltitude";
            this.lblAltitude.Size = new System.Drawing.Size(111, 22);
            this.lblAltitude.TabIndex = 16;
            this.lblAltitude.Text = "Altitude";
            this.lblAltitude.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAltitude.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rboManualSetting);
            this.panel1.Controls.Add(this.rboInstantSetting);
            this.panel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(195, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(319, 29);
            this.panel1.TabIndex = 8;
            // 
            // rboManualSetting
            // 
            this.rboManualSetting.AutoSize = true;
            this.rboManualSetting.Location = new System.Drawing.Point(6, 5);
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
            this.rboInstantSetting.Location = new System.Drawing.Point(132, 4);
            this.rboInstantSetting.Name = "rboInstantSetting";
            this.rboInstantSetting.Size = new System.Drawing.Size(53, 20);
            this.rboInstantSetting.TabIndex = 1;
            this.rboInstantSetting.TabStop = true;
            this.rboInstantSetting.Text = "Auto";
            this.rboInstantSetting.UseVisualStyleBackColor = true;
            // 
            // lblSec
            // 
            this.lblSec.AutoSize = true;
            this.lblSec.Location = new System.Drawing.Point(461, 212);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(38, 16);
            this.lblSec.TabIndex = 20;
            this.lblSec.Text = "Secs";
            // 
            // lblLoggerMode
            // 
            this.lblLoggerMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggerMode.Location = new System.Drawing.Point(11, 87);
            this.lblLoggerMode.Name = "lblLoggerMode";
            this.lblLoggerMode.Size = new System.Drawing.Size(178, 22);
            this.lblLoggerMode.TabIndex = 6;
            this.lblLoggerMode.Text = "Record Start Condition";
            this.lblLoggerMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkRecordLEDFlash
            // 
            this.chkRecordLEDFlash.AutoSize = true;
            this.chkRecordLEDFlash.Location = new System.Drawing.Point(201, 214);
            this.chkRecordLEDFlash.Name = "chkRecordLEDFlash";
            this.chkRecordLEDFlash.Size = new System.Drawing.Size(152, 20);
            this.chkRecordLEDFlash.TabIndex = 18;
            this.chkRecordLEDFlash.Text = "Enable LEDs Record ";
            this.chkRecordLEDFlash.UseVisualStyleBackColor = true;
            this.chkRecordLEDFlash.CheckedChanged += new System.EventHandler(this.chkRecordLEDFlash_CheckedChanged);
            // 
            // txtLoggerName
            // 
            this.txtLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoggerName.Location = new System.Drawing.Point(201, 56);
            this.txtLoggerName.MaxLength = 15;
            this.txtLoggerName.Name = "txtLoggerName";
            this.txtLoggerName.Size = new System.Drawing.Size(200, 22);
            this.txtLoggerName.TabIndex = 1;
            // 
            // lblLoggerName
            // 
            this.lblLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggerName.Location = new System.Drawing.Point(11, 56);
            this.lblLoggerName.Name = "lblLoggerName";
            this.lblLoggerName.Size = new System.Drawing.Size(178, 22);
            this.lblLoggerName.TabIndex = 0;
            this.lblLoggerName.Text = "Logger Name";
            this.lblLoggerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpCurrentTime
            // 
            this.dtpCurrentTime.CustomFormat = "dd-MM-yyyy HH:mm:ss";
            this.dtpCurrentTime.Enabled = false;
            this.dtpCurrentTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCurrentTime.Location = new System.Drawing.Point(201, 25);
            this.dtpCurrentTime.Name = "dtpCurrentTime";
            this.dtpCurrentTime.Size = new System.Drawing.Size(166, 22);
            this.dtpCurrentTime.TabIndex = 4;
            // 
            // chkUseSystemTime
            // 
            this.chkUseSystemTime.AutoSize = true;
            this.chkUseSystemTime.Checked = true;
            this.chkUseSystemTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseSystemTime.Location = new System.Drawing.Point(408, 27);
            this.chkUseSystemTime.Name = "chkUseSystemTime";
            this.chkUseSystemTime.Size = new System.Drawing.Size(131, 20);
            this.chkUseSystemTime.TabIndex = 5;
            this.chkUseSystemTime.Text = "Use System Time";
            this.chkUseSystemTime.UseVisualStyleBackColor = true;
            this.chkUseSystemTime.CheckedChanged += new System.EventHandler(this.chkUseSystemTime_CheckedChanged);
            // 
            // lblCurrentTime
            // 
            this.lblCurrentTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentTime.Location = new System.Drawing.Point(11, 25);
            this.lblCurrentTime.Name = "lblCurrentTime";
            this.lblCurrentTime.Size = new System.Drawing.Size(178, 22);
            this.lblCurrentTime.TabIndex = 3;
            this.lblCurrentTime.Text = "Time";
            this.lblCurrentTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Location = new System.Drawing.Point(376, 121);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(47, 16);
            this.lblMinute.TabIndex = 13;
            this.lblMinute.Text = "Minute";
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Location = new System.Drawing.Point(249, 121);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(35, 16);
            this.lblHour.TabIndex = 11;
            this.lblHour.Text = "Hour";
            // 
            // txtRecordingTime
            // 
            this.txtRecordingTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRecordingTime.Location = new System.Drawing.Point(201, 177);
            this.txtRecordingTime.MaxLength = 15;
            this.txtRecordingTime.Name = "txtRecordingTime";
            this.txtRecordingTime.ReadOnly = true;
            this.txtRecordingTime.Size = new System.Drawing.Size(192, 22);
            this.txtRecordingTime.TabIndex = 13;
            // 
            // lblRecordingTime
            // 
            this.lblRecordingTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecordingTime.Location = new System.Drawing.Point(11, 180);
            this.lblRecordingTime.Name = "lblRecordingTime";
            this.lblRecordingTime.Size = new System.Drawing.Size(178, 16);
            this.lblRecordingTime.TabIndex = 4;
            this.lblRecordingTime.Text = "Recording Time";
            this.lblRecordingTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSamplePoints
            // 
            this.lblSamplePoints.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSamplePoints.Location = new System.Drawing.Point(11, 150);
            this.lblSamplePoints.Name = "lblSamplePoints";
            this.lblSamplePoints.Size = new System.Drawing.Size(178, 22);
            this.lblSamplePoints.TabIndex = 14;
            this.lblSamplePoints.Text = "Sample Points";
            this.lblSamplePoints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSampleRate
            // 
            this.lblSampleRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSampleRate.Location = new System.Drawing.Point(11, 118);
            this.lblSampleRate.Name = "lblSampleRate";
            this.lblSampleRate.Size = new System.Drawing.Size(178, 22);
            this.lblSampleRate.TabIndex = 9;
            this.lblSampleRate.Text = "Sample Rate";
            this.lblSampleRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_wait
            // 
            this.lb_wait.BackColor = System.Drawing.Color.LightGray;
            this.lb_wait.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_wait.ForeColor = System.Drawing.Color.Red;
            this.lb_wait.Location = new System.Drawing.Point(524, 46);
            this.lb_wait.Name = "lb_wait";
            this.lb_wait.Size = new System.Drawing.Size(296, 64);
            this.lb_wait.TabIndex = 11;
            this.lb_wait.Text = "Please Wait...";
            this.lb_wait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_wait.Visible = false;
            // 
            // gbAlarmSettings
            // 
            this.gbAlarmSettings.Controls.Add(this.lblAirPresUnitValue2);
            this.gbAlarmSettings.Controls.Add(this.lblHumidityUnitValue2);
            this.gbAlarmSettings.Controls.Add(this.lblTempUnitValue2);
            this.gbAlarmSettings.Controls.Add(this.numAlamLEDSec);
            this.gbAlarmSettings.Controls.Add(this.numAirPresHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.numAirPresLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.numHumidityHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.numTempHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.numHumidityLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.numTempLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblAirPresUnitValue);
            this.gbAlarmSettings.Controls.Add(this.lblSec2);
            this.gbAlarmSettings.Controls.Add(this.chkAlamLEDFlash);
            this.gbAlarmSettings.Controls.Add(this.lblAirPressureHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblAirPressureLowhAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblAirPressure);
            this.gbAlarmSettings.Controls.Add(this.lblHumidityUnitValue);
            this.gbAlarmSettings.Controls.Add(this.lblTempUnitValue);
            this.gbAlarmSettings.Controls.Add(this.lblHumidityHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblTempHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblHumidityLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblTempLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblHumidity);
            this.gbAlarmSettings.Controls.Add(this.lblTemperature);
            this.gbAlarmSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAlarmSettings.Location = new System.Drawing.Point(8, 260);
            this.gbAlarmSettings.Name = "gbAlarmSettings";
            this.gbAlarmSettings.Size = new System.Drawing.Size(554, 160);
            this.gbAlarmSettings.TabIndex = 2;
            this.gbAlarmSettings.TabStop = false;
            this.gbAlarmSettings.Text = "Alarm Settings";
            // 
            // lblAirPresUnitValue2
            // 
            this.lblAirPresUnitValue2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAirPresUnitValue2.Location = new System.Drawing.Point(502, 120);
            this.lblAirPresUnitValue2.Name = "lblAirPresUnitValue2";
            this.lblAirPresUnitValue2.Size = new System.Drawing.Size(42, 22);
            this.lblAirPresUnitValue2.TabIndex = 32;
            this.lblAirPresUnitValue2.Text = "PA";
            this.lblAirPresUnitValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHumidityUnitValue2
            // 
            this.lblHumidityUnitValue2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidityUnitValue2.Location = new System.Drawing.Point(502, 92);
            this.lblHumidityUnitValue2.Name = "lblHumidityUnitValue2";
            this.lblHumidityUnitValue2.Size = new System.Drawing.Size(38, 22);
            this.lblHumidityUnitValue2.TabIndex = 31;
            this.lblHumidityUnitValue2.Text = "%";
            this.lblHumidityUnitValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTempUnitValue2
            // 
            this.lblTempUnitValue2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempUnitValue2.Location = new System.Drawing.Point(502, 63);
            this.lblTempUnitValue2.Name = "lblTempUnitValue2";
            this.lblTempUnitValue2.Size = new System.Drawing.Size(36, 22);
            this.lblTempUnitValue2.TabIndex = 30;
            this.lblTempUnitValue2.Text = "Celcius";
            this.lblTempUnitValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numAlamLEDSec
            // 
            this.numAlamLEDSec.Location = new System.Drawing.Point(210, 25);
            this.numAlamLEDSec.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numAlamLEDSec.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAlamLEDSec.Name = "numAlamLEDSec";
            this.numAlamLEDSec.Size = new System.Drawing.Size(43, 22);
            this.numAlamLEDSec.TabIndex = 30;
            this.numAlamLEDSec.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numAirPresHighAlarm
            // 
            this.numAirPresHighAlarm.Location = new System.Drawing.Point(430, 120);
            this.numAirPresHighAlarm.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numAirPresHighAlarm.Name = "numAirPresHighAlarm";
            this.numAirPresHighAlarm.Size = new System.Drawing.Size(65, 22);
            this.numAirPresHighAlarm.TabIndex = 29;
            this.numAirPresHighAlarm.Value = new decimal(new int[] {
            101,
            0,
            0,
            65536});
            // 
            // numAirPresLowAlarm
            // 
            this.numAirPresLowAlarm.Location = new System.Drawing.Point(210, 120);
            this.numAirPresLowAlarm.Name = "numAirPresLowAlarm";
            this.numAirPresLowAlarm.Size = new System.Drawing.Size(65, 22);
            this.numAirPresLowAlarm.TabIndex = 28;
            // 
            // numHumidityHighAlarm
            // 
            this.numHumidityHighAlarm.DecimalPlaces = 1;
            this.numHumidityHighAlarm.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numHumidityHighAlarm.Location = new System.Drawing.Point(430, 92);
            this.numHumidityHighAlarm.Name = "numHumidityHighAlarm";
            this.numHumidityHighAlarm.Size = new System.Drawing.Size(65, 22);
            this.numHumidityHighAlarm.TabIndex = 26;
            // 
            // numTempHighAlarm
            // 
            this.numTempHighAlarm.DecimalPlaces = 1;
            this.numTempHighAlarm.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numTempHighAlarm.Location = new System.Drawing.Point(430, 63);
            this.numTempHighAlarm.Name = "numTempHighAlarm";
            this.numTempHighAlarm.Size = new System.Drawing.Size(65, 22);
            this.numTempHighAlarm.TabIndex = 27;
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
            this.numHumidityLowAlarm.Location = new System.Drawing.Point(210, 92);
            this.numHumidityLowAlarm.Name = "numHumidityLowAlarm";
            this.numHumidityLowAlarm.Size = new System.Drawing.Size(65, 22);
            this.numHumidityLowAlarm.TabIndex = 24;
            // 
            // numTempLowAlarm
            // 
            this.numTempLowAlarm.DecimalPlaces = 1;
            this.numTempLowAlarm.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numTempLowAlarm.Location = new System.Drawing.Point(210, 63);
            this.numTempLowAlarm.Name = "numTempLowAlarm";
            this.numTempLowAlarm.Size = new System.Drawing.Size(65, 22);
            this.numTempLowAlarm.TabIndex = 25;
            // 
            // lblAirPresUnitValue
            // 
            this.lblAirPresUnitValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAirPresUnitValue.Location = new System.Drawing.Point(281, 120);
            this.lblAirPresUnitValue.Name = "lblAirPresUnitValue";
            this.lblAirPresUnitValue.Size = new System.Drawing.Size(49, 22);
            this.lblAirPresUnitValue.TabIndex = 23;
            this.lblAirPresUnitValue.Text = "PA";
            this.lblAirPresUnitValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSec2
            // 
            this.lblSec2.AutoSize = true;
            this.lblSec2.Location = new System.Drawing.Point(260, 27);
            this.lblSec2.Name = "lblSec2";
            this.lblSec2.Size = new System.Drawing.Size(38, 16);
            this.lblSec2.TabIndex = 2;
            this.lblSec2.Text = "Secs";
            // 
            // chkAlamLEDFlash
            // 
            this.chkAlamLEDFlash.AutoSize = true;
            this.chkAlamLEDFlash.Location = new System.Drawing.Point(16, 26);
            this.chkAlamLEDFlash.Name = "chkAlamLEDFlash";
            this.chkAlamLEDFlash.Size = new System.Drawing.Size(134, 20);
            this.chkAlamLEDFlash.TabIndex = 0;
            this.chkAlamLEDFlash.Text = "Enable LEDs Alert";
            this.chkAlamLEDFlash.UseVisualStyleBackColor = true;
            this.chkAlamLEDFlash.CheckedChanged += new System.EventHandler(this.chkAlamLEDFlash_CheckedChanged);
            // 
            // lblAirPressureHighAlarm
            // 
            this.lblAirPressureHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAirPressureHighAlarm.Location = new System.Drawing.Point(329, 124);
            this.lblAirPressureHighAlarm.Name = "lblAirPressureHighAlarm";
            this.lblAirPressureHighAlarm.Size = new System.Drawing.Size(95, 16);
            this.lblAirPressureHighAlarm.TabIndex = 20;
            this.lblAirPressureHighAlarm.Text = "High Level";
            this.lblAirPressureHighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAirPressureLowhAlarm
            // 
            this.lblAirPressureLowhAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAirPressureLowhAlarm.Location = new System.Drawing.Point(122, 124);
            this.lblAirPressureLowhAlarm.Name = "lblAirPressureLowhAlarm";
            this.lblAirPressureLowhAlarm.Size = new System.Drawing.Size(82, 16);
            this.lblAirPressureLowhAlarm.TabIndex = 18;
            this.lblAirPressureLowhAlarm.Text = "Low Level";
            this.lblAirPressureLowhAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAirPressure
            // 
            this.lblAirPressure.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAirPressure.Location = new System.Drawing.Point(6, 120);
            this.lblAirPressure.Name = "lblAirPressure";
            this.lblAirPressure.Size = new System.Drawing.Size(90, 22);
            this.lblAirPressure.TabIndex = 17;
            this.lblAirPressure.Text = "Air Pressure";
            this.lblAirPressure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHumidityUnitValue
            // 
            this.lblHumidityUnitValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidityUnitValue.Location = new System.Drawing.Point(281, 92);
            this.lblHumidityUnitValue.Name = "lblHumidityUnitValue";
            this.lblHumidityUnitValue.Size = new System.Drawing.Size(32, 22);
            this.lblHumidityUnitValue.TabIndex = 16;
            this.lblHumidityUnitValue.Text = "%";
            this.lblHumidityUnitValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTempUnitValue
            // 
            this.lblTempUnitValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempUnitValue.Location = new System.Drawing.Point(281, 63);
            this.lblTempUnitValue.Name = "lblTempUnitValue";
            this.lblTempUnitValue.Size = new System.Drawing.Size(36, 22);
            this.lblTempUnitValue.TabIndex = 9;
            this.lblTempUnitValue.Text = "Celcius";
            this.lblTempUnitValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHumidityHighAlarm
            // 
            this.lblHumidityHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidityHighAlarm.Location = new System.Drawing.Point(329, 95);
            this.lblHumidityHighAlarm.Name = "lblHumidityHighAlarm";
            this.lblHumidityHighAlarm.Size = new System.Drawing.Size(95, 16);
            this.lblHumidityHighAlarm.TabIndex = 13;
            this.lblHumidityHighAlarm.Text = "High Level";
            this.lblHumidityHighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTempHighAlarm
            // 
            this.lblTempHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempHighAlarm.Location = new System.Drawing.Point(329, 66);
            this.lblTempHighAlarm.Name = "lblTempHighAlarm";
            this.lblTempHighAlarm.Size = new System.Drawing.Size(95, 16);
            this.lblTempHighAlarm.TabIndex = 6;
            this.lblTempHighAlarm.Text = "High Level";
            this.lblTempHighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHumidityLowAlarm
            // 
            this.lblHumidityLowAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidityLowAlarm.Location = new System.Drawing.Point(122, 95);
            this.lblHumidityLowAlarm.Name = "lblHumidityLowAlarm";
            this.lblHumidityLowAlarm.Size = new System.Drawing.Size(82, 16);
            this.lblHumidityLowAlarm.TabIndex = 11;
            this.lblHumidityLowAlarm.Text = "Low Level";
            this.lblHumidityLowAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTempLowAlarm
            // 
            this.lblTempLowAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempLowAlarm.Location = new System.Drawing.Point(122, 66);
            this.lblTempLowAlarm.Name = "lblTempLowAlarm";
            this.lblTempLowAlarm.Size = new System.Drawing.Size(82, 16);
            this.lblTempLowAlarm.TabIndex = 4;
            this.lblTempLowAlarm.Text = "Low Level";
            this.lblTempLowAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHumidity
            // 
            this.lblHumidity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidity.Location = new System.Drawing.Point(6, 92);
            this.lblHumidity.Name = "lblHumidity";
            this.lblHumidity.Size = new System.Drawing.Size(116, 22);
            this.lblHumidity.TabIndex = 10;
            this.lblHumidity.Text = "Relative Humidity";
            this.lblHumidity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTemperature
            // 
            this.lblTemperature.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemperature.Location = new System.Drawing.Point(6, 63);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(98, 22);
            this.lblTemperature.TabIndex = 3;
            this.lblTemperature.Text = "Temperature";
            this.lblTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(327, 443);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 4;
            this.btnDefault.Text = "Defualt";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(407, 443);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(75, 23);
            this.btnSetup.TabIndex = 5;
            this.btnSetup.Text = "Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(487, 443);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblConnected
            // 
            this.lblConnected.Location = new System.Drawing.Point(5, 429);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConnected.Size = new System.Drawing.Size(135, 16);
            this.lblConnected.TabIndex = 3;
            this.lblConnected.Text = "Disconnected";
            // 
            // timCurrentTimer
            // 
            this.timCurrentTimer.Enabled = true;
            this.timCurrentTimer.Interval = 1000;
            this.timCurrentTimer.Tick += new System.EventHandler(this.timCurrentTimer_Tick);
            // 
            // frm_dl180_setting
            // 
            this.AcceptButton = this.btnSetup;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(587, 478);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.gbAlarmSettings);
            this.Controls.Add(this.gbBasicSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_dl180_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting";
            this.gbBasicSettings.ResumeLayout(false);
            this.gbBasicSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSmapleRateMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSmaplePoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAltitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRecordLEDSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSmapleRateHour)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbAlarmSettings.ResumeLayout(false);
            this.gbAlarmSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAlamLEDSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAirPresHighAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAirPresLowAlarm)).EndInit();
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
        private System.Windows.Forms.TextBox txtRecordingTime;
        private System.Windows.Forms.Label lblRecordingTime;
        private System.Windows.Forms.Label lblSamplePoints;
        private System.Windows.Forms.Label lblSampleRate;
        private System.Windows.Forms.GroupBox gbAlarmSettings;
        private System.Windows.Forms.Label lblHumidityHighAlarm;
        private System.Windows.Forms.Label lblTempHighAlarm;
        private System.Windows.Forms.Label lblHumidityLowAlarm;
        private System.Windows.Forms.Label lblTempLowAlarm;
        private System.Windows.Forms.Label lblHumidity;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.Label lblAirPressureHighAlarm;
        private System.Windows.Forms.Label lblAirPressureLowhAlarm;
        private System.Windows.Forms.Label lblAirPressure;
        private System.Windows.Forms.Label lblSec;
        private System.Windows.Forms.CheckBox chkRecordLEDFlash;
        private System.Windows.Forms.Label lblSec2;
        private System.Windows.Forms.CheckBox chkAlamLEDFlash;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.Label lblAltitude;
        private System.Windows.Forms.DateTimePicker dtpCurrentTime;
        private System.Windows.Forms.CheckBox chkUseSystemTime;
        private System.Windows.Forms.Label lblCurrentTime;
        private System.Windows.Forms.Timer timCurrentTimer;
        private System.Windows.Forms.TextBox txtLoggerName;
        private System.Windows.Forms.Label lblLoggerName;
        private System.Windows.Forms.Label lblLoggerMode;
        private System.Windows.Forms.Label lblAirPresUnitValue;
        private System.Windows.Forms.Label lblHumidityUnitValue;
        private System.Windows.Forms.Label lblTempUnitValue;
        private System.Windows.Forms.Label lb_wait;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numSmapleRateMin;
        private System.Windows.Forms.NumericUpDown numAltitude;
        private System.Windows.Forms.NumericUpDown numRecordLEDSec;
        private System.Windows.Forms.NumericUpDown numSmapleRateHour;
        private System.Windows.Forms.NumericUpDown numSmaplePoints;
        private System.Windows.Forms.NumericUpDown numHumidityHighAlarm;
        private System.Windows.Forms.NumericUpDown numTempHighAlarm;
        private System.Windows.Forms.NumericUpDown numHumidityLowAlarm;
        private System.Windows.Forms.NumericUpDown numTempLowAlarm;
        private System.Windows.Forms.NumericUpDown numAirPresHighAlarm;
        private System.Windows.Forms.NumericUpDown numAirPresLowAlarm;
        private System.Windows.Forms.Label lblTempUnitValue2;
        private System.Windows.Forms.NumericUpDown numAlamLEDSec;
        private System.Windows.Forms.Label lblAirPresUnitValue2;
        private System.Windows.Forms.Label lblHumidityUnitValue2;
    }
}

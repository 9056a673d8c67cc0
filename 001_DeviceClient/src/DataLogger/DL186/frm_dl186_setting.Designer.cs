using DMSShare.Device.DataLogger;
namespace DeviceClient.DataLogger.DL186
{
    partial class frm_dl186_setting
    {
        /// <summary>
        /// 必需的設計工具變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dl186_setting));
            this.gbBasicSettings = new System.Windows.Forms.GroupBox();
            this.cboSimplePoints = new System.Windows.Forms.ComboBox();
            this.dL186TypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lbSamplePoints = new System.Windows.Forms.Label();
            this.dtpCurrentTime = new System.Windows.Forms.DateTimePicker();
            this.chkUseSystemTime = new System.Windows.Forms.CheckBox();
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rboManualSetting = new System.Windows.Forms.RadioButton();
            this.rboInstantSetting = new System.Windows.Forms.RadioButton();
            this.panLEDFlash = new System.Windows.Forms.Panel();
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
            this.chk_LEDFlash = new System.Windows.Forms.CheckBox();
            this.numTempHighAlarm = new System.Windows.Forms.NumericUpDown();
            this.numTempLowAlarm = new System.Windows.Forms.NumericUpDown();
            this.lbUnit = new System.Windows.Forms.Label();
            this.lblHighAlarm = new System.Windows.Forms.Label();
            this.lblLowAlarm = new System.Windows.Forms.Label();
            this.cbo_unit = new System.Windows.Forms.ComboBox();
            this.lblConnected = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.frm_timer = new System.Windows.Forms.Timer(this.components);
            this.gbBasicSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dL186TypeBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.panLEDFlash.SuspendLayout();
            this.gbAlarmSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTempHighAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempLowAlarm)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBasicSettings
            // 
            this.gbBasicSettings.Controls.Add(this.cboSimplePoints);
            this.gbBasicSettings.Controls.Add(this.lbSamplePoints);
            this.gbBasicSettings.Controls.Add(this.dtpCurrentTime);
            this.gbBasicSettings.Controls.Add(this.chkUseSystemTime);
            this.gbBasicSettings.Controls.Add(this.lblCurrentTime);
            this.gbBasicSettings.Controls.Add(this.panel1);
            this.gbBasicSettings.Controls.Add(this.panLEDFlash);
            this.gbBasicSettings.Controls.Add(this.cboSampleRate);
            this.gbBasicSettings.Controls.Add(this.lblSampleRate);
            this.gbBasicSettings.Controls.Add(this.txtLoggerName);
            this.gbBasicSettings.Controls.Add(this.lblLEDFlashCycle);
            this.gbBasicSettings.Controls.Add(this.lblLoggerName);
            this.gbBasicSettings.Controls.Add(this.lblLoggerMode);
            this.gbBasicSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.gbBasicSettings.Location = new System.Drawing.Point(5, 7);
            this.gbBasicSettings.Name = "gbBasicSettings";
            this.gbBasicSettings.Size = new System.Drawing.Size(553, 234);
            this.gbBasicSettings.TabIndex = 1;
            this.gbBasicSettings.TabStop = false;
            this.gbBasicSettings.Text = "Basic Settings";
            // 
            // cboSimplePoints
            // 
            this.cboSimplePoints.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dL186TypeBindingSource, "SimplePoints", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboSimplePoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSimplePoints.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.cboSimplePoints.FormattingEnabled = true;
            this.cboSimplePoints.Location = new System.Drawing.Point(235, 130);
            this.cboSimplePoints.Name = "cboSimplePoints";
            this.cboSimplePoints.Size = new System.Drawing.Size(112, 24);
            this.cboSimplePoints.TabIndex = 6;
            // 
            // dL186TypeBindingSource
            // 
            this.dL186TypeBindingSource.DataSource = typeof(DMSShare.Device.DataLogger.DL186Type);
            // 
            // lbSamplePoints
            // 
            this.lbSamplePoints.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.lbSamplePoints.Location = new System.Drawing.Point(13, 130);
            this.lbSamplePoints.Name = "lbSamplePoints";
            this.lbSamplePoints.Size = new System.Drawing.Size(215, 19);
            this.lbSamplePoints.TabIndex = 23;
            this.lbSamplePoints.Text = "Simple Points";
            this.lbSamplePoints.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpCurrentTime
            // 
            this.dtpCurrentTime.CustomFormat = "dd-MM-yyyy HH:mm:ss";
            this.dtpCurrentTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dL186TypeBindingSource, "CurrentTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dtpCurrentTime.Enabled = false;
            this.dtpCurrentTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCurrentTime.Location = new System.Drawing.Point(236, 20);
            this.dtpCurrentTime.Name = "dtpCurrentTime";
            this.dtpCurrentTime.Size = new System.Drawing.Size(149, 22);
            this.dtpCurrentTime.TabIndex = 1;
            // 
            // chkUseSystemTime
            // 
            this.chkUseSystemTime.AutoSize = true;
            this.chkUseSystemTime.Checked = true;
            this.chkUseSystemTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseSystemTime.Location = new System.Drawing.Point(391, 22);
            this.chkUseSystemTime.Name = "chkUseSystemTime";
            this.chkUseSystemTime.Size = new System.Drawing.Size(131, 20);
            this.chkUseSystemTime.TabIndex = 2;
            this.chkUseSystemTime.Text = "Use System Time";
            this.chkUseSystemTime.UseVisualStyleBackColor = true;
            this.chkUseSystemTime.CheckedChanged += new System.EventHandler(this.chkUseSystemTime_CheckedChanged);
            // 
            // lblCurrentTime
            // 
            this.lblCurrentTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.lblCurrentTime.Location = new System.Drawing.Point(13, 22);
            this.lblCurrentTime.Name = "lblCurrentTime";
            this.lblCurrentTime.Size = new System.Drawing.Size(215, 19);
            this.lblCurrentTime.TabIndex = 20;
            this.lblCurrentTime.Text = "Time";
            this.lblCurrentTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rboManualSetting);
            this.panel1.Controls.Add(this.rboInstantSetting);
            this.panel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(235, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(306, 30);
            this.panel1.TabIndex = 6;
            // 
            // rboManualSetting
            // 
            this.rboManualSetting.AutoSize = true;
            this.rboManualSetting.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dL186TypeBindingSource, "IsManualMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rboManualSetting.Location = new System.Drawing.Point(3, 4);
            this.rboManualSetting.Name = "rboManualSetting";
            this.rboManualSetting.Size = new System.Drawing.Size(68, 20);
            this.rboManualSetting.TabIndex = 4;
            this.rboManualSetting.TabStop = true;
            this.rboManualSetting.Text = "Manual";
            this.rboManualSetting.UseVisualStyleBackColor = true;
            // 
            // rboInstantSetting
            // 
            this.rboInstantSetting.AutoSize = true;
            this.rboInstantSetting.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dL186TypeBindingSource, "IsInstantMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rboInstantSetting.Location = new System.Drawing.Point(143, 4);
            this.rboInstantSetting.Name = "rboInstantSetting";
            this.rboInstantSetting.Size = new System.Drawing.Size(65, 20);
            this.rboInstantSetting.TabIndex = 5;
            this.rboInstantSetting.TabStop = true;
            this.rboInstantSetting.Text = "Instant";
            this.rboInstantSetting.UseVisualStyleBackColor = true;
            // 
            // panLEDFlash
            // 
            this.panLEDFlash.Controls.Add(this.rboLEDFlashCycle10);
            this.panLEDFlash.Controls.Add(this.rboLEDFlashCycle30);
            this.panLEDFlash.Controls.Add(this.rboLEDFlashCycle20);
            this.panLEDFlash.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.panLEDFlash.Location = new System.Drawing.Point(233, 201);
            this.panLEDFlash.Name = "panLEDFlash";
            this.panLEDFlash.Size = new System.Drawing.Size(308, 27);
            this.panLEDFlash.TabIndex = 14;
            // 
            // rboLEDFlashCycle10
            // 
            this.rboLEDFlashCycle10.AutoSize = true;
            this.rboLEDFlashCycle10.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dL186TypeBindingSource, "Is10LEDFlashCycle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rboLEDFlashCycle10.Location = new System.Drawing.Point(3, 2);
            this.rboLEDFlashCycle10.Name = "rboLEDFlashCycle10";
            this.rboLEDFlashCycle10.Size = new System.Drawing.Size(47, 20);
            this.rboLEDFlashCycle10.TabIndex = 8;
            this.rboLEDFlashCycle10.TabStop = true;
            this.rboLEDFlashCycle10.Text = "10s";
            this.rboLEDFlashCycle10.UseVisualStyleBackColor = true;
            // 
            // rboLEDFlashCycle30
            // 
            this.rboLEDFlashCycle30.AutoSize = true;
            this.rboLEDFlashCycle30.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dL186TypeBindingSource, "Is30LEDFlashCycle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rboLEDFlashCycle30.Location = new System.Drawing.Point(153, 4);
            this.rboLEDFlashCycle30.Name = "rboLEDFlashCycle30";
            this.rboLEDFlashCycle30.Size = new System.Drawing.Size(47, 20);
            this.rboLEDFlashCycle30.TabIndex = 10;
            this.rboLEDFlashCycle30.TabStop = true;
            this.rboLEDFlashCycle30.Text = "30s";
            this.rboLEDFlashCycle30.UseVisualStyleBackColor = true;
            // 
            // rboLEDFlashCycle20
            // 
            this.rboLEDFlashCycle20.AutoSize = true;
            this.rboLEDFlashCycle20.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dL186TypeBindingSource, "Is20LEDFlashCycle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rboLEDFlashCycle20.Location = new System.Drawing.Point(78, 3);
            this.rboLEDFlashCycle20.Name = "rboLEDFlashCycle20";
            this.rboLEDFlashCycle20.Size = new System.Drawing.Size(47, 20);
            this.rboLEDFlashCycle20.TabIndex = 9;
            this.rboLEDFlashCycle20.TabStop = true;
            this.rboLEDFlashCycle20.Text = "20s";
            this.rboLEDFlashCycle20.UseVisualStyleBackColor = true;
            // 
            // cboSampleRate
            // 
            this.cboSampleRate.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dL186TypeBindingSource, "SampleRate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSampleRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.cboSampleRate.FormattingEnabled = true;
            this.cboSampleRate.Location = new System.Drawing.Point(235, 165);
            this.cboSampleRate.Name = "cboSampleRate";
            this.cboSampleRate.Size = new System.Drawing.Size(112, 24);
            this.cboSampleRate.TabIndex = 7;
            // 
            // lblSampleRate
            // 
            this.lblSampleRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.lblSampleRate.Location = new System.Drawing.Point(13, 168);
            this.lblSampleRate.Name = "lblSampleRate";
            this.lblSampleRate.Size = new System.Drawing.Size(215, 16);
            this.lblSampleRate.TabIndex = 9;
            this.lblSampleRate.Text = "Sample Rate";
            // 
            // txtLoggerName
            // 
            this.txtLoggerName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dL186TypeBindingSource, "LoggerName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.txtLoggerName.Location = new System.Drawing.Point(235, 51);
            this.txtLoggerName.MaxLength = 15;
            this.txtLoggerName.Name = "txtLoggerName";
            this.txtLoggerName.Size = new System.Drawing.Size(200, 22);
            this.txtLoggerName.TabIndex = 3;
            // 
            // lblLEDFlashCycle
            // 
            this.lblLEDFlashCycle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.lblLEDFlashCycle.Location = new System.Drawing.Point(12, 203);
            this.lblLEDFlashCycle.Name = "lblLEDFlashCycle";
            this.lblLEDFlashCycle.Size = new System.Drawing.Size(215, 19);
            this.lblLEDFlashCycle.TabIndex = 13;
            this.lblLEDFlashCycle.Text = "LED Flash Cycle";
            this.lblLEDFlashCycle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLoggerName
            // 
            this.lblLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.lblLoggerName.Location = new System.Drawing.Point(12, 53);
            this.lblLoggerName.Name = "lblLoggerName";
            this.lblLoggerName.Size = new System.Drawing.Size(215, 19);
            this.lblLoggerName.TabIndex = 3;
            this.lblLoggerName.Text = "Logger Name";
            this.lblLoggerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLoggerMode
            // 
            this.lblLoggerMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.lblLoggerMode.Location = new System.Drawing.Point(12, 91);
            this.lblLoggerMode.Name = "lblLoggerMode";
            this.lblLoggerMode.Size = new System.Drawing.Size(215, 19);
            this.lblLoggerMode.TabIndex = 5;
            this.lblLoggerMode.Text = "Model Select";
            this.lblLoggerMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbAlarmSettings
            // 
            this.gbAlarmSettings.Controls.Add(this.chk_LEDFlash);
            this.gbAlarmSettings.Controls.Add(this.numTempHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.numTempLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.lbUnit);
            this.gbAlarmSettings.Controls.Add(this.lblHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.cbo_unit);
            this.gbAlarmSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.gbAlarmSettings.Location = new System.Drawing.Point(5, 247);
            this.gbAlarmSettings.Name = "gbAlarmSettings";
            this.gbAlarmSettings.Size = new System.Drawing.Size(553, 92);
            this.gbAlarmSettings.TabIndex = 2;
            this.gbAlarmSettings.TabStop = false;
            this.gbAlarmSettings.Text = "Alarm Settings";
            // 
            // chk_LEDFlash
            // 
            this.chk_LEDFlash.AutoSize = true;
            this.chk_LEDFlash.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dL186TypeBindingSource, "IsLEDFlash", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_LEDFlash.Location = new System.Drawing.Point(15, 28);
            this.chk_LEDFlash.Name = "chk_LEDFlash";
            this.chk_LEDFlash.Size = new System.Drawing.Size(213, 20);
            this.chk_LEDFlash.TabIndex = 7;
            this.chk_LEDFlash.Text = "LED flash for high and low alarm";
            this.chk_LEDFlash.UseVisualStyleBackColor = true;
            // 
            // numTempHighAlarm
            // 
            this.numTempHighAlarm.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dL186TypeBindingSource, "HighAlarm", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numTempHighAlarm.Location = new System.Drawing.Point(318, 55);
            this.numTempHighAlarm.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numTempHighAlarm.Name = "numTempHighAlarm";
            this.numTempHighAlarm.Size = new System.Drawing.Size(79, 22);
            this.numTempHighAlarm.TabIndex = 6;
            // 
            // numTempLowAlarm
            // 
            this.numTempLowAlarm.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dL186TypeBindingSource, "LowAlarm", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numTempLowAlarm.Location = new System.Drawing.Point(132, 55);
            this.numTempLowAlarm.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numTempLowAlarm.Name = "numTempLowAlarm";
            this.numTempLowAlarm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numTempLowAlarm.Size = new System.Drawing.Size(74, 22);
            this.numTempLowAlarm.TabIndex = 3;
            // 
            // lbUnit
            // 
            this.lbUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.lbUnit.Location = new System.Drawing.Point(403, 54);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new System.Drawing.Size(57, 22);
            this.lbUnit.TabIndex = 5;
            this.lbUnit.Text = "Unit";
            this.lbUnit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblHighAlarm
            // 
            this.lblHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.lblHighAlarm.Location = new System.Drawing.Point(222, 54);
            this.lblHighAlarm.Name = "lblHighAlarm";
            this.lblHighAlarm.Size = new System.Drawing.Size(90, 22);
            this.lblHighAlarm.TabIndex = 5;
            this.lblHighAlarm.Text = "High Level";
            this.lblHighAlarm.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblLowAlarm
            // 
            this.lblLowAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.lblLowAlarm.Location = new System.Drawing.Point(32, 54);
            this.lblLowAlarm.Name = "lblLowAlarm";
            this.lblLowAlarm.Size = new System.Drawing.Size(94, 22);
            this.lblLowAlarm.TabIndex = 2;
            this.lblLowAlarm.Text = "Low Level";
            this.lblLowAlarm.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbo_unit
            // 
            this.cbo_unit.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dL186TypeBindingSource, "Unit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbo_unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_unit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.cbo_unit.FormattingEnabled = true;
            this.cbo_unit.Location = new System.Drawing.Point(466, 52);
            this.cbo_unit.Name = "cbo_unit";
            this.cbo_unit.Size = new System.Drawing.Size(73, 24);
            this.cbo_unit.TabIndex = 7;
            this.cbo_unit.SelectedIndexChanged += new System.EventHandler(this.cbo_unit_SelectedIndexChanged);
            // 
            // lblConnected
            // 
            this.lblConnected.Location = new System.Drawing.Point(18, 352);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(135, 16);
            this.lblConnected.TabIndex = 3;
            this.lblConnected.Text = "Disconnected";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(483, 363);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(403, 363);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(75, 23);
            this.btnSetup.TabIndex = 7;
            this.btnSetup.Text = "Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(323, 363);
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
            // frm_dl186_setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(568, 398);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.gbAlarmSettings);
            this.Controls.Add(this.gbBasicSettings);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm_dl186_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting";
            this.gbBasicSettings.ResumeLayout(false);
            this.gbBasicSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dL186TypeBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panLEDFlash.ResumeLayout(false);
            this.panLEDFlash.PerformLayout();
            this.gbAlarmSettings.ResumeLayout(false);
            this.gbAlarmSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTempHighAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempLowAlarm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DMSShare.Device.DataLogger.DL186Type Data { get; set; }
        private DMSShare.Data.VO.DeviceVO Device { get; set; }
        private System.Windows.Forms.GroupBox gbBasicSettings;
        private System.Windows.Forms.DateTimePicker dtpCurrentTime;
        private System.Windows.Forms.CheckBox chkUseSystemTime;
        private System.Windows.Forms.Label lblCurrentTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rboManualSetting;
        private System.Windows.Forms.RadioButton rboInstantSetting;
        private System.Windows.Forms.Panel panLEDFlash;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle10;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle30;
        private System.Windows.Forms.RadioButton rboLEDFlashCycle20;
        private System.Windows.Forms.Label lblSampleRate;
        private System.Windows.Forms.TextBox txtLoggerName;
        private System.Windows.Forms.Label lblLEDFlashCycle;
        private System.Windows.Forms.Label lblLoggerName;
        private System.Windows.Forms.Label lblLoggerMode;
        private System.Windows.Forms.ComboBox cboSimplePoints;
        private System.Windows.Forms.Label lbSamplePoints;
        private System.Windows.Forms.ComboBox cboSampleRate;
        private System.Windows.Forms.GroupBox gbAlarmSettings;
        private System.Windows.Forms.NumericUpDown numTempHighAlarm;
        private System.Windows.Forms.NumericUpDown numTempLowAlarm;
        private System.Windows.Forms.Label lblHighAlarm;
        private System.Windows.Forms.Label lblLowAlarm;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnDefault;
        private log4net.ILog _logger = DeviceClient.Util.LoggerManager.Instance().GetLogger(typeof(frm_dl186_setting));
        private System.Windows.Forms.BindingSource dL186TypeBindingSource;
        private System.Windows.Forms.CheckBox chk_LEDFlash;
        private System.Windows.Forms.Timer frm_timer;
        private System.Windows.Forms.Label lbUnit;
        private System.Windows.Forms.ComboBox cbo_unit;

    }
}

namespace DeviceClient.DataLogger.DT3852
{
    partial class frm_dt3852_setting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dt3852_setting));
            this.gbBasicSettings = new System.Windows.Forms.GroupBox();
            this.lb_wait = new System.Windows.Forms.Label();
            this.chk_infinite = new System.Windows.Forms.CheckBox();
            this.numSamplePoint = new System.Windows.Forms.NumericUpDown();
            this.cboSampleRate = new System.Windows.Forms.ComboBox();
            this.lblSampleRate = new System.Windows.Forms.Label();
            this.lblSamplePoints = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbRange4 = new System.Windows.Forms.RadioButton();
            this.rbRange3 = new System.Windows.Forms.RadioButton();
            this.rbRange2 = new System.Windows.Forms.RadioButton();
            this.rbRange1 = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbSlow = new System.Windows.Forms.RadioButton();
            this.rbFast = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbDBC = new System.Windows.Forms.RadioButton();
            this.rbDBA = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbMinimum = new System.Windows.Forms.RadioButton();
            this.rbMaximum = new System.Windows.Forms.RadioButton();
            this.rbNormal = new System.Windows.Forms.RadioButton();
            this.lblSetting = new System.Windows.Forms.Label();
            this.lblMeasuringRange = new System.Windows.Forms.Label();
            this.lblMeasuringSpeed = new System.Windows.Forms.Label();
            this.txtLoggerName = new System.Windows.Forms.TextBox();
            this.lblRatingCurve = new System.Windows.Forms.Label();
            this.lblDisplay = new System.Windows.Forms.Label();
            this.lblLoggerName = new System.Windows.Forms.Label();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblConnected = new System.Windows.Forms.Label();
            this.timCurrentTimer = new System.Windows.Forms.Timer(this.components);
            this.gbAlarmSettings = new System.Windows.Forms.GroupBox();
            this.lblDBCUnitValue = new System.Windows.Forms.Label();
            this.numLowAlarmDBC = new System.Windows.Forms.NumericUpDown();
            this.numHighAlarmDBC = new System.Windows.Forms.NumericUpDown();
            this.numHighAlarmDBA = new System.Windows.Forms.NumericUpDown();
            this.numLowAlarmDBA = new System.Windows.Forms.NumericUpDown();
            this.lblDBAUnitValue = new System.Windows.Forms.Label();
            this.lblDBCUnitValue2 = new System.Windows.Forms.Label();
            this.lblDBAUnitValue2 = new System.Windows.Forms.Label();
            this.lblDBCHighAlarm = new System.Windows.Forms.Label();
            this.lbSoundLevel2 = new System.Windows.Forms.Label();
            this.lbSoundLevel1 = new System.Windows.Forms.Label();
            this.lblDBCLowAlarm = new System.Windows.Forms.Label();
            this.lblDBAHighAlarm = new System.Windows.Forms.Label();
            this.lblDBALowAlarm = new System.Windows.Forms.Label();
            this.gbBasicSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSamplePoint)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbAlarmSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLowAlarmDBC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHighAlarmDBC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHighAlarmDBA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowAlarmDBA)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBasicSettings
            // 
            this.gbBasicSettings.Controls.Add(this.lb_wait);
            this.gbBasicSettings.Controls.Add(this.chk_infinite);
            this.gbBasicSettings.Controls.Add(this.numSamplePoint);
            this.gbBasicSettings.Controls.Add(this.cboSampleRate);
            this.gbBasicSettings.Controls.Add(this.lblSampleRate);
            this.gbBasicSettings.Controls.Add(this.lblSamplePoints);
            this.gbBasicSettings.Controls.Add(this.panel4);
            this.gbBasicSettings.Controls.Add(this.panel3);
            this.gbBasicSettings.Controls.Add(this.panel2);
            this.gbBasicSettings.Controls.Add(this.panel1);
            this.gbBasicSettings.Controls.Add(this.lblSetting);
            this.gbBasicSettings.Controls.Add(this.lblMeasuringRange);
            this.gbBasicSettings.Controls.Add(this.lblMeasuringSpeed);
            this.gbBasicSettings.Controls.Add(this.txtLoggerName);
            this.gbBasicSettings.Controls.Add(this.lblRatingCurve);
            this.gbBasicSettings.Controls.Add(this.lblDisplay);
            this.gbBasicSettings.Controls.Add(this.lblLoggerName);
            this.gbBasicSettings.Font = new System.Drawing.Font("Arial", 9.75F);
            this.gbBasicSettings.Location = new System.Drawing.Point(10, 10);
            this.gbBasicSettings.Name = "gbBasicSettings";
            this.gbBasicSettings.Size = new System.Drawing.Size(502, 171);
            this.gbBasicSettings.TabIndex = 1;
            this.gbBasicSettings.TabStop = false;
            this.gbBasicSettings.Text = "Basic Settings";
            // 
            // lb_wait
            // 
            this.lb_wait.BackColor = System.Drawing.Color.LightGray;
            this.lb_wait.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_wait.ForeColor = System.Drawing.Color.Red;
            this.lb_wait.Location = new System.Drawing.Point(436, 67);
            this.lb_wait.Name = "lb_wait";
            this.lb_wait.Size = new System.Drawing.Size(254, 55);
            this.lb_wait.TabIndex = 11;
            this.lb_wait.Text = "Please Wait...";
            this.lb_wait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_wait.Visible = false;
            // 
            // chk_infinite
            // 
            this.chk_infinite.AutoSize = true;
            this.chk_infinite.Location = new System.Drawing.Point(335, 132);
            this.chk_infinite.Name = "chk_infinite";
            this.chk_infinite.Size = new System.Drawing.Size(64, 20);
            this.chk_infinite.TabIndex = 35;
            this.chk_infinite.Text = "Infinite";
            this.chk_infinite.UseVisualStyleBackColor = true;
            this.chk_infinite.CheckedChanged += new System.EventHandler(this.chk_infinite_CheckedChanged);
            // 
            // numSamplePoint
            // 
            this.numSamplePoint.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numSamplePoint.Location = new System.Drawing.Point(199, 131);
            this.numSamplePoint.Maximum = new decimal(new int[] {
            40000,
            0,
            0,
            0});
            this.numSamplePoint.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSamplePoint.Name = "numSamplePoint";
            this.numSamplePoint.Size = new System.Drawing.Size(112, 25);
            this.numSamplePoint.TabIndex = 34;
            this.numSamplePoint.Value = new decimal(new int[] {
            40000,
            0,
            0,
            0});
            // 
            // cboSampleRate
            // 
            this.cboSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSampleRate.FormattingEnabled = true;
            this.cboSampleRate.Items.AddRange(new object[] {
            "1 S",
            "2 S",
            "3 S",
            "4 S",
            "5 S",
            "6 S",
            "7 S",
            "8 S",
            "9 S",
            "10 S"});
            this.cboSampleRate.Location = new System.Drawing.Point(199, 101);
            this.cboSampleRate.Name = "cboSampleRate";
            this.cboSampleRate.Size = new System.Drawing.Size(59, 24);
            this.cboSampleRate.TabIndex = 33;
            // 
            // lblSampleRate
            // 
            this.lblSampleRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSampleRate.Location = new System.Drawing.Point(18, 100);
            this.lblSampleRate.Name = "lblSampleRate";
            this.lblSampleRate.Size = new System.Drawing.Size(175, 22);
            this.lblSampleRate.TabIndex = 31;
            this.lblSampleRate.Text = "Sample Rate";
            this.lblSampleRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSamplePoints
            // 
            this.lblSamplePoints.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSamplePoints.Location = new System.Drawing.Point(18, 135);
            this.lblSamplePoints.Name = "lblSamplePoints";
            this.lblSamplePoints.Size = new System.Drawing.Size(175, 22);
            this.lblSamplePoints.TabIndex = 32;
            this.lblSamplePoints.Text = "Sample Points";
            this.lblSamplePoints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbRange4);
            this.panel4.Controls.Add(this.rbRange3);
            this.panel4.Controls.Add(this.rbRange2);
            this.panel4.Controls.Add(this.rbRange1);
            this.panel4.Enabled = false;
            this.panel4.Location = new System.Drawing.Point(126, 341);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(352, 49);
            this.panel4.TabIndex = 9;
            // 
            // rbRange4
            // 
            this.rbRange4.Location = new System.Drawing.Point(11, 26);
            this.rbRange4.Name = "rbRange4";
            this.rbRange4.Size = new System.Drawing.Size(137, 16);
            this.rbRange4.TabIndex = 3;
            this.rbRange4.Text = "30 dB - 130 dB (Auto)";
            this.rbRange4.UseVisualStyleBackColor = true;
            // 
            // rbRange3
            // 
            this.rbRange3.Location = new System.Drawing.Point(242, 5);
            this.rbRange3.Name = "rbRange3";
            this.rbRange3.Size = new System.Drawing.Size(104, 16);
            this.rbRange3.TabIndex = 2;
            this.rbRange3.Text = "80 dB - 130 dB";
            this.rbRange3.UseVisualStyleBackColor = true;
            // 
            // rbRange2
            // 
            this.rbRange2.Location = new System.Drawing.Point(135, 5);
            this.rbRange2.Name = "rbRange2";
            this.rbRange2.Size = new System.Drawing.Size(111, 16);
            this.rbRange2.TabIndex = 1;
            this.rbRange2.Text = "50 dB - 100 dB";
            this.rbRange2.UseVisualStyleBackColor = true;
            // 
            // rbRange1
            // 
            this.rbRange1.Checked = true;
            this.rbRange1.Location = new System.Drawing.Point(11, 5);
            this.rbRange1.Name = "rbRange1";
            this.rbRange1.Size = new System.Drawing.Size(104, 16);
            this.rbRange1.TabIndex = 0;
            this.rbRange1.TabStop = true;
            this.rbRange1.Text = "30 dB - 80 dB";
            this.rbRange1.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbSlow);
            this.panel3.Controls.Add(this.rbFast);
            this.panel3.Enabled = false;
            this.panel3.Location = new System.Drawing.Point(126, 313);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(352, 23);
            this.panel3.TabIndex = 7;
            // 
            // rbSlow
            // 
            this.rbSlow.Location = new System.Drawing.Point(135, 3);
            this.rbSlow.Name = "rbSlow";
            this.rbSlow.Size = new System.Drawing.Size(104, 17);
            this.rbSlow.TabIndex = 1;
            this.rbSlow.Text = "Slow";
            this.rbSlow.UseVisualStyleBackColor = true;
            // 
            // rbFast
            // 
            this.rbFast.Checked = true;
            this.rbFast.Location = new System.Drawing.Point(11, 3);
            this.rbFast.Name = "rbFast";
            this.rbFast.Size = new System.Drawing.Size(104, 17);
            this.rbFast.TabIndex = 0;
            this.rbFast.TabStop = true;
            this.rbFast.Text = "Fast";
            this.rbFast.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbDBC);
            this.panel2.Controls.Add(this.rbDBA);
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(126, 283);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(352, 23);
            this.panel2.TabIndex = 5;
            // 
            // rbDBC
            // 
            this.rbDBC.Location = new System.Drawing.Point(135, 3);
            this.rbDBC.Name = "rbDBC";
            this.rbDBC.Size = new System.Drawing.Size(104, 18);
            this.rbDBC.TabIndex = 1;
            this.rbDBC.Text = "dBC";
            this.rbDBC.UseVisualStyleBackColor = true;
            // 
            // rbDBA
            // 
            this.rbDBA.Checked = true;
            this.rbDBA.Location = new System.Drawing.Point(11, 3);
            this.rbDBA.Name = "rbDBA";
            this.rbDBA.Size = new System.Drawing.Size(104, 18);
            this.rbDBA.TabIndex = 0;
            this.rbDBA.TabStop = true;
            this.rbDBA.Text = "dBA";
            this.rbDBA.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbMinimum);
            this.panel1.Controls.Add(this.rbMaximum);
            this.panel1.Controls.Add(this.rbNormal);
            this.panel1.Enabled = false;
            this.panel1.Location = new System.Drawing.Point(128, 253);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 24);
            this.panel1.TabIndex = 3;
            // 
            // rbMinimum
            // 
            this.rbMinimum.Location = new System.Drawing.Point(240, 3);
            this.rbMinimum.Name = "rbMinimum";
            this.rbMinimum.Size = new System.Drawing.Size(104, 18);
            this.rbMinimum.TabIndex = 2;
            this.rbMinimum.Text = "Minimum";
            this.rbMinimum.UseVisualStyleBackColor = true;
            // 
            // rbMaximum
            // 
            this.rbMaximum.Location = new System.Drawing.Point(133, 3);
            this.rbMaximum.Name = "rbMaximum";
            this.rbMaximum.Size = new System.Drawing.Size(104, 18);
            this.rbMaximum.TabIndex = 1;
            this.rbMaximum.Text = "Maximum";
            this.rbMaximum.UseVisualStyleBackColor = true;
            // 
            // rbNormal
            // 
            this.rbNormal.Checked = true;
            this.rbNormal.Location = new System.Drawing.Point(9, 3);
            this.rbNormal.Name = "rbNormal";
            this.rbNormal.Size = new System.Drawing.Size(104, 18);
            this.rbNormal.TabIndex = 0;
            this.rbNormal.TabStop = true;
            this.rbNormal.Text = "Normal";
            this.rbNormal.UseVisualStyleBackColor = true;
            // 
            // lblSetting
            // 
            this.lblSetting.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetting.ForeColor = System.Drawing.Color.Red;
            this.lblSetting.Location = new System.Drawing.Point(196, 38);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Size = new System.Drawing.Size(298, 60);
            this.lblSetting.TabIndex = 10;
            this.lblSetting.Text = "Please change the device setting by using the hardware key on the device.";
            // 
            // lblMeasuringRange
            // 
            this.lblMeasuringRange.Enabled = false;
            this.lblMeasuringRange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeasuringRange.Location = new System.Drawing.Point(16, 346);
            this.lblMeasuringRange.Name = "lblMeasuringRange";
            this.lblMeasuringRange.Size = new System.Drawing.Size(97, 17);
            this.lblMeasuringRange.TabIndex = 8;
            this.lblMeasuringRange.Text = "Measuring range:";
            this.lblMeasuringRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMeasuringSpeed
            // 
            this.lblMeasuringSpeed.Enabled = false;
            this.lblMeasuringSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeasuringSpeed.Location = new System.Drawing.Point(16, 315);
            this.lblMeasuringSpeed.Name = "lblMeasuringSpeed";
            this.lblMeasuringSpeed.Size = new System.Drawing.Size(97, 17);
            this.lblMeasuringSpeed.TabIndex = 6;
            this.lblMeasuringSpeed.Text = "Measuring Speed:";
            this.lblMeasuringSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLoggerName
            // 
            this.txtLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoggerName.Location = new System.Drawing.Point(199, 16);
            this.txtLoggerName.MaxLength = 15;
            this.txtLoggerName.Name = "txtLoggerName";
            this.txtLoggerName.Size = new System.Drawing.Size(200, 22);
            this.txtLoggerName.TabIndex = 0;
            // 
            // lblRatingCurve
            // 
            this.lblRatingCurve.Enabled = false;
            this.lblRatingCurve.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRatingCurve.Location = new System.Drawing.Point(16, 287);
            this.lblRatingCurve.Name = "lblRatingCurve";
            this.lblRatingCurve.Size = new System.Drawing.Size(97, 17);
            this.lblRatingCurve.TabIndex = 4;
            this.lblRatingCurve.Text = "Rating Curve:";
            this.lblRatingCurve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDisplay
            // 
            this.lblDisplay.Enabled = false;
            this.lblDisplay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplay.Location = new System.Drawing.Point(16, 257);
            this.lblDisplay.Name = "lblDisplay";
            this.lblDisplay.Size = new System.Drawing.Size(97, 17);
            this.lblDisplay.TabIndex = 2;
            this.lblDisplay.Text = "Display:";
            this.lblDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLoggerName
            // 
            this.lblLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggerName.Location = new System.Drawing.Point(16, 21);
            this.lblLoggerName.Name = "lblLoggerName";
            this.lblLoggerName.Size = new System.Drawing.Size(175, 17);
            this.lblLoggerName.TabIndex = 11;
            this.lblLoggerName.Text = "Logger Name";
            this.lblLoggerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDefault
            // 
            this.btnDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefault.Location = new System.Drawing.Point(309, 290);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(64, 20);
            this.btnDefault.TabIndex = 6;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetup.Location = new System.Drawing.Point(378, 290);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(64, 20);
            this.btnSetup.TabIndex = 7;
            this.btnSetup.Text = "Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(448, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 20);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblConnected
            // 
            this.lblConnected.Location = new System.Drawing.Point(10, 282);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(116, 13);
            this.lblConnected.TabIndex = 4;
            this.lblConnected.Text = "Disconnected";
            // 
            // timCurrentTimer
            // 
            this.timCurrentTimer.Enabled = true;
            this.timCurrentTimer.Interval = 500;
            this.timCurrentTimer.Tick += new System.EventHandler(this.ti_timer_Tick);
            // 
            // gbAlarmSettings
            // 
            this.gbAlarmSettings.Controls.Add(this.lblDBCUnitValue);
            this.gbAlarmSettings.Controls.Add(this.numLowAlarmDBC);
            this.gbAlarmSettings.Controls.Add(this.numHighAlarmDBC);
            this.gbAlarmSettings.Controls.Add(this.numHighAlarmDBA);
            this.gbAlarmSettings.Controls.Add(this.numLowAlarmDBA);
            this.gbAlarmSettings.Controls.Add(this.lblDBAUnitValue);
            this.gbAlarmSettings.Controls.Add(this.lblDBCUnitValue2);
            this.gbAlarmSettings.Controls.Add(this.lblDBAUnitValue2);
            this.gbAlarmSettings.Controls.Add(this.lblDBCHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.lbSoundLevel2);
            this.gbAlarmSettings.Controls.Add(this.lbSoundLevel1);
            this.gbAlarmSettings.Controls.Add(this.lblDBCLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblDBAHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblDBALowAlarm);
            this.gbAlarmSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAlarmSettings.Location = new System.Drawing.Point(10, 196);
            this.gbAlarmSettings.Name = "gbAlarmSettings";
            this.gbAlarmSettings.Size = new System.Drawing.Size(502, 79);
            this.gbAlarmSettings.TabIndex = 12;
            this.gbAlarmSettings.TabStop = false;
            this.gbAlarmSettings.Text = "Alarm Settings";
            // 
            // lblDBCUnitValue
            // 
            this.lblDBCUnitValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDBCUnitValue.Location = new System.Drawing.Point(275, 53);
            this.lblDBCUnitValue.Name = "lblDBCUnitValue";
            this.lblDBCUnitValue.Size = new System.Drawing.Size(37, 19);
            this.lblDBCUnitValue.TabIndex = 15;
            this.lblDBCUnitValue.Text = "dBC";
            this.lblDBCUnitValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numLowAlarmDBC
            // 
            this.numLowAlarmDBC.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numLowAlarmDBC.Location = new System.Drawing.Point(222, 50);
            this.numLowAlarmDBC.Maximum = new decimal(new int[] {
            130,
            0,
            0,
            0});
            this.numLowAlarmDBC.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numLowAlarmDBC.Name = "numLowAlarmDBC";
            this.numLowAlarmDBC.Size = new System.Drawing.Size(51, 25);
            this.numLowAlarmDBC.TabIndex = 29;
            this.numLowAlarmDBC.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // numHighAlarmDBC
            // 
            this.numHighAlarmDBC.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numHighAlarmDBC.Location = new System.Drawing.Point(400, 50);
            this.numHighAlarmDBC.Maximum = new decimal(new int[] {
            130,
            0,
            0,
            0});
            this.numHighAlarmDBC.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numHighAlarmDBC.Name = "numHighAlarmDBC";
            this.numHighAlarmDBC.Size = new System.Drawing.Size(51, 25);
            this.numHighAlarmDBC.TabIndex = 29;
            this.numHighAlarmDBC.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // numHighAlarmDBA
            // 
            this.numHighAlarmDBA.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numHighAlarmDBA.Location = new System.Drawing.Point(400, 23);
            this.numHighAlarmDBA.Maximum = new decimal(new int[] {
            130,
            0,
            0,
            0});
            this.numHighAlarmDBA.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numHighAlarmDBA.Name = "numHighAlarmDBA";
            this.numHighAlarmDBA.Size = new System.Drawing.Size(51, 25);
            this.numHighAlarmDBA.TabIndex = 29;
            this.numHighAlarmDBA.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // numLowAlarmDBA
            // 
            this.numLowAlarmDBA.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numLowAlarmDBA.Location = new System.Drawing.Point(222, 23);
            this.numLowAlarmDBA.Maximum = new decimal(new int[] {
            130,
            0,
            0,
            0});
            this.numLowAlarmDBA.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numLowAlarmDBA.Name = "numLowAlarmDBA";
            this.numLowAlarmDBA.Size = new System.Drawing.Size(51, 25);
            this.numLowAlarmDBA.TabIndex = 29;
            this.numLowAlarmDBA.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblDBAUnitValue
            // 
            this.lblDBAUnitValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDBAUnitValue.Location = new System.Drawing.Point(275, 28);
            this.lblDBAUnitValue.Name = "lblDBAUnitValue";
            this.lblDBAUnitValue.Size = new System.Drawing.Size(37, 14);
            this.lblDBAUnitValue.TabIndex = 14;
            this.lblDBAUnitValue.Text = "dBA";
            this.lblDBAUnitValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDBCUnitValue2
            // 
            this.lblDBCUnitValue2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDBCUnitValue2.Location = new System.Drawing.Point(454, 53);
            this.lblDBCUnitValue2.Name = "lblDBCUnitValue2";
            this.lblDBCUnitValue2.Size = new System.Drawing.Size(37, 19);
            this.lblDBCUnitValue2.TabIndex = 12;
            this.lblDBCUnitValue2.Text = "dBC";
            this.lblDBCUnitValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDBAUnitValue2
            // 
            this.lblDBAUnitValue2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDBAUnitValue2.Location = new System.Drawing.Point(454, 28);
            this.lblDBAUnitValue2.Name = "lblDBAUnitValue2";
            this.lblDBAUnitValue2.Size = new System.Drawing.Size(37, 14);
            this.lblDBAUnitValue2.TabIndex = 6;
            this.lblDBAUnitValue2.Text = "dBA";
            this.lblDBAUnitValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDBCHighAlarm
            // 
            this.lblDBCHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDBCHighAlarm.Location = new System.Drawing.Point(317, 54);
            this.lblDBCHighAlarm.Name = "lblDBCHighAlarm";
            this.lblDBCHighAlarm.Size = new System.Drawing.Size(80, 16);
            this.lblDBCHighAlarm.TabIndex = 9;
            this.lblDBCHighAlarm.Text = "High Level";
            this.lblDBCHighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSoundLevel2
            // 
            this.lbSoundLevel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSoundLevel2.Location = new System.Drawing.Point(16, 52);
            this.lbSoundLevel2.Name = "lbSoundLevel2";
            this.lbSoundLevel2.Size = new System.Drawing.Size(113, 16);
            this.lbSoundLevel2.TabIndex = 5;
            this.lbSoundLevel2.Text = "Sound Level";
            this.lbSoundLevel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSoundLevel1
            // 
            this.lbSoundLevel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSoundLevel1.Location = new System.Drawing.Point(16, 25);
            this.lbSoundLevel1.Name = "lbSoundLevel1";
            this.lbSoundLevel1.Size = new System.Drawing.Size(113, 16);
            this.lbSoundLevel1.TabIndex = 5;
            this.lbSoundLevel1.Text = "Sound Level";
            this.lbSoundLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDBCLowAlarm
            // 
            this.lblDBCLowAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDBCLowAlarm.Location = new System.Drawing.Point(138, 54);
            this.lblDBCLowAlarm.Name = "lblDBCLowAlarm";
            this.lblDBCLowAlarm.Size = new System.Drawing.Size(77, 16);
            this.lblDBCLowAlarm.TabIndex = 7;
            this.lblDBCLowAlarm.Text = "Low Level";
            this.lblDBCLowAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDBAHighAlarm
            // 
            this.lblDBAHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDBAHighAlarm.Location = new System.Drawing.Point(317, 27);
            this.lblDBAHighAlarm.Name = "lblDBAHighAlarm";
            this.lblDBAHighAlarm.Size = new System.Drawing.Size(80, 16);
            this.lblDBAHighAlarm.TabIndex = 3;
            this.lblDBAHighAlarm.Text = "High Level";
            this.lblDBAHighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDBALowAlarm
            // 
            this.lblDBALowAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDBALowAlarm.Location = new System.Drawing.Point(138, 27);
            this.lblDBALowAlarm.Name = "lblDBALowAlarm";
            this.lblDBALowAlarm.Size = new System.Drawing.Size(77, 16);
            this.lblDBALowAlarm.TabIndex = 1;
            this.lblDBALowAlarm.Text = "Low Level";
            this.lblDBALowAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frm_dt3852_setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(528, 320);
            this.Controls.Add(this.gbAlarmSettings);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbBasicSettings);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_dt3852_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            this.gbBasicSettings.ResumeLayout(false);
            this.gbBasicSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSamplePoint)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbAlarmSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numLowAlarmDBC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHighAlarmDBC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHighAlarmDBA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowAlarmDBA)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbBasicSettings;
        private System.Windows.Forms.TextBox txtLoggerName;
        private System.Windows.Forms.Label lblLoggerName;
        private System.Windows.Forms.Label lblDisplay;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbMinimum;
        private System.Windows.Forms.RadioButton rbMaximum;
        private System.Windows.Forms.RadioButton rbNormal;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbDBC;
        private System.Windows.Forms.RadioButton rbDBA;
        private System.Windows.Forms.Label lblRatingCurve;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbSlow;
        private System.Windows.Forms.RadioButton rbFast;
        private System.Windows.Forms.Label lblMeasuringSpeed;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rbRange4;
        private System.Windows.Forms.RadioButton rbRange3;
        private System.Windows.Forms.RadioButton rbRange2;
        private System.Windows.Forms.RadioButton rbRange1;
        private System.Windows.Forms.Label lblMeasuringRange;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.Timer timCurrentTimer;
        private System.Windows.Forms.Label lb_wait;
        private System.Windows.Forms.Label lblSetting;
        private System.Windows.Forms.GroupBox gbAlarmSettings;
        private System.Windows.Forms.Label lblDBCUnitValue;
        private System.Windows.Forms.NumericUpDown numLowAlarmDBC;
        private System.Windows.Forms.NumericUpDown numHighAlarmDBC;
        private System.Windows.Forms.NumericUpDown numHighAlarmDBA;
        private System.Windows.Forms.NumericUpDown numLowAlarmDBA;
        private System.Windows.Forms.Label lblDBAUnitValue;
        private System.Windows.Forms.Label lblDBCUnitValue2;
        private System.Windows.Forms.Label lblDBAUnitValue2;
        private System.Windows.Forms.Label lblDBCHighAlarm;
        private System.Windows.Forms.Label lbSoundLevel2;
        private System.Windows.Forms.Label lbSoundLevel1;
        private System.Windows.Forms.Label lblDBCLowAlarm;
        private System.Windows.Forms.Label lblDBAHighAlarm;
        private System.Windows.Forms.Label lblDBALowAlarm;
        private System.Windows.Forms.CheckBox chk_infinite;
        private System.Windows.Forms.NumericUpDown numSamplePoint;
        private System.Windows.Forms.ComboBox cboSampleRate;
        private System.Windows.Forms.Label lblSampleRate;
        private System.Windows.Forms.Label lblSamplePoints;
    }
}

namespace DeviceClient.DataLogger.VC880
{
    partial class frm_vc880_setting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_vc880_setting));
            this.gbBasicSettings = new System.Windows.Forms.GroupBox();
            this.chk_infinite = new System.Windows.Forms.CheckBox();
            this.numSamplePoint = new System.Windows.Forms.NumericUpDown();
            this.cboSampleRate = new System.Windows.Forms.ComboBox();
            this.lblSampleRate = new System.Windows.Forms.Label();
            this.lblSamplePoints = new System.Windows.Forms.Label();
            this.chkDownloadReading = new System.Windows.Forms.CheckBox();
            this.chkSkipRepeat = new System.Windows.Forms.CheckBox();
            this.chkDisplayReading = new System.Windows.Forms.CheckBox();
            this.txtLoggerName = new System.Windows.Forms.TextBox();
            this.lblLoggerName = new System.Windows.Forms.Label();
            this.cboFunction = new System.Windows.Forms.ComboBox();
            this.lbFunction = new System.Windows.Forms.Label();
            this.gbAlarmSettings = new System.Windows.Forms.GroupBox();
            this.txtHighAlarm = new System.Windows.Forms.TextBox();
            this.txtLowAlarm = new System.Windows.Forms.TextBox();
            this.lblHighAlarm = new System.Windows.Forms.Label();
            this.lblLowAlarm = new System.Windows.Forms.Label();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblMeasurement = new System.Windows.Forms.Label();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timCurrentTimer = new System.Windows.Forms.Timer(this.components);
            this.lblConnected = new System.Windows.Forms.Label();
            this.gbBasicSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSamplePoint)).BeginInit();
            this.gbAlarmSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbBasicSettings
            // 
            this.gbBasicSettings.Controls.Add(this.chk_infinite);
            this.gbBasicSettings.Controls.Add(this.numSamplePoint);
            this.gbBasicSettings.Controls.Add(this.cboSampleRate);
            this.gbBasicSettings.Controls.Add(this.lblSampleRate);
            this.gbBasicSettings.Controls.Add(this.lblSamplePoints);
            this.gbBasicSettings.Controls.Add(this.chkDownloadReading);
            this.gbBasicSettings.Controls.Add(this.chkSkipRepeat);
            this.gbBasicSettings.Controls.Add(this.chkDisplayReading);
            this.gbBasicSettings.Controls.Add(this.txtLoggerName);
            this.gbBasicSettings.Controls.Add(this.lblLoggerName);
            this.gbBasicSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbBasicSettings.Location = new System.Drawing.Point(8, 8);
            this.gbBasicSettings.Name = "gbBasicSettings";
            this.gbBasicSettings.Size = new System.Drawing.Size(655, 161);
            this.gbBasicSettings.TabIndex = 1;
            this.gbBasicSettings.TabStop = false;
            this.gbBasicSettings.Text = "Basic Settings";
            // 
            // chk_infinite
            // 
            this.chk_infinite.AutoSize = true;
            this.chk_infinite.Location = new System.Drawing.Point(350, 56);
            this.chk_infinite.Name = "chk_infinite";
            this.chk_infinite.Size = new System.Drawing.Size(64, 20);
            this.chk_infinite.TabIndex = 4;
            this.chk_infinite.Text = "Infinite";
            this.chk_infinite.UseVisualStyleBackColor = true;
            this.chk_infinite.CheckedChanged += new System.EventHandler(this.chk_infinite_CheckedChanged);
            // 
            // numSamplePoint
            // 
            this.numSamplePoint.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numSamplePoint.Location = new System.Drawing.Point(214, 56);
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
            this.numSamplePoint.TabIndex = 3;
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
            this.cboSampleRate.Location = new System.Drawing.Point(214, 92);
            this.cboSampleRate.Name = "cboSampleRate";
            this.cboSampleRate.Size = new System.Drawing.Size(59, 24);
            this.cboSampleRate.TabIndex = 6;
            // 
            // lblSampleRate
            // 
            this.lblSampleRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSampleRate.Location = new System.Drawing.Point(13, 92);
            this.lblSampleRate.Name = "lblSampleRate";
            this.lblSampleRate.Size = new System.Drawing.Size(195, 22);
            this.lblSampleRate.TabIndex = 5;
            this.lblSampleRate.Text = "Sample Rate";
            this.lblSampleRate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSamplePoints
            // 
            this.lblSamplePoints.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSamplePoints.Location = new System.Drawing.Point(13, 56);
            this.lblSamplePoints.Name = "lblSamplePoints";
            this.lblSamplePoints.Size = new System.Drawing.Size(195, 22);
            this.lblSamplePoints.TabIndex = 2;
            this.lblSamplePoints.Text = "Sample Points";
            this.lblSamplePoints.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkDownloadReading
            // 
            this.chkDownloadReading.AutoSize = true;
            this.chkDownloadReading.Location = new System.Drawing.Point(519, 22);
            this.chkDownloadReading.Name = "chkDownloadReading";
            this.chkDownloadReading.Size = new System.Drawing.Size(129, 20);
            this.chkDownloadReading.TabIndex = 6;
            this.chkDownloadReading.Text = "Download reading";
            this.chkDownloadReading.UseVisualStyleBackColor = true;
            this.chkDownloadReading.Visible = false;
            this.chkDownloadReading.CheckedChanged += new System.EventHandler(this.chkDownloadReading_CheckedChanged);
            // 
            // chkSkipRepeat
            // 
            this.chkSkipRepeat.AutoSize = true;
            this.chkSkipRepeat.Location = new System.Drawing.Point(214, 125);
            this.chkSkipRepeat.Name = "chkSkipRepeat";
            this.chkSkipRepeat.Size = new System.Drawing.Size(139, 20);
            this.chkSkipRepeat.TabIndex = 6;
            this.chkSkipRepeat.Text = "Skip repeat reading";
            this.chkSkipRepeat.UseVisualStyleBackColor = true;
            this.chkSkipRepeat.CheckedChanged += new System.EventHandler(this.chkDisplayReading_CheckedChanged);
            // 
            // chkDisplayReading
            // 
            this.chkDisplayReading.AutoSize = true;
            this.chkDisplayReading.Location = new System.Drawing.Point(519, 48);
            this.chkDisplayReading.Name = "chkDisplayReading";
            this.chkDisplayReading.Size = new System.Drawing.Size(116, 20);
            this.chkDisplayReading.TabIndex = 6;
            this.chkDisplayReading.Text = "Display reading";
            this.chkDisplayReading.UseVisualStyleBackColor = true;
            this.chkDisplayReading.Visible = false;
            this.chkDisplayReading.CheckedChanged += new System.EventHandler(this.chkDisplayReading_CheckedChanged);
            // 
            // txtLoggerName
            // 
            this.txtLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoggerName.Location = new System.Drawing.Point(214, 23);
            this.txtLoggerName.MaxLength = 15;
            this.txtLoggerName.Name = "txtLoggerName";
            this.txtLoggerName.Size = new System.Drawing.Size(200, 22);
            this.txtLoggerName.TabIndex = 1;
            // 
            // lblLoggerName
            // 
            this.lblLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggerName.Location = new System.Drawing.Point(13, 23);
            this.lblLoggerName.Name = "lblLoggerName";
            this.lblLoggerName.Size = new System.Drawing.Size(195, 19);
            this.lblLoggerName.TabIndex = 0;
            this.lblLoggerName.Text = "Logger Name";
            this.lblLoggerName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboFunction
            // 
            this.cboFunction.DisplayMember = "Text";
            this.cboFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFunction.FormattingEnabled = true;
            this.cboFunction.Location = new System.Drawing.Point(160, 43);
            this.cboFunction.Name = "cboFunction";
            this.cboFunction.Size = new System.Drawing.Size(130, 24);
            this.cboFunction.TabIndex = 1;
            this.cboFunction.ValueMember = "Value";
            this.cboFunction.SelectedIndexChanged += new System.EventHandler(this.cboFunction_SelectedIndexChanged);
            // 
            // lbFunction
            // 
            this.lbFunction.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFunction.Location = new System.Drawing.Point(157, 21);
            this.lbFunction.Name = "lbFunction";
            this.lbFunction.Size = new System.Drawing.Size(95, 19);
            this.lbFunction.TabIndex = 0;
            this.lbFunction.Text = "Function";
            this.lbFunction.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbAlarmSettings
            // 
            this.gbAlarmSettings.Controls.Add(this.txtHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.txtLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.cboMode);
            this.gbAlarmSettings.Controls.Add(this.cboUnit);
            this.gbAlarmSettings.Controls.Add(this.lblMode);
            this.gbAlarmSettings.Controls.Add(this.cboFunction);
            this.gbAlarmSettings.Controls.Add(this.lblUnit);
            this.gbAlarmSettings.Controls.Add(this.lblMeasurement);
            this.gbAlarmSettings.Controls.Add(this.lbFunction);
            this.gbAlarmSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAlarmSettings.Location = new System.Drawing.Point(9, 176);
            this.gbAlarmSettings.Name = "gbAlarmSettings";
            this.gbAlarmSettings.Size = new System.Drawing.Size(651, 122);
            this.gbAlarmSettings.TabIndex = 2;
            this.gbAlarmSettings.TabStop = false;
            this.gbAlarmSettings.Text = "Alarm Settings";
            // 
            // txtHighAlarm
            // 
            this.txtHighAlarm.Location = new System.Drawing.Point(412, 81);
            this.txtHighAlarm.Name = "txtHighAlarm";
            this.txtHighAlarm.Size = new System.Drawing.Size(135, 22);
            this.txtHighAlarm.TabIndex = 6;
            this.txtHighAlarm.Leave += new System.EventHandler(this.txtHighAlarm_Leave);
            // 
            // txtLowAlarm
            // 
            this.txtLowAlarm.Location = new System.Drawing.Point(158, 81);
            this.txtLowAlarm.Name = "txtLowAlarm";
            this.txtLowAlarm.Size = new System.Drawing.Size(135, 22);
            this.txtLowAlarm.TabIndex = 4;
            this.txtLowAlarm.Leave += new System.EventHandler(this.txtLowAlarm_Leave);
            // 
            // lblHighAlarm
            // 
            this.lblHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHighAlarm.Location = new System.Drawing.Point(318, 81);
            this.lblHighAlarm.Name = "lblHighAlarm";
            this.lblHighAlarm.Size = new System.Drawing.Size(90, 22);
            this.lblHighAlarm.TabIndex = 5;
            this.lblHighAlarm.Text = "High Level";
            this.lblHighAlarm.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblLowAlarm
            // 
            this.lblLowAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLowAlarm.Location = new System.Drawing.Point(42, 81);
            this.lblLowAlarm.Name = "lblLowAlarm";
            this.lblLowAlarm.Size = new System.Drawing.Size(110, 22);
            this.lblLowAlarm.TabIndex = 3;
            this.lblLowAlarm.Text = "Low Level";
            this.lblLowAlarm.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboMode
            // 
            this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMode.FormattingEnabled = true;
            this.cboMode.Location = new System.Drawing.Point(439, 43);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(104, 24);
            this.cboMode.TabIndex = 1;
            this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
            // 
            // cboUnit
            // 
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.Location = new System.Drawing.Point(311, 43);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(104, 24);
            this.cboUnit.TabIndex = 1;
            this.cboUnit.SelectedIndexChanged += new System.EventHandler(this.cboUnit_SelectedIndexChanged);
            // 
            // lblMode
            // 
            this.lblMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.Location = new System.Drawing.Point(436, 21);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(95, 19);
            this.lblMode.TabIndex = 0;
            this.lblMode.Text = "Mode";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUnit
            // 
            this.lblUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(308, 21);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(95, 19);
            this.lblUnit.TabIndex = 0;
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMeasurement
            // 
            this.lblMeasurement.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeasurement.Location = new System.Drawing.Point(12, 43);
            this.lblMeasurement.Name = "lblMeasurement";
            this.lblMeasurement.Size = new System.Drawing.Size(95, 19);
            this.lblMeasurement.TabIndex = 0;
            this.lblMeasurement.Text = "Measurement";
            this.lblMeasurement.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(421, 309);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 3;
            this.btnDefault.Text = "Defualt";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Visible = false;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(501, 309);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(75, 23);
            this.btnSetup.TabIndex = 4;
            this.btnSetup.Text = "Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(581, 309);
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
            this.timCurrentTimer.Tick += new System.EventHandler(this.timCurrentTimer_Tick);
            // 
            // lblConnected
            // 
            this.lblConnected.Location = new System.Drawing.Point(5, 314);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(135, 16);
            this.lblConnected.TabIndex = 6;
            this.lblConnected.Text = "Disconnected";
            // 
            // frm_vc880_setting
            // 
            this.AcceptButton = this.btnSetup;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(680, 347);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.gbAlarmSettings);
            this.Controls.Add(this.gbBasicSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_vc880_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_appa_setting_FormClosing);
            this.gbBasicSettings.ResumeLayout(false);
            this.gbBasicSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSamplePoint)).EndInit();
            this.gbAlarmSettings.ResumeLayout(false);
            this.gbAlarmSettings.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbBasicSettings;
        private System.Windows.Forms.TextBox txtLoggerName;
        private System.Windows.Forms.Label lblLoggerName;
        private System.Windows.Forms.GroupBox gbAlarmSettings;
        private System.Windows.Forms.Label lblHighAlarm;
        private System.Windows.Forms.Label lblLowAlarm;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer timCurrentTimer;
        private System.Windows.Forms.ComboBox cboFunction;
        private System.Windows.Forms.Label lbFunction;
        private System.Windows.Forms.CheckBox chkDisplayReading;
        private System.Windows.Forms.CheckBox chkDownloadReading;
        private System.Windows.Forms.CheckBox chk_infinite;
        private System.Windows.Forms.NumericUpDown numSamplePoint;
        private System.Windows.Forms.ComboBox cboSampleRate;
        private System.Windows.Forms.Label lblSampleRate;
        private System.Windows.Forms.Label lblSamplePoints;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.TextBox txtHighAlarm;
        private System.Windows.Forms.TextBox txtLowAlarm;
        private System.Windows.Forms.ComboBox cboMode;
        private System.Windows.Forms.ComboBox cboUnit;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblMeasurement;
        private System.Windows.Forms.CheckBox chkSkipRepeat;
    }
}

namespace DeviceClient.DataLogger.APPA
{
    partial class frm_appa_setting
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_appa_setting));
            this.gbBasicSettings = new System.Windows.Forms.GroupBox();
            this.chk_infinite = new System.Windows.Forms.CheckBox();
            this.numSamplePoint = new System.Windows.Forms.NumericUpDown();
            this.cboSampleRate = new System.Windows.Forms.ComboBox();
            this.lblSampleRate = new System.Windows.Forms.Label();
            this.lblSamplePoints = new System.Windows.Forms.Label();
            this.chkDownloadReading = new System.Windows.Forms.CheckBox();
            this.chkDisplayReading = new System.Windows.Forms.CheckBox();
            this.txtLoggerName = new System.Windows.Forms.TextBox();
            this.lblLoggerName = new System.Windows.Forms.Label();
            this.cboMeasurement = new System.Windows.Forms.ComboBox();
            this.lblMeasurement = new System.Windows.Forms.Label();
            this.gbAlarmSettings = new System.Windows.Forms.GroupBox();
            this.txtHighAlarm = new System.Windows.Forms.TextBox();
            this.txtLowAlarm = new System.Windows.Forms.TextBox();
            this.lblHighAlarm = new System.Windows.Forms.Label();
            this.lblLowAlarm = new System.Windows.Forms.Label();
            this.lblMeasureField = new System.Windows.Forms.Label();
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
            this.gbBasicSettings.Controls.Add(this.chkDisplayReading);
            this.gbBasicSettings.Controls.Add(this.txtLoggerName);
            this.gbBasicSettings.Controls.Add(this.lblLoggerName);
            this.gbBasicSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbBasicSettings.Location = new System.Drawing.Point(8, 8);
            this.gbBasicSettings.Name = "gbBasicSettings";
            this.gbBasicSettings.Size = new System.Drawing.Size(655, 129);
            this.gbBasicSettings.TabIndex = 1;
            this.gbBasicSettings.TabStop = false;
            this.gbBasicSettings.Text = "Basic Settings";
            // 
            // chk_infinite
            // 
            this.chk_infinite.AutoSize = true;
            this.chk_infinite.Location = new System.Drawing.Point(372, 56);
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
            this.numSamplePoint.Location = new System.Drawing.Point(236, 56);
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
            this.cboSampleRate.Location = new System.Drawing.Point(236, 92);
            this.cboSampleRate.Name = "cboSampleRate";
            this.cboSampleRate.Size = new System.Drawing.Size(59, 24);
            this.cboSampleRate.TabIndex = 6;
            // 
            // lblSampleRate
            // 
            this.lblSampleRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSampleRate.Location = new System.Drawing.Point(13, 92);
            this.lblSampleRate.Name = "lblSampleRate";
            this.lblSampleRate.Size = new System.Drawing.Size(187, 22);
            this.lblSampleRate.TabIndex = 5;
            this.lblSampleRate.Text = "Sample Rate";
            this.lblSampleRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSamplePoints
            // 
            this.lblSamplePoints.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSamplePoints.Location = new System.Drawing.Point(13, 56);
            this.lblSamplePoints.Name = "lblSamplePoints";
            this.lblSamplePoints.Size = new System.Drawing.Size(185, 22);
            this.lblSamplePoints.TabIndex = 2;
            this.lblSamplePoints.Text = "Sample Points";
            this.lblSamplePoints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.txtLoggerName.Location = new System.Drawing.Point(236, 23);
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
            this.lblLoggerName.Size = new System.Drawing.Size(167, 19);
            this.lblLoggerName.TabIndex = 0;
            this.lblLoggerName.Text = "Logger Name";
            this.lblLoggerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboMeasurement
            // 
            this.cboMeasurement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMeasurement.FormattingEnabled = true;
            this.cboMeasurement.Location = new System.Drawing.Point(154, 26);
            this.cboMeasurement.Name = "cboMeasurement";
            this.cboMeasurement.Size = new System.Drawing.Size(200, 24);
            this.cboMeasurement.TabIndex = 1;
            this.cboMeasurement.SelectedIndexChanged += new System.EventHandler(this.cboMeasurement_SelectedIndexChanged);
            // 
            // lblMeasurement
            // 
            this.lblMeasurement.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeasurement.Location = new System.Drawing.Point(6, 26);
            this.lblMeasurement.Name = "lblMeasurement";
            this.lblMeasurement.Size = new System.Drawing.Size(95, 19);
            this.lblMeasurement.TabIndex = 0;
            this.lblMeasurement.Text = "Measurement";
            this.lblMeasurement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbAlarmSettings
            // 
            this.gbAlarmSettings.Controls.Add(this.txtHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.txtLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblHighAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblLowAlarm);
            this.gbAlarmSettings.Controls.Add(this.lblMeasureField);
            this.gbAlarmSettings.Controls.Add(this.cboMeasurement);
            this.gbAlarmSettings.Controls.Add(this.lblMeasurement);
            this.gbAlarmSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAlarmSettings.Location = new System.Drawing.Point(9, 149);
            this.gbAlarmSettings.Name = "gbAlarmSettings";
            this.gbAlarmSettings.Size = new System.Drawing.Size(651, 96);
            this.gbAlarmSettings.TabIndex = 2;
            this.gbAlarmSettings.TabStop = false;
            this.gbAlarmSettings.Text = "Alarm Settings";
            // 
            // txtHighAlarm
            // 
            this.txtHighAlarm.Location = new System.Drawing.Point(489, 59);
            this.txtHighAlarm.Name = "txtHighAlarm";
            this.txtHighAlarm.Size = new System.Drawing.Size(135, 22);
            this.txtHighAlarm.TabIndex = 6;
            this.txtHighAlarm.Leave += new System.EventHandler(this.txtHighAlarm_Leave);
            // 
            // txtLowAlarm
            // 
            this.txtLowAlarm.Location = new System.Drawing.Point(235, 59);
            this.txtLowAlarm.Name = "txtLowAlarm";
            this.txtLowAlarm.Size = new System.Drawing.Size(135, 22);
            this.txtLowAlarm.TabIndex = 4;
            this.txtLowAlarm.Leave += new System.EventHandler(this.txtLowAlarm_Leave);
            // 
            // lblHighAlarm
            // 
            this.lblHighAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHighAlarm.Location = new System.Drawing.Point(395, 59);
            this.lblHighAlarm.Name = "lblHighAlarm";
            this.lblHighAlarm.Size = new System.Drawing.Size(90, 22);
            this.lblHighAlarm.TabIndex = 5;
            this.lblHighAlarm.Text = "High Level";
            this.lblHighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLowAlarm
            // 
            this.lblLowAlarm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLowAlarm.Location = new System.Drawing.Point(139, 59);
            this.lblLowAlarm.Name = "lblLowAlarm";
            this.lblLowAlarm.Size = new System.Drawing.Size(94, 22);
            this.lblLowAlarm.TabIndex = 3;
            this.lblLowAlarm.Text = "Low Level";
            this.lblLowAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMeasureField
            // 
            this.lblMeasureField.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeasureField.Location = new System.Drawing.Point(12, 59);
            this.lblMeasureField.Name = "lblMeasureField";
            this.lblMeasureField.Size = new System.Drawing.Size(112, 22);
            this.lblMeasureField.TabIndex = 2;
            this.lblMeasureField.Text = "Voltage";
            this.lblMeasureField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(428, 251);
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
            this.btnSetup.Location = new System.Drawing.Point(508, 251);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(75, 23);
            this.btnSetup.TabIndex = 4;
            this.btnSetup.Text = "Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(588, 251);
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
            this.lblConnected.Location = new System.Drawing.Point(12, 256);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(135, 16);
            this.lblConnected.TabIndex = 6;
            this.lblConnected.Text = "Disconnected";
            // 
            // frm_appa_setting
            // 
            this.AcceptButton = this.btnSetup;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(675, 285);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.gbAlarmSettings);
            this.Controls.Add(this.gbBasicSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_appa_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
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
        private System.Windows.Forms.Label lblMeasureField;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer timCurrentTimer;
        private System.Windows.Forms.ComboBox cboMeasurement;
        private System.Windows.Forms.Label lblMeasurement;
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
    }
}

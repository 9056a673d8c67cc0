namespace DeviceClient.DataLogger.VC890
{
    partial class frm_vc890_device_setting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_vc890_device_setting));
            this.ti_timer = new System.Windows.Forms.Timer(this.components);
            this.rbLi = new System.Windows.Forms.RadioButton();
            this.rbAlkaline = new System.Windows.Forms.RadioButton();
            this.rbOffNever = new System.Windows.Forms.RadioButton();
            this.rbOff15 = new System.Windows.Forms.RadioButton();
            this.rbOff30 = new System.Windows.Forms.RadioButton();
            this.rbOff5 = new System.Windows.Forms.RadioButton();
            this.rbMemoryOverwrite = new System.Windows.Forms.RadioButton();
            this.rbMemoryFix = new System.Windows.Forms.RadioButton();
            this.rbLoggerDeactivate = new System.Windows.Forms.RadioButton();
            this.rbLoggingActivate = new System.Windows.Forms.RadioButton();
            this.combSamplingRate = new System.Windows.Forms.ComboBox();
            this.rbBatteryDeactivate = new System.Windows.Forms.RadioButton();
            this.rbBatteryActivate = new System.Windows.Forms.RadioButton();
            this.gbDateTime = new System.Windows.Forms.GroupBox();
            this.btnSetTime = new System.Windows.Forms.Button();
            this.chkSysTime = new System.Windows.Forms.CheckBox();
            this.dtpSystemDate = new System.Windows.Forms.DateTimePicker();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblConnected = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tiMessage = new System.Windows.Forms.Timer(this.components);
            this.gbOtherSetting = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOtherSet = new System.Windows.Forms.Button();
            this.gbAutoPowerOff = new System.Windows.Forms.Label();
            this.gbSamplingRate = new System.Windows.Forms.Label();
            this.gbSavingMode = new System.Windows.Forms.Label();
            this.gbSavingModeLogging = new System.Windows.Forms.Label();
            this.gbLoggerMemory = new System.Windows.Forms.Label();
            this.gbBattery = new System.Windows.Forms.Label();
            this.tiIniti = new System.Windows.Forms.Timer(this.components);
            this.gbDateTime.SuspendLayout();
            this.gbOtherSetting.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ti_timer
            // 
            this.ti_timer.Enabled = true;
            this.ti_timer.Interval = 1000;
            this.ti_timer.Tick += new System.EventHandler(this.ti_timer_Tick);
            // 
            // rbLi
            // 
            this.rbLi.AutoSize = true;
            this.rbLi.Location = new System.Drawing.Point(154, 10);
            this.rbLi.Name = "rbLi";
            this.rbLi.Size = new System.Drawing.Size(159, 19);
            this.rbLi.TabIndex = 1;
            this.rbLi.Text = "Li-Akku  (Lithium battery)";
            this.rbLi.UseVisualStyleBackColor = true;
            // 
            // rbAlkaline
            // 
            this.rbAlkaline.AutoSize = true;
            this.rbAlkaline.Checked = true;
            this.rbAlkaline.Location = new System.Drawing.Point(12, 10);
            this.rbAlkaline.Name = "rbAlkaline";
            this.rbAlkaline.Size = new System.Drawing.Size(68, 19);
            this.rbAlkaline.TabIndex = 0;
            this.rbAlkaline.TabStop = true;
            this.rbAlkaline.Text = "Alkaline";
            this.rbAlkaline.UseVisualStyleBackColor = true;
            // 
            // rbOffNever
            // 
            this.rbOffNever.AutoSize = true;
            this.rbOffNever.Location = new System.Drawing.Point(152, 33);
            this.rbOffNever.Name = "rbOffNever";
            this.rbOffNever.Size = new System.Drawing.Size(57, 19);
            this.rbOffNever.TabIndex = 3;
            this.rbOffNever.Text = "Never";
            this.rbOffNever.UseVisualStyleBackColor = true;
            // 
            // rbOff15
            // 
            this.rbOff15.AutoSize = true;
            this.rbOff15.Location = new System.Drawing.Point(152, 2);
            this.rbOff15.Name = "rbOff15";
            this.rbOff15.Size = new System.Drawing.Size(70, 19);
            this.rbOff15.TabIndex = 2;
            this.rbOff15.Text = "15 mins";
            this.rbOff15.UseVisualStyleBackColor = true;
            // 
            // rbOff30
            // 
            this.rbOff30.AutoSize = true;
            this.rbOff30.Location = new System.Drawing.Point(10, 33);
            this.rbOff30.Name = "rbOff30";
            this.rbOff30.Size = new System.Drawing.Size(70, 19);
            this.rbOff30.TabIndex = 1;
            this.rbOff30.Text = "30 mins";
            this.rbOff30.UseVisualStyleBackColor = true;
            // 
            // rbOff5
            // 
            this.rbOff5.AutoSize = true;
            this.rbOff5.Checked = true;
            this.rbOff5.Location = new System.Drawing.Point(10, 2);
            this.rbOff5.Name = "rbOff5";
            this.rbOff5.Size = new System.Drawing.Size(63, 19);
            this.rbOff5.TabIndex = 0;
            this.rbOff5.TabStop = true;
            this.rbOff5.Text = "5 mins";
            this.rbOff5.UseVisualStyleBackColor = true;
            // 
            // rbMemoryOverwrite
            // 
            this.rbMemoryOverwrite.AutoSize = true;
            this.rbMemoryOverwrite.Location = new System.Drawing.Point(154, 8);
            this.rbMemoryOverwrite.Name = "rbMemoryOverwrite";
            this.rbMemoryOverwrite.Size = new System.Drawing.Size(76, 19);
            this.rbMemoryOverwrite.TabIndex = 4;
            this.rbMemoryOverwrite.Text = "Overwrite";
            this.rbMemoryOverwrite.UseVisualStyleBackColor = true;
            // 
            // rbMemoryFix
            // 
            this.rbMemoryFix.AutoSize = true;
            this.rbMemoryFix.Checked = true;
            this.rbMemoryFix.Location = new System.Drawing.Point(11, 8);
            this.rbMemoryFix.Name = "rbMemoryFix";
            this.rbMemoryFix.Size = new System.Drawing.Size(40, 19);
            this.rbMemoryFix.TabIndex = 3;
            this.rbMemoryFix.TabStop = true;
            this.rbMemoryFix.Text = "Fix";
            this.rbMemoryFix.UseVisualStyleBackColor = true;
            // 
            // rbLoggerDeactivate
            // 
            this.rbLoggerDeactivate.AutoSize = true;
            this.rbLoggerDeactivate.Location = new System.Drawing.Point(153, 11);
            this.rbLoggerDeactivate.Name = "rbLoggerDeactivate";
            this.rbLoggerDeactivate.Size = new System.Drawing.Size(82, 19);
            this.rbLoggerDeactivate.TabIndex = 6;
            this.rbLoggerDeactivate.Text = "Deactivate";
            this.rbLoggerDeactivate.UseVisualStyleBackColor = true;
            // 
            // rbLoggingActivate
            // 
            this.rbLoggingActivate.AutoSize = true;
            this.rbLoggingActivate.Checked = true;
            this.rbLoggingActivate.Location = new System.Drawing.Point(11, 11);
            this.rbLoggingActivate.Name = "rbLoggingActivate";
            this.rbLoggingActivate.Size = new System.Drawing.Size(66, 19);
            this.rbLoggingActivate.TabIndex = 5;
            this.rbLoggingActivate.TabStop = true;
            this.rbLoggingActivate.Text = "Activate";
            this.rbLoggingActivate.UseVisualStyleBackColor = true;
            // 
            // combSamplingRate
            // 
            this.combSamplingRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combSamplingRate.FormattingEnabled = true;
            this.combSamplingRate.Items.AddRange(new object[] {
            "1s",
            "2s",
            "3s",
            "4s",
            "5s",
            "6s",
            "7s",
            "8s",
            "9s",
            "10s"});
            this.combSamplingRate.Location = new System.Drawing.Point(307, 214);
            this.combSamplingRate.Name = "combSamplingRate";
            this.combSamplingRate.Size = new System.Drawing.Size(140, 23);
            this.combSamplingRate.TabIndex = 0;
            // 
            // rbBatteryDeactivate
            // 
            this.rbBatteryDeactivate.AutoSize = true;
            this.rbBatteryDeactivate.Location = new System.Drawing.Point(153, 8);
            this.rbBatteryDeactivate.Name = "rbBatteryDeactivate";
            this.rbBatteryDeactivate.Size = new System.Drawing.Size(82, 19);
            this.rbBatteryDeactivate.TabIndex = 6;
            this.rbBatteryDeactivate.Text = "Deactivate";
            this.rbBatteryDeactivate.UseVisualStyleBackColor = true;
            // 
            // rbBatteryActivate
            // 
            this.rbBatteryActivate.AutoSize = true;
            this.rbBatteryActivate.Checked = true;
            this.rbBatteryActivate.Location = new System.Drawing.Point(11, 8);
            this.rbBatteryActivate.Name = "rbBatteryActivate";
            this.rbBatteryActivate.Size = new System.Drawing.Size(66, 19);
            this.rbBatteryActivate.TabIndex = 5;
            this.rbBatteryActivate.TabStop = true;
            this.rbBatteryActivate.Text = "Activate";
            this.rbBatteryActivate.UseVisualStyleBackColor = true;
            // 
            // gbDateTime
            // 
            this.gbDateTime.Controls.Add(this.btnSetTime);
            this.gbDateTime.Controls.Add(this.chkSysTime);
            this.gbDateTime.Controls.Add(this.dtpSystemDate);
            this.gbDateTime.Location = new System.Drawing.Point(16, 22);
            this.gbDateTime.Name = "gbDateTime";
            this.gbDateTime.Size = new System.Drawing.Size(635, 73);
            this.gbDateTime.TabIndex = 80;
            this.gbDateTime.TabStop = false;
            this.gbDateTime.Text = "Date / Time";
            // 
            // btnSetTime
            // 
            this.btnSetTime.Location = new System.Drawing.Point(534, 37);
            this.btnSetTime.Name = "btnSetTime";
            this.btnSetTime.Size = new System.Drawing.Size(75, 23);
            this.btnSetTime.TabIndex = 7;
            this.btnSetTime.Text = "Set";
            this.btnSetTime.UseVisualStyleBackColor = true;
            this.btnSetTime.Click += new System.EventHandler(this.btnSetTime_Click_1);
            // 
            // chkSysTime
            // 
            this.chkSysTime.AutoSize = true;
            this.chkSysTime.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSysTime.Checked = true;
            this.chkSysTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSysTime.Location = new System.Drawing.Point(186, 37);
            this.chkSysTime.Name = "chkSysTime";
            this.chkSysTime.Size = new System.Drawing.Size(124, 19);
            this.chkSysTime.TabIndex = 6;
            this.chkSysTime.Text = "Use System Time";
            this.chkSysTime.UseVisualStyleBackColor = true;
            this.chkSysTime.CheckedChanged += new System.EventHandler(this.chkSysTime_CheckedChanged);
            // 
            // dtpSystemDate
            // 
            this.dtpSystemDate.CustomFormat = "dd-MM-yyyy HH:mm:ss";
            this.dtpSystemDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSystemDate.Location = new System.Drawing.Point(27, 33);
            this.dtpSystemDate.Name = "dtpSystemDate";
            this.dtpSystemDate.Size = new System.Drawing.Size(153, 21);
            this.dtpSystemDate.TabIndex = 5;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(553, 484);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 81;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblConnected
            // 
            this.lblConnected.Location = new System.Drawing.Point(16, 474);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(157, 18);
            this.lblConnected.TabIndex = 82;
            this.lblConnected.Text = "Disconnected";
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.Blue;
            this.lblMessage.Location = new System.Drawing.Point(134, 485);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(280, 23);
            this.lblMessage.TabIndex = 83;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMessage.Click += new System.EventHandler(this.lblMessage_Click);
            // 
            // tiMessage
            // 
            this.tiMessage.Interval = 3000;
            this.tiMessage.Tick += new System.EventHandler(this.tiMessage_Tick);
            // 
            // gbOtherSetting
            // 
            this.gbOtherSetting.Controls.Add(this.panel5);
            this.gbOtherSetting.Controls.Add(this.panel4);
            this.gbOtherSetting.Controls.Add(this.panel3);
            this.gbOtherSetting.Controls.Add(this.panel2);
            this.gbOtherSetting.Controls.Add(this.panel1);
            this.gbOtherSetting.Controls.Add(this.btnOtherSet);
            this.gbOtherSetting.Controls.Add(this.gbAutoPowerOff);
            this.gbOtherSetting.Controls.Add(this.gbSamplingRate);
            this.gbOtherSetting.Controls.Add(this.gbSavingMode);
            this.gbOtherSetting.Controls.Add(this.combSamplingRate);
            this.gbOtherSetting.Controls.Add(this.gbSavingModeLogging);
            this.gbOtherSetting.Controls.Add(this.gbLoggerMemory);
            this.gbOtherSetting.Controls.Add(this.gbBattery);
            this.gbOtherSetting.Location = new System.Drawing.Point(17, 103);
            this.gbOtherSetting.Name = "gbOtherSetting";
            this.gbOtherSetting.Size = new System.Drawing.Size(634, 364);
            this.gbOtherSetting.TabIndex = 84;
            this.gbOtherSetting.TabStop = false;
            this.gbOtherSetting.Text = "Other Setting";
            this.gbOtherSetting.Enter += new System.EventHandler(this.gbOtherSetting_Enter);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rbOffNever);
            this.panel5.Controls.Add(this.rbOff15);
            this.panel5.Controls.Add(this.rbOff30);
            this.panel5.Controls.Add(this.rbOff5);
            this.panel5.Location = new System.Drawing.Point(297, 259);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(313, 61);
            this.panel5.TabIndex = 12;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbBatteryDeactivate);
            this.panel4.Controls.Add(this.rbBatteryActivate);
            this.panel4.Location = new System.Drawing.Point(296, 161);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(315, 40);
            this.panel4.TabIndex = 11;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbLoggerDeactivate);
            this.panel3.Controls.Add(this.rbLoggingActivate);
            this.panel3.Location = new System.Drawing.Point(295, 112);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(316, 41);
            this.panel3.TabIndex = 10;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbLi);
            this.panel2.Controls.Add(this.rbAlkaline);
            this.panel2.Location = new System.Drawing.Point(295, 21);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(317, 41);
            this.panel2.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbMemoryOverwrite);
            this.panel1.Controls.Add(this.rbMemoryFix);
            this.panel1.Location = new System.Drawing.Point(295, 68);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(317, 36);
            this.panel1.TabIndex = 8;
            // 
            // btnOtherSet
            // 
            this.btnOtherSet.Location = new System.Drawing.Point(533, 335);
            this.btnOtherSet.Name = "btnOtherSet";
            this.btnOtherSet.Size = new System.Drawing.Size(75, 23);
            this.btnOtherSet.TabIndex = 7;
            this.btnOtherSet.Text = "Set";
            this.btnOtherSet.UseVisualStyleBackColor = true;
            this.btnOtherSet.Click += new System.EventHandler(this.btnBatterySet_Click_1);
            // 
            // gbAutoPowerOff
            // 
            this.gbAutoPowerOff.AutoSize = true;
            this.gbAutoPowerOff.Location = new System.Drawing.Point(21, 263);
            this.gbAutoPowerOff.Name = "gbAutoPowerOff";
            this.gbAutoPowerOff.Size = new System.Drawing.Size(87, 15);
            this.gbAutoPowerOff.TabIndex = 0;
            this.gbAutoPowerOff.Text = "Auto Power Off";
            // 
            // gbSamplingRate
            // 
            this.gbSamplingRate.AutoSize = true;
            this.gbSamplingRate.Location = new System.Drawing.Point(21, 217);
            this.gbSamplingRate.Name = "gbSamplingRate";
            this.gbSamplingRate.Size = new System.Drawing.Size(126, 15);
            this.gbSamplingRate.TabIndex = 0;
            this.gbSamplingRate.Text = "Logger Sampling rate";
            // 
            // gbSavingMode
            // 
            this.gbSavingMode.AutoSize = true;
            this.gbSavingMode.Location = new System.Drawing.Point(21, 171);
            this.gbSavingMode.Name = "gbSavingMode";
            this.gbSavingMode.Size = new System.Drawing.Size(93, 15);
            this.gbSavingMode.TabIndex = 0;
            this.gbSavingMode.Text = "Auto brightness";
            // 
            // gbSavingModeLogging
            // 
            this.gbSavingModeLogging.AutoSize = true;
            this.gbSavingModeLogging.Location = new System.Drawing.Point(21, 125);
            this.gbSavingModeLogging.Name = "gbSavingModeLogging";
            this.gbSavingModeLogging.Size = new System.Drawing.Size(115, 15);
            this.gbSavingModeLogging.TabIndex = 0;
            this.gbSavingModeLogging.Text = "Logger data display";
            // 
            // gbLoggerMemory
            // 
            this.gbLoggerMemory.AutoSize = true;
            this.gbLoggerMemory.Location = new System.Drawing.Point(21, 79);
            this.gbLoggerMemory.Name = "gbLoggerMemory";
            this.gbLoggerMemory.Size = new System.Drawing.Size(92, 15);
            this.gbLoggerMemory.TabIndex = 0;
            this.gbLoggerMemory.Text = "Logger Memory";
            // 
            // gbBattery
            // 
            this.gbBattery.AutoSize = true;
            this.gbBattery.Location = new System.Drawing.Point(21, 33);
            this.gbBattery.Name = "gbBattery";
            this.gbBattery.Size = new System.Drawing.Size(44, 15);
            this.gbBattery.TabIndex = 0;
            this.gbBattery.Text = "Battery";
            // 
            // tiIniti
            // 
            this.tiIniti.Enabled = true;
            this.tiIniti.Tick += new System.EventHandler(this.tiIniti_Tick);
            // 
            // frm_vc890_device_setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(666, 520);
            this.Controls.Add(this.gbOtherSetting);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbDateTime);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_vc890_device_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Setting";
            this.Load += new System.EventHandler(this.frm_vc890_device_setting_Load);
            this.gbDateTime.ResumeLayout(false);
            this.gbDateTime.PerformLayout();
            this.gbOtherSetting.ResumeLayout(false);
            this.gbOtherSetting.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer ti_timer;
        private System.Windows.Forms.RadioButton rbLi;
        private System.Windows.Forms.RadioButton rbAlkaline;
        private System.Windows.Forms.RadioButton rbOffNever;
        private System.Windows.Forms.RadioButton rbOff15;
        private System.Windows.Forms.RadioButton rbOff30;
        private System.Windows.Forms.RadioButton rbOff5;
        private System.Windows.Forms.RadioButton rbMemoryOverwrite;
        private System.Windows.Forms.RadioButton rbMemoryFix;
        private System.Windows.Forms.RadioButton rbLoggerDeactivate;
        private System.Windows.Forms.RadioButton rbLoggingActivate;
        private System.Windows.Forms.ComboBox combSamplingRate;
        private System.Windows.Forms.RadioButton rbBatteryDeactivate;
        private System.Windows.Forms.RadioButton rbBatteryActivate;
        private System.Windows.Forms.GroupBox gbDateTime;
        private System.Windows.Forms.Button btnSetTime;
        private System.Windows.Forms.CheckBox chkSysTime;
        private System.Windows.Forms.DateTimePicker dtpSystemDate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Timer tiMessage;
        private System.Windows.Forms.GroupBox gbOtherSetting;
        private System.Windows.Forms.Label gbBattery;
        private System.Windows.Forms.Label gbSavingModeLogging;
        private System.Windows.Forms.Label gbLoggerMemory;
        private System.Windows.Forms.Label gbSamplingRate;
        private System.Windows.Forms.Label gbSavingMode;
        private System.Windows.Forms.Label gbAutoPowerOff;
        private System.Windows.Forms.Button btnOtherSet;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer tiIniti;
    }
}

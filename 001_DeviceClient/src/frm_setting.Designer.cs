namespace DeviceClient
{
    partial class frm_setting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_setting));
            this.gbSMTP = new System.Windows.Forms.GroupBox();
            this.chkSSL = new System.Windows.Forms.CheckBox();
            this.tx_port = new System.Windows.Forms.TextBox();
            this.tx_smtp_password = new System.Windows.Forms.TextBox();
            this.tx_smtp_login = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tx_email_sender = new System.Windows.Forms.TextBox();
            this.tx_smtp = new System.Windows.Forms.TextBox();
            this.lblLogin = new System.Windows.Forms.Label();
            this.lblEmailSender = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.lbServer = new System.Windows.Forms.Label();
            this.gbUnit = new System.Windows.Forms.GroupBox();
            this.combAirPressure = new System.Windows.Forms.ComboBox();
            this.lblAir = new System.Windows.Forms.Label();
            this.combTemperature = new System.Windows.Forms.ComboBox();
            this.lbTemperature = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbHouseKeep = new System.Windows.Forms.GroupBox();
            this.numHousekeep = new System.Windows.Forms.NumericUpDown();
            this.lblDays = new System.Windows.Forms.Label();
            this.lblRemoveAfter = new System.Windows.Forms.Label();
            this.btnRestart = new System.Windows.Forms.Button();
            this.gbWebServer = new System.Windows.Forms.GroupBox();
            this.numMaxLogin = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.tx_message = new System.Windows.Forms.TextBox();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.llIPValue = new System.Windows.Forms.LinkLabel();
            this.lblIPValue = new System.Windows.Forms.Label();
            this.lblURL = new System.Windows.Forms.Label();
            this.tx_server_port = new System.Windows.Forms.TextBox();
            this.lblPortNumber = new System.Windows.Forms.Label();
            this.gbDownloadData = new System.Windows.Forms.GroupBox();
            this.chk_download = new System.Windows.Forms.CheckBox();
            this.gbSMTP.SuspendLayout();
            this.gbUnit.SuspendLayout();
            this.gbHouseKeep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHousekeep)).BeginInit();
            this.gbWebServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxLogin)).BeginInit();
            this.gbDownloadData.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSMTP
            // 
            this.gbSMTP.Controls.Add(this.chkSSL);
            this.gbSMTP.Controls.Add(this.tx_port);
            this.gbSMTP.Controls.Add(this.tx_smtp_password);
            this.gbSMTP.Controls.Add(this.tx_smtp_login);
            this.gbSMTP.Controls.Add(this.lblPassword);
            this.gbSMTP.Controls.Add(this.tx_email_sender);
            this.gbSMTP.Controls.Add(this.tx_smtp);
            this.gbSMTP.Controls.Add(this.lblLogin);
            this.gbSMTP.Controls.Add(this.lblEmailSender);
            this.gbSMTP.Controls.Add(this.lblPort);
            this.gbSMTP.Controls.Add(this.lbServer);
            this.gbSMTP.Location = new System.Drawing.Point(10, 240);
            this.gbSMTP.Name = "gbSMTP";
            this.gbSMTP.Size = new System.Drawing.Size(413, 130);
            this.gbSMTP.TabIndex = 1;
            this.gbSMTP.TabStop = false;
            this.gbSMTP.Text = "Email Setting";
            this.gbSMTP.Enter += new System.EventHandler(this.gbSMTP_Enter);
            // 
            // chkSSL
            // 
            this.chkSSL.AutoSize = true;
            this.chkSSL.Location = new System.Drawing.Point(83, 105);
            this.chkSSL.Name = "chkSSL";
            this.chkSSL.Size = new System.Drawing.Size(82, 17);
            this.chkSSL.TabIndex = 7;
            this.chkSSL.Text = "Enable SSL";
            this.chkSSL.UseVisualStyleBackColor = true;
            // 
            // tx_port
            // 
            this.tx_port.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_port.Location = new System.Drawing.Point(348, 46);
            this.tx_port.MaxLength = 4;
            this.tx_port.Name = "tx_port";
            this.tx_port.Size = new System.Drawing.Size(40, 21);
            this.tx_port.TabIndex = 2;
            // 
            // tx_smtp_password
            // 
            this.tx_smtp_password.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_smtp_password.Location = new System.Drawing.Point(289, 73);
            this.tx_smtp_password.Name = "tx_smtp_password";
            this.tx_smtp_password.Size = new System.Drawing.Size(99, 21);
            this.tx_smtp_password.TabIndex = 6;
            // 
            // tx_smtp_login
            // 
            this.tx_smtp_login.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_smtp_login.Location = new System.Drawing.Point(99, 73);
            this.tx_smtp_login.Name = "tx_smtp_login";
            this.tx_smtp_login.Size = new System.Drawing.Size(106, 21);
            this.tx_smtp_login.TabIndex = 4;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(220, 76);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(63, 15);
            this.lblPassword.TabIndex = 5;
            this.lblPassword.Text = "Password";
            // 
            // tx_email_sender
            // 
            this.tx_email_sender.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_email_sender.Location = new System.Drawing.Point(99, 19);
            this.tx_email_sender.Name = "tx_email_sender";
            this.tx_email_sender.Size = new System.Drawing.Size(197, 21);
            this.tx_email_sender.TabIndex = 0;
            // 
            // tx_smtp
            // 
            this.tx_smtp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_smtp.Location = new System.Drawing.Point(99, 46);
            this.tx_smtp.Name = "tx_smtp";
            this.tx_smtp.Size = new System.Drawing.Size(197, 21);
            this.tx_smtp.TabIndex = 0;
            this.tx_smtp.TextChanged += new System.EventHandler(this.tx_smtp_TextChanged);
            // 
            // lblLogin
            // 
            this.lblLogin.AutoSize = true;
            this.lblLogin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogin.Location = new System.Drawing.Point(6, 76);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(53, 15);
            this.lblLogin.TabIndex = 3;
            this.lblLogin.Text = "Login ID";
            // 
            // lblEmailSender
            // 
            this.lblEmailSender.AutoSize = true;
            this.lblEmailSender.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmailSender.Location = new System.Drawing.Point(6, 22);
            this.lblEmailSender.Name = "lblEmailSender";
            this.lblEmailSender.Size = new System.Drawing.Size(82, 15);
            this.lblEmailSender.TabIndex = 0;
            this.lblEmailSender.Text = "Email Sender";
            this.lblEmailSender.Click += new System.EventHandler(this.label1_Click);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPort.Location = new System.Drawing.Point(313, 49);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(29, 15);
            this.lblPort.TabIndex = 1;
            this.lblPort.Text = "Port";
            // 
            // lbServer
            // 
            this.lbServer.AutoSize = true;
            this.lbServer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbServer.Location = new System.Drawing.Point(6, 49);
            this.lbServer.Name = "lbServer";
            this.lbServer.Size = new System.Drawing.Size(77, 15);
            this.lbServer.TabIndex = 0;
            this.lbServer.Text = "SMTP Server";
            // 
            // gbUnit
            // 
            this.gbUnit.Controls.Add(this.combAirPressure);
            this.gbUnit.Controls.Add(this.lblAir);
            this.gbUnit.Controls.Add(this.combTemperature);
            this.gbUnit.Controls.Add(this.lbTemperature);
            this.gbUnit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbUnit.Location = new System.Drawing.Point(11, 12);
            this.gbUnit.Name = "gbUnit";
            this.gbUnit.Size = new System.Drawing.Size(410, 84);
            this.gbUnit.TabIndex = 2;
            this.gbUnit.TabStop = false;
            this.gbUnit.Text = "Unit Preference";
            // 
            // combAirPressure
            // 
            this.combAirPressure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combAirPressure.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combAirPressure.FormattingEnabled = true;
            this.combAirPressure.Items.AddRange(new object[] {
            "hPa",
            "kPa",
            "Bar",
            "PSI"});
            this.combAirPressure.Location = new System.Drawing.Point(96, 54);
            this.combAirPressure.Name = "combAirPressure";
            this.combAirPressure.Size = new System.Drawing.Size(147, 23);
            this.combAirPressure.TabIndex = 3;
            // 
            // lblAir
            // 
            this.lblAir.AutoSize = true;
            this.lblAir.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAir.Location = new System.Drawing.Point(6, 58);
            this.lblAir.Name = "lblAir";
            this.lblAir.Size = new System.Drawing.Size(75, 15);
            this.lblAir.TabIndex = 2;
            this.lblAir.Text = "Air Pressure";
            // 
            // combTemperature
            // 
            this.combTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combTemperature.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combTemperature.FormattingEnabled = true;
            this.combTemperature.Items.AddRange(new object[] {
            "Celsius",
            "Fahrenheit"});
            this.combTemperature.Location = new System.Drawing.Point(96, 22);
            this.combTemperature.Name = "combTemperature";
            this.combTemperature.Size = new System.Drawing.Size(147, 23);
            this.combTemperature.TabIndex = 1;
            // 
            // lbTemperature
            // 
            this.lbTemperature.AutoSize = true;
            this.lbTemperature.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTemperature.Location = new System.Drawing.Point(6, 26);
            this.lbTemperature.Name = "lbTemperature";
            this.lbTemperature.Size = new System.Drawing.Size(78, 15);
            this.lbTemperature.TabIndex = 0;
            this.lbTemperature.Text = "Temperature";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(335, 537);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(247, 537);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Save";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbHouseKeep
            // 
            this.gbHouseKeep.Controls.Add(this.numHousekeep);
            this.gbHouseKeep.Controls.Add(this.lblDays);
            this.gbHouseKeep.Controls.Add(this.lblRemoveAfter);
            this.gbHouseKeep.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbHouseKeep.Location = new System.Drawing.Point(12, 102);
            this.gbHouseKeep.Name = "gbHouseKeep";
            this.gbHouseKeep.Size = new System.Drawing.Size(410, 68);
            this.gbHouseKeep.TabIndex = 3;
            this.gbHouseKeep.TabStop = false;
            this.gbHouseKeep.Text = "House Keeping";
            // 
            // numHousekeep
            // 
            this.numHousekeep.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numHousekeep.Location = new System.Drawing.Point(137, 28);
            this.numHousekeep.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.numHousekeep.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numHousekeep.Name = "numHousekeep";
            this.numHousekeep.Size = new System.Drawing.Size(54, 21);
            this.numHousekeep.TabIndex = 1;
            this.numHousekeep.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDays.Location = new System.Drawing.Point(196, 31);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(41, 15);
            this.lblDays.TabIndex = 2;
            this.lblDays.Text = "day(s)";
            // 
            // lblRemoveAfter
            // 
            this.lblRemoveAfter.AutoSize = true;
            this.lblRemoveAfter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemoveAfter.Location = new System.Drawing.Point(6, 31);
            this.lblRemoveAfter.Name = "lblRemoveAfter";
            this.lblRemoveAfter.Size = new System.Drawing.Size(125, 15);
            this.lblRemoveAfter.TabIndex = 0;
            this.lblRemoveAfter.Text = "Remove records after";
            // 
            // btnRestart
            // 
            this.btnRestart.Location = new System.Drawing.Point(88, 537);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(153, 23);
            this.btnRestart.TabIndex = 4;
            this.btnRestart.Text = "Restart DMS Server";
            this.btnRestart.UseVisualStyleBackColor = true;
            this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
            // 
            // gbWebServer
            // 
            this.gbWebServer.Controls.Add(this.numMaxLogin);
            this.gbWebServer.Controls.Add(this.label2);
            this.gbWebServer.Controls.Add(this.tx_message);
            this.gbWebServer.Controls.Add(this.lblWelcome);
            this.gbWebServer.Controls.Add(this.llIPValue);
            this.gbWebServer.Controls.Add(this.lblIPValue);
            this.gbWebServer.Controls.Add(this.lblURL);
            this.gbWebServer.Controls.Add(this.tx_server_port);
            this.gbWebServer.Controls.Add(this.lblPortNumber);
            this.gbWebServer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbWebServer.Location = new System.Drawing.Point(12, 376);
            this.gbWebServer.Name = "gbWebServer";
            this.gbWebServer.Size = new System.Drawing.Size(413, 151);
            this.gbWebServer.TabIndex = 5;
            this.gbWebServer.TabStop = false;
            this.gbWebServer.Text = "Web Server Setting";
            // 
            // numMaxLogin
            // 
            this.numMaxLogin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numMaxLogin.Location = new System.Drawing.Point(172, 24);
            this.numMaxLogin.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numMaxLogin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxLogin.Name = "numMaxLogin";
            this.numMaxLogin.Size = new System.Drawing.Size(38, 21);
            this.numMaxLogin.TabIndex = 9;
            this.numMaxLogin.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(7, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(155, 15);
            this.label2.TabIndex = 8;
            this.label2.Text = "Maximum Number of Login";
            // 
            // tx_message
            // 
            this.tx_message.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_message.Location = new System.Drawing.Point(131, 53);
            this.tx_message.MaxLength = 500;
            this.tx_message.Name = "tx_message";
            this.tx_message.Size = new System.Drawing.Size(258, 21);
            this.tx_message.TabIndex = 7;
            // 
            // lblWelcome
            // 
            this.lblWelcome.AutoSize = true;
            this.lblWelcome.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcome.Location = new System.Drawing.Point(7, 59);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(113, 15);
            this.lblWelcome.TabIndex = 6;
            this.lblWelcome.Text = "Welcome Message";
            // 
            // llIPValue
            // 
            this.llIPValue.Location = new System.Drawing.Point(128, 121);
            this.llIPValue.Name = "llIPValue";
            this.llIPValue.Size = new System.Drawing.Size(246, 13);
            this.llIPValue.TabIndex = 5;
            this.llIPValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llIPValue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llIPValue_LinkClicked);
            // 
            // lblIPValue
            // 
            this.lblIPValue.AutoSize = true;
            this.lblIPValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIPValue.Location = new System.Drawing.Point(209, 161);
            this.lblIPValue.Name = "lblIPValue";
            this.lblIPValue.Size = new System.Drawing.Size(72, 15);
            this.lblIPValue.TabIndex = 4;
            this.lblIPValue.Text = "192.168.1.1";
            this.lblIPValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIPValue.Visible = false;
            // 
            // lblURL
            // 
            this.lblURL.AutoSize = true;
            this.lblURL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblURL.Location = new System.Drawing.Point(7, 121);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(32, 15);
            this.lblURL.TabIndex = 4;
            this.lblURL.Text = "URL";
            // 
            // tx_server_port
            // 
            this.tx_server_port.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_server_port.Location = new System.Drawing.Point(131, 87);
            this.tx_server_port.MaxLength = 4;
            this.tx_server_port.Name = "tx_server_port";
            this.tx_server_port.Size = new System.Drawing.Size(40, 21);
            this.tx_server_port.TabIndex = 3;
            // 
            // lblPortNumber
            // 
            this.lblPortNumber.AutoSize = true;
            this.lblPortNumber.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortNumber.Location = new System.Drawing.Point(7, 90);
            this.lblPortNumber.Name = "lblPortNumber";
            this.lblPortNumber.Size = new System.Drawing.Size(77, 15);
            this.lblPortNumber.TabIndex = 1;
            this.lblPortNumber.Text = "Port Number";
            // 
            // gbDownloadData
            // 
            this.gbDownloadData.Controls.Add(this.chk_download);
            this.gbDownloadData.Location = new System.Drawing.Point(11, 176);
            this.gbDownloadData.Name = "gbDownloadData";
            this.gbDownloadData.Size = new System.Drawing.Size(414, 53);
            this.gbDownloadData.TabIndex = 6;
            this.gbDownloadData.TabStop = false;
            this.gbDownloadData.Text = "Download Data";
            // 
            // chk_download
            // 
            this.chk_download.AutoSize = true;
            this.chk_download.Location = new System.Drawing.Point(11, 22);
            this.chk_download.Name = "chk_download";
            this.chk_download.Size = new System.Drawing.Size(234, 17);
            this.chk_download.TabIndex = 0;
            this.chk_download.Text = "Overwrite data with duplicate download time";
            this.chk_download.UseVisualStyleBackColor = true;
            // 
            // frm_setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(435, 571);
            this.Controls.Add(this.gbDownloadData);
            this.Controls.Add(this.gbWebServer);
            this.Controls.Add(this.btnRestart);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbHouseKeep);
            this.Controls.Add(this.gbUnit);
            this.Controls.Add(this.gbSMTP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "General Setting";
            this.Load += new System.EventHandler(this.frm_setting_Load);
            this.gbSMTP.ResumeLayout(false);
            this.gbSMTP.PerformLayout();
            this.gbUnit.ResumeLayout(false);
            this.gbUnit.PerformLayout();
            this.gbHouseKeep.ResumeLayout(false);
            this.gbHouseKeep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHousekeep)).EndInit();
            this.gbWebServer.ResumeLayout(false);
            this.gbWebServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxLogin)).EndInit();
            this.gbDownloadData.ResumeLayout(false);
            this.gbDownloadData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox gbSMTP;
        private System.Windows.Forms.Label lbServer;
        private System.Windows.Forms.TextBox tx_port;
        private System.Windows.Forms.TextBox tx_smtp_password;
        private System.Windows.Forms.TextBox tx_smtp_login;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tx_smtp;
        private System.Windows.Forms.Label lblLogin;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.GroupBox gbUnit;
        private System.Windows.Forms.ComboBox combTemperature;
        private System.Windows.Forms.Label lbTemperature;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox combAirPressure;
        private System.Windows.Forms.Label lblAir;
        private System.Windows.Forms.GroupBox gbHouseKeep;
        private System.Windows.Forms.NumericUpDown numHousekeep;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.Label lblRemoveAfter;
        private System.Windows.Forms.TextBox tx_email_sender;
        private System.Windows.Forms.Label lblEmailSender;
        private System.Windows.Forms.Button btnRestart;
        private System.Windows.Forms.GroupBox gbWebServer;
        private System.Windows.Forms.TextBox tx_server_port;
        private System.Windows.Forms.Label lblPortNumber;
        private System.Windows.Forms.Label lblURL;
        private System.Windows.Forms.Label lblIPValue;
        private System.Windows.Forms.LinkLabel llIPValue;
        private System.Windows.Forms.TextBox tx_message;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.CheckBox chkSSL;
        private System.Windows.Forms.GroupBox gbDownloadData;
        private System.Windows.Forms.CheckBox chk_download;
        private System.Windows.Forms.NumericUpDown numMaxLogin;
        private System.Windows.Forms.Label label2;
    }
}

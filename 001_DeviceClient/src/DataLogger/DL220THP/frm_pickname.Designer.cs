namespace DeviceClient.DataLogger.DL220THP {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DMSShare.Data.DAO;
    using DMSShare.Data.VO;
    using DeviceClient.Util;

    partial class frm_pickname {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public List<byte> pdftitle = new List<byte>();
        public string pdfTitleName = string.Empty;
        private TextBox txtPDFFlieName;
        private Label lblFilename;
        private Button btnClear;
        private Button btnClose;
        private Button btnOwner;
        private Button btnSerial;
        private Button btnModel;
        private Button btnDate;
        private Button btnTime;
        private Button btnLocation;

        public frm_pickname(List<byte> pdf) {
            InitializeComponent();
            this.pdftitle = pdf;
            Display();
        }

        private void btnClear_Click(object sender, EventArgs e) {
            this.txtPDFFlieName.Text = "";
            this.pdftitle.Clear();
            this.btnModel.Enabled = true;
            this.btnSerial.Enabled = true;
            this.btnDate.Enabled = true;
            this.btnTime.Enabled = true;
            this.btnLocation.Enabled = true;
            this.btnOwner.Enabled = true;

        }

        private void btnClose_Click(object sender, EventArgs e) {

            this.pdfTitleName = this.txtPDFFlieName.Text;
            this.Close();
        }

        private void frm_pickname_Load(object sender, EventArgs e) {

            Culture.ChangeLanguage(this);
        }

        private void Display() {

            string value = string.Empty;
            foreach (byte v in pdftitle) {
                if (value != string.Empty) value += "-";
                switch (v) {
                    case (byte)1:
                        value += "{MODEL}";
                        break;
                    case (byte)2:
                        value += "{SERIAL}";
                        break;
                    case (byte)3:
                        value += "{DATE}";
                        break;
                    case (byte)4:
                        value += "{TIME}";
                        break;
                    case (byte)5:
                        value += "{LOCATION}";
                        break;
                    case (byte)6:
                        value += "{OWNER}";
                        break;
                }
            }
            this.txtPDFFlieName.Text = value;
        }

        private void Add(byte value) {
            pdftitle.Add(value);
            if (pdftitle.Count >= 6) {
                this.btnModel.Enabled = false;
                this.btnSerial.Enabled = false;
                this.btnDate.Enabled = false;
                this.btnTime.Enabled = false;
                this.btnLocation.Enabled = false;
                this.btnOwner.Enabled = false;
            }
            Display();
        }

        private void btnOwner_Click(object sender, EventArgs e) {
            Add(6);
        }

        private void btnSerial_Click(object sender, EventArgs e) {
            Add(2);
        }

        private void btnModel_Click(object sender, EventArgs e) {
            Add(1);
        }

        private void btnDate_Click(object sender, EventArgs e) {
            Add(3);
        }

        private void btnTime_Click(object sender, EventArgs e) {
            Add(4);
        }

        private void btnLocation_Click(object sender, EventArgs e) {
            Add(5);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.txtPDFFlieName = new System.Windows.Forms.TextBox();
            this.lblFilename = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOwner = new System.Windows.Forms.Button();
            this.btnSerial = new System.Windows.Forms.Button();
            this.btnModel = new System.Windows.Forms.Button();
            this.btnDate = new System.Windows.Forms.Button();
            this.btnTime = new System.Windows.Forms.Button();
            this.btnLocation = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtPDFFlieName
            // 
            this.txtPDFFlieName.Location = new System.Drawing.Point(108, 11);
            this.txtPDFFlieName.Name = "txtPDFFlieName";
            this.txtPDFFlieName.ReadOnly = true;
            this.txtPDFFlieName.Size = new System.Drawing.Size(337, 20);
            this.txtPDFFlieName.TabIndex = 5;
            // 
            // lblFilename
            // 
            this.lblFilename.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilename.Location = new System.Drawing.Point(17, 12);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(108, 22);
            this.lblFilename.TabIndex = 4;
            this.lblFilename.Text = "Filename";
            this.lblFilename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(487, 9);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(109, 23);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(487, 98);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(109, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOwner
            // 
            this.btnOwner.Location = new System.Drawing.Point(108, 58);
            this.btnOwner.Name = "btnOwner";
            this.btnOwner.Size = new System.Drawing.Size(103, 23);
            this.btnOwner.TabIndex = 7;
            this.btnOwner.Text = "Owner";
            this.btnOwner.UseVisualStyleBackColor = true;
            this.btnOwner.Click += new System.EventHandler(this.btnOwner_Click);
            // 
            // btnSerial
            // 
            this.btnSerial.Location = new System.Drawing.Point(226, 58);
            this.btnSerial.Name = "btnSerial";
            this.btnSerial.Size = new System.Drawing.Size(103, 23);
            this.btnSerial.TabIndex = 7;
            this.btnSerial.Text = "Serial";
            this.btnSerial.UseVisualStyleBackColor = true;
            this.btnSerial.Click += new System.EventHandler(this.btnSerial_Click);
            // 
            // btnModel
            // 
            this.btnModel.Location = new System.Drawing.Point(342, 58);
            this.btnModel.Name = "btnModel";
            this.btnModel.Size = new System.Drawing.Size(103, 23);
            this.btnModel.TabIndex = 7;
            this.btnModel.Text = "Model Name";
            this.btnModel.UseVisualStyleBackColor = true;
            this.btnModel.Click += new System.EventHandler(this.btnModel_Click);
            // 
            // btnDate
            // 
            this.btnDate.Location = new System.Drawing.Point(108, 97);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(103, 23);
            this.btnDate.TabIndex = 7;
            this.btnDate.Text = "Date";
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // btnTime
            // 
            this.btnTime.Location = new System.Drawing.Point(226, 97);
            this.btnTime.Name = "btnTime";
            this.btnTime.Size = new System.Drawing.Size(103, 23);
            this.btnTime.TabIndex = 7;
            this.btnTime.Text = "Time";
            this.btnTime.UseVisualStyleBackColor = true;
            this.btnTime.Click += new System.EventHandler(this.btnTime_Click);
            // 
            // btnLocation
            // 
            this.btnLocation.Location = new System.Drawing.Point(342, 97);
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.Size = new System.Drawing.Size(103, 23);
            this.btnLocation.TabIndex = 7;
            this.btnLocation.Text = "Location";
            this.btnLocation.UseVisualStyleBackColor = true;
            this.btnLocation.Click += new System.EventHandler(this.btnLocation_Click);
            // 
            // frm_pickname
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 161);
            this.ControlBox = false;
            this.Controls.Add(this.btnLocation);
            this.Controls.Add(this.btnTime);
            this.Controls.Add(this.btnDate);
            this.Controls.Add(this.btnModel);
            this.Controls.Add(this.btnSerial);
            this.Controls.Add(this.btnOwner);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtPDFFlieName);
            this.Controls.Add(this.lblFilename);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frm_pickname";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pick Name";
            this.Load += new System.EventHandler(this.frm_pickname_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

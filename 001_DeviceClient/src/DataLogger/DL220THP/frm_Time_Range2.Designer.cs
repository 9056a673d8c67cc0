namespace DeviceClient.DataLogger.DL220THP
{
    partial class frm_Time_Range2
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
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.dtp_from = new System.Windows.Forms.DateTimePicker();
            this.dtp_to = new System.Windows.Forms.DateTimePicker();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbRange = new System.Windows.Forms.GroupBox();
            this.cboMeasurement = new System.Windows.Forms.ComboBox();
            this.lblMeasurement = new System.Windows.Forms.Label();
            this.lblLatestDate = new System.Windows.Forms.Label();
            this.lblEarliestDate = new System.Windows.Forms.Label();
            this.lblLatestData = new System.Windows.Forms.Label();
            this.lblEarliestData = new System.Windows.Forms.Label();
            this.rbDownloadAll = new System.Windows.Forms.RadioButton();
            this.rbRange = new System.Windows.Forms.RadioButton();
            this.cboMeasurement2 = new System.Windows.Forms.ComboBox();
            this.gbRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(32, 59);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(42, 16);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "From:";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(385, 59);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 16);
            this.lblTo.TabIndex = 8;
            this.lblTo.Text = "To:";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.Location = new System.Drawing.Point(448, 191);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "OK";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // dtp_from
            // 
            this.dtp_from.CustomFormat = "dd-MM-yyyy HH:mm:ss";
            this.dtp_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_from.Location = new System.Drawing.Point(163, 57);
            this.dtp_from.Name = "dtp_from";
            this.dtp_from.Size = new System.Drawing.Size(143, 20);
            this.dtp_from.TabIndex = 7;
            // 
            // dtp_to
            // 
            this.dtp_to.CustomFormat = "dd-MM-yyyy HH:mm:ss";
            this.dtp_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_to.Location = new System.Drawing.Point(417, 57);
            this.dtp_to.Name = "dtp_to";
            this.dtp_to.Size = new System.Drawing.Size(143, 20);
            this.dtp_to.TabIndex = 9;
            this.dtp_to.ValueChanged += new System.EventHandler(this.dtp_to_ValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(529, 191);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbRange
            // 
            this.gbRange.Controls.Add(this.cboMeasurement2);
            this.gbRange.Controls.Add(this.cboMeasurement);
            this.gbRange.Controls.Add(this.lblMeasurement);
            this.gbRange.Controls.Add(this.lblLatestDate);
            this.gbRange.Controls.Add(this.lblEarliestDate);
            this.gbRange.Controls.Add(this.lblLatestData);
            this.gbRange.Controls.Add(this.lblEarliestData);
            this.gbRange.Controls.Add(this.rbDownloadAll);
            this.gbRange.Controls.Add(this.rbRange);
            this.gbRange.Controls.Add(this.dtp_to);
            this.gbRange.Controls.Add(this.lblFrom);
            this.gbRange.Controls.Add(this.lblTo);
            this.gbRange.Controls.Add(this.dtp_from);
            this.gbRange.Location = new System.Drawing.Point(12, 12);
            this.gbRange.Name = "gbRange";
            this.gbRange.Size = new System.Drawing.Size(592, 173);
            this.gbRange.TabIndex = 0;
            this.gbRange.TabStop = false;
            this.gbRange.Text = "Display/Plot Data ";
            // 
            // cboMeasurement
            // 
            this.cboMeasurement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMeasurement.FormattingEnabled = true;
            this.cboMeasurement.Location = new System.Drawing.Point(163, 93);
            this.cboMeasurement.Name = "cboMeasurement";
            this.cboMeasurement.Size = new System.Drawing.Size(200, 21);
            this.cboMeasurement.TabIndex = 11;
            this.cboMeasurement.SelectedIndexChanged += new System.EventHandler(this.cboMeasurement_SelectedIndexChanged);
            // 
            // lblMeasurement
            // 
            this.lblMeasurement.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeasurement.Location = new System.Drawing.Point(32, 93);
            this.lblMeasurement.Name = "lblMeasurement";
            this.lblMeasurement.Size = new System.Drawing.Size(95, 19);
            this.lblMeasurement.TabIndex = 10;
            this.lblMeasurement.Text = "Measurement";
            this.lblMeasurement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLatestDate
            // 
            this.lblLatestDate.Location = new System.Drawing.Point(479, 31);
            this.lblLatestDate.Name = "lblLatestDate";
            this.lblLatestDate.Size = new System.Drawing.Size(106, 13);
            this.lblLatestDate.TabIndex = 4;
            this.lblLatestDate.Text = "N/A";
            // 
            // lblEarliestDate
            // 
            this.lblEarliestDate.Location = new System.Drawing.Point(263, 31);
            this.lblEarliestDate.Name = "lblEarliestDate";
            this.lblEarliestDate.Size = new System.Drawing.Size(108, 13);
            this.lblEarliestDate.TabIndex = 2;
            this.lblEarliestDate.Text = "N/A";
            // 
            // lblLatestData
            // 
            this.lblLatestData.Location = new System.Drawing.Point(385, 31);
            this.lblLatestData.Name = "lblLatestData";
            this.lblLatestData.Size = new System.Drawing.Size(96, 13);
            this.lblLatestData.TabIndex = 3;
            this.lblLatestData.Text = "Latest data:";
            this.lblLatestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEarliestData
            // 
            this.lblEarliestData.Location = new System.Drawing.Point(160, 31);
            this.lblEarliestData.Name = "lblEarliestData";
            this.lblEarliestData.Size = new System.Drawing.Size(97, 13);
            this.lblEarliestData.TabIndex = 1;
            this.lblEarliestData.Text = "Earliest data:";
            this.lblEarliestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbDownloadAll
            // 
            this.rbDownloadAll.AutoSize = true;
            this.rbDownloadAll.Location = new System.Drawing.Point(12, 27);
            this.rbDownloadAll.Name = "rbDownloadAll";
            this.rbDownloadAll.Size = new System.Drawing.Size(114, 17);
            this.rbDownloadAll.TabIndex = 0;
            this.rbDownloadAll.TabStop = true;
            this.rbDownloadAll.Text = "PC Storage Range";
            this.rbDownloadAll.UseVisualStyleBackColor = true;
            // 
            // rbRange
            // 
            this.rbRange.AutoSize = true;
            this.rbRange.Checked = true;
            this.rbRange.Location = new System.Drawing.Point(12, 61);
            this.rbRange.Name = "rbRange";
            this.rbRange.Size = new System.Drawing.Size(14, 13);
            this.rbRange.TabIndex = 5;
            this.rbRange.TabStop = true;
            this.rbRange.UseVisualStyleBackColor = true;
            // 
            // cboMeasurement2
            // 
            this.cboMeasurement2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMeasurement2.FormattingEnabled = true;
            this.cboMeasurement2.Location = new System.Drawing.Point(163, 132);
            this.cboMeasurement2.Name = "cboMeasurement2";
            this.cboMeasurement2.Size = new System.Drawing.Size(200, 21);
            this.cboMeasurement2.TabIndex = 11;
            this.cboMeasurement2.SelectedIndexChanged += new System.EventHandler(this.cboMeasurement_SelectedIndexChanged);
            // 
            // frm_Time_Range2
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(616, 226);
            this.Controls.Add(this.gbRange);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frm_Time_Range2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Time Range";
            this.Load += new System.EventHandler(this.frm_Time_Range_Load);
            this.gbRange.ResumeLayout(false);
            this.gbRange.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.DateTimePicker dtp_from;
        private System.Windows.Forms.DateTimePicker dtp_to;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbRange;
        private System.Windows.Forms.RadioButton rbDownloadAll;
        private System.Windows.Forms.RadioButton rbRange;
        private System.Windows.Forms.Label lblLatestData;
        private System.Windows.Forms.Label lblEarliestData;
        private System.Windows.Forms.Label lblLatestDate;
        private System.Windows.Forms.Label lblEarliestDate;
        private System.Windows.Forms.ComboBox cboMeasurement;
        private System.Windows.Forms.Label lblMeasurement;
        private System.Windows.Forms.ComboBox cboMeasurement2;
    }
}

namespace DeviceClient {
    partial class frm_remove_device {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lstDevice;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblConfirmRemove;
        private System.Windows.Forms.Label lblMessageRemoved;
        private System.Windows.Forms.Label lblMessageConfirmRemove;
        private System.Windows.Forms.Button btnRemoveAll;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_remove_device));
            this.lstDevice = new System.Windows.Forms.ListBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblConfirmRemove = new System.Windows.Forms.Label();
            this.lblMessageRemoved = new System.Windows.Forms.Label();
            this.lblMessageConfirmRemove = new System.Windows.Forms.Label();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstDevice
            // 
            this.lstDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lstDevice.FormattingEnabled = true;
            this.lstDevice.Items.AddRange(new object[] {
            "DL-100T - Temp Log 1",
            "DL-100T - Temp Log 2",
            "DL-120TH - Logger 1",
            "ABC - 123",
            "DEF - 456",
            "IR001 - Device A",
            "IR001 - Device B",
            "PS001 - PS1",
            "PS001 - PS2"});
            this.lstDevice.Location = new System.Drawing.Point(12, 12);
            this.lstDevice.Name = "lstDevice";
            this.lstDevice.Size = new System.Drawing.Size(268, 212);
            this.lstDevice.TabIndex = 0;
            this.lstDevice.Click += new System.EventHandler(this.lstDevice_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(125, 232);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(206, 232);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblConfirmRemove
            // 
            this.lblConfirmRemove.AutoSize = true;
            this.lblConfirmRemove.Location = new System.Drawing.Point(286, 83);
            this.lblConfirmRemove.Name = "lblConfirmRemove";
            this.lblConfirmRemove.Size = new System.Drawing.Size(92, 13);
            this.lblConfirmRemove.TabIndex = 2;
            this.lblConfirmRemove.Text = "lblConfirmRemove";
            this.lblConfirmRemove.Visible = false;
            // 
            // lblMessageRemoved
            // 
            this.lblMessageRemoved.AutoSize = true;
            this.lblMessageRemoved.Location = new System.Drawing.Point(286, 97);
            this.lblMessageRemoved.Name = "lblMessageRemoved";
            this.lblMessageRemoved.Size = new System.Drawing.Size(106, 13);
            this.lblMessageRemoved.TabIndex = 3;
            this.lblMessageRemoved.Text = "lblMessageRemoved";
            this.lblMessageRemoved.Visible = false;
            // 
            // lblMessageConfirmRemove
            // 
            this.lblMessageConfirmRemove.AutoSize = true;
            this.lblMessageConfirmRemove.Location = new System.Drawing.Point(286, 110);
            this.lblMessageConfirmRemove.Name = "lblMessageConfirmRemove";
            this.lblMessageConfirmRemove.Size = new System.Drawing.Size(135, 13);
            this.lblMessageConfirmRemove.TabIndex = 4;
            this.lblMessageConfirmRemove.Text = "lblMessageConfirmRemove";
            this.lblMessageConfirmRemove.Visible = false;
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Location = new System.Drawing.Point(12, 232);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(107, 23);
            this.btnRemoveAll.TabIndex = 1;
            this.btnRemoveAll.Text = "Remove All";
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // frm_remove_device
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(293, 267);
            this.Controls.Add(this.lblMessageConfirmRemove);
            this.Controls.Add(this.lblMessageRemoved);
            this.Controls.Add(this.lblConfirmRemove);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRemoveAll);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.lstDevice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_remove_device";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Remove Existing Device";
            this.Shown += new System.EventHandler(this.frm_remove_device_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

namespace DeviceClient.DataLogger.APPA
{
    partial class frm_appa_download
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
            this.lblConnected = new System.Windows.Forms.Label();
            this.pb_progress = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ti_Timer = new System.Windows.Forms.Timer(this.components);
            this.rbDataLog = new System.Windows.Forms.RadioButton();
            this.rbDataStore = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lblConnected
            // 
            this.lblConnected.Location = new System.Drawing.Point(18, 86);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(135, 16);
            this.lblConnected.TabIndex = 24;
            this.lblConnected.Text = "Disconnected";
            // 
            // pb_progress
            // 
            this.pb_progress.Location = new System.Drawing.Point(21, 59);
            this.pb_progress.Name = "pb_progress";
            this.pb_progress.Size = new System.Drawing.Size(247, 15);
            this.pb_progress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pb_progress.TabIndex = 23;
            this.pb_progress.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(318, 81);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(237, 82);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ti_Timer
            // 
            this.ti_Timer.Enabled = true;
            this.ti_Timer.Interval = 1000;
            this.ti_Timer.Tick += new System.EventHandler(this.ti_Timer_Tick);
            // 
            // rbDataLog
            // 
            this.rbDataLog.AutoSize = true;
            this.rbDataLog.Checked = true;
            this.rbDataLog.Location = new System.Drawing.Point(22, 21);
            this.rbDataLog.Name = "rbDataLog";
            this.rbDataLog.Size = new System.Drawing.Size(117, 17);
            this.rbDataLog.TabIndex = 0;
            this.rbDataLog.TabStop = true;
            this.rbDataLog.Text = "Download DataLog";
            this.rbDataLog.UseVisualStyleBackColor = true;
            // 
            // rbDataStore
            // 
            this.rbDataStore.AutoSize = true;
            this.rbDataStore.Location = new System.Drawing.Point(186, 21);
            this.rbDataStore.Name = "rbDataStore";
            this.rbDataStore.Size = new System.Drawing.Size(113, 17);
            this.rbDataStore.TabIndex = 1;
            this.rbDataStore.Text = "Download Storage";
            this.rbDataStore.UseVisualStyleBackColor = true;
            // 
            // frm_appa_download
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(404, 123);
            this.Controls.Add(this.rbDataStore);
            this.Controls.Add(this.rbDataLog);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.pb_progress);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "frm_appa_download";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download Data";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.ProgressBar pb_progress;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Timer ti_Timer;
        private System.Windows.Forms.RadioButton rbDataLog;
        private System.Windows.Forms.RadioButton rbDataStore;
    }
}

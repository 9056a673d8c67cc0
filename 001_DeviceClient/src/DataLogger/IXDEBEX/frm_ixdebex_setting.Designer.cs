namespace DeviceClient.DataLogger.IXDEBEX
{
    partial class frm_ixdebex_setting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_ixdebex_setting));
            this.gb_sampleRate = new System.Windows.Forms.GroupBox();
            this.cbo_unit = new System.Windows.Forms.ComboBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.tb_sampleRate = new System.Windows.Forms.NumericUpDown();
            this.btn_setup = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.lb_loggerName = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.gb_sampleRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_sampleRate)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_sampleRate
            // 
            this.gb_sampleRate.Controls.Add(this.cbo_unit);
            this.gb_sampleRate.Controls.Add(this.tb_sampleRate);
            this.gb_sampleRate.Location = new System.Drawing.Point(13, 72);
            this.gb_sampleRate.Margin = new System.Windows.Forms.Padding(4);
            this.gb_sampleRate.Name = "gb_sampleRate";
            this.gb_sampleRate.Padding = new System.Windows.Forms.Padding(4);
            this.gb_sampleRate.Size = new System.Drawing.Size(389, 102);
            this.gb_sampleRate.TabIndex = 0;
            this.gb_sampleRate.TabStop = false;
            this.gb_sampleRate.Text = "Sample Rate";
            // 
            // cbo_unit
            // 
            this.cbo_unit.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "Unit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbo_unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_unit.FormattingEnabled = true;
            this.cbo_unit.Location = new System.Drawing.Point(203, 46);
            this.cbo_unit.Margin = new System.Windows.Forms.Padding(4);
            this.cbo_unit.Name = "cbo_unit";
            this.cbo_unit.Size = new System.Drawing.Size(160, 24);
            this.cbo_unit.TabIndex = 1;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(DMSShare.Device.DataLogger.DL8878Type);
            // 
            // tb_sampleRate
            // 
            this.tb_sampleRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SampleRate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "1"));
            this.tb_sampleRate.DataBindings.Add(new System.Windows.Forms.Binding("Maximum", this.bindingSource1, "MaxSamplingRate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0"));
            this.tb_sampleRate.Location = new System.Drawing.Point(35, 46);
            this.tb_sampleRate.Margin = new System.Windows.Forms.Padding(4);
            this.tb_sampleRate.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.tb_sampleRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tb_sampleRate.Name = "tb_sampleRate";
            this.tb_sampleRate.Size = new System.Drawing.Size(160, 22);
            this.tb_sampleRate.TabIndex = 0;
            this.tb_sampleRate.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btn_setup
            // 
            this.btn_setup.Location = new System.Drawing.Point(70, 193);
            this.btn_setup.Margin = new System.Windows.Forms.Padding(4);
            this.btn_setup.Name = "btn_setup";
            this.btn_setup.Size = new System.Drawing.Size(100, 28);
            this.btn_setup.TabIndex = 2;
            this.btn_setup.Text = "Setup";
            this.btn_setup.UseVisualStyleBackColor = true;
            this.btn_setup.Click += new System.EventHandler(this.btn_setup_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(246, 193);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(4);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(100, 28);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // lb_loggerName
            // 
            this.lb_loggerName.AutoSize = true;
            this.lb_loggerName.Location = new System.Drawing.Point(19, 29);
            this.lb_loggerName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_loggerName.Name = "lb_loggerName";
            this.lb_loggerName.Size = new System.Drawing.Size(94, 16);
            this.lb_loggerName.TabIndex = 4;
            this.lb_loggerName.Text = "Logger Name:";
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "LoggerName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBox1.Location = new System.Drawing.Point(121, 26);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(241, 22);
            this.textBox1.TabIndex = 5;
            // 
            // frm_ixdebex_setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(411, 238);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.lb_loggerName);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_setup);
            this.Controls.Add(this.gb_sampleRate);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "frm_ixdebex_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            this.gb_sampleRate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_sampleRate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox gb_sampleRate;
        private System.Windows.Forms.Button btn_setup;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.ComboBox cbo_unit;
        private System.Windows.Forms.NumericUpDown tb_sampleRate;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label lb_loggerName;
        private System.Windows.Forms.TextBox textBox1;
    }
}

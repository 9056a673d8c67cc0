namespace DeviceClient
{
    partial class frm_email_template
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_email_template));
            this.lbLang = new System.Windows.Forms.Label();
            this.comb_language = new System.Windows.Forms.ComboBox();
            this.lbEmail = new System.Windows.Forms.Label();
            this.txtEmailTitle = new System.Windows.Forms.TextBox();
            this.lbMaxAlert = new System.Windows.Forms.Label();
            this.txtMaxAlert = new System.Windows.Forms.TextBox();
            this.lbMinAlert = new System.Windows.Forms.Label();
            this.txtMinAlert = new System.Windows.Forms.TextBox();
            this.lbReset = new System.Windows.Forms.Label();
            this.txtResetAlert = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbLang
            // 
            this.lbLang.Location = new System.Drawing.Point(12, 16);
            this.lbLang.Name = "lbLang";
            this.lbLang.Size = new System.Drawing.Size(84, 17);
            this.lbLang.TabIndex = 0;
            this.lbLang.Text = "Language";
            // 
            // comb_language
            // 
            this.comb_language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_language.FormattingEnabled = true;
            this.comb_language.Location = new System.Drawing.Point(102, 12);
            this.comb_language.Name = "comb_language";
            this.comb_language.Size = new System.Drawing.Size(175, 21);
            this.comb_language.TabIndex = 1;
            this.comb_language.SelectedIndexChanged += new System.EventHandler(this.comb_language_SelectedIndexChanged);
            // 
            // lbEmail
            // 
            this.lbEmail.Location = new System.Drawing.Point(12, 52);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new System.Drawing.Size(84, 18);
            this.lbEmail.TabIndex = 2;
            this.lbEmail.Text = "Email Title";
            this.lbEmail.Click += new System.EventHandler(this.lbEmail_Click);
            // 
            // txtEmailTitle
            // 
            this.txtEmailTitle.Location = new System.Drawing.Point(102, 49);
            this.txtEmailTitle.Name = "txtEmailTitle";
            this.txtEmailTitle.Size = new System.Drawing.Size(369, 20);
            this.txtEmailTitle.TabIndex = 3;
            // 
            // lbMaxAlert
            // 
            this.lbMaxAlert.Location = new System.Drawing.Point(12, 90);
            this.lbMaxAlert.Name = "lbMaxAlert";
            this.lbMaxAlert.Size = new System.Drawing.Size(84, 18);
            this.lbMaxAlert.TabIndex = 4;
            this.lbMaxAlert.Text = "Maximum Alert";
            // 
            // txtMaxAlert
            // 
            this.txtMaxAlert.Location = new System.Drawing.Point(102, 87);
            this.txtMaxAlert.Multiline = true;
            this.txtMaxAlert.Name = "txtMaxAlert";
            this.txtMaxAlert.Size = new System.Drawing.Size(547, 140);
            this.txtMaxAlert.TabIndex = 5;
            // 
            // lbMinAlert
            // 
            this.lbMinAlert.Location = new System.Drawing.Point(12, 247);
            this.lbMinAlert.Name = "lbMinAlert";
            this.lbMinAlert.Size = new System.Drawing.Size(84, 18);
            this.lbMinAlert.TabIndex = 6;
            this.lbMinAlert.Text = "Minimum Alert";
            // 
            // txtMinAlert
            // 
            this.txtMinAlert.Location = new System.Drawing.Point(102, 244);
            this.txtMinAlert.Multiline = true;
            this.txtMinAlert.Name = "txtMinAlert";
            this.txtMinAlert.Size = new System.Drawing.Size(547, 140);
            this.txtMinAlert.TabIndex = 7;
            // 
            // lbReset
            // 
            this.lbReset.Location = new System.Drawing.Point(12, 410);
            this.lbReset.Name = "lbReset";
            this.lbReset.Size = new System.Drawing.Size(84, 18);
            this.lbReset.TabIndex = 8;
            this.lbReset.Text = "Reset Alert";
            // 
            // txtResetAlert
            // 
            this.txtResetAlert.Location = new System.Drawing.Point(102, 407);
            this.txtResetAlert.Multiline = true;
            this.txtResetAlert.Name = "txtResetAlert";
            this.txtResetAlert.Size = new System.Drawing.Size(547, 140);
            this.txtResetAlert.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(574, 559);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(493, 559);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frm_email_template
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(665, 595);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtResetAlert);
            this.Controls.Add(this.lbReset);
            this.Controls.Add(this.txtMinAlert);
            this.Controls.Add(this.lbMinAlert);
            this.Controls.Add(this.txtMaxAlert);
            this.Controls.Add(this.lbMaxAlert);
            this.Controls.Add(this.txtEmailTitle);
            this.Controls.Add(this.lbEmail);
            this.Controls.Add(this.comb_language);
            this.Controls.Add(this.lbLang);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm_email_template";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Email Template";
            this.Load += new System.EventHandler(this.frm_email_template_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbLang;
        private System.Windows.Forms.ComboBox comb_language;
        private System.Windows.Forms.Label lbEmail;
        private System.Windows.Forms.TextBox txtEmailTitle;
        private System.Windows.Forms.Label lbMaxAlert;
        private System.Windows.Forms.TextBox txtMaxAlert;
        private System.Windows.Forms.Label lbMinAlert;
        private System.Windows.Forms.TextBox txtMinAlert;
        private System.Windows.Forms.Label lbReset;
        private System.Windows.Forms.TextBox txtResetAlert;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
    }
}

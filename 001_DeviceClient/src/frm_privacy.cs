/*
 * A modal window that shows the license and privacy text in an embedded browser. The window title
 * and OK button text are localized in the constructor. On load, the HTML file is picked from the
 * application's doc folder by the current language code. OK closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using DMSShare.Util;

namespace DeviceClient
{
    public class frm_privacy : Form
    {
        private IContainer components;
        private Button btnOK;
        private WebBrowser webBrowserCtl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_privacy));
            this.btnOK = new Button();
            this.webBrowserCtl = new WebBrowser();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(281, 498);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(120, 32);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // webBrowserCtl
            // 
            this.webBrowserCtl.Location = new Point(18, 19);
            this.webBrowserCtl.MinimumSize = new Size(20, 20);
            this.webBrowserCtl.Name = "webBrowserCtl";
            this.webBrowserCtl.Size = new Size(643, 454);
            this.webBrowserCtl.TabIndex = 2;
            // 
            // frm_privacy
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Silver;
            this.ClientSize = new Size(683, 542);
            this.Controls.Add(this.webBrowserCtl);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "frm_privacy";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Privacy policy and license agreement";
            this.Load += new EventHandler(this.frm_privacy_Load);
            this.ResumeLayout(false);
        }

        public frm_privacy()
        {
            InitializeComponent();
            // These replace the designer's English captions with text looked up for the current
            // language.
            this.Text = Culture.GetText(null, "frm_reg_lblPrivacy");
            btnOK.Text = Culture.GetText(null, "frm_color_btnOK");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frm_privacy_Load(object sender, EventArgs e)
        {
            // English is the default; only "de" and "fr" pick another file, and any other code,
            // including null, keeps English.
            String str = Application.StartupPath + "\\doc\\EULA_Eng.htm";
            if (GlobalVar.CurrentLang == "de")
            {
                str = Application.StartupPath + "\\doc\\EULA_Ger.htm";
            }
            else if (GlobalVar.CurrentLang == "fr")
            {
                str = Application.StartupPath + "\\doc\\EULA_Fr.htm";
            }
            // The path is a local file beside the executable, so the document must ship in the doc
            // folder.
            webBrowserCtl.Navigate(str);
        }
    }
}

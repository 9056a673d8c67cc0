/*
 * Shows this machine's code read-only and sends it, with the trimmed key, to
 * LicenceServer.Activate. A success closes the dialog; a failure shows a message and keeps the
 * dialog open for another try. Cancel closes it through CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DeviceClient.Util;

namespace DeviceClient
{
    /// <summary>
    /// Help > Activation: shows this machine's code and sends the key the user types to the
    /// licence server. frm_main reads GeneralHelper.isRegister() again after it closes.
    /// </summary>
    public class frm_reg : Form
    {
        private Label lblCode;
        private TextBox txtCode;
        private Label lblKey;
        private TextBox txtKey;
        private LinkLabel lblPrivacy;
        private Button btnOK;
        private Button btnCancel;

        public frm_reg()
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);
            txtCode.Text = DMSShare.Util.GeneralHelper.getCPUID();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trim drops spaces around a pasted key; the code comes from the read-only box.
            if (LicenceServer.Activate(txtCode.Text, txtKey.Text.Trim()))
            {
                this.Close();
                return;
            }
            // "fail" is looked up for this form, "DMS" as shared text.
            MessageBox.Show(Culture.GetText(this, "fail"), Culture.GetText(null, "DMS"));
        }

        private void lblPrivacy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new frm_privacy().ShowDialog();
        }

        private void InitializeComponent()
        {
            this.lblCode = new Label();
            this.txtCode = new TextBox();
            this.lblKey = new Label();
            this.txtKey = new TextBox();
            this.lblPrivacy = new LinkLabel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblCode.Location = new Point(15, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(110, 20);
            this.lblCode.Text = "Machine code";
            this.txtCode.Location = new Point(130, 17);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new Size(300, 20);
            this.lblKey.Location = new Point(15, 52);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new Size(110, 20);
            this.lblKey.Text = "Key";
            this.txtKey.Location = new Point(130, 49);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new Size(300, 20);
            this.lblPrivacy.Location = new Point(15, 85);
            this.lblPrivacy.Name = "lblPrivacy";
            this.lblPrivacy.Size = new Size(415, 20);
            this.lblPrivacy.Text = "Privacy policy and license agreement";
            this.lblPrivacy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblPrivacy_LinkClicked);
            this.btnOK.Location = new Point(245, 115);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 28);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(340, 115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 28);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(450, 160);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblPrivacy);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_reg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Activation";
            this.ResumeLayout(false);
        }
    }
}

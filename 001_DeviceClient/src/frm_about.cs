/*
 * Shows a fixed dialog with the product name and version from the assembly information, titled
 * with the shared "DMS" text; OK, also reached with Enter, closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DeviceClient.Util;

namespace DeviceClient
{
    /// <summary>
    /// Help > About: the product name and the version of this build.
    /// </summary>
    public class frm_about : Form
    {
        private Label lblProduct;
        private Label lblVersion;
        private Button btnOK;

        public frm_about()
        {
            InitializeComponent();
            this.Text = Culture.GetText(null, "DMS");
            lblProduct.Text = Application.ProductName;
            lblVersion.Text = Application.ProductVersion;
        }

        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblProduct.Location = new Point(20, 20);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new Size(300, 20);
            this.lblVersion.Location = new Point(20, 45);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(300, 20);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(125, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 28);
            this.btnOK.Text = "OK";
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(340, 120);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_about";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}

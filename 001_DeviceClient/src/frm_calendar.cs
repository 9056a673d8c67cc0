/*
 * Offers a single-day calendar and, on OK, writes the chosen day into its Owner and closes. It
 * must be shown with a frm_user as Owner, because OK casts Owner to that type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DeviceClient.Util;

namespace DeviceClient
{
    /// <summary>
    /// Picks the expiry date for frm_user, its Owner, in the dd-MM-yyyy form of its text box.
    /// </summary>
    public class frm_calendar : Form
    {
        private MonthCalendar calendar;
        private Button btnOK;

        public frm_calendar()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ((frm_user)this.Owner).ExpireDate = DateConverter.FormatDate2Scr(calendar.SelectionStart);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.calendar = new MonthCalendar();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.calendar.Location = new Point(10, 10);
            this.calendar.MaxSelectionCount = 1;
            this.calendar.Name = "calendar";
            this.btnOK.Location = new Point(10, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 28);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(250, 220);
            this.Controls.Add(this.calendar);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_calendar";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Calendar";
            this.ResumeLayout(false);
        }
    }
}

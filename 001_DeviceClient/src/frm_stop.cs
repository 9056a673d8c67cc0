/*
 * Asks before stopping real-time data. OK raises StopDownload to any subscribers and closes, while
 * Close only closes. IsCancel records which button was used, and closing from the title bar leaves
 * it false.
 */
using System;
using System.Windows.Forms;
using DMSShare.Data.DAO;
using DMSShare.Data;
using DMSShare.Data.VO;

namespace DeviceClient
{
    public partial class frm_stop : Form
    {
        public bool IsCancel = false;

        public frm_stop()
        {
            InitializeComponent();
            DeviceClient.Util.Culture.ChangeLanguage(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            IsCancel = false;
            if (StopDownload != null)
            {
                StopDownload(sender, e);
            }
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            IsCancel = true;
            this.Close();
        }

        public event EventHandler StopDownload;

    }
}

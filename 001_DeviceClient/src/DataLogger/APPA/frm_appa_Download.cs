/*
 * Lets the user pick one of two download kinds for a device and reports the choice to whoever
 * subscribes to DownloadData. A timer reloads the device record from the SQLite database once a
 * second and enables OK only while its status is 1. On OK the form stores the choice in
 * DownloadType and raises the event without closing; the owner reads IsCancel and DownloadType and
 * can call disableForm while its work runs.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;

using DMSShare;
using DMSShare.Data.VO;
using DMSShare.Data.DAO; 

namespace DeviceClient.DataLogger.APPA
{
    public partial class frm_appa_download : Form
    {
        /// <summary>
        /// Replaced on every timer tick by a fresh copy loaded by its Device_id.
        /// </summary>
        DeviceVO _deviceVO;         

        public frm_appa_download(DeviceVO deviceVO)
        {
            InitializeComponent();
            this._deviceVO = deviceVO;
            Util.Culture.ChangeLanguage(this);
        }

        #region Public Events & Variables
        /// <summary>
        /// Raised from btnOK_Click with the button's own sender and args; the form stays open, so
        /// the subscriber decides when to close it.
        /// </summary>
        public event EventHandler DownloadData;

        /// <summary>
        /// True only after Cancel; OK resets it to false.
        /// </summary>
        public Boolean IsCancel;
        public int DownloadType;
        //0:DataLog , 1:Normal Storage  

        #endregion

        #region Button Events

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The message box is modal, so the event below fires only after the user dismisses the
            // warning.
            MessageBox.Show(Util.Culture.GetText(this, "download_warning"), "Jalrenia");
            this.IsCancel = false;
            if (rbDataLog.Checked)
            {
                DownloadType = 0;
            }
            if (rbDataStore.Checked)
            {
                DownloadType = 1;
            }
            if (DownloadData != null) { DownloadData(sender, e); } 

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.IsCancel = true;
            this.Close();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Passing true disables the whole form and shows the marquee bar; false reverses both.
        /// </summary>
        public void disableForm(bool status)
        {
            this.Enabled = !status;
            this.pb_progress.Visible = status;
        }
        #endregion

        private void ti_Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // A new connection is opened on every tick and disposed at the end of the using
                // block.
                using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {

                    DeviceDAO deviceDAO = new DeviceDAO(conn);                  
                    _deviceVO = deviceDAO.Get(_deviceVO.Device_id);

                    // Only status 1 counts as connected; any other value disables OK.
                    if (_deviceVO.Device_status != 1)
                    {
                        this.btnOK.Enabled = false;
                        this.lblConnected.Text = Util.Culture.GetText(null, "DeviceDisconnect");
                    }
                    else
                    {
                        this.btnOK.Enabled = true;
                        this.lblConnected.Text = Util.Culture.GetText(null, "DeviceConnect");
                    }
                }
            }
            catch
            {
                // Any exception during the poll is swallowed, leaving the button and label as the
                // last successful tick set them.
                ;
            }
        }


    }
}

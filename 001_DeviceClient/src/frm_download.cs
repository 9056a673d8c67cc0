/*
 * A confirmation dialog for downloading data from one device. A one-second timer reloads the
 * device record from the SQLite database and enables OK only while its status is 1. OK stops the
 * polling, clears IsCancel and raises DownloadData; the subscriber does the download itself.
 * Around that work, disableForm(true) locks the dialog and shows the marquee bar, and
 * disableForm(false) restores it and restarts polling. Cancel sets IsCancel and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;

namespace DeviceClient
{
    public class frm_download : Form
    {
        private IContainer components;
        private Label lblMessage;
        private Button btnCancel;
        private Button btnOK;
        private Label lblConnected;
        private ProgressBar pb_progress;
        private System.Windows.Forms.Timer ti_Timer;

        public event EventHandler DownloadData;
        /// <summary>
        /// Cancel sets this to true and OK sets it to false; closing the window any other way
        /// leaves its last value, which starts as false.
        /// </summary>
        public bool IsCancel;
        /// <summary>
        /// Each timer tick replaces this with a fresh record fetched by its Device_id.
        /// </summary>
        DeviceVO _deviceVO = null;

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
            this.components = new Container();
            this.lblMessage = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.lblConnected = new Label();
            this.pb_progress = new ProgressBar();
            this.ti_Timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(12, 9);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(372, 32);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "The data will be downloaded from the device.\r\nHint: After downloading, the device will stop recording.";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(309, 66);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(228, 67);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lblConnected
            // 
            this.lblConnected.Location = new Point(9, 71);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new Size(135, 16);
            this.lblConnected.TabIndex = 20;
            this.lblConnected.Text = "Disconnected";
            // 
            // pb_progress
            // 
            this.pb_progress.Location = new Point(12, 44);
            this.pb_progress.Name = "pb_progress";
            this.pb_progress.Size = new Size(247, 15);
            this.pb_progress.Style = ProgressBarStyle.Marquee;
            this.pb_progress.TabIndex = 19;
            this.pb_progress.Visible = false;
            // 
            // ti_Timer
            // 
            this.ti_Timer.Enabled = true;
            this.ti_Timer.Interval = 1000;
            this.ti_Timer.Tick += new EventHandler(this.ti_Timer_Tick);
            // 
            // frm_download
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Silver;
            this.ClientSize = new Size(396, 118);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.pb_progress);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frm_download";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Download Data";
            this.Load += new EventHandler(this.frm_download_Load);
            this.ResumeLayout(false);
        }

        public frm_download(DeviceVO deviceVO)
        {
            InitializeComponent();
            _deviceVO = deviceVO;            
            Util.Culture.ChangeLanguage(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Stopping the timer keeps a tick from changing OK or the label while DownloadData
            // runs.
            ti_Timer.Enabled = false;
            IsCancel = false;
            if (DownloadData != null)
            {
                DownloadData(sender, e);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            IsCancel = true;
            this.Close();
        }

        public void disableForm(bool status)
        {
            // true disables input, shows progress and stops polling; false reverses all three.
            this.Enabled = !status;
            pb_progress.Visible = status;
            ti_Timer.Enabled = !status;
        }

        private void frm_download_Load(object sender, EventArgs e)
        {

        }

        private void ti_Timer_Tick(object sender, EventArgs e)
        {
            // Any failure here, such as a database error, lands in the empty catch, so OK and the
            // label keep their last state until a later tick succeeds.
            try
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    DeviceDAO deviceDAO = new DeviceDAO(conn);
                    _deviceVO = deviceDAO.Get(_deviceVO.Device_id);

                    // Only status 1 counts as connected; any other value disables OK.
                    if (_deviceVO.Device_status != 1)
                    {
                        btnOK.Enabled = false;
                        lblConnected.Text = Util.Culture.GetText(null, "DeviceDisconnect");
                    }
                    else
                    {
                        btnOK.Enabled = true;
                        lblConnected.Text = Util.Culture.GetText(null, "DeviceConnect");
                    }
                }
            }
            catch
            {
            }
        }
    }
}

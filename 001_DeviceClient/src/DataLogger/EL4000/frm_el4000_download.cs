/*
 * Lets the user choose a folder, runs LoggerFileHandler.ProcessFile on it, and reports the outcome
 * to the owner through the DownloadData event. Handlers read IsCancel and filehandler: IsCancel is
 * false with a freshly filled filehandler after a successful read, and true when the dialog closes
 * without one. _storing separates the two cases, so a close made from inside the success handler
 * does not send a second, cancelling notice. stopProgress restores the dialog after each attempt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using Newtonsoft.Json;

namespace DeviceClient.DataLogger.EL4000
{
    /// <summary>
    /// Reads the logger files that the EL4000 writes to its card: the user picks the folder, the
    /// files are parsed by LoggerFileHandler, and DownloadData tells the window to store them.
    /// </summary>
    public class frm_el4000_download : Form
    {
        private IContainer components;
        private Label lblMessage;
        private TextBox txtFolder;
        private Button btnBrowse;
        private Button btnCancel;
        private Button btnOK;
        private ProgressBar pb_progress;

        public event EventHandler DownloadData;
        public bool IsCancel;
        /// <summary>
        /// Replaced by a new handler on every OK click and null before the first one.
        /// </summary>
        public LoggerFileHandler filehandler;
        /// <summary>
        /// True only while btnOK_Click is raising DownloadData.
        /// </summary>
        private bool _storing;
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
            this.txtFolder = new TextBox();
            this.btnBrowse = new Button();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.pb_progress = new ProgressBar();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(12, 9);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(372, 20);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Folder of the logger files:";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new Point(12, 32);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new Size(291, 20);
            this.txtFolder.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(309, 30);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(309, 66);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(228, 66);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // pb_progress
            // 
            this.pb_progress.Location = new Point(12, 70);
            this.pb_progress.Name = "pb_progress";
            this.pb_progress.Size = new Size(200, 15);
            this.pb_progress.Style = ProgressBarStyle.Marquee;
            this.pb_progress.TabIndex = 5;
            this.pb_progress.Visible = false;
            // 
            // frm_el4000_download
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Silver;
            this.ClientSize = new Size(396, 101);
            this.Controls.Add(this.pb_progress);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frm_el4000_download";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Download Data";
            this.FormClosing += new FormClosingEventHandler(this.frm_el4000_download_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frm_el4000_download(DeviceVO deviceVO)
        {
            InitializeComponent();
            _deviceVO = deviceVO;
            Util.Culture.ChangeLanguage(this);
        }

        /// <summary>
        /// Hides the progress bar and unlocks the dialog, so it can be shown or tried again.
        /// </summary>
        public void stopProgress()
        {
            pb_progress.Visible = false;
            this.Enabled = true;
            // The folder saved in the device setting is offered first.
            if (txtFolder.Text == "" && !String.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                // Only downloadPath of the JSON setting is used, and only while the box is empty,
                // so a folder typed or browsed earlier is kept.
                EL4000Type el4000Type = (EL4000Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(EL4000Type));
                txtFolder.Text = el4000Type.downloadPath;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // Opening the browser at the current text starts it at the saved or typed folder.
            dialog.SelectedPath = txtFolder.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = dialog.SelectedPath;
            }
            dialog.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            IsCancel = false;
            pb_progress.Visible = true;
            this.Enabled = false;
            // ProcessFile blocks the UI thread, so DoEvents lets the disabled dialog and the
            // marquee bar paint before the read starts.
            Application.DoEvents();

            filehandler = new LoggerFileHandler();
            bool processed = filehandler.ProcessFile(txtFolder.Text);
            // Called before the result is checked, so the dialog is re-enabled after a failure as
            // well as after a success.
            stopProgress();
            if (!processed)
            {
                // No info file was found there, or a file ended early.
                MessageBox.Show(Util.Culture.GetText(null, "NoRetrievedDevice"), Util.Culture.GetText(null, "DMS"));
                return;
            }
            // The window stores the readings and closes this dialog when done.
            _storing = true;
            if (DownloadData != null)
            {
                DownloadData(sender, e);
            }
            _storing = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frm_el4000_download_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closed without reading: the window is told so it can leave its readings as they are.
            if (!_storing)
            {
                // Set before the event is raised so the handler sees the cancel; here sender is
                // the form and e is a FormClosingEventArgs, unlike the button's arguments in
                // btnOK_Click.
                IsCancel = true;
                if (DownloadData != null)
                {
                    DownloadData(sender, e);
                }
            }
        }
    }
}

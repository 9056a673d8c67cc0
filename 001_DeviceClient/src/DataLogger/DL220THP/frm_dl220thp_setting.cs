/*
 * Edits a device's alias and a PDF file-name pattern in a fixed dialog. The alias text box starts
 * with the device's current alias. A separate picker dialog fills the read-only PDF name box.
 * Setup rejects an empty alias, saves the alias through DeviceDAO on a fresh SQLite connection,
 * then closes the form; the PDF name is not saved here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using DMSShare.Data;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DeviceClient.Util;

namespace DeviceClient.DataLogger.DL220THP
{
    /// <summary>
    /// DL220THP settings: the logger name kept in the device row, and the PDF file-name pattern
    /// picked with frm_pickname. The project shows no layout in which either reaches the logger's
    /// drive, so nothing is written to the logger.
    /// </summary>
    public class frm_dl220thp_setting : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblLoggerName;
        private System.Windows.Forms.TextBox txtLoggerName;
        private System.Windows.Forms.Label lblFilename;
        private System.Windows.Forms.TextBox txtPDFFileName;
        private System.Windows.Forms.Button btnPickName;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnCancel;

        private DeviceVO _deviceVO;
        /// <summary>
        /// The same list instance is handed to every frm_pickname opened from this form.
        /// </summary>
        private List<byte> _pdfTitle = new List<byte>();

        public frm_dl220thp_setting(string device_label, DeviceVO deviceVO)
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);
            _deviceVO = deviceVO;
            // For example, alias "Room1" and hardware ID 42 give "Room1 - <localized SETTING> (HW
            // ID:42)".
            this.Text = string.Format("{0} - {1} (HW ID:{2})", _deviceVO.Device_alias, Culture.GetText(null, "SETTING"), _deviceVO.Device_hardware_id);
            txtLoggerName.Text = _deviceVO.Device_alias;
        }

        private void btnPickName_Click(object sender, EventArgs e)
        {
            frm_pickname frm = new frm_pickname(_pdfTitle);
            frm.ShowDialog();
            // Whatever pdfTitleName holds when the picker closes replaces the box text, however
            // the dialog was closed.
            txtPDFFileName.Text = frm.pdfTitleName;
            frm.Dispose();
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            // Only an exactly empty string is rejected; whitespace-only names pass.
            if (txtLoggerName.Text.Equals(string.Empty))
            {
                MessageBox.Show(Culture.GetMessageText("LoggerNameNotEmpty"), Culture.GetText(null, "DMS"));
                return;
            }
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                // The alias is written into the caller's DeviceVO object, so the caller sees the
                // new name too.
                _deviceVO.Device_alias = txtLoggerName.Text;
                new DeviceDAO(conn).Update(_deviceVO);
            }
            MessageBox.Show(Culture.GetMessageText("SuccessUpdate"), Culture.GetText(null, "DMS"));
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblLoggerName = new System.Windows.Forms.Label();
            this.txtLoggerName = new System.Windows.Forms.TextBox();
            this.lblFilename = new System.Windows.Forms.Label();
            this.txtPDFFileName = new System.Windows.Forms.TextBox();
            this.btnPickName = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLoggerName
            // 
            this.lblLoggerName.Location = new System.Drawing.Point(12, 15);
            this.lblLoggerName.Name = "lblLoggerName";
            this.lblLoggerName.Size = new System.Drawing.Size(110, 20);
            this.lblLoggerName.Text = "Logger Name";
            // 
            // txtLoggerName
            // 
            this.txtLoggerName.Location = new System.Drawing.Point(130, 12);
            this.txtLoggerName.Name = "txtLoggerName";
            this.txtLoggerName.Size = new System.Drawing.Size(250, 20);
            // 
            // lblFilename
            // 
            this.lblFilename.Location = new System.Drawing.Point(12, 45);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(110, 20);
            this.lblFilename.Text = "PDF File Name";
            // 
            // txtPDFFileName
            // 
            this.txtPDFFileName.Location = new System.Drawing.Point(130, 42);
            this.txtPDFFileName.Name = "txtPDFFileName";
            this.txtPDFFileName.ReadOnly = true;
            this.txtPDFFileName.Size = new System.Drawing.Size(215, 20);
            // 
            // btnPickName
            // 
            this.btnPickName.Location = new System.Drawing.Point(350, 41);
            this.btnPickName.Name = "btnPickName";
            this.btnPickName.Size = new System.Drawing.Size(30, 22);
            this.btnPickName.Text = "...";
            this.btnPickName.Click += new System.EventHandler(this.btnPickName_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(224, 80);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(75, 23);
            this.btnSetup.Text = "Setup";
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(305, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frm_dl220thp_setting
            // 
            this.ClientSize = new System.Drawing.Size(394, 116);
            this.Controls.Add(this.lblLoggerName);
            this.Controls.Add(this.txtLoggerName);
            this.Controls.Add(this.lblFilename);
            this.Controls.Add(this.txtPDFFileName);
            this.Controls.Add(this.btnPickName);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dl220thp_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

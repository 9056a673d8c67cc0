/*
 * A dialog that lets the user choose which stored readings of one device to use: all readings on
 * the PC, a from/to window, or the real-time and FFT options when the second constructor is used.
 * When the form is built, and then once a second on its timer, it reloads the device row from
 * SQLite and enables or disables the real-time and FFT options according to the device status.
 * Pressing confirm copies the choices into fields, rejects a reversed window, warns when too many
 * stored readings match, and raises ConfirmedDateTime. The caller then reads the choices through
 * the properties and can call disableForm while it works.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.Remoting.Contexts;
using System.Data.SqlClient;
using System.Data.SQLite;
using DMSShare;
using DMSShare.Data.VO;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Util;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DL178A
{
    public class frm_Time_Range : System.Windows.Forms.Form
    {

        /// <summary>
        /// Set from the pickers only when confirm is pressed; until then both hold
        /// default(DateTime).
        /// </summary>
        private DateTime _dtmFromDate;
        private DateTime _dtmToDate;
        /// <summary>
        /// Set to true only by the Cancel button; each confirm resets it to false.
        /// </summary>
        private bool _blnIsCancel;
        private bool _blnRealTime;
        private bool _blnFFT;
        private DeviceVO _deviceVO;
        /// <summary>
        /// Whether the caller allows the real-time options. The first constructor never sets it, so
        /// it stays false there.
        /// </summary>
        private bool _haveRealTime;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.DateTimePicker dtp_from;
        private System.Windows.Forms.DateTimePicker dtp_to;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar pb_progress;
        private System.Windows.Forms.Timer ti_Timer;
        private System.Windows.Forms.GroupBox gbRange;
        private System.Windows.Forms.RadioButton rbDownloadAll;
        private System.Windows.Forms.RadioButton rbRange;
        private System.Windows.Forms.RadioButton chkRealTime;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.Label lblLatestData;
        private System.Windows.Forms.Label lblEarliestData;
        private System.Windows.Forms.Label lblLatestDate;
        private System.Windows.Forms.Label lblEarliestDate;
        private System.Windows.Forms.RadioButton chkFFT;

        /// <summary>
        /// Raised only when the range is valid and a handler is attached. The form does not close
        /// itself after confirm.
        /// </summary>
        public event System.EventHandler ConfirmedDateTime;

        public frm_Time_Range(DeviceVO deviceVO)
        {
            InitializeComponent();
            DeviceClient.Util.Culture.ChangeLanguage(this);
            // The default window runs from one day before now to one hour after now. For example,
            // opening the form at 10:00 gives yesterday 10:00 to today 11:00.
            dtp_to.Value = DateTime.Now.AddHours(1);
            dtp_from.Value = DateTime.Now.AddDays(-1);
            _deviceVO = deviceVO;

            // Called directly so that the status label and the option states are correct before
            // the first 1000 ms tick. It reads _deviceVO.Device_id, so _deviceVO must be assigned
            // first.
            ti_Timer_Tick(null, null);
            chkRealTime.Visible = false;
            rbRange.Checked = true;

            rbDownloadAll.Text = Culture.GetText(null, "PC_RANGE");
            lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
            ReloadLabel();

            // For this definition id the connection label is hidden and polling stops, so the
            // status shown after the first call above never updates.
            if (deviceVO.Device_defination_id == 7)
            {
                lblConnected.Visible = false;
                ti_Timer.Enabled = false;
            }
        }

        public frm_Time_Range(DeviceVO deviceVO, bool realTime)
        {
            // Set before the first tick runs, so that the tick can enable the real-time and FFT
            // options on a connected device.
            _haveRealTime = realTime;
            InitializeComponent();

            DeviceClient.Util.Culture.ChangeLanguage(this);

            dtp_to.Value = DateTime.Now.AddHours(1);
            dtp_from.Value = DateTime.Now.AddDays(-1);
            _deviceVO = deviceVO;

            ti_Timer_Tick(null, null);
            chkRealTime.Visible = true;
            // Any later tick can override this, because it disables both options whenever the
            // device is not connected.
            chkRealTime.Enabled = realTime;

            rbDownloadAll.Text = Culture.GetText(null, "PC_RANGE");
            lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
            ReloadLabel();
        }

        /// <summary>
        /// Shows the earliest and latest stored reading times for the device, then selects the
        /// range option.
        /// </summary>
        public void ReloadLabel()
        {
            rbRange.Checked = true;
            using (SQLiteConnection Conn = DBConnUtil.Instance().GetConn())
            {
                Device_readingDAO dao = new Device_readingDAO(Conn);
                DateTime firstDate = dao.GetFirstRecordTime(_deviceVO.Device_id);
                DateTime lasDate = dao.GetLastRecordTime(_deviceVO.Device_id);
                // A first time in year 1900 is treated as no stored readings, and both labels keep
                // their current text, "N/A" at startup.
                if (firstDate.Year != 1900)
                {
                    lblEarliestDate.Text = firstDate.ToString("dd-MM-yyyy HH:mm:ss");
                    lblLatestDate.Text = lasDate.ToString("dd-MM-yyyy HH:mm:ss");
                }
            }

            // In real-time mode the latest label shows the localized current-time text instead of
            // a stored time.
            if (GeneralHelper.inRealTimeMode(_deviceVO))
            {
                lblLatestDate.Text = Culture.GetText(null, "CURRENTTIME");
            }

            if (chkRealTime.Enabled == false)
            {
                rbRange.Checked = true;
            }
        }

        /// <summary>
        /// Lets the caller lock the buttons and show the marquee bar while it acts on a confirmed
        /// choice.
        /// </summary>
        public void disableForm(bool disable)
        {
            if (disable)
            {
                btnCancel.Enabled = false;
                btnConfirm.Enabled = false;
                pb_progress.Visible = true;
            }
            else
            {
                btnCancel.Enabled = true;
                btnConfirm.Enabled = true;
                pb_progress.Visible = false;
            }
        }

        private void frm_Time_Range_Load(object sender, System.EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Only this handler sets the cancel flag. The button's DialogResult is Cancel as well.
            _blnIsCancel = true;
            this.Close();
        }

        /// <summary>
        /// A later tick re-enables the options only when this is true and the device reports status
        /// 1.
        /// </summary>
        public void updateRealTimeOption(bool option)
        {
             _haveRealTime = option;
            chkRealTime.Enabled = option;
        }
        
        private void btnConfirm_Click(object sender, System.EventArgs e)
        {
            bool verifyR = true;
            _blnIsCancel = false;
            // The fields are filled before the check, so FromTime and ToTime also reflect a
            // rejected attempt.
            _dtmFromDate = dtp_from.Value;
            _dtmToDate = dtp_to.Value;
            _blnRealTime = chkRealTime.Checked;
            _blnFFT = chkFFT.Checked;

            if (_dtmFromDate > _dtmToDate)
            {
                verifyR = false;
                MessageBox.Show(Culture.GetText(this, "Later"), "Device Management System");
            }

            if (verifyR && ConfirmedDateTime != null)
            {

                // All four radio buttons share gbRange, so this count check is skipped when
                // real-time or FFT is selected.
                if (rbRange.Checked || rbDownloadAll.Checked)
                {
                    using (SQLiteConnection Conn = DBConnUtil.Instance().GetConn())
                    {
                        Device_readingDAO dao = new Device_readingDAO(Conn);
                        int count = 0;
                        if (rbDownloadAll.Checked)
                        {
                            count = dao.CountReading(_deviceVO.Device_id, true, "", "");
                        }
                        else
                        {
                            // The window is passed as the pickers' display text in dd-MM-yyyy
                            // HH:mm:ss form, not as DateTime values.
                            count = dao.CountReading(_deviceVO.Device_id, false, dtp_from.Text, dtp_to.Text);
                        }

                        // This only shows a message. The event below is still raised when the
                        // count exceeds the limit.
                        if (count > StaticEnum.Reading.MaxDownload)
                        {

                            MessageBox.Show(string.Format(Culture.GetText(null, "TooMuchData"), StaticEnum.Reading.MaxDownload, StaticEnum.Reading.MaxDownload), "DMS");
                        }
                    }
                }

                ConfirmedDateTime(sender, e);
            }
        }

        public DateTime FromTime
        {
            get
            {
                return _dtmFromDate;
            }
        }

        public DateTime ToTime
        {
            get
            {
                return _dtmToDate;
            }
        }

        /// <summary>
        /// Reads the radio button live, unlike FromTime and ToTime, which are snapshots taken at
        /// confirm.
        /// </summary>
        public bool DownloadAll
        {
            get
            {
                return rbDownloadAll.Checked;
            }
        }
        public bool IsCancel
        {
            get
            {
                return _blnIsCancel;
            }
        }

        public bool RealTime
        {
            get
            {
                return _blnRealTime;
            }
        }

        public bool FFT
        {
            get
            {
                return _blnFFT;
            }
        }

        #region GUI interaction
        private void chkRealTime_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkRealTime.Checked)
            {
                dtp_from.Enabled = false;
                dtp_to.Enabled = false;
                chkRealTime.Checked = false;
            }
            else
            {
                dtp_from.Enabled = true;
                dtp_to.Enabled = true;
            }
        }

        #endregion

        private void dtp_to_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces _deviceVO with a fresh copy from the database on every tick. Any exception is
        /// swallowed, so a failed read leaves the controls unchanged until the next tick.
        /// </summary>
        private void ti_Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                using (SQLiteConnection Conn = DBConnUtil.Instance().GetConn())
                {
                    DeviceDAO dao = new DeviceDAO(Conn);
                    _deviceVO = dao.Get(_deviceVO.Device_id);
                    // A status other than 1 clears and disables both options and shows the
                    // disconnect text.
                    if (_deviceVO.Device_status != 1)
                    {
                        chkRealTime.Checked = false;
                        chkRealTime.Enabled = false;

                        chkFFT.Checked = false;
                        chkFFT.Enabled = false;

                        lblConnected.Text = Culture.GetText(null, "DeviceDisconnect");
                    }
                    else
                    {
                        // The options are re-enabled but not re-checked. Without _haveRealTime
                        // they stay disabled even on a connected device.
                        if (_haveRealTime)
                        {
                            chkRealTime.Enabled = true;
                            chkFFT.Enabled = true;
                        }
                        lblConnected.Text = Culture.GetText(null, "DeviceConnect");
                    }
                }
            }
            catch
            {
            }
        }

        private void chkFFT_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// components owns the timer, so disposing the form also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. rbRange starts checked, the timer starts enabled at 1000 ms, and
        /// AcceptButton makes Enter trigger confirm.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.dtp_from = new System.Windows.Forms.DateTimePicker();
            this.dtp_to = new System.Windows.Forms.DateTimePicker();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pb_progress = new System.Windows.Forms.ProgressBar();
            this.ti_Timer = new System.Windows.Forms.Timer(this.components);
            this.gbRange = new System.Windows.Forms.GroupBox();
            this.lblLatestDate = new System.Windows.Forms.Label();
            this.lblEarliestDate = new System.Windows.Forms.Label();
            this.lblLatestData = new System.Windows.Forms.Label();
            this.lblEarliestData = new System.Windows.Forms.Label();
            this.chkRealTime = new System.Windows.Forms.RadioButton();
            this.rbDownloadAll = new System.Windows.Forms.RadioButton();
            this.rbRange = new System.Windows.Forms.RadioButton();
            this.lblConnected = new System.Windows.Forms.Label();
            this.chkFFT = new System.Windows.Forms.RadioButton();
            this.gbRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(40, 59);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(42, 16);
            this.lblFrom.TabIndex = 2;
            this.lblFrom.Text = "From:";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(377, 59);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(26, 16);
            this.lblTo.TabIndex = 3;
            this.lblTo.Text = "To:";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.Location = new System.Drawing.Point(451, 207);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 10;
            this.btnConfirm.Text = "OK";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // dtp_from
            // 
            this.dtp_from.CustomFormat = "dd-MM-yyyy HH:mm:ss";
            this.dtp_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_from.Location = new System.Drawing.Point(157, 57);
            this.dtp_from.Name = "dtp_from";
            this.dtp_from.Size = new System.Drawing.Size(143, 20);
            this.dtp_from.TabIndex = 12;
            // 
            // dtp_to
            // 
            this.dtp_to.CustomFormat = "dd-MM-yyyy HH:mm:ss";
            this.dtp_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_to.Location = new System.Drawing.Point(409, 57);
            this.dtp_to.Name = "dtp_to";
            this.dtp_to.Size = new System.Drawing.Size(143, 20);
            this.dtp_to.TabIndex = 12;
            this.dtp_to.ValueChanged += new System.EventHandler(this.dtp_to_ValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(532, 207);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pb_progress
            // 
            this.pb_progress.Location = new System.Drawing.Point(18, 215);
            this.pb_progress.Name = "pb_progress";
            this.pb_progress.Size = new System.Drawing.Size(247, 15);
            this.pb_progress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pb_progress.TabIndex = 14;
            this.pb_progress.Visible = false;
            // 
            // ti_Timer
            // 
            this.ti_Timer.Enabled = true;
            this.ti_Timer.Interval = 1000;
            this.ti_Timer.Tick += new System.EventHandler(this.ti_Timer_Tick);
            // 
            // gbRange
            // 
            this.gbRange.Controls.Add(this.chkFFT);
            this.gbRange.Controls.Add(this.lblLatestDate);
            this.gbRange.Controls.Add(this.lblEarliestDate);
            this.gbRange.Controls.Add(this.lblLatestData);
            this.gbRange.Controls.Add(this.lblEarliestData);
            this.gbRange.Controls.Add(this.chkRealTime);
            this.gbRange.Controls.Add(this.rbDownloadAll);
            this.gbRange.Controls.Add(this.rbRange);
            this.gbRange.Controls.Add(this.dtp_to);
            this.gbRange.Controls.Add(this.lblFrom);
            this.gbRange.Controls.Add(this.lblTo);
            this.gbRange.Controls.Add(this.dtp_from);
            this.gbRange.Location = new System.Drawing.Point(12, 12);
            this.gbRange.Name = "gbRange";
            this.gbRange.Size = new System.Drawing.Size(593, 160);
            this.gbRange.TabIndex = 16;
            this.gbRange.TabStop = false;
            this.gbRange.Text = "Display/Plot Data ";
            // 
            // lblLatestDate
            // 
            this.lblLatestDate.Location = new System.Drawing.Point(470, 29);
            this.lblLatestDate.Name = "lblLatestDate";
            this.lblLatestDate.Size = new System.Drawing.Size(106, 13);
            this.lblLatestDate.TabIndex = 15;
            this.lblLatestDate.Text = "N/A";
            // 
            // lblEarliestDate
            // 
            this.lblEarliestDate.Location = new System.Drawing.Point(259, 29);
            this.lblEarliestDate.Name = "lblEarliestDate";
            this.lblEarliestDate.Size = new System.Drawing.Size(106, 13);
            this.lblEarliestDate.TabIndex = 15;
            this.lblEarliestDate.Text = "N/A";
            // 
            // lblLatestData
            // 
            this.lblLatestData.Location = new System.Drawing.Point(367, 29);
            this.lblLatestData.Name = "lblLatestData";
            this.lblLatestData.Size = new System.Drawing.Size(97, 13);
            this.lblLatestData.TabIndex = 14;
            this.lblLatestData.Text = "Latest data:";
            this.lblLatestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEarliestData
            // 
            this.lblEarliestData.Location = new System.Drawing.Point(154, 29);
            this.lblEarliestData.Name = "lblEarliestData";
            this.lblEarliestData.Size = new System.Drawing.Size(99, 13);
            this.lblEarliestData.TabIndex = 14;
            this.lblEarliestData.Text = "Earliest data:";
            this.lblEarliestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkRealTime
            // 
            this.chkRealTime.AutoSize = true;
            this.chkRealTime.Location = new System.Drawing.Point(20, 93);
            this.chkRealTime.Name = "chkRealTime";
            this.chkRealTime.Size = new System.Drawing.Size(99, 17);
            this.chkRealTime.TabIndex = 13;
            this.chkRealTime.Text = "Real Time Data";
            this.chkRealTime.UseVisualStyleBackColor = true;
            // 
            // rbDownloadAll
            // 
            this.rbDownloadAll.AutoSize = true;
            this.rbDownloadAll.Location = new System.Drawing.Point(20, 27);
            this.rbDownloadAll.Name = "rbDownloadAll";
            this.rbDownloadAll.Size = new System.Drawing.Size(114, 17);
            this.rbDownloadAll.TabIndex = 0;
            this.rbDownloadAll.TabStop = true;
            this.rbDownloadAll.Text = "PC Storage Range";
            this.rbDownloadAll.UseVisualStyleBackColor = true;
            // 
            // rbRange
            // 
            this.rbRange.AutoSize = true;
            this.rbRange.Checked = true;
            this.rbRange.Location = new System.Drawing.Point(20, 61);
            this.rbRange.Name = "rbRange";
            this.rbRange.Size = new System.Drawing.Size(14, 13);
            this.rbRange.TabIndex = 0;
            this.rbRange.TabStop = true;
            this.rbRange.UseVisualStyleBackColor = true;
            // 
            // lblConnected
            // 
            this.lblConnected.Location = new System.Drawing.Point(15, 191);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(135, 16);
            this.lblConnected.TabIndex = 18;
            this.lblConnected.Text = "Disconnected";
            // 
            // chkFFT
            // 
            this.chkFFT.AutoSize = true;
            this.chkFFT.Location = new System.Drawing.Point(20, 129);
            this.chkFFT.Name = "chkFFT";
            this.chkFFT.Size = new System.Drawing.Size(95, 17);
            this.chkFFT.TabIndex = 16;
            this.chkFFT.Text = "Real Time FFT";
            this.chkFFT.UseVisualStyleBackColor = true;
            this.chkFFT.CheckedChanged += new System.EventHandler(this.chkFFT_CheckedChanged);
            // 
            // frm_Time_Range
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(617, 253);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.gbRange);
            this.Controls.Add(this.pb_progress);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frm_Time_Range";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Time Range";
            this.Load += new System.EventHandler(this.frm_Time_Range_Load);
            this.gbRange.ResumeLayout(false);
            this.gbRange.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}

/*
 * A dialog for picking the time window of a device's stored readings: either an explicit from/to
 * range or the whole range kept on the PC, plus a measurement type. The labels show the earliest
 * and latest reading times, which come from the reading DAO. The dialog fills them when it opens
 * and again whenever the measurement changes. A year of 1900 from the DAO means there are no
 * records. Confirm copies the pickers into fields, rejects a start later than the end, and warns
 * when the reading count is over the download limit. It then raises ConfirmedDateTime, and callers
 * read FromTime, ToTime, DownloadAll and IsCancel.
 */
using DMSShare;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DeviceClient.Util;

namespace DeviceClient.DT187
{
    /// <summary>
    /// Required for controlling time periods when viewing device data.
    /// </summary>
    public class frm_Time_Range2 : Form
    {
        /// <summary>
        /// Filled only by a successful confirm; until then FromTime and ToTime return
        /// default(DateTime).
        /// </summary>
        DateTime _dtmFromDate;
        DateTime _dtmToDate;
        /// <summary>
        /// Set true only by the Cancel button and reset to false on each confirm.
        /// </summary>
        bool _blnIsCancel = false;

        bool _blnRealTime = false;
        DMSShare.Data.VO.DeviceVO _deviceVO = null;
        bool _haveRealTime = false;
        /// <summary>
        /// Zero-based combo index captured at confirm; it is -1 if nothing was selected.
        /// </summary>
        public int currentMeasurement;
        /// <summary>
        /// Raised only when the from/to order check passes. The form does not close itself on
        /// confirm, so the subscriber decides what happens next.
        /// </summary>
        public event EventHandler ConfirmedDateTime = null;

        public frm_Time_Range2(DMSShare.Data.VO.DeviceVO deviceVO)
        {
            InitializeComponent();
            DeviceClient.Util.Culture.ChangeLanguage(this);

            // Default window runs from one day back to one hour ahead, so it includes readings up
            // to now.
            dtp_to.Value = DateTime.Now.AddHours(1);
            dtp_from.Value = DateTime.Now.AddDays(-1);

            // Must be assigned before init_measurement, because selecting index 0 there fires the
            // combo handler, which reads _deviceVO.Device_id.
            _deviceVO = deviceVO;
            rbRange.Checked = true;
            this.rbDownloadAll.Text = DeviceClient.Util.Culture.GetText(null, "PC_RANGE");
            this.lblEarliestData.Text = DeviceClient.Util.Culture.GetText(null, "EARLIEST_DATA") + ":";
            this.lblLatestData.Text = DeviceClient.Util.Culture.GetText(null, "LATEST_DATA") + ":";
            DeviceClient.Util.Culture.ChangeLanguage(this);
            init_measurement();
            // Runs after init_measurement, so the device-wide times replace the per-measurement
            // times the combo handler just wrote.
            this.ReloadLabel();
        }

        /// <summary>
        /// Replaces the designer's item list with speed units and selects the first, which triggers
        /// a database lookup for measurement 1.
        /// </summary>
        private void init_measurement()
        {
            cboMeasurement.Items.Clear();
            cboMeasurement.Items.Add("m/s");
            cboMeasurement.Items.Add("km/h");
            cboMeasurement.Items.Add("MPH");
            cboMeasurement.Items.Add("knot");
            cboMeasurement.Items.Add("ft/min");
            cboMeasurement.SelectedIndex = 0;
        }

        // Allows the mesurement type to be altered. For instance, if measuring wind speed with a DL171X device, multiple measurment types may be possible.
        public void ShowMeasurement(bool isShow)
        {
            this.cboMeasurement.Visible = isShow;
            this.lblMeasurement.Visible = isShow;
        }

        // Allows the mesurement type to be altered. For instance, if measuring wind speed with a DL171X device, multiple measurment types may be possible.
        // This function passes in the types of measurment types.
        public void SetMeasurement(List<string> items)
        {
            // Leaves nothing selected. The Load handler then selects index 0, so the list must not
            // be empty by the time the form loads.
            cboMeasurement.Items.Clear();
            cboMeasurement.Items.AddRange(items.ToArray());
        }

        /// <summary>
        /// Refreshes the labels that display records available for download.
        /// </summary>
        public void ReloadLabel()
        {
            // Forces the explicit-range option back on each reload.
            rbRange.Checked = true;
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                var devReadingDAO = new Device_readingDAO(conn);
                // Unlike the combo handler, these lookups ignore the measurement type.
                DateTime tmpFirstTime = devReadingDAO.GetFirstRecordTime(_deviceVO.Device_id);
                DateTime tmpLastTime = devReadingDAO.GetLastRecordTime(_deviceVO.Device_id);
                // A 1900 year marks "no records". Here the labels then keep their previous text,
                // whereas the combo handler writes "N/A".
                if (tmpFirstTime.Year != 1900)
                {
                    lblEarliestDate.Text = tmpFirstTime.ToString("dd-MM-yyyy HH:mm:ss");
                    lblLatestDate.Text = tmpLastTime.ToString("dd-MM-yyyy HH:mm:ss");
                }
            }
            // In real-time mode the latest label shows the localized current-time text instead of
            // a stored date.
            if (GeneralHelper.inRealTimeMode(_deviceVO))
            {
                lblLatestDate.Text = DeviceClient.Util.Culture.GetText(null, "CURRENTTIME");
            }
        }

        /// <summary>
        /// Enables/disables buttons while processing is in execution.
        /// </summary>
        /// <param name="disable">Called when download or upload processes are running.</param>
        public void disableForm(Boolean disable)
        {
            if (disable == true) {
                btnCancel.Enabled=false;
                btnConfirm.Enabled = false;
            }
            else
            {
                btnCancel.Enabled = true;
                btnConfirm.Enabled = true;
            }
        }

        private void frm_Time_Range_Load(object sender, EventArgs e)
        {
            // Selecting index 0 again fires the combo handler only if the index actually changes.
            cboMeasurement.SelectedIndex = 0;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _blnIsCancel = true;
            this.Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            bool canSetInfo = true;
            _blnIsCancel = false;
            _dtmFromDate = dtp_from.Value;
            _dtmToDate = dtp_to.Value;
            currentMeasurement = cboMeasurement.SelectedIndex;

            // Equal from and to times pass this check.
            if (_dtmFromDate > _dtmToDate)
            {
                canSetInfo = false;
                MessageBox.Show(DeviceClient.Util.Culture.GetText(this, "Later"), "Device Management System");
                // The end time preceding the start time.
            }

            if (canSetInfo)
            {
                if (rbRange.Checked || rbDownloadAll.Checked)
                {
                    using (var conn = DBConnUtil.Instance().GetConn())
                    {
                        var devReadingDAO = new Device_readingDAO(conn);
                        int tmpReadingAmt = 0;
                        if (this.rbDownloadAll.Checked)
                        {
                            // Counts every reading for the device; the empty strings stand for no
                            // bounds.
                            tmpReadingAmt = devReadingDAO.CountReading(_deviceVO.Device_id, true, "", "");
                        }
                        else
                        {
                            // Passes the pickers' display Text, which is in the "dd-MM-yyyy
                            // HH:mm:ss" custom format, not their DateTime values.
                            tmpReadingAmt = devReadingDAO.CountReading(_deviceVO.Device_id, false, this.dtp_from.Text, this.dtp_to.Text);
                        }
                        // This is only a warning: canSetInfo stays true, so with one reading over
                        // the limit the message shows and ConfirmedDateTime is still raised.
                        if (tmpReadingAmt > StaticEnum.Reading.MaxDownload)
                        {
                            MessageBox.Show(string.Format(DeviceClient.Util.Culture.GetText(null, "TooMuchData"),
                                StaticEnum.Reading.MaxDownload, StaticEnum.Reading.MaxDownload), "DMS");
                        }
                    }
                }

                if (this.ConfirmedDateTime != null)
                {
                    ConfirmedDateTime(sender, e);
                }
            }
        }

        public DateTime FromTime { get { return _dtmFromDate; } }
        public DateTime ToTime { get { return _dtmToDate; } }
        /// <summary>
        /// Read live from the radio button, not captured at confirm.
        /// </summary>
        public bool DownloadAll { get { return this.rbDownloadAll.Checked; } }
        public bool IsCancel { get { return _blnIsCancel; } }
        public bool RealTime { get { return _blnRealTime; } }

        private void dtp_to_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads in the time and date of records when a new measurement type is selected.
        /// </summary>
        private void cboMeasurement_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                var devReadingDAO = new Device_readingDAO(conn);
                // The DAO numbers measurements from 1, so the combo's second entry (index 1)
                // queries measurement 2.
                DateTime tmpFirstTime = devReadingDAO.GetFirstRecordTime(_deviceVO.Device_id, this.cboMeasurement.SelectedIndex+1);
                DateTime tmpLastTime = devReadingDAO.GetLastRecordTime(_deviceVO.Device_id, this.cboMeasurement.SelectedIndex + 1);
                if (tmpFirstTime.Year != 1900)
                {
                    lblEarliestDate.Text = tmpFirstTime.ToString("dd-MM-yyyy HH:mm:ss");
                    lblLatestDate.Text = tmpLastTime.ToString("dd-MM-yyyy HH:mm:ss");
                }
                else
                {
                    // Unlike ReloadLabel, an empty result resets both labels to "N/A".
                    lblEarliestDate.Text = "N/A";
                    lblLatestDate.Text = "N/A";
                }
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Releases components the designer registered in the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The measurement items added here are replaced by init_measurement in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.dtp_from = new System.Windows.Forms.DateTimePicker();
            this.dtp_to = new System.Windows.Forms.DateTimePicker();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbRange = new System.Windows.Forms.GroupBox();
            this.cboMeasurement = new System.Windows.Forms.ComboBox();
            this.lblMeasurement = new System.Windows.Forms.Label();
            this.lblLatestDate = new System.Windows.Forms.Label();
            this.lblEarliestDate = new System.Windows.Forms.Label();
            this.lblLatestData = new System.Windows.Forms.Label();
            this.lblEarliestData = new System.Windows.Forms.Label();
            this.rbDownloadAll = new System.Windows.Forms.RadioButton();
            this.rbRange = new System.Windows.Forms.RadioButton();
            this.gbRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(32, 59);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(42, 16);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "From:";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(385, 59);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(26, 16);
            this.lblTo.TabIndex = 8;
            this.lblTo.Text = "To:";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.Location = new System.Drawing.Point(448, 160);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "OK";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // dtp_from
            // 
            this.dtp_from.CustomFormat = "dd-MM-yyyy HH:mm:ss";
            this.dtp_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_from.Location = new System.Drawing.Point(163, 57);
            this.dtp_from.Name = "dtp_from";
            this.dtp_from.Size = new System.Drawing.Size(143, 20);
            this.dtp_from.TabIndex = 7;
            // 
            // dtp_to
            // 
            this.dtp_to.CustomFormat = "dd-MM-yyyy HH:mm:ss";
            this.dtp_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_to.Location = new System.Drawing.Point(417, 57);
            this.dtp_to.Name = "dtp_to";
            this.dtp_to.Size = new System.Drawing.Size(143, 20);
            this.dtp_to.TabIndex = 9;
            this.dtp_to.ValueChanged += new System.EventHandler(this.dtp_to_ValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(529, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbRange
            // 
            this.gbRange.Controls.Add(this.cboMeasurement);
            this.gbRange.Controls.Add(this.lblMeasurement);
            this.gbRange.Controls.Add(this.lblLatestDate);
            this.gbRange.Controls.Add(this.lblEarliestDate);
            this.gbRange.Controls.Add(this.lblLatestData);
            this.gbRange.Controls.Add(this.lblEarliestData);
            this.gbRange.Controls.Add(this.rbDownloadAll);
            this.gbRange.Controls.Add(this.rbRange);
            this.gbRange.Controls.Add(this.dtp_to);
            this.gbRange.Controls.Add(this.lblFrom);
            this.gbRange.Controls.Add(this.lblTo);
            this.gbRange.Controls.Add(this.dtp_from);
            this.gbRange.Location = new System.Drawing.Point(12, 12);
            this.gbRange.Name = "gbRange";
            this.gbRange.Size = new System.Drawing.Size(592, 130);
            this.gbRange.TabIndex = 0;
            this.gbRange.TabStop = false;
            this.gbRange.Text = "Display/Plot Data ";
            // 
            // cboMeasurement
            // 
            this.cboMeasurement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMeasurement.FormattingEnabled = true;
            this.cboMeasurement.Items.AddRange(new object[] {
            "Temperature (C)",
            "Temperature (F)",
            "Voltage (AC V)",
            "Voltage (DC V)",
            "Voltage (AC+DC V)",
            "Voltage (AC mV)",
            "Voltage (DC mV)",
            "Voltage (AC+DC mV)",
            "Resistance (Ohm)",
            "Beeper",
            "Cap",
            "Diode",
            "Current (AC mA)",
            "Current (DC mA)",
            "Current (AC+DC mA)",
            "Current (AC A)",
            "Current (DC A)",
            "Current (AC+DC A)",
            "Frequency (Hz %)",
            "Frequency (Hz DF)"});
            this.cboMeasurement.Location = new System.Drawing.Point(163, 93);
            this.cboMeasurement.Name = "cboMeasurement";
            this.cboMeasurement.Size = new System.Drawing.Size(200, 21);
            this.cboMeasurement.TabIndex = 11;
            this.cboMeasurement.SelectedIndexChanged += new System.EventHandler(this.cboMeasurement_SelectedIndexChanged);
            // 
            // lblMeasurement
            // 
            this.lblMeasurement.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeasurement.Location = new System.Drawing.Point(32, 93);
            this.lblMeasurement.Name = "lblMeasurement";
            this.lblMeasurement.Size = new System.Drawing.Size(95, 19);
            this.lblMeasurement.TabIndex = 10;
            this.lblMeasurement.Text = "Measurement";
            this.lblMeasurement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLatestDate
            // 
            this.lblLatestDate.Location = new System.Drawing.Point(479, 31);
            this.lblLatestDate.Name = "lblLatestDate";
            this.lblLatestDate.Size = new System.Drawing.Size(106, 13);
            this.lblLatestDate.TabIndex = 4;
            this.lblLatestDate.Text = "N/A";
            // 
            // lblEarliestDate
            // 
            this.lblEarliestDate.Location = new System.Drawing.Point(263, 31);
            this.lblEarliestDate.Name = "lblEarliestDate";
            this.lblEarliestDate.Size = new System.Drawing.Size(108, 13);
            this.lblEarliestDate.TabIndex = 2;
            this.lblEarliestDate.Text = "N/A";
            // 
            // lblLatestData
            // 
            this.lblLatestData.Location = new System.Drawing.Point(385, 31);
            this.lblLatestData.Name = "lblLatestData";
            this.lblLatestData.Size = new System.Drawing.Size(96, 13);
            this.lblLatestData.TabIndex = 3;
            this.lblLatestData.Text = "Latest data:";
            this.lblLatestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEarliestData
            // 
            this.lblEarliestData.Location = new System.Drawing.Point(160, 31);
            this.lblEarliestData.Name = "lblEarliestData";
            this.lblEarliestData.Size = new System.Drawing.Size(97, 13);
            this.lblEarliestData.TabIndex = 1;
            this.lblEarliestData.Text = "Earliest data:";
            this.lblEarliestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbDownloadAll
            // 
            this.rbDownloadAll.AutoSize = true;
            this.rbDownloadAll.Location = new System.Drawing.Point(12, 27);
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
            this.rbRange.Location = new System.Drawing.Point(12, 61);
            this.rbRange.Name = "rbRange";
            this.rbRange.Size = new System.Drawing.Size(14, 13);
            this.rbRange.TabIndex = 5;
            this.rbRange.TabStop = true;
            this.rbRange.UseVisualStyleBackColor = true;
            // 
            // frm_Time_Range2
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(616, 195);
            this.Controls.Add(this.gbRange);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frm_Time_Range2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Time Range";
            this.Load += new System.EventHandler(this.frm_Time_Range_Load);
            this.gbRange.ResumeLayout(false);
            this.gbRange.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls created by InitializeComponent; the handlers and properties above reach the
        /// user's choices through them.
        /// </summary>
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.DateTimePicker dtp_from;
        private System.Windows.Forms.DateTimePicker dtp_to;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbRange;
        private System.Windows.Forms.RadioButton rbDownloadAll;
        private System.Windows.Forms.RadioButton rbRange;
        private System.Windows.Forms.Label lblLatestData;
        private System.Windows.Forms.Label lblEarliestData;
        private System.Windows.Forms.Label lblLatestDate;
        private System.Windows.Forms.Label lblEarliestDate;
        private System.Windows.Forms.ComboBox cboMeasurement;
        private System.Windows.Forms.Label lblMeasurement;
        #endregion

    }
}

/*
 * Lets the user choose a time window, or the whole stored range, and a measurement for one
 * device's readings held in SQLite. The constructor builds the controls, fills the function list,
 * and selects the function, unit and mode that VC880Reading.MeasurementMapping gives for
 * currentMeasurement. Any change to those three lists recomputes currentMeasurement and queries
 * the earliest and latest record times for that measurement's column. OK checks the range, warns
 * when the reading count exceeds MaxDownload, then raises ConfirmedDateTime. The caller then reads
 * FromTime, ToTime, DownloadAll and IsCancel.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DMSShare;
using DMSShare.Data;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using System.Data.SQLite;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.VC880
{
    public class frm_vc880_Time_Range : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.Label lblMeasurement;
        private System.Windows.Forms.ComboBox cboMode;
        private System.Windows.Forms.ComboBox cboUnit;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cboFunction;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lbFunction;

        /// <summary>
        /// Copied from the pickers only when OK is clicked, and before the range check, so a
        /// rejected range still updates FromTime and ToTime.
        /// </summary>
        private DateTime _dtmFromDate;

        private DateTime _dtmToDate;
        /// <summary>
        /// Set true by Cancel and false by OK; it keeps its default false if neither button is
        /// used.
        /// </summary>
        private bool _blnIsCancel;
        private bool _blnRealTime;
        private DeviceVO _deviceVO;
        /// <summary>
        /// Key into VC880Reading.MeasurementMapping and the n in the queried column name
        /// "col{n}_reading"; it falls back to 1 whenever the three lists do not resolve to a
        /// measurement.
        /// </summary>
        public int currentMeasurement = 1;
        bool _haveRealTime;

        public frm_vc880_Time_Range(DeviceVO deviceVO)
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            Culture.ChangeLanguage(this);
            // Default window: opened at 10:00, the range runs from 10:00 the previous day to 11:00
            // today.
            this.dtp_to.Value = DateTime.Now.AddHours(1);
            this.dtp_from.Value = DateTime.Now.AddDays(-1);
            // Must be assigned before init_measurement, because selecting a function fires
            // cboFunction_SelectedIndexChanged, which queries the database with this device's id.
            _deviceVO = deviceVO;
            this.rbRange.Checked = true;

            this.rbDownloadAll.Text = Culture.GetText(null, "PC_RANGE");
            this.lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            this.lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
            init_measurement();

            ReloadLabel();
            // Runs after ReloadLabel and overwrites both date labels, so the labels show the range
            // for the selected measurement rather than for the whole device.
            UpdateEarliestAndLatestData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.dtp_from = new System.Windows.Forms.DateTimePicker();
            this.dtp_to = new System.Windows.Forms.DateTimePicker();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbRange = new System.Windows.Forms.GroupBox();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.cboFunction = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lbFunction = new System.Windows.Forms.Label();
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
            this.lblFrom.Location = new System.Drawing.Point(40, 59);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(42, 16);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "From:";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(355, 59);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(26, 16);
            this.lblTo.TabIndex = 8;
            this.lblTo.Text = "To:";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.Location = new System.Drawing.Point(451, 194);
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
            this.dtp_from.Location = new System.Drawing.Point(167, 57);
            this.dtp_from.Name = "dtp_from";
            this.dtp_from.Size = new System.Drawing.Size(143, 20);
            this.dtp_from.TabIndex = 7;
            // 
            // dtp_to
            // 
            this.dtp_to.CustomFormat = "dd-MM-yyyy HH:mm:ss";
            this.dtp_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_to.Location = new System.Drawing.Point(387, 57);
            this.dtp_to.Name = "dtp_to";
            this.dtp_to.Size = new System.Drawing.Size(143, 20);
            this.dtp_to.TabIndex = 9;
            this.dtp_to.ValueChanged += new System.EventHandler(this.dtp_to_ValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(532, 194);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbRange
            // 
            this.gbRange.Controls.Add(this.cboMode);
            this.gbRange.Controls.Add(this.cboUnit);
            this.gbRange.Controls.Add(this.lblMode);
            this.gbRange.Controls.Add(this.cboFunction);
            this.gbRange.Controls.Add(this.lblUnit);
            this.gbRange.Controls.Add(this.lbFunction);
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
            this.gbRange.Size = new System.Drawing.Size(615, 166);
            this.gbRange.TabIndex = 0;
            this.gbRange.TabStop = false;
            this.gbRange.Text = "Display/Plot Data ";
            // 
            // cboMode
            // 
            this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMode.FormattingEnabled = true;
            this.cboMode.Location = new System.Drawing.Point(446, 125);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(104, 21);
            this.cboMode.TabIndex = 14;
            this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
            // 
            // cboUnit
            // 
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.Location = new System.Drawing.Point(318, 125);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(104, 21);
            this.cboUnit.TabIndex = 15;
            this.cboUnit.SelectedIndexChanged += new System.EventHandler(this.cboUnit_SelectedIndexChanged);
            // 
            // lblMode
            // 
            this.lblMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.Location = new System.Drawing.Point(443, 103);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(95, 19);
            this.lblMode.TabIndex = 13;
            this.lblMode.Text = "Mode";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboFunction
            // 
            this.cboFunction.DisplayMember = "Text";
            this.cboFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFunction.FormattingEnabled = true;
            this.cboFunction.Location = new System.Drawing.Point(167, 125);
            this.cboFunction.Name = "cboFunction";
            this.cboFunction.Size = new System.Drawing.Size(130, 21);
            this.cboFunction.TabIndex = 16;
            this.cboFunction.ValueMember = "Value";
            this.cboFunction.SelectedIndexChanged += new System.EventHandler(this.cboFunction_SelectedIndexChanged);
            // 
            // lblUnit
            // 
            this.lblUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(315, 103);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(95, 19);
            this.lblUnit.TabIndex = 12;
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFunction
            // 
            this.lbFunction.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFunction.Location = new System.Drawing.Point(164, 103);
            this.lbFunction.Name = "lbFunction";
            this.lbFunction.Size = new System.Drawing.Size(95, 19);
            this.lbFunction.TabIndex = 11;
            this.lbFunction.Text = "Function";
            this.lbFunction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMeasurement
            // 
            this.lblMeasurement.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeasurement.Location = new System.Drawing.Point(40, 93);
            this.lblMeasurement.Name = "lblMeasurement";
            this.lblMeasurement.Size = new System.Drawing.Size(95, 19);
            this.lblMeasurement.TabIndex = 10;
            this.lblMeasurement.Text = "Measurement";
            this.lblMeasurement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLatestDate
            // 
            this.lblLatestDate.Location = new System.Drawing.Point(487, 29);
            this.lblLatestDate.Name = "lblLatestDate";
            this.lblLatestDate.Size = new System.Drawing.Size(106, 13);
            this.lblLatestDate.TabIndex = 4;
            this.lblLatestDate.Text = "N/A";
            // 
            // lblEarliestDate
            // 
            this.lblEarliestDate.Location = new System.Drawing.Point(267, 29);
            this.lblEarliestDate.Name = "lblEarliestDate";
            this.lblEarliestDate.Size = new System.Drawing.Size(106, 13);
            this.lblEarliestDate.TabIndex = 2;
            this.lblEarliestDate.Text = "N/A";
            // 
            // lblLatestData
            // 
            this.lblLatestData.AutoSize = true;
            this.lblLatestData.Location = new System.Drawing.Point(379, 29);
            this.lblLatestData.Name = "lblLatestData";
            this.lblLatestData.Size = new System.Drawing.Size(63, 13);
            this.lblLatestData.TabIndex = 3;
            this.lblLatestData.Text = "Latest data:";
            // 
            // lblEarliestData
            // 
            this.lblEarliestData.AutoSize = true;
            this.lblEarliestData.Location = new System.Drawing.Point(164, 29);
            this.lblEarliestData.Name = "lblEarliestData";
            this.lblEarliestData.Size = new System.Drawing.Size(68, 13);
            this.lblEarliestData.TabIndex = 1;
            this.lblEarliestData.Text = "Earliest data:";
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
            this.rbRange.TabIndex = 5;
            this.rbRange.TabStop = true;
            this.rbRange.UseVisualStyleBackColor = true;
            // 
            // frm_vc880_Time_Range
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(639, 229);
            this.Controls.Add(this.gbRange);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frm_vc880_Time_Range";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Time Range";
            this.Load += new System.EventHandler(this.frm_Time_Range_Load);
            this.gbRange.ResumeLayout(false);
            this.gbRange.PerformLayout();
            this.ResumeLayout(false);
        }

        private void init_measurement()
        {
            init_function();
            // The mapping entry is read before any selection, because the change handlers fired by
            // the next lines reassign currentMeasurement.
            VC880ReadingMeasurementMappingDetail v = VC880Reading.MeasurementMapping[currentMeasurement];
            // Function must be selected first: its handler refills the unit and mode lists, which
            // can only be selected afterward.
            SelectComboBox(cboFunction, v.Function);
            SelectComboBox(cboUnit, v.Unit);
            SelectComboBox(cboMode, v.Mode);
        }
        private void init_function()
        {
            // Clearing first keeps repeated calls from duplicating entries; each item pairs the
            // raw function key, read back later as Value, with its localized display text.
            ArrayList functionList = VC880Reading.GetFunction();
            this.cboFunction.Items.Clear();
            foreach (string i in functionList)
            {
                cboFunction.Items.Add(new ComboBoxItem(i, Culture.GetText(null, i)));

            }
        }

        /// <summary>
        /// Shows the first and last record times over all of the device's readings. A returned year
        /// of 1900 leaves the labels unchanged. In real-time mode the latest label is replaced by
        /// the localized current-time text.
        /// </summary>
        public void ReloadLabel()
        {
            rbRange.Checked = true;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_readingDAO dao = new Device_readingDAO(conn);
                DateTime earliestTime_reading = dao.GetFirstRecordTime(_deviceVO.Device_id);
                DateTime latestTime_reading = dao.GetLastRecordTime(_deviceVO.Device_id);

                if (earliestTime_reading.Year != 1900)
                {
                    lblEarliestDate.Text = earliestTime_reading.ToString("dd-MM-yyyy HH:mm:ss");
                    lblLatestDate.Text = latestTime_reading.ToString("dd-MM-yyyy HH:mm:ss");
                }
            }

            if (GeneralHelper.inRealTimeMode(_deviceVO))
            {
                lblLatestDate.Text = Culture.GetText(null, "CURRENTTIME");
            }
        }

        public void disableForm(bool disable)
        {
            if (disable)
            {
                this.btnCancel.Enabled = false;
                this.btnConfirm.Enabled = false;
            }
            else
            {
                this.btnCancel.Enabled = true;
                this.btnConfirm.Enabled = true;
            }
        }
        private void frm_Time_Range_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The Cancel button also carries DialogResult.Cancel, so the form closes whether or not
        /// this handler runs.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this._blnIsCancel = true;
            this.Close();
        }

        /// <summary>
        /// Equal from and to times pass, because only from &gt; to is rejected. The form is not
        /// closed here: closing is left to whoever handles ConfirmedDateTime.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            bool blnContinue = true;
            {
                this._blnIsCancel = false;

                this._dtmFromDate = this.dtp_from.Value;
                this._dtmToDate = this.dtp_to.Value;

                if (this._dtmFromDate > this._dtmToDate)
                {
                    blnContinue = false;
                    MessageBox.Show(Culture.GetText(this, "Later"), "Device Management System");
                }

                if (blnContinue)
                {
                    if (rbRange.Checked || rbDownloadAll.Checked)
                    {
                        using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                        {
                            Device_readingDAO dao = new Device_readingDAO(conn);
                            int booking = 0;
                            if (rbDownloadAll.Checked)
                            {
                                // Download-all counts every reading of the device with no date
                                // filter, so empty strings are passed for the bounds.
                                booking = dao.CountReading(_deviceVO.Device_id, true, "", "");
                            }
                            else
                            {
                                // The picker Text is passed rather than Value, so the bounds reach
                                // the DAO in the dd-MM-yyyy HH:mm:ss custom format.
                                booking = dao.CountReading(_deviceVO.Device_id, false, this.dtp_from.Text, this.dtp_to.Text);
                            }
                            // Exceeding MaxDownload only shows a message; control still continues
                            // to the event below.
                            if (booking > DMSShare.StaticEnum.Reading.MaxDownload)
                            {
                                MessageBox.Show(String.Format(Culture.GetText(null, "TooMuchData"), DMSShare.StaticEnum.Reading.MaxDownload, DMSShare.StaticEnum.Reading.MaxDownload), "DMS");
                            }
                        }

                    }

                    // Raised only when there are subscribers; handlers read the captured times
                    // through FromTime and ToTime.
                    if (this.ConfirmedDateTime != null)
                    {
                        this.ConfirmedDateTime(sender, e);
                    }
                }
            }
        }
        public DateTime FromTime
        {
            get { return _dtmFromDate; }
        }

        public DateTime ToTime
        {
            get { return _dtmToDate; }
        }

        /// <summary>
        /// Read live from the radio button when called, not captured at OK like the times.
        /// </summary>
        public bool DownloadAll
        {
            get { return this.rbDownloadAll.Checked; }
        }

        public bool IsCancel
        {
            get { return _blnIsCancel; }
        }

        public bool RealTime
        {
            get { return _blnRealTime; }
        }


        private void dtp_to_ValueChanged(object sender, EventArgs e)
        {

        }

        public event EventHandler ConfirmedDateTime;

        private void cboMeasurement_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cboFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Expects GetUnit and GetMode to return at least one entry each, because index 0 is
            // selected below without a check.
            ArrayList unitlist = VC880Reading.GetUnit((string)((ComboBoxItem)cboFunction.Items[cboFunction.SelectedIndex]).Value);
            cboUnit.Items.Clear();
            foreach (string i in unitlist)
            {
                cboUnit.Items.Add(i);
            }
            ArrayList modelist = VC880Reading.GetMode((string)((ComboBoxItem)cboFunction.Items[cboFunction.SelectedIndex]).Value);
            cboMode.Items.Clear();
            foreach (string i in modelist)
            {
                cboMode.Items.Add(i);
            }
            // Items.Clear left cboMode at index -1, so the unit handler fired here computes -1,
            // sets currentMeasurement to 1 and briefly queries col1. The next line and the calls
            // after it then settle on the real measurement.
            cboUnit.SelectedIndex = 0;
            cboMode.SelectedIndex = 0;

            UpdateCurrentMeasurement();
            UpdateEarliestAndLatestData();
        }



        /// <summary>
        /// Two ordered searches give the bounds. Ascending record_time puts the earliest row first
        /// and descending puts the latest first. Rows whose column equals 65537 are excluded. For
        /// example, currentMeasurement 3 gives the condition "col3_reading != 65537". A null or
        /// empty result shows "N/A".
        /// </summary>
        private void UpdateEarliestAndLatestData()
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_readingDAO dao = new Device_readingDAO(conn);
                ArrayList conditions = new ArrayList();
                conditions.Add("device_id = " + _deviceVO.Device_id);
                conditions.Add("col" + currentMeasurement + "_reading != " + 65537d);
                ArrayList list = dao.Search(conditions, "record_time asc");
                if (list != null && list.Count != 0)
                {
                    lblEarliestDate.Text = ((Device_readingVO)list[0]).Record_time.ToString("dd-MM-yyyy HH:mm:ss");
                }
                else
                {
                    lblEarliestDate.Text = "N/A";
                }
                conditions = new ArrayList();
                conditions.Add("device_id = " + _deviceVO.Device_id);
                conditions.Add("col" + currentMeasurement + "_reading != " + 65537d);
                list = dao.Search(conditions, "record_time desc");
                if (list != null && list.Count != 0)
                {
                    lblLatestDate.Text = ((Device_readingVO)list[0]).Record_time.ToString("dd-MM-yyyy HH:mm:ss");
                }
                else
                {
                    lblLatestDate.Text = "N/A";
                }    

                list = null;                
            }
        }

        private void cboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCurrentMeasurement();
            UpdateEarliestAndLatestData();
        }

        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCurrentMeasurement();
            UpdateEarliestAndLatestData();
        }

        /// <summary>
        /// Matches items by ToString(). With no match it selects the first item, and either
        /// assignment fires the combo's SelectedIndexChanged handler when the index actually
        /// changes.
        /// </summary>
        protected void SelectComboBox(ComboBox cbo, string key)
        {
            for (int x = 0; x < cbo.Items.Count; x++)
            {
                if (cbo.Items[x].ToString() == key)
                {
                    cbo.SelectedIndex = x;
                    return;
                }

            }
            cbo.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns -1 when any of the three lists has no selection. Otherwise it builds a mapping
        /// detail from the raw function key and the unit and mode text, passes it through
        /// ConvertLabelToMeasurementMappingDetail, and looks up the measurement number.
        /// </summary>
        protected int DetermineMeasurement()
        {
            int measurement = -1;
            if (cboFunction.SelectedIndex >= 0 && cboUnit.SelectedIndex >= 0 && cboMode.SelectedIndex >= 0)
            {
                VC880ReadingMeasurementMappingDetail detail = new VC880ReadingMeasurementMappingDetail();
                detail.Function = (string)((ComboBoxItem)cboFunction.Items[cboFunction.SelectedIndex]).Value;
                detail.Unit = cboUnit.Items[cboUnit.SelectedIndex].ToString();
                detail.Mode = cboMode.Items[cboMode.SelectedIndex].ToString();              
                VC880Reading.ConvertLabelToMeasurementMappingDetail(detail);
                measurement = VC880Reading.GetMeasurement(detail);
            }
            return measurement;
        }

        /// <summary>
        /// Maps the -1 "incomplete selection" result to measurement 1, so the column name built in
        /// UpdateEarliestAndLatestData always has a number.
        /// </summary>
        protected void UpdateCurrentMeasurement()
        {
            int measurement = DetermineMeasurement();
            if (measurement == -1)
            {
                currentMeasurement = 1;
                return;
            }
            currentMeasurement = measurement;
        }



    }
}

/*
 * Shows a dialog where the user picks either a From/To window or the whole stored range, plus a
 * measurement type, for one device's stored readings. It also shows the earliest and latest stored
 * reading times. The constructor sets default picker values, fills the measurement list and loads
 * the range labels. Changing the measurement queries the reading DAO again for that measurement's
 * first and last times. OK checks the window, counts the matching readings against the download
 * limit and raises ConfirmedDateTime, after which the caller reads FromTime, ToTime, DownloadAll
 * and currentMeasurement.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using DMSShare.Data.DAO;
using DMSShare.Data;
using Infragistics.Win.UltraWinTabControl;
using DMSShare.Util;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DT172
{
    public partial class frm_Time_Range2 : Form
    {
        /// <summary>
        /// Set only in btnConfirm_Click, so FromTime and ToTime return default(DateTime) until OK
        /// is pressed.
        /// </summary>
        private DateTime _dtmFromDate;
        private DateTime _dtmToDate;

        /// <summary>
        /// Cancel sets this true and OK sets it false; if the form is closed any other way it keeps
        /// its last value, starting at false.
        /// </summary>
        private bool _blnIsCancel;
        private bool _blnRealTime;

        private DMSShare.Data.VO.DeviceVO _deviceVO;

        private Boolean _haveRealTime;

        /// <summary>
        /// Raised by OK only when From is not after To; the form does not close itself on OK, so
        /// the subscriber decides what happens next.
        /// </summary>
        public event EventHandler ConfirmedDateTime;

        /// <summary>
        /// Zero-based combo index captured at OK; the DAO calls in this form use this index plus
        /// one.
        /// </summary>
        public int currentMeasurement;

        public frm_Time_Range2(DMSShare.Data.VO.DeviceVO deviceVO)
        {
            InitializeComponent();
            DeviceClient.Util.Culture.ChangeLanguage(this);
            
            // For example, at 10:00 the defaults give From 10:00 yesterday and To 11:00 today.
            dtp_to.Value = DateTime.Now.AddHours(1);
            dtp_from.Value = DateTime.Now.AddDays(-1);

            _deviceVO = deviceVO;
            rbRange.Checked = true;

            rbDownloadAll.Text = Culture.GetText(null, "PC_RANGE");
            lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
            
            DeviceClient.Util.Culture.ChangeLanguage(this);
            
            // Setting SelectedIndex inside init_measurement raises
            // cboMeasurement_SelectedIndexChanged, which fills the labels for the first
            // measurement; ReloadLabel then overwrites them with the range for all measurements.
            init_measurement();
            ReloadLabel();
        }

        private void init_measurement()
        {
            cboMeasurement.Items.Clear();
            cboMeasurement.Items.Add(Culture.GetText(null, "TEMPERATURE_C"));
            cboMeasurement.Items.Add(Culture.GetText(null, "TEMPERATURE_F"));
            cboMeasurement.SelectedIndex = 0;
        }

        public void ShowMeasurement(bool isShow)
        {
            cboMeasurement.Visible = isShow;
            lblMeasurement.Visible = isShow;
        }

        /// <summary>
        /// Sets no selection; the Load handler later selects index 0, so items must be non-empty
        /// before the form loads or that assignment throws.
        /// </summary>
        public void SetMeasurement(List<string> items)
        {
            cboMeasurement.Items.Clear();
            cboMeasurement.Items.AddRange(items.ToArray());
        }

        /// <summary>
        /// Reads the first and last record times for the device across all measurements; in
        /// real-time mode the latest label shows the current-time text instead.
        /// </summary>
        public void ReloadLabel()
        {
            rbRange.Checked = true;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DMSShare.Data.DAO.Device_readingDAO dao = new DMSShare.Data.DAO.Device_readingDAO(conn);
                       
                DateTime dtm1 = dao.GetFirstRecordTime(_deviceVO.Device_id);
                DateTime dtm2 = dao.GetLastRecordTime(_deviceVO.Device_id);
                // Year 1900 marks "no readings"; here the labels keep their previous text, whereas
                // the combo handler writes N/A.
                if (dtm1.Year != 1900)
                {
                    
                    lblEarliestDate.Text = dtm1.ToString("dd-MM-yyyy HH:mm:ss");
                    lblLatestDate.Text = dtm2.ToString("dd-MM-yyyy HH:mm:ss");
                }
            }
			
			if (DMSShare.Util.GeneralHelper.inRealTimeMode(_deviceVO))
			{
				lblLatestDate.Text = Culture.GetText(null, "CURRENTTIME");
			}
        }

        /// <summary>
        /// Only the two buttons change; the pickers, radio buttons and combo stay usable.
        /// </summary>
        public void disableForm(Boolean disable)
        {
            if (disable)
            {
                btnCancel.Enabled = false;
                btnConfirm.Enabled = false;
            }
            else
            {
                btnCancel.Enabled = true;
                btnConfirm.Enabled = true; ;
            }
        }

        private void frm_Time_Range_Load(object sender, EventArgs e)
        {
            cboMeasurement.SelectedIndex = 0;
        }

        #region ButtonEvent

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _blnIsCancel = true;
            this.Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            Boolean verified = true;
            _blnIsCancel = false;
            _dtmFromDate = dtp_from.Value;
            _dtmToDate = dtp_to.Value;
            currentMeasurement = cboMeasurement.SelectedIndex;

            // Equal From and To values pass this check.
            if (_dtmFromDate > _dtmToDate)
            {
                verified = false;
                MessageBox.Show(Culture.GetText(this, "Later"), "Device Management System");
            }

            if (verified)
            {
                if (rbRange.Checked || rbDownloadAll.Checked)
                {
                    using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                    {
                        DMSShare.Data.DAO.Device_readingDAO dao = new DMSShare.Data.DAO.Device_readingDAO(conn);

                        int maxRecord = 0;
                        if (rbDownloadAll.Checked)
                        {
                            // The whole-range count passes empty strings; the range count passes
                            // the pickers' display text in dd-MM-yyyy HH:mm:ss format.
                            maxRecord = dao.CountReading(_deviceVO.Device_id, true, "", "");
                        }
                        else
                        {
                            maxRecord = dao.CountReading(_deviceVO.Device_id, false, dtp_from.Text, dtp_to.Text);
                        }

                        // Only a message: verified stays true, so ConfirmedDateTime is still
                        // raised afterwards.
                        if (maxRecord > DMSShare.StaticEnum.Reading.MaxDownload)
                        {
                            MessageBox.Show(string.Format(Culture.GetText(null, "TooMuchData"), DMSShare.StaticEnum.Reading.MaxDownload, DMSShare.StaticEnum.Reading.MaxDownload), "DMS");
                        }
                    }
                }
            }

            if (verified)
            {
                if (ConfirmedDateTime != null)
                {
                    ConfirmedDateTime(sender, e);
                }
            }
        }
        #endregion

        #region PublicProperty
        public DateTime FromTime { get { return _dtmFromDate; } }
        public DateTime ToTime { get { return _dtmToDate; } }
        /// <summary>
        /// Reads the radio button live, not a value captured when OK was pressed.
        /// </summary>
        public bool DownloadAll { get { return rbDownloadAll.Checked; } }
        public bool IsCancel { get { return _blnIsCancel; } }
        public bool RealTime { get { return _blnRealTime; } }

        #endregion

        private void dtp_to_ValueChanged(object sender, EventArgs e)
        {
        }

        private void cboMeasurement_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DMSShare.Data.DAO.Device_readingDAO dao = new DMSShare.Data.DAO.Device_readingDAO(conn);
                // Index plus one maps the first combo entry to measurement 1, the second to 2, and
                // so on.
                DateTime dtm1 = dao.GetFirstRecordTime(_deviceVO.Device_id, cboMeasurement.SelectedIndex + 1);
                DateTime dtm2 = dao.GetLastRecordTime(_deviceVO.Device_id, cboMeasurement.SelectedIndex + 1);
                if (dtm1.Year != 1900)
                {

                    lblEarliestDate.Text = dtm1.ToString("dd-MM-yyyy HH:mm:ss");
                    lblLatestDate.Text = dtm2.ToString("dd-MM-yyyy HH:mm:ss");
                }
                else
                {
                    // Restores the placeholder text the designer sets.
                    lblEarliestDate.Text = "N/A";
                    lblLatestDate.Text = "N/A";
                }
            }
        }
    }
}

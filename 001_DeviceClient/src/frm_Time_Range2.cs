/*
 * Dialog for choosing a time range and measurement for one device's stored readings. The
 * constructor sets default picker values, fills the measurement list from the device definition,
 * and shows the earliest and latest stored record times. On OK it checks that From is not after
 * To, counts matching readings in SQLite against StaticEnum.Reading.MaxDownload and warns if there
 * are too many, then raises ConfirmedDateTime. Callers then read FromTime, ToTime, DownloadAll,
 * IsCancel and currentMeasurement. Changing the measurement refreshes the earliest and latest
 * labels for that measurement alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DMSShare.Data.VO;
using DMSShare.Util;
using DMSShare.Data.DAO;
using DMSShare.Data;
using DMSShare;
using System.Data.SQLite;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient
{
    public partial class frm_Time_Range2 : Form
    {
        /// <summary>
        /// Picker values copied on OK; FromTime and ToTime return default(DateTime) until OK has
        /// been clicked.
        /// </summary>
        private DateTime _dtmFromDate;
        private DateTime _dtmToDate;
        /// <summary>
        /// Set to true by Cancel and to false by OK.
        /// </summary>
        private bool _blnIsCancel;
        private bool _blnRealTime;
        private DeviceVO _deviceVO;
        private bool _haveRealTime;

        /// <summary>
        /// Raised only by btnConfirm_Click after the date-order check passes; the handler does not
        /// close the form.
        /// </summary>
        public event EventHandler ConfirmedDateTime;

        /// <summary>
        /// Zero-based index of the selected measurement, captured on OK; it is -1 when nothing is
        /// selected.
        /// </summary>
        public int currentMeasurement;
        
        public frm_Time_Range2(DeviceVO deviceVO)
        {
            InitializeComponent();

            Culture.ChangeLanguage(this);

            // The default window runs from one day ago to one hour ahead, e.g. at 10:00 on the
            // 5th: From is 10:00 on the 4th and To is 11:00 on the 5th.
            dtp_to.Value = DateTime.Now.AddHours(1);
            dtp_from.Value = DateTime.Now.AddDays(-1);
            _deviceVO = deviceVO;
            rbRange.Checked = true;
            rbDownloadAll.Text = Culture.GetText(null,"PC_RANGE");
            lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
            
            Culture.ChangeLanguage(this);
            // init_measurement may select index 0, which fires SelectedIndexChanged and fills the
            // labels per measurement; ReloadLabel runs afterwards and replaces them with times
            // across the whole device.
            init_measurement();            
            ReloadLabel();
        }

        private void init_measurement() {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {

                cboMeasurement.Items.Clear();

                Device_definationDAO dao = new Device_definationDAO(conn);
                Device_definationVO vo = dao.Get(_deviceVO.Device_defination_id);

                // Column indexes 1 through 60 are probed in order, and only non-empty names are
                // added, so a combo position counts listed measurements rather than column
                // numbers.
                for (int i = 1; i < 61; i++)
                {
                    string s = vo.getColumnName(i);
                    if (s != "")
                        cboMeasurement.Items.Add(Culture.GetText(null, s));

                }
            }

            // With fewer than two measurements the selector is hidden and index 0 is selected
            // when there is one.
            if (cboMeasurement.Items.Count < 2)
            {
                lblMeasurement.Visible = false;
                cboMeasurement.Visible = false;
                if (cboMeasurement.Items.Count > 0)
                    cboMeasurement.SelectedIndex = 0;
            }
            
        }

        public void ShowMeasurement(Boolean isShow) {
            cboMeasurement.Visible = isShow;
            lblMeasurement.Visible = isShow;
        }

        /// <summary>
        /// Replaces the list without selecting any item.
        /// </summary>
        public void SetMeasurement(List<String> items) {

            cboMeasurement.Items.Clear();
            cboMeasurement.Items.AddRange(items.ToArray());


        }

        public void ReloadLabel()
        {
            rbRange.Checked = true;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_readingDAO deviceReadingDAO = new Device_readingDAO(conn);

                DateTime firstDate = deviceReadingDAO.GetFirstRecordTime(_deviceVO.Device_id);
                DateTime lastDate = deviceReadingDAO.GetLastRecordTime(_deviceVO.Device_id);
                
                // A first-record year of 1900 means no records; here the labels are left unchanged
                // rather than reset.
                if (firstDate.Year != 1900)
                {
                    lblEarliestDate.Text = firstDate.ToString("dd-MM-yyyy HH:mm:ss");
                    lblLatestDate.Text = lastDate.ToString("dd-MM-yyyy HH:mm:ss");
                }
            }

            // In real-time mode the latest label shows the localized current-time text instead of
            // the last stored time.
            if (GeneralHelper.inRealTimeMode(_deviceVO))
            {
                lblLatestDate.Text = Culture.GetText(null, "CURRENTTIME");
            }
        }

        /// <summary>
        /// Only the OK and Cancel buttons are toggled.
        /// </summary>
        public void disableForm(bool disable)
        {
            if (disable)
            {
                btnCancel.Enabled = false;
                btnConfirm.Enabled = false;
            }
            else
            {
                btnCancel.Enabled = true;
                btnConfirm.Enabled = true;
            }
        }

        /// <summary>
        /// Selecting index 0 here fires SelectedIndexChanged only if the index actually changes.
        /// </summary>
        private void frm_Time_Range_Load(object sender, EventArgs e)
        {
            if (cboMeasurement.Items.Count > 0)
                cboMeasurement.SelectedIndex = 0;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _blnIsCancel = true;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Stays true unless From is later than To, and gates the count and the event.
            bool validationFailed = true;
            _blnIsCancel = false;
            _dtmFromDate = dtp_from.Value;
            _dtmToDate = dtp_to.Value;
            currentMeasurement = cboMeasurement.SelectedIndex;

            // When From is later than To, the "Later" message is shown and nothing further
            // happens.
            if (_dtmFromDate > _dtmToDate)
            {
                validationFailed = false;
                MessageBox.Show(Culture.GetText(this, "Later"), "Device Management System");
            }

            if (validationFailed) {
                // Range mode passes the pickers' Text, formatted as "dd-MM-yyyy HH:mm:ss";
                // download-all passes empty bounds with the flag set.
                if (rbRange.Checked || rbDownloadAll.Checked)
                {
                    using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                    {
                        Device_readingDAO deviceReadingDAO = new Device_readingDAO(conn);

                        int count = 0;

                        if (rbDownloadAll.Checked)
                        {
                            count = deviceReadingDAO.CountReading(_deviceVO.Device_id, true, "", "");
                        }
                        else
                        {
                            count = deviceReadingDAO.CountReading(_deviceVO.Device_id, false,this.dtp_from.Text,this.dtp_to.Text);
                        }
                        
                        // Exceeding MaxDownload only shows a warning; ConfirmedDateTime is still
                        // raised afterwards.
                        if (count > StaticEnum.Reading.MaxDownload) { 
                            MessageBox.Show(
                                String.Format(Culture.GetText(null, "TooMuchData"), StaticEnum.Reading.MaxDownload, StaticEnum.Reading.MaxDownload),
                                "DMS");
                        
                        }
                    }
                }

                if (ConfirmedDateTime != null)
                {
                    ConfirmedDateTime(sender, e);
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

        public bool DownloadAll
        {
            get { return rbDownloadAll.Checked; }
        }

        public bool IsCancel
        {
            get { return _blnIsCancel; }
        }

        public bool RealTime
        { 
         get{ return _blnRealTime;  }
        }

        private void dtp_to_ValueChanged(object sender, EventArgs e)
        {

        }

        private void cboMeasurement_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_readingDAO deviceReadingDAO = new Device_readingDAO(conn);
                // The measurement number passed is SelectedIndex + 1, so the first item maps to 1
                // and no selection (-1) maps to 0.
                DateTime firstDate = deviceReadingDAO.GetFirstRecordTime(_deviceVO.Device_id, cboMeasurement.SelectedIndex + 1);
                DateTime lastDate = deviceReadingDAO.GetLastRecordTime(_deviceVO.Device_id, cboMeasurement.SelectedIndex + 1);
                if (firstDate.Year != 1900)
                {
                    lblEarliestDate.Text = firstDate.ToString("dd-MM-yyyy HH:mm:ss");
                    lblLatestDate.Text = lastDate.ToString("dd-MM-yyyy HH:mm:ss");
                }
                else {
                    // Unlike ReloadLabel, this handler resets both labels to "N/A" when no records
                    // exist.
                    lblEarliestDate.Text = "N/A";
                    lblLatestDate.Text = "N/A";
                }
                    
                
            }
            
        }

        
    }
}

/*
 * Dialog for choosing a time range and a measurement column for a device's stored readings. The
 * constructor fills the measurement list from the device definition and shows the earliest and
 * latest record times. Changing the measurement refreshes those labels for that one column. OK
 * checks that From is not after To, counts readings in the chosen scope against MaxDownload, warns
 * if it is exceeded, then raises ConfirmedDateTime. The owner reads FromTime, ToTime, DownloadAll,
 * currentMeasurement and IsCancel.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using DMSShare.Data.VO; 
using DMSShare.Data.DAO; 

namespace DeviceClient.DataLogger.APPA
{
    public partial class frm_appa_Time_Range : Form
    {
        /// <summary>
        /// Raised from btnConfirm_Click whenever From is not after To, even when the reading count
        /// exceeds the maximum.
        /// </summary>
        public event EventHandler ConfirmedDateTime;

        /// <summary>
        /// Assigned only when OK is clicked; they hold default DateTime values before that.
        /// </summary>
        private DateTime _dtmFromDate, _dtmToDate;
        private bool _blnIsCancel;
        private bool _blnRealTime;
        DeviceVO _deviceVO; 

        bool _haveRealTime = false;
        public frm_appa_Time_Range(DeviceVO deviceVO)
        {
            InitializeComponent();
            Util.Culture.ChangeLanguage(this);
            // The default range runs from one day before now to one hour after now.
            dtp_to.Value = DateTime.Now.AddHours(1);
            dtp_from.Value = DateTime.Now.AddDays(-1);
            _deviceVO = deviceVO;
            this.rbRange.Checked = true;

            this.rbDownloadAll.Text = Util.Culture.GetText(null, "PC_RANGE");
            lblEarliestData.Text = Util.Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = Util.Culture.GetText(null, "LATEST_DATA") + ":";
            Util.Culture.ChangeLanguage(this);
            // Clears the designer's fixed item list and replaces it with this device's own column
            // names.
            init_measurement();
      
            ReloadLabel();
            
        }

        void init_measurement()
        {
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {                
                cboMeasurement.Items.Clear();
                Device_definationDAO device_definationDAO = new Device_definationDAO(conn);                
                Device_definationVO device_defination = device_definationDAO.Get(_deviceVO.Device_defination_id);
               
                // Columns 1 through 60 are checked in order and empty names are skipped; the
                // selection handler maps item i to column i + 1.
                for( int  i=1;i<1+60;i++)
                {
                    String colName = device_defination.getColumnName(i);                   
                    if (colName != "")
                    {
                        cboMeasurement.Items.Add(Util.Culture.GetText(null, colName));
                       
                    }
                }
               
            }

        }

        /// <summary>
        /// Shows the span of all readings for the device, across every column.
        /// </summary>
        public void ReloadLabel()
        {
            this.rbRange.Checked = true;
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                Device_readingDAO device_readingDAO = new Device_readingDAO(conn);
          
                    DateTime _dtmFirstRecordTime = device_readingDAO.GetFirstRecordTime(_deviceVO.Device_id);
                    DateTime _dtmLastRecordTime = device_readingDAO.GetLastRecordTime(_deviceVO.Device_id);
                    // When the first record's year is 1900, the date labels keep their previous
                    // text.
                    if (!_dtmFirstRecordTime.Year.Equals(1900))
                    {
                        lblEarliestDate.Text = _dtmFirstRecordTime.ToString("dd-MM-yyyy HH:mm:ss");
                        lblLatestDate.Text = _dtmLastRecordTime.ToString("dd-MM-yyyy HH:mm:ss");
                    }
             
            }

            // In real-time mode the latest label shows a localized current-time text instead of
            // the last stored time.
            if (DMSShare.Util.GeneralHelper.inRealTimeMode(_deviceVO))
            {
                lblLatestDate.Text = Util.Culture.GetText(null, "CURRENTTIME");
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

        /// <summary>
        /// Setting the index to 0 raises SelectedIndexChanged, which overwrites the labels from
        /// ReloadLabel with the span for column 1. It throws if the list is empty.
        /// </summary>
        private void frm_Time_Range_Load(object sender, EventArgs e)
        {
            cboMeasurement.SelectedIndex = 0;

        }

        #region Public Variables & Events

        public DateTime FromTime { get { return _dtmFromDate; } }
        public DateTime ToTime { get { return _dtmToDate; } }
        /// <summary>
        /// Read live from the radio button, not captured on OK.
        /// </summary>
        public bool DownloadAll { get { return rbDownloadAll.Checked; } }
        public bool IsCancel { get { return _blnIsCancel; } }
        public bool RealTime { get { return _blnRealTime; } }
        #endregion
        #region Button Events

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _blnIsCancel = true;
            this.Close();
        }

        /// <summary>
        /// Zero-based index captured on OK; it is 0 until then.
        /// </summary>
        public int currentMeasurement = 0;
        private void btnConfirm_Click(object sender, EventArgs e)
        {

            bool boolok = true;
            _blnIsCancel = false;
            // Both picker values are stored before validation, so FromTime and ToTime change even
            // when the range is then rejected.
            _dtmFromDate = dtp_from.Value;
            _dtmToDate = dtp_to.Value;
            currentMeasurement = this.cboMeasurement.SelectedIndex;
            // Equal From and To values are accepted.
            if (_dtmFromDate > _dtmToDate)
            {
                boolok = false;
                MessageBox.Show(Util.Culture.GetText(this, "Later"), "Device Management System");

            } 

            if (boolok)
            {
                if (rbRange.Checked || rbDownloadAll.Checked)
                {                                   

                    using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                    {
                        Device_readingDAO device_readingDAO = new Device_readingDAO(conn);

                        int count = 0;
                        if (rbDownloadAll.Checked)
                        {
                            // Empty bounds with the flag set to true count every reading of the
                            // device.
                            count = device_readingDAO.CountReading(_deviceVO.Device_id, true, "","");
                        }
                        else
                        {
                            // The bounds are the pickers' display text in dd-MM-yyyy HH:mm:ss
                            // form, not their DateTime values.
                            count = device_readingDAO.CountReading(_deviceVO.Device_id, false, dtp_from.Text, this.dtp_to.Text);
                        }
                        // Strictly greater than the maximum; this only warns and does not stop the
                        // event below.
                        if (count > DMSShare.StaticEnum.Reading.MaxDownload)
                        {
                            MessageBox.Show(string.Format(Util.Culture.GetText(null, "TooMuchData"),
                                        DMSShare.StaticEnum.Reading.MaxDownload, DMSShare.StaticEnum.Reading.MaxDownload), "DMS");
                        }

                    }

                }

                if (ConfirmedDateTime != null) { ConfirmedDateTime(sender, e); }
            }

        }
        #endregion

        private void dtp_to_ValueChanged(object sender, EventArgs e)
        {

        }

        private void cboMeasurement_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                Device_readingDAO device_readingDAO = new Device_readingDAO(conn);
              
                
                // The column number is SelectedIndex + 1, so the third item (index 2) queries
                // column 3.
                DateTime dtmFirstRecordTime = device_readingDAO.GetFirstRecordTime(_deviceVO.Device_id,this.cboMeasurement.SelectedIndex+1);
                DateTime dtmLastRecordTime = device_readingDAO.GetLastRecordTime(_deviceVO.Device_id, this.cboMeasurement.SelectedIndex + 1);
                // A first-record year of 1900 resets both labels to N/A.
                if (!dtmFirstRecordTime.Year.Equals(1900))
                {
                    lblEarliestDate.Text = dtmFirstRecordTime.ToString("dd-MM-yyyy HH:mm:ss");
                    lblLatestDate.Text = dtmLastRecordTime.ToString("dd-MM-yyyy HH:mm:ss");
                }
                else
                {

                    lblEarliestDate.Text = "N/A";
                    lblLatestDate.Text = "N/A";
                }
            }

        }
    }
}

/*
 * Lets the user choose a time range (or the whole stored range) and measurement units for one
 * device's readings, showing the earliest and latest recorded times read from SQLite through
 * Device_readingDAO. The constructor sets default picker values, fills the unit lists and loads
 * the labels, and the combo handler refreshes the labels for the selected temperature unit.
 * Pressing OK checks the range, stores the dates and unit codes, warns when the reading count is
 * too high, then raises ConfirmedDateTime. Subscribers read FromTime, ToTime, DownloadAll and the
 * unit fields from inside that event.
 */
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DeviceClient.DataLogger.DL220THP
{
    public partial class frm_Time_Range2 : Form
    {
        /// <summary>
        /// Assigned only in btnConfirm_Click, so FromTime and ToTime return default(DateTime) until
        /// OK has been pressed.
        /// </summary>
        private DateTime _dtmFromDate;
        private DateTime _dtmToDate;
        private bool _blnIsCancel;
        private bool _blnRealTime;
        private DeviceVO _deviceVO;
        private bool _haveRealTime;

        /// <summary>
        /// Backing delegate for ConfirmedDateTime, invoked only when OK passes the from/to check.
        /// </summary>
        private EventHandler ch;

        /// <summary>
        /// Set on OK as the combo index plus 1, so the first temperature item gives 1 and the
        /// second gives 2.
        /// </summary>
        public int temperatureUnit;
        /// <summary>
        /// Set on OK as the pressure combo index plus 4, so the three items give 4, 5 and 6; if
        /// that combo has no items its index is -1, giving 3.
        /// </summary>
        public int airPressureUnit;

        public event EventHandler ConfirmedDateTime
        {
            add { ch += value; }
            remove { ch -= value; }
        }

        /// <summary>
        /// _deviceVO must be assigned before init_measurement and ReloadLabel, because both read
        /// it. The default range runs from 24 hours ago to one hour ahead.
        /// </summary>
        public frm_Time_Range2(DeviceVO deviceVO)
        {
            InitializeComponent();
            Util.Culture.ChangeLanguage(this);

            this.dtp_to.Value = System.DateTime.Now.AddHours(1);

            this.dtp_from.Value = System.DateTime.Now.AddDays(-1);
            _deviceVO = deviceVO;

            this.rbRange.Checked = true;
            this.rbDownloadAll.Text = Util.Culture.GetText(null, "PC_RANGE");
            this.lblEarliestData.Text = Util.Culture.GetText(null, "EARLIEST_DATA") + ':';
            this.lblLatestData.Text = Util.Culture.GetText(null, "LATEST_DATA") + ':';
            Util.Culture.ChangeLanguage(this);

            init_measurement();

            ReloadLabel();
        }

        /// <summary>
        /// Setting SelectedIndex to 0 fires cboMeasurement_SelectedIndexChanged, which queries the
        /// database for the device. Only device definition 27 gets pressure units; for any other
        /// device the pressure combo stays empty and hidden.
        /// </summary>
        private void init_measurement()
        {
            this.cboMeasurement.Items.Clear();
            this.cboMeasurement.Items.Add(Util.Culture.GetText(null, "TEMPERATURE_C"));
            this.cboMeasurement.Items.Add(Util.Culture.GetText(null, "TEMPERATURE_F"));
            this.cboMeasurement.SelectedIndex = 0;

            if (_deviceVO.Device_defination_id == 27)
            {
                this.cboMeasurement2.Items.Add(Util.Culture.GetText(null, "AIR_PRESSURE_HPA"));
                this.cboMeasurement2.Items.Add(Util.Culture.GetText(null, "AIR_PRESSURE_MMHG"));
                this.cboMeasurement2.Items.Add(Util.Culture.GetText(null, "AIR_PRESSURE_KPA"));
                this.cboMeasurement2.SelectedIndex = 0;
            }else
            {
                this.cboMeasurement2.Visible = false;
            }
        }

        public void ShowMeasurement(bool isShow)
        {
            this.cboMeasurement.Visible = isShow;
            this.lblMeasurement.Visible = isShow;
        }
        /// <summary>
        /// Replaces the items without selecting one. The Load handler then sets index 0, so the
        /// list must not be empty by the time the form loads.
        /// </summary>
        public void SetMeasurement(List<string> items)
        {
            this.cboMeasurement.Items.Clear();
            this.cboMeasurement.Items.AddRange(items.ToArray());
        }

        /// <summary>
        /// A year of 1900 is treated as "no readings", and in that case the date labels keep their
        /// previous text. In real-time mode the latest label shows the localized current-time text
        /// instead of a date.
        /// </summary>
        public void ReloadLabel()
        {
            this.rbRange.Checked = true;
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                Device_readingDAO f_dao = new Device_readingDAO(conn);
                DateTime _earliest = f_dao.GetFirstRecordTime(_deviceVO.Device_id);
                DateTime _latest = f_dao.GetLastRecordTime(_deviceVO.Device_id);
                if (_earliest.Year != 1900)
                {
                    this.lblEarliestDate.Text = _earliest.ToString("dd-MM-yyyy HH:mm:ss");
                    this.lblLatestDate.Text = _latest.ToString("dd-MM-yyyy HH:mm:ss");
                }
            }
            if (DMSShare.Util.GeneralHelper.inRealTimeMode(_deviceVO))
            {
                this.lblLatestDate.Text = Util.Culture.GetText(null, "CURRENTTIME");
            }
        }

        public void disableForm(bool disable)
        {
            if(disable)
            {
                this.btnCancel.Enabled = false;
                this.btnConfirm.Enabled = false;
            }else
            {
                this.btnCancel.Enabled = true;
                this.btnConfirm.Enabled = true;
            }
        }

        /// <summary>
        /// When the index actually changes, the combo handler runs and refreshes the date labels.
        /// </summary>
        private void frm_Time_Range_Load(object sender, EventArgs e)
        {
            this.cboMeasurement.SelectedIndex = 0;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _blnIsCancel = true;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {

            bool blnIsCorrect = true;
            _blnIsCancel = false;
            _dtmFromDate = dtp_from.Value;
            _dtmToDate = dtp_to.Value;
            temperatureUnit = cboMeasurement.SelectedIndex+1;
            airPressureUnit = cboMeasurement2.SelectedIndex+4;

            // Equal times pass this check; a start time later than the end time shows a message
            // and skips the event.
            if (_dtmFromDate > _dtmToDate)
            {
                blnIsCorrect = false;
                MessageBox.Show(Util.Culture.GetText(this, "Later"), "Device Management System");
            }

            if (blnIsCorrect)
            {
                if ((rbRange.Checked)||(rbDownloadAll.Checked))
                {
                    using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                    {
                        Device_readingDAO f_dao = new Device_readingDAO(conn);
                        
                        int count = 0;
                        // The range query passes the picker texts in the dd-MM-yyyy HH:mm:ss
                        // custom format, not DateTime values.
                        if (rbDownloadAll.Checked)
                            count = f_dao.CountReading(this._deviceVO.Device_id, true, "", "");
                        else
                            count = f_dao.CountReading(this._deviceVO.Device_id, false, dtp_from.Text, dtp_to.Text);
                        
                        // Only a warning is shown here; the event below is still raised.
                        if (count > DMSShare.StaticEnum.Reading.MaxDownload)
                        {
                            MessageBox.Show(string.Format(Util.Culture.GetText(null, "TooMuchData"), DMSShare.StaticEnum.Reading.MaxDownload, DMSShare.StaticEnum.Reading.MaxDownload), "DMS");
                        }
                    }
                }

                if (ch != null)
                    ch.Invoke(sender, e);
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
        /// Reads the radio button each time it is called, rather than a value captured on OK.
        /// </summary>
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
            get { return _blnRealTime; }
        }

        private void dtp_to_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both combos share this handler, but it always queries with the temperature index plus 1,
        /// matching temperatureUnit. When no data is found both labels show N/A, and no
        /// current-time text is substituted here.
        /// </summary>
        private void cboMeasurement_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                Device_readingDAO f_dao = new Device_readingDAO(conn);
                DateTime _earliest = f_dao.GetFirstRecordTime(_deviceVO.Device_id, cboMeasurement.SelectedIndex+1);
                DateTime _latest = f_dao.GetLastRecordTime(_deviceVO.Device_id,cboMeasurement.SelectedIndex + 1);

                if (_earliest.Year != 1900)
                {
                    this.lblEarliestDate.Text = _earliest.ToString("dd-MM-yyyy HH:mm:ss");
                    this.lblLatestDate.Text = _latest.ToString("dd-MM-yyyy HH:mm:ss");
                }
                else
                {
                    this.lblEarliestDate.Text = "N/A";
                    this.lblLatestDate.Text = "N/A";
                }
            }
        }
    }
}

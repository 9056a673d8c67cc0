/*
 * Lets the user choose a time window, or the whole stored range, for one device's readings, plus a
 * measurement picked through function, unit and mode combo boxes. The constructor fills the
 * function list, selects the combos from VC880Reading.MeasurementMapping[currentMeasurement], then
 * shows the earliest and latest record times. Any combo change recomputes currentMeasurement
 * through DetermineMeasurement and requeries the earliest and latest readings for that
 * measurement's column. OK copies the picker values, checks their order, counts matching readings
 * against StaticEnum.Reading.MaxDownload and raises ConfirmedDateTime; callers then read FromTime,
 * ToTime, DownloadAll and IsCancel. Each database lookup opens its own SQLite connection inside a
 * using block.
 */
#region

using System;
using System.Collections;
using System.Windows.Forms;
using DeviceClient.Util;
using DMSShare;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using Culture = DeviceClient.Util.Culture;

#endregion

namespace DeviceClient.DataLogger.VC890
{
    public partial class frm_vc890_Time_Range : Form
    {
        /// <summary>
        /// Copied from the pickers only in btnConfirm_Click, so FromTime and ToTime hold
        /// default(DateTime) until OK has been pressed.
        /// </summary>
        private DateTime _dtmFromDate;
        private DateTime _dtmToDate;
        /// <summary>
        /// Set true by Cancel and reset to false at the start of every OK click.
        /// </summary>
        private bool _blnIsCancel;
        private bool _blnRealTime;
        /// <summary>
        /// Raised with the OK button's sender and arguments, and only when From is not later than
        /// To.
        /// </summary>
        public event EventHandler ConfirmedDateTime;
        private DeviceVO _deviceVO;
        /// <summary>
        /// Key into VC880Reading.MeasurementMapping and the N in the "colN_reading" column name;
        /// starts at 1, and UpdateCurrentMeasurement falls back to 1.
        /// </summary>
        public int currentMeasurement = 1;
        bool _haveRealTime = false;
        #region "Constructor"

        public frm_vc890_Time_Range(DeviceVO deviceVO)
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);

            // Default window: at 10:00 it runs from 10:00 yesterday to 11:00 today.
            dtp_to.Value = DateTime.Now.AddHours(1);
            dtp_from.Value = DateTime.Now.AddDays(-1);
            _deviceVO = deviceVO;

            rbRange.Checked = true;

            this.rbDownloadAll.Text = Culture.GetText(null, "PC_RANGE");
            this.lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            this.lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";

            // Order matters: the selections made here fire the combo handlers, ReloadLabel then
            // writes the device-wide first and last times, and UpdateEarliestAndLatestData runs
            // last and overwrites both labels with per-column values.
            init_measurement();
            ReloadLabel();

            UpdateEarliestAndLatestData();
        }

        #endregion

        #region "Init Measurement"

        private void init_measurement()
        {
            init_function();
            // The mapping entry is read before any selection, because selecting the function fires
            // a handler that resets unit and mode to their first items and recomputes
            // currentMeasurement.
            VC880ReadingMeasurementMappingDetail detail = VC880Reading.MeasurementMapping[currentMeasurement];
            SelectComboBox(cboFunction, detail.Function);
            SelectComboBox(cboUnit, detail.Unit);
            SelectComboBox(cboMode, detail.Mode);
        }

        private void init_function()
        {
            ArrayList list = VC880Reading.GetFunction();
            cboFunction.Items.Clear();

            foreach (string item in list)
            {
                // Each item keeps the raw key as Value and the translated text as Text; the combo
                // displays Text, while DetermineMeasurement and the function handler read Value.
                cboFunction.Items.Add(new ComboBoxItem(item, Culture.GetText(null, item)));
            }
        }
        #endregion

        public void ReloadLabel()
        {
            rbRange.Checked = true;
           
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                Device_readingDAO device_readingDAO = new Device_readingDAO(conn);
                DateTime earlistDate = device_readingDAO.GetFirstRecordTime(_deviceVO.Device_id);

                DateTime latestDate = device_readingDAO.GetLastRecordTime(_deviceVO.Device_id);

                // A first-record time in year 1900 leaves both labels unchanged, so they keep
                // their earlier text such as "N/A".
                if (earlistDate.Year != 1900)
                {

                    lblEarliestDate.Text = earlistDate.ToString("dd-MM-yyyy HH:mm:ss");
                    lblLatestDate.Text = latestDate.ToString("dd-MM-yyyy HH:mm:ss");
                }
            }

            // In real-time mode the latest label shows the translated current-time text in place
            // of a stored time.
            if (GeneralHelper.inRealTimeMode(_deviceVO))
            {
                lblLatestDate.Text = Culture.GetText(null, "CURRENTTIME");
            }
        }

        /// <summary>
        /// Enables or disables OK and Cancel together.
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
        
        private void frm_Time_Range_Load(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing alone ends the dialog; btnCancel also carries DialogResult.Cancel.
            _blnIsCancel = true;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            Boolean is_valid = true;
            _blnIsCancel = false;


            _dtmFromDate = dtp_from.Value;
            _dtmToDate = dtp_to.Value;

            // Equal From and To values pass this check.
            if (_dtmFromDate > _dtmToDate)
            {
                is_valid = false;
                MessageBox.Show(Culture.GetText(this, "Later"), "Device Management System");
            }

            if (is_valid)
            {
                if (rbRange.Checked || rbDownloadAll.Checked)
                {
                    using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                    {
                        Device_readingDAO device_readingDAO = new Device_readingDAO(conn);

                        int count = 0;
                        if (rbDownloadAll.Checked)
                        {
                            // Download-all counts every reading of the device, with empty date
                            // strings; the range branch passes the pickers' Text, formatted
                            // "dd-MM-yyyy HH:mm:ss", not their Value.
                            count = device_readingDAO.CountReading(_deviceVO.Device_id,true,"","");
                        }
                        else
                        {
                            count = device_readingDAO.CountReading(_deviceVO.Device_id,false, this.dtp_from.Text,this.dtp_to.Text);
                        }


                        // The message inserts MaxDownload in both format slots; after it is
                        // dismissed, execution continues and the event is still raised.
                        if (count > StaticEnum.Reading.MaxDownload)
                        {
                            MessageBox.Show(string.Format(Culture.GetText(null, "TooMuchData"), StaticEnum.Reading.MaxDownload, StaticEnum.Reading.MaxDownload), "DMS");
                            
                        }
                    }
                }



                // The form is not closed here; the subscriber decides what happens next.
                if (ConfirmedDateTime != null)
                {
                    ConfirmedDateTime(sender, e);
                }
            }
        }

        #region "Properties"

        public DateTime FromTime
        {
            get { return _dtmFromDate; }
        }

        public DateTime ToTime
        {
            get { return _dtmToDate; }
        }

        /// <summary>
        /// Read live from the radio button, not captured at OK.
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

        #endregion

        private void dtp_to_ValueChanged(object sender, EventArgs e)
        {

        }

        private void cboMeasurement_SelectedIndexChanged(object sender, EventArgs e)
        {
      
        }

        #region "Combo box event"

        private void cboFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            //fill unit
            ArrayList units = VC880Reading.GetUnit((string) ((ComboBoxItem)cboFunction.Items[cboFunction.SelectedIndex]).Value);
            // Unit and mode lists are rebuilt from the selected function's raw key; setting both
            // to index 0 requires each list to have at least one item, otherwise the assignment
            // throws.
            cboUnit.Items.Clear();

            foreach (string item in units)
            {
                cboUnit.Items.Add(item);
            }

            //fill mode
            ArrayList modes = VC880Reading.GetMode((string) ((ComboBoxItem)cboFunction.Items[cboFunction.SelectedIndex]).Value);
            cboMode.Items.Clear();

            foreach (string item in modes)
            {
                cboMode.Items.Add(item);
            }

            //assign default
            //make all of them select first element
            cboUnit.SelectedIndex = 0;
            cboMode.SelectedIndex = 0;

            // Setting cboUnit and cboMode indexes above also fires their handlers, so the
            // measurement and labels may be recomputed more than once per function change.
            UpdateCurrentMeasurement();
            UpdateEarliestAndLatestData();
        }

        /// <summary>
        /// Finds the first and last readings of this device whose column for currentMeasurement is
        /// not 65537; for device 5 and measurement 3 the conditions are "device_id = 5" and
        /// "col3_reading != 65537". An empty or null result shows "N/A".
        /// </summary>
        private void UpdateEarliestAndLatestData()
        {
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                Device_readingDAO reading_Device_readingDAO = new Device_readingDAO(conn);

                ArrayList conditions = new ArrayList();
                conditions.Add("device_id = " + _deviceVO.Device_id);
                conditions.Add("col" + currentMeasurement + "_reading != " + 65537d);

                // Only the first row of each sorted search is used: ascending record_time gives
                // the earliest reading, descending gives the latest.
                ArrayList earlist = reading_Device_readingDAO.Search(conditions, "record_time asc");

                if (earlist != null && earlist.Count != 0)
                {
                    //earlist data
                    lblEarliestDate.Text = ((Device_readingVO)earlist[0]).Record_time.ToString("dd-MM-yyyy HH:mm:ss");
                }
                else
                {
                    lblEarliestDate.Text = "N/A";
                }
                
                conditions = new ArrayList();
                conditions.Add("device_id = " + _deviceVO.Device_id);
                conditions.Add("col" + currentMeasurement + "_reading != " + 65537d);

                ArrayList latest = reading_Device_readingDAO.Search(conditions, "record_time desc");
                
                if (latest != null && latest.Count !=0)
                {
                    //latest data
                    lblLatestDate.Text   = ((Device_readingVO)latest[0]).Record_time.ToString("dd-MM-yyyy HH:mm:ss");
                }
                else
                {
                    lblLatestDate.Text = "N/A";
                }
                
                latest = null;
            }
        }
        private void cboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCurrentMeasurement();
            UpdateEarliestAndLatestData();
        }

        private void cboMode_SelectedIndexChanged(object sender,EventArgs e)
        {
            UpdateCurrentMeasurement();
            UpdateEarliestAndLatestData();
        }

        #endregion

        #region "Internal (Not needed to modify, but may add other properties)"

        /// <summary>
        /// Compares each item's ToString with the key and selects the first match; when nothing
        /// matches it selects index 0, which throws on an empty combo.
        /// </summary>
        protected void SelectComboBox(ComboBox cbo, string key)
        {
            for (int i = 0; i < cbo.Items.Count; i++)
            {
                if (cbo.Items[i].ToString() == key)
                {
                    cbo.SelectedIndex = i;
                    return;
                }
            }

            //index not found
            cbo.SelectedIndex = 0;
        }

        /// <summary>
        /// The non-short-circuit | evaluates all three checks; -1 means some combo has no
        /// selection. Otherwise the function's raw key and the displayed unit and mode text are
        /// converted by ConvertLabelToMeasurementMappingDetail and looked up by GetMeasurement.
        /// </summary>
        protected int DetermineMeasurement()
        {
            //Check if any of the combo box is not select
            if (cboFunction.SelectedIndex < 0 | cboUnit.SelectedIndex <0 | cboMode.SelectedIndex < 0)
            {
                return -1;
            }

            VC880ReadingMeasurementMappingDetail detail = new VC880ReadingMeasurementMappingDetail();
            detail.Function = (string) ((ComboBoxItem)cboFunction.Items[cboFunction.SelectedIndex]).Value;
            detail.Unit = cboUnit.Items[cboUnit.SelectedIndex].ToString();
            detail.Mode = cboMode.Items[cboMode.SelectedIndex].ToString();

            VC880Reading.ConvertLabelToMeasurementMappingDetail(detail);

            return VC880Reading.GetMeasurement(detail);
        }

        protected void UpdateCurrentMeasurement()
        {
            // A result of -1 maps to measurement 1, so column queries always name a valid column
            // number.
            int measurement = DetermineMeasurement();
            //Check if it's -1, if it's change to 1
            //so program can still function in default mode
            if (measurement == -1)
            {
                currentMeasurement = 1;
            }
            else
            {
                currentMeasurement = measurement;
            }
        }

        #endregion
    }
}

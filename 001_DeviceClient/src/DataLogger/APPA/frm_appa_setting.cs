/*
 * Edits one APPA logger's settings and per-measurement alarm limits, stored in SQLite. The
 * constructor loads the device row and its alert row (creating the alert row if absent), reads the
 * JSON settings or defaults, fills the measurement list and pushes the values into the controls.
 * Changing the measurement swaps the alarm boxes in and out of the _daVO arrays. The Leave
 * handlers check typed limits against APPAReading.DefaultAlarm. Setup writes the JSON settings,
 * alias and alert row back and closes the form, while a one-second timer reloads the device row to
 * update the connection label and the Setup button.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;

using DMSShare.Data;
using DMSShare.Util;
using System.Data.SQLite;

using Newtonsoft.Json;
using DMSShare.Device.DataLogger;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;

#endregion

namespace DeviceClient.DataLogger.APPA
{
    public partial class frm_appa_setting : Form
    {
        #region Constructors

        public frm_appa_setting(string device_label, DeviceVO deviceVO)
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);

            _deviceVO = deviceVO;
            // The title uses the caller's object; _deviceVO is replaced by the database row just
            // below.
            Text = String.Format("{0} - {1} (HW ID:{2})", _deviceVO.Device_alias, Culture.GetText(null, "SETTING"), _deviceVO.Device_hardware_id);
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
                Device_alertDAO daDAO = new Device_alertDAO(conn);
                _daVO = daDAO.Get(_deviceVO.Device_id);
                // With no alert row yet, one holding only the device id is created, so
                // btnSetup_Click has a row to write through Update.
                if (_daVO == null)
                {
                    _daVO = new Device_alertVO();
                    _daVO.Device_id = _deviceVO.Device_id;
                    daDAO.Create(_daVO);
                }
            }

            // A null or empty setting string falls back to the default settings.
            if (!String.IsNullOrEmpty(_deviceVO.Device_setting))
                _APPAType = (APPAType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(APPAType));
            else
                _APPAType = APPAType.DefaultValue();

            // The measurement items must exist before initControl sets
            // cboMeasurement.SelectedIndex, since an index past the item count throws.
            init_measurement();

            initControl(_APPAType, true);
        }

        #endregion

        #region Init Controls

        private void initControl(APPAType appaType, bool loadDB)
        {
            txtLoggerName.Text = _deviceVO.Device_alias;
            // SampleRate is 1-based and the combo is 0-based: a rate of 3 selects index 2, "3 S".
            cboSampleRate.SelectedIndex = appaType.SampleRate - 1;
            // The control's range is 1 to 40000; a stored value outside it throws here.
            numSamplePoint.Value = appaType.SamplePoint;
            chk_infinite.Checked = appaType.Infinite;
            // Changing the selection raises cboMeasurement_SelectedIndexChanged, which loads the
            // alarm boxes for this measurement.
            cboMeasurement.SelectedIndex = appaType.Measurement;
            chkDisplayReading.Checked = appaType.IsDisplayReading;
            chkDownloadReading.Checked = appaType.IsDownloadReading;
        }

        private void initComboBox()
        {

        }

        private void btnDefault_Click(object sender, EventArgs e)
        {

        }
        #endregion

        private APPAType APPAFormValue()
        {
            APPAType appaType = new APPAType();
            // Inverse of the mapping in initControl: index 2 saves a rate of 3.
            appaType.SampleRate = cboSampleRate.SelectedIndex + 1;
            // No decimal places are set on the control, so the text is a whole number such as
            // 40000.
            appaType.SamplePoint = int.Parse(numSamplePoint.Value.ToString());
            appaType.Infinite = chk_infinite.Checked;
            // Measurement is written as 0 whatever the combo shows.
            appaType.Measurement = 0;
            appaType.IsDownloadReading = chkDownloadReading.Checked;
            appaType.IsDisplayReading = chkDisplayReading.Checked;
            return appaType;
        }

        private void init_measurement()
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                cboMeasurement.Items.Clear();
                Device_definationDAO deviceDAO = new Device_definationDAO(conn);
                Device_definationVO defVO = deviceDAO.Get(_deviceVO.Device_defination_id);

                // Only non-empty definition columns become items, so a combo index is the position
                // among those columns: if only columns 1 and 3 have names, index 1 means column 3.
                for (int x = 1; x <= 60; x++)
                {
                    string colName = defVO.getColumnName(x);
                    if (colName != "")
                        cboMeasurement.Items.Add(Culture.GetText(null, colName));
                }
            }
        }

        void UpdateAlertLabel()
        {
            // When the flag is set, one call is swallowed and the flag cleared.
            if (skip_check)
            {
                skip_check = false;
                return;
            }

            String min = "", max = "";
            if (_currentMeasurement!=-1)
            {
                // The boxes are stored into the slot of the measurement being left; if both are
                // empty, that slot keeps its earlier values.
                if (txtLowAlarm.Text != "" || txtHighAlarm.Text != "")
                {
                    _daVO.Device_min[_currentMeasurement] = txtLowAlarm.Text;
                    _daVO.Device_max[_currentMeasurement] = txtHighAlarm.Text;
                }
            }

            lblMeasureField.Text = cboMeasurement.Text;
            // This update must follow the store above, or the old texts would be written into the
            // new measurement's slot.
            _currentMeasurement = cboMeasurement.SelectedIndex;


            min = ""; max = "";

            // min and max are reset before the call, so an empty pair means the measurement has no
            // default range.
            APPAReading.DefaultAlarm(_deviceVO.Device_defination_id, cboMeasurement.SelectedIndex, ref min, ref max);
            // Without a default range the boxes are cleared and disabled, and nothing is shown
            // from _daVO.
            if (min == "" && max=="")
            {
                txtHighAlarm.Enabled = false;
                txtLowAlarm.Enabled = false;
                txtHighAlarm.Text = "";
                txtLowAlarm.Text = "";
                return;
            }
            else
            {
                txtHighAlarm.Enabled = true;
                txtLowAlarm.Enabled = true;
            }



            // Stored limits win; only when both are empty for this index are the defaults shown.
            if (_daVO.Device_min[cboMeasurement.SelectedIndex] == "" && _daVO.Device_max[cboMeasurement.SelectedIndex] == "")
            {
                txtLowAlarm.Text = min;
                txtHighAlarm.Text = max;
            }
            else
            {
                txtLowAlarm.Text = _daVO.Device_min[cboMeasurement.SelectedIndex];
                txtHighAlarm.Text = _daVO.Device_max[cboMeasurement.SelectedIndex];
            }

        }
        #region Controls

        private void btnSetup_Click(object sender, EventArgs e)
        {
            _APPAType = APPAFormValue();
            btnSetup.Enabled = false;




            // Unlike UpdateAlertLabel, the boxes are written even when empty, clearing the stored
            // limits for the current measurement.
            _daVO.Device_min[_currentMeasurement] = txtLowAlarm.Text;
            _daVO.Device_max[_currentMeasurement] = txtHighAlarm.Text;

            // The device row and the alert row are written on one connection, device first.
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                _deviceVO.Device_setting = JsonConvert.SerializeObject(_APPAType);
                _deviceVO.Device_alias = txtLoggerName.Text;
                deviceDAO.Update(_deviceVO);

                Device_alertDAO daDAO = new Device_alertDAO(conn);
                daDAO.Update(_daVO);
            }
            btnSetup.Enabled = true;

            Close();
        }

        private void cboSamplePoints_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cboSampleRate_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void timCurrentTimer_Tick(object sender, EventArgs e)
        {
            DeviceVO deviceVO = new DeviceVO();
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                // The row is reloaded every tick so status changes made elsewhere show up here.
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
            }

            if (_deviceVO.Device_status == 0)
            {
                lblConnected.Text = Culture.GetText(null, "DeviceDisconnect");
                btnSetup.Enabled = false;
            }
            else if (_deviceVO.Device_status == 1)
            {
                lblConnected.Text = Culture.GetText(null, "DeviceConnect");
                btnSetup.Enabled = true;
            }

            // This check runs last, so the button's final enabled state is set by real-time mode,
            // while the status branches above still set the label.
            if (GeneralHelper.inRealTimeMode(_deviceVO))
                btnSetup.Enabled = false;
            else
                btnSetup.Enabled = true;
        }

        private void CreateSetCommand()
        {

        }


        private void updateAlert(SQLiteConnection conn)
        {
        }

        private void InitControl(DL120THType dl120THData, bool loadDB)
        {
        }

        #endregion


        #region Private Variables Area
        /// <summary>
        /// logger variable, for system log
        /// </summary>
        private log4net.ILog _logger = Util.LoggerManager.Instance().GetLogger(typeof(frm_appa_setting));
        private APPAType _APPAType;
        private DeviceVO _deviceVO;
        private Device_alertVO _daVO;

        int _currentMeasurement = -1;
        bool skip_check = false;

    

        #endregion
        private void cboMeasurement_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateAlertLabel();

        }

        private void frm_appa_setting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the timer so no tick queries the database while the form closes.
            timCurrentTimer.Enabled = false;
        }

        private void chkDisplayReading_CheckedChanged(object sender, EventArgs e)
        {
            // Together with chkDownloadReading_CheckedChanged this keeps the rule that download
            // implies display; setting Checked to its current value raises no event, so the two
            // handlers do not loop.
            if (chkDisplayReading.Checked == false)
                chkDownloadReading.Checked = false;
        }

        private void chkDownloadReading_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDownloadReading.Checked == true)
                chkDisplayReading.Checked = true;
        }

        private void chk_infinite_CheckedChanged(object sender, EventArgs e)
        {
            // The point count is only greyed out; its value is still read by APPAFormValue and
            // saved.
            numSamplePoint.Enabled = !chk_infinite.Checked;
        }

        private void txtLowAlarm_Leave(object sender, EventArgs e)
        {
            // An empty box is accepted; for low and high limits alike, UpdateAlertLabel then keeps
            // the stored value.
            if (txtLowAlarm.Text == "")
                return;
            try
            {
                double value = double.Parse(txtLowAlarm.Text);
                string min = "", max = "";
                APPAReading.DefaultAlarm(_deviceVO.Device_defination_id, cboMeasurement.SelectedIndex, ref min, ref max);
                // With default range "0" to "100", 150 shows the alarm_range message and focus
                // returns to the box; with no default range any number passes.
                if (min != "" && max!="")
                {
                    double low = double.Parse(min);
                    double high = double.Parse(max);

                    if (value < low)
                    {
                        MessageBox.Show(String.Format(Culture.GetText(this, "alarm_range"), min, max), Culture.GetText(null, "DMS"));
                        txtLowAlarm.Focus();
                        return;
                    }
                    else if (value > high)
                    {
                        MessageBox.Show(String.Format(Culture.GetText(this, "alarm_range"), min, max), Culture.GetText(null, "DMS"));
                        txtLowAlarm.Focus();
                        return;
                    }
                }
            }
            catch
            {
                MessageBox.Show(Culture.GetText(this, "setting_invalid_lowAlarm"), "DMS");
                txtLowAlarm.Focus();
            }
        }

        private void txtHighAlarm_Leave(object sender, EventArgs e)
        {
            if (txtHighAlarm.Text == "")
                return;

            try
            {
                double value = double.Parse(txtHighAlarm.Text);
                string min = "", max = "";
                // Same range check as txtLowAlarm_Leave; nothing compares the high limit with the
                // low one.
                APPAReading.DefaultAlarm(_deviceVO.Device_defination_id, cboMeasurement.SelectedIndex, ref min, ref max);
                if (min != "" && max != "")
                {
                    double low = double.Parse(min);
                    double high = double.Parse(max);

                    if (value < low)
                    {
                        MessageBox.Show(String.Format(Culture.GetText(this, "alarm_range"), min, max), Culture.GetText(null, "DMS"));
                        txtHighAlarm.Focus();
                        return;
                    }
                    else if (value > high)
                    {
                        MessageBox.Show(String.Format(Culture.GetText(this, "alarm_range"), min, max), Culture.GetText(null, "DMS"));
                        txtHighAlarm.Focus();
                        return;
                    }
                }
            }
            catch
            {
                MessageBox.Show(Culture.GetText(this, "setting_invalid_highAlarm"), "DMS");
                txtHighAlarm.Focus();
            }
        }

    }
}

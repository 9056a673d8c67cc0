/*
 * Edits and saves the logging settings and per-measurement alarm limits of one VC880 device,
 * backed by the device and device_alert rows in SQLite. The constructor loads both rows, creating
 * the alert row if it is missing, and decodes the JSON setting into a VC880Type or uses its
 * defaults, then fills the controls. Choosing function, unit and mode resolves a measurement
 * number whose index selects a slot in the alert row's min and max arrays, and UpdateAlertLabel
 * moves text between the alarm boxes and those slots. Setup writes the form back as JSON and saves
 * both rows, while a one-second timer re-reads the device to show connection state and gate the
 * Setup button.
 */
using System;
using System.Data.SQLite;

using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;

using Newtonsoft.Json;
using log4net;
using System.Collections;
using DeviceClient.Util;

namespace DeviceClient.DataLogger.VC880
{
    public partial class frm_vc880_setting : System.Windows.Forms.Form
    {
        #region General Field

        /// <summary>
        /// Current settings: decoded from the stored JSON in the constructor and replaced by the
        /// form values when Setup is pressed.
        /// </summary>
        private DMSShare.Device.DataLogger.VC880Type _VC880Type;
        /// <summary>
        /// Device row; the constructor and every timer tick replace it with a fresh copy from the
        /// database, so Setup updates the latest copy.
        /// </summary>
        private DeviceVO _deviceVO;
        /// <summary>
        /// Alert row whose Device_min and Device_max arrays hold one alarm text per measurement, at
        /// index measurement - 1.
        /// </summary>
        private Device_alertVO _daVO;
        private log4net.ILog _logger = DeviceClient.Util.LoggerManager.Instance().GetLogger(typeof(frm_vc880_setting));
        #endregion

        #region Forms Initialization

        /// <summary>
        /// The database reload replaces the passed deviceVO, which is only used for the window
        /// title and its Device_id.
        /// </summary>
        public frm_vc880_setting(string device_label, DeviceVO deviceVO)
        {
             
            InitializeComponent();
            DeviceClient.Util.Culture.ChangeLanguage(this);
            _deviceVO = deviceVO;
            this.Text = string.Format("{0} - {1} (HW ID:{2})", _deviceVO.Device_alias,
                                        DeviceClient.Util.Culture.GetText(null, "SETTING"), _deviceVO.Device_hardware_id);
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                //初始化目前狀態
                DeviceDAO _devDao = new DeviceDAO(conn);
                _deviceVO = _devDao.Get(_deviceVO.Device_id);

                //準備好db沒的資料
                Device_alertDAO daDAO = new Device_alertDAO(conn);
                // A missing alert row is created right away, so later code can index its arrays
                // without a null check.
                _daVO = daDAO.Get(_deviceVO.Device_id);
                if (_daVO == null)
                {
                    _daVO = new Device_alertVO();
                    _daVO.Device_id = _deviceVO.Device_id;
                    daDAO.Create(_daVO);
                }
            }
            if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                _VC880Type = (VC880Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(VC880Type));
            }
            else
            {
                _VC880Type = VC880Type.DefaultValue();
            }
            // init_function must run first: initControl selects a function by searching
            // cboFunction's items.
            init_function();
            initControl(_VC880Type, true);
        }

        /// <summary>
        /// Order matters: _currentMeasurement is set before the combos are selected, because
        /// selecting a function fires cboFunction_SelectedIndexChanged, which refills unit and mode
        /// and runs UpdateAlertLabel.
        /// </summary>
        private void initControl(VC880Type VC880Type, bool loadDB)
        {
            txtLoggerName.Text = _deviceVO.Device_alias;
            // SampleRate is 1-based seconds; 3 maps to index 2, the "3 S" item.
            cboSampleRate.SelectedIndex = VC880Type.SampleRate - 1;
            numSamplePoint.Value = (decimal)VC880Type.SamplePoint;
            chk_infinite.Checked = VC880Type.Infinite;


            chkSkipRepeat.Checked = VC880Type.SkipRepeat;

            int measurement = VC880Type.Measurement;
            // A stored Measurement of 0 or below, which VC880FormValue always writes, falls back
            // to mapping 1, so _currentMeasurement becomes 0.
            if (measurement <= 0)
            {
                measurement = 1;
            }
            _currentMeasurement = measurement - 1;
            VC880ReadingMeasurementMappingDetail data = VC880Reading.MeasurementMapping[measurement];
            // Each SelectComboBox call picks the item whose text equals the mapped value, or the
            // first item when none matches.
            SelectComboBox(cboFunction, data.Function);
            SelectComboBox(cboUnit, data.Unit);
            SelectComboBox(cboMode, data.Mode);

            chkDisplayReading.Checked = VC880Type.IsDisplayReading;
            chkDownloadReading.Checked = VC880Type.IsDownloadReading;
        }

        private void initComboBox()
        {
        }

        #endregion

        #region VC880 Form UI Value -> Getter Setter

        private void btnDefault_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 取得VC880設定值
        /// </summary>
        /// <returns></returns>
        private VC880Type VC880FormValue()
        {
            // Builds a fresh object from the controls; Measurement is written as 0, not derived
            // from the function/unit/mode selection.
            VC880Type VC880 = new VC880Type();
            VC880.SampleRate = cboSampleRate.SelectedIndex + 1;
            // The NumericUpDown has integer bounds 1..40000, so its value's text parses as an int.
            // It is saved even when Infinite disables the box.
            VC880.SamplePoint = int.Parse(numSamplePoint.Value.ToString());
            VC880.Infinite = chk_infinite.Checked;
            VC880.Measurement = 0;
            VC880.IsDownloadReading = chkDownloadReading.Checked;
            VC880.IsDisplayReading = chkDisplayReading.Checked;
            VC880.SkipRepeat = chkSkipRepeat.Checked;

            return VC880;
        }
        /// <summary>
        /// 初始化功能選單
        /// </summary>
        private void init_function()
        {
            // Each function key becomes a ComboBoxItem keeping the key as Value and the localized
            // text for display; DetermineMeasurement later reads the Value back.
            ArrayList list = VC880Reading.GetFunction();
            cboFunction.Items.Clear();
            foreach (string item in list)
            {
                cboFunction.Items.Add(new DeviceClient.Util.ComboBoxItem(item, DeviceClient.Util.Culture.GetText(null, item)));
            }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Index into the alert arrays of the measurement shown in the alarm boxes, or -1 when none
        /// is; UpdateAlertLabel uses it to know where to store the boxes' text before switching.
        /// </summary>
        private int _currentMeasurement = -1;
        private void UpdateAlertLabel()
        {
            // One-shot flag: when set, this call only clears it and does nothing else.
            if (skip_check)
            {
                skip_check = false;
                return;
            }

            //套用目前的修改
            string High;
            string Low;
            if (_currentMeasurement != -1)
            {
                // Text is kept only if at least one box is non-empty, so two blank boxes never
                // overwrite stored limits.
                if (txtLowAlarm.Text != "" || txtHighAlarm.Text != "")
                {
                    _daVO.Device_min[_currentMeasurement] = txtLowAlarm.Text;
                    _daVO.Device_max[_currentMeasurement] = txtHighAlarm.Text;
                }
            }
            High = "";
            Low = "";
            int measurement = DetermineMeasurement();
            // An incomplete selection or unknown combination clears the boxes and drops the
            // current slot, so the next call saves nothing.
            if (measurement == -1)
            {
                _currentMeasurement = -1;
                txtLowAlarm.Text = "";
                txtHighAlarm.Text = "";
                return;
            }
            _currentMeasurement = DetermineMeasurement() - 1;

            //取得預設值
            APPAReading.DefaultAlarm(_deviceVO.Device_defination_id, cboFunction.SelectedIndex, ref High, ref Low);
            // When the definition has no defaults, the boxes are emptied and disabled for this
            // measurement.
            if (High == "" && Low == "")
            {
                //略過這項
                txtHighAlarm.Enabled = false;
                txtLowAlarm.Enabled = false;
                txtHighAlarm.Text = "";
                txtLowAlarm.Text = "";
                return;
            }
            txtHighAlarm.Enabled = true;
            txtLowAlarm.Enabled = true;

            //根據目前的值決定要預設如何呈現
            if (_daVO.Device_min[_currentMeasurement] == "" && _daVO.Device_max[_currentMeasurement] == "")
            {
                txtLowAlarm.Text = High;
                txtHighAlarm.Text = Low;
            }
            else
            {
                txtLowAlarm.Text = _daVO.Device_min[_currentMeasurement];
                txtHighAlarm.Text = _daVO.Device_max[_currentMeasurement];
            }
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            /*
             * 讀取表單得到VC880Type物件
             */
            _VC880Type = VC880FormValue();


            this.btnSetup.Enabled = false;
            // Unlike UpdateAlertLabel, the boxes are copied even when both are empty, so blanks
            // clear the stored limits.
            if (_currentMeasurement != -1)
            {
                _daVO.Device_min[_currentMeasurement] = txtLowAlarm.Text;
                _daVO.Device_max[_currentMeasurement] = txtHighAlarm.Text;
            }

            /*
             * 更新DB
             */
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {

                DeviceDAO _devDao = new DeviceDAO(conn);
                // The device row carries the whole setting as JSON plus the alias typed in the
                // name box.
                _deviceVO.Device_setting = JsonConvert.SerializeObject(_VC880Type);
                _deviceVO.Device_alias = txtLoggerName.Text;
                _devDao.Update(_deviceVO);

                Device_alertDAO daDAO = new Device_alertDAO(conn);
                daDAO.Update(_daVO);

            }

            this.btnSetup.Enabled = true;
            this.Close();
        }

        private void cboSamplePoints_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cboSampleRate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs every 1000 ms while the form is open, re-reading the device row so the label
        /// follows its status.
        /// </summary>
        private void timCurrentTimer_Tick(object sender, EventArgs e)
        {
            DeviceVO thisDeviceVO = new DeviceVO();
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                //取得目前狀態
                DeviceDAO _devDao = new DeviceDAO(conn);
                _deviceVO = _devDao.Get(_deviceVO.Device_id);
            }
            // Status 0 means disconnected and 1 connected; other values leave the label as it was.
            if (_deviceVO.Device_status == 0)
            {
                lblConnected.Text = DeviceClient.Util.Culture.GetText(null, "DeviceDisconnect");
                this.btnSetup.Enabled = false;
            }
            else if (_deviceVO.Device_status == 1)
            {
                lblConnected.Text = DeviceClient.Util.Culture.GetText(null, "DeviceConnect");
                this.btnSetup.Enabled = true;
            }
            // This check runs last, so its result alone decides whether Setup is enabled, whatever
            // the status.
            if (DMSShare.Util.GeneralHelper.inRealTimeMode(_deviceVO))
            {
                btnSetup.Enabled = false;
            }
            else
            {
                btnSetup.Enabled = true;
            }
        }
        private void CreateSetCommand()
        {

        }

        #region 舊的
        private void updateAlert(SQLiteConnection conn)
        {
        }
        #endregion

        private void InitControl(DL120THType dl120THData, bool loadDB)
        {

        }

        private void frm_appa_setting_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Stopping the timer keeps ticks from touching controls after the form closes.
            timCurrentTimer.Enabled = false;
          
        }



        #endregion

        /// <summary>
        /// Download implies display: clearing display clears download, and checking download checks
        /// display.
        /// </summary>
        private void chkDisplayReading_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDisplayReading.Checked == false)
                chkDownloadReading.Checked = false;
        }

        private void chkDownloadReading_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDownloadReading.Checked)
                chkDisplayReading.Checked = true;
        }

        private void chk_infinite_CheckedChanged(object sender, EventArgs e)
        {
            // Infinite logging makes the point count irrelevant, so the box is locked while
            // checked.
            numSamplePoint.Enabled = !chk_infinite.Checked;
        }

        private void txtLowAlarm_Leave(object sender, EventArgs e)
        {
            // An empty box is accepted; only entered text is validated.
            if (txtLowAlarm.Text == "")
            {
                return;
            }
            try
            {
                //比較大小
                double low_value = double.Parse(txtLowAlarm.Text);

                //取得預設值
                string High = "";
                string Low = "";
                APPAReading.DefaultAlarm(_deviceVO.Device_defination_id, cboFunction.SelectedIndex, ref High, ref Low);
                // The range is checked only when both defaults exist. With defaults "0" and "100",
                // an entry of 150 is above 100, so the message shows and focus returns to the box;
                // bounds are inclusive.
                if (High != "" && Low != "")
                {
                    double preset_low = double.Parse(High);
                    double preset_high = double.Parse(Low);
                    if (low_value < preset_low)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(DeviceClient.Util.Culture.GetText(this, "alarm_range"), High, Low),
                                                                DeviceClient.Util.Culture.GetText(null, "DMS"));
                        txtLowAlarm.Focus();
                        return;
                    }
                    if (low_value > preset_high)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(DeviceClient.Util.Culture.GetText(this, "alarm_range"), High, Low),
                                                                DeviceClient.Util.Culture.GetText(null, "DMS"));
                        txtLowAlarm.Focus();
                        return;
                    }
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(DeviceClient.Util.Culture.GetText(this, "setting_invalid_lowAlarm"), "DMS");
                txtLowAlarm.Focus();
            }
        }

        private void txtHighAlarm_Leave(object sender, EventArgs e)
        {
            // Same checks as txtLowAlarm_Leave, applied to the high box with its own invalid-value
            // message.
            if (txtHighAlarm.Text == "")
            {
                return;
            }
            try
            {
                //比較大小
                double high_value = double.Parse(txtHighAlarm.Text);

                //取得預設值
                string High = "";
                string Low = "";
                APPAReading.DefaultAlarm(_deviceVO.Device_defination_id, cboFunction.SelectedIndex, ref High, ref Low);
                if (High != "" && Low != "")
                {
                    double preset_low = double.Parse(High);
                    double preset_high = double.Parse(Low);
                    if (high_value < preset_low)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(DeviceClient.Util.Culture.GetText(this, "alarm_range"), High, Low),
                                                                DeviceClient.Util.Culture.GetText(null, "DMS"));
                        txtHighAlarm.Focus();
                        return;
                    }
                    if (high_value > preset_high)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(DeviceClient.Util.Culture.GetText(this, "alarm_range"), High, Low),
                                                                DeviceClient.Util.Culture.GetText(null, "DMS"));
                        txtHighAlarm.Focus();
                        return;
                    }
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(DeviceClient.Util.Culture.GetText(this, "setting_invalid_highAlarm"), "DMS");
                txtHighAlarm.Focus();
            }
        }

        private void cboFunction_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Assumes a function is selected: with SelectedIndex -1 the Items lookup would throw.
            ArrayList unit = VC880Reading.GetUnit((string)((ComboBoxItem)(cboFunction.Items[cboFunction.SelectedIndex])).Value);
            cboUnit.Items.Clear();
            foreach (string item in unit)
            {
                cboUnit.Items.Add(item);
            }
            ArrayList mode = VC880Reading.GetMode((string)((ComboBoxItem)(cboFunction.Items[cboFunction.SelectedIndex])).Value);
            cboMode.Items.Clear();
            foreach (string item in mode)
            {
                cboMode.Items.Add(item);
            }
            // GetUnit and GetMode must return at least one item, or selecting index 0 throws. Both
            // lists are refilled before either is selected, so while only the unit is selected the
            // mode index is still -1 and DetermineMeasurement yields -1 for that intermediate
            // update.
            cboUnit.SelectedIndex = 0;
            cboMode.SelectedIndex = 0;

            // Runs after the unit and mode changes have already fired their own updates, so the
            // alarm boxes reflect the final three-way selection.
            UpdateAlertLabel();

        }

        private void cboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {

            UpdateAlertLabel();

        }

        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateAlertLabel();
        }

        #region function

        /// <summary>
        /// Compares each item's ToString() with key; the first match wins, else index 0 is
        /// selected, which throws on an empty list.
        /// </summary>
        protected void SelectComboBox(System.Windows.Forms.ComboBox cbo,string key)
        {
            for (int i = 0; i < cbo.Items.Count; i++)
            {
                if (cbo.Items[i].ToString() == key)
                {
                    cbo.SelectedIndex = i;
                    return;
                }
            }
            cbo.SelectedIndex = 0;
        }
        private bool skip_check=false;
        /// <summary>
        /// Returns -1 unless function, unit and mode are all selected; otherwise the 1-based
        /// measurement number from VC880Reading, also used as the key into MeasurementMapping.
        /// </summary>
        protected int DetermineMeasurement()
        {
            int measurement = -1;

            if (cboFunction.SelectedIndex >= 0 && cboUnit.SelectedIndex >= 0 && cboMode.SelectedIndex >= 0)
            {
                VC880ReadingMeasurementMappingDetail detail = new VC880ReadingMeasurementMappingDetail();
                detail.Function = (string)((ComboBoxItem)(cboFunction.Items[cboFunction.SelectedIndex])).Value;
                detail.Unit = cboUnit.Items[cboUnit.SelectedIndex].ToString();
                detail.Mode = cboMode.Items[cboMode.SelectedIndex].ToString();

                // The detail is passed through this conversion before the lookup, because it holds
                // the displayed unit and mode texts.
                VC880Reading.ConvertLabelToMeasurementMappingDetail(detail);

                measurement= VC880Reading.GetMeasurement(detail);

                
            }

            return measurement;
        }


        #endregion

    }
}

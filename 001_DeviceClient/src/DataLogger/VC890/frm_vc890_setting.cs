/*
 * A settings dialog for one logger device. The constructor reads the device row and its alert row
 * from SQLite, creating an empty alert row if there is none. It then loads the JSON settings, or
 * defaults when they are empty, and fills the controls. The function, unit and mode combos
 * together pick a measurement, and UpdateAlertLabel swaps the low/high alarm boxes between
 * per-measurement slots in _daVO. Setup writes the settings JSON, the alias and the alert row
 * back. A one-second timer re-reads the device and enables Setup only outside real-time mode.
 */
using log4net;
using System;
using System.Collections;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using DMSShare.Data;
using DMSShare.Device;
using DMSShare.Device.DataLogger;
using DMSShare.Data.DAO;
using DeviceClient.Util;
using DMSShare.Util;
using DMSShare.Data.VO;
using Newtonsoft.Json;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.VC890
{
  public partial class frm_vc890_setting : System.Windows.Forms.Form
  {
    private ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_vc890_setting));
    /// <summary>
    /// Settings shown in the form; on Setup it is replaced by VC880FormValue and serialized into
    /// Device_setting.
    /// </summary>
    private VC880Type _VC880Type;

    private DeviceVO _deviceVO;
    private Device_alertVO _daVO;
    /// <summary>
    /// Zero-based index into Device_min/Device_max for the measurement whose limits are in the
    /// alarm boxes; -1 means none, so nothing is written back.
    /// </summary>
    private int _currentMeasurement = -1;
    /// <summary>
    /// When set, the next UpdateAlertLabel call clears it and returns without touching the alarm
    /// boxes.
    /// </summary>
    private bool skip_check;

    public frm_vc890_setting(string device_label,DeviceVO deviceVO)
    {
      
      InitializeComponent();
      Culture.ChangeLanguage(this);
      _deviceVO = deviceVO;
      this.Text = string.Format("{0} - {1} (HW ID:{2})", _deviceVO.Device_alias,Culture.GetText(null, "SETTING"),_deviceVO.Device_hardware_id);
      using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
      {
        DeviceDAO deviceDAO = new DeviceDAO(conn);
        // Replaces the passed-in object with the stored row, so everything below uses database
        // values.
        _deviceVO = deviceDAO.Get(_deviceVO.Device_id);

        Device_alertDAO daDAO = new Device_alertDAO(conn);
        _daVO = daDAO.Get(_deviceVO.Device_id);
        // A missing alert row is created here, so the Update in btnSetup_Click has a row to write.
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
      // Must run before initControl, because SelectComboBox looks for the function among these
      // items.
      init_function();
      initControl(_VC880Type, true);
    }

    private void initControl(VC880Type VC880Type, bool loadDB)
    {
     
      this.txtLoggerName.Text = _deviceVO.Device_alias;
      // Items run from "2 S" to "10 S", so a rate of 2 maps to index 0 and 10 to index 8;
      // VC880FormValue adds the 2 back.
      this.cboSampleRate.SelectedIndex = VC880Type.SampleRate - 2;
      this.numSamplePoint.Value = VC880Type.SamplePoint;
      this.chk_infinite.Checked = VC880Type.Infinite;
      this.chkSkipRepeat.Checked = VC880Type.SkipRepeat;
      int meas = VC880Type.Measurement;
      // Measurement numbers are one-based keys of MeasurementMapping; zero or negative falls back
      // to 1, e.g. 3 gives _currentMeasurement 2.
      if (meas <= 0)
      {
        meas = 1;
      }
      _currentMeasurement = meas - 1;

      VC880ReadingMeasurementMappingDetail vmd = VC880Reading.MeasurementMapping[meas];
      // Function goes first: when its index changes, cboFunction_SelectedIndexChanged refills unit
      // and mode, which are then chosen from the mapping, each change running UpdateAlertLabel.
      SelectComboBox(cboFunction, vmd.Function);
      SelectComboBox(cboUnit, vmd.Unit);
      SelectComboBox(cboMode, vmd.Mode);

      this.chkDisplayReading.Checked = VC880Type.IsDisplayReading;
      this.chkDownloadReading.Checked = VC880Type.IsDownloadReading;
    }

    private void initComboBox()
    {

    }

    private void btnDefault_Click(object sender, EventArgs e)
    {
    }

    private VC880Type VC880FormValue()
    {
      VC880Type VC880Type = new VC880Type();
      VC880Type.SampleRate = cboSampleRate.SelectedIndex + 2;
      // numSamplePoint allows 1 to 40000 with no decimal places, so its text parses as an integer.
      VC880Type.SamplePoint = int.Parse(this.numSamplePoint.Value.ToString());
      VC880Type.Infinite = chk_infinite.Checked;
      // Always stored as 0; initControl turns that into measurement 1 on the next load.
      VC880Type.Measurement = 0;

      VC880Type.IsDownloadReading = chkDownloadReading.Checked;
      VC880Type.IsDisplayReading = chkDisplayReading.Checked;
      VC880Type.SkipRepeat = chkSkipRepeat.Checked;
      return VC880Type;
    }

    private void init_function()
    {
      ArrayList functions = VC880Reading.GetFunction();
      cboFunction.Items.Clear();
      foreach (string str in functions)
      {
        // Each item pairs the untranslated key (Value) with localized text; DetermineMeasurement
        // and the function handler read Value.
        cboFunction.Items.Add(new ComboBoxItem(str, Culture.GetText(null, str)));
      }
    }

    
    private void UpdateAlertLabel()
    {

      if (skip_check)
      {
        skip_check = false;
        return;
      }
     
      // First stores the boxes into the slot of the measurement being left, then loads the slot of
      // the newly chosen one. Boxes are stored only if at least one is non-empty, so clearing both
      // keeps the old stored values.
      string high = "";
      string low = "";
      if (_currentMeasurement != -1)
      {
        if (txtLowAlarm.Text != "" || txtHighAlarm.Text != "")
        {
          _daVO.Device_min[_currentMeasurement] = this.txtLowAlarm.Text;
          _daVO.Device_max[_currentMeasurement] = this.txtHighAlarm.Text;
        }
      }
      high = "";
      low = "";
      // One-based measurement, or -1 when any combo has no selection.
      int newMeas=this.DetermineMeasurement();
      if (newMeas==-1)
      {
        //unknow measurement
        _currentMeasurement = -1;
        txtLowAlarm.Text = "";
        txtHighAlarm.Text = "";
        return;
      }
      _currentMeasurement =this.DetermineMeasurement()-1;
      

      
      
      // Limits come from the function index; with no default range the boxes are disabled and
      // emptied, and the stored slot is left as it was.
      APPAReading.DefaultAlarm(_deviceVO.Device_defination_id, this.cboFunction.SelectedIndex, ref low, ref high);
      
      if (high == "" && low == "")
      {
        this.txtHighAlarm.Enabled = false;
        this.txtLowAlarm.Enabled = false;
        this.txtHighAlarm.Text = "";
        this.txtLowAlarm.Text = "";
        return;
      }
      else
      {
        this.txtHighAlarm.Enabled = true;
        this.txtLowAlarm.Enabled = true;

      }
      //has default value
      if (_daVO.Device_min[_currentMeasurement] == "" && _daVO.Device_max[_currentMeasurement] == "")
      {
        //has no record in db
        this.txtLowAlarm.Text = low;
        this.txtHighAlarm.Text = high;
      }
      else
      {
        //set value
        this.txtLowAlarm.Text = _daVO.Device_min[_currentMeasurement];
        this.txtHighAlarm.Text = _daVO.Device_max[_currentMeasurement];
      }
    }

    private void btnSetup_Click(object sender, EventArgs e)
    {
      _VC880Type = VC880FormValue();

      btnSetup.Enabled = false;

      // Unlike UpdateAlertLabel, this copies the boxes even when both are empty.
      if (_currentMeasurement != -1)
      {
        _daVO.Device_min[_currentMeasurement] = this.txtLowAlarm.Text;
        _daVO.Device_max[_currentMeasurement] = this.txtHighAlarm.Text;
      }

      using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
      {
        
        DeviceDAO deviceDAO = new DeviceDAO(conn);
        _deviceVO.Device_setting = JsonConvert.SerializeObject(_VC880Type);
        // The alias comes from the name box, limited to 15 characters.
        _deviceVO.Device_alias = this.txtLoggerName.Text;
        deviceDAO.Update(_deviceVO);


        Device_alertDAO d_aDAO = new Device_alertDAO(conn);
        d_aDAO.Update(_daVO);


      }
      btnSetup.Enabled = true;
      Close();
    }

    private void updateAlert(SQLiteConnection conn)
    {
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

    #region utils
    /// <summary>
    /// Runs every second from form creation until the form closes. Status 0 or 1 sets the label,
    /// but the real-time check below then decides whether Setup is enabled.
    /// </summary>
    private void timCurrentTimer_Tick(object sender, EventArgs e)
    {
      DeviceVO dvo = new DeviceVO();
      using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
      {
        DeviceDAO deviceDAO = new DeviceDAO(conn);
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

      if (GeneralHelper.inRealTimeMode(_deviceVO))
      {
        btnSetup.Enabled = false;
      }
      else
      {
        btnSetup.Enabled = true;
      }
    }
    #endregion
    private void CreateSetCommand()
    {
    }

    private void InitControl(DL120THType dl120THData, bool loadDB)
    {
    }

    private void frm_appa_setting_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Stops further database reads once the dialog is closing.
      this.timCurrentTimer.Enabled = false;
    }

    /// <summary>
    /// Also wired to chkSkipRepeat; it only reads chkDisplayReading. With the next handler,
    /// downloading implies displaying and turning off display turns off download.
    /// </summary>
    private void chkDisplayReading_CheckedChanged(object sender, EventArgs e)
    {
      if (!chkDisplayReading.Checked)
      {
        chkDownloadReading.Checked = false;
      }
    }

    private void chkDownloadReading_CheckedChanged(object sender, EventArgs e)
    {
      if (chkDownloadReading.Checked)
      {
        chkDisplayReading.Checked = true;
      }
    }

    private void chk_infinite_CheckedChanged(object sender, EventArgs e)
    {
      // Infinite sampling leaves the point count unused, so the box is locked.
      this.numSamplePoint.Enabled = !chk_infinite.Checked;
    }

    /// <summary>
    /// An empty box is accepted. Otherwise the value must parse and, when the function has a
    /// default range, lie inside it; e.g. with a range of -10 to 50, entering 60 shows alarm_range
    /// and returns focus. A parse failure here, or of the range strings, lands in the catch.
    /// </summary>
    private void txtLowAlarm_Leave(object sender, EventArgs e)
    {
      if (this.txtLowAlarm.Text == "")
      {
        return;
      }
      try
      {
        double low = double.Parse(this.txtLowAlarm.Text);
        string minV = "", maxV = "";
        APPAReading.DefaultAlarm(_deviceVO.Device_defination_id, this.cboFunction.SelectedIndex, ref minV, ref maxV);

        if (minV != "" && maxV != "")
        {
          double ref_min = double.Parse(minV);
          double ref_max = double.Parse(maxV);
          if (low < ref_min)
          {
            MessageBox.Show(string.Format(Culture.GetText(this, "alarm_range"), minV, maxV), Culture.GetText(null, "DMS"));
            this.txtLowAlarm.Focus();
            return;
          }
          if (low > ref_max)
          {
            MessageBox.Show(string.Format(Culture.GetText(this, "alarm_range"), minV, maxV), Culture.GetText(null, "DMS"));
            this.txtLowAlarm.Focus();
            return;
          }
        }

      }
      catch
      {
        MessageBox.Show(Culture.GetText(this, "setting_invalid_lowAlarm"), "DMS");
        this.txtLowAlarm.Focus();
      }
    }

    /// <summary>
    /// Same checks as txtLowAlarm_Leave, applied to the high limit.
    /// </summary>
    private void txtHighAlarm_Leave(object sender, EventArgs e)
    {
      if (this.txtHighAlarm.Text == "")
      {
        return;
      }
      try
      {
        double high = double.Parse(this.txtHighAlarm.Text);
        string minV = "", maxV = "";
        APPAReading.DefaultAlarm(_deviceVO.Device_defination_id, this.cboFunction.SelectedIndex, ref minV, ref maxV);

        if (minV != "" && maxV != "")
        {
          double ref_min = double.Parse(minV);
          double ref_max = double.Parse(maxV);
          if (high < ref_min)
          {
            MessageBox.Show(string.Format(Culture.GetText(this, "alarm_range"), minV, maxV), Culture.GetText(null, "DMS"));
            this.txtHighAlarm.Focus();
            return;
          }
          if (high > ref_max)
          {
            MessageBox.Show(string.Format(Culture.GetText(this, "alarm_range"), minV, maxV), Culture.GetText(null, "DMS"));
            this.txtHighAlarm.Focus();
            return;
          }
        }
      }
      catch
      {
        MessageBox.Show(Culture.GetText(this, "setting_invalid_highAlarm"), "DMS");
        this.txtHighAlarm.Focus();
      }
    }

    private void cboFunction_SelectedIndexChanged(object sender, EventArgs e)
    {
      //measurement changed
      //update unit cbo
      string key = (string)(((ComboBoxItem)this.cboFunction.Items[cboFunction.SelectedIndex]).Value);
      ArrayList vecUnit = VC880Reading.GetUnit(key);
      this.cboUnit.Items.Clear();
      foreach (string k in vecUnit)
      {
        this.cboUnit.Items.Add(k);
      }
      ArrayList vecMode = VC880Reading.GetMode(key);
      this.cboMode.Items.Clear();
      foreach (string k in vecMode)
      {
        this.cboMode.Items.Add(k);
      }
      this.cboUnit.SelectedIndex = 0;
      this.cboMode.SelectedIndex = 0;
      this.UpdateAlertLabel();
    }

  

    private void cboUnit_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.UpdateAlertLabel();

    }

    private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.UpdateAlertLabel();
    }


    /// <summary>
    /// Compares each item's ToString with the key; with no match it selects index 0, which throws
    /// on an empty list.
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

    protected int DetermineMeasurement()
    {
      // Builds a mapping detail from the function's Value and the unit and mode text, and asks
      // VC880Reading for the measurement number.
      int meas = -1;
      if (this.cboFunction.SelectedIndex >= 0 && this.cboUnit.SelectedIndex >= 0 && this.cboMode.SelectedIndex >= 0)
      {
        VC880ReadingMeasurementMappingDetail vmd = new VC880ReadingMeasurementMappingDetail();
        vmd.Function = (string)((ComboBoxItem)this.cboFunction.Items[cboFunction.SelectedIndex]).Value;
        vmd.Unit = cboUnit.Items[cboUnit.SelectedIndex].ToString();
        vmd.Mode = cboMode.Items[cboMode.SelectedIndex].ToString();
        VC880Reading.ConvertLabelToMeasurementMappingDetail(vmd);
        meas = VC880Reading.GetMeasurement(vmd);
      }
      return meas;
    }

    private void frm_vc890_setting_Load(object sender, EventArgs e)
    {
    }
  }
}

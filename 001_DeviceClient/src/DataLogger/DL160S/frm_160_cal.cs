/*
 * Lets the user set a DL160S calibration value, send it to the device as a queued command and save
 * it into the device's stored JSON settings. The constructor loads the numeric control from those
 * settings. A one-second timer reloads the device record and enables OK only while the device is
 * connected and not in real-time mode. OK writes a CALIBRATION command row and polls it until its
 * result becomes 1; only then does it update the settings and close the form.
 */
using System;
using System.Threading;
using System.Windows .Forms;
using System.Data.SQLite ;
using DMSShare;
using DMSShare.Data;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Util;
using DMSShare.Device;
using DMSShare.Device.DataLogger;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using DeviceClient .DataLogger;
using Newtonsoft.Json;


namespace DeviceClient.DataLogger.DL160S
{
  /// <summary>
  /// DL160S 校正調整表單。
  /// </summary>
  public class frm_160_cal : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label lblAdjustmentValue;
    private System.Windows.Forms.NumericUpDown numCal;
    private System.Windows.Forms.Label lbl12dB;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private Label lblConnected;
    private System.Windows.Forms.Timer timCurrentTimer;
    /// <summary>
    /// 設計工具所需的變數。
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Replaced on every timer tick by the record freshly read from the database, so
    /// CreateSetCommand saves against the latest stored settings.
    /// </summary>
    private DeviceVO _deviceVO;
    public frm_160_cal(DeviceVO deviceVO)
    {
      //
      // Windows Form 設計工具支援的必要項
      //

      InitializeComponent();

      Culture.ChangeLanguage(this);
      lblConnected.Text = Culture.GetText(null, "DeviceDisconnect");
      _deviceVO = deviceVO;

      try
      {
        // A missing or empty stored setting, or a stored value outside -12.5 to 12.5, makes
        // this throw, leaving the control at its default.
        DL160SType obj = (DL160SType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL160SType));
        numCal.Value = (decimal)obj.Calibration;
      }
      catch
      {

      }
    }

    private void timCurrentTimer_Tick(object sender, EventArgs e)
    {
      using (var conn = DBConnUtil.Instance().GetConn())
      {
        DeviceDAO dao = new DeviceDAO(conn);
        _deviceVO = dao.Get(_deviceVO.Device_id);
      }

      // A status other than 0 or 1 leaves both the label and the button as they were.
      if (_deviceVO.Device_status == 0)
      {
        lblConnected.Text = Culture.GetText(null, "DeviceDisconnect");
        btnOK.Enabled = false;
      }
      else if (_deviceVO.Device_status == 1)
      {
        lblConnected.Text = Culture.GetText(null, "DeviceConnect");
        btnOK.Enabled = true;
      }

      // Real-time mode overrides a connected status and keeps OK disabled.
      if (GeneralHelper.inRealTimeMode(_deviceVO))
        btnOK.Enabled = false;
    }


    /// <summary>
    /// 清除任何使用中的資源。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form 設計工具產生的程式碼
    /// <summary>
    /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
    /// 這個方法的內容。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.lbl12dB = new System.Windows.Forms.Label();
      this.numCal = new System.Windows.Forms.NumericUpDown();
      this.lblAdjustmentValue = new System.Windows.Forms.Label();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.lblConnected = new System.Windows.Forms.Label();
      this.timCurrentTimer = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.numCal)).BeginInit();
      this.SuspendLayout();
      // 
      // lblAdjustmentValue
      // 
      this.lblAdjustmentValue.AutoSize = true;
      this.lblAdjustmentValue.Location = new System.Drawing.Point(21, 24);
      this.lblAdjustmentValue.Name = "lblAdjustmentValue";
      this.lblAdjustmentValue.Size = new System.Drawing.Size(111, (int)(16F));
      this.lblAdjustmentValue.TabIndex = 0;
      this.lblAdjustmentValue.Text = "Adjustment Value";
      // 
      // numCal
      // 
      this.numCal.Location = new System.Drawing.Point(78, 60);
      this.numCal.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.numCal.Minimum = new decimal(new int[] { 125, 0, 0, -2147418112 });
      this.numCal.Maximum = new decimal(new int[] { 125, 0, 0, 65536 }); 
      this.numCal.DecimalPlaces = 1;
      this.numCal.Name = "numCal";
      this.numCal.Size = new System.Drawing.Size(91, (int)(22F));
      this.numCal.TabIndex = 1;
      // 
      // lbl12dB
      // 
      this.lbl12dB.AutoSize = true;
      this.lbl12dB.Location = new System.Drawing.Point(77, 94);
      this.lbl12dB.Name = "lbl12dB";
      this.lbl12dB.Size = new System.Drawing.Size(121, (int)(16F));
      this.lbl12dB.TabIndex = 0;
      this.lbl12dB.Text = "(-12.5dB to 12.5dB)";
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(151, 131);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, (int)(23F));
      this.btnOK.TabIndex = 2;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(232, 131);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, (int)(23F));
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // lblConnected
      // 
      this.lblConnected.Location = new System.Drawing.Point(10, 134);
      this.lblConnected.Name = "lblConnected";
      this.lblConnected.Size = new System.Drawing.Size(135, (int)(16F));
      this.lblConnected.TabIndex = 3;
      this.lblConnected.Text = "Disconnected";
      //
      // timCurrentTimer
      //
      this.timCurrentTimer.Enabled = true;
      this.timCurrentTimer.Interval = 1000;
      this.timCurrentTimer.Tick += new System.EventHandler(this.timCurrentTimer_Tick);
      // 
      // frm_160_cal
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Silver;
      this.ClientSize = new System.Drawing.Size(337, 174);
      this.Controls.Add(this.lblConnected);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.numCal);
      this.Controls.Add(this.lbl12dB);
      this.Controls.Add(this.lblAdjustmentValue);
      this.Font = new System.Drawing.Font("Arial", 9.75F);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.Name = "frm_dl160_cal";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Calibration Adjustment";
      ((System.ComponentModel.ISupportInitialize)(this.numCal)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private void CreateSetCommand()
    {
      CommandDAO dao = null;
      var cVO = new CommandVO();

      cVO.Device_id = _deviceVO.Device_id;
      cVO.Command_type = "CALIBRATION";
      cVO.Object_type = BaseObj.DL160SType;
      // The device receives tenths as an integer string; for example -3.5 becomes "-35". With one
      // decimal place the product is already whole, so the int cast drops nothing.
      cVO.Command = (((int)(numCal.Value * 10))).ToString();

      int i = 0;
      bool result = false;

      using (var conn = DBConnUtil.Instance().GetConn())
      {
        dao = new CommandDAO(conn);
        cVO = dao.Create(cVO);
      }

      // Polls up to 50 times with 100 ms sleeps, about five seconds in all. DoEvents keeps the
      // dialog repainting while it waits. A command row that disappears (null) stops the loop and
      // counts as failure.
      while (i < 50)
      {
        using (var conn = DBConnUtil.Instance().GetConn())
        {
          dao = new CommandDAO(conn);
          cVO = dao.Get(cVO.id);
        }

        if (cVO == null)
          break;
        if (cVO.Result == 1)
        {
          result = true;
          break;
        }
        else
        {
          i++;
          Thread.Sleep(100);
          Application.DoEvents();
        }
      }

      // On failure the stored setting is left untouched and the form stays open, so the user can
      // retry.
      if (!result)
      {
        MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
        return;
      }


      using (var conn = DBConnUtil.Instance().GetConn())
      {
        // Defaults apply only when nothing is stored. Otherwise the stored object is kept and only
        // Calibration is overwritten, so its other fields survive.
        DL160SType obj = DL160SObj.DefaultValue();

        if (_deviceVO.Device_setting != null && _deviceVO.Device_setting != "")
        {
          obj = (DL160SType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL160SType));
        }
        obj.Calibration = ((float)numCal.Value);

        DeviceDAO dao1 = new DeviceDAO(conn);
        _deviceVO.Device_setting = JsonConvert.SerializeObject(obj);
        dao1.Update(_deviceVO);
      }

      MessageBox.Show(Culture.GetMessageText("SuccessUpdate"), Culture.GetText(null, "DMS"));
      this.Close();
    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    private void btnOK_Click(object sender, System.EventArgs e)
    {
      this.CreateSetCommand();
    }
  }
}

/*
 * Edits a logger's settings held in a DL171AType object that the controls reach through a binding
 * source, so every new Data object must be rebound to it. With a device given, settings stored as
 * JSON on the device record replace the defaults. A one-second timer keeps the time picker on the
 * clock and reloads the device row to show its connection state and switch Setup on or off. Setup
 * saves the settings and alert limits to the database, queues a SET command, then polls that
 * command row until a result arrives or the retries run out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using Newtonsoft.Json;

namespace DeviceClient.DataLogger.DL171A
{
    public partial class frm_dl171a_setting : Form
    {
          private log4net.ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_dl171a_setting));

          /// <summary>
          /// The object the binding source edits; when it is replaced, the binding source's
          /// DataSource must be set again or the controls keep showing the old object.
          /// </summary>
          private DL171AType Data { get; set; }
          private DeviceVO Device { get; set; }

          public frm_dl171a_setting()
          {
              InitializeComponent();

              this.Data = new DL171AType();

              this.dL171ATypeBindingSource.DataSource = this.Data;

              // Each list shows the pair's Key and writes its Value into the bound property
              // through SelectedValue.
              this.cboSampleRate.DataSource = new List<KeyValuePair<string, int>>(this.Data.GetSampleRateSelection());
              this.cboSampleRate.DisplayMember = "Key";
              this.cboSampleRate.ValueMember = "Value";

              this.cboSimplePoints.DataSource = new List<KeyValuePair<string, int>>(this.Data.GetSimplePointSelection());
              this.cboSimplePoints.DisplayMember = "Key";
              this.cboSimplePoints.ValueMember = "Value";

              // The two limits bound to each other keep high at or above low: high's Minimum
              // follows low's Value, and low's Maximum follows high's Value. For example, with low
              // at 5, high cannot go below 5.
              this.numTempHighAlarm.DataBindings.Add("Minimum", this.numTempLowAlarm, "Value");
              this.numTempLowAlarm.DataBindings.Add("Maximum", this.numTempHighAlarm, "Value");
          }

          /// <summary>
          /// The chained constructor runs first, so the default Data and the combo lists already
          /// exist before stored settings replace them.
          /// </summary>
          public frm_dl171a_setting(string device_label,DeviceVO deviceVO) : this()
          {
              this.Device = deviceVO;

              Culture.ChangeLanguage(this);

              if (this.Device != null && !string.IsNullOrEmpty(this.Device.Device_setting))
              {
                  // The saved JSON takes the place of the defaults, and the binding source is
                  // pointed at the new object.
                  this.Data = (DL171AType)JsonConvert.DeserializeObject(this.Device.Device_setting, typeof(DL171AType));
                  this.dL171ATypeBindingSource.DataSource = this.Data;
              }

              if (this.Device != null)
              {
                  this.Text = string.Format("{0} - {1} (HW ID:{2})", this.Device.Device_alias, Culture.GetText(null, "SETTING"),this.Device.Device_hardware_id);
                  // When a device is given, the alias always overrides any logger name held in the
                  // stored settings.
                  this.Data.LoggerName = this.Device.Device_alias;
              }
          }

          private void btnDefault_Click(object sender, EventArgs e)
          {
              // Throws away the edits by binding a fresh default object.
              this.Data = new DL171AType();
              this.dL171ATypeBindingSource.DataSource = this.Data;
          }

          private void btnCancel_Click(object sender, EventArgs e)
          {
              this.Close();
          }

          private void chkUseSystemTime_CheckedChanged(object sender, EventArgs e)
          {
                CheckBox chkbox = sender as CheckBox;

                if (chkbox.Checked)
                {
                    this.dtpCurrentTime.Enabled = false;
                }
                else
                {
                    this.dtpCurrentTime.Enabled = true;
                }
          }

          /// <summary>
          /// Runs every 1000 ms. With no device, only the clock updates; otherwise the device row
          /// is read again on each tick so that status changes appear.
          /// </summary>
          private void frm_timer_Tick(object sender, EventArgs e)
          {
              if (this.chkUseSystemTime.Checked)
                  this.dtpCurrentTime.Value = DateTime.Now;

              if (this.Device == null)
                  return;

              using (var conn = DBConnUtil.Instance().GetConn())
              {
                  var deviceDao = new DeviceDAO(conn);

                  this.Device = deviceDao.Get(this.Device.Device_id);

              }

              // Status 0 disables Setup and 1 enables it; any other value leaves the label and
              // button as they were.
              if (this.Device.Device_status == 0)
              {
                  this.lblConnected.Text = Culture.GetText(null, "DeviceDisconnect");
                  this.btnSetup.Enabled = false;
              }
              else if (this.Device.Device_status == 1)
              {
                  this.lblConnected.Text = Culture.GetText(null, "DeviceConnect");
                  this.btnSetup.Enabled = true;
              }
          }

          private void btnSetup_Click(object sender, EventArgs e)
          {
              CommandVO commandVO = new CommandVO();
              commandVO.Device_id = this.Device.Device_id;
              commandVO.Command_type = "SET";
              commandVO.Object_type = this.Data.GetType().Name;

              // An empty logger name stops the save and the command.
              bool flag = true;
              if (this.Data.LoggerName.Equals(string.Empty))
              {
                  flag = false;
                  MessageBox.Show(Culture.GetMessageText("LoggerNameNotEmpty"), Culture.GetText(null, "DMS"));
              }

              if (flag)
              {
                  CommandDAO commandDao = null;
                  // The same JSON is the command payload and the device's stored setting.
                  commandVO.Command = JsonConvert.SerializeObject(this.Data);
                  int retry = 0;
                  bool isSuccess = false;
                  _logger.Info("Prepare submit command");
                  using (var conn = DBConnUtil.Instance().GetConn())
                  {
                      _logger.Info("Prepare update device");
                      var deviceDao = new DeviceDAO(conn);
                      this.Device.Device_setting = JsonConvert.SerializeObject(this.Data);
                      this.Device.Device_alias = this.Data.LoggerName;
                      deviceDao.Update(this.Device);
                      _logger.Info("Prepare update alert");
                      // The alert limits are written on the same connection as the device update,
                      // before the command is created.
                      this.updateAlert(conn);

                      commandDao = new CommandDAO(conn);
                      _logger.Info("Prepare create command vo");
                      commandVO = commandDao.Create(commandVO);
                      _logger.Info("created command vo");

                      conn.Close();
                  }

                  // Polls up to 50 times, sleeping 100 ms between tries, so about 5 seconds.
                  // Result 1 is success and 2 is failure; any other value counts as pending. A
                  // missing row ends the loop and counts as failure. DoEvents keeps the form
                  // responsive while waiting.
                  while (retry < 50)
                  {
                      using (var conn = DBConnUtil.Instance().GetConn())
                      {

                          _logger.Info("Check reply");
                          commandDao = new CommandDAO(conn);
                          commandVO = commandDao.Get(commandVO.id);
                          conn.Close();
                      }

                      if (commandVO == null)
                          break;

                      if (commandVO.Result == 1)
                      {
                          isSuccess = true;
                          break;
                      }
                      else if (commandVO.Result == 2)
                      {
                          isSuccess = false;
                          break;
                      }
                      else
                      {
                          retry++;
                          System.Threading.Thread.Sleep(100);
                          Application.DoEvents();
                      }

                  }

                  _logger.Info("Finished");
                  if (isSuccess)
                  {
                      // The message depends on the start mode that was chosen.
                      if (this.rboManualSetting.Checked)
                          MessageBox.Show(Culture.GetMessageText("StartLog"), Culture.GetText(null, "DMS"));
                      else
                          MessageBox.Show(Culture.GetMessageText("LoggerRun"), Culture.GetText(null, "DMS"));
                      this.Close();
                  }
                  else
                      MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
              }
          }


          /// <summary>
          /// Loads the device's alert record, or makes a new one, and stores both limits in both
          /// units. Index 0 holds Celsius and index 1 holds Fahrenheit. The entered values go into
          /// the slot for the current unit, and the other slot gets the converted value.
          /// </summary>
          void updateAlert(System.Data.SQLite.SQLiteConnection conn)
          {
              var alertDao = new Device_alertDAO(conn);

              var alert = new Device_alertVO();

              alert = alertDao.Get(this.Device.Device_id);

              if (alert == null)
              {
                  alert = new Device_alertVO();
              }

              // Parses the text shown in the controls, not their bound Value.
              double minTemp =Double.Parse(this.numTempLowAlarm.Text);
              double maxTemp = Double.Parse(this.numTempHighAlarm.Text);

              // With unit "c" and a low limit of 10, Device_min[0] becomes "10" and Device_min[1]
              // gets CalTempFahrenheit(10) as text.
              if (GlobalVar.TemperatureUnit == "c")
              {
                  alert.Device_min[0] = this.numTempLowAlarm.Text;
                  alert.Device_max[0] = this.numTempHighAlarm.Text;
                  alert.Device_min[1] = Formula.CalTempFahrenheit(minTemp).ToString();
                  alert.Device_max[1] = Formula.CalTempFahrenheit(maxTemp).ToString();
              }
              else
              {
                  alert.Device_min[1] = this.numTempLowAlarm.Text;
                  alert.Device_max[1] = this.numTempHighAlarm.Text;
                  alert.Device_min[0] = Formula.CalTempCelsius(minTemp).ToString();
                  alert.Device_max[0] = Formula.CalTempCelsius(maxTemp).ToString();
              }

              // A Device_id of 0 marks a record that is not yet stored, so it gets the device's id
              // and is created; otherwise it is updated.
              if (alert.Device_id == 0)
              {
                  alert.Device_id = this.Device.Device_id;
                  alertDao.Create(alert);
              }
              else
                  alertDao.Update(alert);

              return;
          }
    }
}

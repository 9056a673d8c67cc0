/*
 * Lets the user edit a DL180THP logger's settings and alarm limits, save them to the local
 * database and send them to the device as a queued SET command. The constructor sets
 * unit-dependent ranges on the alarm inputs from the global temperature and air pressure units. It
 * then fills the controls through InitControl, either from the device row's saved JSON or from
 * defaults. Setup validates the inputs, builds a DL180THPType with DL180FromValue, writes the
 * device row and the alert row, inserts the command and polls that command row until a result
 * appears. A one-second timer refreshes the clock and the device's connection status, and that
 * status enables or disables the Setup button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DMSShare.Device.DataLogger;
using DMSShare.Util;

namespace DeviceClient.DataLogger.DL180THP
{
    public partial class frm_dl180_setting : Form
    {
        /// <summary>
        /// Holds the settings deserialized from the device row in the constructor; after that, the
        /// form reads and writes the controls instead.
        /// </summary>
        private DL180THPObj _DL180THPObj;
        /// <summary>
        /// The device row being edited. InitControl reads its alias, CreateSetCommand changes and
        /// saves it, and each timer tick replaces it with a fresh copy from the database.
        /// </summary>
        private DMSShare.Data.VO.DeviceVO _deviceVO;

        /// <summary>
        /// device_label is not read here; the window title is built from deviceVO instead.
        /// </summary>
        public frm_dl180_setting(string device_label,DMSShare.Data.VO.DeviceVO deviceVO)
        {
            InitializeComponent();
            DeviceClient.Util.Culture.ChangeLanguage(this);
            lb_wait.Text = DeviceClient.Util.Culture.GetText(null, "Wait");
            // Both temperature units share the -40 lower bound, and only the upper bound differs:
            // 70 for Celsius and 158 for Fahrenheit. Any unit value other than "c" is treated as
            // Fahrenheit.
            if (DMSShare.Util.GlobalVar.TemperatureUnit == "c")
            {
                lblTempUnitValue.Text = DeviceClient.Util.Culture.GetText(null, "CELSIUS_UNIT");
                lblTempUnitValue2.Text = DeviceClient.Util.Culture.GetText(null, "CELSIUS_UNIT");
                numTempLowAlarm.Minimum = -40;
                numTempHighAlarm.Minimum = -40;
                numTempLowAlarm.Maximum = 70;
                numTempHighAlarm.Maximum = 70;
            }
            else
            {
                lblTempUnitValue.Text = DeviceClient.Util.Culture.GetText(null, "FAHRENBEIT_UNIT");
                lblTempUnitValue2.Text = DeviceClient.Util.Culture.GetText(null, "FAHRENBEIT_UNIT");
                numTempLowAlarm.Minimum = -40;
                numTempHighAlarm.Minimum = -40;
                numTempLowAlarm.Maximum = 158;
                numTempHighAlarm.Maximum = 158;
            }
            // Relative humidity limits run from 0 to 100 and keep the one decimal place set in the
            // designer.
            numHumidityHighAlarm.Minimum = 0;
            numHumidityHighAlarm.Maximum = 100;
            numHumidityLowAlarm.Minimum = 0;
            numHumidityLowAlarm.Maximum = 100;

            // The unit labels show the raw unit string. A unit that matches none of the four
            // strings below keeps the designer's range and decimal places for both pressure
            // inputs.
            lblAirPresUnitValue.Text = DMSShare.Util.GlobalVar.AirPressureUnit;
            lblAirPresUnitValue2.Text = DMSShare.Util.GlobalVar.AirPressureUnit;
            // Each unit covers the same pressure window at its own scale: 700 to 1100 in hPa, 70
            // to 110 in kPa, 0.7 to 1.1 in Bar and 10.15 to 14.79 in PSI. Smaller units get more
            // decimal places and a smaller step.
            if (DMSShare.Util.GlobalVar.AirPressureUnit == "hPa")
            {
                numAirPresLowAlarm.DecimalPlaces = 1;
                numAirPresHighAlarm.DecimalPlaces = 1;
                numAirPresLowAlarm.Increment = 1;
                numAirPresHighAlarm.Increment = 1;
                numAirPresLowAlarm.Minimum = 700;
                numAirPresLowAlarm.Maximum = 1100;
                numAirPresHighAlarm.Minimum = 700;
                numAirPresHighAlarm.Maximum = 1100;
            }
            else if (DMSShare.Util.GlobalVar.AirPressureUnit == "kPa")
            {
                numAirPresLowAlarm.DecimalPlaces = 2;
                numAirPresHighAlarm.DecimalPlaces = 2;
                numAirPresLowAlarm.Increment = 0.1M;
                numAirPresHighAlarm.Increment = 0.1M;
                numAirPresLowAlarm.Minimum = 70;
                numAirPresLowAlarm.Maximum = 110;
                numAirPresHighAlarm.Minimum = 70;
                numAirPresHighAlarm.Maximum = 110;
            }
            else if (DMSShare.Util.GlobalVar.AirPressureUnit == "Bar")
            {
                numAirPresLowAlarm.DecimalPlaces = 3;
                numAirPresHighAlarm.DecimalPlaces = 3;
                numAirPresLowAlarm.Increment = 0.01M;
                numAirPresHighAlarm.Increment = 0.01M;
                numAirPresLowAlarm.Minimum = 0.7M;
                numAirPresLowAlarm.Maximum = 1.1M;
                numAirPresHighAlarm.Minimum = 0.7M;
                numAirPresHighAlarm.Maximum = 1.1M;
            }
            else if (DMSShare.Util.GlobalVar.AirPressureUnit == "PSI")
            {
                numAirPresLowAlarm.DecimalPlaces = 2;
                numAirPresHighAlarm.DecimalPlaces = 2;
                numAirPresLowAlarm.Increment = 0.1M;
                numAirPresHighAlarm.Increment = 0.1M;
                numAirPresLowAlarm.Minimum = 10.15M;
                numAirPresLowAlarm.Maximum = 14.79M;
                numAirPresHighAlarm.Minimum = 10.15M;
                numAirPresHighAlarm.Maximum = 14.79M;
            }

            // Must be assigned before InitControl runs, because InitControl reads the alias from
            // it.
            this._deviceVO = deviceVO;

            this._DL180THPObj = new DL180THPObj();
            // Saved settings are kept as JSON in the device row. When present, they are loaded and
            // the stored alert row may then override the alarm fields. Otherwise defaults fill the
            // form without reading the database.
            if (!String.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                this._DL180THPObj.DL180THPData = (DL180THPType)Newtonsoft.Json.JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL180THPType));
                InitControl(this._DL180THPObj.DL180THPData,true);
            }
            else
            {
                InitControl(DL180THPObj.DefaultValue(),false);
            }

            this.Text = String.Format("{0} - {1} (HW ID:{2})", _deviceVO.Device_alias, DeviceClient.Util.Culture.GetText(null, "SETTING"), _deviceVO.Device_hardware_id);
            // Positions the wait label from the form's outer size; the label stays hidden until
            // Setup is clicked.
            lb_wait.Top = (base.Height - lb_wait.Height) / 2;
            lb_wait.Left = (base.Width - lb_wait.Width) / 2;
        }

        /// <summary>
        /// Resets the controls to defaults only, and nothing is saved until Setup. loadDB is false,
        /// so the stored alert row does not override the default alarm limits, and the logger name
        /// goes back to the current alias.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            DL180THPType _DL180THPData = DL180THPObj.DefaultValue();
            InitControl(_DL180THPData,false);
        }

        /// <summary>
        /// Stops the timer while the command runs. CreateSetCommand pumps messages with DoEvents
        /// while it waits, and a tick in that window would replace _deviceVO and could re-enable
        /// Setup, letting a second click start a nested run.
        /// </summary>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            lb_wait.Visible = true;
            timCurrentTimer.Enabled = false;
            btnSetup.Enabled = false;
            CreateSetCommand();
            btnSetup.Enabled = true;
            timCurrentTimer.Enabled = true;
            lb_wait.Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving, so any edits on the form are dropped.
            Close();
        }

        /// <summary>
        /// The seconds box is usable only while record flashing is on; when it is off,
        /// DL180FromValue sends 255 instead of reading the box.
        /// </summary>
        private void chkRecordLEDFlash_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRecordLEDFlash.Checked)
            {
                numRecordLEDSec.Enabled = true;
            }
            else
            {
                numRecordLEDSec.Enabled = false;
            }
        }

        /// <summary>
        /// Checking resets the seconds to 1 and unchecking blanks them. DL180FromValue parses this
        /// box only while the box is checked, so the blank text is never parsed.
        /// </summary>
        private void chkAlamLEDFlash_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAlamLEDFlash.Checked)
            {
                numAlamLEDSec.Enabled = true;
                numAlamLEDSec.Text = "1";
            }
            else
            {
                numAlamLEDSec.Text = string.Empty;
                numAlamLEDSec.Enabled = false;
            }
        }

        /// <summary>
        /// The picker can be edited only when the system clock is not used; while the box is
        /// checked, the timer overwrites the picker every second.
        /// </summary>
        private void chkUseSystemTime_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseSystemTime.Checked)
            {
                dtpCurrentTime.Enabled = false;
            }
            else
            {
                dtpCurrentTime.Enabled = true;
            }
        }

        /// <summary>
        /// Validates, saves and sends the settings, then blocks the UI thread until the command row
        /// reports a result or the wait runs out.
        /// </summary>
        private void CreateSetCommand()
        {

            DMSShare.Data.VO.CommandVO cmdVO = new DMSShare.Data.VO.CommandVO();
            cmdVO.Device_id = _deviceVO.Device_id;
            cmdVO.Command_type = "SET";
            cmdVO.Object_type = "DL180THPType";

            // The checks run in order and stop at the first failure, so the user sees one message
            // at a time. Equal low and high limits pass.
            bool pass = true;
            if (txtLoggerName.Text.Equals(string.Empty))
            {
                pass = false;
                MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("LoggerNameNotEmpty"),
                       DeviceClient.Util.Culture.GetText(null, "DMS"));
            }
            if (pass && numTempLowAlarm.Value > numTempHighAlarm.Value)
            {
                pass = false;
                MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("TempLowHigher"),
                       DeviceClient.Util.Culture.GetText(null, "DMS"));
            }
            if (pass && numHumidityLowAlarm.Value > numHumidityHighAlarm.Value)
            {
                pass = false;
                MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("HumidityLowHigher"),
                       DeviceClient.Util.Culture.GetText(null, "DMS"));
            }
            if (pass && numAirPresLowAlarm.Value > numAirPresHighAlarm.Value)
            {
                pass = false;
                MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("AirPressureLowHigher"),
                       DeviceClient.Util.Culture.GetText(null, "DMS"));
            }

            if (pass)
            {
                DL180THPType dl180_setting = this.DL180FromValue();
                // The record date that is sent and stored is the moment of clicking, which
                // replaces the picker value that DL180FromValue set.
                dl180_setting.RecordDate = DateTime.Now;

                DMSShare.Data.DAO.CommandDAO commandDAO = null;

                cmdVO.Command = Newtonsoft.Json.JsonConvert.SerializeObject(dl180_setting);

                int counter = 0;

                bool command_result = false;
                {
                    // The device row, the alert row and the new command row are all written over
                    // one connection before any result arrives. These saves stay in the database
                    // even if the command later fails or times out.
                    using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                    {
                        DMSShare.Data.DAO.DeviceDAO deviceDAO = new DMSShare.Data.DAO.DeviceDAO(conn);

                        _deviceVO.Device_setting = Newtonsoft.Json.JsonConvert.SerializeObject(dl180_setting);
                        _deviceVO.Device_alias = this.txtLoggerName.Text;
                        deviceDAO.Update(_deviceVO);

                        updateAlert(conn);

                        commandDAO = new DMSShare.Data.DAO.CommandDAO(conn);
                        // Create returns the stored command, and its id is what the loop below
                        // polls.
                        cmdVO = commandDAO.Create(cmdVO);
                    }
                    // Polls the command row up to 50 times, 100 ms apart, for about five seconds
                    // in all. Result 1 means success and 2 means failure. A missing row ends the
                    // wait as a failure, and any other result keeps waiting. Each read opens a
                    // fresh connection.
                    while (counter < 50)
                    {
                        using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                        {
                            commandDAO = new DMSShare.Data.DAO.CommandDAO(conn);
                            cmdVO = commandDAO.Get(cmdVO.id);
                        }
                        if (cmdVO == null)
                        {
                            break;
                        }
                        else if (cmdVO.Result == 1)
                        {
                            command_result = true;
                            break;
                        }
                        else if (cmdVO.Result == 2)
                        {
                            command_result = false;
                            break;
                        }
                        else
                        {
                            counter++;
                            System.Threading.Thread.Sleep(100);
                            Application.DoEvents();
                        }
                    }
                }
                // A failure, a missing row and a timeout all end up here; the form stays open so
                // the user can try again.
                if (!command_result)
                {
                    MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("FailUpdate"), DeviceClient.Util.Culture.GetText(null, "DMS"));
                    return;
                }
                // A further fixed pause of 50 × 100 ms, about five seconds, with the UI still
                // pumped, before the final message.
                counter = 0;
                while (counter < 50)
                {
                    counter++;
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }
                // The closing message depends on the chosen start condition: Manual or Auto.
                if (rboManualSetting.Checked)
                {
                    MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("StartLog"), DeviceClient.Util.Culture.GetText(null, "DMS"));
                }
                else
                {
                    MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("LoggerRun"), DeviceClient.Util.Culture.GetText(null, "DMS"));
                }
                Close();
            }
        }

        /// <summary>
        /// Writes the alarm limits into the device's alert row in every supported unit. The slots
        /// in Device_min and Device_max are 0 Celsius, 1 Fahrenheit, 2 humidity, 3 hPa, 4 kPa, 5
        /// Bar and 6 PSI.
        /// </summary>
        private void updateAlert(System.Data.SQLite.SQLiteConnection conn)
        {
            DMSShare.Data.DAO.Device_alertDAO device_alertDAO = new DMSShare.Data.DAO.Device_alertDAO(conn);
            DMSShare.Data.VO.Device_alertVO device_alertVO = new DMSShare.Data.VO.Device_alertVO();
            device_alertVO = device_alertDAO.Get(_deviceVO.Device_id);
            if (device_alertVO == null)
            {
                device_alertVO = new DMSShare.Data.VO.Device_alertVO();
            }
            // Values are parsed from the displayed text. The entered temperature unit is stored as
            // typed, and the other temperature slot gets the converted value.
            Double tempLow = Double.Parse(numTempLowAlarm.Text);
            Double tempHigh = Double.Parse(numTempHighAlarm.Text);
            if (DMSShare.Util.GlobalVar.TemperatureUnit == "c")
            {
                device_alertVO.Device_min[0] = numTempLowAlarm.Text;
                device_alertVO.Device_max[0] = numTempHighAlarm.Text;
                device_alertVO.Device_min[1] = Formula.CalTempFahrenheit(tempLow).ToString();
                device_alertVO.Device_max[1] = Formula.CalTempFahrenheit(tempHigh).ToString();
            }
            else
            {
                device_alertVO.Device_min[1] = numTempLowAlarm.Text;
                device_alertVO.Device_max[1] = numTempHighAlarm.Text;
                device_alertVO.Device_min[0] = Formula.CalTempCelsius(tempLow).ToString();
                device_alertVO.Device_max[0] = Formula.CalTempCelsius(tempHigh).ToString();
            }

            device_alertVO.Device_min[2] = numHumidityLowAlarm.Text;
            device_alertVO.Device_max[2] = numHumidityHighAlarm.Text;
            // Pressure is first converted to hPa from the entered unit; hPa or an unrecognized
            // unit passes through unchanged. Every other pressure slot is then derived from that
            // hPa value, so slot 3 holds hPa even when the user typed kPa.
            Double airPreLow = Double.Parse(numAirPresLowAlarm.Text);
            Double airPreHigh = Double.Parse(numAirPresHighAlarm.Text);
            if (DMSShare.Util.GlobalVar.AirPressureUnit == "kPa")
            {
                airPreLow = Formula.Kpa2Hpa(airPreLow);
                airPreHigh = Formula.Kpa2Hpa(airPreHigh);
            }
            else if (DMSShare.Util.GlobalVar.AirPressureUnit == "Bar")
            {
                airPreLow = Formula.Bar2Hpa(airPreLow);
                airPreHigh = Formula.Bar2Hpa(airPreHigh);
            }
            else if (DMSShare.Util.GlobalVar.AirPressureUnit == "PSI")
            {
                airPreLow = Formula.Psi2Hpa(airPreLow);
                airPreHigh = Formula.Psi2Hpa(airPreHigh);
            }
            device_alertVO.Device_min[3] = airPreLow.ToString();
            device_alertVO.Device_max[3] = airPreHigh.ToString();
            device_alertVO.Device_min[4] = Formula.Hpa2Kpa(airPreLow).ToString();
            device_alertVO.Device_max[4] = Formula.Hpa2Kpa(airPreHigh).ToString();
            device_alertVO.Device_min[5] = Formula.Hpa2Bar(airPreLow).ToString();
            device_alertVO.Device_max[5] = Formula.Hpa2Bar(airPreHigh).ToString();
            device_alertVO.Device_min[6] = Formula.Hpa2Psi(airPreLow).ToString();
            device_alertVO.Device_max[6] = Formula.Hpa2Psi(airPreHigh).ToString();
            // Device_id 0 is treated as meaning no stored row exists: the id is filled in and the
            // row is created. Any other id updates the existing row.
            if (device_alertVO.Device_id == 0)
            {
                device_alertVO.Device_id = _deviceVO.Device_id;
                device_alertDAO.Create(device_alertVO);
            }
            else
            {
                device_alertDAO.Update(device_alertVO);
            }
        }

        /// <summary>
        /// Builds the settings object from the controls. Alarm limits stay in the display units,
        /// and the TempUnit and AirPressureUnit codes record which units those are.
        /// </summary>
        private DL180THPType DL180FromValue()
        {
            DL180THPType dl180Data = new DL180THPType();
            int totalMins = 0;
            int min = 0,hour=0;
            dl180Data.RecordDate = dtpCurrentTime.Value;
            // Smaple Rate
            decimal dvalu = numSmapleRateHour.Value;
            // These controls have no decimal places, so the decimal's text is a whole number that
            // int.Parse accepts.
            hour = int.Parse(dvalu.ToString());
            decimal dvalu1 = numSmapleRateMin.Value;
            min = int.Parse(dvalu1.ToString());
            // The interval in minutes is hours times 60 plus minutes; for example, 1 hour 30
            // minutes gives 90.
            if (hour > 0) { totalMins = totalMins + hour *60; }
            if (min > 0) { totalMins = totalMins + min; }
            dl180Data.TotalMinute = totalMins;
            dl180Data.SmaplingPoint = int.Parse(this.numSmaplePoints.Text);
            dl180Data.Altitude = int.Parse(this.numAltitude.Text);

            // AutoData 0 means manual start and 1 means auto; InitControl reads these values back
            // the same way.
            if (this.rboManualSetting.Checked)
            {
                dl180Data.AutoData = 0;
            }
            else
            {
                dl180Data.AutoData = 1;
            }
            // 255 marks an LED as off, and InitControl maps 255 back to an unchecked box. A real
            // seconds value stays between 1 and 60 because of the control's range.
            if (this.chkRecordLEDFlash.Checked)
            {
                dl180Data.RecAlamLED = int.Parse(this.numRecordLEDSec.Text);
            }
            else
            {
                dl180Data.RecAlamLED = 255;
            }
            if (this.chkAlamLEDFlash.Checked)
            {
                dl180Data.AlamLowLED = int.Parse(this.numAlamLEDSec.Text);
            }
            else
            {
                dl180Data.AlamLowLED = 255;
            }
            dl180Data.TAlarmHi = double.Parse(numTempHighAlarm.Text);
            dl180Data.TAlarmLow = double.Parse(numTempLowAlarm.Text);
            // Follows the global unit setting rather than any control on the form.
            if (DMSShare.Util.GlobalVar.TemperatureUnit == "c")
            {//(Celsius, 1=Fahrenheit)
                dl180Data.TempUnit = 0;
            }
            else
            {
                dl180Data.TempUnit = 1;
            }
            dl180Data.RHAlamHi = double.Parse(this.numHumidityHighAlarm.Text);
            dl180Data.RHAlamLow = double.Parse(this.numHumidityLowAlarm.Text);
            dl180Data.PAlarmHi = double.Parse(this.numAirPresHighAlarm.Text);
            dl180Data.PAlarmLow = double.Parse(this.numAirPresLowAlarm.Text);
            // Unit codes are hPa 0, kPa 1, Bar 2 and PSI 3; an unknown unit is sent as 0.
            switch (DMSShare.Util.GlobalVar.AirPressureUnit)
            {
                case "hPa":
                    dl180Data.AirPressureUnit = 0;
                    break;
                case "kPa":
                    dl180Data.AirPressureUnit = 1;
                    break;
                case "Bar":
                    dl180Data.AirPressureUnit = 2;
                    break;
                case "PSI":
                    dl180Data.AirPressureUnit = 3;
                    break;
                default:
                    dl180Data.AirPressureUnit = 0;
                    break;
            }
            return dl180Data;
        }

        /// <summary>
        /// Copies a settings object into the controls, the reverse of DL180FromValue. The logger
        /// name always comes from the device alias rather than from the settings.
        /// </summary>
        private void InitControl(DL180THPType dl180THPData,bool loadDB)
        {
            this.txtLoggerName.Text = _deviceVO.Device_alias;
            // Splits the interval into hours and minutes: 90 becomes 1 hour 30 minutes, and 45
            // becomes 0 hours 45 minutes. Hours are set first because their change handler resets
            // the minute range; at 1080 minutes, 18 hours narrows the minutes to 0 before 0 is
            // set.
            if (dl180THPData.TotalMinute > 59)
            {
                this.numSmapleRateHour.Value = System.Convert.ToInt32((dl180THPData.TotalMinute / 60));
                this.numSmapleRateMin.Value = System.Convert.ToInt32((dl180THPData.TotalMinute % 60));
            }
            else
            {
                this.numSmapleRateHour.Value = 0;
                this.numSmapleRateMin.Value = System.Convert.ToInt32(dl180THPData.TotalMinute);
            }
            this.numSmaplePoints.Text = dl180THPData.SmaplingPoint.ToString();
            this.numAltitude.Text = dl180THPData.Altitude.ToString();
            // 255 means the LED is off, mirroring DL180FromValue.
            if (dl180THPData.RecAlamLED != 255)
            {
                this.numRecordLEDSec.Text = dl180THPData.RecAlamLED.ToString();
                this.numRecordLEDSec.Enabled = true;
                this.chkRecordLEDFlash.Checked = true;
            }
            else
            {
                this.numRecordLEDSec.Text = string.Empty;
                this.numRecordLEDSec.Enabled = false;
                this.chkRecordLEDFlash.Checked = false;
            }
            if (dl180THPData.AlamLowLED != 255)
            {
                // Checked first: checking the box resets its seconds to 1, and the loaded seconds
                // must come after that.
                this.chkAlamLEDFlash.Checked = true;
                this.numAlamLEDSec.Text = dl180THPData.AlamLowLED.ToString();
                this.numAlamLEDSec.Enabled = true;
            }
            else
            {
                this.numAlamLEDSec.Text = string.Empty;
                this.numAlamLEDSec.Enabled = false;
                this.chkAlamLEDFlash.Checked = false;
            }
            // Any AutoData value other than 0 selects Auto.
            if (dl180THPData.AutoData == 0)
            {
                this.rboManualSetting.Checked = true;
            }
            else
            {
                this.rboInstantSetting.Checked = true;
            }
            this.numTempLowAlarm.Text = dl180THPData.TAlarmLow.ToString();
            this.numTempHighAlarm.Text = dl180THPData.TAlarmHi.ToString();
            this.numHumidityLowAlarm.Text = dl180THPData.RHAlamLow.ToString();
            this.numHumidityHighAlarm.Text = dl180THPData.RHAlamHi.ToString();
            this.numAirPresLowAlarm.Text = dl180THPData.PAlarmLow.ToString();
            this.numAirPresHighAlarm.Text = dl180THPData.PAlarmHi.ToString();
            // When saved settings are loaded, the stored alert row overrides the alarm limits
            // taken from the JSON. getColumn's result is reduced by one to index the slot arrays.
            if (loadDB)
            {
                using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {
                    DMSShare.Data.DAO.Device_alertDAO device_alertDAO = new DMSShare.Data.DAO.Device_alertDAO(conn);
                    DMSShare.Data.VO.Device_alertVO device_alertVO = new DMSShare.Data.VO.Device_alertVO();
                    device_alertVO = device_alertDAO.Get(_deviceVO.Device_id);
                    DMSShare.Util.ColumnWrapper wper = new DMSShare.Util.ColumnWrapper(_deviceVO.Device_defination_id);

                    if (device_alertVO != null)
                    {
                        this.numTempLowAlarm.Text = device_alertVO.Device_min[wper.getColumn(DMSShare.Util.ColumnWrapper.COLUMN.Temp) - 1];
                        this.numTempHighAlarm.Text = device_alertVO.Device_max[wper.getColumn(DMSShare.Util.ColumnWrapper.COLUMN.Temp) - 1];
                        this.numHumidityLowAlarm.Text = device_alertVO.Device_min[wper.getColumn(DMSShare.Util.ColumnWrapper.COLUMN.Humidity) - 1];
                        this.numHumidityHighAlarm.Text = device_alertVO.Device_max[wper.getColumn(DMSShare.Util.ColumnWrapper.COLUMN.Humidity) - 1];
                        this.numAirPresLowAlarm.Text = device_alertVO.Device_min[wper.getColumn(DMSShare.Util.ColumnWrapper.COLUMN.Press) - 1];
                        this.numAirPresHighAlarm.Text = device_alertVO.Device_max[wper.getColumn(DMSShare.Util.ColumnWrapper.COLUMN.Press) - 1];
                    }
                }
            }
        }

        /// <summary>
        /// Runs every second. When the system clock is not used, it returns at once, so the status
        /// label and the Setup button also stop updating in that state.
        /// </summary>
        private void timCurrentTimer_Tick(object sender, EventArgs e)
        {
            if (!chkUseSystemTime.Checked)
                return;
            dtpCurrentTime.Value = DateTime.Now;
            // Reloads the device row on each tick to follow its status; this replaces the whole
            // _deviceVO object.
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                DMSShare.Data.DAO.DeviceDAO deviceDAO = new DMSShare.Data.DAO.DeviceDAO(conn);
                this._deviceVO = deviceDAO.Get(_deviceVO.Device_id);
            }

            // Status 0 disables Setup and status 1 enables it; any other status leaves the label
            // and the button as they were.
            if (_deviceVO.Device_status == 0)
            {
                lblConnected.Text = DeviceClient.Util.Culture.GetText(null, "DeviceDisconnect");
                btnSetup.Enabled = false;
            }
            else if (_deviceVO.Device_status == 1)
            {
                lblConnected.Text = DeviceClient.Util.Culture.GetText(null, "DeviceConnect");
                btnSetup.Enabled = true;
            }
        }

        /// <summary>
        /// Hour 18 forces the minutes to 0, which caps the interval at 18:00. Hour 0 forces at
        /// least 1 minute, so the interval is never zero. Any other hour allows 0 to 59 minutes.
        /// </summary>
        private void numSmapleRateHour_ValueChanged(object sender, EventArgs e)
        {
            if (numSmapleRateHour.Value == 18)
            {
                numSmapleRateMin.Minimum = 0;
                numSmapleRateMin.Maximum = 0;
            }
            else if(numSmapleRateHour.Value == 0)
            {
                numSmapleRateMin.Minimum = 1;
                numSmapleRateMin.Maximum = 59;
            }
            else
            {
                numSmapleRateMin.Minimum = 0;
                numSmapleRateMin.Maximum = 59;
            }
            RecordingTimeChange();
        }
        /// <summary>
        /// Recording time is the sample points times the interval in minutes; for example, 100
        /// points at 1 hour 30 minutes gives 9000 minutes. The largest case, 10000 × 1080 =
        /// 10,800,000, still fits in an int.
        /// </summary>
        private void RecordingTimeChange()
        {
            int totalMins =System.Convert.ToInt32(numSmaplePoints.Value * ((numSmapleRateHour.Value * 60) + numSmapleRateMin.Value));
            txtRecordingTime.Text = DL180THPObj.GetRectime(totalMins);
            txtRecordingTime.Text = DeviceClient.Util.UtilHelper.FormatRecordDate(txtRecordingTime.Text);
        }

        /// <summary>
        /// Any change to the minutes or the point count refreshes the recording time.
        /// </summary>
        private void numSmapleRateMin_ValueChanged(object sender, EventArgs e)
        {
            RecordingTimeChange();
        }

        private void numSmaplePoints_ValueChanged(object sender, EventArgs e)
        {
            RecordingTimeChange();
        }

        private void numTempHighAlarm_ValueChanged(object sender, EventArgs e)
        {

        }

    }
}

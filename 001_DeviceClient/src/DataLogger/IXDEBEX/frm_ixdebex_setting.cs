/*
 * Settings dialog for an IXDEBEX data logger. It binds a DL8878Type object to the logger-name,
 * sample-rate and unit controls, and loads that object from the device's stored JSON when there is
 * any. On Setup it saves the settings and alias to the device record and queues a SET command in
 * the SQLite store. It then polls that command's Result for about five seconds while keeping the
 * UI responsive, and reports success or failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using DMSShare.Device.DataLogger;
using Newtonsoft.Json;
using DMSShare.Data.VO;

namespace DeviceClient.DataLogger.IXDEBEX
{
    public partial class frm_ixdebex_setting : Form
    {
        private ILog _logger = DeviceClient.Util.LoggerManager.Instance().GetLogger(typeof(frm_ixdebex_setting));

        /// <summary>
        /// Bound object for every control; if it is replaced, bindingSource1.DataSource must be
        /// reset too, as the device constructor does.
        /// </summary>
        private DL8878Type Data { get; set; }
        private DeviceVO Device { get; set; }

        public frm_ixdebex_setting()
        {
            InitializeComponent();
            DeviceClient.Util.Culture.ChangeLanguage(this);

            Data = new DL8878Type();
            this.bindingSource1.DataSource = Data;
            // Each entry pairs localized display text with a UnitType, so the combo's
            // SelectedValue binding writes the enum into Unit.
            this.cbo_unit.DataSource = new List<KeyValuePair<string, UnitType>>(GetUnitSelection());
            this.cbo_unit.DisplayMember = "Key";
            this.cbo_unit.ValueMember = "Value";
        }

        public IEnumerable<KeyValuePair<string, UnitType>> GetUnitSelection()
        {
            yield return new KeyValuePair<string, UnitType>(DeviceClient.Util.Culture.GetText(null, "dl887Type_Second"), UnitType.Second);
            yield return new KeyValuePair<string, UnitType>(DeviceClient.Util.Culture.GetText(null, "dl887Type_Minute"), UnitType.Minute);
            yield return new KeyValuePair<string, UnitType>(DeviceClient.Util.Culture.GetText(null, "dl887Type_Hour"), UnitType.Hour);

        }

        private void LocalizeUI()
        {
            this.Text = Util.Culture.GetText(null, "frm_ixdebex_setting");

            this.lb_loggerName.Text = Util.Culture.GetText(null, "frm_ixdebex_setting_LoggerName");
            this.gb_sampleRate.Text = Util.Culture.GetText(null, "frm_ixdebex_setting_SamplingRate");

            this.btn_setup.Text = Util.Culture.GetText(null, "frm_ixdebex_setting_Setup");
            this.btn_cancel.Text = Util.Culture.GetText(null, "frm_ixdebex_setting_Cancel");

        }

        public frm_ixdebex_setting(string device_label, DeviceVO deviceVO)
            : this()
        {
            this.Device = deviceVO;
            DeviceClient.Util.Culture.ChangeLanguage(this);
            // A stored value of "null" would deserialize to null, so it is skipped along with
            // empty settings, and the defaults from the parameterless constructor are kept.
            if (Device != null && !String.IsNullOrEmpty(Device.Device_setting) && Device.Device_setting != "null")
            {
                Data = (DL8878Type)JsonConvert.DeserializeObject(Device.Device_setting, typeof(DL8878Type));
                this.bindingSource1.DataSource = Data;
            }

            // The device alias overrides any LoggerName in the stored JSON.
            Data.LoggerName = Device.Device_alias;
            this.Text = String.Format("{0} - {1} (HW ID:{2})", Device.Device_alias, Util.Culture.GetText(null, "SETTING"), Device.Device_hardware_id);
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; edits exist only in the in-memory Data.
            this.Close();
        }

        private void btn_setup_Click(object sender, EventArgs e)
        {
            DMSShare.Data.VO.CommandVO commandVO = new DMSShare.Data.VO.CommandVO();
            commandVO.Device_id = Device.Device_id;
            commandVO.Command_type = "SET";
            commandVO.Object_type = BaseObj.IXDEBEX;
            DMSShare.Data.DAO.CommandDAO commandDAO = null;

            // The command payload is the same JSON that is stored below as Device_setting.
            commandVO.Command = JsonConvert.SerializeObject(Data);
            int SleepCount = 0;
            bool isSuccess = false;

            _logger.Info("Prepare submit command");

            // The device update and the command insert share one connection. Create returns the
            // stored record, whose id the polling loop reads.
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                _logger.Info("Prepare update device");

                DMSShare.Data.DAO.DeviceDAO deviceDAO = new DMSShare.Data.DAO.DeviceDAO(conn);
                this.Device.Device_setting = JsonConvert.SerializeObject(Data);
                this.Device.Device_alias = Data.LoggerName;
                deviceDAO.Update(this.Device);

                commandDAO = new DMSShare.Data.DAO.CommandDAO(conn);
                _logger.Info("Prepare create command vo");
                commandVO = commandDAO.Create(commandVO);
                _logger.Info("created command vo");

                conn.Close();
            }



            // Up to 50 passes with 100 ms sleeps, about 5 s. Result 1 means success and 2 means
            // failure; any other value keeps waiting. A record that has vanished ends polling as a
            // failure.
            do
            {
                using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {
                    _logger.Info("Check reply");
                    commandDAO = new  DMSShare.Data.DAO.CommandDAO(conn);
                    commandVO =  commandDAO.Get((long)commandVO.id);

                    conn.Close();
                }
               
                if (commandVO != null)
                {
                    if (commandVO.Result == 1L)
                    {
                        isSuccess = true;
                        break;
                    }
                    else if (commandVO.Result == 2L)
                    {
                        isSuccess = false;
                        break;
                    }
                }
                else
                {
                    break;
                }

                SleepCount++;
                
                System.Threading.Thread.Sleep(100);
                // The handler blocks the UI thread, so DoEvents keeps the dialog painting between
                // polls.
                Application.DoEvents();
            }
            while (SleepCount < 50);


            _logger.Info("Finished");


            // Reached on result 2, a missing record or a timeout. The device record was already
            // updated, and the dialog stays open.
            if (!isSuccess)
            {
                MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("FailUpdate"), DeviceClient.Util.Culture.GetText(null, "DMS"));
            }
            else
            {


                MessageBox.Show(DeviceClient.Util.Culture.GetMessageText("LoggerRun"), DeviceClient.Util.Culture.GetText(null, "DMS"));
                this.Close();
            }
        }
    }
}

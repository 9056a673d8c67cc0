/*
 * Runs the main window of a device client. It loads unit and language settings from the SQLite
 * settings table, builds a side explorer bar with one group per device type and one item per named
 * device, and opens one MDI window per device when an item is clicked. A one-second timer polls
 * the database to refresh status icons, ask the user about newly seen unnamed hardware, and
 * rebuild the bar when devices appear or vanish. The stop flag pauses that polling while dialogs
 * or rebuilds run, and prompt_hw holds the hardware ids already asked about. Menu handlers open
 * modal setup dialogs, switch the language and stop or restart the background server process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using log4net;

using System.Collections;
using System.Data.SQLite;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Data;
using System.Diagnostics;
using DMSShare.Util;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using LoggerManager = DeviceClient.Util.LoggerManager;
using DeviceClient.DataLogger;
using DeviceClient.DataLogger.DL120TH;
using DeviceClient.DataLogger.DL140TH;
using DeviceClient.DataLogger.DL171A;
using DeviceClient.DataLogger.DL180THP;
using DeviceClient.DataLogger.DL160S;
using DeviceClient.DataLogger.DL186;
using DeviceClient.DataLogger.SL400;
using DeviceClient.DataLogger.VC880;
using DeviceClient.DataLogger.PL125;
using DeviceClient.DataLogger.DL171V;
using DeviceClient.DataLogger.DT185;
using DeviceClient.DataLogger.IXDEBEX;
using DeviceClient.DataLogger.DL111K;
using DeviceClient.DataLogger.DL178A;
using DeviceClient.DataLogger.APPA;
using DeviceClient.DataLogger.VC890;
using DeviceClient.DataLogger.DT187;
using DeviceClient.DataLogger.DT190;
using DeviceClient.DataLogger.DT172;
using DeviceClient.DataLogger.DL220THP;
using DeviceClient.DataLogger.DT3852;
using DeviceClient.DataLogger.EL4000;
using WeifenLuo.WinFormsUI.Docking;

namespace DeviceClient
{
    public partial class frm_main : Form
    {
        log4net.ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_main));
        /// <summary>
        /// Hardware ids the user has already been asked about. checkNewDevice skips ids listed
        /// here, addRemoveDevice drops an id once its unnamed row reports status 0, and removing
        /// devices clears the whole list.
        /// </summary>
        ArrayList prompt_hw = new ArrayList();
        List<SettingVO> _settings = new List<SettingVO>();
        /// <summary>
        /// While true, ti_timer_Tick returns at once. It is set around modal dialogs and menu
        /// rebuilds so polling does not rebuild the bar or raise prompts underneath them, and it is
        /// set for good once closing is confirmed.
        /// </summary>
        bool stop;
        /// <summary>
        /// Set after the first tick that gets past the stop check, so the housekeeping question is
        /// asked at most once per run, whatever the user answers.
        /// </summary>
        bool housekeeped;
        #region initialization
        public frm_main()
        {
            InitializeComponent();
            try
            {
                // Marker files in the folder above the startup folder request a language. Each is
                // applied and saved to the database, then deleted so it acts only once. Any file
                // or database error here is swallowed and startup goes on.
                if (File.Exists(Application.StartupPath + "\\..\\english.txt"))
                {
                    // "en" matches no case in languageSetting, so it falls to the default: English
                    // is checked and the culture becomes en-US. The raw "en" is still what gets
                    // stored as the language.
                    this.languageSetting("en", true);
                    File.Delete(Application.StartupPath + "\\..\\english.txt");
                }
                if (File.Exists(Application.StartupPath + "\\..\\german.txt"))
                {
                    this.languageSetting("de", true);
                    File.Delete(Application.StartupPath + "\\..\\german.txt");
                }
                if (File.Exists(Application.StartupPath + "\\..\\french.txt"))
                {
                    this.languageSetting("fr", true);
                    File.Delete(Application.StartupPath + "\\..\\french.txt");
                }
            }
            catch
            {
            }

            using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
            {
                SettingDAO _settingDAO = new SettingDAO(_conn);
                // Missing or empty settings fall back to "c" for temperature and "hPa" for air
                // pressure, so GlobalVar always holds a unit after construction.
                SettingVO _setting = _settingDAO.Get("temperature_unit");
                if (_setting != null && _setting.Setting_value != "")
                {
                    GlobalVar.TemperatureUnit = _setting.Setting_value;
                }
                else
                {
                    GlobalVar.TemperatureUnit = "c";
                }

                // Applied without saving because the value came from the database. A marker file
                // handled above has already written its language here, so this read picks it up.
                _setting = _settingDAO.Get("language");
                if (_setting != null && _setting.Setting_value != "")
                {
                    this.languageSetting(_setting.Setting_value, false);
                }
                _setting = _settingDAO.Get("air_pressure_unit");
                if (_setting != null && _setting.Setting_value != "")
                {
                    GlobalVar.AirPressureUnit = _setting.Setting_value;
                }
                else
                {
                    GlobalVar.AirPressureUnit = "hPa";
                }
            }
            // Runs after the language is set so that Culture.GetText returns menu texts in the
            // chosen language.
            initControl();
            pb_extend.Height = pb_banner.Height;
            // With SystemMdi the dock panel places the MDI client over its document area; the
            // MDI client goes in front so the device windows are not hidden behind the panel.
            dockPanel.SendToBack();
        }
        #endregion

        /// <summary>
        /// Reads the retention period in days from the "housekeeping" setting, defaulting to 60
        /// when the row is missing. If Device_readingDAO reports that readings need trimming, it
        /// asks the user, with the day count in the message, and trims only on Yes. The setting
        /// value must parse as an integer.
        /// </summary>
        private void housekeep()
        {
            using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
            {
                CommandDAO _comDAO = new CommandDAO(_conn);
                int day = 60;
                SettingDAO daySetting = new SettingDAO(_conn);
                Device_readingDAO reading = new Device_readingDAO(_conn);
                SettingVO setting = daySetting.Get("housekeeping");
                if (setting != null)
                {
                    day = int.Parse(setting.Setting_value);
                }
                if (reading.NeedHouseKeep(day))
                {
                    if (MessageBox.Show(String.Format(Culture.GetText(null, "HOUSEKEEPMESSAGE"), day), "Jalrenia", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        reading.HouseKeep(day);
                    }
                }
            }
        }

        /// <summary>
        /// Puts the menu items, dock panel and explorer bar back to fixed pixel sizes. The bar is
        /// 203 wide at x 0 and the dock panel starts at x 201, so the two overlap by 2 pixels.
        /// </summary>
        private void initLayout()
        {
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Size = new System.Drawing.Size(1229, 24);
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.userToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.emailToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.settingToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.preferenceToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.logoManagementToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.languagesToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.traditionalChineseToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.simplifiedChineseToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.germanToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.frenchToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.emailTemplateToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.deviceManagementToolStripMenuItem.Size = new System.Drawing.Size(116, 20);
            this.newDeviceToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.removeDeviceToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.customChartToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.supportToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.activateToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.liveUpdateToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.dockPanel.Location = new System.Drawing.Point(201, 113);
            this.dockPanel.Size = new System.Drawing.Size(1028, 506);
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Size = new System.Drawing.Size(1229, 90);
            this.pb_logo.Location = new System.Drawing.Point(1067, 39);
            this.pb_logo.Size = new System.Drawing.Size(150, 51);
            this.pb_extend.Location = new System.Drawing.Point(1034, 0);
            this.pb_extend.Size = new System.Drawing.Size(195, 90);
            this.pb_banner.Location = new System.Drawing.Point(0, 0);
            this.pb_banner.Size = new System.Drawing.Size(1280, 90);
            this.barDevice.Location = new System.Drawing.Point(0, 113);
            this.barDevice.Size = new System.Drawing.Size(203, 506);
        }
        /// <summary>
        /// Relabels the menu from the current culture and enables features by registration state.
        /// When unregistered, user, email, email template and custom chart are disabled and only
        /// Activation is enabled. When registered it is the reverse. Language handlers call this
        /// again after switching.
        /// </summary>
        private void initControl()
        {
            this.fileToolStripMenuItem.Text = Culture.GetText(this, "fileToolStripMenuItem");
            this.userToolStripMenuItem.Text = Culture.GetText(this, "userToolStripMenuItem");
            this.emailToolStripMenuItem.Text = Culture.GetText(this, "emailToolStripMenuItem");
            this.settingToolStripMenuItem.Text = Culture.GetText(this, "settingToolStripMenuItem");
            this.preferenceToolStripMenuItem.Text = Culture.GetText(this, "preferenceToolStripMenuItem");
            this.languagesToolStripMenuItem.Text = Culture.GetText(this, "languagesToolStripMenuItem");
            germanToolStripMenuItem.Text = Culture.GetText(this, "germanToolStripMenuItem");
            englishToolStripMenuItem.Text = Culture.GetText(this, "englishToolStripMenuItem");
            frenchToolStripMenuItem.Text = Culture.GetText(this, "frenchToolStripMenuItem");
            this.emailTemplateToolStripMenuItem.Text = Culture.GetText(this, "emailTemplateToolStripMenuItem");
            this.exitToolStripMenuItem.Text = Culture.GetText(this, "exitToolStripMenuItem");
            this.deviceManagementToolStripMenuItem.Text = Culture.GetText(this, "deviceManagementToolStripMenuItem");
            this.newDeviceToolStripMenuItem.Text = Culture.GetText(this, "newDeviceToolStripMenuItem");
            this.removeDeviceToolStripMenuItem.Text = Culture.GetText(this, "removeDeviceToolStripMenuItem");
            this.customChartToolStripMenuItem.Text = Culture.GetText(this, "customChartToolStripMenuItem");
            this.helpToolStripMenuItem.Text = Culture.GetText(this, "helpToolStripMenuItem");
            this.supportToolStripMenuItem.Text = Culture.GetText(this, "supportToolStripMenuItem");
            this.activateToolStripMenuItem.Text = Culture.GetText(this, "activateToolStripMenuItem");
            this.liveUpdateToolStripMenuItem.Text = Culture.GetText(this, "liveUpdateToolStripMenuItem");
            // Uses a form-independent text key, unlike the other items, which are looked up by
            // control name on this form.
            this.helpManualToolStripMenuItem.Text = Culture.GetText(null, "MANUAL");
            if (!GeneralHelper.isRegister())
            {
                this.userToolStripMenuItem.Enabled = false;
                this.emailToolStripMenuItem.Enabled = false;
                this.emailTemplateToolStripMenuItem.Enabled = false;
                this.customChartToolStripMenuItem.Enabled = false;
                this.activateToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.userToolStripMenuItem.Enabled = true;
                this.emailToolStripMenuItem.Enabled = true;
                this.emailTemplateToolStripMenuItem.Enabled = true;
                this.customChartToolStripMenuItem.Enabled = true;
                this.activateToolStripMenuItem.Enabled = false;
            }
        }

        #region menu
        /// <summary>
        /// Rebuilds the explorer bar from the device_type table, ordered by device_type_id. Each
        /// group is keyed by its type id as a string (type 3 gives key "3") and titled with the
        /// translated type name. Groups start hidden and initMenuItem shows only those that have
        /// named devices. If the type query returns nothing, the existing groups are left as they
        /// are.
        /// </summary>
        private void initMenu()
        {
            using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
            {
                Device_typeDAO _typeDAO = new Device_typeDAO(_conn);
                ArrayList _conditions1 = new ArrayList();
                ArrayList _typeList = _typeDAO.Search(_conditions1, "device_type_id");
                if (_typeList != null && _typeList.Count > 0)
                {
                    this.barDevice.Groups.Clear();
                    foreach (Device_typeVO _type in _typeList)
                    {
                        // The string key added here is what initMenuItem and the visibility call
                        // use to find the group again.
                        barDevice.Groups.Add(_type.Device_type_id.ToString(), Culture.GetText(null, _type.Device_type_name));
                        try
                        {
                            barDevice.Groups[_type.Device_type_id.ToString()].Visible = false;
                        }
                        catch { }
                        initMenuItem(_conn, _type.Device_type_id);
                    }
                }
            }
        }
        /// <summary>
        /// Fills one group with the devices whose alias is non-empty and whose definition belongs
        /// to this type, sorted by alias. Each item is keyed by its device id and carries its
        /// DeviceVO in Tag. updateMenuIcon, deviceExist, addRemoveDevice and the click handler all
        /// read that Tag.
        /// </summary>
        private void initMenuItem(SQLiteConnection _conn, int device_type_id)
        {
            barDevice.Groups[device_type_id.ToString()].Items.Clear();
            DeviceDAO _devDAO = new DeviceDAO(_conn);
            Device_definationDAO _defDAO = new Device_definationDAO(_conn);

            ArrayList _conditions = new ArrayList();
            // The type id is an int, so the concatenated text is always a number. Devices with an
            // empty alias stay out of the bar until named.
            _conditions.Add("device_alias <> '' and device_defination_id in (select df_id from device_defination where df_device_type = " + device_type_id + ")");

            ArrayList _devList = _devDAO.Search(_conditions, "device_alias");
            if (_devList != null && _devList.Count > 0)
            {
                try
                {
                    barDevice.Groups[device_type_id.ToString()].Visible = true;
                }
                catch { }
                foreach (DeviceVO _dVO in _devList)
                {
                    string _device_name = "";
                    Device_definationVO _defVO = _defDAO.Get(_dVO.Device_defination_id);
                    if (_defVO != null)
                    {
                        _device_name = _defVO.Df_device_name;
                    }

                    // Item text is the definition name, a dash and the alias, for example a
                    // definition named "X" with alias "Lab" gives "X - Lab". A missing definition
                    // row leaves the name empty, giving " - Lab". addTab also uses this text as
                    // the window title.
                    barDevice.Groups[device_type_id.ToString()].Items.Add(_dVO.Device_id.ToString(), _device_name + " - " + _dVO.Device_alias);
                    this.barDevice.Groups[device_type_id.ToString()].Items[_dVO.Device_id.ToString()].Tag = _dVO;
                    // Definition id 7 always gets the same image whatever its status. For the
                    // others, status 0 picks one image and any other status picks a second.
                    if (_dVO.Device_defination_id == 7)
                    {
                        this.barDevice.Groups[device_type_id.ToString()].Items[_dVO.Device_id.ToString()].Settings.AppearancesSmall.Appearance.Image = global::DeviceClient.Properties.Resources._11;
                    }
                    else if (_dVO.Device_status == 0)
                    {
                        this.barDevice.Groups[device_type_id.ToString()].Items[_dVO.Device_id.ToString()].Settings.AppearancesSmall.Appearance.Image = DeviceClient.Properties.Resources._12;
                    }
                    else
                    {
                        this.barDevice.Groups[device_type_id.ToString()].Items[_dVO.Device_id.ToString()].Settings.AppearancesSmall.Appearance.Image = DeviceClient.Properties.Resources._10;
                    }
                }
            }
        }
        /// <summary>
        /// Compares each item's cached DeviceVO with a fresh database row and swaps the icon only
        /// when the status changed. A change to a non-zero status also scrolls the item into view.
        /// The Tag is replaced so the next tick compares against the new status. Any exception,
        /// such as a row that is gone, is logged and ends the scan for that tick.
        /// </summary>
        private void updateMenuIcon(SQLiteConnection _conn)
        {
            try
            {
                DeviceDAO _devDAO = new DeviceDAO(_conn);

                for (int j = 0; j < barDevice.Groups.Count; j++)
                {
                    for (int i = 0; i < barDevice.Groups[j].Items.Count; i++)
                    {
                        DeviceVO _dVO = (DeviceVO)this.barDevice.Groups[j].Items[i].Tag;
                        DeviceVO _dVONew = _devDAO.Get(_dVO.Device_id);
                        if (_dVO.Device_status != _dVONew.Device_status)
                        {
                            if (_dVONew.Device_status == 0)
                            {
                                this.barDevice.Groups[j].Items[i].Settings.AppearancesSmall.Appearance.Image = DeviceClient.Properties.Resources._12;
                            }
                            else
                            {
                                this.barDevice.Groups[j].Items[i].Settings.AppearancesSmall.Appearance.Image = DeviceClient.Properties.Resources._10;
                                this.barDevice.Groups[j].Items[i].EnsureItemInView();
                            }
                            this.barDevice.Groups[j].Items[i].Tag = _dVONew;
                        }
                    }
                }
            }
            catch(Exception _e)
            {
                _logger.Error(_e.Message + "\r\n" + _e.StackTrace);
            }
        }

        /// <summary>
        /// Rebuilds the bar and closes every open child window, so no window stays open for a
        /// device the new menu no longer lists.
        /// </summary>
        private void resetMenu(SQLiteConnection _conn)
        {
            initMenu();
            foreach (Form frm in MdiChildren)
            {
                frm.Close();
            }
        }
        /// <summary>
        /// Scans the cached Tag values for the id. An exception is logged and treated as "not
        /// present", which leads addRemoveDevice to rebuild.
        /// </summary>
        private bool deviceExist(long device_id)
        {
            try
            {
                for (int j = 0; j < barDevice.Groups.Count; j++)
                {
                    for (int i = 0; i < barDevice.Groups[j].Items.Count; i++)
                    {
                        DeviceVO _dVO = (DeviceVO)this.barDevice.Groups[j].Items[i].Tag;
                        if (_dVO.Device_id == device_id)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                _logger.Error(_e.Message + "\r\n" + _e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// Returns true when the device row no longer exists. A database error also returns true,
        /// so a failed lookup also rebuilds the menu.
        /// </summary>
        private bool deviceRemoved(SQLiteConnection _conn, long device_id)
        {
            try
            {
                DeviceDAO _devDAO = new DeviceDAO(_conn);
                DeviceVO _device = _devDAO.Get(device_id);
                if (_device == null)
                {
                    return true;
                }
                return false;
            }
            catch (Exception _e)
            {
                _logger.Error(_e.Message + "\r\n" + _e.StackTrace);
            }
            return true;
        }
        /// <summary>
        /// Keeps the bar in step with the database in three passes. First, hardware ids whose
        /// unnamed row now has status 0 are dropped from prompt_hw, so they can be asked about
        /// again when they reconnect. Next, if any listed device's row is gone, it resets and
        /// stops. Last, if any named device is not yet in the bar, it resets and stops. At most one
        /// reset happens per call.
        /// </summary>
        private void addRemoveDevice(SQLiteConnection _conn)
        {
            DeviceDAO _devDAO = new DeviceDAO(_conn);
            Device_definationDAO _defDAO = new Device_definationDAO(_conn);
            ArrayList _conditions = new ArrayList();
            _conditions.Add("device_alias = ''");
            _conditions.Add("device_status = 0");
            ArrayList _devList = _devDAO.Search(_conditions, "device_id");

            if (_devList != null && _devList.Count > 0)
            {
                foreach (DeviceVO _dVO in _devList)
                {
                    // Loops over a copy because removing from the ArrayList being enumerated would
                    // throw.
                    foreach (string _hw in new ArrayList(prompt_hw))
                    {
                        if (_dVO.Device_hardware_id == _hw)
                        {
                            prompt_hw.Remove(_hw);
                        }
                    }
                }
            }

            for (int j = 0; j < barDevice.Groups.Count; j++)
            {
                for (int i = 0; i < barDevice.Groups[j].Items.Count; i++)
                {
                    DeviceVO _dVO = (DeviceVO)this.barDevice.Groups[j].Items[i].Tag;
                    if (deviceRemoved(_conn, _dVO.Device_id))
                    {
                        resetMenu(_conn);
                        return;
                    }
                }
            }

            _conditions = new ArrayList();
            _conditions.Add("device_alias <> ''");
            _devList = _devDAO.Search(_conditions, "device_id");
            if (_devList != null && _devList.Count > 0)
            {
                foreach (DeviceVO _dVO in _devList)
                {
                    if (!deviceExist(_dVO.Device_id))
                    {
                        resetMenu(_conn);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Looks for unnamed devices with status 1 that have not been asked about. On No, the
        /// hardware id is remembered and the method returns, so the other candidates wait for a
        /// later tick. On Yes, polling is paused, the add dialog runs modally and the id is
        /// remembered either way. If the dialog reports Created, the bar is rebuilt and the new
        /// item scrolled into view. Only one device is handled per call.
        /// </summary>
        private void checkNewDevice(SQLiteConnection _conn)
        {
            DeviceDAO _devDAO = new DeviceDAO(_conn);
            Device_definationDAO _defDAO = new Device_definationDAO(_conn);
            ArrayList _conditions = new ArrayList();
            _conditions.Add("device_alias = '' and device_status = 1");
            ArrayList _devList = _devDAO.Search(_conditions, "device_id");

            if (_devList != null && _devList.Count > 0)
            {
                foreach (DeviceVO _dVO in _devList)
                {
                    bool exist = false;
                    // The loop runs to the end even after a match, so duplicate ids in prompt_hw
                    // do no harm.
                    foreach (string _hw in prompt_hw)
                    {
                        if (_hw == _dVO.Device_hardware_id)
                        {
                            exist = true;
                        }
                    }
                    if (!exist)
                    {
                        if (MessageBox.Show(Culture.GetText(null, "index_message_new_device"), Culture.GetText(null, "DMS"), MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            prompt_hw.Add(_dVO.Device_hardware_id);
                            return;
                        }
                        else
                        {
                            this.stop = true;
                            frm_add_device _frm = new frm_add_device(_dVO);
                            _frm.ShowDialog();
                            prompt_hw.Add(_dVO.Device_hardware_id);
                            // Checked only after ShowDialog returns, so the rebuild happens once
                            // the dialog has closed.
                            if (_frm.Created)
                            {
                                initMenu();
                                for (int j = 0; j < barDevice.Groups.Count; j++)
                                {
                                    for (int i = 0; i < barDevice.Groups[j].Items.Count; i++)
                                    {
                                        try
                                        {
                                            DeviceVO _dVOt = (DeviceVO)this.barDevice.Groups[j].Items[i].Tag;
                                            if (_dVOt != null && _dVOt.Device_id == _dVO.Device_id)
                                            {
                                                this.barDevice.Groups[j].Items[i].EnsureItemInView();
                                                break;
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                            this.stop = false;
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Focuses an existing child window whose title equals the label, otherwise creates a
        /// window for the device's definition id. Ids 1 and 2, 8 and 9, 10 and 11, 17 and 29, 19
        /// and 20, and 25 to 27 share a window class, and the others map one to one. Since the
        /// label is the bar item text, two items with the same text share one window.
        /// </summary>
        private void addTab(string device_label, DeviceVO vo)
        {
            bool exist = false;
            foreach (Form frm in MdiChildren)
            {
                if (frm.Text == device_label)
                {
                    frm.Activate();
                    exist = true;
                    break;
                }
            }
            if (!exist)
            {
                DockContent newFrm = null;
                if (vo.Device_defination_id == 1 || vo.Device_defination_id == 2)
                {
                    newFrm = new frm_dl120(device_label, vo);
                }
                else if (vo.Device_defination_id == 3)
                {
                    newFrm = new frm_dl140(device_label, vo);
                }
                else if (vo.Device_defination_id == 4)
                {
                    newFrm = new frm_dl180(device_label, vo);
                }
                else if (vo.Device_defination_id == 6)
                {
                    newFrm = new frm_sl400(device_label, vo);
                }
                else if (vo.Device_defination_id == 5)
                {
                    newFrm = new frm_dl160(device_label, vo);
                }
                else if (vo.Device_defination_id == 7)
                {
                    newFrm = new frm_el4000(device_label, vo);
                }
                else if (vo.Device_defination_id == 8 || vo.Device_defination_id == 9)
                {
                    newFrm = new frm_appa(device_label, vo);
                }
                else if (vo.Device_defination_id == 10 || vo.Device_defination_id == 11)
                {
                    newFrm = new frm_vc880(device_label, vo);
                }
                else if (vo.Device_defination_id == 12)
                {
                    newFrm = new frm_dl111k(device_label, vo);
                }
                else if (vo.Device_defination_id == 13)
                {
                    newFrm = new frm_vc890(device_label, vo);
                }
                else if (vo.Device_defination_id == 14)
                {
                    newFrm = new frm_dl171A(device_label, vo);
                }
                else if (vo.Device_defination_id == 15)
                {
                    newFrm = new frm_dl171V(device_label, vo);
                }
                else if (vo.Device_defination_id == 16)
                {
                    newFrm = new frm_dl186(device_label, vo);
                }
                else if (vo.Device_defination_id == 17 || vo.Device_defination_id == 29)
                {
                    newFrm = new frm_ixdebex(device_label, vo);
                }
                else if (vo.Device_defination_id == 18)
                {
                    newFrm = new frm_dl178A(device_label, vo);
                }
                else if (vo.Device_defination_id == 19 || vo.Device_defination_id == 20)
                {
                    newFrm = new frm_pl125(device_label, vo);
                }
                else if (vo.Device_defination_id == 21)
                {
                    newFrm = new frm_dt185(device_label, vo);
                }
                else if (vo.Device_defination_id == 22)
                {
                    newFrm = new frm_dt187(device_label, vo);
                }
                else if (vo.Device_defination_id == 23)
                {
                    newFrm = new frm_dt190(device_label, vo);
                }
                else if (vo.Device_defination_id == 24)
                {
                    newFrm = new frm_dt172(device_label, vo);
                }
                else if (vo.Device_defination_id == 25 || vo.Device_defination_id == 26 || vo.Device_defination_id == 27)
                {
                    newFrm = new frm_dl220thp(device_label, vo);
                }
                else if (vo.Device_defination_id == 28)
                {
                    newFrm = new frm_dt3852(device_label, vo);
                }
                // Stores the device id on the window so it can be matched to its device later.
                newFrm.Tag = vo.Device_id;
                // The designer sets SystemMdi, so the window becomes an MDI child. The other
                // branch shows it inside the dock panel instead.
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    newFrm.MdiParent = this;
                    newFrm.Show();
                }
                else
                {
                    newFrm.Show(this.dockPanel);
                }

            }
        }

        #region menu method
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ultraTabControl1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Opens the chart picker and continues only on OK. The chosen chart and its details are
        /// handed to a new display window, which is hosted like device windows.
        /// </summary>
        private void customChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_select_chart _frm = new frm_select_chart();
            if (_frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            frm_custom_chart_display newFrm = new frm_custom_chart_display();
            newFrm.ChartVO = _frm.ChartVO;
            newFrm.ChartDetailList = _frm.ChartDetailList;
            if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                newFrm.MdiParent = this;
                newFrm.Show();
            }
            else
            {
                newFrm.Show(this.dockPanel);
            }
        }

        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_about about = new frm_about();
            about.ShowDialog();
        }

        private void liveUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("New Version found!\r\nDo you wish to update at this time?",
            "Device Management System",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows the activation dialog, then checks the registration state again. When registration
        /// now holds, all child windows are closed, the gated menu items are enabled, and the
        /// server process and a second named process are stopped before the server executable is
        /// started again from its relative path.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_reg reg = new frm_reg();
            reg.ShowDialog();
            if (!DMSShare.Util.GeneralHelper.isRegister())
            {
                this.userToolStripMenuItem.Enabled = false;
                this.emailToolStripMenuItem.Enabled = false;
                this.emailTemplateToolStripMenuItem.Enabled = false;
                this.customChartToolStripMenuItem.Enabled = false;
                this.activateToolStripMenuItem.Enabled = true;
            }
            else
            {
                foreach (Form frm in MdiChildren)
                {
                    // Every child window is cast to DeviceFormBase, so any other window type open
                    // here makes the cast throw.
                    DeviceFormBase _frm = (DeviceFormBase)frm;
                    _frm.Close();
                }
                this.userToolStripMenuItem.Enabled = true;
                this.emailToolStripMenuItem.Enabled = true;
                this.emailTemplateToolStripMenuItem.Enabled = true;
                this.customChartToolStripMenuItem.Enabled = true;
                this.activateToolStripMenuItem.Enabled = false;
                UtilHelper.killProcess("DeviceServer");
                UtilHelper.killProcess("UltiDevCassinWebServer2a");
                UtilHelper.startApp("..\\DeviceServer\\DeviceServer.exe");
            }
        }
        /// <summary>
        /// The modal add dialog runs before the flag is set. The flag is held only while the bar is
        /// rebuilt.
        /// </summary>
        private void newDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_add_device _frm = new frm_add_device(null);
            _frm.ShowDialog();
            this.stop = true;
            initMenu();
            this.stop = false;
        }

        /// <summary>
        /// Polling is paused for the whole removal. If any devices were deleted, the bar is rebuilt
        /// and each device window whose device id is no longer in the bar is closed. prompt_hw is
        /// cleared afterwards so all hardware can be asked about again.
        /// </summary>
        private void removeDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.stop = true;
            frm_remove_device _frm = new frm_remove_device();
            _frm.ShowDialog();
            if (_frm.DeleteDevices != null && _frm.DeleteDevices.Count > 0)
            {
                initMenu();
                foreach (Form frm in MdiChildren)
                {
                    DeviceFormBase _deviceFrm = (DeviceFormBase)frm;
                    bool exist = false;
                    for (int j = 0; j < barDevice.Groups.Count; j++)
                    {
                        for (int i = 0; i < barDevice.Groups[j].Items.Count; i++)
                        {
                            DeviceVO _dVO = (DeviceVO)this.barDevice.Groups[j].Items[i].Tag;
                            // Reads the device id from the window's own DeviceVO rather than from
                            // its Tag.
                            if (_dVO.Device_id == _deviceFrm.DeviceVO.Device_id)
                            {
                                exist = true;
                            }
                        }
                    }
                    if (!exist)
                    {
                        _deviceFrm.Close();
                    }
                }

            }
            this.stop = false;
            prompt_hw.Clear();
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_user _frm = new frm_user();
            _frm.ShowDialog();
        }

        private void emailAlertSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each language handler switches the culture, saves it and rebuilds the bar through
            // languageSetting, then relabels the menu through initControl.
            languageSetting("en-US", true);
            initControl();
        }

        private void traditionalChineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            languageSetting("zh-HK", true);
            initControl();
        }

        private void simplifiedChineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            languageSetting("zh-CN", true);
            initControl();
        }

        private void germanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            languageSetting("de", true);
            initControl();
        }

        private void frm_main_Shown(object sender, EventArgs e)
        {
        }

        private void frenchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            languageSetting("fr", true);
            initControl();
        }

        /// <summary>
        /// Clears every language check mark and checks one. Only "en-US", "de" and "fr" are
        /// recognised, and any other value falls back to English with culture en-US.
        /// GlobalVar.CurrentLang keeps the string as passed, which helpManual later compares
        /// against "de" and "fr". All device windows are closed and the bar rebuilt so its texts
        /// use the new culture.
        /// </summary>
        private void languageSetting(string strLanguage, bool saveDB)
        {
            englishToolStripMenuItem.Checked = false;
            traditionalChineseToolStripMenuItem.Checked = false;
            simplifiedChineseToolStripMenuItem.Checked = false;
            germanToolStripMenuItem.Checked = false;
            frenchToolStripMenuItem.Checked = false;
            switch (strLanguage)
            {
                case "en-US":
                    englishToolStripMenuItem.Checked = true;
                    Culture.SetCulture(strLanguage);
                    break;
                case "de":
                    germanToolStripMenuItem.Checked = true;
                    Culture.SetCulture(strLanguage);
                    break;
                case "fr":
                    frenchToolStripMenuItem.Checked = true;
                    Culture.SetCulture(strLanguage);
                    break;
                default:
                    englishToolStripMenuItem.Checked = true;
                    Culture.SetCulture("en-US");
                    break;
            }
            GlobalVar.CurrentLang = strLanguage;
            if (saveDB)
            {
                using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
                {
                    SettingDAO _settingDAO = new SettingDAO(_conn);
                    SettingVO vo = new SettingVO();
                    vo.Setting_name = "language";
                    vo.Setting_value = strLanguage;
                    // Writes to the existing "language" row through Update rather than inserting a
                    // new one.
                    _settingDAO.Update(vo);
                }
            }

            DataLogger.DeviceFormBase _frm;
            foreach (Form frm in MdiChildren)
            {
                _frm = (DataLogger.DeviceFormBase)frm;
                _frm.Close();
            }
            initMenu();
        }
        #endregion
        /// <summary>
        /// Re-reads the device row so the window opens with current data rather than the cached
        /// Tag. The item text becomes the window title that addTab matches against.
        /// </summary>
        private void barDevice_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
            {
                DeviceVO _lightVO = (DeviceVO)e.Item.Tag;
                DeviceDAO _devDAO = new DeviceDAO(_conn);
                _lightVO = _devDAO.Get(_lightVO.Device_id);
                addTab(e.Item.Text, _lightVO);
            }
        }

        /// <summary>
        /// Starts the server executable only when no process with that name is running, builds the
        /// bar, then starts polling. The timer interval is 1000 ms.
        /// </summary>
        private void frm_main_Load(object sender, EventArgs e)
        {
            if (UtilHelper.countApp("DeviceServer") == 0)
            {
                UtilHelper.startApp("..\\DeviceServer\\DeviceServer.exe");
            }
            initMenu();
            this.ti_timer.Enabled = true;
        }


        #region toolbox    
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            frm_setting _frm = new frm_setting();
            _frm.ShowDialog();
        }
        #endregion

        /// <summary>
        /// The timer turns itself off while working because message boxes and modal dialogs keep
        /// pumping messages, which would let further ticks start inside this one. Order per tick:
        /// housekeeping once, icon refresh, new device prompt, then add and remove sync. A null
        /// connection or any exception still leads to the timer being enabled again.
        /// </summary>
        private void ti_timer_Tick(object sender, EventArgs e)
        {
            if (this.stop)
            {
                return;
            }
            this.ti_timer.Enabled = false;
            if (!this.housekeeped)
            {
                this.housekeep();
            }
            this.housekeeped = true;
            try
            {
                using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
                {
                    if (_conn == null)
                    {
                        // Returns before the ReloadDeviceList check, so a pending reload waits for
                        // a tick with a connection.
                        this.ti_timer.Enabled = true;
                        return;
                    }
                    this.updateMenuIcon(_conn);
                    this.checkNewDevice(_conn);
                    this.addRemoveDevice(_conn);
                }
            }
            catch (Exception _e)
            {
                _logger.Error(_e,_e);
            }
            // The shared flag asks for a full rebuild and is cleared once the bar has been
            // rebuilt.
            if (UtilHelper.ReloadDeviceList)
            {
                this.initMenu();
                UtilHelper.ReloadDeviceList = false;
            }

            this.ti_timer.Enabled = true;
        }

        /// <summary>
        /// No on the first question cancels closing. Otherwise polling stops for good, and a second
        /// question decides whether the server process and a second named process are ended or left
        /// running.
        /// </summary>
        private void frm_main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show(Culture.GetText(null, "QUIT"), Culture.GetText(null, "DMS"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                this.stop = true;
                if (MessageBox.Show(Culture.GetText(null, "QUIT_SERVER"), "Jalrenia", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    UtilHelper.killProcess("DeviceServer");
                    UtilHelper.killProcess("UltiDevCassinWebServer2a");
                }
            }
        }

        /// <summary>
        /// Above 1200 pixels of width the logo moves onto the extension picture, whose width is the
        /// extra width plus 30 with a floor of 200. At 1500 that gives 330, placed at x 1170, with
        /// a 150-wide logo at x 160. At 1300, 130 is below the floor, so the width is 200 at x
        /// 1100.
        /// </summary>
        private void frm_main_Resize(object sender, EventArgs e)
        {
            if (this.Width > 1200)
            {
                // Reparenting matters because a transparent WinForms control shows its parent's
                // image behind it, so the logo blends with whichever picture it sits on.
                pb_logo.Parent = pb_extend;
                if (this.Width - 1200 + 30 > 200)
                {
                    pb_extend.Width = this.Width - 1200 + 30;
                }
                else
                {
                    pb_extend.Width = 200;
                }
                pb_extend.Left = this.Width - pb_extend.Width;
                pb_extend.Visible = true;
                pb_logo.Left = pb_extend.Width - pb_logo.Width - 20;
                pb_logo.BackColor = System.Drawing.Color.Transparent;
                pb_logo.BringToFront();
            }
            else
            {
                // At 1200 or narrower the extension is hidden and the logo sits on the banner 30
                // pixels from the right edge, for example x 820 at width 1000 with a 150-wide
                // logo. It never goes left of x 100.
                pb_extend.Visible = false;
                pb_logo.Parent = pb_banner;
                if (this.Width - pb_logo.Width - 30 > 100)
                {
                    pb_logo.Left = this.Width - pb_logo.Width - 30;
                }
                else
                {
                    pb_logo.Left = 100;
                }
                pb_logo.BackColor = System.Drawing.Color.Transparent;
                pb_logo.BringToFront();
            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            frm_email _frm = new frm_email();
            _frm.ShowDialog();
        }

        private void emailTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_email_template _frm = new frm_email_template();
            _frm.ShowDialog();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Picks the German or French manual when CurrentLang is exactly "de" or "fr", otherwise
        /// the English one. The PDF is opened with its default handler. If that throws, the manual
        /// folder is opened in Explorer instead, and a failure there is ignored.
        /// </summary>
        private void helpManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string url = Application.StartupPath + "\\..\\Web Server\\DeviceWeb\\manual\\Jalrenia User Manual - English.pdf";
                if (GlobalVar.CurrentLang == "de")
                {
                    url = Application.StartupPath + "\\..\\Web Server\\DeviceWeb\\manual\\Jalrenia User Manual - German.pdf";
                }
                else if (GlobalVar.CurrentLang == "fr")
                {
                    url = Application.StartupPath + "\\..\\Web Server\\DeviceWeb\\manual\\Jalrenia User Manual - French.pdf";
                }
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                try
                {
                    System.Diagnostics.Process.Start("explorer.exe", Application.StartupPath + "\\..\\Web Server\\DeviceWeb\\manual");
                }
                catch (Exception)
                {
                }
            }
        }
    }
}

/*
 * Lets the user choose which stored e-mail addresses are linked to one device and, for device
 * definitions 1 to 3, edit the minimum and maximum alert levels of its data columns. The
 * constructor opens one SQLite connection, fills the checklist from the e-mail and device-e-mail
 * tables, then shows a label and two boxes for each named, non-calculated column of the device
 * definition. OK validates the first column's limits, then uses a new connection to replace the
 * device's e-mail links and create or update its alert record. The e-mail list kept in
 * clstEmail.Tag connects loading and saving.
 */
using System;
using System.Windows.Forms;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Util;
using System.Collections;

namespace DeviceClient
{
    public partial class frm_device_email : Form
    {
        /// <summary>
        /// The device being edited; its Device_id keys the e-mail links and alert record, and its
        /// Device_defination_id selects which alert code runs.
        /// </summary>
        private DeviceVO _deviceVO;
        public frm_device_email(DeviceVO deviceVO)
        {
            InitializeComponent();
            // Runs after InitializeComponent, because it works on the controls that method
            // creates.
            DeviceClient.Util.Culture.ChangeLanguage(this);
            this._deviceVO = deviceVO;

            // 初始化
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                // Both loaders share the connection, which the using block disposes once they
                // return.
                init_email(conn);
                init_alert(conn);
            }
        }

        #region Email
        private void init_email(System.Data.SQLite.SQLiteConnection _conn)
        {
			EmailDAO emailDAO = new EmailDAO(_conn);
			DMSShare.Data.DAO.Device_EmailDAO device_emailDAO = new DMSShare.Data.DAO.Device_EmailDAO(_conn);
            ArrayList conditions = new ArrayList();
            // An empty condition list selects every e-mail row.
            ArrayList emailList = emailDAO.Search(conditions, "email_address");
            conditions.Clear();
            conditions.Add("device_id = " + _deviceVO.Device_id);
            ArrayList deviceEmailList = device_emailDAO.Search(conditions);

            // Items are added in the same order as emailList, so an item's index is also its index
            // in the list kept in Tag, which save_email relies on.
            clstEmail.Items.Clear();
            if (emailList != null)
            {
                foreach (DMSShare.Data.VO.EmailVO emailVO in emailList)
                {
                    // An address is checked when any link row for this device has its Email_id, so
                    // a duplicate link still gives one checked item.
                    bool flag = false;
                    if (deviceEmailList != null)
                    {
                        foreach (DMSShare.Data.VO.Device_emailVO device_emailVO in deviceEmailList)
                        {
                            if (device_emailVO.Email_id == emailVO.Email_id)
                            {
                                flag = true;
                            }
                        }
                    }

                    clstEmail.Items.Add(emailVO.Email_address, flag);
                }
                // Tag is set only when emailList is not null; otherwise the checklist stays empty
                // and save_email returns before reading Tag.
                clstEmail.Tag = emailList;
            }
        }

        private void init_alert(System.Data.SQLite.SQLiteConnection _conn)
        {
            // 初始化Label
            DMSShare.Data.DAO.Device_definationDAO device_definationDAO = new DMSShare.Data.DAO.Device_definationDAO(_conn);
            // If no definition is found, every column row stays hidden and no field gets focus.
            DMSShare.Data.VO.Device_definationVO device_definationVO = device_definationDAO.Get(_deviceVO.Device_defination_id);
            if (device_definationVO != null)
            {
                // A column row is shown only when its name is non-empty and it is not flagged as
                // calculated.
                if (device_definationVO.Df_column1_name != ""
                    && !device_definationVO.Df_column1_isCal)
                {
                    lblColumn1.Text = device_definationVO.Df_column1_name;
                    lblColumn1.Visible = true;
                    tx_min1.Visible = true;
                    tx_max1.Visible = true;
                }
                if (device_definationVO.Df_column2_name != ""
                    && !device_definationVO.Df_column2_isCal)
                {
                    lblColumn2.Text = device_definationVO.Df_column2_name;
                    lblColumn2.Visible = true;
                    tx_min2.Visible = true;
                    tx_max2.Visible = true;
                }
                if (device_definationVO.Df_column3_name != ""
                    && !device_definationVO.Df_column3_isCal)
                {
                    lblColumn3.Text = device_definationVO.Df_column3_name;
                    lblColumn3.Visible = true;
                    tx_min3.Visible = true;
                    tx_max3.Visible = true;
                }
                if (device_definationVO.Df_column4_name != ""
                    && !device_definationVO.Df_column4_isCal)
                {
                    lblColumn4.Text = device_definationVO.Df_column4_name;
                    lblColumn4.Visible = true;
                    tx_min4.Visible = true;
                    tx_max4.Visible = true;
                }
                if (device_definationVO.Df_column5_name != ""
                    && !device_definationVO.Df_column5_isCal)
                {
                    lblColumn5.Text = device_definationVO.Df_column5_name;
                    lblColumn5.Visible = true;
                    tx_min5.Visible = true;
                    tx_max5.Visible = true;
                }
                if (device_definationVO.Df_column6_name != ""
                    && !device_definationVO.Df_column6_isCal)
                {
                    lblColumn6.Text = device_definationVO.Df_column6_name;
                    lblColumn6.Visible = true;
                    tx_min6.Visible = true;
                    tx_max6.Visible = true;
                }
            }

            // 初始化数值 (将新项目初始化部分加入if条件)
            if (tx_min1.Visible)
            {
                tx_min1.Focus();
            }

            // Stored limits are loaded only for definitions 1, 2 and 3; for other definitions the
            // shown boxes stay empty.
            if (_deviceVO.Device_defination_id == 1 || _deviceVO.Device_defination_id == 2 || _deviceVO.Device_defination_id == 3)
            {
                init_alert_120(_conn);
            }
        }
        #region 120型
        private void init_alert_120(System.Data.SQLite.SQLiteConnection _conn)
        {
            // 初始化数值 (将新项目初始化部分加入if条件)
            DMSShare.Data.DAO.Device_alertDAO device_alertDAO = new DMSShare.Data.DAO.Device_alertDAO(_conn);
            DMSShare.Data.VO.Device_alertVO device_alertVO = new DMSShare.Data.VO.Device_alertVO();
            device_alertVO = device_alertDAO.Get(_deviceVO.Device_id);
            ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
            if (device_alertVO != null)
            {
                // The column number from ColumnWrapper is reduced by one to index the zero-based
                // Device_min and Device_max arrays.
                tx_min1.Text = device_alertVO.Device_min[columnWrapper.getColumn(ColumnWrapper.COLUMN.COL1) - 1];
                tx_max1.Text = device_alertVO.Device_max[columnWrapper.getColumn(ColumnWrapper.COLUMN.COL1) - 1];
                tx_min2.Text = device_alertVO.Device_min[columnWrapper.getColumn(ColumnWrapper.COLUMN.COL2) - 1];
                tx_max2.Text = device_alertVO.Device_max[columnWrapper.getColumn(ColumnWrapper.COLUMN.COL2) - 1];
            }
        }
        #endregion
        #endregion


        #region Event

        private void save_email(System.Data.SQLite.SQLiteConnection _conn)
        {
            // With no addresses listed, the method returns before the delete, so the device's
            // existing links are kept.
            if (clstEmail.Items.Count == 0)
            {
                return;
            }

			EmailDAO emailDAO = new EmailDAO(_conn);
			DMSShare.Data.DAO.Device_EmailDAO device_emailDAO = new DMSShare.Data.DAO.Device_EmailDAO(_conn);

            // 删除关联项目
            device_emailDAO.Delete(_deviceVO.Device_id);

            // One VO is reused for every insert; only Email_id changes between Create calls.
            DMSShare.Data.VO.Device_emailVO device_emailVO = new DMSShare.Data.VO.Device_emailVO();
            device_emailVO.Device_id = _deviceVO.Device_id;
            ArrayList emailList = (ArrayList)clstEmail.Tag;
            for (int i = 0; i < clstEmail.CheckedItems.Count; i++)
            {
                // CheckedIndices[i] is the item's position in the whole list, which maps it to the
                // matching EmailVO in Tag.
                int selectIdx = clstEmail.CheckedIndices[i];
				DMSShare.Data.VO.EmailVO emailVO = (DMSShare.Data.VO.EmailVO)emailList[selectIdx];

                device_emailVO.Email_id = emailVO.Email_id;
                device_emailDAO.Create(device_emailVO);
            }
        }

        private void save_alert(System.Data.SQLite.SQLiteConnection _conn)
        {
            if (_deviceVO.Device_defination_id == 1
                || _deviceVO.Device_defination_id == 2
                || _deviceVO.Device_defination_id ==3)
            {
                save_alert_120(_conn);
            }
        }
        private void save_alert_120(System.Data.SQLite.SQLiteConnection _conn)
        {
            DMSShare.Data.DAO.Device_alertDAO device_alertDAO = new DMSShare.Data.DAO.Device_alertDAO(_conn);
            DMSShare.Data.VO.Device_alertVO device_alertVO = new DMSShare.Data.VO.Device_alertVO();
            // Reads the existing record so that fields not set below keep their stored values when
            // the record is updated.
            device_alertVO = device_alertDAO.Get(_deviceVO.Device_id);
            if (device_alertVO == null)
            {
                device_alertVO = new DMSShare.Data.VO.Device_alertVO();
            }

            /**** 温度会根据设置判断是否新建数据 ****/
            if (tx_min1.Visible && tx_min1.Text != "")
            {
                // Both limits are parsed as soon as tx_min1 has text. btnOK_Click checks that
                // both boxes hold numbers before anything is written.
                double temp_min = Double.Parse(tx_min1.Text);
                double temp_max = Double.Parse(tx_max1.Text);
                // Slot 0 holds the Celsius limits and slot 1 the Fahrenheit ones; the typed value
                // goes to the slot of the current unit and the other slot gets the converted
                // value. With unit "c" and "20" typed, slot 0 gets "20" and slot 1 gets
                // CalTempFahrenheit(20) as text.
                if (GlobalVar.TemperatureUnit == "c")
                {
                    device_alertVO.Device_min[0] = tx_min1.Text;
                    device_alertVO.Device_max[0] = tx_max1.Text;
                    device_alertVO.Device_min[1] = Formula.CalTempFahrenheit(temp_min).ToString();
                    device_alertVO.Device_max[1] = Formula.CalTempFahrenheit(temp_max).ToString();
                }
                else
                {
                    device_alertVO.Device_min[1] = tx_min1.Text;
                    device_alertVO.Device_max[1] = tx_max1.Text;
                    device_alertVO.Device_min[0] = Formula.CalTempCelsius(temp_min).ToString();
                    device_alertVO.Device_max[0] = Formula.CalTempCelsius(temp_max).ToString();
                }
            }
            // The second column's text is written to slot 2 whether or not its boxes are visible,
            // so an empty box stores an empty string.
            device_alertVO.Device_min[2] = tx_min2.Text;
            device_alertVO.Device_max[2] = tx_max2.Text;

            // A Device_id of 0 is taken as a record not yet stored, so it gets the device's id and
            // is created; any other value is updated in place.
            if (device_alertVO.Device_id == 0)
            {
                // create
                device_alertVO.Device_id = _deviceVO.Device_id;
                device_alertDAO.Create(device_alertVO);
            }
            else
            {
                // update
                device_alertDAO.Update(device_alertVO);
            }            
        }

        private bool alert_input_valid()
        {
            double value;
            // Returns true without parsing when the device is not type 1 to 3, the first column is
            // hidden, or its minimum is empty, matching the cases in which save_alert_120 does not
            // parse. Example: minimum "5" with maximum "" fails because the second parse fails.
            if (!(_deviceVO.Device_defination_id == 1 || _deviceVO.Device_defination_id == 2 || _deviceVO.Device_defination_id == 3)
                || !tx_min1.Visible || tx_min1.Text == "")
            {
                return true;
            }
            return Double.TryParse(tx_min1.Text, out value) && Double.TryParse(tx_max1.Text, out value);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The limits are checked first, because the e-mail links are saved before the alert
            // levels.
            if (!alert_input_valid())
            {
                // Returns with the form still open, so the user can correct the values and nothing
                // has been saved.
                MessageBox.Show(DeviceClient.Util.Culture.GetText(this, "INVALID_ALERT"), DeviceClient.Util.Culture.GetText(null, "DMS"));
                return;
            }
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                // 保存
                save_email(conn);
                // Runs after save_email on the same connection.
                save_alert(conn);
            }

            this.Close();
        }

        #endregion
    }
}

/*
 * A Windows Forms dialog for managing system user records in a SQLite database, where each user
 * has a login, password, name, expiry date, active flag, privilege flags and a set of device
 * links. The list on the left is loaded from System_userDAO, and clicking a row loads that user
 * into the edit fields and ticks the linked devices in clbDevice. The field systemUserVO holds the
 * user being edited, and an SU_id of zero or less means a new, unsaved user. Save and Delete open
 * one connection each and chain DAO calls, and each step runs only if the one before it reported
 * success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;

using DeviceClient.Util;

namespace DeviceClient
{
    public class frm_user : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer container; Dispose releases it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.ListView lstSystemUser;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.RadioButton rdoActiveNo;
        private System.Windows.Forms.RadioButton rdoActiveYes;
        private System.Windows.Forms.Label lblActive;
        private System.Windows.Forms.Label lblExpiryDate;
        private System.Windows.Forms.TextBox txtFullName;
        private System.Windows.Forms.Label lblFullName;
        private System.Windows.Forms.TextBox txtConfirmPassword;
        private System.Windows.Forms.Label lblConfirmPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtLoginName;
        private System.Windows.Forms.Label lblLoginName;
        private System.Windows.Forms.GroupBox grpPrivilege;
        private System.Windows.Forms.CheckBox ckbDeviceManage;
        private System.Windows.Forms.CheckBox ckbUserManage;
        private System.Windows.Forms.GroupBox grpDevice;
        private System.Windows.Forms.CheckedListBox clbDevice;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCalendar;
        private System.Windows.Forms.TextBox txtExpireDate;
        private System.Windows.Forms.Button btnClear;
        /// <summary>
        /// These labels, from here to lblMessageConfirmDelete, are hidden in the designer and serve
        /// only as text sources for message boxes, so the wording can be changed on the labels
        /// rather than in code.
        /// </summary>
        private System.Windows.Forms.Label lblConfirmDelete;
        private System.Windows.Forms.Label lblMessageSaved;
        private System.Windows.Forms.Label lblMessageFailed;
        private System.Windows.Forms.Label lblMessageDeleted;
        private System.Windows.Forms.Label lblMessageError;
        private System.Windows.Forms.Label lblMessageLoginNameIsBlank;
        private System.Windows.Forms.Label lblMessagePasswordIsBlank;
        private System.Windows.Forms.Label lblMessageConfirmPasswordIsBlank;
        private System.Windows.Forms.Label lblMessageFullNameIsBlank;
        private System.Windows.Forms.Label lblMessageActiveCheck;
        private System.Windows.Forms.Label lblMessagePasswordNotMatch;
        private System.Windows.Forms.Label lblMessageLoginNameExists;
        private System.Windows.Forms.Label lblMessageConfirmDelete;
        private System.Windows.Forms.Label lblSelectDevice;

        /// <summary>
        /// The user being edited. Its SU_id decides whether a save creates or updates a record, and
        /// whether the login box and Delete button are enabled. It is replaced on load, on Add, and
        /// after each successful save or delete.
        /// </summary>
        private System_userVO systemUserVO = new System_userVO();

        /// <summary>
        /// Culture.ChangeLanguage is called after InitializeComponent, so the controls it is handed
        /// already exist.
        /// </summary>
        public frm_user()
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs at first display and replaces the designer's sample rows and devices with database
        /// contents. It leaves the inputs disabled until a user is picked or Add is pressed.
        /// </summary>
        private void frm_user_Shown(object sender, EventArgs e)
        {
            this.lstSystemUser_Refresh();
            this.clbDevice_Refresh();
            this.clearForm();
            this.enableFormInput(false);
        }

        /// <summary>
        /// The login name can be typed only for a new user (SU_id &lt;= 0), so an existing user's
        /// name is never changed here. Delete needs a saved user. Callers must set systemUserVO
        /// before calling this, because both checks read its SU_id.
        /// </summary>
        private void enableFormInput(bool bolEnable)
        {
            this.txtLoginName.Enabled = (bolEnable && systemUserVO.SU_id <= 0);
            this.txtPassword.Enabled = (bolEnable);
            this.txtConfirmPassword.Enabled = (bolEnable);
            this.txtFullName.Enabled = (bolEnable);
            this.txtExpireDate.Enabled = (bolEnable);
            this.rdoActiveYes.Enabled = (bolEnable);
            this.rdoActiveNo.Enabled = (bolEnable);
            this.ckbUserManage.Enabled = (bolEnable);
            this.ckbDeviceManage.Enabled = (bolEnable);
            this.btnDelete.Enabled = (bolEnable && systemUserVO.SU_id > 0);
            this.btnSave.Enabled = (bolEnable);
            this.clbDevice.Enabled = (bolEnable);
        }

        /// <summary>
        /// Resets the inputs only. It does not replace systemUserVO, so callers that start a new
        /// record assign a fresh VO themselves.
        /// </summary>
        private void clearForm()
        {
            this.txtLoginName.Text = "";
            this.txtPassword.Text = "";
            this.txtConfirmPassword.Text = "";
            this.txtFullName.Text = "";
            this.txtExpireDate.Text = "";
            this.rdoActiveYes.Checked = false;
            this.rdoActiveNo.Checked = false;
            this.ckbUserManage.Checked = false;
            this.ckbDeviceManage.Checked = false;
            this.clbDevice_UnCheckAll();
        }

        /// <summary>
        /// ListView.Clear drops both the items and the columns, so the two columns are rebuilt each
        /// time, with their header text taken from the matching field labels.
        /// </summary>
        private void lstSystemUser_Refresh()
        {
            this.lstSystemUser.Clear();

            // Configure list view
            ColumnHeader columnHeader = null;
            columnHeader = new ColumnHeader();
            columnHeader.Width = 83;
            columnHeader.Text = this.lblLoginName.Text;
            this.lstSystemUser.Columns.Add(columnHeader);
            columnHeader = new ColumnHeader();
            columnHeader.Width = 122;
            columnHeader.Text = this.lblFullName.Text;
            this.lstSystemUser.Columns.Add(columnHeader);

            // fill in the list view, sorted by login
            try
            {
                using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
                {
                    System_userDAO systemUserDAO = new System_userDAO(_conn);
                    ArrayList theWhereClauses = new ArrayList();
                    // The always-true clause "1=1" gives Search a non-empty filter while still
                    // returning every user, sorted by su_login_name.
                    theWhereClauses.Add("1=1");
                    ArrayList systemUserVolist = systemUserDAO.Search(theWhereClauses, "su_login_name");
                    if (systemUserVolist != null && systemUserVolist.Count > 0)
                    {
                        ListViewItem item;
                        foreach (System_userVO SystemUserVO in systemUserVolist)
                        {
                            item = new ListViewItem(new string[] {
                                SystemUserVO.SU_login_name, SystemUserVO.SU_fullname
                            }, -1);
                            // The id is stored as a string, and lstSystemUser_Click parses it back
                            // with long.Parse.
                            item.Tag = Convert.ToString(SystemUserVO.SU_id);
                            this.lstSystemUser.Items.Add(item);
                        }
                    }                    
                }//end of using connection
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only devices whose alias is not empty are listed, in alias order. Each item's Tag holds
        /// the device id as a string, and clbDevice_GetIndex and saveDeviceUser parse it.
        /// </summary>
        private void clbDevice_Refresh()
        {
            this.clbDevice.Items.Clear();

            try
            {
                using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
                {
                    DeviceDAO deviceDAO = new DeviceDAO(_conn);
                    ArrayList theWhereClauses = new ArrayList();
                    theWhereClauses.Add("device_alias <> ''");
                    ArrayList deviceVolist = deviceDAO.Search(theWhereClauses, "device_alias");
                    if (deviceVolist != null && deviceVolist.Count > 0)
                    {
                        Util.UserControl item = null;
                        foreach (DeviceVO deviceVO in deviceVolist)
                        {
                            item = new Util.UserControl();
                            item.Tag = Convert.ToString(deviceVO.Device_id);
                            item.Text = deviceVO.Device_alias;
                            this.clbDevice.Items.Add(item);
                        }                        
                    }                    
                }//end of using connection
            }
            catch (Exception)
            {
            }
        }

        private void clbDevice_UnCheckAll()
        {
            for (int i = 0; i < this.clbDevice.Items.Count; i++)
            {
                this.clbDevice.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Linear search that returns the position of the item whose Tag parses to lngDeviceId, or
        /// -1 if none does. For example, with Tags "3","7","9" and id 7 it returns 1.
        /// </summary>
        private int clbDevice_GetIndex(long lngDeviceId)
        {
            for (int i = 0; i < this.clbDevice.Items.Count; i++)
            {
                Util.UserControl item = new Util.UserControl();
                item = (Util.UserControl)this.clbDevice.Items[i];
                if (lngDeviceId == long.Parse(item.Tag.ToString()))
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// clearForm runs before loading so device ticks left from the last user are removed.
        /// loadSystemUser must come before enableFormInput, which reads the freshly loaded SU_id.
        /// Any failure is swallowed, which can leave the form partly filled.
        /// </summary>
        private void lstSystemUser_Click(object sender, EventArgs e)
        {
            long lngId = 0;
            string strId = "";

            try
            {
                if (this.lstSystemUser.SelectedItems.Count != 0)
                {
                    strId = this.lstSystemUser.SelectedItems[0].Tag.ToString();
                    lngId = long.Parse(strId);
                    this.clearForm();
                     
                    this.loadSystemUser(lngId);
                    this.loadUserDevice(lngId);
                    this.enableFormInput(true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces systemUserVO with the stored record and copies it into the inputs. The stored
        /// password fills both password boxes, so the match check in doValidation passes unless one
        /// of them is edited.
        /// </summary>
        private bool loadSystemUser(long lngId)
        {
            using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
            {
                System_userDAO systemUserDAO = new System_userDAO(_conn);
                systemUserVO = systemUserDAO.Get(lngId);
            }//end of using connection
                    
            this.txtLoginName.Text = systemUserVO.SU_login_name;
            this.txtPassword.Text = systemUserVO.SU_password;
            this.txtConfirmPassword.Text = systemUserVO.SU_password;
            this.txtFullName.Text = systemUserVO.SU_fullname;
            this.txtExpireDate.Text = DateConverter.FormatDate2Scr(systemUserVO.SU_expire_date);
            this.rdoActiveYes.Checked = systemUserVO.SU_active;
            this.rdoActiveNo.Checked = !systemUserVO.SU_active;
            this.ckbUserManage.Checked = systemUserVO.SU_user_manage;
            this.ckbDeviceManage.Checked = systemUserVO.SU_device_manage;

            return true;
        }

        /// <summary>
        /// Ticks each device linked to the user. A link whose device is not in clbDevice, such as
        /// one with an empty alias, gives index -1 and is skipped. The connection is disposed in
        /// finally, just as a using block would do.
        /// </summary>
        private bool loadUserDevice(long lngId)
        {
            SQLiteConnection _conn = DBConnUtil.Instance().GetConn();    
            try
            {
                User_deviceDAO User_deviceDAO = new User_deviceDAO(_conn);
                ArrayList theWhereClauses = new ArrayList();
                theWhereClauses.Add("ud_user_id=" + lngId);
                ArrayList User_deviceVOlist = User_deviceDAO.Search(theWhereClauses, "ud_device_id");
                if (User_deviceVOlist != null && User_deviceVOlist.Count > 0)
                {
                    int index = 0;
                    foreach (User_deviceVO User_deviceVO in User_deviceVOlist)
                    {
                        index = this.clbDevice_GetIndex(User_deviceVO.UD_device_id);
                        if (index >= 0)
                        {
                            this.clbDevice.SetItemChecked(index, true);
                        }
                    }
                }
            }
            finally
            {
                if (_conn != null)
                    _conn.Dispose();
            }

            return true;
        }

        /// <summary>
        /// Inputs are disabled while saving. On success the VO is reset and the form is cleared,
        /// and the inputs stay disabled until a list row or Add is clicked. On failure the inputs
        /// are re-enabled with the entered values kept.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            bool bolReturn = false;

            if (!this.doValidation())
                return;

            this.enableFormInput(false);
            bolReturn = this.saveAction();

            if (bolReturn)
            {
                this.lstSystemUser_Refresh();
                this.systemUserVO = new System_userVO();
                this.clearForm();
                MessageBox.Show(lblMessageSaved.Text, this.Text);
            }
            else
            {
                this.enableFormInput(true);
                MessageBox.Show(lblMessageFailed.Text, lblMessageError.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the inputs into systemUserVO, then on one connection saves the user, deletes the
        /// user's device links and re-creates one link for each ticked device. Each step runs only
        /// if the last succeeded. An earlier step is not undone here when a later one fails.
        /// </summary>
        private bool saveAction()
        {
            bool bolReturn = false;
            systemUserVO.SU_login_name = this.txtLoginName.Text;
            systemUserVO.SU_password = this.txtPassword.Text;
            systemUserVO.SU_fullname = this.txtFullName.Text;
            // The expiry box may be empty, because Clear and the key handler blank it. Whatever
            // text it holds is handed to FormatScr2Date as is.
            systemUserVO.SU_expire_date = DateConverter.FormatScr2Date(this.txtExpireDate.Text);
            systemUserVO.SU_active = this.rdoActiveYes.Checked;
            systemUserVO.SU_user_manage = this.ckbUserManage.Checked;
            systemUserVO.SU_device_manage = this.ckbDeviceManage.Checked;
                    
            using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
            {
                bolReturn = this.saveSystemUser(_conn);
                if (bolReturn)
                {
                    // SU_id is read after saveSystemUser returns, so for a new user the links use
                    // whatever id the VO holds once Create has run.
                    bolReturn = this.deleteDeviceUser(_conn, systemUserVO.SU_id);
                    if (bolReturn)
                    {
                        bolReturn = this.saveDeviceUser(_conn, systemUserVO.SU_id);
                    }
                }
            }//end of using connection

            return bolReturn;
        }

        private bool saveSystemUser(SQLiteConnection _conn)
        {
            bool bolReturn = false;
            System_userDAO systemUserDAO = new System_userDAO(_conn);
            if (systemUserVO.SU_id <= 0)
            {
                bolReturn = systemUserDAO.Create(systemUserVO);
            }
            else
            {
                bolReturn = systemUserDAO.Update(systemUserVO);
            }

            return bolReturn;
        }
        /// <summary>
        /// A single VO is reused for every insert, with only UD_device_id changed each pass. The
        /// method returns false at the first failed Create, and links made before it stay in place.
        /// With no device ticked it returns true.
        /// </summary>
        private bool saveDeviceUser(SQLiteConnection _conn, long lngId)
        {
            bool bolReturn = false;
            User_deviceDAO User_deviceDAO = new User_deviceDAO(_conn);

            User_deviceVO User_deviceVO = new User_deviceVO();
            User_deviceVO.UD_user_id = lngId;

            bolReturn = true;
            for (int i = 0; i < this.clbDevice.Items.Count; i++)
            {
                if (this.clbDevice.GetItemChecked(i))
                {                    
                    Util.UserControl item = new Util.UserControl();
                    item = (Util.UserControl)this.clbDevice.Items[i];

                    User_deviceVO.UD_device_id = long.Parse(item.Tag.ToString());

                    bolReturn = User_deviceDAO.Create(User_deviceVO);
                    if (!bolReturn)
                        return false;
                }
            }

            return bolReturn;
        }

        /// <summary>
        /// The confirmation text is lblConfirmDelete's text followed by the quoted login name. With
        /// YesNo buttons, only No cancels. The success and failure handling matches btnSave_Click.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            bool bolReturn = false;
            if (MessageBox.Show(lblConfirmDelete.Text + " '" + systemUserVO.SU_login_name + "'?",
                    this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            this.enableFormInput(false);
            bolReturn = this.deleteAction(systemUserVO.SU_id);

            if (bolReturn)
            {
                this.lstSystemUser_Refresh();
                this.systemUserVO = new System_userVO();
                this.clearForm();
                MessageBox.Show(lblMessageDeleted.Text);
            }
            else
            {
                this.enableFormInput(true);
                MessageBox.Show(lblMessageFailed.Text, lblMessageError.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the user record first, and removes the user's device links only if that
        /// succeeds.
        /// </summary>
        private bool deleteAction(long lngId)
        {
            bool bolReturn = false;
            using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
            {
                bolReturn = this.deleteSystemUser(_conn, lngId);
                if (bolReturn)
                {
                    bolReturn = this.deleteDeviceUser(_conn, lngId);
                }
            }//end of using connection
             
            return bolReturn;
        }

        /// <summary>
        /// Deletes by systemUserVO.SU_id, not by lngId. In the only call, from btnDelete_Click
        /// through deleteAction, both come from that same field.
        /// </summary>
        private bool deleteSystemUser(SQLiteConnection _conn, long lngId)
        {
            bool bolReturn = false;
            System_userDAO systemUserDAO = new System_userDAO(_conn);
            bolReturn = systemUserDAO.Delete(systemUserVO.SU_id);

            return bolReturn;
        }
        /// <summary>
        /// Called with a user id. saveAction uses it to clear the links before re-creating them,
        /// and deleteAction uses it after removing the user.
        /// </summary>
        private bool deleteDeviceUser(SQLiteConnection _conn, long lngId)
        {
            bool bolReturn = false;
            User_deviceDAO User_deviceDAO = new User_deviceDAO(_conn);
            bolReturn = User_deviceDAO.Delete(lngId);

            return bolReturn;
        }

        /// <summary>
        /// A fresh VO has SU_id &lt;= 0, so enableFormInput unlocks the login box and keeps Delete
        /// disabled.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.systemUserVO = new System_userVO();
            this.clearForm();
            this.enableFormInput(true);
            this.txtLoginName.Focus();
        }

        /// <summary>
        /// Shown modally with this form as Owner. The public ExpireDate property gives code outside
        /// this form read and write access to the expiry box.
        /// </summary>
        private void btnCalendar_Click(object sender, EventArgs e)
        {
            frm_calendar theForm = new frm_calendar();
            theForm.Owner = this;
            theForm.ShowDialog();
        }

        public string ExpireDate
        {
            get
            {
                return this.txtExpireDate.Text;
            }
            set
            {
                this.txtExpireDate.Text = value;
            }
        }

        /// <summary>
        /// The expiry box is read-only, so typing a '.' or Backspace (character 8) is the only key
        /// input that changes it, and either one clears it.
        /// </summary>
        private void txtExpireDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' || e.KeyChar == 8)
                this.txtExpireDate.Text = "";
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.txtExpireDate.Text = "";
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure shows its message and stops. Blank
        /// checks and the password match use trimmed text, so "abc " and "abc" count as matching,
        /// yet saveAction stores the untrimmed text. The active check fails when neither radio
        /// button is set, which clearForm causes.
        /// </summary>
        private bool doValidation()
        {
            if (this.txtLoginName.Text.Trim().Length <= 0)
            {
                MessageBox.Show(this.lblMessageLoginNameIsBlank.Text,
                                this.lblMessageError.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (this.txtPassword.Text.Trim().Length <= 0)
            {
                MessageBox.Show(this.lblMessagePasswordIsBlank.Text,
                                this.lblMessageError.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (this.txtConfirmPassword.Text.Trim().Length <= 0)
            {
                MessageBox.Show(this.lblMessageConfirmPasswordIsBlank.Text,
                                this.lblMessageError.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (this.txtFullName.Text.Trim().Length <= 0)
            {
                MessageBox.Show(this.lblMessageFullNameIsBlank.Text,
                                this.lblMessageError.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (this.rdoActiveYes.Checked == false && this.rdoActiveNo.Checked == false)
            {
                MessageBox.Show(this.lblMessageActiveCheck.Text,
                                this.lblMessageError.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (this.txtPassword.Text.Trim() != this.txtConfirmPassword.Text.Trim())
            {
                MessageBox.Show(this.lblMessagePasswordNotMatch.Text,
                                this.lblMessageError.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (systemUserVO.SU_id <= 0 && this.ExistsLoginName(this.txtLoginName.Text.Trim()))
            {
                MessageBox.Show(this.lblMessageLoginNameExists.Text,
                                this.lblMessageError.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true if any user already has exactly this login name. Single quotes are doubled
        /// for the SQL literal, so O'Neil becomes 'O''Neil', and null counts as an empty name. Any
        /// error makes it return false.
        /// </summary>
        private bool ExistsLoginName(string strLoginName)
        {
            bool bolReturn = false;

            try
            {
                using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
                {
                    System_userDAO systemUserDAO = new System_userDAO(_conn);
                    ArrayList theWhereClauses = new ArrayList();
                    theWhereClauses.Add("su_login_name = '" + (strLoginName ?? "").Replace("'", "''") + "'");
                    ArrayList systemUserVolist = systemUserDAO.Search(theWhereClauses, "su_login_name");
                    if (systemUserVolist != null && systemUserVolist.Count > 0)
                    {
                        bolReturn = true;
                    }                   
                }//end of using connection
            }
            catch (Exception)
            {
            }

            return bolReturn;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "admin",
            "Administrator"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "tester",
            "Tester"}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_user));
            this.lblHeader = new System.Windows.Forms.Label();
            this.lstSystemUser = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.rdoActiveNo = new System.Windows.Forms.RadioButton();
            this.rdoActiveYes = new System.Windows.Forms.RadioButton();
            this.lblActive = new System.Windows.Forms.Label();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.txtFullName = new System.Windows.Forms.TextBox();
            this.lblFullName = new System.Windows.Forms.Label();
            this.txtConfirmPassword = new System.Windows.Forms.TextBox();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtLoginName = new System.Windows.Forms.TextBox();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.grpPrivilege = new System.Windows.Forms.GroupBox();
            this.ckbDeviceManage = new System.Windows.Forms.CheckBox();
            this.ckbUserManage = new System.Windows.Forms.CheckBox();
            this.lblMessageConfirmDelete = new System.Windows.Forms.Label();
            this.grpDevice = new System.Windows.Forms.GroupBox();
            this.lblSelectDevice = new System.Windows.Forms.Label();
            this.clbDevice = new System.Windows.Forms.CheckedListBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCalendar = new System.Windows.Forms.Button();
            this.txtExpireDate = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblConfirmDelete = new System.Windows.Forms.Label();
            this.lblMessageSaved = new System.Windows.Forms.Label();
            this.lblMessageFailed = new System.Windows.Forms.Label();
            this.lblMessageDeleted = new System.Windows.Forms.Label();
            this.lblMessageError = new System.Windows.Forms.Label();
            this.lblMessageLoginNameIsBlank = new System.Windows.Forms.Label();
            this.lblMessagePasswordIsBlank = new System.Windows.Forms.Label();
            this.lblMessageConfirmPasswordIsBlank = new System.Windows.Forms.Label();
            this.lblMessageFullNameIsBlank = new System.Windows.Forms.Label();
            this.lblMessageActiveCheck = new System.Windows.Forms.Label();
            this.lblMessagePasswordNotMatch = new System.Windows.Forms.Label();
            this.lblMessageLoginNameExists = new System.Windows.Forms.Label();
            this.grpPrivilege.SuspendLayout();
            this.grpDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(12, 9);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(462, 20);
            this.lblHeader.TabIndex = 1;
            this.lblHeader.Text = "The user managed under this section will only be avaliable for web version only.";
            // 
            // lstSystemUser
            // 
            this.lstSystemUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lstSystemUser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstSystemUser.FullRowSelect = true;
            this.lstSystemUser.HideSelection = false;
            this.lstSystemUser.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.lstSystemUser.Location = new System.Drawing.Point(15, 33);
            this.lstSystemUser.Name = "lstSystemUser";
            this.lstSystemUser.Size = new System.Drawing.Size(222, 407);
            this.lstSystemUser.TabIndex = 1;
            this.lstSystemUser.UseCompatibleStateImageBehavior = false;
            this.lstSystemUser.View = System.Windows.Forms.View.Details;
            this.lstSystemUser.Click += new System.EventHandler(this.lstSystemUser_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Login Name";
            this.columnHeader1.Width = 83;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Full Name";
            this.columnHeader2.Width = 122;
            // 
            // rdoActiveNo
            // 
            this.rdoActiveNo.AutoSize = true;
            this.rdoActiveNo.Location = new System.Drawing.Point(402, 182);
            this.rdoActiveNo.Name = "rdoActiveNo";
            this.rdoActiveNo.Size = new System.Drawing.Size(39, 17);
            this.rdoActiveNo.TabIndex = 16;
            this.rdoActiveNo.Text = "No";
            this.rdoActiveNo.UseVisualStyleBackColor = true;
            // 
            // rdoActiveYes
            // 
            this.rdoActiveYes.AutoSize = true;
            this.rdoActiveYes.Checked = true;
            this.rdoActiveYes.Location = new System.Drawing.Point(356, 182);
            this.rdoActiveYes.Name = "rdoActiveYes";
            this.rdoActiveYes.Size = new System.Drawing.Size(43, 17);
            this.rdoActiveYes.TabIndex = 15;
            this.rdoActiveYes.TabStop = true;
            this.rdoActiveYes.Text = "Yes";
            this.rdoActiveYes.UseVisualStyleBackColor = true;
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = true;
            this.lblActive.Location = new System.Drawing.Point(257, 185);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(37, 13);
            this.lblActive.TabIndex = 14;
            this.lblActive.Text = "Active";
            // 
            // lblExpiryDate
            // 
            this.lblExpiryDate.AutoSize = true;
            this.lblExpiryDate.Location = new System.Drawing.Point(257, 153);
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.Size = new System.Drawing.Size(61, 13);
            this.lblExpiryDate.TabIndex = 10;
            this.lblExpiryDate.Text = "Expiry Date";
            // 
            // txtFullName
            // 
            this.txtFullName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtFullName.Location = new System.Drawing.Point(356, 120);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Size = new System.Drawing.Size(216, 20);
            this.txtFullName.TabIndex = 9;
            this.txtFullName.Text = "Administrator";
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.Location = new System.Drawing.Point(257, 124);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(54, 13);
            this.lblFullName.TabIndex = 8;
            this.lblFullName.Text = "Full Name";
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtConfirmPassword.Location = new System.Drawing.Point(356, 90);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.Size = new System.Drawing.Size(112, 20);
            this.txtConfirmPassword.TabIndex = 7;
            this.txtConfirmPassword.Text = "admin";
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.Location = new System.Drawing.Point(257, 93);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(91, 13);
            this.lblConfirmPassword.TabIndex = 6;
            this.lblConfirmPassword.Text = "Confirm Password";
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtPassword.Location = new System.Drawing.Point(356, 59);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(112, 20);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.Text = "admin";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(257, 63);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password";
            // 
            // txtLoginName
            // 
            this.txtLoginName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtLoginName.Location = new System.Drawing.Point(356, 29);
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Size = new System.Drawing.Size(112, 20);
            this.txtLoginName.TabIndex = 3;
            this.txtLoginName.Text = "admin";
            // 
            // lblLoginName
            // 
            this.lblLoginName.AutoSize = true;
            this.lblLoginName.Location = new System.Drawing.Point(257, 33);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(64, 13);
            this.lblLoginName.TabIndex = 2;
            this.lblLoginName.Text = "Login Name";
            // 
            // grpPrivilege
            // 
            this.grpPrivilege.Controls.Add(this.ckbDeviceManage);
            this.grpPrivilege.Controls.Add(this.ckbUserManage);
            this.grpPrivilege.Location = new System.Drawing.Point(260, 205);
            this.grpPrivilege.Name = "grpPrivilege";
            this.grpPrivilege.Size = new System.Drawing.Size(363, 51);
            this.grpPrivilege.TabIndex = 17;
            this.grpPrivilege.TabStop = false;
            this.grpPrivilege.Text = "Privilege";
            // 
            // ckbDeviceManage
            // 
            this.ckbDeviceManage.AutoSize = true;
            this.ckbDeviceManage.Location = new System.Drawing.Point(199, 20);
            this.ckbDeviceManage.Name = "ckbDeviceManage";
            this.ckbDeviceManage.Size = new System.Drawing.Size(125, 17);
            this.ckbDeviceManage.TabIndex = 1;
            this.ckbDeviceManage.Text = "Device Management";
            this.ckbDeviceManage.UseVisualStyleBackColor = true;
            this.ckbDeviceManage.Visible = false;
            // 
            // ckbUserManage
            // 
            this.ckbUserManage.AutoSize = true;
            this.ckbUserManage.Location = new System.Drawing.Point(17, 20);
            this.ckbUserManage.Name = "ckbUserManage";
            this.ckbUserManage.Size = new System.Drawing.Size(113, 17);
            this.ckbUserManage.TabIndex = 0;
            this.ckbUserManage.Text = "User Management";
            this.ckbUserManage.UseVisualStyleBackColor = true;
            // 
            // lblMessageConfirmDelete
            // 
            this.lblMessageConfirmDelete.AutoSize = true;
            this.lblMessageConfirmDelete.Location = new System.Drawing.Point(639, 200);
            this.lblMessageConfirmDelete.Name = "lblMessageConfirmDelete";
            this.lblMessageConfirmDelete.Size = new System.Drawing.Size(126, 13);
            this.lblMessageConfirmDelete.TabIndex = 56;
            this.lblMessageConfirmDelete.Text = "lblMessageConfirmDelete";
            this.lblMessageConfirmDelete.Visible = false;
            // 
            // grpDevice
            // 
            this.grpDevice.Controls.Add(this.lblSelectDevice);
            this.grpDevice.Controls.Add(this.clbDevice);
            this.grpDevice.Location = new System.Drawing.Point(260, 262);
            this.grpDevice.Name = "grpDevice";
            this.grpDevice.Size = new System.Drawing.Size(363, 149);
            this.grpDevice.TabIndex = 18;
            this.grpDevice.TabStop = false;
            this.grpDevice.Text = "Device";
            // 
            // lblSelectDevice
            // 
            this.lblSelectDevice.AutoSize = true;
            this.lblSelectDevice.ForeColor = System.Drawing.Color.Blue;
            this.lblSelectDevice.Location = new System.Drawing.Point(19, 21);
            this.lblSelectDevice.Name = "lblSelectDevice";
            this.lblSelectDevice.Size = new System.Drawing.Size(257, 13);
            this.lblSelectDevice.TabIndex = 3;
            this.lblSelectDevice.Text = "Select the device if you want to hide it from that user.";
            // 
            // clbDevice
            // 
            this.clbDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.clbDevice.FormattingEnabled = true;
            this.clbDevice.Items.AddRange(new object[] {
            "DL-100T - Temp Log 1",
            "DL-100T - Temp Log 2",
            "DL-120TH - Logger 1",
            "ABC - 123",
            "DEF - 456"});
            this.clbDevice.Location = new System.Drawing.Point(20, 42);
            this.clbDevice.Name = "clbDevice";
            this.clbDevice.Size = new System.Drawing.Size(325, 94);
            this.clbDevice.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(548, 417);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 22;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(467, 417);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(386, 417);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 20;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(305, 417);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCalendar
            // 
            this.btnCalendar.Location = new System.Drawing.Point(474, 150);
            this.btnCalendar.Name = "btnCalendar";
            this.btnCalendar.Size = new System.Drawing.Size(26, 20);
            this.btnCalendar.TabIndex = 12;
            this.btnCalendar.Text = "...";
            this.btnCalendar.UseVisualStyleBackColor = true;
            this.btnCalendar.Click += new System.EventHandler(this.btnCalendar_Click);
            // 
            // txtExpireDate
            // 
            this.txtExpireDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtExpireDate.Location = new System.Drawing.Point(356, 150);
            this.txtExpireDate.Name = "txtExpireDate";
            this.txtExpireDate.ReadOnly = true;
            this.txtExpireDate.Size = new System.Drawing.Size(112, 20);
            this.txtExpireDate.TabIndex = 11;
            this.txtExpireDate.Text = "2010-12-31";
            this.txtExpireDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExpireDate_KeyPress);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(506, 148);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblConfirmDelete
            // 
            this.lblConfirmDelete.AutoSize = true;
            this.lblConfirmDelete.Location = new System.Drawing.Point(639, 9);
            this.lblConfirmDelete.Name = "lblConfirmDelete";
            this.lblConfirmDelete.Size = new System.Drawing.Size(83, 13);
            this.lblConfirmDelete.TabIndex = 44;
            this.lblConfirmDelete.Text = "lblConfirmDelete";
            this.lblConfirmDelete.Visible = false;
            // 
            // lblMessageSaved
            // 
            this.lblMessageSaved.AutoSize = true;
            this.lblMessageSaved.Location = new System.Drawing.Point(639, 23);
            this.lblMessageSaved.Name = "lblMessageSaved";
            this.lblMessageSaved.Size = new System.Drawing.Size(91, 13);
            this.lblMessageSaved.TabIndex = 45;
            this.lblMessageSaved.Text = "lblMessageSaved";
            this.lblMessageSaved.Visible = false;
            // 
            // lblMessageFailed
            // 
            this.lblMessageFailed.AutoSize = true;
            this.lblMessageFailed.Location = new System.Drawing.Point(639, 37);
            this.lblMessageFailed.Name = "lblMessageFailed";
            this.lblMessageFailed.Size = new System.Drawing.Size(88, 13);
            this.lblMessageFailed.TabIndex = 46;
            this.lblMessageFailed.Text = "lblMessageFailed";
            this.lblMessageFailed.Visible = false;
            // 
            // lblMessageDeleted
            // 
            this.lblMessageDeleted.AutoSize = true;
            this.lblMessageDeleted.Location = new System.Drawing.Point(639, 51);
            this.lblMessageDeleted.Name = "lblMessageDeleted";
            this.lblMessageDeleted.Size = new System.Drawing.Size(97, 13);
            this.lblMessageDeleted.TabIndex = 47;
            this.lblMessageDeleted.Text = "lblMessageDeleted";
            this.lblMessageDeleted.Visible = false;
            // 
            // lblMessageError
            // 
            this.lblMessageError.AutoSize = true;
            this.lblMessageError.Location = new System.Drawing.Point(639, 65);
            this.lblMessageError.Name = "lblMessageError";
            this.lblMessageError.Size = new System.Drawing.Size(82, 13);
            this.lblMessageError.TabIndex = 48;
            this.lblMessageError.Text = "lblMessageError";
            this.lblMessageError.Visible = false;
            // 
            // lblMessageLoginNameIsBlank
            // 
            this.lblMessageLoginNameIsBlank.AutoSize = true;
            this.lblMessageLoginNameIsBlank.Location = new System.Drawing.Point(639, 79);
            this.lblMessageLoginNameIsBlank.Name = "lblMessageLoginNameIsBlank";
            this.lblMessageLoginNameIsBlank.Size = new System.Drawing.Size(149, 13);
            this.lblMessageLoginNameIsBlank.TabIndex = 49;
            this.lblMessageLoginNameIsBlank.Text = "lblMessageLoginNameIsBlank";
            this.lblMessageLoginNameIsBlank.Visible = false;
            // 
            // lblMessagePasswordIsBlank
            // 
            this.lblMessagePasswordIsBlank.AutoSize = true;
            this.lblMessagePasswordIsBlank.Location = new System.Drawing.Point(639, 93);
            this.lblMessagePasswordIsBlank.Name = "lblMessagePasswordIsBlank";
            this.lblMessagePasswordIsBlank.Size = new System.Drawing.Size(141, 13);
            this.lblMessagePasswordIsBlank.TabIndex = 50;
            this.lblMessagePasswordIsBlank.Text = "lblMessagePasswordIsBlank";
            this.lblMessagePasswordIsBlank.Visible = false;
            // 
            // lblMessageConfirmPasswordIsBlank
            // 
            this.lblMessageConfirmPasswordIsBlank.AutoSize = true;
            this.lblMessageConfirmPasswordIsBlank.Location = new System.Drawing.Point(639, 107);
            this.lblMessageConfirmPasswordIsBlank.Name = "lblMessageConfirmPasswordIsBlank";
            this.lblMessageConfirmPasswordIsBlank.Size = new System.Drawing.Size(176, 13);
            this.lblMessageConfirmPasswordIsBlank.TabIndex = 51;
            this.lblMessageConfirmPasswordIsBlank.Text = "lblMessageConfirmPasswordIsBlank";
            this.lblMessageConfirmPasswordIsBlank.Visible = false;
            // 
            // lblMessageFullNameIsBlank
            // 
            this.lblMessageFullNameIsBlank.AutoSize = true;
            this.lblMessageFullNameIsBlank.Location = new System.Drawing.Point(639, 140);
            this.lblMessageFullNameIsBlank.Name = "lblMessageFullNameIsBlank";
            this.lblMessageFullNameIsBlank.Size = new System.Drawing.Size(139, 13);
            this.lblMessageFullNameIsBlank.TabIndex = 52;
            this.lblMessageFullNameIsBlank.Text = "lblMessageFullNameIsBlank";
            this.lblMessageFullNameIsBlank.Visible = false;
            // 
            // lblMessageActiveCheck
            // 
            this.lblMessageActiveCheck.AutoSize = true;
            this.lblMessageActiveCheck.Location = new System.Drawing.Point(639, 170);
            this.lblMessageActiveCheck.Name = "lblMessageActiveCheck";
            this.lblMessageActiveCheck.Size = new System.Drawing.Size(121, 13);
            this.lblMessageActiveCheck.TabIndex = 53;
            this.lblMessageActiveCheck.Text = "lblMessageActiveCheck";
            this.lblMessageActiveCheck.Visible = false;
            // 
            // lblMessagePasswordNotMatch
            // 
            this.lblMessagePasswordNotMatch.AutoSize = true;
            this.lblMessagePasswordNotMatch.Location = new System.Drawing.Point(639, 155);
            this.lblMessagePasswordNotMatch.Name = "lblMessagePasswordNotMatch";
            this.lblMessagePasswordNotMatch.Size = new System.Drawing.Size(153, 13);
            this.lblMessagePasswordNotMatch.TabIndex = 54;
            this.lblMessagePasswordNotMatch.Text = "lblMessagePasswordNotMatch";
            this.lblMessagePasswordNotMatch.Visible = false;
            // 
            // lblMessageLoginNameExists
            // 
            this.lblMessageLoginNameExists.AutoSize = true;
            this.lblMessageLoginNameExists.Location = new System.Drawing.Point(639, 185);
            this.lblMessageLoginNameExists.Name = "lblMessageLoginNameExists";
            this.lblMessageLoginNameExists.Size = new System.Drawing.Size(141, 13);
            this.lblMessageLoginNameExists.TabIndex = 55;
            this.lblMessageLoginNameExists.Text = "lblMessageLoginNameExists";
            this.lblMessageLoginNameExists.Visible = false;
            // 
            // frm_user
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(633, 457);
            this.Controls.Add(this.lblMessageConfirmDelete);
            this.Controls.Add(this.lblMessageLoginNameExists);
            this.Controls.Add(this.lblMessagePasswordNotMatch);
            this.Controls.Add(this.lblMessageActiveCheck);
            this.Controls.Add(this.lblMessageFullNameIsBlank);
            this.Controls.Add(this.lblMessageConfirmPasswordIsBlank);
            this.Controls.Add(this.lblMessagePasswordIsBlank);
            this.Controls.Add(this.lblMessageLoginNameIsBlank);
            this.Controls.Add(this.lblMessageError);
            this.Controls.Add(this.lblMessageDeleted);
            this.Controls.Add(this.lblMessageFailed);
            this.Controls.Add(this.lblMessageSaved);
            this.Controls.Add(this.lblConfirmDelete);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpDevice);
            this.Controls.Add(this.grpPrivilege);
            this.Controls.Add(this.btnCalendar);
            this.Controls.Add(this.rdoActiveNo);
            this.Controls.Add(this.rdoActiveYes);
            this.Controls.Add(this.txtExpireDate);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.lblExpiryDate);
            this.Controls.Add(this.txtFullName);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.txtConfirmPassword);
            this.Controls.Add(this.lblConfirmPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtLoginName);
            this.Controls.Add(this.lblLoginName);
            this.Controls.Add(this.lstSystemUser);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_user";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User Management";
            this.Shown += new System.EventHandler(this.frm_user_Shown);
            this.grpPrivilege.ResumeLayout(false);
            this.grpPrivilege.PerformLayout();
            this.grpDevice.ResumeLayout(false);
            this.grpDevice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}

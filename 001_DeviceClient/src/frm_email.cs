/*
 * Manages the email addresses kept in the email_address table of a SQLite database. The form lists
 * them in a list box, lets the user pick one, add a new one after validation, or remove the picked
 * one. The emailVO field is the state these handlers share. A list click fills in its id and
 * address, saveAction overwrites the address from the text box, and the remove handler deletes by
 * its id. After every successful add or remove, the list is reloaded, emailVO is replaced by a
 * fresh object and the text box is cleared. Each database step opens its own connection from
 * DBConnUtil inside a using block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DeviceClient.Util;

namespace DeviceClient
{
    /// <summary>
    /// <para>程式名稱︰frm_email</para>
    /// <para>日期︰2011-04-11</para>
    /// <para>版本︰1.0.0</para>
    /// <para>說明︰Email管理表單物件</para>
    /// </summary>
    public partial class frm_email : Form
    {
        #region Constructor
        /// <summary>
        /// frm_email 建構子
        /// </summary>
        public frm_email()
        {
            // Runs before the language change so that every designer control already exists when
            // the form is passed to Culture.ChangeLanguage.
            InitializeComponent();

            //--[切換語系]-----↓
            Culture.ChangeLanguage(this);
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Form顯示時的事件處理
        /// 顯示Email管理基本設定值
        /// </summary>
        /// <param name="sender">事件來源物件</param>
        /// <param name="e">事件參數</param>
        private void frm_email_Shown(object sender, EventArgs e)
        {
            // The list is loaded first, then the text box is emptied and focused, so the form
            // opens ready for typing a new address.
            this.lstEmail_Refresh();
            this.clearForm();
        }

        /// <summary>
        /// List Box被Click時的事件處理
        /// 將選取的Email顯示於輸入欄位
        /// </summary>
        /// <param name="sender">事件來源物件</param>
        /// <param name="e">事件參數</param>
        private void lstEmail_Click(object sender, EventArgs e)
        {
            int intId;
            string strEmail;
            string strTag;

            intId = 0;
            strEmail = "";
            strTag = "";
            try
            {
                // Acts only when an item is selected; clicking empty space in the list leaves
                // emailVO and the text box as they were.
                if (lstEmail.SelectedItems.Count != 0)
                {
                    Util.UserControl uc = new DeviceClient.Util.UserControl();
                    // Each item is the UserControl built in lstEmail_Refresh, whose Tag holds the
                    // record id as a string and whose Text holds the address.
                    uc = (DeviceClient.Util.UserControl)lstEmail.SelectedItem;
                    strTag = uc.Tag.ToString();
                    strEmail = uc.Text;

                    // If the Tag does not parse, the exception is swallowed by the empty catch
                    // below, and emailVO and the text box keep their previous values.
                    intId = int.Parse(strTag);
                    emailVO.Email_id = intId;
                    emailVO.Email_address = strEmail;

                    txtEmail.Text = strEmail;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// 新增按鈕被Click時的事件處理
        /// </summary>
        /// <param name="sender">事件來源物件</param>
        /// <param name="e">事件參數</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            bool blnResult;

            blnResult = false;
            //--[Validation]-----↓
            if (!doValidation())
                return;

            blnResult = saveAction();
            if (blnResult)
            {
                this.lstEmail_Refresh();
                // A fresh EmailVO drops the id and address of the record just handled, so a later
                // remove cannot act on it.
                emailVO = new DMSShare.Data.VO.EmailVO();
                this.clearForm();
                //--[新增/修改成功]-----↓
                MessageBox.Show(Culture.GetText(this, "lblMessageSave"), Culture.GetText(null, "DMS"));
            }
            else
            {
                //--[失敗]-----↓
                MessageBox.Show(Culture.GetText(this, "lblMessageFailed"), Culture.GetText(this, "lblMessageError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 移除按鈕被Click時的事件處理
        /// </summary>
        /// <param name="sender">事件來源物件</param>
        /// <param name="e">事件參數</param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            bool blnResult;

            blnResult = false;
            //--[確認提示]-----↓
            if (MessageBox.Show(Culture.GetText(this, "lblConfirmRemove") + emailVO.Email_address + "'?", Culture.GetText(this, "lblMessageConfirmRemove"), MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            // Deletes by the id stored in emailVO by the last list click.
            blnResult = deleteAction(emailVO.Email_id);
            if (blnResult)
            {
                this.lstEmail_Refresh();
                emailVO = new DMSShare.Data.VO.EmailVO();
                this.clearForm();
                //--[移除成功]-----↓
                MessageBox.Show(Culture.GetText(this, "btnRemove"), "Device Management System");
            }
            else
            {
                //--[失敗]-----↓
                MessageBox.Show(Culture.GetText(this, "lblMessageFailed"), Culture.GetText(this, "lblMessageError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 關閉按鈕被Click時的事件處理
        /// </summary>
        /// <param name="sender">事件來源物件</param>
        /// <param name="e">事件參數</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        
        #region Data Control
        /// <summary>
        /// 顯示Email管理基本設定值
        /// </summary>
        private void lstEmail_Refresh()
        {
            string sqlTable;

            // The list is cleared before querying, so if the query throws, the swallowed exception
            // leaves the list empty.
            lstEmail.Items.Clear();

            try
            {
                using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    EmailDAO dao = new EmailDAO(conn);
                    ArrayList aldata = new ArrayList();

                    // The only criterion given is the SQL expression 1=1, which is true for every
                    // row.
                    aldata.Add("1=1");

                    sqlTable = "email_address";
                    ArrayList alresult = dao.Search(aldata, sqlTable);

                    if ((alresult != null) && (alresult.Count > 0))
                    {
                        foreach (EmailVO vo in alresult)
                        {
                            Util.UserControl uc = new DeviceClient.Util.UserControl();
                            // The id is stored as a string; lstEmail_Click turns it back into a
                            // number with int.Parse.
                            uc.Tag = Convert.ToString(vo.Email_id);
                            uc.Text = vo.Email_address;
                            lstEmail.Items.Add(uc);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// 清空表單
        /// </summary>
        private void clearForm()
        {
            // Also called after each successful add or remove, so focus returns to the input box.
            txtEmail.Text = "";
            txtEmail.Focus();
        }

        #endregion

        #region Private Method
        /// <summary>
        /// 表單輸入資料驗証
        /// </summary>
        /// <returns></returns>
        private bool doValidation()
        {
            //--[判斷Email是否為空白]-----↓
            if (txtEmail.Text.Trim().Length <= 0)
            {
                // Checks run in the order blank, format, duplicate. Each failing check shows its
                // own error and returns at once, so the user sees only the first problem.
                MessageBox.Show(Culture.GetText(this, "lblMessageEmailIsBlank"), Culture.GetText(this, "lblMessageError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //--[判斷Email是否為符合格式]-----↓
            if (!Check.IsEmailPattern(txtEmail.Text.Trim()))
            {
                MessageBox.Show(Culture.GetText(this, "lblMessageEmailIsNotValid"), Culture.GetText(this, "lblMessageError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //--[判斷Email是否已存在]-----↓
            if (ExistsEmail(txtEmail.Text.Trim()))
            {
                // ExistsEmail returns false when its query throws, so a database error here does
                // not block the add.
                MessageBox.Show(Culture.GetText(this, "lblMessageEmailIsExists"), Culture.GetText(this, "lblMessageError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 判断Email是否已存在
        /// </summary>
        /// <param name="strEmail">Email</param>
        /// <returns>true=已存在 false=不存在</returns>
        private bool ExistsEmail(string strEmail)
        {
            bool blnResult;

            blnResult = false;
            try
            {
                using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    EmailDAO dao = new EmailDAO(conn);
                    ArrayList aldata = new ArrayList();

                    aldata.Add("email_address = '" + (strEmail ?? "").Replace("'", "''") + "'");

                    // Any matching row, one or more, counts as already existing.
                    ArrayList alresult = dao.Search(aldata, "email_address");
                    if ((alresult != null) && (alresult.Count > 0))
                    {
                        blnResult = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
            }

            // Stays false when the search throws, because the empty catch leaves the initial value
            // untouched.
            return blnResult;
        }

        #region Data Access

        #region 新增
        /// <summary>
        /// 新增Email設定
        /// </summary>
        /// <returns></returns>
        private bool saveAction()
        {
            bool blnResult;

            blnResult = false;
            emailVO.Email_address = txtEmail.Text;

            // The connection is disposed when saveEmail returns; exceptions from opening it or
            // from the insert are not caught in this method.
            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                blnResult = saveEmail(conn);
            }
            return blnResult;
        }

        /// <summary>
        /// 新增Email設定
        /// </summary>
        /// <param name="_conn"></param>
        /// <returns></returns>
        private bool saveEmail(System.Data.SQLite.SQLiteConnection _conn)
        {
            bool blnResult;

            blnResult = false;

            EmailDAO dao = new EmailDAO(_conn);
            // The DAO's success flag is passed straight back to btnAdd_Click, which picks the
            // success or failure message from it.
            blnResult = dao.Create(emailVO);

            return blnResult;
        }
        #endregion

        #region 删除
        /// <summary>
        /// 刪除Email設定
        /// </summary>
        /// <param name="lngId"></param>
        /// <returns></returns>
        private bool deleteAction(Int64 lngId)
        {
            bool blnResult;

            blnResult = false;

            // Same pattern as saveAction: one connection per delete, disposed after deleteEmail
            // returns, with no exception handling here.
            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                blnResult = deleteEmail(conn, lngId);
            }
            return blnResult;
        }

        /// <summary>
        /// 刪除Email設定
        /// </summary>
        /// <param name="_conn"></param>
        /// <param name="lngId"></param>
        /// <returns></returns>
        private bool deleteEmail(System.Data.SQLite.SQLiteConnection _conn, Int64 lngId)
        {
            bool blnResult;

            blnResult = false;

            EmailDAO dao = new EmailDAO(_conn);
            // The DAO's result decides whether btnRemove_Click reloads the list or shows the
            // failure message.
            blnResult = dao.Delete(lngId);

            return blnResult;
        }
        #endregion

        #endregion

        #endregion

        
    }
}

/*
 * Edits the email alert templates stored in SQLite for each language. On load, the combo box gets
 * three language names, and languageList maps each item index to a culture code. Choosing a
 * language clears the four text boxes and refills them from that code's stored template. Saving
 * checks the three alert bodies for placeholders, asks for confirmation if any are missing, then
 * writes every field for the selected code.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DMSShare.Data.DAO;
using DMSShare.Data;
using DMSShare.Data.VO;

namespace DeviceClient
{
    public partial class frm_email_template : Form
    {
        /// <summary>
        /// Keys are item indexes as strings ("0", "1", "2") and values are culture codes. Both
        /// loading and saving look up the selected index here.
        /// </summary>
        private Hashtable languageList = new Hashtable();

        public frm_email_template()
        {
            InitializeComponent();
            DeviceClient.Util.Culture.ChangeLanguage(this);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frm_email_template_Load(object sender, EventArgs e)
        {
            comb_language.Items.Clear();
            // Each key is read from Items.Count before its item is added, so English gets "0",
            // German "1" and French "2", matching their combo indexes.
            languageList.Add(comb_language.Items.Count.ToString(), "en-US");
            comb_language.Items.Add(DeviceClient.Util.Culture.GetText(null, "frm_main_englishToolStripMenuItem"));
            languageList.Add(comb_language.Items.Count.ToString(), "de");
            comb_language.Items.Add(DeviceClient.Util.Culture.GetText(null, "frm_main_germanToolStripMenuItem"));
            languageList.Add(comb_language.Items.Count.ToString(), "fr");
            comb_language.Items.Add(DeviceClient.Util.Culture.GetText(null, "frm_main_frenchToolStripMenuItem"));
        }

        private void comb_language_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first means a language with no stored template shows empty boxes, not the
            // previous language's text.
            txtEmailTitle.Text = "";
            txtMaxAlert.Text = "";
            txtMinAlert.Text = "";
            txtResetAlert.Text = "";
            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Email_templateDAO dao = new Email_templateDAO(conn);
                Email_templateVO vo = dao.Get(languageList[comb_language.SelectedIndex.ToString()].ToString());
                if (vo != null)
                {
                    txtEmailTitle.Text = vo.Email_title;
                    txtMaxAlert.Text = vo.Email_max_alert;
                    txtMinAlert.Text = vo.Email_min_alert;
                    txtResetAlert.Text = vo.Email_no_alert;
                }
            }
        }

        /// <summary>
        /// Returns one line for each placeholder the template lacks, prefixed with the given label.
        /// For example, label "Maximum Alert" and a template holding only {DEVICE} and {TIME}
        /// yields "Maximum Alert - {COLUMN}" and "Maximum Alert - {READING}". An empty result means
        /// all four are present; the match is case-sensitive.
        /// </summary>
        private string variableExist(string email, string template)
        {
            string result = "";
            if(!template.Contains("{DEVICE}"))
            {
                result = result + email + " - {DEVICE}\r\n";
            }
            if (!template.Contains("{COLUMN}"))
            {
                result = result + email + " - {COLUMN}\r\n";
            }
            if (!template.Contains("{READING}"))
            {
                result = result + email + " - {READING}\r\n";
            }
            if (!template.Contains("{TIME}"))
            {
                result = result + email + " - {TIME}\r\n";
            }
            return result;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no language chosen there is no culture code to save under.
            if (comb_language.SelectedIndex < 0)
            {
                return;
            }
            string variableText =  "";
            string missingVariable = "";
            missingVariable += variableExist(lbMaxAlert.Text, txtMaxAlert.Text);
            missingVariable += variableExist(lbMinAlert.Text, txtMinAlert.Text);
            missingVariable += variableExist(lbReset.Text, txtResetAlert.Text);

            if (missingVariable != "")
            {
                // The localized text is a format string that receives the accumulated list.
                // Answering No abandons the save and leaves the edits in the form.
                variableText = string.Format(DeviceClient.Util.Culture.GetText(this, "variable_remove"), missingVariable);
                if (MessageBox.Show(variableText, DeviceClient.Util.Culture.GetText(null, "DMS"),
                    MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }
            Email_templateVO vo = new Email_templateVO();
            vo.Languge = languageList[comb_language.SelectedIndex.ToString()].ToString();
            vo.Email_title = txtEmailTitle.Text;
            vo.Email_max_alert = txtMaxAlert.Text;
            vo.Email_min_alert = txtMinAlert.Text;
            vo.Email_no_alert = txtResetAlert.Text;
            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Email_templateDAO dao = new Email_templateDAO(conn);
                // All fields, including empty ones, are passed for the selected culture code.
                dao.Update(vo);
                MessageBox.Show(DeviceClient.Util.Culture.GetText(null, "frm_custom_chart_save_success"), DeviceClient.Util.Culture.GetText(null, "DMS"));
            }
        }

        private void lbEmail_Click(object sender, EventArgs e)
        {

        }
    }
}

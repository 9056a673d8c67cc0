/*
 * Loads named settings from a SQLite table into the form's controls, writes every one of them back
 * on Save, and can stop and relaunch the server process. The constructor builds the controls and
 * disables the email and web server groups when the install is not registered. On Load,
 * init_temperature fills the temperature list, load_setting fills the controls, and the URL link
 * is built from the first IPv4 address and the loaded port. The old_port field is set by
 * load_setting and by each save, and btnOK_Click compares it with the port box to choose which
 * success message to show.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Net;

using DMSShare.Util;
using DMSShare.Data;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;

namespace DeviceClient
{
    public partial class frm_setting : Form
    {
        /// <summary>
        /// Port text as last loaded or saved. "80" is only a placeholder until load_setting
        /// replaces it.
        /// </summary>
        string old_port = "80";

        public frm_setting()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the controls it relabels already exist.
            Util.Culture.ChangeLanguage(this);
            if (!GeneralHelper.isRegister())
            {
                // Disabling a group box disables every control inside it, but load_setting and
                // save_setting still read and write those controls' values.
                gbSMTP.Enabled = false;
                gbWebServer.Enabled = false;
            }

        }

        private void init_temperature()
        {
            // Replaces the designer's items with localized ones, leaving exactly two entries.
            // Index 0 is Celsius and index 1 is Fahrenheit, which is the mapping load_setting and
            // save_setting rely on.
            combTemperature.Items.Clear();
            combTemperature.Items.Add(Util.Culture.GetText(null, "CELSIUS"));
            combTemperature.Items.Add(Util.Culture.GetText(null, "FAHRENBEIT"));
        }

        private void load_setting()
        {
            // A single connection is used for every lookup below and is disposed when the block
            // ends.
            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                SettingDAO dao = new SettingDAO(conn);
                SettingVO vo = null;

                // SMTP server
                vo = dao.Get("smtp_server");
                // When a row is missing, the text box keeps its designer value, which is empty for
                // the SMTP fields.
                if (vo != null)
                {
                    tx_smtp.Text = vo.Setting_value;
                }

                // email from
                vo = dao.Get("email_from");
                if (vo != null)
                {
                    tx_email_sender.Text = vo.Setting_value;
                }

                // SMTP port
                vo = dao.Get("smtp_port");
                if (vo != null)
                {
                    tx_port.Text = vo.Setting_value;
                }

                // SMTP Login
                vo = dao.Get("smtp_login");
                if (vo != null)
                {
                    tx_smtp_login.Text = vo.Setting_value;
                }

                // SMTP SSL
                vo = dao.Get("smtp_ssl");
                if (vo != null)
                {
                    // Only "Y" checks the box and any other stored value clears it. A missing row
                    // leaves the designer default, which is unchecked.
                    if (vo.Setting_value == "Y")
                    {
                        chkSSL.Checked = true;
                    }
                    else
                    {
                        chkSSL.Checked = false;
                    }
                }

                // SMTP Password
                vo = dao.Get("smtp_password");
                if (vo != null)
                {
                    tx_smtp_password.Text = vo.Setting_value;
                }

                // HouseKeeping
                vo = dao.Get("housekeeping");
                if (vo != null)
                {
                    // int.Parse throws on non-numeric text. NumericUpDown.Value throws if the
                    // number is outside the designer's range of 10 to 365, so a stored "5" fails
                    // here.
                    numHousekeep.Value = int.Parse(vo.Setting_value);
                }
                else
                {
                    numHousekeep.Value = 60;
                }

                //Temperature
                vo = dao.Get("temperature_unit");
                if (vo != null)
                {
                    // Only "f" selects Fahrenheit. Any other stored value, such as "c", selects
                    // Celsius.
                    if (vo.Setting_value == "f") //Fahrenheit
                    {
                        combTemperature.SelectedIndex = 1;
                    }
                    else
                    {
                        combTemperature.SelectedIndex = 0;
                    }
                }
                else
                {
                    combTemperature.SelectedIndex = 0;
                }

                // Air Pressure
                vo = dao.Get("air_pressure_unit");
                if (vo != null)
                {
                    // A value that matches none of the four strings leaves the current selection
                    // unchanged.
                    if (vo.Setting_value == "hPa")
                    {
                        combAirPressure.SelectedIndex = 0;
                    }
                    else if (vo.Setting_value == "kPa")
                    {
                        combAirPressure.SelectedIndex = 1;
                    }
                    else if (vo.Setting_value == "Bar")
                    {
                        combAirPressure.SelectedIndex = 2;
                    }
                    else if (vo.Setting_value == "PSI")
                    {
                        combAirPressure.SelectedIndex = 3;
                    }
                }
                else
                {
                    combAirPressure.SelectedIndex = 0;
                }

                // port
                vo = dao.Get("web_port");
                if (vo != null)
                {
                    tx_server_port.Text = vo.Setting_value;
                }
                else
                {
                    tx_server_port.Text = "80";
                }
                // Records the port as it was on load, so btnOK_Click can tell whether the user
                // changed it.
                old_port = tx_server_port.Text;

                // message
                vo = dao.Get("welcome");
                if (vo != null)
                {
                    tx_message.Text = vo.Setting_value;
                }

                // deleteExisting
                vo = dao.Get("deleteExisting");
                if (vo != null)
                {
                    if (vo.Setting_value == "Y")
                    {
                        chk_download.Checked = true;
                    }
                    else
                    {
                        chk_download.Checked = false;
                    }
                }
                else
                {
                    // A missing row defaults to checked, unlike smtp_ssl, which stays unchecked
                    // when missing.
                    chk_download.Checked = true;
                }

                // max number of login
                vo = dao.Get("web_user_max");
                if (vo != null)
                {
                    // The designer limits this control to 1..10, so a stored value outside that
                    // range throws, just as housekeeping does.
                    numMaxLogin.Value = int.Parse(vo.Setting_value);
                }
                else
                {
                    numMaxLogin.Value = 3;
                }

            }

        }


        private void save_setting()
        {
            try
            {
                // The only validation is that the port text parses as an int. If it does not,
                // nothing is written. The other fields are saved as typed.
                int port = int.Parse(tx_server_port.Text);
            }
            catch
            {
                MessageBox.Show(Util.Culture.GetText(this, "INVALID_PORT"), Util.Culture.GetText(null, "DMS"));
                return;
            }

            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                SettingDAO dao = new SettingDAO(conn);
                // One object is reused for every setting. Its name and value are overwritten
                // before each Update, and each Update writes the row with that name.
                SettingVO vo = new SettingVO();

                vo.Setting_name = "email_from";
                vo.Setting_value = tx_email_sender.Text;
                dao.Update(vo);

                vo.Setting_name = "smtp_server";
                vo.Setting_value = tx_smtp.Text;
                dao.Update(vo);

                vo.Setting_name = "smtp_port";
                vo.Setting_value = tx_port.Text;
                dao.Update(vo);

                vo.Setting_name = "smtp_login";
                vo.Setting_value = tx_smtp_login.Text;
                dao.Update(vo);

                vo.Setting_name = "smtp_password";
                vo.Setting_value = tx_smtp_password.Text;
                dao.Update(vo);

                vo.Setting_name = "housekeeping";
                // The control shows no decimal places, so the value turns into text such as "60",
                // which load_setting can read back with int.Parse.
                vo.Setting_value = numHousekeep.Value.ToString();
                dao.Update(vo);

                vo.Setting_name = "smtp_ssl";
                if (chkSSL.Checked)
                {
                    vo.Setting_value = "Y";
                }
                else
                {
                    vo.Setting_value = "N";
                }
                dao.Update(vo);

                //Temperature
                vo.Setting_name = "temperature_unit";
                if (combTemperature.SelectedIndex == 1) //Fahrenheit
                {
                    vo.Setting_value = "f";
                    // The shared unit is changed together with the stored row, so other code
                    // reading GlobalVar sees the new unit without reloading from the database.
                    GlobalVar.TemperatureUnit = "f";
                }
                else
                {
                    vo.Setting_value = "c";
                    GlobalVar.TemperatureUnit = "c";
                }
                dao.Update(vo);

                //Air Pressure
                vo.Setting_name = "air_pressure_unit";
                if (combAirPressure.SelectedIndex == 0)
                {
                    vo.Setting_value = "hPa";
                    GlobalVar.AirPressureUnit = "hPa";
                }
                else if (combAirPressure.SelectedIndex == 1)
                {
                    vo.Setting_value = "kPa";
                    GlobalVar.AirPressureUnit = "kPa";
                }
                else if (combAirPressure.SelectedIndex == 2)
                {
                    vo.Setting_value = "Bar";
                    GlobalVar.AirPressureUnit = "Bar";
                }
                else if (combAirPressure.SelectedIndex == 3)
                {
                    vo.Setting_value = "PSI";
                    GlobalVar.AirPressureUnit = "PSI";
                }
                dao.Update(vo);

                // port
                vo.Setting_name = "web_port";
                vo.Setting_value = tx_server_port.Text;
                dao.Update(vo);

                // message
                vo.Setting_name = "welcome";
                vo.Setting_value = tx_message.Text;
                dao.Update(vo);

                // deleteExisting
                vo.Setting_name = "deleteExisting";
                if (chk_download.Checked)
                {
                    vo.Setting_value = "Y";
                }
                else
                {
                    vo.Setting_value = "N";
                }
                dao.Update(vo);

                // max number of login
                vo.Setting_name = "web_user_max";
                vo.Setting_value = numMaxLogin.Value.ToString();
                dao.Update(vo);
            }
        }

        /// <summary>
        /// Order matters: the temperature list must exist before load_setting sets its
        /// SelectedIndex, and the port box must be loaded before the URL is built.
        /// </summary>
        private void frm_setting_Load(object sender, EventArgs e)
        {
            init_temperature();
            load_setting();
            String IP = this.GetLocalIPList();
            llIPValue.Text = "http://" + IP;
            if (tx_server_port.Text != "80")
            {
                llIPValue.Text += ":" + tx_server_port.Text + "/";
            }
            else
            {
                llIPValue.Text += "/";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            save_setting();
            int savedPort;
            // save_setting does not report failure. Repeating the same parse check makes a
            // rejected port return here with no success message.
            if (!int.TryParse(tx_server_port.Text, out savedPort)) return;
            // For example, if old_port is "80" and the box holds "8080", the message asking for a
            // restart appears. old_port then becomes "8080", so saving again without changes shows
            // the plain message.
            if (old_port == tx_server_port.Text)
            {
                MessageBox.Show(Util.Culture.GetText(this, "save_success"), Util.Culture.GetText(null, "DMS"));
            }
            else
            {
                MessageBox.Show(Util.Culture.GetText(this, "save_success_restart"), Util.Culture.GetText(null, "DMS"));
            }
            old_port = tx_server_port.Text;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving, so any edits since the last Save are discarded.
            this.Close();
        }

        private void gbSMTP_Enter(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void btnRestart_Click(object sender, EventArgs e)
        {
            // Does nothing unless the user confirms. The second message box is informational and
            // appears before any process is touched.
            if (MessageBox.Show(Util.Culture.GetText(this, "confirm_restart"), Util.Culture.GetText(null, "DMS"), MessageBoxButtons.YesNo) == DialogResult.No) return;
            MessageBox.Show(Util.Culture.GetText(this, "restart"), Util.Culture.GetText(null, "DMS"));

            try
            {
                //1) kill process
                this.Cursor = Cursors.WaitCursor;
                bool killFailed = false;
                try
                {
                    // Failures while killing either process do not stop the restart, but the wait
                    // below is skipped.
                    Util.UtilHelper.killProcess("DeviceServer");
                    Util.UtilHelper.killProcess("UltiDevCassinWebServer2a");
                }
                catch { killFailed = true; }
                // Keeps polling until no DeviceServer process remains, with no time limit.
                // DoEvents lets the form repaint and handle input while it waits.
                while (!killFailed && Util.UtilHelper.countApp("DeviceServer") != 0)
                {
                    Application.DoEvents();
                }

                //2) restart DeviceServer
                Util.UtilHelper.startApp("..\\DeviceServer\\DeviceServer.exe");

                //3) verification
                Thread.Sleep(2000);
                // Runs two seconds after the launch. A count above zero is treated as success,
                // whether or not the new process keeps running afterwards.
                if (Util.UtilHelper.countApp("DeviceServer") != 0)
                {
                    MessageBox.Show(Util.Culture.GetText(this, "restart_success"), Util.Culture.GetText(null, "DMS"));
                }
                else
                {
                    MessageBox.Show(Util.Culture.GetText(this, "restart_fail"), Util.Culture.GetText(null, "DMS"));
                }
                this.Cursor = Cursors.Default;
            }
            catch
            {
                // Reached when starting or counting the process throws. Exceptions from the kill
                // step are already caught above.
                MessageBox.Show(Util.Culture.GetText(this, "restart_fail"), Util.Culture.GetText(null, "DMS"));
            }

        }

        private void tx_smtp_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>   Gets local ip list. </summary>
        /// <returns>   The local ip list. </returns>
        public string GetLocalIPList()
        {
            IPHostEntry vHostEntry = Dns.GetHostEntry(Dns.GetHostName());
            IPAddress[] vIPAddress = vHostEntry.AddressList;
            foreach (IPAddress cIp in vIPAddress)
            {
                if (cIp.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    return cIp.ToString();
                }
            }
            return "0.0.0.0";
        }

        private void llIPValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the link's text, which is the URL built in frm_setting_Load, in Internet
            // Explorer.
            System.Diagnostics.Process.Start("IEXPLORE.EXE", llIPValue.Text);
        }



    }
}

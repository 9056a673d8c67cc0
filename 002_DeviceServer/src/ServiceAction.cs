/*
 * Runs the device-command server behind a small status window. On load it reads the language
 * setting from SQLite and localizes the captions. It then starts a worker thread that resets
 * device state, clears stored commands and loops on CommandController.processCommands, and a
 * second thread that launches an external web server and waits on it. Status messages from the
 * controller are marshalled onto the UI thread and shown in the label and list. A confirmed close
 * sets the stop flags, pumps messages until the worker ends, then kills the web server.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;
using DeviceServer.Util;
using log4net;
using System.Data.SQLite;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;
using DMSShare.Data;
using GeneralHelper = DeviceServer.Util.GeneralHelper;
using Culture = DeviceServer.Util.Culture;

namespace DeviceServer
{
    public partial class ServiceAction : Form
    {
        /// <summary>
        /// Has the same signature as ProcessParameters, so that method can be bound to it.
        /// </summary>
        public delegate void ProcessParametersDelegate(object sender, string[] args);

        /// <summary>
        /// Shared by both threads: the worker calls processCommands, while the UI thread subscribes
        /// to onInfoResponse and sets Stop/stopProcess on close.
        /// </summary>
        private CommandController cmdController = new CommandController();
        /// <summary>
        /// Matches cmdController_onInfoResponse so the handler can re-invoke itself through
        /// Control.Invoke.
        /// </summary>
        private delegate void AddItemCallBack(string text);
        public string[] Args;

        /// <summary>
        /// Set only after the user confirms quitting; the worker loop in processCommand ends once
        /// it reads true.
        /// </summary>
        private bool stop;

        /// <summary>
        /// Kept so FormClosing can wait until the worker's IsAlive turns false.
        /// </summary>
        private Thread mainThread;

        /// <summary>
        /// Web server process, assigned on the server thread by lauchServer; it stays null if the
        /// server is never started.
        /// </summary>
        private Process process;

        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(ServiceAction));

        public ServiceAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The language is chosen before any caption is looked up. A stored "de" gives CurrentLang
        /// "de" and culture "de"; any value other than "fr" or "de" falls back to "en" and "en-US".
        /// </summary>
        private void ServiceAction_Load(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                SettingDAO dao = new SettingDAO(conn);
                SettingVO svo = dao.Get("language");
                if (svo.Setting_value == "fr")
                {
                    GlobalVar.CurrentLang = "fr";
                    Culture.SetCulture("fr");
                }
                else if (svo.Setting_value == "de")
                {
                    GlobalVar.CurrentLang = "de";
                    Culture.SetCulture("de");
                }
                else
                {
                    GlobalVar.CurrentLang = "en";
                    Culture.SetCulture("en-US");
                }
                conn.Close();
            }

            lblCurrentAction.Text = GeneralHelper.GetString("current_action");
            ni_status.Text = GeneralHelper.GetString("jalrenia_server");

            this.Text = GeneralHelper.GetString("jalrenia_server");
            btnClose.Text = GeneralHelper.GetString("quit");
            btnHide.Text = GeneralHelper.GetString("hide");

            smLaunch.Text = GeneralHelper.GetString("launch_client");
            smQuit.Text = GeneralHelper.GetString("quit");

            // Subscribed before the worker starts, so its first messages already reach the list.
            cmdController.onInfoResponse += new CommandController.infoResponseHandler(cmdController_onInfoResponse);

            // The form starts minimized, and ti_timer hides it on its first tick, 500 ms later.
            WindowState = FormWindowState.Minimized;
            ti_timer.Enabled = true;

            // A new Thread is a foreground thread, so it keeps the process alive until
            // processCommand returns; this is why closing waits for it.
            mainThread = new System.Threading.Thread(new ThreadStart(processCommand));
            mainThread.Start();

            //start web server
            Thread serverThread = new System.Threading.Thread(new ThreadStart(lauchServer));
            // No reference is kept; this thread blocks in WaitForExit for as long as the web
            // server runs.
            serverThread.Start();

            ni_status.ContextMenuStrip = ctMenu;
            ti_timer.Enabled = true;
        }

        /// <summary>
        /// Returns without starting anything when not registered. The port is "80" unless a
        /// web_port setting exists.
        /// </summary>
        private void lauchServer()
        {
            if (DMSShare.Util.GeneralHelper.isRegister() == false)
            {
                _logger.Info("Not yet register, don't launch web server");
                return;
            }
            _logger.Info("launch web server");
            string port = "80";

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                SettingDAO sDao = new SettingDAO(conn);
                SettingVO sVO = new SettingVO();

                sVO = sDao.Get("web_port");
                if (sVO != null)
                {
                    port = sVO.Setting_value;
                }
            }

            try
            {
                //kill old process
                try
                {
                    // Any earlier instance is ended first so the port is free; failures are
                    // ignored.
                    GeneralHelper.killProcess("UltiDevCassinWebServer2a");
                }
                catch { }

                // The arg template comes from config.ini, section WebServer. If the app runs from
                // X\bin, $WEB_PATH becomes X\Web Server\DeviceWeb and $PORT becomes the port
                // chosen above.
                ini ini = new ini(Application.StartupPath + "\\config.ini");

                string pathExe = Directory.GetParent(Application.StartupPath).ToString() + "\\Web Server";
                string args = ini.IniReadValue("WebServer", "arg");
                args = args.Replace("$WEB_PATH", pathExe + "\\DeviceWeb").Replace("$PORT", port);

                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.CreateNoWindow = true;
                // With shell execute, WorkingDirectory is where the executable named below is
                // found.
                startInfo.UseShellExecute = true;
                startInfo.WorkingDirectory = pathExe;
                startInfo.FileName = "UltiDevCassinWebServer2a.exe";
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.Arguments = args;

                // The thread waits here until the server exits; the Kill in FormClosing ends that
                // wait.
                process = Process.Start(startInfo);

                // wait until the process is finished before continuing
                process.WaitForExit();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Body of the worker thread; every exception is logged rather than thrown.
        /// </summary>
        private void processCommand()
        {
            try
            {
                //fix not correctly serial hextoascii
                if (Thread.CurrentThread.CurrentCulture.ToString() == "it-IT")
                {
                    // The culture change applies to this worker thread only.
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");

                }

                //reset all device status
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    SettingDAO dao = new SettingDAO(conn);
                    SettingVO svo = dao.Get("language");
                    if (svo.Setting_value == "fr")
                    {
                        GlobalVar.CurrentLang = "fr";
                    }
                    else if (svo.Setting_value == "de")
                    {
                        GlobalVar.CurrentLang = "de";
                    }
                    else
                    {
                        GlobalVar.CurrentLang = "en";
                    }
                    DeviceDAO devDao = new DeviceDAO(conn);
                    devDao.ResetDevice();

                    CommandDAO cdao = new CommandDAO(conn);
                    cdao.DeleteAll();
                    conn.Close();
                }

                // An exception inside processCommands is logged and the loop goes on; only the
                // stop flag ends it.
                while (!stop)
                {
                    try
                    {
                        cmdController.processCommands();
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// May be raised on the worker thread. In that case it calls itself again through a
        /// synchronous Invoke on the UI thread, and the worker blocks until that call is handled.
        /// Errors from Invoke, such as one raised while the form is being torn down, are swallowed.
        /// </summary>
        private void cmdController_onInfoResponse(string message)
        {
            if (lboResultList.InvokeRequired)
            {
                AddItemCallBack d = new AddItemCallBack(cmdController_onInfoResponse);
                try
                {
                    this.Invoke(d, new object[] { message });
                }
                catch
                {

                }
            }
            else
            {
                lb_message.Text = message;
                lboResultList.Items.Add(message);
                _logger.Info(message);
            }
        }

        /// <summary>
        /// "Yes" shuts the server down; any other answer cancels the close.
        /// </summary>
        private void ServiceAction_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show(GeneralHelper.GetString("quit_server"), "Jalrenia", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                stop = true;
                // Both flags are set, and the controller is told to stop, so the current
                // processCommands call can return and the loop can see stop.
                cmdController.Stop = true;
                cmdController.stopProcess();

                try
                {
                    if (mainThread != null)
                    {

                        // DoEvents keeps the UI thread pumping, so a pending Invoke from
                        // cmdController_onInfoResponse can finish. A plain blocking wait here
                        // could leave the worker stuck in Invoke and never exit.
                        while (mainThread.IsAlive)
                        {
                            Application.DoEvents();
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.Message + "\r\n" + ex.StackTrace);
                }

                try
                {
                    // Ends the web server; if it was never started or has already exited, the
                    // exception is ignored.
                    process.Kill();
                }
                catch { }
            }
            else
            {
                // user does not want to close the form
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Restores the hidden window from the tray icon.
        /// </summary>
        private void ni_status_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Acts as a one-shot timer: it hides the form once, then disables itself.
        /// </summary>
        private void ti_timer_Tick(object sender, EventArgs e)
        {
            this.Hide();
            ti_timer.Enabled = false;
        }

        /// <summary>
        /// Ignores args and only hides the window.
        /// </summary>
        public void ProcessParameters(object sender, string[] args)
        {
            this.Hide();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ni_status_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void smQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Wired to the Hide button; the form is hidden while the server keeps running.
        /// </summary>
        private void btnQuit_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Runs only after a confirmed close, and ends the whole application.
        /// </summary>
        private void ServiceAction_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void smLaunch_Click(object sender, EventArgs e)
        {
            UtilHelper.launchClient();
        }

        /// <summary>
        /// The language is re-read each time the tray menu opens, so a changed setting updates the
        /// captions without a restart.
        /// </summary>
        private void ctMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                SettingDAO dao = new SettingDAO(conn);
                SettingVO svo = dao.Get("language");
                if (svo.Setting_value == "fr")
                {
                    GlobalVar.CurrentLang = "fr";
                    Culture.SetCulture("fr");
                }
                else if (svo.Setting_value == "de")
                {
                    GlobalVar.CurrentLang = "de";
                    Culture.SetCulture("de");
                }
                else
                {
                    GlobalVar.CurrentLang = "en";
                    Culture.SetCulture("en-US");
                }
                conn.Close();
            }

            ni_status.Text = GeneralHelper.GetString("jalrenia_server");

            this.Text = GeneralHelper.GetString("jalrenia_server");
            btnClose.Text = GeneralHelper.GetString("quit");
            btnHide.Text = GeneralHelper.GetString("hide");

            smLaunch.Text = GeneralHelper.GetString("launch_client");
            smQuit.Text = GeneralHelper.GetString("quit");
        }
    }
}

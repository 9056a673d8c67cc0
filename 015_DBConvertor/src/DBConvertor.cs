/*
 * Upgrades a SQLite database file by copying its rows into a blank file that already has the new
 * schema. The load handler reads the blank and current paths from dbConvert.ini beside the
 * executable, settles the cases where one file is missing, and asks the user to confirm. On
 * confirmation it arms a timer whose tick passes both paths to dbUpgrade.start. When the copy
 * finishes, the old file becomes dms.backup.sqlite and the filled blank file takes the current
 * name. empty_db and current_db must be set in Load before the tick reads them.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Globalization;


namespace DBConvertor
{
    public partial class frm_main : Form
    {
        /// <summary>
        /// Path of the blank database; the copy target. It is later renamed to current_db.
        /// </summary>
        string empty_db = "";
        string current_db = "";
        /// <summary>
        /// Culture for every message lookup. en-US stays in effect unless a language marker file is
        /// found at load.
        /// </summary>
        CultureInfo culture = new System.Globalization.CultureInfo("en-US");

        public frm_main()
        {
            
            InitializeComponent();
            
        }

        private void frm_main_Load(object sender, EventArgs e)
        {
            // Relative paths from the ini file and the marker-file checks below resolve against
            // the executable's folder from here on.
            Directory.SetCurrentDirectory(Application.StartupPath);
            
            // The checks run in order and do not exclude each other, so the last file found wins:
            // with german.txt and french.txt both present, fr-FR is used.
            if (File.Exists("english.txt"))
            {
                culture = new System.Globalization.CultureInfo("en-US");
            }
            if (File.Exists("german.txt"))
            {
                culture = new System.Globalization.CultureInfo("de-DE");
            }
            if (File.Exists("french.txt"))
            {
                culture = new System.Globalization.CultureInfo("fr-FR");
            }
            

            ini ini = new ini(Application.StartupPath + "\\dbConvert.ini");
            // IniReadValue returns an empty string when the key is absent.
            empty_db = ini.IniReadValue("Database", "Blank");
            current_db = ini.IniReadValue("Database", "Current");


            // With no current database there is nothing to migrate. The blank file is moved into
            // its place and the form closes before any prompt.
            if(! File.Exists(current_db))
            {
                File.Move(empty_db, current_db);
                Close();
                return;
            }

            // The migration needs the blank file as its target, so without it the form closes and
            // current_db is left untouched.
            if (!File.Exists(empty_db))
            {
                Close();
                return;
            }

            // Answering No discards the current data: the blank file replaces it and no copy runs.
            if (MessageBox.Show(Language.GetString("action_confirm", culture), "Jalrenia", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                try
                {
                    File.Delete(current_db);
                    File.Move(empty_db, current_db);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Language.GetString("error_happen", culture), "Jalrenia");
                }
                Close();
                return;
            }
            // The copy is not started here. The timer runs it once Load has returned, so the form
            // can be shown with this message before the blocking work begins.
            lb_message.Text = Language.GetString("migrate_message", culture);
            ti_init.Enabled = true;  
        }

        private void ti_init_Tick(object sender, EventArgs e)
        {
            // Disarmed first so the migration runs only once.
            ti_init.Enabled = false;

            dbUpgrade dbu = new dbUpgrade();
            try
            {
                // Fills empty_db from current_db and moves pb_progress through its twelve steps.
                dbu.start(current_db, empty_db, pb_progress);

                // File.Delete does nothing if there is no earlier backup. Deleting first lets the
                // move below succeed when there is one.
                File.Delete(Application.StartupPath + "\\dms.backup.sqlite");
                File.Move(current_db, Application.StartupPath + "\\dms.backup.sqlite");
                File.Move(empty_db, current_db);

                MessageBox.Show(Language.GetString("migrate_complete", culture), "Jalrenia");

            }
            catch (Exception ex)
            {
                // Written relative to the startup folder set in Load. It overwrites any earlier
                // error file.
                File.WriteAllText("migrate_error.txt", ex.Message + "\r\n" + ex.StackTrace);
                MessageBox.Show(Language.GetString("error_migrate", culture), "Jalrenia");
                try
                {
                    // The current database is kept as the backup and the new file, holding whatever
                    // rows were copied before the error, takes its name.
                    File.Delete(Application.StartupPath + "\\dms.backup.sqlite");
                    File.Move(current_db, Application.StartupPath + "\\dms.backup.sqlite");
                    File.Move(empty_db, current_db);
                }
                catch (Exception ex2)
                {
                    MessageBox.Show(Language.GetString("error_happen", culture), "Jalrenia");
                }
            }

            Close();
        }
    }


    /// <summary>
    /// Reads and writes keys of one INI file through the Windows profile-string API, using the path
    /// given at construction.
    /// </summary>
    class ini
    {
        public string path;

        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key,
            string val, string filePath);
        /// <summary>
        /// Fills retVal with the key's value, or with def when the section or key is absent.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key,
            string def, System.Text.StringBuilder retVal,
            int size, string filePath);

        /// <summary>
        /// INIFILE Constructor.
        /// </summary>
        /// <PARAM name="INIPath"></PARAM>
        public ini(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Write Data to the INI File
        /// </summary>
        /// <PARAM name="Section"></PARAM>
        /// Section name
        /// <PARAM name="Key"></PARAM>
        /// Key Name
        /// <PARAM name="Value"></PARAM>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // Writes Value under Section and Key in the file at path.
            WritePrivateProfileString(Section, Key, Value, path);
        }

        /// <summary>
        /// Read Data Value From the Ini File
        /// </summary>
        /// <PARAM name="Section"></PARAM>
        /// <PARAM name="Key"></PARAM>
        /// <returns></returns>
        public string IniReadValue(string Section, string Key)
        {
            // The value is read into a 255-character buffer; the API truncates longer values to
            // fit.
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();

        }
    }
}

/*
 * Tests the database tools: the update-script parser, DBUpdate applying a script, dbUpgrade
 * copying an old database's rows into a blank one, and the DBConvertor form keeping a backup when
 * migration fails. Each test builds its SQLite files in a fresh temp folder and checks the outcome
 * with plain SQL through Sql, which opens a new connection for every query.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DMSUpdater;
using DMSUpdater.Data;
using DMSUpdater.Data.VO;
using DMSUpdater.Util;
using DBConvertor;
using Xunit;

namespace DMS.Tests
{
    public class ToolsTests
    {
        /// <summary>
        /// A GUID-named folder under the temp path keeps each test's files apart from other tests
        /// and runs.
        /// </summary>
        static string TempDir() { string d = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")); Directory.CreateDirectory(d); return d; }

        /// <summary>
        /// SQLite creates the file if it is missing; every statement in the string runs, which is
        /// how one call builds a whole schema, and the first column of the first row is returned,
        /// or null.
        /// </summary>
        static object Sql(string db, string sql)
        {
            using (var c = new SQLiteConnection("Data Source=" + db))
            {
                c.Open();
                using (var cmd = new SQLiteCommand(sql, c)) return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void Parser_ReadsVersionAndGroups_SkipsUnknownTypes_NeedsVersionLine()
        {
            string f = Path.Combine(TempDir(), "u.txt");
            // The groups are split by blank lines. ADD t.c takes SQL a and b; the BOGUS group is
            // dropped together with its SQL; the last group has only SQL, so its type comes out as
            // SQL.
            File.WriteAllText(f, "VERSION: 2.1\n\nADD: t.c\nSQL: a\nSQL: b\n\nBOGUS: x\nSQL: skipped\n\nSQL: c\n");
            UpdateCommandFile uf = new UpdateCommandParser().Parse(f);
            Assert.Equal("2.1", uf.Version);
            Assert.Equal("ADD SQL", string.Join(" ", uf.CommandList.Select(c => c.Type)));
            Assert.Equal("t.c", uf.CommandList[0].Command);
            Assert.Equal(new[] { "a", "b" }, uf.CommandList[0].DetailList.Select(d => d.Detail));
            Assert.Equal("c", uf.CommandList[1].DetailList.Single().Detail);
            // A first line not written as "VERSION:" makes Parse return null.
            File.WriteAllText(f, "version 2.1\n");
            Assert.Null(new UpdateCommandParser().Parse(f));
        }

        [Fact]
        public void Execute_AppliesGroupsByExistence_AndSkipsSameVersion()
        {
            // The current directory is saved and then restored after the runs, so a change the
            // updater makes to it does not carry into other tests.
            string dir = TempDir(), db = Path.Combine(dir, "DMS.sqlite"), script = Path.Combine(dir, "u.txt"), cwd = Environment.CurrentDirectory;
            Sql(db, "CREATE TABLE setting (setting_name, setting_value); INSERT INTO setting VALUES ('db_version','1.0');"
                + "CREATE TABLE device (device_id, device_alias); INSERT INTO device VALUES (1,'a'); CREATE TABLE old_stuff (x);");
            // Each group runs only if its target's existence suits the command. ADD report runs
            // because the table is absent; ADD device.device_alias is skipped because the column
            // exists; MODIFY runs because the column exists, matched despite different case;
            // DELETE old_stuff runs; DELETE missing is skipped. The final SQL-only group always
            // runs.
            File.WriteAllText(script, "VERSION: 2.1\n\nADD: report\nSQL: CREATE TABLE report (n)\n\n"
                + "ADD: device.device_alias\nSQL: INSERT INTO report VALUES (1)\n\n"
                + "MODIFY: DEVICE.Device_Alias\nSQL: UPDATE device SET device_alias = 'checked'\n\n"
                + "DELETE: old_stuff\nSQL: DROP TABLE old_stuff\n\nDELETE: missing\nSQL: INSERT INTO report VALUES (2)\n\n"
                + "SQL: INSERT INTO report VALUES (3)\nSQL: UPDATE setting SET setting_value = '2.1' WHERE setting_name = 'db_version'\n");
            // The program opens .\DMS.sqlite in its own folder; the test points the same connection string at its file.
            DBConnUtil.connectionString = "Data Source=" + db;
            // The second run finds db_version already at 2.1, the script's version, and applies
            // nothing; had it run, report would hold 3 twice.
            try { new DBUpdate().Execute(script); new DBUpdate().Execute(script); }
            finally { Environment.CurrentDirectory = cwd; }
            // Only 3 is present, so the groups that would have inserted 1 and 2 were skipped.
            Assert.Equal("3", Sql(db, "select group_concat(n) from report").ToString());
            Assert.Equal("checked", Sql(db, "select device_alias from device"));
            Assert.Equal(0L, Sql(db, "select count(*) from sqlite_master where name = 'old_stuff'"));
        }

        [Fact]
        public void Upgrade_CopiesRowsIntoBlankDatabase()
        {
            // For example, N("col{0}_reading") gives col1_reading through col60_reading, separated
            // by commas.
            string N(string f) => string.Join(",", Enumerable.Range(1, 60).Select(i => string.Format(f, i)));
            string schema = string.Concat(new[] {
                "device(device_id,device_defination_id,device_alias,device_status,device_hardware_id,device_com_id,device_setting)",
                "device_alert(device_id," + N("device_col{0}_min,device_col{0}_max,device_col{0}_alert") + ")",
                "device_color(device_id," + N("device_col{0}_color") + ")", "device_email(device_id,email_id)",
                "device_reading(device_id,record_time,download_time," + N("col{0}_reading") + ")",
                "custom_chart(chart_id,chart_name,period_from,period_to,is_realtime)",
                "chart_detail(chart_id,line_number,parent_line_number,device_id,device_column,axis,axis_max,axis_min,color,align_zero)",
                "email(email_id,email_address)", "email_template(email_language,email_title,email_max_alert,email_min_alert,email_no_alert)",
                "setting(setting_name,setting_value)",
                "system_user(su_id INTEGER PRIMARY KEY,su_login_name,su_password,su_fullname,su_expire_date,su_active,su_user_manage,su_device_manage)",
                "user_device(ud_user_id,ud_device_id)" }.Select(t => "CREATE TABLE " + t + ";"));
            string dir = TempDir(), oldDb = Path.Combine(dir, "old.sqlite"), newDb = Path.Combine(dir, "new.sqlite");
            // The blank database starts with version 2.0 and an admin user, so the asserts below
            // can show whether those rows survive.
            Sql(newDb, schema + "INSERT INTO setting VALUES ('db_version','2.0'); INSERT INTO system_user (su_login_name) VALUES ('admin');");
            Sql(oldDb, schema + "INSERT INTO setting VALUES ('db_version','1.0'); INSERT INTO system_user (su_id,su_login_name) VALUES (5,'alice');"
                + "INSERT INTO device (device_id,device_alias) VALUES (7,'Fridge'); INSERT INTO email VALUES (3,'ops@example.com');"
                + "INSERT INTO device_reading (device_id,record_time,col1_reading) VALUES (7,'2026-01-02 03:04:05',4.5);");
            // The ProgressBar is never shown; it only satisfies start's parameter.
            new dbUpgrade().start(oldDb, newDb, new ProgressBar());
            Assert.Equal("Fridge", Sql(newDb, "select device_alias from device where device_id = 7"));
            Assert.Equal(4.5, Convert.ToDouble(Sql(newDb, "select col1_reading from device_reading where device_id = 7")));
            Assert.Equal("ops@example.com", Sql(newDb, "select email_address from email where email_id = 3"));
            // group_concat over all rows gives only 1.0 and only "5 alice": the blank database's
            // own setting and user rows were replaced, not added to, and alice keeps id 5.
            Assert.Equal("1.0", Sql(newDb, "select group_concat(setting_value) from setting"));
            Assert.Equal("5 alice", Sql(newDb, "select group_concat(su_id || ' ' || su_login_name) from system_user"));
        }

        [Fact]
        public void Upgrade_UnderAThaiCulture_KeepsTheStoredDates()
        {
            string dir = TempDir(), oldDb = Path.Combine(dir, "old.sqlite"), newDb = Path.Combine(dir, "new.sqlite");
            // Both databases get the full schema from db/DMS.sql, so every table the upgrade reads
            // exists.
            string schema = File.ReadAllText(Path.Combine(TestDatabase.Root(), "db", "DMS.sql"));
            Sql(newDb, schema);
            Sql(oldDb, schema + "INSERT INTO device (device_id,device_defination_id,device_alias) VALUES (7,3,'Fridge');"
                + "INSERT INTO device_reading (device_id,record_time,download_time) VALUES (7,'2026-01-02 03:04:05','2026-01-03 00:00:00');");
            // Thai Windows formats dates in the Buddhist calendar, 543 years ahead.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
            try { new dbUpgrade().start(oldDb, newDb, new ProgressBar()); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            // If the copy formatted dates with the current culture, the year would read 2569 (2026
            // + 543). Appending '' turns the value into text, so the stored form is compared
            // exactly.
            Assert.Equal("2026-01-02 03:04:05", Sql(newDb, "select record_time || '' from device_reading where device_id = 7"));
        }

        [Fact]
        public void FailedMigration_KeepsTheOldDatabaseAsTheBackup()
        {
            // The backup is looked for in the program's startup folder, outside the temp folder,
            // while the error file is looked for in dir.
            string dir = TempDir(), oldDb = Path.Combine(dir, "dms.sqlite"), newDb = Path.Combine(dir, "dms.blank.sqlite"), cwd = Environment.CurrentDirectory;
            string backup = Path.Combine(Application.StartupPath, "dms.backup.sqlite");
            // An older database without the alert table stops the copy after the devices.
            Sql(newDb, "CREATE TABLE device(device_id,device_defination_id,device_alias,device_status,device_hardware_id,device_com_id,device_setting);");
            Sql(oldDb, "CREATE TABLE device(device_id,device_defination_id,device_alias,device_status,device_hardware_id,device_com_id,device_setting);"
                + "INSERT INTO device (device_id,device_alias) VALUES (7,'Fridge'); CREATE TABLE old_only(x);");
            DBConvertor.frm_main form = new DBConvertor.frm_main();
            // The private fields are set so that the form works on the temp files instead of its
            // usual paths.
            typeof(DBConvertor.frm_main).GetField("current_db", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, oldDb);
            typeof(DBConvertor.frm_main).GetField("empty_db", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, newDb);
            // The error box is closed by a timer that its modal loop runs.
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += delegate
            {
                // Setting DialogResult on a modal form closes it, so the migration goes on past
                // the error box.
                foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                    if (box.GetType().Name == "MessageBoxForm")
                        box.DialogResult = DialogResult.OK;
            };
            // The current directory changes only after the databases exist, so migrate_error.txt
            // is written into dir.
            Environment.CurrentDirectory = dir;
            answer.Start();
            try
            {
                // Calling the tick handler directly runs the migration at once, on this thread.
                typeof(DBConvertor.frm_main).GetMethod("ti_init_Tick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.True(File.Exists(Path.Combine(dir, "migrate_error.txt")));
                // old_only is gone from dms.sqlite but present in the backup, along with the
                // Fridge row, so the old file's contents moved to the backup.
                Assert.Equal(0L, Sql(oldDb, "select count(*) from sqlite_master where name = 'old_only'"));
                Assert.Equal(1L, Sql(backup, "select count(*) from sqlite_master where name = 'old_only'"));
                Assert.Equal("Fridge", Sql(backup, "select device_alias from device where device_id = 7"));
            }
            finally
            {
                answer.Stop();
                Environment.CurrentDirectory = cwd;
                // The backup lies in the startup folder, not the temp folder, so it is deleted
                // here or it would remain for later runs.
                File.Delete(backup);
            }
        }
    }
}

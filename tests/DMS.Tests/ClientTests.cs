/*
 * Drives the client's forms without user input, against a fresh database per test: adding and
 * removing a device while the explorer bar follows the main form's timer handler, saving settings
 * and a language that a new main form reads back, housekeeping of old readings, and each program's
 * log file. Form handlers are called by name instead of through clicks. A message box that a
 * handler raises is closed by the timer that Answer returns, so that timer must be running before
 * the handler is called.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceClient;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;
using Infragistics.Win.UltraWinExplorerBar;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using Xunit;
using static DMS.Tests.TestDatabase;

namespace DMS.Tests
{
    public class ClientTests
    {
        // Answers every message box the code shows while the returned timer runs (the box's modal
        // loop runs the timer).
        private static Timer Answer(DialogResult answer)
        {
            // The timer ticks only while a message loop runs, so it answers boxes that the handler
            // under test shows modally. Each using block disposes it, which ends the answering.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // ToList takes a snapshot first, because setting DialogResult on a modal box can
                // close it and change Application.OpenForms during the walk.
                foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                    if (box.GetType().Name == "MessageBoxForm")
                        box.DialogResult = answer;
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void AddAndRemoveDeviceAndTheBarFollows()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                // This is the first device in the new database, so the DAO finds it under id 1.
                Sql(conn, "insert into device(device_defination_id, device_alias, device_status, device_hardware_id) values (3, '', 1, 'HW9')");
                DeviceVO found = new DeviceDAO(conn).Get(1);
                frm_main main = new frm_main();
                UltraExplorerBar bar = Get<UltraExplorerBar>(main, "barDevice");
                Call(main, "initMenu");
                // Group "1" must be hidden after initMenu, even though the table already holds a
                // device with status 1.
                Assert.False(bar.Groups["1"].Visible);

                // An empty alias is refused; a named one goes to the connected unit the server found.
                frm_add_device add = new frm_add_device(found);
                using (Answer(DialogResult.OK))
                    Call(add, "btnAdd_Click", null, EventArgs.Empty);
                // Created stays false on the refusal path, and the test takes that as the sign
                // that the add did not go through.
                Assert.False(add.Created);
                Get<TextBox>(add, "txtAlias").Text = "Cellar";
                // No answering timer runs here, so a named add must show no message box, or the
                // call would block on it.
                Call(add, "btnAdd_Click", null, EventArgs.Empty);
                Assert.True(add.Created);
                Assert.Equal("Cellar", new DeviceDAO(conn).Get(1).Device_alias);
                // The bar changes only when the main form's timer handler runs. The item text
                // joins the definition's name with the new alias.
                Call(main, "ti_timer_Tick", null, EventArgs.Empty);
                Assert.Equal("DL140TH - Cellar", bar.Groups["1"].Items["1"].Text);

                frm_remove_device remove = new frm_remove_device();
                // The form is given its device through its deviceVO field, not through a
                // constructor argument.
                Get<DeviceVO>(remove, "deviceVO").Device_id = 1;
                using (Answer(DialogResult.Yes))
                    Call(remove, "btnRemove_Click", null, EventArgs.Empty);
                Assert.Null(new DeviceDAO(conn).Get(1));
                // The form also records the removed id as a key in DeleteDevices.
                Assert.True(remove.DeleteDevices.ContainsKey(1));
                Call(main, "ti_timer_Tick", null, EventArgs.Empty);
                Assert.Empty(bar.Groups["1"].Items);
            }
        }

        [Fact]
        public void SettingsAreSavedAndAppliedAtStartUnregistered()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                frm_setting setting = new frm_setting();
                Call(setting, "frm_setting_Load", null, EventArgs.Empty);
                Assert.False(Get<GroupBox>(setting, "gbSMTP").Enabled);
                // Index 1 of the temperature list and index 3 of the pressure list are read back
                // below as "f" and "PSI".
                Get<ComboBox>(setting, "combTemperature").SelectedIndex = 1;
                Get<ComboBox>(setting, "combAirPressure").SelectedIndex = 3;
                Get<NumericUpDown>(setting, "numHousekeep").Value = 30;
                using (Answer(DialogResult.OK))
                    Call(setting, "btnOK_Click", null, EventArgs.Empty);
                // The value is read back through a fresh DAO, so it must reach the database and
                // not only stay in the form.
                Assert.Equal("30", new SettingDAO(conn).Get("housekeeping").Setting_value);

                // Constructing the main form is what applies the saved units to GlobalVar. With
                // the program unregistered, it also leaves the user and custom chart items off and
                // the activation item on.
                frm_main main = new frm_main();
                Assert.Equal("f", GlobalVar.TemperatureUnit);
                Assert.Equal("PSI", GlobalVar.AirPressureUnit);
                Assert.False(Get<ToolStripMenuItem>(main, "userToolStripMenuItem").Enabled);
                Assert.False(Get<ToolStripMenuItem>(main, "customChartToolStripMenuItem").Enabled);
                Assert.True(Get<ToolStripMenuItem>(main, "activateToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void LanguageChoiceIsSavedAndRetranslatesTheMenus()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                frm_main main = new frm_main();
                // The click stores the language code and also retranslates the open form,
                // including the bar group's title.
                Call(main, "germanToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("de", new SettingDAO(conn).Get("language").Setting_value);
                Assert.Equal("Datei", Get<ToolStripMenuItem>(main, "fileToolStripMenuItem").Text);
                Assert.Equal("Datenlogger", Get<UltraExplorerBar>(main, "barDevice").Groups["1"].Text);
                // A second main form reads the stored code at construction and ticks the matching
                // menu item.
                Assert.True(Get<ToolStripMenuItem>(new frm_main(), "germanToolStripMenuItem").Checked);

                // A language without a culture of its own is saved as chosen but shown in English.
                Call(main, "traditionalChineseToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("zh-HK", new SettingDAO(conn).Get("language").Setting_value);
                // The stored code and the shown language differ here: zh-HK is saved, yet English
                // is ticked and the menus read in English.
                Assert.True(Get<ToolStripMenuItem>(main, "englishToolStripMenuItem").Checked);
                Assert.Equal("File", Get<ToolStripMenuItem>(main, "fileToolStripMenuItem").Text);
            }
        }

        [Fact]
        public void HousekeepingDeletesReadingsOlderThanTheSetDaysOnlyOnYes()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                // Thirty days are kept, and the readings 40 and 20 days old fall on either side of
                // that cutoff.
                Sql(conn, "update setting set setting_value = '30' where setting_name = 'housekeeping'");
                Sql(conn, "insert into device_reading(device_id, record_time, download_time) values (1, datetime('now', '-40 day'), datetime('now')), (1, datetime('now', '-20 day'), datetime('now'))");
                frm_main main = new frm_main();
                using (Answer(DialogResult.No))
                    Call(main, "housekeep");
                Assert.Equal(2L, Sql(conn, "select count(*) from device_reading"));
                using (Answer(DialogResult.Yes))
                    Call(main, "housekeep");
                // Only the reading 20 days old survives the confirmed run.
                Assert.Equal(1L, Sql(conn, "select count(*) from device_reading where record_time > datetime('now', '-30 day')"));
                Assert.Equal(1L, Sql(conn, "select count(*) from device_reading"));
            }
        }
        // Each program's logger set up the way it starts: between two lines its log file is free
        // (the minimal lock), e.g. for the appender that opens it again after a roll by date.
        [Theory]
        [InlineData("DeviceClient.Util.LoggerManager, DeviceClient")]
        [InlineData("DeviceServer.Util.LoggerManager, DeviceServer")]
        [InlineData("DMSShare.Util.LoggerManager, DMSShare")]
        [InlineData("DMSUpdater.Util.LoggerManager, DMSUpdater")]
        public void LogFileIsFreeBetweenTwoLines(string manager)
        {
            // Passing true makes GetType throw when the type cannot be loaded, so a program that
            // is not present fails its case at once.
            Type type = Type.GetType(manager, true);
            object instance = type.GetMethod("Instance").Invoke(null, null);
            ((ILog)Call(instance, "GetLogger", typeof(ClientTests))).Info("one line");
            // The root can hold appenders added by earlier cases, so the last one whose class
            // comes from the manager's own assembly is chosen.
            FileAppender appender = ((Hierarchy)LogManager.GetRepository()).Root.Appenders.OfType<FileAppender>().Last(a => a.GetType().Assembly == type.Assembly);
            // This FileStream constructor asks for write access while sharing only reads. It
            // succeeds only if the appender is not holding the file against other writers after
            // the line above.
            using (FileStream file = new FileStream(appender.File, FileMode.Append, FileAccess.Write))
                Assert.True(file.CanWrite);
        }
    }
}

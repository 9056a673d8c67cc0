/*
 * Exercises the group B data-logger windows and their helper classes. It covers opening from the
 * main window's device bar, DT190 range display and download, EL4000 card parsing and import, the
 * DT185 interval setting, VC880 and VC890 live display, and IXDEBEX record and logger mode. Device
 * adds a device with evenly spaced readings, and LoggerFolder writes a temporary card folder.
 * Instead of a separate thread, Pump's timer plays the server: it ticks inside the message loops
 * the windows run while waiting. On each tick it answers message boxes and runs an action that
 * updates command rows on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using DeviceClient;
using DeviceClient.DataLogger.DT185;
using DeviceClient.DataLogger.DT190;
using DeviceClient.DataLogger.EL4000;
using DeviceClient.DataLogger.IXDEBEX;
using DeviceClient.DataLogger.VC880;
using DeviceClient.DataLogger.VC890;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using IXDEBEX;
using Xunit;
using static DMS.Tests.TestDatabase;

namespace DMS.Tests
{
    // Device windows, group B: each window on a database built from db/DMS.sql, driven through its
    // own handlers as the menus and timers call them.
    public class WindowsBTests
    {
        // A device of the definition with readings at 08:00, 08:05, ... (col n = 10 * n + i).
        private static DeviceVO Device(SQLiteConnection conn, int definition, int readings, string setting = "")
        {
            // The setting defaults to empty. The id is read back as the largest device_id, the row
            // just inserted.
            Sql(conn, "insert into device(device_defination_id, device_alias, device_status, device_setting) values (?, 'Unit', 1, ?)", definition, setting);
            long id = (long)Sql(conn, "select max(device_id) from device");
            // For i = 1 the reading is at 08:05 with columns 11, 21, 31 and 41, five minutes and
            // one unit per column after i = 0.
            for (int i = 0; i < readings; i++)
                Sql(conn, "insert into device_reading(device_id, record_time, download_time, col1_reading, col2_reading, col3_reading, col4_reading) values (?, datetime('2026-12-13 08:00:00', ?), datetime('now'), ?, ?, ?, ?)",
                    id, "+" + 5 * i + " minutes", 10 + i, 20 + i, 30 + i, 40 + i);
            return new DeviceDAO(conn).Get(id);
        }

        // While it runs (message boxes and the windows' wait loops pump it), every box is answered
        // OK and `each` is called, e.g. to play the server's part.
        private static Timer Pump(Action each = null)
        {
            // This is the Windows Forms timer, so it ticks only where a message loop runs, on the
            // UI thread.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Copied to a list first, because answering a box closes it and changes OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    box.DialogResult = DialogResult.OK;
                // Runs after the boxes are answered in the same tick, on the thread that owns the
                // test's connection.
                if (each != null) each();
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Each definition must open its own window class through the main form's addTab.
        /// </summary>
        [Theory]
        [InlineData(24, "frm_dt172")]
        [InlineData(21, "frm_dt185")]
        [InlineData(22, "frm_dt187")]
        [InlineData(23, "frm_dt190")]
        [InlineData(28, "frm_dt3852")]
        [InlineData(7, "frm_el4000")]
        [InlineData(17, "frm_ixdebex")]
        [InlineData(19, "frm_pl125")]
        [InlineData(6, "frm_sl400")]
        [InlineData(10, "frm_vc880")]
        [InlineData(13, "frm_vc890")]
        public void EachWindowOpensFromTheDeviceBar(int definition, string window)
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                DeviceVO vo = Device(conn, definition, 0);
                using (frm_main main = new frm_main())
                {
                    Call(main, "addTab", "Unit", vo);
                    // Single requires exactly one MDI child titled with the device alias.
                    Form opened = main.MdiChildren.Single(f => f.Text == "Unit");
                    Assert.Equal(window, opened.GetType().Name);
                    // Unregistered, the e-mail alert stays behind the licence check.
                    ToolStripMenuItem email = opened.GetType().GetField("menuItemEmailAlert", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(opened) as ToolStripMenuItem;
                    // Definition 7, the EL4000 row, is left out of the disabled-menu check.
                    if (email != null && definition != 7)
                        Assert.False(email.Enabled);
                    opened.Close();
                }
            }
        }

        [Fact]
        public void Dt190ShowsStoredReadingsForARangeAndDownloadsThroughTheServer()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                using (frm_dt190 window = new frm_dt190("DT190", Device(conn, 23, 3)))
                {
                    Form range = Get<Form>(window, "_frm_Time_Range");
                    // Starting at 08:01 leaves out the 08:00 reading, so only the 08:05 and 08:10
                    // rows remain.
                    Get<DateTimePicker>(range, "dtp_from").Value = new DateTime(2026, 12, 13, 8, 1, 0);
                    Get<DateTimePicker>(range, "dtp_to").Value = new DateTime(2026, 12, 13, 9, 0, 0);
                    Call(range, "btnConfirm_Click", null, EventArgs.Empty);
                    ListView list = Get<ListView>(window, "livDeviceReading");
                    Assert.Equal(new[] { "13-12-2026 08:05:00", "11", "21", "31", "41" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                    Assert.Equal(2, list.Items.Count);
                    Assert.Equal("Temperature °C", list.Columns[2].Text);
                    ListViewItem wood = Get<ListView>(window, "livSummary").Items[0];
                    // 12, 11 and 11.50 are the largest, smallest and mean col1 of the two rows.
                    // The mean (11 + 12) / 2 is shown with two decimals.
                    Assert.Equal(new[] { "12", "11", "11.50" }, new[] { wood.SubItems[2].Text, wood.SubItems[3].Text, wood.SubItems[4].Text });

                    // GET goes to the server's DT190 controller; the window waits for its answer.
                    using (Pump(() => Sql(conn, "update command set result = 1, return_val = '3' where result = 0")))
                        Assert.True((bool)Call(window, "CreateGetCommand"));
                    Assert.Equal("GET DT190Type", Sql(conn, "select command_type || ' ' || object_type from command"));
                }
            }
        }

        // An EL4000 card: a data file with two sessions (month, day, yy, hour, minute, then
        // volts*10, amps*1000 and PF*100 per minute) and the info file that marks the folder.
        private static string LoggerFolder()
        {
            // A random temp folder per call, so two calls never share files.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "a0000001.bin"), new byte[] {
                0xE0, 0xC5, 0xEA, 12, 13, 26, 9, 0, 0x08, 0xFC, 0x04, 0xD2, 95, 0x09, 0x06, 0x07, 0xD0, 90,
                0xE0, 0xC5, 0xEA, 12, 14, 26, 23, 59, 0x08, 0xF7, 0x01, 0xF4, 100,
                0xFF, 0xFF, 0xFF, 0xFF });
            File.WriteAllText(Path.Combine(folder, "a0000000.txt"), "INFO:logger A");
            return folder;
        }

        [Fact]
        public void El4000LoggerFilesAreSplitIntoSessionsOfMinuteReadings()
        {
            // Parses the folder written above, without any window or database.
            string folder = LoggerFolder();
            LoggerFileHandler files = new LoggerFileHandler();
            Assert.True(files.ProcessFile(folder));
            DataFileHandler data = files.ListDFH.Single();
            Assert.Equal(0, data.LoggerID);
            // The first session has two minute readings and the second one, counted by the length
            // of the current series.
            Assert.Equal(new[] { 2, 1 }, data.DataSegments.Select(s => s.Current.Count));
            DataSegmentInfo first = data.DataSegments[0];
            Assert.Equal(new DateTime(2026, 12, 13, 9, 0, 0), new DateTime(first.Year, first.Month, first.Day, first.Hour, first.Minute, 0));
            Assert.Equal(new[] { 230.0, 231.0 }, first.Voltage);
            Assert.Equal(new[] { 1.234, 2.0 }, first.Current);
            Assert.Equal(new[] { 0.95, 0.9 }, first.PowerFactor);
            // The info file named a0000000 gives logger 0, the same ID as the data file.
            Assert.Equal(0, files.ListIFH.Single().LoggerID);

            // Without an info file the folder is not a logger card.
            File.Delete(Path.Combine(folder, "a0000000.txt"));
            // The same folder, parsed again without its .txt file, is not accepted as a card.
            Assert.False(new LoggerFileHandler().ProcessFile(folder));
        }

        [Fact]
        public void El4000InfoFilesOfTheFolderLastReadAreListedInLoggerOrder()
        {
            // The first folder's logger 0 must not appear after the second ProcessFile, so only
            // the folder last read is listed.
            LoggerFileHandler files = new LoggerFileHandler();
            Assert.True(files.ProcessFile(LoggerFolder()));
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // .txt files are read before .bin files, so logger 1 comes in first.
            foreach (string name in new[] { "b0000000.txt", "c0000000.bin" })
                File.WriteAllText(Path.Combine(folder, name), "INFO:logger");
            Assert.True(files.ProcessFile(folder));
            // b0000000 gives logger 1 and c0000000 logger 2, and the .bin file is listed as an
            // info file too.
            Assert.Equal(new[] { 1, 2 }, files.ListIFH.Select(i => i.LoggerID));
        }

        /// <summary>
        /// Hour mode (index 2) with 2 must be sent as 2 × 3600 = 7200 seconds. A window opened on
        /// that setting must show hours and 2 again.
        /// </summary>
        [Fact]
        public void Dt185SettingSendsAnHourIntervalInSecondsAndShowsItInHoursAgain()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                DeviceVO vo = Device(conn, 21, 0);
                using (frm_dt185_setting setting = new frm_dt185_setting("DT185", vo))
                {
                    Get<ComboBox>(setting, "cboSampleRate").SelectedIndex = 2;
                    Get<NumericUpDown>(setting, "numSampleRate").Value = 2;
                    global::DT185.DT185Type sent = (global::DT185.DT185Type)Call(setting, "FromValue");
                    Assert.Equal(7200, sent.SampleInterval);
                    // The sent settings are saved back into the device object, just as the second
                    // window reads them.
                    vo.Device_setting = Newtonsoft.Json.JsonConvert.SerializeObject(sent);
                }
                using (frm_dt185_setting setting = new frm_dt185_setting("DT185", vo))
                {
                    Assert.Equal(2, Get<ComboBox>(setting, "cboSampleRate").SelectedIndex);
                    Assert.Equal(2, Get<NumericUpDown>(setting, "numSampleRate").Value);
                }
            }
        }

        [Fact]
        public void El4000ImportStoresTheLoggersReadingsOnePerMinute()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                using (frm_el4000 window = new frm_el4000("EL4000", Device(conn, 7, 0)))
                {
                    // Current (Col1) is drawn on the amps axis, the two powers on the watts axis.
                    Assert.Equal(new[] { true, false, false }, Get<ZedGraph.ZedGraphControl>(window, "zedGraphControl").GraphPane.CurveList.Select(c => c.IsY2Axis));
                    frm_el4000_download dialog = Get<frm_el4000_download>(window, "el4000_download");
                    // The dialog reads the same card files parsed above. Pump answers any boxes
                    // the import shows.
                    Get<TextBox>(dialog, "txtFolder").Text = LoggerFolder();
                    using (Pump())
                        Call(dialog, "btnOK_Click", null, EventArgs.Empty);
                    // One row per minute reading in time order, col1 being the parsed current
                    // (1.234, 2.0, 0.5). Rounding to 3 places in SQL keeps float noise out of the
                    // comparison.
                    Assert.Equal("2026-12-13 09:00:00|1.234|269.629|283.82;2026-12-13 09:01:00|2.0|415.8|462.0;2026-12-14 23:59:00|0.5|114.75|114.75",
                        Sql(conn, "select group_concat(t, ';') from (select record_time || '|' || round(col1_reading, 3) || '|' || round(col2_reading, 3) || '|' || round(col3_reading, 3) as t from device_reading order by record_time)"));
                }
            }
        }

        private static void Display(SQLiteConnection conn, DeviceVO vo, string json)
        {
            // Stamped now, as the newest live display row the next tick reads.
            Sql(conn, "insert into device_display_reading(device_id, record_time, data) values (?, ?, ?)", vo.Device_id, DateTime.Now, json);
        }

        [Fact]
        public void Vc880MeterShowsTheLiveReadingAndLoadsTheMetersLog()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                // The setting turns on display reading, which the live tick reads.
                DeviceVO vo = Device(conn, 10, 0, "{\"IsDisplayReading\":true}");
                using (frm_vc880 window = new frm_vc880("VC880", vo))
                {
                    Display(conn, vo, "{\"Function\":\"DC V\",\"Mode\":\"-\",\"Range\":40,\"Value1\":\"12.345\",\"Unit1\":\"V\",\"Value4\":\"20\",\"Hold_flag\":true,\"Low_batt_flag\":true}");
                    // One tick reads the newest display row into the labels checked below.
                    Call(window, "timerLiveData_Tick", null, EventArgs.Empty);
                    Assert.Equal("12.345", Get<Label>(window, "lblReading1").Text);
                    Assert.Equal("V", Get<Label>(window, "lblReading1Unit").Text);
                    Assert.Equal("Hold", Get<Label>(window, "lblHold").Text);
                    Assert.Equal("Low Battery", Get<Label>(window, "lblBatteryStatus").Text);
                    Assert.Equal(210, Get<Label>(window, "lblReading4").Width);

                    // The server writes the meter's memory to the shared file; the window lists it.
                    string log = Application.StartupPath + "/vc880_logNoCompData.txt";
                    using (Pump(() =>
                    {
                        if (0L == (long)Sql(conn, "select count(*) from command where result = 0")) return;
                        File.WriteAllText(log, "DC V#12.345#V#40#-\nAC V#230.1#V#400#-\nEnd\n");
                        Sql(conn, "update command set result = 1, return_val = '1' where result = 0");
                    }))
                        Call(window, "btnLoadLogNoCOMPData_Click", null, EventArgs.Empty);
                    File.Delete(log);
                    ListView list = Get<ListView>(window, "livDeviceReading");
                    // The second row is numbered "2", followed by the second log line's fields
                    // split at '#'.
                    Assert.Equal(new[] { "2", "AC V", "230.1", "V", "400", "-" }, list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                }
            }
        }

        [Fact]
        public void Vc890MeterShowsTheLiveReadingWithItsComparison()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                DeviceVO vo = Device(conn, 13, 0, "{\"IsDisplayReading\":true}");
                using (frm_vc890 window = new frm_vc890("VC890", vo))
                {
                    Assert.Equal(new object[] { "Inner", "Outer" }, Get<ComboBox>(window, "cbInnerOuter").Items.Cast<object>());
                    Display(conn, vo, "{\"Function\":\"DC V\",\"Mode\":\"-\",\"Range\":40,\"Value1\":\"5.678\",\"Unit1\":\"V\",\"Value6\":\"0012\",\"msplug_warning\":\"Misplug!\",\"Comp_flag\":true,\"Pass_flag\":true,\"Is_outer_selection_flag\":true}");
                    Call(window, "timerLiveData_Tick", null, EventArgs.Empty);
                    // 5.678 is shown padded as "05.678", and Value6 gets a "LOG: " prefix.
                    Assert.Equal("05.678", Get<Label>(window, "lblReading1").Text);
                    Assert.Equal("LOG: 0012", Get<Label>(window, "lblReading6").Text);
                    Assert.Equal("Misplug!", Get<Label>(window, "lblMisPlug").Text);
                    // The comparison, pass and outer flags each set their label's text.
                    Assert.Equal(new[] { "COMP", "PASS", "outer" }, new[] { "lblDisplayCOMP", "lblDisplayCOMPResult", "lblDisplayInnerOuter" }.Select(l => Get<Label>(window, l).Text));
                }
            }
        }

        [Fact]
        public void IxdebexPlayShowsTheGunsLastReadingOnThePalmDisplay()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                DeviceVO vo = Device(conn, 17, 0);
                using (frm_ixdebex window = new frm_ixdebex("IXDEBEX", vo))
                {
                    // The pump completes the queued RECORD command so that btn_record_Click can
                    // return.
                    using (Pump(() => Sql(conn, "update command set result = 1 where result = 0")))
                        Call(window, "btn_record_Click", null, EventArgs.Empty);
                    Assert.Equal("RECORD DL8878Type", Sql(conn, "select command_type || ' ' || object_type from command"));
                    Display(conn, vo, "{\"RecordTime\":\"2026-12-13T15:12:00\",\"IRTempC\":36.6,\"IRTempF\":97.9,\"EMS\":0.95}");
                    Call(window, "timerLiveData_Tick", null, EventArgs.Empty);
                    PalmDisplay palm = Get<PalmDisplay>(window, "palmDisplay1");
                    // The display row's IRTempC must reach the palm display's model unchanged.
                    Assert.Equal(36.6, palm.DataModel.IRTempC);
                }
            }
        }
        // Logger mode while the server writes `data` to the window's logger file: the rows the
        // window lists afterwards.
        private static string[] LoggerMode(SQLiteConnection conn, frm_ixdebex window, object data)
        {
            // Reading Handle creates the window's handle before logger mode starts.
            IntPtr handle = window.Handle;
            // The window's own settings object, so the pump sees the mode and file path it set
            // when queuing the command.
            DL8878Type logger = Get<DL8878Obj>(window, "_dl8878Obj").DL8878Data;
            using (Pump(() =>
            {
                if (0L == (long)Sql(conn, "select count(*) from command where result = 0")) return;
                // The file is written only while logger mode is set. Either way the command is
                // then marked done.
                if (logger.IsLoggerMode)
                    using (FileStream file = new FileStream(logger.LoggerFilePath, FileMode.Create))
                        new BinaryFormatter().Serialize(file, data);
                Sql(conn, "update command set result = 1 where result = 0");
            }))
            {
                Call(window, "btn_LoggerMode_Click", null, EventArgs.Empty);
                // Logger mode ends when flowLayoutPanel1 is enabled again. DoEvents keeps the pump
                // ticking meanwhile, and there is no time limit.
                while (!Get<FlowLayoutPanel>(window, "flowLayoutPanel1").Enabled)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }
            // Removed before the next run, which writes the file again.
            File.Delete(logger.LoggerFilePath);
            // Each row is its columns joined by spaces.
            return Get<ListView>(window, "livDeviceReading").Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        // Not what the server writes; being made sets Made.
        [Serializable]
        public class Stranger : IDeserializationCallback
        {
            /// <summary>
            /// BinaryFormatter calls OnDeserialization after building such an object, so Made shows
            /// whether one was made.
            /// </summary>
            public static bool Made;
            public void OnDeserialization(object sender) { Made = true; }
        }

        [Fact]
        public void IxdebexLoggerModeListsTheDownloadedReadingsAndMakesNothingElseFromTheFile()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                using (frm_ixdebex window = new frm_ixdebex("IXDEBEX", Device(conn, 17, 0)))
                {
                    List<DL8878DataModel> readings = new List<DL8878DataModel> {
                        new DL8878DataModel { RecordTime = new DateTime(2026, 12, 13, 15, 12, 0), IRTempC = 36.6, IRTempF = 97.9, EMS = 0.95 },
                        new DL8878DataModel { RecordTime = new DateTime(2026, 12, 13, 15, 13, 0), IRTempC = 37.1, IRTempF = 98.8, EMS = 0.95 } };
                    // Each row shows time, IRTempC and EMS; IRTempF is not listed.
                    Assert.Equal(new[] { "13-12-2026 15:12:00 36.6 0.95", "13-12-2026 15:13:00 37.1 0.95" }, LoggerMode(conn, window, readings));
                    // A file holding a Stranger must list no rows. Made is static and never reset,
                    // so it must still be false.
                    Assert.Empty(LoggerMode(conn, window, new Stranger()));
                    Assert.False(Stranger.Made);
                }
            }
        }
    }
}

/*
 * Exercises the group A data-logger windows against a fresh SQLite database. Each test inserts a
 * device and its readings, builds the window, and drives it through private handlers named to
 * Call, reading controls named to Get. It then checks the reading list, summary, ZedGraph chart,
 * or the rows written to command, device_alert and device. Any command a window queues is
 * completed by the Answering thread, which polls the table until the test sets its done flag.
 * Message boxes raised meanwhile are closed by the Answer timer, so a test starts answering, calls
 * the handler inside Answer, sets done and only then reads the database.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DMSShare.Data;
using DMSShare.Data.VO;
using DMSShare.Util;
using Xunit;
using ZedGraph;
using static DMS.Tests.TestDatabase;

namespace DMS.Tests
{
    // Device windows of group A, driven through their own handlers on a database made from
    // db/DMS.sql. The DeviceServer's side of the command table is played by Answering().
    public class WindowsATests
    {
        // Closes every message box shown while the timer runs (the box's modal loop runs it).
        private static System.Windows.Forms.Timer Answer()
        {
            // A Windows Forms timer ticks only while a message loop runs, so it fires inside a
            // box's modal loop and closes it within about a tenth of a second.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // The forms are copied to a list first, because setting DialogResult closes a
                // modal form and changes OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                    if (box.GetType().Name == "MessageBoxForm")
                        box.DialogResult = DialogResult.OK;
            };
            timer.Start();
            // Returned so the caller's using block disposes it, which stops the ticks once the
            // handler under test has returned.
            return timer;
        }

        // Marks every queued command done, as the DeviceServer does: READINGSIZE answers 3, the
        // rest 20 (readings stored).
        private static Thread Answering(string connectionString, Func<bool> until)
        {
            // The handlers under test wait for command results on the test thread, so the answers
            // come from this separate thread with its own connection.
            Thread thread = new Thread(() =>
            {
                while (!until())
                {
                    using (SQLiteConnection conn = new SQLiteConnection(connectionString))
                    {
                        conn.Open();
                        // Only rows still at result 0 are updated, so each command is answered
                        // once and rows queued later are picked up on the next pass.
                        Sql(conn, "update command set result = 1, return_val = case command_type when 'READINGSIZE' then '3' else '20' end where result = 0");
                    }
                    // The flag is checked only between passes, so one more update can run after
                    // the test sets done.
                    Thread.Sleep(50);
                }
            }) { IsBackground = true };
            thread.Start();
            return thread;
        }

        /// <summary>
        /// Relies on the fresh database giving the inserted device id 1, which the readings and
        /// Get(1) use. The temp folder goes in as device_com_id, and the window type is looked up
        /// by name in the assembly of DeviceFormBase and built with the title and device.
        /// </summary>
        private static Form Open(SQLiteConnection conn, int definition, string window)
        {
            Sql(conn, "insert into device(device_defination_id, device_alias, device_status, device_hardware_id, device_com_id) values (?, 'A', 1, 'HW1', ?)", definition, Path.GetTempPath());
            // The readings are 1, 2 and 3 minutes old with col1 21, 22 and 23, so the oldest
            // reading has the largest col1, 23. The other columns are the same in every row.
            for (int i = 1; i <= 3; i++)
                Sql(conn, "insert into device_reading(device_id, record_time, download_time, col1_reading, col2_reading, col3_reading, col4_reading) values (1, datetime('now', 'localtime', ?), datetime('now', 'localtime'), ?, 50, 1000, 7)", "-" + i + " minutes", 20 + i);
            DeviceVO vo = new DMSShare.Data.DAO.DeviceDAO(conn).Get(1);
            // An unknown window name makes GetType return null, and CreateInstance then throws
            // instead of opening a window.
            Type type = typeof(DeviceClient.DataLogger.DeviceFormBase).Assembly.GetType("DeviceClient.DataLogger." + window);
            return (Form)Activator.CreateInstance(type, "X - A", vo);
        }

        /// <summary>
        /// Every listed window, confirmed over the dialog's starting range, must show all three
        /// readings in the list and the chart, with 23 somewhere in the summary's third column.
        /// </summary>
        [Theory]
        [InlineData(8, "APPA.frm_appa")]
        [InlineData(12, "DL111K.frm_dl111k")]
        [InlineData(1, "DL120TH.frm_dl120")]
        [InlineData(3, "DL140TH.frm_dl140")]
        [InlineData(5, "DL160S.frm_dl160")]
        [InlineData(14, "DL171A.frm_dl171A")]
        [InlineData(15, "DL171V.frm_dl171V")]
        [InlineData(18, "DL178A.frm_dl178A")]
        [InlineData(4, "DL180THP.frm_dl180")]
        [InlineData(16, "DL186.frm_dl186")]
        [InlineData(27, "DL220THP.frm_dl220thp")]
        public void StoredReadingsOfTheRangeFillListSummaryAndChart(int definition, string window)
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                Form form = Open(conn, definition, window);
                // The dialog as the user opens it: its Load picks the first measurement.
                Form range = Get<Form>(form, "_frm_Time_Range");
                // The dialog is never shown, so its Load runs only through this call. Without it
                // no measurement is picked before Confirm.
                Call(range, "OnLoad", EventArgs.Empty);
                Call(range, "btnConfirm_Click", null, EventArgs.Empty);

                Assert.Equal(3, Get<ListView>(form, "livDeviceReading").Items.Count);
                // Of 21, 22 and 23 only the largest begins with "23", so some summary row must
                // carry that value.
                Assert.Contains(Get<ListView>(form, "livSummary").Items.Cast<ListViewItem>(), item => item.SubItems[2].Text.StartsWith("23"));
                Assert.Equal(3, Get<ZedGraphControl>(form, "zedGraphControl").GraphPane.CurveList[0].Points.Count);
                form.Dispose();
            }
        }

        /// <summary>
        /// The expected commands are joined in queue order. The DL140TH and DL160S families queue
        /// READINGSIZE before GET, the others GET alone.
        /// </summary>
        [Theory]
        [InlineData(12, "DL111K.frm_dl111k", "GET DL111KType")]
        [InlineData(1, "DL120TH.frm_dl120", "GET DL120THType")]
        [InlineData(3, "DL140TH.frm_dl140", "READINGSIZE DL140THType,GET DL140THType")]
        [InlineData(5, "DL160S.frm_dl160", "READINGSIZE DL160SType,GET DL160SType")]
        [InlineData(14, "DL171A.frm_dl171A", "GET DL171AType")]
        [InlineData(15, "DL171V.frm_dl171V", "GET DL171VType")]
        [InlineData(18, "DL178A.frm_dl178A", "GET DL178AType")]
        [InlineData(4, "DL180THP.frm_dl180", "GET DL180THPType")]
        [InlineData(16, "DL186.frm_dl186", "GET DL186Type")]
        public void DownloadQueuesTheFamilyCommandsUntilTheServerAnswers(int definition, string window, string commands)
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                Form form = Open(conn, definition, window);
                bool done = false;
                // Started before the call, because CreateGetCommand waits for results that only
                // this thread supplies.
                Answering(DBConnUtil.connectionString, () => done);
                using (Answer())
                    Assert.True((bool)Call(form, "CreateGetCommand"));
                // Set after the call returns, so the answering loop runs for the whole download
                // and then ends.
                done = true;

                List<string> queued = new List<string>();
                // Ordering by id gives insertion order, which the joined string compares against.
                using (SQLiteCommand cmd = new SQLiteCommand("select command_type || ' ' || object_type from command order by id", conn))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        queued.Add(reader.GetString(0));
                Assert.Equal(commands, string.Join(",", queued));
                form.Dispose();
            }
        }

        /// <summary>
        /// The X samples hold one 8 Hz tone, so the spectrum's largest point must sit at 8 on X
        /// with height 1. It must also lie inside both axis ranges.
        /// </summary>
        [Fact]
        public void DL178ARealTimeFFTIsStartedWithSetShowsTheSpectrumAndStopsWithPowerOff()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                Form form = Open(conn, 18, "DL178A.frm_dl178A");
                // One second of samples at 256 Hz: an 8 Hz tone of 1 g on X.
                DateTime start = DateTime.Now;
                // Sample i is i/256 s after start with X = sin(2π·8·i/256), so the 256 samples
                // hold 8 cycles. Invariant culture keeps a '.' decimal point in the JSON on any
                // machine locale.
                for (int i = 0; i < 256; i++)
                    Sql(conn, "insert into device_display_reading(device_id, record_time, data) values (1, ?, ?)", start.AddSeconds(i / 256.0).ToString("yyyy-MM-dd HH:mm:ss.fff"),
                        "{\"X\":" + Math.Sin(2 * Math.PI * 8 * i / 256).ToString("0.######", System.Globalization.CultureInfo.InvariantCulture) + ",\"Y\":0,\"Z\":1}");
                bool done = false;
                Answering(DBConnUtil.connectionString, () => done);

                // Queues the SET command that turns real-time mode on; the answering thread
                // completes it.
                Call(form, "StartRealTime", true);
                // One tick reads the stored display rows and draws the spectrum that the
                // assertions check.
                Call(form, "timerLiveData_Tick", null, EventArgs.Empty);
                // The SET command's JSON text must carry both real-time fields.
                string set = (string)Sql(conn, "select command from command where command_type = 'SET' and object_type = 'DL178AType'");
                Assert.Contains("\"IsRealTime\":true", set);
                Assert.Contains("\"RealtimeMode\":1", set);
                GraphPane pane = Get<ZedGraphControl>(form, "zedGraphControl").GraphPane;
                CurveItem x = pane.CurveList[0];
                // Takes the point with the largest Y on the first curve as the peak. Precision 3
                // allows small rounding.
                PointPair peak = Enumerable.Range(0, x.Points.Count).Select(i => x.Points[i]).OrderByDescending(p => p.Y).First();
                Assert.Equal(8, peak.X, 3);
                Assert.Equal(1, peak.Y, 3);
                // The peak is on screen: inside the ranges the axes show.
                Assert.InRange(peak.X, pane.XAxis.Scale.Min, pane.XAxis.Scale.Max);
                Assert.InRange(peak.Y, pane.YAxis.Scale.Min, pane.YAxis.Scale.Max);

                // The stop menu may show a box, and it must leave POWEROFF as the newest command.
                using (Answer())
                    Call(form, "menuStopDownload_Click", null, EventArgs.Empty);
                done = true;
                Assert.Equal("POWEROFF", (string)Sql(conn, "select command_type from command order by id desc limit 1"));
                form.Dispose();
            }
        }

        /// <summary>
        /// A low limit above the high limit must queue nothing. A valid pair must queue one SET and
        /// store the limits in device_alert and in the setting JSON.
        /// </summary>
        [Fact]
        public void DL160SettingsSaveTheAlarmLimitsAndQueueSetButALowAboveHighIsRefused()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                // Fresh database, so this device is id 1 for the DAO and the later queries.
                Sql(conn, "insert into device(device_defination_id, device_alias, device_status, device_hardware_id) values (5, 'A', 1, 'HW1')");
                // Disposed at the end so its one-second timer stops with it, as after ShowDialog.
                using (Form setting = new DeviceClient.DataLogger.DL160S.frm_dl160_setting("A", new DMSShare.Data.DAO.DeviceDAO(conn).Get(1)))
                {
                    Get<NumericUpDown>(setting, "numLowAlarm").Value = 90;
                    Get<NumericUpDown>(setting, "numHighAlarm").Value = 80;
                    using (Answer())
                        Call(setting, "btnSetup_Click", null, EventArgs.Empty);
                    // The count comes back as a long, hence 0L. Answering has not started yet, so
                    // the refusal cannot depend on a server reply.
                    Assert.Equal(0L, Sql(conn, "select count(*) from command"));

                    Get<NumericUpDown>(setting, "numHighAlarm").Value = 120;
                    bool done = false;
                    // Started only for the valid attempt, whose SET must be answered before
                    // btnSetup_Click returns.
                    Answering(DBConnUtil.connectionString, () => done);
                    using (Answer())
                        Call(setting, "btnSetup_Click", null, EventArgs.Empty);
                    done = true;
                    Assert.Equal("SET DL160SType", (string)Sql(conn, "select command_type || ' ' || object_type from command"));
                    Assert.Equal("90 120", (string)Sql(conn, "select device_col1_min || ' ' || device_col1_max from device_alert where device_id = 1"));
                    Assert.Contains("\"TAlamHi\":120", (string)Sql(conn, "select device_setting from device where device_id = 1"));
                }
            }
        }

        /// <summary>
        /// The calibration box refuses ±12.6. An accepted -3.7 is queued as tenths, -3.7 × 10 =
        /// -37, while the setting keeps -3.7.
        /// </summary>
        [Fact]
        public void DL160CalibrationQueuesTenthsOfADbAndStoresItButOutOfRangeIsRefused()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                Sql(conn, "insert into device(device_defination_id, device_alias, device_status, device_hardware_id, device_setting) values (5, 'A', 1, 'HW1', '')");
                using (Form cal = new DeviceClient.DataLogger.DL160S.frm_160_cal(new DMSShare.Data.DAO.DeviceDAO(conn).Get(1)))
                {
                    NumericUpDown num = Get<NumericUpDown>(cal, "numCal");
                    // The NumericUpDown.Value setter throws ArgumentOutOfRangeException outside
                    // the control's Minimum and Maximum, so the range itself is what is checked.
                    Assert.Throws<ArgumentOutOfRangeException>(() => num.Value = 12.6m);
                    Assert.Throws<ArgumentOutOfRangeException>(() => num.Value = -12.6m);
                    num.Value = -3.7m;
                    bool done = false;
                    Answering(DBConnUtil.connectionString, () => done);
                    using (Answer())
                        Call(cal, "btnOK_Click", null, EventArgs.Empty);
                    done = true;
                    // A single command row is expected, with its text holding only the tenths
                    // value.
                    Assert.Equal("CALIBRATION DL160SType -37", (string)Sql(conn, "select command_type || ' ' || object_type || ' ' || command from command"));
                    Assert.Contains("\"Calibration\":-3.7", (string)Sql(conn, "select device_setting from device where device_id = 1"));
                }
            }
        }

        /// <summary>
        /// A saved non-zero AlamLowLED must tick the LED-flash box on open, and reading the form
        /// back must return 5.
        /// </summary>
        [Fact]
        public void DL180SettingShowsTheSavedAlarmLedSecondsAndSendsThemAgain()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                // Starts from the default settings so that only the LED seconds differ from what a
                // new device would hold.
                DMSShare.Device.DataLogger.DL180THPType saved = DMSShare.Device.DataLogger.DL180THPObj.DefaultValue();
                saved.AlamLowLED = 5;
                Sql(conn, "insert into device(device_defination_id, device_alias, device_status, device_hardware_id, device_setting) values (4, 'A', 1, 'HW1', ?)", Newtonsoft.Json.JsonConvert.SerializeObject(saved));
                using (Form setting = new DeviceClient.DataLogger.DL180THP.frm_dl180_setting("A", new DMSShare.Data.DAO.DeviceDAO(conn).Get(1)))
                {
                    Assert.True(Get<CheckBox>(setting, "chkAlamLEDFlash").Checked);
                    // DL180FromValue rebuilds the settings from the controls, proving the loaded
                    // value survives a round trip.
                    Assert.Equal(5, ((DMSShare.Device.DataLogger.DL180THPType)Call(setting, "DL180FromValue")).AlamLowLED);
                }
            }
        }

        [Fact]
        public void AppaLiveViewStartedAgainShowsOnlyRowsDownloadedFromThen()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                Sql(conn, "insert into device(device_defination_id, device_alias, device_status, device_hardware_id) values (8, 'A', 1, 'HW1')");
                Sql(conn, "insert into device_display_reading(device_id, record_time, data) values (1, datetime('now', 'localtime'), '{\"Measurement\":0}')");
                Form form = new DeviceClient.DataLogger.APPA.frm_appa("X - A", new DMSShare.Data.DAO.DeviceDAO(conn).Get(1));
                ListView list = Get<ListView>(form, "livDeviceReading");
                // A live reading downloaded one second after the live view starts; the view's
                // window trails the newest download by two seconds, so the tick waits for that.
                Func<DateTime, object> reading = time => Sql(conn, "insert into device_reading(device_id, record_time, download_time, col1_reading) values (1, ?, ?, 230)", time.ToString("yyyy-MM-dd HH:mm:ss"), time.ToString("yyyy-MM-dd HH:mm:ss"));

                DateTime first = DateTime.Now;
                // Starts the live view; `first` was taken just before, so the view starts no
                // earlier than it.
                Call(form, "btn_back_realtime_Click", null, EventArgs.Empty);
                reading(first.AddSeconds(1));
                // The reading is stamped `first` + 1 s and the window trails it by two seconds, so
                // at least 3 s must pass before the tick. The extra 0.2 s is a margin.
                Thread.Sleep(3200);
                Call(form, "tmrRealTimeDownload_Tick", null, EventArgs.Empty);
                Assert.Equal(1, list.Items.Count);

                // Downloaded after that tick but before the view is started again.
                reading(first.AddSeconds(2));
                DateTime second = DateTime.Now;
                Call(form, "btn_back_realtime_Click", null, EventArgs.Empty);
                reading(second.AddSeconds(1));
                Thread.Sleep(3200);
                Call(form, "tmrRealTimeDownload_Tick", null, EventArgs.Empty);
                // Only the reading stamped `second` + 1 s may remain, shown as dd-MM-yyyy
                // HH:mm:ss. This shows that the restart reset the view's start time.
                Assert.Equal(second.AddSeconds(1).ToString("dd-MM-yyyy HH:mm:ss"), string.Join(",", list.Items.Cast<ListViewItem>().Select(item => item.Text)));
                form.Dispose();
            }
        }

        /// <summary>
        /// Device 1 is a DL111K and device 2 a DL140TH. The second needs no device id of its own in
        /// the checks.
        /// </summary>
        [Fact]
        public void AlarmLimitsAreSavedInTheUnitTheyAreTypedInAndANegativeLowLimitIsFlagged()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                Sql(conn, "insert into device(device_defination_id, device_alias, device_status, device_hardware_id) values (12, 'K', 1, 'HW1')");
                Sql(conn, "insert into device(device_defination_id, device_alias, device_status, device_hardware_id) values (3, 'T', 1, 'HW2')");
                // The program shows Celsius; the DL111K's own alarm unit is set to Fahrenheit.
                using (Form setting = new DeviceClient.DataLogger.DL111K.frm_dl111k_setting("K", new DMSShare.Data.DAO.DeviceDAO(conn).Get(1)))
                {
                    Get<ComboBox>(setting, "combUnit").SelectedIndex = 1;
                    Get<NumericUpDown>(setting, "numTempLowAlarm").Value = 32;
                    Get<NumericUpDown>(setting, "numTempHighAlarm").Value = 212;
                    // updateAlert is called directly with the test's connection, so device_alert
                    // is written without the dialog's Save path.
                    Call(setting, "updateAlert", conn);
                }
                // The first pair equals the typed Fahrenheit limits converted to Celsius,
                // (32−32)×5/9 = 0 and (212−32)×5/9 = 100. The second pair keeps the typed values.
                Assert.Equal("0 100 32 212", (string)Sql(conn, "select device_col1_min || ' ' || device_col1_max || ' ' || device_col2_min || ' ' || device_col2_max from device_alert where device_id = 1"));

                using (Form setting = new DeviceClient.DataLogger.DL140TH.frm_dl140_setting("T", new DMSShare.Data.DAO.DeviceDAO(conn).Get(2)))
                {
                    Get<NumericUpDown>(setting, "numTempLowAlarm").Value = -5;
                    Get<NumericUpDown>(setting, "numTempHighAlarm").Value = 0;
                    // A low limit of -5 with a high of 0 must set StatusMaxMin to 1.
                    Assert.Equal(1, ((DMSShare.Device.DataLogger.DL140THType)Call(setting, "DL140FromValue")).StatusMaxMin);
                }
            }
        }

        [Fact]
        public void DL160SummaryIsEmptiedForAColumnWithNoValidReadingInTheNewRange()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                Form form = Open(conn, 5, "DL160S.frm_dl160");
                Form range = Get<Form>(form, "_frm_Time_Range");
                Call(range, "OnLoad", EventArgs.Empty);
                Call(range, "btnConfirm_Click", null, EventArgs.Empty);
                // Row 1 is checked while its third column is "50", the col2 value of every
                // reading.
                ListViewItem dbc = Get<ListView>(form, "livSummary").Items[1];
                Assert.Equal("50", dbc.SubItems[2].Text);

                // Two days back: dBA was read, dBC was not (65537).
                Sql(conn, "insert into device_reading(device_id, record_time, download_time, col1_reading, col2_reading) values (1, datetime('now', 'localtime', '-2 days'), datetime('now', 'localtime'), 40, 65537)");
                // From three days back to one day back, the range holds only the row just
                // inserted.
                Get<DateTimePicker>(range, "dtp_from").Value = DateTime.Now.AddDays(-3);
                Get<DateTimePicker>(range, "dtp_to").Value = DateTime.Now.AddDays(-1);
                Call(range, "btnConfirm_Click", null, EventArgs.Empty);
                Assert.Equal(1, Get<ListView>(form, "livDeviceReading").Items.Count);
                // Joining the three columns gives "" only if every one was cleared, not left at
                // the old 50.
                Assert.Equal("", dbc.SubItems[2].Text + dbc.SubItems[3].Text + dbc.SubItems[4].Text);
                form.Dispose();
            }
        }

        /// <summary>
        /// Confirming another measurement over an empty range and then cancelling must leave list,
        /// header and chart on the first measurement.
        /// </summary>
        [Theory]
        [InlineData(12, "DL111K.frm_dl111k")]
        [InlineData(16, "DL186.frm_dl186")]
        [InlineData(22, "DT187.frm_dt187")]
        public void AMeasurementConfirmedOverARangeWithNoReadingsLeavesTheChartsMeasurement(int definition, string window)
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                Form form = Open(conn, definition, window);
                Form range = Get<Form>(form, "_frm_Time_Range");
                Call(range, "OnLoad", EventArgs.Empty);
                Call(range, "btnConfirm_Click", null, EventArgs.Empty);
                GraphPane pane = Get<ZedGraphControl>(form, "zedGraphControl").GraphPane;
                string title = pane.YAxis.Title.Text;
                ListView list = Get<ListView>(form, "livDeviceReading");
                string header = list.Columns[1].Text;

                // The second measurement over a range with no readings, then Cancel and a redraw.
                Get<ComboBox>(range, "cboMeasurement").SelectedIndex = 1;
                Get<DateTimePicker>(range, "dtp_from").Value = DateTime.Now.AddDays(-3);
                Get<DateTimePicker>(range, "dtp_to").Value = DateTime.Now.AddDays(-1);
                using (Answer())
                    Call(range, "btnConfirm_Click", null, EventArgs.Empty);
                Call(range, "btnCancel_Click", null, EventArgs.Empty);
                // The list runs oldest first (23, 22, 21), so the third row still shows the first
                // measurement's 21.
                Assert.Equal("21", list.Items[2].SubItems[1].Text);
                Assert.Equal(header, list.Columns[1].Text);
                // Redrawing from the window's selected readings must rebuild the first
                // measurement's chart, whose first point is the oldest value, 23.
                Call(form, "PrepareGraph", Get<List<Device_readingVO>>(form, "_selectedDeviceReadings"));
                pane = Get<ZedGraphControl>(form, "zedGraphControl").GraphPane;
                Assert.Equal(title, pane.YAxis.Title.Text);
                Assert.Equal(23, pane.CurveList[0].Points[0].Y);
                form.Dispose();
            }
        }
    }
}

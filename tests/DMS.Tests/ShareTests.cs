/*
 * Checks DMSShare parts without the server loop. These cover logger settings packets that
 * round-trip through their bytes, column lookups per device model, decimal-comma parsing, CSV and
 * SpreadsheetML export of a list view, the DAOs on a fresh database per test, and decoding of
 * readings for several models. Devices whose constructors open a serial port are made with
 * FormatterServices.GetUninitializedObject, so only their parsing runs; private fields are set by
 * reflection where it needs them. The DT185 case starts its own python peer and swaps
 * HIDLIBRARY_DEVICES for the duration of the test, restoring it afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using DMSShare;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using Xunit;
using static DMS.Tests.TestDatabase;

namespace DMS.Tests
{
    public class ShareTests
    {
        [Fact]
        public void Dl120thSettingsPacketRoundTrips()
        {
            DL120THType setting = DL120THObj.DefaultValue("Cellar", 1);
            // A fixed date and a negative fractional alarm make the round trip cover both sign and
            // fraction.
            setting.Year = 2024; setting.Month = 5; setting.Day = 17; setting.Hour = 13; setting.Minute = 45; setting.Second = 9;
            setting.Low_alarm1 = -12.5f;

            // ToPacketByte builds the bytes from DL120THData, and the byte constructor parses them
            // back.
            byte[] packet = new DL120THObj { DL120THData = setting }.ToPacketByte();
            DL120THType back = new DL120THObj(packet).DL120THData;

            Assert.Equal(64, packet.Length);
            // 206 is 0xCE, the first byte of the settings line that the server test finds written.
            Assert.Equal(206, packet[0]);
            // Values left at their defaults must survive as well: 16000 samples, the second high
            // alarm at 100, the name and PackType 10.
            Assert.Equal(16000, back.Sample_num_total);
            Assert.Equal(2024, back.Year);
            Assert.Equal(9, back.Second);
            Assert.Equal(-12.5f, back.Low_alarm1);
            Assert.Equal(100f, back.High_alarm2);
            Assert.Equal("Cellar", back.Logging_name);
            Assert.Equal((char)10, back.PackType);
        }

        [Fact]
        public void Dl120thSettingsReadFromLoggerAreWrittenBackAndLongRecordingsTimed()
        {
            // The logger sends the start mode as byte 2, which is written back as it came.
            byte[] packet = new DL120THObj { DL120THData = DL120THObj.DefaultValue("Cellar", 2) }.ToPacketByte();
            // Serialising, parsing and serialising again must give the same 64 bytes, so parsing
            // changes no field.
            Assert.Equal(packet, new DL120THObj { DL120THData = new DL120THObj(packet).DL120THData }.ToPacketByte());
            // 32000 points every 24 hr, both offered by the settings form.
            Assert.Equal("32000 DAYS", DL120THObj.GetRectime(32000, 86400));
        }

        [Fact]
        public void ColumnWrapperMapsNamesToDeviceColumns()
        {
            // Constants and string names go through the same lookup; DL120TH humidity is column 3.
            Assert.Equal(3, new ColumnWrapper(StaticEnum.DevicesDefination.DL120TH).getColumn(ColumnWrapper.DATACOLUMN.HUMIDITY));
            Assert.Equal(1, new ColumnWrapper(StaticEnum.DevicesDefination.APPA503).getColumn("APPA_VOLT_AC_V"));
            Assert.Equal(1, new ColumnWrapper(StaticEnum.DevicesDefination.VC890).getColumn("VC880_AC_DC_V"));
            Assert.Equal(7, new ColumnWrapper(StaticEnum.DevicesDefination.DL220THP).getColumn("PAUSE"));
            ColumnWrapper ixdebex = new ColumnWrapper(StaticEnum.DevicesDefination.IXDEBEX);
            Assert.Equal(3, ixdebex.getColumn("EMS"));
            // For SL400, a name it lacks gives 0 instead of an exception.
            Assert.Equal(0, new ColumnWrapper(StaticEnum.DevicesDefination.SL400).getColumn("HUMIDITY"));
            // Devices mapped through Enum.Parse refuse an unknown name.
            Assert.Throws<ArgumentException>(() => ixdebex.getColumn("NO_SUCH_COLUMN"));
        }

        [Fact]
        public void Dl171vMapsItsVoltageColumn()
        {
            ColumnWrapper dl171v = new ColumnWrapper(StaticEnum.DevicesDefination.DL171V);
            Assert.Equal(1, dl171v.getColumn(ColumnWrapper.COLUMN.VOLTAGE));
            // The enum constant and its name must map to the same column.
            Assert.Equal(1, dl171v.getColumn("VOLTAGE"));
        }

        [Fact]
        public void DecimalCommaBecomesADecimalPoint()
        {
            // Only the separator changes; the digits stay.
            Assert.Equal("2000.01", GeneralHelper.ToDoubleString("2000,01"));
        }

        /// <summary>
        /// Two columns, one title holding double quotes, and two rows, shared by both export tests.
        /// </summary>
        private static ListView Readings()
        {
            ListView list = new ListView();
            list.Columns.Add("Time", 100);
            list.Columns.Add("Temp \"C\"", 100);
            list.Items.Add(new ListViewItem(new[] { "2024-05-17 13:45:09", "21.5" }));
            list.Items.Add(new ListViewItem(new[] { "2024-05-17 13:45:11", "-3" }));
            return list;
        }

        [Fact]
        public void CsvExportWritesHeaderTitlesAndQuotedRows()
        {
            string file = Path.GetTempFileName();
            CSVExporter exporter = new CSVExporter();
            exporter.HeaderLineList.Add("Logger: Cellar");

            Assert.True(exporter.Export(file, Readings()));

            // Header lines come first as given. Time is written bare, the title holding quotes is
            // quoted with those quotes doubled, every data cell is quoted, and each line ends in
            // CRLF.
            Assert.Equal("Logger: Cellar\r\nTime,\"Temp \"\"C\"\"\"\r\n\"2024-05-17 13:45:09\",\"21.5\"\r\n\"2024-05-17 13:45:11\",\"-3\"\r\n",
                File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void ExcelExportWritesSpreadsheetWithNumberCells()
        {
            string file = Path.GetTempFileName();
            ExcelExporter exporter = new ExcelExporter();
            exporter.HeaderLineList.Add("Logger: Cellar");

            Assert.True(exporter.Export(file, Readings()));

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            XmlNodeList rows = doc.SelectNodes("/ss:Workbook/ss:Worksheet/ss:Table/ss:Row", ns);
            // Four rows: the header line, the titles and the two readings.
            Assert.Equal(4, rows.Count);
            Assert.Equal("Logger: Cellar", rows[0].InnerText);
            Assert.Equal("Temp \"C\"", rows[1].SelectNodes("ss:Cell", ns)[1].InnerText);
            XmlElement time = (XmlElement)rows[2].SelectSingleNode("ss:Cell[1]/ss:Data", ns);
            XmlElement temp = (XmlElement)rows[2].SelectSingleNode("ss:Cell[2]/ss:Data", ns);
            Assert.Equal("String", time.GetAttribute("Type", ns.LookupNamespace("ss")));
            // The time stays a string, while 21.5 is typed as a number.
            Assert.Equal("Number", temp.GetAttribute("Type", ns.LookupNamespace("ss")));
            Assert.Equal("21.5", temp.InnerText);
            // The second column's style shows numbers with two decimals.
            Assert.Equal("0.00", doc.SelectSingleNode("//ss:Style[@ss:ID='col2']/ss:NumberFormat/@ss:Format", ns).Value);
            File.Delete(file);
        }
    
        [Fact]
        public void DeviceIsStoredOncePerHardwareId()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                DeviceDAO dao = new DeviceDAO(conn);
                DeviceVO device = new DeviceVO { Device_defination_id = 1, Device_alias = "", Device_status = 1, Device_hardware_id = "DL120-0001", Device_com_id = "", Device_setting = "" };
                // Create fills Device_id with the new row's id.
                Assert.True(dao.Create(device));
                Assert.True(device.Device_id > 0);

                DeviceVO stored = dao.GetByDeviceHardwareID("DL120-0001");
                Assert.Equal(device.Device_id, stored.Device_id);
                Assert.Equal(1, stored.Device_status);

                // A second device with the same hardware id is not inserted.
                Assert.True(dao.Create(new DeviceVO { Device_defination_id = 1, Device_alias = "", Device_hardware_id = "DL120-0001", Device_com_id = "", Device_setting = "" }));
                // An empty condition list searches all devices.
                Assert.Single(dao.Search(new ArrayList()));
            }
        }

        [Fact]
        public void ReadingsAreFoundByPeriodWithInclusiveBounds()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                Device_readingDAO dao = new Device_readingDAO(conn);
                DateTime start = new DateTime(2024, 5, 17, 13, 0, 0);
                for (int i = 0; i < 3; i++)
                    Assert.True(dao.Create(new Device_readingVO { Device_id = 7, Record_time = start.AddMinutes(i), Col1_reading = 20 + i }, start));
                // Readings dated 1990 or earlier are refused.
                Assert.False(dao.Create(new Device_readingVO { Device_id = 7, Record_time = new DateTime(1990, 1, 1) }, start));

                // Both bounds are inclusive: 13:01 and 13:02 are found and 13:00 is not, so the
                // first row found has Col1 21.
                ArrayList found = dao.GetByPeriod(7, "2024-05-17 13:01:00", "2024-05-17 13:02:00");
                Assert.Equal(2, found.Count);
                Assert.Equal(21, ((Device_readingVO)found[0]).Col1_reading);
                // No match gives null, not an empty list.
                Assert.Null(dao.GetByPeriod(8, "2024-05-17 13:00:00", "2024-05-17 13:02:00"));
            }
        }

        [Fact]
        public void CommandQueueCarriesACommandFromClientToServer()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                CommandDAO dao = new CommandDAO(conn);
                // Result 5 is passed, yet the command is found below under result = 0, so Create
                // queues it as pending whatever Result holds.
                CommandVO sent = dao.Create(new CommandVO { Device_id = 3, Command_type = CommandVO.CommandType.SET, Object_type = "DL120THType", Command = "{}", Return_val = "", Result = 5 });

                ArrayList pending = dao.Search(new ArrayList { "result = 0" });
                CommandVO taken = (CommandVO)Assert.Single(pending);
                Assert.Equal(sent.id, taken.id);
                Assert.Equal("SET", taken.Command_type);

                taken.Result = 1;
                taken.Return_val = "done";
                Assert.True(dao.Update(taken));
                // Once the command is handled, nothing is pending and Search returns null.
                Assert.Null(dao.Search(new ArrayList { "result = 0" }));
                Assert.Equal("done", dao.Get(sent.id).Return_val);
            }
        }

        [Fact]
        public void SettingIsReadAndReplaced()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                SettingDAO dao = new SettingDAO(conn);
                // The new database already holds a language row.
                Assert.NotNull(dao.Get("language"));
                Assert.True(dao.Update(new SettingVO { Setting_name = "housekeeping", Setting_value = "30" }));
                // Updating the same name twice replaces the value instead of adding a row.
                Assert.True(dao.Update(new SettingVO { Setting_name = "housekeeping", Setting_value = "60" }));
                Assert.Equal("60", dao.Get("housekeeping").Setting_value);
                Assert.Null(dao.Get("no_such_setting"));
            }
        }

        [Fact]
        public void StoredReadingsAreFoundAndARefusedBatchLeavesNoOpenTransaction()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            using (SQLiteConnection other = new SQLiteConnection(DMSShare.Data.DBConnUtil.connectionString))
            {
                Device_readingDAO dao = new Device_readingDAO(conn);
                DateTime time = new DateTime(2024, 5, 17, 13, 45, 9);
                Assert.True(dao.CreateWithMicroSec(new Device_readingVO { Device_id = 7, Record_time = time, Record_time_microsec = 500, Col1_reading = 20 }, time));
                Assert.True(dao.RecordExist(7, time, 500));

                // A batch holding a reading dated 1990 is refused whole; what follows is stored.
                List<Device_readingVO> batch = new List<Device_readingVO> {
                    new Device_readingVO { Device_id = 7, Record_time = time.AddSeconds(1) },
                    new Device_readingVO { Device_id = 7, Record_time = new DateTime(1990, 1, 1) } };
                // The batch's valid reading is not kept either.
                Assert.False(dao.Create(batch, time));
                Assert.True(dao.Create(new Device_readingVO { Device_id = 7, Record_time = time.AddSeconds(2) }, time));
                other.Open();
                // The count must be two rows: the microsecond row and the +2 s row. If the refused
                // batch had left a transaction open on conn, the later row would stay uncommitted
                // and this second connection would count only one.
                Assert.Equal(2L, Sql(other, "select count(*) from device_reading where device_id = 7"));
            }
        }

        [Fact]
        public void AlertLimitsStayWhenTheirReplacementFails()
        {
            using (SQLiteConnection conn = UseNewDatabase())
            {
                Device_alertDAO dao = new Device_alertDAO(conn);
                Device_alertVO alert = new Device_alertVO { Device_id = 4 };
                // Device_alertVO starts with its limit arrays already allocated.
                alert.Device_max[0] = "30";
                Assert.True(dao.Create(alert));

                // Limits for two columns only cannot fill the sixty of a row.
                Assert.False(dao.Update(new Device_alertVO { Device_id = 4, Device_min = new string[2], Device_max = new string[2], Device_alert = new int[2] }));
                // The failed update leaves the stored limit of 30 in place.
                Assert.Equal("30", dao.Get(4).Device_max[0]);
            }
        }

        [Fact]
        public void DefaultLoggerSettingsBuildAPacketAndReadInstantModeBack()
        {
            // Default in the settings dialogs leaves the logger name unset; each packet marks
            // instant start, read here by a setting that was in manual mode.
            DL186Type dl186 = new DL186Type { IsManualMode = true };
            // Round-tripping a default setting through its struct sets instant mode, even on an
            // object that was in manual mode.
            dl186.FromStruct(new DL186Type().ToStruct());
            Assert.True(dl186.IsInstantMode);
            DL171AType dl171a = new DL171AType { IsManualMode = true };
            dl171a.FromStruct(new DL171AType().ToStruct());
            Assert.True(dl171a.IsInstantMode);
            DL171VType dl171v = new DL171VType { IsManualMode = true };
            dl171v.FromStruct(new DL171VType().ToStruct());
            Assert.True(dl171v.IsInstantMode);
        }

        [Fact]
        public void Dl140thFahrenheitConversionKeepsHumidityAndTheDewPointColumn()
        {
            // A reading as the log decodes: 23.5 °C, 54.4 %, dew point 13.77 °C.
            DL140THObj dl140 = new DL140THObj();
            List<Device_readingVO> rows = dl140.GetDevice_readingVOs(new byte[] { 0x00, 0xEB, 0x02, 0x20 }, new DeviceVO { Device_id = 3 }, new DateTime(2026, 12, 13, 8, 30, 0), 60, 0);
            dl140.GetTempUnitDeviceReading(rows, "f");
            // 23.5 × 1.8 + 32 = 74.3 in both temperature columns, while humidity and the dew point
            // in Col4 stay unchanged.
            Assert.Equal(new[] { 74.3, 74.3, 54.4, 13.77 }, new[] { rows[0].Col1_reading, rows[0].Col2_reading, rows[0].Col3_reading, rows[0].Col4_reading });
        }

        [Fact]
        public void Dt185ReadingAfterASkippedSlotKeepsItsSlotTime()
        {
            // A DT185 served by the pty peer: 4 record words from 2026-12-13 11:00:00 every 60 s,
            // the page holding 15.5, a slot above 5000 (skipped), then 16.5.
            string devices = Path.GetTempFileName();
            File.WriteAllText(devices, "hiduart 0024_SKIP\n3F 01 04 * -> 00 00 00 00 00 00 00 04 00 01 1A 0C 0D 0B 00 00 00*6 00 3C 00*40\n" +
                "3F 03 02 00 01 * -> 00 00 00 00 9B 00 FF FF A5 00 00*54\n");
            System.Diagnostics.Process peer = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("python3",
                "\"" + Path.Combine(Root(), "stubs/devices/devpeer.py") + "\" \"" + devices + "\" 0024_SKIP") { UseShellExecute = false, RedirectStandardOutput = true });
            string hidList = Environment.GetEnvironmentVariable("HIDLIBRARY_DEVICES");
            try
            {
                // ReadLine waits for the peer's first line before the list file is written.
                File.WriteAllText(devices + ".hid", "0024_SKIP=" + peer.StandardOutput.ReadLine());
                Environment.SetEnvironmentVariable("HIDLIBRARY_DEVICES", devices + ".hid");
                List<Device_readingVO> rows = new DT185Obj(0, new DeviceVO { Device_id = 21, Device_hardware_id = "0024_SKIP" }).DownloadData();
                Assert.Equal(2, rows.Count);
                Assert.Equal(16.5, rows[1].Col1_reading);
                // The skipped slot still counts: the reading keeps 11:00 + 2 × 60 s = 11:02, not
                // 11:01.
                Assert.Equal(new DateTime(2026, 12, 13, 11, 2, 0), rows[1].Record_time);
            }
            finally
            {
                // The variable is restored in finally so that the fixture's list is back for other
                // tests, and the peer and its files are removed even when an assertion fails.
                Environment.SetEnvironmentVariable("HIDLIBRARY_DEVICES", hidList);
                peer.Kill();
                foreach (string file in new[] { devices, devices + ".hid", devices + ".written" })
                    File.Delete(file);
            }
        }

        [Fact]
        public void Dt3852ReadingSplitAcrossTwoArrivalsWaitsForItsLastByte()
        {
            // Mono's SerialPort stops the constructor (ReceivedBytesThreshold), so the decoding runs
            // on an object made without it: 65.3 dB arrives as A5 0D 06, then 53.
            DT3852.DT3852Obj dt3852 = (DT3852.DT3852Obj)FormatterServices.GetUninitializedObject(typeof(DT3852.DT3852Obj));
            ArrayList buffer = new ArrayList { (byte)0xA5, (byte)0x0D, (byte)0x06 };
            typeof(DT3852.DT3852Obj).GetField("_messagePoll", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dt3852, buffer);
            typeof(DT3852.DT3852Obj).GetField("_dt3852Type", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dt3852, new DT3852.DT3852Type());
            // With three bytes the reading is incomplete, and the buffer is kept.
            Call(dt3852, "ProcessMessage");
            buffer.Add((byte)0x53);
            Call(dt3852, "ProcessMessage");
            // The fourth byte completes the reading, and its bytes are consumed from the buffer.
            Assert.Equal(65.3, dt3852.Dt3852Type.reading);
            Assert.Empty(buffer);
        }

        [Fact]
        public void Pl125FahrenheitRecordsFillTheCelsiusColumns()
        {
            // Mono's SerialPort stops the constructor (ReceivedBytesThreshold), so the download's
            // parsing runs on an object made without it: a two-probe logger storing Fahrenheit,
            // from 2026-12-13 10:00:00 every 60 s, then 77.0 °F and a probe without a reading.
            PL125Obj pl125 = (PL125Obj)FormatterServices.GetUninitializedObject(typeof(PL125Obj));
            var page = new List<byte> { 0xAA, 0, 0x3C, 0, 0, 0, 10, 13, 12, 26, 0x02, 0x03, 0x50, 0xC3 };
            // ParseRecord is given the page and false; the first record it returns is checked.
            Device_readingVO vo = ((List<Device_readingVO>)Call(pl125, "ParseRecord", page, false))[0];
            Assert.Equal(new DateTime(2026, 12, 13, 10, 0, 0), vo.Record_time);
            // Col1 is Celsius, (77 − 32) × 5 / 9 = 25.0, while Col2 keeps the stored 77.0 °F.
            Assert.Equal(25.0, vo.Col1_reading);
            Assert.Equal(77.0, vo.Col2_reading);
            // The probe without a reading gives 65537 in Col3.
            Assert.Equal(65537, vo.Col3_reading);
        }
    }
}

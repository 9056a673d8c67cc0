/*
 * Runs the server's command loop once per test class against a real SQLite database and a device
 * list file, then checks discovery and command handling end to end. ServerFixture first builds the
 * database from the schema script and writes the device list. It then starts a python peer for the
 * HID logger 0024_T6, points the environment and DBConnUtil at these, and only after that starts
 * the loop on a background thread. Tests queue commands as rows and poll the tables until the loop
 * writes the expected value, and they check written traffic in the ".written" file beside the
 * list. A few tests decode bytes directly through the logger objects.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using DeviceServer;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using Xunit;

namespace DMS.Tests
{
    /// <summary>The server's loop on a database built from db/DMS.sql, with the USBXpress stand-in's device file.</summary>
    public class ServerFixture : IDisposable
    {
        /// <summary>
        /// The field is static, so all fixture instances in the process share one folder, and the
        /// GUID keeps separate runs apart.
        /// </summary>
        private static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "server-tests-" + Guid.NewGuid().ToString("N"))).FullName;
        public readonly string Db = Path.Combine(Dir, "DMS.sqlite");
        public readonly string Devices = Path.Combine(Dir, "devices.txt");
        // DL171V, DL171A and DL186 share this: 6 data bytes and the 64-byte settings (every 5 s, from
        // 2026-12-13 14:00:00); their page brings the ack and 2 of its 64 bytes.
        private const string ShortPage = "00 10 01 -> 00 06 00 CE 00 00 00 03 00 00 00 03 00 00 00 05 00 00 00 EA 07 00 00 00*8 0C 0D 0E 00 00 00 00 00*16 00 00*8 CE 00 00 00\n" +
            "00 00 01 -> 01 00 00 D2 04\n";
        /// <summary>
        /// Each device starts with a line giving its transport, its hardware id and sometimes a
        /// path. The lines under it pair bytes written to the device with the bytes it answers. A
        /// device without such lines, like 0017_SILENT, is still registered but never answers.
        /// </summary>
        public static readonly string DeviceText =
            "usbxpress 0017_T1\n" + // DL111K: 8 data bytes from 2026-12-13 10:00:00 every 60 s, then 21.5 22.0 23.1 25.0
            "00 00 00 -> 08 00 2C 01 00 00 3C 00 EA 07 0C 0D 0A 00 00 00 00 00 00\n00 00 01 -> D7 00 DC 00 E7 00 FA 00\n" +
            "usbxpress 02_T2\n01 40 00 ->\nCE * -> FF\n" + // DL120TH that acknowledges a settings packet
            "usbxpress 0017_SILENT\n" +
            "usbxpress 0017_SHORT\n00 00 00 -> 08 00 2C 01 00 00 3C 00 EA 07 0C 0D 0A 00 00 00 00 00 00\n00 00 01 -> D7 00 DC 00\n" + // DL111K whose block brings 4 of its 8 bytes
            "usbxpress 0013_SHORT\n" + ShortPage + "usbxpress 0014_SHORT\n" + ShortPage + "usbxpress 0011_SHORT\n" + ShortPage +
            "usbxpress 0004_T8\n0E 40 00 ->\n" + // DL180THP that takes a settings packet but never acknowledges it
            "usbdrive USBSTOR\\DISK&VEN_&PROD_DL-220THP_&REV_1.00\\7&99AA&0 " + Path.Combine(Dir, "drive") + "\n" +
            "serial 0005_T5 " + Path.Combine(Dir, "ttyUSB5") + "\n" +
            // VC880 on a CP2110 cable: streams live frames (DC V, 4 V range, "01.2345") and answers the id command.
            "hiduart VS_C002_T7\n-> AB CD 24 01 00 30 30 31 2E 32 33 34 35 20*17 00*7 05 4A\n" +
            "AB CD 03 00 01 7B -> AB CD 17 00 30 30 30 39 2D 56 43 38 38 30 2D 54 45 53 54 30 30 30 30 31 00 00\n" +
            // DT185 (HID, through the pty peer): 6 record words on 1 page from 2026-12-13 11:00:00 every 60 s: 15.5 16.0 16.5
            "hiduart 0024_T6\n3F 01 04 * -> 00 00 00 00 00 00 00 06 00 01 1A 0C 0D 0B 00 00 00*6 00 3C 00*40\n" +
            "3F 03 02 00 01 * -> 00 00 00 00 9B 00 A0 00 A5 00 00*54\n" +
            // VC890: its id, one logged record (DC V, 6 V range, 01.1000 at 2026/12/13 10:15:30); the result frame to the rest.
            "hiduart VS_C003_T14\nAB CD 03 00 01 7B -> AB CD 17 00 30 30 32 31 2D 56 43 38 39 30 2D 54 45 53 54 30 30 30 30 31 00 00\n" +
            "AB CD 03 44 01 BF -> AB CD 1E 03 02 30 30 31 2E 31 30 30 30 31 30 3A 31 35 3A 33 30 32 30 32 36 2F 31 32 2F 31 33 06 A8\n" +
            "AB CD * -> AB CD 04 FF 00 02 7B\n";
        /// <summary>
        /// Shared by the loop thread and by Dispose, which ends the loop through its Stop flag.
        /// </summary>
        private readonly CommandController _controller = new CommandController();
        private readonly Thread _loop;
        private readonly System.Diagnostics.Process _peer;

        public ServerFixture()
        {
            string dir = TestDatabase.Root();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Db))
            {
                conn.Open();
                // The whole schema script runs as one command on the new file.
                new SQLiteCommand(File.ReadAllText(Path.Combine(dir, "db/DMS.sql")), conn).ExecuteNonQuery();
            }
            File.WriteAllText(Devices, DeviceText);
            // This is set before the loop starts, so the loop's first scan already reads this
            // device list.
            Environment.SetEnvironmentVariable("DMS_DEVICE_FILE", Devices);
            _peer = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("python3",
                "\"" + Path.Combine(dir, "stubs/devices/devpeer.py") + "\" \"" + Devices + "\" 0024_T6") { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the peer prints its first line, which becomes the entry for
            // 0024_T6. The file is therefore complete before HIDLIBRARY_DEVICES points at it.
            File.WriteAllText(Devices + ".hid", "0024_T6=" + _peer.StandardOutput.ReadLine());
            Environment.SetEnvironmentVariable("HIDLIBRARY_DEVICES", Devices + ".hid");
            // DBConnUtil is pointed at the new file before the loop thread starts, like the
            // variables above.
            DBConnUtil.connectionString = "Data Source=" + Db;
            // stopProcess runs on the loop's own thread once the loop ends, so the message pumping of
            // the meters' close stays off the test thread (and off the client forms other tests leave).
            _loop = new Thread(() => { _controller.processCommands(); _controller.stopProcess(); }) { IsBackground = true };
            _loop.Start();
        }

        public SQLiteConnection Open()
        {
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + Db);
            conn.Open();
            return conn;
        }

        /// <summary>The SQL with its ? parameters taking the values, in order.</summary>
        public static SQLiteCommand Command(string sql, SQLiteConnection conn, params object[] values)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            foreach (object value in values)
                cmd.Parameters.Add(new SQLiteParameter { Value = value });
            return cmd;
        }

        /// <summary>Waits up to 20 s for the query's first value to become the expected one.</summary>
        public object WaitFor(string sql, object expected, params object[] values)
        {
            object value = null;
            // 200 tries 100 ms apart give the 20 s. The value starts as null, so at least one
            // query runs. The comparison is object Equals, so expected must have the provider's
            // type, such as 1L for an integer column rather than 1.
            for (int i = 0; i < 200 && !Equals(value, expected); i++, Thread.Sleep(100))
                using (SQLiteConnection conn = Open())
                    value = Command(sql, conn, values).ExecuteScalar();
            // The last value is returned even on timeout, so the caller's Assert.Equal shows what
            // was actually seen.
            return value;
        }

        /// <summary>Waits up to 30 s for the line to be written to the devices the given number of times.</summary>
        public bool WaitForWrites(string line, int times)
        {
            // 300 tries 100 ms apart give the 30 s. Lines are compared whole, so the hardware id
            // prefix and the spacing must match exactly.
            for (int i = 0; i < 300; i++, Thread.Sleep(100))
                if (File.Exists(Devices + ".written") && Array.FindAll(File.ReadAllLines(Devices + ".written"), l => l == line).Length >= times)
                    return true;
            return false;
        }

        /// <summary>Queues a command as the client does, and returns its id.</summary>
        public long Queue(string hardwareId, string type, string objectType, string payload)
        {
            // The result of this wait is ignored. If the device never appears, the cast of the
            // missing device_id below throws.
            WaitFor("select device_status from device where device_hardware_id = ?", 1L, hardwareId);
            using (SQLiteConnection conn = Open())
            {
                CommandVO vo = new CommandVO();
                vo.Device_id = (long)Command("select device_id from device where device_hardware_id = ?", conn, hardwareId).ExecuteScalar();
                vo.Command_type = type;
                vo.Object_type = objectType;
                vo.Command = payload;
                // Create returns the stored command with its new id, which the tests then poll in
                // the command table.
                return new CommandDAO(conn).Create(vo).id;
            }
        }

        public void Dispose()
        {
            // Stop is set so that processCommands ends. Join then waits for stopProcess to finish
            // on the loop thread, before the peer is killed and the folder deleted.
            _controller.Stop = true;
            _loop.Join();
            _peer.Kill();
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>
    /// IClassFixture has xUnit build one ServerFixture for all these tests and pass it to each
    /// test's constructor. Tests in one class run one after another, so rewrites of the shared
    /// device list do not overlap.
    /// </summary>
    public class ServerTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture _f;

        public ServerTests(ServerFixture f)
        {
            _f = f;
        }

        [Fact]
        public void DiscoveryRegistersUsbXpressLoggerByPrefixAndTracksRemoval()
        {
            // Ids starting with 0017 map to definition 12 whether or not the device answers, as
            // the silent one shows.
            Assert.Equal(1L, _f.WaitFor("select device_status from device where device_hardware_id = '0017_T1'", 1L));
            Assert.Equal(12L, _f.WaitFor("select device_defination_id from device where device_hardware_id = '0017_T1'", 12L));
            Assert.Equal(12L, _f.WaitFor("select device_defination_id from device where device_hardware_id = '0017_SILENT'", 12L));

            // Rewriting the shared list adds a device for the next scan, and 0014 maps to
            // definition 14.
            File.WriteAllText(_f.Devices, ServerFixture.DeviceText + "usbxpress 0014_GONE\n");
            Assert.Equal(14L, _f.WaitFor("select device_defination_id from device where device_hardware_id = '0014_GONE'", 14L));
            // Restoring the list makes that device vanish; its row is kept with status 0 rather
            // than deleted.
            File.WriteAllText(_f.Devices, ServerFixture.DeviceText);
            Assert.Equal(0L, _f.WaitFor("select device_status from device where device_hardware_id = '0014_GONE'", 0L));
        }

        [Fact]
        public void UsbDriveLoggerIsRegisteredWithItsFolder()
        {
            // The registered id is the 99AA part of the drive's instance path, and device_com_id
            // holds the folder given on the same line.
            Assert.Equal(27L, _f.WaitFor("select device_defination_id from device where device_hardware_id = '99AA'", 27L));
            string drive = Path.Combine(Path.GetDirectoryName(_f.Devices), "drive");
            Assert.Equal(drive, _f.WaitFor("select device_com_id from device where device_hardware_id = '99AA'", drive));
        }

        [Fact]
        public void SerialCableIsRegisteredWithItsPort()
        {
            // Serial cable 0005 maps to definition 3, and the port path from the list becomes
            // device_com_id.
            Assert.Equal(3L, _f.WaitFor("select device_defination_id from device where device_hardware_id = '0005_T5'", 3L));
            string port = Path.Combine(Path.GetDirectoryName(_f.Devices), "ttyUSB5");
            Assert.Equal(port, _f.WaitFor("select device_com_id from device where device_hardware_id = '0005_T5'", port));
        }

        [Fact]
        public void Vc880OnHidUartCableIsRegisteredAndShowsLiveReadings()
        {
            const string meter = "0009-VC880-TEST00001";
            // The meter is registered under the id it answers, not under the cable's VS_C002_T7.
            Assert.Equal(10L, _f.WaitFor("select device_defination_id from device where device_hardware_id = ?", 10L, meter));
            Assert.Equal(1L, _f.WaitFor("select device_status from device where device_hardware_id = ?", 1L, meter));
            using (SQLiteConnection conn = _f.Open())
                ServerFixture.Command("update device set device_setting = '{\"IsDisplayReading\":true}' where device_hardware_id = ?", conn, meter).ExecuteNonQuery();
            // count(*) > 0 yields 1 or 0 as a long, and the LIKE pattern needs Function before
            // Value1 in the stored JSON.
            Assert.Equal(1L, _f.WaitFor("select count(*) > 0 from device_display_reading r join device d on d.device_id = r.device_id " +
                "where d.device_hardware_id = ? and r.data like '%\"Function\":\"DCV\"%\"Value1\":\"01.2345\"%'", 1L, meter));
        }

        [Fact]
        public void Vc890LogLoadWritesTheFileTheClientReads()
        {
            string file = Path.Combine(Path.GetDirectoryName(_f.Devices), "vc890_logNoCompData.txt");
            // Command type 68 takes the output file's path as its payload.
            long id = _f.Queue("0021-VC890-TEST00001", "68", "VC890", file);
            Assert.Equal(1L, _f.WaitFor("select result from command where id = ?", 1L, id));
            // return_val is text, so the expected value is the string "0".
            Assert.Equal("0", _f.WaitFor("select return_val from command where id = ?", "0", id));
            // Each record is written on one line with # separators and the date as day/month/year,
            // and the file ends with End.
            Assert.Equal("DCV# 1.1# V# 6# -# 13/12/2026 10:15:30\nEnd\n", File.ReadAllText(file));
            // The log request must appear in the written file under the cable id VS_C003_T14.
            Assert.Contains("VS_C003_T14 AB CD 03 44 01 BF", File.ReadAllText(_f.Devices + ".written"));
        }

        [Fact]
        public void Dt185GetThroughHidStoresDecodedReadings()
        {
            long id = _f.Queue("0024_T6", "GET", "DT185Type", "");
            Assert.Equal(1L, _f.WaitFor("select result from command where id = ?", 1L, id));
            using (SQLiteConnection conn = _f.Open())
                Assert.Equal("2026-12-13 11:02:00 16.5", new SQLiteCommand(
                    "select record_time || ' ' || col1_reading from device_reading r join device d on d.device_id = r.device_id " +
                    "where d.device_hardware_id = '0024_T6' order by record_time desc limit 1", conn).ExecuteScalar());
        }

        [Fact]
        public void Dt185SetThroughHidWritesSettingsReport()
        {
            // The payload is the DT185Type fields as JSON; the alarm limits are given in whole
            // degrees.
            long id = _f.Queue("0024_T6", "SET", "DT185Type",
                "{\"SampleInterval\":60,\"Year\":2026,\"Month\":12,\"Day\":13,\"Hour\":9,\"Minute\":30,\"Second\":0,\"Low_alarm1\":10,\"High_alarm1\":40}");
            Assert.Equal(1L, _f.WaitFor("select result from command where id = ?", 1L, id));
            // Time, interval 60 s, then the high/low limits in tenths (400, 100).
            Assert.Contains("0024_T6 3F 13 03 1A 0C 0D 09 1E 00 02 00 3C 00 00 00 00 00 01 90 00 64", File.ReadAllText(_f.Devices + ".written"));
        }

        [Fact]
        public void Dl140thSerialBytesDecodeAsTheControllerDoes()
        {
            // Mono's SerialPort stops DL140SPController.Init (ReceivedBytesThreshold), so the bytes a
            // DL140TH sends go through the controller's decoding here: settings (60 s, from
            // 2026-12-13 08:30:00, BCD), then big-endian temperature/humidity tenths.
            DMSShare.Device.DataLogger.DL140THObj obj = new DMSShare.Device.DataLogger.DL140THObj { DL140THData = new DMSShare.Device.DataLogger.DL140THType() };
            obj.FromPacketByte(new byte[] { 0xDD, 0, 8, 0, 0, 0, 60, 0, 0x26, 0x12, 0x13, 0x08, 0x30, 0, 0, 0, 0, 0, 0, 0, 0xAA });
            var rows = obj.GetDevice_readingVOs(new byte[] { 0x00, 0xE1, 0x02, 0x2D, 0x00, 0xEB, 0x02, 0x20 }, new DeviceVO { Device_id = 3 },
                obj.DL140THData.RecordDate, obj.DL140THData.SampRate, obj.DL140THData.StatusSampRateUnit);
            // Eight data bytes give two rows.
            Assert.Equal(2, rows.Count);
            // The second row is the 08:30 start plus one 60 s interval.
            Assert.Equal(new DateTime(2026, 12, 13, 8, 31, 0), rows[1].Record_time);
            Assert.Equal(23.5, rows[1].Col1_reading);
            Assert.Equal(54.4, rows[1].Col3_reading);
            Assert.Equal(56.79, rows[1].Col5_reading); // dew point 13.77 °C in °F
        }

        [Fact]
        public void Dl180thpLogKeepsPressureInHpaWhateverTheUnitShown()
        {
            // A triple as the server decodes it from a DL180THP: 1013.25 hPa, 21.5 °C, 45.0 %.
            var rows = new DMSShare.Device.DataLogger.DL180THPObj().GetDevice_readingVOs(new System.Collections.Generic.List<double> { 1013.25, 21.5, 45.0 },
                new DeviceVO { Device_id = 4 }, new DateTime(2026, 12, 13, 8, 30, 0), 60, "kPa");
            // Col4 keeps hPa whatever unit is passed. Col5 holds the value in the passed unit,
            // 1013.25 / 10 = 101.325 kPa, compared to 3 decimals.
            Assert.Equal(1013.25, rows[0].Col4_reading);
            Assert.Equal(101.325, rows[0].Col5_reading, 3);
        }

        [Fact]
        public void Dl120thLogDecodesToTemperatureHumidityAndDewPointInBothUnits()
        {
            // The log words the server reads from a DL120TH: 10.5 °C, 60.0 %.
            var rows = new DMSShare.Device.DataLogger.DL120THObj().GetDevice_readingVOs(new byte[] { 0x69, 0x00, 0x58, 0x02 },
                new DeviceVO { Device_id = 2, Device_defination_id = 1 }, 1, new DateTime(2026, 12, 13, 8, 30, 0), 60, 'T');
            // Col2 is the temperature in °F, 10.5 × 1.8 + 32 = 50.9. Col4 is the dew point in °C,
            // and Col5 the same dew point in °F, 3.08 × 1.8 + 32 = 37.54.
            Assert.Equal(new[] { 10.5, 50.9, 60.0, 3.08, 37.54 }, new[] { rows[0].Col1_reading, rows[0].Col2_reading, rows[0].Col3_reading, rows[0].Col4_reading, rows[0].Col5_reading });
        }

        [Fact]
        public void GetStoresDecodedReadings()
        {
            long id = _f.Queue("0017_T1", "GET", "DL111KType", "");
            Assert.Equal(1L, _f.WaitFor("select result from command where id = ?", 1L, id));
            // return_val counts the readings stored, four here.
            Assert.Equal("4", _f.WaitFor("select return_val from command where id = ?", "4", id));
            using (SQLiteConnection conn = _f.Open())
                Assert.Equal("2026-12-13 10:03:00 25.0 77.0", new SQLiteCommand(
                    "select record_time || ' ' || col1_reading || ' ' || col2_reading from device_reading r join device d on d.device_id = r.device_id " +
                    "where d.device_hardware_id = '0017_T1' order by record_time desc limit 1", conn).ExecuteScalar());
        }

        [Fact]
        public void SetWritesSettingsPacketAndStoresAlias()
        {
            DMSShare.Device.DataLogger.DL120THType setting = DMSShare.Device.DataLogger.DL120THObj.DefaultValue("Cellar", 1);
            setting.Logging_name = "Cellar";
            // The JSON of the settings object is the SET payload, as the client queues it.
            long id = _f.Queue("02_T2", "SET", "DL120THType", Newtonsoft.Json.JsonConvert.SerializeObject(setting));
            Assert.Equal(1L, _f.WaitFor("select result from command where id = ?", 1L, id));
            // A SET also copies the logger name into the device alias.
            Assert.Equal("Cellar", _f.WaitFor("select device_alias from device where device_hardware_id = '02_T2'", "Cellar"));
            string written = File.ReadAllText(_f.Devices + ".written");
            // The request line and the settings packet line must appear adjacent and in this
            // order.
            Assert.Contains("02_T2 01 40 00\n02_T2 CE 00 00 00 80 3E", written);
            Assert.Contains("43 65 6C 6C 61 72", written); // "Cellar"
        }

        [Fact]
        public void CommandForADeletedDeviceFailsAndLaterCommandsStillRun()
        {
            long orphan;
            using (SQLiteConnection conn = _f.Open())
            {
                CommandVO vo = new CommandVO();
                // No device has id 9999, so the server cannot resolve this command.
                vo.Device_id = 9999;
                vo.Command_type = "GET";
                vo.Object_type = "DL111KType";
                vo.Command = "";
                orphan = new CommandDAO(conn).Create(vo).id;
            }
            long id = _f.Queue("0017_T1", "GET", "DL111KType", "");
            // The orphan ends failed (2) without stalling the queue, and the GET queued after it
            // still succeeds.
            Assert.Equal(2L, _f.WaitFor("select result from command where id = ?", 2L, orphan));
            Assert.Equal(1L, _f.WaitFor("select result from command where id = ?", 1L, id));
        }

        [Fact]
        public void Dl180thpSetThatTheLoggerNeverAcknowledgesFails()
        {
            long id = _f.Queue("0004_T8", "SET", "DL180THPType",
                Newtonsoft.Json.JsonConvert.SerializeObject(DMSShare.Device.DataLogger.DL180THPObj.DefaultValue()));
            // Without the acknowledgement the SET ends failed (2) instead of staying pending.
            Assert.Equal(2L, _f.WaitFor("select result from command where id = ?", 2L, id));
        }

        [Fact]
        public void GetFromSilentDeviceFailsWhenItExpires()
        {
            long id = _f.Queue("0017_SILENT", "GET", "DL111KType", "");
            // Three seconds give the loop time to try, and the command must still be pending (0)
            // because it has not expired.
            Thread.Sleep(3000);
            Assert.Equal(0L, _f.WaitFor("select result from command where id = ?", 0L, id));
            // The client's 60 s wait, shortened.
            using (SQLiteConnection conn = _f.Open())
                ServerFixture.Command("update command set expire_time = datetime('now', 'localtime', '-1 second') where id = ?", conn, id).ExecuteNonQuery();
            Assert.Equal(2L, _f.WaitFor("select result from command where id = ?", 2L, id));
        }

        [Theory]
        [InlineData("0017_SHORT", "DL111KType")]
        [InlineData("0013_SHORT", "DL171VType")]
        [InlineData("0014_SHORT", "DL171AType")]
        [InlineData("0011_SHORT", "DL186Type")]
        public void GetWhoseDataArrivesShortStoresNothingAndFailsWhenItExpires(string logger, string type)
        {
            long id = _f.Queue(logger, "GET", type, "");
            // The data request written again: the first try left the command pending.
            Assert.True(_f.WaitForWrites(logger + " 00 00 01", 2));
            Assert.Equal(0L, _f.WaitFor("select result from command where id = ?", 0L, id));
            using (SQLiteConnection conn = _f.Open())
            {
                // No reading is stored from the short data for this logger.
                Assert.Equal(0L, ServerFixture.Command("select count(*) from device_reading r join device d on d.device_id = r.device_id " +
                    "where d.device_hardware_id = ?", conn, logger).ExecuteScalar());
                // Expiring the command by hand turns the pending command into a failure.
                ServerFixture.Command("update command set expire_time = datetime('now', 'localtime', '-1 second') where id = ?", conn, id).ExecuteNonQuery();
            }
            Assert.Equal(2L, _f.WaitFor("select result from command where id = ?", 2L, id));
        }
    }
}

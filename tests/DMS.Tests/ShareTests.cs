using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DMSShare;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using Xunit;

namespace DMS.Tests
{
    public class ShareTests
    {
        [Fact]
        public void Dl120thSettingsPacketRoundTrips()
        {
            DL120THType setting = DL120THObj.DefaultValue("Cellar", 1);
            setting.Year = 2024; setting.Month = 5; setting.Day = 17; setting.Hour = 13; setting.Minute = 45; setting.Second = 9;
            setting.Low_alarm1 = -12.5f;

            byte[] packet = new DL120THObj { DL120THData = setting }.ToPacketByte();
            DL120THType back = new DL120THObj(packet).DL120THData;

            Assert.Equal(64, packet.Length);
            Assert.Equal(206, packet[0]);
            Assert.Equal(16000, back.Sample_num_total);
            Assert.Equal(2024, back.Year);
            Assert.Equal(9, back.Second);
            Assert.Equal(-12.5f, back.Low_alarm1);
            Assert.Equal(100f, back.High_alarm2);
            Assert.Equal("Cellar", back.Logging_name);
            Assert.Equal((char)10, back.PackType);
        }

        [Fact]
        public void ColumnWrapperMapsNamesToDeviceColumns()
        {
            Assert.Equal(3, new ColumnWrapper(StaticEnum.DevicesDefination.DL120TH).getColumn(ColumnWrapper.DATACOLUMN.HUMIDITY));
            Assert.Equal(1, new ColumnWrapper(StaticEnum.DevicesDefination.APPA503).getColumn("APPA_VOLT_AC_V"));
            Assert.Equal(1, new ColumnWrapper(StaticEnum.DevicesDefination.VC890).getColumn("VC880_AC_DC_V"));
            Assert.Equal(7, new ColumnWrapper(StaticEnum.DevicesDefination.DL220THP).getColumn("PAUSE"));
            ColumnWrapper ixdebex = new ColumnWrapper(StaticEnum.DevicesDefination.IXDEBEX);
            Assert.Equal(3, ixdebex.getColumn("EMS"));
            Assert.Equal(5, ixdebex.getColumn(ColumnWrapper.COLUMN.COLUMN5));
            Assert.Equal(2, new ColumnWrapper(StaticEnum.DevicesDefination.SL400).getColumn(ColumnWrapper.COLUMN.COL6));
            Assert.Equal(0, new ColumnWrapper(StaticEnum.DevicesDefination.SL400).getColumn("HUMIDITY"));
            // Devices mapped through Enum.Parse refuse an unknown name.
            Assert.Throws<ArgumentException>(() => ixdebex.getColumn("NO_SUCH_COLUMN"));
        }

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
            Assert.Equal(4, rows.Count);
            Assert.Equal("Logger: Cellar", rows[0].InnerText);
            Assert.Equal("Temp \"C\"", rows[1].SelectNodes("ss:Cell", ns)[1].InnerText);
            XmlElement time = (XmlElement)rows[2].SelectSingleNode("ss:Cell[1]/ss:Data", ns);
            XmlElement temp = (XmlElement)rows[2].SelectSingleNode("ss:Cell[2]/ss:Data", ns);
            Assert.Equal("String", time.GetAttribute("Type", ns.LookupNamespace("ss")));
            Assert.Equal("Number", temp.GetAttribute("Type", ns.LookupNamespace("ss")));
            Assert.Equal("21.5", temp.InnerText);
            Assert.Equal("0.00", doc.SelectSingleNode("//ss:Style[@ss:ID='col2']/ss:NumberFormat/@ss:Format", ns).Value);
            File.Delete(file);
        }
    }
}

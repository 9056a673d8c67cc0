/*
 * Provides a dockable base form for datalogger device windows that read a device's stored readings
 * from SQLite, plot them on a ZedGraph chart and export a ListView of readings to CSV or Excel.
 * CreateGraph looks up the device's column definition and builds one curve per defined column, up
 * to ten and stopping at the first empty name; it also sets the axis ranges. The mouse-move,
 * context-menu and menu-item handlers then change that chart in place. The export methods ask for
 * a file name, can put summary lines before the data and report the result in a message box. A
 * DeviceVO must be supplied, through the second constructor or SetDeviceVO, before any database or
 * graph method runs, and the isPointMode flag set by the point handlers carries over to the next
 * CreateGraph call.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;
using WeifenLuo.WinFormsUI.Docking;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace DeviceClient.DataLogger
{
    /// <summary>
    /// Khai báo lớp cơ sở cho các thiết bị dạng Datalogger.
    /// </summary>
    public class DeviceFormBase : DockContent
    {
        public const string DeviceManagementSystem = "Device Management System";

        /// <summary>
        /// Target number of minor ticks across the visible X range, used by adjustGraphXAxisTicks
        /// to size the tick step.
        /// </summary>
        private const int REAL_TIME_XAXIS_TICK_NUM = 25;

        /// <summary>
        /// When true, CreateGraph pins the minimum of both Y axes at zero before the axes are
        /// recalculated.
        /// </summary>
        public bool syncZero = false;

        // tham chieu den DeviceVo luc tao thanh phan
        internal DeviceVO _deviceVO;

        /// <summary>
        /// Created by the device-aware constructor and wired to frm_download_DownloadData; the
        /// parameterless constructor leaves it null.
        /// </summary>
        protected frm_download frmDownload;

        /// <summary>
        /// Read by CreateGraph to decide whether curves get graphDefaultSymbol or no symbol;
        /// menuItemHidePoint_Click and menuItemShowPoint_Click switch it, so the choice carries
        /// over when the graph is rebuilt.
        /// </summary>
        protected bool isPointMode = true;

        /// <summary>
        /// Symbol used for new curves while isPointMode is true; subclasses may change it before
        /// calling CreateGraph.
        /// </summary>
        protected SymbolType graphDefaultSymbol = ZedGraph.SymbolType.XCross;

        /// <summary>
        /// Leaves _deviceVO and frmDownload null, so a DeviceVO has to be set with SetDeviceVO
        /// before any database or graph method is called.
        /// </summary>
        public DeviceFormBase()
        {

        }

        public DeviceFormBase(string device_label, DeviceVO deviceVO)
        {
            _deviceVO = deviceVO;

            // The download form gets the same DeviceVO, and its DownloadData event is routed to
            // frm_download_DownloadData so that a subclass's CreateGetCommand does the actual
            // fetch.
            frmDownload = new frm_download(_deviceVO);
            frmDownload.DownloadData += new System.EventHandler(frm_download_DownloadData);
        }

        /// <summary>
        /// Fills the two labels with the time of the first and last stored reading of this device;
        /// in real-time mode the latest-time label is then replaced by the localized current-time
        /// text.
        /// </summary>
        protected void initReading(bool realTime, Label earlierTime, Label latestTime)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {

                Device_readingDAO device_readingDAO = new Device_readingDAO(conn);
                DateTime firstRecordTime = device_readingDAO.GetFirstRecordTime(_deviceVO.Device_id);
                DateTime lastRecordTime = device_readingDAO.GetLastRecordTime(_deviceVO.Device_id);

                // The labels are only written when the first record time does not fall in year
                // 1900; otherwise they keep whatever text they already had.
                if (firstRecordTime.Year != 1900)
                {
                    earlierTime.Text = firstRecordTime.ToString("dd-MM-yyyy HH:mm:ss");
                    latestTime.Text = lastRecordTime.ToString("dd-MM-yyyy HH:mm:ss");
                }
            }

            // This runs after the database block, so in real-time mode it overwrites any
            // last-record time just written into latestTime.
            if (realTime)
            {
                latestTime.Text = Culture.GetText(null, "CURRENTTIME");
            }
        }

        /// <summary>
        /// Locks the download form while the fetch runs and unlocks it afterwards; the form closes
        /// only when the fetch succeeded, so after a failure or a cancel it stays open for another
        /// try.
        /// </summary>
        protected void frm_download_DownloadData(object sender, EventArgs e)
        {
            frmDownload.disableForm(true);
            bool isDownloadOk = false;
            // When the user cancelled, no command is sent and isDownloadOk stays false, so the
            // form is not closed.
            if (!frmDownload.IsCancel)
            {
                // yeu cau du moi cho frm_download
                isDownloadOk = CreateGetCommand();
            }

            frmDownload.disableForm(false);

            if (isDownloadOk)
            {
                frmDownload.Close();
            }
        }

        /// <summary>
        /// Hook for subclasses to send the device's data-fetch command; returning true reports
        /// success. The base version sends nothing and returns true, so the download form simply
        /// closes.
        /// </summary>
        protected virtual bool CreateGetCommand()
        {
            return true;
        }

        public DeviceVO DeviceVO
        {
            get { return _deviceVO; }
        }

        /// <summary>
        /// Replaces only the stored DeviceVO; frmDownload is not recreated here.
        /// </summary>
        internal void SetDeviceVO(DeviceVO deviceVO)
        {
            _deviceVO = deviceVO;
        }

        // tao chuoi info hien thi len phan Title tren zedGraph chart
        internal string prepareAxisTitle(long device_defination, XDate xDate, Device_readingVO drVO)
        {
            // ColumnWrapper maps each column name from the device definition to the reading column
            // and to the unit suffix used below.
            ColumnWrapper columnWrapper = new ColumnWrapper(device_defination);
            string result = "";

            // hien thi gio
            result = Culture.GetText(null,"TIME")+": " + xDate.ToString("dd-MM-yyyy HH:mm:ss");

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                // thiet bi du lieu co dinh dang gi
                Device_definationDAO device_definationDAO = new Device_definationDAO(conn);

                Device_definationVO device_definationVO = device_definationDAO.Get(device_defination);
                // Walks definition columns 1 to 10 and stops at the first empty name, so the title
                // lists exactly the columns the device defines, in order.
                for (int i = 1; i < 11; i++)
                {
                    string fieldName = device_definationVO.getColumnName(i);
                    if (fieldName == "")
                    {
                        break;
                    }

                    // hien thị giá trị
                    string reading;
                    double readingvalue;
                    // A reading equal to Reading.InvalidValue is shown as N/A instead of a number.
                    // For example a column whose short label is T, with reading 23.5 and unit
                    // suffix U, adds " T:23.5U" to the title, and an invalid one adds " T:N/AU".
                    if (drVO.getReading(columnWrapper.getColumn(fieldName)) != DMSShare.StaticEnum.Reading.InvalidValue)
                    {
                        readingvalue = drVO.getReading(columnWrapper.getColumn(fieldName));
                        reading = readingvalue.ToString();
                    }
                    else
                    {
                        reading = "N/A";
                    }

                    // Each column's label is looked up under the key fieldName + "_SHORT", and the
                    // unit suffix comes after the value, including after N/A.
                    result = result + " " + Culture.GetText(null,fieldName + "_SHORT")+":"
                        + reading + columnWrapper.getColumnUnit(fieldName);
                }
            }

            return result;
        }

        // su kien mouse di chuyen tren zedGraph chart
        internal bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e, List<Device_readingVO> selectedDeviceReadings)
        {
            // Only the first curve is searched, so the hovered time always comes from column 1,
            // even when the cursor is closer to another curve.
            CurveItem curve = sender.GraphPane.CurveList[0];
            CurveItem nearestCurve;
            int nearestPoint;
            // FindNearestPoint sets nearestPoint to -1 when no point is close enough to the
            // cursor, and in that case the axis title stays as it was.
            sender.GraphPane.FindNearestPoint(e.Location, curve, out nearestCurve, out nearestPoint);

            // Coordinates of the point closest to the cursor
            if (nearestPoint != -1)
            {

                PointPair point = curve[nearestPoint];
                XDate xDate =  new XDate(point.X);
                String dateTime_format_full = xDate.ToString("dd-MM-yyyy HH:mm:ss");

                //change XAxis title with other info 
                ColumnWrapper dmsColumnWrapper =
                    new ColumnWrapper(_deviceVO.Device_defination_id);
                // Readings are matched to the point by their time formatted to whole seconds, so
                // the first reading in the list within the same second as the point is the one
                // shown.
                foreach (Device_readingVO reading in selectedDeviceReadings)
                {
                    XDate reading_xDate = new XDate(reading.Record_time);

                    if (reading_xDate.ToString("dd-MM-yyyy HH:mm:ss").Equals(dateTime_format_full))
                    {
                        // The X axis title is used as a status line that shows the time and every
                        // column value of the reading under the cursor.
                        sender.GraphPane.XAxis.Title.Text = prepareAxisTitle(_deviceVO.Device_defination_id, xDate,reading);
                        break;
                    }
                }

            }

            // Returning false lets ZedGraph carry on with its own mouse-move handling, such as
            // zoom and pan.
            return false;
        }

        /// <summary>
        /// Change context menu
        /// handle default bound, user defined bound
        /// </summary>
        /// <param name="control"></param>
        /// <param name="menuStrip"></param>
        /// <param name="mousePt"></param>
        /// <param name="objState"></param>
        internal void zedGraphControl_ContextMenuBuilderEvent(ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            // remove default bound, user defined bound
            foreach (var each in menuStrip.Items)
            {
                // find tag of "set_default"
                if ((String)((ToolStripMenuItem)each).Tag == "set_default")
                {
                    // Only the first item tagged "set_default" is removed, and returning straight
                    // after Remove ends the loop over the collection that was just changed.
                    menuStrip.Items.Remove((ToolStripItem)each);
                    return ;
                }
            }
        }

        /// <summary>
        /// Sự kiện xu ly xuat ra file csv
        /// </summary>
        /// <param name="livDeviceReading"></param>
        internal void exportCSV(ListView livDeviceReading)
        {
            // Same as the full overload, with the summary header lines turned on.
            exportCSV(livDeviceReading, false);
        }

        /// <summary>
        /// Writes the ListView rows to a CSV file the user picks. Unless isDisableAutoHeaderLine is
        /// true, summary lines from prepareHeaderLineForExportXLS come first. With no columns
        /// given, all columns from index 1 onward are summarized.
        /// </summary>
        internal void exportCSV(ListView livDeviceReading, bool isDisableAutoHeaderLine)
        {
            // Chuyển dữ liệu lịch sử ra thành file csv
            if (livDeviceReading.Items.Count > 0 && livDeviceReading.Items[0].SubItems.Count > 0)
            {
                SaveFileDialog fd = new SaveFileDialog();
                fd.Filter = "CSV (*.csv)|*.csv";
                fd.Title = Culture.GetText(null, "EXPORT");
                fd.FileName = Culture.GetText(null, "DATA") +".csv";
                // Cancelling the save dialog ends the export without any message.
                DialogResult dr = fd.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    CSVExporter exporter = new CSVExporter();
                    // them thong tin
                    if (!isDisableAutoHeaderLine)
                    {
                        exporter.HeaderLineList = prepareHeaderLineForExportXLS(livDeviceReading, null);
                    }
                    
                    // The file name comes from the dialog; the result of the exporter decides
                    // between the success and failure messages.
                    bool Success = exporter.Export(fd.FileName, livDeviceReading);
                    if (Success)
                    {
                        MessageBox.Show(Culture.GetText(null,"exportSuccess"),
                            Culture.GetText(null,"DMS"));
                    }
                    else
                    {
                        MessageBox.Show(Culture.GetText(null,"exportFail"),
                            Culture.GetText(null,"DMS"));
                    }
                }
            }
            else
            {
                MessageBox.Show(Culture.GetText(null,"exportNoExport"),
                    Culture.GetText(null,"DMS"));
            }
        }

        internal void exportXLS(ListView livDeviceReading)
        {
            // No column formats are passed, so the header statistics cover every column from index
            // 1 onward.
            exportXLS(livDeviceReading, null,false);
        }

        /// <summary>
        /// Excel version of exportCSV; the same columnFormatList is given to the exporter for cell
        /// formatting and to the header builder to pick which columns get statistics.
        /// </summary>
        internal void exportXLS(ListView livDeviceReading,List<ColumnFormat> columnFormatList,bool isDisableAutoHeaderLine)
        {
            // Chuyển dữ liệu lịch sử ra thành file excel
            if (livDeviceReading.Items.Count > 0 && livDeviceReading.Items[0].SubItems.Count > 0)
            {
                SaveFileDialog fd = new SaveFileDialog();
                fd.Filter = "Excel(*.xls)|*.xls";
                fd.Title = Culture.GetText(null, "EXPORT");
                fd.FileName = Culture.GetText(null, "DATA") + ".xls";
                DialogResult dr = fd.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    ExcelExporter exporter = new ExcelExporter();
                    // them column format
                    exporter.ColumnsFormat = columnFormatList;

                    // them thong tin
                    if (!isDisableAutoHeaderLine)
                    {
                        exporter.HeaderLineList = prepareHeaderLineForExportXLS(livDeviceReading,columnFormatList);
                    }
                    
                    bool Success = exporter.Export(fd.FileName, livDeviceReading);
                    if (Success)
                    {
                        MessageBox.Show(Culture.GetText(null,"exportSuccess"),
                            Culture.GetText(null,"DMS"));
                    }
                    else
                    {
                        MessageBox.Show(Culture.GetText(null,"exportFail"),
                            Culture.GetText(null,"DMS"));
                    }
                }
            }
            else
            {
                MessageBox.Show(Culture.GetText(null,"exportNoExport"),
                    Culture.GetText(null,"DMS"));
            }
        }

        // chuan bi header line cho CSV or Excel exporter
        private List<string> prepareHeaderLineForExportXLS(ListView livDeviceReading, List<ColumnFormat> columnFormatList)
        {
            List<string> headerLineList = new List<string>();
            
            // With no rows the list comes back empty, so no blank separator line is added either.
            if (livDeviceReading.Items.Count == 0)
            {
                return headerLineList;
            }

            // hien thi time start
            string time_start = Culture.GetText(null,"STARTTIME") + ": " + livDeviceReading.Items[0].SubItems[0].Text;
            headerLineList.Add(time_start);

            // hien thi time end
            string time_end = Culture.GetText(null,"ENDTIME") + ": " + livDeviceReading.Items[livDeviceReading.Items.Count - 1].SubItems[0].Text;
            headerLineList.Add(time_end);

            // hien thi tong so record
            int totalRecord = livDeviceReading.Items.Count;
            headerLineList.Add(Culture.GetText(null,"DATANUMBER") + ": " + totalRecord);

            // lay các cột có dữ liệu số 
            List<int> columnIndexHasNumbericReading = new List<int>();
            ListViewItem item_header = livDeviceReading.Items[0];
            // Column 0 holds the time and is skipped. When no formats are given every other column
            // is summarized; otherwise only the columns whose format at the same index is
            // decimaldigit or twodecimaldigit.
            for (int i = 1; i < item_header.SubItems.Count; i++)
            {
                if (columnFormatList == null || columnFormatList.Count == 0)
                {
                    // nếu chúng ta không có xác đỉnh format của cột
                    // xuất toàn bộ        
                    columnIndexHasNumbericReading.Add(i);
                }
                else if (columnFormatList[i].Format == ColumnFormat.FormatType.decimaldigit ||
                         columnFormatList[i].Format == ColumnFormat.FormatType.twodecimaldigit)
                {
                    columnIndexHasNumbericReading.Add(i);
                }
            }
            // Lay ra giá trị Max, Min, AVG của cột số
            for (int i = 0; i < columnIndexHasNumbericReading.Count; ++i)
            {
                // Max and Min start at 0 but are replaced by the first valid value. A column with
                // no parsable values therefore reports Max 0, Min 0, empty times and Avg 0.
                string Max_time = "";
                string Min_time = "";
                double Max = 0;
                double Min = 0;
                double total = 0;
                int nuberOfReading = 0;
                // thông kê dư liệu cho từng cột
                for (int j = 0; j < livDeviceReading.Items.Count; j++)
                {
                    ListViewItem item_data = livDeviceReading.Items[j];
                    string date_time = item_data.SubItems[0].Text;
                    double number = 0;
                    string numberString = item_data.SubItems[columnIndexHasNumbericReading[i]].Text;

                    // Empty cells and cells that double.Parse rejects are skipped and do not
                    // count. For example the cells "3", "", "x", "5", "1" give a count of 3, a
                    // total of 9, Max 5, Min 1 and Avg 3.00.
                    if (!string.IsNullOrEmpty(numberString))
                    {
                        // neu doc duoc du lieu numberic
                        try
                        {
                            // Parsing uses the current culture, so a decimal separator that does
                            // not match it makes the cell throw and be skipped.
                            number = double.Parse(numberString);
                        }
                        catch (Exception)
                        {
                            continue;
                        }

                        // so luong có số báo cáo tăng thêm
                        nuberOfReading++;

                        // tong lai voi gia tri vua doc duoc
                        total = total + number;

                        // chi co phan tu dau tien chua gan gia tri
                        if (nuberOfReading == 1)
                        {
                            Max_time = date_time;
                            Min_time = date_time;
                            Max = number;
                            Min = number;
                        }
                        else
                        {
                            // nhung phan tu ke tiep thi so sanh de tim min max
                            if (number > Max)
                            {
                                Max_time = date_time;
                                Max = number;
                            }
                            if (number < Min)
                            {
                                Min_time = date_time;
                                Min = number;
                            }
                        }
                    }

                }

                // tinh avg
                double avg = 0;
                if (nuberOfReading > 0)
                {
                    avg = total / nuberOfReading;
                }
                
                // Them dong vao bao cao
                string columnTextHeader = livDeviceReading.Columns[columnIndexHasNumbericReading[i]].Text;
                // Max and Min are printed with default double formatting, and Avg with two
                // decimals in the current culture's number format.
                string oneLineStatistic = columnTextHeader + " Max: " + Max + " " + Max_time +
                                          "\t Min: " + Min + " " + Min_time + "\t Avg: " + avg.ToString("N2");
                
                headerLineList.Add(oneLineStatistic);
            }
            
            
            // them mot dong trong vao chi so header line List de tach voi header column cua bao cao
            headerLineList.Add("");

            return headerLineList;
        }
        
        /// <summary>
        /// Builds the graph through the basic overload, then sets the chart background and can
        /// switch on gray major grids. A false flag does not hide a grid that is already visible.
        /// </summary>
        internal void CreateGraph(ZedGraphControl zedGraphControl, List<Device_readingVO> deviceReadingVOs, string Y1Axis, string Y2Axis, List<bool> isY2Axis, Color backgroundColor, bool showXGrid, bool showYGrid)
        {
            CreateGraph(zedGraphControl, deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis);
            GraphPane myPane = zedGraphControl.GraphPane;
            myPane.Chart.Fill = new Fill(backgroundColor);
            if (showXGrid)
            {
                myPane.XAxis.MajorGrid.IsVisible = true;
                myPane.XAxis.MajorGrid.Color = Color.Gray;
            }

            if (showYGrid)
            {
                myPane.YAxis.MajorGrid.IsVisible = true;
                myPane.YAxis.MajorGrid.Color = Color.Gray;
            }

            zedGraphControl.Refresh();
        }

        /// <summary>
        /// Rebuilds the chart from scratch: a new MasterPane, a GraphPane if none exists, an empty
        /// curve list, then one curve per defined column filled from deviceReadingVOs. isY2Axis
        /// must hold an entry for each defined column.
        /// </summary>
        internal void CreateGraph(ZedGraphControl zedGraphControl, List<Device_readingVO> deviceReadingVOs, string Y1Axis, string Y2Axis, List<bool> isY2Axis)
        {
            zedGraphControl.Enabled = true;
            zedGraphControl.MasterPane = new MasterPane("", new System.Drawing.RectangleF(
                                                                    zedGraphControl.Top,
                                                                   zedGraphControl.Left,
                                                                  zedGraphControl.Width - 4,
                                                                   zedGraphControl.Height - 20));
            // khởi tạo lại GraphPane if null
            
            if(zedGraphControl.GraphPane == null)
            {
                zedGraphControl.GraphPane = new GraphPane(
                    new System.Drawing.RectangleF(zedGraphControl.Top + zedGraphControl.MasterPane.Margin.Top,
                                                  zedGraphControl.Left + zedGraphControl.MasterPane.Margin.Left,
                                                  zedGraphControl.MasterPane.Rect.Width - 2 * zedGraphControl.MasterPane.Margin.Right,
                                                  zedGraphControl.MasterPane.Rect.Height - 2 * zedGraphControl.MasterPane.Margin.Bottom),
                                                  "", // xTitle
                                                  "", // YTitle,
                                                  ""  // Y2Title
                                                  );
            }
            
            
            // Curves from an earlier call are cleared so repeated calls do not stack duplicate
            // series.
            zedGraphControl.GraphPane.CurveList.Clear();
            GraphPane myPane = zedGraphControl.GraphPane;

            myPane.BaseDimension = 10f;
            myPane.XAxis.Title.Text = "";
            myPane.Title.Text = this.Text;
            myPane.YAxis.Title.Text = Y1Axis;
            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;

            // The second Y axis is shown only when a title is given; otherwise curves flagged for
            // Y2 still plot against an axis that is not shown.
            if (Y2Axis != "")
            {
                myPane.Y2Axis.IsVisible = true;
                myPane.Y2Axis.Title.Text = Y2Axis;
                myPane.Y2Axis.MajorTic.IsOpposite = false;
                myPane.Y2Axis.MinorTic.IsOpposite = false;
            }


            Device_definationVO device_definationVO = null;

            int NumberPointList = 0;

            List<PointPairList> pairLists = new List<PointPairList>();

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO device_definationDAO = new Device_definationDAO(conn);
                device_definationVO = device_definationDAO.Get(_deviceVO.Device_defination_id);
                // Counts the defined columns (up to ten, stopping at the first empty name) and
                // makes one point list per column, in the same order as the curves added later.
                for (int i = 1; i < 11; i++)
                {
                    string fieldname = device_definationVO.getColumnName(i);
                    if (fieldname == "")
                    {
                        break;
                    }
                    PointPairList pairList = new PointPairList();
                    pairLists.Add(pairList);
                    NumberPointList++;
                }
            }

            XDate xDate;

            ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
            
            // de zoom ra phia am may truc y
            // khoi tao min = 65537, max = -65537
            // de tim min, max cua toan bo datasource
            double minValue = DMSShare.StaticEnum.Reading.InvalidValue;
            double maxValue = -DMSShare.StaticEnum.Reading.InvalidValue;
            
            
            if (deviceReadingVOs != null)
            {
                zedGraphControl.Enabled = true;

                foreach (Device_readingVO readingVO in deviceReadingVOs)
                {
                    DateTime date = readingVO.Record_time;
                    // The XDate is built from the date parts down to seconds, so any fraction of a
                    // second in Record_time is dropped from the plotted time.
                    xDate = new XDate(date.Year, readingVO.Record_time.Month, readingVO.Record_time.Day,
                                     readingVO.Record_time.Hour, readingVO.Record_time.Minute,
                                     readingVO.Record_time.Second);
                    for (int i = 1; i < 11; i++)
                    {
                        string fieldname = device_definationVO.getColumnName(i);
                        if (fieldname == "")
                        {
                            break;
                        }
                        // Curve i-1 receives the reading of column i. Readings equal to
                        // InvalidValue are plotted as values too and also take part in the min and
                        // max tracking.
                        pairLists[i - 1].Add(xDate, readingVO.getReading(columnWrapper.getColumn(fieldname)));

                        if (minValue > pairLists[i - 1][pairLists[i - 1].Count - 1].Y)
                        {
                            minValue = pairLists[i - 1][pairLists[i - 1].Count - 1].Y;
                        }
                        if(maxValue < pairLists[i - 1][pairLists[i - 1].Count - 1].Y)
                        {
                            maxValue = pairLists[i - 1][pairLists[i - 1].Count - 1].Y;
                        }
                    }

                }
                // With a single reading the automatic range would have no width, so the X axis is
                // fixed to one minute on each side of that reading.
                if (deviceReadingVOs.Count == 1)
                {
                    //zoom and scroll to this point
                    Scale scale = zedGraphControl.GraphPane.XAxis.Scale;
                    scale.Min = new XDate(deviceReadingVOs[0].Record_time.AddMinutes(-1));
                    scale.Max = new XDate(deviceReadingVOs[0].Record_time.AddMinutes(1));
                }
            }
            else
            {
                // With no data the X axis shows the last day up to one hour ahead and the control
                // is disabled, so the user cannot zoom or pan an empty chart.
                Scale scale = zedGraphControl.GraphPane.XAxis.Scale;
                XDate before = new XDate(System.DateTime.Now.AddDays(-1));
                XDate now = new XDate(System.DateTime.Now.AddHours(1));
                scale.Min = before;
                scale.Max = now;
                zedGraphControl.Enabled = false;
            }


            
            // bien quan tam den  doi mau cho moi dong
            DeviceColor deviceColor = new DeviceColor(_deviceVO.Device_id);

            // Colors come from DeviceColor by column index, so each column keeps the same color
            // each time the graph is rebuilt. The symbol border gets the same color, and
            // menuItemShowLine_Click later copies it back to the line.
            for (int i = 1; i < 11; i++)
            {

                string fieldname1 = device_definationVO.getColumnName(i);
                if (fieldname1 == "")
                {
                    break;
                }

                // lay theo callorcode
                Color color1 = deviceColor.getColor(i - 1);
                SymbolType symbolType = ZedGraph.SymbolType.None;
                if (isPointMode)
                {
                    symbolType = graphDefaultSymbol;
                }
                LineItem myCurve = myPane.AddCurve(Culture.GetText(null, fieldname1),
                  pairLists[i - 1], color1, symbolType);
                // CurveList[i - 1] is the curve just added, because the list was cleared earlier
                // and curves are added in column order.
                myPane.CurveList[i - 1].IsY2Axis = isY2Axis[i - 1];
                myCurve.Symbol.Border.Color = deviceColor.getColor(i - 1);
            }
            // Two-line tick labels, time above date; PointDateFormat sets how ZedGraph formats the
            // date of a point in its own point display.
            myPane.XAxis.Scale.Format = "HH:mm:ss\r\ndd-MM-yyyy";
            myPane.XAxis.Type = AxisType.Date;
            zedGraphControl.PointDateFormat = "dd-MM-yyyy HH:mm:ss";

            // Set before AxisChange so the recalculated scales start both Y axes at zero.
            if (syncZero)
            {
                myPane.YAxis.Scale.Min = 0;
                myPane.Y2Axis.Scale.Min = 0;
            }
            // refresh graph
            zedGraphControl.AxisChange();

            // zoom out de xem min cua ca 2 truc
            if (minValue < 0)
            {
                double boundUp = 1.1;
                int time = 0;
                do
                {
                    // scroll ra phia am cua truc
                    zedGraphControl.ZoomPane(myPane, boundUp, new PointF(0, 0), false);
                    time++;

                    if (time >= 5)
                        break;

                    
                } while (myPane.YAxis.Scale.Min > minValue || myPane.Y2Axis.Scale.Min > minValue);
            }
            
        }

        /// <summary>
        /// Sets a white chart background and redraws the chart.
        /// </summary>
        protected void whiteToolStripMenuItem_Click(ZedGraphControl zedGraphControl)
        {
            GraphPane myPane = zedGraphControl.GraphPane;
            myPane.Chart.Fill = new Fill(Color.FromArgb(255, 255, 255));
            zedGraphControl.Refresh();
        }

        /// <summary>
        /// Sets a black chart background and redraws the chart.
        /// </summary>
        protected void blackToolStripMenuItem_Click(ZedGraphControl zedGraphControl)
        {
            GraphPane myPane = zedGraphControl.GraphPane;
            myPane.Chart.Fill = new Fill(Color.FromArgb(0, 0, 0));
            zedGraphControl.Refresh();
        }

        /// <summary>
        /// Shows or hides the X major grid, always drawn in gray, and redraws the chart.
        /// </summary>
        protected void xAxisToolStripMenuItem_Click(ZedGraphControl zedGraphControl,bool status)
        {
            GraphPane myPane = zedGraphControl.GraphPane;
            myPane.XAxis.MajorGrid.IsVisible = status;
            myPane.XAxis.MajorGrid.Color = Color.Gray;
            zedGraphControl.Refresh();
        }
        /// <summary>
        /// Shows or hides the major grid of the primary Y axis only; the grid of Y2 is not touched.
        /// </summary>
        protected void yAxisToolStripMenuItem_Click(ZedGraphControl zedGraphControl, bool status)
        {
            GraphPane myPane = zedGraphControl.GraphPane;
            myPane.YAxis.MajorGrid.IsVisible = status;
            myPane.YAxis.MajorGrid.Color = Color.Gray;
            zedGraphControl.Refresh();
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DeviceFormBase
            // 
            this.ClientSize = new System.Drawing.Size(326, 258);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Name = "DeviceFormBase";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Điều chỉnh lại số lượng điểm trên trục X của đồ thị
        /// </summary>
        /// <param name="axis"> đối tượng trục cần phải điều chỉnh số định điểm trên trục X</param>
        protected void adjustGraphXAxisTicks(XAxis axis)
        {
            // Does nothing while ZedGraph picks the major step automatically, so the fixed step is
            // only set once the caller has turned automatic stepping off.
            if (axis.Scale.MajorStepAuto)
            {
                return;
            }
            // Tính số giây của đoạn dữ liệu cần xem
            double totalDataSecond = (new XDate(axis.Scale.Max).DateTime - new XDate(axis.Scale.Min).DateTime).TotalSeconds;
            // Giữ lại tối đa 25 điểm được vẽ trên trục X
            axis.Scale.MinorStep = Math.Ceiling(totalDataSecond / REAL_TIME_XAXIS_TICK_NUM);
            // Cứ mỗi 5 điểm thì có 1 điểm đại diện được ghi chú giá trị
            axis.Scale.MajorStep = axis.Scale.MinorStep * 5;
        }

        /// <summary>
        /// Hàm xử lý sự kiện chức năng hiển thị đường
        /// </summary>
        /// <param name="zedGraphControl">đối tượng đồ thị</param>
        protected void menuItemShowLine_Click(ZedGraphControl zedGraphControl)
        {
            // The line takes the curve's symbol border color, which CreateGraph set to the column
            // color, so this also brings back lines hidden by menuItemHideLine_Click.
            GraphPane myPane = zedGraphControl.GraphPane;

            // bởi vì đường vẽ có màu đậm (màu của point color) , chuyển đường vẽ có mài nhạt hơn
            foreach (LineItem cItem in myPane.CurveList)
            {
                cItem.Line.Color = cItem.Symbol.Border.Color;
            }
            zedGraphControl.Refresh();
        }

        /// <summary>
        /// Hàm xử lý sự kiện chức năng không hiển thị đường
        /// </summary>
        /// <param name="zedGraphControl">đối tượng đồ thị</param>
        protected void menuItemHideLine_Click(ZedGraphControl zedGraphControl)
        {
            // Lines are hidden by making them transparent instead of removing curves, so the
            // points stay visible and menuItemShowLine_Click can bring the lines back.
            GraphPane myPane = zedGraphControl.GraphPane;

            // bởi vì đường vẽ có màu trắng , ẩn đường vẽ đi
            foreach (LineItem cItem in myPane.CurveList)
            {
                cItem.Line.Color = Color.Transparent;
            }
            zedGraphControl.Refresh();
        }

        /// <summary>
        /// Hàm xử lý sự kiện chức năng ẩn điểm
        /// </summary>
        /// <param name="zedGraphControl">đối tượng đồ thi</param>
        protected void menuItemHidePoint_Click(ZedGraphControl zedGraphControl)
        {
            // Removes the symbol from every curve and clears isPointMode, so a later CreateGraph
            // also draws curves without points.
            GraphPane myPane = zedGraphControl.GraphPane;

            foreach (LineItem cItem in myPane.CurveList)
            {
                cItem.Symbol.Type = ZedGraph.SymbolType.None;
            }
            isPointMode = false;
            zedGraphControl.Refresh();

        }

        /// <summary>
        /// Hàm xử lý sự kiện chức năng hiển thị điểm
        /// </summary>
        /// <param name="zedGraphControl">đối tượng đồ thị</param>
        protected void menuItemShowPoint_Click(ZedGraphControl zedGraphControl)
        {
            // Always uses XCross here, even when graphDefaultSymbol is different; setting
            // isPointMode makes the next CreateGraph use graphDefaultSymbol.
            GraphPane myPane = zedGraphControl.GraphPane;

            foreach (LineItem cItem in myPane.CurveList)
            {
                cItem.Symbol.Type = ZedGraph.SymbolType.XCross;
            }
            isPointMode = true;
            zedGraphControl.Refresh();
        }
    }
}

/*
 * Displays, downloads and charts electrical readings for one logger device, storing them in a
 * local SQLite database. The constructor builds the reading and summary list columns from the
 * device definition and hooks up two reused dialogs: a time-range dialog whose confirmation runs
 * prepareData, and a download dialog whose DownloadData event turns logger data segments into
 * reading rows and saves them. prepareData loads the readings for the chosen period, fills the
 * detail list and the max/min/average summary, keeps the rows in _selectedDeviceReadings and
 * redraws the chart through PrepareGraph and CreateGraph. Chart mouse tracking, the calculation
 * dialog and the line colour menu all work from that stored list. Most chart menu handlers update
 * their check marks first and then pass the ZedGraph control to same-named overloads.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZedGraph;
using Infragistics.Win.UltraWinTabControl;
using System.Drawing.Text;

using DeviceClient.DataLogger.EL4000;

using DMSShare;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using DeviceClient.Util;
using Label = System.Windows.Forms.Label;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.EL4000
{
    public partial class frm_el4000 : DeviceFormBase
    {
#pragma warning disable 108

        // Variables added to support the el4000 offloading and processing feature
        private frm_el4000_download el4000_download;

        #region variable computing power and energy consumption
        /// <summary>
        /// Readings from the last successful prepareData call. It is null until the first load and
        /// is replaced as a whole on each later one.
        /// </summary>
        private List<Device_readingVO> _selectedDeviceReadings;
        /// <summary>
        /// Device this form works on. It is used for every database lookup, for the logger ID
        /// filter on download and for the dialogs opened from here.
        /// </summary>
        private DeviceVO _deviceVO;
        /// <summary>
        /// Created once in the constructor and reused for every "Display / Plot Data" request, so
        /// its state carries over between openings.
        /// </summary>
        private frm_Time_Range _frm_Time_Range;
        #endregion

        /// <summary>
        /// Order matters here. Designer controls must exist before they are localised and rebuilt,
        /// and _deviceVO must be set before PrepareGraph(null), because PrepareGraph reads the
        /// device definition id from it.
        /// </summary>
        public frm_el4000(string device_label, DeviceVO deviceVO)
            : base(device_label, deviceVO)
        {
            InitializeComponent();
            // The summary box starts collapsed.
            uegSummary.Expanded = false;

            Culture.ChangeLanguage(this);
            initControl();

            this.Text = device_label;
            zedGraphControl.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseMoveEvent);
            zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(zedGraphControl_ContextMenuBuilderEvent);
            _deviceVO = deviceVO;
            // The chart starts disabled, and btnCalculate_Click returns early while it stays that
            // way.
            this.zedGraphControl.Enabled = false;
            // Passing null draws the axes and titles with no readings.
            PrepareGraph(null);

            _frm_Time_Range = new frm_Time_Range(_deviceVO);
            _frm_Time_Range.ConfirmedDateTime += new System.EventHandler(_frm_Time_Range_ConfirmedDateTime);
            // The designer's columns are dropped and replaced by a time column plus one column per
            // defined measurement, so the list always matches the device definition.
            this.livDeviceReading.Columns.Clear();
            this.livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO device_definationDAO = new Device_definationDAO(conn);
                Device_definationVO defination_VO = device_definationDAO.Get(deviceVO.Device_defination_id);
                ColumnWrapper columnWrapper = new ColumnWrapper(deviceVO.Device_defination_id);
                // A definition holds up to ten column names, read at positions 1 to 10. The first
                // empty name ends the list, so later positions are ignored even if they are
                // filled.
                for (int i = 1; i < 11; i++)
                {
                    string columnName = defination_VO.getColumnName(i);
                    if (columnName == "")
                    {
                        break;
                    }

                    this.livDeviceReading.Columns.Add(Culture.GetText(null, columnName) + " " + columnWrapper.getColumnUnit(columnName), 150);
                    // Each summary row keeps the raw column name as its item text, which sits in
                    // the zero-width first summary column. prepareData later finds rows by this
                    // hidden text, and sub items 2 to 4 start empty until it writes max, min and
                    // average.
                    ListViewItem item = new ListViewItem(columnName);
                    item.SubItems.Add(Culture.GetText(null, columnName) + " " + columnWrapper.getColumnUnit(columnName));
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    this.livSummary.Items.Add(item);
                }
            }
            syncZero = true;
            // Fills the earliest and latest record labels from what is already stored for this
            // device.
            initReading(false, lblEarliestDate, lblLatestDate);

            // Variables added to support the el4000 offloading and processing feature
            this.el4000_download = new frm_el4000_download(this._deviceVO);
            // The download dialog is also created once. This handler runs whenever the dialog
            // raises DownloadData, including after a cancel.
            this.el4000_download.DownloadData += el4000_download_DownloadData;
        }

        /// <summary>
        /// Turns the dialog's parsed logger files into reading rows and stores them. The cancelled,
        /// no-handler and no-reading cases all return before touching the database. Only the
        /// success path and the no-handler path close the dialog and refresh the range labels.
        /// </summary>
        private void el4000_download_DownloadData(object sender, EventArgs e)
        {
            // When the download form is closed/cancelled
            if (this.el4000_download.IsCancel) return;
            // Stays 0 when the device has no stored setting, so in that case only files whose
            // logger ID is 0 are accepted. A configured ID of -1 accepts every file.
            int el4000_id = 0;
            if (!String.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                EL4000Type el4000_type = (EL4000Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(EL4000Type));
                el4000_id = el4000_type.loggerID;
            }

            LoggerFileHandler filehandler = this.el4000_download.filehandler;
            if (filehandler == null)
            {
                this.el4000_download.Close();
                initReading(false, lblEarliestDate, lblLatestDate);
                return;
            }

            // One download time is shared by every row in this batch.
            DateTime download_time = DateTime.Now;
            List<Device_readingVO> readings = new List<Device_readingVO>();
            
            // Extract essential readings and save to database
            List<DataFileHandler> dfhs = filehandler.ListDFH;
            foreach (DataFileHandler dfh in dfhs)
            {
                // Extract readings of logger with the matching logger ID only
                if (el4000_id == -1 || dfh.LoggerID == el4000_id)
                {
                    List<DataSegmentInfo> dataSegments = dfh.DataSegments;
                    foreach (DataSegmentInfo dataSeg in dataSegments)
                    {
                        // Note that number of Current, Voltage, PowerFactor data should be same in each
                        // data segment
                        int numReadings = dataSeg.Current.Count;
                        // A segment carries its start time to the minute, so seconds are always
                        // zero.
                        DateTime timestamp = new DateTime(dataSeg.Year, dataSeg.Month, dataSeg.Day, dataSeg.Hour, dataSeg.Minute, 0);
                        // Readings in a segment are one minute apart. A segment starting at 10:00
                        // with three readings yields rows at 10:00, 10:01 and 10:02.
                        for (int index = 0; index < numReadings; index++)
                        {
                            Device_readingVO vo = new Device_readingVO();
                            vo.Device_id = this._deviceVO.Device_id;
                            vo.Record_time = timestamp;
                            vo.Download_time = download_time;
                            // Column 1 holds the current as read. Column 2 is voltage times
                            // current times power factor, and column 3 is voltage times current.
                            // For 230 V, 2 A and a factor of 0.9, that gives 414 and 460.
                            vo.Col1_reading = dataSeg.Current[index];

                            vo.Col2_reading = dataSeg.Voltage[index] * dataSeg.Current[index]*dataSeg.PowerFactor[index];
                            vo.Col3_reading = dataSeg.Voltage[index] * dataSeg.Current[index];

                            readings.Add(vo);

                            // update time by one minute
                            timestamp = timestamp.AddMinutes(1);
                        }
                    }
                }
            }

            // Reached when no file matched the logger ID or the matching files held no readings.
            // The dialog stays open with its progress stopped, and an error message is shown.
            if (readings.Count <= 0)
            {
                this.el4000_download.stopProgress();
                MessageBox.Show(Culture.GetText(null, "FailDevice"), Culture.GetText(null, "DMS"));
                return;
            }

            // Save readings to database
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                // Create database based on the readings stored in the arraylist.
                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    // All rows are created on one connection inside a single transaction, which is
                    // committed once after the last row.
                    Device_readingDAO device_readingDAO = new Device_readingDAO(conn);
                    foreach (Device_readingVO vo in readings)
                    {
                        device_readingDAO.Create(vo);
                    }
                    transaction.Commit();
                }
            }
            // The success message comes before the dialog closes and before the labels are
            // refreshed.
            MessageBox.Show(Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));
            this.el4000_download.Close();

            // Refreshes the earliest and latest labels so they cover the rows just stored.
            initReading(false, lblEarliestDate, lblLatestDate);
        }

        /// <summary>
        /// Replaces designer texts with localised strings looked up by key. The point Show and Hide
        /// items reuse the line Show and Hide keys, so they read the same. Tab indexes 0 and 1 are
        /// the Data and Graph tabs in designer order. Summary column 0 gets no title because it is
        /// the zero-width key column.
        /// </summary>
        private void initControl()
        {
            this.chartToolStripMenuItem.Text = Culture.GetText(null, "chartToolStripMenuItem");
            this.deviceToolStripMenuItem.Text = Culture.GetText(null, "deviceToolStripMenuItem");
            this.menuItemSetting.Text = Culture.GetText(null, "menuItemRecordSetting");
            this.menuItemReading.Text = Culture.GetText(null, "menuItemReading");
            this.menuItemDownloadData.Text = Culture.GetText(null, "menuItemDownloadData");
            this.menuItemLineChart.Text = Culture.GetText(null, "menuItemLineChart");
            this.menuItemBackgroundColor.Text = Culture.GetText(null, "menuItemBackgroundColor");
            this.menuItemBlack.Text = Culture.GetText(null, "menuItemBlack");
            this.menuItemWhite.Text = Culture.GetText(null, "menuItemWhite");
            this.menuItemGrid.Text = Culture.GetText(null, "menuItemGrid");
            this.menuItemxAxis.Text = Culture.GetText(null, "menuItemxAxis");
            this.menuItemyAxis.Text = Culture.GetText(null, "menuItemyAxis");
            this.menuItemLineDisplay.Text = Culture.GetText(null, "menuItemLineDisplay");
            this.menuItemShowLine.Text = Culture.GetText(null, "menuItemShowLine");
            this.menuItemHideLine.Text = Culture.GetText(null, "menuItemHideLine");
            this.menuItemChartPoint.Text = Culture.GetText(null, "menuItemChartPoint");
            this.menuItemShowPoint.Text = Culture.GetText(null, "menuItemShowLine");
            this.menuItemHidePoint.Text = Culture.GetText(null, "menuItemHideLine");
            this.menuItemPrint.Text = Culture.GetText(null, "menuItemPrint");
            this.menuItemSaveImage.Text = Culture.GetText(null, "menuItemSaveImage");
            this.menuItemUndoZoom.Text = Culture.GetText(null, "menuItemUndoZoom");
            this.menuItemZoomOut.Text = Culture.GetText(null, "menuItemZoomOut");
            this.btnExport.Text = Culture.GetText(null, "btnExport");
            this.btnExportExcel.Text = Culture.GetText(null, "btnExportExcel");

            this.utabControl.Tabs[0].Text = Culture.GetText(null, "DATA");
            this.utabControl.Tabs[1].Text = Culture.GetText(null, "GRAPH");
            this.lbAllData.Text = Culture.GetText(null, "ALL_DATA");
            this.uegSummary.Text = Culture.GetText(null, "SUMMARY");
            this.livSummary.Columns[1].Text = Culture.GetText(null, "MEASUREMENT");
            this.livSummary.Columns[2].Text = Culture.GetText(null, "MAX_VALUE");
            this.livSummary.Columns[3].Text = Culture.GetText(null, "MIN_VALUE");
            this.livSummary.Columns[4].Text = Culture.GetText(null, "AVG_VALUE");

            this.lblRange.Text = Culture.GetText(null, "PC_RANGE");
            this.lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            this.lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
        }

        /// <summary>
        /// Finds the nearest point on the first curve only and writes that reading's values into
        /// the X axis title. The point is matched back to a reading by timestamp text down to the
        /// second, so the first reading with that second wins. Returning false leaves ZedGraph's
        /// own mouse handling in place.
        /// </summary>
        bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            CurveItem curve = sender.GraphPane.CurveList[0];
            CurveItem nearestCurve;
            int nearestPoint;
            sender.GraphPane.FindNearestPoint(e.Location, curve, out nearestCurve, out nearestPoint);
            // -1 means no point lies near the cursor, and the title is left as it was.
            if (nearestPoint != -1)
            {
                PointPair pointPair = curve[nearestPoint];
                XDate xValue = (XDate)pointPair.X;
                string xDate = xValue.ToString("dd-MM-yyyy HH:mm:ss");

                ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
                foreach (Device_readingVO vo in _selectedDeviceReadings)
                {
                    XDate date = new XDate(vo.Record_time);
                    if (date.ToString("dd-MM-yyyy HH:mm:ss").Equals(xDate))
                    {
                        sender.GraphPane.XAxis.Title.Text = prepareAxisTitle(_deviceVO.Device_defination_id, xValue, vo);
                        break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Passes straight through to the base class menu builder and adds nothing.
        /// </summary>
        void zedGraphControl_ContextMenuBuilderEvent(ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            base.zedGraphControl_ContextMenuBuilderEvent(control, menuStrip, mousePt, objState);
        }

        /// <summary>
        /// The time-range dialog is disabled while the data loads, re-enabled afterwards, and the
        /// form is then repainted. A cancelled choice skips loading but still passes through the
        /// same disable and enable steps.
        /// </summary>
        void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            _frm_Time_Range.disableForm(true);
            if (!_frm_Time_Range.IsCancel)
            {
                prepareData();
            }
            _frm_Time_Range.disableForm(false);
            this.Refresh();
        }

        /// <summary>
        /// Loads readings for the chosen period, or every reading when the dialog asks for all,
        /// then rebuilds the detail list, the summary and the chart. When nothing comes back, only
        /// a message is shown and the existing list, summary and chart stay as they were.
        /// </summary>
        private void prepareData()
        {
            ArrayList retrievedDeviceReadings;
            Device_definationVO defination_VO = null;
            #region get all the devices readings within the time range
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO device_definationDAO = new Device_definationDAO(conn);
                defination_VO = device_definationDAO.Get(_deviceVO.Device_defination_id);

                Device_readingDAO device_readingDAO = new Device_readingDAO(conn);
                if (!_frm_Time_Range.DownloadAll)
                {
                    // The period bounds are passed to the query as "yyyy-MM-dd HH:mm:ss" strings.
                    retrievedDeviceReadings = device_readingDAO.GetByPeriod(this.DeviceVO.Device_id, _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"), _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    retrievedDeviceReadings = device_readingDAO.GetAll(this.DeviceVO.Device_id);
                }
            }
            #endregion

            if (retrievedDeviceReadings != null && retrievedDeviceReadings.Count > 0)
            {
                this.livDeviceReading.Items.Clear();

                // The stored list is replaced only when the query returned rows, so an empty
                // period keeps the readings shown before.
                _selectedDeviceReadings = new List<Device_readingVO>();
                ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
                foreach (Device_readingVO vo in retrievedDeviceReadings)
                {
                    _selectedDeviceReadings.Add(vo);
                }

                // Slots 0 to 9 hold statistics for definition positions 1 to 10, with slot i-1
                // belonging to position i.
                double[] max = new double[11];
                double[] min = new double[11];
                double[] total = new double[11];
                int recordCount = 0;
                foreach (Device_readingVO vo in _selectedDeviceReadings)
                {
                    ListViewItem item = new ListViewItem(vo.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));

                    for (int i = 1; i < 11; i++)
                    {
                        string columnName = defination_VO.getColumnName(i);
                        if (columnName == "")
                        {
                            break;
                        }

                        item.SubItems.Add(vo.getReading(columnWrapper.getColumn(columnName)).ToString());

                        // The first record seeds max and min with its own value rather than zero,
                        // so all-negative or all-large readings come out right. For example,
                        // readings 4, 1 and 7 give max 7, min 1 and total 12.
                        if (recordCount == 0) // for set initial value
                        {
                            max[i - 1] = vo.getReading(columnWrapper.getColumn(columnName));
                            min[i - 1] = vo.getReading(columnWrapper.getColumn(columnName));
                            total[i - 1] = 0;
                        }
                        if (max[i - 1] < vo.getReading(columnWrapper.getColumn(columnName)))
                        {
                            max[i - 1] = vo.getReading(columnWrapper.getColumn(columnName));
                        }
                        if (min[i - 1] > vo.getReading(columnWrapper.getColumn(columnName)))
                        {
                            min[i - 1] = vo.getReading(columnWrapper.getColumn(columnName));
                        }
                        total[i - 1] += vo.getReading(columnWrapper.getColumn(columnName));
                            
                    }
                    recordCount++;

                    this.livDeviceReading.Items.Add(item);
                }
                // The time-range dialog is closed only on this path; the empty-result path never
                // calls Close.
                _frm_Time_Range.Close();
                _frm_Time_Range.Enabled = true;

                for (int i = 1; i < 11; i++)
                {
                    string columnName = defination_VO.getColumnName(i);
                    if (columnName == "")
                    {
                        break;
                    }

                    foreach (ListViewItem li in this.livSummary.Items)
                    {
                        // Matches the hidden key text that the constructor stored in each summary
                        // row.
                        if ((string)li.Text == columnName)
                        {
                            li.SubItems[2].Text = ((double)max[i - 1]).ToString();
                            li.SubItems[3].Text = ((double)min[i - 1]).ToString();
                            if (recordCount > 0)
                            {
                                // The average is shown with two decimals, so a total of 12 over 3
                                // records shows 4.00. Max and min keep the default number format.
                                li.SubItems[4].Text = ((double)(total[i - 1] / recordCount)).ToString("N2");
                            }
                            break;
                        }
                    }
                }

                // Redraws the chart from the newly loaded list.
                PrepareGraph(_selectedDeviceReadings);
            }
            else
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
            }
        }

        const string TIME = "TIME";

        /// <summary>
        /// Builds the X axis title for one reading: a localised time label and the timestamp, then
        /// each defined column's short name, value and unit. It opens a database connection on
        /// every call, and it runs from mouse movement whenever a reading matches.
        /// </summary>
        private string prepareAxisTitle(long device_defination, XDate xDate, Device_readingVO drVO)
        {
            ColumnWrapper columnWrapper = new ColumnWrapper(device_defination);
            string scaleString = "";

            #region SCALE
            scaleString = Culture.GetText(null, TIME) + ": " + xDate.ToString("dd-MM-yyyy HH:mm:ss");
            #endregion

            #region axisTitle
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO device_definationDAO = new Device_definationDAO(conn);
                Device_definationVO defination_VO = device_definationDAO.Get(device_defination);

                for (int i = 1; i < 11; i++)
                {
                    string columnName = defination_VO.getColumnName(i);
                    if (columnName == "")
                    {
                        break;
                    }

                    string temperature_value;
                    // A reading equal to 65537 is shown as "N/A" instead of a number.
                    if (drVO.getReading(columnWrapper.getColumn(columnName)) != 65537)
                    {
                        temperature_value = drVO.getReading(columnWrapper.getColumn(columnName)).ToString();
                    }
                    else
                    {
                        temperature_value = "N/A";
                    }
                    // Each part is appended as a space, the short name, a colon, the value and
                    // then the unit, with no space before the unit.
                    scaleString = scaleString + " " + Culture.GetText(null, columnName + "_SHORT")
                        + ":" + temperature_value + columnWrapper.getColumnUnit(columnName);
                }
            }
            #endregion
            return scaleString;
        }

        /// <summary>
        /// Chooses the axis titles and which curves use the second Y axis, then draws through
        /// CreateGraph. A null list draws an empty chart.
        /// </summary>
        private void PrepareGraph(List<Device_readingVO> deviceReadingVOs)
        {
            #region Y1Axis and Y2Axis
            // Five flags, one per curve position 1 to 5. getColumn returns a 1-based position,
            // hence the minus one, and its result must lie between 1 and 5 to index this list.
            List<bool> isY2Axis = new List<bool>();
            isY2Axis.Add(false);
            isY2Axis.Add(false);
            isY2Axis.Add(false);
            isY2Axis.Add(false);
            isY2Axis.Add(false);
            ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
            // Only the current column is drawn against the second Y axis (titled in amps). Every
            // other column uses the first.
            isY2Axis[columnWrapper.getColumn(ColumnWrapper.COLUMN.CURRENT) - 1] = true;

            // The axis titles carry fixed units: W for the first axis and A for the second.
            string Y1Axis = Culture.GetText(null, "POWER") + " (W)";
            string Y2Axis = Culture.GetText(null, "CURRENT") + " (A)";

            CreateGraph(deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis);
            #endregion
        }

        /// <summary>
        /// Reads the background and grid choices from the menu check marks, so every redraw keeps
        /// what the user picked. The background is white unless Black was chosen.
        /// </summary>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs, string Y1Axis, string Y2Axis, List<bool> isY2Axis)
        {
            Color background;
            if (this.menuItemWhite.Checked)
            {
                background = Color.FromArgb(255, 255, 255);
            }
            else
            {
                background = Color.FromArgb(0, 0, 0);
            }
            CreateGraph(this.zedGraphControl, deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis, background, menuItemxAxis.Checked, menuItemyAxis.Checked);
        }

        /// <summary>
        /// Returns true without building any command.
        /// </summary>
        protected override bool CreateGetCommand()
        {
            return true;
        }

        /// <summary>
        /// Opens ZedGraph's own save dialog for the chart.
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.SaveAs();
        }

        /// <summary>
        /// Exports the detail list as currently shown, so it covers only the last loaded period.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            exportCSV(this.livDeviceReading);
        }

        /// <summary>
        /// Exports the same detail list as the CSV button, in Excel form.
        /// </summary>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            exportXLS(this.livDeviceReading);
        }

        /// <summary>
        /// Opens the settings dialog modally, with an empty label.
        /// </summary>
        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            frm_el4000_setting frm_setting_dialog = new frm_el4000_setting("", this._deviceVO);
            frm_setting_dialog.ShowDialog();
        }

        /// <summary>
        /// The labels are reloaded before each showing because the same dialog instance is reused.
        /// </summary>
        private void menuItemReading_Click(object sender, EventArgs e)
        {
            _frm_Time_Range.ReloadLabel();
            _frm_Time_Range.ShowDialog();
        }

        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Once the colour dialog closes, the chart is redrawn from the stored readings so the new
        /// colours show. Nothing is redrawn when no data has been loaded yet.
        /// </summary>
        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            frm_color frm_color = new frm_color(this.DeviceVO);
            frm_color.ShowDialog();
            frm_color.Dispose();

            if (_selectedDeviceReadings != null)
            {
                PrepareGraph(_selectedDeviceReadings);
            }
        }

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.DoPrint();
        }

        /// <summary>
        /// Both zoom items act on the first pane only. ZoomOut steps back one zoom level, while
        /// ZoomOutAll in the next handler returns to the unzoomed view.
        /// </summary>
        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane pane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOut(pane);
            }
        }

        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane pane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOutAll(pane);
            }
        }

        private void frm_dl120_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// The White and Black items work as a pair, so checking one unchecks the other.
        /// CreateGraph reads menuItemWhite to pick the background on later redraws.
        /// </summary>
        private void whiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemWhite.Checked = true;
            menuItemBlack.Checked = false;
            whiteToolStripMenuItem_Click(zedGraphControl);
        }

        private void blackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemBlack.Checked = true;
            menuItemWhite.Checked = false;
            blackToolStripMenuItem_Click(zedGraphControl);
        }

        /// <summary>
        /// The X grid check mark is toggled first and its new state is then applied. CreateGraph
        /// reuses the same state on every redraw.
        /// </summary>
        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemxAxis.Checked = !menuItemxAxis.Checked;
            xAxisToolStripMenuItem_Click(zedGraphControl, menuItemxAxis.Checked);
        }

        /// <summary>
        /// Same toggle as the X grid item, for the Y grid.
        /// </summary>
        private void yAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemyAxis.Checked = !menuItemyAxis.Checked;
            yAxisToolStripMenuItem_Click(zedGraphControl, menuItemyAxis.Checked);
        }

        /// <summary>
        /// Saves the chart image through ZedGraph's bitmap save dialog.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zedGraphControl.SaveAsBitmap();
        }

        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The zoom items are enabled exactly when the pane's zoom stack holds a saved state, that
        /// is, after at least one zoom.
        /// </summary>
        private void zedGraphControl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            if (zedGraphControl.GraphPane.ZoomStack.Count == 0)
            {
                menuItemZoomOut.Enabled = false;
                menuItemUndoZoom.Enabled = false;
            }
            else
            {
                menuItemZoomOut.Enabled = true;
                menuItemUndoZoom.Enabled = true;
            }
        }

        /// <summary>
        /// The same dialog instance is reused for every download, and stopProgress is called on it
        /// before it is shown again.
        /// </summary>
        private void menuDownloadData_Click(object sender, EventArgs e)
        {
            // Download data from EL4000
            this.el4000_download.stopProgress();
            this.el4000_download.ShowDialog();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Does nothing while the chart is disabled. Otherwise it passes the last loaded readings
        /// to the calculation dialog.
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {            
            if (zedGraphControl.Enabled == false)
            {
                return;
            }
            frm_el4000_calc frm_calc_dialog = new frm_el4000_calc(this._deviceVO, this._selectedDeviceReadings);
            frm_calc_dialog.ShowDialog();
        }

        /// <summary>
        /// The line Show and Hide items behave like radio buttons, and the overload applies the
        /// choice to the chart.
        /// </summary>
        private void menuItemShowLine_Click(object sender, EventArgs e)
        {
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
            menuItemShowLine_Click(zedGraphControl);
        }

        private void menuItemHideLine_Click(object sender, EventArgs e)
        {
            menuItemShowLine.Checked = false;
            menuItemHideLine.Checked = true;
            menuItemHideLine_Click(zedGraphControl);
        }

        /// <summary>
        /// Reads the first and last stored record times for the device. When the first time falls
        /// in year 1900, both labels are left untouched and keep their earlier text, such as the
        /// designer's "N/A".
        /// </summary>
        protected void initReading(bool realTime, Label earlierTime, Label latestTime)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_readingDAO device_readingDAO = new Device_readingDAO(conn);

                DateTime dtime1, dtime2;
                dtime1 = device_readingDAO.GetFirstRecordTime(_deviceVO.Device_id); 
                dtime2 = device_readingDAO.GetLastRecordTime(_deviceVO.Device_id);
                if (dtime1.Year != 1900)
                {
                    earlierTime.Text = dtime1.ToString("dd-MM-yyyy HH:mm:ss");
                    latestTime.Text = dtime2.ToString("dd-MM-yyyy HH:mm:ss");
                } 
            }
        }

        /// <summary>
        /// The point Show and Hide items pair up in the same way as the line items.
        /// </summary>
        private void menuItemHidePoint_Click(object sender, EventArgs e)
        {
            menuItemShowPoint.Checked = false;
            menuItemHidePoint.Checked = true;
            menuItemHidePoint_Click(zedGraphControl);
        }

        private void menuItemShowPoint_Click(object sender, EventArgs e)
        {
            menuItemShowPoint.Checked = true;
            menuItemHidePoint.Checked = false;
            menuItemShowPoint_Click(zedGraphControl);
        }

        private void ultraTabPageControl2_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}

/*
 * Shows one data logger's stored readings for a chosen measurement in three views: a reading list,
 * a one-row max/min/average summary and a ZedGraph time chart. It also lets the user ask the
 * device to download new data. The constructor builds the empty views and a reusable time-range
 * dialog. Confirming that dialog runs prepareData, which queries the SQLite readings, fills both
 * lists and calls PrepareGraph to redraw. CurrentMeasurementUnit and _selectedDeviceReadings are
 * the shared state: prepareData sets them together, and the chart, the mouse-over title and the
 * colour redraw all read them. Most chart menu items flip their own check marks and then hand the
 * ZedGraphControl to DeviceFormBase helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;

using ZedGraph;

using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;

using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Util;
using DMSShare.Data;
using System.Collections.Concurrent;
using System.Data.SQLite;

namespace DeviceClient.DataLogger.DL111K {
    public partial class frm_dl111k : DeviceFormBase
    {
        /// <summary>
        /// Start and end of the last confirmed query period; both hold 1900-01-01 until prepareData
        /// copies the dialog's times in.
        /// </summary>
        private DateTime fromTime = new DateTime(1900, 1, 1);
        private DateTime toTime = new DateTime(1900, 1, 1);

        private const double REAL_TIME_INITIAL_PERIOD = 30;

        /// <summary>
        /// Readings from the last query that returned rows. It stays null until then, which is why
        /// the colour redraw checks it before use; the mouse-over lookup also scans it.
        /// </summary>
        private List<Device_readingVO> _selectedDeviceReadings;
        /// <summary>
        /// Created once in the constructor and reused for every data reading request; FormClosing
        /// disposes it and sets it to null.
        /// </summary>
        private frm_Time_Range2 _frm_Time_Range;
        /// <summary>
        /// X-axis scale format handler that CreateGraph detaches from the axis before each redraw
        /// when one is stored here.
        /// </summary>
        private ZedGraph.Axis.ScaleFormatHandler scaleHandler;

        /// <summary>
        /// Zero-based measurement index taken from the time-range dialog. Every lookup adds 1
        /// before calling getColumnName or getReading, so index 0 reads column 1.
        /// </summary>
        private int CurrentMeasurementUnit;
        
        public frm_dl111k(string device_label, DeviceVO deviceVO) : base(device_label, deviceVO)
        {
            InitializeComponent();

            this.uegSummary.Expanded = false;

            // ChangeLanguage runs first; intiControl then overwrites menu, tab and label texts
            // with its own Culture lookups.
            Culture.ChangeLanguage(this);

            this.intiControl();

            this.Text = device_label;
            this.zedGraphControl.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(this.zedGraphControl_MouseMoveEvent);
            this.zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(this.zedGraphControl_ContextMenuBuilderEvent);

            zedGraphControl.Enabled = false;
            // Draws a pane with no readings, which leaves the control disabled and gives the pane
            // the single curve that the mouse-over handler indexes.
            this.PrepareGraph(null);

            // The designer's four columns are replaced by two: record time and one measurement
            // column, whose header prepareData renames to the chosen measurement.
            livDeviceReading.Columns.Clear();
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);
     
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO daoDefinition = new Device_definationDAO(conn);
                Device_definationVO definationVO = daoDefinition.Get(deviceVO.Device_defination_id);

                ColumnWrapper col = new ColumnWrapper(deviceVO.Device_defination_id);

                livDeviceReading.Columns.Add(Culture.GetText(null, "TEMPERATURE_C"), 150);

                // One summary row with four blank subitems gives five cells for the five columns.
                // The item's own text lands in the zero-width first column, so prepareData writes
                // the visible name into SubItems[1].
                ListViewItem lvi = new ListViewItem(Culture.GetText(null, "TEMPERATURE_C"));
                lvi.SubItems.Add("");
                lvi.SubItems.Add("");
                lvi.SubItems.Add("");
                lvi.SubItems.Add("");
                livSummary.Items.Add(lvi);
            }

            _frm_Time_Range = new frm_Time_Range2(this._deviceVO);
            // Confirming the dialog raises ConfirmedDateTime, which runs prepareData.
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);

            // The email alert item is disabled when GeneralHelper.isRegister returns false; the
            // designer also keeps that item hidden.
            if (!GeneralHelper.isRegister()) {
                menuItemEmailAlert.Enabled = false;
            }
            syncZero = true;
            // Fills the earliest and latest stored date labels; CreateGetCommand calls this again
            // after each download attempt.
            initReading(false, lblEarliestDate, lblLatestDate);
        }

        /// <summary>
        /// Replaces designer texts with Culture lookups. The Show and Hide point items reuse the
        /// line items' keys, so both submenus read the same.
        /// </summary>
        private void intiControl()
        {
            chartToolStripMenuItem.Text = Culture.GetText(null, "chartToolStripMenuItem");
            deviceToolStripMenuItem.Text = Culture.GetText(null, "deviceToolStripMenuItem");
            menuItemSetting.Text = Culture.GetText(null, "menuItemSetting");
            menuItemReading.Text = Culture.GetText(null, "menuItemReading");
            menuItemDownloadData.Text = Culture.GetText(null, "menuItemDownloadData");
            menuItemEmailAlert.Text = Culture.GetText(null, "menuItemEmailAlert");
            menuItemLineChart.Text = Culture.GetText(null, "menuItemLineChart");
            menuItemBackgroundColor.Text = Culture.GetText(null, "menuItemBackgroundColor");
            menuItemBlack.Text = Culture.GetText(null, "menuItemBlack");
            menuItemWhite.Text = Culture.GetText(null, "menuItemWhite");
            menuItemGrid.Text = Culture.GetText(null, "menuItemGrid");
            menuItemxAxis.Text = Culture.GetText(null, "menuItemxAxis");
            menuItemyAxis.Text = Culture.GetText(null, "menuItemyAxis");
            menuItemLineDisplay.Text = Culture.GetText(null, "menuItemLineDisplay");
            menuItemShowLine.Text = Culture.GetText(null, "menuItemShowLine");
            menuItemHideLine.Text = Culture.GetText(null, "menuItemHideLine");
            menuItemChartPoint.Text = Culture.GetText(null, "menuItemChartPoint");
            menuItemShowPoint.Text = Culture.GetText(null, "menuItemShowLine");
            menuItemHidePoint.Text = Culture.GetText(null, "menuItemHideLine");
            menuItemPrint.Text = Culture.GetText(null, "menuItemPrint");
            menuItemSaveImage.Text = Culture.GetText(null, "menuItemSaveImage");
            menuItemUndoZoom.Text = Culture.GetText(null, "menuItemUndoZoom");
            menuItemZoomOut.Text = Culture.GetText(null, "menuItemZoomOut");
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

            lblRange.Text = Culture.GetText(null, "PC_RANGE");
            lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
        }

        /// <summary>
        /// Graph mouse-move entry point that passes the current reading list to the worker overload
        /// at the end of the class.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e) {
            return this.zedGraphControl_MouseMoveEvent(sender, e, this._selectedDeviceReadings);
        }

        private void zedGraphControl_ContextMenuBuilderEvent(ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState) {
            base.zedGraphControl_ContextMenuBuilderEvent(control, menuStrip, mousePt, objState);         
        }

        /// <summary>
        /// Disables the dialog while prepareData queries and fills the views, then enables it
        /// again; nothing loads when the user cancelled.
        /// </summary>
        private void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            _frm_Time_Range.disableForm(true);
            if (!_frm_Time_Range.IsCancel)
            {
                this.prepareData();
            }
            _frm_Time_Range.disableForm(false);
        }

        /// <summary>
        /// Queries readings for the dialog's period, or every reading when DownloadAll is set, then
        /// fills the reading list, the summary row and the chart. On an empty result it only shows
        /// a message: the lists, chart, measurement and dialog stay as they were, though fromTime
        /// and toTime still change.
        /// </summary>
        private void prepareData()
        {
            ArrayList ArrayListVO = null;
            Device_definationVO definationVO = null;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO daoDefinition = new Device_definationDAO(conn);
                definationVO = daoDefinition.Get(this._deviceVO.Device_defination_id);
                
                Device_readingDAO dao = new Device_readingDAO(conn);
                // The period bounds go to the DAO as 'yyyy-MM-dd HH:mm:ss' strings.
                if (!_frm_Time_Range.DownloadAll) {
                    ArrayListVO = dao.GetByPeriod(this.DeviceVO.Device_id,
                                                                            _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                            _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                } else {
                    ArrayListVO = dao.GetAll(this.DeviceVO.Device_id);
                }
            }

            // current is the 1-based column number used by getColumnName; current - 1 equals
            // currentMeasurement and indexes the statistic arrays below.
            int current = _frm_Time_Range.currentMeasurement + 1;

            // The period is updated before the row check. The measurement changes only with the
            // rows, so a later redraw labels and reads the readings it draws.
            this.fromTime = _frm_Time_Range.FromTime;
            this.toTime = _frm_Time_Range.ToTime;
            if (ArrayListVO != null && ArrayListVO.Count > 0)
            {
                this.CurrentMeasurementUnit = _frm_Time_Range.currentMeasurement;
                this.livDeviceReading.Items.Clear();
                // A fresh list replaces the old one, so the mouse-over lookup and the colour
                // redraw see only this query's rows.
                this._selectedDeviceReadings = new List<Device_readingVO>();

                ColumnWrapper col = new ColumnWrapper(_deviceVO.Device_defination_id);
                foreach (Device_readingVO rvo in ArrayListVO)
                {
                    this._selectedDeviceReadings.Add(rvo);
                }

                // Eleven slots per statistic, of which only slot current - 1 is used, so
                // currentMeasurement must lie in 0..10.
                double[] minValue = new double[11];
                double[] maxValue = new double[11];
                double[] avgValue = new double[11];

                int counter = 0;
                // The column name drives both the header text and, through ColumnWrapper, the
                // reading index read from each row.
                string colName = definationVO.getColumnName(current);
                livDeviceReading.Columns[1].Text = Culture.GetText(null, colName);

                foreach (Device_readingVO rvo in this._selectedDeviceReadings)
                {
                    ListViewItem lvi = new ListViewItem(rvo.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                    lvi.SubItems.Add(rvo.getReading(col.getColumn(colName)).ToString());

                    // The first row seeds min and max and zeroes the running sum; later rows can
                    // only widen the range. For readings 20, 22 and 24 this gives min 20, max 24
                    // and sum 66.
                    if (counter == 0)
                    {
                        minValue[current - 1] = rvo.getReading(col.getColumn(colName));
                        maxValue[current - 1] = rvo.getReading(col.getColumn(colName));
                        avgValue[current - 1] = 0;
                    }

                    if (minValue[current - 1] > rvo.getReading(col.getColumn(colName)))
                    {
                        minValue[current - 1] = rvo.getReading(col.getColumn(colName));
                    }

                    if (maxValue[current - 1] < rvo.getReading(col.getColumn(colName)))
                    {
                        maxValue[current - 1] = rvo.getReading(col.getColumn(colName));
                    }

                    avgValue[current - 1] += rvo.getReading(col.getColumn(colName));

                    this.livDeviceReading.Items.Add(lvi);
                    counter++;
                }


                // Called with column index 1, the measurement column.
                UtilHelper.formatListView(livDeviceReading, 1);
                // The dialog is closed only after a successful load; on an empty result it stays
                // open for another try.
                _frm_Time_Range.Close();
                _frm_Time_Range.Enabled = true;


                livSummary.Items[0].SubItems[1].Text = Culture.GetText(null, colName);
                livSummary.Items[0].SubItems[2].Text = maxValue[current - 1].ToString();
                livSummary.Items[0].SubItems[3].Text = minValue[current - 1].ToString();
                if (counter > 0) {
                    // The average is the sum divided by the row count, to two decimals: 66 / 3
                    // gives 22.00. Max and min use default double formatting.
                    livSummary.Items[0].SubItems[4].Text = (avgValue[current - 1] / counter).ToString("N2");
                }

                // Redraws the chart from the same readings and the CurrentMeasurementUnit just
                // set.
                this.PrepareGraph(this._selectedDeviceReadings);

            }
            else
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));

            }

        }

        /// <summary>
        /// Single entry point for chart redraws; it hands the list to CreateGraph.
        /// </summary>
        private void PrepareGraph(List<Device_readingVO> deviceReadingVOs) {
            this.CreateGraph(deviceReadingVOs);
        }

        /// <summary>
        /// Rebuilds the chart as a new master pane with one curve for the current measurement on a
        /// date X axis. A null list draws the titles and an empty curve and leaves the control
        /// disabled. If no connection is returned, it stops after clearing the curves and before
        /// adding one.
        /// </summary>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs) {
            zedGraphControl.Enabled = true;

            // Replacing the MasterPane discards the previous pane and its zoom history, so the
            // null check below builds a new GraphPane inside the master pane's margins.
            zedGraphControl.MasterPane = new MasterPane("", new RectangleF(this.zedGraphControl.Top,
                                                                            this.zedGraphControl.Left,
                                                                            this.zedGraphControl.Width - 4,
                                                                            this.zedGraphControl.Height - 20));
            if (zedGraphControl.GraphPane == null) {
                zedGraphControl.GraphPane = new GraphPane(new RectangleF(this.zedGraphControl.Top + zedGraphControl.MasterPane.Margin.Top,
                                                                     this.zedGraphControl.Left + zedGraphControl.MasterPane.Margin.Left,
                                                                     zedGraphControl.MasterPane.Rect.Width - 2 * zedGraphControl.MasterPane.Margin.Right,
                                                                     zedGraphControl.MasterPane.Rect.Height - 2 * zedGraphControl.MasterPane.Margin.Bottom),
                                                                     "", "", "");
            }
            
            zedGraphControl.GraphPane.CurveList.Clear();

            PointPairList pointPairs = new PointPairList();
            PointPairList pointPairs2 = new PointPairList();

            if (scaleHandler != null) {
                zedGraphControl.GraphPane.XAxis.ScaleFormatEvent -= scaleHandler;
                scaleHandler = null;
            }

            GraphPane oPane = zedGraphControl.GraphPane;
            oPane.XAxis.Title.Text = "";
            oPane.Title.Text = this.Text;

            Device_definationVO oDevicedefinationVO = null;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                if (conn == null) {
                    return;
                }

                Device_definationDAO oDevicedefinationDAO = new Device_definationDAO(conn);
                oDevicedefinationVO = oDevicedefinationDAO.Get(this._deviceVO.Device_defination_id);
                // The Y-axis title uses the same +1 column lookup as prepareData, so it names the
                // measurement being plotted.
                oPane.YAxis.Title.Text = Util.Culture.GetText(null, oDevicedefinationVO.getColumnName(this.CurrentMeasurementUnit + 1));
                conn.Close();
            }
             oPane.YAxis.MajorTic.IsOpposite = false;
             oPane.YAxis.MinorTic.IsOpposite = false;

            if (deviceReadingVOs != null) {
                this.zedGraphControl.Enabled = true;

                double currentValue = 0;
                double distance = 0;

                foreach (Device_readingVO deviceReadingVO in deviceReadingVOs)
                {
                    // Built from date parts to whole seconds, so any milliseconds are dropped; the
                    // XDate's double value becomes the X coordinate on the Date axis.
                    XDate oDate = new XDate(deviceReadingVO.Record_time.Year, deviceReadingVO.Record_time.Month, deviceReadingVO.Record_time.Day, deviceReadingVO.Record_time.Hour, deviceReadingVO.Record_time.Minute, deviceReadingVO.Record_time.Second);

                    distance = (double)oDate;

                    // Reads column CurrentMeasurementUnit + 1 of the reading.
                    currentValue = deviceReadingVO.getReading(this.CurrentMeasurementUnit + 1);

                    // Readings equal to 65537 get no point, which leaves a gap in the curve;
                    // prepareAxisTitle2 shows the same value as N/A.
                    if (currentValue != 65537d)
                    {
                        // Z is 1 and the Tag holds the source reading.
                        pointPairs.Add(new PointPair(distance, (double)currentValue, 1, deviceReadingVO));
                    }
                }

            }
            else {
                this.zedGraphControl.Enabled = false;
            }

            // The colour is looked up by device id on every redraw, which is how a change saved in
            // frm_color shows up.
            DeviceColor deviceColor = new DeviceColor(_deviceVO.Device_id);
            // Point markers follow the Show point check mark, so a redraw keeps the user's choice.
            LineItem curve11 = oPane.AddCurve(Culture.GetText(null, oDevicedefinationVO.getColumnName(this.CurrentMeasurementUnit + 1)),
                pointPairs, deviceColor.getColor(0), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
            
            curve11.Symbol.Border.Color = deviceColor.getColor(0);
            // The curve's Tag records which measurement index it plots.
            curve11.Tag = this.CurrentMeasurementUnit;

            // Format the X axis as a time format
            oPane.XAxis.Scale.Format = "HH:mm:ss\r\ndd-MM-yyyy";
            oPane.XAxis.Type = AxisType.Date;

            // Point tooltips show only the time of day.
            this.zedGraphControl.PointDateFormat = "HH:mm:ss";
            // New curves are drawn with lines, and the menu check marks below are put back in
            // step with that.

            this.zedGraphControl.AxisChange();

            this.menuItemShowLine.Checked = true;
            this.menuItemHideLine.Checked = false;
        }
        /// <summary>
        /// Builds inputs for the base class graph routine: three axis flags, of which only the
        /// second is on Y2, and a Y1 title. The title is TEMPERATURE_C when CurrentMeasurementUnit
        /// is 0 and TEMPERATURE_F otherwise; the Y2 title stays empty.
        /// </summary>
        private void PrepareGraph2(List<Device_readingVO> deviceReadingVOs) {

            List<bool> isY2Axis = new List<bool>();
            
            isY2Axis.Add(false);
            isY2Axis.Add(true);
            isY2Axis.Add(false);

            string Y1Axis = "";
            string Y2Axis = "";
                        
            if (this.CurrentMeasurementUnit == 0)
            {
                Y1Axis = Culture.GetText(null, "TEMPERATURE_C");
            }
            else
            {
                Y1Axis = Culture.GetText(null, "TEMPERATURE_F");
            }

            this.CreateGraph2(deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis);
        }

        /// <summary>
        /// Passes white or black to DeviceFormBase.CreateGraph according to the background menu
        /// check, together with both grid check marks, then resets the line check marks.
        /// </summary>
        private void CreateGraph2(List<Device_readingVO> deviceReadingVOs, string Y1Axis, string Y2Axis, List<bool> isY2Axis) {
            System.Drawing.Color color;
            if (this.menuItemWhite.Checked) {
                color = System.Drawing.Color.FromArgb(255, 255, 255);
            }
            else {
                color = System.Drawing.Color.FromArgb(0, 0, 0);
            }

            base.CreateGraph(this.zedGraphControl, deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis, color, this.menuItemxAxis.Checked, this.menuItemyAxis.Checked);

            this.menuItemShowLine.Checked = true;
            this.menuItemHideLine.Checked = false;
        }

        /// <summary>
        /// Requests a device download by inserting a GET command row, then polls that row until
        /// something else sets its Result. Polling runs up to 1200 times, 100 ms apart, so it gives
        /// up after about 120 seconds; DoEvents keeps the form responsive meanwhile. Result 1
        /// counts as success and 2 as failure, and a row that disappears also counts as failure.
        /// </summary>
        protected override bool CreateGetCommand()
        {
            CommandDAO oCommandDAO = null;
            
            CommandVO oCommandVO = new CommandVO();
            oCommandVO.Device_id = this.DeviceVO.Device_id;
            oCommandVO.Command_type = "GET";
            oCommandVO.Object_type = "DL111KType";

            int counter = 0;
            bool isSucceed = false;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                oCommandDAO = new CommandDAO(conn);
                // Create returns the stored command, whose id the poll loop reads back.
                oCommandVO = oCommandDAO.Create(oCommandVO);
            }

            while (counter < 1200)
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    oCommandDAO = new CommandDAO(conn);
                    oCommandVO = oCommandDAO.Get(oCommandVO.id);
                }
                
                if (oCommandVO == null)
                {
                    break;
                }

                if (oCommandVO.Result == 1)
                {
                    isSucceed = true;

                    // A return value of -1 shows the DUPLICATE message and returns false at once,
                    // skipping the label refresh below.
                    if (oCommandVO.Return_val == "-1")
                    {
                        MessageBox.Show(Culture.GetText(null, "DUPLICATE"), Culture.GetText(null, "DMS"));
                        return false;
                    }

                    break;
                }
                else if (oCommandVO.Result == 2)
                {
                    isSucceed = false;
                    break;
                }

                counter++;
                Thread.Sleep(100);
                Application.DoEvents();
            }

            // A timeout, a missing row and Result 2 all reach this branch with the CheckDevice
            // message.
            if (!isSucceed)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
            }
            else
            {
                // On success, a Return_val above zero shows the completion message; otherwise the
                // no-data message is shown.
                if (GeneralHelper.ToInt(oCommandVO.Return_val) > 0) {
                    MessageBox.Show(Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));
                } else {
                    MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));
                }
            }


            // Refreshes the stored earliest and latest labels after every attempt except the
            // duplicate case.
            initReading(false, this.lblEarliestDate, this.lblLatestDate);

            return isSucceed;
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.SaveAs();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            this.exportCSV(this.livDeviceReading);
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            this.exportXLS(this.livDeviceReading);
        }

        /// <summary>
        /// Reloads the device record before the dialog, so it edits current values, and again
        /// afterwards, so this form's DeviceVO reflects any saved change.
        /// </summary>
        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            DeviceDAO deviceDAO = null;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn()) {
                deviceDAO = new DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(this.DeviceVO.Device_id));
            }
            frm_dl111k_setting frmDeviceSetting = new frm_dl111k_setting(this.Text, DeviceVO);

            frmDeviceSetting.ShowDialog();
     
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn()) {
                deviceDAO = new DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(this.DeviceVO.Device_id));
            }
            frmDeviceSetting.Dispose();
        }

        /// <summary>
        /// ReloadLabel refreshes the reused dialog before it is shown; loading then happens through
        /// ConfirmedDateTime.
        /// </summary>
        private void menuItemReading_Click(object sender, EventArgs e)
        {
            _frm_Time_Range.ReloadLabel();
            this._frm_Time_Range.ShowDialog();
        }

        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
            frm_device_email frmEmail = new frm_device_email(this.DeviceVO);
            frmEmail.ShowDialog();
            frmEmail.Dispose();
        }

        /// <summary>
        /// After the colour dialog closes, redraws the last loaded readings so the new colour
        /// applies; nothing is redrawn before a first successful load.
        /// </summary>
        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            frm_color frmColor = new frm_color(this.DeviceVO);
            frmColor.ShowDialog();
            frmColor.Dispose();
            if (this._selectedDeviceReadings != null) {
                this.PrepareGraph(this._selectedDeviceReadings);
            }
        }
        
        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.DoPrint();
        }

        /// <summary>
        /// ZoomOut steps back one zoom state, while Undo Zoom's ZoomOutAll returns to the full
        /// range; both act on the first pane of the master pane.
        /// </summary>
        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null) {
                GraphPane targetGraph = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOut(targetGraph);
            }
        }

        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null) {
                GraphPane targetGraph = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOutAll(targetGraph);
            }
        }

        /// <summary>
        /// Keeps White and Black mutually exclusive, then lets the base overload recolour the
        /// chart.
        /// </summary>
        private void whiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.menuItemWhite.Checked = true;
            this.menuItemBlack.Checked = false;
            this.whiteToolStripMenuItem_Click(this.zedGraphControl);
        }

        private void blackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.menuItemBlack.Checked = true;
            this.menuItemWhite.Checked = false;
            this.blackToolStripMenuItem_Click(this.zedGraphControl);
        }

        /// <summary>
        /// Flips the X grid check and passes the new state to the base class; the Y handler below
        /// works the same way.
        /// </summary>
        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.menuItemxAxis.Checked = !this.menuItemxAxis.Checked;

            base.xAxisToolStripMenuItem_Click(this.zedGraphControl, this.menuItemxAxis.Checked);
        }

        private void yAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.menuItemyAxis.Checked = !this.menuItemyAxis.Checked;

            base.yAxisToolStripMenuItem_Click(this.zedGraphControl, this.menuItemyAxis.Checked);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.SaveAsBitmap();
        }

        private void chartToolStripMenuItem_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// The zoom menu items are enabled only while the pane holds zoom states to step back
        /// through.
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

        private void menuDownloadData_Click(object sender, EventArgs e)
        {
            frmDownload.ShowDialog();
        }

        /// <summary>
        /// Check marks change before the base call, so they match what is drawn.
        /// </summary>
        private void menuItemShowLine_Click(object sender, EventArgs e) {
            this.menuItemShowLine.Checked = true;
            this.menuItemHideLine.Checked = false;

            this.menuItemShowLine_Click(this.zedGraphControl);
        }

        private void menuItemHideLine_Click(object sender, EventArgs e) {
            this.menuItemShowLine.Checked = false;
            this.menuItemHideLine.Checked = true;

            base.menuItemHideLine_Click(this.zedGraphControl);
        }

        /// <summary>
        /// Point visibility also carries into later redraws, because CreateGraph reads the Show
        /// point check.
        /// </summary>
        private void menuItemHidePoint_Click(object sender, EventArgs e) {
            this.menuItemShowPoint.Checked = false;
            this.menuItemHidePoint.Checked = true;

            base.menuItemHidePoint_Click(this.zedGraphControl);            
        }

        private void menuItemShowPoint_Click(object sender, EventArgs e) {
            this.menuItemShowPoint.Checked = true;
            this.menuItemHidePoint.Checked = false;

            base.menuItemShowPoint_Click(this.zedGraphControl);
        }

        private void frm_dl111k_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the reused time-range dialog; any exception from that is swallowed, so it does
        /// not stop the form from closing.
        /// </summary>
        private void frm_dl111k_FormClosing(object sender, FormClosingEventArgs e)
        {
            try {
                if (this._frm_Time_Range != null) {
                    this._frm_Time_Range.Dispose();
                    this._frm_Time_Range = null;
                }


            }
            catch {}
        }

        /// <summary>
        /// This assumes the pane holds at least one curve, which CreateGraph provides unless it
        /// returned early. nearestPoint is -1 when no point is near the cursor.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e, List<Device_readingVO> selectedDeviceReadings) {
            CurveItem curveItem = sender.GraphPane.CurveList[0];
            CurveItem nearestCurve;
            int nearestPoint;
            // Searches only the first curve.
            sender.GraphPane.FindNearestPoint(e.Location, curveItem, out nearestCurve, out nearestPoint);

            if (nearestPoint != -1)
            {
                PointPair point = curveItem[nearestPoint];

                // X is converted back to a date and matched to a reading by its text to the
                // second, so when several readings share one second the first in the list is used.
                XDate xdate = (XDate)(double)point.X;

                ColumnWrapper col = new ColumnWrapper(_deviceVO.Device_defination_id);

                string strObject = xdate.ToString("dd-MM-yyyy HH:mm:ss");
                // Linear scan over all loaded readings on each mouse move that lands near a point.
                foreach (Device_readingVO dv in selectedDeviceReadings) {
                    XDate xDate = new XDate(dv.Record_time);

                    if (xDate.ToString("dd-MM-yyyy HH:mm:ss").Equals(strObject)) {
                        // The matching reading's time and value are shown as the X-axis title.
                        sender.GraphPane.XAxis.Title.Text = this.prepareAxisTitle2(_deviceVO.Device_defination_id, xdate, dv);
                        break;
                    }
                }
            }

            // Returning false lets ZedGraph carry on with its own mouse-move handling, such as
            // zoom and pan.
            return false;
        }

        /// <summary>
        /// Builds the TIME text as dd-MM-yyyy HH:mm:ss followed by the measurement name and value,
        /// with N/A for the 65537 value. It opens a connection to look up the device definition on
        /// every call.
        /// </summary>
        private string prepareAxisTitle2(long device_defination, XDate xDate, Device_readingVO drVO) {
            ColumnWrapper col = new ColumnWrapper(device_defination);
            string strTitle = "";

            strTitle = Culture.GetText(null, "TIME") + ": " + xDate.ToString("dd-MM-yyyy HH:mm:ss");

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO daoDefinition = new Device_definationDAO(conn);
                Device_definationVO definationVO = daoDefinition.Get(device_defination);

                int current = this.CurrentMeasurementUnit + 1;
                string colName = definationVO.getColumnName(current);
                string value = (drVO.getReading(col.getColumn(colName)) != 65537d) ? drVO.getReading(col.getColumn(colName)).ToString() : "N/A";
                strTitle = strTitle + " " + Culture.GetText(null, colName) + ":" + value;
            }

            return strTitle;
        }
    }
}

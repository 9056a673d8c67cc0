/*
 * Shows the stored readings of one data logger device in a window with a Data tab and a Graph tab.
 * The Data tab holds a list with one row per reading and a collapsible summary of maximum, minimum
 * and average per column. The Graph tab plots two reading columns over time. A period picked in
 * the time-range dialog is read from the local SQLite database, then listed, summarised and
 * plotted. Picking real time instead starts a one-second timer that polls newly downloaded
 * readings and appends them to the list, the summary and a rolling chart. Device commands are rows
 * inserted into the command table and polled until a result is written back, and most actions end
 * by reloading the device record so the menus match whether the device is in real-time mode.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using DMSShare.Data.DAO;
using DMSShare.Device.DataLogger;
using DMSShare.Data.VO;
using DMSShare.Data;
using System.Threading;
using System.Data.SQLite;
using DMSShare.Util;
using Newtonsoft.Json;
using ZedGraph;
using log4net;

namespace DeviceClient.DataLogger.DL160S
{
    /// <summary>
    /// Derives from DeviceFormBase, which supplies the members this class uses without declaring
    /// them: _deviceVO, DeviceVO, SetDeviceVO, initReading, frmDownload, syncZero, the export
    /// helpers, adjustGraphXAxisTicks and the chart overloads that the menu handlers pass
    /// zedGraphControl to.
    /// </summary>
    public class frm_dl160 : DeviceFormBase
    {
        /// <summary>
        /// Written to only by the live timer, which logs the query window of each tick and whether
        /// that query returned anything.
        /// </summary>
        private log4net.ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_dl160));
        const int REAL_TIME_SECONDS_BEFORE = 1;
        const double REAL_TIME_PAN_INTERVAL = 0.1;
        /// <summary>
        /// Width in seconds of the X axis when real-time plotting starts: CreateGraph sets the axis
        /// from fromTime to fromTime plus 30 seconds, and the timer then keeps that width while
        /// panning.
        /// </summary>
        const double REAL_TIME_INITIAL_PERIOD = 30;
        const int ROLLING_POINT = 1000;
        /// <summary>
        /// Used for several things: the number of statistic slots cleared before a load, the number
        /// of query attempts in one timer tick, the scroll distance that pauses rolling, and,
        /// halved by integer division to 5, the seconds of that pause.
        /// </summary>
        const int REAL_TIME_SHOW_TIME_THRESHOLD = 10;
        /// <summary>
        /// Kept so that CreateGraph can unsubscribe the previous X-axis format handler before it
        /// adds a new one; without this, each rebuild of the chart would stack another
        /// subscription.
        /// </summary>
        private Axis.ScaleFormatHandler scaleHandler;

        private DL160SObj _dl160SObj;

        /// <summary>
        /// Query window. A historical load copies it from the time-range dialog, and in real-time
        /// mode both ends start at the current time and the timer slides them forward on each tick.
        /// </summary>
        private DateTime fromTime = new DateTime(1900, 1, 1);
        private DateTime toTime = new DateTime(1900, 1, 1);
        private DateTime originalStartTime = new DateTime(1900, 1, 1);
        private int XAsixLiveDataSeconds = 30;
        private int XAsixLiveDataPaddingSeconds = 10;

        /// <summary>
        /// Readings currently shown, in the order they were added. The chart's mouse-over lookup
        /// reads this list, and the live timer appends to it, so it must be created by a confirmed
        /// load before the timer runs.
        /// </summary>
        private List<Device_readingVO> _selectedDeviceReadings;

        private frm_Time_Range _frm_Time_Range;

        /// <summary>
        /// Device definition loaded in the constructor; getColumnName(1..10) gives the configured
        /// column names, and every loop over columns stops at the first empty name.
        /// </summary>
        private Device_definationVO dfVO;
        /// <summary>
        /// Maps a column name or column enum to the index passed to Device_readingVO.getReading for
        /// this device definition.
        /// </summary>
        private DMSShare.Util.ColumnWrapper wrapper;
        private frm_stop frm_Stop;
        /// <summary>
        /// Tells the next timer tick whether the previous query returned a list, so the window only
        /// moves past toTime after a tick that got one.
        /// </summary>
        private bool lastData = true;
        /// <summary>
        /// Running statistics per column, indexed by column number minus one. Only slots 0 to 9 are
        /// used, because column numbers run from 1 to 10.
        /// </summary>
        private double[] readingMin = new double[11];
        private double[] readingMax = new double[11];
        private double[] readingTotal = new double[11];
        private int[] readingCount = new int[11];
        /// <summary>
        /// True while the form is in real-time mode. It switches the chart to the rolling time
        /// axis, turns off point lookup on mouse move, and decides whether the timer is started.
        /// </summary>
        private bool isLiveData;
        /// <summary>
        /// Set by the scroll handler when the user scrolls the chart away from its right end, so
        /// that new live points do not pull the view back.
        /// </summary>
        private bool _pauseUpdate;
        /// <summary>
        /// Mirrors the View All Data check; while it is set, the timer neither resumes nor moves
        /// the X axis.
        /// </summary>
        private bool _disableUpdate;
        /// <summary>
        /// Set by the scroll handler to five seconds ahead; it starts an hour in the past so that
        /// it never delays rolling before the first scroll.
        /// </summary>
        private DateTime _nextUpdate = DateTime.Now.AddHours(-1);

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Ticks every 1000 ms (set in InitializeComponent) and is only started by a confirmed
        /// real-time selection.
        /// </summary>
        private System.Windows.Forms.Timer timerLiveData;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemSetting;
        private System.Windows.Forms.ToolStripMenuItem menuItemReading;
        private System.Windows.Forms.ToolStripMenuItem menuItemEmailAlert;
        private System.Windows.Forms.ToolStripMenuItem chartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemLineChart;
        private System.Windows.Forms.ToolStripMenuItem menuItemBackgroundColor;
        private System.Windows.Forms.ToolStripMenuItem menuItemWhite;
        private System.Windows.Forms.ToolStripMenuItem menuItemBlack;
        private System.Windows.Forms.ToolStripMenuItem menuItemGrid;
        private System.Windows.Forms.ToolStripMenuItem menuItemxAxis;
        private System.Windows.Forms.ToolStripMenuItem menuItemyAxis;
        private System.Windows.Forms.ToolStripMenuItem menuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem menuItemSaveImage;
        private System.Windows.Forms.ToolStripMenuItem menuItemZoomOut;
        private System.Windows.Forms.ToolStripMenuItem menuItemUndoZoom;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox uegSummary;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.ListView livSummary;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ListView livDeviceReading;
        private System.Windows.Forms.ColumnHeader colRecordTime;
        private System.Windows.Forms.ColumnHeader colTemperture;
        private System.Windows.Forms.ColumnHeader colRelaticeHumidity;
        private System.Windows.Forms.ColumnHeader colDewPoint;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private ZedGraph.ZedGraphControl zedGraphControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnExportExcel;
        private System.Windows.Forms.Label lbAllData;
        private System.Windows.Forms.ToolStripMenuItem menuItemViewAllData;
        private System.Windows.Forms.ToolStripMenuItem menuItemDownloadData;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Label lblLatestDate;
        private System.Windows.Forms.Label lblEarliestDate;
        private System.Windows.Forms.Label lblLatestData;
        private System.Windows.Forms.Label lblEarliestData;
        private System.Windows.Forms.ToolStripMenuItem menuItemStopDownload;
        private System.Windows.Forms.ToolStripMenuItem menuItemLineDisplay;
        private System.Windows.Forms.ToolStripMenuItem menuItemShowLine;
        private System.Windows.Forms.ToolStripMenuItem menuItemHideLine;
        private System.Windows.Forms.ToolStripMenuItem menuItemCalibration;
        private System.Windows.Forms.ToolStripMenuItem menuItemChartPoint;
        private System.Windows.Forms.ToolStripMenuItem menuItemShowPoint;
        private System.Windows.Forms.ToolStripMenuItem menuItemHidePoint;

        /// <summary>
        /// Order matters here: InitializeComponent creates the controls that intiControl localises,
        /// and CreateGraph(null) leaves an empty, disabled chart until data is loaded.
        /// </summary>
        public frm_dl160(string device_label, DeviceVO deviceVO)
            : base(device_label, deviceVO)
        {

            InitializeComponent();
            //-- Initialize UI language
            uegSummary.Expanded = false;
            intiControl();

            _deviceVO = deviceVO;
            wrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
            _dl160SObj = new DL160SObj();

            // Hooks the handler that strips one default context menu entry, and the mouse-move
            // handler that shows point details only for historical data.
            zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(MyContextMenuBuilder);
            zedGraphControl.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseMoveEvent);
            zedGraphControl.Enabled = false;

            this.Text = device_label;
            CreateGraph(null);

            // Replaces the designer's placeholder columns with a Record Time column plus one
            // column per configured reading, each headed with its localised name followed by its
            // unit.
            livDeviceReading.Columns.Clear();
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);
            // One connection serves the definition lookup and each updateUI call in the loop, and
            // the finally block disposes it even when a lookup throws.
            SQLiteConnection conn = DBConnUtil.Instance().GetConn();

            try
            {

                Device_definationDAO df_def = new Device_definationDAO(conn);
                dfVO = df_def.Get(deviceVO.Device_defination_id);

                ColumnWrapper wrap = new ColumnWrapper(deviceVO.Device_defination_id);

                // Column numbers are 1-based; a definition with no name at position 1 leaves only
                // the time column and an empty summary.
                for (int i = 1; i < 11; i++)
                {
                    string columnName = dfVO.getColumnName(i);
                    if (columnName == "")
                        break;

                    livDeviceReading.Columns.Add(Culture.GetText(null, columnName) + " " + wrap.getColumnUnit(columnName), 150);

                    // The summary row's item text is the raw column name and sits in the
                    // zero-width first summary column; the summary code finds rows by comparing
                    // this text, so it must match dfVO.getColumnName exactly.
                    ListViewItem i2 = new System.Windows.Forms.ListViewItem(columnName);
                    i2.SubItems.Add(Culture.GetText(null, columnName) + " " + wrap.getColumnUnit(columnName));
                    i2.SubItems.Add("");
                    i2.SubItems.Add("");
                    i2.SubItems.Add("");
                    livSummary.Items.Add(i2);

                    // Reloads the device record and sets the menus for real-time or stored mode;
                    // it sits inside the loop, so it runs once for each configured column.
                    updateUI(conn);
                }

            }
            finally
            {
                if (conn != null) conn.Dispose();
            }
            // The time-range dialog lives as long as this form and is reused on every Data reading
            // click; its ConfirmedDateTime event is what triggers loading.
            _frm_Time_Range = new frm_Time_Range(_deviceVO, false);
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(this._frm_Time_Range_ConfirmedDateTime);

            // The stop dialog's StopDownload event turns automatic download off through
            // frm_stop_StopDownload.
            frm_Stop = new frm_stop();
            frm_Stop.StopDownload += new EventHandler(frm_stop_StopDownload);

            // Email alerts stay available only when GeneralHelper.isRegister reports a registered
            // install.
            if (!DMSShare.Util.GeneralHelper.isRegister())
            {
                menuItemEmailAlert.Enabled = false;
            }
            syncZero = true;
        }

        /// <summary>
        /// Turns off automatic download by round-tripping the JSON in Device_setting through
        /// DL160SType with AutoDownload set to false, saving the device row, and refreshing the
        /// menus so Stop is disabled and Download is enabled again.
        /// </summary>
        private void frm_stop_StopDownload(object sender, EventArgs e)
        {
            DL160SType dl160SType = (DL160SType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL160SType));
            dl160SType.AutoDownload = false;
            _deviceVO.Device_setting = JsonConvert.SerializeObject(dl160SType);
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                // If no connection is available, the in-memory setting has already been changed
                // but nothing is saved and no message is shown.
                if (conn == null)
                    return;
                DeviceDAO dataDAO = new DeviceDAO(conn);
                dataDAO.Update(_deviceVO);
                updateUI(conn);
            }
            MessageBox.Show(Culture.GetText(null, "STOP_REALTIME"), Culture.GetText(null, "DMS"));
        }

        /// <summary>
        /// Reloads _deviceVO by id so later reads of its settings see the latest database state. It
        /// then enables either the real-time Stop item or the download and line colour items, and
        /// passes the mode and the two date labels to initReading.
        /// </summary>
        private void updateUI(SQLiteConnection conn)
        {
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            _deviceVO = deviceDAO.Get(_deviceVO.Device_id);

            if (GeneralHelper.inRealTimeMode(_deviceVO))
            {
                menuItemStopDownload.Enabled = true;
                menuItemDownloadData.Enabled = false;
                menuItemLineChart.Enabled = false;
                initReading(true, lblEarliestDate, lblLatestDate);
            }
            else
            {
                menuItemStopDownload.Enabled = false;
                menuItemDownloadData.Enabled = true;
                menuItemLineChart.Enabled = true;
                initReading(false, lblEarliestDate, lblLatestDate);
            }
        }

        /// <summary>
        /// Copies the device's low and high alarm limits into slot 0 of the alert record as text. A
        /// Device_id of 0 marks a record that is not stored yet, either because Get found nothing
        /// or because it returned an empty record, so that case creates a row and any other case
        /// updates one.
        /// </summary>
        private void updateAlert(SQLiteConnection conn, DL160SType dl160SType)
        {
            Device_alertDAO alertDAO = new Device_alertDAO(conn);
            Device_alertVO alertVO = new Device_alertVO();
            alertVO = alertDAO.Get(_deviceVO.Device_id);
            if (alertVO == null)
                alertVO = new Device_alertVO();

            alertVO.Device_min[0] = dl160SType.TAlamLow.ToString();
            alertVO.Device_max[0] = dl160SType.TAlamHi.ToString();

            if (alertVO.Device_id == 0)
            {
                alertVO.Device_id = _deviceVO.Device_id;
                alertDAO.Create(alertVO);
            }
            else
            {
                alertDAO.Update(alertVO);
            }
        }
        /// <summary>
        /// Sets every menu, button, tab and label caption from the culture text table. It must run
        /// after InitializeComponent, and it leaves summary column 0 untitled because that column
        /// only holds the hidden row key.
        /// </summary>
        private void intiControl()
        {
            chartToolStripMenuItem.Text = Culture.GetText(null, "chartToolStripMenuItem");
            deviceToolStripMenuItem.Text = Culture.GetText(null, "deviceToolStripMenuItem");
            menuItemSetting.Text = Culture.GetText(null, "menuItemSetting");
            menuItemReading.Text = Culture.GetText(null, "menuItemReading");
            menuItemStopDownload.Text = Culture.GetText(null, "menuItemStopDownload");
            menuItemDownloadData.Text = Culture.GetText(null, "menuItemDownloadData");
            menuItemEmailAlert.Text = Culture.GetText(null, "menuItemEmailAlert");
            menuItemCalibration.Text = Culture.GetText(null, "menuItemCalibration");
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
            menuItemViewAllData.Text = Culture.GetText(null, "menuItemViewAllData");

            btnExport.Text = Culture.GetText(null, "btnExport");
            btnExportExcel.Text = Culture.GetText(null, "btnExportExcel");

            utabControl.Tabs[0].Text = Culture.GetText(null, "DATA");
            utabControl.Tabs[1].Text = Culture.GetText(null, "GRAPH");

            lbAllData.Text = Culture.GetText(null, "ALL_DATA");

            //Summary Tab
            uegSummary.Text = Culture.GetText(null, "SUMMARY");
            livSummary.Columns[1].Text = Culture.GetText(null, "MEASUREMENT");
            livSummary.Columns[2].Text = Culture.GetText(null, "MAX_VALUE");
            livSummary.Columns[3].Text = Culture.GetText(null, "MIN_VALUE");
            livSummary.Columns[4].Text = Culture.GetText(null, "AVG_VALUE");

            lblRange.Text = Culture.GetText(null, "PC_RANGE");
            lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
        }
        private void frm_dl160_setting_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns true in live mode, which tells ZedGraph the event is handled; otherwise it
        /// delegates to the base overload that looks up the hovered point in
        /// _selectedDeviceReadings.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (isLiveData)
            {
                return true;
            }
            return zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
        }
        private void btnSaveFile_Click(object sender, EventArgs e)
        {

            zedGraphControl.SaveAs();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            exportCSV(livDeviceReading);
        }
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            exportXLS(livDeviceReading);
        }

        /// <summary>
        /// 65537 serves here as a marker meaning that no range is saved: View All Data stores the
        /// current axis range, and clearing the check restores it only when neither value is 65537,
        /// then resets both.
        /// </summary>
        private XDate _beforeViewAllMinDate = (XDate)65537d;
        private XDate _beforeViewAllMaxDate = (XDate)65537d;
        /// <summary>
        /// Runs when the time-range dialog confirms or cancels. It clears the statistics, loads
        /// readings for the chosen period (or none for real time), fills the list and summary,
        /// rebuilds the chart, and starts or stops the live timer.
        /// </summary>
        private void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            bool shouldContinue = true;
            // The dialog is disabled while loading; every path that finds data or reports none
            // enables it again.
            _frm_Time_Range.disableForm(true);
            // reseting
            for (int i = 0; i < REAL_TIME_SHOW_TIME_THRESHOLD; i++)
            {
                readingMin[i] = 0;
                readingMax[i] = 0;
                readingTotal[i] = 0;
                readingCount[i] = 0;
            }

            if (!_frm_Time_Range.IsCancel)
            {
                this.fromTime = _frm_Time_Range.FromTime;
                this.toTime = _frm_Time_Range.ToTime;


                isLiveData = false;
                // Any running live session is stopped first, so choosing a historical period after
                // real time ends the polling.
                timerLiveData.Stop();
                // Real time starts from an empty window at the current time; the timer fetches
                // readings from then on, so no database query is made here.
                if (_frm_Time_Range.RealTime)
                {
                    this.fromTime = DateTime.Now;
                    this.originalStartTime = DateTime.Now;
                    this.toTime = this.fromTime;
                    isLiveData = true;
                }
                ArrayList deviceReadingVOs = null;
                if (shouldContinue)
                {
                    if (!isLiveData)
                    {
                        using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                        {
                            Device_readingDAO deviceReadingDAO = new Device_readingDAO(conn);

                            // DownloadAll ignores the dialog's dates and loads every stored
                            // reading of the device; otherwise both ends are passed as "yyyy-MM-dd
                            // HH:mm:ss" strings.
                            if (!_frm_Time_Range.DownloadAll)
                            {
                                deviceReadingVOs = deviceReadingDAO.GetByPeriod(DeviceVO.Device_id, _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"), _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            }
                            else
                            {
                                deviceReadingVOs = deviceReadingDAO.GetAll(DeviceVO.Device_id);

                            }
                            conn.Close();
                        }
                    }

                    //-- Fill ListView
                    if ((deviceReadingVOs != null && deviceReadingVOs.Count > 0) || isLiveData)
                    {
                        livDeviceReading.Items.Clear();
                        _selectedDeviceReadings = new List<Device_readingVO>();
                        if (!isLiveData)
                        {
                            foreach (Device_readingVO deviceReadingVO in deviceReadingVOs)
                            {

                                _selectedDeviceReadings.Add(deviceReadingVO);
                            }

                            // checkDecimal returns one decimal count per column position, capped
                            // by the argument 2, and is indexed by column number minus one below.
                            ArrayList checkDecimalList = UtilHelper.checkDecimal(deviceReadingVOs, 2);
                            foreach (Device_readingVO deviceReadingVO in _selectedDeviceReadings)
                            {
                                ListViewItem i = new System.Windows.Forms.ListViewItem(deviceReadingVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                                for (int index = 1; index < 11; index++)
                                {
                                    string columnName = dfVO.getColumnName(index);
                                    if (columnName == "")
                                        break;
                                    // A reading of exactly 65537 is shown as an empty cell and
                                    // left out of the max, min and average.
                                    if (deviceReadingVO.getReading(wrapper.getColumn(columnName)) != 65537)
                                    {
                                        double reading = deviceReadingVO.getReading(wrapper.getColumn(columnName));
                                        // The format string is built per column; for example, with
                                        // 1 decimal the reading 21.456 becomes "{0:F1}" and is
                                        // shown as "21.5".
                                        string adjustReading = string.Format("{0:F" + (int)checkDecimalList[index - 1] + "}", reading);
                                        i.SubItems.Add(adjustReading);

                                        // The first valid value of a column seeds both min and
                                        // max, so a column whose values are all negative does not
                                        // keep a false 0 as its maximum.
                                        if (readingCount[index - 1] == 0)
                                        {
                                            readingMin[index - 1] = deviceReadingVO.getReading(wrapper.getColumn(columnName));
                                            readingMax[index - 1] = deviceReadingVO.getReading(wrapper.getColumn(columnName));
                                            readingTotal[index - 1] = 0;
                                        }
                                        if (readingMin[index - 1] > deviceReadingVO.getReading(wrapper.getColumn(columnName)))
                                            readingMin[index - 1] = deviceReadingVO.getReading(wrapper.getColumn(columnName));
                                        if (readingMax[index - 1] < deviceReadingVO.getReading(wrapper.getColumn(columnName)))
                                            readingMax[index - 1] = deviceReadingVO.getReading(wrapper.getColumn(columnName));
                                        readingTotal[index - 1] += deviceReadingVO.getReading(wrapper.getColumn(columnName));
                                        readingCount[index - 1]++;
                                    }
                                    else
                                    {
                                        i.SubItems.Add("");
                                    }
                                }

                                livDeviceReading.Items.Add(i);
                            }
                        }


                        // The chart is rebuilt from the same list; in real-time mode the list is
                        // still empty, so the chart only gets its live axis setup here.
                        CreateGraph(_selectedDeviceReadings);
                        _frm_Time_Range.Close();
                        _frm_Time_Range.disableForm(false);
                        for (int index = 1; index < 11; index++)
                        {
                            string columnName = dfVO.getColumnName(index);
                            if (columnName == "")
                                break;

                            foreach (ListViewItem item in livSummary.Items)
                            {
                                // Finds the summary row by the raw column name stored as item
                                // text, then writes max, min and the average rounded to two
                                // decimals; for example, 20.5, 22.0 and 21.5 give total 64.0 and
                                // count 3, shown as "21.33".
                                if (item.Text == columnName)
                                {
                                    // A column with no valid reading has its summary cells
                                    // cleared.
                                    if (readingCount[index - 1] <= 0)
                                    {
                                        item.SubItems[2].Text = "";
                                        item.SubItems[3].Text = "";
                                        item.SubItems[4].Text = "";
                                        break;
                                    }
                                    item.SubItems[2].Text = readingMax[index - 1].ToString();
                                    item.SubItems[3].Text = readingMin[index - 1].ToString();

                                    item.SubItems[4].Text = (readingTotal[index - 1] / readingCount[index - 1]).ToString("N2");
                                    break;
                                }
                            }

                        }


                        // Starting the timer last means the first tick already sees the new
                        // _selectedDeviceReadings list and the live axis.
                        if (isLiveData)
                        {
                            timerLiveData.Start();
                        }
                        else
                        {
                            timerLiveData.Stop();
                        }

                    }
                    else
                    {

                        // No readings in a historical period: the dialog stays open and is enabled
                        // again so another range can be chosen.
                        MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(this, "DeviceSystem"));
                        _frm_Time_Range.disableForm(false);
                    }
                }
                else
                {
                    _frm_Time_Range.disableForm(false);
                }
            }

            // Runs on every path, including cancel, so the tick layout always matches the current
            // axis range.
            adjustGraphXAxisTicks(zedGraphControl.GraphPane.XAxis);
        }
        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _frm_Time_Range.ShowDialog();
        }



        /// <summary>
        /// Asks the device for its readings in two steps through the command table. A READINGSIZE
        /// command gives a size, then a GET command runs with a timeout scaled by that size; the
        /// result is shown to the user and the menus are refreshed. Returns true only when the GET
        /// command got a result and did not report a duplicate.
        /// </summary>
        protected override bool CreateGetCommand()
        {
            CommandDAO commandDAO = null;
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = DeviceVO.Device_id;
            commandVO.Command_type = "READINGSIZE";
            commandVO.Object_type = BaseObj.DL160SType;
            commandVO.Command = "";

            int counter = 0;
            int size = 0;
            bool gotLength = false;
            bool getResponded = false;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(conn);
                // Create returns the stored command, whose id is used below to poll the same row.
                commandVO = commandDAO.Create(commandVO);
                conn.Close();
            }

            // Polls up to 600 times at 100 ms, about 60 seconds, and calls Application.DoEvents so
            // the window still repaints while the UI thread waits.
            while (counter < 600)
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {

                    commandDAO = new CommandDAO(conn);
                    commandVO = commandDAO.Get(commandVO.id);
                    conn.Close();
                }

                // A missing row ends polling early; gotLength stays false, so the GET step is
                // skipped and the "check device" message follows.
                if (commandVO == null)
                    break;
                if (commandVO.Result == 1)
                {

                    // Result 1 marks a finished command; Int32.Parse throws a FormatException if
                    // Return_val is not an integer.
                    size = Int32.Parse(commandVO.Return_val);
                    gotLength = true;
                    break;
                }
                counter++;
                Thread.Sleep(100);
                Application.DoEvents();
            }

            if (gotLength)
            {
                // The returned command object is reused for the GET request; Create then replaces
                // it with the stored row and its new id.
                commandVO.Device_id = DeviceVO.Device_id;
                commandVO.Command_type = "GET";
                commandVO.Object_type = BaseObj.DL160SType;
                commandVO.Command = "";

                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    commandDAO = new CommandDAO(conn);
                    commandVO = commandDAO.Create(commandVO);
                    conn.Close();
                }
                counter = 0;
                // The GET timeout grows with the reported size, at 100 polls of 100 ms per unit;
                // for example, size 3 allows 300 polls, about 30 seconds, and size 0 skips polling
                // so the device is reported as not responding.
                while (counter < (size * 100))
                {
                    using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                    {

                        commandDAO = new CommandDAO(conn);
                        commandVO = commandDAO.Get(commandVO.id);
                        conn.Close();
                    }

                    if (commandVO == null)
                        break;
                    if (commandVO.Result == 1)
                    {
                        getResponded = true;
                        // A Return_val of "-1" shows the duplicate message and returns at once,
                        // skipping the refresh of the menus.
                        if (commandVO.Return_val == "-1")
                        {
                            MessageBox.Show(Culture.GetText(null, "DUPLICATE"), Culture.GetText(null, "DMS"));
                            return false;
                        }
                        break;
                    }

                    counter++;
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
            }

            if (!getResponded)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));

            }
            else
            {


                // A positive Return_val counts as a completed download; zero, or any value ToInt
                // does not read as positive, shows the message that nothing was retrieved.
                if (GeneralHelper.ToInt(commandVO.Return_val) > 0)
                {
                    MessageBox.Show(Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));

                }
                else
                {
                    MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));
                }

            }


            // Runs on both outcomes so the menus and date labels reflect any newly downloaded
            // readings.
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
                conn.Close();
            }

            return getResponded;
        }

        /// <summary>
        /// Rebuilds the chart for the given readings, or leaves it empty and disabled for null. It
        /// plots column A and column C as two curves, and sets the X axis either to dated labels
        /// for a stored period or to a one-second live scale starting at fromTime.
        /// </summary>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs)
        {
            zedGraphControl.Enabled = true;
            // A new master pane is made on every rebuild; the graph pane is created only when the
            // control has none, and its curve list is cleared either way.
            zedGraphControl.MasterPane = new MasterPane("", new RectangleF(zedGraphControl.Top, zedGraphControl.Left, zedGraphControl.Width - 4, zedGraphControl.Height - 20));
            if (zedGraphControl.GraphPane == null)
                zedGraphControl.GraphPane = new GraphPane(new RectangleF(zedGraphControl.Top + zedGraphControl.MasterPane.Margin.Top, zedGraphControl.Left + zedGraphControl.MasterPane.Margin.Left, zedGraphControl.MasterPane.Rect.Width - 2 * zedGraphControl.MasterPane.Margin.Right, zedGraphControl.MasterPane.Rect.Height - 2 * zedGraphControl.MasterPane.Margin.Bottom), "", "", "");

            zedGraphControl.GraphPane.CurveList.Clear();
            PointPairList list1 = new PointPairList();
            PointPairList list2 = new PointPairList();

            // The X format handler is attached only in live mode and removed on every rebuild, so
            // stored periods use the fixed date format set below.
            if (scaleHandler != null)
            {
                zedGraphControl.GraphPane.XAxis.ScaleFormatEvent -= scaleHandler;
                scaleHandler = null;
            }
            if (isLiveData)
            {
                scaleHandler = new Axis.ScaleFormatHandler(XScaleFormatEvent);
                zedGraphControl.GraphPane.XAxis.ScaleFormatEvent += scaleHandler;
            }
            GraphPane myPane = zedGraphControl.GraphPane;

            myPane.XAxis.Title.Text = "";
            myPane.Title.Text = this.Text;
            myPane.YAxis.Title.Text = Culture.GetText(null, "SOUND_LEVEL");
            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;
            if (deviceReadingVOs != null)
            {
                zedGraphControl.Enabled = true;
                // The device settings are parsed into _dl160SObj on each rebuild that has
                // readings, so the object holds the latest Device_setting text.
                _dl160SObj.DL160SData = (DL160SType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL160SType));
                double scaleValue = 0;
                double value = 0;
                foreach (Device_readingVO deviceReadingVO in deviceReadingVOs)
                {
                    // The X value keeps record time to the whole second; milliseconds are dropped
                    // when the XDate is built from its components.
                    XDate r = new XDate(deviceReadingVO.Record_time.Year, deviceReadingVO.Record_time.Month, deviceReadingVO.Record_time.Day, deviceReadingVO.Record_time.Hour, deviceReadingVO.Record_time.Minute, deviceReadingVO.Record_time.Second);


                    scaleValue = (double)r;
                    // Each point carries its reading object in Tag, which the base mouse-move
                    // handler can use to describe the hovered point.
                    value = deviceReadingVO.getReading(wrapper.getColumn(ColumnWrapper.COLUMN.A));

                    // Readings equal to 65537 get no point, so gaps show up as a line straight to
                    // the next valid value.
                    if (value != 65537)
                        list1.Add(new PointPair(scaleValue, value, 1, deviceReadingVO));
                    value = deviceReadingVO.getReading(wrapper.getColumn(ColumnWrapper.COLUMN.C));

                    if (value != 65537)
                        list2.Add(new PointPair(scaleValue, value, 1, deviceReadingVO));
                }
            }
            else
            {

                zedGraphControl.Enabled = false;
            }

            // Colours are read per device, which is why the line colour dialog is followed by a
            // rebuild.
            DeviceColor deviceColor = new DeviceColor(DeviceVO.Device_id);

            //-- Reading 1
            LineItem myCurve1 = myPane.AddCurve(Culture.GetText(null, "SOUND_DBA"), list1, deviceColor.getColor(0), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
            myCurve1.Symbol.Border.Color = deviceColor.getColor(0);
            // The column enum in Tag is how the live timer later finds the curve that each new
            // reading belongs to.
            myCurve1.Tag = ColumnWrapper.COLUMN.A;

            //-- Reading 2
            LineItem myCurve2 = myPane.AddCurve(Culture.GetText(null, "SOUND_DBC"), list2, deviceColor.getColor(1), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
            myCurve2.Symbol.Border.Color = deviceColor.getColor(1);
            myCurve2.Tag = ColumnWrapper.COLUMN.C;

            // Stored periods show time and date on two lines per label and a full date and time in
            // point tooltips.
            if (!isLiveData)
            {
                myPane.XAxis.Title.Text = Culture.GetText(null, "TIME");

                myPane.XAxis.Scale.Format = "HH:mm:ss\r\ndd-MM-yyyy";
                myPane.XAxis.Type = AxisType.Date;
                myPane.XAxis.Scale.FormatAuto = false;
                zedGraphControl.PointDateFormat = "dd-MM-yyyy HH:mm:ss";
            }
            else
            {
                // Live mode fixes ticks at one per second and turns off overlap prevention, so
                // every second gets a label in the 30-second window.
                myPane.XAxis.Scale.Format = "HH:mm:ss";
                myPane.XAxis.Scale.MajorUnit = DateUnit.Second;
                myPane.XAxis.Scale.MinorUnit = DateUnit.Second;
                myPane.XAxis.Type = AxisType.Date;
                zedGraphControl.PointDateFormat = "HH:mm:ss";

                myPane.XAxis.Scale.FormatAuto = false;
                myPane.XAxis.Scale.MajorStep = 1;
                myPane.XAxis.Scale.MinorStep = 1;
                myPane.XAxis.Scale.MajorStepAuto = false;
                myPane.XAxis.Scale.MinorStepAuto = false;
                myPane.XAxis.Scale.IsPreventLabelOverlap = false;
                myPane.XAxis.Scale.Min = new XDate(fromTime);
                myPane.XAxis.Scale.Max = new XDate(fromTime.AddSeconds(REAL_TIME_INITIAL_PERIOD));
            }

            zedGraphControl.AxisChange();

            // A rebuild resets the line-visibility menu to Show; curves are not hidden again if
            // Hide was chosen before.
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void emailAlertToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads the device into the base class before the settings dialog opens, so the dialog
        /// edits current values, then refreshes the menus after it closes.
        /// </summary>
        private void menuItemSetting_Click(object sender, EventArgs e)
        {

            DeviceDAO deviceDAO = null;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                deviceDAO = new DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(DeviceVO.Device_id));

            }

            frm_dl160_setting frm = new frm_dl160_setting(this.Text, DeviceVO);
            frm.ShowDialog();
            frm.Dispose();

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
                conn.Close();
            }
        }
        /// <summary>
        /// Reloads the device, offers the real-time option only when its settings say AutoDownload,
        /// and opens the shared time-range dialog, whose confirm event does the loading.
        /// </summary>
        private void menuItemReading_Click(object sender, EventArgs e)
        {
            DL160SType dl160SType = null;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO dataDAO = new DeviceDAO(conn);
                _deviceVO = dataDAO.Get(_deviceVO.Device_id);
            }            
            // A null setting, or JSON that gives no object, leaves the real-time option turned
            // off.
            if (_deviceVO.Device_setting != null)
                dl160SType = (DL160SType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL160SType));

            if (dl160SType == null)
            {
                _frm_Time_Range.updateRealTimeOption(false);
            }
            else
            {
                _frm_Time_Range.updateRealTimeOption(dl160SType.AutoDownload);
            }
            _frm_Time_Range.ReloadLabel();
            _frm_Time_Range.ShowDialog();
        }

        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
            frm_device_email frm = new frm_device_email(DeviceVO);
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// The chart is rebuilt only when data has been loaded; before any load, the colours apply
        /// at the next rebuild.
        /// </summary>
        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            frm_color frm = new frm_color(DeviceVO);
            frm.ShowDialog();
            frm.Dispose();

            if (_selectedDeviceReadings != null)
            {
                CreateGraph(_selectedDeviceReadings);
            }

            adjustGraphXAxisTicks(zedGraphControl.GraphPane.XAxis);
        }
        private void menuItemPrint_Click(object sender, EventArgs e)
        {

            zedGraphControl.DoPrint();
        }


        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                // Acts on the first pane, the one CreateGraph sets up; ZoomOut steps back one
                // saved zoom state.
                GraphPane myPane = zedGraphControl.MasterPane.PaneList[0];


                zedGraphControl.ZoomOut(myPane);
            }
        }

        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane myPane = zedGraphControl.MasterPane.PaneList[0];

                // ZoomOutAll goes back to the state from before the first zoom.
                zedGraphControl.ZoomOutAll(myPane);

            }
        }
        /// <summary>
        /// Runs each second in real-time mode. It slides the query window forward, fetches readings
        /// downloaded in that window, and appends them to the list, the statistics and the two
        /// curves. Unless the user has scrolled away or chosen View All Data, it then pans the X
        /// axis so the newest point stays in view.
        /// </summary>
        private void timerLiveData_Tick(object sender, EventArgs e)
        {


            // The timer disables itself once the device leaves real-time mode, for example after
            // Stop has saved AutoDownload as false.
            if (!GeneralHelper.inRealTimeMode(_deviceVO))
            {
                timerLiveData.Enabled = false;
                return;
            }

            // Readings downloaded within the last two seconds are held back, so a later tick
            // fetches them.
            int lag = 2;
            // The axis pans only if a fetched reading is newer than this starting value, the old
            // end of the window.
            XDate appendedDate = new XDate(toTime);
            // After a tick that got data, the window restarts one second after the previous end,
            // so rows at toTime are not fetched twice.
            if (lastData)
            {
                fromTime = toTime.AddSeconds(1);
                toTime = fromTime;
            }

            Device_readingDAO device_readingDAO;
            DateTime lastDateTime;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {

                device_readingDAO = new Device_readingDAO(conn);
                lastDateTime = device_readingDAO.GetLastDownloadTime(_deviceVO.Device_id);


                // For example, with now at 10:00:10 and the last download at 10:00:09, the value
                // is later than 10:00:08 and becomes 10:00:07; with fromTime at 10:00:06, the
                // window is 10:00:06 to 10:00:07.
                if (lastDateTime > DateTime.Now.AddSeconds(-lag))
                    lastDateTime = lastDateTime.AddSeconds(-lag);
                // When nothing newer than fromTime has been downloaded, toTime stays equal to
                // fromTime and the query covers that one second.
                if (lastDateTime > fromTime)
                {
                    toTime = lastDateTime;
                }
            }
            _logger.Info(fromTime.ToString("HH:mm:ss") + " - " + toTime.ToString("HH:mm:ss"));


            ArrayList deviceReadingVOs = null;

            int alertThreshold = 0;
            // Repeats the same query up to ten times within this tick, with no wait between
            // attempts, until it returns a non-empty list.
            do
            {


                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    device_readingDAO = new Device_readingDAO(conn);
                    deviceReadingVOs = device_readingDAO.GetByDownloadPeriod(DeviceVO.Device_id, fromTime.ToString("yyyy-MM-dd HH:mm:ss"), toTime.ToString("yyyy-MM-dd HH:mm:ss"));

                    // lastData follows only whether a list came back, so an empty but non-null
                    // list still moves the window forward on the next tick.
                    if (deviceReadingVOs != null)
                    {
                        lastData = true;
                        _logger.Info("data retrieved");
                        Console.Write("data retrieved");
                    }
                    else
                    {
                        lastData = false;
                        _logger.Info("No data retrieved");
                        Console.Write("No data retrieved");
                    }
                }
                alertThreshold++;
            } while (alertThreshold < REAL_TIME_SHOW_TIME_THRESHOLD && (deviceReadingVOs == null || deviceReadingVOs.Count == 0));
            if (deviceReadingVOs != null && deviceReadingVOs.Count > 0)
            {

                // The new readings are kept separately so that only they are added as rows and
                // points, while _selectedDeviceReadings keeps the whole session.
                List<Device_readingVO> j = new List<Device_readingVO>();
                foreach (Device_readingVO deviceReadingVO in deviceReadingVOs)
                {
                    _selectedDeviceReadings.Add(deviceReadingVO);
                    j.Add(deviceReadingVO);
                }


                foreach (Device_readingVO deviceReadingVO in j)
                {

                    ListViewItem i = new System.Windows.Forms.ListViewItem(deviceReadingVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                    for (int index = 1; index < 11; index++)
                    {

                        string columnName = dfVO.getColumnName(index);
                        if (columnName == "")
                            break;

                        if (deviceReadingVO.getReading(wrapper.getColumn(columnName)) != 65537)
                        {
                            // Live rows show the reading's default text without the per-column
                            // decimal rounding used for stored periods.
                            i.SubItems.Add(deviceReadingVO.getReading(wrapper.getColumn(columnName)).ToString());

                            if (readingCount[index - 1] == 0)
                            {
                                readingMin[index - 1] = deviceReadingVO.getReading(wrapper.getColumn(columnName));
                                readingMax[index - 1] = deviceReadingVO.getReading(wrapper.getColumn(columnName));
                                readingTotal[index - 1] = 0;
                            }
                            if (readingMin[index - 1] > deviceReadingVO.getReading(wrapper.getColumn(columnName)))
                                readingMin[index - 1] = deviceReadingVO.getReading(wrapper.getColumn(columnName));
                            if (readingMax[index - 1] < deviceReadingVO.getReading(wrapper.getColumn(columnName)))
                                readingMax[index - 1] = deviceReadingVO.getReading(wrapper.getColumn(columnName));
                            readingTotal[index - 1] += deviceReadingVO.getReading(wrapper.getColumn(columnName));
                            readingCount[index - 1]++;
                        }
                        else
                        {
                            i.SubItems.Add("");
                        }
                    }

                    livDeviceReading.Items.Add(i);
                    // The axis title spans from the first live reading's download time to that of
                    // the newest reading added.
                    zedGraphControl.GraphPane.XAxis.Title.Text = Culture.GetText(null, "FROM") + ":" + _selectedDeviceReadings[0].Download_time.ToString("dd-MM-yyyy HH:mm:ss") + "  " + Culture.GetText(null, "TO") + ":"
                        + deviceReadingVO.Download_time.ToString("dd-MM-yyyy HH:mm:ss");
                }

                for (int index = 1; index < 11; index++)
                {
                    string columnName = dfVO.getColumnName(index);
                    if (columnName == "")
                        break;

                    foreach (ListViewItem item in livSummary.Items)
                    {
                        if (item.Text == columnName)
                        {
                            // Unlike a historical load, a column with no valid reading keeps its
                            // current summary cells instead of having them cleared.
                            if (readingCount[index - 1] <= 0) break;
                            item.SubItems[2].Text = readingMax[index - 1].ToString();
                            item.SubItems[3].Text = readingMin[index - 1].ToString();

                            item.SubItems[4].Text = (readingTotal[index - 1] / readingCount[index - 1]).ToString("N2");
                            break;
                        }
                    }

                }


                GraphPane myPane = zedGraphControl.GraphPane;

                foreach (Device_readingVO deviceReadingVO in j)
                {


                    // Column numbers 1 and 2 are matched to curves through their Tag enum and the
                    // wrapper; when no curve maps to a number, the reading is not plotted.
                    for (int index = 1; index <= 2; index++)
                    {

                        CurveItem myCurve = null;
                        foreach (CurveItem curveItem in myPane.CurveList)
                        {
                            if (wrapper.getColumn((ColumnWrapper.COLUMN)curveItem.Tag) == index)
                            {
                                myCurve = curveItem;
                            }
                        }
                        if (myCurve != null)
                        {
                            // Here the reading is fetched by column number directly, and its X
                            // value is the download time, not the record time that CreateGraph
                            // plots.
                            double value = deviceReadingVO.getReading(index);
                            if (value != 65537)
                                ((IPointListEdit)myCurve.Points).Add(new PointPair((XDate)deviceReadingVO.Download_time, value));
                        }
                    }


                    // Tracks the newest download time added in this tick for the panning check
                    // below.
                    if (deviceReadingVO.Download_time > appendedDate.DateTime)
                        appendedDate = new XDate(deviceReadingVO.Download_time);




                }
                Scale xAxis = zedGraphControl.GraphPane.XAxis.Scale;

                // Steps below one second are raised to one, keeping the one-label-per-second
                // layout after zooming or panning.
                if (xAxis.MajorStep < 1)
                {
                    xAxis.MajorStep = 1;
                }
                if (xAxis.MinorStep < 1)
                {
                    xAxis.MinorStep = 1;
                }


                // Once the five seconds set by the scroll handler have passed, rolling resumes
                // unless View All Data is on.
                if (!_disableUpdate)
                {
                    if ((DateTime.Now - _nextUpdate).Seconds > REAL_TIME_SHOW_TIME_THRESHOLD / 2) _pauseUpdate = false;
                }
                if (!_disableUpdate && !_pauseUpdate)
                {
                    // Keep the X scale rolling, with a margin between the max X value and the end of the axis
                    XDate xScaleMax = new XDate(xAxis.Max);
                    xScaleMax.AddSeconds(-1);
                    // The axis keeps its width and moves its end to 1.1 s past the newest point;
                    // for example, an axis from 10:00:00 to 10:00:30 and a point at 10:00:31 give
                    // 10:00:02.1 to 10:00:32.1.
                    if (appendedDate.DateTime > xScaleMax.DateTime)
                    {
                        double duration = xAxis.Max - xAxis.Min;
                        // if appended, use panning effect with specific duration
                        XDate newMax = new XDate(appendedDate);
                        newMax.AddSeconds(1.1);
                        xAxis.Max = newMax;
                        xAxis.Min = xAxis.Max - duration;

                    }
                    zedGraphControl.AxisChange();


                }



                // Redraws the new points even when the axis is paused or frozen.
                zedGraphControl.Invalidate();
            }
            else
            {
                Console.WriteLine("empty");
                // An empty result returns before scrolling the list, so an empty list is never
                // indexed.
                return;
            }

            // Scrolls the data list to the newest row after each tick that added readings.
            livDeviceReading.Items[livDeviceReading.Items.Count - 1].EnsureVisible();

        }
        /// <summary>
        /// Disposes the shared time-range dialog, which is not a child control of this form; any
        /// exception during disposal is ignored so closing goes on.
        /// </summary>
        private void frm_dl160_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {

                if (_frm_Time_Range != null)
                {
                    _frm_Time_Range.Dispose();
                    _frm_Time_Range = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Formats live X-axis labels as hours, minutes and seconds whatever the visible span is,
        /// and formats other axes with their own scale format.
        /// </summary>
        public string XScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {

            if (axis != pane.XAxis) return val.ToString(axis.Scale.Format);
            XDate current = new XDate(val);
            XDate upper = new XDate(axis.Scale.Max);
            XDate lower = new XDate(axis.Scale.Min);

            if ((upper.DateTime - lower.DateTime).TotalSeconds < REAL_TIME_SHOW_TIME_THRESHOLD)
            {
                return current.ToString("HH:mm:ss");
            }

            return current.ToString("HH:mm:ss");

        }


        /// <summary>
        /// Removes ZedGraph's menu entry tagged "set_default" from each chart context menu. The
        /// loop stops right after the removal, because changing the item collection while
        /// enumerating it would throw.
        /// </summary>
        private void MyContextMenuBuilder(ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {

            foreach (ToolStripMenuItem menuItem in menuStrip.Items)
            {
                if ((string)menuItem.Tag == "set_default")
                {
                    menuStrip.Items.Remove(menuItem);
                    break;
                }
            }
        }
        /// <summary>
        /// Keeps White and Black mutually exclusive, then lets the base overload apply the colour
        /// to the chart.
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

        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The grid items work as toggles, and the new checked state is passed to the base
            // overload that shows or hides that axis's grid.
            menuItemxAxis.Checked = !menuItemxAxis.Checked;
            xAxisToolStripMenuItem_Click(zedGraphControl, menuItemxAxis.Checked);
        }

        private void yAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {

            menuItemyAxis.Checked = !menuItemyAxis.Checked;
            yAxisToolStripMenuItem_Click(zedGraphControl, menuItemyAxis.Checked);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens ZedGraph's save dialog for an image of the current chart.
            zedGraphControl.SaveAsBitmap();
        }

        private void zedGraphControl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // An empty zoom stack means there is no zoom to undo, so both zoom menu items are
            // disabled.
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

            adjustGraphXAxisTicks(sender.GraphPane.XAxis);



        }

        private void zedGraphControl_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            zedGraphControl_ContextMenuBuilderEvent(sender, menuStrip, mousePt, objState);

        }

        /// <summary>
        /// Pauses rolling when the scroll thumb ends more than 10 units from its rightmost position
        /// (Maximum minus LargeChange), and restarts the five-second pause window on every scroll;
        /// for example, Maximum 1000, LargeChange 100 and Value 850 give 50, which pauses.
        /// </summary>
        private void zedGraphControl_ScrollDoneEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
        {
            _nextUpdate = DateTime.Now.AddSeconds(REAL_TIME_SHOW_TIME_THRESHOLD / 2);
            if (Math.Abs(scrollBar.Maximum - scrollBar.Value - scrollBar.LargeChange) > REAL_TIME_SHOW_TIME_THRESHOLD)
            {
                _pauseUpdate = true;
            }
            else
                _pauseUpdate = false;


        }

        /// <summary>
        /// Toggles View All Data. Checking it saves the current axis range, freezes live rolling
        /// and fits the axis to all plotted points plus one second on each side; unchecking it
        /// restores the saved range and lets rolling go on.
        /// </summary>
        private void viewAllDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem viewAllDataMenuItem = (ToolStripMenuItem)sender;
            bool isCheck = false;
            if (viewAllDataMenuItem.Checked)
            {
                viewAllDataMenuItem.Checked = false;
            }
            else
            {
                viewAllDataMenuItem.Checked = true;
                isCheck = true;
                Scale xAxis = zedGraphControl.GraphPane.XAxis.Scale;
                _beforeViewAllMaxDate = (XDate)xAxis.Max;
                _beforeViewAllMinDate = (XDate)xAxis.Min;
            }


            _disableUpdate = viewAllDataMenuItem.Checked;

            if (_disableUpdate)
            {
                GraphPane gp = zedGraphControl.GraphPane;
                double min = 0, max = 0;
                // Takes each curve's first and last point as its X limits, so it relies on points
                // being stored in ascending time order; curves with no points are skipped.
                foreach (CurveItem ci in gp.CurveList)
                {
                    if (ci.Points.Count == 0)
                        continue;
                    if (min == 0)
                    {
                        min = ci.Points[0].X;
                    }
                    else if (min > ci.Points[0].X)
                    {
                        min = ci.Points[0].X;
                    }
                    if (max < ci.Points[ci.Points.Count - 1].X)
                    {
                        max = ci.Points[ci.Points.Count - 1].X;
                    }
                }
                // 0 stands for "no point found". With no points at all, the method returns here
                // with rolling frozen and without adjusting ticks.
                if (min == 0 || max == 0) return;
                Scale xAxis = zedGraphControl.GraphPane.XAxis.Scale;
                XDate fromX = new XDate(min);
                fromX.AddSeconds(-1);
                XDate toX = new XDate(max);
                toX.AddSeconds(1);
                xAxis.Min = fromX;
                xAxis.Max = toX;
                zedGraphControl.AxisChange();
                zedGraphControl.Invalidate();
            }
            else if (!isCheck && (double)_beforeViewAllMaxDate != 65537 && (double)_beforeViewAllMinDate != 65537)
            {
                // Restoring clears the saved values back to the 65537 marker, so a second uncheck
                // cannot restore a stale range.
                Scale xAxis = zedGraphControl.GraphPane.XAxis.Scale;
                xAxis.Max = _beforeViewAllMaxDate;
                xAxis.Min = _beforeViewAllMinDate;
                _beforeViewAllMaxDate = (XDate)65537d;
                _beforeViewAllMinDate = (XDate)65537d;
                zedGraphControl.AxisChange();
                zedGraphControl.Invalidate();
            }

            adjustGraphXAxisTicks(zedGraphControl.GraphPane.XAxis);
        }

        private void menuDownloadData_Click(object sender, EventArgs e)
        {
            // Opens the base class's download dialog; the menus are refreshed the next time the
            // Device or Chart menu is opened.
            frmDownload.ShowDialog();
        }

        private void menuStopDownload_Click(object sender, EventArgs e)
        {
            // The stop dialog raises StopDownload, which saves AutoDownload as false.
            frm_Stop.ShowDialog();
        }

        /// <summary>
        /// Refreshes the device record and menu states each time the Device menu is clicked, so
        /// real-time changes made elsewhere appear before the dropdown is used.
        /// </summary>
        private void deviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
            }
        }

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
        /// Refreshes the device record and menu states each time the Chart menu is clicked, for the
        /// same reason as the Device menu.
        /// </summary>
        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
            }
        }

        private void calibrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the calibration dialog modally for the current device record.
            frm_160_cal frm_Cal = new frm_160_cal(_deviceVO);
            frm_Cal.ShowDialog();
        }

        private void menuItemHidePoint_Click(object sender, EventArgs e)
        {
            // Point visibility works like a radio pair; the base overload switches the curve
            // symbols, and CreateGraph reads the Show check on each rebuild.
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

        /// <summary>
        /// Standard designer disposal of the component container that owns the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The first summary column has width 0 because it only carries
        /// the row key. The data list's four designer columns are replaced in the constructor. The
        /// chart's scroll, zoom and context-menu events and the timer's one-second tick are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dl160));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblRange = new System.Windows.Forms.Label();
            this.lblLatestDate = new System.Windows.Forms.Label();
            this.lblEarliestDate = new System.Windows.Forms.Label();
            this.lblLatestData = new System.Windows.Forms.Label();
            this.lblEarliestData = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnExportExcel = new System.Windows.Forms.Button();
            this.lbAllData = new System.Windows.Forms.Label();
            this.uegSummary = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.livSummary = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.livDeviceReading = new System.Windows.Forms.ListView();
            this.colRecordTime = new System.Windows.Forms.ColumnHeader();
            this.colTemperture = new System.Windows.Forms.ColumnHeader();
            this.colRelaticeHumidity = new System.Windows.Forms.ColumnHeader();
            this.colDewPoint = new System.Windows.Forms.ColumnHeader();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.zedGraphControl = new ZedGraph.ZedGraphControl();
            this.timerLiveData = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemStopDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDownloadData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemReading = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEmailAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCalibration = new System.Windows.Forms.ToolStripMenuItem();
            this.chartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemLineChart = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBackgroundColor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemWhite = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBlack = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemxAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemyAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemLineDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemShowLine = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHideLine = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemChartPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemShowPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHidePoint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSaveImage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUndoZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemViewAllData = new System.Windows.Forms.ToolStripMenuItem();
            this.utabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uegSummary)).BeginInit();
            this.uegSummary.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utabControl)).BeginInit();
            this.utabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.tableLayoutPanel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 31);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(805, 612);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.uegSummary, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.livDeviceReading, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(805, 612);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblRange);
            this.panel2.Controls.Add(this.lblLatestDate);
            this.panel2.Controls.Add(this.lblEarliestDate);
            this.panel2.Controls.Add(this.lblLatestData);
            this.panel2.Controls.Add(this.lblEarliestData);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(799, 29);
            this.panel2.TabIndex = 28;
            // 
            // lblRange
            // 
            this.lblRange.Location = new System.Drawing.Point(7, 7);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(125, 15);
            this.lblRange.TabIndex = 20;
            this.lblRange.Text = "PC storage range";
            // 
            // lblLatestDate
            // 
            this.lblLatestDate.Location = new System.Drawing.Point(565, 8);
            this.lblLatestDate.Name = "lblLatestDate";
            this.lblLatestDate.Size = new System.Drawing.Size(162, 13);
            this.lblLatestDate.TabIndex = 18;
            this.lblLatestDate.Text = "N/A";
            // 
            // lblEarliestDate
            // 
            this.lblEarliestDate.Location = new System.Drawing.Point(275, 8);
            this.lblEarliestDate.Name = "lblEarliestDate";
            this.lblEarliestDate.Size = new System.Drawing.Size(157, 13);
            this.lblEarliestDate.TabIndex = 19;
            this.lblEarliestDate.Text = "N/A";
            // 
            // lblLatestData
            // 
            this.lblLatestData.Location = new System.Drawing.Point(444, 7);
            this.lblLatestData.Name = "lblLatestData";
            this.lblLatestData.Size = new System.Drawing.Size(118, 15);
            this.lblLatestData.TabIndex = 16;
            this.lblLatestData.Text = "Latest data:";
            this.lblLatestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEarliestData
            // 
            this.lblEarliestData.Location = new System.Drawing.Point(158, 7);
            this.lblEarliestData.Name = "lblEarliestData";
            this.lblEarliestData.Size = new System.Drawing.Size(114, 15);
            this.lblEarliestData.TabIndex = 17;
            this.lblEarliestData.Text = "Earliest data:";
            this.lblEarliestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 191F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbAllData, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 208);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(799, 39);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btnExportExcel);
            this.panel1.Location = new System.Drawing.Point(194, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(602, 33);
            this.panel1.TabIndex = 5;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(446, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(150, 27);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "Export CSV";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportExcel.Location = new System.Drawing.Point(290, 3);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(150, 27);
            this.btnExportExcel.TabIndex = 1;
            this.btnExportExcel.Text = "Export Excel";
            this.btnExportExcel.UseVisualStyleBackColor = true;
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            // 
            // lbAllData
            // 
            this.lbAllData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAllData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAllData.Location = new System.Drawing.Point(3, 0);
            this.lbAllData.Name = "lbAllData";
            this.lbAllData.Size = new System.Drawing.Size(185, 39);
            this.lbAllData.TabIndex = 2;
            this.lbAllData.Text = "All Data";
            this.lbAllData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uegSummary
            // 
            this.uegSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uegSummary.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.uegSummary.ExpandedSize = new System.Drawing.Size(799, 164);
            this.uegSummary.Location = new System.Drawing.Point(3, 38);
            this.uegSummary.Name = "uegSummary";
            this.uegSummary.Size = new System.Drawing.Size(799, 164);
            this.uegSummary.TabIndex = 1;
            this.uegSummary.Text = "Summary";
            this.uegSummary.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.livSummary);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 20);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(795, 142);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // livSummary
            // 
            this.livSummary.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.livSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.livSummary.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.livSummary.FullRowSelect = true;
            this.livSummary.HideSelection = false;
            this.livSummary.Location = new System.Drawing.Point(0, 0);
            this.livSummary.Name = "livSummary";
            this.livSummary.Size = new System.Drawing.Size(795, 142);
            this.livSummary.TabIndex = 1;
            this.livSummary.UseCompatibleStateImageBehavior = false;
            this.livSummary.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Column";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Maximum Value";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Minimum Value";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Average Value";
            this.columnHeader4.Width = 150;
            // 
            // livDeviceReading
            // 
            this.livDeviceReading.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRecordTime,
            this.colTemperture,
            this.colRelaticeHumidity,
            this.colDewPoint});
            this.livDeviceReading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.livDeviceReading.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.livDeviceReading.FullRowSelect = true;
            this.livDeviceReading.Location = new System.Drawing.Point(3, 253);
            this.livDeviceReading.Name = "livDeviceReading";
            this.livDeviceReading.Size = new System.Drawing.Size(799, 356);
            this.livDeviceReading.TabIndex = 0;
            this.livDeviceReading.UseCompatibleStateImageBehavior = false;
            this.livDeviceReading.View = System.Windows.Forms.View.Details;
            // 
            // colRecordTime
            // 
            this.colRecordTime.Text = "Record Time";
            this.colRecordTime.Width = 150;
            // 
            // colTemperture
            // 
            this.colTemperture.Text = "Temperture (ºF)";
            this.colTemperture.Width = 100;
            // 
            // colRelaticeHumidity
            // 
            this.colRelaticeHumidity.Text = "Relative Humidity";
            this.colRelaticeHumidity.Width = 100;
            // 
            // colDewPoint
            // 
            this.colDewPoint.Text = "Dew Point";
            this.colDewPoint.Width = 100;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.zedGraphControl);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(805, 612);
            // 
            // zedGraphControl
            // 
            this.zedGraphControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphControl.ForeColor = System.Drawing.Color.Black;
            this.zedGraphControl.IsAutoScrollRange = true;
            this.zedGraphControl.IsShowCursorValues = true;
            this.zedGraphControl.IsShowHScrollBar = true;
            this.zedGraphControl.IsShowPointValues = true;
            this.zedGraphControl.IsSynchronizeXAxes = true;
            this.zedGraphControl.IsSynchronizeYAxes = true;
            this.zedGraphControl.Location = new System.Drawing.Point(0, 0);
            this.zedGraphControl.Name = "zedGraphControl";
            this.zedGraphControl.PanButtons2 = System.Windows.Forms.MouseButtons.None;
            this.zedGraphControl.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            this.zedGraphControl.ScrollGrace = 0D;
            this.zedGraphControl.ScrollMaxX = 0D;
            this.zedGraphControl.ScrollMaxY = 0D;
            this.zedGraphControl.ScrollMaxY2 = 0D;
            this.zedGraphControl.ScrollMinX = 0D;
            this.zedGraphControl.ScrollMinY = 0D;
            this.zedGraphControl.ScrollMinY2 = 0D;
            this.zedGraphControl.SelectModifierKeys = System.Windows.Forms.Keys.None;
            this.zedGraphControl.Size = new System.Drawing.Size(805, 612);
            this.zedGraphControl.TabIndex = 1;
            this.zedGraphControl.ScrollDoneEvent += new ZedGraph.ZedGraphControl.ScrollDoneHandler(this.zedGraphControl_ScrollDoneEvent);
            this.zedGraphControl.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zedGraphControl_ContextMenuBuilder);
            this.zedGraphControl.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.zedGraphControl_ZoomEvent);
            // 
            // timerLiveData
            // 
            this.timerLiveData.Interval = 1000;
            this.timerLiveData.Tick += new System.EventHandler(this.timerLiveData_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.AllowMerge = false;
            this.menuStrip1.BackColor = System.Drawing.Color.Gainsboro;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceToolStripMenuItem,
            this.chartToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(807, 24);
            this.menuStrip1.TabIndex = 23;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSetting,
            this.menuItemStopDownload,
            this.menuItemDownloadData,
            this.menuItemReading,
            this.menuItemEmailAlert,
            this.menuItemCalibration});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.deviceToolStripMenuItem.Text = "Device";
            this.deviceToolStripMenuItem.Click += new System.EventHandler(this.deviceToolStripMenuItem_Click);
            // 
            // menuItemSetting
            // 
            this.menuItemSetting.Name = "menuItemSetting";
            this.menuItemSetting.Size = new System.Drawing.Size(147, 22);
            this.menuItemSetting.Text = "Setting";
            this.menuItemSetting.Click += new System.EventHandler(this.menuItemSetting_Click);
            // 
            // menuItemStopDownload
            // 
            this.menuItemStopDownload.Name = "menuItemStopDownload";
            this.menuItemStopDownload.Size = new System.Drawing.Size(147, 22);
            this.menuItemStopDownload.Text = "Stop";
            this.menuItemStopDownload.Click += new System.EventHandler(this.menuStopDownload_Click);
            // 
            // menuItemDownloadData
            // 
            this.menuItemDownloadData.Name = "menuItemDownloadData";
            this.menuItemDownloadData.Size = new System.Drawing.Size(147, 22);
            this.menuItemDownloadData.Text = "Download Data";
            this.menuItemDownloadData.Click += new System.EventHandler(this.menuDownloadData_Click);
            // 
            // menuItemReading
            // 
            this.menuItemReading.Name = "menuItemReading";
            this.menuItemReading.Size = new System.Drawing.Size(147, 22);
            this.menuItemReading.Text = "Data reading";
            this.menuItemReading.Click += new System.EventHandler(this.menuItemReading_Click);
            // 
            // menuItemEmailAlert
            // 
            this.menuItemEmailAlert.Name = "menuItemEmailAlert";
            this.menuItemEmailAlert.Size = new System.Drawing.Size(147, 22);
            this.menuItemEmailAlert.Text = "Email alert";
            this.menuItemEmailAlert.Click += new System.EventHandler(this.menuItemEmailAlert_Click);
            // 
            // menuItemCalibration
            // 
            this.menuItemCalibration.Name = "menuItemCalibration";
            this.menuItemCalibration.Size = new System.Drawing.Size(147, 22);
            this.menuItemCalibration.Text = "Calibration";
            this.menuItemCalibration.Click += new System.EventHandler(this.calibrationToolStripMenuItem_Click);
            // 
            // chartToolStripMenuItem
            // 
            this.chartToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemLineChart,
            this.menuItemBackgroundColor,
            this.menuItemGrid,
            this.menuItemLineDisplay,
            this.menuItemChartPoint,
            this.menuItemPrint,
            this.menuItemSaveImage,
            this.menuItemZoomOut,
            this.menuItemUndoZoom,
            this.menuItemViewAllData});
            this.chartToolStripMenuItem.Name = "chartToolStripMenuItem";
            this.chartToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.chartToolStripMenuItem.Text = "Chart";
            this.chartToolStripMenuItem.Click += new System.EventHandler(this.chartToolStripMenuItem_Click);
            // 
            // menuItemLineChart
            // 
            this.menuItemLineChart.Name = "menuItemLineChart";
            this.menuItemLineChart.Size = new System.Drawing.Size(164, 22);
            this.menuItemLineChart.Text = "Line Color";
            this.menuItemLineChart.Click += new System.EventHandler(this.menuItemLineChart_Click);
            // 
            // menuItemBackgroundColor
            // 
            this.menuItemBackgroundColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemWhite,
            this.menuItemBlack});
            this.menuItemBackgroundColor.Name = "menuItemBackgroundColor";
            this.menuItemBackgroundColor.Size = new System.Drawing.Size(164, 22);
            this.menuItemBackgroundColor.Text = "Background Colour";
            // 
            // menuItemWhite
            // 
            this.menuItemWhite.Checked = true;
            this.menuItemWhite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItemWhite.Name = "menuItemWhite";
            this.menuItemWhite.Size = new System.Drawing.Size(102, 22);
            this.menuItemWhite.Text = "White";
            this.menuItemWhite.Click += new System.EventHandler(this.whiteToolStripMenuItem_Click);
            // 
            // menuItemBlack
            // 
            this.menuItemBlack.Name = "menuItemBlack";
            this.menuItemBlack.Size = new System.Drawing.Size(102, 22);
            this.menuItemBlack.Text = "Black";
            this.menuItemBlack.Click += new System.EventHandler(this.blackToolStripMenuItem_Click);
            // 
            // menuItemGrid
            // 
            this.menuItemGrid.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemxAxis,
            this.menuItemyAxis});
            this.menuItemGrid.Name = "menuItemGrid";
            this.menuItemGrid.Size = new System.Drawing.Size(164, 22);
            this.menuItemGrid.Text = "Grid";
            // 
            // menuItemxAxis
            // 
            this.menuItemxAxis.Name = "menuItemxAxis";
            this.menuItemxAxis.Size = new System.Drawing.Size(104, 22);
            this.menuItemxAxis.Text = "X-Axis";
            this.menuItemxAxis.Click += new System.EventHandler(this.xAxisToolStripMenuItem_Click);
            // 
            // menuItemyAxis
            // 
            this.menuItemyAxis.Name = "menuItemyAxis";
            this.menuItemyAxis.Size = new System.Drawing.Size(104, 22);
            this.menuItemyAxis.Text = "Y-Axis";
            this.menuItemyAxis.Click += new System.EventHandler(this.yAxisToolStripMenuItem_Click);
            // 
            // menuItemLineDisplay
            // 
            this.menuItemLineDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemShowLine,
            this.menuItemHideLine});
            this.menuItemLineDisplay.Name = "menuItemLineDisplay";
            this.menuItemLineDisplay.Size = new System.Drawing.Size(164, 22);
            this.menuItemLineDisplay.Text = "Line";
            // 
            // menuItemShowLine
            // 
            this.menuItemShowLine.Checked = true;
            this.menuItemShowLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItemShowLine.Name = "menuItemShowLine";
            this.menuItemShowLine.Size = new System.Drawing.Size(100, 22);
            this.menuItemShowLine.Text = "Show";
            this.menuItemShowLine.Click += new System.EventHandler(this.menuItemShowLine_Click);
            // 
            // menuItemHideLine
            // 
            this.menuItemHideLine.Name = "menuItemHideLine";
            this.menuItemHideLine.Size = new System.Drawing.Size(100, 22);
            this.menuItemHideLine.Text = "Hide";
            this.menuItemHideLine.Click += new System.EventHandler(this.menuItemHideLine_Click);
            // 
            // menuItemChartPoint
            // 
            this.menuItemChartPoint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemShowPoint,
            this.menuItemHidePoint});
            this.menuItemChartPoint.Name = "menuItemChartPoint";
            this.menuItemChartPoint.Size = new System.Drawing.Size(164, 22);
            this.menuItemChartPoint.Text = "Point";
            // 
            // menuItemShowPoint
            // 
            this.menuItemShowPoint.Checked = true;
            this.menuItemShowPoint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItemShowPoint.Name = "menuItemShowPoint";
            this.menuItemShowPoint.Size = new System.Drawing.Size(100, 22);
            this.menuItemShowPoint.Text = "Show";
            this.menuItemShowPoint.Click += new System.EventHandler(this.menuItemShowPoint_Click);
            // 
            // menuItemHidePoint
            // 
            this.menuItemHidePoint.Name = "menuItemHidePoint";
            this.menuItemHidePoint.Size = new System.Drawing.Size(100, 22);
            this.menuItemHidePoint.Text = "Hide";
            this.menuItemHidePoint.Click += new System.EventHandler(this.menuItemHidePoint_Click);
            // 
            // menuItemPrint
            // 
            this.menuItemPrint.Name = "menuItemPrint";
            this.menuItemPrint.Size = new System.Drawing.Size(164, 22);
            this.menuItemPrint.Text = "Print";
            this.menuItemPrint.Click += new System.EventHandler(this.menuItemPrint_Click);
            // 
            // menuItemSaveImage
            // 
            this.menuItemSaveImage.Name = "menuItemSaveImage";
            this.menuItemSaveImage.Size = new System.Drawing.Size(164, 22);
            this.menuItemSaveImage.Text = "Save Image As";
            this.menuItemSaveImage.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // menuItemZoomOut
            // 
            this.menuItemZoomOut.Enabled = false;
            this.menuItemZoomOut.Name = "menuItemZoomOut";
            this.menuItemZoomOut.Size = new System.Drawing.Size(164, 22);
            this.menuItemZoomOut.Text = "Zoom-out";
            this.menuItemZoomOut.Click += new System.EventHandler(this.menuItemZoomOut_Click);
            // 
            // menuItemUndoZoom
            // 
            this.menuItemUndoZoom.Enabled = false;
            this.menuItemUndoZoom.Name = "menuItemUndoZoom";
            this.menuItemUndoZoom.Size = new System.Drawing.Size(164, 22);
            this.menuItemUndoZoom.Text = "Undo Zoom";
            this.menuItemUndoZoom.Click += new System.EventHandler(this.menuItemUndoZoom_Click);
            // 
            // menuItemViewAllData
            // 
            this.menuItemViewAllData.Name = "menuItemViewAllData";
            this.menuItemViewAllData.Size = new System.Drawing.Size(164, 22);
            this.menuItemViewAllData.Text = "View All Data";
            this.menuItemViewAllData.Click += new System.EventHandler(this.viewAllDataToolStripMenuItem_Click);
            // 
            // utabControl
            // 
            appearance1.BackColor2 = System.Drawing.Color.DarkGray;
            appearance1.FontData.BoldAsString = "True";
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.utabControl.Appearance = appearance1;
            this.utabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utabControl.Controls.Add(this.ultraTabPageControl1);
            this.utabControl.Controls.Add(this.ultraTabPageControl2);
            this.utabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utabControl.Location = new System.Drawing.Point(0, 24);
            this.utabControl.Name = "utabControl";
            this.utabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utabControl.Size = new System.Drawing.Size(807, 644);
            this.utabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
            this.utabControl.TabIndex = 24;
            this.utabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowFixed;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Data";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Graph";
            this.utabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.utabControl.TabSize = new System.Drawing.Size(50, 30);
            this.utabControl.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.utabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Standard;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(805, 612);
            // 
            // frm_dl160
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(807, 668);
            this.Controls.Add(this.utabControl);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm_dl160";
            this.Text = "frm_dl160_setting";
            this.Load += new System.EventHandler(this.frm_dl160_setting_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_dl160_FormClosing);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uegSummary)).EndInit();
            this.uegSummary.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utabControl)).EndInit();
            this.utabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

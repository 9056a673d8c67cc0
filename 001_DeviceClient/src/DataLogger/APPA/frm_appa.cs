/*
 * Shows one device's readings as a table, a summary row, a live display panel and a ZedGraph
 * chart, all read from SQLite. Confirming the time-range dialog queries stored readings for the
 * column chosen by CurrentMeasurementUnit, then lists, summarizes and graphs them. Live mode runs
 * tmrRealTimeDownload, whose ticks append rows newer than the fromTime/toTime window and pan the
 * chart. Separately, timerLiveData polls the device status and the latest display reading to drive
 * the panel and the two toggle buttons. Memory downloads create command rows and poll them until
 * their Result is 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DeviceClient.DataLogger;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using DMSShare;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Device.DataLogger;
using DMSShare.Data.VO;
using DMSShare.Util;
using Infragistics.Win;
using Newtonsoft.Json;
using ZedGraph;
using log4net;

namespace DeviceClient.DataLogger.APPA
{
    public partial class frm_appa : DeviceFormBase
    {
        /// <summary>
        /// Added together with REAL_TIME_PAN_INTERVAL after the newest download time when the live
        /// chart pans, so the newest point sits 1.1 s inside the right edge.
        /// </summary>
        private const int REAL_TIME_SECONDS_BEFORE = 1;
        private const double REAL_TIME_PAN_INTERVAL = 0.1;

        /// <summary>
        /// Width in seconds of the live x-axis window. It is also the maximum age a display reading
        /// may have before timerLiveData stops showing it; a reading stored 31 s ago is ignored.
        /// </summary>
        private const double REAL_TIME_INITIAL_PERIOD = 30;
        private const int ROLLING_POINT = 1000;
        /// <summary>
        /// Used twice: as the scroll distance beyond which auto-pan pauses, and as the number of
        /// query attempts per real-time tick.
        /// </summary>
        private const int REAL_TIME_SHOW_TIME_THRESHOLD = 10;

        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_appa));

        /// <summary>
        /// Start and end of the time window the real-time tick queries. Both move forward each tick
        /// and are set to now whenever live mode starts. The 1900 value is replaced on every path
        /// that enables the real-time timer.
        /// </summary>
        private DateTime fromTime = new DateTime(1900, 1, 1);
        private DateTime toTime = new DateTime(1900, 1, 1);
        /// <summary>
        /// True when the previous real-time query returned rows. Together with lastRealTimerecord,
        /// it lets the next tick start one second after the last record instead of reading the same
        /// window again.
        /// </summary>
        private bool lastData = true;
        /// <summary>
        /// Readings currently shown. The chart's mouse-move handler passes this list on, and the
        /// real-time tick appends to it and uses its first entry's download time in the axis title.
        /// </summary>
        private List<Device_readingVO> _selectedDeviceReadings;

        private frm_appa_download appaDownload;
        private frm_appa_Time_Range _frm_Time_Range;
        private frm_stop frm_Stop;
        private Axis.ScaleFormatHandler scaleHandler;
        private DMSShare.Util.ColumnWrapper wrapper;
        /// <summary>
        /// Chooses the x-axis setup in CreateGraph. Live mode gets a fixed 30 s window with
        /// one-second steps and the custom label formatter. History gets a date axis with a
        /// two-line time and date label.
        /// </summary>
        private bool isLiveData = false;
        /// <summary>
        /// Set by scrolling away from the right end of the chart. While it is true, new points are
        /// still added but the axis no longer follows them.
        /// </summary>
        private bool _pauseUpdate = false;
        /// <summary>
        /// Set five seconds ahead on every scroll. A real-time tick clears _pauseUpdate once the
        /// seconds part of the time elapsed since this moment exceeds 5.
        /// </summary>
        private DateTime _nextUpdate = DateTime.Now.AddHours(-1);
        private ZedGraph.XDate _beforeViewAllMinDate = (XDate)0x10001;
        private ZedGraph.XDate _beforeViewAllMaxDate = (XDate)0x10001;
        /// <summary>
        /// When true, the real-time tick neither clears _pauseUpdate nor pans the axis.
        /// </summary>
        private bool _disableUpdate = false;
        /// <summary>
        /// Zero-based index of the measurement being shown. Reading columns and column names are
        /// one-based, so every lookup adds 1; index 0 reads col1.
        /// </summary>
        private int CurrentMeasurementUnit;
        /// <summary>
        /// Record time of the last row returned by the previous real-time query. Its year is
        /// checked against 2000 to tell a real value from the default DateTime.
        /// </summary>
        private DateTime lastRealTimerecord;
        /// <summary>
        /// Running minimum, maximum, sum and count of valid live readings for the summary row. All
        /// four are reset whenever live mode restarts or the measurement changes. An rCount of 0
        /// makes the next value seed min and max.
        /// </summary>
        private double rMin;
        private double rMax;
        private double rTotal;
        private double rCount;

        /// <summary>
        /// Builds the form and its reusable dialogs. The time-range, stop and download dialogs are
        /// created once and their events wired here, so later menu clicks only show them.
        /// InitializeComponent must run first because every later step touches designer controls.
        /// </summary>
        public frm_appa(string device_label, DeviceVO deviceVO)
            : base(device_label, deviceVO)
        {
            InitializeComponent();
            uegSummary.Expanded = false;
            _deviceVO = deviceVO;
            // Maps a curve's tag to a reading column for this device definition. The real-time
            // tick uses it to find the curve for column 1 or 2.
            wrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
            Culture.ChangeLanguage(this);
            Text = device_label;
            _frm_Time_Range = new frm_appa_Time_Range(_deviceVO);
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);
            frm_Stop = new frm_stop();
            frm_Stop.StopDownload += new EventHandler(frm_Stop_StopDownload);
            intiControl();

            // The designer's columns are replaced so the headers come from Culture. The five
            // columns match the five cells each history or live row adds and the five formats used
            // by the Excel export.
            livDeviceReading.Columns.Clear();
            livDeviceReading.Items.Clear();            
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 120);
            livDeviceReading.Columns.Add(Culture.GetText(null, "READING"), 100);
            livDeviceReading.Columns.Add(Culture.GetText(null, "UNIT"), 50);
            livDeviceReading.Columns.Add(Culture.GetText(null, "FUNCTION"), 80);
            livDeviceReading.Columns.Add(Culture.GetText(null, "MODE"), 50);

            // updateUI reloads the device row and fills the storage range labels, so it needs an
            // open connection; the using block closes it afterwards.
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                updateUI(dbConn);
            }

            // Email alerts are offered only when GeneralHelper reports a registered installation.
            if (!GeneralHelper.isRegister())
            {
                menuItemEmailAlert.Enabled = false;
            }

            syncZero = true;
            // Real-time polling stays off until the user picks real time in the range dialog,
            // starts recording, or goes back to real time.
            tmrRealTimeDownload.Enabled = false;

            // The panel starts with placeholder text and gray colors until timerLiveData finds a
            // fresh display reading.
            ResetPanel();
            ResetDisplay(false);

            appaDownload = new frm_appa_download(_deviceVO);
            appaDownload.DownloadData += new EventHandler(appaDownload_DownloadData);
        }

        /// <summary>
        /// Runs while the download dialog is open. The dialog is disabled during
        /// CreateDownloadCommand, which pumps messages with Application.DoEvents while it waits.
        /// The dialog is closed only when the command returns true; on false, and on cancel, it
        /// stays open so the user can try again.
        /// </summary>
        private void appaDownload_DownloadData(object sender, EventArgs e)
        {
            appaDownload.disableForm(true);
            bool rs = false;
            if (!appaDownload.IsCancel)
            {
                rs = CreateDownloadCommand(0);
            }
            appaDownload.disableForm(false);
            if (rs)
            {
                appaDownload.Close();
            }
        }

        /// <summary>
        /// Sets every menu item, button, tab and label text from Culture. The summary column
        /// headers start at index 1 because column 0 is the zero-width column from the designer.
        /// </summary>
        private void intiControl()
        {
            menuItemViewAllData.Text = Culture.GetText(null, "chartToolStripMenuItem");
            deviceToolStripMenuItem.Text = Culture.GetText(null, "deviceToolStripMenuItem");
            menuItemSetting.Text = Culture.GetText(null, "menuItemRecordSetting");
            menuItemReading.Text = Culture.GetText(null, "menuItemReading");
            menuItemStopDownload.Text = Culture.GetText(null, "menuItemStopDownload");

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
            menuItemViewAllData.Text = Culture.GetText(null, "menuItemViewAllData");
            btnExport.Text = Culture.GetText(null, "btnExport");
            btnExportExcel.Text = Culture.GetText(null, "btnExportExcel");
            utabControl.Tabs[0].Text = Culture.GetText(null, "DATA");
            utabControl.Tabs[1].Text = Culture.GetText(null, "GRAPH");
            lblMode.Text = "";
            uegSummary.Text = Culture.GetText(null, "SUMMARY");
            livSummary.Columns[1].Text = Culture.GetText(null, "MEASUREMENT");
            livSummary.Columns[2].Text = Culture.GetText(null, "MAX_VALUE");
            livSummary.Columns[3].Text = Culture.GetText(null, "MIN_VALUE");
            livSummary.Columns[4].Text = Culture.GetText(null, "AVG_VALUE");
            lblRange.Text = Culture.GetText(null, "PC_RANGE");
            lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
        }

        /// <summary>
        /// Forwards to the base handler together with the readings now shown, so it works on the
        /// current list.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            return zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
        }

        private void zedGraphControl_ContextMenuBuilderEvent(ZedGraphControl control, ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            base.zedGraphControl_ContextMenuBuilderEvent(control, menuStrip, mousePt, objState);
        }

        /// <summary>
        /// Handles confirmation of the time-range dialog, which is still open and is closed here
        /// only on success. The real-time timer is stopped first so a tick cannot append to the
        /// list while it is rebuilt, and the dialog is disabled while the query runs. Choosing real
        /// time restarts live mode and returns early. Otherwise stored readings are searched,
        /// listed, summarized and graphed.
        /// </summary>
        private void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            tmrRealTimeDownload.Enabled = false;
            _frm_Time_Range.disableForm(true);

            ArrayList results = null;
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                if (!_frm_Time_Range.IsCancel)
                {
                    DateTime _fromTime = _frm_Time_Range.FromTime;
                    DateTime _toTime = _frm_Time_Range.ToTime;

                    // The chosen measurement decides which reading column is queried, listed and
                    // graphed from here on.
                    CurrentMeasurementUnit = _frm_Time_Range.currentMeasurement;
                    fromTime = _frm_Time_Range.FromTime;
                    toTime = _frm_Time_Range.ToTime;

                    isLiveData = false;

                    // Live mode starts from an empty list and graph with the window at the current
                    // time. The stats are reset so the first live value seeds them. This path
                    // returns before updateUI and before the history label is set.
                    if (_frm_Time_Range.RealTime)
                    {
                        tmrRealTimeDownload.Enabled = true;
                        tmrRealTimeDownload.Start();                        
                        _frm_Time_Range.Close();
                        _frm_Time_Range.disableForm(false);
                        rMin = 0;
                        rMax = 0;
                        rTotal = 0;
                        rCount = 0;

                        menuItemStopDownload.Enabled = true;

                        fromTime = DateTime.Now;
                        toTime = fromTime;
                        lastData = false;
                        isLiveData = true;
                        livDeviceReading.Items.Clear();
                        _selectedDeviceReadings = new List<Device_readingVO>();
                        CreateGraph(_selectedDeviceReadings);
                        return;
                    }
                    // Each string in cons is one condition handed to Device_readingDAO.Search.
                    // DownloadAll drops only the record-time range, so both searches stay limited
                    // to this device and to rows whose chosen column is not 0x10001.
                    if (!_frm_Time_Range.RealTime)
                    {
                        Device_readingDAO deviceReadingDAO = new Device_readingDAO(dbConn);
                        if (!(_frm_Time_Range.DownloadAll))
                        {
                            ArrayList cons = new ArrayList();
                            cons.Add("device_id = " + _deviceVO.Device_id);
                            // Times are written as yyyy-MM-dd HH:mm:ss, the same format the
                            // real-time tick passes to GetByDownloadPeriod, and both bounds are
                            // inclusive.
                            cons.Add(string.Format("record_time >= '{0}' AND record_time <= '{1}' ", _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"), _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss")));
                            cons.Add("col" + (CurrentMeasurementUnit + 1) + "_reading != " + 0x10001);
                            results = deviceReadingDAO.Search(cons);
                        }
                        else
                        {
                            ArrayList cons = new ArrayList();
                            cons.Add("device_id = " + _deviceVO.Device_id);
                            cons.Add("col" + (CurrentMeasurementUnit + 1) + "_reading != " + 0x10001);
                            results = deviceReadingDAO.Search(cons);
                        }
                    }

                    double minValue = 0;
                    double maxValue = 0;
                    double avgValue = 0;
                    if (results != null && results.Count > 0)
                    {
                        rMin = 0;
                        rMax = 0;
                        rTotal = 0;
                        rCount = 0;

                        livDeviceReading.Items.Clear();
                        _selectedDeviceReadings = new List<Device_readingVO>();

                        // The real-time case has already returned above, so this copies every
                        // search result.
                        if (!_frm_Time_Range.RealTime)
                        {
                            foreach (Device_readingVO deviceReadingVO in results)
                            {
                                _selectedDeviceReadings.Add(deviceReadingVO);
                            }
                        }

                        // The first valid value seeds both min and max, so an all-negative set
                        // works: for -3 and -1 the summary shows max -1 and min -3 rather than 0.
                        bool firstLoop = true;

                        string unit = "";
                        string mainUnit = "";
                        string mode = "";

                        foreach (Device_readingVO dvo in _selectedDeviceReadings)
                        {
                            double tmpValue = 0;
                            tmpValue = dvo.getReading(CurrentMeasurementUnit+1);

                            // Rows whose reading is 0x10001 are left out of the list and the
                            // stats.
                            if (tmpValue == 0x10001)
                                continue;

                            if (firstLoop)
                            {
                                minValue = tmpValue;
                                maxValue = tmpValue;
                                firstLoop = false;
                            }

                            ListViewItem viewItem = new ListViewItem(dvo.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                            viewItem.SubItems.Add(DMSShare.Util.GeneralHelper.ToString(tmpValue));
                            try
                            {
                                // The unit, function and mode texts depend only on
                                // CurrentMeasurementUnit, so they are looked up on the first row.
                                // GetDisplayUnit returns three parts separated by semicolons. If
                                // fewer parts come back, the index error is swallowed, the cells
                                // stay blank, and the lookup is tried again on the next row.
                                if (unit == "" && mainUnit == "" && mode == "")
                                {
                                    string[] parts = APPAReading.GetDisplayUnit(CurrentMeasurementUnit).Split(";".ToCharArray());
                                    unit = Culture.GetText(null, parts[0]);
                                    mainUnit = Culture.GetText(null, parts[1]);
                                    mode = Culture.GetText(null, parts[2]);
                                }
                            }
                            catch
                            {
                            }
                            viewItem.SubItems.Add(unit);
                            viewItem.SubItems.Add(mainUnit);
                            viewItem.SubItems.Add(mode);
                            livDeviceReading.Items.Add(viewItem);

                            if (tmpValue < minValue)
                            {
                                minValue = tmpValue;
                            }
                            if (tmpValue > maxValue)
                            {
                                maxValue = tmpValue;
                            }
                            // avgValue holds the running sum until the summary divides it by the
                            // list count; readings 2, 4 and 6 give 12 / 3 = 4.
                            avgValue += tmpValue;
                        }
                        DeviceClient.Util.UtilHelper.formatListView(livDeviceReading, 1);

                        // CreateGraph reads CurrentMeasurementUnit and isLiveData, both already
                        // set above for history mode.
                        CreateGraph(_selectedDeviceReadings);
                        _frm_Time_Range.Close();
                        _frm_Time_Range.disableForm(false);

                        Device_definationDAO dao = new Device_definationDAO(dbConn);
                        Device_definationVO devicedef = dao.Get(_deviceVO.Device_defination_id);

                        // The summary has one row: a blank first cell for the hidden column, then
                        // unit, max, min and average.
                        livSummary.Items.Clear();
                        ListViewItem item = new ListViewItem("");
                        item.SubItems.Add(DeviceClient.Util.DateConverter.GetAPPAUnit(CurrentMeasurementUnit));
                        item.SubItems.Add(GeneralHelper.ToString(maxValue));
                        item.SubItems.Add(GeneralHelper.ToString(minValue));
                        item.SubItems.Add(GeneralHelper.ToString(avgValue/_selectedDeviceReadings.Count));
                        livSummary.Items.Add(item);
                    }
                    else
                    {
                        // Nothing matched. The dialog is re-enabled and left open, and the method
                        // returns before updateUI, so the earlier list and chart stay on screen.
                        MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
                        _frm_Time_Range.disableForm(false);
                        return;
                    }
                }
                else
                {
                    // Cancel only re-enables the dialog; the code below still refreshes the
                    // storage range and sets the history label.
                    _frm_Time_Range.disableForm(false);
                }

                // Refreshes the device and storage range labels after a successful history load or
                // a cancel.
                updateUI(dbConn);
                dbConn.Close();
            }
            lblMode.Text = Culture.GetText(this, "lblMode_history");
        }

        /// <summary>
        /// Colors the panel labels and the value bar black when live values are shown and gray when
        /// not. It changes only colors, so ResetPanel is needed to clear the texts.
        /// </summary>
        private void ResetDisplay(bool enabled)
        {
            Color normalColor = new Color();
            if (enabled)
                normalColor = Color.Black;
            else
                normalColor = Color.Gray;

            lbLowerBound.ForeColor = normalColor;
            lbMiddle.ForeColor = normalColor;
            lbUpperBound.ForeColor = normalColor;
            lbValue2.ForeColor = normalColor;
            lbUnit2.ForeColor = normalColor;
            lbValue1.ForeColor = normalColor;
            lbUnit1.ForeColor = normalColor;
            lbMode.ForeColor = normalColor;
            lbMainUnit.ForeColor = normalColor;
            valueBar.BackColor = normalColor;            
        }

        /// <summary>
        /// Puts placeholder text in every panel label and shrinks the value bar to nothing.
        /// timerLiveData calls it when the device status is 0.
        /// </summary>
        private void ResetPanel()
        {
            lbLowerBound.Text = "0";
            lbMiddle.Text = "0";
            lbUpperBound.Text = "0";
            lbValue2.Text = "0";
            lbUnit2.Text = "-";
            lbValue1.Text = "0";
            lbUnit1.Text = "-";
            lbMode.Text = "-";
            lbMainUnit.Text = "-";
            valueBar.Width = 0;
        }

        /// <summary>
        /// Reloads the device row, overwriting the in-memory _deviceVO. Then, depending on whether
        /// GeneralHelper says the device is in real-time mode, it enables or disables the Stop menu
        /// and fills the earliest and latest date labels through initReading.
        /// </summary>
        private void updateUI(SQLiteConnection conn)
        {
            DeviceDAO dao = new DeviceDAO(conn);
            _deviceVO = dao.Get(_deviceVO.Device_id);

            if (GeneralHelper.inRealTimeMode(_deviceVO))
            {
                menuItemStopDownload.Enabled = true;
                initReading(true, lblEarliestDate, lblLatestDate);
            }
            else
            {
                menuItemStopDownload.Enabled = false;
                initReading(false, lblEarliestDate, lblLatestDate);
            }
        }

        /// <summary>
        /// Reacts to the stop dialog by clearing IsDownloadReading in the device's JSON setting and
        /// saving the device. It edits the in-memory _deviceVO without reloading it first. If no
        /// connection is returned it exits before saving, so the change is then neither stored nor
        /// announced.
        /// </summary>
        private void frm_Stop_StopDownload(object sender, EventArgs e)
        {
            APPAType apType = (APPAType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(APPAType));
            apType.IsDownloadReading = false;
            _deviceVO.Device_setting = JsonConvert.SerializeObject(apType);

            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                if (dbConn == null)
                {
                    return;
                }
                DeviceDAO dao = new DeviceDAO(dbConn);
                dao.Update(_deviceVO);
                updateUI(dbConn);
                dbConn.Close();
            }

            MessageBox.Show(Culture.GetText(null, "STOP_REALTIME"), Culture.GetText(null, "DMS"));
        }

        private void prepareData()
        {
        }

        /// <summary>
        /// Thin wrapper that builds the chart from the given readings.
        /// </summary>
        private void PrepareGraph(List<Device_readingVO> deviceReadingVOs)
        {
            CreateGraph(deviceReadingVOs);
        }

        /// <summary>
        /// Rebuilds the chart from scratch: a new master pane sized from the control, an emptied
        /// curve list and one new curve. Callers set CurrentMeasurementUnit, isLiveData and
        /// fromTime first, because the y title, the curve's column, the axis type and the live
        /// window all come from them. A null list disables the control, and a missing connection
        /// returns before any curve is added.
        /// </summary>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs)
        {
            zedGraphControl.Enabled = true;

            zedGraphControl.MasterPane = new MasterPane("", new System.Drawing.RectangleF(zedGraphControl.Top,
                zedGraphControl.Left, zedGraphControl.Width - 4, zedGraphControl.Height - 20));

            if (zedGraphControl.GraphPane == null)
            {
                zedGraphControl.GraphPane = new ZedGraph.GraphPane(
                    new System.Drawing.RectangleF(zedGraphControl.Top + zedGraphControl.MasterPane.Margin.Top, zedGraphControl.Left + zedGraphControl.MasterPane.Margin.Left,
                        zedGraphControl.MasterPane.Rect.Width - 2 * zedGraphControl.MasterPane.Margin.Right, zedGraphControl.MasterPane.Rect.Height - 2 * zedGraphControl.MasterPane.Margin.Bottom), "", "", "");
            }

            zedGraphControl.GraphPane.CurveList.Clear();

            PointPairList ppl = new PointPairList();
            PointPairList ppl1 = new PointPairList();

            // The old formatter is removed before one may be added, so repeated calls never stack
            // handlers on the axis.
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
            //Set Title
            GraphPane pane = zedGraphControl.GraphPane;
            pane.XAxis.Title.Text = "";

            pane.Title.Text = Text;
            Device_definationVO deviceType = null;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                if (conn == null)
                {
                    return;
                }
                Device_definationDAO deviceTypeDAO = new Device_definationDAO(conn);
                // The device definition supplies the localized column name, used both as the
                // y-axis title and as the curve label.
                deviceType = deviceTypeDAO.Get(DeviceVO.Device_defination_id);
                pane.YAxis.Title.Text = Culture.GetText(null, deviceType.getColumnName(CurrentMeasurementUnit + 1));
                conn.Close();
            }

            pane.YAxis.MajorTic.IsOpposite = false;
            pane.YAxis.MinorTic.IsOpposite = false;

            if (deviceReadingVOs != null)
            {
                zedGraphControl.Enabled = true;
                double value = 0;
                double firstTimeStamp = 0;

                // Record times are rebuilt field by field into XDate, so milliseconds are dropped.
                // Values equal to 0x10001 get no point, and each point keeps its reading object as
                // its tag.
                foreach (Device_readingVO deviceReadingVO in deviceReadingVOs)
                {
                    XDate date = new XDate(deviceReadingVO.Record_time.Year, deviceReadingVO.Record_time.Month, deviceReadingVO.Record_time.Day, deviceReadingVO.Record_time.Hour, deviceReadingVO.Record_time.Minute, deviceReadingVO.Record_time.Second);
                    firstTimeStamp = date;

                    value = deviceReadingVO.getReading(CurrentMeasurementUnit+1);
                    if (value != 0x10001)
                    {
                        ppl.Add(new PointPair(firstTimeStamp, value, 1, deviceReadingVO));
                    }
                }
            }
            else
            {
                zedGraphControl.Enabled = false;
            }

            DeviceColor deviceColors = new DeviceColor(_deviceVO.Device_id);
            // The symbol follows the Show Point menu. The curve's Tag stores the measurement
            // index, which the real-time tick maps to a column through wrapper.
            LineItem myCurve = pane.AddCurve(Culture.GetText(null, deviceType.getColumnName(CurrentMeasurementUnit+1)), ppl, deviceColors.getColor(0), (menuItemShowPoint.Checked)?SymbolType.XCross:SymbolType.None);
            myCurve.Symbol.Border.Color = deviceColors.getColor(0);
            myCurve.Tag = this.CurrentMeasurementUnit;
            // History uses a date axis with a two-line time and date label. Live mode fixes
            // one-second steps and a window from fromTime to 30 s later, for example 10:00:00 to
            // 10:00:30.
            if (!isLiveData)
            {
                pane.XAxis.Title.Text = Culture.GetText(null, "TIME");
                pane.XAxis.Scale.Format = "HH:mm:ss\r\ndd-MM-yyyy";
                pane.XAxis.Type = AxisType.Date;
                pane.XAxis.Scale.FormatAuto = false;
                zedGraphControl.PointDateFormat = "dd-MM-yyyy HH:mm:ss";
            }
            else
            {
                pane.XAxis.Scale.Format = "HH:mm:ss";
                pane.XAxis.Scale.MajorUnit = DateUnit.Second;
                pane.XAxis.Scale.MinorUnit = DateUnit.Second;
                pane.XAxis.Type = AxisType.Date;
                zedGraphControl.PointDateFormat = "HH:mm:ss";
                pane.XAxis.Scale.FormatAuto = false;
                pane.XAxis.Scale.MajorStep = 1;
                pane.XAxis.Scale.MinorStep = 1;
                pane.XAxis.Scale.MajorStepAuto = false;
                pane.XAxis.Scale.MinorStepAuto = false;
                pane.XAxis.Scale.IsPreventLabelOverlap = true;
                pane.XAxis.Scale.Min = new XDate(fromTime);
                pane.XAxis.Scale.Max = new XDate(fromTime.AddSeconds(REAL_TIME_INITIAL_PERIOD));
            }
            // AxisChange recalculates the scales after the curve and axis settings change. The
            // line menu is reset to Show to match the newly added curve.
            zedGraphControl.AxisChange();
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
        }

        /// <summary>
        /// Downloads readings stored in the device through two command rows, each polled until its
        /// Result is 1. First a READINGSIZE command reports in Return_val how many readings exist.
        /// Then a GETLOGGER or GETSTORE command, carrying the output file path, is created and
        /// polled, and at the end that file is parsed into the list. Returns false only when a step
        /// before the second command fails, which keeps the download dialog open.
        /// </summary>
        private bool CreateDownloadCommand(int type)
        {
            // The file that the second command names; processDataLog or processDataStore reads it
            // afterwards.
            string dataLogFileName = Application.StartupPath + "\\appa_data.txt";

            CommandDAO dao = null;
            CommandVO vo = new CommandVO();
            vo.Device_id = DeviceVO.Device_id;
            vo.Command_type = "READINGSIZE";
            vo.Object_type = "APPA503";
            int count = 0;
            bool ok = false;
            int number = 0;

            // Each database step opens and disposes its own connection, so none stays open during
            // the waits.
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                dao = new CommandDAO(dbConn);
                vo = dao.Create(vo);
            }

            if (vo == null)
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
                return false;
            }

            // Waits for the size reply: up to 5000 polls with a 10 ms sleep each, about 50 s plus
            // query time. DoEvents keeps the form painting during the wait. A command row that can
            // no longer be read ends the wait early with ok still false.
            while (count < 5000)
            {
                using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
                {
                    dao = new CommandDAO(dbConn);
                    vo = dao.Get(vo.id);
                }
                if (vo == null)
                {
                    break;
                }
                if (vo.Result == 1)
                {
                    ok = true;
                    try
                    {
                        // A Return_val that does not parse as an integer counts as a failure. A
                        // value of 0 leaves number at 0, which is reported as no data.
                        if (int.Parse(vo.Return_val) != 0)
                        {
                            number = int.Parse(vo.Return_val);
                        }
                    }
                    catch
                    {
                        ok = false;
                    }
                    break;
                }
                else
                {
                    count++;
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
            }
            if (!ok)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
                return false;
            }
            // No readings on the device: the message is shown and true is returned, so the caller
            // closes the dialog.
            if (number == 0)
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));
                return true;
            }

            ok = false;
            // DownloadType 0 asks for GETLOGGER and any other value asks for GETSTORE; the same
            // choice picks the parser below.
            if (appaDownload.DownloadType == 0)
                vo.Command_type = "GETLOGGER";
            else
                vo.Command_type = "GETSTORE";
            
            // The command object from the first step is reused with a new type and command before
            // it is created again.
            vo.Command = dataLogFileName;
            vo.Object_type = "APPA503";
            count = 0;

            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                dao = new CommandDAO(dbConn);
                vo = dao.Create(vo);
            }

            // The wait scales with the reading count: 5 * number * 10 polls of 100 ms, that is
            // five seconds per reading. For example, 20 readings allow 1000 polls, about 100 s.
            while (count < 5 * number * 10)
            {
                using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
                {
                    dao = new CommandDAO(dbConn);
                    vo = dao.Get(vo.id);
                }
                if (vo == null)
                {
                    break;
                }
                if (vo.Result == 1)
                {
                    ok = true;
                    break;
                }
                else
                {
                    count++;
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
            }
            // No completion gives the check-device message. Completion with a positive Return_val
            // gives download complete; otherwise the no-data message is shown.
            if (!ok)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));                
            }
            else if (GeneralHelper.ToInt(vo.Return_val) > 0)
            {
                MessageBox.Show(Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));
            }
            else
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));
            }

            // The file is parsed whichever message was shown above.
            if(appaDownload.DownloadType == 0)
            {
                processDataLog(dataLogFileName);
            }
            else
            {
                processDataStore(dataLogFileName);
            }
            DeviceClient.Util.UtilHelper.formatListView(livDeviceReading, 1);
            return true;
        }

        /// <summary>
        /// Fills the list from the store file. Each row from APPAReading.processDataStore supplies
        /// the time, reading and unit cells. A null result leaves the list as it was.
        /// </summary>
        private void processDataStore(String dataFile)
        {
            List<String[]> dataList = APPAReading.processDataStore(dataFile);
            if (dataList != null)
            {
                livDeviceReading.Items.Clear();
                foreach (String[] str in dataList)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = str[0];
                    item.SubItems.Add(str[1]);
                    item.SubItems.Add(str[2]);
                    livDeviceReading.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Same as processDataStore but for the logger file, whose rows have a fourth cell for the
        /// function column.
        /// </summary>
        private void processDataLog(String dataFile)
        {
            List<String[]> dataList = APPAReading.processDataLog(dataFile);
            if (dataList != null)
            {
                livDeviceReading.Items.Clear();
                foreach (String[] str in dataList)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = str[0];
                    item.SubItems.Add(str[1]);
                    item.SubItems.Add(str[2]);
                    item.SubItems.Add(str[3]);
                    livDeviceReading.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Required by DeviceFormBase; here it sends nothing and reports success.
        /// </summary>
        protected override bool CreateGetCommand()
        {
            return true;
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            zedGraphControl.SaveAs();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            exportCSV(livDeviceReading, true);
        }

        /// <summary>
        /// One format per list column, in order: time, reading, unit, function and mode.
        /// </summary>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            List<ColumnFormat> formats = new List<ColumnFormat>();
            formats.Add(new ColumnFormat { Format = ColumnFormat.FormatType.Date });
            formats.Add(new ColumnFormat { Format = ColumnFormat.FormatType.Number });
            formats.Add(new ColumnFormat { Format = ColumnFormat.FormatType.String });
            formats.Add(new ColumnFormat { Format = ColumnFormat.FormatType.String });
            formats.Add(new ColumnFormat { Format = ColumnFormat.FormatType.String });
            exportXLS(livDeviceReading, formats, true);
        }

        /// <summary>
        /// Reloads the device before the settings dialog so it edits current values. It reloads
        /// again afterwards so this form and its labels show whatever the dialog saved.
        /// </summary>
        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            DeviceDAO dao = null;
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                dao = new DeviceDAO(dbConn);
                SetDeviceVO(dao.Get(DeviceVO.Device_id));
            }
            frm_appa_setting setting = new frm_appa_setting("APPA Setting", _deviceVO);
            setting.ShowDialog();
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                dao = new DeviceDAO(dbConn);
                SetDeviceVO(dao.Get(DeviceVO.Device_id));
                updateUI(dbConn);
            }
            setting.Dispose();
        }

        /// <summary>
        /// Reloads the device, refreshes the dialog labels and shows the time-range dialog modally.
        /// Its ConfirmedDateTime event does the loading while it is open, and the storage range is
        /// refreshed once it closes.
        /// </summary>
        private void menuItemReading_Click(object sender, EventArgs e)
        {
            APPAType apType = null;
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO dao = new DeviceDAO(dbConn);
                _deviceVO = dao.Get(_deviceVO.Device_id);
            }
            if (_deviceVO.Device_setting != null)
            {
                apType = (APPAType)JsonConvert.DeserializeObject(
                    _deviceVO.Device_setting,
                    typeof(APPAType));
            }
            if (apType == null)
            {
                _frm_Time_Range.ReloadLabel();
            }
            else
            {
                _frm_Time_Range.ReloadLabel();
            }
            _frm_Time_Range.ShowDialog();
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                updateUI(dbConn);
                dbConn.Close();
            }
        }

        /// <summary>
        /// Opens the email alert settings for this device and disposes the dialog once it is
        /// closed.
        /// </summary>
        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
            frm_device_email frm = new frm_device_email(DeviceVO);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
        }

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            zedGraphControl.DoPrint();
        }

        /// <summary>
        /// Steps back one zoom level on the first pane. The menu item is enabled only while the
        /// zoom stack has entries.
        /// </summary>
        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane pane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOut(pane);
            }
        }

        /// <summary>
        /// Returns the first pane to its unzoomed scale in one step.
        /// </summary>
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
        /// Keeps the two background choices exclusive, then lets the base handler apply the color.
        /// </summary>
        private void whiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemWhite.Checked = true;
            menuItemBlack.Checked = false;
            whiteToolStripMenuItem_Click(this.zedGraphControl);
        }

        private void blackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemBlack.Checked = true;
            menuItemWhite.Checked = false;
            blackToolStripMenuItem_Click(this.zedGraphControl);
        }

        /// <summary>
        /// Passes the new checked state to the base handler for the x grid.
        /// </summary>
        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggle the checked property

            menuItemxAxis.Checked = !menuItemxAxis.Checked;
            xAxisToolStripMenuItem_Click(this.zedGraphControl, menuItemxAxis.Checked);
        }

        private void yAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggle the checked property
            menuItemyAxis.Checked = !menuItemyAxis.Checked;
            yAxisToolStripMenuItem_Click(this.zedGraphControl, menuItemyAxis.Checked);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zedGraphControl.SaveAsBitmap();
        }

        /// <summary>
        /// Clicking the Chart menu itself only refreshes the device and storage range labels.
        /// </summary>
        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                updateUI(dbConn);
            }
        }

        /// <summary>
        /// Enables the zoom-out and undo items only while there is a zoom state to go back to.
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
        /// Pauses auto-pan when the thumb's right edge is more than REAL_TIME_SHOW_TIME_THRESHOLD
        /// units from the end of the scroll range. With Maximum 1000, Value 900 and LargeChange 50
        /// the gap is 50, so panning pauses; at Value 945 the gap is 5 and it resumes. Every scroll
        /// also pushes _nextUpdate five seconds ahead.
        /// </summary>
        private void zedGraphControl_ScrollEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
        {
            _nextUpdate = DateTime.Now.AddSeconds(5);
            if (Math.Abs(scrollBar.Maximum - scrollBar.Value - scrollBar.LargeChange) > REAL_TIME_SHOW_TIME_THRESHOLD)
            {
                _pauseUpdate = true;
            }
            else
            {
                _pauseUpdate = false;
            }
        }

        /// <summary>
        /// Keeps Show and Hide exclusive, then lets the base handler change the curves.
        /// </summary>
        private void menuItemShowLine_Click(object sender, EventArgs e)
        {
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
            menuItemShowLine_Click(this.zedGraphControl);
        }

        private void menuItemHideLine_Click(object sender, EventArgs e)
        {
            menuItemShowLine.Checked = false;
            menuItemHideLine.Checked = true;
            menuItemHideLine_Click(this.zedGraphControl);
        }

        /// <summary>
        /// Polls every 500 ms (the designer interval) once the form has loaded. It sets the mode
        /// label and enables the two toggle buttons only when the device status is not 0. It
        /// mirrors the stored display and record flags on the buttons and, while display is on,
        /// shows the latest display reading if it is under 30 s old. Every exception is swallowed
        /// so that one bad row or parse error does not stop the timer.
        /// </summary>
        private void timerLiveData_Tick(object sender, EventArgs e)
        {
            // An empty list clears the mode text and a running real-time timer overrides it;
            // otherwise the history label set elsewhere stays.
            if (livDeviceReading.Items.Count == 0)
                lblMode.Text = "";
            if (this.tmrRealTimeDownload.Enabled == true)
            {
                lblMode.Text = Culture.GetText(this, "lblMode_realtime");
            }

            try
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetReadOnlyConn())
                {
                    DeviceDAO deviceDao = new DeviceDAO(conn);
                    DeviceVO deviceVO = deviceDao.Get(_deviceVO.Device_id);

                    // Status 0 disables both buttons, shows them as off and clears the panel.
                    if (deviceVO.Device_status == 0)
                    {
                        btn_display.Enabled = false;
                        btn_record.Enabled = false;
                        updateDisplayButton(false);
                        updateRecordButton(false);
                        ResetPanel();
                        return;
                    }
                    else
                    {
                        btn_display.Enabled = true;
                        btn_record.Enabled = true;
                    }

                    APPAType apType;
                    if (!string.IsNullOrEmpty(deviceVO.Device_setting))
                    {
                        apType = (APPAType)JsonConvert.DeserializeObject(
                            deviceVO.Device_setting,
                            typeof(APPAType));
                        updateDisplayButton(apType.IsDisplayReading);
                        updateRecordButton(apType.IsDownloadReading);

                        // Offers a way back to live view when the device is recording but this
                        // form's real-time timer is off, such as after loading history.
                        if (apType.IsDownloadReading && !tmrRealTimeDownload.Enabled)
                        {
                            btn_back_realtime.Visible = true;
                        }
                        else
                        {
                            btn_back_realtime.Visible = false;
                        }
                        // With display off the panel keeps its last text; updateDisplayButton has
                        // already grayed it.
                        if (!apType.IsDisplayReading)
                        {
                            return;
                        }
                    }
                    else
                    {
                        updateDisplayButton(false);
                        updateRecordButton(false);
                        return;
                    }

                    Device_display_readingDAO dao = new Device_display_readingDAO(conn);
                    Device_display_readingVO readingVO = dao.GetLastData(_deviceVO.Device_id);
                    if (readingVO != null)
                    {
                        // Only readings stored within the last 30 s are shown, so an old reading
                        // is never drawn on the panel.
                        if ((DateTime.Now - readingVO.Record_time).TotalSeconds < REAL_TIME_INITIAL_PERIOD)
                        {
                            try
                            {
                                APPAReading reading = (APPAReading)JsonConvert.DeserializeObject(
                                    readingVO.Data,
                                typeof(APPAReading));
                                lbMainUnit.Text = Culture.GetText(null, reading.MainUnit);
                                lbUnit1.Text = Culture.GetText(null, reading.Unit1);
                                lbUnit2.Text = Culture.GetText(null, reading.Unit2);
                                lbMode.Text = Culture.GetText(null, reading.Mode);
                                // Empty DisplayText means Value1 is numeric. Otherwise the text is
                                // shown as it is, and the text OL also reveals the overload label.
                                if (reading.DisplayText == "")
                                {
                                    lbValue1.Text = reading.Value1.ToString();
                                    lblOverload.Visible = false;
                                }
                                else
                                {
                                    if (reading.DisplayText == "OL")
                                        lblOverload.Visible = true;
                                    lbValue1.Text = reading.DisplayText;
                                }

                                // The secondary value works the same way, except that a Value2 of
                                // 0x10001 is shown as OL. Any SubDisplayText also clears the mode
                                // label.
                                if (reading.SubDisplayText == "")
                                {
                                    if (reading.Value2 != 0x10001)
                                        lbValue2.Text = reading.Value2.ToString();
                                    else
                                        lbValue2.Text = "OL";
                                }
                                else
                                {
                                    lbValue2.Text = reading.SubDisplayText;
                                    lbMode.Text = "";
                                }

                                // A non-empty LogStatus takes the place of the second unit.
                                if (reading.LogStatus != "")
                                    lbUnit2.Text = reading.LogStatus;

                                // Marks the panel as live, then sizes the bar from Value1.
                                ResetDisplay(true);
                                UpdateProgressBar(reading);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Scales the bar to the next power of ten at or above the value. For 37, log10 is about
        /// 1.57, and the ceiling 2 gives an upper bound of 100, a middle label of 50 and a bar 37%
        /// of baseBar's width. A value of 0.25 gives a bound of 1 and a quarter bar, and exactly
        /// 100 fills the bar. Negative values get an empty bar and leave the bound labels
        /// unchanged, and 0x10001 leaves everything unchanged.
        /// </summary>
        private void UpdateProgressBar(APPAReading reading)
        {
            if (reading.Value1 == 0x10001)
                return;

            try
            {
                if (reading.Value1 >= 0)
                {
                    double value = Math.Abs(reading.Value1);
                    int ceiling = (int)Math.Ceiling(Math.Log10(value));
                    double maxValue = Math.Pow(10, ceiling);

                    lbUpperBound.Text = maxValue.ToString();
                    lbMiddle.Text = (maxValue / 2).ToString();

                    valueBar.Width = (int)(baseBar.Width * Math.Abs(value) / maxValue);
                }
                else
                {
                    valueBar.Width = 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The live display timer starts when the form loads rather than in the constructor.
        /// </summary>
        private void frm_appa_Load(object sender, EventArgs e)
        {
            timerLiveData.Enabled = true;
            timerLiveData.Start();
        }

        /// <summary>
        /// Reloads the device row on a read-only connection, keeping the old object if the row is
        /// not found.
        /// </summary>
        private void RefreshDeviceVO()
        {
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetReadOnlyConn())
            {
                DeviceDAO dao = new DeviceDAO(dbConn);
                DeviceVO tmpVO = dao.Get(_deviceVO.Device_id);
                if (tmpVO != null)
                {
                    _deviceVO = tmpVO;
                }
            }
        }

        /// <summary>
        /// Advances live mode one step every 500 ms. It follows measurement changes and moves the
        /// fromTime/toTime window past what was already shown. It fetches the rows downloaded in
        /// that window and appends them to the list, stats, summary and curve. Finally it pans the
        /// x axis to keep the newest point in view. Returns early when there is no display reading
        /// or no curve.
        /// </summary>
        private void tmrRealTimeDownload_Tick(object sender, EventArgs e)
        {
            RefreshDeviceVO();
            APPAReading ar = null;
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetReadOnlyConn())
            {
                Device_display_readingDAO readingDAO = new Device_display_readingDAO(dbConn);
                Device_display_readingVO vo = readingDAO.GetLastData(_deviceVO.Device_id);
                if(vo!= null)
                    ar = (APPAReading)JsonConvert.DeserializeObject(
                        vo.Data.ToString(),
                        typeof(APPAReading));
            }
            if (ar == null)
            {
                return;
            }

            // When the device's display switches measurement, the column, stats and graph restart,
            // so values of different measurements never mix.
            if (ar.Measurement != CurrentMeasurementUnit)
            {
                CurrentMeasurementUnit = ar.Measurement;
                rMin = 0;
                rMax = 0;
                rTotal = 0;
                rCount = 0;
                _selectedDeviceReadings = new List<Device_readingVO>();
                CreateGraph(_selectedDeviceReadings);
            }

            int REAL_TIME_PAST_SECOND = 2;
            // Captures the window end before it moves. Later it is raised to the newest download
            // time and drives the pan.
            ZedGraph.XDate oldToTime = new XDate(toTime);

            // After a successful query, the next window starts one second after the last record so
            // that record is not fetched twice. The year check rejects the default DateTime.
            if (lastData && lastRealTimerecord.Year > 2000)
            {
                fromTime = lastRealTimerecord.AddSeconds(1);
                toTime = fromTime;
            }
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetReadOnlyConn())
            {
                Device_readingDAO deviceDao = new Device_readingDAO(dbConn);
                DateTime lastDownload = deviceDao.GetLastDownloadTime(_deviceVO.Device_id);
                // A download within the last two seconds is pulled back two seconds, and the
                // window end advances only when that time is past fromTime. With fromTime
                // 10:00:05, now 10:00:10 and the last download at 10:00:09, toTime becomes
                // 10:00:07. With the last download at 10:00:04, toTime keeps its previous value.
                if(lastDownload > DateTime.Now.AddSeconds(-REAL_TIME_PAST_SECOND))
                {
                    lastDownload = lastDownload.AddSeconds(-REAL_TIME_PAST_SECOND);
                }
                if (lastDownload > fromTime)
                {
                    toTime = lastDownload;
                }
            }
            _logger.Info("APPA: " + fromTime.ToString("HH:mm:ss") + " - " + toTime.ToString("HH:mm:ss"));
            ArrayList deviceReadingVOs = null;
            int tryCount = 0;
            // Tries up to REAL_TIME_SHOW_TIME_THRESHOLD (10) times, with no pause, while the query
            // returns nothing. lastData and lastRealTimerecord come from the final attempt.
            do
            {
                using (SQLiteConnection lastConn = DBConnUtil.Instance().GetReadOnlyConn())
                {
                    Device_readingDAO lastDAO = new Device_readingDAO(lastConn);
                    deviceReadingVOs = lastDAO.GetByDownloadPeriod(_deviceVO.Device_id, fromTime.ToString("yyyy-MM-dd HH:mm:ss"), toTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    if (deviceReadingVOs == null)
                    {
                        lastData = false;
                        _logger.Info("No data retrieved");
                        Console.WriteLine("No data retrieved");
                    }
                    else
                    {
                        lastData = true;
                        // The last row of the result supplies the record time that the next tick
                        // starts from.
                        lastRealTimerecord = ((Device_readingVO)deviceReadingVOs[deviceReadingVOs.Count - 1]).Record_time;
                        _logger.Info("data retrieved");
                        Console.WriteLine("data retrieved");
                    }
                }
                tryCount++;
            } while (tryCount < REAL_TIME_SHOW_TIME_THRESHOLD && (deviceReadingVOs == null || deviceReadingVOs.Count == 0));

            if (deviceReadingVOs != null && deviceReadingVOs.Count > 0)
            {
                // newReadingVOs holds only this tick's rows, so the stats, list and curve are not
                // fed older rows again.
                List<Device_readingVO> newReadingVOs = new List<Device_readingVO>();
                foreach (Device_readingVO vo in deviceReadingVOs)
                {
                    _selectedDeviceReadings.Add(vo);
                    newReadingVOs.Add(vo);
                }

                foreach (Device_readingVO dvo in newReadingVOs)
                {
                    double tmpValue = 0;
                    tmpValue = dvo.getReading(CurrentMeasurementUnit + 1);

                    if (tmpValue == 0x10001)
                        continue;

                    // An rCount of 0 means no valid value since the last reset, so this value
                    // seeds min and max.
                    if (rCount == 0)
                    {
                        rMin = tmpValue;
                        rMax = tmpValue;
                    }

                    if (tmpValue < rMin)
                        rMin = tmpValue;
                    if (tmpValue > rMax)
                        rMax = tmpValue;
                    rTotal += tmpValue;
                    rCount++;

                    DateTime recordTime = dvo.Record_time;
                    ListViewItem viewItem = new ListViewItem(recordTime.ToString("dd-MM-yyyy HH:mm:ss"));
                    viewItem.SubItems.Add(DMSShare.Util.GeneralHelper.ToString(tmpValue));
                    string unit = "";
                    string mainUnit = "";
                    string mode = "";
                    try
                    {
                        // Unit texts are looked up for every row here; a lookup failure leaves
                        // them blank for that row.
                        string[] parts = APPAReading.GetDisplayUnit(CurrentMeasurementUnit).Split(";".ToCharArray());
                        unit = Culture.GetText(null, parts[0]);
                        mainUnit = Culture.GetText(null, parts[1]);
                        mode = Culture.GetText(null, parts[2]);
                    }
                    catch
                    {
                    }
                    viewItem.SubItems.Add(unit);
                    viewItem.SubItems.Add(mainUnit);
                    viewItem.SubItems.Add(mode);
                    livDeviceReading.Items.Add(viewItem);
                    // Scrolls the list so the newest row stays visible.
                    livDeviceReading.Items[livDeviceReading.Items.Count - 1].EnsureVisible();

                    // The single summary row is rebuilt after every value. The average is rTotal /
                    // rCount; for example, 1.0 and 2.0 give 1.5.
                    livSummary.Items.Clear();
                    livSummary.Items.Add(new ListViewItem());
                    livSummary.Items[0].SubItems.Add(DeviceClient.Util.DateConverter.GetAPPAUnit(CurrentMeasurementUnit));
                    livSummary.Items[0].SubItems.Add(DMSShare.Util.GeneralHelper.ToString(rMax));
                    livSummary.Items[0].SubItems.Add(DMSShare.Util.GeneralHelper.ToString(rMin));
                    livSummary.Items[0].SubItems.Add(DMSShare.Util.GeneralHelper.ToString(rTotal / rCount));

                    // The device and storage range labels are refreshed once per added row, each
                    // time on a new connection.
                    using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                    {
                        updateUI(conn);
                        conn.Close();
                    }

                    // The x title spans from the first shown row's download time to this row's.
                    zedGraphControl.GraphPane.XAxis.Title.Text = string.Format("{0}:{2}  {1}:{3}", Culture.GetText(null, "FROM"), Culture.GetText(null, "TO"), _selectedDeviceReadings[0].Download_time.ToString("dd-MM-yyyy HH:mm:ss"), dvo.Download_time.ToString("dd-MM-yyyy HH:mm:ss"));
                }

                // Decides whether this is the first data for a curve. For columns 1 and 2 it finds
                // the curve whose tag maps to that column through wrapper. If that curve has no
                // points while the row has a value in the column, the chart and stats restart
                // below.
                GraphPane pane = zedGraphControl.GraphPane;
                bool pane_update = false;
                foreach (Device_readingVO vo in newReadingVOs)
                {
                    for (int col =1; col <= 2; col++)
                    {
                        LineItem myCurve = null;
                        foreach (CurveItem item in pane.CurveList)
                        {
                            if (wrapper.getColumn((ColumnWrapper.COLUMN)item.Tag) == col)
                            {
                                myCurve = (LineItem)item;
                            }
                        }
                        if (myCurve != null)
                        {
                            double data = vo.getReading(col);
                            if (data != 0x10001)
                            {
                                IPointListEdit editPoints = myCurve.Points as IPointListEdit;
                                Console.WriteLine("col=" + col + ",editPoints.Count=" + editPoints.Count);
                                if (editPoints.Count ==0)
                                {
                                    pane_update = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (pane_update)
                        break;
                }

                // Restart: all curves are emptied, and the axis is set to start three seconds
                // before the first new row's download time and run for 30 s; a first row at
                // 10:00:05 gives 10:00:02 to 10:00:32. The stats and the list are cleared.
                if (pane_update)
                {
                    foreach (CurveItem myCurve in pane.CurveList)
                    {
                        (myCurve.Points as IPointListEdit).Clear();
                    }

                    DateTime minTime = fromTime;
                    if (newReadingVOs.Count > 0)
                    {
                        minTime = newReadingVOs[0].Download_time.AddSeconds(-3);
                    }
                    pane.XAxis.Scale.Min = (double)new XDate(minTime);
                    pane.XAxis.Scale.Max = (double)new XDate(minTime.AddSeconds(REAL_TIME_INITIAL_PERIOD));

                    rMin = 0;
                    rMax = 0;
                    rTotal = 0;
                    rCount = 0;
                    livDeviceReading.Items.Clear();

                }

                XDate t2 = new XDate(newReadingVOs[0].Record_time);

                // Points go on the first curve with download time as x, and a missing curve ends
                // the tick before the axis is touched. oldToTime tracks the newest download time
                // for the pan below.
                foreach (Device_readingVO vo in newReadingVOs)
                {
                    CurveItem myCurve = null;
                    if (pane.CurveList.Count > 0)
                    {
                        myCurve = pane.CurveList[0];
                    }
                    if (myCurve == null)
                    {
                        return;
                    }
                    double tmpValue = vo.getReading(CurrentMeasurementUnit + 1);
                    if (tmpValue != 0x10001)
                        (myCurve.Points as IPointListEdit).Add(new PointPair(new XDate(vo.Download_time), tmpValue));
                    if (vo.Download_time > oldToTime.DateTime)
                        oldToTime = new XDate(vo.Download_time);
                }

                Scale scale = this.zedGraphControl.GraphPane.XAxis.Scale;

                // Steps are kept at one unit or more. With MajorUnit and MinorUnit set to seconds
                // in CreateGraph, that means one tick per second at most.
                if (scale.MajorStep < 1)
                {
                    scale.MajorStep = 1;
                }
                if (scale.MinorStep < 1)
                {
                    scale.MinorStep = 1;
                }
                
                if (!_disableUpdate)
                {
                    // Auto-pan resumes on its own about ten seconds after the last scroll, judged
                    // by the seconds part of the elapsed time.
                    if (((TimeSpan)(DateTime.Now - _nextUpdate)).Seconds > 5)
                    {
                        _pauseUpdate = false;
                    }
                }
                if (!_disableUpdate && !_pauseUpdate)
                {
                    // Pans only when the newest point has reached the last second of the view. The
                    // width is kept and the right edge is put 1.1 s after the newest point. With a
                    // 30 s view ending at 10:00:32 and a newest point at 10:00:31.5, the view
                    // becomes 10:00:02.6 to 10:00:32.6.
                    XDate prevMax = new XDate(scale.Max);
                    prevMax.AddSeconds(-1);
                    if (oldToTime.DateTime > prevMax.DateTime)
                    {
                        double sec = scale.Max - scale.Min;
                        XDate nextMax = new XDate(oldToTime);
                        nextMax.AddSeconds(REAL_TIME_SECONDS_BEFORE + REAL_TIME_PAN_INTERVAL);
                        scale.Max = nextMax;
                        scale.Min = scale.Max - sec;
                    }
                }
                // AxisChange recalculates the scales, and Invalidate repaints the control with the
                // new points.
                zedGraphControl.AxisChange();
                this.zedGraphControl.Invalidate();
            }
        }

        /// <summary>
        /// Live-mode label formatter attached by CreateGraph. Axes other than X use their own
        /// format string. X labels are shown as HH:mm:ss whatever the visible span, since both
        /// branches return the same format.
        /// </summary>
        public String XScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {
            if (axis != pane.XAxis)
                return val.ToString(axis.Scale.Format);

            XDate date = new XDate(val);
            XDate maxVal = new XDate(axis.Scale.Max);
            XDate minVal = new XDate(axis.Scale.Min);

            if ((maxVal.DateTime - minVal.DateTime).TotalSeconds < 10)
                return date.ToString("HH:mm:ss");
            return date.ToString("HH:mm:ss");
        }

        /// <summary>
        /// Shows whether recording is on and stores the state as a bool in Tag, which
        /// btn_record_Click reads and flips.
        /// </summary>
        private void updateRecordButton(bool isRecording)
        {
            if (isRecording)
            {
                btn_record.Text = Culture.GetText(this, "btn_record_stop");
                btn_record.BackColor = Color.SkyBlue;
            }
            else
            {
                btn_record.Text = Culture.GetText(this, "btn_record_start");
                btn_record.BackColor = Color.Gray;
            }
            btn_record.Tag = isRecording;
        }

        /// <summary>
        /// Does the same for display, and also colors the panel labels through ResetDisplay, gray
        /// when display is off.
        /// </summary>
        private void updateDisplayButton(bool isDisplaying)
        {
            ResetDisplay(isDisplaying);
            if (isDisplaying)
            {
                btn_display.Text = Culture.GetText(this, "btn_display_stop");
                btn_display.BackColor = Color.SkyBlue;
            }
            else
            {
                btn_display.Text = Culture.GetText(this, "btn_display_start");
                btn_display.BackColor = Color.Gray;
            }
            btn_display.Tag = isDisplaying;
        }

        /// <summary>
        /// Toggles showing live values. It reloads the device row, takes its JSON setting or the
        /// APPAType defaults, flips the state held in the button's Tag and saves the setting back.
        /// Turning display off also turns recording off; turning it on restarts the live display
        /// timer. The buttons are updated after a 500 ms wait on the UI thread.
        /// </summary>
        private void btn_display_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(dbConn);
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
                APPAType apType = null;
                if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
                {
                    apType = (APPAType)JsonConvert.DeserializeObject(
                        _deviceVO.Device_setting,
                        typeof(APPAType));
                }
                else
                {
                    apType = APPAType.DefaultValue();
                }
                bool newStatus = (bool)btn_display.Tag;
                newStatus = !newStatus;
                btn_display.Tag = newStatus;
                apType.IsDisplayReading = newStatus;
                if (!apType.IsDisplayReading)
                {
                    apType.IsDownloadReading = false;
                }
                else
                {
                    timerLiveData.Enabled = true;
                    timerLiveData.Start();
                }

                _deviceVO.Device_setting = JsonConvert.SerializeObject(apType);
                deviceDAO.Update(_deviceVO);
                Thread.Sleep(500);
                updateDisplayButton(newStatus);
                updateRecordButton(apType.IsDownloadReading);
            }
        }

        /// <summary>
        /// Shows the stop dialog modally; its StopDownload event runs frm_Stop_StopDownload.
        /// </summary>
        private void menuItemStopDownload_Click(object sender, EventArgs e)
        {
            frm_Stop.ShowDialog();
        }

        private void panel7_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Toggles recording in the device setting in the same way. Turning it on also turns
        /// display on and starts live mode from now with an empty list, zeroed stats and a fresh
        /// graph. Turning it off only stops the real-time timer, leaving the list and chart in
        /// place. The display button is not updated here; the next timerLiveData tick does it.
        /// </summary>
        private void btn_record_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(dbConn);
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
                APPAType apType = null;
                if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
                {
                    apType = (APPAType)JsonConvert.DeserializeObject(
                        _deviceVO.Device_setting,
                        typeof(APPAType));
                }
                else
                {
                    apType = APPAType.DefaultValue();
                }
                bool newStatus = (bool)btn_record.Tag;
                newStatus = !newStatus;
                btn_record.Tag = newStatus;
                apType.IsDownloadReading = newStatus;
                if (apType.IsDownloadReading)
                {
                    apType.IsDisplayReading = true;
                    fromTime = DateTime.Now;
                    toTime = fromTime;
                    lastData = false;
                    tmrRealTimeDownload.Enabled = true;
                    tmrRealTimeDownload.Start();
                    isLiveData = true;
                    livDeviceReading.Items.Clear();
                    rMin = 0;
                    rMax = 0;
                    rTotal = 0;
                    rCount = 0;
                    _selectedDeviceReadings = new List<Device_readingVO>();
                    CreateGraph(_selectedDeviceReadings);
                }
                else
                {
                    tmrRealTimeDownload.Enabled = false;
                }

                _deviceVO.Device_setting = JsonConvert.SerializeObject(apType);
                deviceDAO.Update(_deviceVO);
                Thread.Sleep(500);
                updateRecordButton(newStatus);
            }
        }

        /// <summary>
        /// Returns from history view to live mode, starting now with an empty list and graph. rMin,
        /// rMax, rTotal and rCount are not reset here.
        /// </summary>
        private void btn_back_realtime_Click(object sender, EventArgs e)
        {
            this.isLiveData = true;
            fromTime = DateTime.Now;
            toTime = fromTime;
            lastData = false;
            tmrRealTimeDownload.Enabled = true;
            tmrRealTimeDownload.Start();
            livDeviceReading.Items.Clear();
            livDeviceReading.Items.Clear();
            _selectedDeviceReadings = new List<Device_readingVO>();
            CreateGraph(_selectedDeviceReadings);
        }

        private void deviceToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the download dialog modally; its DownloadData event runs CreateDownloadCommand
        /// while it is open.
        /// </summary>
        private void downloadMenuItem_Click(object sender, EventArgs e)
        {
            appaDownload.ShowDialog();
        }

        /// <summary>
        /// Keeps Show and Hide exclusive for points, then lets the base handler remove the symbols.
        /// </summary>
        private void menuItemHidePoint_Click(object sender, EventArgs e)
        {
            menuItemShowPoint.Checked = false;
            menuItemHidePoint.Checked = true;
            menuItemHidePoint_Click(this.zedGraphControl);
        }

        /// <summary>
        /// Keeps Show and Hide exclusive for points, then lets the base handler restore the
        /// symbols.
        /// </summary>
        private void menuItemShowPoint_Click(object sender, EventArgs e)
        {
            menuItemShowPoint.Checked = true;
            menuItemHidePoint.Checked = false;
            menuItemShowPoint_Click(this.zedGraphControl);
        }

    }
}

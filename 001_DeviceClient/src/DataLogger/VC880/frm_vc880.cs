/*
 * Shows one device's stored or live readings in a list, a summary row and a ZedGraph chart. A
 * time-range dialog drives it: when the dialog confirms, either real-time mode starts (timer on,
 * empty list and graph) or readings are loaded from SQLite for the chosen column and period. Each
 * row is decoded through VC880Reading and added to the list, while the minimum, maximum and
 * average are collected for the summary, and CreateGraph plots the same collection. The shared
 * fields isLiveData, fromTime, CurrentMeasurementUnit and _selectedDeviceReadings carry the mode
 * and the data set from the dialog handler into the graph and mouse-move code. updateUI reloads
 * the device record after each change so the stop-download menu matches the stored setting.
 */
using DeviceClient.Util;
using DMSShare;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using ZedGraph;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.VC880
{
    public partial class frm_vc880 : DeviceFormBase
    {
        private bool _compModeSettingNeedUpdate = true;
        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_vc880));
        /// <summary>
        /// Placeholder start of the period until a range is confirmed; in live mode it becomes the
        /// moment live display began and sets the left edge of the graph's time window.
        /// </summary>
        private DateTime fromTime = new DateTime(1900, 1, 1);
        /// <summary>
        /// Placeholder end of the period, overwritten with the dialog's end time or, in live mode,
        /// set equal to fromTime.
        /// </summary>
        private DateTime toTime = new DateTime(1900, 1, 1);
        private bool lastData = true;
        private DateTime _nextUpdate = DateTime.Now.AddHours(-1);
        private XDate _beforeViewAllMinDate = StaticEnum.Reading.InvalidValue;
        private XDate _beforeViewAllMaxDate = StaticEnum.Reading.InvalidValue;

        /// <summary>
        /// Builds the form for one device and subscribes to the time-range and stop dialogs before
        /// any data is loaded, so their events reach this form the first time they are used.
        /// </summary>
        public frm_vc880(String device_label, DeviceVO deviceVO)
            : base(device_label, deviceVO)
        {
            InitializeComponent();
            uegSummary.Expanded = false;

            this._deviceVO = deviceVO;
            // Column wrapper keyed by the device's definition id, so column numbers can be mapped
            // for this device model.
            wrapper = new ColumnWrapper(this._deviceVO.Device_defination_id);
            Culture.ChangeLanguage(this);
            this.Text = device_label;
            // The time-range dialog is created once and reused; its ConfirmedDateTime event is the
            // single entry point for loading history or starting live display.
            _frm_Time_Range = new frm_vc880_Time_Range(this._deviceVO);
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);

            // The stop dialog raises StopDownload, which clears the download flag in the stored
            // device setting.
            frm_Stop = new frm_stop();
            frm_Stop.StopDownload += new EventHandler(frm_Stop_StopDownload);

            intiControl();
            // Comparison-mode bounds start disabled.
            numericUpDownCompModeMax.Enabled = false;
            numericUpDownCompModeMin.Enabled = false;

            // Seven base columns; loading a period can later append four limit columns, giving
            // eleven.
            livDeviceReading.Columns.Clear();
            livDeviceReading.Items.Clear();
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 120);
            livDeviceReading.Columns.Add(Culture.GetText(null, "FUNCTION"), 80);
            livDeviceReading.Columns.Add(Culture.GetText(null, "READING"), 60);
            livDeviceReading.Columns.Add(Culture.GetText(null, "UNIT"), 50);
            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_range"), 60);
            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_subValue"), 70);
            livDeviceReading.Columns.Add(Culture.GetText(null, "MODE"), 50);

            // Reads the stored device once at start so the stop-download menu and the
            // earliest/latest labels reflect the saved state.
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
            }

            //Register Menu
            if (!GeneralHelper.isRegister()) menuItemEmailAlert.Enabled = false;

            // Real-time timer stays off until the dialog picks real-time mode.
            syncZero = true;
            this.tmrRealTimeDownload.Enabled = false;
            ResetDisplay(false);
        }

        /// <summary>
        /// Sets every visible caption from the culture text table so the form follows the selected
        /// language.
        /// </summary>
        private void intiControl()
        {
            //tool strip
            this.chartToolStripMenuItem.Text = Culture.GetText(null, "chartToolStripMenuItem");
            this.deviceToolStripMenuItem.Text = Culture.GetText(null, "deviceToolStripMenuItem");
            this.menuItemSetting.Text = Culture.GetText(null, "menuItemRecordSetting");
            this.menuItemReading.Text = Culture.GetText(null, "menuItemReading");
            this.menuItemStopDownload.Text = Culture.GetText(null, "menuItemStopDownload");
            this.menuItemDownloadData.Text = Culture.GetText(null, "menuItemDownloadData");
            this.menuItemEmailAlert.Text = Culture.GetText(null, "menuItemEmailAlert");

            // 20120119 menu item set text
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
            // The point show/hide items reuse the line show/hide caption keys, so they display the
            // same text as the line items.
            this.menuItemShowPoint.Text = Culture.GetText(null, "menuItemShowLine");
            this.menuItemHidePoint.Text = Culture.GetText(null, "menuItemHideLine");
            this.menuItemPrint.Text = Culture.GetText(null, "menuItemPrint");
            this.menuItemSaveImage.Text = Culture.GetText(null, "menuItemSaveImage");
            this.menuItemUndoZoom.Text = Culture.GetText(null, "menuItemUndoZoom");
            this.menuItemZoomOut.Text = Culture.GetText(null, "menuItemZoomOut");
            // 20120119 --- menu item end ---
            this.utabControl.Tabs[0].Text = Culture.GetText(null, "DATA");
            this.utabControl.Tabs[1].Text = Culture.GetText(null, "GRAPH");

            this.lblMode.Text = "";

            this.uegSummary.Text = Culture.GetText(null, "SUMMARY");

            // Summary column 0 is left untouched; the summary row puts an empty string there, and
            // these four columns take the measurement label, maximum, minimum and average.
            this.livSummary.Columns[1].Text = Culture.GetText(null, "MEASUREMENT");
            this.livSummary.Columns[2].Text = Culture.GetText(null, "MAX_VALUE");
            this.livSummary.Columns[3].Text = Culture.GetText(null, "MIN_VALUE");
            this.livSummary.Columns[4].Text = Culture.GetText(null, "AVG_VALUE");

            lblRange.Text = Culture.GetText(null, "PC_RANGE");
            lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
        }

        //20120323 Min and Max display and show Cursor Location
        private bool zedGraphControl_MouseMoveEvent(ZedGraph.ZedGraphControl sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Passes the readings currently on screen so the shared hover handler can look up
            // values near the cursor.
            return zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
        }

        private void zedGraphControl_ContextMenuBuilderEvent(ZedGraph.ZedGraphControl control, ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            base.zedGraphControl_ContextMenuBuilderEvent(control, menuStrip, mousePt, objState);
        }

        /// <summary>
        /// Runs when the time-range dialog closes with a choice. If the dialog was cancelled, only
        /// the UI is refreshed. In real-time mode the timer is started and the list and graph are
        /// reset, then the method returns early, skipping updateUI and the mode label. Otherwise
        /// readings are queried, listed, summarised and graphed, and the dialog is closed only
        /// after data was found.
        /// </summary>
        private void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            //Stop realtime thread
            if (!_frm_Time_Range.IsCancel)
            {
                // The timer is stopped before the new choice is applied, so a running live
                // download does not write into the list while it is being rebuilt.
                this.tmrRealTimeDownload.Enabled = false;
            }

            // Disables the dialog while the query runs; every path below re-enables it.
            _frm_Time_Range.disableForm(true);
            ArrayList devices = null;

            using (var conn = DBConnUtil.Instance().GetConn())
            {
                if (!_frm_Time_Range.IsCancel)
                {
                    // The chosen measurement column drives both the SQL filter and the value read
                    // from each row.
                    CurrentMeasurementUnit = _frm_Time_Range.currentMeasurement;
                    this.fromTime = _frm_Time_Range.FromTime;
                    this.toTime = _frm_Time_Range.ToTime;
                    this.isLiveData = false;
                    if (_frm_Time_Range.RealTime)
                    {
                        // start thread for real time download
                        this.tmrRealTimeDownload.Enabled = true;
                        this.tmrRealTimeDownload.Start();

                        //Close the time range child form
                        _frm_Time_Range.Close();
                        _frm_Time_Range.disableForm(false);

                        // reset all the statistics & graph
                        rMin = 0.0;
                        rMax = 0.0;
                        rTotal = 0.0;
                        rCount = 0.0;
                        menuItemStopDownload.Enabled = true;

                        // Setting both ends to now makes the graph window start at the current
                        // time and hides older rows from the live view.
                        fromTime = DateTime.Now; // Effect the datatime filtering from now on
                        toTime = fromTime;
                        isLiveData = true;

                        livDeviceReading.Items.Clear();
                        livDeviceReading.Columns.Clear();
                        livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 120);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "FUNCTION"), 80);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "READING"), 60);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "UNIT"), 50);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_range"), 60);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_subValue"), 70);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "MODE"), 50);
                        // An empty list makes CreateGraph draw an empty curve with the live time
                        // axis, ready for timer-driven points.
                        _selectedDeviceReadings = new List<Device_readingVO>();
                        CreateGraph(_selectedDeviceReadings);
                        return;
                    }
                    else if (!_frm_Time_Range.RealTime)
                    {
                        //------------------------------------Start Retrive Data-------------------------------
                        Device_readingDAO device_readingDAO = new Device_readingDAO(conn);

                        // With DownloadAll the time clause is dropped and every stored row for the
                        // device is fetched.
                        if (!_frm_Time_Range.DownloadAll)
                        {
                            ArrayList wheres = new ArrayList();
                            wheres.Add("device_id = " + (_deviceVO.Device_id));
                            // Times are written as "yyyy-MM-dd HH:mm:ss" text, whose string order
                            // matches time order, so SQLite's text comparison selects the
                            // inclusive range from FromTime to ToTime.
                            wheres.Add("record_time >= '" + _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss") + "' AND record_time <= '" + _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                            // The column name is built from the unit number, so unit 3 filters on
                            // col3_reading; rows holding the invalid marker in that column are
                            // excluded.
                            wheres.Add("col" + CurrentMeasurementUnit + "_reading != " + StaticEnum.Reading.InvalidValue);
                            devices = device_readingDAO.Search(wheres);
                        }
                        else
                        {
                            ArrayList wheres = new ArrayList();
                            wheres.Add("device_id = " + (_deviceVO.Device_id));
                            wheres.Add("col" + CurrentMeasurementUnit + "_reading != " + StaticEnum.Reading.InvalidValue);
                            devices = device_readingDAO.Search(wheres);
                        }
                    }

                    // Despite their names, doubleTotal ends as the minimum and doubleCount as the
                    // maximum of the listed readings; doubleSum feeds the average.
                    double doubleReading = 0;
                    double doubleTotal = 0;
                    double doubleCount = 0;
                    double doubleSum = 0;

                    // An empty or null result goes to the else branch, which shows a message and
                    // returns while the dialog stays open.
                    if (devices != null && devices.Count > 0)
                    {
                        // reset all the statistics & graph
                        rMin = 0.0;
                        rMax = 0.0;
                        rTotal = 0.0;
                        rCount = 0.0;
                        livDeviceReading.Items.Clear();
                        // The column set is rebuilt whenever the rows are replaced, which drops any
                        // four limit columns that a previous load appended.
                        livDeviceReading.Columns.Clear();
                        livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 120);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "FUNCTION"), 80);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "READING"), 60);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "UNIT"), 50);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_range"), 60);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_subValue"), 70);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "MODE"), 50);
                        _selectedDeviceReadings = new List<Device_readingVO>();

                        // Rows are copied into _selectedDeviceReadings, which the graph and the
                        // mouse-move handler then share.
                        if (!_frm_Time_Range.RealTime)
                        {
                            foreach (Device_readingVO deviceReadingVO in devices)
                            {
                                _selectedDeviceReadings.Add(deviceReadingVO);
                            }

                            // The first valid reading seeds both the minimum and the maximum; for
                            // readings 5, 2 and 8 the minimum goes 5, 2, 2 and the maximum goes 5,
                            // 5, 8.
                            bool first = true;

                            foreach (Device_readingVO deviceReadingVO in _selectedDeviceReadings)
                            {
                                doubleReading = 0.0;
                                String strReading = "";

                                doubleReading = deviceReadingVO.getReading(CurrentMeasurementUnit);
                                // Rows whose chosen column holds the invalid marker get no list
                                // row and no part in the statistics.
                                if (doubleReading != StaticEnum.Reading.InvalidValue)
                                {
                                    if (first)
                                    {
                                        doubleTotal = doubleReading;
                                        doubleCount = doubleReading;
                                        first = false;
                                    }

                                    var item = new ListViewItem(deviceReadingVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                                    strReading = GeneralHelper.ToString(doubleReading);
                                    string modeAndScale = "";
                                    string scale = "";
                                    string unit = "";
                                    string subVal = "";
                                    string primValNew = "";
                                    // GetDisplayUnit gives a ";"-separated mode, scale and unit; a
                                    // shorter string throws on indexing, and the empty catch keeps
                                    // whatever parts were set before the throw.
                                    try
                                    {
                                        // "mode-scale-unit" may return "-" for certain fields, if no information available
                                        string[] devMode = VC880Reading.GetDisplayUnit(CurrentMeasurementUnit).Split(";".ToCharArray());
                                        modeAndScale = devMode[0];
                                        scale = devMode[1];
                                        unit = devMode[2];
                                    }
                                    catch
                                    {
                                    }

                                    // The range column's stored number is turned into display text
                                    // using the scale and mode decoded above.
                                    subVal = VC880Reading.ConvertToFormattedRange(deviceReadingVO.getReading((int)VC880Reading.CUSTOM_COLUMN.RANGE_COLUMN), scale, modeAndScale);
                                    // A valid judge result marks a comparison-mode reading, which
                                    // gets the four limit columns instead of the sub-value and
                                    // mode.
                                    if (deviceReadingVO.getReading((int)VC880Reading.CUSTOM_COLUMN.JUDGE_RESULT) != StaticEnum.Reading.InvalidValue)
                                    {

                                        // The limit columns are appended once per load, when the
                                        // first comparison row appears; the count check (7 base
                                        // plus 4) stops repeats.
                                        if (livDeviceReading.Columns.Count != 11)
                                        {
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_lowLimit"), 70);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_highLimit"), 70);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_judgeMode"), 80);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_judgeResult"), 90);
                                        }

                                        string lowLimit = "";
                                        string highLimit = "";
                                        string judgeMode = "";
                                        string judgR = "";

                                        // The low limit is taken from the sub-value column and the
                                        // high limit from its own column, both as raw numbers.
                                        lowLimit = deviceReadingVO.getReading((int)VC880Reading.CUSTOM_COLUMN.SUBVALUE_COLUMN).ToString();
                                        highLimit = deviceReadingVO.getReading((int)VC880Reading.CUSTOM_COLUMN.HIGH_LIMIT_COLUMN).ToString();
                                        judgeMode = VC880Reading.GetCompModeJudgeModeName(deviceReadingVO.getReading((int)VC880Reading.CUSTOM_COLUMN.JUDGE_MODE));
                                        judgR = VC880Reading.GetCompModeJudgeResultName(deviceReadingVO.getReading((int)VC880Reading.CUSTOM_COLUMN.JUDGE_RESULT));

                                        // Sub-items fill the columns by position after the time,
                                        // so scale lands under FUNCTION, the reading under READING
                                        // and modeAndScale under UNIT; the two "--" entries fill
                                        // the sub-value and mode columns ahead of the four limits.
                                        item.SubItems.Add(scale);
                                        item.SubItems.Add(strReading);
                                        item.SubItems.Add(modeAndScale);
                                        item.SubItems.Add(subVal);
                                        item.SubItems.Add("--");
                                        item.SubItems.Add("--");
                                        item.SubItems.Add(lowLimit);
                                        item.SubItems.Add(highLimit);
                                        item.SubItems.Add(judgeMode);
                                        item.SubItems.Add(judgR);
                                    }
                                    else
                                    {
                                        // Column 51 supplies the sub-value text when it is valid;
                                        // otherwise that cell stays empty.
                                        if (deviceReadingVO.getReading(51) != StaticEnum.Reading.InvalidValue)
                                        {
                                            primValNew = deviceReadingVO.getReading(51).ToString();
                                        }
                                        item.SubItems.Add(scale);
                                        item.SubItems.Add(strReading);
                                        item.SubItems.Add(modeAndScale);
                                        item.SubItems.Add(subVal);
                                        item.SubItems.Add(primValNew);
                                        item.SubItems.Add(unit);
                                    }

                                    livDeviceReading.Items.Add(item);
                                    // Minimum, maximum and sum are updated only for rows that were
                                    // listed, after the first row has seeded min and max.
                                    if (doubleReading < doubleTotal)
                                        doubleTotal = doubleReading;

                                    if (doubleReading > doubleCount)
                                        doubleCount = doubleReading;

                                    doubleSum += doubleReading;
                                }
                            }

                            UtilHelper.formatListView(this.livDeviceReading, 1);

                            // The graph is drawn from the same collection as the list, so both
                            // show the same period.
                            CreateGraph(_selectedDeviceReadings);
                            _frm_Time_Range.Close();
                            _frm_Time_Range.disableForm(false);

                            Device_definationDAO deviceDefinationDAO = new Device_definationDAO(conn);
                            Device_definationVO deviceDefinationVO = deviceDefinationDAO.Get(_deviceVO.Device_defination_id);

                            this.livSummary.Items.Clear();

                            // The summary row's first cell is left empty; the label is scale, mode
                            // and unit with any "-" shown as blank.
                            ListViewItem listViewItem = new ListViewItem("");
                            String[] devUnit = VC880Reading.GetDisplayUnit(CurrentMeasurementUnit).Split(";".ToCharArray());
                            string mode = devUnit[0] == "-" ? "" : devUnit[0];
                            string scaleVal = devUnit[1] == "-" ? "" : devUnit[1];
                            string unitVal = devUnit[2] == "-" ? "" : devUnit[2];
                            listViewItem.SubItems.Add(scaleVal + " " + mode + " " + unitVal);
                            listViewItem.SubItems.Add(GeneralHelper.ToString(doubleCount));
                            listViewItem.SubItems.Add(GeneralHelper.ToString(doubleTotal));
                            // The average divides the sum by the number of loaded rows and shows
                            // two decimals; readings 2, 4 and 6 give 12 / 3 = 4.00.
                            listViewItem.SubItems.Add((doubleSum / _selectedDeviceReadings.Count).ToString("N2"));
                            this.livSummary.Items.Add(listViewItem);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
                        _frm_Time_Range.disableForm(false);
                        return;
                    }
                }
                else
                {
                    // A cancelled dialog changes no data, but the UI is still refreshed below and
                    // the label switches to history mode unless live data is running.
                    _frm_Time_Range.disableForm(false);
                }

                // Reloads the device after any outcome except the early returns, so menu state
                // follows the stored setting.
                updateUI(conn);
                conn.Close();
            }
            // Live mode keeps its own label; any other completion switches the label to history.
            if (!this.isLiveData)
            {
                this.lblMode.Text = Culture.GetText(this, "lblMode_history");
            }
        }

        /// <summary>
        /// Replaces _deviceVO with the stored record, then enables the stop-download item and
        /// prepares the earliest/latest labels according to whether the device is in real-time
        /// mode.
        /// </summary>
        private void updateUI(SQLiteConnection conn)
        {
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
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
        /// Clears the download flag inside the JSON device setting, saves the record and refreshes
        /// the menus. If no connection is available, it returns with only the in-memory setting
        /// changed and no message shown.
        /// </summary>
        void frm_Stop_StopDownload(object sender, EventArgs e)
        {
            // The setting is a JSON document; only IsDownloadReading changes, and the other fields
            // are written back as they were parsed.
            APPAType APPATypeVO = (APPAType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(APPAType));
            APPATypeVO.IsDownloadReading = false;
            _deviceVO.Device_setting = JsonConvert.SerializeObject(APPATypeVO);

            using (var conn = DBConnUtil.Instance().GetConn())
            {
                if (conn == null)
                {
                    return;
                }

                DeviceDAO deviceDAO = new DeviceDAO(conn);
                deviceDAO.Update(_deviceVO);

                // Rereading the device here disables the stop-download item once the saved setting
                // is no longer in real-time mode.
                updateUI(conn);
                conn.Close();
            }

            MessageBox.Show(Culture.GetText(null, "STOP_REALTIME"), Culture.GetText(null, "DMS"));
        }

        private void prepareData()
        {
        }

        /// <summary>
        /// Forwards to CreateGraph.
        /// </summary>
        private void PrepareGraph(List<Device_readingVO> deviceReadingVOs)
        {
            CreateGraph(deviceReadingVOs);
        }

        /// <summary>
        /// Rebuilds the chart for one measurement column from the given readings. A null list
        /// disables the control but still adds an empty curve; a failed database connection returns
        /// after curves were cleared and adds none. Live mode uses a fixed one-second time axis
        /// starting at fromTime, and history uses an automatic date axis.
        /// </summary>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs)
        {
            zedGraphControl.Enabled = true;
            // A new master pane is made on every call, sized from the control with a small margin.
            zedGraphControl.MasterPane = new MasterPane("", new System.Drawing.RectangleF(this.zedGraphControl.Top, this.zedGraphControl.Left, this.zedGraphControl.Width - 4, this.zedGraphControl.Height - 20));

            if (zedGraphControl.GraphPane == null)
            {
                zedGraphControl.GraphPane = new GraphPane(new System.Drawing.RectangleF(this.zedGraphControl.Top + this.zedGraphControl.MasterPane.Margin.Top,
                    this.zedGraphControl.Left + this.zedGraphControl.MasterPane.Margin.Left,
                    this.zedGraphControl.MasterPane.Rect.Width - 2 * this.zedGraphControl.MasterPane.Margin.Right,
                    this.zedGraphControl.MasterPane.Rect.Height - 2 * this.zedGraphControl.MasterPane.Margin.Bottom), "", "", "");
            }

            // Old curves are removed so repeated calls show only the current column.
            zedGraphControl.GraphPane.CurveList.Clear();
            PointPairList list = new PointPairList();
            PointPairList list2 = new PointPairList();

            // The previous format handler is removed before any new one is added, so repeated
            // calls never stack handlers on the X axis.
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

            Device_definationVO device_definationVO = null;
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                if (conn == null)
                {
                    return;
                }

                Device_definationDAO device_definationDAO = new Device_definationDAO(conn);
                device_definationVO = device_definationDAO.Get(_deviceVO.Device_defination_id);
                // The Y axis title is the localised name of the chosen column taken from the
                // device definition.
                myPane.YAxis.Title.Text = Culture.GetText(null, device_definationVO.getColumnName(this.CurrentMeasurementUnit));
                conn.Close();
            }

            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;

            if (deviceReadingVOs != null)
            {
                zedGraphControl.Enabled = true;

                double referenceValue = 0d;
                double val = 0;

                foreach (Device_readingVO deviceReadingVO in deviceReadingVOs)
                {
                    // The X value is rebuilt from date parts down to the second, so sub-second
                    // parts of the record time are dropped.
                    XDate xValue = new XDate(deviceReadingVO.Record_time.Year, deviceReadingVO.Record_time.Month, deviceReadingVO.Record_time.Day, deviceReadingVO.Record_time.Hour, deviceReadingVO.Record_time.Minute, deviceReadingVO.Record_time.Second);
                    referenceValue = xValue;
                    val = deviceReadingVO.getReading(this.CurrentMeasurementUnit);

                    if (val != StaticEnum.Reading.InvalidValue)
                    {
                        // Each point carries the reading object as its tag, so code that finds a
                        // point can reach the full record.
                        list.Add(new PointPair(referenceValue, val, (double)1, deviceReadingVO));
                    }
                }
            }
            else
            {
                zedGraphControl.Enabled = false;
            }

            DeviceColor dc = new DeviceColor(_deviceVO.Device_id);
            // The colour comes from the device id, so each device keeps the same colour; markers
            // appear only when the show-point item is checked.
            LineItem curve = myPane.AddCurve(Culture.GetText(null, device_definationVO.getColumnName(this.CurrentMeasurementUnit)), list, dc.getColor(0), this.menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
            curve.Symbol.Border.Color = dc.getColor(0);
            // The curve tag holds the measurement column number it was drawn for.
            curve.Tag = this.CurrentMeasurementUnit;

            if (!isLiveData)
            {
                myPane.XAxis.Title.Text = Culture.GetText(null, "TIME");
                // History labels put the time over the date on two lines.
                myPane.XAxis.Scale.Format = "HH:mm:ss\r\ndd-MM-yyyy";
                myPane.XAxis.Type = AxisType.Date;
                myPane.XAxis.Scale.FormatAuto = false;
                zedGraphControl.PointDateFormat = "dd-MM-yyyy HH:mm:ss";
            }
            else
            {
                myPane.XAxis.Scale.Format = "HH:mm:ss";
                // Live mode fixes both major and minor steps at one second and turns off automatic
                // stepping.
                myPane.XAxis.Scale.MajorUnit = DateUnit.Second;
                myPane.XAxis.Scale.MinorUnit = DateUnit.Second;
                myPane.XAxis.Type = AxisType.Date;
                zedGraphControl.PointDateFormat = "HH:mm:ss";
                myPane.XAxis.Scale.FormatAuto = false;
                myPane.XAxis.Scale.MajorStep = 1;
                myPane.XAxis.Scale.MinorStep = 1;
                myPane.XAxis.Scale.MajorStepAuto = false;
                myPane.XAxis.Scale.MinorStepAuto = false;
                myPane.XAxis.Scale.IsPreventLabelOverlap = true;
                // The live window spans REAL_TIME_INITIAL_PERIOD seconds from fromTime.
                myPane.XAxis.Scale.Min = new XDate(this.fromTime);
                myPane.XAxis.Scale.Max = new XDate(fromTime.AddSeconds(REAL_TIME_INITIAL_PERIOD));
            }

            // AxisChange recalculates the scales after points and settings change, which the
            // control needs before it redraws.
            zedGraphControl.AxisChange();
            // A fresh graph always shows lines, so the line menu checks are reset to match.
            this.menuItemShowLine.Checked = true;
            this.menuItemHideLine.Checked = false;
        }

        /// <summary>
        /// Replaces the list rows with parsed store rows, filling only the first three columns; a
        /// null result leaves the list unchanged.
        /// </summary>
        private void processDataStore(String dataFile)
        {
            var stores = APPAReading.processDataStore(dataFile);

            if (stores != null)
            {
                livDeviceReading.Items.Clear();

                foreach (string[] row in stores)
                {
                    var item = new ListViewItem();
                    item.Text = row[0];
                    item.SubItems.Add(row[1]);
                    item.SubItems.Add(row[2]);
                    livDeviceReading.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Same as processDataStore, but for the data-log format parsed by APPAReading.
        /// </summary>
        private void processDataLog(String dataFile)
        {
            var logs = APPAReading.processDataLog(dataFile);

            if (logs != null)
            {
                livDeviceReading.Items.Clear();

                foreach (string[] row in logs)
                {
                    var item = new ListViewItem();
                    item.Text = row[0];
                    item.SubItems.Add(row[1]);
                    item.SubItems.Add(row[2]);
                    livDeviceReading.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Reports success without building any command.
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
            exportCSV(this.livDeviceReading, true);
        }
        /// <summary>
        /// One format per base column in display order: record time as a date, reading as a number,
        /// the rest as text.
        /// </summary>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            var colFormats = new List<ColumnFormat>
            {
                new ColumnFormat { Format = ColumnFormat.FormatType.DateTime },
                new ColumnFormat { Format = ColumnFormat.FormatType.String },
                new ColumnFormat { Format = ColumnFormat.FormatType.Float },
                new ColumnFormat { Format = ColumnFormat.FormatType.String },
                new ColumnFormat { Format = ColumnFormat.FormatType.String },
                new ColumnFormat { Format = ColumnFormat.FormatType.String },
                new ColumnFormat { Format = ColumnFormat.FormatType.String }
            };

            
            exportXLS(this.livDeviceReading, colFormats, true);
            
        }

    }
}

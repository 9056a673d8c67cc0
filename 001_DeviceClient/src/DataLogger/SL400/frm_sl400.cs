/*
 * Shows one device's stored readings as a list, a per-column max/min/average summary and a
 * two-curve graph, and can switch to a live mode that polls for newly downloaded readings once a
 * second. A load starts from the time-range dialog: its ConfirmedDateTime handler picks the rows,
 * resets the summary accumulators and rebuilds the graph through CreateGraph. In live mode that
 * handler only sets the time window and starts timerLiveData. The tick then queries the next
 * window, appends rows, updates the summary and adds points to the curves, which it finds by their
 * Tag. The form state is shared across handlers: fromTime/toTime, isLiveData,
 * _selectedDeviceReadings, the reading* accumulator arrays and the _pauseUpdate/_disableUpdate
 * flags. updateUI re-reads the device record and sets which menu items are enabled, so most
 * handlers end by calling it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;
using log4net;
using Newtonsoft.Json;
using System.IO;
using System.Threading;
using SQLite = System.Data.SQLite;

using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.SL400
{
    public partial class frm_sl400 : DeviceFormBase
    {
        /// <summary>
        /// The live-mode constants are in seconds unless noted. REAL_TIME_INITIAL_PERIOD is the
        /// width of the first live window on the x axis. REAL_TIME_SHOW_TIME_THRESHOLD sizes the
        /// summary arrays and caps the query attempts per tick.
        /// </summary>
        private const int REAL_TIME_SECONDS_BEFORE = 1;
        private const double REAL_TIME_PAN_INTERVAL = 0.1;
        private const double REAL_TIME_INITIAL_PERIOD = 30;
        private const int ROLLING_POINT = 1000;
        private const int REAL_TIME_SHOW_TIME_THRESHOLD = 10;

        /// <summary>
        /// Logger used by the live tick to record whether a poll returned data.
        /// </summary>
        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_sl400));
        /// <summary>
        /// Holds the x-axis label handler attached in live mode, so CreateGraph can detach it
        /// before attaching a new one and never stacks two subscriptions.
        /// </summary>
        private ZedGraph.Axis.ScaleFormatHandler scaleHandler;
        /// <summary>
        /// All readings currently shown. A load replaces the list, and each live tick appends to
        /// it. The first element gives the start of the live axis title, and the mouse-move lookup
        /// uses the list outside live mode.
        /// </summary>
        private List<Device_readingVO> _selectedDeviceReadings;
        /// <summary>
        /// Created once in the constructor and reused for every load. Its ConfirmedDateTime event
        /// carries the user's choice back to this form.
        /// </summary>
        private frm_Time_Range _frm_Time_Range;
        private frm_stop frm_Stop;
        private DeviceVO _deviceVO;
        /// <summary>
        /// Device definition that names up to ten reading columns by position (1..10). Every column
        /// loop stops at the first empty name.
        /// </summary>
        private Device_definationVO dfVO;
        /// <summary>
        /// Maps column names and column enums to reading indices for this device definition. Rows,
        /// summary and graph all read values through it.
        /// </summary>
        private ColumnWrapper wrapper;
        private bool isLiveData;
        /// <summary>
        /// Start and end of the current query window. 1900-01-01 stands for "not set yet". In live
        /// mode each tick moves the window forward from the previous toTime.
        /// </summary>
        private DateTime fromTime = new DateTime(1900, 1, 1);
        private DateTime toTime = new DateTime(1900, 1, 1);
        /// <summary>
        /// True when the previous live poll got a list back, which lets the next tick move past the
        /// window just read. It is false only after a null result, so that window is queried again.
        /// </summary>
        private bool lastData = true;

        /// <summary>
        /// Builds the form in a fixed order: controls and localized texts first, then the dialogs
        /// and graph handlers, an empty graph, and finally the list and summary columns taken from
        /// the device definition.
        /// </summary>
        public frm_sl400(String device_label, DeviceVO deviceVO)
            : base(device_label, deviceVO)
        {
            InitializeComponent();
            // The summary box starts collapsed. Its rows are still built below so later loads can
            // fill them.
            this.uegSummary.Expanded = false;
            this.intiControl();
            _deviceVO = deviceVO;
            wrapper = new ColumnWrapper(_deviceVO.Device_defination_id);

            this.Text = device_label;

            // The second argument is passed as false when the dialog is built. Its real-time
            // option is set later from the device settings each time the dialog is opened.
            _frm_Time_Range = new frm_Time_Range(_deviceVO, false);
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);

            frm_Stop = new frm_stop();
            frm_Stop.StopDownload += new EventHandler(frm_stop_StopDownload);

            // Added on top of the context-menu handler wired in InitializeComponent, so both run
            // when the graph's context menu is built.
            zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(MyContextMenuBuilder);
            zedGraphControl.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseMoveEvent);

            this.zedGraphControl.Enabled = false;
            // Passing null makes CreateGraph add the two empty curves and disable the graph
            // control until data is loaded. The live tick depends on those tagged curves existing.
            this.CreateGraph(null);

            //tabDeviceReading
            livDeviceReading.Columns.Clear();
            // The four fixed columns from InitializeComponent are replaced by a record-time column
            // plus one column per defined reading.
            livDeviceReading.Columns.Add(DeviceClient.Util.Culture.GetText(null, "RECORD_TIME"), 150);

            SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetConn();
            try
            {
                Device_definationDAO ddao = new Device_definationDAO(dbConn);
                dfVO =ddao.Get( deviceVO.Device_defination_id);
                ColumnWrapper wrapper = new ColumnWrapper(deviceVO.Device_defination_id);
                // Goes through at most ten definition columns and stops at the first empty name.
                // For example, a definition with three names gives four list columns and three
                // summary rows.
                for (int i = 1; i <= 10; i++)
                {
                    string column = dfVO.getColumnName(i);
                    if (column == "")
                    {
                        break;
                    }
                    livDeviceReading.Columns.Add(Culture.GetText(null, column) + " " + wrapper.getColumnUnit(column), 150);

                    //summary
                    ListViewItem item = new ListViewItem(column);
                    item.SubItems.Add(Culture.GetText(null, column) + " " + wrapper.getColumnUnit(column));
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    livSummary.Items.Add(item);

                    // Re-reads the device record and sets the menu state and the earliest/latest
                    // date labels through updateUI.
                    updateUI(dbConn);
                }
            }
            finally
            {
                if (dbConn != null)
                {
                    dbConn.Dispose();
                }
            }

            // The email-alert item stays disabled unless the registration check passes.
            if (!GeneralHelper.isRegister())
            {
                this.menuItemEmailAlert.Enabled = false;
            }
            syncZero = true;
        }

        /// <summary>
        /// Runs when the stop dialog confirms. It turns off AutoDownload in the device's JSON
        /// settings, saves the device, and refreshes the menus, so that updateUI and the live tick
        /// see the device as no longer in real-time mode.
        /// </summary>
        void frm_stop_StopDownload(object sender, EventArgs e)
        {
            SL400Type st = (SL400Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(SL400Type));
            st.AutoDownload = false;
            _deviceVO.Device_setting = JsonConvert.SerializeObject(st);

            using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                // If no connection is returned, the handler leaves without saving. The changed
                // settings then exist only on the in-memory device object.
                if (dbConn == null)
                    return;

                DeviceDAO dao = new DeviceDAO(dbConn);
                dao.Update(_deviceVO);

                updateUI(dbConn);
                dbConn.Close();
            }

            MessageBox.Show(Culture.GetText(null, "STOP_REALTIME"), Culture.GetText(null, "DMS"));
        }

        /// <summary>
        /// Replaces _deviceVO with the stored record, so any unsaved change to the in-memory object
        /// is dropped. In real-time mode, Stop is enabled and Download and Line Color are disabled;
        /// otherwise the reverse. Both paths refresh the PC range date labels.
        /// </summary>
        void updateUI(SQLite.SQLiteConnection conn)
        {
            DeviceDAO deviceDao = new DeviceDAO(conn);
            _deviceVO = deviceDao.Get(_deviceVO.Device_id);
            if (GeneralHelper.inRealTimeMode(_deviceVO))
            {
                this.menuItemStopDownload.Enabled = true;
                this.menuItemDownloadData.Enabled = false;
                this.menuItemLineChart.Enabled = false;
                this.initReading(true, this.lblEarliestDate, this.lblLatestDate);
            }
            else
            {
                this.menuItemStopDownload.Enabled = false;
                this.menuItemDownloadData.Enabled = true;
                this.menuItemLineChart.Enabled = true;
                this.initReading(false, this.lblEarliestDate, this.lblLatestDate);
            }
        }

        /// <summary>
        /// Replaces every menu, button, tab, summary header and label text with its localized text
        /// from Culture.
        /// </summary>
        private void intiControl()
        {

            this.chartToolStripMenuItem.Text = Culture.GetText(null, "chartToolStripMenuItem");
            this.deviceToolStripMenuItem.Text = Culture.GetText(null, "deviceToolStripMenuItem");
            this.menuItemSetting.Text = Culture.GetText(null, "menuItemSetting");
            this.menuItemReading.Text = Culture.GetText(null, "menuItemReading");
            this.menuItemStopDownload.Text = Culture.GetText(null, "menuItemStopDownload");
            this.menuItemDownloadData.Text = Culture.GetText(null, "menuItemDownloadData");
            this.menuItemEmailAlert.Text = Culture.GetText(null, "menuItemEmailAlert");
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
            // The point Show/Hide items use the same text keys as the line Show/Hide items.
            this.menuItemShowPoint.Text = Culture.GetText(null, "menuItemShowLine");
            this.menuItemHidePoint.Text = Culture.GetText(null, "menuItemHideLine");
            this.menuItemPrint.Text = Culture.GetText(null, "menuItemPrint");
            this.menuItemSaveImage.Text = Culture.GetText(null, "menuItemSaveImage");
            this.menuItemUndoZoom.Text = Culture.GetText(null, "menuItemUndoZoom");
            this.menuItemZoomOut.Text = Culture.GetText(null, "menuItemZoomOut");
            this.menuItemViewAllData.Text = Culture.GetText(null, "menuItemViewAllData");

            this.btnExport.Text = Culture.GetText(null, "btnExport");
            this.btnExportExcel.Text = Culture.GetText(null, "btnExportExcel");
            // The tab order is Data then Graph, as added in InitializeComponent, so index 0 and
            // index 1 depend on that order.
            this.utabControl.Tabs[0].Text = Culture.GetText(null, "DATA");
            this.utabControl.Tabs[1].Text = Culture.GetText(null, "GRAPH");
            this.lbAllData.Text = Culture.GetText(null, "ALL_DATA");
            this.uegSummary.Text = Culture.GetText(null, "SUMMARY");
            // Summary column 0 is skipped because it holds the hidden raw column name.
            this.livSummary.Columns[1].Text = Culture.GetText(null, "MEASUREMENT");
            this.livSummary.Columns[2].Text = Culture.GetText(null, "MAX_VALUE");
            this.livSummary.Columns[3].Text = Culture.GetText(null, "MIN_VALUE");
            this.livSummary.Columns[4].Text = Culture.GetText(null, "AVG_VALUE");
            
            this.lblRange.Text = Culture.GetText(null, "PC_RANGE");
            this.lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            this.lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
        }

        /// <summary>
        /// In live mode it returns true without the point lookup. Otherwise it passes the shown
        /// readings to the shared handler so it can match the hovered point.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (isLiveData)
            {
                return true;
            }

            return this.zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
        }

        /// <summary>
        /// Running statistics per definition column, indexed by column position minus one. Only
        /// indices 0 to 9 are reached by the ten-column loops. A count of 0 marks a column whose
        /// min and max are still unset.
        /// </summary>
        private double[] readingMin = new double[REAL_TIME_SHOW_TIME_THRESHOLD + 1];
        private double[] readingMax = new double[REAL_TIME_SHOW_TIME_THRESHOLD + 1];
        private double[] readingTotal = new double[REAL_TIME_SHOW_TIME_THRESHOLD + 1];
        private int[] readingCount = new int[REAL_TIME_SHOW_TIME_THRESHOLD + 1];

        /// <summary>
        /// Re-reads the device before opening the settings dialog, so the dialog edits the stored
        /// settings. It re-reads again afterwards so the form and menus reflect whatever the dialog
        /// saved.
        /// </summary>
        private void settingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceDAO deviceDao = null;
            using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                deviceDao = new DeviceDAO(dbConn);
                this.SetDeviceVO(deviceDao.Get(this.DeviceVO.Device_id));
            }
            
            frm_sl400_setting setting = new frm_sl400_setting(this.Text, this.DeviceVO);
            setting.ShowDialog();


            using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                deviceDao = new DeviceDAO(dbConn);
                this.SetDeviceVO(deviceDao.Get(this.DeviceVO.Device_id));
                
                updateUI(dbConn);
            }
            setting.Dispose();
        }

        /// <summary>
        /// Handles the time-range dialog's confirmation. The dialog is disabled while loading and
        /// is closed only when data was found or live mode was chosen. With no data it shows a
        /// message and is re-enabled, so the user can pick another range.
        /// </summary>
        private void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            bool OK = true;

            _frm_Time_Range.disableForm(true);
            if (!_frm_Time_Range.IsCancel)
            {
                fromTime = _frm_Time_Range.FromTime;
                toTime = _frm_Time_Range.ToTime;
                // Any running live session is stopped first, so the timer never runs against
                // readings or accumulators that are being replaced below.
                isLiveData = false;
                timerLiveData.Stop();
                if (_frm_Time_Range.RealTime)
                {
                    using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
                    {
                        Device_readingDAO deviceDao = new Device_readingDAO(dbConn);
                        // Live mode starts its window at the current time, so only readings
                        // downloaded from now on are picked up by the tick.
                        fromTime = DateTime.Now;
                    }
                    toTime = fromTime;
                    isLiveData = true;
                }

                ArrayList list = null;
                if (OK)
                {
                    if (!isLiveData)
                    {
                        using (SQLite.SQLiteConnection dbConn2 = DBConnUtil.Instance().GetConn())
                        {
                            Device_readingDAO dao = new Device_readingDAO(dbConn2);
                            // The query uses the dialog's own times formatted as "yyyy-MM-dd
                            // HH:mm:ss", or every reading of the device when "download all" is
                            // chosen.
                            if (!_frm_Time_Range.DownloadAll)
                            {
                                list = dao.GetByPeriod(this.DeviceVO.Device_id, _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"),
                            _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            }
                            else
                            {
                                list = dao.GetAll(this.DeviceVO.Device_id);
                            }
                            dbConn2.Close();
                        }
                    }

                    // Live mode goes ahead even with no rows, because its data comes later from
                    // timerLiveData_Tick.
                    if ((list != null && list.Count > 0) || isLiveData)
                    {
                        livDeviceReading.Items.Clear();
                        _selectedDeviceReadings = new List<Device_readingVO>();
                        // Resets the accumulators for columns 0 to 9 so the summary covers only
                        // this load. In live mode it also resets them for the session the tick
                        // keeps adding to.
                        for (int i = 0; i < REAL_TIME_SHOW_TIME_THRESHOLD; i++)
                        {
                            readingMin[i] = 0;
                            readingMax[i] = 0;
                            readingTotal[i] = 0;
                            readingCount[i] = 0;
                        }

                        if (!isLiveData)
                        {
                            foreach (Device_readingVO vo in list)
                            {
                                _selectedDeviceReadings.Add(vo);
                            }

                            foreach (Device_readingVO vo in _selectedDeviceReadings)
                            {
                                DateTime dt = vo.Record_time;
                                // The first list cell is the record time. Each defined column then
                                // adds one cell, left empty for an invalid reading, so cells stay
                                // aligned with the headers.
                                ListViewItem item = new ListViewItem(dt.ToString("dd-MM-yyyy HH:mm:ss"));
                                //only covers 10 columns
                                for (int i = 1; i <= 10; i++)
                                {
                                    string column = dfVO.getColumnName(i);
                                    if (column == "")
                                    {
                                        break;
                                    }
                                    if (vo.getReading(wrapper.getColumn(column)) != DMSShare.StaticEnum.Reading.InvalidValue)
                                    {
                                        item.SubItems.Add(vo.getReading(wrapper.getColumn(column)).ToString());
                                        // The first valid value seeds min and max. For example,
                                        // the values 20, 22 and 24 give min 20, max 24, total 66
                                        // and count 3, and the summary average is 66/3 = "22.00"
                                        // with the N2 format. Invalid values add no count and do
                                        // not affect the statistics.
                                        if (readingCount[i-1] == 0)
                                        {
                                            readingMin[i-1] = vo.getReading(wrapper.getColumn(column));
                                            readingMax[i-1] = vo.getReading(wrapper.getColumn(column));
                                            readingTotal[i-1] = 0;
                                        }

                                        if (readingMin[i-1] > vo.getReading(wrapper.getColumn(column)))
                                        {
                                            readingMin[i-1] = vo.getReading(wrapper.getColumn(column));
                                        }
                                        if (readingMax[i-1] < vo.getReading(wrapper.getColumn(column)))
                                        {
                                            readingMax[i-1] = vo.getReading(wrapper.getColumn(column));
                                        }

                                        readingTotal[i-1] += vo.getReading(wrapper.getColumn(column));
                                        readingCount[i-1]++;
                                    }
                                    else
                                    {
                                        item.SubItems.Add("");
                                    }
                                }

                                this.livDeviceReading.Items.Add(item);
                            }
                            UtilHelper.formatListView(livDeviceReading, 1);
                            UtilHelper.formatListView(livDeviceReading, 2);
                        }
                        // In live mode this builds the graph from the new empty list, which sets
                        // up the live x axis starting at fromTime.
                        CreateGraph(_selectedDeviceReadings);

                        _frm_Time_Range.Close();
                        _frm_Time_Range.disableForm(false);

                        // Writes the statistics into the summary row whose hidden text equals the
                        // column name. A column with no valid readings keeps whatever text its
                        // cells already had.
                        for (int i = 1; i <= 10; i++)
                        {
                            string column = dfVO.getColumnName(i);
                            if (column == "")
                            {
                                break;
                            }
                            foreach (ListViewItem item in livSummary.Items)
                            {
                                if (item.Text == column)
                                {
                                    if (readingCount[i-1] > 0)
                                    {
                                        item.SubItems[2].Text = readingMax[i-1].ToString();
                                        item.SubItems[3].Text = readingMin[i-1].ToString();
                                        item.SubItems[4].Text = (readingTotal[i-1] / readingCount[i-1]).ToString("N2");
                                    }
                                    break;
                                }
                            }
                        }
                        if (isLiveData)
                        {
                            // The timer is started only after the graph, list and accumulators are
                            // ready, because the tick appends to all of them.
                            timerLiveData.Start();
                        }
                    }
                    else
                    {
                        MessageBox.Show(DeviceClient.Util.Culture.GetText(null, "NoRetrieved"), DeviceClient.Util.Culture.GetText(null, "DMS"));
                        _frm_Time_Range.disableForm(false);
                    }
                }
                else
                {
                    _frm_Time_Range.disableForm(false);
                }
            }

            // Runs even when the dialog was cancelled, then refreshes the menus from the stored
            // device.
            adjustGraphXAxisTicks(zedGraphControl.GraphPane.XAxis);

            using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                this.updateUI(dbConn);
                dbConn.Close();
            }
        }

        /// <summary>
        /// Asks the device for its data by inserting a GET command row, then polls that row once a
        /// second for up to 600 tries (about ten minutes). Application.DoEvents keeps the form
        /// responsive while it waits. It returns whether the command was answered as connected.
        /// </summary>
        protected override bool CreateGetCommand()
        {
            CommandDAO dao = null;

            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = this.DeviceVO.Device_id;
            commandVO.Command_type = "GET";
            commandVO.Object_type = BaseObj.SL400Obj;
            int maxSecs = 600;
            int currSecs = 0;
            bool isConn = false;

            using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                dao = new CommandDAO(dbConn);
                commandVO = dao.Create(commandVO);
                
            }

            while (currSecs < maxSecs)
            {
                using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
                {
                    dao = new CommandDAO(dbConn);
                    commandVO = dao.Get(commandVO.id);
                }
                // A missing row ends the wait as not connected. Result 1 is treated as connected
                // and Result 2 as not connected. Any other value keeps waiting.
                if (commandVO == null)
                    break;
                else if (commandVO.Result == 1)
                {
                    isConn = true;
                    // A Return_val of "-1" shows the duplicate message and returns false at once,
                    // without the final message or the menu refresh.
                    if (commandVO.Return_val == "-1")
                    {
                        MessageBox.Show(Culture.GetText(null, "DUPLICATE"), Culture.GetText(null, "DMS"));
                        return false;
                    }
                    break;
                }
                else if (commandVO.Result == 2)
                {
                    isConn = false;
                    break;
                }
                currSecs++;
                System.Threading.Thread.Sleep(1000);
                Application.DoEvents();
            }

            if (!isConn)
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
            else if (GeneralHelper.ToInt(commandVO.Return_val) > 0)
            {
                MessageBox.Show(Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));
            }
            else
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));
            }

            using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                this.updateUI(dbConn);
                dbConn.Close();
            }


            return isConn;
        }


        /// <summary>
        /// Rebuilds the graph from scratch each call: a new master pane, cleared curves, and
        /// exactly two curves tagged with their column enums. The live tick finds its curves by
        /// these tags. A null list leaves the curves empty and disables the graph control.
        /// </summary>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs)
        {
            this.zedGraphControl.Enabled = true;

            zedGraphControl.MasterPane = new MasterPane("", new RectangleF(
                this.zedGraphControl.Top, this.zedGraphControl.Left,
                this.zedGraphControl.Width - 4, this.zedGraphControl.Height - 20));
            // A pane is created only when the control has none. Otherwise the existing GraphPane
            // is reused and only its curves and axis settings are reset below.
            if (zedGraphControl.GraphPane == null)
            {
                zedGraphControl.GraphPane = new GraphPane(new RectangleF(
                        this.zedGraphControl.Top + this.zedGraphControl.MasterPane.Margin.Top,
                        this.zedGraphControl.Left + this.zedGraphControl.MasterPane.Margin.Left,
                        this.zedGraphControl.MasterPane.Rect.Width - 2 * this.zedGraphControl.MasterPane.Margin.Right,
                        this.zedGraphControl.MasterPane.Rect.Height - 2 * this.zedGraphControl.MasterPane.Margin.Bottom),
                        "", "", "");
            }

            zedGraphControl.GraphPane.CurveList.Clear();


            PointPairList pointList0 = new PointPairList();
            PointPairList pointList1 = new PointPairList();

            // The handler is detached before any reattach, so switching between loaded and live
            // views leaves at most one handler on the x axis.
            if (this.scaleHandler != null)
            {
                zedGraphControl.GraphPane.XAxis.ScaleFormatEvent -= this.scaleHandler;
                this.scaleHandler = null;
            }
            if (isLiveData)
            {
                this.scaleHandler = new Axis.ScaleFormatHandler(this.XScaleFormatEvent);
                zedGraphControl.GraphPane.XAxis.ScaleFormatEvent += this.scaleHandler;
            }

            GraphPane pane = zedGraphControl.GraphPane;
            pane.XAxis.Title.Text = "";
            pane.Title.Text = this.Text;
            pane.YAxis.Title.Text = Culture.GetText(null, "SOUND_LEVEL");
            pane.YAxis.MajorTic.IsOpposite = false;
            pane.YAxis.MinorTic.IsOpposite = false;

            double lineDoubleValue = 0;
            double dbDoubleValue = 0;
            if (deviceReadingVOs != null)
            {
                this.zedGraphControl.Enabled = true;

                foreach (Device_readingVO vo in deviceReadingVOs)
                {
                    XDate date;

                    DateTime time = vo.Record_time;
                    // The XDate is built from whole date and time parts, so any fraction of a
                    // second in the record time is dropped from the x value.
                    date = new XDate(time.Year, vo.Record_time.Month, vo.Record_time.Day, vo.Record_time.Hour, vo.Record_time.Minute, vo.Record_time.Second);
                    dbDoubleValue = date;

                    lineDoubleValue = vo.getReading(wrapper.getColumn(ColumnWrapper.COLUMN.WATER_LEVEL));
                    // Readings equal to InvalidValue get no point, so gaps show in the curve
                    // instead of a false value. Each point's Tag holds its reading object.
                    if (lineDoubleValue != DMSShare.StaticEnum.Reading.InvalidValue)
                    {
                        pointList0.Add(new PointPair(dbDoubleValue, lineDoubleValue, 1, vo));
                    }

                    lineDoubleValue = vo.getReading(wrapper.getColumn(ColumnWrapper.COLUMN.WATER_FLOW_LEVEL));
                    if (lineDoubleValue != DMSShare.StaticEnum.Reading.InvalidValue)
                    {
                        pointList1.Add(new PointPair(dbDoubleValue, lineDoubleValue, 1, vo));
                    }
                }
            }
            else
            {
                this.zedGraphControl.Enabled = false;
            }

            DeviceColor deviceColor = new DeviceColor(this.DeviceVO.Device_id);

            // Curve colours come from the device's stored colours (index 0 and 1). The point
            // symbol follows the Show Point check, so that choice survives every rebuild.
            LineItem line0 = pane.AddCurve(DeviceClient.Util.Culture.GetText(null, "SOUND_DBA"),
                pointList0, deviceColor.getColor(0), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
            line0.Symbol.Border.Color = deviceColor.getColor(0);
            line0.Tag = ColumnWrapper.COLUMN.WATER_LEVEL;


            LineItem line1 = pane.AddCurve(DeviceClient.Util.Culture.GetText(null, "SOUND_DBC"),
                pointList1, deviceColor.getColor(1), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
            line1.Symbol.Border.Color = deviceColor.getColor(1);
            line1.Tag = ColumnWrapper.COLUMN.WATER_FLOW_LEVEL;

            // Loaded data uses a date axis labelled with time and date. Live data uses one-second
            // steps labelled only by time, with a fixed 30-second window starting at fromTime. For
            // example, fromTime 10:00:00 gives 10:00:00 to 10:00:30.
            if (!isLiveData)
            {
                ((Axis)pane.XAxis).Title.Text = Culture.GetText(null, "TIME");
                pane.XAxis.Scale.Format = "HH:mm:ss\r\ndd-MM-yyyy";
                pane.XAxis.Type = ZedGraph.AxisType.Date;
                pane.XAxis.Scale.FormatAuto = false;
                zedGraphControl.PointDateFormat = "dd-MM-yyyy HH:mm:ss";
            }
            else
            {
                pane.XAxis.Scale.Format = "HH:mm:ss";
                pane.XAxis.Scale.MajorUnit = DateUnit.Second;
                pane.XAxis.Scale.MinorUnit = DateUnit.Second;
                pane.XAxis.Type = ZedGraph.AxisType.Date;
                zedGraphControl.PointDateFormat = "HH:mm:ss";
                pane.XAxis.Scale.FormatAuto = false;
                pane.XAxis.Scale.MajorStep = 1;
                pane.XAxis.Scale.MinorStep = 1;
                pane.XAxis.Scale.MajorStepAuto = false;
                pane.XAxis.Scale.MinorStepAuto = false;
                pane.XAxis.Scale.IsPreventLabelOverlap = false;
                pane.XAxis.Scale.Min = new XDate(fromTime);
                pane.XAxis.Scale.Max = new XDate(fromTime.AddSeconds(REAL_TIME_INITIAL_PERIOD));
            }


            // Recalculates the axes after the scale changes, before the control is drawn again.
            zedGraphControl.AxisChange();

            // A rebuild always shows the lines, so the line menu checks are reset to match.
            this.menuItemShowLine.Checked = true;
            this.menuItemHideLine.Checked = false;

        }



        /// <summary>
        /// Opens the time-range dialog with its real-time option enabled only when the stored
        /// settings have AutoDownload on. Missing settings count as off. The dialog is modal, so
        /// the load runs inside ShowDialog through the ConfirmedDateTime event.
        /// </summary>
        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SL400Type st = null;
            using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO dao2 = new DeviceDAO(dbConn);
                _deviceVO = dao2.Get(_deviceVO.Device_id);
            }
            if (_deviceVO.Device_setting != null)
            {
                st = (SL400Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(SL400Type));
            }

            if (st == null)
            {
                _frm_Time_Range.updateRealTimeOption(false);
                _frm_Time_Range.ReloadLabel();
            }

            else
            {
                _frm_Time_Range.updateRealTimeOption(st.AutoDownload);
                _frm_Time_Range.ReloadLabel();
            }

            _frm_Time_Range.ShowDialog();


            using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {

                this.updateUI(dbConn);
                dbConn.Close();
            }

        }

        private int XAsixLiveDataSeconds = 30;
        private int XAsixLiveDataPaddingSeconds = 10;
        /// <summary>
        /// Set an hour in the past so the first live tick does not see a recent scroll.
        /// zedGraphControl_ScrollEvent sets it five seconds ahead.
        /// </summary>
        private DateTime _nextUpdate = DateTime.Now.AddHours(-1);
        /// <summary>
        /// Live poll, run every second by timerLiveData. It moves the query window forward, fetches
        /// readings by download time, and appends them to the list, summary and curves. It slides
        /// the x axis to follow the newest point unless the user has scrolled away or chosen View
        /// All.
        /// </summary>
        private void timerLiveData_Tick(object sender, EventArgs e)
        {
            // If the device has left real-time mode, for example after Stop, the timer turns
            // itself off.
            if (!GeneralHelper.inRealTimeMode(_deviceVO))
            {
                this.timerLiveData.Enabled = false;
                return;
            }

            int realtimeAllowableDelayInSeconds = 2;

            // Starts at the previous window end and is raised to the newest download time plotted
            // in this tick. Auto-follow compares the axis maximum with it.
            XDate maxMinPoint = new XDate(toTime);
            if (lastData)
            {
                // Advances past the last window. For example, toTime 10:00:05 gives a new window
                // starting at 10:00:06.
                fromTime = toTime.AddSeconds(1);
                toTime = fromTime;
            }
            Device_readingDAO dao;
            DateTime lastDownloadTime;
            using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetReadOnlyConn())
            {
                dao = new Device_readingDAO(dbConn);
                lastDownloadTime = dao.GetLastDownloadTime(_deviceVO.Device_id);
                // The newest download time is held back 2 seconds when it is within the last 2
                // seconds. For example, at 10:00:10 a download at 10:00:09 becomes 10:00:07. The
                // window end moves to it only when it is after fromTime.
                if (lastDownloadTime > DateTime.Now.AddSeconds(-realtimeAllowableDelayInSeconds))
                {
                    lastDownloadTime = lastDownloadTime.AddSeconds(-realtimeAllowableDelayInSeconds);
                }

                if (lastDownloadTime > fromTime)
                {
                    toTime = lastDownloadTime;
                }
            }
            System.Console.WriteLine(fromTime.ToString("HH:mm:ss") + " - " + toTime.ToString("HH:mm:ss"));
            ArrayList list = null;
            int attemptCount = 0;
            // Runs the same query up to ten times in a row with no pause while the result is null
            // or empty.
            do
            {
                using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetReadOnlyConn())
                {
                    dao = new Device_readingDAO(dbConn);
                    list = dao.GetByDownloadPeriod(this.DeviceVO.Device_id,
                        fromTime.ToString("yyyy-MM-dd HH:mm:ss"),
                        toTime.ToString("yyyy-MM-dd HH:mm:ss"));

                    if (list == null)
                    {
                        lastData = false;
                        _logger.Info("No data retrieved");
                        System.Console.WriteLine("No data retrieved");
                    }
                    else
                    {
                        lastData = true;
                        _logger.Info("data retrieved");
                        System.Console.WriteLine("data retrieved");
                    }
                }
                attemptCount++;
            } while (attemptCount < REAL_TIME_SHOW_TIME_THRESHOLD && (list == null || list.Count == 0));
            List<Device_readingVO> lst = new List<Device_readingVO>();

            // Readings are appended to _selectedDeviceReadings. That list must already exist,
            // which the ConfirmedDateTime handler ensures before the timer starts.
            if (list != null && list.Count > 0)
            {
                foreach (Device_readingVO vo in list)
                {
                    this._selectedDeviceReadings.Add((Device_readingVO)vo);
                    lst.Add((Device_readingVO)vo);
                }

                foreach (Device_readingVO vo in lst)
                {
                    DateTime dt = vo.Record_time;
                    ListViewItem item = new ListViewItem(dt.ToString("dd-MM-yyyy HH:mm:ss"));
                    //only covers 10 columns
                    for (int i = 1; i <= 10; i++)
                    {
                        string column = dfVO.getColumnName(i);
                        if (column == "")
                        {
                            break;
                        }
                        if (vo.getReading(wrapper.getColumn(column)) != DMSShare.StaticEnum.Reading.InvalidValue)
                        {
                            item.SubItems.Add(vo.getReading(wrapper.getColumn(column)).ToString());
                            // Uses the same accumulation as a full load, but the totals carry over
                            // between ticks, so the summary covers the whole live session.
                            if (readingCount[i-1] == 0)
                            {
                                readingMin[i-1] = vo.getReading(wrapper.getColumn(column));
                                readingMax[i-1] = vo.getReading(wrapper.getColumn(column));
                                readingTotal[i-1] = 0;
                            }

                            if (readingMin[i-1] > vo.getReading(wrapper.getColumn(column)))
                            {
                                readingMin[i-1] = vo.getReading(wrapper.getColumn(column));
                            }
                            if (readingMax[i-1] < vo.getReading(wrapper.getColumn(column)))
                            {
                                readingMax[i-1] = vo.getReading(wrapper.getColumn(column));
                            }

                            readingTotal[i-1] += vo.getReading(wrapper.getColumn(column));
                            readingCount[i-1]++;
                        }
                        else
                        {
                            item.SubItems.Add("");
                        }
                    }

                    this.livDeviceReading.Items.Add(item);
                    // Selects the newest row. The x-axis title shows the span from the first
                    // session reading to this one, both by download time.
                    this.livDeviceReading.Items[this.livDeviceReading.Items.Count - 1].Selected = true;
                    this.zedGraphControl.GraphPane.XAxis.Title.Text =
                           String.Format("{0}:{2}  {1}:{3}",
                               Culture.GetText(null, "FROM"),
                               Culture.GetText(null, "TO"),
                               this._selectedDeviceReadings[0].Download_time.ToString("dd-MM-yyyy HH:mm:ss"),
                               vo.Download_time.ToString("dd-MM-yyyy HH:mm:ss"));

                }


                for (int i = 1; i <= 10; i++)
                {
                    string column = dfVO.getColumnName(i);
                    if (column == "")
                    {
                        break;
                    }
                    foreach (ListViewItem item in livSummary.Items)
                    {
                        if (item.Text == column)
                        {
                            if (readingCount[i-1] > 0)
                            {
                                item.SubItems[2].Text = readingMax[i-1].ToString();
                                item.SubItems[3].Text = readingMin[i-1].ToString();
                                item.SubItems[4].Text = (readingTotal[i-1] / readingCount[i-1]).ToString("N2");
                            }
                            break;
                        }
                    }
                }

                GraphPane myPane = zedGraphControl.GraphPane;

                // A restart is needed when a new valid value belongs to a curve that has no points
                // yet. That happens on the first batch after a load or after the curves were
                // rebuilt.
                bool resetGraph = false;
                foreach (Device_readingVO vo in lst)
                {
                    for (int col = 1; col <= 2; col++)
                    {
                        CurveItem curve = null;
                        foreach (CurveItem gCurve in myPane.CurveList)
                        {
                            // The curve is found by mapping its Tag through the wrapper to a
                            // reading index, and getReading is then called with that same index
                            // directly.
                            if (wrapper.getColumn((ColumnWrapper.COLUMN)gCurve.Tag) == col)
                            {
                                curve = gCurve;
                            }
                        }
                        if (curve != null)
                        {
                            double value = vo.getReading(col);
                            if (value != DMSShare.StaticEnum.Reading.InvalidValue)
                            {
                                var editPoints = (IPointListEdit)curve.Points;
                                Console.WriteLine("col=" + col + ",editPoints.Count=" + editPoints.Count);
                                if (editPoints.Count == 0)
                                {
                                    resetGraph = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (resetGraph)
                    {
                        break;
                    }
                }
                // Restart: every curve is emptied, the window is re-anchored 3 s (2 × 1.5) before
                // the first new reading and made 30 s wide, and rows from before this batch are
                // removed from the reading list.
                if (resetGraph)
                {
                    foreach (CurveItem curve in myPane.CurveList)
                    {
                        ((IPointListEdit)curve.Points).Clear();
                    }

                    DateTime startTime = fromTime;

                    if (lst.Count > 0)
                    {
                        startTime = lst[0].Download_time.AddSeconds(realtimeAllowableDelayInSeconds*-(1.5));
                    }

                    myPane.XAxis.Scale.Min = new XDate(startTime);
                    myPane.XAxis.Scale.Max = new XDate(startTime.AddSeconds(REAL_TIME_INITIAL_PERIOD));

                    while (this.livDeviceReading.Items.Count > lst.Count)
                    {
                        this.livDeviceReading.Items.RemoveAt(0);
                    }
                }

                // Live points use Download_time on the x axis. Loaded data uses Record_time
                // instead.
                foreach (Device_readingVO vo in lst)
                {
                    for (int col = 1; col <= 2; col++)
                    {
                        CurveItem curve = null;
                        foreach (CurveItem gCurve in myPane.CurveList)
                        {
                            if (wrapper.getColumn((ColumnWrapper.COLUMN)gCurve.Tag) == col)
                            {
                                curve = gCurve;
                            }
                        }
                        if (curve != null)
                        {
                            double value = vo.getReading(col);
                            if (value != DMSShare.StaticEnum.Reading.InvalidValue)
                            {
                                ((IPointListEdit)curve.Points).Add(new PointPair(new XDate(vo.Download_time), value));
                            }
                        }
                    }
                    if (vo.Download_time > maxMinPoint.DateTime)
                    {
                        maxMinPoint = new XDate(vo.Download_time);
                    }
                }

                Scale scale = zedGraphControl.GraphPane.XAxis.Scale;
                // The live axis uses second units with one-second steps. Steps below 1 are raised
                // back to 1.
                if (scale.MajorStep < 1) { scale.MajorStep = 1; }
                if (scale.MinorStep < 1) { scale.MinorStep = 1; }

                // Outside View All mode, a pause caused by scrolling is lifted once the elapsed
                // time since _nextUpdate passes the check below.
                if (!_disableUpdate)
                {
                    if ((DateTime.Now - _nextUpdate).Seconds > 5)
                    {
                        _pauseUpdate = false;
                    }
                }

                // Auto-follow: when the newest point is past one second before the axis maximum,
                // the window slides right and keeps its width. For example, a 30 s window ending
                // at 10:00:30 with a point at 10:00:31 becomes 10:00:02.1 to 10:00:32.1.
                if (!_disableUpdate && !_pauseUpdate)
                {
                    XDate maxPoint = new XDate(scale.Max);
                    maxPoint.AddSeconds(-1);
                    if (maxMinPoint.DateTime > maxPoint.DateTime)
                    {
                        var range = scale.Max - scale.Min;
                        XDate max = new XDate(maxMinPoint);
                        max.AddSeconds(1.1);
                        scale.Max = max;
                        scale.Min = scale.Max - range;
                    }
                }

                zedGraphControl.AxisChange();
                this.zedGraphControl.Invalidate();
            }
            else
            {
                // With no new readings, nothing is redrawn and the list is not scrolled.
                System.Console.WriteLine("empty");
                return;
            }

            // Keeps the newest row in view after rows are added.
            if (this.livDeviceReading.Items.Count > 0)
            {
                this.livDeviceReading.Items[this.livDeviceReading.Items.Count - 1].EnsureVisible();
            }


        }

        /// <summary>
        /// Exports the reading list as it is shown, including empty cells for invalid readings.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            exportCSV(livDeviceReading);
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            exportXLS(livDeviceReading);
        }

        /// <summary>
        /// Disposes the reused time-range dialog when the form closes. Any exception from that is
        /// ignored, so closing is never blocked.
        /// </summary>
        private void frm_sl400_FormClosing(object sender, FormClosingEventArgs e)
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
        /// Label formatter for the live x axis. Other axes use their own scale format. Both X
        /// branches return "HH:mm:ss", so live labels never show the date, whatever the visible
        /// span.
        /// </summary>
        public string XScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {
            if (axis != pane.XAxis)
            {
                return val.ToString(axis.Scale.Format);
            }

            XDate xDate = new XDate(val);
            XDate maxDate = new XDate((double)axis.Scale.Max);
            XDate minDate = new XDate((double)axis.Scale.Min);
            double diff = (maxDate.DateTime - minDate.DateTime).TotalSeconds;
            if (diff < 10)
            {
                return xDate.DateTime.ToString("HH:mm:ss");
            }

            return xDate.DateTime.ToString("HH:mm:ss");
        }

        /// <summary>
        /// Removes at most one context-menu entry, the first one whose Tag is "set_default". The
        /// loop breaks right after the removal, so the enumeration does not continue over the
        /// changed collection.
        /// </summary>
        private void MyContextMenuBuilder(ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            // Remove old entry
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                // If we find the custom "Set Default" tag
                if ((string)item.Tag == "set_default")
                {
                    // Remove the old entry
                    menuStrip.Items.Remove(item);
                    break;
                }
            }
        }


        private void emailAlertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_device_email email_settingForm = new frm_device_email(this.DeviceVO);
            email_settingForm.ShowDialog();
            email_settingForm.Dispose();
        }


        /// <summary>
        /// Keeps the White and Black checks exclusive, then applies the background through the
        /// shared overload that takes the graph control.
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
        /// Toggles the check and passes the new state to the shared grid helper.
        /// </summary>
        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemxAxis.Checked = !menuItemxAxis.Checked;
            this.xAxisToolStripMenuItem_Click(this.zedGraphControl, menuItemxAxis.Checked);
        }

        private void yAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemyAxis.Checked = !menuItemyAxis.Checked;
            this.yAxisToolStripMenuItem_Click(this.zedGraphControl, menuItemyAxis.Checked);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.SaveAsBitmap();
        }

        /// <summary>
        /// Zoom-out and Undo Zoom are enabled only while the pane's zoom stack holds earlier
        /// states.
        /// </summary>
        private void zedGraphControl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            if (zedGraphControl.GraphPane.ZoomStack.Count == 0)
            {
                this.menuItemZoomOut.Enabled = false;
                this.menuItemUndoZoom.Enabled = false;
            }
            else
            {
                this.menuItemZoomOut.Enabled = true;
                this.menuItemUndoZoom.Enabled = true;
            }
            adjustGraphXAxisTicks(sender.GraphPane.XAxis);
        }

        /// <summary>
        /// After the colour dialog, the graph is rebuilt so the new colours take effect. If the
        /// last range choice was real-time, the live session restarts from the newest download
        /// time, with the readings and list cleared. Otherwise the same readings are redrawn.
        /// </summary>
        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            using (frm_color frmColor = new frm_color(this.DeviceVO))
            {
                frmColor.ShowDialog();
            }
            if (_frm_Time_Range.RealTime)
            {

                using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
                {
                    Device_readingDAO deviceDao = new Device_readingDAO(dbConn);
                    fromTime = deviceDao.GetLastDownloadTime(this.DeviceVO.Device_id).AddSeconds(0);
                }
                toTime = fromTime;
                isLiveData = true;
                _selectedDeviceReadings.Clear();
                this.livDeviceReading.Items.Clear();
                CreateGraph(_selectedDeviceReadings);
            }
            else if (_selectedDeviceReadings != null)
            {
                CreateGraph(_selectedDeviceReadings);
            }
            this.adjustGraphXAxisTicks(zedGraphControl.GraphPane.XAxis);
        }

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.DoPrint();
        }

        /// <summary>
        /// Both zoom items act on the first pane of the master pane, the one CreateGraph sets up.
        /// ZoomOut undoes one step and ZoomOutAll returns to the unzoomed view.
        /// </summary>
        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            if (this.zedGraphControl.MasterPane != null)
            {
                GraphPane pane = this.zedGraphControl.MasterPane.PaneList[0];
                this.zedGraphControl.ZoomOut(pane);
            }
        }

        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (this.zedGraphControl.MasterPane != null)
            {
                GraphPane pane = this.zedGraphControl.MasterPane.PaneList[0];
                this.zedGraphControl.ZoomOutAll(pane);
            }
        }

        private void zedGraphControl_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            this.zedGraphControl_ContextMenuBuilderEvent(sender, menuStrip, mousePt, objState);
        }

        /// <summary>
        /// _pauseUpdate stops auto-follow after the user scrolls away from the right end.
        /// _disableUpdate stops it while View All is checked.
        /// </summary>
        private bool _pauseUpdate = false;
        private bool _disableUpdate = false;
        /// <summary>
        /// Scrolling pauses auto-follow unless the thumb is within 10 units of the right end. For
        /// example, with Maximum 1000 and LargeChange 100, Value 900 gives 0 and keeps following,
        /// while Value 850 gives 50 and pauses.
        /// </summary>
        private void zedGraphControl_ScrollEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
        {
            _nextUpdate = DateTime.Now.AddSeconds(5);
            if (Math.Abs(scrollBar.Maximum - scrollBar.Value - scrollBar.LargeChange) > 10)
            {
                _pauseUpdate = true;
            }
            else
            {
                _pauseUpdate = false;
            }
        }
        /// <summary>
        /// The x range saved before View All. InvalidValue marks that no range is saved.
        /// </summary>
        ZedGraph.XDate _beforeViewAllMinDate = DMSShare.StaticEnum.Reading.InvalidValue;
        ZedGraph.XDate _beforeViewAllMaxDate = DMSShare.StaticEnum.Reading.InvalidValue;

        /// <summary>
        /// Toggles View All. Checking it saves the current x range and fits the axis to every
        /// plotted point plus one second on each side. Unchecking it restores the saved range. This
        /// takes the first and last point of each curve as its earliest and latest, which relies on
        /// points being added in time order.
        /// </summary>
        private void viewAllDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            bool showAllDataFirstTime = false;
            if (item.Checked)
            {
                item.Checked = false;
            }
            else
            {
                item.Checked = true;
                showAllDataFirstTime = true;
                var allowPart = zedGraphControl.GraphPane.XAxis.Scale;
                _beforeViewAllMaxDate = allowPart.Max;
                _beforeViewAllMinDate = allowPart.Min;
            }
            _disableUpdate = item.Checked;
            if (_disableUpdate)
            {
                var pane = zedGraphControl.GraphPane;
                double min = 0.0, max = 0.0;
                foreach (var c in pane.CurveList)
                {
                    if (c.Points.Count != 0)
                    {
                        // A min of 0.0 means "not set yet". If no curve has points, the method
                        // returns early: the item stays checked, live auto-follow stays off, and
                        // tick adjustment is skipped.
                        if (min == 0.0)
                        {
                            min = c.Points[0].X;
                        }
                        else if (min > c.Points[0].X)
                        {
                            min = c.Points[0].X;
                        }
                        if (max < c.Points[c.Points.Count - 1].X)
                        {
                            max = c.Points[c.Points.Count - 1].X;
                        }
                    }
                }
                if (min == 0.0 || max == 0.0)
                {
                    return;
                }

                var scale = zedGraphControl.GraphPane.XAxis.Scale;
                ZedGraph.XDate minDate = new ZedGraph.XDate(min);
                minDate.AddSeconds(-1);
                ZedGraph.XDate maxDate = new ZedGraph.XDate(max);
                maxDate.AddSeconds(1);
                scale.Min = minDate;
                scale.Max = maxDate;

                zedGraphControl.AxisChange();
                this.zedGraphControl.Invalidate();

            }
            else if (!showAllDataFirstTime && _beforeViewAllMaxDate != DMSShare.StaticEnum.Reading.InvalidValue && _beforeViewAllMinDate != DMSShare.StaticEnum.Reading.InvalidValue)
            {
                var scale = zedGraphControl.GraphPane.XAxis.Scale;
                scale.Max = _beforeViewAllMaxDate;
                scale.Min = _beforeViewAllMinDate;

                _beforeViewAllMaxDate = DMSShare.StaticEnum.Reading.InvalidValue;
                _beforeViewAllMinDate = DMSShare.StaticEnum.Reading.InvalidValue;

                zedGraphControl.AxisChange();
                this.zedGraphControl.Invalidate();
            }
            adjustGraphXAxisTicks(zedGraphControl.GraphPane.XAxis);
        }


        /// <summary>
        /// Opens the download dialog provided by the base form.
        /// </summary>
        private void menuDownloadData_Click(object sender, EventArgs e)
        {
            this.frmDownload.ShowDialog();
        }

        /// <summary>
        /// Opens the stop dialog. Its StopDownload event runs frm_stop_StopDownload.
        /// </summary>
        private void menuStopDownload_Click(object sender, EventArgs e)
        {
            this.frm_Stop.ShowDialog();
        }

        /// <summary>
        /// Opening the Device or Chart menu refreshes the enabled state of its items from the
        /// stored device record.
        /// </summary>
        private void deviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                this.updateUI(dbConn);
            }
        }

        /// <summary>
        /// Keeps Show and Hide exclusive, then updates the curves through the shared overload. Any
        /// later CreateGraph sets the lines back to shown.
        /// </summary>
        private void menuItemShowLine_Click(object sender, EventArgs e)
        {
            this.menuItemShowLine.Checked = true;
            this.menuItemHideLine.Checked = false;
            this.menuItemShowLine_Click(this.zedGraphControl);
        }

        private void menuItemHideLine_Click(object sender, EventArgs e)
        {
            this.menuItemShowLine.Checked = false;
            this.menuItemHideLine.Checked = true;
            this.menuItemHideLine_Click(this.zedGraphControl);
        }

        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SQLite.SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                this.updateUI(dbConn);
            }
        }

        /// <summary>
        /// The point choice is read again by CreateGraph when it picks curve symbols, so it also
        /// applies to later rebuilds.
        /// </summary>
        private void menuItemHidePoint_Click(object sender, EventArgs e)
        {
            this.menuItemShowPoint.Checked = false;
            this.menuItemHidePoint.Checked = true;
            this.menuItemHidePoint_Click(this.zedGraphControl);
        }

        private void menuItemShowPoint_Click(object sender, EventArgs e)
        {
            this.menuItemShowPoint.Checked = true;
            this.menuItemHidePoint.Checked = false;
            this.menuItemShowPoint_Click(this.zedGraphControl);
        }
    }
}

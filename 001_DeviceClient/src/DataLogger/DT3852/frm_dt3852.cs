/*
 * Drives a device window that shows stored readings in a list, a per-column summary and a
 * two-curve ZedGraph chart, plus a panel of labels for live display readings. Stored data enters
 * through the time-range dialog: its confirm handler queries the reading table, fills the list and
 * the summary statistics, and rebuilds the chart through CreateGraph. Two WinForms timers poll the
 * database. timerLiveData refreshes the button states and the live panel from the newest display
 * reading. tmrRealTimeDownload appends newly downloaded readings to the list, the statistics
 * arrays and the curves, then pans the time axis. The record, display and A/C buttons act only by
 * writing JSON settings or command rows to the database, and for commands they poll the row for a
 * result; shared state is the cached device record, the fromTime/toTime window, the
 * readingMin/Max/Total/Count arrays and the live, pause and disable flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DeviceClient.Util;
using log4net;
using DMSShare.Data.DAO;
using ZedGraph;
using System.Drawing;
using System.Windows.Forms;
using DeviceClient.DataLogger.SL400;
using DMSShare.Util;
using DMSShare.Device.DataLogger;
using DMSShare.Data.VO;
using System.Threading;
using DMSShare.Data;
using DT3852;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.DT3852
{
    public partial class frm_dt3852 : DeviceFormBase
    {
        /// <summary>
        /// One-second margin with three uses: it moves the real-time query window past the last
        /// fetched second, it pads the View All Data range on each side, and it is the lead kept
        /// between the newest point and the right edge when the live view pans.
        /// </summary>
        private const int REAL_TIME_SECONDS_BEFORE = 1;
        /// <summary>
        /// Extra fraction of a second added when the live view pans, so after a pan the newest
        /// point sits 1.1 seconds left of the right edge.
        /// </summary>
        private const double REAL_TIME_PAN_INTERVAL = 0.1;
        /// <summary>
        /// Seconds of history shown when a live chart starts. It is also the maximum age a display
        /// reading may have before the live panel stops refreshing from it.
        /// </summary>
        private const double REAL_TIME_INITIAL_PERIOD = 30;
        /// <summary>
        /// Milliseconds slept between polls in CreateGetCommand, so its 600 polls span roughly ten
        /// minutes.
        /// </summary>
        private const int ROLLING_POINT = 1000;
        /// <summary>
        /// A count of 10 with three uses: the number of statistics slots cleared per query, the
        /// number of read retries per real-time tick, and the scroll distance from the right end
        /// beyond which live panning pauses.
        /// </summary>
        private const int REAL_TIME_SHOW_TIME_THRESHOLD = 10;

        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_dt3852));

        /// <summary>
        /// Holds the X-axis label formatter that is currently attached. CreateGraph detaches it
        /// before it may attach a new one, so at most one subscription exists.
        /// </summary>
        private Axis.ScaleFormatHandler scaleHandler;

        /// <summary>
        /// Time-range dialog, created once in the constructor and reused. Its ConfirmedDateTime
        /// event triggers the data load, and the form disposes it on closing.
        /// </summary>
        private frm_Time_Range _frm_Time_Range;

        private frm_stop frm_Stop;
        private DMSShare.Data.VO.DeviceVO _deviceVO;

        /// <summary>
        /// Readings behind the list and the chart. The list is replaced on each query and on each
        /// recording start, and each real-time tick appends to it. The mouse-move handler looks
        /// hovered points up in it.
        /// </summary>
        private List<Device_readingVO> _selectedDeviceReadings = new List<Device_readingVO>();
        /// <summary>
        /// Device definition that maps positions 1 to 10 to column names. Wherever it is scanned,
        /// an empty name ends the column list.
        /// </summary>
        private Device_definationVO dfVO;
        private ColumnWrapper wrapper;

        /// <summary>
        /// True while the chart is in real-time mode. It switches the axis format, installs the
        /// custom label formatter, and makes mouse-move handling return early.
        /// </summary>
        private bool isLiveData;
        /// <summary>
        /// Set when the user scrolls away from the right end, so that real-time ticks stop panning
        /// the view. Scrolling back clears it, and so does a real-time tick once the scroll hold
        /// has passed.
        /// </summary>
        private bool _pauseUpdate;
        /// <summary>
        /// Mirrors the View All Data check state. While it is set, real-time ticks neither pan the
        /// view nor clear the pause flag.
        /// </summary>
        private bool _disableUpdate;

        /// <summary>
        /// Cleared when recording starts; the per-column arrays below carry the statistics that
        /// reach the summary.
        /// </summary>
        private double rMin;
        private double rMax;
        private double rTotal;
        private double rCount;

        /// <summary>
        /// Bounds of the current query window. Both are overwritten when a range is confirmed or
        /// recording starts, and each real-time tick moves them forward.
        /// </summary>
        private DateTime fromTime = new DateTime(1900, 1, 1);
        private DateTime toTime = new DateTime(1900, 1, 1);
        /// <summary>
        /// Records whether the previous real-time query returned a non-null result. Only when it is
        /// set does the next tick move fromTime past the old toTime, so after a null result the
        /// same window is asked for again.
        /// </summary>
        private bool lastData = true;

        /// <summary>
        /// Running statistics per column, indexed by column position minus one, so slots 0 to 9
        /// serve positions 1 to 10. A slot whose count is 0 is seeded from the next valid value
        /// rather than compared with it.
        /// </summary>
        private double[] readingMin = new double[11];
        private double[] readingMax = new double[11];
        private double[] readingTotal = new double[11];
        private int[] readingCount = new int[11];

        /// <summary>
        /// Set to five seconds ahead on every scroll; real-time ticks compare the time elapsed
        /// since it to decide when to clear _pauseUpdate.
        /// </summary>
        private DateTime _nextUpdate = DateTime.Now.AddHours(-1);
        /// <summary>
        /// X range saved when View All Data is checked and restored when it is unchecked.
        /// InvalidValue marks that no range is saved.
        /// </summary>
        private XDate _beforeViewAllMinDate = DMSShare.StaticEnum.Reading.InvalidValue;
        private XDate _beforeViewAllMaxDate = DMSShare.StaticEnum.Reading.InvalidValue;


        /// <summary>
        /// Builds the form for one device. It localizes the controls, wires the time-range and stop
        /// dialogs, and draws an empty chart. It then builds the list and summary columns from the
        /// device definition. _deviceVO and wrapper are set before CreateGraph and updateUI run.
        /// </summary>
        public frm_dt3852(string device_label, DMSShare.Data.VO.DeviceVO deviceVO): base(device_label, deviceVO)
        {
            
            InitializeComponent();
            // The summary group starts collapsed.
            uegSummary.Expanded = false;
            intiControl();

           this._deviceVO= deviceVO;
            // Maps logical column names to device column numbers for this device definition; rows
            // and curves are matched through it.
            wrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
            this.Text = device_label;
            _frm_Time_Range = new frm_Time_Range(_deviceVO, false);
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);
            frm_Stop = new frm_stop();
            frm_Stop.StopDownload += new EventHandler(frm_stop_StopDownload);
            zedGraphControl.ContextMenuBuilder += new
            ZedGraphControl.ContextMenuBuilderEventHandler(MyContextMenuBuilder);
            zedGraphControl.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseMoveEvent);
            // Stays disabled at this point, because CreateGraph(null) enables the control and then
            // disables it again when there are no readings.
            zedGraphControl.Enabled = false;
            CreateGraph(null);
            // The designer columns are discarded. The list gets a time column plus one column per
            // defined device column, in definition order, which matches how rows are built later.
            livDeviceReading.Columns.Clear();
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                    
                Device_definationDAO dDao = new Device_definationDAO(conn);
                dfVO = dDao.Get(deviceVO.Device_defination_id);
                // This local ColumnWrapper shadows the field; both are built from the same
                // definition id.
                ColumnWrapper wrapper = new ColumnWrapper(deviceVO.Device_defination_id);
                for (int i = 1; i < 11; i++)
                {
                    String columnName = dfVO.getColumnName(i);
                    // An empty name means no further columns are defined, so at most ten columns
                    // are added.
                    if (columnName == "")
                        break;

                    livDeviceReading.Columns.Add(Culture.GetText(null, columnName) + " " + wrapper.getColumnUnit(columnName), 150);
                    // Summary rows are keyed by the raw column name in item.Text, and the confirm
                    // handler finds rows by this text. The first column has width 0, so the key
                    // stays hidden. The visible label with its unit comes next, followed by empty
                    // max, min and average cells.
                    ListViewItem item = new ListViewItem(columnName);
                    item.SubItems.Add(Culture.GetText(null, columnName) + " " + wrapper.getColumnUnit(columnName));
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    livSummary.Items.Add(item);

                    // Reloads the cached device and the menu state; it runs once for each defined
                    // column inside this loop.
                    updateUI(conn);
                }
            }
            // The Email alert item stays disabled whenever GeneralHelper.isRegister() returns
            // false.
            if (!GeneralHelper.isRegister())
                menuItemEmailAlert.Enabled = false;

            syncZero = true;
            // Gives btn_record a bool Tag from the start, which btn_record_Click needs because it
            // casts the Tag directly.
            updateRecordButton(false);
        }
        /// <summary>
        /// Handles confirmation from the stop dialog. It turns off AutoDownload in the device's
        /// JSON settings, saves the device, refreshes the menus, and tells the user real-time mode
        /// has stopped.
        /// </summary>
        private void frm_stop_StopDownload(object sender, EventArgs e)
        {
            // Round-trips the settings as SL400Type: deserialize, change one flag, and serialize
            // back onto the cached device before saving. Properties that SL400Type lacks are not
            // written back.
            SL400Type setting = (SL400Type)Newtonsoft.Json.JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(SL400Type));
            setting.AutoDownload = false;
            _deviceVO.Device_setting = Newtonsoft.Json.JsonConvert.SerializeObject(setting);
      
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                // Without a connection nothing is saved and no message is shown, even though the
                // in-memory setting has already been changed.
                if (conn == null)
                    return;

                DeviceDAO DeviceDAO = new DeviceDAO(conn);
                DeviceDAO.Update(_deviceVO);
                updateUI(conn);
                conn.Close();
              
            }
      
            MessageBox.Show(Culture.GetText(null, "STOP_REALTIME"), Culture.GetText(null, "DMS"));
        }
        /// <summary>
        /// Reloads the device row. While the device is in real-time mode it enables Stop and
        /// disables Download Data and Line Color; otherwise it does the reverse. initReading
        /// receives the mode and the earliest and latest date labels.
        /// </summary>
        private void updateUI(System.Data.SQLite.SQLiteConnection conn)
        {
            DeviceDAO dao = new DeviceDAO(conn);
            _deviceVO = dao.Get(_deviceVO.Device_id);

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
        /// Replaces the designer texts with localized strings. It must run after
        /// InitializeComponent because it indexes summary columns 1 to 4 and both tabs.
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
            // The point Show and Hide items reuse the line Show and Hide keys, so both submenus
            // show the same words.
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
            lblMode.Text = Culture.GetText(null, "ALL_DATA");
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
        /// In live mode it returns true at once, which tells ZedGraph the event is handled.
        /// Otherwise the base-class overload looks up the hovered point among
        /// _selectedDeviceReadings.
        /// </summary>
        bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (isLiveData)
            {
                return true;
            }
            return zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);

        }

       

        /// <summary>
        /// Reloads the device before opening the settings dialog so that the dialog sees current
        /// settings. It reloads again after the dialog closes so that this form and its menus
        /// reflect any saved change.
        /// </summary>
        private void settingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceDAO dao = null;
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                dao = new DeviceDAO(conn);
                SetDeviceVO(dao.Get(DeviceVO.Device_id));
            }
            frm_dt3852_setting f = new frm_dt3852_setting(this.Text, DeviceVO);
            f.ShowDialog();
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                dao = new DeviceDAO(conn);
                SetDeviceVO(dao.Get(DeviceVO.Device_id));
                updateUI(conn);
            }
            f.Dispose();
        }

        /// <summary>
        /// Runs when the time-range dialog confirms or cancels. On cancel, only the axis ticks and
        /// the menus are refreshed. Otherwise it stores the chosen window, stops the live timer,
        /// and loads readings for the period or for all data unless real-time was chosen. It then
        /// rebuilds the list, the summary and the chart, and in real-time mode restarts the live
        /// timer.
        /// </summary>
        private void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            bool queryResult = true;
            // The dialog is locked while the query runs. It is unlocked again after a successful
            // load and when no data is found.
            _frm_Time_Range.disableForm(true);
            // Clears statistics slots 0 to 9, the slots used for column positions 1 to 10, so each
            // new query starts from empty counts.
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
                timerLiveData.Stop();
                // With the real-time choice, the window collapses to the current moment and no
                // stored readings are loaded; the chart starts empty and follows new data.
                if (_frm_Time_Range.RealTime)
                {
                    using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                    {
                        Device_readingDAO deviceReadingDAO = new Device_readingDAO(conn);
                        this.fromTime = DateTime.Now;
                    }
                    this.toTime = this.fromTime;
                    isLiveData = true;
                }


                System.Collections.ArrayList arr = null;
                if (queryResult)
                {
                    if (!isLiveData)
                    {
                        using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                        {
                            Device_readingDAO deviceReadingDAO = new Device_readingDAO(conn);
                            if (!_frm_Time_Range.DownloadAll)
                            {
                                // Dates are passed as yyyy-MM-dd HH:mm:ss strings, the same form
                                // used for every reading query in this form.
                                arr = deviceReadingDAO.GetByPeriod(DeviceVO.Device_id, _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"), _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            }
                            else
                                arr = deviceReadingDAO.GetAll(DeviceVO.Device_id);
                            conn.Close();
                        }
                    }
                    // Live mode proceeds even with no rows. A stored-data query with no rows shows
                    // NoRetrieved and leaves the current list and chart in place.
                    if ((arr != null && arr.Count > 0) || isLiveData)
                    {
                        livDeviceReading.Items.Clear();
                        _selectedDeviceReadings = new List<Device_readingVO>();
                        if (!isLiveData)
                        {
                            foreach (Device_readingVO readingVO in arr)
                            {
                                _selectedDeviceReadings.Add(readingVO);
                            }
                            foreach (Device_readingVO readingVO in _selectedDeviceReadings)
                            {
                                // Each row holds the record time, then one cell per defined
                                // column, in the same order as the list columns built in the
                                // constructor. An invalid reading gives an empty cell and is left
                                // out of the statistics.
                                ListViewItem item = new ListViewItem(readingVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                                for (int i = 1; i < 11; i++)
                                {
                                    String columnName = dfVO.getColumnName(i);
                                    if (columnName == "")
                                        break;

                                    // getReading is called with a column number that the wrapper
                                    // looks up from the column name.
                                    if (readingVO.getReading(wrapper.getColumn(columnName)) != DMSShare.StaticEnum.Reading.InvalidValue)
                                    {
                                        item.SubItems.Add(readingVO.getReading(wrapper.getColumn(columnName)).ToString());

                                        // The first valid value for a column seeds both min and
                                        // max. Comparing against the cleared 0 instead would make
                                        // 0 the minimum of all-positive data.
                                        if (readingCount[i - 1] == 0)
                                        {
                                            readingMin[i - 1] = readingVO.getReading(wrapper.getColumn(columnName));
                                            readingMax[i - 1] = readingVO.getReading(wrapper.getColumn(columnName));
                                            readingTotal[i - 1] = 0;
                                        }
                                        if (readingMin[i - 1] > readingVO.getReading(wrapper.getColumn(columnName)))
                                        {
                                            readingMin[i - 1] = readingVO.getReading(wrapper.getColumn(columnName));
                                        }
                                        if (readingMax[i - 1] < readingVO.getReading(wrapper.getColumn(columnName)))
                                        {
                                            readingMax[i - 1] = readingVO.getReading(wrapper.getColumn(columnName));
                                        }
                                        // Example: values 20.5, 21 and 22 give a total of 63.5 and
                                        // a count of 3, so the summary shows max 22, min 20.5 and
                                        // average 21.17.
                                        readingTotal[i - 1] += readingVO.getReading(wrapper.getColumn(columnName));
                                        readingCount[i - 1]++;
                                    }
                                    else
                                    {
                                        item.SubItems.Add("");
                                    }
                                }
                                livDeviceReading.Items.Add(item);

                            }
                            UtilHelper.formatListView(livDeviceReading, 1);
                            UtilHelper.formatListView(livDeviceReading, 2);


                         
                        }
                        // In live mode this list is empty, so the chart gets two empty curves and
                        // the fixed 30-second live axis.
                        CreateGraph(_selectedDeviceReadings);

                        // The dialog is closed only once data is shown. On the no-data path it
                        // stays open for another choice.
                        _frm_Time_Range.Close();
                        _frm_Time_Range.disableForm(false);
                        for (int i = 1; i < 11; i++)
                        {
                            String columnName = dfVO.getColumnName(i);
                            if (columnName == "")
                                break;
                            foreach (ListViewItem item in livSummary.Items)
                            {
                                if (item.Text == columnName)
                                {
                                    // A column without valid readings keeps its previous summary
                                    // cells.
                                    if (readingCount[i - 1] > 0)
                                    {
                                        item.SubItems[2].Text = readingMax[i - 1].ToString();
                                        item.SubItems[3].Text = readingMin[i - 1].ToString();
                                        // N2 gives two decimal places; max and min keep the
                                        // default number format.
                                        item.SubItems[4].Text = (readingTotal[i - 1] / readingCount[i - 1]).ToString("N2");
                                    }
                                    break;
                                }
                            }
                        }


                        if (isLiveData)
                        {
                            timerLiveData.Start();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
                        _frm_Time_Range.disableForm(false);
                    }
                   
                }
                else
                {
                    _frm_Time_Range.disableForm(false);
                }
            }
            // Runs on every path, including cancel, and is followed by a reload of the device and
            // the menu state.
            adjustGraphXAxisTicks(zedGraphControl.GraphPane.XAxis);
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
                conn.Close();
            }
        }
        /// <summary>
        /// Queues a GET command row for the device, then polls it about once a second for up to 600
        /// polls. Accepted ends the wait with success, except that a return value of -1 shows
        /// DUPLICATE and returns false, skipping the final refresh. Failed, a vanished row or
        /// running out of polls all count as failure. On success, a positive return value shows
        /// DownloadComplete and anything else shows NoRetrievedDevice.
        /// </summary>
        protected override bool CreateGetCommand()
        {
            CommandDAO commandDAO = null;
            DMSShare.Data.VO.CommandVO commandVO = new DMSShare.Data.VO.CommandVO();
            commandVO.Device_id = DeviceVO.Device_id;
            commandVO.Command_type = "GET";
            commandVO.Object_type = BaseObj.SL400Obj;

            int i = 0;
            bool result = false;



            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(conn);
                commandVO = commandDAO.Create(commandVO);
            }

            // Each pass re-reads the row on a fresh connection.
            while (i < 600)
            {
                using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {
                    commandDAO = new CommandDAO(conn);
                    commandVO = commandDAO.Get((long)commandVO.id);
                }
                // A missing row ends the wait with result still false.
                if (commandVO == null)
                    break;

                // Result is compared with the CommandResult codes, and any other code keeps the
                // loop waiting.
                if (commandVO.Result == (long)DMSShare.Constants.CommandResult.Accepted)
                {
                    result = true;
                    if (commandVO.Return_val == "-1")
                    {
                        MessageBox.Show(Culture.GetText(null, "DUPLICATE"), Culture.GetText(null, "DMS"));
                        return false;
                    }
                    break;
                }
                else if (commandVO.Result == (long)DMSShare.Constants.CommandResult.Failed)
                {
                    result = false;
                    break;
                }
                i++;
                // Sleeps on the UI thread; DoEvents then lets queued UI messages run between
                // polls.
                Thread.Sleep(ROLLING_POINT);
                Application.DoEvents();
            }

            if (!result)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
            }
            else
            {
                // GeneralHelper.ToInt parses the returned text. Zero or less leads to the
                // NoRetrievedDevice message.
                if (GeneralHelper.ToInt(commandVO.Return_val) > 0)
                {
                    MessageBox.Show(Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));
                }
                else
                {
                    MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));
                }
            }
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
                conn.Close();
            }


            return result;
        }

        /// <summary>
        /// Rebuilds the chart from the given readings: a new master pane, cleared curves, and two
        /// curves fed from the reading1 and reading2 columns. Null disables the control and draws
        /// empty curves; an empty list leaves it enabled. For stored data the X range is left to
        /// AxisChange. In live mode the X axis is fixed to 30 seconds starting at fromTime.
        /// </summary>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs)
        {
            zedGraphControl.Enabled = true;
            //Create new master pane
            zedGraphControl.MasterPane = new MasterPane("", new RectangleF(zedGraphControl.Top, zedGraphControl.Left,
                          zedGraphControl.Width - 4, zedGraphControl.Height - 20));
            // When no graph pane exists after the new master pane is set, one is created inside
            // the master pane's margins.
            if (zedGraphControl.GraphPane == null)
            {
                zedGraphControl.GraphPane = new GraphPane(new RectangleF(zedGraphControl.Top + zedGraphControl.MasterPane.Margin.Top,
                    zedGraphControl.Left + zedGraphControl.MasterPane.Margin.Left,
                    zedGraphControl.MasterPane.Rect.Width - 2 * zedGraphControl.MasterPane.Margin.Right,
                    zedGraphControl.MasterPane.Rect.Height - 2 * zedGraphControl.MasterPane.Margin.Bottom), "", "", "");
            }
            zedGraphControl.GraphPane.CurveList.Clear();


            PointPairList list = new PointPairList();
            PointPairList list2 = new PointPairList();

           
            // Detaches any previous formatter before a new one may be attached, so labels are
            // never formatted twice.
            if (scaleHandler != null)
            {
                zedGraphControl.GraphPane.XAxis.ScaleFormatEvent -= scaleHandler;
                scaleHandler = null;
            }
            // In live mode the custom formatter supplies the X labels.
            if (isLiveData)
            {
                scaleHandler = new Axis.ScaleFormatHandler(XScaleFormatEvent);
                zedGraphControl.GraphPane.XAxis.ScaleFormatEvent += scaleHandler;
            }


            GraphPane graphPane = zedGraphControl.GraphPane;
            graphPane.XAxis.Title.Text = "";
            graphPane.Title.Text = this.Text;
            // The Y title always uses the SOUND_LEVEL text, whatever the device's column
            // definitions.
            graphPane.YAxis.Title.Text = Culture.GetText(null, "SOUND_LEVEL");

            graphPane.YAxis.MajorTic.IsOpposite = false;
            graphPane.YAxis.MinorTic.IsOpposite = false;

          
            if (deviceReadingVOs != null)
            {
                zedGraphControl.Enabled = true;
                double reading = 0;
                double xValue = 0;
	                  foreach (Device_readingVO readingVO in deviceReadingVOs)
                {
                    DateTime recordTime = readingVO.Record_time;
                    // Rebuilds the time from its date and time fields, dropping any fraction of a
                    // second.
                    XDate posStartTime = new XDate(recordTime.Year, readingVO.Record_time.Month, readingVO.Record_time.Day, readingVO.Record_time.Hour, readingVO.Record_time.Minute, readingVO.Record_time.Second);
                    xValue =
                        posStartTime;

                    // reading1 and reading2 go to separate curves. Each curve skips InvalidValue
                    // entries on its own, so the two point lists may differ in length.
                    reading = readingVO.getReading(wrapper.getColumn(ColumnWrapper.COLUMN.reading1));

                    if (reading != DMSShare.StaticEnum.Reading.InvalidValue)
                    {
                        // Each point keeps its source reading in the PointPair tag.
                        list.Add(new PointPair(xValue, reading, 1, readingVO));
                    }

                    reading = readingVO.getReading(wrapper.getColumn(ColumnWrapper.COLUMN.reading2));

                    if (reading != DMSShare.StaticEnum.Reading.InvalidValue)
                    {
                        list2.Add(new PointPair(xValue, reading, 1, readingVO));
                    }
         
                }
            }
            else
            {
                zedGraphControl.Enabled = false;
            }

            // Curve colours come from the per-device colour settings at indexes 0 and 1. The Line
            // Color dialog changes them and then calls this method again.
            DeviceColor color = new DeviceColor(DeviceVO.Device_id);
            LineItem myCurve = graphPane.AddCurve(Culture.GetText(null, "SOUND_DBA"),
                list, color.getColor(0), menuItemShowPoint.Checked ? SymbolType.Circle : SymbolType.None);
            myCurve.Symbol.Border.Color = color.getColor(0);
            // The Tag records which logical column a curve plots; the real-time tick matches
            // curves to device columns through it.
            myCurve.Tag = ColumnWrapper.COLUMN.reading1;

            LineItem myCurve2 = graphPane.AddCurve(Culture.GetText(null, "SOUND_DBC"),
                list2, color.getColor(1), menuItemShowPoint.Checked ? SymbolType.Circle : SymbolType.None);
            myCurve2.Symbol.Border.Color = color.getColor(1);
            myCurve2.Tag = ColumnWrapper.COLUMN.reading2;
            //Configure X Axis
            if (!isLiveData)
            {
                graphPane.XAxis.Title.Text = Culture.GetText(null, "TIME");
                // Two-line labels, with the time above the date.
                graphPane.XAxis.Scale.Format = "HH:mm:ss\r\ndd-MM-yyyy";
                graphPane.XAxis.Type = AxisType.Date;
                // With FormatAuto off, ZedGraph keeps the custom format instead of choosing its
                // own.
                graphPane.XAxis.Scale.FormatAuto = false;


                // Point-value tooltips show dates in this format.
                zedGraphControl.PointDateFormat = "dd-MM-yyyy HH:mm:ss";
            }
            else
            {
                // Live mode uses one-second major and minor steps, turns overlap prevention off,
                // and sets a window from fromTime to 30 seconds later. Example: a fromTime of
                // 10:00:00 gives an axis from 10:00:00 to 10:00:30.
                graphPane.XAxis.Scale.Format = "HH:mm:ss";
                graphPane.XAxis.Scale.MajorUnit = DateUnit.Second;
                graphPane.XAxis.Scale.MinorUnit = DateUnit.Second;


                graphPane.XAxis.Type = AxisType.Date;
                zedGraphControl.PointDateFormat = "HH:mm:ss";

                graphPane.XAxis.Scale.FormatAuto = false;
                graphPane.XAxis.Scale.MajorStep = 1;
                graphPane.XAxis.Scale.MinorStep = 1;
                graphPane.XAxis.Scale.MajorStepAuto = false;
                graphPane.XAxis.Scale.MinorStepAuto = false;
                graphPane.XAxis.Scale.IsPreventLabelOverlap = false;
                graphPane.XAxis.Scale.Min = new XDate(fromTime);
                graphPane.XAxis.Scale.Max = new XDate(fromTime.AddSeconds(REAL_TIME_INITIAL_PERIOD));
            }
            zedGraphControl.AxisChange();
            // The line check marks return to Show for the rebuilt curves.
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
       
        }

        /// <summary>
        /// Opens the time-range dialog. Its real-time option is offered only when the stored device
        /// settings, read as SL400Type, have AutoDownload set. The data load itself happens in the
        /// dialog's ConfirmedDateTime handler, and the menus are refreshed afterwards.
        /// </summary>
        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SL400Type setting = null;
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
            }

            // Null settings skip deserialization, so the setting stays null and the real-time
            // option is turned off.
            if (_deviceVO.Device_setting != null)
                setting = (SL400Type)Newtonsoft.Json.JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(SL400Type));

            if (setting == null)
            {
                _frm_Time_Range.updateRealTimeOption(false);
                _frm_Time_Range.ReloadLabel();
            }
            else
            {
                _frm_Time_Range.updateRealTimeOption(setting.AutoDownload);
                _frm_Time_Range.ReloadLabel();
            }
            _frm_Time_Range.ShowDialog();
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
                conn.Close();
            }
        }
        /// <summary>
        /// Called when the device status is 0; the body is empty, so the live panel keeps its last
        /// values.
        /// </summary>
        private void ResetPanel()
        {
          
        }
        /// <summary>
        /// Runs every second on the UI thread. It updates the mode label, reads the device row, and
        /// sets the button states from its status and JSON settings. When display is on, it also
        /// shows the newest display reading if that reading is less than 30 seconds old. Any
        /// exception is swallowed, so a failed tick changes nothing further and the next tick tries
        /// again.
        /// </summary>
        private void timerLiveData_Tick(object sender, EventArgs e)
        {
            if (livDeviceReading.Items.Count == 0)
            {
                lblMode.Text = "";
            }
            // The real-time label replaces the blank label whenever the download timer is running.
            if (tmrRealTimeDownload.Enabled)
                lblMode.Text = Culture.GetText(this, "lblMode_realtime");

            try
            {
                // A read-only connection, since this tick only reads.
                using ( System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetReadOnlyConn())
                {
                    DeviceDAO dao = new DeviceDAO(conn);
                    var device = dao.Get(_deviceVO.Device_id);
                    // Status 0 disables all three buttons, shows both toggles as off, and skips
                    // the live panel.
                    if (device.Device_status == 0)
                    {
                        pl_button.Enabled = false;
                        btn_display.Enabled = false;
                        btn_record.Enabled = false;
                        updateDisplayButton(false);
                        updateRecordButton(false);

                        ResetPanel();

                        return;
                    }
                    else
                    {
                        pl_button.Enabled = true;
                        btn_display.Enabled = true;
                        btn_record.Enabled = true;
                    }

                    DT3852Type setting;
                    if (!string.IsNullOrEmpty(device.Device_setting))
                    {
                        // IsDisplayReading and IsDownloadReading drive the two toggles, so changes
                        // written elsewhere appear on the buttons within a second.
                        setting = (DT3852Type)Newtonsoft.Json.JsonConvert.DeserializeObject(device.Device_setting, typeof(DT3852Type));
                        updateDisplayButton(setting.IsDisplayReading);

                        updateRecordButton(setting.IsDownloadReading);

                        // With display off, the panel keeps showing whatever it last showed.
                        if (!setting.IsDisplayReading)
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
     
                    DMSShare.Data.DAO.Device_display_readingDAO dao2 = new DMSShare.Data.DAO.Device_display_readingDAO(conn);
                    // Only the newest display reading for the device is read.
                    DMSShare.Data.VO.Device_display_readingVO lastReading = dao2.GetLastData(_deviceVO.Device_id);
                    if (lastReading != null)
                    {
                        // Example: a reading recorded 12 seconds ago is shown, while one 45
                        // seconds old is ignored and the panel is not cleared.
                        if ((System.DateTime.Now - lastReading.Record_time).TotalSeconds < REAL_TIME_INITIAL_PERIOD)
                        {
                            try
                            {                             

                                // The stored display data is JSON of a DT3852Type. A parse error
                                // is written to the console, and the tick ends there.
                                DT3852Type setting2 = (DT3852Type)Newtonsoft.Json.JsonConvert.DeserializeObject((string)lastReading.Data, typeof(DT3852Type));
                                ShowDataOnScreen(setting2);
                            }
                            catch (Exception ex2)
                            {
                                Console.WriteLine(ex2.Message);
                            }
                        }
                    }
                }

            }
            catch
            {

            }
        }

    

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the rows currently in the reading list through the base form's CSV exporter.
            exportCSV(livDeviceReading);
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
              // Exports the rows currently in the reading list through the base form's Excel
              // exporter.
              exportXLS(livDeviceReading);
        }

        /// <summary>
        /// Disposes the reused time-range dialog. Errors during disposal are caught and ignored, so
        /// they do not stop the form from closing.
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
        /// Label formatter attached only in live mode. Non-X axes fall back to their own format
        /// string. X labels are HH:mm:ss whether the visible span is under 10 seconds or not, since
        /// both branches return the same format.
        /// </summary>
        public String XScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {
            
            if (axis != pane.XAxis)
                return val.ToString(axis.Scale.Format);
            XDate date = new XDate(val);
            XDate end = new XDate(axis.Scale.Max);
            XDate start = new XDate(axis.Scale.Min);
            if ((end.DateTime - start.DateTime).TotalSeconds < 10)
            {
                return date.ToString("HH:mm:ss");
            }

          
            return date.ToString("HH:mm:ss");

        }

        /// <summary>
        /// Removes the first context-menu entry whose Tag is set_default. The break leaves the loop
        /// right after the removal, before the enumerator can see the changed collection.
        /// </summary>
        private void MyContextMenuBuilder(ZedGraphControl control, ContextMenuStrip menuStrip,
            Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (ToolStripMenuItem menu in menuStrip.Items)
            {
                if ((string)menu.Tag == "set_default")
                {
                    menuStrip.Items.Remove(menu);
                    break;
                }
            }
        }

        private void emailAlertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the device's email alert dialog modally and disposes it afterwards.
            frm_device_email email = new frm_device_email(DeviceVO);
            email.ShowDialog();
            email.Dispose();
        }
        /// <summary>
        /// Keeps the two colour items mutually exclusive, then lets the base overload recolour the
        /// chart.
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
        /// Toggles the X grid check mark and passes the new state to the base overload.
        /// </summary>
        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemxAxis.Checked = !menuItemxAxis.Checked;
            xAxisToolStripMenuItem_Click(zedGraphControl, menuItemxAxis.Checked);
        }

        /// <summary>
        /// Toggles the Y grid check mark and passes the new state to the base overload.
        /// </summary>
        private void yAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemyAxis.Checked = !menuItemyAxis.Checked;
            yAxisToolStripMenuItem_Click(zedGraphControl, menuItemyAxis.Checked);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zedGraphControl.SaveAsBitmap();
        }

        /// <summary>
        /// Zoom-out and Undo Zoom are enabled only while the zoom stack holds saved states.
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
            adjustGraphXAxisTicks(sender.GraphPane.XAxis);
        }

        /// <summary>
        /// Rebuilds the chart after the colour dialog closes so the new colours apply. If the
        /// time-range dialog was last in real-time mode, the live view restarts empty at the last
        /// download time; otherwise the current readings are redrawn.
        /// </summary>
        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            frm_color form = new frm_color(DeviceVO);
            form.ShowDialog();
            form.Dispose();
            if (_frm_Time_Range.RealTime)
            {
                using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {
                    Device_readingDAO deviceReadingDAO = new Device_readingDAO(conn);
                    this.fromTime = deviceReadingDAO.GetLastDownloadTime(DeviceVO.Device_id).AddSeconds(0f);
                }
                this.toTime = this.fromTime;
                isLiveData = true;
                _selectedDeviceReadings.Clear();
                livDeviceReading.Items.Clear();
                CreateGraph(_selectedDeviceReadings);
            }
            else if (_selectedDeviceReadings != null)
            {
                CreateGraph(_selectedDeviceReadings);
            }
            adjustGraphXAxisTicks(zedGraphControl.GraphPane.XAxis);
        }

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            zedGraphControl.DoPrint();
        }

        /// <summary>
        /// Zoom-out steps back one saved zoom state on the first pane.
        /// </summary>
        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane graphPane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOut(graphPane);
            }
        }

        /// <summary>
        /// Undo Zoom returns the first pane all the way to its unzoomed state.
        /// </summary>
        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane graphPane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOutAll(graphPane);
            }
        }
        private void zedGraphControl_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            zedGraphControl_ContextMenuBuilderEvent(sender, menuStrip, mousePt, objState);
        }
        /// <summary>
        /// Called during and after scrolling; either way the five-second hold restarts. Maximum
        /// minus Value minus LargeChange is how far the thumb sits from the right end, and more
        /// than 10 units pauses live panning. Example: Maximum 1000, LargeChange 100 and Value 880
        /// give 20, so panning pauses; Value 895 gives 5, so it resumes.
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
        /// Toggles View All Data. Checking it saves the visible X range and widens the range to
        /// cover every curve from its first point to its last, padded by one second on each side.
        /// Unchecking it restores the saved range once.
        /// </summary>
        private void viewAllDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            bool checkStatusChange = false;

            if (menu.Checked)
            {
                menu.Checked = false;
            }
            else
            {
                menu.Checked = true;
                checkStatusChange = true;
                Scale scale = zedGraphControl.GraphPane.XAxis.Scale;
                _beforeViewAllMaxDate = scale.Max;
                _beforeViewAllMinDate = scale.Min;
            }
            _disableUpdate = menu.Checked;

            if (_disableUpdate)
            {
                GraphPane graphPane = zedGraphControl.GraphPane;
                double minX = 0;
                double maxX = 0;
                foreach (var curve in graphPane.CurveList)
                {
                    // Only each curve's first and last points are read, so curves are taken to be
                    // in time order. A minX of 0 serves as the not-yet-set marker.
                    if (curve.Points.Count > 0)
                    {
                        if (minX == 0)
                        {
                            minX = curve.Points[0].X;
                        }
                        else
                        {
                            if (minX > curve.Points[0].X)
                            {
                                minX = curve.Points[0].X;
                            }
                        }
                        if (maxX < curve.Points[curve.Points.Count - 1].X)
                        {
                            maxX = curve.Points[curve.Points.Count - 1].X;
                        }
                    }
                }
                // With no points, the range is left alone, the item stays checked, and the tick
                // adjustment at the end is skipped.
                if (minX == 0 || maxX == 0)
                    return;
                Scale scale = zedGraphControl.GraphPane.XAxis.Scale;
                XDate xStartTime = new XDate(minX);
                // XDate.AddSeconds changes the value in place, so these lines pad the range
                // without reassignment. Example: points from 10:00:05 to 10:02:40 give an axis
                // from 10:00:04 to 10:02:41.
                xStartTime.AddSeconds(-REAL_TIME_SECONDS_BEFORE);
                XDate xEndTime = new XDate(maxX);
                xEndTime.AddSeconds(REAL_TIME_SECONDS_BEFORE);
                scale.Min = xStartTime;
                scale.Max = xEndTime;
                zedGraphControl.AxisChange();
                zedGraphControl.Invalidate();
            }
            else if (!checkStatusChange)
            {
                // Restores only when a saved range exists, then clears it, so a second uncheck
                // does nothing.
                if (_beforeViewAllMaxDate != DMSShare.StaticEnum.Reading.InvalidValue
                 && _beforeViewAllMinDate != DMSShare.StaticEnum.Reading.InvalidValue)
                {
                    Scale scale = zedGraphControl.GraphPane.XAxis.Scale;
                    scale.Max = _beforeViewAllMaxDate;
                    scale.Min = _beforeViewAllMinDate;
                    _beforeViewAllMaxDate = DMSShare.StaticEnum.Reading.InvalidValue;
                    _beforeViewAllMinDate = DMSShare.StaticEnum.Reading.InvalidValue;
                    zedGraphControl.AxisChange();
                    zedGraphControl.Invalidate();
                }
            }
            adjustGraphXAxisTicks(zedGraphControl.GraphPane.XAxis);
        }

        private void menuDownloadData_Click(object sender, EventArgs e)
        {
            frmDownload.ShowDialog();
        }

        private void menuStopDownload_Click(object sender, EventArgs e)
        {
            frm_Stop.ShowDialog();
        }

        private void deviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clicking the Device menu reloads the device so that the enablement of its items
            // reflects the current mode.
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
            }
        }

        /// <summary>
        /// Keeps the Show and Hide line items mutually exclusive, then lets the base overload apply
        /// the choice to the chart.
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

        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clicking the Chart menu reloads the device so that Line Color enablement reflects
            // the current mode.
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
            }
        }

        /// <summary>
        /// Keeps the Show and Hide point items mutually exclusive, then lets the base overload
        /// apply the choice to the chart.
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







        /// <summary>
        /// Shows the record toggle state with localized text and colour. It stores the state as a
        /// bool in Tag, which btn_record_Click reads back.
        /// </summary>
        private void updateRecordButton(bool isRecording)
        {

            if (isRecording)
            {
                btn_record.Text = Culture.GetText(this, "btn_record_stop");
                btn_record.BackColor = System.Drawing.Color.SkyBlue;
            }
            else
            {
                btn_record.Text = Culture.GetText(this, "btn_record_start");
                btn_record.BackColor = System.Drawing.Color.Gray;
            }
            btn_record.Tag = isRecording;
        }

        /// <summary>
        /// Only picks a local colour for each state; it changes no control.
        /// </summary>
        private void ResetDisplay(bool enabled)
        {
            if (enabled)
            {
                Color color = Color.Black;
            }
            else
            {
                Color color = Color.Gray;
            }
          
        }

        /// <summary>
        /// Shows the display toggle state with localized text and colour. It stores the state as a
        /// bool in Tag, which btn_display_Click reads back.
        /// </summary>
        private void updateDisplayButton(bool isDisplaying)
        {
            ResetDisplay(isDisplaying);
            if (isDisplaying)
            {
                btn_display.Text = Culture.GetText(this, "btn_display_stop");
                btn_display.BackColor = System.Drawing.Color.SkyBlue;
            }
            else
            {
                btn_display.Text = Culture.GetText(this, "btn_display_start");
                btn_display.BackColor = System.Drawing.Color.Gray;
            }
            btn_display.Tag = isDisplaying;
        }

        /// <summary>
        /// Toggles live display. It reloads the device, flips the state held in the button Tag,
        /// writes that state into the JSON settings, and saves them. Turning display off also turns
        /// recording off, and turning it on starts the live timer. Missing settings start from
        /// DT3852Type.DefaultValue().
        /// </summary>
        private void btn_display_Click(object sender, EventArgs e)
        {
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);

                DT3852Type deviceSetting = null;
                if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
                    deviceSetting = (DT3852Type)Newtonsoft.Json.JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DT3852Type));
                else
                    deviceSetting = DT3852Type.DefaultValue();

                // The is-check treats a null or non-bool Tag as off, which covers a click made
                // before updateDisplayButton has run.
                bool isDisplaying = btn_display.Tag is bool && (bool)btn_display.Tag;
                isDisplaying = !isDisplaying;

                btn_display.Tag = isDisplaying;
                deviceSetting.IsDisplayReading = isDisplaying;
                if (!deviceSetting.IsDisplayReading)
                {
                    deviceSetting.IsDownloadReading = false;
                }
                else
                {
                    timerLiveData.Enabled = true;
                    timerLiveData.Start();
                }
                    
                _deviceVO.Device_setting = Newtonsoft.Json.JsonConvert.SerializeObject(deviceSetting);
                deviceDAO.Update(_deviceVO);
            
                // Blocks the UI thread for half a second after the save, before the buttons are
                // redrawn.
                System.Threading.Thread.Sleep(500);

                updateDisplayButton(isDisplaying);
                updateRecordButton(deviceSetting.IsDownloadReading);
            }
        }

        /// <summary>
        /// Toggles recording. Starting forces display on, opens a live window at the current
        /// moment, starts the half-second download timer, and clears the list and the chart.
        /// Stopping only disables that timer and leaves the display setting as it was. The new
        /// state is saved in the device's JSON settings.
        /// </summary>
        private void btn_record_Click(object sender, EventArgs e)
        {
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);

                DT3852Type deviceSetting = null;
                if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
                    deviceSetting = (DT3852Type)Newtonsoft.Json.JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DT3852Type));
                else
                    deviceSetting = DT3852Type.DefaultValue();

                // A direct cast that relies on the constructor's updateRecordButton(false) having
                // put a bool in Tag.
                bool isRecording = (bool)btn_record.Tag;
                isRecording = !isRecording;

                btn_record.Tag = isRecording;
                deviceSetting.IsDownloadReading = isRecording;
                if (deviceSetting.IsDownloadReading)
                {
                    deviceSetting.IsDisplayReading = true;
                    // The window starts at the click time, so readings downloaded earlier are not
                    // fetched by the ticks.
                    fromTime = System.DateTime.Now;
                    toTime = fromTime;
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

                _deviceVO.Device_setting = Newtonsoft.Json.JsonConvert.SerializeObject(deviceSetting);
                deviceDAO.Update(_deviceVO);
                System.Threading.Thread.Sleep(500);
                updateRecordButton(isRecording);
            }
        }
       
        /// <summary>
        /// Copies one display reading onto the panel labels. The range bar changes only when both
        /// range bounds are non-zero, and its value changes only when the truncated reading lies
        /// strictly between them. Example: with a range of 30 to 130, a reading of 75.8 sets the
        /// bar to 75. A reading of 30.4 truncates to 30, which is not above the minimum, so the bar
        /// keeps its old value.
        /// </summary>
        private void ShowDataOnScreen(DT3852Type dt3852Type)
        {
            lbReading.Text = dt3852Type.reading.ToString();
            lblUnit.Text = dt3852Type.unit;
            lbTime.Text = dt3852Type.Time;
            lbFastSlow.Text = dt3852Type.FastSlow;
            lbMaxMin.Text = dt3852Type.MaxMin;
            if (dt3852Type.Range1 != 0 && dt3852Type.Range2 != 0)
            {
                lblRange1.Text = dt3852Type.Range1.ToString();
                lblRange2.Text = dt3852Type.Range2.ToString();
                pbRange.Minimum = dt3852Type.Range1;
                pbRange.Maximum = dt3852Type.Range2;
                if ((int)dt3852Type.reading > pbRange.Minimum 
                    && (int)dt3852Type.reading < pbRange.Maximum)
                {
                    pbRange.Value = (int)dt3852Type.reading;
                }
            }
            // An empty OverUnder text hides the OVER badge; any other text is shown in it.
            if (string.IsNullOrEmpty(dt3852Type.OverUnder))
            {
                lbOver.Visible = false; 
            }
            else
            {
                lbOver.Visible = true;
                lbOver.Text = dt3852Type.OverUnder;
            }
        }
        /// <summary>
        /// Reloads the device on a read-only connection; a missing row keeps the cached record.
        /// </summary>
        private void RefreshDeviceVO()
        {
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetReadOnlyConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                var device = deviceDAO.Get(_deviceVO.Device_id);

                if (device != null)
                    _deviceVO = device;
            }
        }
        /// <summary>
        /// Runs every 500 ms while its timer is enabled; recording start and stop turn that timer
        /// on and off. It returns early when no display reading exists yet. Otherwise it moves the
        /// fetch window forward and reads downloaded readings in that window, retrying while the
        /// result is empty. It appends them to the list, the statistics and the curves, then pans
        /// the X axis to keep new data in view unless the user scrolled away or chose View All
        /// Data.
        /// </summary>
        private void tmrRealTimeDownload_Tick(object sender, EventArgs e)
        {
            
            RefreshDeviceVO();

            DT3852Type t = null;

          
            DMSShare.Data.DAO.Device_display_readingDAO readingDAO;
            DMSShare.Data.VO.Device_display_readingVO displayReadingVO;

            using (System.Data.SQLite.SQLiteConnection connection = DMSShare.Data.DBConnUtil.Instance().GetReadOnlyConn())
            {
                readingDAO = new DMSShare.Data.DAO.Device_display_readingDAO(connection);
                displayReadingVO = readingDAO.GetLastData(_deviceVO.Device_id);

                if (displayReadingVO != null)
                {
                    t = (DT3852Type)Newtonsoft.Json.JsonConvert.DeserializeObject(displayReadingVO.Data.ToString(), typeof(DT3852Type));
                }
            }
            if (t == null)
            {
                return;
            }
            int rangeX = 2;

            // Remembers the previous window end before the window moves; panning compares against
            // it.
            XDate lastDateTime = new XDate(toTime);
            // Worked window: with toTime at 10:00:05, the new window starts at 10:00:06. A last
            // download time of 10:00:09 with the clock at 10:00:10 is within 2 seconds of now, so
            // it is pulled back to 10:00:07. That is after fromTime, so the query covers 10:00:06
            // to 10:00:07.
            if (lastData)
            {
                fromTime = toTime.AddSeconds(REAL_TIME_SECONDS_BEFORE);
                toTime = fromTime;
            }

            using (System.Data.SQLite.SQLiteConnection connection = DMSShare.Data.DBConnUtil.Instance().GetReadOnlyConn())
            {
                Device_readingDAO deviceReadingDAO = new Device_readingDAO(connection);
                // The last download time of the device's stored readings becomes the candidate
                // window end.
                DateTime newToTime = deviceReadingDAO.GetLastDownloadTime(_deviceVO.Device_id);
                // Readings from the last two seconds are left for a later tick.
                if (newToTime > DateTime.Now.AddSeconds(-rangeX))
                    newToTime = newToTime.AddSeconds(-rangeX);
                // If nothing newer than fromTime exists, toTime equals fromTime and the window
                // covers a single second.
                if (newToTime > fromTime)
                {
                    toTime = newToTime;
                }
            }
            System.Collections.ArrayList arr = null;
            int retryCount = 0;
            // Retries up to 10 times in one tick, back to back, while the result is null or empty.
            // A null result clears lastData, so the next tick reuses the same window. An empty
            // non-null list keeps lastData set, so the window moves on.
            do
            {
                using (System.Data.SQLite.SQLiteConnection conn2 = DMSShare.Data.DBConnUtil.Instance().GetReadOnlyConn())
                {
                    Device_readingDAO deviceReadingDAO2 = new Device_readingDAO(conn2);
                    arr = deviceReadingDAO2.GetByDownloadPeriod(_deviceVO.Device_id, fromTime.ToString("yyyy-MM-dd HH:mm:ss"), toTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    if (arr == null)
                    {
                        lastData = false;
                        _logger.Info("No data retrieved");
                    }
                    else
                    {
                        lastData = true;
                        _logger.Info("data retrieved");
                    }
                }
                retryCount++;
            } while (retryCount < REAL_TIME_SHOW_TIME_THRESHOLD && (arr == null || arr.Count == 0));
           

            // A tick that still finds nothing after the retries leaves the list, the chart and the
            // axis untouched.
            if (arr != null && arr.Count > 0)
          {
                List<Device_readingVO> readingVOs = new List<Device_readingVO>();
                foreach (Device_readingVO readingVO in arr)
                {
                    // New readings are appended to the running collection used for hover lookup,
                    // and are also kept separately for this tick's rows and points.
                    _selectedDeviceReadings.Add(readingVO);
                    readingVOs.Add(readingVO);
                }

                // BeginUpdate and EndUpdate suspend list repainting while this tick's rows are
                // added.
                livDeviceReading.BeginUpdate();
                foreach (Device_readingVO readingVO in readingVOs)
                {
                    ListViewItem item = new ListViewItem(readingVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                    for (int i = 1; i < 11; i++)
                    {
                        String columnName = dfVO.getColumnName(i);
                        if (columnName == "")
                            break;
                        
                        if (readingVO.getReading(wrapper.getColumn(columnName)) != DMSShare.StaticEnum.Reading.InvalidValue)
                        {
                            item.SubItems.Add(readingVO.getReading(wrapper.getColumn(columnName)).ToString());

                            // Same seeding rule as the stored-data query: the first valid value
                            // sets both min and max.
                            if (readingCount[i - 1] == 0)
                            {
                                readingMin[i - 1] = readingVO.getReading(wrapper.getColumn(columnName));
                                readingMax[i - 1] = readingVO.getReading(wrapper.getColumn(columnName));
                                readingTotal[i - 1] = 0;
                            }
                            if (readingMin[i - 1] > readingVO.getReading(wrapper.getColumn(columnName)))
                            {
                                readingMin[i - 1] = readingVO.getReading(wrapper.getColumn(columnName));
                            }
                            if (readingMax[i - 1] < readingVO.getReading(wrapper.getColumn(columnName)))
                            {
                                readingMax[i - 1] = readingVO.getReading(wrapper.getColumn(columnName));
                            }
                            readingTotal[i - 1] += readingVO.getReading(wrapper.getColumn(columnName));
                            readingCount[i - 1]++;
                        }
                        else
                        {
                            item.SubItems.Add("");
                        }
                    }

                    livDeviceReading.Items.Add(item);
                }
                livDeviceReading.EndUpdate();
                GraphPane pane = zedGraphControl.GraphPane;
                bool hasZeroPointCount = false;
                foreach (Device_readingVO readingVO in readingVOs)
                {
                    // For device columns 1 and 2, finds the curve whose Tag maps to that column
                    // through the wrapper. It then appends the reading at a time truncated to
                    // whole seconds.
                    for (int c = 1; c <= 2; c++)
                    {
                        CurveItem pointToAdd = null;
                        foreach (CurveItem curveItem in pane.CurveList)
                        {
                            // If more than one curve maps to the same column, the last matching
                            // curve in the list is used.
                            if (wrapper.getColumn((ColumnWrapper.COLUMN)curveItem.Tag) == c)
                            {
                                pointToAdd = curveItem;
                            }
                        }
                        if (pointToAdd != null)
                        {
                            // Reads column c directly. A curve whose mapped column is neither 1
                            // nor 2 receives no points.
                            double reading = readingVO.getReading(c);
                            if (reading != DMSShare.StaticEnum.Reading.InvalidValue)
                            {
                                IPointListEdit editPoints = (IPointListEdit)pointToAdd.Points;
                                DateTime recordTime = readingVO.Record_time;
                                XDate xValue = new XDate(recordTime.Year, recordTime.Month, recordTime.Day, recordTime.Hour, recordTime.Minute, recordTime.Second);
                                editPoints.Add(new PointPair(xValue, reading, 1, readingVO));
                                // Console trace of each curve's point count.
                                Console.WriteLine("col=" + c + ",editPoints.Count=" +
                                    editPoints.Count);
                                if ((editPoints.Count) == 0)
                                {
                                    hasZeroPointCount = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (hasZeroPointCount)
                        break;
                }

                // With second units set in live mode, these checks keep major and minor ticks at
                // least one second apart.
                Scale scale = zedGraphControl.GraphPane.XAxis.Scale;

                if (scale.MajorStep < 1)
                    scale.MajorStep = 1;
                if (scale.MinorStep < 1)
                    scale.MinorStep = 1;
            

                // With View All Data on, the pause flag is left as it is.
                if (!_disableUpdate)
                {
                    // TimeSpan.Seconds is the 0 to 59 seconds part of the span, not its total
                    // length, so this test looks only at that part of the time since the scroll
                    // hold.
                    if ((DateTime.Now - _nextUpdate).Seconds > 5)
                    {
                        _pauseUpdate = false;
                    }
                }


                if (!_disableUpdate && !_pauseUpdate)
                {
                    XDate maxDate = new XDate(scale.Max);
                    maxDate.AddSeconds(-REAL_TIME_SECONDS_BEFORE);
                    // Pans only when the previous window end has passed the point one second
                    // before the right edge. Example: with an axis from 10:00:00 to 10:00:30 and a
                    // previous end of 10:00:29.5, which is past 10:00:29, Max becomes 10:00:30.6
                    // and Min 10:00:00.6, keeping the 30-second width.
                    if (lastDateTime.DateTime > maxDate.DateTime)
                    {
                        double range = scale.Max - scale.Min;
                        XDate d = new XDate(lastDateTime);
                        d.AddSeconds(REAL_TIME_SECONDS_BEFORE + REAL_TIME_PAN_INTERVAL);
                        scale.Max = d;
                        scale.Min = scale.Max - range;
                    }
                }


                // AxisChange recalculates the scale after the new points and any pan, and
                // Invalidate repaints.
                zedGraphControl.AxisChange();
        
                zedGraphControl.Invalidate();
            }
         
        }

        private void btnAC_Click(object sender, EventArgs e)
        {
            // Sends the A/C command through CreateCommand, which pauses the live timer while it
            // waits.
            CreateCommand(DT3852Type.cmd_ac);
        }

 

        private bool CreateCommand(byte commandType)
        {
            // Stop all generation of display live data. As it needs time to response for changing mode after changing status of the device, it should wait for its change otherwise the application might able receiving the real data. 
            timerLiveData.Enabled = false;
            bool result = CreateCommand2(commandType);

            // Re-enabled on every return path, including when the command row could not be
            // created.
            timerLiveData.Enabled = true;
            return result;

        }

        /// <summary>
        /// Inserts a command row whose type is the command byte as text, then polls the row about
        /// every half second, stopping when the command is accepted or the row disappears. The
        /// 180-poll limit gives roughly 90 seconds in all. The loop spins with DoEvents between
        /// polls, so the UI keeps handling messages. A failed insert shows FailDevice and returns
        /// false.
        /// </summary>
        private bool CreateCommand2(byte commandType)
        {
          
            CommandDAO dao = null;
            DMSShare.Data.VO.CommandVO vo = new DMSShare.Data.VO.CommandVO();
            vo.Device_id = DeviceVO.Device_id;
            vo.Command_type = commandType.ToString();
            vo.Object_type = "DT3852Type";

            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                dao = new CommandDAO(conn);
                vo = dao.Create(vo);
            }
        
            if (vo == null)
            {
                MessageBox.Show(Culture.GetText(null, "FailDevice"), Culture.GetText(null, "DMS"));
                return false;
            }

            int endCount = 180; //check result 180 times (each 0.5 second)
            int count = 0;
            DateTime start = DateTime.Now;
            while (count < endCount)
            {
                if ((DateTime.Now - start).TotalMilliseconds > 500)
                {
                    using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                    {
                        dao = new CommandDAO(conn);
                        vo = dao.Get((long)vo.id);
                    }

                    if (vo == null || vo.Result == (int)DMSShare.Constants.CommandResult.Accepted)
                    {
                        break;
                    }
                    start = DateTime.Now;
                    count++;
                }
                Application.DoEvents();
            }
            // Reached after any poll outcome, including a timeout, so true here means only that
            // the command row was created.
            return true;
        }

        /// <summary>
        /// Starts the live display timer once the form loads, so the panel and the buttons refresh
        /// every second from the start.
        /// </summary>
        private void frm_dt3852_Load(object sender, EventArgs e)
        {
            timerLiveData.Enabled = true;
            timerLiveData.Start();
        }
    }
}

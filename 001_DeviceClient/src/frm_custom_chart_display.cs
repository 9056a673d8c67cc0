/*
 * Shows one configured custom chart as a list of readings on one tab and a ZedGraph line chart on
 * the other, and in realtime mode keeps both growing once a second. On load the window pulls the
 * chart's data through GeneralHelper.PrepareCustomChartData into the shared data field, fills the
 * list from it, then builds the chart, with one curve per chart detail and the Y axes that detail
 * asks for. When the chart is realtime, each timer tick moves the period forward, reads the newest
 * download times from SQLite, fetches only the new readings, appends them to the list and to the
 * existing curves, and scrolls the X axis unless the user has scrolled away or chosen to view all
 * data. ChartVO and ChartDetailList must be set before the form loads, because the load handler
 * reads both without a null check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using WeifenLuo.WinFormsUI.Docking;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;
using DMSShare.Data;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using StringHelper = DeviceClient.Util.StringHelper;
using ZedGraph;

namespace DeviceClient
{
    /// <summary>
    /// Summary description for frm_custom_chart.	
    /// </summary>
    public partial class frm_custom_chart_display : DockContent
    {
        /// <summary>
        /// Width of one realtime step in seconds: each timer tick starts the new period this far
        /// after the last one, and it sets the realtime X tick steps and the rolling margin.
        /// </summary>
        const int REAL_TIME_SECONDS_BEFORE = 1;
        const double REAL_TIME_PAN_INTERVAL = 0.1;
        /// <summary>
        /// Width in seconds of the X window first shown in realtime mode, counted from the load
        /// time.
        /// </summary>
        const double REAL_TIME_INITIAL_PERIOD = 30.0;
        const int ROLLING_POINT = 1000;
        /// <summary>
        /// Span in seconds used twice: as the scroll distance from the right end that pauses
        /// rolling, and as the span test in XScaleFormatEvent.
        /// </summary>
        const int REAL_TIME_SHOW_TIME_THRESHOLD = 10;
        /// <summary>
        /// Number of minor ticks aimed at across the visible X range by adjustGraphXAxisTicks.
        /// </summary>
        const int REAL_TIME_XAXIS_TICK_NUM = 25;

        /// <summary>
        /// Holds the X label formatter attached in realtime mode, so CreateChart can detach it
        /// before attaching it again.
        /// </summary>
        private ZedGraph.Axis.ScaleFormatHandler scaleHandler = null;
        private Custom_chartVO chartVO;
        public Custom_chartVO ChartVO
        {
            get { return chartVO; }
            set { chartVO = value; }
        }

        /// <summary>
        /// One entry per curve; the same index also selects the matching device, definition,
        /// readings and column wrapper arrays in data.
        /// </summary>
        private Chart_detailVO[] chartList = new Chart_detailVO[0];
        public ArrayList ChartDetailList
        {
            // Returns a new ArrayList on each call, so adding to or removing from it leaves
            // chartList unchanged, though the elements are the same objects.
            get { return new ArrayList(chartList); }
            // Every element must be a Chart_detailVO, or ToArray throws InvalidCastException; a
            // null value throws before the field changes.
            set { chartList = (Chart_detailVO[])value.ToArray(typeof(Chart_detailVO)); }
        }

        private int XAsixLiveDataSeconds = 30;
        private int XAsixLiveDataPaddingSeconds = 10;

        /// <summary>
        /// Gets one flag per curve appended on every CreateChart call, true when that curve got no
        /// plotted points.
        /// </summary>
        private List<bool> chartEmptyReading = new List<bool>();
        /// <summary>
        /// True when the last fetch returned readings; timerRealtime_Tick only moves the period
        /// forward while this holds, so an empty fetch is retried with the same start time.
        /// </summary>
        private bool lastData = true;
        /// <summary>
        /// Time after which a paused realtime scroll may resume; ScrollDoneEvent sets it five
        /// seconds ahead.
        /// </summary>
        private DateTime _nextUpdate = DateTime.Now.AddHours(-1);
        /// <summary>
        /// 65537d marks that no X range is saved; viewAllDataToolStripMenuItem_Click checks for it
        /// before restoring and resets to it afterwards.
        /// </summary>
        private XDate _beforeViewAllMinDate = (XDate)65537d;
        private XDate _beforeViewAllMaxDate = (XDate)65537d;
        /// <summary>
        /// Set while the user has scrolled away from the newest data, stopping AppendRealtimeChart
        /// from moving the X window.
        /// </summary>
        private bool _pauseUpdate = false;
        /// <summary>
        /// Mirrors the checked state of View All Data; while true the realtime window neither rolls
        /// nor unpauses.
        /// </summary>
        private bool _disableUpdate = false;

        /// <summary>
        /// Latest result of PrepareCustomChartData; replaced on load and on every realtime tick, so
        /// after a tick it holds only that tick's new readings.
        /// </summary>
        private Custom_chart_dataVO data;

        public frm_custom_chart_display()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            intiControl();
            // Hooks ZedGraph's own context menu and mouse moves on the chart; both handlers are
            // below.
            zg1.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(MyContextMenuBuilder);
            zg1.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseMoveEvent);


            // Set after intiControl so the first list column uses the localized record time
            // heading.
            livDeviceReading.Columns[0].Text = Culture.GetText(null, "RECORD_TIME");
        }

        /// <summary>
        /// Replaces the designer texts of the title, menus, buttons and tabs with localized strings
        /// from Culture.
        /// </summary>
        private void intiControl()
        {
            this.Text = Culture.GetText(this, "Title");
            chartToolStripMenuItem.Text = Culture.GetText(null, "chartToolStripMenuItem");
            deviceToolStripMenuItem.Text = Culture.GetText(null, "deviceToolStripMenuItem");
            menuItemSetting.Text = Culture.GetText(null, "menuItemSetting");
            menuItemBackgroundColor.Text = Culture.GetText(null, "menuItemBackgroundColor");
            menuItemBlack.Text = Culture.GetText(null, "menuItemBlack");
            menuItemWhite.Text = Culture.GetText(null, "menuItemWhite");
            menuItemGrid.Text = Culture.GetText(null, "menuItemGrid");
            menuItemxAxis.Text = Culture.GetText(null, "menuItemxAxis");
            menuItemyAxis.Text = Culture.GetText(null, "menuItemyAxis");
            menuItemPrint.Text = Culture.GetText(null, "menuItemPrint");
            menuItemSaveImage.Text = Culture.GetText(null, "menuItemSaveImage");
            menuItemUndoZoom.Text = Culture.GetText(null, "menuItemUndoZoom");
            menuItemZoomOut.Text = Culture.GetText(null, "menuItemZoomOut");
            menuItemViewAllData.Text = Culture.GetText(null, "menuItemViewAllData");
            btnExport.Text = Culture.GetText(null, "btnExport");
            btnExportExcel.Text = Culture.GetText(null, "btnExportExcel");
            utabControl.Tabs[0].Text = Culture.GetText(null, "DATA");
            utabControl.Tabs[1].Text = Culture.GetText(null, "GRAPH");
        }

        private void btnConfiguration_Click(object sender, EventArgs e)
        {
            // Opens the chart editor with no chart, and on OK swaps in the new chart and its
            // details and reloads as if the form had just opened.
            frm_custom_chart frm = new frm_custom_chart(null);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                chartVO = frm.ChartVO;
                chartList = (Chart_detailVO[])frm.ChartDetailList.ToArray(typeof(Chart_detailVO));
                this.frm_custom_chart_display_Load(sender, e);
            }
        }

        /// <summary>
        /// Reloads everything for the current chartVO and chartList; the setting handlers call it
        /// again after the editor returns OK, so it must cope with being run more than once.
        /// </summary>
        private void frm_custom_chart_display_Load(object sender, EventArgs e)
        {
            //real time dispaly

            if (chartVO.Is_realtime)
            {
                // In realtime mode both ends start at the current time, so the first fetch covers
                // a single instant and the timer then moves the period forward from there.
                chartVO.Period_from = System.DateTime.Now;
                chartVO.Period_to = chartVO.Period_from;
            }

            // The two realtime flags are passed through unchanged; in realtime mode the rows are
            // later keyed by download time instead of record time.
            data = GeneralHelper.PrepareCustomChartData(chartList, chartVO.Period_from,
                                     chartVO.Period_to, chartVO.Is_realtime, chartVO.Is_realtime);
                        
            // Clearing first drops old rows and every column after the time column, so a reload
            // with a different set of details rebuilds the columns.
            FillDataGrid(true);
            DrawChart();
        }

        /// <summary>
        /// Turns data into list rows, one per distinct time, with one column per chart detail; with
        /// clearFirst false the rows are appended after the existing ones, which is how realtime
        /// ticks extend the list.
        /// </summary>
        public void FillDataGrid(bool clearFirst)
        {
            if (clearFirst)
            {
                livDeviceReading.Items.Clear();
                if (livDeviceReading.Columns.Count > 1)
                {
                    int total = livDeviceReading.Columns.Count;
                    // Removing index 1 repeatedly drops every column but the first, because each
                    // removal shifts the rest left.
                    for (int i = 1; i < total; i++)
                    {
                        livDeviceReading.Columns.RemoveAt(1);
                    }
                }

            }
            // The DataTable is only a scratch grid: ret maps a time key to its row, and retRowList
            // keeps the keys so the rows can be sorted before they reach the list.
            DataTable dataTable=new DataTable();
            dataTable.Columns.Add("RecordTime", typeof(string));
            Hashtable ret = new Hashtable();
            ArrayList retRowList = new ArrayList();

            //columns
            for (int i = 0; i < data.ChartDetailArray.Length; i++)
            {
                Chart_detailVO chartDetail = (Chart_detailVO)data.ChartDetailArray[i];
                DeviceVO deviceVO = data.DeviceArray[i];
                Device_definationVO defVO = data.DefArray[i];
                List<Device_readingVO> readingVOList = data.ReadingArray[i];
                ColumnWrapper columnWrapper = data.ColumnWrapperArray[i];

                string columnName = defVO.getColumnName(chartDetail.Device_column);
                // Device id plus column name names the DataTable column, so two details with the
                // same device and column give the same name, which DataTable.Columns.Add rejects
                // with an exception.
                string deviceColumnName = deviceVO.Device_id + columnName;

                dataTable.Columns.Add(deviceColumnName, typeof(string));

                //adjust the listview columns for multi-device
                if (livDeviceReading.Columns.Count < dataTable.Columns.Count)
                {
                    livDeviceReading.Columns.Add(deviceColumnName, "[" + deviceVO.Device_alias + "] " + Culture.GetText(null, columnName) + " " + columnWrapper.getColumnUnit(columnName), 150);
                }

                DateTime time = new DateTime(1900, 1, 1);

                foreach (Device_readingVO deviceReadingVO in readingVOList)
                {
                    // Realtime rows use the download time so they line up with the periods the
                    // timer asks for; stored charts use the record time.
                    if (!chartVO.Is_realtime)
                    {
                        time = deviceReadingVO.Record_time;
                    }
                    else
                    {
                        time = deviceReadingVO.Download_time;
                    }

                    DataRow row = null;
                    // Readings from different devices with the same time key share one row, each
                    // filling its own column; a device with no reading at that time leaves its
                    // cell DBNull, which prints as an empty string.
                    if (ret[StringHelper.ToSqlString(time)] == null)
                    {
                        row = dataTable.NewRow();
                        row["RecordTime"] = time;
                        ret.Add(StringHelper.ToSqlString(time), row);
                        retRowList.Add(StringHelper.ToSqlString(time));
                    }
                    else
                    {
                        row = (DataRow)ret[StringHelper.ToSqlString(time)];
                    }

                    double reading = deviceReadingVO.getReading(columnWrapper.getColumn(columnName));
                    // A reading equal to 65537d is written as an empty cell instead of a number.
                    if (reading != 65537d)
                    {
                        row[deviceColumnName] = reading.ToString();
                    }
                    else
                    {
                        row[deviceColumnName] = "";
                    }

                }
            }

            // The list is hidden while the items are added and the columns formatted, then shown
            // again at the end.
            livDeviceReading.Visible = false;
            // Sorts the keys as strings, so the row order is the order ToSqlString's text gives.
            retRowList.Sort();

            foreach (string key in retRowList)
            {
                DataRow row = (DataRow)ret[key];
                ListViewItem viewItem = new ListViewItem();
                viewItem.Text = DateTime.Parse(row["RecordTime"].ToString()).ToString("dd-MM-yyyy HH:mm:ss"); 

                // A table with only the time column means no chart details, and then no rows are
                // added.
                if (dataTable.Columns.Count > 1)
                {
                    for (int j = 1, count = dataTable.Columns.Count; j < count; j++)
                    {
                        viewItem.SubItems.Add(row[dataTable.Columns[j].ColumnName].ToString());
                    }
                    livDeviceReading.Items.Add(viewItem);
                }

            }

            
            // Starts at 1 so the time column keeps its designer width and only the reading columns
            // are formatted.
            for (int i = 1; i < livDeviceReading.Columns.Count; i++)
            {
                UtilHelper.formatListView(livDeviceReading, i);
            }

            livDeviceReading.Visible = true;
        }

        /// <summary>
        /// Does nothing until the load handler has filled data; the timer is stopped while the
        /// chart is rebuilt and restarted only for realtime charts, so a reload never leaves two
        /// tick streams or ticks against a half-built pane.
        /// </summary>
        public void DrawChart()
        {
            if(data == null) return;

            timerRealtime.Stop();

            CreateChart(zg1, chartList, data.ReadingArray, data.DeviceArray, data.DefArray, data.ColumnWrapperArray);

            if (chartVO.Is_realtime)
            {
                timerRealtime.Start();
            }
        }

        /// <summary>
        /// Rebuilds the master pane and its graph pane, sets up the X axis for stored or realtime
        /// display, then adds one curve per chart detail and creates or shares Y and Y2 axes as
        /// each detail asks.
        /// </summary>
        private void CreateChart(ZedGraphControl zgc, Chart_detailVO[] chartList, List<Device_readingVO>[] readingArray,
            DeviceVO[] deviceArray, Device_definationVO[] defArray, ColumnWrapper[] columnWrapperArray)
        {
            if (chartList == null)
                return;

            /**
             * Create very base object for chart
             * It  will include : 
             *     1. GraphPane to define main area in window
             *     2. Region to create Title
             */
            zgc.MasterPane = new MasterPane("", new RectangleF(zgc.Top, zgc.Left, zgc.Width - 4, zgc.Height - 20));
            /**
             * Create another pane as core of window, it included X-Axis, some Y-Axis
             * and some curve. We will add data into this pane.
             */
            if (zgc.GraphPane == null)
            {
                zgc.GraphPane = new GraphPane(new RectangleF(zgc.Top + zgc.MasterPane.Margin.Top,
                    zgc.Left + zgc.MasterPane.Margin.Left, zgc.MasterPane.Rect.Width - 2 * zgc.MasterPane.Margin.Right,
                    zgc.MasterPane.Rect.Height - 2 * zgc.MasterPane.Margin.Bottom), "", "", "");
            }

            //release 
            if (scaleHandler != null)
            {
                // Detaching the stored handler first keeps the realtime formatter attached at most
                // once to the current X axis across repeated loads.
                zgc.GraphPane.XAxis.ScaleFormatEvent -= scaleHandler;
                scaleHandler = null;
            }

            // Livedisplay zoomed x-axis formatting
            if (data.CustomChart.Is_realtime)
            {
                scaleHandler = new ZedGraph.Axis.ScaleFormatHandler(XScaleFormatEvent);
                zgc.GraphPane.XAxis.ScaleFormatEvent += scaleHandler;
            }

            /**
             * Setting: title, x-axis, Y-Axis
             */
            GraphPane myPane = zgc.GraphPane;
            myPane.BaseDimension = 16;
            myPane.Title.Text = chartVO.Chart_name;
            if (!chartVO.Is_realtime)
            {
                myPane.XAxis.Title.Text = Culture.GetText(null,"TIME");


                // Stored charts show date and time on two lines and let ZedGraph pick the steps.
                myPane.XAxis.Scale.Format = "HH:mm:ss\r\ndd-MM-yyyy";
                myPane.XAxis.Type = AxisType.Date;
                myPane.XAxis.Scale.FormatAuto = true;
                zgc.PointDateFormat = "dd-MM-yyyy HH:mm:ss";
            }
            else
            {
                // Realtime charts use fixed one-second major and minor steps in DateUnit.Second
                // and an initial window from Period_from to 30 seconds later; AppendRealtimeChart
                // then slides this window.
                myPane.XAxis.Scale.Format = "HH:mm:ss";
                myPane.XAxis.Scale.MajorUnit = DateUnit.Second;
                myPane.XAxis.Scale.MinorUnit = DateUnit.Second;
                myPane.XAxis.Type = AxisType.Date;                
                zgc.PointDateFormat = "HH:mm:ss";

                myPane.XAxis.Scale.FormatAuto = false;
                myPane.XAxis.Scale.MajorStep = REAL_TIME_SECONDS_BEFORE*1.0;
                myPane.XAxis.Scale.MinorStep = REAL_TIME_SECONDS_BEFORE*1.0;
                myPane.XAxis.Scale.MajorStepAuto = false;
                myPane.XAxis.Scale.MinorStepAuto = false;

                //auto adjusting on using datetime. default to be off
                myPane.XAxis.Scale.IsPreventLabelOverlap = true;

                myPane.XAxis.Scale.Min = new XDate(data.CustomChart.Period_from);
                myPane.XAxis.Scale.Max = new XDate(data.CustomChart.Period_from.AddSeconds(REAL_TIME_INITIAL_PERIOD));

            }
 
            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;
            //make sure that there is common value for all units
            myPane.YAxis.Scale.Align = AlignP.Inside;

            zgc.IsShowPointValues = true;

            if (chartList == null || readingArray == null
                || deviceArray == null || defArray == null)
                return;

            // yIndex counts created axes across both the Y and Y2 sides, and dicCurveYAxisIndex
            // records each detail's line number with the axis index its curve got, so later
            // details can share it.
            int yIndex = 0;
            Dictionary<int, int> dicCurveYAxisIndex = new Dictionary<int, int>();
            bool yAxisCreated = false;
            bool y2AxisCreated = false;
            //create Y-Axis and curve for each kind of measurement content
            for( int i = 0 ; i < chartList.Length ; i ++ )
            {
                Chart_detailVO chartDetail = chartList[i];
                Device_definationVO defVO = defArray[i];
                ColumnWrapper columnWrapper = columnWrapperArray[i];
                DeviceVO deviceVO = data.DeviceArray[i];

                PointPairList readingList = new PointPairList();

                //use readingList if readingArray is null
                List<Device_readingVO> readingVOList = null;
                // A detail that carries its own readings uses them in place of the fetched
                // readings for that index.
                if (chartDetail.ReadingList != null && chartDetail.ReadingList.Count > 0)
                {
                    readingVOList = chartDetail.ReadingList;
                }
                else
                {
                    readingVOList = readingArray[i];
                }

                double readVal = 0;
                foreach (Device_readingVO readingVO in readingVOList)
                {
                    DateTime tmpTime = readingVO.Record_time;
                    // Building the XDate from the date parts drops milliseconds, so stored points
                    // fall on whole seconds.
                    XDate tmpDate = new XDate(tmpTime.Year,
                                              readingVO.Record_time.Month,
                                              readingVO.Record_time.Day,
                                              readingVO.Record_time.Hour,
                                              readingVO.Record_time.Minute,
                                              readingVO.Record_time.Second);
                    readVal = readingVO.getReading(columnWrapper.getColumn(defVO.getColumnName(chartDetail.Device_column)));
                    // A reading equal to 65537d gets no point, leaving a gap in the curve; the
                    // reading object rides along as the point's Tag.
                    if (readVal != 65537d)
                    {
                        readingList.Add(new PointPair(tmpDate, readVal, 1, readingVO));
                    }
                }

                chartEmptyReading.Add(readingList.Count == 0);

                string name = chartDetail.Title;
                if (name == null)
                {
                    name = Culture.GetText(null, defArray[i].getColumnName(chartDetail.Device_column));
                }

                // The curve label is the device alias in brackets followed by the detail title, or
                // the localized column name when the title is null.
                LineItem curve = myPane.AddCurve("[" + deviceVO.Device_alias + "] " + name , readingList, GeneralHelper.toColor(chartDetail.Color), SymbolType.XCross);
                curve.Symbol.Border.Color = GeneralHelper.toColor(chartDetail.Color);
                // The detail object is kept as the curve Tag; AppendRealtimeChart later finds this
                // curve by comparing the Tag with the detail.
                curve.Tag = chartDetail;
                curve.Line.Style = chartDetail.Line_dash_style;

                Axis yAxis = null;
                // Axis 0 puts the curve on the left Y side and any other value on the right Y2
                // side; both branches follow the same index rules.
                if (chartDetail.Axis == 0)
                {
                    curve.IsY2Axis = false;
                    // A child line takes its parent's axis index, so its parent must come earlier
                    // in chartList or the dictionary lookup throws KeyNotFoundException; a line
                    // number seen twice makes Add throw ArgumentException.
                    if (chartDetail.Partent_line_number > 0)
                    {
                        curve.YAxisIndex = dicCurveYAxisIndex[chartDetail.Partent_line_number];
                    }
                    else
                    {
                        // Without a parent the curve takes the current counter, which is the index
                        // of the axis this detail creates next when Create_Y_axis is set. Example:
                        // two left details that both create axes get 0 and 1, the first reusing
                        // the pane's built-in YAxis and the second adding a new YAxis at index 1.
                        curve.YAxisIndex = yIndex;
                    }
                    dicCurveYAxisIndex.Add(chartDetail.Line_number, curve.YAxisIndex);

                    if (chartDetail.Create_Y_axis)
                    {
                        if (!yAxisCreated)
                        {
                            yAxis = myPane.YAxis;
                            yAxisCreated = true;
                        }
                        else
                        {
                            yAxis = new YAxis();
                            myPane.YAxisList.Add((YAxis)yAxis);
                        }

                        yIndex++;
                    }
                }
                //axis=1 ==> create Y2-Axis and curve
                else
                {
                    curve.IsY2Axis = true;
                    if (chartDetail.Partent_line_number > 0)
                    {
                        curve.YAxisIndex = dicCurveYAxisIndex[chartDetail.Partent_line_number];
                    }
                    else
                    {
                        curve.YAxisIndex = yIndex;
                    }
                    dicCurveYAxisIndex.Add(chartDetail.Line_number, curve.YAxisIndex);

                    if (chartDetail.Create_Y_axis)
                    {
                        if (!y2AxisCreated)
                        {
                            yAxis = myPane.Y2Axis;
                            y2AxisCreated = true;
                        }
                        else
                        {
                            yAxis = new Y2Axis();
                            myPane.Y2AxisList.Add((Y2Axis)yAxis);
                        }

                        yIndex++;
                    }
                }


                // Align_zero sets the minimum to 0, but a usable Axis_min below replaces it.
                if(chartDetail.Align_zero == 1 && yAxis != null)
                {
                    yAxis.Scale.Min = 0;
                }

                if (yAxis != null)
                {
                    yAxis.Title.Text = name + columnWrapper.getColumnUnit(defVO.getColumnName(chartDetail.Device_column));
                    yAxis.MajorTic.IsOpposite = false;
                    yAxis.MinorTic.IsOpposite = false;
                    yAxis.Scale.Align = AlignP.Inside;

                    // "--" or an empty string keeps ZedGraph's automatic range; a null or
                    // non-numeric value throws inside the try and is ignored, also leaving the
                    // automatic range.
                    try
                    {
                        if (chartDetail.Axis_min != "--" && chartDetail.Axis_min != "")
                        {
                            yAxis.Scale.Min = Double.Parse(chartDetail.Axis_min);
                        }

                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        if (chartDetail.Axis_max != "--" && chartDetail.Axis_max != "")
                        {
                            yAxis.Scale.Max = Double.Parse(chartDetail.Axis_max);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    yAxis.IsVisible = true;

                    // An axis made by a child line is hidden, so its parent's axis is the one
                    // shown.
                    if (chartDetail.Partent_line_number > 0)
                    {
                        yAxis.IsVisible = false;
                        yAxis.MajorTic.IsInside = false;
                        yAxis.MinorTic.IsInside = false;
                    }

                    yAxis.MajorTic.IsInside = false;
                    yAxis.MinorTic.IsInside = false;
                }

            }

            // Recomputes the axis ranges and steps after all curves and axes are in place.
            zgc.AxisChange();           

        }

        /// <summary>
        /// Returning true in realtime mode reports the move as handled, so ZedGraph skips its own
        /// handling; otherwise the X axis title shows the time of the point nearest the mouse on
        /// the first curve, and false lets the default handling go on.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (chartVO.Is_realtime) return true;
            // Only the first curve is searched, and the pane must hold at least one curve or the
            // index throws.
            CurveItem myCurve = sender.GraphPane.CurveList[0];
            CurveItem nearestCurve;
            int nearestPoint;
            sender.GraphPane.FindNearestPoint(e.Location, myCurve, out nearestCurve, out nearestPoint);
            if (nearestPoint != -1)
            {
                PointPair Point = myCurve[nearestPoint];
                XDate xDate = new XDate(Point.X);

                sender.GraphPane.XAxis.Title.Text = string.Format("{0}:{1}", Culture.GetText(null, "TIME"), (xDate).ToString("dd-MM-yyyy HH:mm:ss"));
            }
            return false;
        }

        /// <summary>
        /// Writes the list as it stands, with its columns and rows, to a CSV file chosen by the
        /// user, and reports success, failure or an empty list in a message box.
        /// </summary>
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            if (livDeviceReading.Items.Count > 0
                && livDeviceReading.Items[0].SubItems.Count > 0)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "CSV (*.csv)|*.csv";
                saveFileDialog.Title = Culture.GetText(null, "EXPORT");
                saveFileDialog.FileName = Culture.GetText(null, "DATA") + ".csv";
                
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    CSVExporter exporter = new CSVExporter();
                    if (exporter.Export(saveFileDialog.FileName, livDeviceReading))
                    {
                        MessageBox.Show(Culture.GetText(this, "exportSuccess"), Culture.GetText(null, "DMS"));
                    }
                    else
                    {
                        MessageBox.Show(Culture.GetText(this, "exportFail"), Culture.GetText(null, "DMS"));
                    }
                }

            }
            else
            {
                MessageBox.Show(Culture.GetText(this, "exportNoExport"), Culture.GetText(null, "DMS"));
            }

        }

        /// <summary>
        /// Same flow as the CSV export but writes an .xls file through ExcelExporter.
        /// </summary>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            if (livDeviceReading.Items.Count > 0
                && livDeviceReading.Items[0].SubItems.Count > 0)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Excel(*.xls)|*.xls";
                saveFileDialog.Title = Culture.GetText(null, "EXPORT");
                saveFileDialog.FileName = Culture.GetText(null, "DATA") + ".xls";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ExcelExporter exporter = new ExcelExporter();
                    if (exporter.Export(saveFileDialog.FileName, livDeviceReading))
                    {
                        MessageBox.Show(Culture.GetText(this, "exportSuccess"), Culture.GetText(null, "DMS"));
                    }
                    else
                    {
                        MessageBox.Show(Culture.GetText(this, "exportFail"), Culture.GetText(null, "DMS"));
                    }
                }

            }
            else
            {
                MessageBox.Show(Culture.GetText(this, "exportNoExport"), Culture.GetText(null, "DMS"));
            }
        }

        #region MyRegion
        /// <summary>
        /// Runs every second while a realtime chart is shown: moves the period forward, limits its
        /// end to data already downloaded, fetches the readings in it, and appends them to the list
        /// and the chart.
        /// </summary>
        private void timerRealtime_Tick(object sender, EventArgs e)
        {
            //wait for startup delay? we need to advanced one second for upate
            int delaySeconds = 4;

            // Example: Period_to 10:00:05 gives a new period starting and ending at 10:00:06;
            // after an empty fetch the start stays put, so the same start is tried again.
            if (lastData)
            {
                chartVO.Period_from = chartVO.Period_to.AddSeconds(REAL_TIME_SECONDS_BEFORE);
                chartVO.Period_to = chartVO.Period_from;
            }

            // The connection is opened per tick and disposed in the finally block, even when a DAO
            // call throws.
            System.Data.SQLite.SQLiteConnection sqliteConn = DBConnUtil.Instance().GetConn();
            Device_readingDAO readingDAO;

            try
            {
                {
                    
                    readingDAO = new Device_readingDAO(sqliteConn);

                    // The first detail whose adjusted download time lies after Period_from sets
                    // Period_to and ends the search, so later devices do not stretch it. Example:
                    // now 10:00:22 and last download 10:00:20 gives 10:00:16, which is after
                    // 10:00:06, so the period becomes 10:00:06 to 10:00:16.
                    foreach (Chart_detailVO chartDetail in chartList)
                    {
                        DateTime lastDownloadTime = readingDAO.GetLastDownloadTime(chartDetail.Device_id);
                        if (lastDownloadTime > DateTime.Now.AddSeconds(-delaySeconds))
                        {
                            lastDownloadTime = lastDownloadTime.AddSeconds(-delaySeconds);
                        }

                        if (lastDownloadTime > chartVO.Period_from)
                        {
                            chartVO.Period_to = lastDownloadTime;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (sqliteConn != null)
                {
                    sqliteConn.Dispose();
                }
            }

            DateTime period_from=chartVO.Period_from;
            Console.WriteLine(period_from.ToString("dd-MM-yyyy HH:mm:ss") + " - " + chartVO.Period_to.ToString("dd-MM-yyyy HH:mm:ss"));

            // Replaces data with only this period's readings, which is why the list is filled
            // without clearing and the chart is appended to rather than rebuilt.
            data = GeneralHelper.PrepareCustomChartData(chartList, chartVO.Period_from, chartVO.Period_to, true, true);

            FillDataGrid(false);
            AppendRealtimeChart(zg1, chartList, data.ReadingArray, data.DeviceArray, data.DefArray, data.ColumnWrapperArray);

            //scroll to last line in the latest data view
            if (livDeviceReading.Items.Count > 0)
                livDeviceReading.Items[livDeviceReading.Items.Count - 1].EnsureVisible();

            // lastData ends true only when at least one device got readings this tick.
            lastData = false;
            foreach (List<Device_readingVO> readingVOList in data.ReadingArray)
            {
                if(readingVOList.Count > 0)
                {
                    lastData = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Adds this tick's readings to the curves CreateChart made, then slides the X window so
        /// the newest download stays in view unless rolling is paused or View All Data is on.
        /// </summary>
        private void AppendRealtimeChart(ZedGraphControl zgc, Chart_detailVO[] chartList,
                                         List<Device_readingVO>[] readingArray, DeviceVO[] deviceArray,
                                         Device_definationVO[] defArray, ColumnWrapper[] columnWrapperArray)
        {
            GraphPane myPane = zgc.GraphPane;

            // Starts from the period end and moves later to any reading's download time, whether
            // or not that reading was plotted.
            XDate maxXDate = new XDate(data.CustomChart.Period_to);

            for (int i = 0; i < chartList.Length ; i++)
            {
                Chart_detailVO chartDetail = (Chart_detailVO)chartList[i];
                Device_definationVO defVO = defArray[i];
                ColumnWrapper columnWrapper = columnWrapperArray[i];

                //use readingList if readingArray is null
                List<Device_readingVO> readingVOList = null;
                if (chartDetail.ReadingList != null && chartDetail.ReadingList.Count > 0)
                {
                    readingVOList = chartDetail.ReadingList;
                }
                else
                {
                    readingVOList = readingArray[i];
                }

                // Finds the curve by comparing its Tag with the detail using ==, so chartList must
                // still hold the objects CreateChart tagged; with no match curve is null and
                // AddPoint throws.
                LineItem curve = (LineItem)myPane.CurveList.Find(delegate(CurveItem item)
                { 
                    return (Chart_detailVO)item.Tag == chartDetail; 
                });


                if (readingVOList.Count > 0)
                {
                    foreach (Device_readingVO readingVO in readingVOList)
                    {
                        if (readingVO.getReading(columnWrapper.getColumn(defVO.getColumnName(chartDetail.Device_column))) != 65537d)
                        {
                            // Realtime points use the full download time, milliseconds included,
                            // unlike the whole-second points CreateChart builds.
                            curve.AddPoint(new PointPair(new XDate(readingVO.Download_time), readingVO.getReading(columnWrapper.getColumn(defVO.getColumnName(chartDetail.Device_column))), 1, readingVO));
                        }

                        if (readingVO.Download_time > maxXDate.DateTime)
                        {
                            maxXDate = new XDate(readingVO.Download_time);
                        }
                    }
                }
            }

            //make sure that dynamic add axis have minimal tick
            Scale scale = zgc.GraphPane.XAxis.Scale;
            // Keeps both X steps at least 1, so later tick calculations never leave a step below
            // one second.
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
                // TimeSpan.Seconds is only the seconds part (0 to 59) of the difference, and it
                // stays negative until _nextUpdate has passed.
                if ((DateTime.Now - _nextUpdate).Seconds > 5)
                {
                    _pauseUpdate = false;
                }
            }
            

            //real time display        
            if (!_disableUpdate&& !_pauseUpdate)
            {
                // The window rolls only when the newest download passes one second before the
                // right edge. Example: Min 10:00:00, Max 10:00:30 and newest 10:00:29.5 give Max
                // 10:00:30.6 and Min 10:00:00.6, keeping the 30-second width.
                XDate xdRoll = new XDate(scale.Max);
                xdRoll.AddSeconds((-1)*(double)REAL_TIME_SECONDS_BEFORE*1);
                if (maxXDate.DateTime > xdRoll.DateTime)
                {
                    double period = scale.Max - scale.Min;
                    XDate xd = new XDate(maxXDate);
                    xd.AddSeconds(REAL_TIME_SECONDS_BEFORE*1.1);
                    scale.Max = xd;
                    scale.Min = scale.Max - period;
                }
            }

            

            // Works on zg1 directly, so it takes effect on that control whatever zgc was passed
            // in.
            zg1.AxisChange();
            zg1.Invalidate();

        }

        #endregion

        private void settingToolStripMenuItem_Click(object sender, EventArgs e)
        {

            frm_custom_chart frm = new frm_custom_chart(chartVO);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                chartVO = frm.ChartVO;
                ChartDetailList = frm.ChartDetailList;
                this.frm_custom_chart_display_Load(sender, e);
            }
            
        }

        /// <summary>
        /// Labels non-X axes with their own format string; X axis labels come out as HH:mm:ss
        /// whatever the visible span.
        /// </summary>
        public string XScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {
            if (axis != pane.XAxis)
            {
                return val.ToString(axis.Scale.Format);
            }

            XDate value = new XDate(val);
            XDate xdMax = new XDate(axis.Scale.Max);
            XDate xdMin = new XDate(axis.Scale.Min);


            //format date by timespan
            if (xdMax.DateTime.Subtract(xdMin.DateTime).TotalSeconds < REAL_TIME_SHOW_TIME_THRESHOLD)
            {
                return value.ToString("HH:mm:ss");
            }
            else
            {
                return value.ToString("HH:mm:ss");
            }
        }

        /// <summary>
        /// Removes from ZedGraph's context menu the first item tagged "set_default"; the loop stops
        /// right after the removal because changing Items during foreach would break the
        /// enumeration.
        /// </summary>
        private void MyContextMenuBuilder(ZedGraphControl control,
        ContextMenuStrip menuStrip, Point mousePt,
        ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                if ((string)item.Tag == "set_default")
                {
                    menuStrip.Items.Remove(item);
                    break;
                }
            }
        }

        /// <summary>
        /// This is the handler the designer wires to the Setting menu item: on OK it swaps in the
        /// edited chart and details, then reloads the list and chart.
        /// </summary>
        private void settingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frm_custom_chart frm = new frm_custom_chart(chartVO);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                chartVO = frm.ChartVO;
                ChartDetailList = frm.ChartDetailList;
                this.frm_custom_chart_display_Load(sender, e);
            }
        }

        /// <summary>
        /// White and Black act as a pair of choices: checking one unchecks the other before the
        /// chart area fill is changed.
        /// </summary>
        private void whiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemWhite.Checked = true;
            menuItemBlack.Checked = false;
            GraphPane myPane = zg1.GraphPane;
            myPane.Chart.Fill = new Fill(Color.FromArgb(255, 255, 255));
            zg1.Refresh();
        }

        private void blackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemBlack.Checked = true;
            menuItemWhite.Checked = false;
            GraphPane myPane = zg1.GraphPane;
            myPane.Chart.Fill = new Fill(Color.FromArgb(0, 0, 0));
            zg1.Refresh();
        }

        /// <summary>
        /// Toggles the check mark and makes the X major grid follow it, drawn in gray.
        /// </summary>
        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            menuItemxAxis.Checked = !menuItemxAxis.Checked;

            GraphPane pane = zg1.GraphPane;
            pane.XAxis.MajorGrid.IsVisible = menuItemxAxis.Checked;
            pane.XAxis.MajorGrid.Color = System.Drawing.Color.Gray;
            zg1.Refresh();
        }

        private void yAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemyAxis.Checked = !menuItemyAxis.Checked;
            GraphPane pane = zg1.GraphPane;
            pane.YAxis.MajorGrid.IsVisible = menuItemyAxis.Checked;
            pane.YAxis.MajorGrid.Color = System.Drawing.Color.Gray;
            zg1.Refresh();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zg1.DoPrint();
        }

        private void saveImageAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zg1.SaveAsBitmap();
        }

        /// <summary>
        /// Pops one zoom step on the first pane; ZoomEvent then updates the menu state.
        /// </summary>
        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (zg1.MasterPane != null)
            {
                GraphPane pane = zg1.MasterPane.PaneList[0] as GraphPane;
                zg1.ZoomOut(pane);
            }
        }

        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            if (zg1.MasterPane != null)
            {
                GraphPane pane = zg1.MasterPane.PaneList[0] as GraphPane;
                zg1.ZoomOutAll(pane);
            }
        }

        /// <summary>
        /// Both zoom menu items are enabled only while the zoom stack has entries, and the X tick
        /// steps are refitted to the new range.
        /// </summary>
        private void zg1_ZoomEvent(ZedGraphControl sender, ZedGraph.ZoomState oldState, ZedGraph.ZoomState newState)
        {
            if (zg1.GraphPane.ZoomStack.Count == 0)
            {
                menuItemZoomOut.Enabled = false;
                menuItemUndoZoom.Enabled = false;
            }
            else
            {
                menuItemZoomOut.Enabled = true;
                menuItemUndoZoom.Enabled = true;
            }
            
            adjustGraphXAxisTicks(zg1.GraphPane.XAxis);
        }

        /// <summary>
        /// A scroll holds off resuming for five seconds, and pauses rolling when the thumb ends
        /// more than 10 scroll units from the right end. Example: Maximum 1000, LargeChange 100,
        /// Value 850 gives 50, which pauses; Value 895 gives 5, which resumes.
        /// </summary>
        private void zg1_ScrollDoneEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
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
        /// Toggles View All Data: checking saves the current X range, stops realtime rolling, and
        /// fits the X axis to every curve's points; unchecking restores the saved range when one is
        /// set.
        /// </summary>
        private void viewAllDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            bool toggle = false;

            if (item.Checked)
            {
                item.Checked = false;
            }
            else
            {
                item.Checked = true;
                toggle = true;

                //save before view all value
                Scale scale = this.zg1.GraphPane.XAxis.Scale;
                _beforeViewAllMaxDate = new XDate(scale.Max);
                _beforeViewAllMinDate = new XDate(scale.Min);
            }

            this._disableUpdate = item.Checked;

            if (_disableUpdate)
            {
                GraphPane pane = this.zg1.GraphPane;

                double min = 0;
                double max = 0;
                // Takes each curve's first point as its earliest and last point as its latest, so
                // curves are read as being in time order; min equal to 0 means no point seen yet.
                foreach (CurveItem curveItem in pane.CurveList)
                {
                    if (curveItem.Points.Count != 0)
                    {
                        if (min == 0)
                        {
                            min = curveItem.Points[0].X;
                        }
                        else if (min > curveItem.Points[0].X)
                        {
                            min = curveItem.Points[0].X;
                        }

                        if (max < curveItem.Points[curveItem.Points.Count - 1].X)
                        {
                            max = curveItem.Points[curveItem.Points.Count - 1].X;

                        }

                    }
                }

                // With no points in any curve the method returns here, leaving the item checked
                // and rolling off, and the tick refit below is skipped.
                if (min == 0 || max == 0)
                {
                    return;
                }

                Console.WriteLine(">>" + new XDate(min).DateTime.ToString("HH:mm:ss") + " - " + new XDate(max).DateTime.ToString("HH:mm:ss"));

                Scale scale = this.zg1.GraphPane.XAxis.Scale;
                // One second of margin on each side keeps the first and last points off the axis
                // edges.
                XDate xdMin = new XDate(min);
                xdMin.AddSeconds(-1);
                XDate xdMax = new XDate(max);
                xdMax.AddSeconds(1);
                scale.Min = xdMin;
                scale.Max = xdMax;

                this.zg1.AxisChange();
                this.zg1.Invalidate();
            }
            else
            {
                if (!toggle)
                {
                    // Restores only a range saved by an earlier check, then resets both values to
                    // 65537d so the next uncheck has nothing stale to restore.
                    if ((double)_beforeViewAllMaxDate != 65537d && (double)_beforeViewAllMinDate != 65537d)
                    {
                        Scale scale = this.zg1.GraphPane.XAxis.Scale;
                        scale.Max = _beforeViewAllMaxDate;
                        scale.Min = _beforeViewAllMinDate;

                        _beforeViewAllMaxDate = (XDate)65537d;
                        _beforeViewAllMinDate = (XDate)65537d;

                        this.zg1.AxisChange();
                        this.zg1.Invalidate();
                    }
                }
            }

            adjustGraphXAxisTicks(this.zg1.GraphPane.XAxis);
        }

        /// <summary>
        /// Leaves automatic steps alone, so only realtime charts, which set fixed steps, are
        /// refitted. Example: a 30-second range gives minor step Ceiling(30 / 25) = 2 seconds and
        /// major step 10 seconds.
        /// </summary>
        private void adjustGraphXAxisTicks(XAxis axis)
        {
            if (axis.Scale.MajorStepAuto)
            {
                return;
            }

            double seconds = (new XDate(axis.Scale.Max).DateTime - new XDate(axis.Scale.Min).DateTime).TotalSeconds;
            axis.Scale.MinorStep = Math.Ceiling(seconds/REAL_TIME_XAXIS_TICK_NUM);
            axis.Scale.MajorStep = axis.Scale.MinorStep * 5;
        }

        /// <summary>
        /// Brings lines back by copying each curve's symbol border color, which CreateChart set to
        /// the detail's color, back onto its line.
        /// </summary>
        private void menuItemShowLine_Click(object sender, EventArgs e)
        {
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
            GraphPane myPane = zg1.GraphPane;
            foreach (LineItem curve in myPane.CurveList)
            {
                curve.Line.Color = curve.Symbol.Border.Color;
            }
            zg1.Refresh();
        }

        /// <summary>
        /// Hides the lines by making them transparent; the XCross symbols stay visible, so the
        /// points still show.
        /// </summary>
        private void menuItemHideLine_Click(object sender, EventArgs e)
        {
            menuItemShowLine.Checked = false;
            menuItemHideLine.Checked = true;
            GraphPane myPane = zg1.GraphPane;
            foreach (LineItem curve in myPane.CurveList)
            {
                curve.Line.Color = System.Drawing.Color.Transparent;
            }
            zg1.Refresh();
        }
    }
}

/*
 * Shows the readings stored for one data logger in a Data tab and a Graph tab, and lets the user
 * load a time range, export the table, style the chart and ask the device for new data. The
 * constructor builds the reading and summary columns for measurement group zero and draws an empty
 * chart. A reusable time-range dialog raises ConfirmedDateTime, which runs prepareData to query
 * readings, fill the table and summary, and hand the list to CreateGraph. The group index
 * unit_index and the loaded list _selectedDeviceReadings are shared by the table, summary, chart,
 * mouse-over axis title and colour redraw. CreateGetCommand writes a GET command row to the
 * database and polls that row until its Result marks it done or failed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using DeviceClient.DT187;
using DeviceClient.Util;
using DMSShare;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;
using ZedGraph;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.DT187
{
    public partial class frm_dt187 : DeviceFormBase
    {
        private DateTime fromTime = new DateTime(1900, 1, 1);
        private DateTime toTime = new DateTime(1900, 1, 1);

        /// <summary>
        /// Indexed by unit_index to set the Y-axis title in CreateGraph, so unit_index must stay
        /// between 0 and 4.
        /// </summary>
        private string[] unitIndexLabels = { "m/s", "km/h", "MPH", "knot", "ft/min" };

        /// <summary>
        /// When set, CreateGraph removes this handler from the X axis and clears it before
        /// redrawing.
        /// </summary>
        private Axis.ScaleFormatHandler scaleHandler;

        private const double REAL_TIME_INITIAL_PERIOD = 30;

        #region Constructor

        /// <summary>
        /// The order matters here. Controls exist only after InitializeComponent, and texts are
        /// localized before the columns are built. PrepareGraph(null) runs before any readings
        /// exist, so the chart starts with empty curves on a disabled control.
        /// </summary>
        public frm_dt187(string device_label, DMSShare.Data.VO.DeviceVO deviceVO)
            : base(device_label, deviceVO)
        {
            InitializeComponent();
            this.uegSummary.Expanded = false; 
            Util.Culture.ChangeLanguage(this);
            intiControl();

            this.Text = device_label;

            this.zedGraphControl.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseMoveEvent);
            this.zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(zedGraphControl_ContextMenuBuilderEvent);
            this.zedGraphControl.Enabled = false;

            // The list is null here, so CreateGraph adds four empty curves for group 0 and
            // disables the chart.
            PrepareGraph(null);

            #region

            // Replaces the designer's fixed columns with Record Time plus the column names defined
            // for this device type.
            livDeviceReading.Columns.Clear();
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);


            SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn();
            try
            {
                Device_definationDAO dmDAO = new Device_definationDAO(conn);
                Device_definationVO dmVO = null;
                // unit_index is still 0 at this point, so the loop below asks the definition for
                // columns 1 to 4.
                dmVO = dmDAO.Get(deviceVO.Device_defination_id);
                ColumnWrapper cw = new ColumnWrapper(deviceVO.Device_defination_id);
                // The column number is j + unit_index * 4, so group 0 covers 1 to 4 and group 1
                // covers 5 to 8. An empty name ends the group early and leaves fewer columns.
                for (int j = 1; j <= 4; j++)
                {
                    string column = dmVO.getColumnName(j + unit_index * 4);
                    if (column == "") { break; }
                    this.livDeviceReading.Columns.Add(Culture.GetText(null, column) + " " + cw.getColumnUnit(column), 150);
                    // Each summary row keeps the raw column name as its item text, which sits in
                    // the zero-width first column, so prepareData can find the row later. Subitem
                    // 1 is the shown label, and subitems 2 to 4 are left blank for max, min and
                    // average.
                    ListViewItem livItem = new ListViewItem(column);
                    livItem.SubItems.Add(Culture.GetText(null, column) + " " + cw.getColumnUnit(column));
                    livItem.SubItems.Add(""); livItem.SubItems.Add(""); livItem.SubItems.Add(""); this.livSummary.Items.Add(livItem);
                }
            }
            finally
            {
                // The connection is disposed even if the definition lookup or column building
                // throws.
                if (conn != null) { conn.Dispose(); }
            }


            #endregion

            // One time-range dialog is kept for the form's whole life and shown again by
            // menuItemReading_Click. Its confirmation event drives every data load.
            this._frm_Time_Range = new DeviceClient.DT187.frm_Time_Range2(_deviceVO);
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);

            // Email alerts stay disabled unless GeneralHelper.isRegister returns true.
            if (!GeneralHelper.isRegister())
            {
                this.menuItemEmailAlert.Enabled = false;
            }


            this.syncZero = true;
            // initReading is given the earliest and latest date labels of the storage-range panel
            // at the top of the Data tab.
            initReading(false, this.lblEarliestDate, this.lblLatestDate); 
        }

        /// <summary>
        /// Puts localized text on the menu items, buttons, tabs, labels and summary headers. The
        /// summary's first column carries no text, so only headers 1 to 4 are set.
        /// </summary>
        private void intiControl()
        {
            //MenuStrip
            this.chartToolStripMenuItem.Text = Util.Culture.GetText(null, "chartToolStripMenuItem");
            this.deviceToolStripMenuItem.Text = Util.Culture.GetText(null, "deviceToolStripMenuItem");
            this.menuItemSetting.Text = Util.Culture.GetText(null, "menuItemSetting");
            this.menuItemReading.Text = Util.Culture.GetText(null, "menuItemReading");
            this.menuItemDownloadData.Text = Util.Culture.GetText(null, "menuItemDownloadData");
            this.menuItemEmailAlert.Text = Util.Culture.GetText(null, "menuItemEmailAlert");

            this.menuItemLineChart.Text = Util.Culture.GetText(null, "menuItemLineChart");
            this.menuItemBackgroundColor.Text = Util.Culture.GetText(null, "menuItemBackgroundColor");
            this.menuItemBlack.Text = Util.Culture.GetText(null, "menuItemBlack");
            this.menuItemWhite.Text = Util.Culture.GetText(null, "menuItemWhite");
            this.menuItemGrid.Text = Util.Culture.GetText(null, "menuItemGrid");
            this.menuItemxAxis.Text = Util.Culture.GetText(null, "menuItemxAxis");
            this.menuItemyAxis.Text = Util.Culture.GetText(null, "menuItemyAxis");

            this.menuItemLineDisplay.Text = Util.Culture.GetText(null, "menuItemLineDisplay");
            this.menuItemShowLine.Text = Util.Culture.GetText(null, "menuItemShowLine");
            this.menuItemHideLine.Text = Util.Culture.GetText(null, "menuItemHideLine");


            this.menuItemChartPoint.Text = Util.Culture.GetText(null, "menuItemChartPoint");
            // The point Show and Hide items take their text from the same keys as the line items.
            this.menuItemShowPoint.Text = Util.Culture.GetText(null, "menuItemShowLine");
            this.menuItemHidePoint.Text = Util.Culture.GetText(null, "menuItemHideLine");

            this.menuItemPrint.Text = Util.Culture.GetText(null, "menuItemPrint");
            this.menuItemSaveImage.Text = Util.Culture.GetText(null, "menuItemSaveImage");
            this.menuItemUndoZoom.Text = Util.Culture.GetText(null, "menuItemUndoZoom");
            this.menuItemZoomOut.Text = Util.Culture.GetText(null, "menuItemZoomOut");

            //Common
            this.btnExport.Text = Util.Culture.GetText(null, "btnExport"); ;
            this.btnExportExcel.Text = Util.Culture.GetText(null, "btnExportExcel");
            // Tabs 0 and 1 are the Data and Graph tabs added in the designer.
            this.utabControl.Tabs[0].Text = Util.Culture.GetText(null, "DATA");
            this.utabControl.Tabs[1].Text = Util.Culture.GetText(null, "GRAPH");
            this.lbAllData.Text = Util.Culture.GetText(null, "ALL_DATA");

            this.uegSummary.Text = Util.Culture.GetText(null, "SUMMARY");
            this.livSummary.Columns[1].Text = Util.Culture.GetText(null, "MEASUREMENT");
            this.livSummary.Columns[2].Text = Util.Culture.GetText(null, "MAX_VALUE");
            this.livSummary.Columns[3].Text = Util.Culture.GetText(null, "MIN_VALUE");
            this.livSummary.Columns[4].Text = Util.Culture.GetText(null, "AVG_VALUE");

            this.lblRange.Text = Util.Culture.GetText(null, "PC_RANGE");
            this.lblEarliestData.Text = Util.Culture.GetText(null, "EARLIEST_DATA") + ":";
            this.lblLatestData.Text = Util.Culture.GetText(null, "LATEST_DATA") + ":";
        }
        #endregion

        #region ContextMenu event

        /// <summary>
        /// Measurement group shown in the table, summary and chart. It stays 0 until prepareData
        /// copies currentMeasurement from the time-range dialog.
        /// </summary>
        private int unit_index = 0;
        /// <summary>
        /// Forwards to the three-argument overload with the currently loaded readings, which are
        /// null before the first successful load.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            return zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
        }

        /// <summary>
        /// Lets the base class build the chart's context menu.
        /// </summary>
        private void zedGraphControl_ContextMenuBuilderEvent(ZedGraphControl control, ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            base.zedGraphControl_ContextMenuBuilderEvent(control, menuStrip, mousePt, objState);
        }

        #endregion
        #region Load DeviceReading

        /// <summary>
        /// Readings from the last load that returned data. It is null until then and is replaced by
        /// a new list on each later load with data.
        /// </summary>
        private List<DMSShare.Data.VO.Device_readingVO> _selectedDeviceReadings;
        private DeviceClient.DT187.frm_Time_Range2 _frm_Time_Range;
        /// <summary>
        /// disableForm(true) is called before the load and disableForm(false) after it, whether or
        /// not the dialog was cancelled.
        /// </summary>
        private void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            // prepareData takes unit_index from the dialog once the range has readings. The
            // columns, summary, graph and axis title all read it afterwards.
            this._frm_Time_Range.disableForm(true);
            // A cancelled dialog leaves the form's table, summary and chart as they were.
            if (!this._frm_Time_Range.IsCancel)
            {
                prepareData();
            }
            this._frm_Time_Range.disableForm(false);
        }
        /// <summary>
        /// Reads the chosen range, or every reading when DownloadAll is set. It then rebuilds the
        /// columns and summary for the dialog's measurement group, fills the table, computes the
        /// maximum, minimum and average of each column, and redraws the chart.
        /// </summary>
        private void prepareData()
        {
            ArrayList selectedDeviceReadingDatas;
            Device_definationVO deviceDefinationVO = null;

            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO dmDAO = new Device_definationDAO(conn);

                deviceDefinationVO = dmDAO.Get(this._deviceVO.Device_defination_id);

                Device_readingDAO drDAO = new Device_readingDAO(conn);

                if (!this._frm_Time_Range.DownloadAll)
                {
                    // Both bounds are formatted as yyyy-MM-dd HH:mm:ss strings for the period
                    // query.
                    selectedDeviceReadingDatas = drDAO.GetByPeriod(this.DeviceVO.Device_id, this._frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    this._frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    selectedDeviceReadingDatas = drDAO.GetAll(this.DeviceVO.Device_id);
                }
                ColumnWrapper cw = new ColumnWrapper(_deviceVO.Device_defination_id);
                // The group, the columns and the blank summary change only when the range has
                // readings, because the measurement group may have changed. Otherwise they stay
                // with the rows of the previous load.
                if (selectedDeviceReadingDatas != null && selectedDeviceReadingDatas.Count > 0)
                {
                    // The group is taken before the row loop, so the rows, summary and CreateGraph
                    // below all use the new value.
                    this.unit_index = this._frm_Time_Range.currentMeasurement;
                    this.livDeviceReading.Columns.Clear();
                    this.livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);
                    this.livSummary.Items.Clear();
                    for (int j = 1; j <= 4; j++)
                    {

                        string column = deviceDefinationVO.getColumnName(j+unit_index*4); 
                        if (column == "") { break; }  
                        this.livDeviceReading.Columns.Add(Culture.GetText(null, column) + " " + cw.getColumnUnit(column), 150);
                        ListViewItem livItem = new ListViewItem(column);
                        livItem.SubItems.Add(Culture.GetText(null, column) + " " + cw.getColumnUnit(column));
                        livItem.SubItems.Add(""); livItem.SubItems.Add(""); livItem.SubItems.Add(""); this.livSummary.Items.Add(livItem); 
                    }
                }
            }


            // When nothing is returned, the rows, columns, summary, _selectedDeviceReadings and the
            // chart from the previous load are kept. Only a message is shown.
            if (selectedDeviceReadingDatas != null && selectedDeviceReadingDatas.Count > 0)
            {
                // The old rows are cleared only once the new result is known to hold readings.
                this.livDeviceReading.Items.Clear();
                // The ArrayList from the DAO is copied into a typed list that the chart, the
                // mouse-over title and the colour redraw share.
                _selectedDeviceReadings = new List<Device_readingVO>();
                ColumnWrapper cw = new ColumnWrapper(_deviceVO.Device_defination_id);
                foreach (Device_readingVO deviceReadingData in selectedDeviceReadingDatas)
                {
                    _selectedDeviceReadings.Add(deviceReadingData);
                }
                // Only slots 0 to 3 are written, one per column j, and the arrays are rebuilt on
                // each load.
                double[] minValue = new double[11];
                double[] maxValue = new double[11];
                double[] totalValue = new double[11];
                int num_rows = 0;
                foreach (Device_readingVO drVO in _selectedDeviceReadings)
                {
                    // The row text is the record time as dd-MM-yyyy HH:mm:ss, followed by one
                    // subitem per column in the group.
                    ListViewItem liSubItems = new ListViewItem(drVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                    for (int j = 1; j <= 4; j++)
                    {
                        string column = deviceDefinationVO.getColumnName(j + unit_index * 4);
                        if (column == "") { break; }
                        liSubItems.SubItems.Add(drVO.getReading(cw.getColumn(column)).ToString());
                        // The first reading seeds min and max and zeroes the total, so no sentinel
                        // value is needed. For example, readings 20, 18 and 25 give min 18, max 25
                        // and total 63.
                        if (num_rows == 0)
                        {
                            minValue[j - 1] = drVO.getReading(cw.getColumn(column));
                            maxValue[j - 1] = drVO.getReading(cw.getColumn(column));
                            totalValue[j - 1] = 0;
                        }

                        //find min value
                        if (minValue[j - 1] > drVO.getReading(cw.getColumn(column)))
                        {
                            minValue[j - 1] = drVO.getReading(cw.getColumn(column));
                        }

                        //find max value 
                        if (maxValue[j - 1] < drVO.getReading(cw.getColumn(column)))
                        {
                            maxValue[j - 1] = drVO.getReading(cw.getColumn(column));
                        }

                        // The total includes the first reading, because the seed above only zeroes
                        // it before this add.
                        totalValue[j - 1] += drVO.getReading(cw.getColumn(column));
                         
                    }
                    num_rows++;
                    livDeviceReading.Items.Add(liSubItems);
                }
                // The time-range dialog is closed only after a load that returned data. An empty
                // result leaves it as it is.
                _frm_Time_Range.Close();
                _frm_Time_Range.Enabled = true; 
                // Summary rows are matched by item text to the column name stored when the rows
                // were built.
                for (int j = 1; j <= 4; j++)
                {
                    string column = deviceDefinationVO.getColumnName(j + unit_index * 4);
                    if (column == "") { break; }
                    foreach (ListViewItem row in this.livSummary.Items)
                    {
                        if (row.Text == column)
                        {
                            row.SubItems[2].Text = maxValue[j - 1].ToString();
                            row.SubItems[3].Text = minValue[j - 1].ToString();
                            if (num_rows > 0)
                            {
                                // The average is the total over the row count, shown to two
                                // decimals, so 63 / 3 shows 21.00. Max and min use default double
                                // formatting.
                                row.SubItems[4].Text = (totalValue[j - 1] / num_rows).ToString("N2"); 
                            } 
                            break;
                        }
                    }
                    
                }
              // Redraws the chart with the new list and the new group.
              PrepareGraph(_selectedDeviceReadings);
            }
            else
            {
                // On an empty or null result only this message is shown. The previous table,
                // summary and chart stay.
                MessageBox.Show(Util.Culture.GetText(null, "NoRetrieved"), Util.Culture.GetText(null, "DMS"));
            }
        }
        /// <summary>
        /// Single entry point for drawing. It gets null from the constructor and the loaded
        /// readings after a load or a colour change.
        /// </summary>
        private void PrepareGraph(List<Device_readingVO> deviceReadingVOs)
        {
            CreateGraph(deviceReadingVOs);
        }
        #endregion

        #region ZedGraphControl

        /// <summary>
        /// Rebuilds the master pane on each call, then creates four curves for the current group.
        /// With readings it fills the curves; with a null list it adds empty curves to a disabled
        /// control.
        /// </summary>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs)
        {
            // Enabled is set to true first and is turned off again below when no readings are
            // given.
            zedGraphControl.Enabled = true;

            // The pane rectangle is the control's size less 4 in width and 20 in height.
            this.zedGraphControl.MasterPane = new MasterPane("", new System.Drawing.RectangleF(zedGraphControl.Top, zedGraphControl.Left, this.zedGraphControl.Width - 4, this.zedGraphControl.Height - 20));

            // When the new master pane supplies no graph pane, one is created inside it, inset by
            // twice the right and bottom margins.
            if (zedGraphControl.GraphPane == null)
            {

                this.zedGraphControl.GraphPane = new GraphPane(new System.Drawing.RectangleF(zedGraphControl.Top + this.zedGraphControl.MasterPane.Margin.Top,
                    zedGraphControl.Left + this.zedGraphControl.MasterPane.Margin.Left, this.zedGraphControl.MasterPane.Rect.Width - 2 * this.zedGraphControl.MasterPane.Margin.Right,
                    this.zedGraphControl.MasterPane.Rect.Height - 2 * this.zedGraphControl.MasterPane.Margin.Bottom), "", "", "");

            }
            // Curves are removed first so that each redraw does not stack extra curves on the
            // pane.
            zedGraphControl.GraphPane.CurveList.Clear();
            PointPairList temperaturePointPairs = new PointPairList();
            PointPairList relativeHumidityPointPairs = new PointPairList();
            PointPairList dewPointPointPairs = new PointPairList();
            PointPairList _7ftWindFtMPointPairs = new PointPairList();
            if (scaleHandler != null)
            {
                this.zedGraphControl.GraphPane.XAxis.ScaleFormatEvent -= scaleHandler;
                scaleHandler = null;
            }
            GraphPane myPane = this.zedGraphControl.GraphPane;

            // The X-axis title starts empty, and the mouse-over handler fills it with the values
            // at the hovered time.
            myPane.XAxis.Title.Text = "";

            myPane.Title.Text = this.Text;
            // An index above 4 throws IndexOutOfRangeException here.
            myPane.YAxis.Title.Text = unitIndexLabels[unit_index];


            // Tics are drawn only on the axis side and are not mirrored to the opposite edge.
            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false; 
            ZedGraph.XDate readTime;
            ColumnWrapper cw = new ColumnWrapper(_deviceVO.Device_defination_id); 
        
            Device_definationVO dmVO = null;
            // The definition is read here only for the curve legend names.
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO dmDAO = new Device_definationDAO(conn);
                dmVO = dmDAO.Get(this._deviceVO.Device_defination_id);
            }

            if (deviceReadingVOs != null)
            {
                zedGraphControl.Enabled = true;
                double readingValue = 0;
                double readTimeAxis = 0;


                foreach (Device_readingVO drVO in deviceReadingVOs)
                {
                    DateTime time = drVO.Record_time;
                    // The XDate is built from date and time parts down to seconds, so milliseconds
                    // are dropped.
                    readTime = new ZedGraph.XDate(time.Year, drVO.Record_time.Month, drVO.Record_time.Day, drVO.Record_time.Hour, drVO.Record_time.Minute, drVO.Record_time.Second);
                    readTimeAxis = (double)readTime;
                    // Reading index 1 + unit_index * 4 feeds the first curve, which is 1 in group
                    // 0 and 5 in group 1. The next three curves use the following indexes.
                    readingValue = drVO.getReading(1+unit_index*4);
                    // A reading of 65537 is left out of the curve, so the line joins the
                    // neighbouring points instead.
                    if (readingValue != 65537)
                    {
                        // Each point keeps its reading object as Tag, with Z set to 1.0.
                        temperaturePointPairs.Add(new ZedGraph.PointPair(readTimeAxis, readingValue, 1.0, (object)drVO));
                    }

                    readingValue = drVO.getReading(2+unit_index*4);
                    if (readingValue != 65537)
                    {
                        relativeHumidityPointPairs.Add(new ZedGraph.PointPair(readTimeAxis, readingValue, 1.0, (object)drVO));
                    }

                    readingValue = drVO.getReading(3+unit_index*4);
                    if (readingValue != 65537)
                    {
                        dewPointPointPairs.Add(new ZedGraph.PointPair(readTimeAxis, readingValue, 1.0, (object)drVO));
                    }

                    readingValue = drVO.getReading(4+unit_index*4);
                    if (readingValue != 65537)
                    {
                        _7ftWindFtMPointPairs.Add(new ZedGraph.PointPair(readTimeAxis, readingValue, 1.0, (object)drVO));
                    } 
                } 
            }
            else
            {
                // With no readings, empty curves are still added below, on a disabled control.
                this.zedGraphControl.Enabled = false;
            }
            // Colours are read for the device on every draw, so changes made in the colour dialog
            // show on the next redraw.
            DeviceColor deviceColor = new DeviceColor(this.DeviceVO.Device_id);

            // The legend text is the localized definition name for the same index the points used.
            // Symbols are circles when the point Show item is checked, and XCross otherwise.
            LineItem myCurve = myPane.AddCurve(Util.Culture.GetText(null,dmVO.getColumnName(1+unit_index*4)),
                temperaturePointPairs, deviceColor.getColor(0),
                this.menuItemShowPoint.Checked ? SymbolType.Circle : SymbolType.XCross);

            // Every curve is created with colour 0. Setting Color afterwards gives the four curves
            // colours 0 to 3 in order.
            myCurve.Color = deviceColor.getColor(0);

            LineItem myCurve1 = myPane.AddCurve(Util.Culture.GetText(null,dmVO.getColumnName(2+unit_index*4)),
                relativeHumidityPointPairs, deviceColor.getColor(0),
                this.menuItemShowPoint.Checked ? SymbolType.Circle : SymbolType.XCross);

            myCurve1.Color = deviceColor.getColor(1);

            LineItem myCurve2 = myPane.AddCurve(Util.Culture.GetText(null,dmVO.getColumnName(3+unit_index*4)),
                dewPointPointPairs, deviceColor.getColor(0),
                this.menuItemShowPoint.Checked ? SymbolType.Circle : SymbolType.XCross);
            myCurve2.Color = deviceColor.getColor(2);

            LineItem myCurve3 = myPane.AddCurve(Util.Culture.GetText(null,dmVO.getColumnName(4+unit_index*4)),
                _7ftWindFtMPointPairs, deviceColor.getColor(0),
                this.menuItemShowPoint.Checked ? SymbolType.Circle : SymbolType.XCross);
            myCurve3.Color = deviceColor.getColor(3);


            // Tick labels show the time above the date on two lines, while hover values show the
            // time only.
            myPane.XAxis.Scale.Format = "HH:mm:ss" + "\n" + "dd-MM-yyyy";
            myPane.XAxis.Type = AxisType.Date;
            this.zedGraphControl.PointDateFormat = "HH:mm:ss";

            // New curves are drawn with lines, so the line menu checks are reset to Show to
            // match.

            this.zedGraphControl.AxisChange();
            this.menuItemShowLine.Checked = true;
            this.menuItemHideLine.Checked = false;
        }
        #endregion

        #region Chart Function Event

        #region Send Command for read current reading

        /// <summary>
        /// Queues a GET command for this device and polls its row every 100 ms, up to 1200 times,
        /// which is about two minutes. Messages are pumped between polls so the form keeps
        /// painting.
        /// </summary>
        protected override bool CreateGetCommand()
        {
            DMSShare.Data.DAO.CommandDAO commandDAO = null;
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = this.DeviceVO.Device_id;
            commandVO.Command_type = "GET";
            commandVO.Object_type = "DT187Type";
            int trials = 0;
            bool flag = false;
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(conn);
                // Create returns the stored row, and the loop below polls by that row's id.
                commandVO = commandDAO.Create(commandVO);
            }
            while (trials < 1200)
            {
                using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {
                    commandDAO = new CommandDAO(conn);
                    commandVO = commandDAO.Get(commandVO.id);
                }
                // A row that can no longer be read ends polling with flag false, so the
                // CheckDevice message follows.
                if (commandVO == null) { break; }
                //check if it's a valid command
                if (commandVO.Result == 1)
                {
                    flag = true;
                    // A Return_val of "-1" shows the DUPLICATE message and returns false, skipping
                    // the summary message and the label refresh below.
                    if (commandVO.Return_val == "-1")
                    {
                        MessageBox.Show(Util.Culture.GetText(null, "DUPLICATE"), Util.Culture.GetText(null, "DMS"));
                        return false;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (commandVO.Result == 2)
                {
                    // A Result of 2 marks failure and stops polling.
                    flag = false;
                    break;
                }
                else
                {
                    // Any other Result means the command has not finished yet.
                    trials++;
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }
            }
            // After a failure or a timeout, flag is still false.
            if (!flag)
            {
                MessageBox.Show(Util.Culture.GetText(null, "CheckDevice"), Util.Culture.GetText(null, "DMS"));
            }
            else if (GeneralHelper.ToInt(commandVO.Return_val) > 0)
            {
                // A positive Return_val reports a completed download. Zero or below reports that
                // the device returned nothing.
                MessageBox.Show(Util.Culture.GetText(null, "DownloadComplete"), Util.Culture.GetText(null, "DMS"));
            }
            else
            {
                MessageBox.Show(Util.Culture.GetText(null, "NoRetrievedDevice"), Util.Culture.GetText(null, "DMS"));
            }
            // The date labels are refreshed after every outcome except the duplicate case.
            this.initReading(false, this.lblEarliestDate, this.lblLatestDate);  
            return flag;

        }

        #endregion

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            zedGraphControl.SaveAs();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            exportCSV(this.livDeviceReading); 
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            exportXLS(this.livDeviceReading);
        }

        /// <summary>
        /// The device row is reloaded before the dialog so it edits current values, and again after
        /// it so this form holds whatever the dialog saved.
        /// </summary>
        private void menuItemSetting_Click(object sender, EventArgs e)
        {

            DMSShare.Data.DAO.DeviceDAO deviceDAO = null;
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                deviceDAO = new DMSShare.Data.DAO.DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(this.DeviceVO.Device_id));
            }

            frm_dt187_setting frm_dt187_setting = new frm_dt187_setting(this.Text, DeviceVO);

            frm_dt187_setting.ShowDialog(); 
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                deviceDAO = new DMSShare.Data.DAO.DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(this.DeviceVO.Device_id));
            }
            frm_dt187_setting.Dispose();
            
        }

        /// <summary>
        /// ReloadLabel runs before each showing of the reused dialog. Loading happens in its
        /// ConfirmedDateTime handler, not after ShowDialog returns.
        /// </summary>
        private void menuItemReading_Click(object sender, EventArgs e)
        {
            this._frm_Time_Range.ReloadLabel();
            this._frm_Time_Range.ShowDialog();


        }

        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
            frm_device_email device_email = new frm_device_email(this.DeviceVO);
            device_email.ShowDialog();
            device_email.Dispose();
        }

        /// <summary>
        /// After the colour dialog closes, the chart is redrawn from the loaded readings so the new
        /// colours apply. Before any load, nothing is redrawn.
        /// </summary>
        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            frm_color f = new frm_color(this.DeviceVO);
            f.ShowDialog();
            f.Dispose();
            if (_selectedDeviceReadings != null)
            {
                PrepareGraph(_selectedDeviceReadings);
            }
        }

        #endregion

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            zedGraphControl.DoPrint();
        }

        /// <summary>
        /// The zoom actions act on the first pane, which is the one CreateGraph builds.
        /// </summary>
        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane graphPane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOut(graphPane);
            }
        }

        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane graphPane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOutAll(graphPane);
            }
        }

        /// <summary>
        /// The two background items work as a pair, so checking one unchecks the other. The base
        /// overload then recolours the chart.
        /// </summary>
        private void whiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.menuItemWhite.Checked = true;
            this.menuItemBlack.Checked = false;
            whiteToolStripMenuItem_Click(zedGraphControl);

        }

        private void blackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.menuItemBlack.Checked = true;
            this.menuItemWhite.Checked = false;
            blackToolStripMenuItem_Click(zedGraphControl);
        }

        /// <summary>
        /// Toggles the item's check mark and passes the new state to the base grid method.
        /// </summary>
        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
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
            zedGraphControl.SaveAsBitmap();
        }

        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


        #region zedGraphControl

        /// <summary>
        /// Zoom-out and Undo Zoom are enabled only while the pane's zoom stack has entries. Both
        /// start disabled in the designer.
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

        #endregion

        /// <summary>
        /// Shows the base class's frmDownload as a modal dialog.
        /// </summary>
        private void menuDownloadData_Click(object sender, EventArgs e)
        {
            frmDownload.ShowDialog();
        }

        #region line, point display
        /// <summary>
        /// The line and point items work as show/hide pairs. Each handler sets both check marks,
        /// then calls the base overload to update the chart.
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
        #endregion

        private void frm_dl111k_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the reused time-range dialog when the form closes. Any exception from that is
        /// ignored so that closing goes on.
        /// </summary>
        private void frm_dl111k_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_frm_Time_Range != null)
                {
                    _frm_Time_Range.Dispose();
                    _frm_Time_Range = null;
                }
            }
            catch (Exception)
            {


            }
        }
        /// <summary>
        /// Hides the base method of the same signature and is called by the single-argument handler
        /// above. It always returns false, so ZedGraph's own zoom and pan still run.
        /// </summary>
        private new bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e, List<Device_readingVO> selectedDeviceReadings)
        {
            // Only the first curve is searched, so the hovered time always comes from that curve's
            // points.
            CurveItem curve = sender.GraphPane.CurveList[0];
            CurveItem nearestCurve;
            int nearestPoint;
            sender.GraphPane.FindNearestPoint(e.Location, curve, out nearestCurve, out nearestPoint);

            // A value of -1 means no point was found near the cursor.
            if (nearestPoint != -1)
            {
                PointPair p = curve[nearestPoint];
                ZedGraph.XDate xDate = new ZedGraph.XDate(p.X);
                // Points and readings are matched by their time text, to the second. The first
                // reading with matching text sets the X-axis title.
                string xxx = xDate.ToString("dd-MM-yyyy HH:mm:ss");
                ColumnWrapper cw = new ColumnWrapper(this._deviceVO.Device_defination_id);
                foreach (DMSShare.Data.VO.Device_readingVO drVO in selectedDeviceReadings)
                {
                    ZedGraph.XDate _xDate = new ZedGraph.XDate(drVO.Record_time);
                    if (_xDate.ToString("dd-MM-yyyy HH:mm:ss").Equals(xxx))
                    {
                        sender.GraphPane.XAxis.Title.Text = prepareAxisTitle2(this._deviceVO.Device_defination_id, xDate, drVO);

                      

                        break;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Builds "TIME: &lt;time&gt;" followed by " &lt;label&gt;:&lt;value&gt;" for each column
        /// in the current group, and a reading of 65537 shows as N/A. For example, with unit_index
        /// 1 it reads columns 5 to 8 and stops at the first empty name.
        /// </summary>
        private string prepareAxisTitle2(long device_defination, ZedGraph.XDate xDate, DMSShare.Data.VO.Device_readingVO drVO)
        {
            ColumnWrapper cw = new ColumnWrapper(device_defination);
            string axisTitle = "";
            axisTitle = Culture.GetText(null, "TIME") + ": " + xDate.ToString("dd-MM-yyyy HH:mm:ss"); 
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO dmDAO = new Device_definationDAO(conn);
                Device_definationVO dmVO = dmDAO.Get(device_defination);

                for (int j = 1; j <= 4; j++)
                {
                    string column = dmVO.getColumnName(j + unit_index * 4);
                    if (column == "") { break; }
                  
                    string value;
                    if (drVO.getReading(cw.getColumn(column)) != 65537)
                    {
                        value = drVO.getReading(cw.getColumn(column)).ToString();
                    }
                    else
                    {
                        value = "N/A";
                    }
                    axisTitle += " " + Culture.GetText(null, column) + ":" + value; 
                }
            }
            return axisTitle;
        }
    }
}

/*
 * Shows the readings of one data-logger device as a table, a max/min/average summary row and a
 * ZedGraph line chart, and lets the user localize, export, print and style them. The constructor
 * builds an empty chart and the summary row, then wires the reused time-range dialog, whose
 * ConfirmedDateTime event runs prepareData. prepareData loads readings from the database, fills
 * both list views and hands the same list to PrepareGraph, which redraws the chart. The loaded
 * list is kept in _selectedDeviceReadings so that mouse-over titles and colour changes can use it
 * later. CreateGetCommand queues a GET command row and polls it until a result appears or the wait
 * runs out.
 */
using DeviceClient.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DMSShare.Data;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using ZedGraph;
using System.IO;
using DMSShare.Util;
using System.Threading;



namespace DeviceClient.DataLogger.DL171V
{
    public partial class frm_dl171V : DeviceFormBase
    {
        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        const double REAL_TIME_INITIAL_PERIOD = 30.0;
        /// <summary>
        /// Stays at 1900-01-01 until prepareData copies the range chosen in the time-range dialog.
        /// </summary>
        DateTime fromTime = new DateTime(1900, 01, 01);
        DateTime toTime = new DateTime(1900, 01, 01);
        /// <summary>
        /// Null until the first load that returns rows. Later loads that return nothing leave the
        /// previous list in place.
        /// </summary>
        private List<Device_readingVO> _selectedDeviceReadings;
        /// <summary>
        /// Created once in the constructor and reused for every "Data reading" request. It is
        /// disposed only when the form closes.
        /// </summary>
        private frm_Time_Range2 _frm_Time_Range;
        /// <summary>
        /// CreateGraph detaches this handler from the X axis ScaleFormatEvent and clears it before
        /// rebuilding the pane, so a handler is never attached twice.
        /// </summary>
        private Axis.ScaleFormatHandler scaleHandler;
        /// <summary>
        /// Zero-based measurement index taken from the time-range dialog. It is used as index + 1
        /// for getColumnName and getReading, so 0 selects column 1.
        /// </summary>
        private int CurrentMeasurementUnit;
        public frm_dl171V(string device_label, DMSShare.Data.VO.DeviceVO deviceVO) :
            base(device_label, deviceVO)
        {
            // The summary group starts collapsed. Culture.ChangeLanguage and intiControl then
            // replace the designer texts with localized ones.
            InitializeComponent();
            uegSummary.Expanded = false;

            DeviceClient.Util.Culture.ChangeLanguage(this);
            intiControl();
            this.Text = device_label;


            // The mouse-move hook updates the X-axis title with the reading under the cursor.
            zedGraphControl.MouseMoveEvent +=
                new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseMoveEvent);

            zedGraphControl.ContextMenuBuilder +=
                new ZedGraphControl.ContextMenuBuilderEventHandler(zedGraphControl_ContextMenuBuilderEvent);

            // Starts disabled. PrepareGraph(null) still builds an empty pane and curve, so later
            // handlers find a GraphPane and a first curve.
            zedGraphControl.Enabled = false;
            PrepareGraph(null);

            // Replaces the four designer columns with two: record time and one measurement column
            // labelled with the VOLTAGE unit. prepareData renames column 1 to the selected
            // measurement.
            livDeviceReading.Columns.Clear();
            livDeviceReading.Columns.Add(DeviceClient.Util.Culture.GetText(null, "RECORD_TIME"), 150);
           
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO device_DefinationDAO = new Device_definationDAO(conn);
                device_DefinationDAO.Get(deviceVO.Device_defination_id);
                ColumnWrapper wrapper = new ColumnWrapper(deviceVO.Device_defination_id);

                livDeviceReading.Columns.Add(DeviceClient.Util.Culture.GetText(null, "VOLTAGE")  + " " + wrapper.getColumnUnit("VOLTAGE"), 150);
                // The single summary row needs five cells: the item text sits in the zero-width
                // column 0, and four empty subitems hold measurement, max, min and average
                // (SubItems[1..4]) for prepareData to fill.
                ListViewItem item = new ListViewItem(DeviceClient.Util.Culture.GetText(null, "VOLTAGE")  + " " + wrapper.getColumnUnit("VOLTAGE"));
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                livSummary.Items.Add(item);

            }

            // Each confirmation in the dialog triggers prepareData, unless the dialog reports
            // IsCancel.
            _frm_Time_Range = new frm_Time_Range2(_deviceVO);
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);

            // The email-alert item is also hidden in the designer; here it is additionally
            // disabled when GeneralHelper.isRegister() returns false.
            if(!DMSShare.Util.GeneralHelper.isRegister()){
                menuItemEmailAlert.Enabled= false;
            }
            this.syncZero = true;
            // Fills the earliest/latest labels through the base-class initReading, and is run
            // again after each GET command.
            initReading(false, lblEarliestDate, lblLatestDate);

           


        }
        /// <summary>
        /// Sets every menu, button, tab and column caption from culture keys. livSummary starts at
        /// column 1 because column 0 is the zero-width column.
        /// </summary>
        private void intiControl()
        {
            chartToolStripMenuItem.Text = DeviceClient.Util.Culture.GetText(null, "chartToolStripMenuItem");
            deviceToolStripMenuItem.Text = DeviceClient.Util.Culture.GetText(null, "deviceToolStripMenuItem");
            menuItemSetting.Text = DeviceClient.Util.Culture.GetText(null, "menuItemSetting");
            menuItemReading.Text = DeviceClient.Util.Culture.GetText(null, "menuItemReading");
            menuItemDownloadData.Text = DeviceClient.Util.Culture.GetText(null, "menuItemDownloadData");
            menuItemEmailAlert.Text = DeviceClient.Util.Culture.GetText(null, "menuItemEmailAlert");

            menuItemLineChart.Text = DeviceClient.Util.Culture.GetText(null, "menuItemLineChart");
            menuItemBackgroundColor.Text = DeviceClient.Util.Culture.GetText(null, "menuItemBackgroundColor");
            menuItemBlack.Text = DeviceClient.Util.Culture.GetText(null, "menuItemBlack");
            menuItemWhite.Text = DeviceClient.Util.Culture.GetText(null, "menuItemWhite");
            menuItemGrid.Text = DeviceClient.Util.Culture.GetText(null, "menuItemGrid");
            menuItemxAxis.Text = DeviceClient.Util.Culture.GetText(null, "menuItemxAxis");
            menuItemyAxis.Text = DeviceClient.Util.Culture.GetText(null, "menuItemyAxis");
            menuItemLineDisplay.Text = DeviceClient.Util.Culture.GetText(null, "menuItemLineDisplay");
            menuItemShowLine.Text = DeviceClient.Util.Culture.GetText(null, "menuItemShowLine");
            menuItemHideLine.Text = DeviceClient.Util.Culture.GetText(null, "menuItemHideLine");
            menuItemChartPoint.Text = DeviceClient.Util.Culture.GetText(null, "menuItemChartPoint");
            // The point Show/Hide items are labelled with the same keys as the line Show/Hide
            // items.
            menuItemShowPoint.Text = DeviceClient.Util.Culture.GetText(null, "menuItemShowLine");
            menuItemHidePoint.Text = DeviceClient.Util.Culture.GetText(null, "menuItemHideLine");
            menuItemPrint.Text = DeviceClient.Util.Culture.GetText(null, "menuItemPrint");
            menuItemSaveImage.Text = DeviceClient.Util.Culture.GetText(null, "menuItemSaveImage");
            menuItemUndoZoom.Text = DeviceClient.Util.Culture.GetText(null, "menuItemUndoZoom");
            menuItemZoomOut.Text = DeviceClient.Util.Culture.GetText(null, "menuItemZoomOut");
            btnExport.Text = DeviceClient.Util.Culture.GetText(null, "btnExport");
            btnExportExcel.Text = DeviceClient.Util.Culture.GetText(null, "btnExportExcel");

            this.utabControl.Tabs[0].Text = DeviceClient.Util.Culture.GetText(null, "DATA");
            this.utabControl.Tabs[1].Text = DeviceClient.Util.Culture.GetText(null, "GRAPH");
            lbAllData.Text = DeviceClient.Util.Culture.GetText(null, "ALL_DATA");
            this.uegSummary.Text = DeviceClient.Util.Culture.GetText(null, "SUMMARY");
            livSummary.Columns[1].Text = DeviceClient.Util.Culture.GetText(null, "MEASUREMENT");
            livSummary.Columns[2].Text = DeviceClient.Util.Culture.GetText(null, "MAX_VALUE");
            livSummary.Columns[3].Text = DeviceClient.Util.Culture.GetText(null, "MIN_VALUE");
            livSummary.Columns[4].Text = DeviceClient.Util.Culture.GetText(null, "AVG_VALUE");
            lblRange.Text = DeviceClient.Util.Culture.GetText(null, "PC_RANGE");

            lblEarliestData.Text = DeviceClient.Util.Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = DeviceClient.Util.Culture.GetText(null, "LATEST_DATA") + ":";
            



        }
        /// <summary>
        /// Forwards to the three-argument overload with the currently loaded readings.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            return zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
        }
        /// <summary>
        /// Passes straight through to the base-class context-menu builder.
        /// </summary>
        private void zedGraphControl_ContextMenuBuilderEvent(ZedGraphControl control, ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            base.zedGraphControl_ContextMenuBuilderEvent(control, menuStrip, mousePt, objState);
        }

        /// <summary>
        /// The dialog is disabled while prepareData queries and fills the views, then enabled
        /// again.
        /// </summary>
        void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            //disable form
            _frm_Time_Range.disableForm(true);
            if (!_frm_Time_Range.IsCancel)
            {
                prepareData();
            }
            //enable form
            _frm_Time_Range.disableForm(false);
        }
        /// <summary>
        /// Reads readings either for the chosen period (times sent as "yyyy-MM-dd HH:mm:ss"
        /// strings) or for the whole device. Then it rebuilds the reading list, the summary row and
        /// the chart. On an empty or null result only a message is shown, and the views keep their
        /// earlier contents.
        /// </summary>
        private void prepareData()
        {
            ArrayList list;
            Device_definationVO device_DefinationVO = null;
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO device_DefinationDAO = new Device_definationDAO(conn);
                device_DefinationVO = device_DefinationDAO.Get(_deviceVO.Device_defination_id);
                Device_readingDAO device_readingDAO = new Device_readingDAO(conn);
               
                if (!_frm_Time_Range.DownloadAll)
                {
                    list = device_readingDAO.GetByPeriod(DeviceVO.Device_id, _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"), _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    list = device_readingDAO.GetAll(DeviceVO.Device_id);
                }
            }
            // getColumnName is 1-based, so a dialog index of 2 gives measurement1 = 3. The
            // statistics arrays are then indexed at measurement1 - 1 = 2.
            int measurement1 = _frm_Time_Range.currentMeasurement + 1;
            CurrentMeasurementUnit = _frm_Time_Range.currentMeasurement;
            fromTime = _frm_Time_Range.FromTime;
            toTime = _frm_Time_Range.ToTime;
            if (list != null && list.Count > 0)
            {
                livDeviceReading.Items.Clear();
                _selectedDeviceReadings = new List<Device_readingVO>();
                // The wrapper maps a column name to the reading slot passed to getReading, and
                // supplies the unit text.
                ColumnWrapper wrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
                foreach (Device_readingVO item in list)
                {
                    _selectedDeviceReadings.Add(item);
                    
                    
                }
                // Only one slot of each eleven-element array is used: the one for the selected
                // measurement.
                double[] max = new double[11], min = new double[11], sum = new double[11];

                int count = 0;
                String columnName = device_DefinationVO.getColumnName(measurement1);
                // The header names the chosen measurement but always appends the VOLTAGE unit.
                livDeviceReading.Columns[1].Text = DeviceClient.Util.Culture.GetText(null, columnName) + " " + wrapper.getColumnUnit("VOLTAGE"); ;
                foreach (Device_readingVO item in _selectedDeviceReadings)
                {
                    // Milliseconds are formatted with ".fff", and Record_time_microsec / 100 is
                    // concatenated right after them.
                    ListViewItem item2 = new ListViewItem(item.Record_time.ToString("dd-MM-yyyy HH:mm:ss.fff") +
                                   item.Record_time_microsec / 100);

                    item2.SubItems.Add(item.getReading(wrapper.getColumn(columnName)).ToString("F2"));
                    // count the max, min, sum 
                    if (count == 0)
                    {
                        // The first reading seeds both max and min so that no artificial bound is
                        // needed. For example, readings 1.0, 3.0, 2.0 give max 3, min 1 and sum 6.
                        max[measurement1 - 1] = item.getReading(wrapper.getColumn(columnName));
                        min[measurement1 - 1] = item.getReading(wrapper.getColumn(columnName));
                        sum[measurement1 - 1] = 0;
                    }
                    if (min[measurement1 - 1] > item.getReading(wrapper.getColumn(columnName)))
                    {
                        min[measurement1 - 1] = item.getReading(wrapper.getColumn(columnName));
                    }                    
                    if (max[measurement1 - 1] < item.getReading(wrapper.getColumn(columnName)))
                    {
                        max[measurement1 - 1] = item.getReading(wrapper.getColumn(columnName));
                    }
                    sum[measurement1 - 1] += item.getReading(wrapper.getColumn(columnName));
                    livDeviceReading.Items.Add(item2);
                    count++;
                }
                UtilHelper.formatListView(livDeviceReading, 1);
                // Closes the time-range dialog only after a successful load. After an empty result
                // it stays open for another choice.
                _frm_Time_Range.Close(); ;
                _frm_Time_Range.Enabled = true;

                livSummary.Items[0].SubItems[1].Text = DeviceClient.Util.Culture.GetText(null, columnName) + " " + wrapper.getColumnUnit("VOLTAGE"); 
                // Max and min use default ToString, while the average uses "N2". With the 1.0,
                // 3.0, 2.0 example the average is 6 / 3 = "2.00".
                livSummary.Items[0].SubItems[2].Text = max[measurement1 - 1].ToString();
                livSummary.Items[0].SubItems[3].Text = min[measurement1 - 1].ToString();
                if (count > 0)
                {
                    livSummary.Items[0].SubItems[4].Text = (sum[measurement1 - 1] / count).ToString("N2");
                }
              
                // The chart is drawn from the same list as the table.
                PrepareGraph(_selectedDeviceReadings);
            }
            else
            {
                MessageBox.Show(DeviceClient.Util.Culture.GetText(null, "NoRetrieved"), DeviceClient.Util.Culture.GetText(null, "DMS"));
               
            }
        }
        /// <summary>
        /// Thin wrapper that other handlers call to redraw; all the work is done in CreateGraph.
        /// </summary>
        private void PrepareGraph(List<Device_readingVO> deviceReadingVOs)
        {
            CreateGraph(deviceReadingVOs);

        }
        /// <summary>
        /// Rebuilds the master pane, clears the curves and adds one date-axis curve for the current
        /// measurement. With null readings it leaves the control disabled and the curve empty. It
        /// also resets the line Show/Hide checks, because the new curve is drawn with its line.
        /// </summary>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs)
        {
            zedGraphControl.Enabled = true;
            zedGraphControl.MasterPane = new MasterPane("",
                new System.Drawing.RectangleF(zedGraphControl.Top,
                zedGraphControl.Left, zedGraphControl.Width - 4,
                zedGraphControl.Height - 20));
            // A pane is created only when the control has none; an existing pane is reused with
            // its curves cleared.
            if (zedGraphControl.GraphPane == null)
            {
                zedGraphControl.GraphPane = new GraphPane(new System.Drawing.RectangleF(zedGraphControl.Top +
                    zedGraphControl.MasterPane.Margin.Top, zedGraphControl.Left +
                    zedGraphControl.MasterPane.Margin.Left, zedGraphControl.MasterPane.Rect.Width -
                    2 * zedGraphControl.MasterPane.Margin.Right, zedGraphControl.MasterPane.Rect.Height -
                    2 * zedGraphControl.MasterPane.Margin.Bottom), "", "", "");
            }
            zedGraphControl.GraphPane.CurveList.Clear();

            PointPairList pointPairList1 = new PointPairList();
            PointPairList pointPairList2 = new PointPairList();


            if (scaleHandler != null)
            {
                this.zedGraphControl.GraphPane.XAxis.ScaleFormatEvent -= scaleHandler;
                scaleHandler = null;
            }

                GraphPane graphPane = zedGraphControl.GraphPane;
                graphPane.XAxis.Title.Text = "";
                graphPane.Title.Text = this.Text;

                Device_definationVO deviceDefinationVO = null;
                using (var conn = DBConnUtil.Instance().GetConn())
                {
                    // If no connection is available, the method returns here and the chart keeps
                    // an empty curve list.
                    if (conn == null)
                        return;

                    Device_definationDAO device_DefinationDAO = new Device_definationDAO(conn);
                    deviceDefinationVO = device_DefinationDAO.Get(_deviceVO.Device_defination_id);
                    // The Y-axis title uses the same 1-based column as prepareData.
                    graphPane.YAxis.Title.Text = DeviceClient.Util.Culture.GetText(null, deviceDefinationVO.getColumnName(CurrentMeasurementUnit + 1)); 
                    conn.Close();
                }

                graphPane.YAxis.MajorTic.IsOpposite = false;
                graphPane.YAxis.MinorTic.IsOpposite = false;

            bool showPointValues = false;

            if (deviceReadingVOs != null)
            {
                zedGraphControl.Enabled = true;
                double measureValue = 0;
                double oADate = 0;
                foreach (Device_readingVO item in deviceReadingVOs)
                {
                    DateTime dtTime = item.Record_time;
                    // Builds an XDate from the record's fields, including milliseconds, and uses
                    // it as a double on the X axis.
                    XDate xDate = new XDate(dtTime.Year, item.Record_time.Month, item.Record_time.Day, item.Record_time.Hour, item.Record_time.Minute, item.Record_time.Second, item.Record_time.Millisecond);
                    oADate = xDate;
                    measureValue = item.getReading(CurrentMeasurementUnit + 1);
                    // Readings equal to 65537 are left out of the curve. prepareAxisTitle2 shows
                    // "N/A" for the same value.
                    if (measureValue != 65537)
                    {
                        pointPairList1.Add(new PointPair(oADate, measureValue, 1.0, item));
                    }

                    // If any reading has a non-zero microsecond part, the axis shows fractional
                    // seconds and ZedGraph's own point tooltips are turned off.
                    if (item.Record_time_microsec > 0)
                    {
                        showPointValues = true;
                    }
                }
                
            }
            else
            {
                zedGraphControl.Enabled = false;
            }

            // Curve and symbol colour come from index 0 of the device's stored colours, so a
            // change made through the colour dialog shows up on the next redraw.
            DeviceColor color1 = new DeviceColor(_deviceVO.Device_id);
            LineItem lineItem1 = graphPane.AddCurve(DeviceClient.Util.Culture.GetText(null, deviceDefinationVO.getColumnName(CurrentMeasurementUnit +1)),
                (IPointList)pointPairList1, color1.getColor(0),
                menuItemShowPoint.Checked ? SymbolType.Circle : SymbolType.None);
            lineItem1.Symbol.Border.Color = color1.getColor(0);
            // Tags the curve with the measurement index it plots.
            lineItem1.Tag = CurrentMeasurementUnit;
           
            
            
            graphPane.XAxis.Scale.Format = showPointValues ? "HH:mm:ss.ffff\r\ndd-MM-yyyy" : "HH:mm:ss\r\ndd-MM-yyyy";
            graphPane.XAxis.Type = AxisType.Date;
            zedGraphControl.IsShowPointValues = !showPointValues;
            zedGraphControl.PointDateFormat = "HH:mm:ss.ffff";
          
            // Recomputes axis ranges for the new points; without it the scale would still match
            // the old data.
            zedGraphControl.AxisChange();

            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;

        }

        /// <summary>
        /// Chooses the primary Y title by unit: index 0 gives the Celsius temperature key, any
        /// other index the Fahrenheit key. The secondary title is empty. Of the three axis flags,
        /// only the second places a curve on Y2.
        /// </summary>
        private void PrepareGraph2(List<Device_readingVO> deviceReadingVOs)
        {
            List<bool> isY2Axis = new List<bool>();
            isY2Axis.Add(false);
            isY2Axis.Add(true);
            isY2Axis.Add(false);
                        
            string Y1Axis = "";
            string Y2Axis = "";

            if (CurrentMeasurementUnit == 0)
            { 
               Y1Axis = DeviceClient.Util.Culture.GetText(null, "TEMPERATURE_C");
            }
            else
            {
                Y1Axis = DeviceClient.Util.Culture.GetText(null, "TEMPERATURE_F");
            }
            

            CreateGraph2(deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis);
        }

        /// <summary>
        /// Picks white or black from the background menu check and passes the grid check states to
        /// the six-argument CreateGraph overload.
        /// </summary>
        private void CreateGraph2(List<Device_readingVO> deviceReadingVOs,
            string Y1Axis, string Y2Axis, List<bool> isY2Axis)
        {
            Color backgroundColor;
            if (menuItemWhite.Checked)
            {
                backgroundColor = Color.FromArgb(255, 255, 255);
            }
            else
            {
                backgroundColor = Color.FromArgb(0, 0, 0);
            }

            CreateGraph(this.zedGraphControl, deviceReadingVOs,
                Y1Axis, Y2Axis, isY2Axis, backgroundColor,
                  menuItemxAxis.Checked,
                  menuItemyAxis.Checked);

            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
        }

         /// <summary>
         /// Inserts a GET command row of object type "DL171VType" for this device, then polls that
         /// row until the processing side writes a Result. Returns true only when Result is 1 and
         /// Return_val is not "-1".
         /// </summary>
         protected override bool CreateGetCommand()
        {
            CommandDAO commandDAO = null;
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = DeviceVO.Device_id;
           
            commandVO.Command_type = "GET";
            commandVO.Object_type = "DL171VType";

            int counter = 0;
            bool isSuccess = false; ;
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(conn);
                commandVO = commandDAO.Create(commandVO);
            }

            // Polls up to 600 times with a 100 ms sleep, so it gives up after about 60 seconds
            // plus database time. Application.DoEvents keeps the form repainting while the UI
            // thread waits.
            while (counter < 600)
            {
                using (var conn = DBConnUtil.Instance().GetConn())
                {
                    commandDAO = new CommandDAO(conn);
                    commandVO = commandDAO.Get(commandVO.id);
                }
                // If the row is no longer found, the loop stops with isSuccess still false, and
                // the "CheckDevice" message follows.
                if (commandVO == null)
                    break;
                if (commandVO.Result == 1)
                {
                    isSuccess = true;
                    // A Return_val of "-1" shows the DUPLICATE message and returns immediately,
                    // without the label refresh at the end.
                    if (commandVO.Return_val == "-1")
                    {
                        MessageBox.Show(DeviceClient.Util.Culture.GetText(null, "DUPLICATE"), DeviceClient.Util.Culture.GetText(null, "DMS"));
                        return false;
                    }

                    break;
                }
                if (commandVO.Result == 2)
                {
                    isSuccess = false;
                    break;
                }
                counter++;
                Thread.Sleep(100);
                Application.DoEvents();
            }

            if (!isSuccess)
            {
                MessageBox.Show(DeviceClient.Util.Culture.GetText(null, "CheckDevice"), DeviceClient.Util.Culture.GetText(null, "DMS"));
            }
            else
            {
                // A positive Return_val counts as data retrieved. Zero or anything
                // GeneralHelper.ToInt converts to zero or below gives the "nothing retrieved"
                // message.
                if (DMSShare.Util.GeneralHelper.ToInt(commandVO.Return_val) > 0)
                {
                    MessageBox.Show(DeviceClient.Util.Culture.GetText(null, "DownloadComplete"), DeviceClient.Util.Culture.GetText(null, "DMS"));
                }
                else
                {
                    MessageBox.Show(DeviceClient.Util.Culture.GetText(null, "NoRetrievedDevice"), DeviceClient.Util.Culture.GetText(null, "DMS"));
                }
            }

            initReading(false, lblEarliestDate, lblLatestDate);
            return isSuccess;
            
        }
        /// <summary>
        /// Not wired to any control in the designer; the menu uses saveToolStripMenuItem_Click
        /// instead.
        /// </summary>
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
        /// Reloads the device record before the settings dialog, so it shows current values, and
        /// again afterwards, so this form picks up the saved changes through SetDeviceVO.
        /// </summary>
        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(DeviceVO.Device_id));
            }
            frm_dl171v_setting frm = new frm_dl171v_setting(Text, DeviceVO);
            frm.ShowDialog();
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(DeviceVO.Device_id));
            }
            frm.Dispose();
        }

        

        /// <summary>
        /// Refreshes the dialog's labels before showing it. Loading happens in the
        /// ConfirmedDateTime handler, not after ShowDialog returns.
        /// </summary>
        private void menuItemReading_Click(object sender, EventArgs e)
        {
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
        /// Redraws after the colour dialog so CreateGraph reads the new DeviceColor, but only when
        /// readings have been loaded.
        /// </summary>
        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            frm_color frm = new frm_color(DeviceVO);
            frm.ShowDialog();
            frm.Dispose();
            if (_selectedDeviceReadings != null)
            {
                PrepareGraph(_selectedDeviceReadings);
            }
        }

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            zedGraphControl.DoPrint();
        }

        /// <summary>
        /// Both zoom handlers act on the first pane of the master pane. ZoomOut steps back one zoom
        /// level, while ZoomOutAll returns to the full range.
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
        /// Keeps the white/black pair mutually exclusive (CreateGraph2 reads menuItemWhite), then
        /// lets the base overload recolour the chart.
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
        /// Toggles the X grid check and passes the new state to the base overload. The Y-axis
        /// handler below works the same way.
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
            zedGraphControl.SaveAsBitmap();
        }

        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enables the zoom-out and undo-zoom items only while the pane's zoom stack holds at least
        /// one saved state.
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
        /// Opens the base form's download dialog.
        /// </summary>
        private void menuDownloadData_Click(object sender, EventArgs e)
        {
            frmDownload.ShowDialog();
        }

        /// <summary>
        /// The four show/hide handlers keep each Show/Hide pair exclusive, then apply the change
        /// through the matching base overload.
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

        private void menuItemHidePoint_Click(object sender, EventArgs e)
        {
            menuItemShowPoint.Checked = false;
            menuItemHidePoint.Checked = true;
            menuItemHidePoint_Click(this.zedGraphControl);
        }

        private void menuItemShowPoint_Click(object sender, EventArgs e)
        {
            menuItemShowPoint.Checked = true;
            menuItemHidePoint.Checked = false;
            menuItemShowPoint_Click(this.zedGraphControl);
        }

        private void frm_dl111k_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The time-range dialog is reused across ShowDialog calls, so it is disposed here when the
        /// form closes. Any exception from Dispose is ignored so that closing continues.
        /// </summary>
        private void frm_dl111k_FormClosing(object sender, FormClosingEventArgs e)
        {
            try{
                if(_frm_Time_Range != null){
                    _frm_Time_Range.Dispose();
                    _frm_Time_Range = null;

                }
            }catch{
            }
        }

        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e, List<Device_readingVO> selectedDeviceReadings)
        {
            CurveItem curveItem = sender.GraphPane.CurveList[0];
            CurveItem nearestCurve;
            int nearestPoint;
            sender.GraphPane.FindNearestPoint(e.Location, curveItem, out nearestCurve, out nearestPoint);
            // nearestPoint is -1 when no point is near the cursor. Only the first curve in
            // CurveList is searched.
            if (nearestPoint != -1)
            {
                // Converts the point's X value back to a date and compares readings at
                // whole-second resolution. The first reading in that second supplies the title.
                PointPair d = curveItem[nearestPoint];

                XDate xDate = new XDate((double)d.X);
                string compareToDateTime = xDate.ToString("dd-MM-yyyy HH:mm:ss");
                
                ColumnWrapper wrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
                XDate xDate2;
                foreach (Device_readingVO item in selectedDeviceReadings)
                {
                    xDate2 = new XDate(item.Record_time);
                    if (xDate2.ToString("dd-MM-yyyy HH:mm:ss").Equals(compareToDateTime))
                    {

                            sender.GraphPane.XAxis.Title.Text = prepareAxisTitle2(_deviceVO.Device_defination_id, xDate, item);
                            break;
                       

                    }
                }
            }
            // Returning false lets ZedGraph carry on with its own mouse-move handling, such as
            // zoom and pan.
            return false;
        }

        /// <summary>
        /// Builds the X-axis title as "TIME: dd-MM-yyyy HH:mm:ss" followed by the column name and
        /// the reading. The definition is read from the database on each call, and 65537 shows as
        /// "N/A".
        /// </summary>
        private string prepareAxisTitle2(long device_defination, XDate xDate, Device_readingVO drVO)
        {
            ColumnWrapper devicedefination_wrapper = new ColumnWrapper(device_defination);
            string title = "";
            title = DeviceClient.Util.Culture.GetText(null, "TIME") + ": " + xDate.ToString("dd-MM-yyyy HH:mm:ss");
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO device_DefinationDAO = new Device_definationDAO(conn);
                Device_definationVO deviceDefinationVO = device_DefinationDAO.Get(device_defination);
                string columnName = deviceDefinationVO.getColumnName(CurrentMeasurementUnit + 1);
                string value = "";
                
                if (drVO.getReading(devicedefination_wrapper.getColumn(columnName)) != 65537)
                {
                    value = drVO.getReading(devicedefination_wrapper.getColumn(columnName)).ToString();
                }
                else
                {
                    value = "N/A";
                }
                title = title + " " + DeviceClient.Util.Culture.GetText(null, columnName) + ":" + value;
            }
            
            return title;
        }
    }
}

/*
 * Shows the stored readings of one DL186 logger for a single measurement, both as a list with a
 * max/min/average summary row and as a ZedGraph line chart over time. The constructor builds the
 * localized UI, an empty disabled chart and a reusable time-range dialog. Confirming that dialog
 * runs prepareData, which loads rows from SQLite for the chosen period (or all rows), fills the
 * list and summary, and passes the rows to PrepareGraph, which rebuilds the chart panes. The
 * zero-based CurrentMeasurementUnit set by prepareData is shared state: CreateGraph and the
 * mouse-over title read it and add one to get the measurement's column number. CreateGetCommand
 * queues a GET command row and polls it on the UI thread until it is marked done or about 60
 * seconds pass, while the other menu handlers forward to the base form's chart, print, export and
 * zoom helpers.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SQLite;

using ZedGraph;
using Label = System.Windows.Forms.Label;

using DMSShare;
using DMSShare.Data.VO;
using DMSShare.Util;
using DMSShare.Data.DAO;

using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using System.Collections.Generic;
using System.Threading;
using System.Drawing.Printing;

namespace DeviceClient.DataLogger.DL186
{
    /// <summary>
    /// Export, chart-styling, reading-range and download members used below without a definition
    /// here (exportCSV, exportXLS, initReading, frmDownload, the CreateGraph overload, the menu
    /// helper overloads) come from DeviceFormBase.
    /// </summary>
    public class frm_dl186 : DeviceFormBase
    {
        private const double REAL_TIME_INITIAL_PERIOD = 30;

        /// <summary>
        /// Rows of the last successful load, in query order; null until prepareData finds at least
        /// one row. Both the mouse-over title and the line-colour redraw read this list.
        /// </summary>
        private List<Device_readingVO> _selectedDeviceReadings;
        /// <summary>
        /// Period of the last confirmed time range; both fields keep their initial value until
        /// prepareData runs for the first time.
        /// </summary>
        private DateTime fromTime = new DateTime(1900, 1, 1);
        private DateTime toTime = new DateTime(1900, 1, 1);

        /// <summary>
        /// Created once in the constructor and reused for every Data reading choice; its
        /// ConfirmedDateTime event drives prepareData, and it is disposed when this form closes.
        /// </summary>
        private frm_Time_Range2 _frm_Time_Range;

        private ZedGraph.Axis.ScaleFormatHandler scaleHandler;
        /// <summary>
        /// Zero-based index of the measurement being shown, copied from the time-range dialog; the
        /// device definition numbers its columns from one, so every reader adds 1.
        /// </summary>
        int CurrentMeasurementUnit;

        public frm_dl186(String device_label, DeviceVO deviceVO)
            : base(device_label, deviceVO)
        {
            InitializeComponent();
            // The summary box starts collapsed; prepareData fills its single row without expanding
            // it.
            uegSummary.Expanded = false;
            Culture.ChangeLanguage(this);

            // Overwrites the designer texts with localized strings; intiControl indexes livSummary
            // columns 1 to 4 and utabControl tabs 0 and 1, so InitializeComponent must already
            // have run.
            intiControl();

            this.Text = device_label;


            // The mouse-move handler rewrites the X-axis title with the time and value of the
            // reading nearest the cursor.
            zedGraphControl.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseMoveEvent);
            zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(zedGraphControl_ContextMenuBuilderEvent);
            zedGraphControl.Enabled = false;
            // Draws an empty chart before any data is loaded: CreateGraph with null keeps the
            // control disabled, and because CurrentMeasurementUnit is still 0 the axis and curve
            // are named after column 1.
            PrepareGraph(null);
            
          

            // The designer columns are discarded; the list keeps only the record time and one
            // value column, whose header prepareData replaces with the chosen measurement's name.
            livDeviceReading.Columns.Clear();
             
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150); //Record Time
           

            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO dal = new Device_definationDAO(conn);
                Device_definationVO dVO = dal.Get(deviceVO.Device_defination_id);
                ColumnWrapper wpr = new ColumnWrapper(deviceVO.Device_defination_id);

                livDeviceReading.Columns.Add(Culture.GetText(null, "UNIT_MS"), 150); // Measurement
                 
                // More Information for Statistical
                ListViewItem lvi = new ListViewItem(Culture.GetText(null, "UNIT_MS"));
                // Four empty cells for measurement name, maximum, minimum and average, which
                // prepareData later writes by index 1 to 4.
                lvi.SubItems.Add("");
                lvi.SubItems.Add("");
                lvi.SubItems.Add("");
                lvi.SubItems.Add("");
                livSummary.Items.Add(lvi);

               
            }

            // The dialog receives this form's device and is shown again, not recreated, each time
            // Data reading is chosen.
            _frm_Time_Range = new frm_Time_Range2(_deviceVO);
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);
            if (!GeneralHelper.isRegister())
            {
                //Email alert not avaialbe in UnRegister version.
                menuItemEmailAlert.Enabled = false;
            }
            this.syncZero = true;
            // Hands the earliest and latest date labels to the base form's initReading;
            // CreateGetCommand calls it again after a download attempt.
            this.initReading(false, this.lblEarliestDate, this.lblLatestDate);
        }

        private void intiControl()
        {
            this.chartToolStripMenuItem.Text = Culture.GetText(null, "chartToolStripMenuItem");
            this.deviceToolStripMenuItem.Text = Culture.GetText(null, "deviceToolStripMenuItem");
            this.menuItemSetting.Text = Culture.GetText(null, "menuItemSetting");
            this.menuItemReading.Text = Culture.GetText(null, "menuItemReading");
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
            // The point Show and Hide items reuse the line Show and Hide text keys.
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
            livSummary.Columns[1].Text = Culture.GetText(null, "MEASUREMENT");
            livSummary.Columns[2].Text = Culture.GetText(null, "MAX_VALUE");
            livSummary.Columns[3].Text = Culture.GetText(null, "MIN_VALUE");
            livSummary.Columns[4].Text = Culture.GetText(null, "AVG_VALUE");

            this.lblRange.Text = Culture.GetText(null, "PC_RANGE");
            this.lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            this.lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
        }

        /// <summary>
        /// Adapter with the signature ZedGraph expects; it passes the rows of the last load to the
        /// three-argument overload further down.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            return zedGraphControl_MouseMoveEvent(
                sender,
                 e,
                  this._selectedDeviceReadings);
        }
        private void zedGraphControl_ContextMenuBuilderEvent(ZedGraphControl control, ContextMenuStrip menuStrip,
                                                       Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {

            // Defers entirely to the base form's context-menu builder.
            base.zedGraphControl_ContextMenuBuilderEvent(control, menuStrip, mousePt, objState);
        }

        void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            // The dialog is disabled while prepareData runs and re-enabled afterwards whether or
            // not rows were found; a cancelled dialog skips the load.
            this._frm_Time_Range.disableForm(true);
            if (!this._frm_Time_Range.IsCancel)
            {
                this.prepareData();
            }
            this._frm_Time_Range.disableForm(false);
        }

        private void prepareData()
        {
            ArrayList arrayList;
            Device_definationVO dVO = null;
            String measurement;
            // One connection serves both the definition lookup and the reading query; the rows sit
            // in the ArrayList before the connection is disposed.
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO ddDAO = new Device_definationDAO(conn);
                dVO = ddDAO.Get(this._deviceVO.Device_defination_id);

                Device_readingDAO dal = new Device_readingDAO(conn);
                // Unless the dialog asked for all data, only rows between its From and To times
                // are fetched, both sent as yyyy-MM-dd HH:mm:ss text.
                if (!this._frm_Time_Range.DownloadAll)
                {
                    arrayList = dal.GetByPeriod(this.DeviceVO.Device_id,
                       this._frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"),
                       this._frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    arrayList = dal.GetAll(this.DeviceVO.Device_id);
                }
            }





            int measurementUnit = this._frm_Time_Range.currentMeasurement + 1;//start from 1;
            // The period is stored before the empty check. The measurement, which CreateGraph and
            // the tooltip title read, changes only with the rows it belongs to.
            this.fromTime = this._frm_Time_Range.FromTime;
            this.toTime = this._frm_Time_Range.ToTime;


            if (arrayList != null && arrayList.Count > 0)
            {
                // The measurement index is committed only here, so an empty result leaves the
                // list, summary and chart showing the previous measurement.
                this.CurrentMeasurementUnit = _frm_Time_Range.currentMeasurement;
                livDeviceReading.Items.Clear();
                // A fresh typed list replaces the previous selection, so the loops below and the
                // chart work only with rows from this query.
                this._selectedDeviceReadings = new List<Device_readingVO>();
                ColumnWrapper wpr = new ColumnWrapper(this._deviceVO.Device_defination_id);
                foreach (Device_readingVO drVO in arrayList)
                {
                    this._selectedDeviceReadings.Add(drVO);
                }

                // Eleven slots, one per measurement column number 1 to 11, of which only the slot
                // at measurementUnit - 1 is used; measurementUnit must therefore lie in 1..11.
                double[] maxReadingList = new double[11];
                double[] minReadingList = new double[11];
                double[] sumReadingList = new double[11];
                int cnt = 0;

                // The column name plays two roles: it is the localization key for the list header
                // and summary cell, and the key ColumnWrapper maps to the column read from each
                // row.
                measurement = dVO.getColumnName(measurementUnit);
                livDeviceReading.Columns[1].Text = Culture.GetText(null, measurement);


                foreach (Device_readingVO drVO in this._selectedDeviceReadings)
                {
                    ListViewItem lvi =
                        new ListViewItem(drVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));

                    lvi.SubItems.Add(drVO.getReading(wpr.getColumn(measurement)).ToString("F2"));
                    // The first row seeds min and max so the comparisons below start from a real
                    // reading rather than the arrays' initial 0, which would hide an all-positive
                    // minimum or all-negative maximum.
                    if (cnt == 0)
                    {
                        minReadingList[measurementUnit - 1] = drVO.getReading(wpr.getColumn(measurement));
                        maxReadingList[measurementUnit - 1] = drVO.getReading(wpr.getColumn(measurement));
                        sumReadingList[measurementUnit - 1] = 0;
                    }
                    if (minReadingList[measurementUnit - 1] > drVO.getReading(wpr.getColumn(measurement)))
                    {
                        minReadingList[measurementUnit - 1] = drVO.getReading(wpr.getColumn(measurement));
                    }
                    if (maxReadingList[measurementUnit - 1] < drVO.getReading(wpr.getColumn(measurement)))
                    {
                        maxReadingList[measurementUnit - 1] = drVO.getReading(wpr.getColumn(measurement));
                    }
                    // Worked example: readings 3.5, 1.0 and 2.5 give max 3.50, min 1.00 and sum
                    // 7.0, so the average 7.0 / 3 is shown as 2.33.
                    sumReadingList[measurementUnit - 1] += drVO.getReading(wpr.getColumn(measurement));

                    livDeviceReading.Items.Add(lvi);
                    cnt++;
                }

                UtilHelper.formatListView(livDeviceReading, 1);

                //Close Time Range window
                _frm_Time_Range.Close();
                // The dialog was closed just above; a form shown with ShowDialog is hidden rather
                // than disposed on Close, so it is re-enabled here to work on its next showing.
                this._frm_Time_Range.Enabled = true;

                //Update Statical Table
                this.livSummary.Items[0].SubItems[1].Text = Culture.GetText(null, measurement);
                // Max and min use F2, while the average uses N2, which also inserts group
                // separators for values of 1,000 or more.
                this.livSummary.Items[0].SubItems[2].Text = maxReadingList[measurementUnit - 1].ToString("F2");
                this.livSummary.Items[0].SubItems[3].Text = minReadingList[measurementUnit - 1].ToString("F2");
                if(cnt > 0)
                    this.livSummary.Items[0].SubItems[4].Text =  (sumReadingList[measurementUnit - 1] / cnt).ToString("N2");
                // The redraw comes last, after CurrentMeasurementUnit and the rows are both set,
                // because CreateGraph reads the axis title and the Y values from them.
                this.PrepareGraph(this._selectedDeviceReadings);
            }
            else
            {
                // With no rows nothing on screen changes, and the dialog stays open for another
                // choice.
                MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
            }




        }

        /// <summary>
        /// Passes straight to CreateGraph; null draws an empty chart with the control disabled.
        /// </summary>
        private void PrepareGraph(List<Device_readingVO> deviceReadingVOs)
        {
            this.CreateGraph(deviceReadingVOs);
        }
        /// <summary>
        /// Rebuilds the chart from scratch on each call: new master and graph panes replace the old
        /// ones, which also drops the old pane's zoom history, and one curve for the current
        /// measurement is added unless no connection is available.
        /// </summary>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs)
        {
            zedGraphControl.Enabled = true;
            zedGraphControl.MasterPane = new MasterPane("", new RectangleF(zedGraphControl.Top,
                                                       zedGraphControl.Left,
                                                       zedGraphControl.Width - 4,
                                                       zedGraphControl.Height - 20));

            // The inner pane is inset from the master pane by the master pane's margins on each
            // side.
            zedGraphControl.GraphPane = new GraphPane(new RectangleF(
                                                        zedGraphControl.Top + zedGraphControl.MasterPane.Margin.Top,
                                                        zedGraphControl.Left + zedGraphControl.MasterPane.Margin.Left,
                                                        zedGraphControl.MasterPane.Rect.Width - 2 * zedGraphControl.MasterPane.Margin.Right,
                                                        zedGraphControl.MasterPane.Rect.Height - 2 * zedGraphControl.MasterPane.Margin.Bottom),
                                                        "",
                                                        "",
                                                         "");
            zedGraphControl.GraphPane.CurveList.Clear();

            PointPairList ppList = new PointPairList();
            PointPairList scaleList = new PointPairList();
            if (this.scaleHandler != null)
            {
                this.zedGraphControl.GraphPane.XAxis.ScaleFormatEvent -= this.scaleHandler;
                this.scaleHandler = null;
            }

            GraphPane myPane = this.zedGraphControl.GraphPane;
            myPane.XAxis.Title.Text = "";
            myPane.Title.Text = this.Text;

            Device_definationVO dVO = null;
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                // Without a connection the method stops here, leaving the new panes with no curve
                // and no axis settings.
                if (conn == null)
                {
                    //Oppse...some problem

                    return;
                }
                Device_definationDAO dDAO = new Device_definationDAO(conn);
                dVO = dDAO.Get(_deviceVO.Device_defination_id);
                // The Y-axis title is the localized name of column CurrentMeasurementUnit + 1, the
                // same name prepareData used for the list header.
                myPane.YAxis.Title.Text = Culture.GetText(null, dVO.getColumnName(this.CurrentMeasurementUnit + 1));

                conn.Close();
            }
            

            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;


            double sumValue = 0;
            double value = 0;
            if (deviceReadingVOs != null)
            {
                zedGraphControl.Enabled = true;
                foreach (Device_readingVO drVO in deviceReadingVOs)
                {
                    double x, y;
                    // Each record time becomes an XDate number, ZedGraph's date form, so the X
                    // axis can be typed as Date further down.
                    x = (double)new XDate(drVO.Record_time.Year,
                                                    drVO.Record_time.Month,
                                                    drVO.Record_time.Day,
                                                    drVO.Record_time.Hour,
                                                    drVO.Record_time.Minute,
                                                    drVO.Record_time.Second);
                    y = drVO.getReading(this.CurrentMeasurementUnit + 1);
                    sumValue = (double)x;
                    //only add reading to ppList
                    value = drVO.getReading(this.CurrentMeasurementUnit + 1);
                    // A reading equal to 65537 gets no point, so that instant is left out of the
                    // line, and prepareAxisTitle2 shows the same value as N/A; y is also stored as
                    // the point's Z and the row as its Tag.
                    if (value != 65537)
                    {
                        ppList.Add(new PointPair(sumValue, value, y, drVO));
                    }
                }
            }
            else
            {
                zedGraphControl.Enabled = false;
            }

            // Line and symbol colour come from slot 0 of this device's colours, which
            // menuItemLineChart_Click redraws with after its colour dialog closes.
            DeviceColor dc = new DeviceColor(this._deviceVO.Device_id);

            LineItem mCurve = myPane.AddCurve(Culture.GetText(null, dVO.getColumnName(this.CurrentMeasurementUnit + 1)),
                                             ppList,
                                             dc.getColor(0),
                                         menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);

            mCurve.Symbol.Border.Color = dc.getColor(0);
            // The Tag keeps the measurement index the curve was built for.
            mCurve.Tag = this.CurrentMeasurementUnit;


            // Two-line tick labels: time of day over day-month-year.
            myPane.XAxis.Scale.Format = "HH:mm:ss\r\ndd-MM-yyyy";
            myPane.XAxis.Type = AxisType.Date;

            // The point-value tooltip shows only the time of day.
            zedGraphControl.PointDateFormat = "HH:mm:ss";

            // AxisChange recalculates the scales to fit the new points, and the line menu is reset
            // to Show because the new curve is drawn with its line.
            zedGraphControl.AxisChange();
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;

        }


        /// <summary>
        /// Alternative chart path through the base form's multi-axis CreateGraph: a three-entry
        /// flag list marks which curves use the second Y axis, with only the second flagged, and
        /// the first axis is titled in Celsius for measurement index 0 and in Fahrenheit otherwise.
        /// </summary>
        private void PrepareGraph2(List<Device_readingVO> deviceReadingVOs)
        {
            List<bool> yAxIsList = new List<bool>();
            yAxIsList.Add(false);
            yAxIsList.Add(true);
            yAxIsList.Add(false);

            String y1;
            String y2;
            if (CurrentMeasurementUnit == 0)
            {
                y1 = Culture.GetText(null, "TEMPERATURE_C");
            }
            else
            {
                y1 = Culture.GetText(null, "TEMPERATURE_F");
            }
            y2 = "";

            CreateGraph2(deviceReadingVOs, y1, y2, yAxIsList);
        }

        private void CreateGraph2(List<Device_readingVO> deviceReadingVOs,
                                          String Y1Axis,
                                          String Y2Axis,
                                          List<bool> isY2Axis)
        {
            // White background only when the White item is checked, black otherwise; the grid
            // flags come from the X-Axis and Y-Axis items.
            Color backColor;
            if (this.menuItemWhite.Checked == true)
            {
                backColor = Color.FromArgb(0xff, 0xff, 0xff);
            }
            else
            {
                backColor = Color.FromArgb(0x00, 0x00, 0x00);
            }
            CreateGraph(this.zedGraphControl,
                deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis, backColor, menuItemxAxis.Checked, menuItemyAxis.Checked);
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;

        }


        /// <summary>
        /// Queues a GET command for this device and waits for its Result to change: 1 means done,
        /// with Return_val -1 reported as a duplicate, and 2 means failed. It returns true only on
        /// Result 1 with a Return_val other than -1.
        /// </summary>
        protected override bool CreateGetCommand()
        {
            CommandDAO cdao = null;
            //Create a command asking the device to return all data
            CommandVO cvo = new CommandVO();
            cvo.Device_id = this.DeviceVO.Device_id;
            cvo.Command_type = "GET";
            cvo.Object_type = "DL186Type";

            
            int counter = 0;
            bool isSuccess = false;
            // Complete when counter > Expected_Duration  ....max 60 sec
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                cdao = new CommandDAO(conn);
                // Create returns the stored row, whose id is what the polling loop looks up.
                cvo = cdao.Create(cvo);
            }
            // 600 polls at 100 ms each give roughly a 60-second wait; DoEvents keeps the form
            // painting and lets other handlers run between polls.
            while (counter < 600)
            
            {
                using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {
                    cdao = new CommandDAO(conn);
                    cvo = cdao.Get(cvo.id);
                }
                // A missing command row ends the wait as a failure.
                if (cvo == null)
                {
                    //Oops....something wrong
                    break;
                }
                if (cvo.Result == 1)
                {
                    isSuccess = true;
                    // Return_val -1 leaves the method at once with the duplicate message, skipping
                    // the date-label refresh below.
                    if (cvo.Return_val != "-1")
                        break;
                    else
                    {
                        MessageBox.Show(Culture.GetText(null, "DUPLICATE"), Culture.GetText(null, "DMS"));
                        return false;
                    }
                }
                else
                {
                    if (cvo.Result == 2)
                    {
                        isSuccess = false;
                        break;
                    }
                }
                counter += 1;
                Thread.Sleep(100);
                System.Windows.Forms.Application.DoEvents();
            }
            // Reached on Result 2, on a missing row, or when all 600 polls pass with neither
            // result.
            if (!isSuccess)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
            }
            else
            {
                // Return_val is read as a count: above zero reports a finished download, while
                // zero, a negative value or anything ToInt turns into those reports that the
                // device returned nothing.
                if (GeneralHelper.ToInt(cvo.Return_val) > 0)
                {
                    MessageBox.Show(Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));
                }
                else
                {
                    MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));
                }
            }

            // The stored-range labels are refreshed after every outcome except the duplicate case.
            initReading(false, this.lblEarliestDate, this.lblLatestDate);

            return isSuccess;
        }   
      
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.SaveAs();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            exportCSV(livDeviceReading);
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            exportXLS(livDeviceReading);
        }

        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            DeviceDAO dao = null;
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                dao = new DeviceDAO(conn);

                // The device row is reloaded before the settings dialog opens, so the dialog
                // starts from stored values, and again afterwards, so this form picks up whatever
                // the dialog saved.
                this.SetDeviceVO(dao.Get(this.DeviceVO.Device_id));
            }
            frm_dl186_setting f = new frm_dl186_setting(this.Text, this.DeviceVO);
            f.ShowDialog();
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                dao = new DeviceDAO(conn);
                this.SetDeviceVO(dao.Get(this.DeviceVO.Device_id));
            }
            f.Dispose();
        }

        private void menuItemReading_Click(object sender, EventArgs e)
        {
            // ReloadLabel refreshes the dialog before each showing; a confirmed choice reaches
            // prepareData through ConfirmedDateTime.
            _frm_Time_Range.ReloadLabel();
            _frm_Time_Range.ShowDialog();
        }

        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
            frm_device_email f_device_email = new frm_device_email(DeviceVO);
            f_device_email.ShowDialog();
            f_device_email.Dispose();
        }

        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            frm_color f = new frm_color(DeviceVO);
            f.ShowDialog();
            f.Dispose();

            // Redraws only when data has been loaded, so a colour change shows at once on the
            // current curve.
            if (this._selectedDeviceReadings != null)
                this.PrepareGraph(this._selectedDeviceReadings);
        }

       

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            zedGraphControl.DoPrint();
        }

        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {

            if (this.zedGraphControl.MasterPane != null)
            {
                // Zoom acts on the first pane of the master pane.
                GraphPane pane = this.zedGraphControl.MasterPane[0];
                this.zedGraphControl.ZoomOut(pane);
              
            }
            
        }

        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (this.zedGraphControl.MasterPane != null)
            {
                GraphPane pane = this.zedGraphControl.MasterPane[0];
                this.zedGraphControl.ZoomOutAll(pane);
               
            }
        }

        private void whiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemWhite.Checked = true;
            menuItemBlack.Checked = false;
            // The check marks are swapped here; the base overload recolours the chart.
            whiteToolStripMenuItem_Click(this.zedGraphControl);
            
        }

        private void blackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemBlack.Checked = true;
            menuItemWhite.Checked = false;
            blackToolStripMenuItem_Click(this.zedGraphControl);
        }

        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check state flips first and the new state is passed on, so the grid follows the
            // menu tick.
            menuItemxAxis.Checked = !menuItemxAxis.Checked;
            base.xAxisToolStripMenuItem_Click(this.zedGraphControl, menuItemxAxis.Checked);
        }

        private void yAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemyAxis.Checked = !menuItemyAxis.Checked;
            base.yAxisToolStripMenuItem_Click(this.zedGraphControl, menuItemyAxis.Checked);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.SaveAsBitmap();
        }

        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


        private void zedGraphControl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // Zoom-out and Undo Zoom are enabled only while the pane has zoom history; both start
            // disabled in the designer.
            if (this.zedGraphControl.GraphPane.ZoomStack.Count == 0)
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
            // frmDownload is a base-form member and is shown modally.
            this.frmDownload.ShowDialog();
        }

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
        /// Disposes the reused time-range dialog when this form closes; any exception from disposal
        /// is caught and ignored, so closing goes ahead.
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
        /// Finds the point nearest the cursor on the first curve, then looks for the row whose
        /// timestamp, formatted to the second, matches that point, and writes its time and value
        /// into the X-axis title. Because matching is by text, two rows in the same second resolve
        /// to the first in the list, and when none match the title keeps its previous text.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e, List<Device_readingVO> selectedDeviceReadings)
        {
            CurveItem curve = sender.GraphPane.CurveList[0];
            CurveItem nearestCurve;
            int nearestPoint;
            sender.GraphPane.FindNearestPoint(e.Location, curve, out nearestCurve, out nearestPoint);
            if (nearestPoint != -1)
            {

                PointPair selectedPoint = curve[nearestPoint];
                XDate date = ((XDate)(double)selectedPoint.X);
                String target = date.ToString("dd-MM-yyyy HH:mm:ss");

                ColumnWrapper wpr = new ColumnWrapper(this._deviceVO.Device_defination_id);

                foreach (Device_readingVO drVO in selectedDeviceReadings)
                {
                    XDate xDate = new XDate(drVO.Record_time);
                    if (xDate.ToString("dd-MM-yyyy HH:mm:ss").Equals(target))
                    {
                        sender.GraphPane.XAxis.Title.Text =
                            this.prepareAxisTitle2(this._deviceVO.Device_defination_id, date, drVO);
                        break;
                    }
                }

            }
            // Returning false lets ZedGraph carry on with its own mouse-move handling, such as
            // zoom and pan.
            return false;

        }


        /// <summary>
        /// Builds the text "TIME: dd-MM-yyyy HH:mm:ss" followed by the measurement's localized name
        /// and value; the value is read through the ColumnWrapper mapping and printed with default
        /// formatting rather than the list's F2, or as N/A for 65537.
        /// </summary>
        private String prepareAxisTitle2(long device_defination, XDate xDate, Device_readingVO drVO)
        {
            ColumnWrapper wpr = new ColumnWrapper(device_defination);
            String title = "";


            title = Culture.GetText(null, "TIME") + ": " + xDate.ToString("dd-MM-yyyy HH:mm:ss");
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO ddDAO = new Device_definationDAO(conn);
                Device_definationVO dVO = ddDAO.Get(device_defination);
                String measurement = dVO.getColumnName(this.CurrentMeasurementUnit + 1);
                String value;


                if (drVO.getReading(wpr.getColumn(measurement)) != 65537)
                {
                    Double v2 = drVO.getReading(wpr.getColumn(measurement));
                    value = v2.ToString();
                }
                else
                {
                    value = "N/A";
                }

                title = title + " " + Culture.GetText(null, measurement) + ":" + value;
            }


            return title;

        }




        /// <summary>
        /// Releases the designer components before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private System.Windows.Forms.Timer timCurrentTimer;
        private ZedGraphControl zedGraphControl;
        private ListView livDeviceReading;
        private ColumnHeader colRecordTime;
        /// <summary>
        /// Designer headers for temperature, dew point and humidity; the constructor clears the
        /// list's columns, so these do not appear at run time.
        /// </summary>
        private ColumnHeader colTemperture;
        private ColumnHeader colDewPoint;
        private ColumnHeader colRelaticeHumidity;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem deviceToolStripMenuItem;
        private ToolStripMenuItem menuItemSetting;
        private ToolStripMenuItem chartToolStripMenuItem;
        private ToolStripMenuItem menuItemPrint;
        private ToolStripMenuItem menuItemZoomOut;
        private ToolStripMenuItem menuItemUndoZoom;
        private ToolStripMenuItem menuItemReading;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Button btnExportExcel;
        private ToolStripMenuItem menuItemEmailAlert;
        private ToolStripMenuItem menuItemLineChart;
        private Infragistics.Win.Misc.UltraExpandableGroupBox uegSummary;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private ListView livSummary;
        /// <summary>
        /// The first summary column has zero width in the designer, which hides each row's label so
        /// only the four value cells show.
        /// </summary>
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ToolStripMenuItem menuItemBackgroundColor;
        private ToolStripMenuItem menuItemWhite;
        private ToolStripMenuItem menuItemBlack;
        private ToolStripMenuItem menuItemGrid;
        private ToolStripMenuItem menuItemxAxis;
        private ToolStripMenuItem menuItemyAxis;
        private ToolStripMenuItem menuItemSaveImage;
        private Label lbAllData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Button btnExport;
        private System.Windows.Forms.Panel panel1;
        private ToolStripMenuItem menuItemDownloadData;
        private System.Windows.Forms.Panel panel2;
        private Label lblRange;
        private Label lblLatestDate;
        private Label lblEarliestDate;
        private Label lblLatestData;
        private Label lblEarliestData;
        private ToolStripMenuItem menuItemLineDisplay;
        private ToolStripMenuItem menuItemShowLine;
        private ToolStripMenuItem menuItemHideLine;
        private ToolStripMenuItem menuItemChartPoint;
        private ToolStripMenuItem menuItemShowPoint;
        private ToolStripMenuItem menuItemHidePoint;

        /// <summary>
        /// Designer layout: a Data tab stacks the range labels, the collapsible summary, the export
        /// buttons and the reading list in a four-row table, and a Graph tab holds the chart. Email
        /// alert starts hidden and both zoom items start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dl186));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnExportExcel = new System.Windows.Forms.Button();
            this.lbAllData = new System.Windows.Forms.Label();
            this.livDeviceReading = new System.Windows.Forms.ListView();
            this.colRecordTime = new System.Windows.Forms.ColumnHeader();
            this.colTemperture = new System.Windows.Forms.ColumnHeader();
            this.colRelaticeHumidity = new System.Windows.Forms.ColumnHeader();
            this.colDewPoint = new System.Windows.Forms.ColumnHeader();
            this.uegSummary = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.livSummary = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblRange = new System.Windows.Forms.Label();
            this.lblLatestDate = new System.Windows.Forms.Label();
            this.lblEarliestDate = new System.Windows.Forms.Label();
            this.lblLatestData = new System.Windows.Forms.Label();
            this.lblEarliestData = new System.Windows.Forms.Label();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.zedGraphControl = new ZedGraph.ZedGraphControl();
            this.timCurrentTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDownloadData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemReading = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEmailAlert = new System.Windows.Forms.ToolStripMenuItem();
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
            this.utabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uegSummary)).BeginInit();
            this.uegSummary.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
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
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1076, 615);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.livDeviceReading, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.uegSummary, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1076, 615);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbAllData, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 208);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1070, 39);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btnExportExcel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(190, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(877, 33);
            this.panel1.TabIndex = 4;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(722, 3);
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
            this.btnExportExcel.Location = new System.Drawing.Point(566, 3);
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
            this.lbAllData.Size = new System.Drawing.Size(181, 39);
            this.lbAllData.TabIndex = 1;
            this.lbAllData.Text = "All Data";
            this.lbAllData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.livDeviceReading.Size = new System.Drawing.Size(1070, 359);
            this.livDeviceReading.TabIndex = 2;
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
            // uegSummary
            // 
            this.uegSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uegSummary.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.uegSummary.ExpandedSize = new System.Drawing.Size(1070, 164);
            this.uegSummary.Location = new System.Drawing.Point(3, 38);
            this.uegSummary.Name = "uegSummary";
            this.uegSummary.Size = new System.Drawing.Size(1070, 164);
            this.uegSummary.TabIndex = 0;
            this.uegSummary.Text = "Summary";
            this.uegSummary.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.livSummary);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 20);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(1066, 142);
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
            this.livSummary.Size = new System.Drawing.Size(1066, 142);
            this.livSummary.TabIndex = 0;
            this.livSummary.UseCompatibleStateImageBehavior = false;
            this.livSummary.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Measurement";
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
            this.panel2.Size = new System.Drawing.Size(1070, 29);
            this.panel2.TabIndex = 5;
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
            this.lblLatestDate.Location = new System.Drawing.Point(597, 8);
            this.lblLatestDate.Name = "lblLatestDate";
            this.lblLatestDate.Size = new System.Drawing.Size(162, 13);
            this.lblLatestDate.TabIndex = 18;
            this.lblLatestDate.Text = "N/A";
            // 
            // lblEarliestDate
            // 
            this.lblEarliestDate.Location = new System.Drawing.Point(331, 7);
            this.lblEarliestDate.Name = "lblEarliestDate";
            this.lblEarliestDate.Size = new System.Drawing.Size(129, 13);
            this.lblEarliestDate.TabIndex = 19;
            this.lblEarliestDate.Text = "N/A";
            // 
            // lblLatestData
            // 
            this.lblLatestData.Location = new System.Drawing.Point(456, 7);
            this.lblLatestData.Name = "lblLatestData";
            this.lblLatestData.Size = new System.Drawing.Size(138, 15);
            this.lblLatestData.TabIndex = 16;
            this.lblLatestData.Text = "Latest data:";
            this.lblLatestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEarliestData
            // 
            this.lblEarliestData.Location = new System.Drawing.Point(190, 6);
            this.lblEarliestData.Name = "lblEarliestData";
            this.lblEarliestData.Size = new System.Drawing.Size(138, 15);
            this.lblEarliestData.TabIndex = 17;
            this.lblEarliestData.Text = "Earliest data:";
            this.lblEarliestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.zedGraphControl);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1076, 615);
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
            this.zedGraphControl.Size = new System.Drawing.Size(1076, 615);
            this.zedGraphControl.TabIndex = 0;
            this.zedGraphControl.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zedGraphControl_ContextMenuBuilderEvent);
            this.zedGraphControl.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.zedGraphControl_ZoomEvent);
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
            this.menuStrip1.Size = new System.Drawing.Size(1078, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSetting,
            this.menuItemDownloadData,
            this.menuItemReading,
            this.menuItemEmailAlert});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.deviceToolStripMenuItem.Text = "Device";
            // 
            // menuItemSetting
            // 
            this.menuItemSetting.Name = "menuItemSetting";
            this.menuItemSetting.Size = new System.Drawing.Size(147, 22);
            this.menuItemSetting.Text = "Setting";
            this.menuItemSetting.Click += new System.EventHandler(this.menuItemSetting_Click);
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
            this.menuItemEmailAlert.Visible = false;
            this.menuItemEmailAlert.Click += new System.EventHandler(this.menuItemEmailAlert_Click);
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
            this.menuItemUndoZoom});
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
            // utabControl
            // 
            this.utabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor2 = System.Drawing.Color.DarkGray;
            appearance1.FontData.BoldAsString = "True";
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.utabControl.Appearance = appearance1;
            this.utabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utabControl.Controls.Add(this.ultraTabPageControl1);
            this.utabControl.Controls.Add(this.ultraTabPageControl2);
            this.utabControl.Location = new System.Drawing.Point(0, 24);
            this.utabControl.Name = "utabControl";
            this.utabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utabControl.Size = new System.Drawing.Size(1078, 647);
            this.utabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.utabControl.TabIndex = 1;
            this.utabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.Wrapped;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Data";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Graph";
            this.utabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.utabControl.TabSize = new System.Drawing.Size(50, 30);
            this.utabControl.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.utabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1076, 615);
            // 
            // frm_dl186
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(1078, 669);
            this.Controls.Add(this.utabControl);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm_dl186";
            this.Text = "DL186";
            this.Load += new System.EventHandler(this.frm_dl111k_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_dl111k_FormClosing);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uegSummary)).EndInit();
            this.uegSummary.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utabControl)).EndInit();
            this.utabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

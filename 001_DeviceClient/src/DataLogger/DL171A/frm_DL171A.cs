/*
 * Shows the stored readings of one device in two tabs: a list with a one-row summary, and a
 * ZedGraph line chart of a single measurement. The constructor relabels the controls, draws an
 * empty chart and creates a reusable time-range dialog. When that dialog raises ConfirmedDateTime,
 * prepareData queries SQLite, fills the list and the summary, and redraws through PrepareGraph and
 * CreateGraph. _selectedDeviceReadings and CurrentMeasurementUnit are set by prepareData and read
 * later by the chart, the mouse-move axis title and the line-colour redraw. CreateGetCommand
 * queues a GET command row and polls it until a result arrives or about a minute passes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using ZedGraph;

namespace DeviceClient.DataLogger.DL171A
{
    /// <summary>
    /// Depends on DeviceFormBase for the device record (_deviceVO and DeviceVO), for CSV and Excel
    /// export, for initReading, for frmDownload and for the chart-styling overloads that take the
    /// ZedGraphControl; CreateGetCommand is overridden here.
    /// </summary>
    public class frm_dl171A : DeviceFormBase
    {
        private const double REAL_TIME_INITIAL_PERIOD = 30;
        /// <summary>
        /// Stays null until a query returns at least one row, then holds exactly the rows shown in
        /// the list and the chart. The mouse-move handler searches it to match a chart point back
        /// to its reading.
        /// </summary>
        private System.Collections.Generic.List<Device_readingVO> _selectedDeviceReadings = null;
        /// <summary>
        /// Zero-based index of the measurement picked in the time-range dialog. Every lookup adds 1
        /// before calling getColumnName, so 0 reads spec column 1.
        /// </summary>
        private int CurrentMeasurementUnit = 0;
        /// <summary>
        /// Copied from the dialog on each prepareData call; it keeps the year-1900 initial value
        /// until the first query.
        /// </summary>
        private DateTime fromTime = new DateTime(1900, 1, 1);
        private DateTime toTime = new DateTime(1900, 1, 1);
        /// <summary>
        /// Created once in the constructor and shown again on each "Data reading" click, so its
        /// ConfirmedDateTime subscription is made only once; it is disposed in FormClosing.
        /// </summary>
        private frm_Time_Range2 _frm_Time_Range;
        /// <summary>
        /// CreateGraph detaches this from the X axis ScaleFormatEvent before it redraws. In this
        /// class it is only ever cleared, never assigned.
        /// </summary>
        private ZedGraph.Axis.ScaleFormatHandler scaleHandler;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timCurrentTimer;
        private ZedGraph.ZedGraphControl zedGraphControl;
        private System.Windows.Forms.ListView livDeviceReading;
        private System.Windows.Forms.ColumnHeader colRecordTime;
        private System.Windows.Forms.ColumnHeader colTemperture;
        private System.Windows.Forms.ColumnHeader colDewPoint;
        private System.Windows.Forms.ColumnHeader colRelaticeHumidity;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemSetting;
        private System.Windows.Forms.ToolStripMenuItem chartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem menuItemZoomOut;
        private System.Windows.Forms.ToolStripMenuItem menuItemUndoZoom;
        private System.Windows.Forms.ToolStripMenuItem menuItemReading;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.Button btnExportExcel;
        private System.Windows.Forms.ToolStripMenuItem menuItemEmailAlert;
        private System.Windows.Forms.ToolStripMenuItem menuItemLineChart;
        private Infragistics.Win.Misc.UltraExpandableGroupBox uegSummary;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.ListView livSummary;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStripMenuItem menuItemBackgroundColor;
        private System.Windows.Forms.ToolStripMenuItem menuItemWhite;
        private System.Windows.Forms.ToolStripMenuItem menuItemBlack;
        private System.Windows.Forms.ToolStripMenuItem menuItemGrid;
        private System.Windows.Forms.ToolStripMenuItem menuItemxAxis;
        private System.Windows.Forms.ToolStripMenuItem menuItemyAxis;
        private System.Windows.Forms.ToolStripMenuItem menuItemSaveImage;
        private System.Windows.Forms.Label lbAllData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem menuItemDownloadData;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Label lblLatestDate;
        private System.Windows.Forms.Label lblEarliestDate;
        private System.Windows.Forms.Label lblLatestData;
        private System.Windows.Forms.Label lblEarliestData;
        private System.Windows.Forms.ToolStripMenuItem menuItemLineDisplay;
        private System.Windows.Forms.ToolStripMenuItem menuItemShowLine;
        private System.Windows.Forms.ToolStripMenuItem menuItemHideLine;
        private System.Windows.Forms.ToolStripMenuItem menuItemChartPoint;
        private System.Windows.Forms.ToolStripMenuItem menuItemShowPoint;
        private System.Windows.Forms.ToolStripMenuItem menuItemHidePoint;
        public frm_dl171A(string device_label, DeviceVO deviceVO)
            : base(device_label, deviceVO)
        {

            // The designer controls have to exist before Culture.ChangeLanguage and intiControl
            // can overwrite their texts.
            this.InitializeComponent();
            uegSummary.Expanded = false;
            Culture.ChangeLanguage(this);
            intiControl();

            this.Text = device_label;
            zedGraphControl.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseMoveEvent);
            zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(zedGraphControl_ContextMenuBuilderEvent);
            // CreateGraph below ends with the control disabled when it gets no data, so the chart
            // stays inert until a query succeeds.
            zedGraphControl.Enabled = false;

            // Builds the pane, the axis titles and one empty curve up front, so CurveList[0]
            // exists before any mouse-move event reads it.
            this.PrepareGraph(null);
            // Drops the four designer columns and leaves only the record time and one reading
            // column; prepareData later renames column 1 to the chosen measurement.
            livDeviceReading.Columns.Clear();
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);

            using (System.Data.SQLite.SQLiteConnection Conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                #region Prepare X variables From Spec
                Device_definationDAO device_definationDAO = new Device_definationDAO(Conn);
                Device_definationVO device_definationVO = device_definationDAO.Get(deviceVO.Device_defination_id);
                ColumnWrapper columnWrapper = new ColumnWrapper(deviceVO.Device_defination_id);
                livDeviceReading.Columns.Add(Culture.GetText(null, "CURRENT_MA"), 150);

                // The single summary row needs four extra subitems because prepareData writes
                // SubItems[1] to [4] by index. Column 0 has width 0, so the item's own text never
                // shows.
                ListViewItem item = new ListViewItem(Culture.GetText(null, "CURRENT_MA"));
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                livSummary.Items.Add(item);
                #endregion

            }

            _frm_Time_Range = new frm_Time_Range2(_deviceVO);
            // Every confirmation or cancel of the dialog goes through this handler, which decides
            // whether a query runs.
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);

            // The email-alert item is also set invisible in InitializeComponent; here it is
            // additionally disabled when registration fails.
            if (!GeneralHelper.isRegister())
            {
                this.menuItemEmailAlert.Enabled = false;
            }
            syncZero = true;
            // Passes the two date labels to the base class, which fills the "PC storage range"
            // row; CreateGetCommand calls it again after every download except a duplicate.
            initReading(false, lblEarliestDate, lblLatestDate);
        }
        /// <summary>
        /// Looks up every visible caption through Culture.GetText. Tabs[0] and Tabs[1] are the Data
        /// and Graph tabs added by the designer, and livSummary column 0 is skipped because it is
        /// hidden.
        /// </summary>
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


            this.livSummary.Columns[1].Text = Culture.GetText(null, "MEASUREMENT");
            this.livSummary.Columns[2].Text = Culture.GetText(null, "MAX_VALUE");
            this.livSummary.Columns[3].Text = Culture.GetText(null, "MIN_VALUE");
            this.livSummary.Columns[4].Text = Culture.GetText(null, "AVG_VALUE");

            this.lblRange.Text = Culture.GetText(null, "PC_RANGE");
            this.lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            this.lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";

        }

        /// <summary>
        /// The ZedGraph event signature has no room for the data, so this adapter passes the
        /// current selection to the three-argument overload.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            return this.zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);

        }
        private void zedGraphControl_ContextMenuBuilderEvent(ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            base.zedGraphControl_ContextMenuBuilderEvent(control, menuStrip, mousePt, objState);
        }
        /// <summary>
        /// The dialog is disabled while the query runs and is re-enabled afterwards. A cancelled
        /// dialog skips prepareData and leaves the current data as it was.
        /// </summary>
        private void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            _frm_Time_Range.disableForm(true);
            if (!_frm_Time_Range.IsCancel)
            {
                prepareData();
            }
            _frm_Time_Range.disableForm(false);
        }

        /// <summary>
        /// Queries the readings for the dialog's choice, rebuilds the list and the summary row, and
        /// redraws the chart. When no rows come back it only shows a message.
        /// </summary>
        private void prepareData()
        {
            System.Collections.ArrayList readingVOs;
            Device_definationVO device_definationVO = null;
            Device_definationDAO device_definationDAO;
            Device_readingDAO deviceReadingDAO;
            using (System.Data.SQLite.SQLiteConnection Conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {

                device_definationDAO = new Device_definationDAO(Conn);
                device_definationVO = device_definationDAO.Get(_deviceVO.Device_defination_id);

                deviceReadingDAO = new Device_readingDAO(Conn);
                // DownloadAll ignores the chosen period. Otherwise both bounds are passed as
                // invariant-pattern strings with 24-hour time, for example 14:05:09 rather than
                // 2:05:09 PM.
                if (!_frm_Time_Range.DownloadAll)
                {
                    readingVOs = deviceReadingDAO.GetByPeriod(this.DeviceVO.Device_id, _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"), _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    readingVOs = deviceReadingDAO.GetAll(this.DeviceVO.Device_id);
                }

            }



            // Converts the dialog's zero-based index to the one-based column position: index 2
            // gives nMeasurement 3, array slot 2 and getColumnName(3).
            int nMeasurement = _frm_Time_Range.currentMeasurement + 1;
            // These are assigned before the row check, so an empty result still switches the
            // measurement that later redraws and axis titles use.
            this.CurrentMeasurementUnit = _frm_Time_Range.currentMeasurement;
            this.fromTime = _frm_Time_Range.FromTime;
            this.toTime = _frm_Time_Range.ToTime;
            {

                #region Prepare Data

                int counter;
                int nMeasureCounter;

                double[] minValues;
                double[] maxValues;
                double[] avgValues;

                // On a null or empty result the old list, summary and chart stay, and the dialog
                // stays open because Close is called only on the success path.
                if (readingVOs != null && readingVOs.Count > 0)
                {

                    this.livDeviceReading.Items.Clear();

                    // A fresh list replaces the previous one, so the mouse-move handler only ever
                    // matches rows from the latest query.
                    this._selectedDeviceReadings = new System.Collections.Generic.List<Device_readingVO>();

                    ColumnWrapper columnWrapper = new ColumnWrapper(this._deviceVO.Device_defination_id);

                    #region prepare DeviceReading Collection


                    foreach (Device_readingVO deviceReadingVO in readingVOs)
                    {
                        this._selectedDeviceReadings.Add(deviceReadingVO);
                    }
                    #endregion
                    // Only slot nMeasurement - 1 of these arrays is read or written.
                    minValues = new double[11];
                    maxValues = new double[11];
                    avgValues = new double[11];
                    counter = 0;


                    #region live data files
                    string columnName = device_definationVO.getColumnName(nMeasurement);
                    this.livDeviceReading.Columns[1].Text = Culture.GetText(null, columnName);

                    foreach (Device_readingVO device_readingVO in _selectedDeviceReadings)
                    {

                        // The list shows day-first timestamps, the same pattern the mouse-move
                        // handler uses to match points.
                        ListViewItem item = new ListViewItem(device_readingVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                        item.SubItems.Add(device_readingVO.getReading(columnWrapper.getColumn(columnName)).ToString("F2"));

                        // The first reading seeds min and max and zeroes the sum, so the
                        // comparisons start from real data. For example, readings 4.1, 3.8 and 4.6
                        // give min 3.8, max 4.6, sum 12.5 and an average of 12.5 / 3 = 4.17.
                        if (counter == 0)
                        {
                            minValues[nMeasurement - 1] = device_readingVO.getReading(columnWrapper.getColumn(columnName));
                            maxValues[nMeasurement - 1] = device_readingVO.getReading(columnWrapper.getColumn(columnName));
                            avgValues[nMeasurement - 1] = 0;
                        }
                        if (minValues[nMeasurement - 1] > device_readingVO.getReading(columnWrapper.getColumn(columnName)))
                        {
                            minValues[nMeasurement - 1] = device_readingVO.getReading(columnWrapper.getColumn(columnName));
                        }
                        if (maxValues[nMeasurement - 1] < device_readingVO.getReading(columnWrapper.getColumn(columnName)))
                        {
                            maxValues[nMeasurement - 1] = device_readingVO.getReading(columnWrapper.getColumn(columnName));
                        }

                        avgValues[nMeasurement - 1] += device_readingVO.getReading(columnWrapper.getColumn(columnName));

                        this.livDeviceReading.Items.Add(item);
                        counter++;

                    }

                    UtilHelper.formatListView(livDeviceReading, 1);
                    // The dialog is closed only after a successful load; Enabled is set back to
                    // true so it can be used on the next ShowDialog.
                    _frm_Time_Range.Close();
                    _frm_Time_Range.Enabled = true;

                    // Writes subitems 1 to 4 in the order the constructor created them. Max and
                    // min use the default ToString, while the average is rounded by "N2" to two
                    // decimals with group separators.
                    livSummary.Items[0].SubItems[1].Text = Culture.GetText(null, columnName);
                    livSummary.Items[0].SubItems[2].Text = maxValues[nMeasurement - 1].ToString();
                    livSummary.Items[0].SubItems[3].Text = minValues[nMeasurement - 1].ToString();
                    // The guard keeps the average from being a division by zero when no row was
                    // counted.
                    if (counter > 0)
                    {
                        livSummary.Items[0].SubItems[4].Text = (avgValues[nMeasurement - 1] / counter).ToString("N2");
                    }


                    #endregion
                    // Redraws from the same list that fills the table, so the chart and the table
                    // always show the same rows.
                    this.PrepareGraph(this._selectedDeviceReadings);
                }
                else
                {
                    MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
                }
                #endregion

            }
        }

        private void PrepareGraph(System.Collections.Generic.List<Device_readingVO> deviceReadingVOs)
        {
            CreateGraph(deviceReadingVOs);
        }
        /// <summary>
        /// Builds the single-curve chart for the current measurement. A null list gives an empty,
        /// disabled chart, which is how the constructor uses it.
        /// </summary>
        private void CreateGraph(System.Collections.Generic.List<Device_readingVO> deviceReadingVOs)
        {
            zedGraphControl.Enabled = true;
            // A new MasterPane is created on every call, so any zoom history on the old pane is
            // thrown away with it.
            zedGraphControl.MasterPane = new MasterPane("", new RectangleF(zedGraphControl.Top, zedGraphControl.Left, zedGraphControl.Width - 4, zedGraphControl.Height - 20));
            // If the new master pane has no GraphPane yet, one is built inset by the master pane's
            // margins.
            if (zedGraphControl.GraphPane == null)
            {
                zedGraphControl.GraphPane = new GraphPane(new RectangleF(zedGraphControl.Top + zedGraphControl.MasterPane.Margin.Top,
                                            zedGraphControl.Left + zedGraphControl.MasterPane.Margin.Left,
                                            zedGraphControl.MasterPane.Rect.Width - (2 * zedGraphControl.MasterPane.Margin.Right),
                                                        zedGraphControl.MasterPane.Rect.Height - (2 * zedGraphControl.MasterPane.Margin.Bottom)),
                                            "", "", "");

            }


            // Clears the curves so that exactly one curve exists after each call; the mouse-move
            // handler relies on CurveList[0] being that curve.
            zedGraphControl.GraphPane.CurveList.Clear();

            PointPairList list1 = new PointPairList();
            PointPairList list2 = new PointPairList();
            if (scaleHandler != null)
            {
                zedGraphControl.GraphPane.XAxis.ScaleFormatEvent -= scaleHandler;
                scaleHandler = null;
            }



            GraphPane myPane = zedGraphControl.GraphPane;

            myPane.XAxis.Title.Text = "";

            // The form text was set to the device label in the constructor, so the chart title
            // names the device.
            myPane.Title.Text = this.Text;

            #region prepare Y axis title

            Device_definationVO specVO = null;
            using (System.Data.SQLite.SQLiteConnection Conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {

                // With no connection the method returns after clearing the curves, so no curve and
                // no Y title are added.
                if (Conn == null)
                {
                    return;
                }

                Device_definationDAO deviceSpecificationDAO = new Device_definationDAO(Conn);
                specVO = deviceSpecificationDAO.Get(_deviceVO.Device_defination_id);
                // The Y title uses the same one-based column lookup as the list header, so the
                // axis and the table name the same measurement.
                myPane.YAxis.Title.Text = Culture.GetText(null, specVO.getColumnName(this.CurrentMeasurementUnit + 1));
                Conn.Close();
            }


            #endregion

            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;

            // Only real data enables the control; the null branch below disables it, although the
            // empty curve is still added.
            if (deviceReadingVOs != null)
            {
                zedGraphControl.Enabled = true;

                double y = 0;
                double x = 0;
                ColumnWrapper columnWrapper = new ColumnWrapper(this._deviceVO.Device_defination_id);
                string columnName = specVO.getColumnName(this.CurrentMeasurementUnit + 1);

                foreach (Device_readingVO deviceReadingVO in deviceReadingVOs)
                {
                    DateTime time_utc = deviceReadingVO.Record_time;
                    // Rebuilding the XDate from its parts drops milliseconds, so 14:05:09.750 is
                    // plotted at 14:05:09.
                    XDate time_org = new XDate(time_utc.Year, deviceReadingVO.Record_time.Month, deviceReadingVO.Record_time.Day, deviceReadingVO.Record_time.Hour, deviceReadingVO.Record_time.Minute, deviceReadingVO.Record_time.Second);

                    x = (double)time_org;
                    y = deviceReadingVO.getReading(columnWrapper.getColumn(columnName));
                    // A reading of exactly 65537 is left off the curve; prepareAxisTitle2 shows
                    // "N/A" for the same value.
                    if (y != 65537)
                    {
                        // Each point carries its reading record as the tag, with Z fixed at 1.
                        list1.Add(new PointPair(x, y, 1, deviceReadingVO));

                    }


                }
            }
            else
            {
                zedGraphControl.Enabled = false;
            }

            #region Draw Curve


            // Uses colour index 0 for this device; the line-colour dialog edits that colour and
            // then redraws through this method.
            DeviceColor deviceColor = new DeviceColor(this._deviceVO.Device_id);
            LineItem deviceCurve = myPane.AddCurve(Culture.GetText(null, specVO.getColumnName(this.CurrentMeasurementUnit + 1)),
                                                    list1, deviceColor.getColor(0),
                                                    this.menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
            deviceCurve.Symbol.Border.Color = deviceColor.getColor(0);
            deviceCurve.Tag = this.CurrentMeasurementUnit;

            {
                // Tick labels have two lines, with the time above a day-first date.
                myPane.XAxis.Scale.Format = "HH:mm:ss" + "\r\n" + "dd-MM-yyyy";
                myPane.XAxis.Type = AxisType.Date;

                zedGraphControl.PointDateFormat = "HH:mm:ss";
                // AxisChange recomputes the axis ranges from the new points; without it the axes
                // would keep the previous scale.
                zedGraphControl.AxisChange();

                // A freshly added curve draws its connecting line, so the Line menu is reset to
                // Show to match.
                this.menuItemShowLine.Checked = true;
                this.menuItemHideLine.Checked = false;

            }
            #endregion

        }




        /// <summary>
        /// Marks the second of three series as belonging to Y2, and takes the Y1 title from the
        /// unit: index 0 gives the Celsius text and any other value gives Fahrenheit. The Y2 title
        /// is left empty.
        /// </summary>
        private void PrepareGraph2(System.Collections.Generic.List<Device_readingVO> deviceReadingVOs)
        {
            System.Collections.Generic.List<bool> isY2Axis = new System.Collections.Generic.List<bool>();

            isY2Axis.Add(false);
            isY2Axis.Add(true);
            isY2Axis.Add(false);
            string yAxis1 = "";
            string yAxis2 = "";
            if (CurrentMeasurementUnit == 0)
            {
                yAxis1 = Culture.GetText(null, "TEMPERATURE_C");
            }
            else
            {
                yAxis1 = Culture.GetText(null, "TEMPERATURE_F");
            }
            this.CreateGraph2(deviceReadingVOs, yAxis1, yAxis2, isY2Axis);
        }
        /// <summary>
        /// Picks a white or black background from the menu check and hands the grid menu states to
        /// the base-class chart builder.
        /// </summary>
        private void CreateGraph2(System.Collections.Generic.List<Device_readingVO> deviceReadingVOs, string Y1Axis, string Y2Axis, System.Collections.Generic.List<bool> isY2Axis)
        {
            System.Drawing.Color color;
            if (this.menuItemWhite.Checked)
            {
                color = Color.FromArgb(255, 255, 255);
            }
            else
            {
                color = Color.FromArgb(0, 0, 0);
            }
            CreateGraph(zedGraphControl, deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis, color, this.menuItemxAxis.Checked, this.menuItemyAxis.Checked);
            this.menuItemShowLine.Checked = true;
            this.menuItemHideLine.Checked = false;
        }

        /// <summary>
        /// Queues a GET command for this device and polls its row until a result appears. Result 1
        /// means success, unless Return_val is "-1", which shows DUPLICATE and returns false at
        /// once. Result 2, a vanished row or 600 polls without a result all mean failure.
        /// </summary>
        protected override bool CreateGetCommand()
        {
            #region Create Get Command
            DMSShare.Data.DAO.CommandDAO commandDAO = null;
            DMSShare.Data.VO.CommandVO commandVO = new DMSShare.Data.VO.CommandVO();
            commandVO.Device_id = this.DeviceVO.Device_id;
            commandVO.Command_type = "GET";
            commandVO.Object_type = "DL171AType";

            int count = 0;
            bool isSuccess = false;
            using (System.Data.SQLite.SQLiteConnection Conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(Conn);
                // The row returned by Create supplies the id that every poll reads back.
                commandVO = commandDAO.Create(commandVO);

            }
            // 600 polls with a 100 ms sleep bound the wait to about 60 seconds plus the query
            // time.
            while (count < 600)
            {
                // A new connection is opened for each poll, so none is held during the sleep.
                using (System.Data.SQLite.SQLiteConnection Conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {
                    commandDAO = new CommandDAO(Conn);
                    commandVO = commandDAO.Get(commandVO.id);
                }
                // If the command row is gone, the loop stops with isSuccess false and the
                // CheckDevice message appears.
                if (commandVO == null)
                {

                    break;
                }
                if (commandVO.Result == 1)
                {
                    isSuccess = true;
                    if (commandVO.Return_val == "-1")
                    {
                        MessageBox.Show(Culture.GetText(null, "DUPLICATE"), Culture.GetText(null, "DMS"));
                        return false;
                    }
                    else
                    {
                        break;
                    }



                }
                else if (commandVO.Result == 2)
                {
                    isSuccess = false;
                    break;

                }
                count++;
                Thread.Sleep(100);
                // DoEvents pumps pending window messages, so the UI repaints and other handlers
                // can run while this loop waits.
                Application.DoEvents();
            }

            if (!isSuccess)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));

            }
            else
            {

                // Return_val is read as a count: "25" shows DownloadComplete, while "0" or a
                // negative value shows NoRetrievedDevice.
                if (GeneralHelper.ToInt(commandVO.Return_val) > 0)
                {
                    MessageBox.Show(Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));
                }
                else
                {
                    MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));
                }

            }
            // Refreshes the storage-range labels after success or failure; only the duplicate case
            // returns before this line.
            initReading(false, lblEarliestDate, lblLatestDate);
            return isSuccess;
            #endregion
        }



        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.SaveAs();
        }
        /// <summary>
        /// Both export buttons take what is in livDeviceReading, so they export only the rows of
        /// the last successful query.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            this.exportCSV(this.livDeviceReading);
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            this.exportXLS(this.livDeviceReading);
        }

        /// <summary>
        /// Reloads the device record before the settings dialog so the dialog sees current values,
        /// and again afterwards so this form picks up anything it saved.
        /// </summary>
        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            #region invoke frm_device_setting

            DeviceDAO deviceDAO = null;
            using (System.Data.SQLite.SQLiteConnection Conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                deviceDAO = new DeviceDAO(Conn);
                SetDeviceVO(deviceDAO.Get(_deviceVO.Device_id));
            }
            frm_dl171a_setting frm_device_setting = new frm_dl171a_setting(this.Text, this.DeviceVO);
            frm_device_setting.ShowDialog();

            using (System.Data.SQLite.SQLiteConnection Conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                deviceDAO = new DeviceDAO(Conn);
                SetDeviceVO(deviceDAO.Get(_deviceVO.Device_id));
            }
            frm_device_setting.Dispose();
            #endregion
        }
        /// <summary>
        /// ReloadLabel runs before the modal dialog opens. Confirming it raises ConfirmedDateTime,
        /// which runs prepareData while the dialog is still shown.
        /// </summary>
        private void menuItemReading_Click(object sender, EventArgs e)
        {
            this._frm_Time_Range.ReloadLabel();
            this._frm_Time_Range.ShowDialog();
        }

        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
            frm_device_email frm_device_email = new frm_device_email(this.DeviceVO);
            frm_device_email.ShowDialog();
            frm_device_email.Dispose();
        }

        /// <summary>
        /// The colour dialog stores a new colour for the device; the chart is redrawn only if a
        /// query has already supplied data.
        /// </summary>
        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            frm_color frm_dl126_color = new frm_color(this.DeviceVO);
            frm_dl126_color.ShowDialog();
            frm_dl126_color.Dispose();

            if (this._selectedDeviceReadings != null)
            {
                this.PrepareGraph(this._selectedDeviceReadings);
            }

        }

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.DoPrint();
        }

        /// <summary>
        /// ZoomOut steps back one level, while Undo Zoom below uses ZoomOutAll to return to the
        /// full range. Both act on the first pane of the master pane.
        /// </summary>
        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane graphPane = ((GraphPane)zedGraphControl.MasterPane.PaneList[0]);
                zedGraphControl.ZoomOut(graphPane);
            }
        }

        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane graphPane = ((GraphPane)zedGraphControl.MasterPane.PaneList[0]);
                zedGraphControl.ZoomOutAll(graphPane);
            }
        }

        /// <summary>
        /// White and Black behave as a radio pair. The base overload restyles the chart, and
        /// CreateGraph2 reads the same check to pick its colour.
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
        /// Each grid item toggles its own check and passes the new state to the base overload.
        /// </summary>
        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.menuItemxAxis.Checked = !this.menuItemxAxis.Checked;
            this.xAxisToolStripMenuItem_Click(this.zedGraphControl, this.menuItemxAxis.Checked);
        }

        private void yAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.menuItemyAxis.Checked = !this.menuItemyAxis.Checked;
            this.yAxisToolStripMenuItem_Click(this.zedGraphControl, this.menuItemyAxis.Checked);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.SaveAsBitmap();
        }

        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Zoom-out and Undo Zoom are enabled only while the pane's zoom stack holds at least one
        /// state.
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
        /// frmDownload comes from the base class and is shown modally.
        /// </summary>
        private void menuDownloadData_Click(object sender, EventArgs e)
        {
            frmDownload.ShowDialog();
        }

        /// <summary>
        /// Show and Hide act as a pair for the line and for the points; the base overloads apply
        /// the change to the chart, and the Point check also decides the symbol CreateGraph uses
        /// next time.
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





        private void frm_dl111k_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the time-range dialog and sets the field to null so it cannot be disposed
        /// twice. Any exception from Dispose is swallowed so closing continues.
        /// </summary>
        private void frm_dl111k_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                if (_frm_Time_Range != null)
                {
                    _frm_Time_Range.Dispose();
                    _frm_Time_Range = null;
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Finds the point on the first curve nearest the cursor and searches the selection for a
        /// reading with the same second-precision timestamp. The first match wins, so two readings
        /// within one second both map to the earlier row. Returning false lets ZedGraph carry on
        /// with its own mouse handling.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e, System.Collections.Generic.List<Device_readingVO> selectedDeviceReadings)
        {
            CurveItem curveItem = sender.GraphPane.CurveList[0];
            CurveItem nearestCurve;
            int nearestPoint;
            sender.GraphPane.FindNearestPoint(e.Location, curveItem, out nearestCurve, out nearestPoint);
            // nearestPoint is -1 when no point is near the cursor, and the title is then left
            // unchanged.
            if (nearestPoint != -1)
            {
                PointPair point = curveItem[nearestPoint];
                XDate timeX = (XDate)(double)point.X;
                string pointOfTime = timeX.ToString("dd-MM-yyyy HH:mm:ss");

                ColumnWrapper columnWrapper = new ColumnWrapper(this._deviceVO.Device_defination_id);
                // Both sides are formatted as "dd-MM-yyyy HH:mm:ss" strings, so a reading at
                // 14:05:09.750 matches the point plotted at 14:05:09.
                foreach (Device_readingVO device_readingVO in selectedDeviceReadings)
                {
                    XDate timeXdevice = new XDate((device_readingVO).Record_time);
                    if (timeXdevice.ToString("dd-MM-yyyy HH:mm:ss").Equals(pointOfTime))
                    {
                        // A matching hover puts the time and value into the X axis title, and it
                        // stays there until another match replaces it.
                        sender.GraphPane.XAxis.Title.Text = prepareAxisTitle2(this._deviceVO.Device_defination_id, timeX, (device_readingVO));
                        break;
                    }

                }

            }

            return false;

        }

        /// <summary>
        /// Builds a title such as "Time: 03-04-2020 14:05:09 Current:4.2". It queries the device
        /// definition on each call, which means one database read for every matched mouse move.
        /// </summary>
        private string prepareAxisTitle2(long device_defination, XDate xDate, Device_readingVO drVO)
        {
            ColumnWrapper columnWrapper = new ColumnWrapper(device_defination);

            string title = "";
            title = Culture.GetText(null, "TIME") + ": " + xDate.ToString("dd-MM-yyyy HH:mm:ss");

            using (System.Data.SQLite.SQLiteConnection Conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO device_definationDAO = new Device_definationDAO(Conn);
                Device_definationVO device_definationVO = device_definationDAO.Get(device_defination);
                String columnName = device_definationVO.getColumnName(CurrentMeasurementUnit + 1);

                // A reading of exactly 65537 is shown as "N/A"; any other value is printed with
                // Convert.ToString.
                string spacer = (drVO.getReading(columnWrapper.getColumn(columnName)) != 65537) ? Convert.ToString(drVO.getReading(columnWrapper.getColumn(columnName))) : "N/A";
                title += " " + Culture.GetText(null, columnName) + ":" + spacer;

            }
            


            return title;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer's timer; it is released only on an explicit dispose,
            // not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dl171A));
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
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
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
            this.panel1.Location = new System.Drawing.Point(179, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(888, 33);
            this.panel1.TabIndex = 4;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(733, 3);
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
            this.btnExportExcel.Location = new System.Drawing.Point(577, 3);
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
            this.lbAllData.Size = new System.Drawing.Size(170, 39);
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
            this.colTemperture.Text = "Temperture (\x00BAF)";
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
            this.uegSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uegSummary.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.uegSummary.ExpandedSize = new System.Drawing.Size(1070, 164);
            this.uegSummary.Location = new System.Drawing.Point(3, 38);
            this.uegSummary.Name = "uegSummary";
            this.uegSummary.Size = new System.Drawing.Size(1070, 164);
            this.uegSummary.TabIndex = 0;
            this.uegSummary.Text = "Summary";
            this.uegSummary.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Windows7Aero;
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
            this.lblLatestDate.Location = new System.Drawing.Point(562, 8);
            this.lblLatestDate.Name = "lblLatestDate";
            this.lblLatestDate.Size = new System.Drawing.Size(162, 13);
            this.lblLatestDate.TabIndex = 18;
            this.lblLatestDate.Text = "N/A";
            // 
            // lblEarliestDate
            // 
            this.lblEarliestDate.Location = new System.Drawing.Point(271, 8);
            this.lblEarliestDate.Name = "lblEarliestDate";
            this.lblEarliestDate.Size = new System.Drawing.Size(129, 13);
            this.lblEarliestDate.TabIndex = 19;
            this.lblEarliestDate.Text = "N/A";
            // 
            // lblLatestData
            // 
            this.lblLatestData.Location = new System.Drawing.Point(421, 7);
            this.lblLatestData.Name = "lblLatestData";
            this.lblLatestData.Size = new System.Drawing.Size(138, 15);
            this.lblLatestData.TabIndex = 16;
            this.lblLatestData.Text = "Latest data:";
            this.lblLatestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEarliestData
            // 
            this.lblEarliestData.Location = new System.Drawing.Point(155, 7);
            this.lblEarliestData.Name = "lblEarliestData";
            this.lblEarliestData.Size = new System.Drawing.Size(113, 15);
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
            this.zedGraphControl.PanModifierKeys = System.Windows.Forms.Keys.Control;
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
            this.utabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
            this.utabControl.TabIndex = 1;
            this.utabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowTabs;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Data";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Graph";
            this.utabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.utabControl.TabSize = new System.Drawing.Size(50, 30);
            this.utabControl.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.utabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio2005;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1076, 615);
            // 
            // frm_dl171A
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(1078, 669);
            this.Controls.Add(this.utabControl);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm_dl171A";
            this.Text = "DL171A";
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

/*
 * Shows one logger's readings from the local SQLite store as a table, a summary and a ZedGraph
 * chart, and imports new readings into that store. Confirming the shared time-range dialog calls
 * prepareData. It chooses the column indexes for the device definition, fills the readings and
 * summary lists, and then calls PrepareGraph to rebuild the chart. requiredColumn and
 * _selectedDeviceReadings are set by prepareData and read later by the graph code, the mouse-move
 * axis title and the line-colour redraw. CreateGetCommand parses a .CL1 file from the device's
 * folder, stores its readings and refreshes the earliest and latest date labels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;
using ZedGraph;
using System.Data.SQLite;

namespace DeviceClient.DataLogger.DL220THP
{
    public partial class frm_dl220thp : DeviceFormBase
    {
        #region variable
        /// <summary>
        /// Readings from the last query that returned rows. It is null until prepareData succeeds
        /// and keeps its old contents when a later query returns nothing. The mouse-move title
        /// lookup and the line-colour redraw both read it.
        /// </summary>
        List<Device_readingVO> _selectedDeviceReadings;
        /// <summary>
        /// When this is set, CreateGraph unhooks it from the X axis ScaleFormatEvent and clears it
        /// before building the new pane.
        /// </summary>
        ZedGraph.Axis.ScaleFormatHandler scaleHandler;
        /// <summary>
        /// Definition column indexes (1 to 10) to show, in a fixed order. CreateGraph reads them by
        /// position, so the order set in prepareData decides which curve and axis each column gets.
        /// The list is empty at construction, so the first graph has no curves.
        /// </summary>
        List<int> requiredColumn = new List<int>();
        #endregion

        /// <summary>
        /// One dialog instance is kept for the life of the form. Its ConfirmedDateTime event drives
        /// prepareData, and it is disposed when the form closes.
        /// </summary>
        frm_Time_Range2 _frm_Time_Range;

        #region gen method
        /// <summary>
        /// The order matters here. Designer setup comes first, then translation, and then the empty
        /// graph. The time-range dialog must exist before the Data reading menu can be used.
        /// </summary>
        public frm_dl220thp(string device_label, DeviceVO deviceVO)
            : base(device_label, deviceVO)
        {
            InitializeComponent();
            uegSummary.Expanded = false;
            // Both the culture pass and intiControl overwrite the designer texts.
            Culture.ChangeLanguage(this);
            intiControl();
            this.Text = device_label;

            zedGraphControl.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseMoveEvent);
            // Drawing the pane afterwards enables the control and then disables it again, because
            // no readings are passed in.
            zedGraphControl.Enabled = false;
            // Builds an empty pane with a null reading list and an empty requiredColumn, so no
            // curves are added.
            PrepareGraph(null, requiredColumn);
            // The designer's four fixed reading columns are replaced by the record time column
            // alone. prepareData adds one column for each required definition column.
            livDeviceReading.Columns.Clear();
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);

            _frm_Time_Range = new frm_Time_Range2(_deviceVO);
            // All reading requests go through this event. Nothing loads data until the user
            // confirms a range.
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);

            // The designer already hides the email alert item. This also disables it when
            // GeneralHelper.isRegister returns false.
            if (!GeneralHelper.isRegister())
            {
                menuItemEmailAlert.Enabled = false;
            }

            // Fills the stored-range date labels from the database through the base class.
            initReading(false, lblEarliestDate, lblLatestDate);
        }

        /// <summary>
        /// Replaces each designer caption with the text for its language key. Columns[0] of the
        /// summary list has zero width and is not translated, because prepareData stores the raw
        /// column name in it as a lookup key.
        /// </summary>
        private void intiControl()
        {
            chartToolStripMenuItem.Text = Culture.GetText(null, "chartToolStripMenuItem");
            deviceToolStripMenuItem.Text = Culture.GetText(null, "deviceToolStripMenuItem");
            menuItemSetting.Text = Culture.GetText(null, "menuItemSetting");
            menuItemReading.Text = Culture.GetText(null, "menuItemReading");
            menuItemDownloadData.Text = Culture.GetText(null, "menuItemDownloadData");
            menuItemEmailAlert.Text = Culture.GetText(null, "menuItemEmailAlert");

            menuItemLineChart.Text = Culture.GetText(null, "menuItemLineChart");
            menuItemBackgroundColor.Text = Culture.GetText(null, "menuItemBackgroundColor");
            menuItemBlack.Text = Culture.GetText(null, "menuItemBlack");
            menuItemWhite.Text = Culture.GetText(null, "menuItemWhite");
            menuItemGrid.Text = Culture.GetText(null, "menuItemGrid");
            menuItemxAxis.Text = Culture.GetText(null, "menuItemxAxis");
            menuItemyAxis.Text = Culture.GetText(null, "menuItemyAxis");
            menuItemLineDisplay.Text=Culture.GetText(null, "menuItemLineDisplay");
            menuItemShowLine.Text = Culture.GetText(null, "menuItemShowLine");
            menuItemHideLine.Text = Culture.GetText(null, "menuItemHideLine");
            menuItemChartPoint.Text = Culture.GetText(null, "menuItemChartPoint");
            // The point Show/Hide items take their text from the line Show/Hide keys.
            menuItemShowPoint.Text = Culture.GetText(null, "menuItemShowLine");
            menuItemHidePoint.Text = Culture.GetText(null, "menuItemHideLine");
            menuItemPrint.Text = Culture.GetText(null, "menuItemPrint");
            menuItemSaveImage.Text = Culture.GetText(null, "menuItemSaveImage");
            menuItemUndoZoom.Text = Culture.GetText(null, "menuItemUndoZoom");
            menuItemZoomOut.Text = Culture.GetText(null, "menuItemZoomOut");
            
            btnExport.Text = Culture.GetText(null, "btnExport");
            btnExportExcel.Text = Culture.GetText(null, "btnExportExcel");

            // Tabs[0] and Tabs[1] follow the order in which the designer added the Data and Graph
            // tabs.
            utabControl.Tabs[0].Text = Culture.GetText(null, "DATA");
            utabControl.Tabs[1].Text = Culture.GetText(null, "GRAPH");

            lbAllData.Text = Culture.GetText(null, "ALL_DATA");
            uegSummary.Text = Culture.GetText(null, "SUMMARY");
            // Summary columns 1 to 4 hold the label, maximum, minimum and average. prepareData
            // fills subitems 2 to 4 by those positions.
            livSummary.Columns[1].Text = Culture.GetText(null, "MEASUREMENT");
            livSummary.Columns[2].Text = Culture.GetText(null, "MAX_VALUE");
            livSummary.Columns[3].Text = Culture.GetText(null, "MIN_VALUE");
            livSummary.Columns[4].Text = Culture.GetText(null, "AVG_VALUE");
            lblRange.Text = Culture.GetText(null, "PC_RANGE");
            lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
        }
        #endregion

        #region zedGraph event


        /// <summary>
        /// ZedGraph calls this on mouse move. It forwards the readings from the last query.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            return zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
        }

        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e, List<Device_readingVO> selectedDeviceReadings)
        {

            // Only the first curve in the list is searched, so the hover always resolves to a
            // point on that curve, whichever line the cursor is near.
            CurveItem curveItem = sender.GraphPane.CurveList[0];
            CurveItem nearestCurve;
            int nearestPoint;
            sender.GraphPane.FindNearestPoint(e.Location, curveItem, out nearestCurve, out nearestPoint);

            // FindNearestPoint leaves -1 when no point of that curve is close enough to the
            // cursor, and then the title is left unchanged.
            if (nearestPoint != -1)
            {
                PointPair matchedPoint = curveItem[nearestPoint];
                // The point's X value is an XDate. It is formatted to whole seconds so it can be
                // compared with each reading's record time in the same format.
                XDate xDate = new XDate(matchedPoint.X);
                string xDateString = xDate.ToString("dd-MM-yyyy HH:mm:ss");

                ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
                // A linear scan over every reading for each matched move. The first reading whose
                // time string is equal wins, so two readings in the same second resolve to the
                // earlier one in the list.
                foreach (Device_readingVO data2 in selectedDeviceReadings)
                {
                    XDate recordTime = new XDate(data2.Record_time);
                    if (recordTime.ToString("dd-MM-yyyy HH:mm:ss").Equals(xDateString))
                    {
                        // Replaces the X axis title with the hover time and the names of the shown
                        // columns.
                        sender.GraphPane.XAxis.Title.Text = prepareAxisTitle(_deviceVO.Device_defination_id, xDate, data2);
                        break;
                    }
                }
            }

            // Returning false lets ZedGraph carry on with its own mouse-move handling, such as
            // zoom and pan.
            return false;
        }

        /// <summary>
        /// Starts with the translated TIME label and the timestamp. It then walks definition
        /// indexes 1 to 10 and appends the translated name of each index in requiredColumn.
        /// Example: if indexes 1 to 3 have names A, B, C and requiredColumn is {1, 3}, the title
        /// gets the texts for A and C. A database connection is opened on every call.
        /// </summary>
        private string prepareAxisTitle(long device_defination, XDate xDate, Device_readingVO drVO)
        {
            ColumnWrapper columnWrapper = new ColumnWrapper(device_defination);
            string axisTitle = "";
            axisTitle = Culture.GetText(null, "TIME") + ": " + xDate.ToString("dd-MM-yyyy HH:mm:ss");


            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO deviceDefinationDAO = new Device_definationDAO(conn);
                Device_definationVO deviceDefinationVO = deviceDefinationDAO.Get(device_defination);
                for (int index = 1; index < 11; index++)
                {
                    string value = deviceDefinationVO.getColumnName(index);
                    // An empty name or PAUSE ends the walk, so required indexes after that point
                    // are never added.
                    if (value == "" || value == "PAUSE")
                    {
                        break;
                    }
                    else
                    {
                        if (requiredColumn.Contains(index))
                        {
                            if (drVO.getReading(columnWrapper.getColumn(value)) != 65537)
                            {
                                drVO.getReading(columnWrapper.getColumn(value)).ToString();
                            }
                            axisTitle += " " + Culture.GetText(null, value);
                        }
                    }
                }
            }
            return axisTitle;
        }

        #endregion

        #region _frm_Time_Range event

        /// <summary>
        /// The dialog is disabled while the query runs and enabled again afterwards, whether or not
        /// the user cancelled.
        /// </summary>
        private void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            bool validData = true;
            // check if _frm_Time_Range is cancelled
            _frm_Time_Range.disableForm(true);
            // A cancelled dialog loads nothing and leaves the table and graph as they were.
            if (!_frm_Time_Range.IsCancel)
            {
                DateTime startDateTime = _frm_Time_Range.FromTime;
                DateTime endDateTime = _frm_Time_Range.ToTime;
                if (validData)
                {
                    prepareData();
                }
            }
            _frm_Time_Range.disableForm(false);
        }

        /// <summary>
        /// Builds requiredColumn for the device definition, rebuilds the reading columns and
        /// summary rows, and queries the readings. It then fills one table row per reading, gathers
        /// min, max and total per column, writes the summary and redraws the graph.
        /// </summary>
        private void prepareData()
        {
            // The dialog supplies the temperature column as a definition index, chosen by the unit
            // the user picked there.
            int temperatureColumn = _frm_Time_Range.temperatureUnit;
            // A new list replaces the old one on each query. For definitions other than 25, 26 and
            // 27 it stays empty, so no data columns, summary rows or curves are produced.
            requiredColumn = new List<int>();

            if (_deviceVO.Device_defination_id == 25)//thermohygrometer
            {
                requiredColumn.Add(temperatureColumn);//temperature
                requiredColumn.Add(3);//humidity
            }
            else if (_deviceVO.Device_defination_id == 26)//thermohygrometer & dewpoint
            {
                requiredColumn.Add(temperatureColumn);//temperature
                requiredColumn.Add(3);//humidity
                requiredColumn.Add(4);//dew point
            }
            else if (_deviceVO.Device_defination_id == 27)//thermoanemometer
            {
                requiredColumn.Add(temperatureColumn);//temperature
                requiredColumn.Add(3);//humidity
                // The pressure column index also comes from the unit chosen in the dialog.
                requiredColumn.Add(_frm_Time_Range.airPressureUnit);//pressure
                requiredColumn.Add(7);//wind velocity
            }

            // Headers are rebuilt on each query, so they always match the current requiredColumn.
            livDeviceReading.Columns.Clear();
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);

            ArrayList deviceReadingVOs;

            Device_definationVO deviceDefinationVO = new Device_definationVO();
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO deviceDefinationVODAO = new Device_definationDAO(conn);
                deviceDefinationVO = deviceDefinationVODAO.Get(_deviceVO.Device_defination_id);
                ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);

                // Summary rows are cleared before the query runs, so an empty result leaves the
                // summary list empty.
                livSummary.Items.Clear();
                for (int index = 1; index < 11; index++)
                {
                    if (requiredColumn.Contains(index))
                    {
                        string value = deviceDefinationVO.getColumnName(index);
                        // An empty definition name ends the walk over indexes.
                        if (value == "")
                        {
                            break;
                        }
                        else
                        {
                            // The header is added before the PAUSE check, so a PAUSE column gets a
                            // header but no summary row.
                            livDeviceReading.Columns.Add(Culture.GetText(null, value) + " " + columnWrapper.getColumnUnit(value), 150);

                            if (value == "PAUSE")
                            {
                                break;
                            }

                            // The row's Text (the zero-width first column) holds the raw column
                            // name. The result loop later uses it to find this row.
                            ListViewItem row = new ListViewItem(value);
                            row.SubItems.Add(Culture.GetText(null, value) + " " + columnWrapper.getColumnUnit(value));
                            row.SubItems.Add("");
                            row.SubItems.Add("");
                            row.SubItems.Add("");

                            livSummary.Items.Add(row);
                        }
                    }
                }
                Device_readingDAO deviceReadingDAO = new Device_readingDAO(conn);
                // Without DownloadAll, the period query gets both bounds as "yyyy-MM-dd HH:mm:ss"
                // strings. With DownloadAll, every reading of this device is returned.
                if (!_frm_Time_Range.DownloadAll)
                    deviceReadingVOs = deviceReadingDAO.GetByPeriod(DeviceVO.Device_id, _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"), _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                else
                    deviceReadingVOs = deviceReadingDAO.GetAll(DeviceVO.Device_id);
            }

            // With no rows, the readings table items, _selectedDeviceReadings and the graph keep
            // their previous contents, and only a message is shown.
            if (deviceReadingVOs != null && deviceReadingVOs.Count > 0)
            {
                livDeviceReading.Items.Clear();
                // Copies the untyped ArrayList into a typed list. Each element is cast to
                // Device_readingVO as it is copied.
                _selectedDeviceReadings = new List<Device_readingVO>();
                ColumnWrapper columnWrapper2 = new ColumnWrapper(_deviceVO.Device_defination_id);
                foreach (Device_readingVO deviceReadingVO in deviceReadingVOs)
                {
                    _selectedDeviceReadings.Add(deviceReadingVO);
                }

                // The arrays are indexed by definition index minus one, so slots 0 to 9 are used.
                // Slot 10 is never written.
                double[] dblMin = new double[11], dblMax = new double[11], dblTotal = new double[11];
                // Counts the readings processed so far. Zero marks the first reading, which seeds
                // min and max.
                int count = 0;
                foreach (Device_readingVO drVO in _selectedDeviceReadings)
                {
                    ListViewItem row = new ListViewItem();
                    row.Text = drVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss");

                    for (int index = 1; index < 11; index++)
                    {
                        if (requiredColumn.Contains(index))
                        {
                            string value = deviceDefinationVO.getColumnName(index);
                            if (value == "")
                            {
                                break;
                            }
                            else
                            {
                                // Cells are added in the same index order as the headers, so each
                                // value lands under its own column.
                                row.SubItems.Add(drVO.getReading(columnWrapper2.getColumn(value)).ToString());

                                if (value == "PAUSE")
                                {
                                    break;
                                }
                                else
                                {
                                    // Worked example for one column with readings 20.5, 22.0 and
                                    // 19.0. The first reading seeds min = max = 20.5 and total =
                                    // 0. After all three, min = 19, max = 22, total = 61.5, and
                                    // the average shown is 61.5 / 3 = 20.50.
                                    if (count == 0)
                                    {
                                        dblMin[index - 1] = drVO.getReading(columnWrapper2.getColumn(value));
                                        dblMax[index - 1] = drVO.getReading(columnWrapper2.getColumn(value));
                                        dblTotal[index - 1] = 0;
                                    }

                                    // Min and max are updated after seeding, so the first reading
                                    // is also counted in the total.
                                    if (dblMin[index - 1] > drVO.getReading(columnWrapper2.getColumn(value)))
                                        dblMin[index - 1] = drVO.getReading(columnWrapper2.getColumn(value));
                                    if (dblMax[index - 1] < drVO.getReading(columnWrapper2.getColumn(value)))
                                        dblMax[index - 1] = drVO.getReading(columnWrapper2.getColumn(value));
                                    dblTotal[index - 1] += drVO.getReading(columnWrapper2.getColumn(value));
                                }
                            }
                        }
                    }
                    // This runs once per reading, so count ends as the number of rows used in the
                    // average.
                    count++;

                    livDeviceReading.Items.Add(row);
                }

                // Applies UtilHelper formatting to reading columns 1 to 3 only.
                UtilHelper.formatListView(livDeviceReading, 1);
                UtilHelper.formatListView(livDeviceReading, 2);
                UtilHelper.formatListView(livDeviceReading, 3);
                // The dialog is closed only when data was found. Closing ends the modal ShowDialog
                // opened from the Data reading menu. A modal form is hidden rather than disposed,
                // so the same instance can be shown again.
                _frm_Time_Range.Close();
                _frm_Time_Range.Enabled = true;

                // Summary rows are found by comparing their hidden raw name with the definition
                // column name.
                for (int index = 1; index < 11; index++)
                {
                    if (requiredColumn.Contains(index))
                    {
                        string value = deviceDefinationVO.getColumnName(index);
                        if (value == "")
                        {
                            break;
                        }
                        else
                        {
                            foreach (ListViewItem row in livSummary.Items)
                            {
                                if (row.Text == value)
                                {
                                    // Max and min use the default number format. The average is
                                    // rounded to two decimals with "N2".
                                    row.SubItems[2].Text = dblMax[index - 1].ToString();
                                    row.SubItems[3].Text = dblMin[index - 1].ToString();
                                    if (count > 0)
                                        row.SubItems[4].Text = (dblTotal[index - 1] / count).ToString("N2");
                                    break;
                                }
                            }
                        }
                    }
                }

                // The graph uses the same readings and column list as the table, so both views
                // stay in step.
                PrepareGraph(_selectedDeviceReadings, requiredColumn);
            }
            else
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
            }
        }
        #endregion

        #region prepare graph
        /// <summary>
        /// Delegates to CreateGraph.
        /// </summary>
        private void PrepareGraph(List<DMSShare.Data.VO.Device_readingVO> deviceReadingVOs, List<int> requiredColumn)
        {
            CreateGraph(deviceReadingVOs);
        }

        /// <summary>
        /// Rebuilds the chart from scratch. A new MasterPane drops the old pane, extra axes and
        /// zoom history. The curves are then filled and placed on their axes according to the
        /// device definition.
        /// </summary>
        private void CreateGraph(List<DMSShare.Data.VO.Device_readingVO> deviceReadingVOs)
        {
            zedGraphControl.Enabled = true;
            zedGraphControl.MasterPane = new MasterPane("", new RectangleF(zedGraphControl.Top,
                zedGraphControl.Left, zedGraphControl.Width - 4, zedGraphControl.Height - 20));


            // When the new MasterPane holds no pane yet, one is created that fills the master
            // rectangle minus its margins.
            if (zedGraphControl.GraphPane == null)
            {
                zedGraphControl.GraphPane = new GraphPane(new RectangleF(zedGraphControl.Top + zedGraphControl.MasterPane.Margin.Top,
                    zedGraphControl.Left + zedGraphControl.MasterPane.Margin.Left,
                    zedGraphControl.MasterPane.Rect.Width - (zedGraphControl.MasterPane.Margin.Right * 2),
                    zedGraphControl.MasterPane.Rect.Height - (zedGraphControl.MasterPane.Margin.Bottom * 2)), "", "", "");
            }
            zedGraphControl.GraphPane.CurveList.Clear();
            // list1 holds requiredColumn[0]. list2 holds [1] for definitions 26 and 27. list3
            // holds [2] for 27 only. list4 holds the last required column of each definition.
            PointPairList list1 = new PointPairList();
            PointPairList list2 = new PointPairList();
            PointPairList list3 = new PointPairList();
            PointPairList list4 = new PointPairList();

            if (scaleHandler != null)
            {
                zedGraphControl.GraphPane.XAxis.ScaleFormatEvent -= scaleHandler;
                scaleHandler = null;
            }

            GraphPane pane = zedGraphControl.GraphPane;
            pane.XAxis.Title.Text = "";
            pane.Title.Text = this.Text;
            pane.YAxis.MajorTic.IsOpposite = false;
            pane.YAxis.MinorTic.IsOpposite = false;

            pane.Y2Axis.IsVisible = true;
            pane.Y2Axis.MajorTic.IsOpposite = false;
            pane.Y2Axis.MinorTic.IsOpposite = false;
            // These are starting values only. The auto flags below let AxisChange fit the Y2 scale
            // and steps to the data.
            pane.Y2Axis.Scale.Min = -0.1;
            // Starting values only; AxisChange fits the Y2 scale and steps to the data
            pane.Y2Axis.Scale.Max = 1.1;
            pane.Y2Axis.Scale.MajorStep = 1;
            pane.Y2Axis.Scale.MinorStep = 1;
            pane.Y2Axis.Scale.MinAuto = true;
            pane.Y2Axis.Scale.MaxAuto = true;
            pane.Y2Axis.Scale.MajorStepAuto = true;
            pane.Y2Axis.Scale.MinorStepAuto = true;

            XDate date;

            ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
            // The definition gives the column names used for curve labels and axis titles.
            Device_definationVO deviceDefinationVO = new Device_definationVO();
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO deviceDefinationDAO = new Device_definationDAO(conn);
                deviceDefinationVO = deviceDefinationDAO.Get(_deviceVO.Device_defination_id);
            }

            if (deviceReadingVOs != null)
            {
                zedGraphControl.Enabled = true;

                double nYValue = 0, nY2Value = 0;

                foreach (Device_readingVO drVO in deviceReadingVOs)
                {
                    // Rebuilt from whole date parts, so any fraction of a second is dropped.
                    // nY2Value holds the X coordinate, the time, as an XDate double.
                    date = new XDate(drVO.Record_time.Year, drVO.Record_time.Month, drVO.Record_time.Day, drVO.Record_time.Hour, drVO.Record_time.Minute, drVO.Record_time.Second);
                    nY2Value = (double)date;

                    // Readings are taken by position in requiredColumn, so this relies on 2, 3 or
                    // 4 entries matching the definition. Here the index goes straight to
                    // getReading, not through ColumnWrapper.getColumn.
                    if (_deviceVO.Device_defination_id == 25)//thermohygrometer
                    {
                        nYValue = (double)drVO.getReading(requiredColumn[0]);
                        // Each point stores its reading as the tag and a Z of 1.
                        list1.Add(new PointPair(nY2Value, nYValue, 1, drVO));

                        nYValue = (double)drVO.getReading(requiredColumn[1]);
                        list4.Add(new PointPair(nY2Value, nYValue, 1, drVO));
                    }
                    else if (_deviceVO.Device_defination_id == 26)//thermohygrometer & dewpoint
                    {
                        nYValue = (double)drVO.getReading(requiredColumn[0]);
                        list1.Add(new PointPair(nY2Value, nYValue, 1, drVO));

                        nYValue = (double)drVO.getReading(requiredColumn[1]);
                        list2.Add(new PointPair(nY2Value, nYValue, 1, drVO));

                        nYValue = (double)drVO.getReading(requiredColumn[2]);
                        list4.Add(new PointPair(nY2Value, nYValue, 1, drVO));
                    }
                    else if (_deviceVO.Device_defination_id == 27)//thermoanemometer
                    {
                        nYValue = (double)drVO.getReading(requiredColumn[0]);
                        list1.Add(new PointPair(nY2Value, nYValue, 1, drVO));

                        nYValue = (double)drVO.getReading(requiredColumn[1]);
                        list2.Add(new PointPair(nY2Value, nYValue, 1, drVO));

                        nYValue = (double)drVO.getReading(requiredColumn[2]);
                        list3.Add(new PointPair(nY2Value, nYValue, 1, drVO));

                        nYValue = (double)drVO.getReading(requiredColumn[3]);
                        list4.Add(new PointPair(nY2Value, nYValue, 1, drVO));
                    }
                }
            }
            else
            {
                // A null list leaves the curves empty, and the control is disabled so it takes no
                // mouse input.
                zedGraphControl.Enabled = false;
            }

            // Curve colours come from the per-device DeviceColor. Slots 0 to 3 map to
            // requiredColumn positions 0 to 3.
            DeviceColor deviceColor = new DeviceColor(DeviceVO.Device_id);

            // With no required columns, nothing is added and the pane stays empty, as after
            // construction.
            if (requiredColumn.Count > 0)
            {
                // For definition 25, the first column goes on the left Y axis and the second, held
                // in list4, on the default right Y2 axis.
                if (_deviceVO.Device_defination_id == 25)//thermohygrometer
                {
                    TitleName titleName = GetTitleName(deviceDefinationVO.getColumnName(requiredColumn[0]));
                    LineItem myCurve1 = pane.AddCurve(Culture.GetText(null, titleName.NormalName), list1, deviceColor.getColor(0), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
                    myCurve1.Symbol.Border.Color = deviceColor.getColor(0);
                    myCurve1.IsY2Axis = false;
                    myCurve1.Tag = Culture.GetText(null, titleName.NormalName);
                    pane.YAxis.Title.Text = Culture.GetText(null, titleName.NormalName) + " (" + titleName.Unit +")";

                    TitleName titleName2 = GetTitleName(deviceDefinationVO.getColumnName(requiredColumn[1]));
                    LineItem myCurve4 = pane.AddCurve(Culture.GetText(null, titleName2.NormalName), list4, deviceColor.getColor(1), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
                    myCurve4.Symbol.Border.Color = deviceColor.getColor(1);
                    myCurve4.IsY2Axis = true;
                    myCurve4.Tag = Culture.GetText(null, titleName2.NormalName);
                    pane.Y2Axis.Title.Text = Culture.GetText(null, titleName2.NormalName) + " (" + titleName2.Unit + ")";
                }
                else if (_deviceVO.Device_defination_id == 26)//thermohygrometer & dewpoint
                {
                    // For definition 26, column [0] goes on the left axis and column [2] on the
                    // default Y2 axis (index 0). Column [1] goes on a second right axis (index 1),
                    // which is created below and added to Y2AxisList.
                    TitleName titleName = GetTitleName(deviceDefinationVO.getColumnName(requiredColumn[0]));
                    LineItem myCurve1 = pane.AddCurve(Culture.GetText(null, titleName.NormalName), list1, deviceColor.getColor(0), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
                    myCurve1.Symbol.Border.Color = deviceColor.getColor(0);
                    myCurve1.IsY2Axis = false;
                    myCurve1.Tag = Culture.GetText(null, titleName.NormalName);
                    pane.YAxis.Title.Text  = Culture.GetText(null, titleName.NormalName) + " (" + titleName.Unit + ")";

                    TitleName titleName2 = GetTitleName(deviceDefinationVO.getColumnName(requiredColumn[2]));
                    LineItem myCurve3 = pane.AddCurve(Culture.GetText(null, titleName2.NormalName), list4, deviceColor.getColor(2), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
                    myCurve3.Symbol.Border.Color = deviceColor.getColor(2);
                    myCurve3.IsY2Axis = true;
                    myCurve3.Tag = Culture.GetText(null, titleName2.NormalName);
                    myCurve3.YAxisIndex = 0;
                    pane.Y2Axis.Title.Text = Culture.GetText(null, titleName2.NormalName) + " (" + titleName2.Unit + ")";

                    TitleName titleName3 = GetTitleName(deviceDefinationVO.getColumnName(requiredColumn[1]));
                    LineItem myCurve2 = pane.AddCurve(Culture.GetText(null, titleName3.NormalName), list2, deviceColor.getColor(1), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
                    myCurve2.Symbol.Border.Color = deviceColor.getColor(1);
                    myCurve2.IsY2Axis = true;
                    myCurve2.Tag = Culture.GetText(null, titleName3.NormalName);
                    // YAxisIndex 1 points to myAxis1, which is only added a few lines later. Both
                    // must exist before AxisChange runs.
                    myCurve2.YAxisIndex = 1;

                    ZedGraph.Y2Axis myAxis1 = new ZedGraph.Y2Axis();

                    myAxis1.IsVisible = true;
                    myAxis1.Title.Text = "";
                    myAxis1.MajorTic.IsInside = false;
                    myAxis1.MinorTic.IsInside = false;
                    myAxis1.MajorTic.IsOpposite = false;
                    myAxis1.MinorTic.IsOpposite = false;
                    // AlignP.Outside keeps the added axis's labels outside the plot, next to the
                    // default Y2 axis.
                    myAxis1.Scale.Align = AlignP.Outside;
                    myAxis1.Title.Text =Culture.GetText(null, titleName3.NormalName) + " (" + titleName3.Unit +")";
                    pane.Y2AxisList.Add(myAxis1);
                }
                else if (_deviceVO.Device_defination_id == 27)//thermoanemometer
                {
                    // For definition 27, column [0] goes on left axis index 0 and [2] on a second
                    // left axis (index 1). Column [3] goes on right axis index 0 and [1] on a
                    // second right axis (index 1). Each extra axis is built below.
                    TitleName titleName = GetTitleName(deviceDefinationVO.getColumnName(requiredColumn[0]));
                    LineItem myCurve1 = pane.AddCurve(Culture.GetText(null, titleName.NormalName), list1, deviceColor.getColor(0), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
                    myCurve1.Symbol.Border.Color = deviceColor.getColor(0);
                    myCurve1.IsY2Axis = false;
                    myCurve1.Tag = Culture.GetText(null, titleName.NormalName);
                    myCurve1.YAxisIndex = 0;
                    pane.YAxis.Title.Text = Culture.GetText(null, titleName.NormalName) + " (" + titleName.Unit + ")";

                    TitleName titleName3 = GetTitleName(deviceDefinationVO.getColumnName(requiredColumn[2]));
                    LineItem myCurve3 = pane.AddCurve(Culture.GetText(null, titleName3.NormalName), list3, deviceColor.getColor(2), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
                    myCurve3.Symbol.Border.Color = deviceColor.getColor(2);
                    myCurve3.IsY2Axis = false;
                    myCurve3.Tag = Culture.GetText(null, titleName3.NormalName);
                    myCurve3.YAxisIndex = 1;
                    TitleName titleName4 = GetTitleName(deviceDefinationVO.getColumnName(requiredColumn[3]));
                    pane.Y2Axis.Title.Text = Culture.GetText(null, titleName4.NormalName) + " (" + titleName4.Unit + ")";

                    LineItem myCurve4 = pane.AddCurve(Culture.GetText(null, titleName4.NormalName), list4, deviceColor.getColor(3), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
                    myCurve4.Symbol.Border.Color = deviceColor.getColor(3);
                    myCurve4.IsY2Axis = true;
                    myCurve4.Tag = Culture.GetText(null, titleName4.NormalName);
                    myCurve4.YAxisIndex = 0;

                    TitleName titleName2 = GetTitleName(deviceDefinationVO.getColumnName(requiredColumn[1]));
                    LineItem myCurve2 = pane.AddCurve(Culture.GetText(null, titleName2.NormalName), list2, deviceColor.getColor(1), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
                    myCurve2.Symbol.Border.Color = deviceColor.getColor(1);
                    myCurve2.IsY2Axis = true;
                    myCurve2.Tag = Culture.GetText(null, titleName2.NormalName);
                    myCurve2.YAxisIndex = 1;

                    ZedGraph.Y2Axis myAxis1 = new ZedGraph.Y2Axis();

                    myAxis1.IsVisible = true;
                    myAxis1.Title.Text = "";
                    myAxis1.MajorTic.IsInside = false;
                    myAxis1.MinorTic.IsInside = false;
                    myAxis1.MajorTic.IsOpposite = false;
                    myAxis1.MinorTic.IsOpposite = false;
                    myAxis1.Scale.Align = AlignP.Outside;
                    myAxis1.Title.Text = Culture.GetText(null, titleName2.NormalName) + " (" + titleName2.Unit + ")";
                    pane.Y2AxisList.Add(myAxis1);


                    ZedGraph.YAxis myAxis2 = new ZedGraph.YAxis();

                    myAxis2.IsVisible = true;
                    myAxis2.Title.Text = "";
                    myAxis2.MajorTic.IsInside = false;
                    myAxis2.MinorTic.IsInside = false;
                    myAxis2.MajorTic.IsOpposite = false;
                    myAxis2.MinorTic.IsOpposite = false;
                    myAxis2.Scale.Align = AlignP.Outside;
                    // MagAuto off stops ZedGraph from scaling this axis's labels by a power of
                    // ten.
                    myAxis2.Scale.MagAuto = false;
                    myAxis2.Title.Text = Culture.GetText(null, titleName3.NormalName) + " (" + titleName3.Unit +")";

                    pane.YAxisList.Add(myAxis2);
                }
            }

            // X labels show the time over the date. The Date axis type makes ZedGraph read X
            // values as XDate.
            zedGraphControl.GraphPane.XAxis.Scale.Format = "HH:mm:ss\ndd-MM-yyyy";
            zedGraphControl.GraphPane.XAxis.Type = AxisType.Date;
            // Sets the time format used for the X value in point tooltips.
            zedGraphControl.PointDateFormat = "HH:mm:ss";
            
            // New curves are drawn with lines, so the Show/Hide line menu is reset to match.
            // Symbols already follow the point menu when curves are added.

            zedGraphControl.AxisChange();

            // New curves are drawn with lines, so the Show/Hide line menu is reset to match.
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
        }

        /// <summary>
        /// The language key and the bare unit of a column name, e.g. TEMPERATURE_C gives
        /// TEMPERATURE and ºC, AIR_PRESSURE_HPA gives AIR_PRESSURE and hPa.
        /// </summary>
        private TitleName GetTitleName(string columnName)
        {
            TitleName titleName = new TitleName();
            titleName.NormalName = columnName;
            // The unit comes from ColumnWrapper with its surrounding brackets trimmed, for example
            // "(hPa)" becomes "hPa".
            titleName.Unit = new ColumnWrapper(_deviceVO.Device_defination_id).getColumnUnit(columnName).Trim('(', ')');
            // Any name with the TEMPERATURE_ prefix uses the shared TEMPERATURE key and keeps the
            // wrapper's unit.
            if (columnName.StartsWith(ColumnWrapper.DATACOLUMN.TEMPERATURE + "_"))
            {
                titleName.NormalName = ColumnWrapper.DATACOLUMN.TEMPERATURE;
            }
            else if (columnName.StartsWith(ColumnWrapper.DATACOLUMN.AIR_PRESSURE + "_"))
            {
                titleName.NormalName = ColumnWrapper.DATACOLUMN.AIR_PRESSURE;
                // Pressure units come from the exact column name. Any AIR_PRESSURE_ name other
                // than the HPA and MMHG ones gets kPa.
                titleName.Unit = columnName == ColumnWrapper.DATACOLUMN.AIR_PRESSURE_HPA ? "hPa" : columnName == ColumnWrapper.DATACOLUMN.AIR_PRESSURE_MMHG ? "mmHg" : "kPa";
            }
            return titleName;
        }
        #endregion

        #region clientsocket
        /// <summary>
        /// Device_com_id is used as a folder path. The first .CL1 file there is parsed by
        /// DL220Obj.GetData, and all its readings are inserted in one transaction. Any exception in
        /// the listing, parsing or inserting is caught here and reported the same way as finding no
        /// file.
        /// </summary>
        protected override bool CreateGetCommand()
        {
            bool success = false;
            try
            {
                string[] files = Directory.GetFiles(_deviceVO.Device_com_id, "*.CL1");

                // With no matching file, success stays false and the CheckDevice message is shown.
                if (files.Length >= 1)
                {
                    // Only files[0] is read. Directory.GetFiles does not promise an order, so with
                    // several files which one is used is not fixed.
                    List<Device_readingVO> deviceReadingVOs = DL220.DL220Obj.GetData(files[0], _deviceVO);

                    using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                    {
                        Device_readingDAO deviceReadingDAO = new Device_readingDAO(conn);
                        SQLiteTransaction trans = null;

                        // One transaction for the whole file, so the inserts are committed
                        // together by the Commit below.
                        trans = conn.BeginTransaction();

                        foreach (Device_readingVO drVO in deviceReadingVOs)
                        {
                            deviceReadingDAO.Create(drVO);
                        }
                        trans.Commit();

                        success = true;
                    }
                }
            }
            catch
            {
            }

            if (!success)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"),
                        Culture.GetText(null, "DMS"));
            }
            else
            {
                MessageBox.Show(Culture.GetText(null, "DownloadComplete"),
                    Culture.GetText(null, "DMS"));
            }
            // The stored-range labels are refreshed after both success and failure.
            initReading(false, lblEarliestDate, lblLatestDate);
            return success;
        }
        #endregion

        #region event

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Exports the readings list as currently shown, with its rebuilt columns.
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
        /// The device is reloaded from the database before the settings dialog opens, so it edits
        /// current values. It is reloaded again afterwards, so DeviceVO picks up whatever the
        /// dialog saved.
        /// </summary>
        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            DeviceDAO deviceDAO = null;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                deviceDAO = new DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(DeviceVO.Device_id));
            }


            frm_dl220thp_setting _frm_dl0220thp_setting = new frm_dl220thp_setting(this.Text, DeviceVO);
            _frm_dl0220thp_setting.ShowDialog();

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                deviceDAO = new DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(DeviceVO.Device_id));
            }
            // A form shown with ShowDialog is not disposed on close, so it is disposed here.
            _frm_dl0220thp_setting.Dispose();
        }

        private void menuItemReading_Click(object sender, EventArgs e)
        {
            // ReloadLabel runs before each showing. The chosen range comes back through
            // ConfirmedDateTime, not as a return value.
            _frm_Time_Range.ReloadLabel();
            _frm_Time_Range.ShowDialog();
        }

        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
            frm_device_email _frm_device_email = new frm_device_email(DeviceVO);

            _frm_device_email.ShowDialog();
            _frm_device_email.Dispose();
        }

        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            // Changing colours does not refresh the graph by itself. The redraw below reads
            // DeviceColor again and picks up the new colours.
            frm_color _frm_color = new frm_color(DeviceVO);

            _frm_color.ShowDialog();
            _frm_color.Dispose();
            // The graph is redrawn only when a query has loaded readings. Otherwise there is
            // nothing to recolour.
            if (_selectedDeviceReadings != null)
            {
                PrepareGraph(_selectedDeviceReadings, requiredColumn);
            }
        }

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            zedGraphControl.DoPrint();
        }

        /// <summary>
        /// Steps back one zoom level on the first pane.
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
        /// Returns the first pane to its unzoomed view in one step.
        /// </summary>
        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane pane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOutAll(pane);

            }
        }

        /// <summary>
        /// The reusable time-range dialog is disposed with the form. Any exception from disposing
        /// it is ignored.
        /// </summary>
        private void frm_dl180_FormClosing(object sender, FormClosingEventArgs e)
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

        private void frm_dl180_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The two colour items are kept mutually exclusive. The base overload applies the white
        /// theme to the chart.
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
        /// The check mark toggles, and the base method shows or hides the X grid to match its new
        /// state.
        /// </summary>
        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemxAxis.Checked = !menuItemxAxis.Checked;
            base.xAxisToolStripMenuItem_Click(zedGraphControl, menuItemxAxis.Checked);
        }

        /// <summary>
        /// Works the same way for the Y grid.
        /// </summary>
        private void yAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemyAxis.Checked = !menuItemyAxis.Checked;
            base.yAxisToolStripMenuItem_Click(zedGraphControl, menuItemyAxis.Checked);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zedGraphControl.SaveAsBitmap();
        }

        private void zedGraphControl_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            
        }

        /// <summary>
        /// An empty zoom stack means the chart is at its full view, so both zoom menu items are
        /// disabled. Any zoom level on the stack enables them.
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

        private void menuDownloadData_Click(object sender, EventArgs e)
        {
            // Opens the download dialog kept by the base form.
            frmDownload.ShowDialog();
        }

        /// <summary>
        /// The line Show/Hide items act as a pair, with one checked at a time. The base overloads
        /// change how the curves are drawn.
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

        /// <summary>
        /// The point items work the same way. New curves read menuItemShowPoint.Checked to choose
        /// their symbol, so this choice survives a redraw.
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
        #endregion
    }

    /// <summary>
    /// A column's language key and its unit without brackets, for the axis titles.
    /// </summary>
    public struct TitleName
    {
        public string NormalName;
        public string Unit;
    }
}

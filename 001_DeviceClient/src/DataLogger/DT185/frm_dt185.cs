/*
 * Shows one device's stored readings in a Data tab (a full list plus a max/min/average summary)
 * and a Graph tab drawn with ZedGraph, with chart styling, export and device commands passed
 * through to DeviceFormBase. The constructor builds the list and summary columns from the device
 * definition, which lists up to ten measurement names in slots 1 to 10 and ends at the first empty
 * name. A confirmed time range from frm_Time_Range drives prepareData, which loads readings from
 * SQLite, fills both lists and redraws the graph. _selectedDeviceReadings holds the last loaded
 * set and is used again by chart redraws and by the mouse-move handler that writes a point's
 * values into the X-axis title. CreateGetCommand writes a GET command row and polls it until the
 * device side sets a result.
 */
using System;
using System.Windows.Forms;
using DeviceClient.DataLogger;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;

using System.Collections;
using ZedGraph;

using System.Drawing;

using DMSShare.Util;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using System.Collections.Generic;
using DMSShare.Data;
using System.IO;

using DeviceClient.Util;
using System.Threading;
using SQLite = System.Data.SQLite;
using Culture = DeviceClient.Util.Culture;



namespace DeviceClient.DataLogger.DT185
{
    public partial class frm_dt185 : DeviceFormBase
    {
        private const double REAL_TIME_INITIAL_PERIOD = 30;

        /// <summary>
        /// Null until prepareData loads a non-empty set; it then holds those readings in query
        /// order for chart redraws and mouse-over lookups.
        /// </summary>
        private List<Device_readingVO> _selectedDeviceReadings;
        /// <summary>
        /// Created once in the constructor and shown again on each "Data reading" click, so its
        /// range and options persist between uses; FormClosing disposes it.
        /// </summary>
        private frm_Time_Range _frm_Time_Range;
        private ZedGraph.Axis.ScaleFormatHandler scaleHandler;
        private int CurrentMeasurementUnit;

        private DateTime fromTime = new DateTime(1900, 1, 1);
        private DateTime toTime = new DateTime(1900, 1, 1);

        public frm_dt185(string device_label, DeviceVO deviceVO) : base( device_label,  deviceVO )
        {
            
            // init UI widgets attribute
            InitializeComponent();
            // The summary group starts collapsed, leaving the reading list most of the tab's
            // height.
            uegSummary.Expanded = false;
            //update language;
           Culture.ChangeLanguage(this);
            intiControl();
            this.Text = device_label;
            
            // The two-argument overload below forwards to the three-argument one with the loaded
            // readings, so the handler always sees the current set.
            zedGraphControl.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseMoveEvent);
            zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(zedGraphControl_ContextMenuBuilderEvent);
            // The graph control starts disabled, and PrepareGraph(null) draws the chart with no
            // reading data.
            zedGraphControl.Enabled = false;
            PrepareGraph(null);

            Device_definationDAO device_definationDAO;
            Device_definationVO device_definationVO;
            ColumnWrapper columnWrapper;
            //Prepare list view

            livDeviceReading.Columns.Clear();
            // The designer's fixed columns are replaced here: one 150 px record-time column, then
            // one column per defined measurement, in definition order.
            livDeviceReading.Columns.Add(Culture.GetText(null,"RECORD_TIME"),150);

            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                device_definationDAO = new Device_definationDAO(conn);
                device_definationVO = device_definationDAO.Get(deviceVO.Device_defination_id);
                columnWrapper = new ColumnWrapper(deviceVO.Device_defination_id);
                // Slots 1 to 10 are read in order and the loop stops at the first empty name, so a
                // definition with three names yields three reading columns and three summary rows.
                for (int i = 1; i < 11;i++ )
                {
                    string columnName = device_definationVO.getColumnName(i);
                    if (columnName == "")
                    {
                        break;
                    }

                    // The header is the localized name followed by a space and the unit from
                    // ColumnWrapper, matching the order in which prepareData adds sub-items to
                    // each row.
                    livDeviceReading.Columns.Add(Culture.GetText(null, columnName) + " " + columnWrapper.getColumnUnit(columnName), 150);
                    // The item text is the raw column name, which sits in the zero-width first
                    // summary column; prepareData finds rows by comparing this text, so it must
                    // stay the unlocalized name.
                    ListViewItem summaryListViewItem = new ListViewItem(columnName);
                    // Sub-items after this label are max, min and average at indexes 2, 3 and 4,
                    // left blank until data is loaded.
                    summaryListViewItem.SubItems.Add(Culture.GetText(null, columnName) + " " + columnWrapper.getColumnUnit(columnName));
                    summaryListViewItem.SubItems.Add("");
                    summaryListViewItem.SubItems.Add("");
                    summaryListViewItem.SubItems.Add("");
                    livSummary.Items.Add(summaryListViewItem);
                }
            }

            // Subscribing once here means every confirmed dialog session raises
            // _frm_Time_Range_ConfirmedDateTime on this form.
            _frm_Time_Range = new frm_Time_Range( _deviceVO );
            _frm_Time_Range.ConfirmedDateTime += _frm_Time_Range_ConfirmedDateTime;


            // When GeneralHelper.isRegister returns false the email alert item is disabled; the
            // designer also sets it invisible.
            if (!GeneralHelper.isRegister())
            {
                menuItemEmailAlert.Enabled = false;
            }
            syncZero = true;
            // Runs last, after the list columns and the time range form exist, and receives the
            // earliest and latest date labels.
            initReading( false, lblEarliestDate, lblLatestDate );


        }

        /// <summary>
        /// Replaces designer text with localized strings looked up by key; the summary header at
        /// index 0 is the zero-width column and gets no text.
        /// </summary>
        private void intiControl()
        {
            // Menu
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

            btnExport.Text = Culture.GetText(null, "btnExport");
            btnExportExcel.Text = Culture.GetText(null, "btnExportExcel");

            // Tab
            utabControl.Tabs[0].Text = Culture.GetText(null, "DATA");
            utabControl.Tabs[1].Text = Culture.GetText(null, "GRAPH");

            // Group labels
            lbAllData.Text = Culture.GetText(null, "ALL_DATA");
            uegSummary.Text = Culture.GetText(null, "SUMMARY");
            livSummary.Columns[1].Text = Culture.GetText(null, "MEASUREMENT");
            livSummary.Columns[2].Text = Culture.GetText(null, "MAX_VALUE");
            livSummary.Columns[3].Text = Culture.GetText(null, "MIN_VALUE");
            livSummary.Columns[4].Text = Culture.GetText(null, "AVG_VALUE");

            // other labels
            lblRange.Text = Culture.GetText(null, "PC_RANGE");
            lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA")+":";
            lblLatestData.Text = Culture.GetText(null, "LATEST_DATA")+":";
        }

        /// <summary>
        /// Return value goes back to ZedGraph; the overload below always returns false.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            return this.zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
        }


        #region "Chart Context Menu event handler"


        private void zedGraphControl_ContextMenuBuilderEvent(ZedGraphControl control, ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            base.zedGraphControl_ContextMenuBuilderEvent(control, menuStrip, mousePt, objState);
        }
        #endregion

        #region "FORM event handler"
        
        /// <summary>
        /// The range form is disabled while data loads and enabled again afterwards, even when
        /// loading finds nothing.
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
        /// Loads readings for the chosen range, or all readings, then fills the list, the summary
        /// and the graph; on an empty result it only shows a message and leaves existing data in
        /// place.
        /// </summary>
        private void prepareData()
        {
            ArrayList devReadingListVOs;
            Device_definationVO device_definationVO = null;
            Device_definationDAO device_definationDAO;
             Device_readingDAO deviceReadingDAO;
            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                device_definationDAO = new Device_definationDAO(conn);
                device_definationVO = device_definationDAO.Get(_deviceVO.Device_defination_id);
                deviceReadingDAO = new Device_readingDAO(conn);
                // Dates are passed as "yyyy-MM-dd HH:mm:ss" strings, while the list later shows
                // "dd-MM-yyyy HH:mm:ss".
                if (!_frm_Time_Range.DownloadAll)
                {
                    devReadingListVOs = deviceReadingDAO.GetByPeriod(DeviceVO.Device_id,
                        _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"),
                        _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    devReadingListVOs = deviceReadingDAO.GetAll(DeviceVO.Device_id);
                }
            }

            // Nothing on screen is cleared unless at least one reading came back.
            if (devReadingListVOs != null && devReadingListVOs.Count > 0 )
            {
                livDeviceReading.Items.Clear();
                _selectedDeviceReadings = new List<Device_readingVO>();
                ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
                foreach (Device_readingVO drVO in devReadingListVOs)
                {
                    _selectedDeviceReadings.Add(drVO);
                }

                // Eleven slots, but only indexes 0 to 9 are used, one per definition slot 1 to 10
                // (index j-1).
                double[] readingMin = new double[11];
                double[] readingMax = new double[11];
                double[] readingSum = new double[11];
              
                int i = 0;
                // Single pass: each reading becomes one list row, and the same values update the
                // running min, max and sum per column.
                foreach (Device_readingVO drVO in _selectedDeviceReadings)
                {
                    ListViewItem listViewItem = new ListViewItem(drVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                    for (int j = 1; j < 11; j++)
                    {
                        string value = device_definationVO.getColumnName(j);
                        if (value == "")
                        {
                            break;
                        }

                        listViewItem.SubItems.Add(drVO.getReading(columnWrapper.getColumn(value)).ToString());
                        // The first reading seeds min and max with its own value, so no sentinel
                        // is needed; for readings 20, 25, 22 min ends at 20 and max at 25.
                        if (i == 0)
                        {
                            readingMin[j - 1] = drVO.getReading(columnWrapper.getColumn(value));
                            readingMax[j - 1] = drVO.getReading(columnWrapper.getColumn(value));
                            readingSum[j - 1] = 0;
                        }

                        if (readingMin[j - 1] > drVO.getReading(columnWrapper.getColumn(value)))
                        {
                            readingMin[j - 1] = drVO.getReading(columnWrapper.getColumn(value));
                        }

                        if (readingMax[j - 1] < drVO.getReading(columnWrapper.getColumn(value)))
                        {
                            readingMax[j - 1] = drVO.getReading(columnWrapper.getColumn(value));
                        }
                        // The sum is divided by the reading count i after the loop; 20 + 25 + 22 =
                        // 67 over 3 gives 22.33 with "N2".
                        readingSum[j - 1] += drVO.getReading(columnWrapper.getColumn(value));

                    }
                    i++;
                    livDeviceReading.Items.Add(listViewItem);
                }

                // On success the range dialog is closed here; on an empty result it stays open so
                // another range can be chosen.
                _frm_Time_Range.Close();
                this._frm_Time_Range.Enabled = true;
                // Walks the same definition slots as above and writes each column's results into
                // the summary row whose raw name matches.
                for (int j = 1; j < 11; j++)
                {
                    string columnName = device_definationVO.getColumnName(j);
                    if (columnName == "")
                    {
                        break;
                    }

                    foreach (ListViewItem listViewItem in livSummary.Items)
                    {
                        if (listViewItem.Text == columnName)
                        {
                            // Max and min use default ToString, so they show full precision,
                            // unlike the two-decimal average.
                            listViewItem.SubItems[2].Text = readingMax[j-1].ToString();
                            listViewItem.SubItems[3].Text = readingMin[j-1].ToString();

                            if (i > 0)
                            {
                                listViewItem.SubItems[4].Text = (readingSum[j - 1] / i).ToString("N2");
                            }
                            break;
                        }
                    }
                }
                // Redrawn last, after the lists, from the same reading set.
                PrepareGraph(_selectedDeviceReadings);
            }
            else
            {
                MessageBox.Show( Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
            }
        }
        #endregion 

        #region "Prepare data methods" 
        /// <summary>
        /// Prepare graph
        /// </summary>
        /// <param name="deviceReadingVOs">list of reading</param>
        private void PrepareGraph(List<Device_readingVO> deviceReadingVOs)
        {
            // One entry per curve: false keeps the single curve on the left Y axis.
            List<bool> isY2Axis = new List<bool>();
            isY2Axis.Add(false); //SOLAR is at Y1

            string Y1Axis = "";
            string Y2Axis = "";

            ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
            // The left axis title is the localized "SOLAR" text with that column's unit appended,
            // with no space between them; the right title stays empty.
            Y1Axis = Culture.GetText(null,"SOLAR") + columnWrapper.getColumnUnit("SOLAR");

            CreateGraph(deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis);
        }

        /// <summary>
        /// Print graph
        /// </summary>
        /// <param name="deviceReadingVOs">list of reading</param>
        /// <param name="Y1Axis">Left Y Axis title</param>
        /// <param name="Y2Axis">Right Y Axis title</param>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs, string Y1Axis, string Y2Axis, List<bool> isY2Axis)
        {
            // The background follows the White/Black menu check, so a redraw keeps the user's
            // choice; likewise the grid checks are passed through.
            Color color;
            if (menuItemWhite.Checked)
            {
                color = Color.FromArgb(255, 255, 255);
            }
            else
            {
                color = Color.FromArgb(0, 0, 0);
            }
            CreateGraph(zedGraphControl, deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis, color, menuItemxAxis.Checked, menuItemyAxis.Checked);
            // After every redraw the Line submenu is reset to show Show as checked; the Point
            // submenu is left as it was.
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;

        }

        /// <summary>
        /// Writes a GET command row for the device, polls that row by id until a result appears or
        /// the wait runs out, reports the outcome and refreshes the stored range.
        /// </summary>
        protected override bool CreateGetCommand()
        {
            CommandDAO commandDAO = null;
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = DeviceVO.Device_id;
            commandVO.Command_type = "READINGSIZE";
            commandVO.Object_type = "DT185Type";

            int loop = 100;
            int loop2 = 0;
            bool responsed = false;

             commandVO = new CommandVO();
            commandVO.Device_id = DeviceVO.Device_id;
            commandVO.Command_type = "GET";
            commandVO.Object_type = "DT185Type";

            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(conn);
                //create get command
                commandVO = commandDAO.Create(commandVO);
            }
            // Each pass sleeps 100 ms, so the wait is bounded at 100 * 60 = 6000 passes (ten
            // minutes). Result 1 means the device answered. Result 2, or the row disappearing,
            // leaves responsed false.
            while (loop2 < loop * 60)
            {
                using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    commandDAO = new CommandDAO(conn);
                    // A fresh connection is opened on each pass, so the row is read as it stands
                    // in the database at that moment.
                    commandVO = commandDAO.Get(commandVO.id);
                }
                if (commandVO == null)
                { // command has removed out from Device database
                    break;
                }
                else if (commandVO.Result == 1)
                {
                    responsed = true;

                    // A Return_val of "-1" with Result 1 shows the DUPLICATE message and returns
                    // false at once, skipping the summary message and the initReading refresh.
                    if (commandVO.Return_val != "-1")
                    {
                        break;
                    }
                    else
                    {
                        MessageBox.Show(Culture.GetText(null, "DUPLICATE"), Culture.GetText(null, "DMS"));
                        return false;
                    }

                }
                else if (commandVO.Result == 2)
                {
                    responsed = false;
                    break;
                }
                loop2++;

                Thread.Sleep(100);

                // DoEvents lets the form repaint and handle input between polls, because this loop
                // runs on the UI thread.
                Application.DoEvents();

            }
            // responsed is also false when all 6000 passes end with no result.
            if (!responsed)
            {   //cannt connect
                System.Windows.Forms.MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
            }
            else if (GeneralHelper.ToInt(commandVO.Return_val) > 0)
            {
                //success
                System.Windows.Forms.MessageBox.Show( Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));
            }
            else
            {
                //fail
                System.Windows.Forms.MessageBox.Show( Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS")); ;
            }

            //update UI, read and display data
            initReading( false, lblEarliestDate, lblLatestDate );

            // True means the device answered, even when nothing was retrieved.
            return responsed;
        }

        /// <summary>
        /// Save graph as File
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            zedGraphControl.SaveAs();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            exportCSV(livDeviceReading);
        }
        #endregion


        #region "Button Event"
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            exportXLS(livDeviceReading);
        }

        #endregion

        #region MENU EVENT
        #region  Device
        /// <summary>
        /// The device row is read before the dialog so it gets current values, and again after it
        /// so this form picks up whatever the dialog saved.
        /// </summary>
        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            DeviceDAO deviceDAO = null;
            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                deviceDAO = new DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(DeviceVO.Device_id));
            }

            frm_dt185_setting frm = new frm_dt185_setting(this.Text, DeviceVO);
            frm.ShowDialog();
            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                deviceDAO = new DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(DeviceVO.Device_id));
            }
            frm.Dispose();

        }
        
        private void menuItemReading_Click(object sender, EventArgs e)
        {
            // Labels are reloaded before each showing, since the same dialog instance is reused.
            _frm_Time_Range.ReloadLabel();
            _frm_Time_Range.ShowDialog();
        }

        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {

            frm_device_email frm = new frm_device_email(DeviceVO);
            frm.ShowDialog();
            frm.Dispose();
        }
        #endregion

        #region Chart
        /// <summary>
        /// After the colour dialog closes the graph is redrawn from the loaded readings; before any
        /// load there is nothing to redraw.
        /// </summary>
        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            frm_color frmColor = new frm_color(DeviceVO);
            frmColor.ShowDialog();
            frmColor.Dispose();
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
        /// Acts on the first pane only; ZoomOut steps back one level of the zoom stack, and
        /// ZoomOutAll below returns to the unzoomed scale.
        /// </summary>
        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane myPane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOut(myPane);
            }

        }

        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane myPane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOutAll(myPane);
            }
        }

        /// <summary>
        /// White and Black act as a pair: checking one unchecks the other, and CreateGraph reads
        /// menuItemWhite.Checked on later redraws.
        /// </summary>
        private void whiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemWhite.Checked = true;
            menuItemBlack.Checked = false;
            this.whiteToolStripMenuItem_Click(zedGraphControl);
        }

        private void blackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemBlack.Checked = true;
            menuItemWhite.Checked = false;
            this.blackToolStripMenuItem_Click(zedGraphControl);
        }

        /// <summary>
        /// Each click flips the check and passes the new state to the base handler; CreateGraph
        /// also reads it on later redraws.
        /// </summary>
        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemxAxis.Checked = !menuItemxAxis.Checked;
            this.xAxisToolStripMenuItem_Click(zedGraphControl, menuItemxAxis.Checked);
        }

        private void yAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemyAxis.Checked = !menuItemyAxis.Checked;
            this.yAxisToolStripMenuItem_Click(zedGraphControl, menuItemyAxis.Checked);
        }
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zedGraphControl.SaveAsBitmap();
        }
        #endregion
        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {}

        /// <summary>
        /// Both zoom items are enabled only while the zoom stack holds a level, so they stay
        /// disabled until the user zooms and are disabled again once fully zoomed out.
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
            // frmDownload is shown modally and is not created or disposed here.
            frmDownload.ShowDialog();
        }

        /// <summary>
        /// Show and Hide are kept mutually exclusive in the menu before the chart change is passed
        /// to the base handler; the point handlers below do the same.
        /// </summary>
        private void menuItemShowLine_Click(object sender, EventArgs e)
        {
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
            this.menuItemShowLine_Click(zedGraphControl);
        }

        private void menuItemHideLine_Click(object sender, EventArgs e)
        {
            menuItemShowLine.Checked = false;
            menuItemHideLine.Checked = true;
            this.menuItemHideLine_Click(zedGraphControl);
        }

        private void menuItemHidePoint_Click(object sender, EventArgs e)
        {
            menuItemShowPoint.Checked = false;
            menuItemHidePoint.Checked = true;
            this.menuItemHidePoint_Click(zedGraphControl);
        }

        private void menuItemShowPoint_Click(object sender, EventArgs e)
        {
            menuItemShowPoint.Checked = true;
            menuItemHidePoint.Checked = false;
            this.menuItemShowPoint_Click(zedGraphControl);
        }

        /**
        * MouseMove Event Handling
        */
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e, List<Device_readingVO> selectedDeviceReadings)
        {
            // CurveList[0] is the single SOLAR curve; the point nearest the cursor is looked up
            // on it.
            CurveItem curve = sender.GraphPane.CurveList[0];
            CurveItem nearestCurve;
            int nearestPoint;
            sender.GraphPane.FindNearestPoint(e.Location, curve, out nearestCurve, out nearestPoint);

            // FindNearestPoint gives -1 when no point is near the cursor, and the title is then
            // left unchanged.
            if (nearestPoint != -1)
            {
                PointPair atX = curve[nearestPoint];

                // The X value is an XDate, which keeps date and time as a double.
                XDate atXDate = (XDate)atX.X;

                string dateTimeX = atXDate.ToString("dd-MM-yyyy HH:mm:ss");

                ColumnWrapper columnWrapper;
                columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);

                // Readings are matched by timestamp text to the second, so two readings in the
                // same second resolve to the first one in the list.
                foreach (Device_readingVO drVO in selectedDeviceReadings)
                {
                    XDate dbDateTimeX = new XDate(drVO.Record_time);
                    if (dbDateTimeX.ToString("dd-MM-yyyy HH:mm:ss").Equals(dateTimeX))
                    {
                        sender.GraphPane.XAxis.Title.Text = prepareAxisTitle2(_deviceVO.Device_defination_id, atXDate, drVO);
                        break;
                    }
                }
            }
            // Returning false lets ZedGraph continue its own mouse-move handling, such as the
            // point-value tooltip.
            return false;
        }



        /// <summary>
        /// Builds the X-axis title text: the localized "TIME" label and timestamp, then, for each
        /// defined column, a space, the localized name, a colon and the reading.
        /// </summary>
        private string prepareAxisTitle2(long device_defination, XDate xDate, Device_readingVO drVO)
        {
            ColumnWrapper columnWrapper;
            columnWrapper = new ColumnWrapper(device_defination);

            string atListViewTitle = "";
            atListViewTitle = Culture.GetText(null, "TIME") + ": " + xDate.ToString("dd-MM-yyyy HH:mm:ss");

            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO device_definationDAO = new Device_definationDAO(conn);
                // Opens a connection and reads the definition on each call, which happens on each
                // mouse move that lands on a matched reading.
                Device_definationVO device_definationVO = device_definationDAO.Get(device_defination);

                for (int i = 1; i < 11; i++)
                {
                    string value = device_definationVO.getColumnName(i);
                    if (value == "")
                    {
                        break;
                    }

                    string reading;
                    // A reading equal to 65537 is shown as "N/A" rather than as a number.
                    if (drVO.getReading(columnWrapper.getColumn(value)) != 65537)
                    {
                        reading = drVO.getReading(columnWrapper.getColumn(value)).ToString();
                    }
                    else
                    {
                        reading = "N/A";
                    }

                    atListViewTitle += " " + Culture.GetText(null, value) + ":" + reading;
                }
            }
            return atListViewTitle;
        }
        #endregion



        /// <summary>
        /// Disposes the shared time range form when this form closes; any exception from that is
        /// ignored so closing still goes ahead.
        /// </summary>
        private void frm_dt185_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_frm_Time_Range != null)
                {
                    _frm_Time_Range.Dispose();
                    _frm_Time_Range = null;
                }
            }catch{}

        }


    }
}

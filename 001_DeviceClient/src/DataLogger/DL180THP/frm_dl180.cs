/*
 * Shows the stored readings of one logger device from the local SQLite database as a table, a
 * summary of maximum, minimum and average per measurement, and a ZedGraph line chart. The
 * constructor builds the table and summary columns from the device definition, which names up to
 * ten columns, and wires a reusable time-range dialog. When that dialog is confirmed, prepareData
 * queries the readings, fills both list views and redraws the chart through PrepareGraph and
 * CreateGraph. _selectedDeviceReadings holds the last loaded readings, which the mouse-move
 * handler and the line colour menu reuse. CreateGetCommand queues a GET command row and polls it
 * for a result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using System.Drawing;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using DMSShare.Data;
using DMSShare.Util;
using DMSShare.Data.VO;
using System.Threading;
using DMSShare.Data.DAO;

namespace DeviceClient.DataLogger.DL180THP
{
    /// <summary>
    /// 
    /// DataLogger 180 THP - Temperature, Humidity and Air Pressure logger form page
    /// - This page inherited from DeviceFormBase
    /// 
    /// </summary>
    /// 
    public partial class frm_dl180 : DeviceFormBase
    {
        /// <summary>
        /// Readings from the last prepareData call that returned rows. It stays null until then,
        /// and menuItemLineChart_Click checks for that null before redrawing.
        /// </summary>
        List<Device_readingVO> _selectedDeviceReadings = null;

        
        /// <summary>
        /// InitializeComponent must run first because the language setup and the column building
        /// below both touch the designer controls.
        /// </summary>
        public frm_dl180(string device_label, DeviceVO deviceVO)
            : base(device_label, deviceVO)
        {
            InitializeComponent();
             uegSummary.Expanded = false;
            Culture.ChangeLanguage(this);
            intiControl();
            Text = device_label;
            zedGraphControl.MouseMoveEvent +=new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseMoveEvent);

            // The chart starts disabled and is drawn with a null reading list, so it exists before
            // any data is loaded.
            zedGraphControl.Enabled = false;
            PrepareGraph(null);


            // The designer's fixed columns are dropped and the columns are rebuilt from the device
            // definition, so the table always matches the columns that definition names.
            livDeviceReading.Columns.Clear();
            
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);


            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO ddao = new Device_definationDAO(conn);
                Device_definationVO ddVO = ddao.Get(deviceVO.Device_defination_id);
                ColumnWrapper cw = new ColumnWrapper(deviceVO.Device_defination_id);

                // Definition columns are numbered 1 to 10 and the loop stops at the first empty
                // name. A definition with three named columns gives the record time plus three
                // value columns, and three summary rows.
                for (int i = 1; i <= 10; i++)
                {
                    string temp = ddVO.getColumnName(i);

                    if (temp == "")
                        break;

                    // The header joins the translated column name with its unit from
                    // ColumnWrapper. prepareData fills its subitems in this same column order.
                    livDeviceReading.Columns.Add(Culture.GetText(null, temp) +" "+ cw.getColumnUnit(temp), 150);

                    // The summary row's Text is the raw column name in the zero-width first
                    // column. prepareData finds the row by this key, and the three empty subitems
                    // become maximum, minimum and average.
                    ListViewItem item = new ListViewItem(temp);
                    item.SubItems.Add(Culture.GetText(null, temp) + " " + cw.getColumnUnit(temp));
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    livSummary.Items.Add(item);
                }
            }

           

            // One time-range dialog is created here and reused for every Reading menu click. Its
            // ConfirmedDateTime event is what triggers loading, and the form disposes it when
            // closing.
            _frm_Time_Range = new frm_Time_Range(_deviceVO);
            _frm_Time_Range.ConfirmedDateTime +=new EventHandler(_frm_Time_Range_ConfirmedDateTime);

            // Email alert is disabled whenever GeneralHelper.isRegister returns false.
            if (!GeneralHelper.isRegister())
            {
                menuItemEmailAlert.Enabled = false;
            }
            // The two date labels are handed to initReading. CreateGetCommand repeats the same
            // call after each download attempt.
            initReading(false, lblEarliestDate, lblLatestDate);
        }

        #region Initiate Language
        /// <summary>
        /// Puts translated text on every menu item, button, tab and header by looking up a resource
        /// key.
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
            // Tab 0 is the data page and tab 1 the graph page, in the order the designer adds
            // them.
            utabControl.Tabs[0].Text = Culture.GetText(null, "DATA");
            utabControl.Tabs[1].Text = Culture.GetText(null, "GRAPH");
            lbAllData.Text = Culture.GetText(null, "ALL_DATA");
            uegSummary.Text = Culture.GetText(null, "SUMMARY");
            // Summary header indexes start at 1 because column 0 is the hidden key column.
            livSummary.Columns[1].Text = Culture.GetText(null, "MEASUREMENT");
            livSummary.Columns[2].Text = Culture.GetText(null, "MAX_VALUE");
            livSummary.Columns[3].Text = Culture.GetText(null, "MIN_VALUE");
            livSummary.Columns[4].Text = Culture.GetText(null, "AVG_VALUE");
            lblRange.Text = Culture.GetText(null, "PC_RANGE");
            lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
        }
        #endregion Initiate Language

        #region Graph Method
        /// <summary>
        /// zedGraphControl_MouseMoveEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Forwards to the overload with the loaded readings, which is still null before any
            // data has been loaded.
            return zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
        }
        #endregion Graph Method

        #region Device Reading
        /// <summary>
        /// Check Date PickerTime
        /// </summary>
        private frm_Time_Range _frm_Time_Range;
        /// <summary>
        /// Check Date PickerTime
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
   
            bool dateChecking = true;
            // The dialog is disabled while loading and re-enabled at the end, on both the
            // cancelled and the confirmed path.
            _frm_Time_Range.disableForm(true);

            // A cancelled dialog loads nothing. When it is not cancelled, dateChecking is always
            // true, so prepareData runs.
            if (!_frm_Time_Range.IsCancel)
            {
                DateTime fromTime = _frm_Time_Range.FromTime;
                DateTime toTime = _frm_Time_Range.ToTime;
                

                if (dateChecking)
                {
                    prepareData();
                }

            }
            
            _frm_Time_Range.disableForm(false);
        }

        /// <summary>
        /// preparing data after confirm date, and draw line graph
        /// </summary>
        private void prepareData()
        {
            // Reads the readings, then fills the table row by row while gathering statistics,
            // writes the summary, and redraws the chart. When no readings come back, all three
            // displays keep their previous contents.
            ArrayList records;
            Device_definationVO device_definationVO = null;

            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO ddao = new Device_definationDAO(conn);
                device_definationVO = ddao.Get(_deviceVO.Device_defination_id);
                Device_readingDAO drdao = new Device_readingDAO(conn);

                // DownloadAll selects the whole history. Otherwise the range bounds go to the DAO
                // as strings in the sortable "yyyy-MM-dd HH:mm:ss" form.
                if (!_frm_Time_Range.DownloadAll)
                    records = drdao.GetByPeriod(base.DeviceVO.Device_id, _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"), _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                else
                    records = drdao.GetAll(base.DeviceVO.Device_id);
            }


            // A null or empty result only shows a message. The time-range dialog is then not
            // closed, so the user can pick another range.
            if (records != null && records.Count > 0)
            {
                livDeviceReading.Items.Clear();
                // The shared list is replaced, not appended to, so the chart and mouse handler
                // only ever see the latest query.
                _selectedDeviceReadings = new List<Device_readingVO>();
                ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
                foreach (Device_readingVO deviceReadingVO in records)
                {
                    _selectedDeviceReadings.Add(deviceReadingVO);


                }

                // Index i-1 holds the statistics of definition column i. avg holds a running sum
                // and is divided by count only when the summary is written.
                double[] min = new double[11];
                double[] max = new double[11];
                double[] avg = new double[11];
                // count is the number of rows processed. On the first row (count 0), min and max
                // start from that row's value and the sum from 0. For values 20, 18 and 25, min
                // ends at 18, max at 25, the sum at 63, and the average shows as 21.00.
                int count = 0;
                foreach (Device_readingVO drVO in _selectedDeviceReadings)
                {
                    ListViewItem item = new ListViewItem(drVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                    for (int i = 1; i <= 10; i++)
                    {
                        string temp = device_definationVO.getColumnName(i);

                        if (temp == "")
                            break;

                        // Each cell uses default number formatting. getColumn maps the
                        // definition's column name to the value that getReading takes.
                        item.SubItems.Add(drVO.getReading(columnWrapper.getColumn(temp)).ToString());

                        if (count == 0)
                        {
                            min[i-1] = drVO.getReading(columnWrapper.getColumn(temp));
                            max[i-1] = drVO.getReading(columnWrapper.getColumn(temp));
                            avg[i - 1] = 0;
                        }

                        if (min[i - 1] > drVO.getReading(columnWrapper.getColumn(temp)))
                            min[i - 1] = drVO.getReading(columnWrapper.getColumn(temp));
                        if (max[i - 1] < drVO.getReading(columnWrapper.getColumn(temp)))
                            max[i - 1] = drVO.getReading(columnWrapper.getColumn(temp));
                        avg[i - 1] = avg[i - 1] + drVO.getReading(columnWrapper.getColumn(temp));
                    }
                    count++;
                    
                
                    livDeviceReading.Items.Add(item);
                }
                UtilHelper.formatListView(livDeviceReading, 1);
                UtilHelper.formatListView(livDeviceReading, 2);
                UtilHelper.formatListView(livDeviceReading, 3);

                // The dialog is closed only after a successful load.
                _frm_Time_Range.Close();
                _frm_Time_Range.Enabled = true;

                // Walks the definition columns again and, for each one, finds the summary row
                // whose hidden key equals the column name. Rows with no match stay as they are.
                for (int i = 1; i <= 10; i++)
                {
                    string temp = device_definationVO.getColumnName(i);

                    if (temp == "")
                            break;

                    foreach (ListViewItem item in livSummary.Items)
                    {
                        if (item.Text == temp)
                        {
                            item.SubItems[2].Text = Convert.ToString(max[i-1]);
                            item.SubItems[3].Text = Convert.ToString(min[i-1]);

                            // count is at least 1 here because records was not empty. "N2" gives
                            // two decimals with group separators in the current culture.
                            if (count > 0)
                                item.SubItems[4].Text = (avg[i - 1] / count).ToString("N2");
                            break;
                        }
                    }
                }


                // Redraws the chart from the same list the table was filled from.
                PrepareGraph(_selectedDeviceReadings);
            }
            else
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
            }
        }
        #endregion Device Reading

        #region Graphic Chart
        /// <summary>
        /// Prepare the graphs after confirm the date
        /// </summary>
        /// <param name="deviceReadingVOs"></param>
        private void PrepareGraph(List<Device_readingVO> deviceReadingVOs)
        {
            // Three axis flags (false, false, true) and two axis titles are passed to the shared
            // graph builder. The only flag set for the second Y axis matches the air pressure
            // title, while the left title joins temperature and humidity with their units.
            List<bool> isY2Axis = new List<bool>();
            isY2Axis.Add(false);
            isY2Axis.Add(false);
            isY2Axis.Add(true);
            string Y1Axis = "";
            string Y2Axis = "";

            ColumnWrapper cw = new ColumnWrapper(_deviceVO.Device_defination_id);
            Y1Axis = string.Format("{0}{1} / {2}{3}", Culture.GetText(null, "TEMPERATURE"), cw.getColumnUnit("TEMPERATURE"), Culture.GetText(null, "HUMIDITY"), cw.getColumnUnit("HUMIDITY"));
            Y2Axis = string.Format("{0}{1}", Culture.GetText(null, "AIR_PRESSURE"), cw.getColumnUnit("AIR_PRESSURE"));

            CreateGraph(deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis);
        }

        /// <summary>
        /// Create Line graph
        /// </summary>
        /// <param name="deviceReadingVOs"></param>
        /// <param name="Y1Axis"></param>
        /// <param name="Y2Axis"></param>
        /// <param name="isY2Axis"></param>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs, string Y1Axis, string Y2Axis, List<bool> isY2Axis)
        {
            // Redrawing also resets the line check marks to Show. The point check marks are left
            // as they are.
            base.CreateGraph(zedGraphControl, deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis);
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
        }

        #endregion Graphic Chart

        #region Command
        /// <summary>
        /// setting Command
        /// </summary>
        /// <returns></returns>
        protected override bool CreateGetCommand()
        {
            // Queues a GET command for this device in the database, then polls the same row until
            // it reports a result. It returns false if the row could not be created, the device
            // reports a duplicate, or no result arrived.
            CommandDAO commandDAO = null;
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = DeviceVO.Device_id;
            commandVO.Command_type = "GET";
            commandVO.Object_type = "DL180THPType";

            int timer = 0;
            bool isGet = false;

            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(conn);
                commandVO = commandDAO.Create(commandVO);
            }

            // Create returns null when the row could not be written. In that case nothing is
            // polled and no message is shown.
            if (commandVO == null)
                return false;

            // There are at most 60 polls, 100 ms apart, so roughly six seconds plus query time.
            // Application.DoEvents keeps the window painting during the blocking wait. Each poll
            // opens its own connection.
            while (timer < 60)
            {
                using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    commandDAO = new CommandDAO(conn);
                    commandVO = commandDAO.Get(commandVO.id);
                }
                // If the row has disappeared, polling stops with isGet still false, which leads to
                // the CheckDevice message.
                if (commandVO == null)
                    break;

                // Result 1 ends the wait. A Return_val of "-1" shows the duplicate message and
                // returns at once, without refreshing the date labels.
                if (commandVO.Result == 1)
                {
                    isGet = true;

                    if (commandVO.Return_val == "-1")
                    {
                        MessageBox.Show(Culture.GetText(null, "DUPLICATE"), Culture.GetText(null, "DMS"));
                        return false;
                    }
                    break;
                }
                timer++;
                Thread.Sleep(100);
                Application.DoEvents();
            }

            if (!isGet)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
            }
            else
            {

                // Return_val is read as an integer. A positive value reports completion, while
                // zero or anything GeneralHelper.ToInt cannot parse into a positive number reports
                // that nothing was retrieved.
                if (GeneralHelper.ToInt(commandVO.Return_val) > 0)
                    MessageBox.Show(Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));
                else
                    MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));

            }

            // The date labels are refreshed after a timeout or a result, so the stored range shows
            // any new rows.
            initReading(false, lblEarliestDate, lblLatestDate);

            return isGet;
        }
        #endregion Command

        #region Action method
        /// <summary>
        /// btnSaveFile Event
        /// 
        /// Handles the Click event of the btnSaveFile control
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs">EventArgs</see> instance containing the event data.
        /// </param>
        /// 
        private void btnSaveFile_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Exports the reading table, so the file holds exactly the rows and columns currently
        /// shown.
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
        /// The device record is reloaded before the settings dialog, so the dialog starts from the
        /// stored values. It is reloaded again afterwards, so this form keeps whatever the dialog
        /// saved.
        /// </summary>
        private void menuItemSetting_Click(object sender, EventArgs e)
        {

            DeviceDAO deviceDao = null;
            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                deviceDao = new DeviceDAO(conn);
                SetDeviceVO(deviceDao.Get(DeviceVO.Device_id));
            }

            frm_dl180_setting frmSetting = new frm_dl180_setting(Text, DeviceVO);
            frmSetting.ShowDialog();

            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                deviceDao = new DeviceDAO(conn);
                SetDeviceVO(deviceDao.Get(DeviceVO.Device_id));
            }

            frmSetting.Dispose();
        }

        /// <summary>
        /// The dialog's labels are refreshed before it is shown modally. Loading then happens
        /// through its ConfirmedDateTime event, not here.
        /// </summary>
        private void menuItemReading_Click(object sender, EventArgs e)
        {
            _frm_Time_Range.ReloadLabel();
            _frm_Time_Range.ShowDialog();
        }
        #endregion

        /// <summary>
        /// menuItemEmailAlert_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
            // The email dialog is modal and disposed as soon as it closes.
            frm_device_email frmEmailSetting = new frm_device_email(base.DeviceVO);
            frmEmailSetting.ShowDialog();
            frmEmailSetting.Dispose();
        }

        /// <summary>
        /// menuItemLineChart_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            // After the colour dialog, the chart is redrawn from the loaded readings so new
            // colours take effect. With nothing loaded, no redraw happens.
            frm_color frmColor = new frm_color(base.DeviceVO);
            frmColor.ShowDialog();
            frmColor.Dispose();

            if (_selectedDeviceReadings != null)
            {

                PrepareGraph(_selectedDeviceReadings);
            }
        }



        #region Toolbar Method
        /// <summary>
        /// menuItemPrint_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            zedGraphControl.DoPrint();
        }

        /// <summary>
        /// menuItemZoomOut_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            // Zoom only acts on the first pane. ZedGraph's ZoomOut steps back one zoom state,
            // while ZoomOutAll below returns to the full view.
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane tmpPane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOut(tmpPane);
            }
        }

        /// <summary>
        /// menuItemUndoZoom_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane tmpPane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOutAll(tmpPane);
            }
        }
        #endregion Toolbar Method

        #region User Interface Form Events

        /// <summary>
        /// Disposes the reused time-range dialog and clears the field. Any exception from Dispose
        /// is ignored so that closing goes on.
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
            catch (Exception)
            {
            }
        }



        #endregion User Interface Form Events

        private void frm_dl180_Load(object sender, EventArgs e)
        {

        }

        #region Graphic ContexMenu
        /// <summary>
        /// White and Black act as a pair: checking one unchecks the other before the chart overload
        /// applies the colour.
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
        /// Each grid item flips its own check mark and passes the new state to the chart overload.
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

        /// <summary>
        /// ZedGraph's SaveAsBitmap prompts for a file and writes the chart image.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zedGraphControl.SaveAsBitmap();
        }

        private void zedGraphControl_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {

        }


        /// <summary>
        /// zedGraphControl_ZoomEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="oldState"></param>
        /// <param name="newState"></param>
        /// 
        private void zedGraphControl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // The zoom menu items are usable only while the main pane's zoom stack holds a state
            // to return to. The designer starts both disabled.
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
        #endregion Graphic ContexMenu

        /// <summary>
        /// menuDownloadData_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void menuDownloadData_Click(object sender, EventArgs e)
        {
            // Shows frmDownload as a modal dialog.
            frmDownload.ShowDialog();
        }

        /// <summary>
        /// The Show and Hide items for lines, and the pair for points below, keep exactly one of
        /// their two check marks set before calling the chart overload of the same name.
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
        /// components owns the designer-created timer and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox uegSummary;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private ListView livSummary;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ListView livDeviceReading;
        private ColumnHeader colRecordTime;
        /// <summary>
        /// The designer's reading columns exist only until the constructor clears and rebuilds the
        /// table's columns.
        /// </summary>
        private ColumnHeader colTemperture;
        private ColumnHeader colRelaticeHumidity;
        private ColumnHeader colDewPoint;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private ZedGraphControl zedGraphControl;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel1;
        private Button btnExport;
        private Button btnExportExcel;
        private Label lbAllData;
        private System.Windows.Forms.Timer timCurrentTimer;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem deviceToolStripMenuItem;
        private ToolStripMenuItem menuItemSetting;
        private ToolStripMenuItem menuItemReading;
        private ToolStripMenuItem menuItemDownloadData;
        private ToolStripMenuItem menuItemEmailAlert;
        private ToolStripMenuItem chartToolStripMenuItem;
        private ToolStripMenuItem menuItemLineChart;
        private ToolStripMenuItem menuItemBackgroundColor;
        private ToolStripMenuItem menuItemWhite;
        private ToolStripMenuItem menuItemBlack;
        private ToolStripMenuItem menuItemGrid;
        private ToolStripMenuItem menuItemxAxis;
        private ToolStripMenuItem menuItemyAxis;
        private ToolStripMenuItem menuItemLineDisplay;
        private ToolStripMenuItem menuItemShowLine;
        private ToolStripMenuItem menuItemHideLine;
        private ToolStripMenuItem menuItemChartPoint;
        private ToolStripMenuItem menuItemShowPoint;
        private ToolStripMenuItem menuItemHidePoint;
        private ToolStripMenuItem menuItemPrint;
        private ToolStripMenuItem menuItemSaveImage;
        private ToolStripMenuItem menuItemZoomOut;
        private ToolStripMenuItem menuItemUndoZoom;
        private Panel panel2;
        private Label lblLatestDate;
        private Label lblEarliestDate;
        private Label lblLatestData;
        private Label lblEarliestData;
        private Label lblRange;

        /// <summary>
        /// Dispose - IDisposable implementation.
        /// </summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
        /// 
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the managed path, and the base form is disposed in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method for Visual Studio Designer. Do not modify.
        /// </summary>
        private void InitializeComponent()
        {
         this.components = new System.ComponentModel.Container();
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
         Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dl180));
         this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.panel2 = new System.Windows.Forms.Panel();
         this.lblLatestDate = new System.Windows.Forms.Label();
         this.lblEarliestDate = new System.Windows.Forms.Label();
         this.lblLatestData = new System.Windows.Forms.Label();
         this.lblEarliestData = new System.Windows.Forms.Label();
         this.lblRange = new System.Windows.Forms.Label();
         this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
         this.panel1 = new System.Windows.Forms.Panel();
         this.btnExport = new System.Windows.Forms.Button();
         this.btnExportExcel = new System.Windows.Forms.Button();
         this.lbAllData = new System.Windows.Forms.Label();
         this.uegSummary = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.livSummary = new System.Windows.Forms.ListView();
         this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
         this.livDeviceReading = new System.Windows.Forms.ListView();
         this.colRecordTime = new System.Windows.Forms.ColumnHeader();
         this.colTemperture = new System.Windows.Forms.ColumnHeader();
         this.colRelaticeHumidity = new System.Windows.Forms.ColumnHeader();
         this.colDewPoint = new System.Windows.Forms.ColumnHeader();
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
         this.panel2.SuspendLayout();
         this.tableLayoutPanel2.SuspendLayout();
         this.panel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.uegSummary)).BeginInit();
         this.uegSummary.SuspendLayout();
         this.ultraExpandableGroupBoxPanel1.SuspendLayout();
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
         this.ultraTabPageControl1.Size = new System.Drawing.Size(904, 652);
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.ColumnCount = 1;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
         this.tableLayoutPanel1.Controls.Add(this.uegSummary, 0, 1);
         this.tableLayoutPanel1.Controls.Add(this.livDeviceReading, 0, 3);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 4;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.tableLayoutPanel1.Size = new System.Drawing.Size(904, 652);
         this.tableLayoutPanel1.TabIndex = 3;
         // 
         // panel2
         // 
         this.panel2.Controls.Add(this.lblLatestDate);
         this.panel2.Controls.Add(this.lblEarliestDate);
         this.panel2.Controls.Add(this.lblLatestData);
         this.panel2.Controls.Add(this.lblEarliestData);
         this.panel2.Controls.Add(this.lblRange);
         this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel2.Location = new System.Drawing.Point(3, 3);
         this.panel2.Name = "panel2";
         this.panel2.Size = new System.Drawing.Size(898, 29);
         this.panel2.TabIndex = 29;
         // 
         // lblLatestDate
         // 
         this.lblLatestDate.Location = new System.Drawing.Point(572, 8);
         this.lblLatestDate.Name = "lblLatestDate";
         this.lblLatestDate.Size = new System.Drawing.Size(162, 13);
         this.lblLatestDate.TabIndex = 23;
         this.lblLatestDate.Text = "N/A";
         // 
         // lblEarliestDate
         // 
         this.lblEarliestDate.Location = new System.Drawing.Point(317, 8);
         this.lblEarliestDate.Name = "lblEarliestDate";
         this.lblEarliestDate.Size = new System.Drawing.Size(129, 13);
         this.lblEarliestDate.TabIndex = 24;
         this.lblEarliestDate.Text = "N/A";
         // 
         // lblLatestData
         // 
         this.lblLatestData.Location = new System.Drawing.Point(431, 7);
         this.lblLatestData.Name = "lblLatestData";
         this.lblLatestData.Size = new System.Drawing.Size(138, 15);
         this.lblLatestData.TabIndex = 21;
         this.lblLatestData.Text = "Latest data:";
         this.lblLatestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // lblEarliestData
         // 
         this.lblEarliestData.Location = new System.Drawing.Point(165, 7);
         this.lblEarliestData.Name = "lblEarliestData";
         this.lblEarliestData.Size = new System.Drawing.Size(147, 15);
         this.lblEarliestData.TabIndex = 22;
         this.lblEarliestData.Text = "Earliest data:";
         this.lblEarliestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // lblRange
         // 
         this.lblRange.Location = new System.Drawing.Point(7, 7);
         this.lblRange.Name = "lblRange";
         this.lblRange.Size = new System.Drawing.Size(125, 15);
         this.lblRange.TabIndex = 20;
         this.lblRange.Text = "PC storage range";
         // 
         // tableLayoutPanel2
         // 
         this.tableLayoutPanel2.ColumnCount = 2;
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
         this.tableLayoutPanel2.Controls.Add(this.lbAllData, 0, 0);
         this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 208);
         this.tableLayoutPanel2.Name = "tableLayoutPanel2";
         this.tableLayoutPanel2.RowCount = 1;
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
         this.tableLayoutPanel2.Size = new System.Drawing.Size(898, 39);
         this.tableLayoutPanel2.TabIndex = 5;
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.btnExport);
         this.panel1.Controls.Add(this.btnExportExcel);
         this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel1.Location = new System.Drawing.Point(183, 3);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(712, 33);
         this.panel1.TabIndex = 5;
         // 
         // btnExport
         // 
         this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.btnExport.Location = new System.Drawing.Point(558, 3);
         this.btnExport.Name = "btnExport";
         this.btnExport.Size = new System.Drawing.Size(150, 27);
         this.btnExport.TabIndex = 0;
         this.btnExport.Text = "Export CSV";
         this.btnExport.UseVisualStyleBackColor = true;
         this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
         // 
         // btnExportExcel
         // 
         this.btnExportExcel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.btnExportExcel.Location = new System.Drawing.Point(403, 3);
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
         this.lbAllData.Size = new System.Drawing.Size(174, 39);
         this.lbAllData.TabIndex = 2;
         this.lbAllData.Text = "All Data";
         this.lbAllData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // uegSummary
         // 
         this.uegSummary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.uegSummary.Controls.Add(this.ultraExpandableGroupBoxPanel1);
         this.uegSummary.ExpandedSize = new System.Drawing.Size(898, 164);
         this.uegSummary.Location = new System.Drawing.Point(3, 38);
         this.uegSummary.Name = "uegSummary";
         this.uegSummary.Size = new System.Drawing.Size(898, 164);
         this.uegSummary.TabIndex = 1;
         this.uegSummary.Text = "Summary";
         this.uegSummary.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
         // 
         // ultraExpandableGroupBoxPanel1
         // 
         this.ultraExpandableGroupBoxPanel1.Controls.Add(this.livSummary);
         this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 20);
         this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
         this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(894, 142);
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
         this.livSummary.Size = new System.Drawing.Size(894, 142);
         this.livSummary.TabIndex = 1;
         this.livSummary.UseCompatibleStateImageBehavior = false;
         this.livSummary.View = System.Windows.Forms.View.Details;
         // 
         // columnHeader5
         // 
         this.columnHeader5.Width = 0;
         // 
         // columnHeader1
         // 
         this.columnHeader1.Text = "Column";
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
         this.livDeviceReading.Size = new System.Drawing.Size(898, 396);
         this.livDeviceReading.TabIndex = 0;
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
         // ultraTabPageControl2
         // 
         this.ultraTabPageControl2.Controls.Add(this.zedGraphControl);
         this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
         this.ultraTabPageControl2.Name = "ultraTabPageControl2";
         this.ultraTabPageControl2.Size = new System.Drawing.Size(904, 652);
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
         this.zedGraphControl.ScrollGrace = 0;
         this.zedGraphControl.ScrollMaxX = 0;
         this.zedGraphControl.ScrollMaxY = 0;
         this.zedGraphControl.ScrollMaxY2 = 0;
         this.zedGraphControl.ScrollMinX = 0;
         this.zedGraphControl.ScrollMinY = 0;
         this.zedGraphControl.ScrollMinY2 = 0;
         this.zedGraphControl.SelectModifierKeys = System.Windows.Forms.Keys.None;
         this.zedGraphControl.Size = new System.Drawing.Size(904, 652);
         this.zedGraphControl.TabIndex = 1;
         this.zedGraphControl.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zedGraphControl_ContextMenuBuilder);
         this.zedGraphControl.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.zedGraphControl_ZoomEvent);
         // 
         // timCurrentTimer
         // 
         this.timCurrentTimer.Enabled = true;
         this.timCurrentTimer.Interval = 1000;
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
         this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
         this.menuStrip1.Size = new System.Drawing.Size(906, 24);
         this.menuStrip1.TabIndex = 22;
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
         appearance1.BackColor2 = System.Drawing.Color.DarkGray;
         appearance1.FontData.BoldAsString = "True";
         appearance1.ForeColor = System.Drawing.Color.Red;
         this.utabControl.Appearance = appearance1;
         this.utabControl.Controls.Add(this.ultraTabSharedControlsPage1);
         this.utabControl.Controls.Add(this.ultraTabPageControl1);
         this.utabControl.Controls.Add(this.ultraTabPageControl2);
         this.utabControl.Dock = System.Windows.Forms.DockStyle.Fill;
         this.utabControl.Location = new System.Drawing.Point(0, 24);
         this.utabControl.Name = "utabControl";
         this.utabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
         this.utabControl.Size = new System.Drawing.Size(906, 684);
         this.utabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.WindowsXPTab;
         this.utabControl.TabIndex = 23;
         this.utabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.WindowsXPTab;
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
         this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(904, 652);
         // 
         // frm_dl180
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.Silver;
         this.ClientSize = new System.Drawing.Size(906, 708);
         this.Controls.Add(this.utabControl);
         this.Controls.Add(this.menuStrip1);
         this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "frm_dl180";
         this.Load += new System.EventHandler(this.frm_dl180_Load);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_dl180_FormClosing);
         this.ultraTabPageControl1.ResumeLayout(false);
         this.tableLayoutPanel1.ResumeLayout(false);
         this.panel2.ResumeLayout(false);
         this.tableLayoutPanel2.ResumeLayout(false);
         this.panel1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.uegSummary)).EndInit();
         this.uegSummary.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
         this.ultraTabPageControl2.ResumeLayout(false);
         this.menuStrip1.ResumeLayout(false);
         this.menuStrip1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.utabControl)).EndInit();
         this.utabControl.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

        }
    }
}

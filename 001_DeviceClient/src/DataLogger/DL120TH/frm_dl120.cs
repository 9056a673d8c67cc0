/*
 * A window for one logger device. It builds its table and summary columns from the device
 * definition, loads stored readings for a time range picked in a dialog, lists them with the
 * maximum, minimum and average of each column, and plots them on a ZedGraph chart. The constructor
 * creates one summary row per defined column, keyed by the raw column name, before any data
 * exists; prepareData later fills those rows by matching that key. _selectedDeviceReadings is the
 * shared state: prepareData sets it, and the mouse-move handler and the line colour redraw read
 * it. A GET command written to the command table is polled until the device side marks it done or
 * failed, and then the stored-range labels are refreshed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace DeviceClient.DataLogger.DL120TH
{
    /// <summary>
    /// Builds on DeviceFormBase, which holds the device record (_deviceVO and DeviceVO) and the
    /// chart, export and range-label helpers that this form forwards to.
    /// </summary>
    public class frm_dl120 : DeviceFormBase
    {
        /// <summary>
        /// Stays null until prepareData finds at least one reading, and each later successful load
        /// replaces it as a whole. It may therefore be null when the chart handlers read it.
        /// </summary>
        private List<Device_readingVO> _selectedDeviceReadings;
        private System.Windows.Forms.Timer timCurrentTimer;
        /// <summary>
        /// Created once in the constructor and reused for every "Data reading" click. The closing
        /// handler disposes it and sets it to null.
        /// </summary>
        private frm_Time_Range _frm_Time_Range;
        private System.ComponentModel.IContainer components;
        private ZedGraph.ZedGraphControl zedGraphControl;
        private System.Windows.Forms.ListView livDeviceReading;
        private ColumnHeader colRecordTime;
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
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolStripMenuItem menuItemBackgroundColor;
        private ToolStripMenuItem menuItemWhite;
        private ToolStripMenuItem menuItemBlack;
        private ToolStripMenuItem menuItemGrid;
        private ToolStripMenuItem menuItemxAxis;
        private ToolStripMenuItem menuItemyAxis;
        private ToolStripMenuItem menuItemSaveImage;
        private Label lbAllData;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btnExport;
        private Panel panel1;
        private ToolStripMenuItem menuItemDownloadData;
        private Panel panel2;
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

        public frm_dl120(string device_label, DMSShare.Data.VO.DeviceVO deviceVO)
            : base(device_label, deviceVO)
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
            uegSummary.Expanded = false;
            // The language is applied to the whole form first, and then intiControl sets each menu
            // and label text explicitly from its key.
            Culture.ChangeLanguage(this);
            intiControl();
            this.Text = device_label;

            zedGraphControl.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseMoveEvent);
            zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(zedGraphControl_ContextMenuBuilderEvent);
            zedGraphControl.Enabled = false;
            // Passing null draws the chart with its axis titles before any reading is loaded.
            // prepareData calls this again with the real list.
            PrepareGraph(null);

            // The designer's four fixed columns are dropped. Record time always comes first, then
            // one column per defined measurement, so the column order matches the subitem order
            // that prepareData adds.
            livDeviceReading.Columns.Clear();
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO deviceDefinationDAO = new Device_definationDAO(conn);

                Device_definationVO deviceDefinationVO = deviceDefinationDAO.Get(deviceVO.Device_defination_id);
                ColumnWrapper columnWrapper = new ColumnWrapper(deviceVO.Device_defination_id);
                // The definition is read at positions 1 to 10, and the first empty name ends the
                // list. prepareData uses the same bounds and stop rule, so table columns, summary
                // rows and reading subitems stay aligned.
                for (int i = 1; i < 11; i++)
                {
                    string colName = deviceDefinationVO.getColumnName(i);
                    if (colName == "")
                        break;
                    livDeviceReading.Columns.Add(Culture.GetText(null, colName) + " " + columnWrapper.getColumnUnit(colName), 150);

                    // The row's own text is the raw column name and sits in the zero-width first
                    // summary column; prepareData finds the row by this key. Subitem 1 is the
                    // shown label with its unit, and subitems 2 to 4 are blank until a load fills
                    // maximum, minimum and average.
                    ListViewItem lvitem = new ListViewItem(colName);
                    lvitem.SubItems.Add(Culture.GetText(null, colName) + " " + columnWrapper.getColumnUnit(colName));
                    lvitem.SubItems.Add("");
                    lvitem.SubItems.Add("");
                    lvitem.SubItems.Add("");
                    livSummary.Items.Add(lvitem);
                }
            }
            _frm_Time_Range = new frm_Time_Range(_deviceVO);
            // Every confirmed choice in the range dialog comes back through this handler into
            // prepareData.
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);

            if (!GeneralHelper.isRegister())
            {
                // The designer also sets this item to Visible = false, so this only changes its
                // enabled state.
                menuItemEmailAlert.Enabled = false;
            }
            syncZero = true;

            // The two date labels are handed to the base class. The same call runs again at the
            // end of CreateGetCommand, so the labels follow newly downloaded data.
            initReading(false, lblEarliestDate, lblLatestDate);
        }
        /// <summary>
        /// Sets the shown text of menus, buttons, tabs and labels from text keys.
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
            // The point Show and Hide items reuse the line keys, so they show the same words as
            // the line items.
            menuItemShowPoint.Text = Culture.GetText(null, "menuItemShowLine");
            menuItemHidePoint.Text = Culture.GetText(null, "menuItemHideLine");
            menuItemPrint.Text = Culture.GetText(null, "menuItemPrint");
            menuItemSaveImage.Text = Culture.GetText(null, "menuItemSaveImage");
            menuItemUndoZoom.Text = Culture.GetText(null, "menuItemUndoZoom");
            menuItemZoomOut.Text = Culture.GetText(null, "menuItemZoomOut");

            btnExport.Text = Culture.GetText(null, "btnExport");
            btnExportExcel.Text = Culture.GetText(null, "btnExportExcel");
            // Tab 0 is the data page and tab 1 is the graph page, in the order the designer adds
            // them.
            utabControl.Tabs[0].Text = Culture.GetText(null, "DATA");
            utabControl.Tabs[1].Text = Culture.GetText(null, "GRAPH");
            lbAllData.Text = Culture.GetText(null, "ALL_DATA");
            uegSummary.Text = Culture.GetText(null, "SUMMARY");
            // Column 0 of the summary is the hidden key column and keeps no header text.
            livSummary.Columns[1].Text = Culture.GetText(null, "MEASUREMENT");
            livSummary.Columns[2].Text = Culture.GetText(null, "MAX_VALUE");
            livSummary.Columns[3].Text = Culture.GetText(null, "MIN_VALUE");
            livSummary.Columns[4].Text = Culture.GetText(null, "AVG_VALUE");
            lblRange.Text = Culture.GetText(null, "PC_RANGE");
            lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
        }

        /********************************* Mouse Event ********************************/
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // Forwards to the base handler with the currently loaded readings, which are null
            // before the first successful load.
            return zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
        }
        private void zedGraphControl_ContextMenuBuilderEvent(ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            base.zedGraphControl_ContextMenuBuilderEvent(control, menuStrip, mousePt, objState);
        }

        /********************************* Event for Time Range Setting ********************************/
        private void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            // disable all the control
            _frm_Time_Range.disableForm(true);
            {
                // The dialog stays locked while the query and list filling run, and this step is
                // skipped when the user cancelled.
                if (_frm_Time_Range.IsCancel == false)
                {
                    prepareData();
                }
            }
            _frm_Time_Range.disableForm(false);
        }

        /// <summary>
        /// Reads the definition and the readings on one connection and closes it before any UI
        /// work. On an empty or null result it only shows a message, so the table, summary and
        /// chart keep their previous content.
        /// </summary>
        private void prepareData()
        {
            ArrayList deviceReadings;
            Device_definationVO deviceDefinationVO = null;
            Device_definationDAO deviceDefinationDAO;
            Device_readingDAO deviceReadingDAO;
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                deviceDefinationDAO = new Device_definationDAO(conn);
                deviceDefinationVO = deviceDefinationDAO.Get(_deviceVO.Device_defination_id);

                deviceReadingDAO = new Device_readingDAO(conn);
                // Both range limits are sent as "yyyy-MM-dd HH:mm:ss" text. DownloadAll skips the
                // range and fetches every reading of the device.
                if (!_frm_Time_Range.DownloadAll)
                    deviceReadings = deviceReadingDAO.GetByPeriod(DeviceVO.Device_id, _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"), _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                else
                    deviceReadings = deviceReadingDAO.GetAll(DeviceVO.Device_id);
            }
            if (deviceReadings != null && deviceReadings.Count > 0)
            {
                livDeviceReading.Items.Clear();
                // The untyped ArrayList is copied into a typed list. Each element is cast to
                // Device_readingVO, so an element of another type would throw here.
                _selectedDeviceReadings = new List<Device_readingVO>();
                ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);

                foreach (Device_readingVO device_readingVO in deviceReadings)
                {
                    _selectedDeviceReadings.Add(device_readingVO);
                }
                // Only slots 0 to 9 are used, indexed by column position minus one. avg holds a
                // running sum until it is divided by count.
                double[] min = new double[11];
                double[] max = new double[11];
                double[] avg = new double[11];
                int count = 0;
                foreach (Device_readingVO deviceReadingVO in _selectedDeviceReadings)
                {
                    // Record time is shown day first, as dd-MM-yyyy HH:mm:ss, which differs from
                    // the query format.
                    ListViewItem item = new ListViewItem(deviceReadingVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                    for (int i = 1; i < 11; i++)
                    {
                        string colName = deviceDefinationVO.getColumnName(i);
                        if (colName == "")
                            break;
                        item.SubItems.Add(deviceReadingVO.getReading(columnWrapper.getColumn(colName)).ToString());
                        // The first reading seeds minimum and maximum for every column. For
                        // example, readings 20.5, 22.0 and 21.0 give min 20.5, max 22.0 and a sum
                        // of 63.5.
                        if (count == 0)
                        {
                            min[i - 1] = deviceReadingVO.getReading(columnWrapper.getColumn(colName));
                            max[i - 1] = deviceReadingVO.getReading(columnWrapper.getColumn(colName));
                            avg[i - 1] = 0.0;
                        }
                        if (min[i - 1] > deviceReadingVO.getReading(columnWrapper.getColumn(colName)))
                        {
                            min[i - 1] = deviceReadingVO.getReading(columnWrapper.getColumn(colName));
                        }
                        if (max[i - 1] < deviceReadingVO.getReading(columnWrapper.getColumn(colName)))
                        {
                            max[i - 1] = deviceReadingVO.getReading(columnWrapper.getColumn(colName));
                        }
                        avg[i - 1] += deviceReadingVO.getReading(columnWrapper.getColumn(colName));
                    }
                    count++;
                    livDeviceReading.Items.Add(item);
                }
                // Column 1 is the first measurement column, because column 0 is record time.
                UtilHelper.formatListView(livDeviceReading, 1);

                if (_deviceVO.Device_defination_id == 1)
                {
                    // select column which have High and Low
                    UtilHelper.formatListView(livDeviceReading, 2);
                    UtilHelper.formatListView(livDeviceReading, 3);
                }
                // The dialog is closed only after a non-empty load. When nothing comes back it
                // stays open, so another range can be chosen.
                _frm_Time_Range.Close();
                _frm_Time_Range.Enabled = true;

                for (int i = 1; i < 11; i++)
                {
                    string colName = deviceDefinationVO.getColumnName(i);
                    if (colName == "")
                        break;
                    // The summary row is found by its key text. A column with no matching row
                    // keeps no values.
                    foreach (ListViewItem item in livSummary.Items)
                    {
                        if (item.Text == colName)
                        {
                            // Maximum and minimum use default number formatting, while the average
                            // is rounded to two decimals. Continuing the example: 63.5 / 3 is
                            // shown as 21.17.
                            item.SubItems[2].Text = max[i - 1].ToString();
                            item.SubItems[3].Text = min[i - 1].ToString();
                            if (count > 0)
                                item.SubItems[4].Text = (avg[i - 1] / count).ToString("N2");
                            break;
                        }
                    }
                }

                PrepareGraph(_selectedDeviceReadings);
            }
            else
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
            }
        }

        /********************************* Events for Graphing ********************************/
        private void PrepareGraph(List<Device_readingVO> deviceReadingVOs)
        {
            List<bool> isY2Axis = new List<bool>();
            isY2Axis.Add(false);    // temperature 
            isY2Axis.Add(true);     // Relative H
            isY2Axis.Add(false);    // Dew Point
            string Y1Axis = "";
            string Y2Axis = "";
            ColumnWrapper columnWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
            // Definition 2 gets only a temperature title, and its right-axis title stays empty.
            // Every other definition combines temperature and dew point on the left axis and puts
            // humidity on the right.
            if (_deviceVO.Device_defination_id == 2)
            {
                Y1Axis = string.Format("{0}{1}", Culture.GetText(null, "TEMPERATURE"), columnWrapper.getColumnUnit("TEMPERATURE"));
            }
            else
            {
                Y1Axis = String.Format("{0}{1} / {2}{3}", Culture.GetText(null, "TEMPERATURE"), columnWrapper.getColumnUnit("TEMPERATURE"), Culture.GetText(null, "DEW_POINT"), columnWrapper.getColumnUnit("DEW_POINT"));
                Y2Axis = String.Format("{0}{1}", Culture.GetText(null, "HUMIDITY"), columnWrapper.getColumnUnit("HUMIDITY"));
            }
            CreateGraph(deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis);
        }

        /// <summary>
        /// The background colour comes from the White check (white if checked, otherwise black),
        /// and the grid flags come from the two axis checks. A redraw therefore keeps the user's
        /// choices, while the line check marks are reset to "shown".
        /// </summary>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs, string Y1Axis, string Y2Axis, List<bool> isY2Axis)
        {
            Color color;
            if (menuItemWhite.Checked)
                color = Color.FromArgb(255, 255, 255);
            else
                color = Color.FromArgb(0, 0, 0);

            CreateGraph(zedGraphControl, deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis, color, menuItemxAxis.Checked, menuItemyAxis.Checked);
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
        }

        /********************************* Create Get Command ********************************/
        protected override bool CreateGetCommand()
        {
            CommandDAO commandDAO = null;
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = DeviceVO.Device_id;
            commandVO.Command_type = "GET";
            commandVO.Object_type = "DL120THType";

            int i = 0;
            bool isTimeout = false;
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(conn);
                commandVO = commandDAO.Create(commandVO);
            }

            // Each poll opens a new connection. The command row is replaced by the fresh copy, so
            // Result and Return_val always come from the latest read.
            while (i < 1200)
            {
                using (var conn = DBConnUtil.Instance().GetConn())
                {
                    commandDAO = new CommandDAO(conn);
                    commandVO = commandDAO.Get(commandVO.id);
                }
                // If the row is no longer found, the loop stops with isTimeout false and the
                // "check device" message is shown.
                if (commandVO == null)
                    break;
                // 1- command efficient, 2- command timeout
                if (commandVO.Result == 1)
                {
                    // Despite its name, isTimeout is true here on completion, and it is what the
                    // method returns.
                    isTimeout = true;
                    if (commandVO.Return_val == "-1")
                    {
                        MessageBox.Show(Culture.GetText(null, "DUPLICATE"), Culture.GetText(null, "DMS"));
                        // A Return_val of "-1" ends the method at once with false and skips the
                        // range-label refresh below.
                        return false;
                    }
                    break;
                }
                else if (commandVO.Result == 2)
                {
                    isTimeout = false;
                    break;
                }
                i++;
                System.Threading.Thread.Sleep(100);
                System.Windows.Forms.Application.DoEvents();
            }
            // The loop ends with isTimeout false when Result is 2, when the row is gone, or after
            // all 1200 polls pass without a result.
            if (!isTimeout)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
            }
            else
            {
                // Return_val is parsed as an integer, and any value above zero counts as a
                // successful download.
                if (GeneralHelper.ToInt(commandVO.Return_val) > 0)
                    MessageBox.Show(Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));
                else
                    MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));
            }
            initReading(false, lblEarliestDate, lblLatestDate);

            return isTimeout;
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            zedGraphControl.SaveAs();
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            // Exports what the table currently shows; the database is not queried again.
            exportCSV(livDeviceReading);
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            exportXLS(livDeviceReading);
        }

        /// <summary>
        /// Reloads the device record before the dialog so it edits current values, and again
        /// afterwards so this form holds whatever the dialog saved.
        /// </summary>
        private void menuItemSetting_Click(object sender, System.EventArgs e)
        {
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO DeviceDAO = new DeviceDAO(conn);
                SetDeviceVO(DeviceDAO.Get(DeviceVO.Device_id));
            }

            frm_dl120_setting frm_dl120_setting = new frm_dl120_setting(this.Text, DeviceVO);
            frm_dl120_setting.ShowDialog();

            using (var conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO DeviceDAO = new DeviceDAO(conn);
                SetDeviceVO(DeviceDAO.Get(DeviceVO.Device_id));
            }
            frm_dl120_setting.Dispose();

        }

        private void menuItemReading_Click(object sender, EventArgs e)
        {
            // Refreshes the dialog's labels and shows it modally. A confirmed choice comes back
            // through ConfirmedDateTime.
            _frm_Time_Range.ReloadLabel();
            _frm_Time_Range.ShowDialog();
        }

        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
            frm_device_email frm_device_email = new frm_device_email(DeviceVO);
            frm_device_email.ShowDialog();
            frm_device_email.Dispose();
        }

        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            frm_color frm_color = new frm_color(DeviceVO);
            frm_color.ShowDialog();
            frm_color.Dispose();
            // Redraws from the loaded readings once the dialog closes, so the chart picks up the
            // change. Before the first load, nothing is redrawn.
            if (_selectedDeviceReadings != null)
                PrepareGraph(_selectedDeviceReadings);
        }

        #region Zed chart event


        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            zedGraphControl.DoPrint();
        }

        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            // Both zoom items act on the first pane only: ZoomOut steps back one zoom level, and
            // ZoomOutAll returns to the full view.
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane pane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOut(pane);
            }
        }

        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane pane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOutAll(pane);

            }
        }

        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dl120));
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
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 183F));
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
            this.panel1.Location = new System.Drawing.Point(186, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(881, 33);
            this.panel1.TabIndex = 4;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(726, 3);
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
            this.btnExportExcel.Location = new System.Drawing.Point(570, 3);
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
            this.lbAllData.Size = new System.Drawing.Size(177, 39);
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
            this.uegSummary.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Excel2003;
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
            this.lblRange.Size = new System.Drawing.Size(164, 15);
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
            this.lblEarliestDate.Location = new System.Drawing.Point(307, 8);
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
            this.lblEarliestData.Size = new System.Drawing.Size(147, 15);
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
            this.zedGraphControl.ScrollGrace = 0;
            this.zedGraphControl.ScrollMaxX = 0;
            this.zedGraphControl.ScrollMaxY = 0;
            this.zedGraphControl.ScrollMaxY2 = 0;
            this.zedGraphControl.ScrollMinX = 0;
            this.zedGraphControl.ScrollMinY = 0;
            this.zedGraphControl.ScrollMinY2 = 0;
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
            this.utabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.WindowsVista;
            this.utabControl.TabIndex = 1;
            this.utabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.WindowsVista;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Data";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Graph";
            this.utabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.utabControl.TabSize = new System.Drawing.Size(50, 30);
            this.utabControl.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.utabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Square;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1076, 615);
            // 
            // frm_dl120
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(1078, 669);
            this.Controls.Add(this.utabControl);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm_dl120";
            this.Text = "DL120";
            this.Load += new System.EventHandler(this.frm_dl120_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_dl120_FormClosing);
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

        private void frm_dl120_Load(object sender, System.EventArgs e)
        {
        }

        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both zoom items start disabled in the designer. They are enabled while the pane's zoom
        /// stack holds at least one state and disabled again once it is empty.
        /// </summary>
        void zedGraphControl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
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
            // Shows frmDownload modally.
            frmDownload.ShowDialog();
        }

        private void menuItemShowLine_Click(object sender, EventArgs e)
        {
            // The Show and Hide items act as an exclusive pair, so exactly one is checked. The
            // base overload then applies the choice to the chart.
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
            // Works like the line pair, but for the chart points. CreateGraph does not reset these
            // check marks.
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

        private void whiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The White check is what CreateGraph reads for the background, so it must be set
            // before any later redraw.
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

        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the check first and then passes the new state. CreateGraph reads the same
            // check, so the grid choice holds after a redraw.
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
            // Saves the chart as an image through a file dialog, while btnSaveFile uses the
            // control's general SaveAs.
            zedGraphControl.SaveAsBitmap();
        }

        private void frm_dl120_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Disposes the reused range dialog and sets it to null. Any exception is swallowed
                // so that the window still closes.
                if (_frm_Time_Range != null)
                {
                    _frm_Time_Range.Dispose();
                    _frm_Time_Range = null;
                }

            }
            catch
            { }
        }
    }
}

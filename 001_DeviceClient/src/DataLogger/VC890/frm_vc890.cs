/*
 * A Windows Forms window for one data-logging meter. It loads stored readings from SQLite for a
 * chosen time range and measurement column, then lists each reading with its unit, range,
 * sub-value or comparison-mode fields. It also fills a max/min/average summary and plots the
 * readings with ZedGraph, or switches to a live mode driven by a timer. The time-range dialog's
 * ConfirmedDateTime event drives every load, and the stop dialog's StopDownload event clears the
 * download flag in the device's JSON settings and saves it. updateUI rereads the device record
 * after each of these so the stop menu and the date labels follow the stored state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Data;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using DeviceClient.Util;
using ZedGraph;
using System.Data.SQLite;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using System.Collections;
using Label = System.Windows.Forms.Label;
using Culture = DeviceClient.Util.Culture;


namespace DeviceClient.DataLogger.VC890
{
    public partial class frm_vc890 : DeviceFormBase
    {
        private const int PROGRESS_BAR_MAX_WIDTH = 440;
        private const int REAL_TIME_SECONDS_BEFORE = 1;
        private const double REAL_TIME_PAN_INTERVAL = 0.1;
        private const double REAL_TIME_INITIAL_PERIOD = 30d;
        private const int ROLLING_POINT = 1000;
        private const int REAL_TIME_SHOW_TIME_THRESHOLD = 10;

        private bool _isSetupEnter;
        /// <summary>
        /// The readings behind both the list and the chart. It is replaced with a new list on every
        /// history load that returns rows and on entering real-time mode, and it is handed to the
        /// mouse-move handler so lookups use the same readings CreateGraph drew.
        /// </summary>
        private List<Device_readingVO> _selectedDeviceReadings;
        /// <summary>
        /// Created once in the constructor and reused for the life of the form. Its
        /// ConfirmedDateTime event is the only place in this class where readings are loaded or
        /// real-time mode is started.
        /// </summary>
        private frm_vc890_Time_Range _frm_Time_Range;
        private frm_stop frm_Stop;
        private ZedGraph.Axis.ScaleFormatHandler scaleHandler;
        private ColumnWrapper wrapper;
        /// <summary>
        /// Set true only when real-time mode is started from the time-range dialog, and false by a
        /// confirmed history request. The History caption on lblMode is written only while this is
        /// false.
        /// </summary>
        private bool isLiveData;
        private bool _pauseUpdate;
        private bool _disableUpdate;
        /// <summary>
        /// The reading column chosen in the time-range dialog. It selects both the database column
        /// colN_reading used in the query and the unit text from GetDisplayUnit.
        /// </summary>
        private int CurrentMeasurementUnit;
        /// <summary>
        /// These four statistics fields are reset to zero when a history load returns rows and when
        /// real-time mode starts.
        /// </summary>
        private double rMin;
        private double rMax;
        private double rTotal;
        private double rCount;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerLiveData;
        private ZedGraphControl zedGraphControl;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem deviceToolStripMenuItem;
        private ToolStripMenuItem menuItemSetting;
        private ToolStripMenuItem chartToolStripMenuItem;
        private ToolStripMenuItem menuItemPrint;
        private ToolStripMenuItem menuItemZoomOut;
        private ToolStripMenuItem menuItemUndoZoom;
        private UltraTabControl utabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private Button btnExportExcel;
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
        private Label lblMode;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btnExport;
        private Panel panel1;
        private Panel panel2;
        private Label lblRange;
        private Label lblLatestDate;
        private Label lblEarliestDate;
        private Label lblLatestData;
        private Label lblEarliestData;
        private ToolStripMenuItem menuItemLineDisplay;
        private ToolStripMenuItem menuItemShowLine;
        private ToolStripMenuItem menuItemHideLine;
        private ToolStripMenuItem menuItemStopDownload;
        private ToolStripMenuItem menuItemReading;
        private ToolStripMenuItem menuItemEmailAlert;
        private System.Windows.Forms.Timer tmrRealTimeDownload;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panel5;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Panel panel6;
        private Panel panel7;
        private Button btn_display;
        private ListView livDeviceReading;
        private ColumnHeader colRecordTime;
        private ColumnHeader colReading;
        private ColumnHeader colUnit;
        private Panel panel_display;
        private Button btn_record;
        private Button btn_back_realtime;
        private ColumnHeader colFunction;
        private ColumnHeader colMode;
        private ToolStripMenuItem menuItemDownloadData;
        private Label lblWarning;
        private Label lblDelta;
        private Label lblHold;
        private Label lblReadingBar;
        private Label lblRange5Value;
        private Label lblRange4Value;
        private Label lblRange3Value;
        private Label lblRange2Value;
        private Label lblRange1Value;
        private Label lblMaxMinAvg;
        private Label lblReadingUnit2;
        private Label lblSubMode;
        private Label lblRangeValue;
        private Label lblManualOrAuto;
        private Label lblReading1Unit;
        private Label lblReading1;
        private ColumnHeader colRange;
        private ColumnHeader colSubValue;
        private Button btnNGBeep;
        private Button btnSelect;
        private Button btnAutoRange;
        private Button btnManualRange;
        private Button btnRel;
        private Button btnPassBeep;
        private Button btnHold;
        private Button btnExitMax;
        private Button btnMaxMinAvg;
        private Button btnLight;
        private Button btnLoadLogNoCOMPData;
        private Panel pl_button;
        private Button btnLoadLogCOMPData;
        private Button btnClearLogNoCOMPData;
        private Button btnClearLogCOMPData;
        private Button btnContinueLogData;
        private Button btnSingleLogData;
        private Label lblDeviceControl;
        private Button btnCOMPValue;
        private Panel plCOMPSetting;
        private NumericUpDown numericUpDownCompModeMin;
        private NumericUpDown numericUpDownCompModeMax;
        private ComboBox cbInnerOuter;
        private Button btnSetupEnter;
        private Label lblInnerOuter;
        private Label lblHighLimit;
        private Label lblLowLimit;
        private Button btnCOMPSetting;
        private Button btn_plCOMPSetting_close;
        private Label lblDisplayCOMPResult;
        private Label lblDisplayCOMP;
        private Label lblDisplayInnerOuter;
        private ToolStripMenuItem menuItemChartPoint;
        private ToolStripMenuItem menuItemShowPoint;
        private ToolStripMenuItem menuItemHidePoint;
        private Label lblReading2;
        private Label lblReading3;
        private Label lblReading5;
        private Label lblReading4;
        private Label lblRange6Value;
        private PictureBox pb_battery;
        private Label lblMisPlug;
        private Label lblDCAC;
        private ToolStripMenuItem menuItemDeviceSetting;
        private Label lblReading6;
        private Label lblLowPass;
        private Label lblMessage;
        private System.Windows.Forms.Timer tiMessage;
        private PictureBox pbDiode;
        private PictureBox pbSound;
        private Label lblMessage2;

        private bool _compModeSettingNeedUpdate = true;

        private log4net.ILog  _logger = LoggerManager.Instance().GetLogger(typeof(frm_vc890));
        /// <summary>
        /// Both range ends start at 1 January 1900 until a range is confirmed. Real-time mode sets
        /// both to the moment it starts.
        /// </summary>
        private DateTime fromTime = new DateTime(1900, 1, 1);
        private DateTime toTime = new DateTime(1900, 1, 1);
        private bool lastData = true;
        /// <summary>
        /// Starts one hour in the past, so it is already earlier than the current time when the
        /// form opens.
        /// </summary>
        private DateTime _nextUpdate = DateTime.Now.AddHours(-1);
        /// <summary>
        /// Both XDate values start at 65537, the same number that the reading query and the row
        /// loop below exclude.
        /// </summary>
        private XDate _beforeViewAllMinDate = 65537;
        private XDate _beforeViewAllMaxDate = 65537;

        public frm_vc890(string device_label, DeviceVO deviceVO)
            : base(device_label, deviceVO)
        {
            InitializeComponent();
            // The summary panel starts collapsed; its list is only filled after a successful
            // history load.
            uegSummary.Expanded = false;

            _deviceVO = deviceVO;

            wrapper = new ColumnWrapper(_deviceVO.Device_defination_id);

            Culture.ChangeLanguage(this);
            this.Text = device_label;

            // The handler is attached once here because the same dialog instance is reopened
            // rather than recreated.
            _frm_Time_Range = new frm_vc890_Time_Range(_deviceVO);
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);

            //Initialise the frm_stop form
            this.frm_Stop = new frm_stop();
            frm_Stop.StopDownload += new EventHandler(frm_Stop_StopDownload);

            intiControl();

            // The designer columns are replaced with seven localized ones. A history load rebuilds
            // these same seven and may append four comparison columns after them.
            livDeviceReading.Columns.Clear();
            livDeviceReading.Items.Clear();

            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 120);            
            livDeviceReading.Columns.Add(Culture.GetText(null, "FUNCTION"), 70);
            livDeviceReading.Columns.Add(Culture.GetText(null, "READING"), 60);
            livDeviceReading.Columns.Add(Culture.GetText(null, "UNIT"), 40);
            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc890_range"), 50);
            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc890_subValue"), 70);
            livDeviceReading.Columns.Add(Culture.GetText(null, "MODE"), 50);

            // The connection is disposed right after updateUI, which reloads the device row before
            // the form is first shown.
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
            }

            // Email alerts stay disabled unless GeneralHelper reports the installation as
            // registered.
            if (!GeneralHelper.isRegister())
            {
                menuItemEmailAlert.Enabled = false;
            }

            this.syncZero = true;

            // The real-time timer stays off until the time-range dialog confirms a real-time
            // request.
            tmrRealTimeDownload.Enabled = false;
            ResetDisplay(false);

            // Selects the first entry so the combo box does not start with no selection.
            cbInnerOuter.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets the captions of the menus, tabs, summary columns and labels from Culture text keys.
        /// The point show and hide items reuse the line show and hide keys, so both submenus show
        /// the same words.
        /// </summary>
        private void intiControl()
        {
            chartToolStripMenuItem.Text = Culture.GetText(null, "chartToolStripMenuItem");
            deviceToolStripMenuItem.Text = Culture.GetText(null, "deviceToolStripMenuItem");
            menuItemSetting.Text = Culture.GetText(null, "menuItemRecordSetting");
            menuItemReading.Text = Culture.GetText(null, "menuItemReading");
            menuItemStopDownload.Text = Culture.GetText(null, "menuItemStopDownload");
            menuItemDownloadData.Text = Culture.GetText(null, "menuItemDownloadData");
            menuItemEmailAlert.Text = Culture.GetText(null, "menuItemEmailAlert");
            menuItemDeviceSetting.Text = Culture.GetText(null, "menuItemDeviceSetting");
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
            // Tab 0 holds the reading list and tab 1 the chart.
            this.utabControl.Tabs[0].Text = Culture.GetText(null, "DATA");
            this.utabControl.Tabs[1].Text = Culture.GetText(null, "GRAPH");
            lblMode.Text = "";
            this.uegSummary.Text = Culture.GetText(null, "SUMMARY");
            // Summary column 0 is left untitled; it lines up with the empty first cell of the
            // summary row added after a load.
            this.livSummary.Columns[1].Text = Culture.GetText(null, "MEASUREMENT");
            this.livSummary.Columns[2].Text = Culture.GetText(null, "MAX_VALUE");
            this.livSummary.Columns[3].Text = Culture.GetText(null, "MIN_VALUE");
            this.livSummary.Columns[4].Text = Culture.GetText(null, "AVG_VALUE");
            this.lblRange.Text = Culture.GetText(null, "PC_RANGE");
            this.lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            this.lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
        }

        /// <summary>
        /// Passes the readings currently loaded to the base overload, so hover lookups run against
        /// the list CreateGraph was given.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            return zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
        }

        //This method will be used to add new menu options to the chart's context menu. 
        private void zedGraphControl_ContextMenuBuilderEvent(ZedGraphControl control, ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            base.zedGraphControl_ContextMenuBuilderEvent(control, menuStrip, mousePt, objState);


        }

        /// <summary>
        /// Runs when the time-range dialog is confirmed or cancelled. The dialog is disabled first
        /// and re-enabled on every path. The real-time path and the no-results path both return
        /// early, which skips updateUI and the History caption at the end.
        /// </summary>
        void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            // Any confirmed choice stops the real-time timer first; only the real-time branch
            // below turns it back on.
            if (!_frm_Time_Range.IsCancel)
            {
                //Disable Tmr
                tmrRealTimeDownload.Enabled = false;
            }

            // The dialog stays disabled until one of the paths below re-enables it.
            _frm_Time_Range.disableForm(true);

            ArrayList results = null;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                if (!_frm_Time_Range.IsCancel)
                {
                    CurrentMeasurementUnit = _frm_Time_Range.currentMeasurement;

                    this.fromTime = _frm_Time_Range.FromTime;
                    this.toTime = _frm_Time_Range.ToTime;
                    this.isLiveData = false;

                    // Real-time mode reads nothing from the database. It zeroes the statistics,
                    // sets both range ends to now, clears the list and draws an empty chart.
                    if (_frm_Time_Range.RealTime)
                    {
                        tmrRealTimeDownload.Enabled = true;
                        tmrRealTimeDownload.Start();

                        _frm_Time_Range.Close();
                        _frm_Time_Range.disableForm(false);
                        rMin = 0;
                        rMax = 0;
                        rTotal = 0;
                        rCount = 0;
                        menuItemStopDownload.Enabled = true;
                        this.fromTime = DateTime.Now;
                        this.toTime = fromTime;
                        this.isLiveData = true;

                        livDeviceReading.Items.Clear();
                        _selectedDeviceReadings = new List<Device_readingVO>();
                        CreateGraph(_selectedDeviceReadings);

                        // Returning here disposes the connection through using and skips updateUI,
                        // which is why the stop menu item is enabled directly above.
                        return;

                    }

                    if (!_frm_Time_Range.RealTime)
                    {
                        Device_readingDAO dao = new Device_readingDAO(conn);
                        // Without Download All, the query keeps this device's rows whose
                        // record_time lies between the two chosen ends inclusive, both written as
                        // yyyy-MM-dd HH:mm:ss.
                        if (!_frm_Time_Range.DownloadAll)
                        {
                            ArrayList searchCondition = new ArrayList();
                            searchCondition.Add("device_id = " + _deviceVO.Device_id);
                            searchCondition.Add(string.Format("record_time >= '{0}' AND record_time <= '{1}' ",
                                              _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                              _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss")));

                            // Rows whose chosen column equals 65537 are excluded in the query
                            // itself; for example, measurement 3 adds the condition col3_reading
                            // != 65537.
                            searchCondition.Add("col" + CurrentMeasurementUnit + "_reading != " + 65537d);

                            results = dao.Search(searchCondition);
                        }
                        else
                        {
                            // Download All drops only the time condition; the device and column
                            // filters still apply.
                            ArrayList searchCondition = new ArrayList();
                            searchCondition.Add("device_id = " + _deviceVO.Device_id);

                            searchCondition.Add("col" + CurrentMeasurementUnit + "_reading != " + 65537d);

                            results = dao.Search(searchCondition);
                        }
                    }


                    //Init first reading
                    double minReading = 0;
                    double maxReading = 0;
                    double totalReading = 0;


                    // A null or empty result leaves the current list, chart and summary as they
                    // were and shows a message instead.
                    if (results != null && results.Count > 0)
                    {
                        rMin = 0;
                        rMax = 0;
                        rTotal = 0;
                        rCount = 0;
                        livDeviceReading.Items.Clear();
                        // Columns are rebuilt whenever the rows are replaced so that comparison
                        // columns added by an earlier load start fresh.
                        livDeviceReading.Columns.Clear();
                        livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 120);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "FUNCTION"), 80);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "READING"), 60);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "UNIT"), 50);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_range"), 60);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_subValue"), 70);
                        livDeviceReading.Columns.Add(Culture.GetText(null, "MODE"), 50);
                        _selectedDeviceReadings = new List<Device_readingVO>();

                        // Always true here, because the real-time branch has already returned.
                        if (!_frm_Time_Range.RealTime)
                        {
                            foreach (Device_readingVO vo in results)
                            {
                                _selectedDeviceReadings.Add(vo);
                            }

                            bool isFirstReading = true;
                            foreach (Device_readingVO deviceReadingVO in _selectedDeviceReadings)
                            {
                                double reading = 0;
                                string strReading = "";

                                reading = deviceReadingVO.getReading(CurrentMeasurementUnit);

                                // A row holding 65537 in the chosen column adds no list item and
                                // does not change the statistics.
                                if (reading != 65537d)
                                {
                                    if (isFirstReading)
                                    {
                                        minReading = reading;
                                        maxReading = reading;
                                        isFirstReading = false;
                                    }

                                    ListViewItem lvItem = new ListViewItem(deviceReadingVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                                    strReading = GeneralHelper.ToString(reading);
                                    string strUnit = "";
                                    string strAcDc = "";
                                    string strRange = "";
                                    string strSubValue = "";
                                    string subModeUnit = "";
                                    // GetDisplayUnit returns unit, AC/DC and sub-mode parts
                                    // separated by semicolons. If fewer than three parts come
                                    // back, the exception is swallowed and the missing parts stay
                                    // empty. For example, V;DC gives unit V, AC/DC DC and an empty
                                    // sub-mode.
                                    try
                                    {
                                        string[] unitAcDc = VC880Reading.GetDisplayUnit(CurrentMeasurementUnit).Split(";".ToCharArray());
                                        strUnit = unitAcDc[0];
                                        strAcDc = unitAcDc[1];
                                        subModeUnit = unitAcDc[2];
                                    }
                                    catch { }

                                    // Handle Range
                                    strRange = VC880Reading.ConvertToFormattedRange(deviceReadingVO.getReading(50), strAcDc, strUnit);


                                    // some other enum sub value
                                    if (deviceReadingVO.getReading(54) != 65537d)
                                    {
                                        // The four comparison columns are appended once per load.
                                        // The rebuilt list starts with seven, so after the first
                                        // comparison row the count is eleven and later rows skip
                                        // this step.
                                        if (livDeviceReading.Columns.Count != 11)
                                        {
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_lowLimit"), 70);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_highLimit"), 70);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_judgeMode"), 80);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_judgeResult"), 90);
                                        }

                                        string strLowLimit = "";
                                        string strHighLimit = "";
                                        string strCompMode = "";
                                        string strCompModeResult = "";

                                        // Slots 51 to 54 fill the low limit, high limit, judge
                                        // mode and judge result columns for a comparison row.
                                        strLowLimit = deviceReadingVO.getReading(51).ToString();
                                        strHighLimit = deviceReadingVO.getReading(52).ToString();
                                        strCompMode = VC880Reading.GetCompModeJudgeModeName(deviceReadingVO.getReading(53));
                                        strCompModeResult = VC880Reading.GetCompModeJudgeResultName(deviceReadingVO.getReading(54));
                                        // Comparison rows put -- in the sub-value and mode columns
                                        // and fill the four appended columns instead.
                                        lvItem.SubItems.Add(strAcDc);
                                        lvItem.SubItems.Add(strReading);
                                        lvItem.SubItems.Add(strUnit); // measurement unit
                                        lvItem.SubItems.Add(strRange);
                                        lvItem.SubItems.Add("--");
                                        lvItem.SubItems.Add("--");
                                        lvItem.SubItems.Add(strLowLimit);
                                        lvItem.SubItems.Add(strHighLimit);
                                        lvItem.SubItems.Add(strCompMode);
                                        lvItem.SubItems.Add(strCompModeResult);
                                    }
                                    else
                                    {
                                        // Other rows show slot 51 as the sub-value unless it holds
                                        // 65537, and put the sub-mode unit in the MODE column.
                                        if (deviceReadingVO.getReading(51) != 65537d)
                                        {
                                            strSubValue = deviceReadingVO.getReading(51).ToString();
                                        }

                                        lvItem.SubItems.Add(strAcDc);
                                        lvItem.SubItems.Add(strReading);
                                        lvItem.SubItems.Add(strUnit); // measurement unit
                                        lvItem.SubItems.Add(strRange);
                                        lvItem.SubItems.Add(strSubValue);
                                        lvItem.SubItems.Add(subModeUnit);
                                    }

                                    livDeviceReading.Items.Add(lvItem);
                                    // Min, max and total follow only the readings that were
                                    // listed, in query order.
                                    if (reading < minReading)
                                    {
                                        minReading = reading;
                                    }
                                    if (reading > maxReading)
                                    {
                                        maxReading = reading;
                                    }
                                    totalReading += reading;
                                }
                            }
                            UtilHelper.formatListView(livDeviceReading,1);
                            // The chart receives every row returned by the query, not only the
                            // listed ones.
                            CreateGraph(_selectedDeviceReadings);

                            // The dialog closes only after a history load that returned rows; when
                            // nothing is found it stays open for another choice.
                            _frm_Time_Range.Close();
                            _frm_Time_Range.disableForm(false);

                            Device_definationDAO device_definationDAO = new Device_definationDAO(conn);
                            Device_definationVO device_definationVO = device_definationDAO.Get(_deviceVO.Device_defination_id);
                            livSummary.Items.Clear();
                            ListViewItem summaryItem = new ListViewItem("");
                            string[] strUnitAcDc = VC880Reading.GetDisplayUnit(CurrentMeasurementUnit).Split(";".ToCharArray());
                            // A part equal to - is shown as empty. For example, the parts V, -, -
                            // give the measurement text " V ", with a space on each side.
                            string strUnit1 = (strUnitAcDc[0] == "-" ? "" : strUnitAcDc[0]);
                            string strAcDc1 = (strUnitAcDc[1] == "-" ? "" : strUnitAcDc[1]);
                            string strSubModeUnit1 = (strUnitAcDc[2] == "-" ? "" : strUnitAcDc[2]);

                            summaryItem.SubItems.Add(strAcDc1 + " " + strUnit1 + " " + strSubModeUnit1);
                            summaryItem.SubItems.Add(GeneralHelper.ToString(maxReading));
                            summaryItem.SubItems.Add(GeneralHelper.ToString(minReading));
                            // The average divides the total by the number of loaded readings. For
                            // example, readings 2, 5 and 3 give maximum 5, minimum 2 and average
                            // 10 / 3, about 3.33.
                            summaryItem.SubItems.Add(GeneralHelper.ToString(totalReading/_selectedDeviceReadings.Count));
                            livSummary.Items.Add(summaryItem);
                        }
                    }
                    else
                    {
                        // The earlier readings, chart and summary stay in place; only the dialog
                        // is re-enabled.
                        System.Windows.Forms.MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
                        _frm_Time_Range.disableForm(false);
                        return;
                    }
                }
                else
                {
                    _frm_Time_Range.disableForm(false);
                }

                // Reloads the device row after a history load or a cancel, so the stop menu and
                // date labels match what is stored.
                updateUI(conn);
                conn.Close();
            }
            // On cancel isLiveData keeps its earlier value, so the History caption is written only
            // if the last confirmed choice was not real-time.
            if (!this.isLiveData)
            {
                lblMode.Text = Culture.GetText(this, "lblMode_history");
            }
        }

        /// <summary>
        /// Replaces _deviceVO with a fresh copy read by Device_id, then asks GeneralHelper whether
        /// that device is in real-time mode. The answer enables or disables the stop menu item and
        /// is passed to initReading with the earliest and latest date labels.
        /// </summary>
        private void updateUI(SQLiteConnection conn)
        {
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            // Later code, including the stop handler, reads Device_setting from this refreshed
            // object.
            this._deviceVO = deviceDAO.Get(_deviceVO.Device_id);

            if (GeneralHelper.inRealTimeMode(_deviceVO))
            {
                menuItemStopDownload.Enabled = true;
                initReading(true, lblEarliestDate, lblLatestDate);
            }
            else
            {
                menuItemStopDownload.Enabled = false;
                initReading(false, lblEarliestDate, lblLatestDate);
            }
        }


        /// <summary>
        /// Receives a event when the user click the "STOP" menu item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm_Stop_StopDownload(object sender, EventArgs e)
        {
            // The device's JSON setting text is read as an APPAType, its IsDownloadReading flag is
            // cleared, and it is serialized back into Device_setting before the save.
            APPAType apDevice = (APPAType)JsonConvert.DeserializeObject(this._deviceVO.Device_setting, typeof(APPAType));
            apDevice.IsDownloadReading = false;
            this._deviceVO.Device_setting = JsonConvert.SerializeObject(apDevice);

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                // With no connection the method returns before saving and before the message, and
                // the cleared flag stays only in the in-memory _deviceVO.
                if (conn == null)
                {
                    return;
                }
                DeviceDAO deviceDao = new DeviceDAO(conn);
                deviceDao.Update(this._deviceVO);

                // updateUI rereads the saved row and recomputes the stop menu state and date
                // labels from it.
                updateUI(conn);
                conn.Close();
            }

            MessageBox.Show(Culture.GetText(null, "STOP_REALTIME"), Culture.GetText(null, "DMS"));
        }

        private void prepareData()
        {
        }        
        /// <summary>
        /// Draws the given readings by handing them straight to CreateGraph.
        /// </summary>
        private void PrepareGraph(List<Device_readingVO> deviceReadingVOs)
        {            
           CreateGraph(deviceReadingVOs);
        }


    }
}

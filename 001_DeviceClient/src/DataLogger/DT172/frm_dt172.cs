/*
 * Window for one logging device that lists stored readings, summarises them and plots them with
 * ZedGraph. The constructor builds the list columns and summary rows and subscribes to the
 * time-range dialog; when a range is confirmed, prepareData loads readings from the local SQLite
 * store, fills the table and summary, and passes the same list to CreateGraph. The dialog's
 * currentMeasurement picks which reading slots are shown, either 1, 3, 5 or 2, 4, 6, always with
 * slot 7; the list, summary, chart and hover title all repeat that mapping. CreateGetCommand
 * reaches the device only by inserting command rows and polling them for a result. Chart menu
 * handlers set their check marks and hand the graph control to base-class helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ZedGraph;
using DeviceClient.Util;
using DeviceClient.DT172;
using DMSShare.Data;
using DMSShare.Data.VO;
using System.Threading;
using DMSShare.Data.DAO;
using DMSShare.Util;
using System.Data.SQLite;
using Label = System.Windows.Forms.Label;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.DT172
{
    /// <summary>
    /// Device form whose readings come from the local database rather than straight from the
    /// device, so every view here is rebuilt from Device_readingVO rows.
    /// </summary>
    public class frm_dt172 : DeviceFormBase
    {
        private const double REAL_TIME_INITIAL_PERIOD = 30.0;

        #region Local variable
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Both hold 1900-01-01 until prepareData copies in the range confirmed on the time-range
        /// dialog.
        /// </summary>
        private System.DateTime fromTime = new DateTime(1900, 1, 1);
        private System.DateTime toTime = new DateTime(1900, 1, 1);
        /// <summary>
        /// Readings from the last successful load. prepareData writes it, and CreateGraph, the
        /// hover lookup and the line-colour redraw all read it. It stays null until a load finds at
        /// least one row, so a load that finds nothing keeps the previous data.
        /// </summary>
        List<Device_readingVO> _selectedDeviceReadings;
        private System.Windows.Forms.Timer timCurrentTimer;
        private ZedGraph.ZedGraphControl zedGraphControl;
        private frm_Time_Range2 _frm_Time_Range;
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
        /// <summary>
        /// Detached and cleared in CreateGraph before each redraw, so at most one custom X-axis
        /// format handler is attached at a time.
        /// </summary>
        ZedGraph.Axis.ScaleFormatHandler scaleHandler;
        private System.Windows.Forms.ToolStripMenuItem menuItemZoomOut;
        private System.Windows.Forms.ToolStripMenuItem menuItemUndoZoom;
        private System.Windows.Forms.ToolStripMenuItem menuItemReading;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Button btnExportExcel;
        private ToolStripMenuItem menuItemEmailAlert;
        private ToolStripMenuItem menuItemLineChart;
        private int CurrentMeasurementUnit;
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
        private ToolStripMenuItem menuItemLineDisplay;
        private ToolStripMenuItem menuItemShowLine;
        private ToolStripMenuItem menuItemHideLine;
        private ToolStripMenuItem menuItemChartPoint;
        private ToolStripMenuItem menuItemShowPoint;
        private ToolStripMenuItem menuItemHidePoint;
        private Label lblLatestDate;
        private Label lblEarliestDate;
        private Label lblLatestData;
        private Label lblEarliestData;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds two tabs. The Data tab is a four-row table: range labels (35 px), the collapsible
        /// summary (auto size), the export row (45 px) and the reading list, which takes the
        /// remaining height. The Graph tab holds only the chart. Most texts set here are replaced
        /// later by intiControl and the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dt172));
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
            this.lblLatestDate = new System.Windows.Forms.Label();
            this.lblEarliestDate = new System.Windows.Forms.Label();
            this.lblLatestData = new System.Windows.Forms.Label();
            this.lblEarliestData = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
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
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 203F));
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
            this.panel1.Location = new System.Drawing.Point(206, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(861, 33);
            this.panel1.TabIndex = 4;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(706, 3);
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
            this.btnExportExcel.Location = new System.Drawing.Point(550, 3);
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
            this.lbAllData.Size = new System.Drawing.Size(197, 39);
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
            this.uegSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.panel2.Controls.Add(this.lblLatestDate);
            this.panel2.Controls.Add(this.lblEarliestDate);
            this.panel2.Controls.Add(this.lblLatestData);
            this.panel2.Controls.Add(this.lblEarliestData);
            this.panel2.Controls.Add(this.lblRange);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1070, 29);
            this.panel2.TabIndex = 5;
            // 
            // lblLatestDate
            // 
            this.lblLatestDate.Location = new System.Drawing.Point(592, 8);
            this.lblLatestDate.Name = "lblLatestDate";
            this.lblLatestDate.Size = new System.Drawing.Size(162, 13);
            this.lblLatestDate.TabIndex = 23;
            this.lblLatestDate.Text = "N/A";
            // 
            // lblEarliestDate
            // 
            this.lblEarliestDate.Location = new System.Drawing.Point(337, 8);
            this.lblEarliestDate.Name = "lblEarliestDate";
            this.lblEarliestDate.Size = new System.Drawing.Size(129, 13);
            this.lblEarliestDate.TabIndex = 24;
            this.lblEarliestDate.Text = "N/A";
            // 
            // lblLatestData
            // 
            this.lblLatestData.Location = new System.Drawing.Point(451, 7);
            this.lblLatestData.Name = "lblLatestData";
            this.lblLatestData.Size = new System.Drawing.Size(138, 15);
            this.lblLatestData.TabIndex = 21;
            this.lblLatestData.Text = "Latest data:";
            this.lblLatestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEarliestData
            // 
            this.lblEarliestData.Location = new System.Drawing.Point(185, 7);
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
            this.lblRange.Size = new System.Drawing.Size(193, 15);
            this.lblRange.TabIndex = 20;
            this.lblRange.Text = "PC storage range";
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
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.deviceToolStripMenuItem.Text = "Device";
            // 
            // menuItemSetting
            // 
            this.menuItemSetting.Name = "menuItemSetting";
            this.menuItemSetting.Size = new System.Drawing.Size(155, 22);
            this.menuItemSetting.Text = "Setting";
            this.menuItemSetting.Click += new System.EventHandler(this.menuItemSetting_Click);
            // 
            // menuItemDownloadData
            // 
            this.menuItemDownloadData.Name = "menuItemDownloadData";
            this.menuItemDownloadData.Size = new System.Drawing.Size(155, 22);
            this.menuItemDownloadData.Text = "Download Data";
            this.menuItemDownloadData.Click += new System.EventHandler(this.menuDownloadData_Click);
            // 
            // menuItemReading
            // 
            this.menuItemReading.Name = "menuItemReading";
            this.menuItemReading.Size = new System.Drawing.Size(155, 22);
            this.menuItemReading.Text = "Data reading";
            this.menuItemReading.Click += new System.EventHandler(this.menuItemReading_Click);
            // 
            // menuItemEmailAlert
            // 
            this.menuItemEmailAlert.Name = "menuItemEmailAlert";
            this.menuItemEmailAlert.Size = new System.Drawing.Size(155, 22);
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
            this.chartToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.chartToolStripMenuItem.Text = "Chart";
            this.chartToolStripMenuItem.Click += new System.EventHandler(this.chartToolStripMenuItem_Click);
            // 
            // menuItemLineChart
            // 
            this.menuItemLineChart.Name = "menuItemLineChart";
            this.menuItemLineChart.Size = new System.Drawing.Size(177, 22);
            this.menuItemLineChart.Text = "Line Color";
            this.menuItemLineChart.Click += new System.EventHandler(this.menuItemLineChart_Click);
            // 
            // menuItemBackgroundColor
            // 
            this.menuItemBackgroundColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemWhite,
            this.menuItemBlack});
            this.menuItemBackgroundColor.Name = "menuItemBackgroundColor";
            this.menuItemBackgroundColor.Size = new System.Drawing.Size(177, 22);
            this.menuItemBackgroundColor.Text = "Background Colour";
            // 
            // menuItemWhite
            // 
            this.menuItemWhite.Checked = true;
            this.menuItemWhite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItemWhite.Name = "menuItemWhite";
            this.menuItemWhite.Size = new System.Drawing.Size(105, 22);
            this.menuItemWhite.Text = "White";
            this.menuItemWhite.Click += new System.EventHandler(this.whiteToolStripMenuItem_Click);
            // 
            // menuItemBlack
            // 
            this.menuItemBlack.Name = "menuItemBlack";
            this.menuItemBlack.Size = new System.Drawing.Size(105, 22);
            this.menuItemBlack.Text = "Black";
            this.menuItemBlack.Click += new System.EventHandler(this.blackToolStripMenuItem_Click);
            // 
            // menuItemGrid
            // 
            this.menuItemGrid.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemxAxis,
            this.menuItemyAxis});
            this.menuItemGrid.Name = "menuItemGrid";
            this.menuItemGrid.Size = new System.Drawing.Size(177, 22);
            this.menuItemGrid.Text = "Grid";
            // 
            // menuItemxAxis
            // 
            this.menuItemxAxis.Name = "menuItemxAxis";
            this.menuItemxAxis.Size = new System.Drawing.Size(107, 22);
            this.menuItemxAxis.Text = "X-Axis";
            this.menuItemxAxis.Click += new System.EventHandler(this.xAxisToolStripMenuItem_Click);
            // 
            // menuItemyAxis
            // 
            this.menuItemyAxis.Name = "menuItemyAxis";
            this.menuItemyAxis.Size = new System.Drawing.Size(107, 22);
            this.menuItemyAxis.Text = "Y-Axis";
            this.menuItemyAxis.Click += new System.EventHandler(this.yAxisToolStripMenuItem_Click);
            // 
            // menuItemLineDisplay
            // 
            this.menuItemLineDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemShowLine,
            this.menuItemHideLine});
            this.menuItemLineDisplay.Name = "menuItemLineDisplay";
            this.menuItemLineDisplay.Size = new System.Drawing.Size(177, 22);
            this.menuItemLineDisplay.Text = "Line";
            // 
            // menuItemShowLine
            // 
            this.menuItemShowLine.Checked = true;
            this.menuItemShowLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItemShowLine.Name = "menuItemShowLine";
            this.menuItemShowLine.Size = new System.Drawing.Size(103, 22);
            this.menuItemShowLine.Text = "Show";
            this.menuItemShowLine.Click += new System.EventHandler(this.menuItemShowLine_Click);
            // 
            // menuItemHideLine
            // 
            this.menuItemHideLine.Name = "menuItemHideLine";
            this.menuItemHideLine.Size = new System.Drawing.Size(103, 22);
            this.menuItemHideLine.Text = "Hide";
            this.menuItemHideLine.Click += new System.EventHandler(this.menuItemHideLine_Click);
            // 
            // menuItemChartPoint
            // 
            this.menuItemChartPoint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemShowPoint,
            this.menuItemHidePoint});
            this.menuItemChartPoint.Name = "menuItemChartPoint";
            this.menuItemChartPoint.Size = new System.Drawing.Size(177, 22);
            this.menuItemChartPoint.Text = "Point";
            // 
            // menuItemShowPoint
            // 
            this.menuItemShowPoint.Checked = true;
            this.menuItemShowPoint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItemShowPoint.Name = "menuItemShowPoint";
            this.menuItemShowPoint.Size = new System.Drawing.Size(103, 22);
            this.menuItemShowPoint.Text = "Show";
            this.menuItemShowPoint.Click += new System.EventHandler(this.menuItemShowPoint_Click);
            // 
            // menuItemHidePoint
            // 
            this.menuItemHidePoint.Name = "menuItemHidePoint";
            this.menuItemHidePoint.Size = new System.Drawing.Size(103, 22);
            this.menuItemHidePoint.Text = "Hide";
            this.menuItemHidePoint.Click += new System.EventHandler(this.menuItemHidePoint_Click);
            // 
            // menuItemPrint
            // 
            this.menuItemPrint.Name = "menuItemPrint";
            this.menuItemPrint.Size = new System.Drawing.Size(177, 22);
            this.menuItemPrint.Text = "Print";
            this.menuItemPrint.Click += new System.EventHandler(this.menuItemPrint_Click);
            // 
            // menuItemSaveImage
            // 
            this.menuItemSaveImage.Name = "menuItemSaveImage";
            this.menuItemSaveImage.Size = new System.Drawing.Size(177, 22);
            this.menuItemSaveImage.Text = "Save Image As";
            this.menuItemSaveImage.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // menuItemZoomOut
            // 
            this.menuItemZoomOut.Enabled = false;
            this.menuItemZoomOut.Name = "menuItemZoomOut";
            this.menuItemZoomOut.Size = new System.Drawing.Size(177, 22);
            this.menuItemZoomOut.Text = "Zoom-out";
            this.menuItemZoomOut.Click += new System.EventHandler(this.menuItemZoomOut_Click);
            // 
            // menuItemUndoZoom
            // 
            this.menuItemUndoZoom.Enabled = false;
            this.menuItemUndoZoom.Name = "menuItemUndoZoom";
            this.menuItemUndoZoom.Size = new System.Drawing.Size(177, 22);
            this.menuItemUndoZoom.Text = "Undo Zoom";
            this.menuItemUndoZoom.Click += new System.EventHandler(this.menuItemUndoZoom_Click);
            // 
            // utabControl
            // 
            this.utabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.utabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowFixed;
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
            // frm_dt172
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(1078, 669);
            this.Controls.Add(this.utabControl);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm_dt172";
            this.Text = "PL125";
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

        /// <summary>
        /// Setup order matters: designer controls first, then translated texts, then the chart
        /// hooks, then list columns, the time-range dialog, and finally the earliest and latest
        /// dates.
        /// </summary>
        public frm_dt172(string device_label, DeviceVO deviceVO)
            : base(device_label, deviceVO)
        {
            InitializeComponent();
            // The summary box starts collapsed, so the reading list gets the extra height until
            // the user expands it.
            this.uegSummary.Expanded = false;
            // Runs before intiControl, which then overwrites the menu, tab and label texts with
            // keyed translations.
            Culture.ChangeLanguage(this);
            intiControl();

            this.Text = device_label;
            this.zedGraphControl.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.zedGraphControl_MouseMoveEvent);
            this.zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(this.zedGraphControl_ContextMenuBuilderEvent);
            // The chart stays disabled until CreateGraph receives at least one reading.
            this.zedGraphControl.Enabled = false;

            // Passing null makes CreateGraph return at once, so the chart pane stays empty here.
            PrepareGraph(null);

            // Replaces the designer columns with one record-time column and four untitled ones.
            // prepareData later titles columns 1 to 4 from the device definition once the
            // measurement choice is known.
            livDeviceReading.Columns.Clear();
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);
            livDeviceReading.Columns.Add("", 150);
            livDeviceReading.Columns.Add("", 150);
            livDeviceReading.Columns.Add("", 150);
            livDeviceReading.Columns.Add("", 150);

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO device_definationDAO = new Device_definationDAO(conn);
                Device_definationVO device_definationVO = device_definationDAO.Get(deviceVO.Device_defination_id);

                ColumnWrapper columnWrapper = new ColumnWrapper(deviceVO.Device_defination_id);
                // Runs four times. Each pass adds one more untitled column, giving nine in total,
                // and one summary row with five empty cells. Rows 0 to 2 later hold the three
                // chosen measurements and row 3 holds slot 7, which prepareData addresses by those
                // fixed indexes.
                for (int i = 1; i < 5; i++)
                {
                    livDeviceReading.Columns.Add("", 150);

                    ListViewItem item = new ListViewItem("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    this.livSummary.Items.Add(item);
                }
            }

            //Time Range
            _frm_Time_Range = new frm_Time_Range2(_deviceVO);
            // Confirming the dialog is the only path in this form that leads to prepareData.
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);

            // Register or not
            bool is_reg = DMSShare.Util.GeneralHelper.isRegister();
            // Unregistered installs keep the email-alert item disabled; the designer also leaves
            // it hidden.
            if (!is_reg)
            {
                this.menuItemEmailAlert.Enabled = false;
            }

            // Set before initReading.
            syncZero = true;
            //The datetime of first reading and last reading will be displayed		
            this.initReading(false, lblEarliestDate, lblLatestDate);
        }

        /// <summary>
        /// Replaces the static texts with Culture lookups. The Point submenu reuses the line Show
        /// and Hide keys, so both submenus read the same.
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
            // livSummary column 0 has zero width, so the visible headers start at column 1.
            this.lblRange.Text = Culture.GetText(null, "PC_RANGE"); ;
            this.lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            this.lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":"; ;
        }

        /// <summary>
        /// Adapter with the ZedGraph event signature that passes the current reading list to the
        /// three-argument overload.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            return zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
        }

        private void zedGraphControl_ContextMenuBuilderEvent(ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            base.zedGraphControl_ContextMenuBuilderEvent(control, menuStrip, mousePt, objState);
        }

        /// <summary>
        /// The dialog is disabled while the load runs and re-enabled afterwards. Cancelling only
        /// re-enables it, leaving the current data in place.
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
        /// Reads the readings for the confirmed range, or all of them when DownloadAll is set. It
        /// rebuilds the reading list and the summary rows, then redraws the chart from the same
        /// list. The dialog is closed only when rows were found; otherwise a message is shown and
        /// the dialog stays open.
        /// </summary>
        private void prepareData()
        {
            ArrayList list;
            Device_definationVO deviceDefinationVO = null;
            Device_definationDAO deviceDefinationDAO;
            Device_readingDAO deviceReadingDAO;

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                deviceDefinationDAO = new Device_definationDAO(conn);
                deviceDefinationVO = deviceDefinationDAO.Get(_deviceVO.Device_defination_id);

                deviceReadingDAO = new Device_readingDAO(conn);
                if (!_frm_Time_Range.DownloadAll)
                {
                    // Both bounds are formatted as "yyyy-MM-dd HH:mm:ss" text for the DAO query.
                    list = deviceReadingDAO.GetByPeriod(this.DeviceVO.Device_id, _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"), _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    list = deviceReadingDAO.GetAll(this.DeviceVO.Device_id);
                }
            }

            // Offset 1 maps loop index 0, 1, 2 to slots 1, 3, 5; offset 2 maps them to 2, 4, 6.
            // Slot 7 is handled separately after the loop.
            int mesurementOffset = 0, j = 0;
            int MEASURE_COUNT = 3;
            if (_frm_Time_Range.currentMeasurement == 0)
            {
                mesurementOffset = 1;
            }
            else
            {
                mesurementOffset = 2;
            }

            fromTime = _frm_Time_Range.FromTime;
            toTime = _frm_Time_Range.ToTime;
            if ((list != null) && (list.Count > 0))
            {
                livDeviceReading.Items.Clear();
                _selectedDeviceReadings = new List<Device_readingVO>();
                ColumnWrapper wrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
                foreach (Device_readingVO vo in list)
                {
                    _selectedDeviceReadings.Add(vo);
                }
                // Indexes 0 to 2 hold the three chosen measurements and index 4 holds slot 7; the
                // other entries stay unused at these sizes.
                double[] maxValue = new double[11];
                double[] minValue = new double[11];
                double[] avg = new double[11];
                double[] cnt = new double[11];

                for (j = 0; j < MEASURE_COUNT; j++)
                {
                    // Column j + 1 takes the translated name of slot j * 2 + offset. With offset 2
                    // that gives columns 1, 2, 3 = slots 2, 4, 6.
                    this.livDeviceReading.Columns[j + 1].Text = Culture.GetText(null, deviceDefinationVO.getColumnName(j * 2 + mesurementOffset));
                }
                this.livDeviceReading.Columns[4].Text = Culture.GetText(null, deviceDefinationVO.getColumnName(7));

                foreach (Device_readingVO vo in _selectedDeviceReadings)
                {
                    //Display the stored records in the reading list
                    ListViewItem item = new ListViewItem(vo.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                    for (int i = 0; i < MEASURE_COUNT; i++)
                    {
                        // A reading equal to 65537 gets a blank cell and is left out of the max,
                        // min and average.
                        if (vo.getReading(i * 2 + mesurementOffset) != 65537)
                        {
                            item.SubItems.Add(vo.getReading(i * 2 + mesurementOffset).ToString());

                            // cnt is still 0 on the first accepted value, so that value seeds both
                            // max and min. For 20, 25, 18 this gives max 25, min 18, sum 63 and
                            // cnt 3.
                            if (cnt[i] == 0)
                            {
                                maxValue[i] = vo.getReading(i * 2 + mesurementOffset);
                                minValue[i] = vo.getReading(i * 2 + mesurementOffset);
                                avg[i] = 0;
                            }
                            if (minValue[i] > vo.getReading(i * 2 + mesurementOffset)) { minValue[i] = vo.getReading(i * 2 + mesurementOffset); }
                            if (maxValue[i] < vo.getReading(i * 2 + mesurementOffset)) { maxValue[i] = vo.getReading(i * 2 + mesurementOffset); }
                            avg[i] = avg[i] + vo.getReading(i * 2 + mesurementOffset);
                            cnt[i]++;
                        }
                        else
                        {
                            item.SubItems.Add("");
                        }
                    }

                    // Slot 7 follows the same rules but keeps its totals at index 4 and fills list
                    // column 4.
                    if (vo.getReading(7) != 65537)
                    {
                    item.SubItems.Add(vo.getReading(7).ToString());
                    if (cnt[4] == 0)
                    {
                        maxValue[4] = vo.getReading(7);
                        minValue[4] = vo.getReading(7);
                        avg[4] = 0;
                    }
                    if (minValue[4] > vo.getReading(7)) { minValue[4] = vo.getReading(7); }
                    if (maxValue[4] < vo.getReading(7)) { maxValue[4] = vo.getReading(7); }
                    avg[4] = avg[4] + vo.getReading(7);
                    cnt[4]++;
                    }
                    else
                    {
                        item.SubItems.Add("");
                    }
                    this.livDeviceReading.Items.Add(item);
                }
                // The reading list is complete at this point. The summary and chart are filled
                // afterwards from the arrays and _selectedDeviceReadings.
                DeviceClient.Util.UtilHelper.formatListView(this.livDeviceReading, 1);
                // The time-range dialog closes only on a successful load.
                _frm_Time_Range.Close();
                this._frm_Time_Range.Enabled = true;
                for (int i = 0; i < MEASURE_COUNT; i++)
                {
                    // Summary row i repeats column i + 1's name. If no valid reading arrived, max
                    // and min show 0.
                    this.livSummary.Items[i].SubItems[1].Text = Culture.GetText(null, deviceDefinationVO.getColumnName(i * 2 + mesurementOffset));
                    this.livSummary.Items[i].SubItems[2].Text = maxValue[i].ToString();
                    this.livSummary.Items[i].SubItems[3].Text = minValue[i].ToString();
                    // The average cell is written only when at least one value was counted;
                    // otherwise it keeps its earlier text. For the example above, 63 / 3 is shown
                    // as "21.00" by format N2.
                    if (cnt[i] > 0)
                    {
                        this.livSummary.Items[i].SubItems[4].Text = (avg[i] / cnt[i]).ToString("N2");
                    }
                }
                // Row 3 uses the index-4 totals gathered for slot 7.
                this.livSummary.Items[3].SubItems[1].Text = Culture.GetText(null, deviceDefinationVO.getColumnName(7));
                this.livSummary.Items[3].SubItems[2].Text = maxValue[4].ToString();
                this.livSummary.Items[3].SubItems[3].Text = minValue[4].ToString();
                if (cnt[4] > 0)
                {
                    this.livSummary.Items[3].SubItems[4].Text = (avg[4] / cnt[4]).ToString("N2");
                }

                PrepareGraph(_selectedDeviceReadings);
            }
            else
            {
                // Nothing in range: the list, summary and chart keep their previous contents.
                MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
            }
        }

        private void PrepareGraph(List<Device_readingVO> deviceReadingVOs)
        {
            CreateGraph(deviceReadingVOs);
        }

        /// <summary>
        /// Rebuilds the chart from scratch using the same slot mapping as prepareData. It gives
        /// four curves: three measurements plus slot 7, with the Y2 axis made visible. A null or
        /// empty list returns before anything changes, so the chart keeps its previous curves.
        /// </summary>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs)
        {
            if ((deviceReadingVOs == null) || (deviceReadingVOs.Count == 0))
            {
                return;
            }
            int mesurementOffset = 0;
            int MEASURE_COUNT = 3;
            if (_frm_Time_Range.currentMeasurement == 0)
            {
                mesurementOffset = 1;
            }
            else
            {
                mesurementOffset = 2;
            }

            // Clear the old data and assigned some data zoom range
            this.zedGraphControl.Enabled = true;
            // A new MasterPane replaces the old one on every redraw, dropping earlier panes and
            // zoom state.
            zedGraphControl.MasterPane = new ZedGraph.MasterPane("", new RectangleF(zedGraphControl.Top, zedGraphControl.Left, zedGraphControl.Width - 4, zedGraphControl.Height - 20));

            // Builds a pane inset by the master margins when the control has none to reuse.
            if (zedGraphControl.GraphPane == null)
            {
                zedGraphControl.GraphPane = new ZedGraph.GraphPane(new RectangleF(zedGraphControl.Top + zedGraphControl.MasterPane.Margin.Top,
                                                                                        zedGraphControl.Left + zedGraphControl.MasterPane.Margin.Left,
                                                                                        zedGraphControl.MasterPane.Rect.Width - 2 * zedGraphControl.MasterPane.Margin.Right,
                                                                                        zedGraphControl.MasterPane.Rect.Height - 2 * zedGraphControl.MasterPane.Margin.Bottom), "", "", "");
            }
            // Old curves are removed before the four new ones are added.
            zedGraphControl.GraphPane.CurveList.Clear();
            // One point list per curve: indexes 0 to 2 for the chosen measurements and index 3 for
            // slot 7.
            PointPairList[] pointPairLists = new PointPairList[MEASURE_COUNT + 1];

            for (int i = 0; i < MEASURE_COUNT + 1; i++)
            {
                pointPairLists[i] = new PointPairList();
            }
            // Detaches any scale format handler stored earlier, so the date format set below takes
            // effect.
            if (scaleHandler != null)
            {
                zedGraphControl.GraphPane.XAxis.ScaleFormatEvent -= scaleHandler;
                scaleHandler = null;
            }
            GraphPane graphPane = this.zedGraphControl.GraphPane;
            graphPane.XAxis.Title.Text = "";
            graphPane.Y2Axis.IsVisible = true;
            graphPane.Title.Text = this.Text;

            Device_definationVO deviceDefinationVO = null;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                // If no connection is returned, the redraw stops here with the old curves already
                // cleared.
                if (conn == null)
                {
                    return;
                }
                Device_definationDAO device_definationDAO = new Device_definationDAO(conn);
                deviceDefinationVO = device_definationDAO.Get(_deviceVO.Device_defination_id);

                // The Y-axis title changes with the measurement choice; the Y2 title is the
                // humidity label.
                if (_frm_Time_Range.currentMeasurement == 0)
                {
                    graphPane.YAxis.Title.Text = Culture.GetText(null, "T1_C") + "/" + Culture.GetText(null, "T2_C") + "/" + Culture.GetText(null, "TEMPERATURE_C");
                }
                else
                {
                    graphPane.YAxis.Title.Text = Culture.GetText(null, "T1_F") + "/" + Culture.GetText(null, "T2_C") + "/" + Culture.GetText(null, "TEMPERATURE_F");
                }
                graphPane.Y2Axis.Title.Text = Culture.GetText(null, "REL_HUMIDITY");
                conn.Close();
            }
            graphPane.YAxis.MajorTic.IsOpposite = false;
            graphPane.YAxis.MinorTic.IsOpposite = false;

            if (deviceReadingVOs != null)
            {
                this.zedGraphControl.Enabled = true;
                double temperatureValue = 0;
                double xLDate = 0;
                foreach (Device_readingVO vo in deviceReadingVOs)
                {
                    XDate xDate;
                    // Builds an XDate from the record time's fields, dropping milliseconds, so X
                    // values are whole seconds. The hover lookup relies on this when it matches
                    // points by second.
                    xDate = new XDate(vo.Record_time.Year, vo.Record_time.Month, vo.Record_time.Day, vo.Record_time.Hour, vo.Record_time.Minute, vo.Record_time.Second);
                    xLDate = (xDate.XLDate);

                    for (int i = 0; i < MEASURE_COUNT; i++)
                    {
                        temperatureValue = vo.getReading(i * 2 + mesurementOffset);
                        if (temperatureValue != 65537)
                        {
                            // Each point keeps its Device_readingVO as Tag. Readings equal to
                            // 65537 add no point, so a curve can have gaps or fewer points than
                            // there are readings.
                            pointPairLists[i].Add(new PointPair(xLDate, temperatureValue, 1.0, vo));
                        }
                    }
                    temperatureValue = vo.getReading(7);
                    if (temperatureValue != 65537)
                    {
                        pointPairLists[3].Add(new PointPair(xLDate, temperatureValue, 1.0, vo));
                    }
                }
            }
            else
            {
                this.zedGraphControl.Enabled = false;
            }
            // Colours are looked up per device. Curve i uses colour index i * 2 + offset - 1, so
            // offset 1 uses 0, 2, 4 and offset 2 uses 1, 3, 5.
            DeviceColor mcol = new DeviceColor(_deviceVO.Device_id);

            for (int i = 0; i < MEASURE_COUNT; i++)
            {
                // Symbols are XCross only while Point > Show is checked, so a redraw keeps the
                // current point setting.
                LineItem myCurve = graphPane.AddCurve(Culture.GetText(null, deviceDefinationVO.getColumnName(i * 2 + mesurementOffset)), pointPairLists[i], mcol.getColor(i * 2 + mesurementOffset - 1), this.menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
                myCurve.Symbol.Border.Color = mcol.getColor(i * 2 + mesurementOffset - 1);
                // Tag records the curve's slot from 0 to 3 in the point-list order.
                myCurve.Tag = i;
            }
            {
                // The slot 7 curve uses colour 7 for its line but colour 6 for its symbol border.
                LineItem myCurve = graphPane.AddCurve(Culture.GetText(null, deviceDefinationVO.getColumnName(7)), pointPairLists[3], mcol.getColor(7), this.menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
                myCurve.Symbol.Border.Color = mcol.getColor(6);
                myCurve.Tag = 3;

                // Two-line tick labels: time on the first line, date on the second.
                graphPane.XAxis.Scale.Format = "HH:mm:ss\r\ndd-MM-yyyy";
                graphPane.XAxis.Type = ZedGraph.AxisType.Date;
                zedGraphControl.PointDateFormat = "HH:mm:ss";
                // AxisChange recalculates the axis ranges after the curves and date axis type are
                // set.
                zedGraphControl.AxisChange();

                // Each redraw draws lines, so the Line menu is reset to Show.
                this.menuItemShowLine.Checked = true;
                this.menuItemHideLine.Checked = false;
            }
        }

        #region Overrides

        /// <summary>
        /// Runs two commands in order through the database. READINGSIZE is polled first to learn
        /// the reading size, and GET is then polled for at most reading_size * 60000 more passes.
        /// Returns true when the GET command reports Result 1. It then refreshes the earliest and
        /// latest date labels whatever the outcome.
        /// </summary>
        protected override bool CreateGetCommand()
        {
            CommandDAO cmdDAO = null;
            CommandVO cmdVO = new CommandVO();
            cmdVO.Device_id = this.DeviceVO.Device_id;
            // READINGSIZE and GET share the object type; the command id returned by Create is what
            // the polling loops read back.
            cmdVO.Command_type = "READINGSIZE";
            cmdVO.Object_type = "DT172Type";
            int reading_size = 0;

            int totalWaitingTime = 0;
            bool result = false;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                cmdDAO = new CommandDAO(conn);
                cmdVO = cmdDAO.Create(cmdVO);
            }

            // Up to 10000 passes with a 10 ms sleep each. DoEvents keeps the window painting while
            // the UI thread waits.
            while (totalWaitingTime < 10000)
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    cmdDAO = new CommandDAO(conn);
                    try
                    {
                        cmdVO = cmdDAO.Get(cmdVO.id);
                    }
                    catch
                    {
                        cmdVO = null;
                    }
                }

                // A vanished row, or a Get that throws, ends the wait with result still false.
                if (cmdVO == null)
                {
                    break;
                }

                // Result 1 means the size came back. A zero or unparsable Return_val leaves
                // reading_size at 0; unparsable text also sets result to false.
                if (cmdVO.Result == 1)
                {
                    result = true;
                    try
                    {
                        if (int.Parse(cmdVO.Return_val) != 0)
                        {
                            reading_size = int.Parse(cmdVO.Return_val);
                        }
                    }
                    catch
                    {
                        result = false;
                    }
                    break;
                }
                totalWaitingTime++;
                System.Threading.Thread.Sleep(10);
                System.Windows.Forms.Application.DoEvents();
            }
            // Only a returned "-1" reaches this branch, because reading_size is updated only for
            // non-zero values.
            if (reading_size == -1)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
                return false;
            }

            cmdVO = new CommandVO();
            cmdVO.Device_id = this.DeviceVO.Device_id;
            cmdVO.Command_type = "GET";
            cmdVO.Object_type = "DT172Type";
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                cmdDAO = new CommandDAO(conn);
                cmdVO = cmdDAO.Create(cmdVO);
            }

            // A positive size makes the GET outcome decide the result. With size 0 the next loop
            // does not run at all, and the READINGSIZE result stands.
            if (reading_size > 0)
            {
                result = false;
            }
            // totalWaitingTime carries over from the first loop, so the passes already spent count
            // against this limit. For size 2 the bound is 120000 passes of about 100 ms each.
            while (totalWaitingTime < reading_size * 60000)
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    cmdDAO = new CommandDAO(conn);
                    cmdVO = cmdDAO.Get(cmdVO.id);
                }
                if (cmdVO == null)
                {
                    break;
                }

                if (cmdVO.Result == 1)
                {
                    result = true;
                    // Return_val "-1" on a completed GET shows the duplicate message and returns
                    // false without refreshing the date labels.
                    if (cmdVO.Return_val == "-1")
                    {
                        MessageBox.Show(Culture.GetText(null, "DUPLICATE"), Culture.GetText(null, "DMS"));
                        return false;
                    }
                    break;
                }

                // Result 2 ends the wait as a failure.
                if (cmdVO.Result == 2)
                {
                    result = false;
                    break;
                }
                totalWaitingTime++;
                System.Threading.Thread.Sleep(100);
                System.Windows.Forms.Application.DoEvents();
            }

            // On success, the message depends on whether Return_val parses to a count above zero.
            if (!result)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
            }
            else if (DMSShare.Util.GeneralHelper.ToInt(cmdVO.Return_val) > 0)
            {
                MessageBox.Show(Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));
            }
            else
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));
            }

            //The datetime of first reading and last reading will be displayed.
            this.initReading(false, lblEarliestDate, lblLatestDate);

            return result;
        }
        #endregion

        #region Events handler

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

        /// <summary>
        /// The device row is reloaded before the dialog, so it edits current values, and reloaded
        /// again after, so this form picks up any saved changes.
        /// </summary>
        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            DeviceDAO deviceDAO = null;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                deviceDAO = new DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(this.DeviceVO.Device_id));
            }
            frm_dt172_setting frm = new frm_dt172_setting(this.Text, this.DeviceVO);
            frm.ShowDialog();
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                deviceDAO = new DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(this.DeviceVO.Device_id));
            }
            frm.Dispose();
        }

        /// <summary>
        /// ReloadLabel refreshes the dialog before it opens. The data is loaded later, through the
        /// ConfirmedDateTime handler.
        /// </summary>
        private void menuItemReading_Click(object sender, EventArgs e)
        {
            _frm_Time_Range.ReloadLabel();
            _frm_Time_Range.ShowDialog();
        }

        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
            frm_device_email frm_device_email = new frm_device_email(this.DeviceVO);
            frm_device_email.ShowDialog();
            frm_device_email.Dispose();
        }

        /// <summary>
        /// After the colour dialog closes, the chart is redrawn only if data was loaded, so new
        /// colours show at once.
        /// </summary>
        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            frm_color frm_Color = new frm_color(this.DeviceVO);
            frm_Color.ShowDialog();
            frm_Color.Dispose();
            if (_selectedDeviceReadings != null)
            {
                PrepareGraph(_selectedDeviceReadings);
            }
        }
        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.DoPrint();
        }

        /// <summary>
        /// Steps back one zoom level on the first pane; Undo Zoom below restores the full view.
        /// </summary>
        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            if (this.zedGraphControl.MasterPane != null)
            {
                GraphPane pane = this.zedGraphControl.MasterPane.PaneList[0];
                this.zedGraphControl.ZoomOut(pane);
            }
        }

        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (this.zedGraphControl.MasterPane != null)
            {
                GraphPane pane = this.zedGraphControl.MasterPane.PaneList[0];
                this.zedGraphControl.ZoomOutAll(pane);
            }
        }

        /// <summary>
        /// White and Black act as a radio pair: checking one unchecks the other before the base
        /// helper recolours the chart.
        /// </summary>
        private void whiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.menuItemWhite.Checked = true;
            this.menuItemBlack.Checked = false;
            whiteToolStripMenuItem_Click(this.zedGraphControl);
        }

        private void blackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.menuItemBlack.Checked = true;
            this.menuItemWhite.Checked = false;
            blackToolStripMenuItem_Click(this.zedGraphControl);
        }

        /// <summary>
        /// Toggles the check mark, then passes the new state to the base helper for the X grid.
        /// </summary>
        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.menuItemxAxis.Checked = !this.menuItemxAxis.Checked;
            base.xAxisToolStripMenuItem_Click(this.zedGraphControl, this.menuItemxAxis.Checked);
        }

        private void yAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.menuItemyAxis.Checked = !this.menuItemyAxis.Checked;
            base.yAxisToolStripMenuItem_Click(this.zedGraphControl, this.menuItemyAxis.Checked);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.SaveAsBitmap();
        }

        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Zoom-out and Undo Zoom are enabled only while the pane's zoom stack holds a state to
        /// return to.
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
            frmDownload.ShowDialog();
        }

        /// <summary>
        /// Show and Hide under Line act as a radio pair, and the base helpers apply the choice to
        /// the graph control; Point below works the same way.
        /// </summary>
        private void menuItemShowLine_Click(object sender, EventArgs e)
        {
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
            base.menuItemShowLine_Click(this.zedGraphControl);
        }

        private void menuItemHideLine_Click(object sender, EventArgs e)
        {
            menuItemShowLine.Checked = false;
            menuItemHideLine.Checked = true;
            base.menuItemHideLine_Click(this.zedGraphControl);
        }

        private void menuItemHidePoint_Click(object sender, EventArgs e)
        {
            menuItemShowPoint.Checked = false;
            menuItemHidePoint.Checked = true;
            base.menuItemHidePoint_Click(this.zedGraphControl);
        }

        private void menuItemShowPoint_Click(object sender, EventArgs e)
        {
            menuItemShowPoint.Checked = true;
            menuItemHidePoint.Checked = false;
            base.menuItemShowPoint_Click(this.zedGraphControl);
        }

        private void frm_dl111k_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the time-range dialog and clears the field; any exception thrown while doing so
        /// is ignored.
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
            catch
            {
            }
        }

        #endregion Events handler

        /// <summary>
        /// Hover handler. It finds the nearest point on the first curve only, formats its X value
        /// to the second, and looks up the reading with the same formatted time. The first match
        /// sets the X-axis title to that reading's values. Returning false lets the control carry
        /// on with its own mouse handling.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e, List<Device_readingVO> selectedDeviceReadings)
        {
            CurveItem curve = sender.GraphPane.CurveList[0];
            CurveItem nearestCurve;
            int nearestPoint;
            sender.GraphPane.FindNearestPoint(e.Location, curve, out nearestCurve, out nearestPoint);
            if (nearestPoint != -1)
            {
                // The point is read from curve[nearestPoint] after FindNearestPoint has returned
                // an index, rather than from its Tag.
                PointPair point = curve[nearestPoint];
                XDate pointDate = (XDate)point.X;
                string pointTime = pointDate.ToString("dd-MM-yyyy HH:mm:ss");
                ColumnWrapper wrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
                // Compares timestamps as "dd-MM-yyyy HH:mm:ss" strings, so readings in the same
                // second match the first one listed.
                foreach (Device_readingVO vo in selectedDeviceReadings)
                {
                    XDate recordDate = new XDate(vo.Record_time);
                    if (recordDate.ToString("dd-MM-yyyy HH:mm:ss").Equals(pointTime))
                    {
                        sender.GraphPane.XAxis.Title.Text = prepareAxisTitle2(_deviceVO.Device_defination_id, pointDate, vo);
                        break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the hover title as the translated TIME label with the timestamp, then
        /// "name:value" pairs for the three chosen slots and slot 7. A reading equal to 65537 shows
        /// N/A. The device definition is read from the database on every call to look up the column
        /// names.
        /// </summary>
        private string prepareAxisTitle2(long device_defination, XDate xDate, Device_readingVO drVO)
        {
            int mesurementOffset = 0;
            int MEASURE_COUNT = 3;
            // Same offset rule as prepareData and CreateGraph, so the title lists the same slots
            // as the chart.
            if (_frm_Time_Range.currentMeasurement == 0)
            {
                mesurementOffset = 1;
            }
            else
            {
                mesurementOffset = 2;
            }
            ColumnWrapper wrapper = new ColumnWrapper(device_defination);
            string title = Culture.GetText(null, "TIME") + ": " + xDate.ToString("dd-MM-yyyy HH:mm:ss");
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO device_definationDAO = new Device_definationDAO(conn);
                Device_definationVO deviceDefinationVO = device_definationDAO.Get(device_defination);
                for (int i = 0; i < MEASURE_COUNT; i++)
                {
                    string columnName = deviceDefinationVO.getColumnName(i * 2 + mesurementOffset);
                    string readingText;
                    if (drVO.getReading(i * 2 + mesurementOffset) != 65537)
                    {
                        readingText = drVO.getReading(i * 2 + mesurementOffset).ToString();
                    }
                    else
                    {
                        readingText = "N/A";
                    }
                    title = title + " " + Culture.GetText(null, columnName) + ":" + readingText;
                }
                string dewPointName = deviceDefinationVO.getColumnName(7);
                string dewPointText;
                if (drVO.getReading(7) != 65537)
                {
                    dewPointText = drVO.getReading(7).ToString();
                }
                else
                {
                    dewPointText = "N/A";
                }
                title = title + " " + Culture.GetText(null, dewPointName) + ":" + dewPointText;
            }
            return title;
        }
    }
}

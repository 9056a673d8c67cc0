using Infragistics.Win;
using ZedGraph;

namespace DeviceClient.DataLogger.APPA
{
    partial class frm_appa
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timerLiveData;
        private ZedGraphControl zedGraphControl;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemSetting;
        private System.Windows.Forms.ToolStripMenuItem menuItemViewAllData;
        private System.Windows.Forms.ToolStripMenuItem menuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem menuItemZoomOut;
        private System.Windows.Forms.ToolStripMenuItem menuItemUndoZoom;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.Button btnExportExcel;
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
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.ToolStripMenuItem menuItemLineDisplay;
        private System.Windows.Forms.ToolStripMenuItem menuItemShowLine;
        private System.Windows.Forms.ToolStripMenuItem menuItemHideLine;
        private System.Windows.Forms.ToolStripMenuItem menuItemStopDownload;
        private System.Windows.Forms.ToolStripMenuItem menuItemReading;
        private System.Windows.Forms.ToolStripMenuItem menuItemEmailAlert;
        private System.Windows.Forms.Timer tmrRealTimeDownload;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btn_display;
        private System.Windows.Forms.ListView livDeviceReading;
        private System.Windows.Forms.ColumnHeader colRecordTime;
        private System.Windows.Forms.ColumnHeader colReading;
        private System.Windows.Forms.ColumnHeader colUnit;
        private System.Windows.Forms.Panel panel_display;
        private System.Windows.Forms.Label lbUnit2;
        private System.Windows.Forms.Label lbMiddle;
        private System.Windows.Forms.Label lbValue1;
        private System.Windows.Forms.Label lbUnit1;
        private System.Windows.Forms.Label lbMode;
        private System.Windows.Forms.Label lbUpperBound;
        private System.Windows.Forms.Label lbLowerBound;
        private System.Windows.Forms.Label valueBar;
        private System.Windows.Forms.Label baseBar;
        private System.Windows.Forms.Button btn_record;
        private System.Windows.Forms.Button btn_back_realtime;
        private System.Windows.Forms.Label lbValue2;
        private System.Windows.Forms.Label lbMainUnit;
        private System.Windows.Forms.Label lblOverload;
        private System.Windows.Forms.ColumnHeader colFunction;
        private System.Windows.Forms.ColumnHeader colMode;
        private System.Windows.Forms.ToolStripMenuItem menuItemDownloadData;
        private System.Windows.Forms.ToolStripMenuItem menuItemChartPoint;
        private System.Windows.Forms.ToolStripMenuItem menuItemShowPoint;
        private System.Windows.Forms.ToolStripMenuItem menuItemHidePoint;
        private System.Windows.Forms.Label lblLatestDate;
        private System.Windows.Forms.Label lblEarliestDate;
        private System.Windows.Forms.Label lblLatestData;
        private System.Windows.Forms.Label lblEarliestData;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_appa));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.livDeviceReading = new System.Windows.Forms.ListView();
            this.colRecordTime = new System.Windows.Forms.ColumnHeader();
            this.colReading = new System.Windows.Forms.ColumnHeader();
            this.colUnit = new System.Windows.Forms.ColumnHeader();
            this.colFunction = new System.Windows.Forms.ColumnHeader();
            this.colMode = new System.Windows.Forms.ColumnHeader();
            this.btn_display = new System.Windows.Forms.Button();
            this.btn_record = new System.Windows.Forms.Button();
            this.panel_display = new System.Windows.Forms.Panel();
            this.lblOverload = new System.Windows.Forms.Label();
            this.lbValue1 = new System.Windows.Forms.Label();
            this.lbUnit2 = new System.Windows.Forms.Label();
            this.lbValue2 = new System.Windows.Forms.Label();
            this.lbMiddle = new System.Windows.Forms.Label();
            this.lbMainUnit = new System.Windows.Forms.Label();
            this.lbUnit1 = new System.Windows.Forms.Label();
            this.lbMode = new System.Windows.Forms.Label();
            this.lbUpperBound = new System.Windows.Forms.Label();
            this.lbLowerBound = new System.Windows.Forms.Label();
            this.valueBar = new System.Windows.Forms.Label();
            this.baseBar = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_back_realtime = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnExportExcel = new System.Windows.Forms.Button();
            this.lblMode = new System.Windows.Forms.Label();
            this.uegSummary = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.livSummary = new System.Windows.Forms.ListView();
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblLatestDate = new System.Windows.Forms.Label();
            this.lblEarliestDate = new System.Windows.Forms.Label();
            this.lblLatestData = new System.Windows.Forms.Label();
            this.lblEarliestData = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.zedGraphControl = new ZedGraph.ZedGraphControl();
            this.timerLiveData = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemStopDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDownloadData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemReading = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEmailAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemViewAllData = new System.Windows.Forms.ToolStripMenuItem();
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
            this.tmrRealTimeDownload = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.ultraTabPageControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel_display.SuspendLayout();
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
            this.tableLayoutPanel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.tableLayoutPanel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 31);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1030, 633);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel7, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1030, 633);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.livDeviceReading);
            this.panel7.Controls.Add(this.btn_display);
            this.panel7.Controls.Add(this.btn_record);
            this.panel7.Controls.Add(this.panel_display);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(3, 253);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1024, 377);
            this.panel7.TabIndex = 6;
            this.panel7.Paint += new System.Windows.Forms.PaintEventHandler(this.panel7_Paint);
            // 
            // livDeviceReading
            // 
            this.livDeviceReading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.livDeviceReading.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRecordTime,
            this.colReading,
            this.colUnit,
            this.colFunction,
            this.colMode});
            this.livDeviceReading.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.livDeviceReading.FullRowSelect = true;
            this.livDeviceReading.Location = new System.Drawing.Point(3, 3);
            this.livDeviceReading.Name = "livDeviceReading";
            this.livDeviceReading.Size = new System.Drawing.Size(479, 371);
            this.livDeviceReading.TabIndex = 0;
            this.livDeviceReading.UseCompatibleStateImageBehavior = false;
            this.livDeviceReading.View = System.Windows.Forms.View.Details;
            // 
            // colRecordTime
            // 
            this.colRecordTime.Text = "Record Time";
            this.colRecordTime.Width = 120;
            // 
            // colReading
            // 
            this.colReading.Text = "Reading";
            this.colReading.Width = 120;
            // 
            // colUnit
            // 
            this.colUnit.Text = "Unit";
            this.colUnit.Width = 50;
            // 
            // colFunction
            // 
            this.colFunction.Text = "Function";
            this.colFunction.Width = 70;
            // 
            // colMode
            // 
            this.colMode.Text = "Mode";
            this.colMode.Width = 50;
            // 
            // btn_display
            // 
            this.btn_display.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_display.BackColor = System.Drawing.Color.Silver;
            this.btn_display.Location = new System.Drawing.Point(885, 7);
            this.btn_display.Name = "btn_display";
            this.btn_display.Size = new System.Drawing.Size(134, 35);
            this.btn_display.TabIndex = 2;
            this.btn_display.Text = "Start Display";
            this.btn_display.UseVisualStyleBackColor = false;
            this.btn_display.Click += new System.EventHandler(this.btn_display_Click);
            // 
            // btn_record
            // 
            this.btn_record.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_record.BackColor = System.Drawing.Color.Silver;
            this.btn_record.Location = new System.Drawing.Point(745, 7);
            this.btn_record.Name = "btn_record";
            this.btn_record.Size = new System.Drawing.Size(134, 35);
            this.btn_record.TabIndex = 1;
            this.btn_record.Text = "Start Record";
            this.btn_record.UseVisualStyleBackColor = false;
            this.btn_record.Click += new System.EventHandler(this.btn_record_Click);
            // 
            // panel_display
            // 
            this.panel_display.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_display.BackColor = System.Drawing.Color.White;
            this.panel_display.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_display.Controls.Add(this.lblOverload);
            this.panel_display.Controls.Add(this.lbValue1);
            this.panel_display.Controls.Add(this.lbUnit2);
            this.panel_display.Controls.Add(this.lbValue2);
            this.panel_display.Controls.Add(this.lbMiddle);
            this.panel_display.Controls.Add(this.lbMainUnit);
            this.panel_display.Controls.Add(this.lbUnit1);
            this.panel_display.Controls.Add(this.lbMode);
            this.panel_display.Controls.Add(this.lbUpperBound);
            this.panel_display.Controls.Add(this.lbLowerBound);
            this.panel_display.Controls.Add(this.valueBar);
            this.panel_display.Controls.Add(this.baseBar);
            this.panel_display.Location = new System.Drawing.Point(488, 54);
            this.panel_display.Name = "panel_display";
            this.panel_display.Size = new System.Drawing.Size(533, 320);
            this.panel_display.TabIndex = 0;
            // 
            // lblOverload
            // 
            this.lblOverload.AutoSize = true;
            this.lblOverload.BackColor = System.Drawing.Color.Red;
            this.lblOverload.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOverload.Location = new System.Drawing.Point(17, 105);
            this.lblOverload.Name = "lblOverload";
            this.lblOverload.Size = new System.Drawing.Size(141, 36);
            this.lblOverload.TabIndex = 4;
            this.lblOverload.Text = "Overload";
            this.lblOverload.Visible = false;
            // 
            // lbValue1
            // 
            this.lbValue1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbValue1.Font = new System.Drawing.Font("Impact", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbValue1.Location = new System.Drawing.Point(21, 193);
            this.lbValue1.Name = "lbValue1";
            this.lbValue1.Size = new System.Drawing.Size(260, 81);
            this.lbValue1.TabIndex = 1;
            this.lbValue1.Text = "999.99";
            this.lbValue1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUnit2
            // 
            this.lbUnit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUnit2.Font = new System.Drawing.Font("Impact", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUnit2.ForeColor = System.Drawing.Color.Gray;
            this.lbUnit2.Location = new System.Drawing.Point(413, 99);
            this.lbUnit2.Name = "lbUnit2";
            this.lbUnit2.Size = new System.Drawing.Size(104, 38);
            this.lbUnit2.TabIndex = 3;
            this.lbUnit2.Text = "                   ";
            this.lbUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbValue2
            // 
            this.lbValue2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbValue2.Font = new System.Drawing.Font("Impact", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbValue2.ForeColor = System.Drawing.Color.Gray;
            this.lbValue2.Location = new System.Drawing.Point(261, 99);
            this.lbValue2.Name = "lbValue2";
            this.lbValue2.Size = new System.Drawing.Size(144, 38);
            this.lbValue2.TabIndex = 2;
            this.lbValue2.Text = "0";
            this.lbValue2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMiddle
            // 
            this.lbMiddle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbMiddle.AutoSize = true;
            this.lbMiddle.Font = new System.Drawing.Font("Impact", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMiddle.Location = new System.Drawing.Point(209, 14);
            this.lbMiddle.Name = "lbMiddle";
            this.lbMiddle.Size = new System.Drawing.Size(40, 45);
            this.lbMiddle.TabIndex = 1;
            this.lbMiddle.Text = "0";
            this.lbMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMainUnit
            // 
            this.lbMainUnit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbMainUnit.Font = new System.Drawing.Font("Impact", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMainUnit.Location = new System.Drawing.Point(270, 193);
            this.lbMainUnit.Name = "lbMainUnit";
            this.lbMainUnit.Size = new System.Drawing.Size(84, 81);
            this.lbMainUnit.TabIndex = 1;
            this.lbMainUnit.Text = "-";
            this.lbMainUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUnit1
            // 
            this.lbUnit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUnit1.Font = new System.Drawing.Font("Impact", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUnit1.Location = new System.Drawing.Point(410, 211);
            this.lbUnit1.Name = "lbUnit1";
            this.lbUnit1.Size = new System.Drawing.Size(107, 30);
            this.lbUnit1.TabIndex = 1;
            this.lbUnit1.Text = "-";
            this.lbUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMode
            // 
            this.lbMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMode.Font = new System.Drawing.Font("Impact", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMode.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMode.Location = new System.Drawing.Point(327, 170);
            this.lbMode.Name = "lbMode";
            this.lbMode.Size = new System.Drawing.Size(182, 37);
            this.lbMode.TabIndex = 1;
            this.lbMode.Text = "-";
            this.lbMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUpperBound
            // 
            this.lbUpperBound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUpperBound.Font = new System.Drawing.Font("Impact", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUpperBound.Location = new System.Drawing.Point(371, 14);
            this.lbUpperBound.Name = "lbUpperBound";
            this.lbUpperBound.Size = new System.Drawing.Size(146, 45);
            this.lbUpperBound.TabIndex = 1;
            this.lbUpperBound.Text = "0";
            this.lbUpperBound.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLowerBound
            // 
            this.lbLowerBound.AutoSize = true;
            this.lbLowerBound.Font = new System.Drawing.Font("Impact", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLowerBound.Location = new System.Drawing.Point(30, 14);
            this.lbLowerBound.Name = "lbLowerBound";
            this.lbLowerBound.Size = new System.Drawing.Size(40, 45);
            this.lbLowerBound.TabIndex = 0;
            this.lbLowerBound.Text = "0";
            // 
            // valueBar
            // 
            this.valueBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.valueBar.BackColor = System.Drawing.Color.Gray;
            this.valueBar.Location = new System.Drawing.Point(49, 67);
            this.valueBar.Name = "valueBar";
            this.valueBar.Size = new System.Drawing.Size(136, 19);
            this.valueBar.TabIndex = 0;
            // 
            // baseBar
            // 
            this.baseBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseBar.BackColor = System.Drawing.Color.Silver;
            this.baseBar.Location = new System.Drawing.Point(49, 67);
            this.baseBar.Name = "baseBar";
            this.baseBar.Size = new System.Drawing.Size(452, 19);
            this.baseBar.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblMode, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 208);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1024, 39);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_back_realtime);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btnExportExcel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(184, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(837, 33);
            this.panel1.TabIndex = 4;
            // 
            // btn_back_realtime
            // 
            this.btn_back_realtime.Location = new System.Drawing.Point(3, 1);
            this.btn_back_realtime.Name = "btn_back_realtime";
            this.btn_back_realtime.Size = new System.Drawing.Size(239, 27);
            this.btn_back_realtime.TabIndex = 0;
            this.btn_back_realtime.Text = "Back to real time mode";
            this.btn_back_realtime.UseVisualStyleBackColor = true;
            this.btn_back_realtime.Visible = false;
            this.btn_back_realtime.Click += new System.EventHandler(this.btn_back_realtime_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(682, 2);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(150, 27);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export CSV";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportExcel.Location = new System.Drawing.Point(526, 2);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(150, 27);
            this.btnExportExcel.TabIndex = 1;
            this.btnExportExcel.Text = "Export Excel";
            this.btnExportExcel.UseVisualStyleBackColor = true;
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            // 
            // lblMode
            // 
            this.lblMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.Location = new System.Drawing.Point(3, 0);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(175, 39);
            this.lblMode.TabIndex = 0;
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uegSummary
            // 
            this.uegSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uegSummary.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.uegSummary.ExpandedSize = new System.Drawing.Size(1024, 164);
            this.uegSummary.Location = new System.Drawing.Point(3, 38);
            this.uegSummary.Name = "uegSummary";
            this.uegSummary.Size = new System.Drawing.Size(1024, 164);
            this.uegSummary.TabIndex = 1;
            this.uegSummary.Text = "Summary";
            this.uegSummary.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.livSummary);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 20);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(1020, 142);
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
            this.livSummary.Size = new System.Drawing.Size(1020, 142);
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
            this.panel2.Size = new System.Drawing.Size(1024, 29);
            this.panel2.TabIndex = 0;
            // 
            // lblLatestDate
            // 
            this.lblLatestDate.Location = new System.Drawing.Point(604, 8);
            this.lblLatestDate.Name = "lblLatestDate";
            this.lblLatestDate.Size = new System.Drawing.Size(162, 13);
            this.lblLatestDate.TabIndex = 22;
            this.lblLatestDate.Text = "N/A";
            // 
            // lblEarliestDate
            // 
            this.lblEarliestDate.Location = new System.Drawing.Point(349, 8);
            this.lblEarliestDate.Name = "lblEarliestDate";
            this.lblEarliestDate.Size = new System.Drawing.Size(129, 13);
            this.lblEarliestDate.TabIndex = 23;
            this.lblEarliestDate.Text = "N/A";
            // 
            // lblLatestData
            // 
            this.lblLatestData.Location = new System.Drawing.Point(463, 7);
            this.lblLatestData.Name = "lblLatestData";
            this.lblLatestData.Size = new System.Drawing.Size(138, 15);
            this.lblLatestData.TabIndex = 20;
            this.lblLatestData.Text = "Latest data:";
            this.lblLatestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEarliestData
            // 
            this.lblEarliestData.Location = new System.Drawing.Point(197, 7);
            this.lblEarliestData.Name = "lblEarliestData";
            this.lblEarliestData.Size = new System.Drawing.Size(147, 15);
            this.lblEarliestData.TabIndex = 21;
            this.lblEarliestData.Text = "Earliest data:";
            this.lblEarliestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRange
            // 
            this.lblRange.Location = new System.Drawing.Point(7, 7);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(125, 15);
            this.lblRange.TabIndex = 0;
            this.lblRange.Text = "PC storage range";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.zedGraphControl);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1030, 633);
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
            this.zedGraphControl.Size = new System.Drawing.Size(1030, 633);
            this.zedGraphControl.TabIndex = 0;
            this.zedGraphControl.ScrollProgressEvent += new ZedGraph.ZedGraphControl.ScrollProgressHandler(this.zedGraphControl_ScrollEvent);
            this.zedGraphControl.ScrollDoneEvent += new ZedGraph.ZedGraphControl.ScrollDoneHandler(this.zedGraphControl_ScrollEvent);
            this.zedGraphControl.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zedGraphControl_ContextMenuBuilderEvent);
            this.zedGraphControl.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.zedGraphControl_ZoomEvent);
            // 
            // timerLiveData
            // 
            this.timerLiveData.Interval = 500;
            this.timerLiveData.Tick += new System.EventHandler(this.timerLiveData_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.AllowMerge = false;
            this.menuStrip1.BackColor = System.Drawing.Color.Gainsboro;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceToolStripMenuItem,
            this.menuItemViewAllData});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1032, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSetting,
            this.menuItemStopDownload,
            this.menuItemDownloadData,
            this.menuItemReading,
            this.menuItemEmailAlert});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.deviceToolStripMenuItem.Text = "Device";
            this.deviceToolStripMenuItem.Click += new System.EventHandler(this.deviceToolStripMenuItem_Click);
            // 
            // menuItemSetting
            // 
            this.menuItemSetting.Name = "menuItemSetting";
            this.menuItemSetting.Size = new System.Drawing.Size(141, 22);
            this.menuItemSetting.Text = "Setting";
            this.menuItemSetting.Click += new System.EventHandler(this.menuItemSetting_Click);
            // 
            // menuItemStopDownload
            // 
            this.menuItemStopDownload.Enabled = false;
            this.menuItemStopDownload.Name = "menuItemStopDownload";
            this.menuItemStopDownload.Size = new System.Drawing.Size(141, 22);
            this.menuItemStopDownload.Text = "Stop";
            this.menuItemStopDownload.Visible = false;
            this.menuItemStopDownload.Click += new System.EventHandler(this.menuItemStopDownload_Click);
            // 
            // menuItemDownloadData
            // 
            this.menuItemDownloadData.Name = "menuItemDownloadData";
            this.menuItemDownloadData.Size = new System.Drawing.Size(141, 22);
            this.menuItemDownloadData.Text = "Download";
            this.menuItemDownloadData.Click += new System.EventHandler(this.downloadMenuItem_Click);
            // 
            // menuItemReading
            // 
            this.menuItemReading.Name = "menuItemReading";
            this.menuItemReading.Size = new System.Drawing.Size(141, 22);
            this.menuItemReading.Text = "Data reading";
            this.menuItemReading.Click += new System.EventHandler(this.menuItemReading_Click);
            // 
            // menuItemEmailAlert
            // 
            this.menuItemEmailAlert.Name = "menuItemEmailAlert";
            this.menuItemEmailAlert.Size = new System.Drawing.Size(141, 22);
            this.menuItemEmailAlert.Text = "Email Alert";
            this.menuItemEmailAlert.Click += new System.EventHandler(this.menuItemEmailAlert_Click);
            // 
            // menuItemViewAllData
            // 
            this.menuItemViewAllData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemLineChart,
            this.menuItemBackgroundColor,
            this.menuItemGrid,
            this.menuItemLineDisplay,
            this.menuItemChartPoint,
            this.menuItemPrint,
            this.menuItemSaveImage,
            this.menuItemZoomOut,
            this.menuItemUndoZoom});
            this.menuItemViewAllData.Name = "menuItemViewAllData";
            this.menuItemViewAllData.Size = new System.Drawing.Size(48, 20);
            this.menuItemViewAllData.Text = "Chart";
            this.menuItemViewAllData.Click += new System.EventHandler(this.chartToolStripMenuItem_Click);
            // 
            // menuItemLineChart
            // 
            this.menuItemLineChart.Name = "menuItemLineChart";
            this.menuItemLineChart.Size = new System.Drawing.Size(177, 22);
            this.menuItemLineChart.Text = "Line Color";
            this.menuItemLineChart.Visible = false;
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
            this.utabControl.Location = new System.Drawing.Point(0, 27);
            this.utabControl.Name = "utabControl";
            this.utabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utabControl.Size = new System.Drawing.Size(1032, 665);
            this.utabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Standard;
            this.utabControl.TabIndex = 1;
            this.utabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiLine;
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
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1030, 633);
            // 
            // tmrRealTimeDownload
            // 
            this.tmrRealTimeDownload.Interval = 500;
            this.tmrRealTimeDownload.Tick += new System.EventHandler(this.tmrRealTimeDownload_Tick);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.label6);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Location = new System.Drawing.Point(3, 23);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(194, 74);
            this.panel5.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Impact", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(338, 241);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 39);
            this.label1.TabIndex = 3;
            this.label1.Text = "-";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Impact", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(52, 241);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(266, 51);
            this.label2.TabIndex = 2;
            this.label2.Text = "0";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Impact", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(217, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 45);
            this.label3.TabIndex = 1;
            this.label3.Text = "0";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Impact", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(66, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(252, 81);
            this.label4.TabIndex = 1;
            this.label4.Text = "0";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Impact", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(347, 140);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 30);
            this.label5.TabIndex = 1;
            this.label5.Text = "-";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Impact", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Location = new System.Drawing.Point(339, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 37);
            this.label6.TabIndex = 1;
            this.label6.Text = "-";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Impact", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(295, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(146, 45);
            this.label7.TabIndex = 1;
            this.label7.Text = "0";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Impact", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(35, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 45);
            this.label8.TabIndex = 1;
            this.label8.Text = "0";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(54, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(165, 19);
            this.label9.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Silver;
            this.label10.Location = new System.Drawing.Point(54, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(370, 19);
            this.label10.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.button1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(194, 44);
            this.panel6.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(34, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(157, 35);
            this.button1.TabIndex = 1;
            this.button1.Text = "Start Display";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // frm_appa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(1032, 691);
            this.Controls.Add(this.utabControl);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm_appa";
            this.Text = "APPA";
            this.Load += new System.EventHandler(this.frm_appa_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_dl120_FormClosing);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel_display.ResumeLayout(false);
            this.panel_display.PerformLayout();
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
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

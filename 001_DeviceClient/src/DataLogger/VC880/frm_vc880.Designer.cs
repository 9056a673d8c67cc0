namespace DeviceClient.DataLogger.VC880
{
    public partial class frm_vc880 : DeviceFormBase
    {
        private const int PROGRESS_BAR_MAX_WIDTH = 420;
        private const double PROGRESS_BAR_UPPER_BOUND = 40d;
        private const int REAL_TIME_SECONDS_BEFORE = 1;
        private const double REAL_TIME_PAN_INTERVAL = 0.1;
        private const double REAL_TIME_INITIAL_PERIOD = 30d;
        private const int ROLLING_POINT = 1000;
        private const int REAL_TIME_SHOW_TIME_THRESHOLD = 10;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Timer timerLiveData;
        private ZedGraph.ZedGraphControl zedGraphControl;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemSetting;
        private System.Windows.Forms.ToolStripMenuItem chartToolStripMenuItem;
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
        private System.Windows.Forms.Label lblLatestDate;
        private System.Windows.Forms.Label lblEarliestDate;
        private System.Windows.Forms.Label lblLatestData;
        private System.Windows.Forms.Label lblEarliestData;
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
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btn_display;
        private System.Windows.Forms.ListView livDeviceReading;
        private System.Windows.Forms.ColumnHeader colRecordTime;
        private System.Windows.Forms.ColumnHeader colReading;
        private System.Windows.Forms.ColumnHeader colUnit;
        private System.Windows.Forms.Panel panel_display;
        private System.Windows.Forms.Button btn_record;
        private System.Windows.Forms.Button btn_back_realtime;
        private System.Windows.Forms.ColumnHeader colFunction;
        private System.Windows.Forms.ColumnHeader colMode;
        private System.Windows.Forms.ToolStripMenuItem menuItemDownloadData;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblDelta;
        private System.Windows.Forms.Label lblHold;
        private System.Windows.Forms.Label lblBatteryStatus;
        private System.Windows.Forms.Label lblReading4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblMaxMinAvg;
        private System.Windows.Forms.Label lblReadingUnit2;
        private System.Windows.Forms.Label lblSubMode;
        private System.Windows.Forms.Label lblRangeValue;
        private System.Windows.Forms.Label lblManualOrAuto;
        private System.Windows.Forms.Label lblReading1Unit;
        private System.Windows.Forms.Label lblReading3;
        private System.Windows.Forms.Label lblReading2;
        private System.Windows.Forms.Label lblMem;
        private System.Windows.Forms.Label lblReading1;
        private System.Windows.Forms.ColumnHeader colRange;
        private System.Windows.Forms.ColumnHeader colSubValue;
        private System.Windows.Forms.Button btnNGBeep;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnAutoRange;
        private System.Windows.Forms.Button btnManualRange;
        private System.Windows.Forms.Button btnRel;
        private System.Windows.Forms.Button btnPassBeep;
        private System.Windows.Forms.Button btnHold;
        private System.Windows.Forms.Button btnExitMax;
        private System.Windows.Forms.Button btnMaxMinAvg;
        private System.Windows.Forms.Button btnLight;
        private System.Windows.Forms.Button btnLoadLogNoCOMPData;
        private System.Windows.Forms.Panel pl_button;
        private System.Windows.Forms.Button btnLoadLogCOMPData;
        private System.Windows.Forms.Button btnClearLogNoCOMPData;
        private System.Windows.Forms.Button btnClearLogCOMPData;
        private System.Windows.Forms.Button btnContinueLogData;
        private System.Windows.Forms.Button btnSingleLogData;
        private System.Windows.Forms.Label lblDeviceControl;
        private System.Windows.Forms.Button btnCOMPValue;
        private System.Windows.Forms.Panel plCOMPSetting;
        private System.Windows.Forms.NumericUpDown numericUpDownCompModeMin;
        private System.Windows.Forms.NumericUpDown numericUpDownCompModeMax;
        private System.Windows.Forms.ComboBox cbInnerOuter;
        private System.Windows.Forms.Button btnSetupEnter;
        private System.Windows.Forms.Label lblInnerOuter;
        private System.Windows.Forms.Label lblHighLimit;
        private System.Windows.Forms.Label lblLowLimit;
        private System.Windows.Forms.Button btnCOMPSetting;
        private System.Windows.Forms.Button btn_plCOMPSetting_close;
        private System.Windows.Forms.Label lblDisplayCOMPResult;
        private System.Windows.Forms.Label lblDisplayCOMP;
        private System.Windows.Forms.Label lblDisplayInnerOuter;
        private System.Windows.Forms.ToolStripMenuItem menuItemChartPoint;
        private System.Windows.Forms.ToolStripMenuItem menuItemShowPoint;
        private System.Windows.Forms.ToolStripMenuItem menuItemHidePoint;

        private bool _isSetupEnter;
        private System.Collections.Generic.List<DMSShare.Data.VO.Device_readingVO> _selectedDeviceReadings;
        private frm_vc880_Time_Range _frm_Time_Range;
        private frm_stop frm_Stop;
        private ZedGraph.Axis.ScaleFormatHandler scaleHandler;
        private DMSShare.Util.ColumnWrapper wrapper;
        private bool isLiveData;
        private bool _pauseUpdate;
        private bool _disableUpdate;
        private int CurrentMeasurementUnit;
        private double rMin;
        private double rMax;
        private double rTotal;
        private double rCount;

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
    }
}

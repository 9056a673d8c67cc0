#if PLATFORM_ANYCPU || PLATFORM_X86
#define PLATFORM_32
#elif PLATFORM_X64
#define PLATFORM_64
#elif PLATFORM_IA64
#define PLATFORM_64
#endif
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;
using log4net;
using Newtonsoft.Json;
using DeviceClient.Util;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Data;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Amib.Threading;
using IXDEBEX;
using SQLite = System.Data.SQLite;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.IXDEBEX
{
    public partial class frm_ixdebex : DeviceFormBase
    {
        private const int REAL_TIME_SECONDS_BEFORE = 1;
        private const double REAL_TIME_PAN_INTERVAL = 0.1;
        private const double REAL_TIME_INITIAL_PERIOD = 30;
        private const int ROLLING_POINT = 1000;
        private const int REAL_TIME_SHOW_TIME_THRESHOLD = 10;
        private DateTime fromTime = new DateTime(1900, 1, 1);
        private DateTime toTime = new DateTime(1900, 1, 1);
        private DateTime originalStartTime = new DateTime(1900, 1, 1);

        private int XAsixLiveDataSeconds = 30;//default to 30 second
        private int XAsixLiveDataPaddingSeconds = 10;

        private ZedGraph.Axis.ScaleFormatHandler scaleHandler;

        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_ixdebex));

        private DL8878Obj _dl8878Obj;

        private List<Device_readingVO> _selectedDeviceReadings = null;
        private frm_Time_Range2 _frm_Time_Range = null;
        private frm_stop frm_Stop;

        private Device_definationVO dfVO;
        private ColumnWrapper wrapper;
        private bool lastData = true;

        bool isLiveData = false;

        private int CurrentMeasurementUnit;
        private bool _pauseUpdate;
        private bool _disableUpdate;
        private SmartThreadPool statusMonitorPool;
        private TempUnit SystemTempUnit;

        private double[] readingMin = new double[11];
        private double[] readingMax = new double[11];
        private double[] readingTotal = new double[11];
        private int[] readingCount = new int[11];
        private DateTime _nextUpdate = DateTime.Now.AddHours(-1);
        private XDate _beforeViewAllMinDate = new XDate(65537d);
        private XDate _beforeViewAllMaxDate = new XDate(65537d);

        public frm_ixdebex(string device_label, DeviceVO deviceVO) : base(device_label, deviceVO)
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);
            uegSummary.Expanded = false;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            intiControl();

            btn_record.Enabled = false;
            btn_loggerMode.Enabled = false;

            try
            {
                _deviceVO = deviceVO;
               
                wrapper = new ColumnWrapper(_deviceVO.Device_defination_id);

                _dl8878Obj = new DL8878Obj(deviceVO);
                if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
                {
                    _dl8878Obj.DL8878Data = (DL8878Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL8878Type));
                }
                else
                {
                    _dl8878Obj.DL8878Data = new DL8878Type();
                }
                
               
                _dl8878Obj.DL8878Data.IsDownloading = false;
                _dl8878Obj.DL8878Data.IsLoggerMode = false;

                SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn();
                try
                {
                    SettingDAO sdao = new SettingDAO(conn);
                    SettingVO setting = sdao.Get("temperature_unit");

                    if (setting != null)
                    {
                        string unit = setting.Setting_value.ToUpper();
                        SystemTempUnit = (TempUnit)Enum.Parse(typeof(TempUnit), unit);
                        CurrentMeasurementUnit = (int)SystemTempUnit;
                    }
                }
                finally
                {
                    if (conn != null)
                    {
                        conn.Dispose();
                    }
                }


            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }

            statusMonitorPool = new SmartThreadPool();
            statusMonitorPool.MaxThreads = 1;

            zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(MyContextMenuBuilder);
            this.zedGraphControl.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(this.zedGraphControl_MouseMoveEvent);
            zedGraphControl.Enabled = false;
            this.Text = device_label;
            CreateGraph(null);
            SetupColumn(SystemTempUnit);

            _frm_Time_Range = new frm_Time_Range2(_deviceVO);
            _frm_Time_Range.SetMeasurement(new List<string> { Culture.GetText(null, "TEMPERATURE_C"), Culture.GetText(null, "TEMPERATURE_F") });
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);

            // Stop dialog
            frm_Stop = new frm_stop();
            frm_Stop.StopDownload += new EventHandler(frm_stop_StopDownload);

            if (!DMSShare.Util.GeneralHelper.isRegister())
            {
                menuItemEmailAlert.Enabled = false;
            }

            syncZero = true;

            timerStatusMonitor.Start();
        }

        private void SetupColumn(TempUnit unit)
        {
            livDeviceReading.Columns.Clear();
            livSummary.Items.Clear();
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);
            using (SQLite.SQLiteConnection c = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO ddao = new Device_definationDAO(c);
                dfVO = ddao.Get(_deviceVO.Device_defination_id);
                ColumnWrapper cw = new ColumnWrapper(_deviceVO.Device_defination_id);
                for (int i = 1; i < 11; i++)
                {
                    if (unit == TempUnit.C)
                    {
                        if (i == 2 || i == 5)
                            continue;
                    }
                    else
                    {
                        if (i == 1 || i == 4)
                            continue;
                    }

                    string columnName = dfVO.getColumnName(i);
                    if (columnName == "")
                        break;
                    livDeviceReading.Columns.Add(Culture.GetText(null, columnName) + " " + cw.getColumnUnit(columnName), 150);

                    ListViewItem item = new ListViewItem(columnName);
                    item.SubItems.Add(Culture.GetText(null, columnName) + " " + cw.getColumnUnit(columnName));
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    livSummary.Items.Add(item);
                }

                try
                {
                    updateUI(c);
                }
                catch (Exception e1)
                {
                    _logger.Error(e1, e1);
                }
            }
        }

        private void frm_stop_StopDownload(object sender, EventArgs e)
        {
            DL8878Type ixdebex = (DL8878Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL8878Type));
            ixdebex.IsDownloading = false;
            _deviceVO.Device_setting = JsonConvert.SerializeObject(ixdebex);
            //send command to device
            CommandVO command = new CommandVO();
            command.Device_id = DeviceVO.Device_id;
            command.Command_type = "POWEROFF";
            command.Object_type = BaseObj.IXDEBEX;
            command.Command = _deviceVO.Device_setting;

            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                if (conn == null)
                {
                    return;
                }
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                deviceDAO.Update(_deviceVO);

                CommandDAO commandDAO = new CommandDAO(conn);
                commandDAO.Create(command);

                updateUI(conn);
            }

            MessageBox.Show(Culture.GetText(null, "STOP_REALTIME"), Culture.GetText(null, "DMS"));

        }

        private void updateUI(SQLite.SQLiteConnection conn)
        {
            menuItemCalibration.Visible = false;
            menuItemEmailAlert.Visible = false;
            menuItemDownloadData.Visible = false;
            menuItemStopDownload.Visible = false;


            if (_dl8878Obj != null && _dl8878Obj.IsDownloadData)
            {
                menuItemDownloadData.Enabled = false;
                menuItemLineChart.Enabled = false;
                initReading(true, lblEarliestDate, lblLatestDate);
                

            }
            else
            {
                menuItemDownloadData.Enabled = true;
                menuItemLineChart.Enabled = true;
                initReading(false, lblEarliestDate, lblLatestDate);
            }

            
           
        }

        private void updateAlert(SQLite.SQLiteConnection conn, DL8878Type dl160SType)
        {
  
        }
        private void intiControl()
        {
            
            chartToolStripMenuItem.Text = Culture.GetText(null, "chartToolStripMenuItem");
            deviceToolStripMenuItem.Text = Culture.GetText(null, "deviceToolStripMenuItem");
            menuItemSetting.Text = Culture.GetText(null, "menuItemSetting");
            menuItemReading.Text = Culture.GetText(null, "menuItemReading");
            menuItemStopDownload.Text = Culture.GetText(null, "menuItemStopDownload");
            menuItemDownloadData.Text = Culture.GetText(null, "menuItemDownloadData");
            menuItemEmailAlert.Text = Culture.GetText(null, "menuItemEmailAlert");
            menuItemCalibration.Text = Culture.GetText(null, "menuItemCalibration");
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
            menuItemViewAllData.Text = Culture.GetText(null, "menuItemViewAllData");
            btnExport.Text = Culture.GetText(null, "btnExport");
            btnExportExcel.Text = Culture.GetText(null, "btnExportExcel");
            utabControl.Tabs[0].Text = Culture.GetText(null, "DATA");
            utabControl.Tabs[1].Text = Culture.GetText(null, "GRAPH");
            lbAllData.Text = Culture.GetText(null, "ALL_DATA");
            uegSummary.Text = Culture.GetText(null, "SUMMARY");
            livSummary.Columns[1].Text = Culture.GetText(null, "MEASUREMENT");
            livSummary.Columns[2].Text = Culture.GetText(null, "MAX_VALUE");
            livSummary.Columns[3].Text = Culture.GetText(null, "MIN_VALUE");
            livSummary.Columns[4].Text = Culture.GetText(null, "AVG_VALUE");
            lblRange.Text = Culture.GetText(null, "PC_RANGE");
            lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
        }

        private void frm_dl160_setting_Load(object sender, EventArgs e)
        {



        }

        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            CurveItem curve = sender.GraphPane.CurveList[0];
            CurveItem nearestCurve;
            int nearestPoint;
            sender.GraphPane.FindNearestPoint(e.Location, curve, out nearestCurve, out nearestPoint);

            // Get the point that lies nearest to the mouse.
            if (nearestPoint != -1)
            {
                PointPair pp = curve[nearestPoint];
                XDate tmp = new XDate(pp.X);
                string tmpStr = tmp.ToString("dd-MM-yyyy HH:mm:ss");
                //prepare the info 
                ColumnWrapper cw = new ColumnWrapper(_deviceVO.Device_defination_id);
                foreach (Device_readingVO dvo in _selectedDeviceReadings)
                {
                    XDate tmp2 = new XDate(dvo.Record_time);
                    if (tmp2.ToString("dd-MM-yyyy HH:mm:ss").Equals(tmpStr))
                    {
                        sender.GraphPane.XAxis.Title.Text = prepareAxisTitle2(_deviceVO.Device_defination_id, tmp, dvo);
                        break;
                    }
                }
            }

            // Returning false indicates to keep processing this event.
            return false;
        }

        internal string prepareAxisTitle2(long device_defination, XDate xDate, Device_readingVO drVO)
        {
            ColumnWrapper cw = new ColumnWrapper(device_defination);
            string retString = "";
         
            retString = Culture.GetText(null, "TIME") + ": " + xDate.ToString("dd-MM-yyyy HH:mm:ss");
           
            TempUnit tempUnit = (TempUnit)CurrentMeasurementUnit;
            using (SQLite.SQLiteConnection c = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO ddao = new Device_definationDAO(c);
                Device_definationVO dfVO = ddao.Get(device_defination);
                for (int i = 1; i < 11; i++)
                {
                    if (tempUnit == TempUnit.C)
                    {
                        if (i == 2 || i == 5)
                            continue;
                    }
                    else
                    {
                        if (i == 1 || i == 4)
                            continue;
                    }
                    string columnName = dfVO.getColumnName(i);
                    if (columnName == "")
                        break;
                    string rPath = (drVO.getReading(cw.getColumn(columnName)) != 65537) ? "" + drVO.getReading(cw.getColumn(columnName)) : "N/A";
                    retString += " " + Culture.GetText(null, columnName) + ":" + rPath + cw.getColumnUnit(columnName);
                }
            }
            return retString;
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            zedGraphControl.SaveAs();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            exportCSV(livDeviceReading);
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            exportXLS(livDeviceReading);
        }


        private void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            _frm_Time_Range.disableForm(true);
            if (!_frm_Time_Range.IsCancel)
            {

                if (_dl8878Obj.IsDownloadData)
                {
                    timerLiveData.Stop();
                    isLiveData = false;
                }

                _dl8878Obj.IsDownloadData = false;
                _dl8878Obj.DL8878Data.IsLoggerMode = false;
                palmDisplay1.ShowDisplayPanel(false);
                SendPowerOffCommand();
                updateRecordButton(false);
                updateLoggerButton(false);

                CurrentMeasurementUnit = _frm_Time_Range.currentMeasurement + 1;

                prepareData();
            }
            _frm_Time_Range.disableForm(false);
        }

        private void prepareData()
        {
            ArrayList readingData;
            using (SQLite.SQLiteConnection c = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO ddao = new Device_definationDAO(c);
                Device_definationVO dfVO = ddao.Get(_deviceVO.Device_defination_id);
                Device_readingDAO device_readingDAO = new Device_readingDAO(c);

                if (!_frm_Time_Range.DownloadAll)
                {
                    readingData = device_readingDAO.GetByPeriod(DeviceVO.Device_id, _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"), _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    readingData = device_readingDAO.GetAll(DeviceVO.Device_id);
                }
            }
            if (readingData != null && readingData.Count > 0)
            {
                livDeviceReading.Items.Clear();
                _selectedDeviceReadings = new List<DMSShare.Data.VO.Device_readingVO>();
                foreach (Device_readingVO drVO in readingData)
                {
                    _selectedDeviceReadings.Add(drVO);
                }
                SetupTable();
                _frm_Time_Range.Close();
                _frm_Time_Range.Enabled = true;
                PrepareGraph(_selectedDeviceReadings);
            }
            else
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
            }
        }

        private void SetupTable()
        {
            double[] readingMin = new double[11];
            double[] readingMax = new double[11];
            double[] readingTotal = new double[11];
            int[] readingCount = new int[11];
            int count = 0;

            ColumnWrapper cw = new ColumnWrapper(_deviceVO.Device_defination_id);
            TempUnit tempUnit = (TempUnit)CurrentMeasurementUnit;
            SetupColumn(tempUnit);
            foreach (Device_readingVO drVO in _selectedDeviceReadings)
            {
                ListViewItem item = new ListViewItem(drVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                for (int i = 1; i < 11; i++)
                {
                    if (tempUnit == TempUnit.C)
                    {
                        if (i == 2 || i == 5)
                            continue;
                    }
                    else
                    {
                        if (i == 1 || i == 4)
                            continue;
                    }
                    string columnName = dfVO.getColumnName(i);
                    if (columnName == "")
                        break;
                    if (drVO.getReading(cw.getColumn(columnName)) != 65537)
                    {
                        item.SubItems.Add(drVO.getReading(cw.getColumn(columnName)).ToString());
                        if (readingCount[i - 1] == 0)
                        {
                            readingMin[i - 1] = drVO.getReading(cw.getColumn(columnName));
                            readingMax[i - 1] = drVO.getReading(cw.getColumn(columnName));
                            readingTotal[i - 1] = 0;
                        }
                        if (readingMin[i - 1] > drVO.getReading(cw.getColumn(columnName)))
                            readingMin[i - 1] = drVO.getReading(cw.getColumn(columnName));
                        if (readingMax[i - 1] < drVO.getReading(cw.getColumn(columnName)))
                            readingMax[i - 1] = drVO.getReading(cw.getColumn(columnName));
                        readingTotal[i - 1] += drVO.getReading(cw.getColumn(columnName));
                        readingCount[i - 1]++;
                    }
                }
                count++;
                livDeviceReading.Items.Add(item);
            }
            UtilHelper.formatListView(livDeviceReading, 1);
            UtilHelper.formatListView(livDeviceReading, 2);
            UtilHelper.formatListView(livDeviceReading, 3);

            //livSummary setup
            for (int i = 1; i < 11; i++)
            {
                if (tempUnit == TempUnit.C)
                {
                    if (i == 2 || i == 5)
                        continue;
                }
                else
                {
                    if (i == 1 || i == 4)
                        continue;
                }
                string columnName = dfVO.getColumnName(i);
                if (columnName == "")
                    break;
                foreach (ListViewItem item in livSummary.Items)
                {
                    if (item.Text == columnName)
                    {
                        item.SubItems[2].Text = readingMax[i - 1].ToString();
                        item.SubItems[3].Text = readingMin[i - 1].ToString();

                        if (readingCount[i - 1] > 0)
                        {
                            item.SubItems[4].Text = (readingTotal[i - 1] / readingCount[i - 1]).ToString("N2");
                        }
                        break;
                    }
                }
            }

        }

        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _frm_Time_Range.ShowDialog();
        }


        protected override bool CreateGetCommand()
        {
            CommandDAO cmdDAO = null;
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = DeviceVO.Device_id;
            commandVO.Command_type = "READINGSIZE";
            commandVO.Object_type = BaseObj.IXDEBEX;
            commandVO.Command = "";

            int counter = 0;
            int expireTimer = 0;
            bool complete = false;
            bool receiveFlag = false;

            //create the command first;
            using (SQLite.SQLiteConnection c = DBConnUtil.Instance().GetConn())
            {
                cmdDAO = new CommandDAO(c);
                commandVO = cmdDAO.Create(commandVO);
                c.Close();
            }

            while (counter < 600)
            {
                //check if shows up.
                using (SQLite.SQLiteConnection c = DBConnUtil.Instance().GetConn())
                {
                    cmdDAO = new CommandDAO(c);
                    commandVO = cmdDAO.Get(commandVO.id);
                    c.Close();
                }

                if (commandVO == null)
                    break;

                if (commandVO.Result == 1)
                {
                    expireTimer = int.Parse(commandVO.Return_val);
                    receiveFlag = true;
                    break;
                }
                counter += 1;
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }

            if (receiveFlag)
            {
                commandVO.Device_id = DeviceVO.Device_id;
                commandVO.Command_type = "GET";
                commandVO.Object_type = BaseObj.DL160SType;
                commandVO.Command = "";
                //new round for get data.
                using (SQLite.SQLiteConnection c = DBConnUtil.Instance().GetConn())
                {
                    cmdDAO = new CommandDAO(c);
                    commandVO = cmdDAO.Create(commandVO);
                    c.Close();
                }

                counter = 0;
                while (counter < (expireTimer * 100))
                {
                    //check if shows up.
                    using (SQLite.SQLiteConnection c = DBConnUtil.Instance().GetConn())
                    {
                        cmdDAO = new CommandDAO(c);
                        commandVO = cmdDAO.Get(commandVO.id);
                        c.Close();
                    }

                    if (commandVO == null)
                        break;
                    if (commandVO.Result == 1)
                    {
                        complete = true;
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

                    counter += 1;
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }
            }
            //if the receiveFlag 
            if (!complete)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
            }
            else
            {
                if (GeneralHelper.ToInt(commandVO.Return_val) > 0)
                {
                    MessageBox.Show(Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));
                }
                else
                {
                    MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));
                }
            }
            using (SQLite.SQLiteConnection c = DBConnUtil.Instance().GetConn())
            {
                updateUI(c);
                c.Close();
            }
            return complete;


        }

        private void PrepareGraph(List<DMSShare.Data.VO.Device_readingVO> deviceReadingVOs)
        {
            CreateGraph(deviceReadingVOs);
        }

        private void CreateGraph(List<DMSShare.Data.VO.Device_readingVO> deviceReadingVOs)
        {

            zedGraphControl.Enabled = true;
            zedGraphControl.MasterPane = new MasterPane("", new RectangleF(this.zedGraphControl.Top,
                                                                           this.zedGraphControl.Left, this.zedGraphControl.Width - 4,
                                                                           this.zedGraphControl.Height - 20));
            if (zedGraphControl.GraphPane == null)
            {
                zedGraphControl.GraphPane = new GraphPane(
                    new RectangleF(this.zedGraphControl.Top + zedGraphControl.MasterPane.Margin.Top,
                                   this.zedGraphControl.Left + zedGraphControl.MasterPane.Margin.Left,
                                   zedGraphControl.MasterPane.Rect.Width - 2 * zedGraphControl.MasterPane.Margin.Right,
                                   zedGraphControl.MasterPane.Rect.Height - 2 * zedGraphControl.MasterPane.Margin.Bottom), "", "", "");
            }

            _pauseUpdate = false;
            _disableUpdate = false;

            zedGraphControl.GraphPane.CurveList.Clear();
            PointPairList ppl_dataminus = new PointPairList();
            PointPairList ppl_dataplus = new PointPairList();
            PointPairList ppl_ECI = new PointPairList();

            if (scaleHandler != null)
            {
                zedGraphControl.GraphPane.XAxis.ScaleFormatEvent -= scaleHandler;
                scaleHandler = null;
            }

            if (isLiveData)
            {
                scaleHandler = new Axis.ScaleFormatHandler(XScaleFormatEvent);
                zedGraphControl.GraphPane.XAxis.ScaleFormatEvent += scaleHandler;
            }


            GraphPane myPane = zedGraphControl.GraphPane;
            TempUnit tempUnit = (TempUnit)CurrentMeasurementUnit;

            myPane.XAxis.Title.Text = "";

            myPane.Title.Text = this.Text;
            myPane.YAxis.Title.Text = (tempUnit == TempUnit.C ? Culture.GetText(null, "TEMPERATURE_C") : Culture.GetText(null, "TEMPERATURE_F"));

            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;

            //prepare the data .....
            ColumnWrapper cw = new ColumnWrapper(_deviceVO.Device_defination_id);
            if (deviceReadingVOs != null)
            {
                zedGraphControl.Enabled = true;
                if (_dl8878Obj.DL8878Data == null)
                {
                    _dl8878Obj.DL8878Data = (DL8878Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL8878Type));

                }
                double y = 0;
                double monitorYValueStart = 0;
                foreach (Device_readingVO vo in deviceReadingVOs)
                {
                    DateTime dt = vo.Record_time;
                    XDate xDate = new XDate(dt.Year, vo.Record_time.Month, vo.Record_time.Day, vo.Record_time.Hour, vo.Record_time.Minute, vo.Record_time.Second);
                    monitorYValueStart = (double)xDate;
                    if (tempUnit == TempUnit.C)
                    {
                        y = vo.getReading(1);
                        ppl_dataplus.Add(new PointPair(monitorYValueStart, y, 1, vo));
                        y = vo.getReading(4);
                        if (y != 65537)
                        {
                            ppl_dataminus.Add(new PointPair(monitorYValueStart, y, 1, vo));
                        }
                    }
                    else
                    {
                        y = vo.getReading(2);
                        ppl_dataplus.Add(new PointPair(monitorYValueStart, y, 1, vo));
                        y = vo.getReading(5);
                        if (y != 65537)
                        {
                            ppl_dataminus.Add(new PointPair(monitorYValueStart, y, 1, vo));
                        }
                    }
                    y = vo.getReading(3);

                    ppl_ECI.Add(new PointPair(monitorYValueStart, y, 1, vo));
                }
            }
            else
            {
                zedGraphControl.Enabled = false;
            }

            //setup the chart
            DeviceColor dc = new DeviceColor(DeviceVO.Device_id);
            ColumnWrapper.COLUMN dataIndex;
            if (tempUnit == TempUnit.C)
            {
                dataIndex = ColumnWrapper.COLUMN.COLUMN1;
            }
            else
            {
                dataIndex = ColumnWrapper.COLUMN.COLUMN2;
            }
            LineItem curve = myPane.AddCurve(Culture.GetText(null, dataIndex.ToString()), ppl_dataplus, dc.getColor(0), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
            curve.Symbol.Border.Color = dc.getColor(0);
            curve.Tag = dataIndex;

            if (tempUnit == TempUnit.C)
            {
                dataIndex = ColumnWrapper.COLUMN.COLUMN4;
            }
            else
            {
                dataIndex = ColumnWrapper.COLUMN.COLUMN5;
            }

            curve = myPane.AddCurve(Culture.GetText(null, dataIndex.ToString()), ppl_dataminus, dc.getColor(1), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);
            curve.Symbol.Border.Color = dc.getColor(1);
            curve.Tag = dataIndex;

            dataIndex = ColumnWrapper.COLUMN.COLUMN3;
            curve = myPane.AddCurve(Culture.GetText(null, dataIndex.ToString()), ppl_ECI, dc.getColor(2), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None);

            curve.Symbol.Border.Color = dc.getColor(2);
            curve.IsY2Axis = true;
            curve.YAxisIndex = 1;
            myPane.Y2Axis.IsVisible = true;
            myPane.Y2Axis.Title.Text = Culture.GetText(null, "EMS");
            curve.Tag = dataIndex;


            myPane.XAxis.Scale.Format = "HH:mm:ss\r\ndd-MM-yyyy";
            myPane.XAxis.Type = AxisType.Date;
            zedGraphControl.PointDateFormat = "HH:mm:ss";

            zedGraphControl.AxisChange();
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            
        }

        private void emailAlertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }
        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO devDAO = new DeviceDAO(conn);
                SetDeviceVO(devDAO.Get(DeviceVO.Device_id));

            }
            frm_ixdebex_setting setting = new frm_ixdebex_setting(this.Text, DeviceVO);
            setting.ShowDialog();
            setting.Dispose();
            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
                conn.Close();
            }
        }

        private void menuItemReading_Click(object sender, EventArgs e)
        {
            _frm_Time_Range.ReloadLabel();
            _frm_Time_Range.ShowDialog();
        }

        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
            frm_device_email frm_alert = new frm_device_email(DeviceVO);
            frm_alert.ShowDialog();
            frm_alert.Dispose();
        }

        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            frm_color frm_Color = new frm_color(DeviceVO);
            frm_Color.ShowDialog();
            frm_Color.Dispose();
            if (_selectedDeviceReadings != null)
            {
                CreateGraph(_selectedDeviceReadings);
            }

            adjustGraphXAxisTicks(zedGraphControl.GraphPane.XAxis);
        }

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            zedGraphControl.DoPrint();
            
        }

        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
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

        private void timerLiveData_Tick(object sender, EventArgs e)
        {
            if (!_dl8878Obj.IsDownloadData && !_dl8878Obj.DL8878Data.IsLoggerMode)
            {
                timerLiveData.Enabled = false;
                return;
            }
            //get last record then display
            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_display_readingDAO dao = new Device_display_readingDAO(conn);
                var display = dao.GetLastData(_deviceVO.Device_id);
                DL8878DataModel model = null;
                if (display != null)
                {
                    model = JsonConvert.DeserializeObject<DL8878DataModel>(Convert.ToString(display.Data));
                }
                if (model != null)
                {
                    palmDisplay1.DataModel = model;
                }
            }

            if (_dl8878Obj.IsDownloadData)
            {
                ColumnWrapper cw = new ColumnWrapper(_deviceVO.Device_defination_id);
                int dataBuffer = 2;
                XDate xDate = new XDate(toTime);
                if (lastData)
                {
                    fromTime = toTime.AddSeconds(1);
                    toTime = fromTime;
                }

                //since the device will not update the Download_time smoothly ..
                //we will see the Download_time if 2 second less than current system time .... then use download time to replace system time .... otherwise.. should user system time
                DateTime latest_reading_download_time;
                using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    Device_readingDAO readingDAO = new Device_readingDAO(conn);
                    latest_reading_download_time = readingDAO.GetLastDownloadTime(_deviceVO.Device_id);
                    if (latest_reading_download_time > DateTime.Now.AddSeconds(-dataBuffer))
                    {
                        latest_reading_download_time = latest_reading_download_time.AddSeconds(-dataBuffer);


                    }
                    if (latest_reading_download_time > fromTime)
                    {
                        toTime = latest_reading_download_time;
                    }
                }
                Console.WriteLine(fromTime.ToString("HH:mm:ss") + " - " + toTime.ToString("HH:mm:ss"));
                ArrayList readingData = null;
                for (int i = 0; i < REAL_TIME_SHOW_TIME_THRESHOLD; i++)
                {
                    using (SQLite.SQLiteConnection connection = DBConnUtil.Instance().GetConn())
                    {
                        Device_readingDAO device_readingDAO = new Device_readingDAO(connection);
                        readingData = device_readingDAO.GetByDownloadPeriod(DeviceVO.Device_id, fromTime.ToString("yyyy-MM-dd HH:mm:ss"), toTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        if (readingData == null)
                        {
                            lastData = false;
                            _logger.Info("No data retrieved");
                            Console.Write("No data retrieved");
                        }
                        else
                        {
                            lastData = true;
                            _logger.Info("data retrieved");
                            Console.Write("data retrieved");
                        }
                    }
                    if (readingData != null && readingData.Count > 0)
                    {
                        break;
                    }
                }
                if (readingData != null && readingData.Count > 0 && _selectedDeviceReadings != null)
                {


                    List<Device_readingVO> newReadingVOs = new List<Device_readingVO>();
                    foreach (Device_readingVO device_readingVO in readingData)
                    {
                        _selectedDeviceReadings.Add(device_readingVO);
                        newReadingVOs.Add(device_readingVO);
                    }

                    //setup the table
                    foreach (Device_readingVO drVO in newReadingVOs)
                    {
                        ListViewItem item = new ListViewItem(drVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
                        for (int i = 1; i < 11; i++)
                        {
                            string columnName = dfVO.getColumnName(i);
                            if (SystemTempUnit == TempUnit.C)
                            {
                                if (i == 2 || i == 5)
                                    continue;
                            }
                            else
                            {
                                if (i == 1 || i == 4)
                                    continue;
                            }
                            if (columnName == "")
                                break;
                            if (drVO.getReading(cw.getColumn(columnName)) != 65537)
                            {
                                item.SubItems.Add(drVO.getReading(cw.getColumn(columnName)).ToString());
                                if (readingCount[i - 1] == 0)
                                {
                                    readingMin[i - 1] = drVO.getReading(cw.getColumn(columnName));
                                    readingMax[i - 1] = drVO.getReading(cw.getColumn(columnName));
                                    readingTotal[i - 1] = 0;
                                }
                                if (readingMin[i - 1] > drVO.getReading(cw.getColumn(columnName)))
                                    readingMin[i - 1] = drVO.getReading(cw.getColumn(columnName));
                                if (readingMax[i - 1] < drVO.getReading(cw.getColumn(columnName)))
                                    readingMax[i - 1] = drVO.getReading(cw.getColumn(columnName));
                                readingTotal[i - 1] += drVO.getReading(cw.getColumn(columnName));
                                readingCount[i - 1]++;
                            }
                            else
                            {
                                item.SubItems.Add("");
                            }
                        }
                        livDeviceReading.Items.Add(item);
                        zedGraphControl.GraphPane.XAxis.Title.Text = string.Format("{0}:{2}  {1}:{3}",
                                            Culture.GetText(null, "FROM"),
                                            Culture.GetText(null, "TO"),
                                             _selectedDeviceReadings[0].Download_time.ToString("dd-MM-yyyy HH:mm:ss"),
                                              drVO.Download_time.ToString("dd-MM-yyyy HH:mm:ss"));
                    }
                    //update livSummary

                    for (int i = 1; i < 11; i++)
                    {
                        string columnName = dfVO.getColumnName(i);
                        if (SystemTempUnit == TempUnit.C)
                        {
                            if (i == 2 || i == 5)
                                continue;
                        }
                        else
                        {
                            if (i == 1 || i == 4)
                                continue;
                        }
                        if (columnName == "")
                            break;
                        foreach (ListViewItem item in livSummary.Items)
                        {
                            if (item.Text == columnName)
                            {
                                if (readingCount[i - 1] > 0)
                                {
                                    item.SubItems[2].Text = readingMax[i - 1].ToString();
                                    item.SubItems[3].Text = readingMin[i - 1].ToString();

                                    item.SubItems[4].Text = (readingTotal[i - 1] / readingCount[i - 1]).ToString("N2");
                                }
                                break;
                            }
                        }
                    }

                    //update chart
                    GraphPane myPane = zedGraphControl.GraphPane;

                    foreach (Device_readingVO device_readingVO in newReadingVOs)
                    {
                        for (int i = 1; i <= 5; i++)
                        {
                            CurveItem curve = null;

                            foreach (CurveItem tmpCurve in myPane.CurveList)
                            {
                                if (cw.getColumn((ColumnWrapper.COLUMN)tmpCurve.Tag) == i)
                                {
                                    curve = tmpCurve;
                                }
                            }
                            if (curve != null)
                            {

                                double rData = device_readingVO.getReading(i);
                                if (rData != 65537)
                                {
                                    ((PointPairList)curve.Points).Add(new PointPair((double)new XDate(device_readingVO.Download_time), rData));

                                }

                            }
                        }
                        //check latest record time
                        if (device_readingVO.Download_time > xDate.DateTime)
                        {
                            xDate = new XDate(device_readingVO.Download_time);
                        }
                    }
                    Scale xScale = zedGraphControl.GraphPane.XAxis.Scale;
                    if (xScale.MajorStep < 1.0)    //check to see if 1 then it will be hr:mm:ss other will be hh
                    {
                        xScale.MajorStep = 1.0;
                    }
                    if (xScale.MinorStep < 1.0)
                    {
                        xScale.MinorStep = 1.0;
                    }

                    if (!_disableUpdate)
                    {
                        TimeSpan ts = DateTime.Now - _nextUpdate;
                        if (ts.Seconds > 5)
                        {
                            _pauseUpdate = false;
                        }
                    }

                    if (!_disableUpdate && !_pauseUpdate)
                    {
                        //real time check ... if max - 1 < latest record time   ... do the following ....
                        XDate before1s = new XDate(xScale.Max);
                        before1s.AddSeconds(-1);

                        if (xDate.DateTime > before1s.DateTime)
                        {
                            double span = xScale.Max - xScale.Min;
                            XDate after = new XDate(xDate);
                            after.AddSeconds(1.1);
                            xScale.Max = (double)after;
                            xScale.Min = xScale.Max - span;
                        }

                        zedGraphControl.AxisChange();
                    }
                    zedGraphControl.Invalidate();
                }
                else
                {
                    Console.WriteLine("empty");
                    return;
                }
                livDeviceReading.Items[livDeviceReading.Items.Count - 1].EnsureVisible();


            }
        }

        private void frm_dl160_FormClosing(object sender, FormClosingEventArgs e)
        {

            try
            {
                if (_frm_Time_Range != null)
                {
                    _frm_Time_Range.Dispose();
                    _frm_Time_Range = null;
                }
                if (_dl8878Obj != null)
                {
                    _dl8878Obj.DL8878Data.IsDownloading = false;
                    _dl8878Obj.DL8878Data.IsLoggerMode = false;
                }
            }
            catch (Exception)
            {
            }
        }

        public string XScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {
            // Check which axis this is
            if (axis != pane.XAxis)
                return val.ToString(axis.Scale.Format);

            XDate d = new XDate(val);
            XDate xMax = new XDate(axis.Scale.Max);
            XDate xMin = new XDate(axis.Scale.Min);
            if ((xMax.DateTime - xMin.DateTime).TotalSeconds < REAL_TIME_SHOW_TIME_THRESHOLD)
            {
                return d.ToString("HH:mm:ss");
            }
            else
            {
                return d.ToString("HH:mm:ss");
            }


        }

        private void MyContextMenuBuilder(ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                if ((string)item.Tag == "set_default")
                {
                    menuStrip.Items.Remove(item);
                    break;
                }
            }
        }

        private void whiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemWhite.Checked = true;
            menuItemBlack.Checked = false;
            base.whiteToolStripMenuItem_Click(zedGraphControl);
        }

        private void blackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemBlack.Checked = true;
            menuItemWhite.Checked = false;
            base.blackToolStripMenuItem_Click(zedGraphControl);
        }

        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemxAxis.Checked = !menuItemxAxis.Checked;
            base.xAxisToolStripMenuItem_Click(zedGraphControl, menuItemxAxis.Checked);
        }

        private void yAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuItemyAxis.Checked = !menuItemyAxis.Checked;
            base.yAxisToolStripMenuItem_Click(zedGraphControl, menuItemyAxis.Checked);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zedGraphControl.SaveAsBitmap();
        }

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
            adjustGraphXAxisTicks(sender.GraphPane.XAxis);
        }

        private void zedGraphControl_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            base.zedGraphControl_ContextMenuBuilderEvent(sender, menuStrip, mousePt, objState);
        }

        private void zedGraphControl_ScrollDoneEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
        {
            _nextUpdate = DateTime.Now.AddSeconds(5);
            if (Math.Abs(scrollBar.Maximum - scrollBar.Value - scrollBar.LargeChange) > REAL_TIME_SHOW_TIME_THRESHOLD)
            {
                _pauseUpdate = true;
            }
            else
            {
                _pauseUpdate = false;
            }
        }

        private void viewAllDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            bool justClick = false;

            if (item.Checked)
            {
                item.Checked = false;
            }
            else
            {
                item.Checked = true;
                justClick = true;
                Scale scale = zedGraphControl.GraphPane.XAxis.Scale;
                _beforeViewAllMaxDate = new XDate(scale.Max);
                _beforeViewAllMinDate = new XDate(scale.Min);
            }
            _disableUpdate = item.Checked;
            if (_disableUpdate)
            {
                GraphPane pane = zedGraphControl.GraphPane;
                double tmin = 0;
                double tmax = 0;
                foreach (CurveItem curve in pane.CurveList)
                {
                    if (curve.Points.Count == 0)
                    {
                        continue;
                    }
                    if (tmin == 0)
                    {
                        tmin = curve.Points[0].X;
                    }
                    else if (tmin > curve.Points[0].X)
                    {
                        tmin = curve.Points[0].X;
                    }
                    if (tmax < curve.Points[curve.Points.Count - 1].X)
                    {
                        tmax = curve.Points[curve.Points.Count - 1].X;
                    }
                }
                if (tmin == 0 || tmax == 0)
                {
                    return;
                }
                Scale scale = zedGraphControl.GraphPane.XAxis.Scale;
                XDate xDate = new XDate(tmin);
                xDate.AddSeconds(-1);
                XDate xDate2 = new XDate(tmax);
                xDate2.AddSeconds(1);
                scale.Min = (double)xDate;
                scale.Max = (double)xDate2;
                zedGraphControl.AxisChange();
                zedGraphControl.Invalidate();
            }
            else if (!justClick)
            {
                if ((double)_beforeViewAllMaxDate != 65537 && (double)_beforeViewAllMinDate != 65537)
                {
                    Scale scale = zedGraphControl.GraphPane.XAxis.Scale;
                    scale.Max = (double)_beforeViewAllMaxDate;
                    scale.Min = (double)_beforeViewAllMinDate;
                    _beforeViewAllMaxDate = new XDate(65537d);
                    _beforeViewAllMinDate = new XDate(65537d);
                    zedGraphControl.AxisChange();
                    zedGraphControl.Invalidate();
                }

            }

            adjustGraphXAxisTicks(zedGraphControl.GraphPane.XAxis);


        }

        private void menuDownloadData_Click(object sender, EventArgs e)
        {
            frmDownload.ShowDialog();
        }

        private void menuStopDownload_Click(object sender, EventArgs e)
        {
            frm_Stop.ShowDialog();
        }

        private void deviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
            }
        }

        private void menuItemShowLine_Click(object sender, EventArgs e)
        {
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
            base.menuItemShowLine_Click(zedGraphControl);
        }

        private void menuItemHideLine_Click(object sender, EventArgs e)
        {
            menuItemShowLine.Checked = false;
            menuItemHideLine.Checked = true;
            base.menuItemHideLine_Click(zedGraphControl);
        }

        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
            }
        }

        private void menuItemHidePoint_Click(object sender, EventArgs e)
        {
            menuItemShowPoint.Checked = false;
            menuItemHidePoint.Checked = true;
            base.menuItemHidePoint_Click(zedGraphControl);
        }

        private void menuItemShowPoint_Click(object sender, EventArgs e)
        {
            menuItemShowPoint.Checked = true;
            menuItemHidePoint.Checked = false;
            base.menuItemShowPoint_Click(zedGraphControl);
        }

        private void btn_record_Click(object sender, EventArgs e)
        {
            _dl8878Obj.DL8878Data.IsDownloading = !_dl8878Obj.DL8878Data.IsDownloading;
            _dl8878Obj.IsDownloadData = _dl8878Obj.DL8878Data.IsDownloading;
            updateRecordButton(_dl8878Obj.DL8878Data.IsDownloading);
            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DL8878Type ixdebex = new DL8878Type();
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
                if (_deviceVO.Device_setting != "")
                {
                    ixdebex = (DL8878Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL8878Type));
                }

                ixdebex.IsDownloading = _dl8878Obj.DL8878Data.IsDownloading;
                _dl8878Obj.DL8878Data.SampleRate = ixdebex.SampleRate;
                _dl8878Obj.DL8878Data.Unit = ixdebex.Unit;
                _deviceVO.Device_setting = JsonConvert.SerializeObject(ixdebex);
                deviceDAO.Update(_deviceVO);
            }

            if (_dl8878Obj.DL8878Data.IsDownloading)
            {
                CurrentMeasurementUnit = (int)SystemTempUnit;
                if (!isLiveData)
                {
                    SetupColumn(SystemTempUnit);
                    CreateGraph(null);
                    fromTime = DateTime.Now;
                    toTime = DateTime.Now;
                    Scale xScale = zedGraphControl.GraphPane.XAxis.Scale;
                    xScale.Min = (double)new XDate(DateTime.Now);
                    xScale.Max = (double)new XDate(DateTime.Now.AddSeconds(REAL_TIME_SHOW_TIME_THRESHOLD));
                    timerLiveData.Start();
                }
                palmDisplay1.ShowDisplayPanel(true);
                livDeviceReading.Items.Clear();
                _selectedDeviceReadings = new List<DMSShare.Data.VO.Device_readingVO>();

                isLiveData = true;
                _dl8878Obj.DL8878Data.IsLoggerMode = false;
            }
            else
            {
                timerLiveData.Stop();
                isLiveData = false;
                return;
            }
            CommandVO commandVO = SendRecordDataCommand();
            int counter = 0;
            bool complete = false;
            while (counter < 50)
            {
                using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    _logger.Info("Check reply");

                    CommandDAO cmdDAO = new CommandDAO(conn);
                    commandVO = cmdDAO.Get(commandVO.id);
                    conn.Close();
                }
                if (commandVO == null)
                    break;

                if (commandVO.Result == 1)
                {
                    complete = true;
                    break;
                }
                else if (commandVO.Result == 2)
                {
                    //false command
                    complete = false;
                    break;
                }
                counter += 1;
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }
            _logger.Info("Finished");
            if (!complete)
            {
                MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
                return;
            }
        }


        //logger mode

        private void btn_LoggerMode_Click(object sender, EventArgs e)
        {
            if (_dl8878Obj.DL8878Data.IsLoggerMode)
            {
                return;
            }

            flowLayoutPanel1.Enabled = false;
            palmDisplay1.ShowDisplayPanel(false);
            pl_downloadLogger.Top = (Height - pl_downloadLogger.Height) / 2 - 80;
            pl_downloadLogger.Top = pl_downloadLogger.Top < 0 ? 0 : pl_downloadLogger.Top;
            pl_downloadLogger.Left = (Width - pl_downloadLogger.Width) / 2;
            pl_downloadLogger.Left = pl_downloadLogger.Left < 0 ? 0 : pl_downloadLogger.Left;

            CurrentMeasurementUnit = (int)SystemTempUnit;
            SetupColumn(SystemTempUnit);

            pl_downloadLogger.Visible = true;
            _dl8878Obj.DL8878Data.IsLoggerMode = true;
            _dl8878Obj.DL8878Data.IsDownloading = false;
            isLiveData = false;
            livDeviceReading.Items.Clear();
            _selectedDeviceReadings = new List<DMSShare.Data.VO.Device_readingVO>();

            string dafultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), String.Format("JalreNia"));
            if (!Directory.Exists(dafultPath))
            {
                Directory.CreateDirectory(dafultPath);
            }
            _dl8878Obj.DL8878Data.LoggerFilePath = Path.Combine(dafultPath, string.Format("ixdebex_{0}.bin", _deviceVO.Device_id));

            CommandVO commandVO = SendRecordDataCommand(300);
            int timer = 0;
            bool processed = false;
            new Thread(new ThreadStart(() =>
            {
                try
                {
                    while (timer < 3000)
                    {
                        if (!_dl8878Obj.DL8878Data.IsLoggerMode)
                        {
                            processed = true;
                            break;
                        }
                        using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                        {
                            _logger.Info("Check reply");

                            CommandDAO cmdDAO = new CommandDAO(conn);
                            commandVO = cmdDAO.Get(commandVO.id);
                            conn.Close();
                        }
                        if (commandVO == null)
                            break;

                        if (commandVO.Result == 1)
                        {
                            processed = true;
                            break;
                        }
                        else if (commandVO.Result == 2)
                        {
                            //false command
                            processed = false;
                            break;
                        }
                        timer++;
                        System.Threading.Thread.Sleep(100);
                    }
                    _logger.Info("Finished");
                    if (!processed)
                    {
                        pl_downloadLogger.Visible = false;
                        MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
                        return;
                    }

                    if (_dl8878Obj.DL8878Data.IsLoggerMode)
                    {
                        if (File.Exists(_dl8878Obj.DL8878Data.LoggerFilePath))
                        {
                            using (FileStream fileStream = new FileStream(_dl8878Obj.DL8878Data.LoggerFilePath, FileMode.Open))
                            {
                                BinaryFormatter binaryFormatter = new BinaryFormatter();
                                binaryFormatter.Binder = new LoggerFileBinder();
                                //data collection.
                                List<DL8878DataModel> dataModels = (List<DMSShare.Device.DataLogger.DL8878DataModel>)binaryFormatter.Deserialize(fileStream);
                                var readings =
                                       dataModels.Select(r => new Device_readingVO
                                       {
                                           Record_time = r.RecordTime,
                                           Download_time = r.RecordTime,
                                           Col1_reading = r.IRTempC,
                                           Col2_reading = r.IRTempF,
                                           Col3_reading = r.EMS,
                                           Col4_reading = 65537,
                                           Col5_reading = 65537,
                                       }).ToList();
                                this.Invoke(new System.Action(() =>
                                {
                                    livDeviceReading.Items.Clear();
                                    _selectedDeviceReadings = new List<DMSShare.Data.VO.Device_readingVO>();
                                    foreach (Device_readingVO drVO in readings)
                                    {
                                        _selectedDeviceReadings.Add(drVO);
                                    }

                                    SetupTable();
                                    PrepareGraph(readings);
                                }));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.Message);
                    _logger.Error(ex.StackTrace);
                    Console.WriteLine(ex.Message);
                    Console.WriteLine(ex.StackTrace);
                }
                finally
                {
                    _dl8878Obj.DL8878Data.IsLoggerMode = false;
                    SendPowerOffCommand();

                    this.Invoke(new System.Action(() =>
                    {
                        pl_downloadLogger.Visible = false;
                        flowLayoutPanel1.Enabled = true;
                    }));
                }
            }))
            { IsBackground = true }.Start();
        }


        private CommandVO SendRecordDataCommand()
        {
            return SendRecordDataCommand(20);
        }

        private CommandVO SendRecordDataCommand(int expireTime)
        {
            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                CommandDAO cmdDAO = null;

                CommandVO commandVO = new CommandVO();
                commandVO.Device_id = DeviceVO.Device_id;
                commandVO.Command_type = "RECORD";
                commandVO.Object_type = BaseObj.IXDEBEX;
                commandVO.Command = JsonConvert.SerializeObject(_dl8878Obj.DL8878Data);
                cmdDAO = new CommandDAO(conn);
                commandVO = cmdDAO.Create(commandVO, expireTime);
                return commandVO;
            }
        }

        private CommandVO SendPowerOffCommand()
        {
            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                CommandDAO cmdDAO = null;

                CommandVO commandVO = new CommandVO();
                commandVO.Device_id = DeviceVO.Device_id;
                commandVO.Command_type = "POWEROFF";
                commandVO.Object_type = BaseObj.IXDEBEX;
                commandVO.Command = JsonConvert.SerializeObject(_dl8878Obj.DL8878Data);

                cmdDAO = new CommandDAO(conn);
                commandVO = cmdDAO.Create(commandVO);
                return commandVO;
            }
        }

        private void timerStatusMonitor_Tick(object sender, EventArgs e)
        {
            statusMonitorPool.QueueWorkItem(new Amib.Threading.Action(UiThreadStatusMonitor));
        }

        private void UiThreadStatusMonitor()
        {
            using (SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);

                this.Invoke(new System.Action(() =>
                {
                    palmDisplay1.IsConnected = (_deviceVO.Device_status == 1);
                    if (_deviceVO.Device_status == 1)
                    {
                        btn_record.Enabled = true;
                        btn_loggerMode.Enabled = true;
                    }
                    else
                    {
                        btn_record.Enabled = false;
                        btn_loggerMode.Enabled = false;
                    }
                    if (_deviceVO.Device_setting != "")
                    {
                        DL8878Type deviceSetting = (DL8878Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL8878Type));

                        updateRecordButton(deviceSetting.IsDownloading);
                    }
                }));
            }
        }

        private void updateRecordButton(bool isRecording)
        {
            if (isRecording)
            {
                this.btn_record.Text = Culture.GetText(this, "btn_record_stop");
                this.btn_record.BackColor = Color.SkyBlue;
            }
            else
            {
                this.btn_record.Text = Culture.GetText(this, "btn_record_play");
                this.btn_record.BackColor = Color.Gray;
            }
            this.btn_record.Tag = isRecording;
        }

        private void updateLoggerButton(bool isLogging)
        {
            if (isLogging)
            {
                this.btn_loggerMode.Text = Culture.GetText(this, "btn_record_stop");
                this.btn_loggerMode.BackColor = Color.SkyBlue;
            }
            else
            {
                this.btn_loggerMode.Text = Culture.GetText(this, "btn_loggerMode");
                this.btn_loggerMode.BackColor = Color.Gray;
            }
            this.btn_loggerMode.Tag = isLogging;
        }

        private void btn_downloadLogger_cancel_Click(object sender, EventArgs e)
        {
            pl_downloadLogger.Visible = false;
            _dl8878Obj.DL8878Data.IsLoggerMode = false;
        }

        /// <summary>
        /// The logger file lies in a folder every user can write to: only the types of the list
        /// DL8878Obj writes there are made from it, any other is refused.
        /// </summary>
        private sealed class LoggerFileBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type type in new Type[] { typeof(List<DL8878DataModel>), typeof(DL8878DataModel[]), typeof(DL8878DataModel) })
                {
                    if (type.FullName == typeName)
                        return type;
                }
                throw new System.Runtime.Serialization.SerializationException(typeName);
            }
        }
    }
}

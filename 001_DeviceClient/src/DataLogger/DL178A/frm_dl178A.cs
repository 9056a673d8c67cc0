/*
 * Shows one acceleration logger's stored readings in a list, a max/min/average summary and a
 * ZedGraph chart, and drives the device by queuing command rows in the database and polling them
 * for a result. The reused time-range dialog either asks for a stored period, which prepareData
 * loads and showReadings renders, or a real-time run, which StartRealTime requests with SET before
 * timerLiveData starts polling. Each tick reloads the device through updateUI and stops the timer
 * once the device is no longer in real-time mode. _isFFT decides whether a tick draws a spectrum
 * from display samples or redraws the list and chart from readings stamped since _realTimeStart.
 * The GET download and the POWEROFF stop go through the same SendCommand polling, with different
 * waits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Threading;

using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;

using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using Newtonsoft.Json;

using ZedGraph;

namespace DeviceClient.DataLogger.DL178A
{
    /// <summary>
    /// Window of the acceleration logger (definition 18): stored X/Y/Z/vector-sum readings, the
    /// GET download, the settings dialog, and the real-time views that the DeviceServer runs when a
    /// SET carries StorageMode RealTime (NormalRealtime writes device_reading, FFTRealtime writes
    /// 256 samples a second to device_display_reading); POWEROFF stops them.
    /// </summary>
    public partial class frm_dl178A : DeviceFormBase
    {
        /// <summary>
        /// FFTRealtime stores its samples 1/256 s apart, so 256 samples span one second.
        /// </summary>
        const double FFT_SAMPLE_RATE = 256;

        /// <summary>
        /// Built once in the constructor and shown again on each Reading click; its
        /// ConfirmedDateTime event starts either a period load or a real-time run, and the form
        /// disposes it on closing.
        /// </summary>
        private DeviceClient.DL178A.frm_Time_Range _frm_Time_Range;

        /// <summary>
        /// Null until the first showReadings call; afterwards it holds the readings in the list and
        /// chart, which mouse-move lookups and the colour dialog's redraw use.
        /// </summary>
        private List<Device_readingVO> _selectedDeviceReadings;

        /// <summary>
        /// Start of the running real-time view, and whether it shows the spectrum.
        /// </summary>
        private DateTime _realTimeStart;
        private bool _isFFT;

        public frm_dl178A(string device_label, DeviceVO deviceVO)
            : base(device_label, deviceVO)
        {

            InitializeComponent();

            uegSummary.Expanded = false;
            Culture.ChangeLanguage(this);
            intiControl();

            this.Text = device_label;
            zedGraphControl.MouseMoveEvent += zedGraphControl_MouseMoveEvent;
            // The chart starts disabled; DrawSpectrum is what enables it here.
            zedGraphControl.Enabled = false;

            // No readings exist yet, so null is passed and only the axes, titles and background
            // are set up.
            PrepareGraph(null);

            // The first list column is the record time; the loop below adds one column per named
            // definition column.
            livDeviceReading.Columns.Clear();
            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO defDAO = new Device_definationDAO(conn);
                var def = defDAO.Get(deviceVO.Device_defination_id);
                ColumnWrapper cw = new ColumnWrapper(deviceVO.Device_defination_id);
                // Definition columns are numbered 1 to 10 and the first empty name ends the list,
                // so a definition naming four columns gives four list columns and four summary
                // rows.
                for (int i = 1; i < 11; i++)
                {
                    string column = def.getColumnName(i);
                    if (column == "")
                    {
                        break;
                    }
                    livDeviceReading.Columns.Add(Culture.GetText(null, column) + " " + cw.getColumnUnit(column), 150);

                    // The row's Text is the raw column name, which showReadings matches to fill
                    // sub-items 2 to 4 (max, min, average); sub-item 1 is the translated name with
                    // its unit.
                    ListViewItem lvi = new ListViewItem(column);
                    lvi.SubItems.Add(Culture.GetText(null, column) + " " + cw.getColumnUnit(column));
                    lvi.SubItems.Add("");
                    lvi.SubItems.Add("");
                    lvi.SubItems.Add("");
                    livSummary.Items.Add(lvi);
                }
            }

            _frm_Time_Range = new DeviceClient.DL178A.frm_Time_Range(_deviceVO, true);
            // Every confirmation of the dialog, including a cancel, comes back through this
            // handler.
            _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);

            if (!GeneralHelper.isRegister())
            {
                menuItemEmailAlert.Enabled = false;
            }

            // Loads the stored device once so the Download and Stop menus match its current mode.
            updateUI();
        }

        private void intiControl()
        {
            chartToolStripMenuItem.Text = Culture.GetText(null, "chartToolStripMenuItem");
            deviceToolStripMenuItem.Text = Culture.GetText(null, "deviceToolStripMenuItem");
            menuItemSetting.Text = Culture.GetText(null, "menuItemSetting");
            menuItemReading.Text = Culture.GetText(null, "menuItemReading");
            menuItemDownloadData.Text = Culture.GetText(null, "menuItemDownloadData");
            menuItemStopDownload.Text = Culture.GetText(null, "menuItemStopDownload");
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

        /// <summary>
        /// Reloads the device: while it runs in real time only Stop is offered.
        /// </summary>
        private void updateUI()
        {
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                // The device is read again from the database because the DeviceServer and the
                // settings dialog change its setting outside this form.
                SetDeviceVO(new DeviceDAO(conn).Get(_deviceVO.Device_id));
            }
            bool realTime = GeneralHelper.inRealTimeMode(_deviceVO);
            menuItemStopDownload.Enabled = realTime;
            menuItemDownloadData.Enabled = !realTime;
            initReading(realTime, lblEarliestDate, lblLatestDate);
        }

        /// <summary>
        /// Outside a running spectrum view, hands the move to the base overload with the loaded
        /// readings so a chart point can be matched to its reading.
        /// </summary>
        private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // The spectrum has no readings behind its points.
            if (_isFFT && timerLiveData.Enabled)
            {
                // Returning true tells ZedGraph the move is handled, so nothing looks up readings
                // for spectrum points.
                return true;
            }
            return zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
        }

        private void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
        {
            // The dialog is disabled while the load or the SET runs and enabled again afterwards,
            // whatever the outcome.
            _frm_Time_Range.disableForm(true);

            // A cancel leaves the current view and any running timer as they are.
            if (!_frm_Time_Range.IsCancel)
            {
                // Any running real-time view is stopped first, so its ticks cannot overwrite the
                // period about to be shown and StartRealTime can start the timer afresh.
                timerLiveData.Stop();
                // Either real-time choice starts a run; the FFT flag decides between the spectrum
                // and the live reading list.
                if (_frm_Time_Range.RealTime || _frm_Time_Range.FFT)
                {
                    StartRealTime(_frm_Time_Range.FFT);
                }
                else
                {
                    prepareData();
                }
            }

            _frm_Time_Range.disableForm(false);
        }

        /// <summary>
        /// Loads the chosen period, or every stored reading, and shows them; on an empty result the
        /// dialog stays open after the message so another range can be picked.
        /// </summary>
        private void prepareData()
        {
            ArrayList deviceReadingList = null;
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                Device_readingDAO readingDAO = new Device_readingDAO(conn);

                if (!_frm_Time_Range.DownloadAll)
                {
                    // The bounds are formatted to whole seconds, so any milliseconds in the chosen
                    // times are dropped.
                    deviceReadingList = readingDAO.GetByPeriod(DeviceVO.Device_id, _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"), _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    deviceReadingList = readingDAO.GetAll(DeviceVO.Device_id);
                }
            }

            if (deviceReadingList != null && deviceReadingList.Count > 0)
            {
                showReadings(deviceReadingList);
                _frm_Time_Range.Close();
                _frm_Time_Range.Enabled = true;
            }
            else
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
            }
        }

        /// <summary>
        /// Fills the list, the max/min/average summary and the chart from the given readings.
        /// </summary>
        private void showReadings(ArrayList deviceReadingList)
        {
            Device_definationVO def = null;
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                def = new Device_definationDAO(conn).Get(_deviceVO.Device_defination_id);
            }

            // BeginUpdate and EndUpdate keep the list from laying out again once per added row.
            livDeviceReading.BeginUpdate();
            livDeviceReading.Items.Clear();
            // The untyped list is copied into a typed one; the foreach casts each element to
            // Device_readingVO.
            _selectedDeviceReadings = new List<Device_readingVO>();
            ColumnWrapper cw = new ColumnWrapper(_deviceVO.Device_defination_id);
            foreach (Device_readingVO x in deviceReadingList)
            {
                _selectedDeviceReadings.Add(x);
            }

            // Eleven slots are allocated but only indexes 0 to 9 are used, since column number i
            // is stored at i - 1.
            double[] maxColumn = new double[11];
            double[] minColumn = new double[11];
            double[] sumColumn = new double[11];
            int count = 0;
            foreach (Device_readingVO deviceReadingVO in _selectedDeviceReadings)
            {
                ListViewItem lvi = new ListViewItem(deviceReadingVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss.fff"));
                for (int i = 1; i < 11; i++)
                {
                    string column = def.getColumnName(i);
                    if (column == "")
                    {
                        break;
                    }
                    double reading = deviceReadingVO.getReading(cw.getColumn(column));
                    lvi.SubItems.Add(reading.ToString());

                    // The first reading seeds max and min with its own value, so all-negative
                    // readings are not compared against the zero the arrays start with. Example
                    // for X readings 0.5, -0.2, 0.3: max 0.5, min -0.2, sum 0.6, average 0.20.
                    if (count == 0)
                    {
                        maxColumn[i - 1] = reading;
                        minColumn[i - 1] = reading;
                        sumColumn[i - 1] = 0;
                    }
                    if (maxColumn[i - 1] < reading)
                    {
                        maxColumn[i - 1] = reading;
                    }
                    if (minColumn[i - 1] > reading)
                    {
                        minColumn[i - 1] = reading;
                    }
                    sumColumn[i - 1] += reading;
                }
                count++;
                livDeviceReading.Items.Add(lvi);
            }

            // Column 0 holds the record time, so only the reading columns are passed to
            // formatListView.
            for (int i = 1; i < livDeviceReading.Columns.Count; i++)
            {
                UtilHelper.formatListView(livDeviceReading, i);
            }
            livDeviceReading.EndUpdate();

            for (int i = 1; i < 11; i++)
            {
                string column = def.getColumnName(i);
                if (column == "")
                {
                    break;
                }
                // Summary rows are found by the raw column name stored in their Text by the
                // constructor.
                foreach (ListViewItem lvi in livSummary.Items)
                {
                    if (lvi.Text == column)
                    {
                        lvi.SubItems[2].Text = maxColumn[i - 1].ToString();
                        lvi.SubItems[3].Text = minColumn[i - 1].ToString();
                        // The guard prevents division by zero; with no readings max and min would
                        // show 0 from the fresh arrays and the average would keep its old text.
                        if (count > 0)
                        {
                            // N2 gives two decimals, so a sum of 0.6 over 3 readings shows as
                            // 0.20.
                            lvi.SubItems[4].Text = (sumColumn[i - 1] / count).ToString("N2");
                        }
                        break;
                    }
                }
            }
            PrepareGraph(_selectedDeviceReadings);
        }

        private void PrepareGraph(List<Device_readingVO> deviceReadingVOs)
        {
            // X, Y, Z and the vector sum are all accelerations in g, on the one Y axis.
            List<bool> isY2Axis = new List<bool>();
            // One entry per series (X, Y, Z and vector sum), all on the first Y axis, whose title
            // is "g".
            isY2Axis.Add(false);
            isY2Axis.Add(false);
            isY2Axis.Add(false);
            isY2Axis.Add(false);

            CreateGraph(deviceReadingVOs, "g", "", isY2Axis);
        }

        private void CreateGraph(List<Device_readingVO> deviceReadingVOs, string Y1Axis, string Y2Axis, List<bool> isY2Axis)
        {
            Color backColor;
            // The background follows whichever colour menu item is checked; anything but White
            // gives black.
            if (menuItemWhite.Checked)
            {
                backColor = Color.FromArgb(255, 255, 255);
            }
            else
            {
                backColor = Color.FromArgb(0, 0, 0);
            }

            CreateGraph(zedGraphControl, deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis, backColor, menuItemxAxis.Checked, menuItemyAxis.Checked);
            // The line menu is set back to Show after each redraw.
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
        }

        /// <summary>
        /// Stores the settings with IsRealTime and the chosen mode, and sends them with SET; the
        /// DeviceServer then starts NormalRealtime or FFTRealtime. The timer shows what they write.
        /// </summary>
        private void StartRealTime(bool fft)
        {
            DL178AType dl178AType = null;
            // The stored setting is the starting point, so its other values go to the device
            // unchanged; a missing or empty setting gives a new one named after the device alias.
            if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                dl178AType = (DL178AType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(DL178AType));
            }
            if (dl178AType == null)
            {
                dl178AType = new DL178AType();
                dl178AType.LoggerName = _deviceVO.Device_alias;
            }
            dl178AType.IsRealTime = true;
            dl178AType.RealtimeMode = fft ? RealtimeMode.FFT : RealtimeMode.Normal;
            // NormalRealtime stops when its count reaches SamplingCount; the largest count runs until Stop.
            dl178AType.SamplingCount = int.MaxValue;

            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = _deviceVO.Device_id;
            commandVO.Command_type = "SET";
            commandVO.Object_type = BaseObj.DL178A;
            commandVO.Command = JsonConvert.SerializeObject(dl178AType);

            // 100 polls of 100 ms wait about 10 s for the DeviceServer; on failure nothing is
            // saved and the timer, already stopped by the caller, stays off.
            if (!SendCommand(commandVO, 100))
            {
                MessageBox.Show(Culture.GetMessageText("FailUpdate"), Culture.GetText(null, "DMS"));
                return;
            }

            // The setting is saved only after the device accepted it, so the stored setting
            // matches the last SET that succeeded.
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                _deviceVO.Device_setting = commandVO.Command;
                new DeviceDAO(conn).Update(_deviceVO);
            }

            _isFFT = fft;
            // The start time is the lower bound for the readings each tick fetches, so readings
            // stamped before the run are not shown.
            _realTimeStart = DateTime.Now;
            livDeviceReading.Items.Clear();
            _frm_Time_Range.Close();
            // updateUI reloads the device just saved, so the menus switch to offering only Stop.
            updateUI();
            timerLiveData.Start();
        }

        /// <summary>
        /// Queues the command and polls its row every 100 ms, at most the given number of times.
        /// Result 1 is done; 2, a missing row or the time running out is a failure.
        /// </summary>
        private bool SendCommand(CommandVO commandVO, int polls)
        {
            CommandDAO commandDAO = null;
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(conn);
                // The new row's id is kept on the caller's object, and the polls below look the
                // row up by it.
                commandVO.id = commandDAO.Create(commandVO).id;
            }
            for (int counter = 0; counter < polls; counter++)
            {
                CommandVO reply;
                using (var conn = DBConnUtil.Instance().GetConn())
                {
                    commandDAO = new CommandDAO(conn);
                    reply = commandDAO.Get(commandVO.id);
                }
                // Any result other than 1 or 2 counts as still pending, and polling goes on.
                if (reply == null || reply.Result == 2)
                {
                    return false;
                }
                if (reply.Result == 1)
                {
                    // The reply's Return_val is copied back so the caller can read it, as
                    // CreateGetCommand does with the download count.
                    commandVO.Return_val = reply.Return_val;
                    return true;
                }
                // Sleep blocks the UI thread for each interval; DoEvents then handles pending
                // window messages so the form keeps repainting while it waits.
                Thread.Sleep(100);
                Application.DoEvents();
            }
            return false;
        }

        private void timerLiveData_Tick(object sender, EventArgs e)
        {
            // The device is reloaded on every tick, so a run ended by POWEROFF or by the
            // DeviceServer stops the timer here even when the Stop menu did not.
            updateUI();
            if (!GeneralHelper.inRealTimeMode(_deviceVO))
            {
                timerLiveData.Stop();
                return;
            }

            if (_isFFT)
            {
                List<Device_display_readingVO> samples;
                using (var conn = DBConnUtil.Instance().GetConn())
                {
                    samples = new Device_display_readingDAO(conn).GetFFTReading(_deviceVO.Device_id);
                }
                DrawSpectrum(samples);
            }
            else
            {
                ArrayList readings;
                using (var conn = DBConnUtil.Instance().GetConn())
                {
                    // The window runs from the start of the run to now at millisecond precision,
                    // so each tick reloads the whole run and showReadings rebuilds the list,
                    // summary and chart from all of it.
                    readings = new Device_readingDAO(conn).GetByPeriodWithMs(_deviceVO.Device_id, _realTimeStart.ToString("yyyy-MM-dd HH:mm:ss.fff"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                }
                // A tick with no new rows leaves the previous view on screen.
                if (readings != null && readings.Count > 0)
                {
                    showReadings(readings);
                }
            }
        }

        /// <summary>
        /// Amplitude spectrum of the latest samples of each axis, from 1 Hz to half the sample rate.
        /// </summary>
        private void DrawSpectrum(List<Device_display_readingVO> samples)
        {
            // The pane is drawn here directly instead of through CreateGraph, because its X axis
            // is frequency rather than record time.
            GraphPane pane = zedGraphControl.GraphPane;
            pane.CurveList.Clear();
            pane.Title.Text = this.Text;
            pane.XAxis.Type = AxisType.Linear;
            // The range left by the date chart is dropped, so the axis scales to the frequencies.
            pane.XAxis.Scale.MinAuto = true;
            pane.XAxis.Scale.MaxAuto = true;
            // Clearing the format removes the date format that the time chart left on the axis.
            pane.XAxis.Scale.Format = "";
            pane.XAxis.Title.Text = "Hz";
            pane.YAxis.Title.Text = "g";

            int n = samples.Count;
            double[][] axes = new double[3][];
            for (int a = 0; a < 3; a++)
            {
                axes[a] = new double[n];
            }
            for (int i = 0; i < n; i++)
            {
                // Each sample's Data holds a JSON point whose X, Y and Z become one value in each
                // axis array.
                global::DL178A.DL178APoint point = JsonConvert.DeserializeObject<global::DL178A.DL178APoint>(samples[i].Data.ToString());
                axes[0][i] = (double)point.X;
                axes[1][i] = (double)point.Y;
                axes[2][i] = (double)point.Z;
            }

            string[] names = { "XVALUE", "YVALUE", "ZVALUE" };
            DeviceColor deviceColor = new DeviceColor(_deviceVO.Device_id);
            for (int a = 0; a < 3; a++)
            {
                PointPairList list = new PointPairList();
                // A direct discrete Fourier transform: bin k sums each sample times cos and minus
                // sin of 2πki/n, which costs n² steps per axis. k starts at 1, so the constant (0
                // Hz) part is skipped, and it stops at n/2, half the sample rate. With n = 0 or 1
                // no bin is computed and the curves stay empty.
                for (int k = 1; k <= n / 2; k++)
                {
                    double re = 0, im = 0;
                    for (int i = 0; i < n; i++)
                    {
                        re += axes[a][i] * Math.Cos(2 * Math.PI * k * i / n);
                        im -= axes[a][i] * Math.Sin(2 * Math.PI * k * i / n);
                    }
                    // Bin k lies at k × 256 / n Hz, so 256 samples give bins 1 Hz apart up to 128
                    // Hz and 512 samples give bins 0.5 Hz apart. Scaling the magnitude by 2 / n
                    // gives a sine of amplitude A that falls exactly on bin k a point of height A.
                    list.Add(k * FFT_SAMPLE_RATE / n, 2 * Math.Sqrt(re * re + im * im) / n);
                }
                pane.AddCurve(Culture.GetText(null, names[a]), list, deviceColor.getColor(a), SymbolType.None);
            }
            zedGraphControl.Enabled = true;
            // AxisChange rescales the axes to the new curves before Refresh repaints them.
            zedGraphControl.AxisChange();
            zedGraphControl.Refresh();
        }

        /// <summary>
        /// POWEROFF makes the DeviceServer stop the real-time runner and clear IsRealTime.
        /// </summary>
        private void menuStopDownload_Click(object sender, EventArgs e)
        {
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = _deviceVO.Device_id;
            commandVO.Command_type = "POWEROFF";
            commandVO.Object_type = BaseObj.DL178A;
            // POWEROFF carries no payload.
            commandVO.Command = "";

            if (SendCommand(commandVO, 100))
            {
                // The timer is stopped only when the device confirmed; otherwise the next tick
                // still stops it once the device leaves real-time mode.
                timerLiveData.Stop();
                MessageBox.Show(Culture.GetText(null, "STOP_REALTIME"), Culture.GetText(null, "DMS"));
            }
            else
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
            }
            // The menus are refreshed in both cases from the stored device state.
            updateUI();
        }

        protected override bool CreateGetCommand()
        {
            CommandVO cVo = new CommandVO();
            cVo.Device_id = this.DeviceVO.Device_id;
            cVo.Command_type = "GET";
            cVo.Object_type = BaseObj.DL178A;
            cVo.Command = "";

            // Waits up to 1200 × 100 ms = 120 s for the download.
            bool isComplete = SendCommand(cVo, 1200);
            if (!isComplete)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
            }
            else if (cVo.Return_val == "-1")
            {
                MessageBox.Show(Culture.GetText(null, "DUPLICATE"), Culture.GetText(null, "DMS"));
                return false;
            }
            else if (GeneralHelper.ToInt(cVo.Return_val) > 0)
            {
                MessageBox.Show(Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));
            }
            else
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));
            }

            // The earliest and latest dates are reloaded because the download may have added
            // readings.
            initReading(false, lblEarliestDate, lblLatestDate);
            // The result reports only that the command finished, so it is true even when nothing
            // was retrieved.
            return isComplete;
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

        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            // The device is reloaded first so the settings dialog edits the current stored
            // setting, and updateUI afterwards applies whatever it saved.
            DeviceDAO deviceDao = null;
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                deviceDao = new DeviceDAO(conn);
                SetDeviceVO(deviceDao.Get(DeviceVO.Device_id));
            }

            frm_dl178A_setting frm = new frm_dl178A_setting(Text, DeviceVO);
            frm.ShowDialog();
            frm.Dispose();
            updateUI();
        }

        private void menuItemReading_Click(object sender, EventArgs e)
        {
            // The same dialog is shown each time; closing a form shown with ShowDialog hides it
            // rather than disposing it, so it can be shown again.
            _frm_Time_Range.ReloadLabel();
            _frm_Time_Range.ShowDialog();
        }

        private void menuDownloadData_Click(object sender, EventArgs e)
        {
            frmDownload.ShowDialog();
        }

        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
            frm_device_email frm = new frm_device_email(DeviceVO);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void menuItemLineChart_Click(object sender, EventArgs e)
        {
            frm_color frm = new frm_color(DeviceVO);
            frm.ShowDialog();
            frm.Dispose();

            // The chart is redrawn with the new colours only if readings have been loaded.
            if (_selectedDeviceReadings != null)
            {
                PrepareGraph(_selectedDeviceReadings);
            }
        }

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            zedGraphControl.DoPrint();
        }

        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                // Zooming works on the first, and here only, pane of the master pane.
                GraphPane gpane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOut(gpane);
            }
        }

        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane gpane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOutAll(gpane);
            }
        }

        private void frm_dl178A_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped first so no tick runs against a closing form; any failure while
            // disposing the dialog is ignored.
            timerLiveData.Stop();
            try
            {
                if (_frm_Time_Range != null)
                {
                    _frm_Time_Range.Dispose();
                    _frm_Time_Range = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// The two colour items are kept mutually exclusive because CreateGraph reads only
        /// menuItemWhite.Checked.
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

        private void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The checked state is kept on the menu item, which CreateGraph reads again for every
            // later redraw.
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

        private void frm_dl178A_Load(object sender, EventArgs e)
        {
        }

        private void zedGraphControl_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            zedGraphControl_ContextMenuBuilderEvent(sender, menuStrip, mousePt, objState);
        }

        private void zedGraphControl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // A non-empty zoom stack means there is a zoom to undo, so both undo items are enabled
            // only then.
            bool zoomed = zedGraphControl.GraphPane.ZoomStack.Count != 0;
            menuItemZoomOut.Enabled = zoomed;
            menuItemUndoZoom.Enabled = zoomed;
        }

        private void menuItemShowLine_Click(object sender, EventArgs e)
        {
            // Show and Hide are kept mutually exclusive before the base method restyles the
            // curves.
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
    }
}

/*
 * Builds the readings chart, fills the reading list from data files, handles the chart and export
 * menus, and drives the live meter panel for a VC890 device form. CreateGraph turns a list of
 * stored readings into one ZedGraph curve, with a fixed one-second time axis when isLiveData is
 * set and a dated axis otherwise. A timer tick re-reads the device row and its latest display
 * reading from SQLite on each interval, then passes the decoded VC890Reading to ShowDataOnScreen,
 * which sets every label, image and bar on the panel. Several handlers reload _deviceVO from the
 * database before and after a dialog, so later steps see the settings that dialog saved. Chart
 * scroll and zoom events feed state back: a scroll away from the newest data sets _pauseUpdate,
 * and zoom events enable or disable the zoom menu items.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DMSShare.Util;
using DeviceClient.Util;
using ZedGraph;
using DMSShare.Data.VO;
using System.Drawing;
using DMSShare.Data.DAO;
using System.Data.SQLite;
using Newtonsoft.Json;
using DMSShare.Device.DataLogger;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.VC890
{
    public partial class frm_vc890 : DeviceFormBase
    {
        #region Graphing

        /// <summary>
        /// Rebuilds the chart from scratch on each call, so calling it again replaces the curve
        /// rather than adding one. A null list still draws an empty, disabled chart with titles and
        /// axes. If no database connection is available, the method returns after setting the
        /// titles and before adding any curve or axis settings.
        /// </summary>
        private void CreateGraph(List<Device_readingVO> deviceReadingVOs)
        {
            // Set UI
            zedGraphControl.Enabled = true;

            // Create master pane
            zedGraphControl.MasterPane = new MasterPane("",
            new RectangleF(
            zedGraphControl.Top,
            zedGraphControl.Left,
            (zedGraphControl.Width) - 4,
            (zedGraphControl.Height) - 20
            ));

            //init graph pane
            if (zedGraphControl.GraphPane == null)
            {
                // The graph pane is created only when the control has none, and it is sized to the
                // new master pane's rectangle less its margins.
                zedGraphControl.GraphPane = new GraphPane(
                            new RectangleF(
                                zedGraphControl.Top + zedGraphControl.MasterPane.Margin.Top,
                                zedGraphControl.Left + zedGraphControl.MasterPane.Margin.Left,
                                zedGraphControl.MasterPane.Rect.Width - 2 * zedGraphControl.MasterPane.Margin.Right,
                                zedGraphControl.MasterPane.Rect.Height - 2 * zedGraphControl.MasterPane.Margin.Bottom)
                                , "", "", "");
            }

            // Clearing here leaves exactly one curve on the pane after this method, because only
            // one AddCurve follows.
            zedGraphControl.GraphPane.CurveList.Clear();

            // Time series
            PointPairList list = new PointPairList();

            //clear scale handler
            if (scaleHandler != null)
            {
                // The handler is detached and the field cleared before any re-attach, so repeated
                // calls never subscribe XScaleFormatEvent twice.
                zedGraphControl.GraphPane.XAxis.ScaleFormatEvent -= scaleHandler;
                scaleHandler = null;
            }

            // Only live charts get the custom label formatter; historical charts use the fixed
            // date format set further down.
            if (isLiveData)
            {
                scaleHandler = XScaleFormatEvent;
                zedGraphControl.GraphPane.XAxis.ScaleFormatEvent += scaleHandler;
            }

            //graph configuration
            GraphPane myPane = zedGraphControl.GraphPane;
            myPane.XAxis.Title.Text = "";

            // Set the titles
            myPane.Title.Text = this.Text;

            // Declared outside the using block because its column name is needed again after the
            // connection is closed, when the curve is labelled.
            Device_definationVO deviceDefinationVO = null;
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                if (conn == null)
                {
                    // An early return here leaves the control enabled with no curve and without
                    // the axis setup below.
                    return;
                }

                Device_definationDAO deviceDefinationDAO = new Device_definationDAO(conn);
                deviceDefinationVO = deviceDefinationDAO.Get(_deviceVO.Device_defination_id);
                // The Y-axis title is the localized column name for the currently selected
                // measurement unit, looked up on this device's definition row.
                myPane.YAxis.Title.Text = Culture.GetText(null, deviceDefinationVO.getColumnName(CurrentMeasurementUnit));

                conn.Close();
            }

            // Keeps Y-axis tick marks on the left edge only, not mirrored on the right side.
            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;

            if (deviceReadingVOs != null)
            {
                // Enable the control
                zedGraphControl.Enabled = true;

                // Process the data...

                // Variables
                double reading = 0;
                // Holds the reading time as a ZedGraph date number, which the Date-type X axis
                // expects.
                double dateTime = 0;

                foreach (Device_readingVO deviceReadingVO in deviceReadingVOs)
                {
                    // Built from whole date and time parts down to seconds, so any milliseconds in
                    // Record_time are dropped and readings in the same second share an X value.
                    XDate xdate = new XDate(deviceReadingVO.Record_time.Year,
                        deviceReadingVO.Record_time.Month,
                        deviceReadingVO.Record_time.Day,
                        deviceReadingVO.Record_time.Hour,
                        deviceReadingVO.Record_time.Minute,
                        deviceReadingVO.Record_time.Second);
                    dateTime = xdate;

                    // Collect data
                    reading = deviceReadingVO.getReading(CurrentMeasurementUnit);

                    // A reading equal to 65537 is skipped, so the curve has a gap there instead of
                    // a point.
                    if (reading != 65537)
                    {
                        // The reading object is kept as the point's Tag, so code that handles a
                        // clicked point can reach the full record.
                        list.Add(new PointPair(dateTime, reading, 1, deviceReadingVO));
                    }
                }
            }
            else
            {
                // Disable the control
                zedGraphControl.Enabled = false;
            }

            // Uses the same localized column name as the Y-axis title, so the legend entry and the
            // axis title match.
            string units = deviceDefinationVO.getColumnName(CurrentMeasurementUnit);
            DeviceColor dc = new DeviceColor(_deviceVO.Device_id);
            // The colour comes from DeviceColor keyed on the device id, and point markers are
            // drawn only when the Show Point menu item is checked.
            LineItem myCurve1 = myPane.AddCurve(Culture.GetText(null, units)
                , list
                , dc.getColor(0)
                , menuItemShowPoint.Checked ? SymbolType.Circle : SymbolType.None);
            myCurve1.Symbol.Border.Color = dc.getColor(0);
            // Tagging the curve with the unit records which measurement this curve holds.
            myCurve1.Tag = CurrentMeasurementUnit;

            if (!isLiveData)
            {
                // X-axis
                myPane.XAxis.Title.Text = Culture.GetText(null, "TIME");
                // Historical labels show time over date on two lines, and FormatAuto is turned off
                // so ZedGraph keeps this format instead of choosing its own.
                myPane.XAxis.Scale.Format = "HH:mm:ss\r\ndd-MM-yyyy";
                myPane.XAxis.Type = AxisType.Date;
                myPane.XAxis.Scale.FormatAuto = false;
                zedGraphControl.PointDateFormat = "dd-MM-yyyy HH:mm:ss";
            }
            else
            {
                // X-axis
                myPane.XAxis.Scale.Format = "HH:mm:ss";
                // Live mode fixes major and minor steps at one second each and turns off automatic
                // steps, so labels fall on whole seconds. IsPreventLabelOverlap drops labels that
                // would collide at that density.
                myPane.XAxis.Scale.MajorUnit = DateUnit.Second;
                myPane.XAxis.Scale.MinorUnit = DateUnit.Second;
                myPane.XAxis.Type = AxisType.Date;
                zedGraphControl.PointDateFormat = "HH:mm:ss";
                myPane.XAxis.Scale.FormatAuto = false;
                myPane.XAxis.Scale.MajorStep = 1;
                myPane.XAxis.Scale.MinorStep = 1;
                myPane.XAxis.Scale.MajorStepAuto = false;
                myPane.XAxis.Scale.MinorStepAuto = false;
                myPane.XAxis.Scale.IsPreventLabelOverlap = true;
                // The visible live window starts at fromTime and spans REAL_TIME_INITIAL_PERIOD
                // seconds. With a value of 60, for example, 12:00:00 to 12:01:00 is shown.
                myPane.XAxis.Scale.Min = new XDate(fromTime);
                myPane.XAxis.Scale.Max = new XDate(fromTime.AddSeconds(REAL_TIME_INITIAL_PERIOD));
            }

            // Must follow all scale changes so ZedGraph recalculates the axes before the next
            // redraw.
            zedGraphControl.AxisChange();

            // A newly built chart always draws its line, so the line menu state is reset to match.
            menuItemShowLine.Checked = true;
            menuItemHideLine.Checked = false;
        }

        #endregion

        #region Data processing

        /// <summary>
        /// Fills the reading list from a data-store file by way of APPAReading. Each returned row
        /// must hold at least three strings: the first becomes the item text and the next two
        /// become subitems.
        /// </summary>
        private void processDataStore(string dataFile)
        {
            List<string[]> logs = DMSShare.Device.DataLogger.APPAReading.processDataStore(dataFile);

            // A null result leaves the current list untouched. Only a non-null result clears it
            // first, so an empty list result shows an empty list.
            if (logs != null)
            {
                livDeviceReading.Items.Clear();
                foreach (string[] log in logs)
                {
                    ListViewItem tmp = new ListViewItem();
                    tmp.Text = log[0];
                    tmp.SubItems.Add(log[1]);
                    tmp.SubItems.Add(log[2]);
                    livDeviceReading.Items.Add(tmp);
                }
            }
        }

        /// <summary>
        /// Same flow as processDataStore but for a data-log file. It also clears the list only when
        /// a non-null result comes back.
        /// </summary>
        private void processDataLog(string dataFile)
        {
            List<string[]> logs = DMSShare.Device.DataLogger.APPAReading.processDataLog(dataFile);

            if (logs != null)
            {
                livDeviceReading.Items.Clear();
                foreach (string[] log in logs)
                {
                    ListViewItem tmp = new ListViewItem();
                    tmp.Text = log[0];
                    tmp.SubItems.Add(log[1]);
                    tmp.SubItems.Add(log[2]);
                    livDeviceReading.Items.Add(tmp);
                }
            }
        }

        #endregion

        /// <summary>
        /// Always reports success, with no command built here.
        /// </summary>
        protected override bool CreateGetCommand()
        {
            return true;
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            zedGraphControl.SaveAs();
        }

        /// <summary>
        /// Exports the reading list to CSV through the base-form helper.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            exportCSV(livDeviceReading, true);
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            // One format per exported column, seven in all: the first column is written as a date
            // and time, the other six as text.
            List<ColumnFormat> fields = new List<ColumnFormat>();
            fields.Add(new ColumnFormat() { Format = ColumnFormat.FormatType.DateTime });
            fields.Add(new ColumnFormat() { Format = ColumnFormat.FormatType.Text });
            fields.Add(new ColumnFormat() { Format = ColumnFormat.FormatType.Text });
            fields.Add(new ColumnFormat() { Format = ColumnFormat.FormatType.Text });
            fields.Add(new ColumnFormat() { Format = ColumnFormat.FormatType.Text });
            fields.Add(new ColumnFormat() { Format = ColumnFormat.FormatType.Text });
            fields.Add(new ColumnFormat() { Format = ColumnFormat.FormatType.Text });

            exportXLS(livDeviceReading, fields, true);
        }

        /// <summary>
        /// Reloads the device row before opening the settings dialog so it starts from the stored
        /// values. Reloading it again afterwards, with updateUI, picks up whatever the dialog
        /// saved.
        /// </summary>
        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(DeviceVO.Device_id));
            }

            var device = new frm_vc890_setting("VC890 Setting", _deviceVO);
            device.ShowDialog();

            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                SetDeviceVO(deviceDAO.Get(DeviceVO.Device_id));
                updateUI(conn);
            }

            // Disposed only after the reload, once the modal dialog has returned.
            device.Dispose();
        }

        /// <summary>
        /// Refreshes _deviceVO from the database, reads its JSON setting as APPAType when one is
        /// present, then shows the time-range dialog and refreshes the UI with a new connection
        /// after it closes.
        /// </summary>
        private void menuItemReading_Click(object sender, EventArgs e)
        {
            APPAType config = null;

            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                // The device row is replaced unconditionally here, so a null result from Get would
                // make the next line throw.
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
            }

            if (_deviceVO.Device_setting != null)
            {
                config = (APPAType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(APPAType));
            }

            if (config == null)
            {
                _frm_Time_Range.ReloadLabel();
            }
            else
            {
                _frm_Time_Range.ReloadLabel();
            }

            // Modal, so the UI refresh below runs only after the time-range dialog closes.
            _frm_Time_Range.ShowDialog();
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);

                conn.Close();
            }
        }

        /// <summary>
        /// Opens the e-mail alert dialog for this device modally and disposes it once closed.
        /// </summary>
        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
            frm_device_email email = new frm_device_email(DeviceVO);
            email.ShowDialog();
            email.Dispose();
        }

        private void menuItemLineChart_Click(object sender, EventArgs e)
        {

        }

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            //only print data chart is supported
            zedGraphControl.DoPrint();
        }

        /// <summary>
        /// Zooms the first pane in the master pane out by one step. Nothing happens when no master
        /// pane exists yet.
        /// </summary>
        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                // Get master pane
                GraphPane pane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOut(pane);
            }
        }

        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                //get master pane
                GraphPane pane = zedGraphControl.MasterPane.PaneList[0];
                // Undoes every stacked zoom on the first pane at once, unlike the single step in
                // menuItemZoomOut_Click.
                zedGraphControl.ZoomOutAll(pane);
            }
        }

        private void frm_dl120_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The White and Black items act as a pair, so checking one unchecks the other. The
        /// overload that takes the chart control is then called with it.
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
            // Flips the check mark first and then passes the new state to the base handler, so the
            // menu and the axis setting stay in step.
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

        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
            }
        }

        /// <summary>
        /// Ties the zoom menu items to the zoom stack: with nothing stacked there is nothing to
        /// undo, so both items are disabled.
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

        private void zedGraphControl_ScrollEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
        {
            // Each scroll pushes the next scheduled update five seconds into the future.
            _nextUpdate = DateTime.Now.AddSeconds(5);

            // Measures how far the visible window sits from the end of the scroll range. For
            // example, with Maximum 1000, Value 900 and LargeChange 50, the distance is 50.
            // Updates pause only when that distance exceeds REAL_TIME_SHOW_TIME_THRESHOLD, and
            // scrolling back near the end resumes them.
            if (Math.Abs(scrollBar.Maximum - scrollBar.Value - scrollBar.LargeChange) > REAL_TIME_SHOW_TIME_THRESHOLD)
            {
                _pauseUpdate = true;
            }
            else
            {
                _pauseUpdate = false;
            }
        }

        /// <summary>
        /// Show Line and Hide Line are exclusive, and the chosen state is passed to the overload
        /// that takes the chart control.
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

        #region Live Data

        private void ResetPanel()
        {
        }

        /// <summary>
        /// Runs on each live-data timer interval. It re-reads the device row, updates the button
        /// and mode state from its status and JSON setting, and shows the newest display reading
        /// only if it is recent. Any exception inside the try is discarded, so the timer keeps
        /// firing on the next interval.
        /// </summary>
        private void timerLiveData_Tick(object sender, EventArgs e)
        {
            // The mode label is blanked when the list is empty, then overwritten below whenever
            // real-time download is running, so the real-time text takes precedence.
            if (livDeviceReading.Items.Count == 0)
            {
                lblMode.Text = "";
            }

            if (tmrRealTimeDownload.Enabled)
            {
                lblMode.Text = Culture.GetText(this, "lblMode_realtime");
            }

            try
            {
                // Uses a read-only connection, since this tick only reads the device and
                // display-reading tables.
                using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetReadOnlyConn())
                {
                    DeviceDAO deviceDAO = new DeviceDAO(conn);
                    //Check device status on/off
                    DeviceVO device = deviceDAO.Get(_deviceVO.Device_id);
                    // A status of 0 disables the button panel and the display and record buttons,
                    // then leaves before the setting is read or any reading is shown.
                    if (device.Device_status == 0)
                    {
                        pl_button.Enabled = false;
                        btn_display.Enabled = false;
                        btn_record.Enabled = false;

                        updateDisplayButton(false);
                        updateRecordButton(false);
                        ResetPanel();
                        return;
                    }
                    else
                    {
                        pl_button.Enabled = true;
                        btn_display.Enabled = true;
                        btn_record.Enabled = true;
                    }

                    // Check read setup
                    if (!string.IsNullOrEmpty(device.Device_setting))
                    {
                        // The device setting is parsed as VC890Type on every tick, so the display
                        // and record button states follow the stored setting.
                        VC890Type vc890Type = (VC890Type)JsonConvert.DeserializeObject(device.Device_setting, typeof(VC890Type));

                        updateDisplayButton(vc890Type.IsDisplayReading);
                        updateRecordButton(vc890Type.IsDownloadReading);

                        // The back-to-realtime button shows only while recording is on in the
                        // setting and the real-time download timer is stopped.
                        if (vc890Type.IsDownloadReading == true && tmrRealTimeDownload.Enabled == false)
                        {
                            btn_back_realtime.Visible = true;
                        }
                        else
                        {
                            btn_back_realtime.Visible = false;
                        }

                        // With display turned off in the setting, the buttons have been updated
                        // but no reading is drawn.
                        if (vc890Type.IsDisplayReading == false)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // A device with no setting stored is treated as neither displaying nor
                        // recording.
                        updateDisplayButton(false);
                        updateRecordButton(false);
                        return;
                    }

                    Device_display_readingDAO displayReadingDAO = new Device_display_readingDAO(conn);
                    // Only the single most recent display reading for this device is fetched.
                    Device_display_readingVO display_readingVO = displayReadingDAO.GetLastData(_deviceVO.Device_id);

                    if (display_readingVO != null)
                    {
                        // Readings older than REAL_TIME_INITIAL_PERIOD seconds are ignored, so the
                        // panel keeps its last values instead of showing stale data. For example,
                        // with a value of 60, a reading 75 seconds old is skipped.
                        if ((DateTime.Now - display_readingVO.Record_time).TotalSeconds < REAL_TIME_INITIAL_PERIOD)
                        {
                            try
                            {
                                VC890Reading vc890Reading = (VC890Reading)JsonConvert.DeserializeObject
                                    (display_readingVO.Data, typeof(VC890Reading));

                                ShowDataOnScreen(vc890Reading);
                            }
                            catch (Exception er)
                            {
                                // A reading whose JSON fails to decode is logged to the console
                                // and skipped, leaving the panel unchanged for this tick.
                                Console.WriteLine(er.Message);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a measurement code to the AC/DC indicator text. Codes not listed in the switch
        /// leave the label empty, because it is cleared first.
        /// </summary>
        private void UpdateDcAc(int measurement)
        {
            lblDCAC.Text = "";

            switch (measurement)
            {
                case 1:
                case 2:
                    lblDCAC.Text = "AC+DC";
                    break;

                case 3:
                case 4:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                    lblDCAC.Text = "AC";
                    break;

                case 5:
                case 6:
                case 7:
                case 8:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                    lblDCAC.Text = "DC";
                    break;
            }
        }

        /// <summary>
        /// Sets the six scale tick labels under the reading bar. Ranges 6, 60 and 600 get ticks 0
        /// to 5, while 10 and 1000 get 0, 2, 4, 5, 6 and 8. Any other range leaves the labels as
        /// they were.
        /// </summary>
        private void UpdateRangeLabel(double range)
        {
            if (range == 6 || range == 60 || range == 600)
            {
                lblRange1Value.Text = "0";
                lblRange2Value.Text = "1";
                lblRange3Value.Text = "2";
                lblRange4Value.Text = "3";
                lblRange5Value.Text = "4";
                lblRange6Value.Text = "5";
            }
            else if (range == 10 || range == 1000)
            {
                lblRange1Value.Text = "0";
                lblRange2Value.Text = "2";
                lblRange3Value.Text = "4";
                lblRange4Value.Text = "5";
                lblRange5Value.Text = "6";
                lblRange6Value.Text = "8";
            }
        }

        /// <summary>
        /// Same as SetLabel but writes to the second message label. Both share the one tiMessage
        /// timer.
        /// </summary>
        private void SetLabel2(String message, Color color)
        {
            lblMessage2.Text = message;
            lblMessage2.ForeColor = color;

            // Toggling Enabled off and on restarts the timer's interval, so each new message gets
            // a full interval from now rather than the remainder of an earlier one.
            tiMessage.Enabled = false;
            tiMessage.Enabled = true;
            tiMessage.Start();
        }

        private void SetLabel(String message, Color color)
        {
            lblMessage.Text = message;
            lblMessage.ForeColor = color;

            tiMessage.Enabled = false;
            tiMessage.Enabled = true;
            tiMessage.Start();
        }

        /// <summary>
        /// Copies one decoded meter reading onto every element of the live panel, then refreshes
        /// it. A null reading is logged and changes nothing.
        /// </summary>
        private void ShowDataOnScreen(VC890Reading vc890Reading)
        {
            if (vc890Reading == null)
            {
                Console.WriteLine("Vc890Reading is null.");
                return;
            }

            Console.WriteLine("Measurement: " + vc890Reading.Measurement);

            //reading
            lblReading1.Text = vc890Reading.GetFormattedDisplayReading1();
            // Readings 2 to 5 are shown as the raw strings from the reading, with no formatting
            // step.
            lblReading2.Text = vc890Reading.Value2;
            lblReading3.Text = vc890Reading.Value3;
            lblReading4.Text = vc890Reading.Value4;
            lblReading5.Text = vc890Reading.Value5;
            // Value6 is shown with a "LOG: " prefix only when it has non-blank text, and the label
            // is cleared otherwise. A null Value6 would throw here.
            if (vc890Reading.Value6.Trim() != "")
            {
                lblReading6.Text = "LOG: " + vc890Reading.Value6.Trim();
            }
            else
            {
                lblReading6.Text = "";
            }

            //Update unit
            lblReading1Unit.Text = vc890Reading.Unit1;

            // Battery flags 0 to 3 each pick an image. Any other value keeps the image already
            // shown.
            if (vc890Reading.battery_flag == 0)
            {
                pb_battery.Image = Properties.Resources.battery0;
            }
            else if (vc890Reading.battery_flag == 1)
            {
                pb_battery.Image = Properties.Resources.battery1;
            }
            else if (vc890Reading.battery_flag == 2)
            {
                pb_battery.Image = Properties.Resources.battery2;
            }
            else if (vc890Reading.battery_flag == 3)
            {
                pb_battery.Image = Properties.Resources.battery3;
            }

            // The secondary unit is hidden in COMP mode and when the unit text is "Δ Value" or
            // "-".
            if (vc890Reading.Comp_flag == false)
            {
                if ((vc890Reading.Unit2 == "Δ Value") ||
                (vc890Reading.Unit2 == "-"))
                {
                    lblReadingUnit2.Text = "";
                }
                else
                {
                    lblReadingUnit2.Text = vc890Reading.Unit2;
                }
            }
            else
            {
                lblReadingUnit2.Text = "";
            }

            // The mis-plug warning text is shown exactly as the reading supplies it.
            lblMisPlug.Text = vc890Reading.msplug_warning;
            UpdateDcAc(vc890Reading.Measurement);

            //Update more
            if (vc890Reading.Mode == "Δ")
            {
                lblDelta.Text = "Δ";
            }
            else
            {
                lblDelta.Text = "";
            }

            // Combines the range text from GetRange with the primary unit, e.g. a range of "60"
            // and a unit of "V" show as "60V".
            lblRangeValue.Text = vc890Reading.GetRange() + vc890Reading.Unit1;

            // The numeric Range drives the tick labels, while the line above shows the formatted
            // text.
            UpdateRangeLabel(vc890Reading.Range);

            //Update sub mode
            lblSubMode.Text = vc890Reading.SubMode;

            //Update ranging selection
            lblManualOrAuto.Text = vc890Reading.GetRangeSelectionName();

            //Update max/min/avg/rec
            lblMaxMinAvg.Text = vc890Reading.GetMaxMinAvgName();

            //Update low-pass flag
            if (vc890Reading.Function == "ACV Low-pass")
            {
                lblLowPass.Visible = true;
            }
            else
            {
                lblLowPass.Visible = false;
            }

            //Update diode image flag.
            if (vc890Reading.Measurement == 16)
            {
                pbDiode.Visible = true;
            }
            else
            {
                pbDiode.Visible = false;
            }

            //Update sound image flag.
            if (vc890Reading.Measurement == 15)
            {
                pbSound.Visible = true;
            }
            else
            {
                pbSound.Visible = false;
            }

            //Draw reading bar.
            UpdateProgressBar(vc890Reading);

            //Draw COMP and related info.
            if (vc890Reading.Comp_flag == true)
            {
                // COMP, PASS/NG and inner/outer are shown only while Comp_flag is set, and all
                // three are cleared otherwise.
                lblDisplayCOMP.Text = "COMP";

                if (vc890Reading.Pass_flag == true)
                {
                    lblDisplayCOMPResult.Text = "PASS";
                }
                else
                {
                    lblDisplayCOMPResult.Text = "NG";
                }

                if (vc890Reading.Is_outer_selection_flag == true)
                {
                    lblDisplayInnerOuter.Text = "outer";
                }
                else
                {
                    lblDisplayInnerOuter.Text = "inner";
                }

                // The COMP setting controls are filled from the first COMP reading only. The flag
                // is then cleared so later readings do not overwrite them until something sets it
                // again.
                if (_compModeSettingNeedUpdate == true)
                {
                    UpdateCompModeSetting(vc890Reading);
                    _compModeSettingNeedUpdate = false;
                }
            }
            else
            {
                lblDisplayCOMP.Text = "";
                lblDisplayCOMPResult.Text = "";
                lblDisplayInnerOuter.Text = "";
            }


            if (vc890Reading.Warning_flag == true)
            {
                lblWarning.Text = "Warning!";
            }
            else
            {
                lblWarning.Text = "";
            }

            if (vc890Reading.Hold_flag == true)
            {
                lblHold.Text = "H";
            }
            else
            {
                lblHold.Text = "";
            }

            // Forces an immediate repaint of the display panel after all labels have changed.
            panel_display.Refresh();
        }

        /// <summary>
        /// Copies the meter's COMP settings into the setup controls, but only while _isSetupEnter
        /// is false, so the controls are left as they are during setup.
        /// </summary>
        private void UpdateCompModeSetting(VC890Reading vc890Reading)
        {
            // Index 1 of cbInnerOuter stands for outer and index 0 for inner, matching the labels
            // set in ShowDataOnScreen.
            if (_isSetupEnter == false)
            {
                if (vc890Reading.Is_outer_selection_flag == true)
                {
                    cbInnerOuter.SelectedIndex = 1;
                }
                else
                {
                    cbInnerOuter.SelectedIndex = 0;
                }

                try
                {
                    // NumericUpDown.Value throws when the value lies outside the control's Minimum
                    // and Maximum, or the conversion fails. The catch swallows this, and if the
                    // Max assignment throws, Min is not set either.
                    numericUpDownCompModeMax.Value = Convert.ToDecimal(
                    vc890Reading.CompMode_Max);
                    numericUpDownCompModeMin.Value = Convert.ToDecimal(
                    vc890Reading.CompMode_Min);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Sizes the reading bar in proportion to the primary reading against the current range, on
        /// a 440-pixel scale. A missing or blank reading collapses the bar to zero width.
        /// </summary>
        private void UpdateProgressBar(VC890Reading vc890Reading)
        {
            try
            {
                if (vc890Reading.Value1 == null)
                {
                    lblReadingBar.Width = 0;
                    return;
                }

                if (vc890Reading.Value1.Trim() == "")
                {
                    lblReadingBar.Width = 0;
                    return;
                }

                // The sign is dropped, so negative readings fill the bar the same way as positive
                // ones.
                double percentage = Math.Abs(GeneralHelper.ToDouble(vc890Reading.Value1));
                // Worked example: Value1 "-3.2" with Range 6 gives 3.2 / 6 × 440 = 234.67.
                double progress = (percentage / vc890Reading.Range) * 440;
                // Rounded up, so 234.67 becomes 235 pixels and any non-zero reading shows at least
                // one pixel.
                lblReadingBar.Width = Convert.ToInt32(Math.Ceiling(progress));
            }
            catch (FormatException e)
            {
                Console.WriteLine("Error: " + e.Message);
            }
        }
        #endregion

        /// <summary>
        /// Starts polling the live data as soon as the form loads. From then on, timerLiveData_Tick
        /// runs on each interval.
        /// </summary>
        private void frm_appa_Load(object sender, EventArgs e)
        {
            //start live data timer
            timerLiveData.Enabled = true;
            timerLiveData.Start();
        }

        #region Device Basic
        /// <summary>
        /// Reloads the device row from the database into _deviceVO.
        /// </summary>
        private void RefreshDeviceVO()
        {
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetReadOnlyConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                DeviceVO deviceVO = deviceDAO.Get(_deviceVO.Device_id);
                // A missing row keeps the previous _deviceVO instead of replacing it with null.
                if (null != deviceVO) _deviceVO = deviceVO;
            }
        }
        #endregion
    }
}

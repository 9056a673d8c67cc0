/*
 * Handles the VC880 form's live reading view and its device buttons. A timer tick reads the latest
 * display reading to learn the current measurement and comparison mode. It then queries stored
 * readings for the window fromTime to toTime and adds each new one to the list view, the summary
 * row, the running statistics and the chart. The display and record buttons keep their on/off
 * state in the button Tag, flip it, and write it back into the device setting JSON. Command
 * buttons insert a command row and poll it until its Result becomes 1, pumping messages in
 * between. The tick shares fromTime, toTime, lastData, rMin, rMax, rTotal, rCount and
 * _selectedDeviceReadings with the record and back-to-realtime handlers, which reset them before
 * the timer runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZedGraph;
using DeviceClient.Util;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using Newtonsoft.Json;
using Infragistics.Win;
using System.Threading;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.VC880
{
    public partial class frm_vc880 : DeviceFormBase
    {
        /// <summary>
        /// Runs once per tick: it checks for a unit change, widens or advances the query window,
        /// queries up to ten times, then updates the list, summary and chart from the rows found.
        /// </summary>
        private void tmrRealTimeDownload_Tick(object sender, EventArgs e)
        {
            // This runs first because every query below is keyed on _deviceVO.Device_id.
            RefreshDeviceVO();

            #region "Check measurement unit is changed"
            VC880Reading vcReading = null;
            Device_display_readingDAO deviceDisplayReadingDAO;
            Device_display_readingVO displayReading;

            #region "Get VC880Reading from reading controller"
            // A read-only connection is used only to fetch the last display reading. Its JSON Data
            // is deserialized into a VC880Reading, which supplies Measurement and Comp_flag for
            // the rest of the tick.
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetReadOnlyConn())
            {
                deviceDisplayReadingDAO = new Device_display_readingDAO(conn);
                displayReading = deviceDisplayReadingDAO.GetLastData(_deviceVO.Device_id);
                if (displayReading != null)
                {
                    vcReading = (VC880Reading)JsonConvert.DeserializeObject(displayReading.Data.ToString(), typeof(VC880Reading));
                }
            }
            #endregion VC880Reading


            // Without a display reading the tick returns early, so fromTime, toTime and lastData
            // stay as they were for the next tick.
            if (vcReading == null)
            {
                return;
            }

            // A new measurement zeroes the statistics and passes a fresh empty reading list to
            // CreateGraph, so min, max and average restart for the new unit instead of mixing
            // units.
            if ((vcReading.Measurement != CurrentMeasurementUnit))
            {
                CurrentMeasurementUnit = vcReading.Measurement;

                rMin = 0.0;
                rMax = 0.0;
                rTotal = 0.0;
                rCount = 0.0;

                _selectedDeviceReadings = new List<Device_readingVO>();
                CreateGraph(_selectedDeviceReadings);
            }
            #endregion get measurement unit

            Device_readingDAO deviceReadingDAO;
            DateTime LastDownloadTime;

            // Used below as a margin in seconds, not as a count of rows.
            int readingCount = 2;

            // Starts at the current toTime and is moved forward to the newest Download_time in the
            // batch; it decides whether the x-axis scrolls.
            ZedGraph.XDate xDate = new XDate(toTime);

            // lastData is true when the previous query returned a non-null list, even an empty
            // one. The window then moves to one second after the old toTime, e.g. toTime 10:00:05
            // gives fromTime and toTime 10:00:06. Otherwise the same window is queried again.
            if (lastData)
            {
                fromTime = toTime.AddSeconds(1);
                toTime = fromTime;
            }


            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetReadOnlyConn())
            {
                deviceReadingDAO = new Device_readingDAO(conn);
                // A last download within the past two seconds is pulled back by two seconds, e.g.
                // now 10:00:10 and last 10:00:09 gives 10:00:07. This leaves the newest seconds
                // for a later tick.
                LastDownloadTime = deviceReadingDAO.GetLastDownloadTime(_deviceVO.Device_id);

                if (LastDownloadTime > DateTime.Now.AddSeconds(-readingCount))
                {
                    LastDownloadTime = LastDownloadTime.AddSeconds(-readingCount);
                }

                // toTime only grows past fromTime. When the clamped last download is not later,
                // the window stays the single second at fromTime.
                if (LastDownloadTime > fromTime)
                {
                    toTime = LastDownloadTime;
                }
            }

            ArrayList dt = null;
            int attempt = 0;

            // Up to ten attempts, each on a fresh connection, with no delay between them on the UI
            // thread. The loop stops as soon as a non-empty list comes back. Each attempt
            // overwrites lastData.
            do
            {
                using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetReadOnlyConn())
                {
                    deviceReadingDAO = new Device_readingDAO(conn);
                    // Bounds are passed as strings at second resolution, so the window is whole
                    // seconds.
                    dt = deviceReadingDAO.GetByDownloadPeriod(_deviceVO.Device_id, fromTime.ToString("yyyy-MM-dd HH:mm:ss"), toTime.ToString("yyyy-MM-dd HH:mm:ss"));

                    if (dt == null)
                    {
                        lastData = false;
                        _logger.Info("No data retrieved");
                    }
                    else
                    {
                        lastData = true;
                        _logger.Info("data retrieved");
                    }
                }

                attempt++;
            } while (attempt < 10 && (dt == null || dt.Count == 0));

            // If every attempt was empty or null nothing is drawn, and only lastData decides how
            // the window moves on the next tick.
            if (dt != null && dt.Count > 0)
            {
                List<Device_readingVO> newReadings = new List<Device_readingVO>();

                // Every row goes into _selectedDeviceReadings, the running list whose first
                // element supplies the axis title's start time, and into newReadings, which holds
                // this batch only.
                foreach (Device_readingVO rec in dt)
                {
                    _selectedDeviceReadings.Add(rec);
                    newReadings.Add(rec);
                }



                // Repainting is suspended until EndUpdate after the loop, so adding many rows does
                // not redraw the list each time.
                livDeviceReading.BeginUpdate();


                foreach (var rec in newReadings)
                {
                    double reval = 0.0;

                    // Picks the value for the current measurement. A reading equal to 65537 is
                    // left out of the statistics, the list and the summary.
                    reval = rec.getReading(CurrentMeasurementUnit);

                    if (reval != 65537)
                    {

                        #region "Update Max, Min, Total, Count Reading"
                        // The first valid value seeds both min and max. Example: values 3, 1, 5
                        // give min 1, max 5, total 9, count 3 and average 3.
                        if (rCount == 0)
                        {
                            rMin = reval;
                            rMax = reval;
                        }

                        if (reval < rMin)
                        {
                            rMin = reval;
                        }

                        if (reval > rMax)
                        {
                            rMax = reval;
                        }

                        rTotal += reval;
                        rCount += 1;
                        #endregion

                        // The row text is the record time. The chart below plots by Download_time
                        // instead.
                        ListViewItem item = new ListViewItem(rec.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));

                        string unit = "";
                        string displayUnit = "";
                        string rangeName = "";


                        // Slot 50 is passed to ConvertToFormattedRange as the mode. Slot 51 is
                        // read as the sub-value only outside comparison mode. Comp_flag comes from
                        // the latest display reading, not from rec, so the whole batch shares one
                        // layout.
                        double mode = rec.getReading(50);
                        double subVal2 = 0.0;
                        if (vcReading.Comp_flag == false)
                        {
                            subVal2 = rec.getReading(51);
                        }

                        try
                        {
                            // GetDisplayUnit gives a ';'-separated string of unit, display unit
                            // and range name. Any exception is swallowed, so a field assigned
                            // before the failure keeps its value and the rest stay empty.
                            var parts = VC880Reading.GetDisplayUnit(CurrentMeasurementUnit).Split(";".ToCharArray());
                            unit = parts[0];
                            displayUnit = parts[1];
                            rangeName = parts[2];
                        }
                        catch
                        {

                        }

                        // These four sub-items are common to both layouts: function, reading, unit
                        // and formatted range.
                        item.SubItems.Add(displayUnit);
                        item.SubItems.Add(reval.ToString());
                        item.SubItems.Add(unit);
                        item.SubItems.Add(VC880Reading.ConvertToFormattedRange(mode, displayUnit, unit));

                        // The layout follows Comp_flag. Headers are rebuilt only when the column
                        // count differs: 7 outside comparison mode and 9 inside. Rows already in
                        // the list are kept when the headers change.
                        if (vcReading.Comp_flag == false)
                        {
                            if (livDeviceReading.Columns.Count != 7)
                            {
                                livDeviceReading.Columns.Clear();
                                livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 120);
                                livDeviceReading.Columns.Add(Culture.GetText(null, "FUNCTION"), 80);
                                livDeviceReading.Columns.Add(Culture.GetText(null, "READING"), 60);
                                livDeviceReading.Columns.Add(Culture.GetText(null, "UNIT"), 50);
                                livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_range"), 60);
                                livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_subValue"), 70);
                                livDeviceReading.Columns.Add(Culture.GetText(null, "MODE"), 50);
                            }

                            // Any "65537" text in the sub-value is shown as "--". rangeName fills
                            // the last column, whose header is MODE.
                            item.SubItems.Add(subVal2.ToString().Replace(65537.ToString(), "--"));
                            item.SubItems.Add(rangeName);
                        }
                        else
                        {
                            if (livDeviceReading.Columns.Count != 9)
                            {
                                livDeviceReading.Columns.Clear();
                                livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 120);
                                livDeviceReading.Columns.Add(Culture.GetText(null, "FUNCTION"), 80);
                                livDeviceReading.Columns.Add(Culture.GetText(null, "READING"), 60);
                                livDeviceReading.Columns.Add(Culture.GetText(null, "UNIT"), 50);
                                livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_range"), 60);
                                livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_lowLimit"), 70);
                                livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_highLimit"), 70);
                                livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_judgeMode"), 80);
                                livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_judgeResult"), 90);
                            }

                            // In comparison mode slots 51 to 54 hold low limit, high limit, judge
                            // mode and judge result. The last two are turned into display names.
                            double low, high, judgeMode, judgeResult;
                            low = rec.getReading(51);
                            high = rec.getReading(52);
                            judgeMode = rec.getReading(53);
                            string judgeModeName = VC880Reading.GetCompModeJudgeModeName(judgeMode);
                            judgeResult = rec.getReading(54);
                            string judgeResultName = VC880Reading.GetCompModeJudgeResultName(judgeResult);

                            item.SubItems.Add(low.ToString());
                            item.SubItems.Add(high.ToString());
                            item.SubItems.Add(judgeModeName);
                            item.SubItems.Add(judgeResultName);
                        }

                        livDeviceReading.Items.Add(item);

                        // Keeps the newest row scrolled into view.
                        livDeviceReading.Items[livDeviceReading.Items.Count - 1].EnsureVisible();

                        #region "Update livSummary"
                        // The summary is rebuilt after every valid reading as one row: an empty
                        // first cell, the unit, max, min and average. rCount is at least 1 here,
                        // so the average never divides by zero.
                        livSummary.Items.Clear();

                        livSummary.Items.Add(new ListViewItem());
                        livSummary.Items[0].SubItems.Add(DeviceClient.Util.DateConverter.GetVC880Unit(CurrentMeasurementUnit));
                        livSummary.Items[0].SubItems.Add(GeneralHelper.ToString(rMax));
                        livSummary.Items[0].SubItems.Add(GeneralHelper.ToString(rMin));
                        livSummary.Items[0].SubItems.Add(GeneralHelper.ToString(rTotal / rCount));

                        #endregion
                        // A writable connection is opened for each valid reading and handed to
                        // updateUI.
                        using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                        {
                            updateUI(conn);
                            conn.Close();
                        }

                        // The placeholders are reordered: {0} FROM, then {2} the first stored
                        // Download_time, then {1} TO, then {3} this reading's Download_time.
                        zedGraphControl.GraphPane.XAxis.Title.Text = string.Format("{0}:{2}  {1}:{3}", Culture.GetText(null, "FROM"), Culture.GetText(null, "TO"), _selectedDeviceReadings[0].Download_time.ToString("dd-MM-yyyy HH:mm:ss")
                                                                                                   , rec.Download_time.ToString("dd-MM-yyyy HH:mm:ss"));


                    }
                }


                livDeviceReading.EndUpdate();

                // For data columns 1 and 2, the curve whose Tag maps to that column through
                // wrapper.getColumn is found; if several match, the last one wins. A valid reading
                // whose curve has no points sets breakFlag, which stops both loops.
                GraphPane pane = zedGraphControl.GraphPane;

                //get the graph if any of the graph is missing then clear
                bool breakFlag = false;
                foreach (var rec in newReadings)
                {
                    for (int c = 1; c <= 2; c++)
                    {
                        CurveItem curve = null;
                        foreach (CurveItem item in pane.CurveList)
                        {
                            if (this.wrapper.getColumn((DMSShare.Util.ColumnWrapper.COLUMN)item.Tag) == c)
                            {
                                curve = item;
                            }
                        }
                        if (curve != null)
                        {

                            double reval = rec.getReading(c);

                            if (reval != 65537)
                            {
                                IPointListEdit editPoints = (IPointListEdit)curve.Points;
                                Console.WriteLine("col=" + c + ",editPoints.Count=" + editPoints.Count);
                                // An empty point list while valid data exists is the only
                                // condition that triggers the reset below.
                                if (editPoints.Count == 0)
                                {
                                    breakFlag = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (breakFlag == true)
                    {
                        break;
                    }
                }

                // refresh when found missing graph because left after range is missing
                if (breakFlag == true)
                {

                    ///Clean
                    foreach (CurveItem item in pane.CurveList)
                    {
                        // Every curve loses its points before the axis is re-anchored.
                        IPointListEdit editPoints = (IPointListEdit)item.Points;
                        editPoints.Clear();
                    }
                    // newReadings is never empty here, so the axis always starts 3 seconds before
                    // the batch's first Download_time and spans REAL_TIME_INITIAL_PERIOD seconds.
                    DateTime VirtulFromTime = fromTime;
                    if (newReadings.Count > 0)
                    {
                        VirtulFromTime = newReadings[0].Download_time.AddSeconds(-3);
                    }
                    pane.XAxis.Scale.Min = (double)(new XDate(VirtulFromTime));
                    pane.XAxis.Scale.Max = ((new XDate(VirtulFromTime.AddSeconds(REAL_TIME_INITIAL_PERIOD)).XLDate));

                    // The statistics are rebuilt from this batch together with the cleared curves,
                    // so the summary matches what the chart shows.
                    rMin = 0.0;
                    rMax = 0.0;
                    rTotal = 0.0;
                    rCount = 0.0;
                    // Same min, max, total and count rules as the main loop, applied to this batch
                    // only.
                    foreach (var batchRec in newReadings)
                    {
                        double batchVal = batchRec.getReading(CurrentMeasurementUnit);
                        if (batchVal != 65537)
                        {
                            if (rCount == 0)
                            {
                                rMin = batchVal;
                                rMax = batchVal;
                            }
                            if (batchVal < rMin)
                            {
                                rMin = batchVal;
                            }
                            if (batchVal > rMax)
                            {
                                rMax = batchVal;
                            }
                            rTotal += batchVal;
                            rCount += 1;
                        }
                    }
                    // Oldest rows are dropped until the list holds rCount rows. Rows were added
                    // only for valid readings, so exactly this batch's rows remain. Example: 12
                    // rows and 4 valid readings in the batch remove the 8 oldest.
                    while (livDeviceReading.Items.Count > rCount)
                    {
                        livDeviceReading.Items.RemoveAt(0);
                    }
                    // Summary sub-items 2, 3 and 4 are max, min and average; index 0 is empty and
                    // 1 is the unit. The summary is left untouched when there is no valid value or
                    // no summary row.
                    if (rCount > 0 && livSummary.Items.Count > 0)
                    {
                        livSummary.Items[0].SubItems[2].Text = GeneralHelper.ToString(rMax);
                        livSummary.Items[0].SubItems[3].Text = GeneralHelper.ToString(rMin);
                        livSummary.Items[0].SubItems[4].Text = GeneralHelper.ToString(rTotal / rCount);
                    }

                }

                XDate xToDate = new XDate(newReadings[0].Record_time);

                // Points go only to the first curve in CurveList. With no curves the method
                // returns here, before the axis steps, scrolling, AxisChange and Invalidate.
                foreach (var rec in newReadings)
                {
                    CurveItem curve = null;
                    if (pane.CurveList.Count > 0)
                    {
                        curve = pane.CurveList[0];
                    }

                    if (curve == null)
                    {
                        return;
                    }

                    double reval = 0.0;

                    reval = rec.getReading(CurrentMeasurementUnit);

                    if (reval != 65537)
                    {
                        ((IPointListEdit)curve.Points).Add(new PointPair((double)(new XDate(rec.Download_time)),
                                                        reval));

                    }

                    // Tracks the newest Download_time in the batch, including readings that were
                    // skipped as 65537.
                    if (rec.Download_time > xDate.DateTime)
                    {
                        xDate = new XDate(rec.Download_time);
                    }
                }

                Scale xScale = zedGraphControl.GraphPane.XAxis.Scale;

                // Both axis steps are floored at 1.0.
                if (xScale.MajorStep < 1.0)
                    xScale.MajorStep = 1.0;

                if (xScale.MinorStep < 1.0)
                    xScale.MinorStep = 1.0;

                // A pause is lifted once the Seconds component of the time since _nextUpdate
                // exceeds 5. _disableUpdate blocks both this and the scroll below.
                if (!_disableUpdate)
                {
                    if ((DateTime.Now - _nextUpdate).Seconds > 5)
                    {
                        _pauseUpdate = false;
                    }
                }

                // When the newest time passes one second before the axis max, the window keeps its
                // width and shifts so the max sits 1.1 s after the newest point. Example: 10:00:00
                // to 10:01:00 with newest 10:01:00 becomes 10:00:01.1 to 10:01:01.1.
                if (!_disableUpdate && !_pauseUpdate)
                {
                    XDate zdate = new XDate(xScale.Max);
                    zdate.AddSeconds(-1);

                    if (xDate.DateTime > zdate.DateTime)
                    {
                        var range = xScale.Max - xScale.Min;
                        var tmp = new XDate(xDate);
                        tmp.AddSeconds(1.1);
                        xScale.Max = (double)tmp;
                        xScale.Min = xScale.Max - range;
                    }
                }

                // The axes are recomputed after the points and scale change, then the control is
                // repainted.
                zedGraphControl.AxisChange();

                zedGraphControl.Invalidate();
            }
        }

        /// <summary>
        /// Tick-label formatter. Axes other than X use their scale Format; X-axis values are shown
        /// as time of day in HH:mm:ss.
        /// </summary>
        public string XScaleFormatEvent(ZedGraph.GraphPane pane, ZedGraph.Axis axis, double val, int index)
        {
            if (axis != pane.XAxis)
            {
                return val.ToString(axis.Scale.Format);
            }

            XDate DateTime = new XDate(val);
            XDate xmax = new XDate(axis.Scale.Max);
            XDate xmin = new XDate(axis.Scale.Min);

            if ((xmax.DateTime - xmin.DateTime).TotalSeconds < 10)
            {
                return DateTime.ToString("HH:mm:ss");
            }

            return DateTime.ToString("HH:mm:ss");
        }

        /// <summary>
        /// Sets the record button's text and colour and stores the state as a boxed bool in Tag.
        /// btn_record_Click casts that Tag back to bool, so this must run before the first click.
        /// </summary>
        private void updateRecordButton(bool isRecording)
        {
            if (isRecording)
            {
                this.btn_record.Text = Culture.GetText(this, "btn_record_stop");
                this.btn_record.BackColor = Color.SkyBlue;
            }
            else
            {
                this.btn_record.Text = Culture.GetText(this, "btn_record_start");
                this.btn_record.BackColor = Color.Gray;
            }

            this.btn_record.Tag = (object)isRecording;
        }

        /// <summary>
        /// Same pattern as the record button, for the display button's Tag.
        /// </summary>
        private void updateDisplayButton(bool isDisplaying)
        {
            ResetDisplay(isDisplaying);

            if (isDisplaying)
            {
                this.btn_display.Text = Culture.GetText(this, "btn_display_stop");
                this.btn_display.BackColor = Color.SkyBlue;
            }
            else
            {
                this.btn_display.Text = Culture.GetText(this, "btn_display_start");
                this.btn_display.BackColor = Color.Gray;
            }

            this.btn_display.Tag = (object)isDisplaying;
        }

        private void ResetDisplay(bool enabled)
        {
        }

        /// <summary>
        /// Reloads the device row, parses its setting or uses the default, and flips the display
        /// flag. Turning display off also turns recording off; turning it on starts timerLiveData.
        /// The setting is then saved and both buttons are redrawn.
        /// </summary>
        private void btn_display_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                var deviceDAO = new DeviceDAO(conn);
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);

                VC880Type setting = null;

                if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
                {
                    setting = (VC880Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting,
                         typeof(VC880Type));
                }
                else
                {
                    setting = VC880Type.DefaultValue();
                }

                // Tag must already hold a bool, which updateDisplayButton sets.
                var enable = (bool)this.btn_display.Tag;
                enable = !enable; //flip current value

                this.btn_display.Tag = enable;
                setting.IsDisplayReading = enable;


                if (!setting.IsDisplayReading) // if stop show reading, then mean stop record
                {
                    setting.IsDownloadReading = false;
                }
                else
                {
                    timerLiveData.Enabled = true;
                    timerLiveData.Start();
                }

                _deviceVO.Device_setting = JsonConvert.SerializeObject(setting);

                deviceDAO.Update(_deviceVO);

                // Blocks the UI thread for half a second after saving, before the buttons are
                // redrawn.
                Thread.Sleep(500);

                updateDisplayButton(enable);
                updateRecordButton(setting.IsDownloadReading);
            }
        }

        /// <summary>
        /// Opens frm_Stop as a modal dialog.
        /// </summary>
        private void menuItemStopDownload_Click(object sender, EventArgs e)
        {
            frm_Stop.ShowDialog();
        }

        private void panel7_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Flips recording the same way as the display button. Starting also forces display on,
        /// resets the window to now, starts the tick timer, and clears the list, statistics and
        /// graph. Stopping only disables the tick timer.
        /// </summary>
        private void btn_record_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                var deviceDAO = new DeviceDAO(conn);
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);

                VC880Type setting = null;

                if (!string.IsNullOrEmpty(_deviceVO.Device_setting))
                {
                    setting = (VC880Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting,
                         typeof(VC880Type));
                }
                else
                {
                    setting = VC880Type.DefaultValue();
                }

                var enable = (bool)this.btn_record.Tag;
                enable = !enable; //flip current value

                this.btn_record.Tag = enable;
                setting.IsDownloadReading = enable;

                if (setting.IsDownloadReading)
                {
                    setting.IsDisplayReading = true;

                    // The window is set before the timer starts, so the first tick queries from
                    // the moment recording began. lastData keeps its old value.
                    fromTime = DateTime.Now;
                    toTime = fromTime;
                    tmrRealTimeDownload.Enabled = true;
                    tmrRealTimeDownload.Start();
                    isLiveData = true;

                    livDeviceReading.Items.Clear();

                    rMin = 0.0;
                    rMax = 0.0;
                    rTotal = 0.0;
                    rCount = 0.0;
                    _selectedDeviceReadings = new List<Device_readingVO>();
                    CreateGraph(_selectedDeviceReadings);

                }
                else
                {
                    // no need create thread if no need to record down, but still have to display.
                    tmrRealTimeDownload.Enabled = false;
                }

                // The flipped flags are stored back into the device row as JSON.
                _deviceVO.Device_setting = JsonConvert.SerializeObject(setting);

                deviceDAO.Update(_deviceVO);

                Thread.Sleep(500);

                updateRecordButton(setting.IsDownloadReading);
            }
        }

        /// <summary>
        /// Restarts live view from now without touching the saved setting. rMin, rMax, rTotal and
        /// rCount are not reset here.
        /// </summary>
        private void btn_back_realtime_Click(object sender, EventArgs e)
        {
            fromTime = DateTime.Now;
            toTime = fromTime;
            tmrRealTimeDownload.Enabled = true;
            tmrRealTimeDownload.Start();
            isLiveData = true;

            livDeviceReading.Items.Clear();

            livDeviceReading.Items.Clear();
            _selectedDeviceReadings = new List<Device_readingVO>();
            CreateGraph(_selectedDeviceReadings);
        }

        private void deviceToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void downloadMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// To start Auto Manual mode
        /// </summary>
        private void btnManualRange_Click(System.Object sender, System.EventArgs e)
        {
            // Each of these buttons sends a single command code through the blocking
            // CreateCommand(byte) path.
            CreateCommand(VC880Obj.cmd_manualRange);
        }

        /// <summary>
        /// pl_button is disabled while CreateCommand2 runs. CreateCommand2 pumps messages with
        /// DoEvents, so otherwise another command button could be clicked mid-wait.
        /// </summary>
        private bool CreateCommand(byte commandType)
        {
            pl_button.Enabled = false;
            bool ret = CreateCommand2(commandType);
            pl_button.Enabled = true;

            return ret;
        }

        /// <summary>
        /// For the two log-load commands, Command is the path of a text file under the startup
        /// folder, and the file is deleted before the command is queued. The command row is then
        /// polled once per second until Result is 1 or the wait runs out.
        /// </summary>
        private bool CreateCommand2(byte commandType)
        {
            CommandDAO commandDAO = null;
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = this.DeviceVO.Device_id;
            commandVO.Command_type = commandType.ToString();
            commandVO.Object_type = "VC880";
            if (commandType == VC880Obj.cmd_Load_Log_NoComp_Data)
            {
                commandVO.Command = Application.StartupPath + "\\vc880_logNoCompData.txt";
            }
            if (commandType == VC880Obj.cmd_Load_Log_Comp_Data)
            {
                commandVO.Command = Application.StartupPath + "\\vc880_logCompData.txt";
            }

            try
            {
                // Any exception from the delete is ignored, so a missing file does not stop the
                // command.
                System.IO.File.Delete(commandVO.Command);
            }
            catch
            {
            }
            
            bool result = false;

            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(conn);
                commandVO = commandDAO.Create(commandVO);
            }

            // A null result from Create means the row was not stored; FailDevice is shown and
            // false returned.
            if (commandVO == null)
            {
                MessageBox.Show(Culture.GetText(null, "FailDevice"), Culture.GetText(null, "DMS"));
                return false;
            }
            else
            {
                // The wait counts polls, roughly one per second: about 60 for ordinary commands
                // and 180 for log loads.
                int waitTime = 60; // default 60 seconds

                if (commandType == VC880Obj.cmd_Load_Log_Comp_Data || commandType == VC880Obj.cmd_Load_Log_NoComp_Data)
                {
                    waitTime = 180; // 3 minutes
                }

                int i = 0;
                DateTime lastCheck = DateTime.Now;

                // The loop does not sleep. It spins on DoEvents and queries only when more than
                // 1000 ms have passed since the last check, and i counts completed checks.
                while (i < waitTime)
                {
                    if ((DateTime.Now - lastCheck).TotalMilliseconds > 1000)
                    {
                        using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                        {
                            commandDAO = new CommandDAO(conn);
                            commandVO = commandDAO.Get(commandVO.id);
                        }

                        // If the row can no longer be read, the loop stops with result still
                        // false, so CheckDevice is shown.
                        if (commandVO == null)
                        {
                            break;
                        }

                        if (commandVO.Result == 1)
                        {
                            result = true;

                            // For log loads, a Return_val equal to LOAD_DATA_FAIL_TO_SEND_COMMAND
                            // counts as failure even though Result is 1.
                            if ((commandType == VC880Obj.cmd_Load_Log_Comp_Data || commandType == VC880Obj.cmd_Load_Log_NoComp_Data)
                                && commandVO.Return_val == VC880Obj.LOAD_DATA_FAIL_TO_SEND_COMMAND.ToString())
                            {
                                MessageBox.Show(Culture.GetText(null, "FailDevice"), Culture.GetText(null, "DMS"));
                                return false;
                            }

                            break;
                        }

                        lastCheck = DateTime.Now;
                        i++;
                    }

                    Application.DoEvents();
                }

                if (result == false)
                {
                    MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Overload that carries a value in Command and does no file handling or button disabling.
        /// It polls every pass with a 10 ms sleep, for up to 5000 passes, which is at least 50
        /// seconds of sleeping.
        /// </summary>
        private bool CreateCommand(byte commandType, string value)
        {
            CommandDAO commandDAO = null;
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = this.DeviceVO.Device_id;
            commandVO.Command_type = commandType.ToString();
            commandVO.Object_type = "VC880";
            commandVO.Command = value;

            int i = 0;
            bool result = false;

            using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(conn);
                commandVO = commandDAO.Create(commandVO);
            }

            if (commandVO == null)
            {
                // A failed insert here shows NoRetrieved, not FailDevice.
                MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
                return false;
            }

            while (i < 5000)
            {
                using (SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {
                    commandDAO = new CommandDAO(conn);
                    commandVO = commandDAO.Get(commandVO.id);
                }

                if (commandVO == null)
                {
                    break;
                }

                if (commandVO.Result == 1)
                {
                    result = true;
                    break;
                }

                i++;

                Thread.Sleep(10);
                Application.DoEvents();
            }

            if (result == false)
            {
                MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Joins the values as "high;low;isInner", e.g. 5.5, 1.2 and true give "5.5;1.2;True", in
        /// the current culture's number format. It returns true whatever CreateCommand returns.
        /// </summary>
        private bool CreateSetComparisionValueCommand(double highValue, double lowValue, bool isInner)
        {
            CreateCommand(VC880Obj.cmd_Set_Comp_Mode_All,
                highValue.ToString() + ";" + lowValue.ToString() + ";" + isInner.ToString());

            return true;
        }


        /// <summary>
        /// To start the device AutoRange
        /// </summary>
        private void btnAutoRange_Click(System.Object sender, System.EventArgs e)
        {
            CreateCommand(VC880Obj.cmd_autoRange);
        }

        /// <summary>
        /// To power on or off the device light
        /// </summary>
        private void btnLight_Click(System.Object sender, System.EventArgs e)
        {
            CreateCommand(VC880Obj.cmd_light);
        }

        private void btnSelect_Click(System.Object sender, System.EventArgs e)
        {
            CreateCommand(VC880Obj.cmd_Select);
        }

        private void btnMaxMinAvg_Click(object sender, EventArgs e)
        {
            CreateCommand(VC880Obj.cmd_maxMinAvg);
        }

        private void btnHold_Click(object sender, EventArgs e)
        {
            CreateCommand(VC880Obj.cmd_hold);
        }

        private void btnExitMax_Click(object sender, EventArgs e)
        {
            CreateCommand(VC880Obj.cmd_exitMaxMinAvg);
        }

        private void btnRel_Click(object sender, EventArgs e)
        {
            CreateCommand(VC880Obj.cmd_rel);
        }

        private void btnNGBeep_Click(object sender, EventArgs e)
        {
            CreateCommand(VC880Obj.cmd_NGBeepEnable);
        }

        private void btnPassBeep_Click(object sender, EventArgs e)
        {
            CreateCommand(VC880Obj.cmd_PassBeepEnable);
        }

        /// <summary>
        /// The tick timer is disabled first so live rows are not added while the log loads. On
        /// success both buttons show off and the file's rows replace the list. On failure the timer
        /// stays disabled.
        /// </summary>
        private void btnLoadLogNoCOMPData_Click(object sender, EventArgs e)
        {
            tmrRealTimeDownload.Enabled = false;

            if (this.CreateCommand(VC880Obj.cmd_Load_Log_NoComp_Data))
            {

                updateDisplayButton(false);
                updateRecordButton(false);
                livDeviceReading.Items.Clear();
                this.DisplayLogNoCompData();
            }
        }

        /// <summary>
        /// Builds six columns and reads the log file line by line until a line reading exactly
        /// "End". Each line must have at least five '#'-separated fields; they fill function,
        /// reading, unit, range and mode, after a running number that starts at 1.
        /// </summary>
        private void DisplayLogNoCompData()
        {
            livDeviceReading.Columns.Clear();
            livDeviceReading.Items.Clear();
            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_no"), 50);
            livDeviceReading.Columns.Add(Culture.GetText(null, "FUNCTION"), 80);
            livDeviceReading.Columns.Add(Culture.GetText(null, "READING"), 60);
            livDeviceReading.Columns.Add(Culture.GetText(null, "UNIT"), 50);
            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc880_range"), 60);
            livDeviceReading.Columns.Add(Culture.GetText(null, "MODE"), 50);

            string str;
            int index = 1;
            // Reads the same path that CreateCommand2 deleted before queuing the load command.
            StreamReader sr = new StreamReader(Application.StartupPath + "\\vc880_logNoCompData.txt");
            while ((str = sr.ReadLine()) != null)
            {
                if (str == "End")
                {
                    // index is decremented so the printed count equals the rows added. If the file
                    // ends without "End", the printed value is one higher.
                    index--;
                    break;
                }
                string[] parameters = str.Split(new char[] { '#' });
                ListViewItem item = new ListViewItem(index.ToString());
                item.SubItems.Add(parameters[0]);
                item.SubItems.Add(parameters[1]);
                item.SubItems.Add(parameters[2]);
                item.SubItems.Add(parameters[3]);
                item.SubItems.Add(parameters[4]);

                livDeviceReading.Items.Add(item);

                livDeviceReading.Items[livDeviceReading.Items.Count - 1].EnsureVisible();

                index++;
            }
            Console.WriteLine("no. of data get from the file: " + index);
            sr.Close();
        }

        /// <summary>
        /// Same flow as the no-comparison load, for the comparison log, ending in
        /// DisplayLogCompData.
        /// </summary>
        private void btnLoadLogCOMPData_Click(object sender, EventArgs e)
        {
            tmrRealTimeDownload.Enabled = false;

            if (this.CreateCommand(VC880Obj.cmd_Load_Log_Comp_Data))
            {
                updateDisplayButton(false);
                updateRecordButton(false);
                livDeviceReading.Items.Clear();
                this.DisplayLogCompData();
            }
        }


    }
}

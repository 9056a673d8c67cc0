/*
 * Drives the VC890 meter's live view and its control buttons. A timer tick reads the newest stored
 * reading to learn the current measurement and comparison mode. It then pulls readings in a
 * sliding download-time window from SQLite and appends them to the reading list, the summary row
 * and the ZedGraph curve, scrolling the X axis as it goes. The display and record buttons flip
 * flags inside the device's JSON settings and start the matching timers, while the command buttons
 * queue a row through CommandDAO and poll it until its Result becomes 1. The tick and the record
 * and back-to-realtime handlers share the window fields fromTime, toTime and lastData and the
 * statistics rMin, rMax, rTotal and rCount, and those handlers reset them before a new run.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Threading;
using System.Data.SQLite;

using DeviceClient.Util;
using log4net;

using DMSShare;
using DMSShare.Util;
using DMSShare.Device.DataLogger;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using System.IO;

using ZedGraph;

using Newtonsoft.Json;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.VC890
{
    public partial class frm_vc890 : DeviceFormBase
    {
        /// <summary>
        /// Runs on each tick of tmrRealTimeDownload. It takes the measurement and list layout from
        /// the newest display reading, moves the fromTime to toTime window, and fetches the
        /// readings in it. It then pushes them into the list, the summary row and the first graph
        /// curve. Nothing is drawn when no display reading exists or when the graph has no curves.
        /// </summary>
        private void tmrRealTimeDownload_Tick(object sender, EventArgs e)
        {
            RefreshDeviceVO();
            DMSShare.Device.DataLogger.VC890Reading reading = null;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetReadOnlyConn())
            {
                Device_display_readingDAO dao = new Device_display_readingDAO(conn);
                // Only the newest display reading is read. Its Measurement picks the value index
                // that is listed and plotted, and its Comp_flag picks the layout for every row
                // added in this tick.
                Device_display_readingVO readingVo = dao.GetLastData(_deviceVO.Device_id);

                if (readingVo != null) {
                    // The display reading's Data holds JSON that is parsed into a VC890Reading.
                    reading = (DMSShare.Device.DataLogger.VC890Reading)JsonConvert.DeserializeObject(readingVo.Data.ToString(), typeof(DMSShare.Device.DataLogger.VC890Reading));
                }
            }
            
            
            // Without a display reading the tick ends before the window moves, so the next tick
            // starts from the same window state.
            if (reading == null)
            {
                return;
            }

            
            // A change of measurement restarts the statistics, the collected readings and the
            // graph, so min, max and average never mix values of two measurements.
            if (reading.Measurement != CurrentMeasurementUnit)
            {
                CurrentMeasurementUnit = reading.Measurement;
                this.rMin = 0;
                this.rMax = 0;
                this.rTotal = 0;
                this.rCount = 0;
                this._selectedDeviceReadings = new List<Device_readingVO>();
                CreateGraph(_selectedDeviceReadings);
            }

            Device_readingDAO dao_reading;
            DateTime lastDownloadTime;
           
            {
                // The whole method is for updating gui, so we use readonly conection
                int GRAPH_X_SHIFT_SECONDS = 2;
                // zed_x starts at the window end as it stood before this tick. It later tracks the
                // newest download time appended, which decides whether the X axis scrolls.
                ZedGraph.XDate zed_x = new XDate(this.toTime);
                // lastData is set by the previous tick's query. When that query returned a list,
                // the window starts one second after its old end and collapses to a single instant
                // until the step below widens it.
                if (lastData)
                {
                    fromTime = toTime.AddSeconds(1);
                    toTime = fromTime;
                }
                
                using (SQLiteConnection conn = DBConnUtil.Instance().GetReadOnlyConn())
                {

                    dao_reading = new Device_readingDAO(conn);
                    // The newest download time is pulled back two seconds when it lies within two
                    // seconds of now. Example: toTime 10:00:05 with lastData gives fromTime
                    // 10:00:06; a last download of 10:00:09 at now 10:00:10 is within 2 s, becomes
                    // 10:00:07, and is later than fromTime, so the window is 10:00:06 to 10:00:07.
                    lastDownloadTime = dao_reading.GetLastDownloadTime(_deviceVO.Device_id);
                    if (lastDownloadTime > DateTime.Now.AddSeconds(-GRAPH_X_SHIFT_SECONDS))
                    {
                        lastDownloadTime = lastDownloadTime.AddSeconds(-GRAPH_X_SHIFT_SECONDS);
                    }
                    // toTime is raised only when that time is after fromTime; otherwise the window
                    // stays collapsed at fromTime.
                    if (lastDownloadTime > fromTime)
                    {
                        toTime = lastDownloadTime;
                    }
                }
                
                ArrayList arrayVO = null;
                {

                    // Repeats the query up to ten times, each on a new read-only connection, and
                    // stops at the first non-empty list. There is no wait between tries, so all
                    // ten may run back to back.
                    for (int i = 0; i < 10 && (arrayVO == null || arrayVO.Count == 0); i++)
                    {
                        using (SQLiteConnection conn = DBConnUtil.Instance().GetReadOnlyConn())
                        {
                            dao_reading = new Device_readingDAO(conn);
                            // Both bounds are passed as yyyy-MM-dd HH:mm:ss strings, so any
                            // sub-second part of fromTime and toTime is dropped.
                            arrayVO = dao_reading.GetByDownloadPeriod(_deviceVO.Device_id,
                                fromTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                toTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            // lastData follows only null versus non-null. An empty but non-null
                            // list still counts as data and lets the next tick advance the window.
                            if (arrayVO == null)
                            {
                                this.lastData = false;
                                _logger.Info("No data retrieved");
                            }
                            else
                            {
                                this.lastData = true;
                                _logger.Info("data retrieved");
                            }
                        }
                    }

                    if (arrayVO != null)
                    {
                        if (arrayVO.Count > 0)
                        {
                            // Every fetched reading is also kept in _selectedDeviceReadings, whose
                            // first entry supplies the From time in the axis title. aArrayVO holds
                            // just this tick's batch for the list and graph passes below.
                            List<Device_readingVO> aArrayVO = new List<Device_readingVO>();
                            foreach (Device_readingVO vo in arrayVO)
                            {
                                _selectedDeviceReadings.Add(vo);

                                aArrayVO.Add(vo);
                            }

                            

                            //update data
                            livDeviceReading.BeginUpdate();
                            
                            foreach (Device_readingVO vo in aArrayVO)
                            {
                                double reading1 = 0;
                                // The value stored under the index given by CurrentMeasurementUnit
                                // is the one listed, aggregated and plotted.
                                reading1 = vo.getReading(CurrentMeasurementUnit);

                                // A value equal to 65537 adds no row, no statistics and no summary
                                // or title change.
                                if (reading1 != 65537d)
                                {
                                    // The first valid reading after a reset seeds both min and
                                    // max. Otherwise the zeroed fields would hold min at 0 for
                                    // readings 5 and 7, for example.
                                    if (rCount == 0)
                                    {
                                        rMin = reading1;
                                        rMax = reading1;
                                    }
                                    if (reading1 < rMin)
                                    {
                                        rMin = reading1;
                                    }
                                    if (reading1 > rMax)
                                    {
                                        rMax = reading1;
                                    }
                                    // rCount is incremented before the summary divides by it, so
                                    // the average below never divides by zero.
                                    rTotal = rTotal + reading1;
                                    rCount++;

                                    DateTime recordTime = vo.Record_time;
                                    ListViewItem item = new ListViewItem(recordTime.ToString("dd-MM-yyyy HH:mm:ss"));
                                    
                                    String funcName = "";
                                    String funcUnit = "";
                                    String readingUnit = "";

                                    // Index 50 feeds the range column through
                                    // ConvertToFormattedRange. Index 51 is read here only for the
                                    // non-comparison layout, where it fills the sub-value column.
                                    double rRange = vo.getReading(50);
                                    double sub_readingValue = 0;
                                    if (reading.Comp_flag == false) {
                                        sub_readingValue = vo.getReading(51);
                                    }

                                    try
                                    {
                                        // GetDisplayUnit returns ';'-separated text whose first
                                        // three parts become funcName, funcUnit and readingUnit.
                                        // If it has fewer parts, the assignments stop at the
                                        // missing index and the empty catch keeps the rest empty;
                                        // a two-part text, for example, fills funcName and
                                        // funcUnit and leaves readingUnit as "".
                                        string[] vc890UnitName = VC890Reading.GetDisplayUnit(CurrentMeasurementUnit).Split(";".ToCharArray());
                                        funcName = vc890UnitName[0];
                                        funcUnit = vc890UnitName[1];
                                        readingUnit = vc890UnitName[2];
                                    }
                                    catch
                                    {
                                    }

                                    // After the record-time text, the sub-items fill the columns
                                    // in order: funcUnit, the reading, funcName, then the
                                    // formatted range.
                                    item.SubItems.Add(funcUnit);
                                    item.SubItems.Add(reading1.ToString());
                                    item.SubItems.Add(funcName);
                                    item.SubItems.Add(VC890Reading.ConvertToFormattedRange(rRange, funcUnit, funcName));
                             
                                    // Comp_flag of the newest display reading, not of each row,
                                    // chooses between the seven-column and nine-column layouts.
                                    if (reading.Comp_flag == false)
                                    {
                                        // Headers are rebuilt only when the column count does not
                                        // match the layout. Clearing the columns leaves existing
                                        // rows in the list.
                                        if (livDeviceReading.Columns.Count != 7) {
                                            livDeviceReading.Columns.Clear();
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 120);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "FUNCTION"), 80);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "READING"), 60);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "UNIT"), 50);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc890_range"), 60);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc890_subValue"), 70);

                                            livDeviceReading.Columns.Add(Culture.GetText(null, "MODE"), 50);


                                        }
                                        // Any 65537 in the sub value's text is shown as --.
                                        item.SubItems.Add(sub_readingValue.ToString().Replace(65537d.ToString(), "--"));

                                    
                                        item.SubItems.Add(readingUnit);
                                    }
                                    else
                                    {
                                        // Comparison rows use indexes 51 to 54. The first two
                                        // values are shown as numbers under the low and high limit
                                        // columns, and the last two are turned into names by
                                        // GetCompModeJudgeModeName and GetCompModeJudgeResultName.
                                        if (livDeviceReading.Columns.Count != 9) {
                                            livDeviceReading.Columns.Clear();
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 120);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "FUNCTION"), 80);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "READING"), 60);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "UNIT"), 50);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc890_range"), 60);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc890_lowLimit"), 70);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc890_highLimit"), 70);

                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc890_judgeMode"), 80);
                                            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc890_judgeResult"), 90);
                                        }

                                        double upperLow = vo.getReading(51);

                                        double lowerHigh = vo.getReading(52);

                                        double judgeMode = vo.getReading(53);

                                        string compModeJudgeModelValue = VC890Reading.GetCompModeJudgeModeName(judgeMode);

                                        double judgeResult = vo.getReading(54);
                                        string compModeJudgeResultValue = VC890Reading.GetCompModeJudgeResultName(judgeResult);

                                        item.SubItems.Add(upperLow.ToString());
                                        item.SubItems.Add(lowerHigh.ToString());
                                      
                                        item.SubItems.Add(compModeJudgeModelValue);
                                        item.SubItems.Add(compModeJudgeResultValue);
                                    }

                                    livDeviceReading.Items.Add(item);
                                    // EnsureVisible on the newest row keeps the list scrolled to
                                    // the end as rows arrive.
                                    livDeviceReading.Items[livDeviceReading.Items.Count - 1].EnsureVisible();

                                    // The summary is rebuilt for each added row: an empty first
                                    // cell, then the unit text from DateConverter.GetVC880Unit,
                                    // max, min and the running average rTotal / rCount.
                                    livSummary.Items.Clear();
                                    livSummary.Items.Add(new ListViewItem());
                                    livSummary.Items[0].SubItems.Add(DateConverter.GetVC880Unit(CurrentMeasurementUnit));
                                    livSummary.Items[0].SubItems.Add(GeneralHelper.ToString(rMax));
                                    livSummary.Items[0].SubItems.Add(GeneralHelper.ToString(rMin));
                                    livSummary.Items[0].SubItems.Add(GeneralHelper.ToString(rTotal / rCount));

                                    // updateUI runs once per added row, each time on its own
                                    // connection from GetConn rather than a read-only one.
                                    using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                                    {
                                        updateUI(conn);
                                        conn.Close();
                                    }

                                    // The format places each label before its time: From is
                                    // followed by the first collected download time, and To by
                                    // this row's download time.
                                    zedGraphControl.GraphPane.XAxis.Title.Text = string.Format("{0}:{2}  {1}:{3}",
                                        Culture.GetText(null, "FROM"),
                                        Culture.GetText(null, "TO"), _selectedDeviceReadings[0].Download_time.ToString("dd-MM-yyyy HH:mm:ss"),
                                        vo.Download_time.ToString("dd-MM-yyyy HH:mm:ss")
                                        );
                                }
                            }
                            livDeviceReading.EndUpdate();

                            // Checks whether any curve tied to column 1 or 2 is still empty while
                            // this batch has a valid value for that column. That is the state
                            // after CreateGraph, and it triggers the reset of the curves, axis
                            // range and statistics below.
                            GraphPane pane = zedGraphControl.GraphPane;
                            bool clear_graph = false;

                            foreach (Device_readingVO vo in aArrayVO)
                            {
                                for (int col = 1; col <= 2; col++)
                                {
                                    CurveItem curve = null;
                                    // A curve is found by mapping its Tag through
                                    // wrapper.getColumn. If several curves map to the same column
                                    // the last one wins, and a column with no curve is skipped.
                                    foreach (CurveItem item in pane.CurveList)
                                    {
                                        if (wrapper.getColumn((ColumnWrapper.COLUMN)item.Tag) == col)
                                        {
                                            curve = item;
                                        }
                                    }

                                    if (curve == null)
                                    {
                                        continue;
                                    }
                                    double reading2 = vo.getReading(col);

                                    // Only a valid value can trigger the reset, so a batch of
                                    // skipped readings leaves the graph as it is.
                                    if (reading2 != 65537d)
                                    {
                                        IPointListEdit editPoints = curve.Points as IPointListEdit;

                                        Console.WriteLine("col=" + col + ",editPoints.Count=" + editPoints.Count);
                                        if (editPoints.Count == 0)
                                        {
                                            clear_graph = true;
                                            break;
                                        }
                                    }
                                }
                                // One empty curve is enough; the outer loop stops at the first
                                // hit.
                                if (clear_graph)
                                {
                                    break;
                                }
                            }


                            // if graph need to clean
                            if (clear_graph)
                            {
                                // Empties every curve's points through IPointListEdit, which each
                                // curve's point list must implement for the cast to succeed.
                                foreach (CurveItem item in pane.CurveList)
                                {
                                    ((IPointListEdit)item.Points).Clear();
                                }
                                DateTime zed_time = fromTime;
                                // The X range starts three seconds before the first new reading's
                                // download time and spans REAL_TIME_INITIAL_PERIOD seconds from
                                // there.
                                if (aArrayVO.Count > 0) {
                                   zed_time = aArrayVO[0].Download_time.AddSeconds(-3);
                                }
                                
                                pane.XAxis.Scale.Min = new XDate(zed_time); 
                                pane.XAxis.Scale.Max = new XDate(zed_time.AddSeconds(REAL_TIME_INITIAL_PERIOD));

                                // The statistics and list rows are cleared after this batch was
                                // already added, so the summary shown stays as computed above
                                // until the next batch.
                                rMin = 0;
                                rMax = 0;
                                rTotal = 0;
                                rCount = 0;
                                livDeviceReading.Items.Clear();
                            }
                            
                            ZedGraph.XDate baseDownloadTime = new XDate(aArrayVO[0].Record_time);
                            foreach (Device_readingVO vo in aArrayVO)
                            {
                                
                                CurveItem curve1 = null;

                                // Only the first curve receives points, and only the
                                // CurrentMeasurementUnit value. An empty curve list ends the
                                // method before the axis update and redraw.
                                if (pane.CurveList.Count > 0)
                                {
                                     curve1 = pane.CurveList[0];
                                }
                                if (curve1 == null)
                                {
                                    return;
                                }
                                double readingValue = vo.getReading(this.CurrentMeasurementUnit);
                                                               
                                if (readingValue != 65537d)
                                {
                                    ((IPointListEdit)curve1.Points).Add(new ZedGraph.PointPair(new XDate(vo.Download_time), readingValue));
                                }

                                // zed_x keeps the latest download time in the batch, including
                                // readings whose value was skipped.
                                if (vo.Download_time > zed_x.DateTime)
                                {
                                    zed_x = new ZedGraph.XDate(vo.Download_time);
                                }
                            }

                            //hot fixed for live update fail
                            Scale zed_y_axis = zedGraphControl.GraphPane.XAxis.Scale;
                            if (zed_y_axis.MajorStep < 1)
                            {
                                zed_y_axis.MajorStep = 1;
                            }
                            if (zed_y_axis.MinorStep < 1)
                            {
                                zed_y_axis.MinorStep = 1;
                            }
                            if (!_disableUpdate)
                            {
                                // Unless updates are disabled, a pause ends once the seconds part
                                // of the time since _nextUpdate exceeds 5.
                                if ((DateTime.Now - _nextUpdate).Seconds > 5)
                                {
                                    _pauseUpdate = false;
                                }
                            }

                            // Scrolls only when the newest point is later than one second before
                            // the axis maximum. The window keeps its width and its right edge
                            // moves to 1.1 s past that point. Example: Min 10:00:00, Max 10:01:00
                            // and newest 10:01:30 give Max 10:01:31.1 and Min 10:00:31.1.
                            if (!_disableUpdate && !_pauseUpdate) // live update
                            {
                                ZedGraph.XDate axisMax = new ZedGraph.XDate(zed_y_axis.Max);
                                // XDate.AddSeconds changes the value in place, so axisMax itself
                                // becomes one second earlier.
                                axisMax.AddSeconds(-1);
                                if (zed_x.DateTime > axisMax.DateTime)
                                {
                                    double range = zed_y_axis.Max - zed_y_axis.Min;
                                    ZedGraph.XDate axisMaximum = new ZedGraph.XDate(zed_x);
                                    axisMaximum.AddSeconds(1.1);
                                    zed_y_axis.Max = axisMaximum;
                                    zed_y_axis.Min = zed_y_axis.Max - range;
                                }
                                
                            }
                            
                            // Make sure the Y axis is rescaled to accommodate actual data
                            zedGraphControl.AxisChange();

                            // Force a redraw
                            zedGraphControl.Invalidate();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Label formatter for the axis scales. Axes other than the X axis use their own
        /// Scale.Format, while the X axis turns the XDate value into clock time. Both branches give
        /// HH:mm:ss, so the span computed from Min and Max does not change the label.
        /// </summary>
        public string XScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {
            if (axis != pane.XAxis)
            {
                return val.ToString(axis.Scale.Format);
            }
            else
            {
                ZedGraph.XDate curZedDate = new XDate(val);
                ZedGraph.XDate max = new XDate(axis.Scale.Max);
                ZedGraph.XDate min = new XDate(axis.Scale.Min);
                double interval = (max.DateTime - min.DateTime).TotalSeconds;

                if (interval < 10)
                {
                    return curZedDate.ToString("HH:mm:ss");
                }
                else
                {
                    return curZedDate.ToString("HH:mm:ss");
                }
            }
        }
        /// <summary>
        /// Shows the record state on btn_record and stores it as a bool in Tag, which
        /// btn_record_Click casts and flips. While recording, lblReading2 and lblReading3 are
        /// hidden.
        /// </summary>
        private void updateRecordButton(bool isRecording)
        {
            if (isRecording)
            {
                lblReading2.Visible = false;
                lblReading3.Visible = false;
                btn_record.Text = Culture.GetText(this, "btn_record_stop");
                btn_record.BackColor = Color.SkyBlue;
            }
            else
            {
                lblReading2.Visible = true;
                lblReading3.Visible = true;
                btn_record.Text = Culture.GetText(this, "btn_record_start");
                btn_record.BackColor = Color.Gray;
            }
            btn_record.Tag = isRecording;
        }
        /// <summary>
        /// Same pattern for btn_display. Its Tag must already hold a bool before the first click,
        /// since btn_display_Click casts it with (bool).
        /// </summary>
        private void updateDisplayButton(bool isDisplaying)
        {
            ResetDisplay(isDisplaying);
            if (isDisplaying)
            {
                btn_display.Text = Culture.GetText(this, "btn_display_stop");
                btn_display.BackColor = Color.SkyBlue;
            }
            else
            {
                btn_display.Text = Culture.GetText(this, "btn_display_start");
                btn_display.BackColor = Color.Gray;
            }
            btn_display.Tag = isDisplaying;
        }
        private void ResetDisplay(bool enabled)
        {
            if (enabled)
            {
                Color cl = Color.Black;
            }
            else
            {
                Color cl = Color.Gray;
            }
        }
        
        /// <summary>
        /// Toggles live display by rewriting the device's JSON settings. The device row is
        /// reloaded, its settings are parsed or replaced by VC890Type.DefaultValue() when empty,
        /// and IsDisplayReading is flipped; turning display off also turns recording off. The JSON
        /// is saved, and after a 500 ms pause both buttons are redrawn from the flags just saved.
        /// </summary>
        private void btn_display_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {

                DeviceDAO deviceDAO = new DeviceDAO(conn);
                // Reloading first means the saved JSON starts from the stored settings rather than
                // the form's earlier copy, with only these flags changed.
                this._deviceVO = deviceDAO.Get(this._deviceVO.Device_id);
                VC890Type info = null;
                if (!String.IsNullOrEmpty(_deviceVO.Device_setting))
                {
                    info = (VC890Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(VC890Type));
                }
                else
                {
                    info = VC890Type.DefaultValue();
                }
                bool isDisplay = (bool)this.btn_display.Tag;
                isDisplay = !isDisplay;
                this.btn_display.Tag = isDisplay;
                info.IsDisplayReading = isDisplay;
                
                if (!isDisplay)
                {
                    info.IsDownloadReading = false;
                }
                else
                {
                    // Turning display on starts timerLiveData; turning it off does not stop that
                    // timer here.
                    timerLiveData.Enabled = true;
                    timerLiveData.Start();
                }
                this._deviceVO.Device_setting = JsonConvert.SerializeObject(info);
                deviceDAO.Update(_deviceVO);
                System.Threading.Thread.Sleep(500);
                updateDisplayButton(isDisplay);
                updateRecordButton(info.IsDownloadReading);
            }
        }

        private void menuItemStopDownload_Click(object sender, EventArgs e)
        {
            frm_Stop.ShowDialog();
        }

        private void panel7_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Toggles recording the same way. Starting also sets IsDisplayReading, restarts the window
        /// at now with fromTime equal to toTime, clears the list, statistics and graph, and starts
        /// tmrRealTimeDownload. Stopping only disables that timer and leaves the collected readings
        /// on screen.
        /// </summary>
        private void btn_record_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);

                this._deviceVO = deviceDAO.Get(this._deviceVO.Device_id);                
                VC890Type info = null;
                if (!String.IsNullOrEmpty(_deviceVO.Device_setting))
                {
                    info = (VC890Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(VC890Type));
                }
                else
                {
                    info = VC890Type.DefaultValue();
                }
                bool isDownload = (bool)this.btn_record.Tag;
                isDownload = !isDownload;
                this.btn_record.Tag = isDownload;
                info.IsDownloadReading = isDownload;

                if (info.IsDownloadReading)
                {
                    info.IsDisplayReading = true;
                    fromTime = System.DateTime.Now;
                    toTime = fromTime;
                    tmrRealTimeDownload.Enabled = true;
                    tmrRealTimeDownload.Start();

                    isLiveData = true;

                    livDeviceReading.Items.Clear();
                    rMin = 0;
                    rMax = 0;
                    rTotal = 0;
                    rCount = 0;
                    _selectedDeviceReadings = new List<Device_readingVO>();
                    CreateGraph(_selectedDeviceReadings);
                }
                else
                {
                    tmrRealTimeDownload.Enabled = false;
                }
                this._deviceVO.Device_setting = JsonConvert.SerializeObject(info);
                deviceDAO.Update(_deviceVO);
                System.Threading.Thread.Sleep(500);
                updateRecordButton(isDownload);
            }
        }
        

        /// <summary>
        /// Returns to live following: the window restarts at now, the timer runs, and the list and
        /// graph are emptied. rMin, rMax, rTotal and rCount keep their values here.
        /// </summary>
        private void btn_back_realtime_Click(object sender, EventArgs e)
        {
            isLiveData = true;
            fromTime = System.DateTime.Now;
            toTime = fromTime;
            tmrRealTimeDownload.Enabled = true;
            tmrRealTimeDownload.Start();
            livDeviceReading.Items.Clear();

            livDeviceReading.Items.Clear();
            this._selectedDeviceReadings = new List<Device_readingVO>();
            CreateGraph(_selectedDeviceReadings);
        }

        private void deviceToolStripMenuItem_Click(object sender, EventArgs e) {

        }

        private void downloadMenuItem_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Manual range and each button handler below send one command byte with no value and wait
        /// through CreateCommand2.
        /// </summary>
        private void btnManualRange_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_manualRange);
        }
        /// <summary>
        /// Wrapper for commands without a value. It disables the button panel and timerLiveData for
        /// the blocking wait in CreateCommand2, then re-enables the timer; CreateCommand2
        /// re-enables pl_button on each of its return paths.
        /// </summary>
        private bool CreateCommand(byte commandType) {
            pl_button.Enabled = false;
            this.timerLiveData.Enabled = false;
            
            bool returnvalue = CreateCommand2(commandType);
            this.timerLiveData.Enabled = true;
            return returnvalue;
        }  
        /// <summary>
        /// Queues a command row and waits for it to be marked done. A poll runs when more than 500
        /// ms have passed since the last one, and only unfinished polls count toward the limit. So
        /// 180 polls last at least about 90 s, and the 1200 used for log loads last at least about
        /// 10 min.
        /// </summary>
        private bool CreateCommand2(byte commandType)
        {
            CommandDAO commandDAO = null;
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = this.DeviceVO.Device_id;
            commandVO.Command_type = commandType.ToString();
            commandVO.Object_type = "VC890";

            // Log-load commands carry, as their Command, the path under the startup folder that
            // DisplayLogNoCompData later reads. The file is deleted before queuing, so a file read
            // afterwards comes from this command.
            if (commandType == VC890Obj.cmd_Load_Log_NoComp_Data) {
                commandVO.Command = Application.StartupPath + "\\vc890_logNoCompData.txt";
            }

            if (commandType == VC890Obj.cmd_Load_Log_Comp_Data)
            {
                commandVO.Command = Application.StartupPath + "\\vc890_logCompData.txt";
            }

            // Any exception from the delete is swallowed, including when Command holds no path for
            // other command types.
            try {
                File.Delete(commandVO.Command);
            
            } catch {
            
            }

            bool isSuccess = false;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(conn);
                commandVO = commandDAO.Create(commandVO);
            }
            // A null from Create means the row was not queued; the user is told, and no wait
            // happens.
            if (commandVO == null)
            {
                pl_button.Enabled = true;
                MessageBox.Show(Culture.GetText(null, "FailDevice"), Culture.GetText(null, "DMS"));
                return false;
            }
            int maxWaitTime = 180;

            //create log for loading log function need wait longer time
            if (commandType == VC890Obj.cmd_Load_Log_Comp_Data ||
                    commandType == VC890Obj.cmd_Load_Log_NoComp_Data)
            {
                maxWaitTime = 20 * 60;
             
            }

            int i = 0;
            DateTime lastCheckTime = DateTime.Now;
            pl_button.Enabled = false;
            while (i < maxWaitTime)
            {
                if ((DateTime.Now - lastCheckTime).TotalMilliseconds > 500)
                {
                    using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                    {
                        commandDAO = new CommandDAO(conn);
                        commandVO = commandDAO.Get(commandVO.id);
                    }

                    // If the row can no longer be read, the loop ends with isSuccess false.
                    if (commandVO == null)
                    {
                        break;
                    }
                    if (commandVO.Result == 1)
                    {
                        isSuccess = true; 
                        // For log loads, a finished row can still report failure through a
                        // Return_val matching LOAD_DATA_FAIL_TO_SEND_COMMAND.
                        if (((commandType == VC890Obj.cmd_Load_Log_Comp_Data ||
                                commandType == VC890Obj.cmd_Load_Log_NoComp_Data ) &&
                            commandVO.Return_val == VC890Obj.LOAD_DATA_FAIL_TO_SEND_COMMAND.ToString()))
                        {
                            pl_button.Enabled = true;
                            MessageBox.Show(Culture.GetText(null, "FailDevice"), Culture.GetText(null, "DMS"));
                            return false;
                        }
                        break; 
                    }
                    else
                    {
                        lastCheckTime = DateTime.Now;
                        i++;
                    }
                }
                // DoEvents runs on every loop pass, so the loop keeps the window responsive and
                // spins between polls rather than sleeping.
                Application.DoEvents();
            }

            pl_button.Enabled = true;
            // The status label shows a success message in blue or a check-device message in red,
            // and the same outcome is returned to the caller.
            if (isSuccess)
            {
                SetLabel(Culture.GetText(null, "message_SuccessUpdate"), Color.Blue);
                return true;
            }
            else
            {
                SetLabel(Culture.GetText(null, "CheckDevice"), Color.Red);
                return false;
            }
        }


        /// <summary>
        /// Overload that discards the command's return value.
        /// </summary>
        private bool CreateCommand(byte commandType, string value)
        {
            String returnValue = "";
            return CreateCommand(commandType, value, ref returnValue);
        }
        /// <summary>
        /// Queues a command whose Command text is value and polls it up to 100 times with a 10 ms
        /// sleep, so the wait lasts about one second plus database time. Unlike CreateCommand2, it
        /// neither disables controls nor sets the status label, and a timeout returns false
        /// silently. On success, Return_val is copied into returnValue.
        /// </summary>
        private bool CreateCommand(byte commandType, string value,ref string returnValue)
        {
            CommandDAO commandDAO = null;
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = this.DeviceVO.Device_id;
            commandVO.Command_type = commandType.ToString();
            commandVO.Object_type = "VC890";
            commandVO.Command = value;

            bool isSuccess = false;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                commandDAO = new CommandDAO(conn);
                commandVO = commandDAO.Create(commandVO);
            }
            if (commandVO == null)
            {
                MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
                return false;
            }
            for (int i = 0; i < 100; i++)
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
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
                    isSuccess = true;
                    returnValue = commandVO.Return_val;
                    break;
                }
                else
                {
                    System.Threading.Thread.Sleep(10);
                }
                Application.DoEvents();
            }

            if (!isSuccess)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Packs both limits and the flag into one ';'-separated value; for example 10, 2 and true
        /// give "10;2;True".
        /// </summary>
        private bool CreateSetComparisionValueCommand(int highValue,int lowValue, bool isInner)
        {
            return CreateCommand(VC890Obj.cmd_Set_Comp_Mode_All, highValue.ToString() + ";" + lowValue.ToString() + ";" + isInner.ToString());
        }

        private void btnAutoRange_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_autoRange);
        }

        private void btnLight_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_light);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_Select);
        }

        private void btnMaxMinAvg_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_maxMinAvg);
        }

        private void btnHold_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_hold);
        }

        private void btnExitMax_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_exitMaxMinAvg);
        }

        private void btnRel_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_rel);
        }

        private void btnNGBeep_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_NGBeepEnable);
        }

        private void btnPassBeep_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_PassBeepEnable);
        }

        /// <summary>
        /// Stops both timers during the long log load. On success, the display and record buttons
        /// are shown off and the list is refilled from the log file. Only timerLiveData is
        /// re-enabled afterwards, so tmrRealTimeDownload stays off until recording or
        /// back-to-realtime starts it.
        /// </summary>
        private void btnLoadLogNoCOMPData_Click(object sender, EventArgs e)
        {
            timerLiveData.Enabled = false;
            tmrRealTimeDownload.Enabled = false;
            if (CreateCommand(VC890Obj.cmd_Load_Log_NoComp_Data))
            {
                updateDisplayButton(false);
                updateRecordButton(false);
                this.livDeviceReading.Items.Clear();
                DisplayLogNoCompData();
            }
            timerLiveData.Enabled = true;

        }
        /// <summary>
        /// Rebuilds the list with six columns and fills it from the log file. Each line is split on
        /// '#'; field 5 becomes the first column and fields 0 to 4 the rest, so every line before
        /// End needs at least six fields. Reading stops at a line equal to End.
        /// </summary>
        private void DisplayLogNoCompData()
        {
            livDeviceReading.Columns.Clear();
            livDeviceReading.Items.Clear();

            livDeviceReading.Columns.Add("Date / Time", 120);
            livDeviceReading.Columns.Add(Culture.GetText(null, "FUNCTION"), 80);
            livDeviceReading.Columns.Add(Culture.GetText(null, "READING"), 60);
            livDeviceReading.Columns.Add(Culture.GetText(null, "UNIT"), 50);

            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc890_range"), 60);

            livDeviceReading.Columns.Add(Culture.GetText(null, "MODE"), 50);

            String line;
            // count starts at 1 and End subtracts one, so three data lines followed by End log 3,
            // while three lines without End log 4.
            int count = 1;

            // Opens the same startup-folder file name that CreateCommand2 deleted before queuing
            // the load command.
            StreamReader file = new StreamReader(Application.StartupPath + "\\vc890_logNoCompData.txt");
            while ((line = file.ReadLine()) != null)
            {
                if (line == "End")
                {
                    count--;
                    break; 
                }
                string[] dataArray = line.Split(new char[] { '#' });

                ListViewItem item = new ListViewItem(dataArray[5]);

                item.SubItems.Add(dataArray[0].Trim());
                item.SubItems.Add(dataArray[1].Trim());
                item.SubItems.Add(dataArray[2].Trim());
                item.SubItems.Add(dataArray[3].Trim());
                item.SubItems.Add(dataArray[4].Trim());

                livDeviceReading.Items.Add(item);
                livDeviceReading.Items[livDeviceReading.Items.Count - 1].EnsureVisible();
                count++;
                
            }
            Console.WriteLine("no. of data get from the file: " + count);
            file.Close();
        }
    }
}

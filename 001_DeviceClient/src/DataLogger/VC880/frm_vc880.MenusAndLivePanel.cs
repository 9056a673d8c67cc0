/*
 * Serves the VC880 device window's menus, its ZedGraph chart and a live reading panel driven by a
 * timer. Menu handlers reload the device record from SQLite around modal dialogs, then call
 * updateUI so the chart is rebuilt from stored data. Chart zoom and scroll events enable or
 * disable the zoom menu items and set the _pauseUpdate and _nextUpdate fields. timerLiveData,
 * started on load, polls the device record and the latest display reading on each tick.
 * ShowDataOnScreen then maps one VC880Reading onto labels and enables or disables buttons by its
 * mode flags. COMP limits are copied into the numeric fields only while _compModeSettingNeedUpdate
 * is set and setup is not entered.
 */
using DeviceClient.Util;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SQLite;
using System.IO.Ports;
using System.Windows.Forms;
using ZedGraph;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.VC880
{
    public partial class frm_vc880 : DeviceFormBase
    {
        /// <summary>
        /// Reloads the device record before the settings dialog opens and again after it closes.
        /// The second load picks up anything stored while the dialog was open, and updateUI then
        /// runs on that same connection.
        /// </summary>
        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            DeviceDAO deviceDao = null;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                deviceDao = new DeviceDAO(conn);
                SetDeviceVO(deviceDao.Get(DeviceVO.Device_id));
            }


            frm_vc880_setting f = new frm_vc880_setting("VC880 Setting", _deviceVO);
            f.ShowDialog();

           
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                deviceDao = new DeviceDAO(conn);
                SetDeviceVO(deviceDao.Get(DeviceVO.Device_id));
                updateUI(conn);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once its results have been read back from the database.
            f.Dispose();
        }

        private void menuItemReading_Click(object sender, EventArgs e)
        {
            APPAType appaType = null;
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                // Replaces the cached record with the stored one, so the setting text parsed below
                // is the current one.
                _deviceVO = deviceDAO.Get(_deviceVO.Device_id);
            }
            if (_deviceVO.Device_setting != null)
            {
                // Parsing is attempted only when setting text exists; a null Device_setting leaves
                // appaType null.
                appaType = (APPAType)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(APPAType));
            }
            if (appaType == null)
            {
                _frm_Time_Range.ReloadLabel();

            }
            else
            {
                _frm_Time_Range.ReloadLabel();
            }
            // The time-range dialog is modal. Once it closes, the chart is rebuilt from the
            // database on a fresh connection.
            _frm_Time_Range.ShowDialog();

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
                conn.Close();
            }
        }

        private void menuItemEmailAlert_Click(object sender, EventArgs e)
        {
            // The email dialog receives the current DeviceVO and is disposed after its modal run,
            // as with the settings dialog.
            frm_device_email f = new frm_device_email(DeviceVO);
            f.ShowDialog();
            f.Dispose();
        }

 


        private void menuItemLineChart_Click(object sender, EventArgs e)
        {

        }

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            this.zedGraphControl.DoPrint();
        }

        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            // Only the first pane of the master pane is zoomed. When there is no master pane,
            // nothing happens.
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane myPane = zedGraphControl.MasterPane.PaneList[0];
                // ZoomOut undoes one zoom step for this pane, while the Undo Zoom handler below
                // uses ZoomOutAll to return to the full extent.
                zedGraphControl.ZoomOut(myPane);
            }
        }

        private void menuItemUndoZoom_Click(object sender, EventArgs e)
        {
            if (zedGraphControl.MasterPane != null)
            {
                GraphPane myPane = zedGraphControl.MasterPane.PaneList[0];
                zedGraphControl.ZoomOutAll(myPane);
            }
        }







        private void frm_dl120_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The White and Black items behave as a radio pair: checking one unchecks the other. The
        /// chart is then passed to the overload that applies the colour choice.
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
            // The check mark is flipped first, so the overload receives the state after the click:
            // checked means show.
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
            zedGraphControl.SaveAsBitmap();
        }

        private void chartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rebuilds the chart from the database on demand.
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                updateUI(conn);
            }
        }

        private void zedGraphControl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // Both zoom items are usable only while the pane's zoom stack holds entries. A count
            // of 0 means the chart is at its unzoomed view, with nothing to step back from.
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
            // Every scroll pushes _nextUpdate five seconds ahead of now.
            _nextUpdate = DateTime.Now.AddSeconds(5);
            // Maximum minus Value minus LargeChange is how far the visible window ends before the
            // end of the scroll range. With Maximum 1000 and LargeChange 100, Value 900 gives 0,
            // so updates resume. Value 500 gives 400, which pauses updates when
            // REAL_TIME_SHOW_TIME_THRESHOLD is below 400.
            if (Math.Abs(scrollBar.Maximum - scrollBar.Value - scrollBar.LargeChange) > REAL_TIME_SHOW_TIME_THRESHOLD)
            {
                _pauseUpdate = true;
            }
            else
            {
                _pauseUpdate = false;
            }
        }

        private void menuItemShowLine_Click(object sender, EventArgs e)
        {
            // Show Line and Hide Line form a radio pair, like the colour items.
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

        private void ResetPanel()
        {

        }

        private void timerLiveData_Tick(object sender, EventArgs e)
        {
            // lblMode is cleared when the list is empty, but the realtime text below overwrites it
            // whenever the download timer is running.
            if (livDeviceReading.Items.Count == 0)
            {
                lblMode.Text = "";
            }
            if (tmrRealTimeDownload.Enabled)
            {
                lblMode.Text = Culture.GetText(this, "lblMode_realtime");
            }

            // Any exception in the tick is swallowed by the empty catch at the end, so a failed
            // read just skips this update. If Get returns null, the status check throws and ends
            // the tick the same way.
            try
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetReadOnlyConn())
                {
                    DeviceDAO deviceDao = new DeviceDAO(conn);
                    DeviceVO deviceVo = deviceDao.Get(_deviceVO.Device_id);

                    // A status of 0 disables both buttons and their states and returns before any
                    // label is touched, so the panel keeps whatever it last showed.
                    if (deviceVo.Device_status == 0)
                    {
                        btn_display.Enabled = false;
                        btn_record.Enabled = false;
                        updateDisplayButton(false);
                        updateRecordButton(false);

                        ResetPanel();

                        return;
                    }
                    else
                    {
                        btn_display.Enabled = true;
                        btn_record.Enabled = true;
                    }

                    VC880Type vc880Type;
                    // The buttons mirror the IsDisplayReading and IsDownloadReading settings
                    // stored as JSON. With no setting text, both are shown as off and the tick
                    // ends.
                    if (!string.IsNullOrEmpty(deviceVo.Device_setting))
                    {
                        vc880Type = (VC880Type)JsonConvert.DeserializeObject(deviceVo.Device_setting, typeof(VC880Type));
                        updateDisplayButton(vc880Type.IsDisplayReading);
                        updateRecordButton(vc880Type.IsDownloadReading);

                        // The back-to-realtime button appears only while downloading is on but the
                        // realtime download timer is stopped.
                        if (vc880Type.IsDownloadReading && !tmrRealTimeDownload.Enabled)
                        {
                            btn_back_realtime.Visible = true;
                        }
                        else
                        {
                            btn_back_realtime.Visible = false;
                        }
                        // With display turned off, the tick stops here and the labels keep their
                        // last values.
                        if (!vc880Type.IsDisplayReading)
                        {
                            return;
                        }

                    }
                    else
                    {
                        updateDisplayButton(false);
                        updateRecordButton(false);
                        return;
                    }

                    Device_display_readingDAO ddrDao = new Device_display_readingDAO(conn);
                    Device_display_readingVO vo = ddrDao.GetLastData(_deviceVO.Device_id);
                    if (vo != null)
                    {
                        // Only a recent reading is shown: one recorded 3 seconds ago appears if
                        // REAL_TIME_INITIAL_PERIOD is 10. An older reading, or none at all, leaves
                        // the panel unchanged.
                        if ((DateTime.Now - vo.Record_time).TotalSeconds < REAL_TIME_INITIAL_PERIOD)
                        {
                            try
                            {
                                // A reading that fails to parse is written to the console and
                                // skipped, not rethrown to the outer catch.
                                VC880Reading vc880Reading = (VC880Reading)JsonConvert.DeserializeObject((String)vo.Data, typeof(VC880Reading));

                                ShowDataOnScreen(vc880Reading);
                            }
                            catch (Exception ex1)
                            {
                                Console.WriteLine(ex1.Message);
                            }
                        }
                    }

                }
            }
            catch
            {
            }
        }

        private void ShowDataOnScreen(VC880Reading vc880Reading)
        {
            // A null reading leaves every label and button as it was.
            if (vc880Reading == null)
            {
                Console.WriteLine("Vc880Reading is null.");
                return;
            }

            lblReading1.Text = vc880Reading.GetFormattedDisplayReading1();
            lblReading2.Text = vc880Reading.GetFormattedDisplayReading2();
            lblReading3.Text = vc880Reading.GetFormattedDisplayReading3();


            lblReading1Unit.Text = vc880Reading.Unit1;
            // The second unit label is blank in COMP mode, and also when Unit2 is "Δ Value" or
            // "-".
            if (!vc880Reading.Comp_flag)
            {
                if (vc880Reading.Unit2 == "Δ Value" || vc880Reading.Unit2 == "-")
                {
                    lblReadingUnit2.Text = ""; ;
                }
                else
                {
                    lblReadingUnit2.Text = vc880Reading.Unit2;
                }
            }
            else
            {
                lblReadingUnit2.Text = "";
            }
            if (vc880Reading.Mode == "Δ")
            {
                this.lblDelta.Text = "Δ";
            }
            else
            {
                this.lblDelta.Text = "";
            }
            
            lblRangeValue.Text = vc880Reading.GetRange();
            lblSubMode.Text = vc880Reading.SubMode;
            lblManualOrAuto.Text = vc880Reading.GetRangeSelectionName();
            
            lblMaxMinAvg.Text = vc880Reading.GetMaxMinAvgName();

            UpdateProgressBar(vc880Reading);


            // COMP can't be entered while Max, Min, Avg, Shift or Rel is active.
            if (vc880Reading.Max_flag || vc880Reading.Min_flag || vc880Reading.Avg_flag || vc880Reading.Shift_flag
                || vc880Reading.Rel_flag)
            {
                this.btnCOMPValue.Enabled = false;
            }
            else
            {
                this.btnCOMPValue.Enabled = true;
            }

            // Rel is blocked by COMP, Max, Min, Avg, Shift or Hold.
            if (vc880Reading.Comp_flag || vc880Reading.Max_flag || vc880Reading.Min_flag || vc880Reading.Avg_flag || vc880Reading.Shift_flag
                || vc880Reading.Hold_flag)
            {
                this.btnRel.Enabled = false;
            }
            else
            {
                this.btnRel.Enabled = true;
            }

            // The Max/Min/Avg and exit buttons are blocked by COMP, Shift or Rel. Below, the range
            // buttons are blocked only by Shift.
            if (vc880Reading.Comp_flag || vc880Reading.Shift_flag
                || vc880Reading.Rel_flag)
            {
                btnMaxMinAvg.Enabled = false;
                btnExitMax.Enabled = false;
            }
            else
            {
                btnMaxMinAvg.Enabled = true;
                btnExitMax.Enabled = true;
            }

            if (vc880Reading.Shift_flag)
            {
                btnManualRange.Enabled = false;
                btnAutoRange.Enabled = false;
            }
            else
            {

                btnManualRange.Enabled = true;
                btnAutoRange.Enabled = true;
            }



            // In COMP mode the panel shows PASS or NG and inner or outer. It enables the COMP
            // setup and COMP log buttons and disables the non-COMP log buttons; the else branch
            // reverses each of these.
            if (vc880Reading.Comp_flag)
            {
                this.btnCOMPSetting.Enabled = true;
                this.lblDisplayCOMP.Text = "COMP";

                if (vc880Reading.Pass_flag)
                {
                    this.lblDisplayCOMPResult.Text = "PASS";
                }
                else
                {
                    this.lblDisplayCOMPResult.Text = "NG";
                }

                if (vc880Reading.Is_outer_selection_flag)
                {
                    this.lblDisplayInnerOuter.Text = "outer";
                }
                else
                {
                    this.lblDisplayInnerOuter.Text = "inner";
                }

                this.btnSetupEnter.Enabled = true;
                this.btnPassBeep.Enabled = true;
                this.btnNGBeep.Enabled = true;
                this.btnLoadLogCOMPData.Enabled = true;
                this.btnClearLogCOMPData.Enabled = true;
                this.btnLoadLogNoCOMPData.Enabled = false;
                this.btnClearLogNoCOMPData.Enabled = false;

                // A one-shot copy: after the limits are loaded the flag is cleared, so later ticks
                // skip this until the flag is set true again.
                if (_compModeSettingNeedUpdate)
                {
                    UpdateCompModeSetting(vc880Reading);
                    _compModeSettingNeedUpdate = false;
                }
            }
            else
            {
                this.btnCOMPSetting.Enabled = false;
                this.lblDisplayCOMP.Text = "";
                this.lblDisplayCOMPResult.Text = "";
                this.lblDisplayInnerOuter.Text = "";
                // Leaving COMP mode also locks both limit fields, whatever the setup state.
                this.numericUpDownCompModeMax.Enabled = false;
                this.numericUpDownCompModeMin.Enabled = false;
                this.btnSetupEnter.Enabled = false;
                this.btnPassBeep.Enabled = false;
                this.btnNGBeep.Enabled = false;
                this.btnLoadLogCOMPData.Enabled = false;
                this.btnClearLogCOMPData.Enabled = false;
                this.btnLoadLogNoCOMPData.Enabled = true;
                this.btnClearLogNoCOMPData.Enabled = true;




            }

            if (vc880Reading.Low_batt_flag)
            {
                lblBatteryStatus.Text = "Low Battery";
            }
            else
            {
                lblBatteryStatus.Text = "";
            }

            if (vc880Reading.Warning_flag)
            {
                lblWarning.Text = "Warning!";

            }
            else
            {
                lblWarning.Text = "";
            }

            if (vc880Reading.Hold_flag)
            {
                lblHold.Text = "Hold";

            }
            else
            {
                lblHold.Text = "";
            }
            // Refresh repaints the panel at once rather than waiting for the next paint cycle.
            this.panel_display.Refresh();
        }

        /// <summary>
        /// When setup is not entered, copies the device's inner/outer choice and COMP limits into
        /// the controls and locks them. When setup is entered, it only unlocks the fields, so
        /// values typed by the user are not overwritten.
        /// </summary>
        private void UpdateCompModeSetting(VC880Reading vc880Reading)
        {
            if (!_isSetupEnter)
            {
                if (vc880Reading.Is_outer_selection_flag)
                {
                    // Index 1 stands for outer and index 0 for inner, matching the labels set in
                    // ShowDataOnScreen.
                    this.cbInnerOuter.SelectedIndex = 1;
                }
                else
                {
                    this.cbInnerOuter.SelectedIndex = 0;
                }
                // Bounds must be set before the values, because NumericUpDown.Value throws
                // ArgumentOutOfRangeException outside Minimum..Maximum.
                SetNumericUpDownCompModeFieldsLimits(vc880Reading.Range);
                try
                {
                    // If the Max assignment fails, the Min assignment is skipped too, and both
                    // fields keep their previous values.
                    this.numericUpDownCompModeMax.Value = Convert.ToDecimal(vc880Reading.CompMode_Max);
                    this.numericUpDownCompModeMin.Value = Convert.ToDecimal(vc880Reading.CompMode_Min);
                }
                catch (System.Exception)
                {

                }


                this.numericUpDownCompModeMax.Enabled = false;
                this.numericUpDownCompModeMin.Enabled = false;
            }
            else
            {

                this.numericUpDownCompModeMax.Enabled = true;
                this.numericUpDownCompModeMin.Enabled = true;
            }
        }
        private void SetNumericUpDownCompModeFieldsLimits(double range)
        {
            // The bounds are symmetric around zero: range 40 gives -40..40, a step of 0.001 and 3
            // decimals. A range not listed below keeps the previous step and decimals.
            double maxNumberLimit = range;
            double minNumberLimit = 0 - range;
            try
            {
                // Convert.ToDecimal throws OverflowException for NaN or infinite ranges; the empty
                // catch then leaves the bounds partly or wholly unchanged.
                this.numericUpDownCompModeMax.Maximum = Convert.ToDecimal(maxNumberLimit);
                this.numericUpDownCompModeMin.Maximum = Convert.ToDecimal(maxNumberLimit);
                this.numericUpDownCompModeMax.Minimum = Convert.ToDecimal(minNumberLimit);
                this.numericUpDownCompModeMin.Minimum = Convert.ToDecimal(minNumberLimit);

                if (range == 4)
                {
                    this.numericUpDownCompModeMax.Increment = 0.0001M;
                    this.numericUpDownCompModeMin.Increment = 0.0001M;
                    this.numericUpDownCompModeMax.DecimalPlaces = 4;
                    this.numericUpDownCompModeMin.DecimalPlaces = 4;
                }
                if (range == 40)
                {
                    this.numericUpDownCompModeMax.Increment = 0.001M;
                    this.numericUpDownCompModeMin.Increment = 0.001M;
                    this.numericUpDownCompModeMax.DecimalPlaces = 3;
                    this.numericUpDownCompModeMin.DecimalPlaces = 3;
                }
                if (range == 400)
                {
                    this.numericUpDownCompModeMax.Increment = 0.01M;
                    this.numericUpDownCompModeMin.Increment = 0.01M;
                    this.numericUpDownCompModeMax.DecimalPlaces = 2;
                    this.numericUpDownCompModeMin.DecimalPlaces = 2;
                }
                if (range == 1000)
                {
                    this.numericUpDownCompModeMax.Increment = 0.1M;
                    this.numericUpDownCompModeMin.Increment = 0.1M;
                    this.numericUpDownCompModeMax.DecimalPlaces = 1;
                    this.numericUpDownCompModeMin.DecimalPlaces = 1;
                }
            }
            catch (System.Exception)
            {

            }
        }

        private void UpdateProgressBar(VC880Reading vc880Reading)
        {
            try
            {
                // A null or blank Value4 collapses the bar to zero width.
                if (vc880Reading.Value4 == null)
                {
                    this.lblReading4.Width = 0;
                    return;
                }
                if (vc880Reading.Value4.Trim() == "")
                {
                    this.lblReading4.Width = 0;
                    return;
                }
                // The sign is dropped, so negative readings draw the same bar as positive ones.
                double rangeValue = Math.Abs(GeneralHelper.ToDouble(vc880Reading.Value4));
                // Width is |Value4| / PROGRESS_BAR_UPPER_BOUND times 420 pixels, rounded up, so a
                // reading equal to the bound fills 420 pixels. With a bound of 4000, a reading of
                // -1000 gives 105 pixels.
                double bariInt = rangeValue / PROGRESS_BAR_UPPER_BOUND * 420;
                this.lblReading4.Width = Convert.ToInt32(Math.Ceiling(bariInt));
            }
            catch (FormatException ex)
            {
                System.Console.WriteLine("Error: " + ex.Message);
            }
        }

        private void frm_appa_Load(object sender, EventArgs e)
        {
            // Starting the timer on load begins the per-tick polling of the device record and
            // latest reading.
            timerLiveData.Enabled = true;
            timerLiveData.Start();
        }

        private void RefreshDeviceVO()
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetReadOnlyConn())
            {
                DeviceDAO deviceDao = new DeviceDAO(conn);
                DeviceVO vo = deviceDao.Get(_deviceVO.Device_id);
                // The cached record is replaced only when the database returns one; a missing row
                // keeps the old copy.
                if (vo != null)
                {
                    _deviceVO = vo;
                }
            }
        }
    }
}

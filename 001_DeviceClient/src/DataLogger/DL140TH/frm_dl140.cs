/*
 * Window for one logger device that lists stored readings, summarises them and plots them. The
 * constructor builds the reading and summary columns from the device definition, and the shared
 * time-range dialog, when confirmed, runs prepareData to query readings, fill both lists and
 * redraw the graph through PrepareGraph and CreateGraph. CreateGetCommand writes device commands
 * into the database and polls them for a result, first to size the download and then to fetch it.
 * Chart menu handlers keep their check marks in step and pass the graph control to base-class
 * helpers, while _selectedDeviceReadings holds the last loaded set for redraws and mouse-over
 * values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Collections;
using System.Threading;

using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;

using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;

using ZedGraph;

namespace DeviceClient.DataLogger.DL140TH {
  public partial class frm_dl140 : DeviceFormBase {
    public frm_dl140(string device_label, DeviceVO deviceVO)
      : base(device_label, deviceVO) {

      InitializeComponent();

      // Starts with the summary box collapsed, leaving more room for the reading list below it.
      uegSummary.Expanded = false;
      //Apply Culture
      Culture.ChangeLanguage(this);
      intiControl();

      this.Text = device_label;
      zedGraphControl.MouseMoveEvent += zedGraphControl_MouseMoveEvent;
      // The graph stays disabled here; PrepareGraph(null) next draws it with axis titles but no
      // loaded readings.
      zedGraphControl.Enabled = false;

      PrepareGraph(null);

      // Drops the designer's fixed columns and rebuilds them from the device definition, so the
      // list matches whatever columns this device type defines.
      livDeviceReading.Columns.Clear();
      livDeviceReading.Columns.Add(Culture.GetText(null, "RECORD_TIME"), 150);
      using (var conn = DBConnUtil.Instance().GetConn()) {
        Device_definationDAO defDAO = new Device_definationDAO(conn);
        var def = defDAO.Get(deviceVO.Device_defination_id);
        DMSShare.Util.ColumnWrapper cw = new DMSShare.Util.ColumnWrapper(deviceVO.Device_defination_id);
        // Definition columns are numbered 1 to 10 and read until the first empty name, so a
        // definition with three columns yields Record Time plus three value columns.
        for (int i = 1; i < 11; i++) {
          string column = def.getColumnName(i);
          if (column == "") {
            break;
          }
          livDeviceReading.Columns.Add(Culture.GetText(null, column) + " " + cw.getColumnUnit(column), 150);

          // Each summary row's Text is the raw column name, shown in the hidden zero-width first
          // column; prepareData finds the row by this name. Sub-items 2, 3 and 4 are left blank
          // here and later hold the maximum, minimum and average.
          ListViewItem lvi = new ListViewItem(column);
          lvi.SubItems.Add(Culture.GetText(null, column) + " " + cw.getColumnUnit(column));
          lvi.SubItems.Add("");
          lvi.SubItems.Add("");
          lvi.SubItems.Add("");
          livSummary.Items.Add(lvi);
        }
      }

      // A single time-range dialog is created and reused; its ConfirmedDateTime event is what
      // loads readings into this form.
      _frm_Time_Range = new frm_Time_Range(_deviceVO);
      _frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);

      #region Region Email alert
      // Without registration the email alert item is disabled, besides being hidden in the
      // designer.
      if (!GeneralHelper.isRegister()) {
        menuItemEmailAlert.Enabled = false;
      }
      #endregion

      syncZero = true;

      // Passes the earliest and latest date labels to the base class's initReading, so the PC
      // storage range is shown on opening.
      initReading(false, lblEarliestDate, lblLatestDate);
    }

    private void intiControl()
    {
        //chart graph
        chartToolStripMenuItem.Text = Culture.GetText(null, "chartToolStripMenuItem");
        deviceToolStripMenuItem.Text = Culture.GetText(null, "deviceToolStripMenuItem");
        menuItemSetting.Text = Culture.GetText(null, "menuItemSetting");
        menuItemReading.Text = Culture.GetText(null, "menuItemReading");
        menuItemDownloadData.Text = Culture.GetText(null, "menuItemDownloadData");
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
    /// Hands the current reading set to the base handler, so mouse-over values refer to what is
    /// plotted; before any load this set is null.
    /// </summary>
    private bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e) {
      return zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
    }

    private void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e) {
      // Disables the dialog while the query runs and enables it again afterwards, even when the
      // user cancelled.
      _frm_Time_Range.disableForm(true);

      if (!_frm_Time_Range.IsCancel) {
        var from = _frm_Time_Range.FromTime;
        var to = _frm_Time_Range.ToTime;

        prepareData();
      }

      _frm_Time_Range.disableForm(false);
    }

    /// <summary>
    /// Reads readings for the chosen period, or every reading when DownloadAll is set, then fills
    /// the list, the summary and the graph. On a null or empty result only a message is shown, and
    /// the earlier list, summary and graph stay as they were.
    /// </summary>
    private void prepareData() {
      ArrayList deviceReadingList = null;
      Device_definationVO def = null;
      Device_definationDAO defDAO;
      Device_readingDAO readingDAO;

      // The connection is only needed for the definition and the query; it is closed before the
      // lists are built.
      using (var conn = DBConnUtil.Instance().GetConn()) {
        defDAO = new Device_definationDAO(conn);
        def = defDAO.Get(_deviceVO.Device_defination_id);
        readingDAO = new Device_readingDAO(conn);

        if (!_frm_Time_Range.DownloadAll) {
          // Period bounds go to the query as text in yyyy-MM-dd HH:mm:ss form.
          deviceReadingList = readingDAO.GetByPeriod(DeviceVO.Device_id, _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"), _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));
        } else {
          deviceReadingList = readingDAO.GetAll(DeviceVO.Device_id);
        }
      }

      if (deviceReadingList != null && deviceReadingList.Count > 0) {
        livDeviceReading.Items.Clear();

        // Readings are copied into a new typed list that replaces the previous one; the graph,
        // mouse-over and line colour redraw all use it.
        _selectedDeviceReadings = new List<Device_readingVO>();

        DMSShare.Util.ColumnWrapper cw = new DMSShare.Util.ColumnWrapper(_deviceVO.Device_defination_id);

        foreach (Device_readingVO x in deviceReadingList)
        {
          _selectedDeviceReadings.Add(x);
        }

        // Index i-1 holds the stats for definition column i, so columns 1 to 10 use slots 0 to 9.
        double[] maxColumn = new double[11];
        double[] minColumn = new double[11];
        double[] sumColumn = new double[11];
        int count = 0;
        foreach (Device_readingVO deviceReadingVO in _selectedDeviceReadings) {
          ListViewItem lvi = new ListViewItem(deviceReadingVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
          for (int i = 1; i < 11; i++) {
            string column = def.getColumnName(i);
            if (column == "") {
              break;
            }
            lvi.SubItems.Add(deviceReadingVO.getReading(cw.getColumn(column)).ToString());

            // The first reading seeds max and min with its own value. For readings 20, 22 and 24
            // the column ends with max 24, min 20 and sum 66.
            if (count == 0) {
              maxColumn[i - 1] = deviceReadingVO.getReading(cw.getColumn(column));
              minColumn[i - 1] = deviceReadingVO.getReading(cw.getColumn(column));
              sumColumn[i - 1] = 0;
            }

            if (maxColumn[i - 1] < deviceReadingVO.getReading(cw.getColumn(column))) {
              maxColumn[i - 1] = deviceReadingVO.getReading(cw.getColumn(column));
            }

            if (minColumn[i - 1] > deviceReadingVO.getReading(cw.getColumn(column))) {
              minColumn[i - 1] = deviceReadingVO.getReading(cw.getColumn(column));
            }
            sumColumn[i - 1] += deviceReadingVO.getReading(cw.getColumn(column));
          }
          // count is the number of readings and is the divisor for every column's average.
          count++;
          livDeviceReading.Items.Add(lvi);
        }

        UtilHelper.formatListView(livDeviceReading, 1);
        UtilHelper.formatListView(livDeviceReading, 2);
        UtilHelper.formatListView(livDeviceReading, 3);
        // The dialog is closed only after a successful load; when nothing is found it stays open
        // so another period can be chosen.
        _frm_Time_Range.Close();
        _frm_Time_Range.Enabled = true;

        //Calculate Max Min and Average in the summary list
        for (int i = 1; i < 11; i++) {
          string column = def.getColumnName(i);
          if (column == "") {
            break;
          }

          // Finds the summary row whose key matches the column name; a column without a row is
          // left unsummarised.
          foreach (ListViewItem lvi in livSummary.Items) {
            if (lvi.Text == column) {
              lvi.SubItems[2].Text = maxColumn[i - 1].ToString();
              lvi.SubItems[3].Text = minColumn[i - 1].ToString();

              if (count > 0) {
                // The average uses the N2 format, so the example readings 20, 22 and 24 give 66 /
                // 3 shown as 22.00.
                lvi.SubItems[4].Text = (sumColumn[i - 1] / count).ToString("N2");
              }
              break;
            }
          }
        }
        PrepareGraph(_selectedDeviceReadings);
      } else {
        MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
      }
    }

    /// <summary>
    /// Per-series flags in order: the second series goes on the right-hand axis and the first and
    /// third on the left, matching the titles below where the left axis names temperature and dew
    /// point and the right axis names humidity.
    /// </summary>
    private void PrepareGraph(List<Device_readingVO> deviceReadingVOs) {
      List<bool> isY2Axis = new List<bool>();
      isY2Axis.Add(false);
      isY2Axis.Add(true);
      isY2Axis.Add(false);

      string Y1Axis = "";
      string Y2Axis = "";


      ColumnWrapper cw = new ColumnWrapper(_deviceVO.Device_defination_id);

      Y1Axis = Culture.GetText(null, "TEMPERATURE") + cw.getColumnUnit("TEMPERATURE") + " / " + Culture.GetText(null, "DEW_POINT") + cw.getColumnUnit("DEW_POINT");
      Y2Axis = Culture.GetText(null, "HUMIDITY") + cw.getColumnUnit("HUMIDITY"); 

      
      CreateGraph(deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis);
    }

    private void CreateGraph(List<Device_readingVO> deviceReadingVOs, string Y1Axis, string Y2Axis, List<bool> isY2Axis) 
    {
      Color backColor;
      // Background follows the White/Black check marks, and grid lines follow the X-Axis and
      // Y-Axis checks, so a rebuild keeps the user's chart choices.
      if (menuItemWhite.Checked)
      {
        backColor = Color.FromArgb(255, 255, 255);
      }
      else
      {
        backColor = Color.FromArgb(0, 0, 0);
      }

      CreateGraph(zedGraphControl, deviceReadingVOs, Y1Axis, Y2Axis, isY2Axis, backColor, menuItemxAxis.Checked, menuItemyAxis.Checked);
      // After every rebuild the Line menu is reset to Show; the Point menu keeps its check marks.
      menuItemShowLine.Checked = true;
      menuItemHideLine.Checked = false;
    }
    /// <summary>
    /// Runs the download in two steps through database command rows. A READINGSIZE command is
    /// polled up to 5000 times at 10 ms apart; its result sizes the wait for the GET command.
    /// Returns false when the device does not answer or reports a duplicate, and true when the
    /// device has no readings or the GET completes.
    /// </summary>
    protected override bool CreateGetCommand() {
      CommandDAO cDao = null;
      CommandVO cVo = new CommandVO();
      cVo.Device_id = this.DeviceVO.Device_id;
      cVo.Command_type = "READINGSIZE";
      cVo.Object_type = "DL140THType";
      int count = 0;
      bool isComplete = false;
      int total = 0;

      using (var conn = DBConnUtil.Instance().GetConn()) {
        cDao = new CommandDAO(conn);
        cVo = cDao.Create(cVo);
      }

      if (cVo == null) {
        MessageBox.Show(Culture.GetText(null, "NoRetrieved"), Culture.GetText(null, "DMS"));
        return false;
      }

      while (count < 5000) {
        using (var conn = DBConnUtil.Instance().GetConn()) {
          cDao = new CommandDAO(conn);
          cVo = cDao.Get(cVo.id);
        }
        if (cVo == null) {
          break;
        }

        if (cVo.Result == 1) {
          isComplete = true;
          try {
            // A size of 6000 gives 6000/4 = 1500, 1500/15 = 100, plus 10 makes total 110, so the
            // GET is polled up to 5500 times at 100 ms. A size of 0 leaves total at 0, and a value
            // that is not a number counts as no answer.
            if (int.Parse(cVo.Return_val) != 0) {
              total = ((int.Parse(cVo.Return_val) / 4) / 15 + 10);
            }
          }
          catch {
            isComplete = false;
          }
          break;
        }
        count++;
        System.Threading.Thread.Sleep(10);
        // Keeps the window handling messages during the wait, so other menu clicks can run while a
        // poll is still in progress.
        Application.DoEvents();
      }

      if (!isComplete) {
        MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
        return false;
      }

      if (total == 0) {
        MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));
        return true;
      }

      // The GET command is created from the same command object, so it keeps the device id of the
      // READINGSIZE command.
      isComplete = false;

      //Get
      cVo.Command_type = "GET";
      cVo.Object_type = "DL140THType";
      count = 0;

      using (var conn = DBConnUtil.Instance().GetConn()) {
        cDao = new CommandDAO(conn);
        cVo = cDao.Create(cVo);
      }

      while (count < total*50) {
        using (var conn = DBConnUtil.Instance().GetConn()) {
          cDao = new CommandDAO(conn);
          cVo = cDao.Get(cVo.id);
        }

        if (cVo == null) {
          break;
        }

        if (cVo.Result == 1) {
          isComplete = true;
          // A return value of -1 is treated as a duplicate request and ends the download with no
          // refresh of the date range.
          if (cVo.Return_val == "-1") {
            MessageBox.Show(Culture.GetText(null, "DUPLICATE"), Culture.GetText(null, "DMS"));
            return false;
          }
          break;
        }
        count++;
        System.Threading.Thread.Sleep(100);
        Application.DoEvents();
      }
      if (!isComplete) {
        MessageBox.Show(Culture.GetText(null, "CheckDevice"), Culture.GetText(null, "DMS"));
      }
      else {
        // A positive return value counts as readings downloaded; zero or less is shown as nothing
        // retrieved from the device.
        if (DMSShare.Util.GeneralHelper.ToInt(cVo.Return_val) > 0)
        {
          MessageBox.Show(Culture.GetText(null, "DownloadComplete"), Culture.GetText(null, "DMS"));
        }
        else {
          MessageBox.Show(Culture.GetText(null, "NoRetrievedDevice"), Culture.GetText(null, "DMS"));
        }
      }

      // Refreshes the PC storage range labels after a completed or timed-out GET.
      initReading(false, lblEarliestDate, lblLatestDate);
      
      return isComplete;
    }

    private void btnSaveFile_Click(object sender, EventArgs e) {
      zedGraphControl.SaveAs();
    }

    private void btnExport_Click(object sender, EventArgs e) {
      exportCSV(livDeviceReading);
    }

    private void btnExportExcel_Click(object sender, EventArgs e) {
      exportXLS(livDeviceReading);
    }

    private void menuItemSetting_Click(object sender, EventArgs e) {
      // The device record is read again before the settings dialog opens and again after it
      // closes, so both the dialog and this form work with the stored values.
      DeviceDAO deviceDao = null;
      using (var conn = DBConnUtil.Instance().GetConn()) {
        deviceDao = new DeviceDAO(conn);
        SetDeviceVO( deviceDao.Get(DeviceVO.Device_id));
      }

      frm_dl140_setting frm = new frm_dl140_setting( Text, DeviceVO);
      frm.ShowDialog();
      using (var conn = DBConnUtil.Instance().GetConn()) {
        deviceDao = new DeviceDAO(conn);
        SetDeviceVO(deviceDao.Get(DeviceVO.Device_id));
      }
      frm.Dispose();
    }

    private void menuItemReading_Click(object sender, EventArgs e) {
      // ReloadLabel runs before each showing, and the same dialog instance is reused every time.
      _frm_Time_Range.ReloadLabel();
      _frm_Time_Range.ShowDialog();
    }

    private void menuDownloadData_Click(object sender, EventArgs e)
    {
      frmDownload.ShowDialog();
    }

    private void menuItemEmailAlert_Click(object sender, EventArgs e) {
      frm_device_email frm = new frm_device_email(DeviceVO);

      frm.ShowDialog();

      frm.Dispose();
    }

    private void menuItemLineChart_Click(object sender, EventArgs e) {
      frm_color frm = new frm_color(DeviceVO);
      frm.ShowDialog();
      frm.Dispose();

      // The graph is redrawn from the kept readings only if a set has been loaded.
      if (_selectedDeviceReadings != null) {
        PrepareGraph(_selectedDeviceReadings);
      }
    }

    private void menuItemPrint_Click(object sender, EventArgs e) {
      zedGraphControl.DoPrint();
    }

    private void menuItemZoomOut_Click(object sender, EventArgs e) {
      if (zedGraphControl.MasterPane != null)
      {
        // Zooming acts only on the first pane; ZoomOut goes back one step and ZoomOutAll goes back
        // to the full range.
        GraphPane gpane = zedGraphControl.MasterPane.PaneList[0];
        zedGraphControl.ZoomOut(gpane);
      }
    }

    private void menuItemUndoZoom_Click(object sender, EventArgs e) {
      if (zedGraphControl.MasterPane != null)
      {
        GraphPane gpane = zedGraphControl.MasterPane.PaneList[0];
        zedGraphControl.ZoomOutAll(gpane);
      }
    }      

    private frm_Time_Range _frm_Time_Range;

    private List<Device_readingVO> _selectedDeviceReadings;

    private void frm_dl140_FormClosing(object sender, FormClosingEventArgs e)
    {

      // Disposes the shared time-range dialog when this form closes and ignores any error from
      // doing so.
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
    private void whiteToolStripMenuItem_Click(object sender, EventArgs e)
    {

      // White and Black are kept mutually exclusive because CreateGraph reads menuItemWhite to
      // pick the background on every rebuild.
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
      // The check mark is the stored grid setting, toggled first and then applied; CreateGraph
      // also reads it on rebuilds.
      menuItemxAxis.Checked = !menuItemxAxis.Checked;

      base.xAxisToolStripMenuItem_Click(zedGraphControl, menuItemxAxis.Checked  );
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

    private void frm_dl140_Load(object sender, EventArgs e)
    {

    }

    private void zedGraphControl_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
    {
      zedGraphControl_ContextMenuBuilderEvent(sender, menuStrip, mousePt, objState);
    }

    private void zedGraphControl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
    {

      // Zoom-out and Undo Zoom are enabled only while the zoom stack has levels to return to.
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

    private void menuItemShowLine_Click(object sender, EventArgs e)
    {
      // Show and Hide are kept mutually exclusive before the base helper changes the plotted
      // lines.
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
      // Point visibility is tracked on its own check marks, which CreateGraph leaves unchanged.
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

/*
 * A two-page dialog for editing a saved custom graph: its name, its time window and which device
 * measurements it plots, each with its own axis settings. Page one (step 0) picks devices and
 * measurements into a selection list. Page two (step 1) shows one row per selected line with
 * reading max/min and lets each line's axis, range, colour and align-zero be edited. Every
 * selected line is a Chart_detailVO in chartDetailList, kept at the same index as its entry in
 * lstSelectedColumn and its row in lvChartDetail, with Line_number equal to index plus one. save
 * deletes the chart's stored lines and writes the list back.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
using DMSShare.Util;
using Reading = DMSShare.StaticEnum.Reading;
using DMSShare.Data;

namespace DeviceClient
{
    public partial class frm_custom_chart : Form
    {
        /// <summary>
        /// Order matters: chartDetailList must exist before init_selectedColumn clears and fills
        /// it, and init_device must run first because init_selectedColumn finds devices through
        /// lstDevice.Tag. display_chart takes no connection and is only grouped here with the two
        /// loaders.
        /// </summary>
        public frm_custom_chart(Custom_chartVO chartVO)
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);
            initListView();
            _chartVO = chartVO;
            lstSelectedColumn.Items.Clear();
            chartDetailList = new ArrayList();
            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                display_chart();
                init_device(conn);
                init_selectedColumn(conn);
                
            }

            lblRange.Text = Culture.GetText(null, "PC_RANGE");
            lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
            lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
           
        }

        /// <summary>
        /// Maps a device definition id, as a string, to its device type name. init_device fills it
        /// and uses it to build the device list labels.
        /// </summary>
        Hashtable deviceTypeHash = new Hashtable();
        /// <summary>
        /// The chart being edited. save writes the form's values into it, and the caller reads it
        /// back through ChartVO.
        /// </summary>
        Custom_chartVO _chartVO = null;
        /// <summary>
        /// Holds one Chart_detailVO per selected line, in the same order as lstSelectedColumn and
        /// lvChartDetail.
        /// </summary>
        ArrayList chartDetailList = null;
        /// <summary>
        /// Row of lvChartDetail whose values are in the editor controls, or -1 when none are
        /// loaded. Edits are written back to this row when another row is chosen, when the page is
        /// switched and when the chart is saved.
        /// </summary>
        int previousIndex = -1;



        /// <summary>
        /// Read by the caller after the dialog closes.
        /// </summary>
        public Custom_chartVO ChartVO { get { return _chartVO; } }
        public ArrayList ChartDetailList { get { return chartDetailList; } }

        /// <summary>
        /// Only the first eight headers are translated here. The ninth, align zero, keeps its text
        /// from the designer.
        /// </summary>
        private void initListView()
        {
            lvChartDetail.Columns[0].Text = Culture.GetText(this, "lbDevice");
            lvChartDetail.Columns[1].Text = Culture.GetText(this, "lbDataColumn");
            lvChartDetail.Columns[2].Text = Culture.GetText(this, "lbMaxData");
            lvChartDetail.Columns[3].Text = Culture.GetText(this, "lbMinData");
            lvChartDetail.Columns[4].Text = Culture.GetText(this, "lbAxis");
            lvChartDetail.Columns[5].Text = Culture.GetText(this, "lbMaxAxis");
            lvChartDetail.Columns[6].Text = Culture.GetText(this, "lbMinAxis");
            lvChartDetail.Columns[7].Text = Culture.GetText(this, "lbColor");
        }

        private void display_chart()
        {
            txtChartName.Text = _chartVO.Chart_name;
            // A period year of 1900 means no period has been set. It is replaced by today's full
            // day, for example 00:00:00 to 23:59:59 of the current date.
            if (_chartVO.Period_from.Year == 1900)
            {
                _chartVO.Period_from = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                _chartVO.Period_to = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            }
            dtpPeriodFrom.Value = _chartVO.Period_from;
            dtpPeriodTo.Value = _chartVO.Period_to;
            chkRealTime.Checked = _chartVO.Is_realtime;
            // Setting Checked in code does not raise the Click event, so chkRealTime_Click never
            // runs here and the pickers are disabled directly.
            if (chkRealTime.Checked)
            {
                dtpPeriodFrom.Enabled = false;
                dtpPeriodTo.Enabled = false;
            }
        }

        private void init_device(System.Data.SQLite.SQLiteConnection conn)
        {
            deviceTypeHash.Clear();
            Device_definationDAO defDAO = new Device_definationDAO(conn);

            ArrayList arli = new ArrayList();

            // Called with an empty filter list, so every device definition is read. Hashtable.Add
            // throws on a repeated key, so each Df_id must appear only once.
            ArrayList array = defDAO.Search(arli, "df_device_name");
            if (array != null && array.Count > 0)
            {
                foreach (Device_definationVO vo in array)
                {
                    deviceTypeHash.Add(vo.Df_id.ToString(), vo.Df_device_name);
                }
            }

            DeviceDAO devDAO = new DeviceDAO(conn);
            // The same filter list is reused with one condition added, so only devices that have
            // an alias are listed.
            arli.Add("device_alias <> '' ");
            ArrayList aTemp = devDAO.Search(arli, "device_defination_id, device_alias");
            if (aTemp == null || aTemp.Count == 0) //no device
            {
                // With no devices, lstDevice.Tag stays null. lstDevice_SelectedIndexChanged and
                // init_selectedColumn both check for that.
                return;
            }
            lstDevice.Items.Clear();
            // The DeviceVO list is kept in Tag so that a list index can be turned back into its
            // device. Item i of the list box is aTemp[i].
            lstDevice.Tag = aTemp;

            if (aTemp != null && aTemp.Count > 0)
            {
                foreach (DeviceVO vo in aTemp)
                {
                    string item = "";
                    item = deviceTypeHash[vo.Device_defination_id.ToString()].ToString() + " - " + vo.Device_alias;

                    lstDevice.Items.Add(item);
                }
            }
            // Selecting the first device raises lstDevice_SelectedIndexChanged, which fills the
            // measurement list and the earliest and latest reading labels.
            lstDevice.SelectedIndex = 0;
        }

        private void init_column(DeviceVO deviceVO)
        {
            lstColumn.Items.Clear();
            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO def = new Device_definationDAO(conn);
                Device_definationVO defVO = def.Get(deviceVO.Device_defination_id);
                lstColumn.Tag = defVO;
                // A definition has column slots 1 to 60. Slots with an empty name are skipped, so
                // list positions are packed together and differ from slot numbers.
                // selectedColumnSlot turns a position back into a slot number.
                for (int j = 1; j <= 60; j++)
                {
                    if (defVO.getColumnName(j) != "")
                    {
                        lstColumn.Items.Add(Culture.GetText(null, defVO.getColumnName(j)));
                    }
                } 

            }
            // Preselecting the first measurement lets ">>" add it without another click.
            if (lstColumn.Items.Count > 0)
            {
                lstColumn.SelectedIndex = 0;
            }
         }

        private void lblColor_Click(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            // The dialog opens on the label's current colour. The label's back colour is changed
            // only when the dialog is not cancelled.
            ColorDialog dialog = new ColorDialog();
            dialog.Color = lb.BackColor;
            if (dialog.ShowDialog() != DialogResult.Cancel)
            {
                lb.BackColor = dialog.Color;
                GeneralHelper.checkColor(lb);
            }
        }

        

      
        

        /// <summary>
        /// Fills the two labels with the time of the device's first and last stored reading. A year
        /// of 1900 from the reading DAO is taken to mean there are no readings; in that case both
        /// labels are left as they were. When the device is in real-time mode, the latest label
        /// shows the current-time text whether or not readings exist.
        /// </summary>
        protected void initReading(long deviceID, Label earlierTime, Label latestTime)
        {
            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO devDAO = new DeviceDAO(conn);
                DeviceVO devVO = devDAO.Get(deviceID);
                Device_readingDAO rdgDAO = new Device_readingDAO(conn);
                DateTime d1 = rdgDAO.GetFirstRecordTime(deviceID);
                DateTime d2 = rdgDAO.GetLastRecordTime(deviceID);
                if (d1.Year != 1900)
                {
                    earlierTime.Text = d1.ToString("dd-MM-yyyy HH:mm:ss");
                    latestTime.Text = d2.ToString("dd-MM-yyyy HH:mm:ss");
                }

                if (GeneralHelper.inRealTimeMode(devVO))
                {
                    latestTime.Text = Culture.GetText(null, "CURRENTTIME");
                }

            }
        }

        private void frm_custom_chart_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 0 while the device and measurement page is shown, 1 while the measurement setting page
        /// is shown.
        /// </summary>
        int step = 0;
        private void BtnStep_Click(object sender, EventArgs e)
        {
            // Going forward, the rows are rebuilt from chartDetailList, so lines added or removed
            // on page one appear. Going back, the open row's editor values are stored first so
            // they are not lost.
            if (step == 0)
            {
                
                BtnStep.Text = Culture.GetText(this, "BtnStep2");
                gb_data.Visible = true;
                gb_device.Visible = false;
                step = 1;
                initChartDetail();

            }
            else
            {
     
                storeEditorValues();
                BtnStep.Text = Culture.GetText(this, "BtnStep");
                gb_data.Visible = false;
                gb_device.Visible = true;
                step = 0;
             
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lstDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tag is null when init_device found no devices.
            if (lstDevice.Tag == null) return;
            ArrayList arr = (ArrayList)lstDevice.Tag;
            DeviceVO vo = (DeviceVO)arr[lstDevice.SelectedIndex];
            init_column(vo);
            initReading(vo.Device_id, lblEarliestDate, lblLatestDate);
        }

        private void gb_data_Enter(object sender, EventArgs e)
        {

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {

            // Both a device and a measurement must be selected. btnAdd then resolves the device
            // through Tag and the list slot through the definition kept in lstColumn.Tag by
            // init_column.
            if (lstDevice.SelectedItems.Count == 0 || lstColumn.SelectedItems.Count == 0) return;
            ArrayList arr = (ArrayList)lstDevice.Tag;
            DeviceVO vo = (DeviceVO)arr[lstDevice.SelectedIndex];
            Device_definationVO defVO = (Device_definationVO)lstColumn.Tag;
            int column = selectedColumnSlot(defVO);


            // The same device and slot pair is never added twice. A repeated click does nothing.
            foreach (Chart_detailVO chartVO in chartDetailList)
            {
                if (chartVO.Device_id == vo.Device_id && chartVO.Device_column == column)
                {
                    return;
                }
            }
            Chart_detailVO chartDetailVO = new Chart_detailVO();
            chartDetailVO.Chart_id = _chartVO.Chart_id;
            // Line numbers start at 1 and follow list position, which btnDel and the parent lookup
            // in lvChartDetail_SelectedIndexChanged depend on.
            chartDetailVO.Line_number = lstSelectedColumn.Items.Count + 1;
            chartDetailVO.Device_id = vo.Device_id;
            chartDetailVO.Device_column = column;
            chartDetailVO.Partent_line_number = 0;
            // An empty colour is a marker. initChartDetail replaces it with the default colour for
            // the line's number.
            chartDetailVO.Color = "";

            chartDetailList.Add(chartDetailVO);

            lstSelectedColumn.Items.Add(vo.Device_alias + " - " + Culture.GetText(null, defVO.getColumnName(column)));
        }

        /// <summary>
        /// Counts non-empty slots until the count reaches the selected position. For example, if
        /// slots 1 and 3 have names and slot 2 is empty, position 1 gives slot 3. If no match is
        /// found it falls back to position plus one.
        /// </summary>
        private int selectedColumnSlot(Device_definationVO defVO)
        {
            int index = -1;
            for (int j = 1; j <= 60; j++)
            {
                if (defVO.getColumnName(j) != "") index++;
                if (index == lstColumn.SelectedIndex) return j;
            }
            return lstColumn.SelectedIndex + 1;
        }

        private void init_selectedColumn(System.Data.SQLite.SQLiteConnection conn)
        {
            
            Chart_detailDAO cDAO = new Chart_detailDAO(conn);
            Device_definationDAO dDAO = new Device_definationDAO(conn);
            ArrayList args = new ArrayList();
            // Stored lines are read in line_number order, so list positions follow their saved
            // order.
            args.Add("chart_id = " + _chartVO.Chart_id);
            ArrayList array = cDAO.Search(args, "line_number");
            chartDetailList.Clear();
            if (array != null && array.Count > 0)
            {
                lstSelectedColumn.Items.Clear();
                foreach (Chart_detailVO vo in array)
                {
                    // A stored line whose device is not in the device list, such as one with no
                    // alias, is skipped. It is not added to either list, which keeps the two lists
                    // in step.
                    ArrayList aDeviceVO =  (ArrayList)lstDevice.Tag ?? new ArrayList();
                    DeviceVO devVO = null;
                    foreach(DeviceVO v in aDeviceVO)
                    {
                        if (v.Device_id == vo.Device_id)
                        {
                            devVO = v;
                        }
                    }

                    if (devVO != null)
                    {
                        Device_definationVO defVO = dDAO.Get(devVO.Device_defination_id);
                        lstSelectedColumn.Items.Add(devVO.Device_alias + " - " 
                            + Culture.GetText(null, defVO.getColumnName(vo.Device_column)));
                        // Stored line numbers are kept as they are. Nothing here renumbers them,
                        // unlike btnDel.
                        chartDetailList.Add(vo);
                    }
                }
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (lstSelectedColumn.SelectedItems.Count == 0) return;
            // The same index is removed from both parallel lists. Lines are then renumbered 1 to n
            // so that Line_number stays equal to position plus one.
            chartDetailList.RemoveAt(lstSelectedColumn.SelectedIndex);
            lstSelectedColumn.Items.RemoveAt(lstSelectedColumn.SelectedIndex);
            for (int i = 0; i < chartDetailList.Count; i++)
                ((Chart_detailVO)chartDetailList[i]).Line_number = i + 1;
        }

        private void initChartDetail()
        {
            // Reset because the rows are rebuilt. A stale index could otherwise write editor
            // values into the wrong line.
            previousIndex = -1;
            lvChartDetail.Items.Clear();
            Hashtable ht = new Hashtable();
            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO dDAO = new DeviceDAO(conn);
                Device_definationDAO defDAO  = new Device_definationDAO(conn);
                Device_colorDAO colorDAO = new Device_colorDAO(conn);
                // Default line colours are read from colour record 0 and looked up by line number.
                Device_colorVO colorVO = colorDAO.Get(0);

                Device_readingDAO rDAO = new Device_readingDAO(conn);
                foreach (Chart_detailVO vo in chartDetailList)
                {
                    double maxData = 0, minData=0;

                    DeviceVO deviceVO = dDAO.Get(vo.Device_id);
                    Device_definationVO defVO = defDAO.Get(deviceVO.Device_defination_id);
                    ColumnWrapper cw = new ColumnWrapper(defVO.Df_id);
                    int columnIndex = cw.getColumn(defVO.getColumnName(vo.Device_column));
                    // Seconds are fixed to :00 and :59 so the query covers whole minutes at both
                    // ends, matching pickers that show only minutes.
                    rDAO.GetByPeriodMaxMin(vo.Device_id, dtpPeriodFrom.Value.ToString("yyyy-MM-dd HH:mm:00"), 
                        dtpPeriodTo.Value.ToString("yyyy-MM-dd HH:mm:59"), columnIndex, ref maxData, ref minData);
                    

                    ListViewItem item = new ListViewItem(deviceVO.Device_alias);
                    item.SubItems.Add(Culture.GetText(null, defVO.getColumnName(vo.Device_column)));
                    // In real-time mode the period fields are not used for the chart, so max and
                    // min are shown as "--".
                    if (chkRealTime.Checked)
                    {
                        item.SubItems.Add("--");
                        item.SubItems.Add("--");
                    }
                    else
                    {
                        item.SubItems.Add(maxData.ToString());
                        item.SubItems.Add(minData.ToString());
                    }
                    item.SubItems.Add(vo.Axis == 0 ? "Y1" : "Y2");
                    item.SubItems.Add(vo.Axis_max == "" ? "--" : vo.Axis_max);
                    item.SubItems.Add(vo.Axis_max == "" ? "--" : vo.Axis_min);
                    

                    // Colours are stored without "#" and shown with it. A line with no colour gets
                    // its default colour here, and the default is also written to the line.
                    if (vo.Color == "")
                    {
                        vo.Color = colorVO.getColor(vo.Line_number);
                        item.SubItems.Add("#" + colorVO.getColor(vo.Line_number));
                    }
                    else
                        item.SubItems.Add("#" + vo.Color);

                    if (ht.Contains(defVO.getColumnName(vo.Device_column)))
                    {
                       int line_number = Convert.ToInt32(ht[defVO.getColumnName(vo.Device_column)].ToString());
                       vo.Partent_line_number = line_number;
                    }
                    else
                    {
                        vo.Partent_line_number = 0;
                        ht.Add(defVO.getColumnName(vo.Device_column), vo.Line_number);
                    }

                    item.SubItems.Add(vo.Align_zero == 1 ? "Y" :  "N");

                    lvChartDetail.Items.Add(item);

                }
            }

            if (lvChartDetail.Items.Count > 0)
            {
                // Selecting the first row raises lvChartDetail_SelectedIndexChanged, which loads
                // that row into the editor.
                lvChartDetail.Items[0].Selected = true;
            }
        }


        /// <summary>
        /// Writes the editor values back into the previously selected row before loading the new
        /// one, so edits to a row are stored in its Chart_detailVO once another row is
        /// selected, the page is left or the chart is saved. This relies on list view item i and chartDetailList[i] being the same line,
        /// which holds because initChartDetail adds items in list order.
        /// </summary>
        private void lvChartDetail_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list view also raises this event when the old row is deselected and nothing is
            // selected yet. That call returns here and the real write-back happens on the next
            // call.
            if (lvChartDetail.SelectedItems.Count == 0) return;
            if (previousIndex != -1)
            {
                Chart_detailVO old = (Chart_detailVO)chartDetailList[previousIndex];
                if (rbY1.Checked) old.Axis = 0;
                else old.Axis = 1;
                old.Axis_max = txtAxisMax.Text;
                old.Axis_min = txtAxisMin.Text;
                old.Color = lblColor.Text.Substring(1);
                old.Align_zero = chk_align_zero.Checked? 1 : 0;
                lvChartDetail.Items[previousIndex].SubItems[4].Text = old.Axis == 0 ? "Y1" : "Y2";
                lvChartDetail.Items[previousIndex].SubItems[5].Text = old.Axis_max == "" ? "--" : old.Axis_max;
                lvChartDetail.Items[previousIndex].SubItems[6].Text = old.Axis_max == "" ? "--" : old.Axis_min;
                lvChartDetail.Items[previousIndex].SubItems[7].Text = "#" + old.Color;
                lvChartDetail.Items[previousIndex].SubItems[8].Text = old.Align_zero == 1 ? "Y" : "N";

            }

            Chart_detailVO newVO = (Chart_detailVO)chartDetailList[lvChartDetail.SelectedItems[0].Index];
            // A line with no parent owns its axis settings, so the editor is enabled and shows the
            // line's own values.
            if (newVO.Partent_line_number == 0)
            {
                this.rbY1.Enabled = true;
                this.rbY2.Enabled = true;
                this.txtAxisMax.Enabled = true;
                this.txtAxisMin.Enabled = true;
                this.chk_align_zero.Enabled = true;

                if (newVO.Axis == 0) rbY1.Checked = true;
                else rbY2.Checked = true;
                txtAxisMax.Text = newVO.Axis_max.ToString();
                txtAxisMin.Text = newVO.Axis_min.ToString();
                chk_align_zero.Checked = newVO.Align_zero == 1 ? true : false;
            }
            else
            {
               
                // Parent line numbers are positions plus one, so subtracting one finds the parent
                // in chartDetailList. The parent's settings are shown read-only.
                Chart_detailVO parentVO = (Chart_detailVO)chartDetailList[newVO.Partent_line_number-1];
                this.rbY1.Enabled = false;
                this.rbY2.Enabled = false;
                this.txtAxisMax.Enabled = false;
                this.txtAxisMin.Enabled = false;
                this.chk_align_zero.Enabled = false;

                if (parentVO.Axis == 0) rbY1.Checked = true;
                else rbY2.Checked = true;
                txtAxisMax.Text = parentVO.Axis_max.ToString();
                txtAxisMin.Text = parentVO.Axis_min.ToString();
                chk_align_zero.Checked = parentVO.Align_zero == 1 ? true : false;
            }
            
            // Colour always comes from the selected line itself, even when it has a parent, so
            // lines that share an axis can still have different colours.
            lblColor.BackColor = GeneralHelper.toColor(newVO.Color);
            GeneralHelper.checkColor(lblColor);

            previousIndex = lvChartDetail.SelectedItems[0].Index;

        }

        private void BtnFinish_Click(object sender, EventArgs e)
        {

            // The chart is saved before the checks below. If the real-time check stops the dialog
            // from closing, the saved data stays as written.
            save();
            _chartVO.Chart_name = txtChartName.Text;

            _chartVO.Period_from = dtpPeriodFrom.Value;
            _chartVO.Period_to = dtpPeriodTo.Value;
            _chartVO.Is_realtime = chkRealTime.Checked;
          

            // On page one, rows are rebuilt so that colours and parent lines are set on the detail
            // objects.
            if (step == 0)
            {
                initChartDetail();
            }
            // Each unsupported device is listed only once, even if it has several lines. If any
            // are found, the dialog stays open and is not closed with OK.
            if (_chartVO.Is_realtime) // check whether some device don't support real time
            {
                string message= "";
                using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    DeviceDAO devDAO = new DeviceDAO(conn);
                    Device_definationDAO defDAO  = new Device_definationDAO(conn);
                    foreach (Chart_detailVO vo in chartDetailList)
                    {
                        DeviceVO devVO = devDAO.Get(vo.Device_id);
                        Device_definationVO defVO = defDAO.Get(devVO.Device_defination_id);
                        if (!defVO.Have_real_time)
                        {
                            string temp = defVO.Df_device_name + " - " + devVO.Device_alias;
                            if (!message.Contains(temp))
                                message = message + temp + "\r\n";
                        }

                    }
                }

                if (message != "")
                {
                    MessageBox.Show(string.Format(Culture.GetText(this, "real_time_not_support"), message),
                        Culture.GetText(null, "DMS"));
                    return;
                }

            }
            else
            {
                using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    Device_readingDAO rdgDAO = new Device_readingDAO(conn);
                    int maxReadingCount = 0;
                    // Only the largest reading count over all lines is kept, since one line over
                    // the limit is enough to warn.
                    foreach (Chart_detailVO vo in chartDetailList)
                    {
                        int countReading = 0;
                        countReading = rdgDAO.CountReading(vo.Device_id, false, dtpPeriodFrom.Value.ToString("yyyy-MM-dd HH:mm:ss"), 
                            dtpPeriodTo.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                        if (countReading >= maxReadingCount)
                        {
                            maxReadingCount = countReading;
                        }
                    }
                    // The warning does not stop the dialog. It still closes with OK.
                    if (maxReadingCount > Reading.MaxDownload)
                    {
                        MessageBox.Show(string.Format(Culture.GetText(null, "TooMuchData"), Reading.MaxDownload, Reading.MaxDownload), "DMS");
                    }
                }
            }

            this.DialogResult = DialogResult.OK;
            this.Close();

        }

        /// <summary>
        /// Stores the same values as the write-back in lvChartDetail_SelectedIndexChanged but
        /// leaves the list view text unchanged. Used when the page is left and before saving.
        /// </summary>
        private void storeEditorValues()
        {
            if (previousIndex == -1) return;
            Chart_detailVO old = (Chart_detailVO)chartDetailList[previousIndex];
            old.Axis = rbY1.Checked ? 0 : 1;
            old.Axis_max = txtAxisMax.Text;
            old.Axis_min = txtAxisMin.Text;
            old.Color = lblColor.Text.Substring(1);
            old.Align_zero = chk_align_zero.Checked ? 1 : 0;
        }

        private void save()
        {
             // On page one, rows are built to set default colours and parent lines. On page two,
             // the open row's edits are stored first.
             if (step == 0)
            {
                initChartDetail();
            }
            else
            {
                storeEditorValues();
            }
            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Custom_chartDAO chartDAO = new Custom_chartDAO(conn);
                Chart_detailDAO detailDAO = new Chart_detailDAO(conn);
                _chartVO.Chart_name = txtChartName.Text;

                _chartVO.Period_from = dtpPeriodFrom.Value;
                _chartVO.Period_to = dtpPeriodTo.Value;
                _chartVO.Is_realtime = chkRealTime.Checked;
                // The chart's stored lines are all removed and then recreated from chartDetailList
                // in list order, so lines deleted in the dialog disappear from the store.
                detailDAO.DeleteAll(_chartVO.Chart_id);
                chartDAO.Update(_chartVO);

                foreach (Chart_detailVO vo in chartDetailList)
                {
                    vo.Chart_id = _chartVO.Chart_id;
                    detailDAO.Create(vo);
                }
            }
        }

       

        

        private void btnSave_Click(object sender, EventArgs e)
        {
           save();
            MessageBox.Show(Culture.GetText(this, "save_success"), Culture.GetText(null, "DMS"));
        }


       
        private void chkRealTime_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void chkRealTime_Click(object sender, EventArgs e)
        {
            // Reads Checked after the click has changed it. Real-time mode ignores the date range,
            // so the pickers are disabled while it is on.
            if (chkRealTime.Checked)
            {
                MessageBox.Show(Culture.GetText(this, "real_time_available"),
                    Culture.GetText(null, "DMS"));
                dtpPeriodFrom.Enabled = false;
                dtpPeriodTo.Enabled = false;
            }
            else
            {
                dtpPeriodFrom.Enabled = true;
                dtpPeriodTo.Enabled = true;
            }
        }

        private void lbMaxAxis_Click(object sender, EventArgs e)
        {

        }

        private void lbMinAxis_Click(object sender, EventArgs e)
        {

        }

        private void txtAxisMax_TextChanged(object sender, EventArgs e)
        {

        }

        private void rbY1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbY2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void txtAxisMin_TextChanged(object sender, EventArgs e)
        {

        }

        private void lbColor_Click(object sender, EventArgs e)
        {

        }

        private void dtpPeriodFrom_ValueChanged(object sender, EventArgs e)
        {

        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {

        }

    }
}

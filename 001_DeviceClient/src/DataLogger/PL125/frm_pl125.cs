/*
 * Shows a device's stored readings as a table, a summary of maximum, minimum and average values,
 * and a ZedGraph line chart, and drives downloads from the device through command rows written to
 * a SQLite database. The constructor builds blank columns and summary rows; choosing a time range
 * in the reused range dialog raises ConfirmedDateTime, which runs prepareData to load readings,
 * fill both lists and call CreateGraph. Every reading-related method picks the same reading
 * indexes: pos is 4 for definition 19 and 2 otherwise, and the offset i is 1 or 2 depending on the
 * dialog's currentMeasurement, giving indexes j*2+i. The latest loaded readings are kept in
 * _selectedDeviceReadings so recolouring and mouse hovering can reuse them without another query.
 * CreateGetCommand polls the command table until the device side reports a result, then refreshes
 * the stored-range labels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DeviceClient;
using DeviceClient.Util;
using DMSShare;
using DMSShare.Data;
using DMSShare.Data.VO;
using DMSShare.Util;
using DMSShare.Data.DAO;
using WeifenLuo.WinFormsUI.Docking;
using ZedGraph;

namespace DeviceClient.DataLogger.PL125
{
	public partial class frm_pl125 : DeviceFormBase
	{
		const double REAL_TIME_INITIAL_PERIOD = 30;
		/// <summary>
		/// Replaced with the dialog's FromTime and ToTime each time prepareData runs.
		/// </summary>
		private DateTime fromTime = new DateTime(1900, 1,1);
		private DateTime toTime = new DateTime(1900, 1,1);
		/// <summary>
		/// Readings from the last prepareData call that found rows; null until then. The colour
		/// menu redraws from it and the hover handler matches timestamps against it.
		/// </summary>
		List<Device_readingVO> _selectedDeviceReadings;
		/// <summary>
		/// One range dialog serves the form's whole lifetime; menuItemReading shows it, prepareData
		/// closes it, and FormClosing disposes it.
		/// </summary>
		private frm_Time_Range2 _frm_Time_Range;
		ZedGraph.Axis.ScaleFormatHandler scaleHandler;   		
		private int CurrentMeasurementUnit;

        public frm_pl125(string device_label, DeviceVO deviceVO)
			: base(device_label, deviceVO)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
            // Starts with the summary group collapsed so the reading list gets the space.
            this.uegSummary.Expanded = false;
            DeviceClient.Util.Culture.ChangeLanguage(this);

            intiControl();

			this.Text = device_label;
			// The hover handler rewrites the X-axis title with the values at the nearest point.
			this.zedGraphControl.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseMoveEvent);
			this.zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(zedGraphControl_ContextMenuBuilderEvent);
			// The chart stays disabled until CreateGraph receives readings; PrepareGraph(null)
			// returns at once.
			zedGraphControl.Enabled = false;			
			PrepareGraph(null);
			// Rebuilds the designer's columns as a record time column plus four untitled ones;
			// prepareData writes the header text of the first pos of them once the device
			// definition is known.
			livDeviceReading.Columns.Clear();
			livDeviceReading.Columns.Add(DeviceClient.Util.Culture.GetText(null, "RECORD_TIME"), 150);	
			livDeviceReading.Columns.Add("",  150);
			livDeviceReading.Columns.Add("",  150);
			livDeviceReading.Columns.Add("",  150);
			livDeviceReading.Columns.Add("",  150);
			using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
			{	
				DMSShare.Data.DAO.Device_definationDAO drDAO = new DMSShare.Data.DAO.Device_definationDAO(conn);
				DMSShare.Data.VO.Device_definationVO drVO = drDAO.Get(_deviceVO.Device_defination_id);		
				
				ColumnWrapper colWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
				// Both branches add four summary rows, so four rows exist for the largest pos;
				// prepareData relabels only the first pos rows.
				if(_deviceVO.Device_defination_id == 19){
					for(int i =0; i < 4;i++){
						ListViewItem lvi = new ListViewItem(DeviceClient.Util.Culture.GetText(null, "TEMPERATURE_C"));
						lvi.SubItems.Add("");
						lvi.SubItems.Add("");
						lvi.SubItems.Add("");
						lvi.SubItems.Add("");
						livSummary.Items.Add(lvi);
					}
				} else {
					for(int i =0; i < 4;i++){
						ListViewItem lvi = new ListViewItem(DeviceClient.Util.Culture.GetText(null, "TEMPERATURE_C"));
						lvi.SubItems.Add("");
						lvi.SubItems.Add("");
						lvi.SubItems.Add("");
						lvi.SubItems.Add("");
						livSummary.Items.Add(lvi);
					}					
				}
				
				
			}			
			_frm_Time_Range = new frm_Time_Range2(_deviceVO);
			
			// The handler runs when the range dialog confirms, whether or not it was cancelled; it
			// checks IsCancel itself.
			_frm_Time_Range.ConfirmedDateTime += new EventHandler(_frm_Time_Range_ConfirmedDateTime);
			if(!DMSShare.Util.GeneralHelper.isRegister()){
				menuItemEmailAlert.Enabled = false;
			}
			
			syncZero = true;
			// Fills the earliest and latest date labels through the base form before any range is
			// loaded.
			initReading(false, lblEarliestDate, lblLatestDate);
		}
		/// <summary>
		/// Sets every menu, button, tab, column and label caption from Culture text keys; the Show
		/// and Hide point items use the same keys as the Show and Hide line items.
		/// </summary>
		void intiControl(){
			//Menu item Chart
			chartToolStripMenuItem.Text = DeviceClient.Util.Culture.GetText(null, "chartToolStripMenuItem");
			deviceToolStripMenuItem.Text = DeviceClient.Util.Culture.GetText(null, "deviceToolStripMenuItem");
			menuItemSetting.Text = DeviceClient.Util.Culture.GetText(null, "menuItemSetting");
			menuItemReading.Text = DeviceClient.Util.Culture.GetText(null, "menuItemReading");
			menuItemDownloadData.Text = DeviceClient.Util.Culture.GetText(null, "menuItemDownloadData");
			menuItemEmailAlert.Text = DeviceClient.Util.Culture.GetText(null, "menuItemEmailAlert");
			
			menuItemLineChart.Text = DeviceClient.Util.Culture.GetText(null, "menuItemLineChart");
			
			menuItemBackgroundColor.Text = DeviceClient.Util.Culture.GetText(null, "menuItemBackgroundColor");
			menuItemBlack.Text = DeviceClient.Util.Culture.GetText(null, "menuItemBlack");
			menuItemWhite.Text = DeviceClient.Util.Culture.GetText(null, "menuItemWhite");
			menuItemGrid.Text = DeviceClient.Util.Culture.GetText(null, "menuItemGrid");
			menuItemxAxis.Text = DeviceClient.Util.Culture.GetText(null, "menuItemxAxis");
			menuItemyAxis.Text = DeviceClient.Util.Culture.GetText(null, "menuItemyAxis");
			menuItemLineDisplay.Text = DeviceClient.Util.Culture.GetText(null, "menuItemLineDisplay");
			menuItemShowLine.Text = DeviceClient.Util.Culture.GetText(null, "menuItemShowLine");
			menuItemHideLine.Text = DeviceClient.Util.Culture.GetText(null, "menuItemHideLine");
			menuItemChartPoint.Text = DeviceClient.Util.Culture.GetText(null, "menuItemChartPoint");
			menuItemShowPoint.Text = DeviceClient.Util.Culture.GetText(null, "menuItemShowLine");
			menuItemHidePoint.Text = DeviceClient.Util.Culture.GetText(null, "menuItemHideLine");
			
			menuItemPrint.Text = DeviceClient.Util.Culture.GetText(null, "menuItemPrint");
			menuItemSaveImage.Text = DeviceClient.Util.Culture.GetText(null, "menuItemSaveImage");
			menuItemUndoZoom.Text = DeviceClient.Util.Culture.GetText(null, "menuItemUndoZoom");
			menuItemZoomOut.Text = DeviceClient.Util.Culture.GetText(null, "menuItemZoomOut");
			//Button Export
			btnExport.Text = DeviceClient.Util.Culture.GetText(null, "btnExport");
			btnExportExcel.Text = DeviceClient.Util.Culture.GetText(null, "btnExportExcel");
			//TAB Control
			utabControl.Tabs[0].Text = DeviceClient.Util.Culture.GetText(null, "DATA");
			utabControl.Tabs[1].Text = DeviceClient.Util.Culture.GetText(null, "GRAPH");
			
			lbAllData.Text = DeviceClient.Util.Culture.GetText(null, "ALL_DATA");
			this.uegSummary.Text = DeviceClient.Util.Culture.GetText(null, "SUMMARY");
			this.livSummary.Columns[1].Text = DeviceClient.Util.Culture.GetText(null, "MEASUREMENT");
			livSummary.Columns[2].Text = DeviceClient.Util.Culture.GetText(null, "MAX_VALUE");
			livSummary.Columns[3].Text = DeviceClient.Util.Culture.GetText(null, "MIN_VALUE");
			livSummary.Columns[4].Text = DeviceClient.Util.Culture.GetText(null, "AVG_VALUE");
			this.lblRange.Text = DeviceClient.Util.Culture.GetText(null, "PC_RANGE");
			this.lblEarliestData.Text = DeviceClient.Util.Culture.GetText(null, "EARLIEST_DATA") + ":";
			this.lblLatestData.Text = DeviceClient.Util.Culture.GetText(null, "LATEST_DATA") + ":";
		}
		
		bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			// Forwards to the overload with the currently loaded readings.
			return zedGraphControl_MouseMoveEvent(sender, e, _selectedDeviceReadings);
		}
		void zedGraphControl_ContextMenuBuilderEvent(ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
		{
			base.zedGraphControl_ContextMenuBuilderEvent(control, menuStrip, mousePt, objState);
		}
		void _frm_Time_Range_ConfirmedDateTime(object sender, EventArgs e)
		{
			// Keeps the range dialog disabled while the query and list filling run, then enables
			// it again.
			_frm_Time_Range.disableForm(true);
			if(!_frm_Time_Range.IsCancel){
				prepareData();
			}			
			_frm_Time_Range.disableForm(false);
		}
		/// <summary>
		/// Loads readings for the chosen range, or all of them when DownloadAll is set, fills the
		/// reading list and summary rows, and redraws the chart; shows NoRetrieved when nothing is
		/// found and leaves the old rows in place.
		/// </summary>
		private void prepareData()
		{
			
			ArrayList drVOs;
			
			Device_definationVO drVO = null;
			using(SQLiteConnection conn = DBConnUtil.Instance().GetConn()){	
				DMSShare.Data.DAO.Device_definationDAO drDAO = new DMSShare.Data.DAO.Device_definationDAO(conn);
				drVO = drDAO.Get(_deviceVO.Device_defination_id);
				Device_readingDAO drrDAO = new Device_readingDAO(conn);
				if(!_frm_Time_Range.DownloadAll){
					drVOs = drrDAO.GetByPeriod(this.DeviceVO.Device_id, _frm_Time_Range.FromTime.ToString("yyyy-MM-dd HH:mm:ss"), _frm_Time_Range.ToTime.ToString("yyyy-MM-dd HH:mm:ss"));			
				} else {
					drVOs = drrDAO.GetAll(this.DeviceVO.Device_id);			
				}
			}
			
			int i = 0;
			int pos = 2;
			// Definition 19 shows four values per reading, others two.
			if(_deviceVO.Device_defination_id == 19){
				pos = 4;
			} else {
				pos = 2;
			}
			// Offset 1 selects readings 1,3,5,7; offset 2 selects 2,4,6,8. The same offset drives
			// the column names, the chart curves and the hover title.
			if(_frm_Time_Range.currentMeasurement == 0){
				i =1;
			} else {
				i = 2;
			}
			
			fromTime = _frm_Time_Range.FromTime;
            toTime = _frm_Time_Range.ToTime;

            if (drVOs != null && drVOs.Count > 0)
            {
            	
            	// The list is cleared only when rows were found, so an empty result keeps the
            	// previous table.
            	livDeviceReading.Items.Clear();
            	
				_selectedDeviceReadings = new List<Device_readingVO>();
				ColumnWrapper colWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
				foreach (Device_readingVO drVO2 in drVOs)
				{
					_selectedDeviceReadings.Add(drVO2);
				}
				// Arrays are sized 11 but only the first pos slots are used.
				double[] minValue = new double[11];
				double[] maxValue = new double[11];
				double[] sumValue = new double[11];
				double[] numValue = new double[11];
				for(int j = 0; j < pos;j++){
					// Header j+1 takes the definition's column name for index j*2+i, e.g. offset 2
					// and j=1 uses name 4.
					livDeviceReading.Columns[j+1].Text = DeviceClient.Util.Culture.GetText(null, drVO.getColumnName(j*2+i));
				}
				
				foreach (Device_readingVO drrVO in _selectedDeviceReadings){
					ListViewItem lvi = new ListViewItem(drrVO.Record_time.ToString("dd-MM-yyyy HH:mm:ss"));
					for(int j = 0; j < pos;j++){
						// A reading equal to 65537 gets an empty cell and is left out of every
						// statistic.
						if(drrVO.getReading(j*2+i) != 65537) {
							lvi.SubItems.Add(drrVO.getReading(j*2+i).ToString());
							// The first counted value of a column seeds its min and max, so the
							// zero defaults never win the comparison. For values 20, 22, 21 this
							// gives min 20, max 22, sum 63 and count 3.
							if(numValue[j] == 0){
								minValue[j] = drrVO.getReading(j*2+i);
								maxValue[j] = drrVO.getReading(j*2+i);
								sumValue[j] = 0;
							}
							if(minValue[j] > drrVO.getReading(j*2+i)){
								minValue[j] = drrVO.getReading(j*2+i);
							}
							if(maxValue[j] < drrVO.getReading(j*2+i)){
								maxValue[j] = drrVO.getReading(j*2+i);
							}	
							sumValue[j] += drrVO.getReading(j*2+i); 						
							numValue[j]++;
							
						} else {							
							lvi.SubItems.Add("");
						}
					}					
					
					livDeviceReading.Items.Add(lvi);
				}
				DeviceClient.Util.UtilHelper.formatListView(livDeviceReading, 1);
				// Closes the range dialog only on success; with no rows it stays open for another
				// choice.
				_frm_Time_Range.Close();
				_frm_Time_Range.Enabled = true;
				for (int j = 0 ; j < pos; j++){
					this.livSummary.Items[j].SubItems[1].Text = DeviceClient.Util.Culture.GetText(null, drVO.getColumnName(j*2+i));
					// A column with no counted value shows 0 for max and min, and its average cell
					// keeps its previous text.
					livSummary.Items[j].SubItems[2].Text = maxValue[j] +"";
					livSummary.Items[j].SubItems[3].Text = minValue[j] +"";	
					if(numValue[j] > 0){
						// Average is sum over count in two decimals; 63 over 3 shows 21.00.
						livSummary.Items[j].SubItems[4].Text = (sumValue[j]/numValue[j]).ToString("N2");		
					}
				}
				PrepareGraph(_selectedDeviceReadings);	
				return;
            }
            MessageBox.Show(DeviceClient.Util.Culture.GetText(null, "NoRetrieved"), DeviceClient.Util.Culture.GetText(null, "DMS"));
		}

		/// <summary>
		/// Enables Zoom-out and Undo Zoom while the pane's zoom stack holds states and disables
		/// them once it is empty.
		/// </summary>
		void zedGraphControl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
    	{
            if ( this.zedGraphControl.GraphPane.ZoomStack.Count == 0 )
            {
                // No more zoom states, so disable the context menu buttons.
            	this.menuItemZoomOut.Enabled = false;
                this.menuItemUndoZoom.Enabled = false;
            }
            else
            {
                this.menuItemZoomOut.Enabled= true;
                this.menuItemUndoZoom.Enabled = true;
            }
    	}
		
		
		/// <summary>
		/// Chart entry point used by the constructor, prepareData and the colour menu.
		/// </summary>
		private void PrepareGraph(List<Device_readingVO> deviceReadingVOs)
        {
			CreateGraph(deviceReadingVOs);
		}
		/// <summary>
		/// Replaces the chart with one curve per selected reading column; null or empty input
		/// leaves the chart untouched.
		/// </summary>
		private void CreateGraph(List<Device_readingVO> deviceReadingVOs)
        {
			if(deviceReadingVOs == null || deviceReadingVOs.Count == 0){

				return;
			}
			int i = 0;
			int pos = 2;
			if(_deviceVO.Device_defination_id == 19){
				pos = 4;
			} else {
				pos = 2;
			}
			if(_frm_Time_Range.currentMeasurement == 0){
				i =1;
			} else {
				i = 2;
			}
			
			zedGraphControl.Enabled = true;
			// A new MasterPane is built on each call, so earlier curves and zoom states are
			// dropped.
			zedGraphControl.MasterPane = new MasterPane("", new RectangleF(this.zedGraphControl.Top, this.zedGraphControl.Left, this.zedGraphControl.Width - 4, this.zedGraphControl.Height -20));			
				
			// Creates the single graph pane when the control reports none, sized from the master
			// pane's rectangle less its margins.
			if(zedGraphControl.GraphPane == null){
				zedGraphControl.GraphPane = new GraphPane(new RectangleF(zedGraphControl.Top + zedGraphControl.MasterPane.Margin.Top, zedGraphControl.Left + zedGraphControl.MasterPane.Margin.Left, zedGraphControl.MasterPane.Rect.Width - 2 * zedGraphControl.MasterPane.Margin.Right, zedGraphControl.MasterPane.Rect.Height - 2 * zedGraphControl.MasterPane.Margin.Bottom), "", "", "");
			}				

				zedGraphControl.GraphPane.CurveList.Clear();
			
				PointPairList[] list = new PointPairList[pos];
				for(int j = 0; j < pos; j++){
					list[j] = new PointPairList();
				}
				// Detaches any stored X-axis format handler so it cannot keep formatting the
				// rebuilt axis.
				if(scaleHandler != null)
				{
					zedGraphControl.GraphPane.XAxis.ScaleFormatEvent -= scaleHandler;
					scaleHandler = null;
				}
				
				GraphPane myPane =	zedGraphControl.GraphPane;
				myPane.XAxis.Title.Text = "";
				myPane.Title.Text = this.Text;
				Device_definationVO deviceDefinitionVO = null;
				using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
				{
					if (conn == null)
					{						
						// Without a connection the method returns after the curves were cleared
						// and before new ones are added.
						return ;
					}
					DMSShare.Data.DAO.Device_definationDAO deviceDefinitionDAO = new DMSShare.Data.DAO.Device_definationDAO(conn);
					deviceDefinitionVO = deviceDefinitionDAO.Get(_deviceVO.Device_defination_id);
					// The Y-axis title follows the same currentMeasurement choice that set the
					// reading offset.
					if(_frm_Time_Range.currentMeasurement == 0){
						myPane.YAxis.Title.Text = DeviceClient.Util.Culture.GetText(null, DeviceClient.Util.Culture.GetText(null, "TEMPERATURE_C"));
					} else {
						myPane.YAxis.Title.Text = DeviceClient.Util.Culture.GetText(null, DeviceClient.Util.Culture.GetText(null, "TEMPERATURE_F"));
					}
					conn.Close();
				}				
				
				myPane.YAxis.MajorTic.IsOpposite = false;
				myPane.YAxis.MinorTic.IsOpposite = false;
				
				if (deviceReadingVOs != null)
				{
					zedGraphControl.Enabled = true;
					XDate dt;
					double test = 0;
					double c;
					foreach (Device_readingVO deviceReadingVO in deviceReadingVOs)
					{
						// Rebuilds the timestamp to whole seconds as an XDate so it can serve as
						// the double X value of a date axis.
						dt = new XDate(deviceReadingVO.Record_time.Year, deviceReadingVO.Record_time.Month, deviceReadingVO.Record_time.Day, deviceReadingVO.Record_time.Hour, deviceReadingVO.Record_time.Minute, deviceReadingVO.Record_time.Second);
						test = (double)dt;
						for(int j = 0 ; j < pos; j++){
							c = deviceReadingVO.getReading(j*2+i);
							// The 65537 value is skipped here too, so the curve has a gap rather
							// than a spike.
							if( c != 65537) {
								list[j].Add(test, c);					
							}	
						}
					}
				} else {
					zedGraphControl.Enabled = false;
				}
				
				DeviceClient.Util.DeviceColor dc = new DeviceClient.Util.DeviceColor(_deviceVO.Device_id);
				for(int j = 0; j < pos; j++){
					 // Colour slot j*2+i-1 is the reading index minus one, so offset 1 uses slots
					 // 0,2,4,6 and offset 2 uses 1,3,5,7. Symbols follow the Show point check; Tag
					 // holds the column position.
					 LineItem curve = myPane.AddCurve(DeviceClient.Util.Culture.GetText(null, deviceDefinitionVO.getColumnName(j*2+i)) , list[j], dc.getColor(j*2+i-1), menuItemShowPoint.Checked ? SymbolType.XCross : SymbolType.None );
					 curve.Symbol.Border.Color = dc.getColor(j*2+i-1);
					 curve.Tag = j;
				}				
				
				// Two-line tick labels put time above date.
				myPane.XAxis.Scale.Format = "HH:mm:ss\r\ndd-MM-yyyy";				
				myPane.XAxis.Type = ZedGraph.AxisType.Date;
				zedGraphControl.PointDateFormat = "HH:mm:ss";
				
									
				// Recomputes axis ranges from the new points; without it the scales keep their old
				// ranges.
				zedGraphControl.AxisChange();

				// New curves are drawn with lines, so the line menu is reset to Show to match.
				menuItemShowLine.Checked = true;
				menuItemHideLine.Checked = false;
        }
		
		/// <summary>
		/// Queues a READINGSIZE command, waits for its result, then queues a GET command and waits
		/// for that, showing one outcome message and refreshing the date labels. Both waits poll
		/// the command row and call Application.DoEvents, so other UI events can run meanwhile.
		/// </summary>
		protected override bool CreateGetCommand()
		{
			CommandDAO cmdDAO = null;
			CommandVO cmdVO = new CommandVO();
			cmdVO.Device_id = DeviceVO.Device_id;
			cmdVO.Command_type = "READINGSIZE";
			cmdVO.Object_type = "PL125Type";
			int num_of_rd = 0;
			int count = 0;
			bool successful = false;
			using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
			{
				cmdDAO = new CommandDAO(conn);				
				cmdVO = cmdDAO.Create(cmdVO);
			}
			
			// Up to 10000 polls 10 ms apart, about 100 seconds plus database time. A missing row
			// ends the wait.
			while(count < 10000)
			{

				using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
				{
					cmdDAO = new CommandDAO(conn);
					cmdVO = cmdDAO.Get(cmdVO.id);
				}
				if (cmdVO == null) break;
				if (cmdVO.Result == 1)
				{
					successful = true;
					try
					{
						// A nonzero parsed value becomes the reading size; an unparsable one marks
						// failure while keeping size 0.
						if (int.Parse(cmdVO.Return_val) != 0)
						{
							num_of_rd = int.Parse(cmdVO.Return_val);
						}
					}
					catch
					{
						successful = false;
					}
					break;
				}

				count++;
				System.Threading.Thread.Sleep(10);
				Application.DoEvents();
			}
			// A reading size of -1 stops before any GET command is created.
			if (num_of_rd == -1){
				MessageBox.Show(DeviceClient.Util.Culture.GetText(null, "CheckDevice"), DeviceClient.Util.Culture.GetText(null, "DMS"));
				return false;
			}
			cmdVO = new CommandVO();
			cmdVO.Device_id = DeviceVO.Device_id;
			cmdVO.Command_type = "GET";
			cmdVO.Object_type = "PL125Type";
			using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
			{
				cmdDAO = new CommandDAO(conn);				
				cmdVO = cmdDAO.Create(cmdVO);
			}
			
			// With a positive size, the GET stage must report its own success.
			if (num_of_rd > 0) successful = false;
			// The limit scales with the reading size and count carries on from the first loop;
			// size 2 allows 120000 polls of 100 ms minus those already used. Size 0 skips the
			// loop, so the first stage's result decides the outcome.
			while(count < num_of_rd*60000)
			{

				using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
				{
					cmdDAO = new CommandDAO(conn);
					cmdVO = cmdDAO.Get(cmdVO.id);
				}
				if (cmdVO == null) break;
				if (cmdVO.Result == 1)
				{
					successful = true;
					// A GET return value of "-1" shows the DUPLICATE message and returns false
					// without refreshing the labels.
					if(cmdVO.Return_val == "-1"){
						//duplicate error.
						MessageBox.Show(DeviceClient.Util.Culture.GetText(null, "DUPLICATE"), DeviceClient.Util.Culture.GetText(null, "DMS"));
						return false;							
					}
					break;
				} else if(cmdVO.Result == 2){
					successful = false;
					break;					
				}
				count++;
				System.Threading.Thread.Sleep(100);
				Application.DoEvents();
			}
			if (!successful)
			{
				MessageBox.Show(DeviceClient.Util.Culture.GetText(null, "CheckDevice"), DeviceClient.Util.Culture.GetText(null, "DMS"));
			} else {
				// A positive return value reports a completed download; zero or less reports that
				// the device returned nothing.
				if(DMSShare.Util.GeneralHelper.ToInt(cmdVO.Return_val) > 0){
					MessageBox.Show(DeviceClient.Util.Culture.GetText(null, "DownloadComplete"), DeviceClient.Util.Culture.GetText(null, "DMS"));
				} else {
					MessageBox.Show(DeviceClient.Util.Culture.GetText(null, "NoRetrievedDevice"), DeviceClient.Util.Culture.GetText(null, "DMS"));
				}
				
			}
			// Refreshes the earliest and latest labels so newly stored readings show up.
			initReading(false, lblEarliestDate, lblLatestDate);
			return successful;
		}
		void btnSaveFile_Click(object sender, EventArgs e)
		{
			zedGraphControl.SaveAs();
		}
		void btnExport_Click(object sender, EventArgs e)
		{
			exportCSV(this.livDeviceReading);
		}
		void btnExportExcel_Click(object sender, EventArgs e)
		{
			exportXLS(this.livDeviceReading);
		}
		
		/// <summary>
		/// Reloads the device record before the settings dialog so it edits current values, and
		/// again after so this form picks up what was saved.
		/// </summary>
		void menuItemSetting_Click(object sender, EventArgs e)
		{
			using(SQLiteConnection conn = DBConnUtil.Instance().GetConn()){
				DeviceDAO deviceDAO = new DeviceDAO(conn);
				SetDeviceVO(deviceDAO.Get(DeviceVO.Device_id));
			}
			frm_pl125_setting frmda = new frm_pl125_setting(this.Text, DeviceVO);

			frmda.ShowDialog();
			using(SQLiteConnection conn = DBConnUtil.Instance().GetConn()){
				DeviceDAO deviceDAO = new DeviceDAO(conn);
				SetDeviceVO(deviceDAO.Get(DeviceVO.Device_id));
			}
			frmda.Dispose();
		}
		/// <summary>
		/// Refreshes the dialog labels before showing it; results arrive through ConfirmedDateTime,
		/// not through the dialog's return.
		/// </summary>
		void menuItemReading_Click(object sender, EventArgs e)
		{
			_frm_Time_Range.ReloadLabel();
			_frm_Time_Range.ShowDialog();
		}
		void menuItemEmailAlert_Click(object sender, EventArgs e)
		{
			frm_device_email frm = new frm_device_email(this.DeviceVO);
			frm.ShowDialog();
			frm.Dispose();
		}
		/// <summary>
		/// Redraws after the colour dialog so the curves use the colours read by DeviceColor.
		/// </summary>
		void menuItemLineChart_Click(object sender, EventArgs e)
		{
			frm_color frm = new frm_color(this.DeviceVO);
			frm.ShowDialog();
			frm.Dispose();
			// Skipped when no range has been loaded yet.
			if(_selectedDeviceReadings != null){
				PrepareGraph(_selectedDeviceReadings);
			}
		}
		void menuItemPrint_Click(object sender, EventArgs e)
		{			
			zedGraphControl.DoPrint();
		}
		void menuItemZoomOut_Click(object sender, EventArgs e)
		{
			if(zedGraphControl.MasterPane != null)
			{
				// The chart holds one graph pane, so zooming acts on the first pane.
				GraphPane pane = zedGraphControl.MasterPane.PaneList[0];
				zedGraphControl.ZoomOut(pane);
			}
		}
		void menuItemUndoZoom_Click(object sender, EventArgs e)
		{
			if(zedGraphControl.MasterPane != null)
			{
				GraphPane pane = zedGraphControl.MasterPane.PaneList[0];
				zedGraphControl.ZoomOutAll(pane);
			}
		}
		
		/// <summary>
		/// Keeps the two background items exclusive before the base form applies the colour.
		/// </summary>
		void whiteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			menuItemWhite.Checked = true;
			menuItemBlack.Checked = false;
			whiteToolStripMenuItem_Click(zedGraphControl);
		}

		void blackToolStripMenuItem_Click(object sender, EventArgs e)
		{
			menuItemBlack.Checked = true;
			menuItemWhite.Checked = false;
			blackToolStripMenuItem_Click(zedGraphControl);
		}

		void xAxisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Toggles the check and hands the new state to the base form's grid handler.
			menuItemxAxis.Checked = !menuItemxAxis.Checked;
			xAxisToolStripMenuItem_Click(zedGraphControl, menuItemxAxis.Checked);
		}
		void yAxisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			menuItemyAxis.Checked = !menuItemyAxis.Checked;
			yAxisToolStripMenuItem_Click(zedGraphControl, menuItemyAxis.Checked);
		}
		void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			zedGraphControl.SaveAsBitmap();
		}
		
		void chartToolStripMenuItem_Click(object sender, EventArgs e)
		{
			
		}
		
		void menuDownloadData_Click(object sender, EventArgs e)
		{			
			// Shows the download dialog held by the base form.
			frmDownload.ShowDialog();
		}
        /// <summary>
        /// Show and Hide line are kept exclusive before the base form changes the curves.
        /// </summary>
        private void menuItemShowLine_Click(object sender, EventArgs e)
        {
        	this.menuItemShowLine.Checked = true;
        	this.menuItemHideLine.Checked = false;
        	menuItemShowLine_Click(this.zedGraphControl);
        }

        private void menuItemHideLine_Click(object sender, EventArgs e)
        {
        	
        	this.menuItemShowLine.Checked = false;
        	this.menuItemHideLine.Checked = true;
        	menuItemHideLine_Click(this.zedGraphControl);
        }
        
        void menuItemHidePoint_Click(object sender, EventArgs e)
        {
        
        	// Show and Hide point are kept exclusive; CreateGraph also reads Show point when
        	// choosing symbols.
        	this.menuItemShowPoint.Checked = false;
        	this.menuItemHidePoint.Checked = true;        	
        	menuItemHidePoint_Click(this.zedGraphControl);
        }

        void menuItemShowPoint_Click(object sender, EventArgs e)
        {
        
        	this.menuItemShowPoint.Checked = true;
        	this.menuItemHidePoint.Checked = false; 
        	menuItemShowPoint_Click(this.zedGraphControl);
        }
		void frm_dl111k_Load(object sender, EventArgs e)
		{
			
		}
		void frm_dl111k_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Disposes the reused range dialog; any exception is ignored so closing goes on.
			try{
				if(_frm_Time_Range != null){
					_frm_Time_Range.Dispose();
					_frm_Time_Range = null;
				}
				
			} catch {}
		}
		
		/// <summary>
		/// Finds the nearest point on the first curve, matches it to a loaded reading by timestamp
		/// formatted to the second, and writes that reading's values into the X-axis title.
		/// </summary>
		bool zedGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e, List<Device_readingVO> selectedDeviceReadings)
		{

			CurveItem curve = sender.GraphPane.CurveList[0];
			CurveItem nearestCurve;
			int nearestPoint;
			sender.GraphPane.FindNearestPoint(e.Location, curve, out nearestCurve, out nearestPoint);
			// FindNearestPoint yields -1 when no point is near enough, and the title is left
			// unchanged.
			if(nearestPoint != -1){
				PointPair pp = curve[nearestPoint];
				XDate dt =  (XDate) pp.X;
				String xDate = dt.ToString("dd-MM-yyyy HH:mm:ss");

				ColumnWrapper colWrapper = new ColumnWrapper(_deviceVO.Device_defination_id);
				XDate objDate;
				foreach (Device_readingVO drVO in selectedDeviceReadings)
				{
					objDate = new XDate(drVO.Record_time);
					// Matching on formatted text works because CreateGraph built X values from
					// whole seconds; the first matching reading wins.
					if(objDate.ToString("dd-MM-yyyy HH:mm:ss").Equals(xDate)){
						sender.GraphPane.XAxis.Title.Text = prepareAxisTitle2(_deviceVO.Device_defination_id, dt , drVO);
						break;
					}
				}
			}
			// Returning false lets ZedGraph carry on with its own mouse-move handling, such as
			// zoom and pan.
			return false;
		}
		/// <summary>
		/// Builds a title of the time followed by " name:value" for each selected column, where
		/// name is the definition's column name looked up as a Culture key.
		/// </summary>
		private string prepareAxisTitle2(long device_defination, XDate xDate, Device_readingVO drVO){
			int i = 0;
			int pos = 2;
			if(_deviceVO.Device_defination_id == 19){
				pos = 4;
			} else {
				pos = 2;
			}
			if(_frm_Time_Range.currentMeasurement == 0){
				i =1;
			} else {
				i = 2;
			}
			ColumnWrapper colWrapper = new ColumnWrapper(device_defination);
			string title = "";
			title = DeviceClient.Util.Culture.GetText(null, "TIME") + ": " +  xDate.ToString("dd-MM-yyyy HH:mm:ss");
			using(SQLiteConnection conn = DBConnUtil.Instance().GetConn()){
				DMSShare.Data.DAO.Device_definationDAO drDAO = new DMSShare.Data.DAO.Device_definationDAO(conn);
				DMSShare.Data.VO.Device_definationVO drVO2 = drDAO.Get(device_defination);
				for(int j = 0 ; j < pos; j++){
					string title1 =  drVO2.getColumnName(j*2+i);
					string title2;
					// A reading of 21.5 adds ":21.5"; the value 65537 adds ":N/A".
					if(drVO.getReading(j*2+i)  != 65537){
									double d = drVO.getReading(j*2+i);						
									title2 = d +"";
								} else {
									title2 = "N/A";
								}
					title = title + " " + DeviceClient.Util.Culture.GetText(null, title1) + ":" + title2;
				}
			}
			
			return title;
		}
	}
}

/*
 * Shows a dialog where the user picks which readings of one device to use: a from/to span, the
 * whole stored range, or, when offered, real-time data. Building the form loads the device's
 * earliest and latest stored reading times into labels. A one-second timer reloads the device
 * record to show its connection state and to gate the real-time choice. On OK the span is checked,
 * the matching reading count is compared with the download limit, and ConfirmedDateTime is raised;
 * the subscriber then reads FromTime, ToTime, DownloadAll, RealTime and IsCancel.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;
using DMSShare;
using DeviceClient.Util;
using Culture = DeviceClient.Util.Culture;
namespace DeviceClient 
{
	public class frm_Time_Range : Form
	{
		//----------------------------------------------------------------
		//Field
		//----------------------------------------------------------------
		private DateTime _dtmFromDate;
		private DateTime _dtmToDate;

		private bool _blnIsCancel;
		private bool _blnRealTime;
		/// <summary>
		/// Raised only from the OK handler, and only when the from time is not after the to time.
		/// The form does not close itself on OK, so the subscriber decides what follows.
		/// </summary>
		public event EventHandler ConfirmedDateTime;
		private DeviceVO _deviceVO;
		private bool _haveRealTime;
		private IContainer components;
		private Label lblFrom;
		private Label lblTo;
		private Button btnConfirm;
		private DateTimePicker dtp_from;
		private DateTimePicker dtp_to;
		private Button btnCancel;
		private ProgressBar pb_progress;
		private Timer ti_Timer;
		private GroupBox gbRange;
		private RadioButton rbDownloadAll;
		private RadioButton rbRange;
		private RadioButton chkRealTime;
		private Label lblConnected;
		private Label lblLatestData;
		private Label lblEarliestData;
		private Label lblLatestDate;
		private Label lblEarliestDate;

		//----------------------------------------------------------------
		//Constructor
		//----------------------------------------------------------------	
		public frm_Time_Range(DeviceVO deviceVO)
		{
			InitializeComponent();
			Culture.ChangeLanguage(this);
			dtp_to.Value = DateTime.Now.AddHours(1);
			dtp_from.Value = DateTime.Now.AddDays(-1);
			_deviceVO = deviceVO;
			// Runs the timer handler once at once, so the device record and the connection label
			// are current before the first one-second tick.
			ti_Timer_Tick(null, null);
			chkRealTime.Visible = false;
			rbRange.Checked = true;
			this.rbDownloadAll.Text = Culture.GetText(null, "PC_RANGE");
			lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
			lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
			ReloadLabel();
			// For this device definition the connection label is hidden and polling stops, so the
			// record is read only once, by the call above.
			if (deviceVO.Device_defination_id == 7)
			{
				lblConnected.Visible = false;
				ti_Timer.Enabled = false;
			}
		}

		public frm_Time_Range(DeviceVO deviceVO, bool realTime)
		{
			// Set before the timer call below, because that call re-enables the real-time choice
			// only when this flag is true and the device is connected.
			_haveRealTime = realTime;
			InitializeComponent();
			Culture.ChangeLanguage(this);
			dtp_to.Value = DateTime.Now.AddHours(1);
			dtp_from.Value = DateTime.Now.AddDays(-1);
			_deviceVO = deviceVO;
			ti_Timer_Tick(null, null);
			chkRealTime.Visible = true;
			chkRealTime.Enabled = realTime;
			this.rbDownloadAll.Text = Culture.GetText(null, "PC_RANGE");
			lblEarliestData.Text = Culture.GetText(null, "EARLIEST_DATA") + ":";
			lblLatestData.Text = Culture.GetText(null, "LATEST_DATA") + ":";
			ReloadLabel();
		}

		//----------------------------------------------------------------
		//Method
		//----------------------------------------------------------------

		public void ReloadLabel()
		{
			rbRange.Checked = true;
			using (SQLiteConnection sqLiteoConn = DBConnUtil.Instance().GetConn())
			{
				Device_readingDAO devicedao = new Device_readingDAO(sqLiteoConn);
				DateTime FirstDate = devicedao.GetFirstRecordTime(_deviceVO.Device_id);
				DateTime LastDate = devicedao.GetLastRecordTime(_deviceVO.Device_id);
				// A first-record year of 1900 is taken as no stored readings. Both labels then
				// keep their current text, which starts as N/A.
				if (FirstDate.Year != 1900)
				{
					lblEarliestDate.Text = FirstDate.ToString("dd-MM-yyyy HH:mm:ss");
					lblLatestDate.Text = LastDate.ToString("dd-MM-yyyy HH:mm:ss");
				}
			}

			// In real-time mode the latest label shows the localized current-time text in place of
			// a stored timestamp.
			if (GeneralHelper.inRealTimeMode(_deviceVO))
			{
				lblLatestDate.Text = Culture.GetText(null, "CURRENTTIME");
			}

			if (!chkRealTime.Enabled)
			{
				rbRange.Checked = true;
			}
		}
		public void disableForm(bool disable)
		{
			if (disable)
			{
				btnCancel.Enabled = false;
				btnConfirm.Enabled = false;
				pb_progress.Visible = true;
			}
			else
			{
				btnCancel.Enabled = true;
				btnConfirm.Enabled = true;
				pb_progress.Visible = false;
			}
		}

		private void frm_Time_Range_Load(object sender, EventArgs e)
		{

		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			_blnIsCancel = true;
			Close();
		}
		/// <summary>
		/// The next timer tick disables the option again if the device reports as disconnected.
		/// </summary>
		public void updateRealTimeOption(bool option)
		{
			_haveRealTime = option;
			chkRealTime.Enabled = option;
		}
		private void btnConfirm_Click(object sender, EventArgs e)
		{
			bool blnIsValid = true;
			_blnIsCancel = false;
			_dtmFromDate = dtp_from.Value;
			_dtmToDate = dtp_to.Value;
			_blnRealTime = chkRealTime.Checked;
			// A reversed span shows a message and raises no event. Equal times pass.
			if (_dtmFromDate > _dtmToDate)
			{
				blnIsValid = false;
				MessageBox.Show(Culture.GetText(this,"Later"), "Device Management System");
			}
			if (blnIsValid && ConfirmedDateTime != null)
			{
				
				// When the real-time choice is selected, neither branch applies and no count is
				// made.
				if (rbRange.Checked ||rbDownloadAll.Checked)
				{
					using (SQLiteConnection sqLiteoConn = DBConnUtil.Instance().GetConn())
					{
						Device_readingDAO devicedao = new Device_readingDAO(sqLiteoConn);
						int count = 0;
						if (rbDownloadAll.Checked)
						{
							count = devicedao.CountReading(_deviceVO.Device_id, true, "", "");
						}
					else
						{
							// The range count gets the pickers' text, formatted as dd-MM-yyyy
							// HH:mm:ss by their custom format, and not their DateTime values.
							count = devicedao.CountReading(_deviceVO.Device_id, false, dtp_from.Text, dtp_to.Text);
						}
						// Going over the limit only warns. Execution falls through and the event
						// is still raised.
						if (count > StaticEnum.Reading.MaxDownload)
						{
							MessageBox.Show(string.Format(
								Culture.GetText(null, "TooMuchData"),
								StaticEnum.Reading.MaxDownload, StaticEnum.Reading.MaxDownload), "DMS");
						}
					}
				}
				ConfirmedDateTime(sender, e);
			}
		}

		//----------------------------------------------------------------
		//Properties
		//----------------------------------------------------------------
		public DateTime FromTime
		{
			// Holds the value captured at the last OK click, not the picker's live value. It stays
			// the default DateTime until then.
			get { return _dtmFromDate; }
		}

		public DateTime ToTime
		{
			get { return _dtmToDate; }
		}

		public bool DownloadAll
		{
			get { return rbDownloadAll.Checked; }
		}

		public bool IsCancel
		{
			// True only after Cancel. Each OK click resets it to false.
			get { return _blnIsCancel; }
		}
		public bool RealTime
		{
			get { return _blnRealTime; }
		}
		#region Init components
		private void chkRealTime_CheckedChanged(object sender, EventArgs e)
		{
			if (chkRealTime.Checked)
			{
				dtp_from.Enabled = false;
				dtp_to.Enabled = false;
				chkRealTime.Checked = false;
			}
			else
			{
				dtp_from.Enabled = true;
				dtp_to.Enabled = true;
			}
		}

		private void dtp_to_ValueChanged(object sender, EventArgs e)
		{

		}

		private void ti_Timer_Tick(object sender, EventArgs e)
		{
            // Any failure while reading the device is swallowed. The labels and the real-time
            // choice stay as they were until a later tick succeeds.
            try
            {
                using (SQLiteConnection sqLiteConn = DBConnUtil.Instance().GetConn())
                {
                    DeviceDAO devicedao = new DeviceDAO(sqLiteConn);
                    // The reloaded record replaces _deviceVO, so ReloadLabel and the OK handler
                    // use the latest copy.
                    _deviceVO = devicedao.Get(_deviceVO.Device_id);
                    // A status other than 1 unchecks and disables the real-time choice. Otherwise
                    // the choice is re-enabled only when the form was built with real time
                    // allowed.
                    if (_deviceVO.Device_status != 1)
                    {
                        chkRealTime.Checked = false;
                        chkRealTime.Enabled = false;
                        lblConnected.Text = Culture.GetText(null, "DeviceDisconnect");
                    }
                    else
                    {
                        if (_haveRealTime)
                        {
                            chkRealTime.Enabled = true;
                        }
                        lblConnected.Text = Culture.GetText(null, "DeviceConnect");
                    }
                }
            }
            catch { }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Lays out the controls. The timer is created enabled with a 1000 ms interval, Cancel
		/// carries DialogResult.Cancel, and OK is the accept button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblFrom = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.btnConfirm = new System.Windows.Forms.Button();
			this.dtp_from = new System.Windows.Forms.DateTimePicker();
			this.dtp_to = new System.Windows.Forms.DateTimePicker();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pb_progress = new System.Windows.Forms.ProgressBar();
			this.ti_Timer = new System.Windows.Forms.Timer(this.components);
			this.gbRange = new System.Windows.Forms.GroupBox();
			this.lblLatestDate = new System.Windows.Forms.Label();
			this.lblEarliestDate = new System.Windows.Forms.Label();
			this.lblLatestData = new System.Windows.Forms.Label();
			this.lblEarliestData = new System.Windows.Forms.Label();
			this.chkRealTime = new System.Windows.Forms.RadioButton();
			this.rbDownloadAll = new System.Windows.Forms.RadioButton();
			this.rbRange = new System.Windows.Forms.RadioButton();
			this.lblConnected = new System.Windows.Forms.Label();
			this.gbRange.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblFrom
			// 
			this.lblFrom.AutoSize = true;
			this.lblFrom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFrom.Location = new System.Drawing.Point(40, 59);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(42, 16);
			this.lblFrom.TabIndex = 2;
			this.lblFrom.Text = "From:";
			// 
			// lblTo
			// 
			this.lblTo.AutoSize = true;
			this.lblTo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTo.Location = new System.Drawing.Point(377, 59);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(26, 16);
			this.lblTo.TabIndex = 3;
			this.lblTo.Text = "To:";
			// 
			// btnConfirm
			// 
			this.btnConfirm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnConfirm.Location = new System.Drawing.Point(449, 170);
			this.btnConfirm.Name = "btnConfirm";
			this.btnConfirm.Size = new System.Drawing.Size(75, 23);
			this.btnConfirm.TabIndex = 10;
			this.btnConfirm.Text = "OK";
			this.btnConfirm.UseVisualStyleBackColor = true;
			this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
			// 
			// dtp_from
			// 
			this.dtp_from.CustomFormat = "dd-MM-yyyy HH:mm:ss";
			this.dtp_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtp_from.Location = new System.Drawing.Point(157, 57);
			this.dtp_from.Name = "dtp_from";
			this.dtp_from.Size = new System.Drawing.Size(143, 20);
			this.dtp_from.TabIndex = 12;
			// 
			// dtp_to
			// 
			this.dtp_to.CustomFormat = "dd-MM-yyyy HH:mm:ss";
			this.dtp_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtp_to.Location = new System.Drawing.Point(409, 57);
			this.dtp_to.Name = "dtp_to";
			this.dtp_to.Size = new System.Drawing.Size(143, 20);
			this.dtp_to.TabIndex = 12;
			this.dtp_to.ValueChanged += new System.EventHandler(this.dtp_to_ValueChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Location = new System.Drawing.Point(530, 170);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// pb_progress
			// 
			this.pb_progress.Location = new System.Drawing.Point(16, 178);
			this.pb_progress.Name = "pb_progress";
			this.pb_progress.Size = new System.Drawing.Size(247, 15);
			this.pb_progress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.pb_progress.TabIndex = 14;
			this.pb_progress.Visible = false;
			// 
			// ti_Timer
			// 
			this.ti_Timer.Enabled = true;
			this.ti_Timer.Interval = 1000;
			this.ti_Timer.Tick += new System.EventHandler(this.ti_Timer_Tick);
			// 
			// gbRange
			// 
			this.gbRange.Controls.Add(this.lblLatestDate);
			this.gbRange.Controls.Add(this.lblEarliestDate);
			this.gbRange.Controls.Add(this.lblLatestData);
			this.gbRange.Controls.Add(this.lblEarliestData);
			this.gbRange.Controls.Add(this.chkRealTime);
			this.gbRange.Controls.Add(this.rbDownloadAll);
			this.gbRange.Controls.Add(this.rbRange);
			this.gbRange.Controls.Add(this.dtp_to);
			this.gbRange.Controls.Add(this.lblFrom);
			this.gbRange.Controls.Add(this.lblTo);
			this.gbRange.Controls.Add(this.dtp_from);
			this.gbRange.Location = new System.Drawing.Point(12, 12);
			this.gbRange.Name = "gbRange";
			this.gbRange.Size = new System.Drawing.Size(593, 130);
			this.gbRange.TabIndex = 16;
			this.gbRange.TabStop = false;
			this.gbRange.Text = "Display/Plot Data ";
			// 
			// lblLatestDate
			// 
			this.lblLatestDate.Location = new System.Drawing.Point(470, 29);
			this.lblLatestDate.Name = "lblLatestDate";
			this.lblLatestDate.Size = new System.Drawing.Size(106, 13);
			this.lblLatestDate.TabIndex = 15;
			this.lblLatestDate.Text = "N/A";
			// 
			// lblEarliestDate
			// 
			this.lblEarliestDate.Location = new System.Drawing.Point(259, 29);
			this.lblEarliestDate.Name = "lblEarliestDate";
			this.lblEarliestDate.Size = new System.Drawing.Size(106, 13);
			this.lblEarliestDate.TabIndex = 15;
			this.lblEarliestDate.Text = "N/A";
			// 
			// lblLatestData
			// 
			this.lblLatestData.Location = new System.Drawing.Point(367, 29);
			this.lblLatestData.Name = "lblLatestData";
			this.lblLatestData.Size = new System.Drawing.Size(97, 13);
			this.lblLatestData.TabIndex = 14;
			this.lblLatestData.Text = "Latest data:";
			this.lblLatestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblEarliestData
			// 
			this.lblEarliestData.Location = new System.Drawing.Point(154, 29);
			this.lblEarliestData.Name = "lblEarliestData";
			this.lblEarliestData.Size = new System.Drawing.Size(99, 13);
			this.lblEarliestData.TabIndex = 14;
			this.lblEarliestData.Text = "Earliest data:";
			this.lblEarliestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkRealTime
			// 
			this.chkRealTime.AutoSize = true;
			this.chkRealTime.Location = new System.Drawing.Point(20, 93);
			this.chkRealTime.Name = "chkRealTime";
			this.chkRealTime.Size = new System.Drawing.Size(99, 17);
			this.chkRealTime.TabIndex = 13;
			this.chkRealTime.Text = "Real Time Data";
			this.chkRealTime.UseVisualStyleBackColor = true;
			// 
			// rbDownloadAll
			// 
			this.rbDownloadAll.AutoSize = true;
			this.rbDownloadAll.Location = new System.Drawing.Point(20, 27);
			this.rbDownloadAll.Name = "rbDownloadAll";
			this.rbDownloadAll.Size = new System.Drawing.Size(114, 17);
			this.rbDownloadAll.TabIndex = 0;
			this.rbDownloadAll.TabStop = true;
			this.rbDownloadAll.Text = "PC Storage Range";
			this.rbDownloadAll.UseVisualStyleBackColor = true;
			// 
			// rbRange
			// 
			this.rbRange.AutoSize = true;
			this.rbRange.Checked = true;
			this.rbRange.Location = new System.Drawing.Point(20, 61);
			this.rbRange.Name = "rbRange";
			this.rbRange.Size = new System.Drawing.Size(14, 13);
			this.rbRange.TabIndex = 0;
			this.rbRange.TabStop = true;
			this.rbRange.UseVisualStyleBackColor = true;
			// 
			// lblConnected
			// 
			this.lblConnected.Location = new System.Drawing.Point(13, 154);
			this.lblConnected.Name = "lblConnected";
			this.lblConnected.Size = new System.Drawing.Size(135, 16);
			this.lblConnected.TabIndex = 18;
			this.lblConnected.Text = "Disconnected";
			// 
			// frm_Time_Range
			// 
			this.AcceptButton = this.btnConfirm;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(617, 207);
			this.Controls.Add(this.lblConnected);
			this.Controls.Add(this.gbRange);
			this.Controls.Add(this.pb_progress);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnConfirm);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "frm_Time_Range";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select Time Range";
			this.Load += new System.EventHandler(this.frm_Time_Range_Load);
			this.gbRange.ResumeLayout(false);
			this.gbRange.PerformLayout();
			this.ResumeLayout(false);

		} 
		#endregion
	}
}

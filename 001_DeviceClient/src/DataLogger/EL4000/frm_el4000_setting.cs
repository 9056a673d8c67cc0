/*
 * Implements a dialog that edits one data logger's settings and stores them. The constructor
 * either loads the settings from the device's JSON `Device_setting` or uses defaults, and
 * `InitControl` copies them into the controls. The Setup and Save buttons both call `SetupDevice`.
 * That method normalises and range-checks the two tariffs, then has `CreateSetCommand` write the
 * settings back to the device row and queue a SET command. Setup also writes a 20-byte binary file
 * through `ExportTXT`. The fields `dateFormat`, `timeFormat`, `currency` and `loggerID` mirror the
 * controls through event handlers, and `ExportTXT` reads them directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DMSShare.Data;
using DMSShare.Data.DAO;
using System.IO;
using DMSShare.Data.VO;
using Newtonsoft.Json;
using DMSShare.Util;
using Newtonsoft.Json.Linq;
using Util = DeviceClient.Util;
using log4net;
using log4net.Config;
using DMSShare.Device.DataLogger;

namespace DeviceClient.DataLogger.EL4000
{
    public class frm_el4000_setting : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbBasicSettings;
        private System.Windows.Forms.ComboBox cboCurrency;
        private System.Windows.Forms.TextBox txtLoggerName;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.Label lblLoggerName;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer timCurrentTimer;
        private System.Windows.Forms.TextBox textBoxTariff1;
        private System.Windows.Forms.Label lblTariff1;
        private System.Windows.Forms.TextBox textBoxTariff2;
        private System.Windows.Forms.Label lblTariff2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBoxLoggerID;
        private System.Windows.Forms.Label lblLoggerID;
        private System.Windows.Forms.DateTimePicker dtpCurrentTime;
        private System.Windows.Forms.CheckBox chkUseSystemTime;
        private System.Windows.Forms.Label lblCurrentTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbtnmmddyyyy;
        private System.Windows.Forms.RadioButton rbtnddmmyyyy;
        private System.Windows.Forms.Label lblDateFormat;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbtnTimeFormat24;
        private System.Windows.Forms.RadioButton rbtnTimeFormat12;
        private System.Windows.Forms.Label lblTimeFormat;
        private System.Windows.Forms.Button btnSave;

        private log4net.ILog _logger = DeviceClient.Util.LoggerManager.Instance().GetLogger(typeof(frm_el4000_setting));
        /// <summary>
        /// The decimal separator of the current culture, taken from how 0.0 is formatted: "0.0"
        /// gives '.', and "0,0" gives ','. Tariff text is rewritten to use it so that parsing and
        /// formatting agree.
        /// </summary>
        private char float_sign = string.Format("{0:0.0}", 0.0)[1];
        /// <summary>
        /// The settings object loaded or defaulted by the constructor; `btnDefault_Click` resets it
        /// in place.
        /// </summary>
        private EL4000Type _el4000Type;
        private DeviceVO _deviceVO;
        /// <summary>
        /// 1 means day-first and 2 means month-first, matching the codes written by
        /// `EL4000FromValue` and read by `InitControl`.
        /// </summary>
        private int dateFormat = 1;
        /// <summary>
        /// 2 means 24-hour and 1 means 12-hour, the same coding as the settings object.
        /// </summary>
        private int timeFormat = 2;
        private int _loggerID = 0;
        /// <summary>
        /// The bit-style code for the chosen currency, one of 1, 2, 4 or 8, set from the combo box
        /// index by `cboCurrency_SelectedIndexChanged`.
        /// </summary>
        private int currency;
        /// <summary>
        /// Kept only so that `EL4000FromValue` can write the loaded value back unchanged; no
        /// control edits it.
        /// </summary>
        private string downloadPath;

        public int loggerID
        {

            get
            {
                return _loggerID;
            }

            // The setter also moves the combo box, whose items are 0 to 9, so the value doubles as
            // the selected index; a value outside 0 to 9 makes `SelectedIndex` throw.
            set
            {
                _loggerID = value;
                comboBoxLoggerID.SelectedIndex = _loggerID;
            }
        }

        public frm_el4000_setting(String device_label, DeviceVO deviceVO)
        {
            InitializeComponent();
            Util.Culture.ChangeLanguage(this);

            // The combo boxes must be filled first, because `InitControl` sets `SelectedIndex` on
            // both of them.
            initComboBox();
            this._deviceVO = deviceVO;
            if (string.IsNullOrEmpty(_deviceVO.Device_setting))
            {
                _el4000Type = new EL4000Type();
                _el4000Type.SetDefaultValue();
                InitControl(_el4000Type, false);
            }
            else
            {
                // Any JSON fields that are missing keep whatever values the `EL4000Type`
                // constructor gives them.
                _el4000Type = (EL4000Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(EL4000Type));
                this.downloadPath = _el4000Type.downloadPath;
                InitControl(_el4000Type, true);
            }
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
        /// Creates, lays out and wires every control. The Setup button is the `AcceptButton` and
        /// Close is the `CancelButton`, so Enter runs `SetupDevice(false)` and Esc closes the
        /// dialog. The timer starts enabled at a 1000 ms interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_el4000_setting));
            this.gbBasicSettings = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbtnTimeFormat24 = new System.Windows.Forms.RadioButton();
            this.rbtnTimeFormat12 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbtnmmddyyyy = new System.Windows.Forms.RadioButton();
            this.rbtnddmmyyyy = new System.Windows.Forms.RadioButton();
            this.dtpCurrentTime = new System.Windows.Forms.DateTimePicker();
            this.lblTimeFormat = new System.Windows.Forms.Label();
            this.chkUseSystemTime = new System.Windows.Forms.CheckBox();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.comboBoxLoggerID = new System.Windows.Forms.ComboBox();
            this.cboCurrency = new System.Windows.Forms.ComboBox();
            this.textBoxTariff2 = new System.Windows.Forms.TextBox();
            this.textBoxTariff1 = new System.Windows.Forms.TextBox();
            this.txtLoggerName = new System.Windows.Forms.TextBox();
            this.lblLoggerID = new System.Windows.Forms.Label();
            this.lblTariff2 = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblTariff1 = new System.Windows.Forms.Label();
            this.lblLoggerName = new System.Windows.Forms.Label();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timCurrentTimer = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.gbBasicSettings.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbBasicSettings
            // 
            this.gbBasicSettings.Controls.Add(this.panel2);
            this.gbBasicSettings.Controls.Add(this.panel1);
            this.gbBasicSettings.Controls.Add(this.dtpCurrentTime);
            this.gbBasicSettings.Controls.Add(this.lblTimeFormat);
            this.gbBasicSettings.Controls.Add(this.chkUseSystemTime);
            this.gbBasicSettings.Controls.Add(this.lblDateFormat);
            this.gbBasicSettings.Controls.Add(this.lblCurrentTime);
            this.gbBasicSettings.Controls.Add(this.comboBoxLoggerID);
            this.gbBasicSettings.Controls.Add(this.cboCurrency);
            this.gbBasicSettings.Controls.Add(this.textBoxTariff2);
            this.gbBasicSettings.Controls.Add(this.textBoxTariff1);
            this.gbBasicSettings.Controls.Add(this.txtLoggerName);
            this.gbBasicSettings.Controls.Add(this.lblLoggerID);
            this.gbBasicSettings.Controls.Add(this.lblTariff2);
            this.gbBasicSettings.Controls.Add(this.lblCurrency);
            this.gbBasicSettings.Controls.Add(this.lblTariff1);
            this.gbBasicSettings.Controls.Add(this.lblLoggerName);
            this.gbBasicSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbBasicSettings.Location = new System.Drawing.Point(8, 8);
            this.gbBasicSettings.Name = "gbBasicSettings";
            this.gbBasicSettings.Size = new System.Drawing.Size(483, 312);
            this.gbBasicSettings.TabIndex = 0;
            this.gbBasicSettings.TabStop = false;
            this.gbBasicSettings.Text = "Basic Settings";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbtnTimeFormat24);
            this.panel2.Controls.Add(this.rbtnTimeFormat12);
            this.panel2.Location = new System.Drawing.Point(165, 97);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(305, 27);
            this.panel2.TabIndex = 6;
            // 
            // rbtnTimeFormat24
            // 
            this.rbtnTimeFormat24.AutoSize = true;
            this.rbtnTimeFormat24.Checked = true;
            this.rbtnTimeFormat24.Location = new System.Drawing.Point(3, 3);
            this.rbtnTimeFormat24.Name = "rbtnTimeFormat24";
            this.rbtnTimeFormat24.Size = new System.Drawing.Size(69, 20);
            this.rbtnTimeFormat24.TabIndex = 0;
            this.rbtnTimeFormat24.TabStop = true;
            this.rbtnTimeFormat24.Text = "24-hour";
            this.rbtnTimeFormat24.UseVisualStyleBackColor = true;
            this.rbtnTimeFormat24.CheckedChanged += new System.EventHandler(this.rbtnTimeFormat24_CheckedChanged);
            // 
            // rbtnTimeFormat12
            // 
            this.rbtnTimeFormat12.AutoSize = true;
            this.rbtnTimeFormat12.Location = new System.Drawing.Point(151, 3);
            this.rbtnTimeFormat12.Name = "rbtnTimeFormat12";
            this.rbtnTimeFormat12.Size = new System.Drawing.Size(69, 20);
            this.rbtnTimeFormat12.TabIndex = 1;
            this.rbtnTimeFormat12.Text = "12-hour";
            this.rbtnTimeFormat12.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbtnmmddyyyy);
            this.panel1.Controls.Add(this.rbtnddmmyyyy);
            this.panel1.Location = new System.Drawing.Point(165, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(305, 27);
            this.panel1.TabIndex = 4;
            // 
            // rbtnmmddyyyy
            // 
            this.rbtnmmddyyyy.AutoSize = true;
            this.rbtnmmddyyyy.Location = new System.Drawing.Point(151, 4);
            this.rbtnmmddyyyy.Name = "rbtnmmddyyyy";
            this.rbtnmmddyyyy.Size = new System.Drawing.Size(98, 20);
            this.rbtnmmddyyyy.TabIndex = 1;
            this.rbtnmmddyyyy.Text = "mm/dd/yyyy";
            this.rbtnmmddyyyy.UseVisualStyleBackColor = true;
            this.rbtnmmddyyyy.CheckedChanged += new System.EventHandler(this.rbtnmmddyyyy_CheckedChanged);
            // 
            // rbtnddmmyyyy
            // 
            this.rbtnddmmyyyy.AutoSize = true;
            this.rbtnddmmyyyy.Checked = true;
            this.rbtnddmmyyyy.Location = new System.Drawing.Point(3, 3);
            this.rbtnddmmyyyy.Name = "rbtnddmmyyyy";
            this.rbtnddmmyyyy.Size = new System.Drawing.Size(98, 20);
            this.rbtnddmmyyyy.TabIndex = 0;
            this.rbtnddmmyyyy.TabStop = true;
            this.rbtnddmmyyyy.Text = "dd/mm/yyyy";
            this.rbtnddmmyyyy.UseVisualStyleBackColor = true;
            // 
            // dtpCurrentTime
            // 
            this.dtpCurrentTime.CustomFormat = "dd-MM-yyyy HH:mm";
            this.dtpCurrentTime.Enabled = false;
            this.dtpCurrentTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCurrentTime.Location = new System.Drawing.Point(165, 29);
            this.dtpCurrentTime.Name = "dtpCurrentTime";
            this.dtpCurrentTime.Size = new System.Drawing.Size(129, 22);
            this.dtpCurrentTime.TabIndex = 1;
            // 
            // lblTimeFormat
            // 
            this.lblTimeFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeFormat.Location = new System.Drawing.Point(10, 101);
            this.lblTimeFormat.Name = "lblTimeFormat";
            this.lblTimeFormat.Size = new System.Drawing.Size(149, 19);
            this.lblTimeFormat.TabIndex = 5;
            this.lblTimeFormat.Text = "Time Format:";
            this.lblTimeFormat.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // chkUseSystemTime
            // 
            this.chkUseSystemTime.AutoSize = true;
            this.chkUseSystemTime.Checked = true;
            this.chkUseSystemTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseSystemTime.Location = new System.Drawing.Point(300, 30);
            this.chkUseSystemTime.Name = "chkUseSystemTime";
            this.chkUseSystemTime.Size = new System.Drawing.Size(131, 20);
            this.chkUseSystemTime.TabIndex = 2;
            this.chkUseSystemTime.Text = "Use System Time";
            this.chkUseSystemTime.UseVisualStyleBackColor = true;
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateFormat.Location = new System.Drawing.Point(10, 66);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.Size = new System.Drawing.Size(149, 19);
            this.lblDateFormat.TabIndex = 3;
            this.lblDateFormat.Text = "Date Format:";
            this.lblDateFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrentTime
            // 
            this.lblCurrentTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentTime.Location = new System.Drawing.Point(10, 31);
            this.lblCurrentTime.Name = "lblCurrentTime";
            this.lblCurrentTime.Size = new System.Drawing.Size(149, 19);
            this.lblCurrentTime.TabIndex = 0;
            this.lblCurrentTime.Text = "Time";
            this.lblCurrentTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxLoggerID
            // 
            this.comboBoxLoggerID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLoggerID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxLoggerID.FormattingEnabled = true;
            this.comboBoxLoggerID.ImeMode = System.Windows.Forms.ImeMode.On;
            this.comboBoxLoggerID.Location = new System.Drawing.Point(165, 168);
            this.comboBoxLoggerID.Name = "comboBoxLoggerID";
            this.comboBoxLoggerID.Size = new System.Drawing.Size(104, 24);
            this.comboBoxLoggerID.TabIndex = 10;
            // 
            // cboCurrency
            // 
            this.cboCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCurrency.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCurrency.FormattingEnabled = true;
            this.cboCurrency.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cboCurrency.Location = new System.Drawing.Point(165, 203);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(104, 24);
            this.cboCurrency.TabIndex = 12;
            this.cboCurrency.SelectedIndexChanged += new System.EventHandler(this.cboCurrency_SelectedIndexChanged);
            // 
            // textBoxTariff2
            // 
            this.textBoxTariff2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTariff2.Location = new System.Drawing.Point(164, 274);
            this.textBoxTariff2.MaxLength = 15;
            this.textBoxTariff2.Name = "textBoxTariff2";
            this.textBoxTariff2.Size = new System.Drawing.Size(104, 22);
            this.textBoxTariff2.TabIndex = 16;
            this.textBoxTariff2.Leave += new System.EventHandler(this.textBoxTariff2_Leave);
            // 
            // textBoxTariff1
            // 
            this.textBoxTariff1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTariff1.Location = new System.Drawing.Point(165, 239);
            this.textBoxTariff1.MaxLength = 15;
            this.textBoxTariff1.Name = "textBoxTariff1";
            this.textBoxTariff1.Size = new System.Drawing.Size(104, 22);
            this.textBoxTariff1.TabIndex = 14;
            this.textBoxTariff1.Leave += new System.EventHandler(this.textBoxTariff1_Leave);
            // 
            // txtLoggerName
            // 
            this.txtLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoggerName.Location = new System.Drawing.Point(165, 134);
            this.txtLoggerName.MaxLength = 15;
            this.txtLoggerName.Name = "txtLoggerName";
            this.txtLoggerName.Size = new System.Drawing.Size(200, 22);
            this.txtLoggerName.TabIndex = 8;
            // 
            // lblLoggerID
            // 
            this.lblLoggerID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggerID.Location = new System.Drawing.Point(10, 171);
            this.lblLoggerID.Name = "lblLoggerID";
            this.lblLoggerID.Size = new System.Drawing.Size(149, 19);
            this.lblLoggerID.TabIndex = 9;
            this.lblLoggerID.Text = "Logger ID";
            this.lblLoggerID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTariff2
            // 
            this.lblTariff2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTariff2.Location = new System.Drawing.Point(10, 276);
            this.lblTariff2.Name = "lblTariff2";
            this.lblTariff2.Size = new System.Drawing.Size(149, 19);
            this.lblTariff2.TabIndex = 15;
            this.lblTariff2.Text = "Tariff 2";
            this.lblTariff2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrency
            // 
            this.lblCurrency.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrency.Location = new System.Drawing.Point(10, 206);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(149, 19);
            this.lblCurrency.TabIndex = 11;
            this.lblCurrency.Text = "Currency";
            this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTariff1
            // 
            this.lblTariff1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTariff1.Location = new System.Drawing.Point(10, 241);
            this.lblTariff1.Name = "lblTariff1";
            this.lblTariff1.Size = new System.Drawing.Size(149, 19);
            this.lblTariff1.TabIndex = 13;
            this.lblTariff1.Text = "Tariff 1";
            this.lblTariff1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoggerName
            // 
            this.lblLoggerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggerName.Location = new System.Drawing.Point(10, 136);
            this.lblLoggerName.Name = "lblLoggerName";
            this.lblLoggerName.Size = new System.Drawing.Size(149, 19);
            this.lblLoggerName.TabIndex = 7;
            this.lblLoggerName.Text = "Logger Name";
            this.lblLoggerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(176, 326);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 2;
            this.btnDefault.Text = "Defualt";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(336, 326);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(75, 23);
            this.btnSetup.TabIndex = 1;
            this.btnSetup.Text = "Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(416, 326);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // timCurrentTimer
            // 
            this.timCurrentTimer.Enabled = true;
            this.timCurrentTimer.Interval = 1000;
            this.timCurrentTimer.Tick += new System.EventHandler(this.timCurrentTimer_Tick);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(95, 326);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Export";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(255, 326);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frm_el4000_setting
            // 
            this.AcceptButton = this.btnSetup;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(503, 355);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.gbBasicSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_el4000_setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.frm_dl120_setting_Load);
            this.gbBasicSettings.ResumeLayout(false);
            this.gbBasicSettings.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The logger ID items are the integers 0 to 9, so the index equals the item value. The
        /// currency order Pound, SFr, $, Euro is the index order that the 1/2/4/8 codes map onto.
        /// </summary>
        private void initComboBox()
        {
            this.comboBoxLoggerID.Items.Clear();
            for (int i = 0; i < 10; i++)
            {
                this.comboBoxLoggerID.Items.Add(i);
            }
            this.comboBoxLoggerID.SelectedIndex = 0;
            this.cboCurrency.Items.Clear();
            this.cboCurrency.Items.Add("Pound");
            this.cboCurrency.Items.Add("SFr");
            this.cboCurrency.Items.Add("$");
            this.cboCurrency.Items.Add("Euro");
            this.cboCurrency.SelectedIndex = 0;
        }

        /// <summary>
        /// `isSkipExport` true means Save: store the settings and queue the command only. False
        /// means Setup: do the same, then ask for a .bin file and close the form once the export
        /// succeeds.
        /// </summary>
        protected void SetupDevice(Boolean isSkipExport)
        {
            if (this.textBoxTariff1.Text != "" && this.textBoxTariff2.Text != "")
            {
                // Both ',' and '.' are turned into the culture separator, so either may be typed.
                // For example, "1,5" on a '.' culture becomes "1.5", and then "1.500" below.
                this.textBoxTariff1.Text = this.textBoxTariff1.Text.Replace(',', float_sign);
                this.textBoxTariff2.Text = this.textBoxTariff2.Text.Replace(',', float_sign);

                this.textBoxTariff1.Text = this.textBoxTariff1.Text.Replace('.', float_sign);
                this.textBoxTariff2.Text = this.textBoxTariff2.Text.Replace('.', float_sign);


                // Reformatting to three decimals fixes the text layout that `ExportTXT` relies on:
                // one integer digit, the separator, then three digits.
                this.textBoxTariff1.Text = GeneralHelper.ToDoubleNormal(textBoxTariff1.Text, 0).ToString("0.000");
                this.textBoxTariff2.Text = GeneralHelper.ToDoubleNormal(textBoxTariff2.Text, 0).ToString("0.000");
                double dT1 = GeneralHelper.ToDoubleNormal(textBoxTariff1.Text, 0);
                double dT2 = GeneralHelper.ToDoubleNormal(textBoxTariff2.Text, 0);

                // Only values from 0 up to but not including 10 go on to be stored; a value such
                // as 10.000 would need two integer digits.
                if ((dT1 < 0 || dT1 >= 10) || (dT2 < 0 || dT2 >= 10))
                {
                    if (dT1 >= 10)
                    {
                        MessageBox.Show(Util.Culture.GetText(null, "frm_el4000_setting_Tariffs1"), Util.Culture.GetText(null, "DMS"));
                        this.textBoxTariff1.Focus();
                    }
                    if (dT2 >= 10)
                    {
                        MessageBox.Show(Util.Culture.GetText(null, "frm_el4000_setting_Tariffs2"), Util.Culture.GetText(null, "DMS"));
                        this.textBoxTariff2.Focus();
                    }
                }
                else
                {
                    // The device row and the SET command are written before the file dialog opens,
                    // so cancelling the dialog still keeps the stored settings.
                    CreateSetCommand();
                    if (isSkipExport)
                    {
                        MessageBox.Show(Util.Culture.GetText(null, "frm_el4000_setting_Saved"), Util.Culture.GetText(null, "DMS"));
                    }
                    else
                    {
                        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                        saveFileDialog1.FileName = "setupel3.bin";
                        saveFileDialog1.Filter = ".bin file (*.bin) | *.bin";
                        SaveFileDialog saveFileDialogOut = saveFileDialog1;
                        if (saveFileDialogOut.ShowDialog() == DialogResult.OK)
                        {
                            if (ExportTXT(saveFileDialogOut.FileName))
                            {
                                this.Visible = false;
                                this.Close();
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(Util.Culture.GetText(null, "frm_el4000_setting_Tariffs"), Util.Culture.GetText(null, "DMS"));
                if (this.textBoxTariff1.Text == "")
                {
                    this.textBoxTariff1.Focus();
                }
                if (this.textBoxTariff2.Text == "")
                {
                    this.textBoxTariff2.Focus();
                }
            }

        }
        /// <summary>
        /// Resets the shared settings object to its defaults and reloads the controls. The logger
        /// name still comes from the device alias, because `InitControl` reads it from `_deviceVO`.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            _el4000Type.SetDefaultValue();
            InitControl(_el4000Type, true);
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            SetupDevice(false);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SetupDevice(true);
        }

        /// <summary>
        /// Maps index 0 to 3 onto the codes 1, 2, 4 and 8; `EL4000FromValue` uses the same mapping
        /// and `InitControl` the reverse.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCurrency.SelectedIndex == 0)
            {
                currency = 1;
            }
            else if (cboCurrency.SelectedIndex == 1)
            {
                currency = 2;
            }
            else if (cboCurrency.SelectedIndex == 2)
            {
                currency = 4;
            }
            else if (cboCurrency.SelectedIndex == 3)
            {
                currency = 8;
            }

        }

        private void cboSampleRate_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs every second; while "Use System Time" is checked the picker follows the clock,
        /// otherwise it keeps the value loaded by `InitControl`.
        /// </summary>
        private void timCurrentTimer_Tick(object sender, EventArgs e)
        {
            if (chkUseSystemTime.Checked) dtpCurrentTime.Value = DateTime.Now;
        }

        /// <summary>
        /// The initial format string is always overwritten. For example, `dateFormat` 2 with
        /// `timeFormat` 1 gives "MM-dd-yyyy hh:mm tt".
        /// </summary>
        private void updateDateTimeFormat()
        {
            string format = "dd-MM-yyyy HH:mm";
            if (dateFormat == 1)
            {
                format = "dd-MM-yyyy";
            }
            else
            {
                format = "MM-dd-yyyy";
            }
            format += " ";
            if (timeFormat == 2)
            {
                format += "HH:mm";
            }
            else
            {
                format += "hh:mm tt";
            }
            dtpCurrentTime.CustomFormat = format;
        }

        /// <summary>
        /// Copies settings into the controls. The statements run in order inside one try, so an
        /// exception, for instance an out-of-range logger ID, leaves every later control at its
        /// previous value.
        /// </summary>
        private void InitControl(EL4000Type data, bool loadDB)
        {
            try
            {
                txtLoggerName.Text = _deviceVO.Device_alias;

                if (data != null)
                {
                    // Setting the radio buttons raises the wired `CheckedChanged` handlers, which
                    // update the format fields and the picker format; the direct assignments below
                    // then confirm the stored codes.
                    rbtnddmmyyyy.Checked = data.dateFormat == 1;
                    rbtnmmddyyyy.Checked = data.dateFormat == 2;
                    rbtnTimeFormat24.Checked = data.timeFormat == 2;
                    rbtnTimeFormat12.Checked = data.timeFormat == 1;
                    dateFormat = data.dateFormat;
                    timeFormat = data.timeFormat;
                    dtpCurrentTime.Value = data.time;
                    loggerID = data.loggerID;

                    int curr = 0;
                    // Reverses the currency code into an index; a code other than 1, 2, 4 or 8
                    // falls back to index 0, Pound.
                    switch (data.currency)
                    {
                        case 1:
                            curr = 0;
                            break;
                        case 2:
                            curr = 1;
                            break;
                        case 4:
                            curr = 2;
                            break;
                        case 8:
                            curr = 3;
                            break;
                    }
                    cboCurrency.SelectedIndex = curr;
                    textBoxTariff1.Text = data.tariff1.ToString("0.000");
                    textBoxTariff2.Text = data.tariff2.ToString("0.000");
                }

            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Writes the 20-byte settings block to `FileName` and reports success or failure in a
        /// message box. It returns false only if an exception is thrown.
        /// </summary>
        private bool ExportTXT(string FileName)
        {
            try
            {
                FileStream fs = File.Create(FileName);
                if (fs != null)
                {
                    BinaryWriter bw1 = new BinaryWriter(fs);
                    loggerID = comboBoxLoggerID.SelectedIndex;
                    // Layout: bytes 0-2 fixed, 3 logger ID, 4 time format, 5 date format, 6-10
                    // hour, minute, month, day and year minus 2000, 11 currency code, 12-15 tariff
                    // 1 digits, 16-19 tariff 2 digits. Unused bytes stay zero.
                    byte[] Cs = new byte[20];

                    int a1 = 0;
                    int a2 = 0;

                    // Position of the separator in each tariff text, or -1 when there is none;
                    // this picks one of the three branches below.
                    int pole1 = textBoxTariff1.Text.IndexOf(float_sign, 0);
                    int pole2 = textBoxTariff2.Text.IndexOf(float_sign, 0);


                    for (int i = 0; i < 20; i++)
                    {
                        Cs[i] = 0; ;
                    }
                    Cs[0] = 0xb8;
                    Cs[1] = 0xad;
                    Cs[2] = 0xf2;
                    Cs[3] = (byte)loggerID;
                    Cs[4] = (byte)timeFormat;
                    Cs[5] = (byte)dateFormat;
                    Cs[6] = (byte)this.dtpCurrentTime.Value.Hour;
                    Cs[7] = (byte)this.dtpCurrentTime.Value.Minute;
                    Cs[8] = (byte)this.dtpCurrentTime.Value.Month;
                    Cs[9] = (byte)this.dtpCurrentTime.Value.Day;
                    // Only the last two year digits fit the byte; for example, 2024 is stored as
                    // 24.
                    Cs[10] = (byte)(this.dtpCurrentTime.Value.Year - 2000);
                    Cs[11] = (byte)currency;

                    // Each tariff digit is stored as its value, not its character, by subtracting
                    // 0x30 ('0'). For "1.250" with '.': pole1 is 1, Cs[12]=1, and the loop writes
                    // Cs[13]=2, Cs[14]=5, Cs[15]=0, then stops at the text length 5.
                    if (pole1 == 0)
                    {
                        Cs[12] = 0;
                    }
                    else if (pole1 >= 1)
                    {
                        Cs[12] = (byte)(textBoxTariff1.Text[textBoxTariff1.Text.IndexOf(float_sign, 0) - 1] - (byte)0x30);
                        a1 = 1;
                        while (pole1 + a1 < textBoxTariff1.Text.Length)
                        {
                            Cs[12 + a1] = (byte)(textBoxTariff1.Text[pole1 + a1] - (byte)0x30);
                            a1++;
                        }
                    }
                    else
                    {
                        // With no separator only the first character is stored as the integer
                        // digit, and the fractional bytes stay zero.
                        Cs[12] = (byte)(textBoxTariff1.Text[0] - (byte)0x30);
                    }
                    if (pole2 == 0)
                    {
                        Cs[16] = 0;
                    }
                    else if (pole2 >= 1)
                    {
                        Cs[16] = (byte)(textBoxTariff2.Text[textBoxTariff2.Text.IndexOf(float_sign, 0) - 1] - (byte)0x30);
                        a2 = 1;
                        while (pole2 + a2 < textBoxTariff2.Text.Length)
                        {
                            Cs[16 + a2] = (byte)(textBoxTariff2.Text[pole2 + a2] - (byte)0x30);
                            a2++;
                        }
                    }
                    else
                    {
                        Cs[16] = (byte)(textBoxTariff2.Text[0] - (byte)0x30);
                    }
                    bw1.Write(Cs);
                    bw1.Close();
                    fs.Close();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(Util.Culture.GetText(null, "frm_el4000_setting_CreateFail"), Util.Culture.GetText(null, "DMS"));
                return false;
            }
            MessageBox.Show(Util.Culture.GetText(null, "frm_el4000_setting_SaveSuccess"), Util.Culture.GetText(null, "DMS"));
            return true;
        }

        /// <summary>
        /// Builds the settings object once and serialises it into both the command and the device
        /// row. The row update, `updateAlert` and the command insert all share one connection,
        /// which the using block disposes.
        /// </summary>
        private void CreateSetCommand()
        {
            CommandVO commandVO = new CommandVO();
            commandVO.Device_id = _deviceVO.Device_id;
            commandVO.Command_type = "SET";
            commandVO.Object_type = "EL4000Type";
            EL4000Type el4000Type = EL4000FromValue();
            CommandDAO commandDAO = null;
            commandVO.Command = JsonConvert.SerializeObject(el4000Type);
            using (var conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO dao = new DeviceDAO(conn);
                _deviceVO.Device_setting = JsonConvert.SerializeObject(el4000Type);
                _deviceVO.Device_alias = txtLoggerName.Text;
                dao.Update(_deviceVO);
                updateAlert(conn);
                commandDAO = new CommandDAO(conn);
                commandVO = commandDAO.Create(commandVO);
            }
        }

        private void updateAlert(System.Data.SQLite.SQLiteConnection conn)
        {
        }

        private EL4000Type EL4000FromValue()
        {
            EL4000Type el4000Type = new EL4000Type();
            el4000Type.time = this.dtpCurrentTime.Value;
            el4000Type.useSystemTime = chkUseSystemTime.Checked;
            el4000Type.dateFormat = rbtnddmmyyyy.Checked ? 1 : 2;
            el4000Type.timeFormat = rbtnTimeFormat24.Checked ? 2 : 1;
            el4000Type.loggerName = this.txtLoggerName.Text;
            // The logger ID is parsed from the selected item text; the items are the integers 0 to
            // 9 added by `initComboBox`.
            el4000Type.loggerID = Int32.Parse(comboBoxLoggerID.SelectedItem.ToString());
            switch (cboCurrency.SelectedIndex)
            {
                case 0:
                    el4000Type.currency = 1;
                    break;
                case 1:
                    el4000Type.currency = 2;
                    break;
                case 2:
                    el4000Type.currency = 4;
                    break;
                case 3:
                    el4000Type.currency = 8;
                    break;

            }
            // `double.Parse` uses the current culture, which matches the separator that
            // `SetupDevice` put into the text.
            el4000Type.tariff1 = double.Parse(textBoxTariff1.Text);
            el4000Type.tariff2 = double.Parse(textBoxTariff2.Text);
            el4000Type.downloadPath = this.downloadPath;
            return el4000Type;
        }

        private void RecordingTimeChange()
        {
        }


        private void chkUseSystemTime_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void frm_dl120_setting_Load(object sender, EventArgs e)
        {

        }

        private void lblHumidityUnitValue2_Click(object sender, EventArgs e)
        {

        }

        private void gbAlarmSettings_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only one button in each radio pair is wired; checking either button in the pair flips
        /// this one, so the handler still fires on every change.
        /// </summary>
        private void rbtnmmddyyyy_CheckedChanged(object sender, EventArgs e)
        {
            dateFormat = rbtnddmmyyyy.Checked ? 1 : 2;
            updateDateTimeFormat();
        }

        /// <summary>
        /// Fires for both the 24-hour and 12-hour buttons because they share a panel; it stores 2
        /// for 24-hour and 1 for 12-hour and refreshes the picker format.
        /// </summary>
        private void rbtnTimeFormat24_CheckedChanged(object sender, EventArgs e)
        {
            timeFormat = rbtnTimeFormat24.Checked ? 2 : 1;
            updateDateTimeFormat();
        }

        /// <summary>
        /// Shows the tariff with three decimals as soon as focus leaves the box; `SetupDevice`
        /// normalises again before storing.
        /// </summary>
        private void textBoxTariff1_Leave(object sender, EventArgs e)
        {
            this.textBoxTariff1.Text = GeneralHelper.ToDoubleNormal(textBoxTariff1.Text, 0).ToString("0.000");
        }

        private void textBoxTariff2_Leave(object sender, EventArgs e)
        {
            this.textBoxTariff2.Text = GeneralHelper.ToDoubleNormal(textBoxTariff2.Text, 0).ToString("0.000");
        }


    }
}

/*
 * Shows a connection banner above a panel holding one DL8878DataModel reading. Setting IsConnected
 * repaints the banner, and setting DataModel or TemperatureUnit repaints the reading, so the
 * labels follow the properties without a separate refresh call. The panel stays hidden until
 * ShowDisplayPanel(true), but its labels are updated even while it is hidden. The layout is built
 * by hand in the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DMSShare.Device.DataLogger;

namespace DeviceClient.DataLogger.IXDEBEX
{
    /// <summary>
    /// The meter face of the IXDEBEX window: the connection state, and while the display panel is
    /// shown, the last infrared temperature (in TemperatureUnit), the emissivity and their time.
    /// </summary>
    public class PalmDisplay : UserControl
    {
        /// <summary>
        /// Null blanks the reading, EMS and time labels.
        /// </summary>
        private DL8878DataModel _dataModel;
        private bool _isConnected;
        /// <summary>
        /// Any value other than C is shown in Fahrenheit, because ShowReading compares only against
        /// C.
        /// </summary>
        private TempUnit _temperatureUnit = TempUnit.C;
        private Label lblConnected;
        private Panel plDisplay;
        private Label lblReading;
        private Label lblUnit;
        private Label lblEMS;
        private Label lblTime;

        public PalmDisplay()
        {
            this.lblConnected = new Label();
            this.plDisplay = new Panel();
            this.lblReading = new Label();
            this.lblUnit = new Label();
            this.lblEMS = new Label();
            this.lblTime = new Label();
            this.plDisplay.SuspendLayout();
            this.SuspendLayout();
            this.lblConnected.Dock = DockStyle.Top;
            this.lblConnected.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new Size(300, 30);
            this.lblConnected.TextAlign = ContentAlignment.MiddleCenter;
            this.lblReading.Font = new Font("Arial", 48F);
            this.lblReading.Location = new Point(10, 40);
            this.lblReading.Name = "lblReading";
            this.lblReading.Size = new Size(200, 80);
            this.lblReading.TextAlign = ContentAlignment.MiddleRight;
            this.lblUnit.Font = new Font("Arial", 24F);
            this.lblUnit.Location = new Point(215, 60);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(70, 45);
            this.lblEMS.Font = new Font("Arial", 14F);
            this.lblEMS.Location = new Point(10, 140);
            this.lblEMS.Name = "lblEMS";
            this.lblEMS.Size = new Size(275, 30);
            this.lblTime.Font = new Font("Arial", 10F);
            this.lblTime.Location = new Point(10, 180);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(275, 25);
            this.plDisplay.Controls.Add(this.lblReading);
            this.plDisplay.Controls.Add(this.lblUnit);
            this.plDisplay.Controls.Add(this.lblEMS);
            this.plDisplay.Controls.Add(this.lblTime);
            this.plDisplay.Dock = DockStyle.Fill;
            this.plDisplay.Name = "plDisplay";
            this.plDisplay.Visible = false;
            // WinForms docks from the back of the z-order, the last-added control first, so adding
            // the panel before the banner lets the top-docked banner take its strip and the fill
            // panel the rest.
            this.Controls.Add(this.plDisplay);
            this.Controls.Add(this.lblConnected);
            this.Name = "PalmDisplay";
            this.Size = new Size(302, 372);
            this.plDisplay.ResumeLayout(false);
            this.ResumeLayout(false);
            // Runs with _isConnected still false, so the control starts with the red disconnected
            // text.
            ShowConnected();
        }

        public DL8878DataModel DataModel
        {
            get { return _dataModel; }
            // Each set repaints, even when the same model is assigned again.
            set { _dataModel = value; ShowReading(); }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; ShowConnected(); }
        }

        public TempUnit TemperatureUnit
        {
            get { return _temperatureUnit; }
            set { _temperatureUnit = value; ShowReading(); }
        }

        public void ShowDisplayPanel(bool show)
        {
            plDisplay.Visible = show;
        }

        private void ShowConnected()
        {
            lblConnected.Text = Util.Culture.GetText(null, _isConnected ? "DeviceConnect" : "DeviceDisconnect");
            lblConnected.ForeColor = _isConnected ? Color.Green : Color.Red;
        }

        private void ShowReading()
        {
            if (_dataModel == null)
            {
                // lblUnit is left alone, so it keeps the last unit text while the other labels are
                // blank.
                lblReading.Text = lblEMS.Text = lblTime.Text = "";
                return;
            }
            // The temperature comes from IRTempC or IRTempF, not from a conversion; with "0.0" a
            // value of 23.456 shows as 23.5, or 23,5 where the thread culture uses a comma.
            lblReading.Text = (_temperatureUnit == TempUnit.C ? _dataModel.IRTempC : _dataModel.IRTempF).ToString("0.0");
            lblUnit.Text = _temperatureUnit == TempUnit.C ? "°C" : "°F";
            // Two decimals, so an emissivity of 0.95 shows as "EMS 0.95".
            lblEMS.Text = "EMS " + _dataModel.EMS.ToString("0.00");
            // Day-month-year with a 24-hour clock.
            lblTime.Text = _dataModel.RecordTime.ToString("dd-MM-yyyy HH:mm:ss");
        }
    }
}

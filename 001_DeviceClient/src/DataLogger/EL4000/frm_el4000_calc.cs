/*
 * Computes energy consumption and cost over a chosen date range from the passed device readings,
 * using two time-of-day tariffs. The constructor sets the range from the first and last reading,
 * and the prices and currency from the device's JSON settings. Calculate sums the readings in
 * range and charges each at price 1 if its time of day falls in the price-1 window, otherwise at
 * price 2. It then projects 30-day and 365-day figures. The price-2 pickers are disabled and
 * SyncTime keeps them as the complement of the price-1 window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;

using DeviceClient.Util;
using DMSShare.Util;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.EL4000
{
    public partial class frm_el4000_calc : Form
    {
        public frm_el4000_calc(DeviceVO deviceVO, List<Device_readingVO> selectedDeviceReadings)
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);

            // Index 1 of "0.0" formatted under the current culture is the decimal separator, e.g.
            // '.' or ','.
            float_sign = string.Format("{0:0.0}", 0.0)[1]; //sign used as float

            _deviceVO = deviceVO;
            _selectedDeviceReadings = selectedDeviceReadings;

            // The default range runs from the first to the last reading in the list, so an empty
            // list throws here.
            dtpDateFrom.Value = _selectedDeviceReadings[0].Record_time;
            dtpDateTo.Value = _selectedDeviceReadings[_selectedDeviceReadings.Count - 1].Record_time;

            EL4000Type deviceType = null;
            // An empty Device_setting falls back to a default EL4000Type; otherwise the setting is
            // parsed as JSON.
            if (_deviceVO.Device_setting != "") {
                deviceType = (EL4000Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(EL4000Type));
            }
            else {
                deviceType = new EL4000Type();
            }

            string currency = EL4000Type.GetCurrency(deviceType.currency);
            tbPrice1.Text = deviceType.tariff1.ToString();
            tbPrice2.Text = deviceType.tariff2.ToString();
            lblPrice1Price.Text = lblPrice1Price.Text+"("+currency+")";
            lblPrice2Price.Text = lblPrice2Price.Text + "(" + currency + ")";
        }

        public DateTime calPeriodEndTime;
        public DateTime calPeriodStartTime;

        private char float_sign;

        private List<Device_readingVO> _selectedDeviceReadings;
        private DeviceVO _deviceVO;

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            calPeriodStartTime = dtpDateFrom.Value;
            calPeriodEndTime = dtpDateTo.Value;
            // A start after the end shows a localized message and nothing is computed; equal start
            // and end are accepted.
            if (calPeriodStartTime.CompareTo(calPeriodEndTime) > 0) {

                MessageBox.Show(Culture.GetText(null, "frm_el4000_calc_InvalidSetting"));
                return;
            }
            Calculate();
        }

        private void Calculate()
        {
            double price1, price2;

            // A FormatException while parsing either price shows a message and leaves the result
            // boxes unchanged.
            try {
                price1 = GeneralHelper.ToDoubleNormal(tbPrice1.Text, 0);
                price2 = GeneralHelper.ToDoubleNormal(tbPrice2.Text, 0);
            }
            catch (FormatException) {
                MessageBox.Show(Culture.GetText(null, "frm_el4000_calc_InvalidPrice"));
                return;
            }

            // If either price is negative, nothing is written and the previous results stay on
            // screen.
            if (price1 >= 0 && price2 >= 0) {
                double kWh = 0.0;
                double cost = 0.0;
                double meanConsumptionMonth = 0.0;
                double meanCostMonth = 0.0;
                double meanConsumptionYear = 0.0;
                double meanCostYear = 0.0;

                int times = 0;
                DateTime record_time;
                foreach (Device_readingVO dr in _selectedDeviceReadings) {
                    record_time = dr.Record_time;
                    // Both ends of the range are inclusive.
                    if (record_time.Ticks >= calPeriodStartTime.Ticks
                        && record_time.Ticks <= calPeriodEndTime.Ticks) {
                        kWh += dr.Col2_reading;
                        // Seconds are ignored. With the default window of 08:00 to 19:59, a 19:59
                        // reading gets price 1, while 20:00 and 07:30 get price 2. The window does
                        // not wrap past midnight: with From1 at 20:00 and To1 at 08:00, no reading
                        // passes both tests, so every reading is charged at price 2.
                        if ((record_time.Hour == dtpTimeFrom1.Value.Hour && record_time.Minute >= dtpTimeFrom1.Value.Minute)
                            || record_time.Hour > dtpTimeFrom1.Value.Hour) {
                            if ((record_time.Hour == dtpTimeTo1.Value.Hour && record_time.Minute <= dtpTimeTo1.Value.Minute)
                                || record_time.Hour < dtpTimeTo1.Value.Hour) {
                                cost += price1 * dr.Col2_reading;
                            }
                            else {
                                cost += price2 * dr.Col2_reading;
                            }
                        }
                        else
                        {
                            cost += price2 * dr.Col2_reading;
                        }
                        ++times;
                    }
                }

                if (times > 0) {
                    // Each reading counts as one minute. For example, 60 readings of 1000 give
                    // 60000 / 1000 / 60 = 1 kWh.
                    kWh = kWh / 1000.0 / 60.0; //convert W to kW
                    cost = cost / 1000.0 / 60.0;
                    // The mean per reading is scaled by 43200 one-minute readings per 30-day
                    // month, and the month is scaled to 365 days. For example, 1 kWh over 60
                    // readings gives 720 kWh per month and 8760 kWh per year.
                    meanConsumptionMonth = kWh / times * 60.0 * 24 * 30;
                    meanCostMonth = cost / times * 60.0 * 24 * 30;
                    meanConsumptionYear = meanConsumptionMonth / 30.0 * 365;
                    meanCostYear = meanCostMonth / 30.0 * 365;
                }
                else {
                    meanConsumptionMonth = 0;
                    meanCostMonth = 0;
                    meanConsumptionYear = 0;
                    meanCostYear = 0;
                }

                // The settings are parsed again with the same fallback as the constructor to get
                // the currency.
                EL4000Type deviceType = null;
                if (_deviceVO.Device_setting != "") {
                    deviceType = (EL4000Type)JsonConvert.DeserializeObject(_deviceVO.Device_setting, typeof(EL4000Type));
                }
                else {
                    deviceType = new EL4000Type();
                }

                string currency = EL4000Type.GetCurrency(deviceType.currency);
                tbConsumptionM.Text = meanConsumptionMonth.ToString( "N3")+" kWh";
                tbConsumptionY.Text = meanConsumptionYear.ToString( "N3")+" kWh";
                tbCostM.Text = currency+meanCostMonth.ToString("N2");
                tbCostY.Text = currency + meanCostYear.ToString("N2");
                tbConsumption.Text = ( kWh).ToString( "f2")+" kWh";
                tbCost.Text = currency + cost.ToString( "f2");
            }
        }


        private void dtpTimeFrom1_ValueChanged(object sender, EventArgs e)
        {
            SyncTime();
        }

        private void dtpTimeTo1_ValueChanged(object sender, EventArgs e)
        {
            SyncTime();
        }

        private void SyncTime()
        {
            // Price 2 covers the rest of the day: with the defaults 08:00 and 19:59, it becomes
            // 20:00 to 07:59.
            dtpTimeFrom2.Value = dtpTimeTo1.Value.AddMinutes(1);
            dtpTimeTo2.Value = dtpTimeFrom1.Value.AddMinutes(-1);
        }

        private void frm_el4000_calc_Load(object sender, EventArgs e)
        {
            
        }

        private void tbPrice1_Leave(object sender, EventArgs e)
        {
            // Rewrites the entry with three decimals once the box loses focus.
            tbPrice1.Text = GeneralHelper.ToDoubleNormal(tbPrice1.Text, 0).ToString( "0.000");
        }

        private void tbPrice2_Leave(object sender, EventArgs e)
        {
            tbPrice2.Text = GeneralHelper.ToDoubleNormal(tbPrice2.Text, 0).ToString( "0.000");
        }
    }
}

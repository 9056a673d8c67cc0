/*
 * Handles the VC890 form's comparison-mode and logging controls. Most buttons send one device
 * command through CreateCommand. The load button fills the reading list from a comparison log text
 * file. The settings button reads the device's current upper and lower limits and mode into the
 * plCOMPSetting panel, and the Enter button checks the edited values and writes them back.
 * Handlers share the _compModeSettingNeedUpdate flag, the livDeviceReading list and the panel's
 * visibility, so the panel is meant to be filled before Enter is pressed.
 */
using System;
using System.Drawing;
using System.Data;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using ZedGraph;
using System.IO;
using System.Security.Cryptography;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using DeviceClient.Util;
using DMSShare.Device;
using DMSShare;
using Culture = DeviceClient.Util.Culture;

namespace DeviceClient.DataLogger.VC890
{
    public partial class frm_vc890 : DeviceFormBase
    {
        private void btnLoadLogCOMPData_Click(object sender, EventArgs e)
        {

            // Real-time polling is stopped before the command and is not restarted here, even when
            // the command fails.
            tmrRealTimeDownload.Enabled = false;
            if (CreateCommand(VC890Obj.cmd_Load_Log_Comp_Data))
            {
                // The display and record buttons stay disabled while the log view is shown;
                // btnSetupEnter_Click is one place that turns them back on.
                this.updateDisplayButton(false);
                updateRecordButton(false);
                livDeviceReading.Items.Clear();
                DisplayLogCompData();               
            }

        }

        /// <summary>
        /// Replaces the list's columns and rows with the comparison log read from
        /// vc890_logCompData.txt in the startup folder. Reading stops at a line that is exactly
        /// "End" or at the end of the file.
        /// </summary>
        private void DisplayLogCompData()
        {
            
            livDeviceReading.Columns.Clear();
            livDeviceReading.Items.Clear();
            livDeviceReading.Columns.Add("Date / Time", 120);
            livDeviceReading.Columns.Add(Culture.GetText(null, "FUNCTION"), 80);
            livDeviceReading.Columns.Add(Culture.GetText(null, "READING"), 60);
            livDeviceReading.Columns.Add(Culture.GetText(null, "UNIT"), 50);
            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc890_range"), 60);
            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc890_lowLimit_highLimit"), 120);
            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc890_judgeMode"), 50);
            livDeviceReading.Columns.Add(Culture.GetText(null, "frm_vc890_judgeResult"), 50);
            

            // The path is built from Application.StartupPath, so a missing file raises
            // FileNotFoundException out of the calling click handler.
            System.IO.StreamReader file = new System.IO.StreamReader(Application.StartupPath + "\\vc890_logCompData.txt");
            string line;
            // The count starts at 1, so three rows read prints 4.
            int rowCount = 1;

            while ((line = file.ReadLine()) != null)
            {
                if (line == "End")
                {
                    break;
                }
                // Each line needs at least eight '#'-separated fields, or indexing throws
                // IndexOutOfRangeException. Field 7 becomes the first column and fields 0 to 6
                // follow in order, so "a#b#c#d#e#f#g#t" shows t, a, b, c, d, e, f, g.
                string[] columns = line.Split('#');
                ListViewItem item = new ListViewItem(columns[7]);
                item.SubItems.Add(columns[0].Trim());
                item.SubItems.Add(columns[1].Trim());
                item.SubItems.Add(columns[2].Trim());
                item.SubItems.Add(columns[3].Trim());
                item.SubItems.Add(columns[4].Trim());
                item.SubItems.Add(columns[5].Trim());
                item.SubItems.Add(columns[6].Trim());

                livDeviceReading.Items.Add(item);
                // Scrolls after every row so the last one read ends up in view.
                livDeviceReading.Items[livDeviceReading.Items.Count - 1].EnsureVisible();
                rowCount += 1;
            }

            Console.WriteLine("no. of data get from the file: " + rowCount);

            file.Close();
        }

        private void btnCOMPValue_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_COMP);
            _compModeSettingNeedUpdate = true;
        }

        private void btnSingleLogData_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_singleLog);
        }

        private void btnContinueLogData_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_continueLog);
        }

        private void btnClearLogCOMPData_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_CLR_Comp);
            
        }

        private void btnClearLogNoCOMPData_Click(object sender, EventArgs e)
        {
            CreateCommand(VC890Obj.cmd_CLR_NoComp);
        }

        private void btnCOMPSetting_Click(object sender, EventArgs e)
        {
            // The flag is cleared only by btnSetupEnter_Click.
            _compModeSettingNeedUpdate = true;//always update

            plCOMPSetting.Visible = true;
            
            string strValue = "";
            // The whole form is disabled while the device query runs and is enabled again at the
            // end of this handler.
            this.Enabled = false;
            CreateCommand(VC890Obj.cmd_get_setting, "", ref strValue);
            byte[] response = null;
            // An empty reply or text that is not valid Base64 leaves response null, so the panel
            // keeps its previous values.
            if (strValue != "")
            {
                try
                {
                    response = Convert.FromBase64String(strValue);
                }
                catch (FormatException) { }
            }
            // Byte 37 is read below, so at least 38 bytes are required. The upper limit is taken
            // from 7 bytes at offset 23 and the lower limit from 7 bytes at offset 30.
            if (response != null && response.Length >= 38)
            {
                string strUpperValue = GeneralHelper.GetValue(response, 23, 7).Replace(".", "").Trim();
                string strLowerValue = GeneralHelper.GetValue(response, 30, 7).Replace(".", "").Trim();
                // The decimal point is dropped and the digits are right-padded to five, so a value
                // read as "1.2" becomes "12" and then 12000.
                strUpperValue = strUpperValue.PadRight(5, '0');
                strLowerValue = strLowerValue.PadRight(5, '0');
                try
                {
                    // A parse failure, or a value outside the control's range, is swallowed and
                    // the old value is kept.
                    numericUpDownCompModeMax.Value = int.Parse(strUpperValue);
                }
                catch { }

                try
                {
                    numericUpDownCompModeMin.Value = int.Parse(strLowerValue);
                }
                catch { }

                // The character '1' selects index 0 and any other byte selects index 1.
                if (response[37] == '1')
                {
                    cbInnerOuter.SelectedIndex = 0;
                }
                else
                {
                    cbInnerOuter.SelectedIndex = 1;//outer
                }
            }

            this.Enabled = true;

        }

        private void btnSetupEnter_Click(object sender, EventArgs e)
        {
            // An empty or non-numeric field is reset to "0" and nothing is sent, so the user must
            // press Enter again.
            if (numericUpDownCompModeMax.Text == "")
            {
                numericUpDownCompModeMax.Text = "0";
                return;
            }
            else if (numericUpDownCompModeMin.Text == "")
            {
                numericUpDownCompModeMin.Text = "0";
                return;
            }

            double numValue = 0;
            if (!double.TryParse(numericUpDownCompModeMax.Text, out numValue))
            {
                numericUpDownCompModeMax.Text = "0";
                return;
            }
            else if (!double.TryParse(numericUpDownCompModeMin.Text, out numValue))
            {
                numericUpDownCompModeMin.Text = "0";
                return;
            }
            else if (numericUpDownCompModeMax.Value < numericUpDownCompModeMin.Value)
            {
                MessageBox.Show(Culture.GetText(null, "limitError"), Culture.GetText(null, "DMS"));
                return;
            }

            btnSetupEnter.Enabled = false;
            bool result = false;
            // Index 0 passes true as the third argument and index 1 passes false.
            if (cbInnerOuter.SelectedIndex == 0)
            {
                result = CreateSetComparisionValueCommand((int)numericUpDownCompModeMax.Value, (int)numericUpDownCompModeMin.Value, true);
            }
            else
            {
                 result = CreateSetComparisionValueCommand((int)numericUpDownCompModeMax.Value, (int)numericUpDownCompModeMin.Value, false);
            }
            btnSetupEnter.Enabled = true;
            // The flag is cleared and the buttons are re-enabled whatever the result. The panel
            // stays open on failure so the values can be retried.
            _compModeSettingNeedUpdate = false;
            updateDisplayButton(true);
            updateRecordButton(true);
            
            if (result)
            {
                plCOMPSetting.Visible = false;
                SetLabel(Culture.GetText(null, "message_SuccessUpdate"), Color.Blue);
            }
            else
            {
                SetLabel2(Culture.GetText(null, "CheckDevice"), Color.Red);
            }
            
            
        }

        private void btn_plCOMPSetting_close_Click(object sender, EventArgs e)
        {
            plCOMPSetting.Visible = false;
        }
        
        


        /// <summary>
        /// The two menu checks are kept mutually exclusive before the graph overload is called.
        /// </summary>
        private void menuItemHidePoint_Click(object sender, EventArgs e)
        {
            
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

        private void menuItemDeviceSetting_Click(object sender, EventArgs e)
        {
            

            frm_vc890_device_setting _devicedSettingForm = new frm_vc890_device_setting(DeviceVO);
            _devicedSettingForm.ShowDialog();

        }

        /// <summary>
        /// Clears both status labels each time the timer fires.
        /// </summary>
        private void tiMessage_Tick(object sender, EventArgs e)
        {
            lblMessage.Text = ""; 
            lblMessage2.Text = ""; 
        }

        private void pl_button_Paint(object sender, PaintEventArgs e)
        {

        }


    
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer components are disposed only on an explicit dispose, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        
    }
}

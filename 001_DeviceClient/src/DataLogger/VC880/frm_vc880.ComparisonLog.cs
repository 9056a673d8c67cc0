/*
 * Handles the VC880 form's comparison-mode and logging controls. The buttons send device commands
 * through CreateCommand, and DisplayLogCompData fills the reading list from a text file of logged
 * comparison records. The setup button toggles an edit state: entering it stops
 * tmrRealTimeDownload and the display/record buttons, and leaving it checks the limits, sends them
 * with CreateSetComparisionValueCommand, then restarts the timer and buttons.
 * _compModeSettingNeedUpdate is raised by the COMP and settings buttons and cleared only after the
 * limits are sent.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using Infragistics.Win.Misc;
using DMSShare.Device;
using DMSShare.Device.DataLogger;
using System.Data.SQLite;

namespace DeviceClient.DataLogger.VC880
{
    public partial class frm_vc880 : DeviceFormBase
    {
        /// <summary>
        /// Rebuilds the list's eight columns, then adds one row per record, numbered from 1.
        /// </summary>
        private void DisplayLogCompData()
        {
            livDeviceReading.Columns.Clear();
            livDeviceReading.Items.Clear();
            livDeviceReading.Columns.Add(Util.Culture.GetText(null, "frm_vc880_no"), 50);
            livDeviceReading.Columns.Add(Util.Culture.GetText(null, "FUNCTION"), 80);
            livDeviceReading.Columns.Add(Util.Culture.GetText(null, "READING"), 60);
            livDeviceReading.Columns.Add(Util.Culture.GetText(null, "UNIT"), 50);
            livDeviceReading.Columns.Add(Util.Culture.GetText(null, "frm_vc880_range"), 60);
            livDeviceReading.Columns.Add(Util.Culture.GetText(null, "frm_vc880_lowLimit_highLimit"), 120);
            livDeviceReading.Columns.Add(Util.Culture.GetText(null, "frm_vc880_judgeMode"), 50);
            livDeviceReading.Columns.Add(Util.Culture.GetText(null, "frm_vc880_judgeResult"), 50);

            string dataLine;
            // The file is read from the application folder. Each line holds '#'-separated fields.
            System.IO.StreamReader data_File = new System.IO.StreamReader(Application.StartupPath + @"\vc880_logCompData.txt");
            int no = 1;
            while ((dataLine = data_File.ReadLine()) != null)
            {
                // A line reading "End" stops the read, and later lines are ignored. Every other
                // line needs at least seven fields, or the indexing below throws.
                if (dataLine == "End") break;
                string[] fields = dataLine.Split('#');
                ListViewItem listItem = new ListViewItem(no.ToString());
                listItem.SubItems.Add(fields[0]);
                listItem.SubItems.Add(fields[1]);
                listItem.SubItems.Add(fields[2]);
                listItem.SubItems.Add(fields[3]);
                listItem.SubItems.Add(fields[4]);
                listItem.SubItems.Add(fields[5]);
                listItem.SubItems.Add(fields[6]);
                livDeviceReading.Items.Add(listItem);
                // This keeps the newest row scrolled into view.
                livDeviceReading.Items[livDeviceReading.Items.Count - 1].EnsureVisible();
                no++;
            }
            System.Console.WriteLine("no. of data get from the file: " + no);
            data_File.Close();
        }

        private void btnCOMPValue_Click(object sender, EventArgs e)
        {
            CreateCommand(VC880Obj.cmd_COMP);
            // This marks the comparison settings as pending until the setup button completes.
            _compModeSettingNeedUpdate = true;
        }

        private void btnSingleLogData_Click(object sender, EventArgs e)
        {
            CreateCommand(VC880Obj.cmd_singleLog);
        }

        private void btnContinueLogData_Click(object sender, EventArgs e)
        {
            CreateCommand(VC880Obj.cmd_continueLog);
        }

        private void btnClearLogCOMPData_Click(object sender, EventArgs e)
        {
            CreateCommand(VC880Obj.cmd_CLR_Comp);
        }

        private void btnClearLogNoCOMPData_Click(object sender, EventArgs e)
        {
            CreateCommand(VC880Obj.cmd_CLR_NoComp);
        }

        private void btnCOMPSetting_Click(object sender, EventArgs e)
        {
            _compModeSettingNeedUpdate = true;
            plCOMPSetting.Visible = true;
        }

        private void btnSetupEnter_Click(object sender, EventArgs e)
        {
            // Each click flips between entering and leaving setup.
            _isSetupEnter = !_isSetupEnter;

            if (_isSetupEnter)
            { // 開始進行比較模式設定, 暫停readingTimer.
                numericUpDownCompModeMax.Enabled = true;
                numericUpDownCompModeMin.Enabled = true;
                cbInnerOuter.Enabled = true;

                btnSetupEnter.Text = Util.Culture.GetText(this, "btnSetupEnterEsc");
                tmrRealTimeDownload.Enabled = false;
                updateDisplayButton(false);
                updateRecordButton(false);
            }
            else
            { // 設定完成, 啟動readingTimer.
                // An empty or unparsable limit is reset to "0" and the method returns early. The
                // timer stays paused and the limit inputs stay enabled.
                if (numericUpDownCompModeMax.Text == "") { numericUpDownCompModeMax.Text = "0"; return; }
                if (numericUpDownCompModeMin.Text == "") { numericUpDownCompModeMin.Text = "0"; return; }

                double m;
                if (!Double.TryParse(numericUpDownCompModeMax.Text, out m)) { numericUpDownCompModeMax.Text = "0"; return; }
                if (!Double.TryParse(numericUpDownCompModeMin.Text, out m)) { numericUpDownCompModeMin.Text = "0"; return; }

                // After text parsing passes, the controls' Value properties are compared; a
                // maximum below the minimum is refused with a message.
                if (numericUpDownCompModeMax.Value < numericUpDownCompModeMin.Value)
                { MessageBox.Show(Util.Culture.GetText(null, "limitError"), Util.Culture.GetText(null, "DMS")); return; }

                cbInnerOuter.Enabled = false;
                btnSetupEnter.Text = Util.Culture.GetText(this, "btnSetupEnter");

                // The arguments are the maximum, the minimum, and true when the first entry of
                // cbInnerOuter is selected.
                CreateSetComparisionValueCommand(
                    (double)numericUpDownCompModeMax.Value,
                    (double)numericUpDownCompModeMin.Value,
                    (cbInnerOuter.SelectedIndex == 0) ? true : false);

                numericUpDownCompModeMax.Enabled = false;
                numericUpDownCompModeMin.Enabled = false;
                _compModeSettingNeedUpdate = false; // 設定已完成
                tmrRealTimeDownload.Enabled = true;
                updateDisplayButton(true);
                updateRecordButton(true);
            }
        }

        private void btn_plCOMPSetting_close_Click(object sender, EventArgs e)
        {
            plCOMPSetting.Visible = false;
        }

        private void menuItemHidePoint_Click(object sender, EventArgs e)
        {
            // The two check marks are kept mutually exclusive, and the work is passed to the
            // overload that takes the graph control.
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

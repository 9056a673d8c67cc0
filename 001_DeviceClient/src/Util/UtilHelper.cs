/*
 * Static helpers for a Windows Forms client: checking that label and button text fits its control,
 * choosing and applying a shared number of decimal places for device readings, starting, counting
 * and ending processes, and localising time-unit words. The methods share no state except the
 * public ReloadDeviceList flag, which nothing here reads. checkForm walks a control tree and calls
 * the two text-fit checks. The decimal helpers and FormatRecordDate return or write display text.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DMSShare.Util;
using System.Diagnostics;
using DMSShare.Data.VO;

namespace DeviceClient.Util
{
    class UtilHelper
    {

        /// <summary>
        /// Process-wide flag with a starting value of false; this class never reads or changes it.
        /// </summary>
        public static bool ReloadDeviceList = false;

        /// <summary>
        /// Check if a form is displayed well
        /// </summary>
        public static void checkForm(System.Drawing.Graphics g, Control container)
        {
            // Walks the tree depth first, recursing into any control with children, including
            // labels and buttons. Each control that fails its check shows two message boxes in
            // turn: its name, then its text.
            foreach (Control control in container.Controls)
            {
                // Check label
                if (control.GetType() == typeof(Label))
                {
                    if (!checkLabelDisplay(g, (Label)control))
                    {
                        MessageBox.Show(control.Name);
                        MessageBox.Show(((Label)control).Text);
                    }
                }
                else
                    // Check button
                    if (control.GetType() == typeof(Button))
                {
                    if (!checkButtonDisplay(g, (Button)control))
                    {
                        MessageBox.Show(control.Name);
                        MessageBox.Show(((Button)control).Text);
                    }
                }

                // Check subcontrols
                if (control.Controls.Count > 0)
                {
                    checkForm(g, control);
                }
            }
        }


        /// <summary>
        /// Check if a text of the button is shown on it
        /// </summary>
        public static bool checkButtonDisplay(System.Drawing.Graphics g, Button label)
        {
            System.Drawing.SizeF size = new System.Drawing.SizeF();
            // This Font constructor takes only family and size, so the text is measured in regular
            // style even when the control's own font is bold or italic.
            System.Drawing.Font drawFont = new System.Drawing.Font(label.Font.FontFamily, label.Font.Size);
            size = g.MeasureString(label.Text, drawFont);
            // Only width is compared; text exactly as wide as the button passes, and height is
            // never checked.
            if (label.Width < size.Width)
                return false;
            return true;
        }


        /// <summary>
        /// Check if a text of the label is shown on it
        /// </summary>
        public static bool checkLabelDisplay(System.Drawing.Graphics g, Label label)
        {
            System.Drawing.SizeF size = new System.Drawing.SizeF();
            System.Drawing.Font drawFont = new System.Drawing.Font(label.Font.FontFamily, label.Font.Size);
            size = g.MeasureString(label.Text, drawFont);
            if (label.Width < size.Width)
                return false;
            return true;
        }

        /// <summary>
        /// Returns one int per reading: the largest NumberDecimalPlaces value seen for that reading
        /// across all of the given objects. Entries start at 0, so an empty list gives all zeros.
        /// If one reading's values give 1 and 2, its entry is 2.
        /// </summary>
        public static ArrayList checkDecimal(ArrayList vos, int numberOfReading)
        {
            ArrayList decimalPlace = new ArrayList();
            int[] maxTemp = new int[11];

            int tempDecimalPlace;

            foreach (Device_readingVO vo in vos)
            {
                for (int i = 0; i < numberOfReading; i++)
                {
                    // Readings are fetched 1-based while the array is 0-based, so index i holds
                    // reading i + 1.
                    tempDecimalPlace = DMSShare.Util.GeneralHelper.NumberDecimalPlaces(vo.getReading(i + 1));
                    if (tempDecimalPlace > maxTemp[i])
                        maxTemp[i] = tempDecimalPlace;
                }
            }

            for (int i = 0; i < numberOfReading; i++)
            {
                decimalPlace.Add(maxTemp[i]);
            }

            return decimalPlace;
        }

        /// <summary>
        /// Works in two passes over one column. The first finds the largest decimal-place count,
        /// and the second rewrites every cell to that many places. If the maximum is 2, "3.5"
        /// becomes "3.50".
        /// </summary>
        public static void formatListView(ListView livDeviceReading, int col)
        {
            int max = 0;
            for (int i = 0; i < livDeviceReading.Items.Count; i++)
            {
                try
                {
                    // Empty cells are skipped in both passes and left unchanged. Unparsable text
                    // or a missing sub-item throws, and the empty catch just moves on to the next
                    // row.
                    if (livDeviceReading.Items[i].SubItems[col].Text != "")
                    {
                        double temp = double.Parse(livDeviceReading.Items[i].SubItems[col].Text);
                        int decimalplace = DMSShare.Util.GeneralHelper.NumberDecimalPlaces(temp);
                        if (decimalplace > max)
                            max = decimalplace;
                    }
                }
                catch { }
            }

            for (int i = 0; i < livDeviceReading.Items.Count; i++)
            {
                try
                {
                    if (livDeviceReading.Items[i].SubItems[col].Text != "")
                    {
                        double temp = double.Parse(livDeviceReading.Items[i].SubItems[col].Text);
                        // If no cell parsed, max stays 0 and "F0" rounds values to whole numbers.
                        livDeviceReading.Items[i].SubItems[col].Text = string.Format("{0:F" + max + "}", temp);
                    }
                }
                catch { }
            }
        }

        public static void formatListView(ListView livDeviceReading, int startCol, int endCol)
        {
            
        }

        public static int countApp(string appName)
        {
            int count = 0;
            // The count equals the length of this array: the processes whose name matches appName
            // exactly.
            Process[] processes = Process.GetProcessesByName(appName);
            foreach (Process item in processes)
            {
                count++;
            }
            return count;
        }


        public static void startApp(string app)
        {
            try
            {
                Process p = new Process();
                // The path's own separators, so the started program's folder (where its assemblies
                // and libraries are found) is the one the path names, not the caller's.
                p.StartInfo.FileName = app.Replace('\\', System.IO.Path.DirectorySeparatorChar);
                p.Start();
            }
            catch { }
        }


        public static void killProcess(string name)
        {
            foreach (Process p in Process.GetProcesses())
            {
                // Prefix match: "note" would end both "notepad" and "notes".
                if (p.ProcessName.StartsWith(name))
                {
                    p.Kill();
                }
            }
        }




        public static string FormatRecordDate(string value)
        {
            // Plural forms are replaced before singular ones because "DAY" is contained in "DAYS".
            // Reversing the order would leave a trailing "S" after the translated singular word.
            value = value.Replace("DAYS", Culture.GetText(null, "DAYS"));
            value = value.Replace("HOURS", Culture.GetText(null, "HOURS"));
            value = value.Replace("MINUTES", Culture.GetText(null, "MINUTES"));
            value = value.Replace("SECONDS", Culture.GetText(null, "SECONDS"));
            value = value.Replace("DAY", Culture.GetText(null, "DAY"));
            value = value.Replace("HOUR", Culture.GetText(null, "HOUR"));
            value = value.Replace("MINUTE", Culture.GetText(null, "MINUTE"));
            value = value.Replace("SECOND", Culture.GetText(null, "SECOND"));

            return value;
        }
    }
}

/*
 * Static conversion helpers for numbers, booleans and colors. The parsing helpers do not throw:
 * bad input falls back to false, 0 or black.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DMSUpdater.Data;
using DMSUpdater.Data.DAO;
using DMSUpdater.Data.VO;
using DMSUpdater.Util;
using DMSUpdater.Properties;
using System.Collections.Generic;

namespace DMSUpdater.Util
{
    public class GeneralHelper
    {
        /// <summary>
        /// Counts the characters after "." in the current-culture string. Example: 3.125 gives
        /// "3.125", the digits start at index 2, and 5 - 2 = 3. A culture that uses "," as
        /// separator gives 0.
        /// </summary>
        public static int NumberDecimalPlaces(double dec)
        {
            string s = Convert.ToString(dec);
            if (!s.Contains("."))
            {
                return 0;
            }

            int indexOfDecimalPt = s.IndexOf(".")+1;

            return (s.Length - indexOfDecimalPt);
        }

        /// <summary>
        /// Prints 20 fixed decimals, then strips trailing zeros and a trailing separator. Examples:
        /// 2.5 goes to "2.50000000000000000000" and then "2.5"; 3.0 goes to "3." and then "3".
        /// </summary>
        public static string ToString(double value)
        {
            string result = string.Format("{0:F20}", value);
            while (result.EndsWith("0"))
            {
                result = result.Remove(result.Length - 1);
            }
            string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (result.EndsWith(sep, StringComparison.Ordinal))
            {
                result = result.Remove(result.Length - sep.Length);
            }


            return result;
        }

        public static bool ToBoolean(string value)
        {
            try
            {
                bool result = bool.Parse(value);
                return result;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Reads hex pairs as R, G, B. Example: "FF8000" gives 255, 128, 0. Fewer than three pairs,
        /// an odd length or non-hex text ends in the catch and yields black. Pairs after the third
        /// are ignored.
        /// </summary>
        public static Color toColor(string color)
        {
            try
            {
                int l = color.Length;
                Byte[] B = new Byte[l / 2];
                for (int i = 0; i < l; i += 2)
                {
                    B[i / 2] = Convert.ToByte(color.Substring(i, 2), 16);
                }

                return Color.FromArgb(B[0], B[1], B[2]);
            }
            catch { }

            return Color.FromArgb(0, 0, 0);
        }

        public static string fromColor(Color color)
        {
            return System.Drawing.ColorTranslator.ToHtml(color).Substring(1);
        }


        /// <summary>
        /// Shows the label's back color as "#RRGGBB" text and paints that text in the same color,
        /// so it does not show against the background.
        /// </summary>
        public static void checkColor(Label label)
        {
            Byte[] B = new Byte[3];
            B[0]=label.BackColor.R;
            B[1]=label.BackColor.G;
            B[2]=label.BackColor.B;

            label.Text = "#" + BitConverter.ToString(B).Replace("-","");

            label.ForeColor = label.BackColor;
        }
        /// <summary>
        /// Returns the hex form of c and its RGB inverse. Example: (255, 128, 0) gives "#FF8000"
        /// and (0, 127, 255).
        /// </summary>
        public static KeyValuePair<string, Color> GetComplementaryColor(Color c)
        {
            Byte [] B=new Byte[3];
            B[0]=c.R;
            B[1]=c.G;
            B[2]=c.B;

            string s = "#" + BitConverter.ToString(B).Replace("-", "");
            Color d = Color.FromArgb(255 - c.R, 255 - c.G, 255 - c.B);
            return new KeyValuePair<string,Color>(s,d);
        }

        public static int ToInt(string value)
        {
            try
            {
                int result = int.Parse(value);
                return result;
            }
            catch { }

            return 0;
        }

        public static string decimalWrapper(double value)
        {
            return decimalWrapper(value.ToString());
        }


        /// <summary>
        /// Only swaps "," for ".", so "1,5" becomes "1.5".
        /// </summary>
        public static string decimalWrapper(string value)
        {
            return value.Replace(',', '.');

        }


    }
}

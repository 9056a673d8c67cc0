/*
 * Small string conversions for dates and hex digit patterns.
 */
using System;

namespace DeviceServer.Util
{
    internal class StringHelper
    {
        /// <summary>
        /// Month and day are unpadded and hours use the 24-hour clock; "/" becomes the current
        /// culture's date separator.
        /// </summary>
        public static string ToSqlString(DateTime dt)
        {
            string atring = dt.ToString("M/d/yyyy HH:mm:ss");
            return atring;
        }

        /// <summary>
        /// Each hex digit becomes its own byte, so "A3" gives {10, 3}. Null or empty input gives
        /// null, and a non-hex character throws FormatException.
        /// </summary>
        public static byte[] ToBytePattern(string raw)
        {
            if (raw != null && raw.Length > 0)
            {
                int len = raw.Length;
                byte[] result = new byte[len];
                for (int i = 0; i < len; ++i)
                {
                    result[i] = Convert.ToByte(raw.Substring(i, 1), 16);
                }

                return result;
            }
            return null;
        }

        public static string charForEngChi()
        {
            return " / ";
        }


    }
}

/*
 * Static helpers that format a DateTime as text, turn a string of hex digits into a byte array,
 * and return a fixed separator string.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;

namespace DeviceClient.Util
{
    class StringHelper
    {
        public static string ToSqlString(DateTime dt)
        {
            // Year-first and 24-hour with zero padding.
            string raw = dt.ToString("yyyy-MM-dd HH:mm:ss");
            return raw;
        }

        public static byte[] ToBytePattern(string raw)
        {
            if (raw != null && raw.Length > 0)
            {
                byte[] bytes = new byte[raw.Length];
                for (int i = 0; i < raw.Length; i++)
                {
                    // Each character is parsed as one hex digit, so "1A" gives {1, 10}; a non-hex
                    // character throws FormatException.
                    bytes[i] = Convert.ToByte(raw.Substring(i, 1), 16);
                }
                return bytes;
            }
            // Null or empty input yields null, not an empty array.
            return null;
        }

        public static string charForEngChi()
        {
            return " / ";
        }
    }
}

/*
 * Small string conversions: a date formatted for SQL text, and hex text into bytes.
 */
using System;
using System.Windows.Forms;

using DMSUpdater.Data;
using DMSUpdater.Data.DAO;
using DMSUpdater.Data.VO;
using DMSUpdater.Util;
using DMSUpdater.Properties;

namespace DMSUpdater.Util
{
    class StringHelper
    {
        public static string ToSqlString(DateTime dt)
        {
            string result = dt.ToString("yyyy-MM-dd HH:mm:ss");

            return result;
        }


        /// <summary>
        /// Turns each hex character into its own byte, not each pair: "1F" gives {1, 15}. Null or
        /// empty input gives null, and a non-hex character makes Convert.ToByte throw.
        /// </summary>
        public static byte[] ToBytePattern(String raw)
        {
            if (raw != null && raw.Length > 0)
            {
                Byte[] result = new Byte[raw.Length];

                for (int i = 0, l = raw.Length; i < l; i++)
                {
                    result[i] = Convert.ToByte(raw.Substring(i, 1), 16);
                }

                return result;
            }
            else { return null; }
        }

        public static string charForEngChi()
        {
            return " / ";
        }
    }
}

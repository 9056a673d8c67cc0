/*
 * Formats DateTime values as fixed-width SQL text and builds SQLite strftime comparison clauses
 * from them. The DateTime overloads format through ToSqlString without milliseconds, while the
 * string overloads first double single quotes. It also turns a hex-digit string into a byte array.
 */
using System;
using log4net;
namespace DMSShare.Util
{
    class StringHelper
    {
        public static string ToSqlString(DateTime dt, bool showMilliseconds)
        {
            string result = "";
            if (!showMilliseconds)
            {
                // HH is the 24-hour clock, so 1 PM becomes 13:00:00, matching strftime's %H.
                result = dt.ToString("yyyy-MM-dd HH:mm:ss");               
            }
            else
            {
                result = dt.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            return result;
        }


        public static string ToSqlString(DateTime dt)
        {
            return ToSqlString(dt, false);               
        }


        //Convert to pattern that is convenient to select from DB
        public static byte[] ToBytePattern(string raw)
        {
            if (raw != null && raw.Length > 0)
            {
                byte[] result = new byte[raw.Length];

                // Each character is parsed alone as one hex digit, so "1F" gives {1, 15}, not
                // {31}. Any non-hex character makes Convert.ToByte throw.
                for (int i = 0; i < raw.Length; i++)
                {
                    //Convert hex to byte
                    result[i] = Convert.ToByte(raw.Substring(i, 1), 16);            
                }
                return result;
            }
            // Both null and empty input end here.
            return null;
        }


        public static string charForEngChi()
        {
            return " / ";
        }

        public static string PrepareEqualDateCriteria(string fieldName, DateTime time)
        {
            // The column is cut to whole seconds, matching ToSqlString's default, so both sides
            // share one text format.
            return string.Format("strftime('%Y-%m-%d %H:%M:%S', {0}) = '{1}'", fieldName, ToSqlString(time));                
        }

        public static string PrepareEqualDateCriteria(string fieldName, string time)
        {
            return string.Format("strftime('%Y-%m-%d %H:%M:%S', {0}) = '{1}'", fieldName, EscapeSqlLiteral(time));
        }


        public static string PrepareBetweenDateCriteria(string fieldName, DateTime timeFrom, DateTime timeTo)
        {
            // BETWEEN includes both ends, and the fixed-width format makes text order match time
            // order.
            return string.Format("strftime('%Y-%m-%d %H:%M:%S', {0}) between '{1}' and '{2}'", fieldName, ToSqlString(timeFrom), ToSqlString(timeTo));
        }

        public static string PrepareBetweenDateCriteria(string fieldName, string timeFrom, string timeTo)
        {
            return string.Format("strftime('%Y-%m-%d %H:%M:%S', {0}) between '{1}' and '{2}'", fieldName, EscapeSqlLiteral(timeFrom), EscapeSqlLiteral(timeTo));
        }

        //Double single quotes so the value stays inside its SQL literal
        private static string EscapeSqlLiteral(string value)
        {
            // For example, O'Brien becomes O''Brien. Null stays null, which string.Format writes
            // as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }


    //End-of-class
}

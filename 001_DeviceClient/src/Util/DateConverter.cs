using System;
using System.Globalization;
using DMSShare.Device.DataLogger;

namespace DeviceClient.Util
{
    /// <summary>
    /// This class provide supportive functions for date conversion.
    /// </summary>
    class DateConverter
    {
        /// <summary>
        /// The blank date is 1 January 1900; a DateTime with this day is shown as empty, and an
        /// empty screen string parses back to it.
        /// </summary>
        private const string sBlankDate = "01-01-1900";

        /// <summary>
        /// Convert date to screen format (dd-MM-yyyy); the blank date gives an empty string.
        /// </summary>
        /// <param name="dtDate"></param>
        /// <returns></returns>
        public static string FormatDate2Scr(DateTime dtDate)
        {
            string strDate = null;
            try
            {
                strDate = dtDate.ToString("dd-MM-yyyy");
                // Only the date part is compared, so any time of day on 1 January 1900 also gives
                // an empty string.
                if (strDate.Equals(sBlankDate))
                    strDate = "";
            }
            catch (Exception)
            { }
            return strDate;
        }

        /// <summary>
        /// Convert screen format (dd-MM-yyyy) to date; an empty string gives the blank date.
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        public static DateTime FormatScr2Date(string strDate)
        {
            // Returned unchanged (DateTime.MinValue) when the text is null or does not match
            // dd-MM-yyyy, since the exception is swallowed.
            DateTime dt = new DateTime();
            try
            {
                if (strDate.Trim().Length <= 0)
                    strDate = sBlankDate; 
                // The en-US culture fixes the digits and separators, so parsing does not depend on
                // the user's regional settings.
                dt = DateTime.ParseExact(strDate, "dd-MM-yyyy", new CultureInfo("en-US", true));
            }
            catch (Exception)
            { }
            return dt;
        }
        /// <summary>
        /// Get APPA display unit.
        /// </summary>
        /// <param name="measurement"></param>
        /// <returns></returns>
        public static string GetAPPAUnit(int measurement)
        {
            string strUnit = APPAReading.GetDisplayUnit(measurement);
            if (strUnit != "")
            {
                // The display unit is "uom;prefix;unit", so "V;m;DC" becomes "DC m (V)"; a unit of
                // "-" is left out.
                string[] strTemp = strUnit.Split(";".ToCharArray());
                string uom = Culture.GetText(null, strTemp[0]);
                string prefix = Culture.GetText(null, strTemp[1]);
                string unit = Culture.GetText(null, strTemp[2]);
                if (unit.Trim() == "-") return prefix + " (" + uom + ")";
                return unit + " " + prefix + " (" + uom + ")";
            }
            return "";
        }

        public static string GetVC880Unit(int measurement)
        {
            string strUnit = VC880Reading.GetDisplayUnit(measurement);
            if (strUnit != "")
            {
                string[] strTemp = strUnit.Split(";".ToCharArray());
                // Unlike the APPA labels, these parts are used untranslated.
                string uom = strTemp[0];
                string prefix = strTemp[1];
                string unit = strTemp[2];
                if (unit.Trim() == "-") return prefix + " (" + uom + ")";
                return unit + " " + prefix + " (" + uom + ")";
            }
            return "";
        }
    }
}

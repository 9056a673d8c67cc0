/*
 * Holds shared static unit and language strings, and forwards log-path changes and logger lookups
 * to LoggerManager.
 */
using System;
using log4net;

namespace DMSShare.Util
{
    
    public class GlobalVar
    {
        public static string TemperatureUnit = "c";
        public static string AirPressureUnit = "hPa";
        public static string CurrentLang = "en";

        /// <summary>
        /// Assigns the path before calling UpdateLogPath, so the update runs with the new value.
        /// </summary>
        public static void SetLogPath(string logPath)
        {
            LoggerManager.logPath = logPath;
            LoggerManager.UpdateLogPath();
        }


        public static ILog GetLogger(Type type)
        {
            return LoggerManager.Instance().GetLogger(type);
        }
    }
}

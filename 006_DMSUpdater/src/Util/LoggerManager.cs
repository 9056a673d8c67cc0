/*
 * Lazily created singleton that configures log4net on the first Instance() call. It sets up a
 * CustomRollingFileAppender writing DMSUpdater.log in the application's startup folder. Classes
 * get their logger through Instance().GetLogger, so configuration happens before logging starts.
 */
using System;
using log4net;
using log4net.Config;
using log4net.Appender;
using log4net.Layout;
using log4net.Core;
using System.IO;


using System.Windows.Forms;

namespace DMSUpdater.Util
{
    class LoggerManager
    {
        private static LoggerManager _instance;

        private LoggerManager()
        {
            CustomRollingFileAppender rfa = new CustomRollingFileAppender();
            rfa.Name = "RollingLogFileAppender";
            rfa.AppendToFile = true;
            rfa.File = Application.StartupPath + "\\DMSUpdater.log";

            // Rolls by date with a yyyyMMdd suffix. MaxBackupIndex 1 makes HouseKeep keep the
            // current file plus one other.
            rfa.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Date;
            rfa.DatePattern = "yyyyMMdd";
            rfa.Layout = new PatternLayout("[%date{yyyy MM dd HH:mm:ss}] %-5level% %type%:line %line -- %message%newline");            
            rfa.MaxBackupIndex = 1;

            FileAppender.LockingModelBase lockModel = null;
            // MinimalLock holds the file open only while writing.
            lockModel = new FileAppender.MinimalLock();
            rfa.LockingModel = lockModel;
            // Applies the properties set above; it must run before the appender is handed to
            // BasicConfigurator.
            rfa.ActivateOptions();

            BasicConfigurator.Configure(rfa);
        }

        public static LoggerManager Instance()
        {
            if (_instance == null)
            {
                _instance = new LoggerManager();
            }

            return _instance;
        }

        public ILog GetLogger(Type type)
        {
            return LogManager.GetLogger(type);
        }



    }
}

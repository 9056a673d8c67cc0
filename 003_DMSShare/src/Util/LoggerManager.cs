using System;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using log4net.Util;
using System.IO;

namespace DMSShare.Util
{
    /// <summary>
    /// Configures log4net once, on the first Instance() call. Loggers from GetLogger write through
    /// the single rolling file appender attached here.
    /// </summary>
    internal class LoggerManager
    {
        /// <summary>
        /// Must be set before the first Instance() call, or applied later through UpdateLogPath.
        /// When left null it defaults to logFile.log in the startup folder.
        /// </summary>
        public static String logPath;
        private LoggerManager()
        {
            // program at startup
            // start to configuration  

            // RollingFileAppender:
            //The logging output is rolled over to a new file after the maximum size is reached.
            CustomRollingFileAppender ofa = new CustomRollingFileAppender();
            ofa.Name = "RollingLogFileAppender";
            ofa.AppendToFile = true;
            // option for adding to the files contents
            if (logPath == null)
            {
                logPath = Application.StartupPath + @"\logFile.log";
            }
            ofa.File = logPath;
            // filename of the log file
            ofa.RollingStyle = RollingFileAppender.RollingMode.Composite;
            // log growth management by appending a counter to file names

            ofa.DatePattern = "yyyyMMdd";
            ofa.Layout = new PatternLayout("[%date{yyyy MM dd HH:mm:ss}] %-5level% %type%:line %line -- %message%newline");

            // Sets the CustomRollingFileAppender property read by HouseKeep. For example, with the
            // current file plus 8 backups, 2 are deleted and 6 backups remain.
            ofa.MaxBackupIndex = 6;

            log4net.Appender.FileAppender.LockingModelBase lockingModel = null;
            lockingModel = new FileAppender.MinimalLock();
            ofa.LockingModel = lockingModel;
            ofa.ActivateOptions();

            // Attaches the appender to the root logger.
            BasicConfigurator.Configure(ofa);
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
            return log4net.LogManager.GetLogger(type);
        }

        /// <summary>
        /// Before the first Instance() call it does nothing, because that call reads logPath
        /// itself. After it, configuration runs again with the current logPath.
        /// </summary>
        public static void UpdateLogPath()
        {
            if (_instance == null)
            {
                return;
            }
            Hierarchy hierarchy = (Hierarchy)log4net.LogManager.GetRepository();
            IAppender oldAppender = hierarchy.Root.RemoveAppender("RollingLogFileAppender");
            if (oldAppender != null)
            {
                oldAppender.Close();
            }
            new LoggerManager();
        }


        private static LoggerManager _instance;
    }

    internal class CustomRollingFileAppender : log4net.Appender.RollingFileAppender
    {
        private int m_maxBackupIndex;
        public int MaxBackupIndex
        {
            get { return m_maxBackupIndex; }
            set { m_maxBackupIndex = value; }
        }

        protected override void Append(log4net.Core.LoggingEvent loggingEvent)
        {
            // Rolls over first, so HouseKeep also counts a backup created by this roll.
            AdjustFileBeforeAppend();
            HouseKeep();
            base.Append(loggingEvent);
        }

        protected override void Append(log4net.Core.LoggingEvent[] loggingEvents)
        {
            AdjustFileBeforeAppend();
            HouseKeep();
            base.Append(loggingEvents);
        }

        /// <summary>
        /// Deletes old backup log files
        /// </summary>
        public void HouseKeep()
        {
            // MaxBackupIndex of zero just means that we over-wrote the existing
            // log file and so therefore don't have any old log files to delete
            if (m_maxBackupIndex == 0)
            {
                return;
            }

            // Get the info for the current log file (including any path)
            FileInfo objCurLogFileInfo = new System.IO.FileInfo(this.File);

            // Get all old files from its dir
            FileInfo[] objLogFileInfoList = objCurLogFileInfo.Directory.GetFiles(objCurLogFileInfo.Name + "*");

            // No old files to delete
            if (objLogFileInfoList.Length <= m_maxBackupIndex + 1)
            {
                return;
            }

            // Sort the list with oldest first

            Array.Sort<FileInfo>(objLogFileInfoList, (x, y) =>
            {
                // With the yyyyMMdd date pattern in the names, name order puts older dates first.
                return x.Name.CompareTo(y.Name);
            });

            // Flag the size of the list so we know how many to delete
            int h = objLogFileInfoList.Length - m_maxBackupIndex - 1;

            // Delete the oldest backups until there is only maxBackupIndex left
            for (int i = 0; i < objLogFileInfoList.Length; i++)
            {
                // The current log file is never deleted and does not use up h.
                if (objLogFileInfoList[i].Name != objCurLogFileInfo.Name && h > 0)
                {
                    try
                    {
                        // Failures are swallowed so a locked file never stops the event from being
                        // logged.
                        objLogFileInfoList[i].Delete();
                    }
                    catch (Exception)
                    {
                    }

                    h--;
                }
            }
        }
    }
}

/*
 * Sets up log4net once for the process and hands out loggers. The first Instance call builds a
 * rolling file appender that writes DeviceServer.log beside the executable, rolled by date, and
 * configures log4net with it. GetLogger then asks log4net for a logger by type. The appender
 * subclass deletes old dated backups before each write. The ini class reads and writes INI files
 * through the Windows profile functions.
 */
using System;
using System.Text;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Config;
using System.Windows.Forms;
using System.IO;
using System.Net.Mail;
using System.Net.Sockets;
using System.Data.SQLite;
using DMSShare.Data;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;

namespace DeviceServer.Util
{
    class LoggerManager
    {
        private static LoggerManager _instance;

        private LoggerManager()
        {
            ini inifile = new ini(Directory.GetCurrentDirectory() + "\\config.ini");
            CustomRollingFileAppender rollingAppender = new CustomRollingFileAppender();
            rollingAppender.Name = "RollingLogFileAppender";
            rollingAppender.AppendToFile = true;
            rollingAppender.File = (Application.StartupPath + "\\DeviceServer.log");
            // Date rolling with the yyyyMMdd pattern starts a new file each day and keeps the old
            // one under a date suffix. HouseKeep relies on that suffix sorting by date.
            rollingAppender.RollingStyle = RollingFileAppender.RollingMode.Date;
            rollingAppender.DatePattern = "yyyyMMdd";
            rollingAppender.Layout = new PatternLayout("[%date{yyyy MM dd HH:mm:ss:ff}] %-5level% %type%:line %line -- %message%newline");
            // This is the custom property read by HouseKeep. It caps the number of backups beside
            // the current file at 6.
            rollingAppender.MaxBackupIndex = 6;
            log4net.Appender.FileAppender.LockingModelBase lockingModel = null;
            // MinimalLock opens the file for each write and closes it afterwards, so other
            // processes can read the log while the server runs.
            lockingModel = new log4net.Appender.FileAppender.MinimalLock();
            rollingAppender.LockingModel = lockingModel;
            rollingAppender.ActivateOptions();
            BasicConfigurator.Configure(rollingAppender);
           
        }

        /// <summary>
        /// The instance is created on the first call, and its constructor configures log4net. Any
        /// class that gets its logger through Instance therefore triggers the setup.
        /// </summary>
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

    class CustomRollingFileAppender : RollingFileAppender
    {
        private int m_maxBackupIndex;
        public int MaxBackupIndex
                {
            get { return m_maxBackupIndex; }
            set
            {
                m_maxBackupIndex = value;
            }
        }

        /// <summary>
        /// Rolls the file if due, prunes old backups, then writes. Pruning runs on every logging
        /// event.
        /// </summary>
        protected override void Append(log4net.Core.LoggingEvent loggingEvent)
        {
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
        /// A limit of 0 turns pruning off. Files are matched by using the main file name as a
        /// prefix, so the current file counts too: with a limit of 6, up to 7 files are kept.
        /// </summary>
        public void HouseKeep()
        {
            if (m_maxBackupIndex == 0)
            {
                return;
            }
            FileInfo mainFileName = new FileInfo(base.File);
            FileInfo[] fileInfoList = mainFileName.Directory.GetFiles(mainFileName.Name + "*");
            if (fileInfoList.Length <= m_maxBackupIndex + 1)
            {
                return;
            }

            // A name sort puts the yyyyMMdd suffixes oldest first. The current file is skipped, so
            // only the oldest backups are deleted. Example: 9 files with a limit of 6 deletes the
            // 2 oldest.
            Array.Sort(fileInfoList, delegate(FileInfo x, FileInfo y) { return x.Name.CompareTo(y.Name); });
            int numberOfFilesToDelete = fileInfoList.Length - m_maxBackupIndex - 1;

            for (int i = 0; i < fileInfoList.Length; i++)
            {
                if (fileInfoList[i].Name != mainFileName.Name)
                {
                    if (numberOfFilesToDelete > 0)
                    {
                        try
                        {
                            // A file that cannot be deleted is skipped silently but still counted,
                            // so this call deletes fewer files. The next call recomputes the
                            // count.
                            fileInfoList[i].Delete();
                        }
                        catch (Exception)
                        {
                        }
                        numberOfFilesToDelete--;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Thin wrapper over the Win32 profile functions for a single file path.
    /// </summary>
    class ini
    {
        public string path;

        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern long WritePrivateProfileString(
        string section, string key, string val, string filePath);
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        public ini(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        public string IniReadValue(string Section, string Key)
        {
            // Reads into a 255-character buffer, so longer values are cut. A missing key returns
            // the empty default.
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();
        }

    }
}

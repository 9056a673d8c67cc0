/*
 * Sets up log4net once per process with a daily rolling log file beside the executable, and limits
 * how many rolled copies stay on disk. Call LoggerManager.Instance before GetLogger so the
 * appender is configured; GetLogger only returns log4net loggers. Before each write,
 * CustomRollingFileAppender deletes the oldest files whose names start with the live log's name.
 */
using System;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Config;
using System.Windows.Forms;
using System.IO;

namespace DeviceClient.Util
{
    class LoggerManager
    {
        private static LoggerManager _instance;

        private LoggerManager()
        {
            ini ini = new ini(Directory.GetCurrentDirectory() + "\\" + "config.ini");
            //设置rollingAppender对象
            CustomRollingFileAppender rolling = new CustomRollingFileAppender();
            rolling.Name = "RollingLogFileAppender";
            rolling.AppendToFile = true;
            rolling.File = Application.StartupPath + "\\" + "DeviceClient.log";
            // Date rolling starts a new file when the day changes. The rolled file gets the date
            // appended to its name, so HouseKeep can find it by prefix and sort it by name.
            rolling.RollingStyle = RollingFileAppender.RollingMode.Date;
            rolling.DatePattern = ("yyyyMMdd");
            rolling.Layout = new PatternLayout("[%date{yyyy MM dd HH:mm:ss}] %-5level% %type%:line %line -- %message%newline");
            // Sets the subclass's own MaxBackupIndex, which is the value HouseKeep reads.
            rolling.MaxBackupIndex = 6;
            //定义FileAppender的日志锁模式 
            FileAppender.LockingModelBase lockingModel = null;
            //最轻量级的锁 
            lockingModel = new FileAppender.MinimalLock();
            //将锁模式设定到appender中 
            rolling.LockingModel = lockingModel;
            // ActivateOptions must come after every property is set and before Configure, or the
            // appender runs with incomplete settings.
            rolling.ActivateOptions();
            BasicConfigurator.Configure(rolling);
        }

        public static LoggerManager Instance()
        {
            if (null == _instance)
            {
                // The first call builds and configures the appender; later calls reuse it.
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
            get
            {
                return m_maxBackupIndex;
            }
            set
            {
                m_maxBackupIndex = value;
            }
        }

        //重写Append函数，执行前判断副本数量是否超出最大值
        protected override void Append(log4net.Core.LoggingEvent loggingEvent)
        {
            // Rolling runs first so HouseKeep also counts a file rolled by this same write.
            AdjustFileBeforeAppend();
            HouseKeep();
            base.Append(loggingEvent);
        }

        //重写Append函数，执行前判断副本数量是否超出最大值
        protected override void Append(log4net.Core.LoggingEvent[] loggingEvents)
        {
            AdjustFileBeforeAppend();
            HouseKeep();
            base.Append(loggingEvents);
        }

        //判断副本数量是否超出最大值
        public void HouseKeep()
        {
            // A limit of zero means no cleanup is done.
            if (m_maxBackupIndex == 0)
                return;

            FileInfo curLogFileInfo = new FileInfo(File);

            DirectoryInfo logFileInfo = curLogFileInfo.Directory;
            FileInfo[] logFiles = logFileInfo.GetFiles(curLogFileInfo.Name + "*");

            if (logFiles.Length <= m_maxBackupIndex + 1)
                return;

            // The yyyyMMdd suffix makes name order chronological, so the oldest backups come
            // first.
            Array.Sort(logFiles, delegate(FileInfo x, FileInfo y) { return x.Name.CompareTo(y.Name); });//按文件名排序

            // The count includes the live file, which is not a backup; with 9 matches and a limit
            // of 6, the two oldest backups go, leaving 6 backups.
            int removeNum = logFiles.Length - m_maxBackupIndex - 1;//计算需删除的副本数量

            //删除最旧的副本
            int i = 0;
            while (i < logFiles.Length)
            {
                // The live file is never deleted.
                if (logFiles[i].Name != curLogFileInfo.Name)
                {
                    if (removeNum > 0)
                    {
                        try
                        {
                            // A failed delete still counts toward removeNum, so any extra files
                            // stay until a later append.
                            logFiles[i].Delete();
                        }
                        catch (Exception)
                        {
                        }	
                        removeNum--;
                    }
                }

                i++;
            }
        }
    }
}

/*
 * Extends log4net's RollingFileAppender with a cap on how many older log files remain beside the
 * current one. Both Append overloads first let the base class roll the file, then call HouseKeep,
 * then write. That way a file just created by a roll is counted before the event lands.
 */
using System;
using log4net.Appender;
using System.IO;

namespace DMSUpdater.Util
{
    class CustomRollingFileAppender : RollingFileAppender
    {
        private int m_maxBackupIndex;

        public int MaxBackupIndex
        {
            get { return m_maxBackupIndex; }
            set { m_maxBackupIndex = value; }
        }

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

        public void HouseKeep()
        {
            // Zero disables housekeeping.
            if (m_maxBackupIndex == 0)
                return;

            FileInfo fi = new FileInfo(this.File);
            FileInfo[] filesInDir = fi.Directory.GetFiles(fi.Name + "*");

            // Up to MaxBackupIndex + 1 files, the current one plus backups, are left alone.
            if (filesInDir.Length <= m_maxBackupIndex + 1)
                return;

            //sort files by filename
            Array.Sort(filesInDir, delegate(FileInfo x, FileInfo y) { return x.Name.CompareTo(y.Name); });

            //now we only have files with same prefix, count should be at least m_maxBackupIndex+2

            int filesLeftToDelete = filesInDir.Length - this.m_maxBackupIndex - 1;

            // Deletes the earliest names in sorted order and skips the current file. Example:
            // MaxBackupIndex 1 with four matching files deletes 4 - 1 - 1 = 2 of them.
            for (int i = 0; i < filesInDir.Length; i++)
            {
                //we never delete original log file
                if (filesInDir[i].Name != fi.Name)
                {
                    if (filesLeftToDelete > 0)
                    {
                        try
                        {
                            filesInDir[i].Delete();
                        }
                        catch (Exception)
                        {

                        }
                        // A failed delete still counts, so a locked file can leave more files than
                        // the cap.
                        filesLeftToDelete--;
                    }
                }
            }


        }
    }
}

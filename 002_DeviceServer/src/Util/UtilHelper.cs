/*
 * Static helpers for the server's process handling and reading comparison. They count running
 * processes by name and start a program by path, logging failures instead of throwing. killProcess
 * ends every process whose name begins with a prefix. launchClient starts the client only when
 * none is running. CompareVO tests two readings column by column.
 */
using System;
using log4net;
using DMSShare.Data.VO;
using System.Data.SQLite;
using DMSShare.Data.DAO;
using DeviceServer.Properties;
using System.Diagnostics;
using DMSShare.Util;
using System.Security.Cryptography;

namespace DeviceServer.Util
{
    class UtilHelper
    {

        #region General Functions

        /// <summary>
        /// The count is the number of processes returned with exactly that name; the loop just
        /// counts the array.
        /// </summary>
        public static int countApp(String appName)
        {
            int count = 0;
            Process[] allProcs = Process.GetProcessesByName(appName);
            foreach (Process proc in allProcs)
            {
                count++;
            }
            return count;
        }

        public static void startApp(String app)
        {
            try
            {
                Process pr = new Process();
                // The path's own separators, so the started program's folder (where its assemblies
                // and libraries are found) is the one the path names, not the caller's.
                pr.StartInfo.FileName = app.Replace('\\', System.IO.Path.DirectorySeparatorChar);
                pr.Start();
            }
            catch (Exception ex)
            {
                ILog logger = DeviceServer.Util.LoggerManager.Instance().GetLogger(typeof(UtilHelper));
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Matches by prefix, so "Device" would end both DeviceClient and DeviceServer, including
        /// the caller itself. Exceptions from Kill are not caught here.
        /// </summary>
        public static void killProcess(string name)
        {
            Process[] processes = System.Diagnostics.Process.GetProcesses();
            foreach (Process p in processes)
            {
                if (p.ProcessName.StartsWith(name))
                {
                    p.Kill();
                }
            }
        }

        public static void launchClient()
        {
            try
            {    
                //check if the client program is running
                if (UtilHelper.countApp("DeviceClient") > 0)
                    return;

                // The relative path points one folder up from the current working directory.
                // startApp logs its own start failures, so this catch only sees errors from the
                // count.
                UtilHelper.startApp("..\\DeviceClient\\DeviceClient.exe");
            }
            catch (Exception ex)
            {
                ILog logger = DeviceServer.Util.LoggerManager.Instance().GetLogger(typeof(UtilHelper));
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Only the 60 reading columns are compared, stopping at the first difference. Record time
        /// and device id are not part of the test.
        /// </summary>
        public static bool CompareVO(Device_readingVO vo1, Device_readingVO vo2)
        {
            for (int i = 1; i <= 60; i++)
            {
                if (vo1.getReading(i) != vo2.getReading(i))
                    return false;
            }
            return true;
        }
        #endregion
    }
}

using System.IO;

namespace DeviceClient.DataLogger.EL4000
{
    /// <summary>
    /// An info file of the logger: it starts with "INFO:" and, like the data files, is named by
    /// its logger, the first of the last 12 characters counting from 'a'.
    /// </summary>
    public class InfoFileHandler
    {
        public int LoggerID = -1;

        public bool ProcessInfoFile(string FileName)
        {
            string str = FileName.Substring(FileName.Length - 12).ToLower();
            LoggerID = (char)str[0] - 'a';
            if (LoggerID < 0)
            {
                return false;
            }
            return File.ReadAllText(FileName).StartsWith("INFO:");
        }
    }
}

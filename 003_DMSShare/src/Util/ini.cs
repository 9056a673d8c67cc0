/*
 * Reads and writes INI values in the file at the path given at construction, through the Win32
 * profile-string calls. IniReadValue passes "" as the default, so a missing section or key reads
 * as an empty string, and its 255-character buffer cuts off longer values. A path without a
 * directory part makes Windows look in the Windows directory instead of the working directory.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace DMSShare.Util
{
    class ini
    {
        /// <summary>
        /// Public and mutable; changing it redirects every later read and write.
        /// </summary>
        public string path;

        //必须是Win32平台的调用，否则会失败
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key,
        string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key,
        string def, StringBuilder retVal, int size, string filePath);
      
        public ini(string INIPath)
        {
            path = INIPath;
        }
        /// <summary>
        /// 写入INI文件
        /// </summary>
        /// <param name="Section">项目名称(如 [TypeName] )</param>
        /// <param name="Key">键</param>
        /// <param name="Value">值</param>
        public void IniWriteValue(string Section,string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        /// <summary>
        /// 读出INI文件
        /// </summary>
        /// <param name="Section">项目名称(如 [TypeName] )</param>
        /// <param name="Key">键</param>
        public string IniReadValue(string Section, string Key)
        {
            // Holds at most 254 characters plus the terminator; longer values come back truncated.
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();

        }
    }
}

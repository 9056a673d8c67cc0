using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;

namespace DeviceClient.Util
{
    /// <summary>
    /// Wraps the Win32 profile-string API for the INI file at path.
    /// </summary>
    class ini
    {
        #region 本地變量
        public string path;
        #endregion

        #region Win Api 的引用

        /// <summary>
        /// 寫入 到INI檔案
        /// </summary>
        /// <param name="section">段落</param>
        /// <param name="key">鍵</param>
        /// <param name="val">值</param>
        /// <param name="filePath">檔案路徑</param>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// 讀取INI檔案使用
        /// </summary>
        /// <param name="section">段落</param>
        /// <param name="key">鍵</param>
        /// <param name="retVal">返回的值</param>
        /// <param name="size">存取大小</param>
        /// <param name="filePath">檔案路徑</param>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal,
             int size, string filePath);

        #endregion

        #region 建構式

        /// <summary>
        /// 輸入參數
        /// </summary>
        /// <param name="INIPath">輸入檔案路徑</param>
        public ini(string INIPath)
        {
            path = INIPath;
        }

        #endregion

        #region Ini讀取和寫入的方法

        /// <summary>
        /// INI檔案寫入
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // The result is ignored. Windows creates the file, section or key as needed, a null
            // Value deletes the key, and a null Key deletes the whole section.
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        /// <summary>
        /// 讀INI 檔案
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            // The buffer holds 255 characters including the terminator, so longer values come back
            // cut to 254.
            StringBuilder temp = new StringBuilder(255);
            // A missing file, section or key yields the empty default. A path without a directory
            // is looked up in the Windows directory, not the working directory.
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();
        }

        #endregion

    }
}

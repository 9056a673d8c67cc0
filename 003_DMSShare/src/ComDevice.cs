/*
 * Holds what is known about one serial device: a cable id, a hardware id and a COM port id, plus a
 * Found flag. Each property only reads or writes its field. The strings start empty rather than
 * null, and Found starts false.
 */
using DMSShare.Data.DAO;
using log4net;
using Microsoft.Win32;
using System.Data.SQLite;
using System.Management;

namespace DMSShare
{
    public class ComDevice
    {
        public string Cable_id
        {
            get { return _cable_id; }
            set { _cable_id = value; }
        }

        public string Hw_id
        {
            get { return _hw_id; }
            set { _hw_id = value; }
        }

        public string Com_id
        {
            get { return _com_id; }
            set { _com_id = value; }
        }

        public bool Found
        {
            get { return _found; }
            set { _found = value; }
        }

        private string _cable_id = "";
        /// <summary>
        /// All three ids start as empty strings, so callers can compare them or call string methods
        /// on them before anything is assigned.
        /// </summary>
        private string _hw_id = "";
        private string _com_id = "";
        private bool _found = false;
    }
}

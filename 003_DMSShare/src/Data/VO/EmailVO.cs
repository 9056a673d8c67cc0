/*
 * Holds one email entry as an integer id and an address string, through plain get/set properties
 * with no checks.
 */
using System.Data.SQLite;
using System.Timers;
using System.Windows.Forms;
using log4net;
using DMSShare.Util;

namespace DMSShare.Data.VO
{
    public class EmailVO
    {
        // email_id 
        private int _email_id;
        public int Email_id
        {
            set { _email_id = value; }
            get { return _email_id; }
        }

        // email_address 
        private string _email_address;
        public string Email_address
        {
            set { _email_address = value; }
            get { return _email_address; }
        }

    }
}

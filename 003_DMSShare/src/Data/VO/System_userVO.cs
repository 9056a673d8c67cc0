/*
 * Carries one system user record between layers: an id, a login name, a password, a full name, an
 * expiry date, an active flag, and two permission flags for managing users and devices. It has no
 * logic of its own; each property only reads and writes its backing field.
 */
using System;

namespace DMSShare.Data.VO
{
    public class System_userVO
    {
        private long _su_id;
        public long SU_id
        {
            get
            {
                return _su_id;
            }
            set
            {
                _su_id = value;
            }
        }

        private string _su_login_name;
        public string SU_login_name
        {
            get
            {
                return _su_login_name;
            }
            set
            {
                _su_login_name = value;
            }
        }

        /// <summary>
        /// Holds exactly the string assigned; nothing here transforms or checks it.
        /// </summary>
        private string _su_password;
        public string SU_password
        {
            get
            {
                return _su_password;
            }
            set
            {
                _su_password = value;
            }
        }

        private string _su_fullname;
        public string SU_fullname
        {
            get
            {
                return _su_fullname;
            }
            set
            {
                _su_fullname = value;
            }
        }

        /// <summary>
        /// Unless set, this is DateTime.MinValue, the default for a DateTime field.
        /// </summary>
        private DateTime _su_expire_date;
        public DateTime SU_expire_date
        {
            get
            {
                return _su_expire_date;
            }
            set
            {
                _su_expire_date = value;
            }
        }

        private bool _su_active;
        public bool SU_active
        {
            get
            {
                return _su_active;
            }
            set
            {
                _su_active = value;
            }
        }
        /// <summary>
        /// This flag and SU_device_manage stay false until assigned.
        /// </summary>
        private bool _su_user_manage;
        public bool SU_user_manage
        {
            get
            {
                return _su_user_manage;
            }
            set
            {
                _su_user_manage = value;
            }
        }

        private bool _su_device_manage;
        public bool SU_device_manage
        {
            get
            {
                return _su_device_manage;
            }
            set
            {
                _su_device_manage = value;
            }
        }
    }
}

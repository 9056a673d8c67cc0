/*
 * Holds one device command as a plain data object: the device it targets, a command type string,
 * an object type, the command text, the returned text, a numeric result, and submit and expiry
 * times. Every property is a get/set pair over its private field with no validation, so any string
 * can be stored, including one outside the CommandType codes.
 */
using System;

namespace DMSShare.Data.VO
{
    public class CommandVO
    {
        /// <summary>
        /// String codes meant for Command_type. The property itself is a plain string and does not
        /// restrict values to this list.
        /// </summary>
        public class CommandType
        {
            public const string GET = "GET";
            public const string SET = "SET";
            public const string CALIBRATION = "CALIBRATION";
            public const string GETSETTING = "GETSETTING";

            public const string READINGSIZE = "READINGSIZE";
            public const string SETTIME = "SETTIME";
            public const string POWEROFF = "POWEROFF";
            public const string RECORD = "RECORD";
            public const string GETLOGGER = "GETLOGGER";
            public const string GETSTORE = "GETSTORE";
        }

        /// <summary>
        /// Backing fields start at the language defaults until a setter runs: 0 for numbers, null
        /// for strings and DateTime.MinValue for both times.
        /// </summary>
        private int _id;
        private long _device_id;
        private string _command_type;
        private string _object_type;
        private string _command;
        private string _return_val;
        private long _result;
        private DateTime _submit_time;
        private DateTime _expire_time;

        public int id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        public long Device_id
        {
            get
            {
                return _device_id;
            }

            set
            {
                _device_id = value;
            }
        }

        public string Command_type
        {
            get
            {
                return _command_type;
            }

            set
            {
                _command_type = value;
            }
        }

        public string Object_type
        {
            get
            {
                return _object_type;
            }

            set
            {
                _object_type = value;
            }
        }

        public string Command
        {
            get
            {
                return _command;
            }

            set
            {
                _command = value;
            }
        }

        public string Return_val
        {
            get
            {
                return _return_val;
            }

            set
            {
                _return_val = value;
            }
        }

        public long Result
        {
            get
            {
                return _result;
            }

            set
            {
                _result = value;
            }
        }

        /// <summary>
        /// Submit_time and Expire_time are stored exactly as given, with no time zone conversion
        /// and no check that one comes before the other.
        /// </summary>
        public DateTime Submit_time
        {
            get
            {
                return _submit_time;
            }

            set
            {
                _submit_time = value;
            }
        }

        public DateTime Expire_time
        {
            get
            {
                return _expire_time;
            }

            set
            {
                _expire_time = value;
            }
        }
    }
}

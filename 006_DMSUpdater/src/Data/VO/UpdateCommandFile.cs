/*
 * Parsed update file. Version comes from the first line and is compared with db_version.
 * CommandList holds the groups in file order and starts empty, so the parser adds to it directly.
 */
using System;
using System.Collections.Generic;

namespace DMSUpdater.Data.VO
{
    class UpdateCommandFile
    {
        private string _Version;
        public string Version
        {
            get { return _Version; }
            set {_Version = value; }
        }

        private List<UpdateCommand> _CommandList = new List<UpdateCommand>();
        public List<UpdateCommand> CommandList
        {
            get { return _CommandList; }
            set { _CommandList = value; }
        }


    }
}

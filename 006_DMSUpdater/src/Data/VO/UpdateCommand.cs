/*
 * One group from an update file. Type comes from the header tag, and Command holds the header
 * text, a TABLE or TABLE.COLUMN target for ADD, DELETE and MODIFY. DetailList holds the
 * statements, which run in order.
 */
using System;
using System.Collections.Generic;

namespace DMSUpdater.Data.VO
{
    class UpdateCommand
    {
        public enum TYPE { ADD, DELETE, MODIFY, SQL };

        private TYPE _Type;
        public TYPE Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        private string _Command;
        public string Command
        {
            get { return _Command; }
            set { _Command = value; }
        }

        private List<UpdateCommandDetail> _DetailList = new List<UpdateCommandDetail>();
        public List<UpdateCommandDetail> DetailList
        {
            get { return _DetailList; }
            set { _DetailList = value; }
        }

    }
}

/*
 * Holds five text values as a plain mutable record, where each property reads and writes its own
 * backing field directly with no validation or conversion, so any string, including null, is
 * accepted.
 */
using System;

namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// A new instance starts with all five values null until they are set.
    /// </summary>
    public class VC890ReadingMeasurementMappingDetail
    {
        private String _Function;
        private String _Unit;
        private String _Mode;
        private String _Range;
        private String _UnitOfSubValue;

        public String Function
        {
            get { return _Function; }
            set { _Function = value; }
        }

        public String Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }

        public String Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        public String Range
        {
            get { return _Range; }
            set { _Range = value; }
        }

        /// <summary>
        /// Stored separately from Unit, so setting one never changes the other.
        /// </summary>
        public String UnitOfSubValue
        {
            get { return _UnitOfSubValue; }
            set { _UnitOfSubValue = value; }
        }
    }
}

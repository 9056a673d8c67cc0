/*
 * Holds the descriptive strings for one VC880 reading (function, unit, mode, range and sub-value
 * unit) as plain get/set properties over private backing fields, with no validation or conversion.
 */
namespace DMSShare.Device.DataLogger
{
    public class VC880ReadingMeasurementMappingDetail
    {
        #region Properties
        private string _Function;
        public string Function
        {
            get { return _Function; }
            set { _Function = value; }
        }

        private string _Unit;
        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
        
        private string _Mode;
        public string Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        private string _Range;
        public string Range
        {
            get { return _Range; }
            set { _Range = value; }
        }

        /// <summary>
        /// Kept apart from Unit; like every field here it stays null until a caller assigns it.
        /// </summary>
        private string _UnitOfSubValue;
        public string UnitOfSubValue
        {
            get { return _UnitOfSubValue; }
            set { _UnitOfSubValue = value; }
        }
        #endregion
    }
}

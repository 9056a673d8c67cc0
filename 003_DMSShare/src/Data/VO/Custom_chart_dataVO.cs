/*
 * Carries everything needed to draw one custom chart and its data grid. It holds per-device
 * reading lists, device records, definitions, chart details, column wrappers, an X-axis label and
 * the chart record. Data_grid_formattedVO adds the column names and extra column names shown in
 * the grid. Every property only reads or writes its field, so callers must fill and keep the
 * arrays consistent themselves.
 */
using System.Collections.Generic;
using DMSShare.Util;



namespace DMSShare.Data.VO
{
    public class Custom_chart_dataVO
    {
        public ColumnWrapper[] ColumnWrapperArray
        {
            get { return _columnWrapperArray; }
            set { _columnWrapperArray = value; }
        }

        /// <summary>
        /// Each array slot holds a separate list of readings. Neither the array nor its lists are
        /// created here, so both are null until a caller assigns them.
        /// </summary>
        public List<Device_readingVO>[] ReadingArray
        {
            get { return _readingArray; }
            set { _readingArray = value; }
        }
        public DeviceVO[] DeviceArray
        {
            get { return _deviceArray; }
            set { _deviceArray = value; }
        }
        public Device_definationVO[] DefArray
        {
            get { return _defArray; }
            set { _defArray = value; }
        }
        public Chart_detailVO[] ChartDetailArray
        {
            get { return _chartDetailArray; }
            set { _chartDetailArray = value; }
        }
        public string XAxisLabel
        {
            get { return _XAxisLabel; }
            set { _XAxisLabel = value; }
        }
        public Custom_chartVO CustomChart
        {
            get { return _customChart; }
            set { _customChart = value; }
        }
        public Data_grid_formattedVO[] Data_grid_formattedVO
        {
            get { return _data_grid_formattedVO; }
            set { _data_grid_formattedVO = value; }
        }

        public bool IsRealTimeMode
        {
            get { return _isRealTimeMode;}
            set { _isRealTimeMode = value; }
        }

        public bool IsColumnChanged
        {
            get { return _isColumnChanged; }
            set { _isColumnChanged = value; }
        }

        private List<Device_readingVO>[] _readingArray;
        private DeviceVO[] _deviceArray;
        private Device_definationVO[] _defArray;
        private Chart_detailVO[] _chartDetailArray;
        /// <summary>
        /// The X-axis label is "Time" unless a caller sets another value.
        /// </summary>
        private string _XAxisLabel = "Time";
        private ColumnWrapper[] _columnWrapperArray;
        private Custom_chartVO _customChart;
        private Data_grid_formattedVO[] _data_grid_formattedVO;
        /// <summary>
        /// A new instance starts in real-time mode. IsColumnChanged starts false, because bool
        /// fields default to false.
        /// </summary>
        private bool _isRealTimeMode = true;
        private bool _isColumnChanged;

    }

    /// <summary>
    /// Only stores two string arrays: the main grid columns and any additional ones. Both stay null
    /// until assigned.
    /// </summary>
    public class Data_grid_formattedVO
    {
        public string[] Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }
        public string[] AdditionalColumns
        {
            get { return _additionalColumns; }
            set { _additionalColumns = value; }
        }

        private string[] _columns;
        private string[] _additionalColumns;
    }
}

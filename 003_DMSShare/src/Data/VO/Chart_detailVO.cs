/*
 * Holds the settings for one plotted line of a chart, together with the readings drawn for it, as
 * plain get/set properties with no logic of their own. Nothing is validated or cross-checked
 * between properties, so keeping Chart_id, Line_number and Partent_line_number consistent is up to
 * the caller. A few fields start with non-default values, so a new instance is visible, asks for
 * its own Y axis and has empty rather than null axis limits.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace DMSShare.Data.VO
{
    public class Chart_detailVO
    {
        private int _chart_id;
        private int _line_number;
        private int _partent_line_number;
        private Int64 _device_id;
        private int _device_column;
        private int _axis;
        /// <summary>
        /// Axis limits are kept as strings and start empty, not null, so an unset limit can be
        /// tested without a null check; nothing here parses them.
        /// </summary>
        private string _axis_max = "";
        private string _axis_min = "";
        private string _color;
        /// <summary>
        /// An int rather than a bool that starts at 1; this class gives no meaning to other values
        /// and does not restrict them.
        /// </summary>
        private int _align_zero = 1;

        /// <summary>
        /// Starts as an empty list so readings can be added at once; the setter swaps the whole
        /// reference and accepts null.
        /// </summary>
        private List<Device_readingVO> _readingList = new List<Device_readingVO>();
        private string _title;
        /// <summary>
        /// Same type as the property's DashStyle; until set it holds the enum default,
        /// DashStyle.Solid.
        /// </summary>
        private System.Drawing.Drawing2D.DashStyle _line_dash_style;
        private bool _create_y_axis = true;
        private string _axis_title;
        private string _title_short;
        private string _unit;
        private bool _IsVisible = true;

        public int Chart_id
        {
            get { return _chart_id; }
            set { _chart_id = value; }
        }
        public int Line_number
        {
            get { return _line_number; }
            set { _line_number = value; }
        }
        public int Partent_line_number
        {
            get { return _partent_line_number; }
            set { _partent_line_number = value; }
        }
        public Int64 Device_id
        {
            get { return _device_id; }
            set { _device_id = value; }
        }
        public int Device_column
        {
            get { return _device_column; }
            set { _device_column = value; }
        }
        public int Axis
        {
            get { return _axis; }
            set { _axis = value; }
        }
        public string Axis_max
        {
            get { return _axis_max; }
            set { _axis_max = value; }
        }
        public string Axis_min
        {
            get { return _axis_min; }
            set { _axis_min = value; }
        }


        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }
        public int Align_zero
        {
            get { return _align_zero; }
            set { _align_zero = value; }
        }

        public List<Device_readingVO> ReadingList
        {
            get { return _readingList; }
            set { _readingList = value; }
        }
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public DashStyle Line_dash_style
        {
            get { return _line_dash_style; }
            set { _line_dash_style = value; }
        }
        public bool Create_Y_axis
        {
            get { return _create_y_axis; }
            set { _create_y_axis = value; }
        }
        public string Axis_title
        {
            get { return _axis_title; }
            set { _axis_title = value; }
        }

        public string Title_short
        {
            get { return _title_short; }
            set { _title_short = value; }
        }

        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        public bool IsVisible
        {
            get { return _IsVisible; }
            set { _IsVisible = value; }
        }
    }
}

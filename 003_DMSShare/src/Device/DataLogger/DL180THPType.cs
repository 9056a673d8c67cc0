/*
 * Holds DL180THP settings as plain properties: the record date, sampling and timing counts, unit
 * codes, three alarm groups, LED options, altitude and a low-power count. Every property reads or
 * writes its backing field directly, with no checks or conversion, so values stay exactly as the
 * caller set them. Until set, numbers are 0 and RecordDate is DateTime's default.
 */
using System;

namespace DMSShare.Device.DataLogger
{
    public class DL180THPType
    {
        private DateTime _datRecordDate;
        /// <summary>
        /// The sampling point count, exposed through the SmaplingPoint property under the same
        /// spelling.
        /// </summary>
        private Int32 _intSmaplingPoint;
        private Int32 _intTotalMinute;
        private Int32 _intAutoData;
        /// <summary>
        /// Unit codes stored as integers; this type does not interpret them.
        /// </summary>
        private Int32 _intTempUnit;
        private Int32 _intAirPressureUnit;

        /// <summary>
        /// Temperature alarm group. Hi, Low, HiData and LowData are separate values, and nothing
        /// here enforces their order or keeps them related.
        /// </summary>
        private Double _dblTAlarmHi;
        private Double _dblTAlarmLow;
        private Double _dblTAlarmHiData;
        private Double _dblTAlarmLowData;

        /// <summary>
        /// Humidity alarm group, stored the same way as the temperature group and exposed as RHAlam
        /// properties.
        /// </summary>
        private Double _dblRHAlamHi;
        private Double _dblRHAlamLow;
        private Double _dblRHAlamHiData;
        private Double _dblRHAlamLowData;

        /// <summary>
        /// Pressure alarm group, again four independent values.
        /// </summary>
        private Double _dblPAlarmHi;
        private Double _dblPAlarmLow;
        private Double _dblPAlarmHiData;
        private Double _dblPAlarmLowData;
        /// <summary>
        /// LED and pressure-rate options, kept as plain integers.
        /// </summary>
        private Int32 _intRecAlamLED;
        private Int32 _intAlamLED;
        private Int32 _intIsPRate;
        private Double _dblAltitude;
        private Int32 _intLowpowerNum;

        public DateTime RecordDate
        {
            get { return _datRecordDate; }
            set { _datRecordDate = value; }
        }

        public Int32 SmaplingPoint
        {
            get { return _intSmaplingPoint; }
            set { _intSmaplingPoint = value; }
        }

        public Int32 TotalMinute
        {
            get { return _intTotalMinute; }
            set { _intTotalMinute = value; }
        }

        public Int32 AutoData
        {
            get { return _intAutoData; }
            set { _intAutoData = value; }
        }

        public Int32 TempUnit
        {
            get { return _intTempUnit; }
            set { _intTempUnit = value; }
        }

        public Int32 AirPressureUnit
        {
            get { return _intAirPressureUnit; }
            set { _intAirPressureUnit = value; }
        }

        public Double TAlarmHi
        {
            get { return _dblTAlarmHi; }
            set { _dblTAlarmHi = value; }
        }

        public Double TAlarmLow
        {
            get { return _dblTAlarmLow; }
            set { _dblTAlarmLow = value; }
        }

        public Double TAlarmHiData
        {
            get { return _dblTAlarmHiData; }
            set { _dblTAlarmHiData = value; }
        }

        public Double TAlarmLowData
        {
            get { return _dblTAlarmLowData; }
            set { _dblTAlarmLowData = value; }
        }

        public Double RHAlamHi
        {
            get { return _dblRHAlamHi; }
            set { _dblRHAlamHi = value; }
        }

        public Double RHAlamLow
        {
            get { return _dblRHAlamLow; }
            set { _dblRHAlamLow = value; }
        }

        public Double RHAlamHiData
        {
            get { return _dblRHAlamHiData; }
            set { _dblRHAlamHiData = value; }
        }

        public Double RHAlamLowData
        {
            get { return _dblRHAlamLowData; }
            set { _dblRHAlamLowData = value; }
        }

        public Double PAlarmHi
        {
            get { return _dblPAlarmHi; }
            set { _dblPAlarmHi = value; }
        }

        public Double PAlarmLow
        {
            get { return _dblPAlarmLow; }
            set { _dblPAlarmLow = value; }
        }

        public Double PAlarmHiData
        {
            get { return _dblPAlarmHiData; }
            set { _dblPAlarmHiData = value; }
        }

        public Double PAlarmLowData
        {
            get { return _dblPAlarmLowData; }
            set { _dblPAlarmLowData = value; }
        }

        public Int32 RecAlamLED
        {
            get { return _intRecAlamLED; }
            set { _intRecAlamLED = value; }
        }

        /// <summary>
        /// The AlamLowLED property reads and writes _intAlamLED; no field carries the AlamLow name.
        /// </summary>
        public Int32 AlamLowLED
        {
            get { return _intAlamLED; }
            set { _intAlamLED = value; }
        }

        public Int32 IsPRate
        {
            get { return _intIsPRate; }
            set { _intIsPRate = value; }
        }
        public Double Altitude
        {
            get { return _dblAltitude; }
            set { _dblAltitude = value; }
        }
        public Int32 LowpowerNum
        {
            get { return _intLowpowerNum; }
            set { _intLowpowerNum = value; }
        }
    }
}

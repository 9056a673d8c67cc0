using System.Collections.Generic;

namespace DeviceClient.DataLogger.EL4000
{
    /// <summary>
    /// One recording session of a data file: its start (to the minute) and one voltage, current
    /// and power factor per minute.
    /// </summary>
    public class DataSegmentInfo
    {
        public List<double> Voltage = new List<double>();
        public List<double> Current = new List<double>();
        public List<double> PowerFactor = new List<double>();
        public int Year;
        public int Month;
        public int Day;
        public int Hour;
        public int Minute;
    }
}

using System;

namespace DMSShare.Device.DataLogger
{
    /// <summary>
    /// One IXDEBEX reading: infrared and thermocouple (TK) temperature in both units and the
    /// emissivity. Stored as JSON in device_display_reading and, for a logger download, as a
    /// BinaryFormatter list in DL8878Type.LoggerFilePath.
    /// </summary>
    [Serializable]
    public class DL8878DataModel
    {
        public DateTime RecordTime { get; set; }
        public double IRTempC { get; set; }
        public double IRTempF { get; set; }
        public double EMS { get; set; }
        public double TKTempC { get; set; }
        public double TKTempF { get; set; }
    }
}

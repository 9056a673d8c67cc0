/*
 * Holds the state of a data logger of this type as plain byte fields, plus one DateTime, behind
 * get/set properties. Nothing here validates, converts or links the values. Each byte setter
 * accepts any value from 0 to 255 as given, and the class adds no behavior to DeviceBase beyond
 * this storage.
 */
using System;

namespace DMSShare.Device.DataLogger
{
    public class DL140THType : DeviceBase
    {

        /// <summary>
        /// Status and configuration bytes start at 0; no setter checks or combines them.
        /// </summary>
        private byte _led;
        private byte _statusAuto;
        private byte _statusCycle;
        private byte _statusFlash;
        private byte _statusUnit;
        private byte _statusMaxMin;
        private byte _statusSampRateUnit;

        /// <summary>
        /// Sample rate and the max/min limits are single bytes, so each holds only 0–255.
        /// </summary>
        private byte _sampRate;
        private byte _tMax;
        private byte _tMin;
        private byte _rhMax;
        private byte _rhMin;
        /// <summary>
        /// Default is DateTime.MinValue until set.
        /// </summary>
        private DateTime _recordDate;
        /// <summary>
        /// NOH1, NOL1, NOH2 and NOL2 are four separate bytes; this class never combines them into a
        /// larger number.
        /// </summary>
        private byte _NOH1;
        private byte _NOL1;
        private byte _NOH2;
        private byte _NOL2;
        private byte _smapleUnit;
        private byte _unit;
        /// <summary>
        /// Stored as a raw byte like the rest; this class gives no meaning to its values.
        /// </summary>
        private byte _positiveNegative;
        public byte Led { get { return _led; } set { _led = value; } }
        public byte StatusAuto { get { return _statusAuto; } set { _statusAuto = value; } }
        public byte StatusCycle { get { return _statusCycle; } set { _statusCycle = value; } }
        public byte StatusFlash { get { return _statusFlash; } set { _statusFlash = value; } }
        public byte StatusUnit { get { return _statusUnit; } set { _statusUnit = value; } }
        public byte StatusMaxMin { get { return _statusMaxMin; } set { _statusMaxMin = value; } }
        public byte StatusSampRateUnit { get { return _statusSampRateUnit; } set { _statusSampRateUnit = value; } }
        public byte SampRate { get { return _sampRate; } set { _sampRate = value; } }
        public byte TMax { get { return _tMax; } set { _tMax = value; } }
        public byte TMin { get { return _tMin; } set { _tMin = value; } }
        public byte RhMax { get { return _rhMax; } set { _rhMax = value; } }
        public byte RhMin { get { return _rhMin; } set { _rhMin = value; } }
        public DateTime RecordDate { get { return _recordDate; } set { _recordDate = value; } }
        public byte NOH1 { get { return _NOH1; } set { _NOH1 = value; } }
        public byte NOL1 { get { return _NOL1; } set { _NOL1 = value; } }
        public byte NOH2 { get { return _NOH2; } set { _NOH2 = value; } }
        public byte NOL2 { get { return _NOL2; } set { _NOL2 = value; } }
        public byte SmapleUnit { get { return _smapleUnit; } set { _smapleUnit = value; } }
        public byte Unit { get { return _unit; } set { _unit = value; } }
        public byte PositiveNegative { get { return _positiveNegative; } set { _positiveNegative = value; } }





    }
}

/*
 * Plain holder for one row of values: a byte record time and four double readings named T1 to T4.
 * Nothing in it converts or checks values, and no XML serialization attribute is applied.
 */
using System.Xml.Serialization;

namespace PL125
{
    public class PL125DataModel
    {
        byte   _RecordTime;
        double _T1;
        double _T2;
        double _T3;
        double _T4;

        /// <summary>
        /// A byte, so it can hold only 0 to 255.
        /// </summary>
        public byte RecordTime
        {
            get { return _RecordTime; }
            set { _RecordTime = value; }
        }      

        public double T1
        {
            get { return _T1; }
            set { _T1 = value; }
        }

        public double T2
        {
            get { return _T2; }
            set { _T2 = value; }
        }

        public double T3
        {
            get { return _T3; }
            set { _T3 = value; }
        }

        public double T4
        {
            get { return _T4; }
            set { _T4 = value; }
        }    
    }
}

/*
 * Holds one three-axis sample as decimals and derives its Euclidean magnitude. FFTRealtime
 * serializes these points to JSON for the display readings table.
 */
using System;
using IXDEBEX.Threading;
using DMSShare.Device.DataLogger;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using Newtonsoft.Json;
using DMSShare.Util;

namespace DL178A
{
    public class DL178APoint
    {
        public decimal X { get; set; }
        public decimal Y { get; set; }
        public decimal Z { get; set; }
        public double VectorSum
        {
            get
            {
                return Math.Sqrt((double)(X * X + Y * Y + Z * Z));
            }
        }
    }
    
}

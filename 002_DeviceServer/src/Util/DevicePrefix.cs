/*
 * Supplies per-model string constants that begin device identifiers, as public static fields read
 * by model name.
 */
using System;

 
namespace DeviceServer.Util
{
    /// <summary>
    /// Prefixes of the form "prefix_" by model; some models share one value, such as DT185 and
    /// DT185_EVDARIA, so a prefix alone cannot tell them apart. DT3852 has no underscore.
    /// </summary>
    class DevicePrefix
    {
        public static String DL100 = "01_";
        public static String DL120 = "02_";
        public static String DL160 = "0003_";
        public static String DL180 = "0004_";
        public static String DL111 = "0017_";
        /// <summary>
        /// DL111 has a second value, and the EVDARIA variants of PL125 and DT172 use values unlike
        /// their base models, while the DT190 and DT187 pairs repeat theirs.
        /// </summary>
        public static String DL111_2 = "71T_";
        public static String DL171A = "0014_";
        public static String DL171V = "0013_";
        public static String DL186 = "0011_";
        public static String PL125T4 = "0023_";
        public static String PL125T2 = "0022_";
        public static String PL125T4_EVDARIA = "T4_";
        public static String PL125T2_EVDARIA = "T2_";
        public static String IXDEBEX = "0018_";
        public static String DL8878A = "0025_";
        public static String DL178A = "78A_";
        public static String DT185 = "0024_";
        public static String DT185_EVDARIA = "0024_";
        public static String DT190 = "0016_";
        public static String DT190_EVDARIA = "0016_";
        public static String DT187 = "0012_";
        public static String DT187_EVDARIA = "0012_";

        public static String DT172 = "0015_";
        public static String DT172_EVDARIA = "172TK_";


        public static String DL140 = "0005_";
        public static String SL400 = "0006_";
        public static String APPA503 = "0007_";
        public static String APPA505 = "0008_";

        /// <summary>
        /// This is the only value with an inner underscore, so text before the first underscore is
        /// just "VS".
        /// </summary>
        public static String APPA_CABLE = "VS_C001_";

        public static String DT3852 = "0001";
    }
}

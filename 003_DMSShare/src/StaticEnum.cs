/*
 * Groups fixed values as constants inside nested classes. These cover setting keys, temperature
 * unit codes and display text, air pressure unit names, numeric device definition ids, reading
 * limits, and unit symbols for VC880 readings. Other code compares against these values, so
 * changing one changes what it matches.
 */
using System;
using DMSShare.Device;

namespace DMSShare
{
    public class StaticEnum
    {
        /// <summary>
        /// Each key's value equals its constant name, except airPressure_unit, whose value is
        /// "air_pressure_unit".
        /// </summary>
        public class SettingFields
        {
            public const String smtp_server = "smtp_server";
            public const String smtp_port = "smtp_port";
            public const String smtp_login = "smtp_login";
            public const String smtp_password = "smtp_password";
            public const String smtp_ssl = "smtp_ssl";
            public const String temperature_unit = "temperature_unit";
            public const String airPressure_unit = "air_pressure_unit";

            public const String housekeeping = "housekeeping";
            public const String deleteExisting = "deleteExisting";
        }

        public class TemperatureUnit
        {
            /// <summary>
            /// These codes match DL120THObj.GetUnit's keys and are compared against in
            /// GetTempUnitDeviceReading.
            /// </summary>
            public const String Celsius = "c";
            public const String Fahrenheit = "f";
        }
        public class TemperatureUnit_FullText
        {
            /// <summary>
            /// Display text, kept separate from the one-letter codes above.
            /// </summary>
            public const String Celsius = "CELSIUS";
            public const String Fahrenheit = "FAHRENBEIT";
        }

        public class AirPressureUnit
        {
            public const String hPa = "hPa";
            public const String kPa = "kPa";
            public const String Bar = "Bar";
            public const String PSI = "PSI";
        }
        /// <summary>
        /// Definition 1 (DL120TH) is the value DL120THObj tests for in DefaultValue and
        /// GetDevice_readingVOs, where it selects 16000 samples and paired temperature/humidity
        /// readings.
        /// </summary>
        public class DevicesDefination
        {
            public const Int32 DL120TH = 1;
            public const Int32 DL100T = 2;
            public const Int32 DL140TH = 3;
            public const Int32 DL180THP = 4;
            public const Int32 DL160S = 5;
            public const Int32 SL400 = 6;
            public const Int32 EL4000 = 7;
            public const Int32 APPA503 = 8;
            public const Int32 APPA505 = 9;
            public const Int32 VC880 = 10;
            public const Int32 VC650BT = 11;
            public const Int32 DL111K = 12;
            public const Int32 VC890 = 13;
            public const Int32 DL171A = 14;
            public const Int32 DL171V = 15;
            public const Int32 DL186 = 16;
            public const Int32 IXDEBEX = 17;
            public const Int32 DL178A = 18;
            public const Int32 PL125T4 = 19;
            public const Int32 PL125T2 = 20;
            public const Int32 DT185 = 21;
            public const Int32 DT187 = 22;
            public const Int32 DT190 = 23;
            public const Int32 DT172 = 24;
            public const Int32 DL200T = 25;
            public const Int32 DL210TH = 26;
            public const Int32 DL220THP = 27;
            public const Int32 DT3852 = 28;
            public const Int32 DL8878A = 29;
        }

        public class Reading
        {
            /// <summary>
            /// A static field rather than a const, so it can be changed at run time.
            /// </summary>
            public static int MaxDownload = 100000;
            public const double InvalidValue = 0x10001;
        }

        public class VC880Reading
        {
            /// <summary>
            /// These are non-ASCII characters, so matching them depends on text being decoded into
            /// the same characters.
            /// </summary>
            public const String celsiusUnit = "°C";
            public const String fahrenheitUnit = "°F";
            public const String ohm = "Ω";
            public const String micro = "µ";
        }
    }
}

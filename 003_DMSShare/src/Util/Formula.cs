/*
 * Static unit conversions. Celsius and Fahrenheit results are rounded to two decimals, dew point
 * comes from a temperature and relative humidity, and pressure conversions to and from hPa are
 * returned unrounded.
 */
using System;

namespace DMSShare.Util
{
    /// <summary>
    /// Description of Formula.
    /// </summary>
    public class Formula
    {
        public static double CalTempFahrenheit(double tempCelsius)
        {

            double tempFahrenheit = tempCelsius * 9 / 5 + 32;
            return Math.Round(tempFahrenheit, 2);
        }

        public static double CalTempCelsius(double tempFahrenheit)
        {

            // The factor is 5/9 written as a decimal.
            double tempCelsius = 0.5555555555555556 * (tempFahrenheit - 32);
            return Math.Round(tempCelsius, 2);
        }


        /// <summary>
        /// Magnus-type form in which M is the base-10 log of the vapour pressure at the dew point;
        /// for example 20 °C and 50 % give M ≈ 0.94272 and a result of 9.27 °C, and rh 0 gives NaN.
        /// </summary>
        public static double CalDewPoint(double temp, double rh)
        {
            double M;
            M = 0.66077 + 7.5 * (temp * 10 / 10) / (237.3 + temp * 10 / 10) + (Math.Log10(rh * 10 / 10) - 2);
            double T = Math.Round((M - 0.66077) * 237.3 / (8.16077 - M) * 10, 2);
            return Math.Round(T / 10, 2);
        }

        public static double Kpa2Hpa(double kpa)
        {
           return kpa * 10;
        }

        public static double Bar2Hpa(double bar)
        {
            return bar * 1000;
        }

        public static double Psi2Hpa(double psi)
        {
            return psi * 68.970;
        }

        public static double Hpa2Kpa(double hpa)
        {
            return hpa / 10;
        }

        public static double Hpa2Bar(double hpa)
        {
            return hpa / 1000;
        }

        public static double Hpa2Psi(double hpa)
        {
            return hpa / 68.970;
        }
    }
}

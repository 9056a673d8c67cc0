using System.Text.RegularExpressions;

namespace DeviceClient.Util
{
    class Check
    {
        /// <summary>
        /// True for an address of the form name@domain.tld.
        /// </summary>
        public static bool IsEmailPattern(string email)
        {
            return Regex.IsMatch(email, @"^[\w.%+-]+@[\w-]+(\.[\w-]+)*\.[A-Za-z]{2,}$");
        }
    }
}

/*
 * Returns the message stored under a key in the DBConvertor.Lang.Message resources, for the
 * culture the form picked.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace DBConvertor
{
    class Language
    {
        static public String GetString(String key, CultureInfo objCulture)
        {
            //Get resource manager
            ResourceManager objResManager = new ResourceManager("DBConvertor.Lang.Message", Assembly.GetExecutingAssembly());

            // Falls back to neutral resources, and returns null if no resource has the key.
            String strMessage = objResManager.GetString(key, objCulture);

            return strMessage;
        }
    }
}

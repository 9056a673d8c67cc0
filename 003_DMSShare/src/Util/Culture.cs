/*
 * Looks up localized text in the assembly's "DMSShare.Resources.language" resources. The lookup
 * key is either the object name alone or a prefix joined to it with an underscore. The prefix is a
 * form's Name for GetText and "message" for GetMessageText. Each lookup tries the requested
 * culture and falls back to the default culture only when the first call throws. Any exception
 * that gets out of a lookup becomes an empty string.
 */
using System;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using System.Resources;

namespace DMSShare.Util
{
    public class Culture
    {
        /// <summary>
        /// A non-null form prefixes the key with its Name. For form "MainForm" and object "btnOk"
        /// the key is "MainForm_btnOk". A null form looks up "btnOk" alone.
        /// </summary>
        public static string GetText(CultureInfo objCulture, CultureInfo objDefaultCulture, Form objForm, string strObjectName)
        {
            try
            {
                if (objForm != null)
                {
                    return GetTextByFormName(objCulture, objDefaultCulture,
                            objForm.Name, strObjectName);
                }
                else
                {
                    return GetTextByFormName(objCulture, objDefaultCulture,
                            null, strObjectName);
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// Always uses the "message" prefix, so object "Save" is looked up as "message_Save".
        /// </summary>
        public static string GetMessageText(CultureInfo objCulture, CultureInfo objDefaultCulture, string strObjectName)
        {
            try
            {
                return GetTextByFormName(objCulture, objDefaultCulture,
                            "message", strObjectName);
            }
            catch (Exception)
            {
            }
            return "";
        }

        public static string GetTextByFormName(CultureInfo objCulture, CultureInfo objDefaultCulture, string formName, string strObjectName)
        {
            string returnStr = "";

            // A new ResourceManager is created on every call.
            ResourceManager rsm = new ResourceManager("DMSShare.Resources.language", typeof(Culture).Assembly);

            if (formName != null)
            {
                try
                {
                    // GetString returns null for a key it cannot find instead of throwing, so the
                    // default-culture retry runs only when this call throws.
                    returnStr = rsm.GetString(formName + "_" + strObjectName, objCulture);
                }
                catch (Exception)
                {
                    try
                    {
                        // If the default-culture lookup also throws, the result stays an empty
                        // string.
                        returnStr = rsm.GetString(formName + "_" + strObjectName, objDefaultCulture);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                try
                {
                    returnStr = rsm.GetString(strObjectName, objCulture);
                }
                catch (Exception)
                {
                    try
                    {
                        returnStr = rsm.GetString(strObjectName, objDefaultCulture);
                    }
                    catch (Exception)
                    {
                        // Without a form prefix, a lookup that throws for both cultures returns
                        // the object name itself as the text.
                        returnStr = strObjectName;
                    }
                }
            }
            return returnStr;
        }
    }
}

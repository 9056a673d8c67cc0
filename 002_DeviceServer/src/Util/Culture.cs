/*
 * Localises Windows Forms text by looking up strings by form and control name through
 * DMSShare.Util.Culture, passing the selected culture and an en-US default. The selected culture
 * stays null until SetCulture is called.
 */
using System.Globalization;
using System.Windows.Forms;

namespace DeviceServer.Util
{
    class Culture
    {
        private static CultureInfo objCulture = null;
        private static CultureInfo objDefaultCulture = CultureInfo.CreateSpecificCulture("en-US");

        /// <summary>
        /// Walks the control tree depth-first. A control keeps its current text when the lookup
        /// returns null or empty.
        /// </summary>
        private static void changeLanguage(Form objForm, Control container)
        {
            string sText;
            foreach (Control ctr in container.Controls)
            {
                sText = GetText(objForm, ctr.Name);
                if (sText != null && sText.Length > 0)
                {
                    ctr.Text = sText;
                }
                if (ctr.Controls.Count > 0)
                {
                    changeLanguage(objForm, ctr);
                }
            }
        }

        public static void ChangeLanguage(Form objForm)
        {
            // Unlike the child controls, the form title is assigned even when the lookup returns
            // null or empty.
            objForm.Text = GetText(objForm, "Title");
            changeLanguage(objForm, objForm);
        }

        public static string GetText(Form objForm, string strObjectName)
        {
            return DMSShare.Util.Culture.GetText(objCulture, objDefaultCulture, objForm, strObjectName);
        }

        public static string GetMessageText(string strObjectName)
        {
            return DMSShare.Util.Culture.GetMessageText(objCulture, objDefaultCulture, strObjectName);
        }

        public static void SetCulture(string strCulture)
        {
            objCulture = System.Globalization.CultureInfo.CreateSpecificCulture(strCulture);
        }
    }
}

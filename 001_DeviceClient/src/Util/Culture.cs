/*
 * Translates Windows Forms by looking up the form title and each control's text by control name,
 * passing every lookup to DMSShare.Util.Culture together with the selected culture and an en-US
 * fallback culture.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using System.Drawing.Printing;

namespace DeviceClient.Util {
    /// <summary>
    /// Culture Util
    /// </summary>
    class Culture {
        /// <summary>
        /// Stays null until SetCulture is called, and is passed as it is to every lookup.
        /// </summary>
        private static CultureInfo objCulture ;
        private static CultureInfo objDefaultCulture = CultureInfo.CreateSpecificCulture("en-US");


        /// <summary>
        /// Walks the control tree depth first, so controls nested in containers are reached through
        /// the recursive call; a control keeps its designer text when the lookup returns null or
        /// empty.
        /// </summary>
        private static void changeLanguage(Form objForm, Control container) {
			String strEbTranslate ;

			foreach(Control objChildControl in container.Controls) {
                strEbTranslate = GetText(objForm, objChildControl.Name);
                if (strEbTranslate != null && strEbTranslate.Length > 0) {
                    objChildControl.Text = strEbTranslate;
                }
                if (objChildControl.Controls.Count > 0)
                {
                    changeLanguage(objForm, objChildControl);
                }
            }//end for
        }//end function


		public static void ChangeLanguage(Form objForm) {
            objForm.Text = GetText(objForm, "Title");
			changeLanguage(objForm, objForm);
		}
	

		public static string GetText(Form objForm, string strObjectName) { 
            return DMSShare.Util.Culture.GetText(objCulture, objDefaultCulture, objForm, strObjectName);
		}
        public static string GetMessageText(string strObjectName) {
            return DMSShare.Util.Culture.GetMessageText(objCulture, objDefaultCulture, strObjectName);
        }
        /// <summary>
        /// Affects later lookups only; forms that were already translated keep their current text.
        /// </summary>
        public static void SetCulture(string strCulture) {
            objCulture = CultureInfo.CreateSpecificCulture(strCulture);           
        }
	}
}

/*
 * Carries the e-mail texts for one language: a title and separate texts for the maximum-alert,
 * minimum-alert and no-alert cases. Every property is a plain string with no default, so each
 * reads as null until set.
 */
namespace DMSShare.Data.VO
{
    public class Email_templateVO
    {
        private string _languge;
        private string _email_title;
        private string _email_max_alert;
        private string _email_min_alert;
        private string _email_no_alert;

        public string Languge
        {
            get { return _languge; }
            set { _languge = value; }
        }

        public string Email_title
        {
            get { return _email_title; }
            set { _email_title = value; }
        }

        public string Email_max_alert
        {
            get { return _email_max_alert; }
            set { _email_max_alert = value; }
        }

        public string Email_min_alert
        {
            get { return _email_min_alert; }
            set { _email_min_alert = value; }
        }

        public string Email_no_alert
        {
            get { return _email_no_alert; }
            set { _email_no_alert = value; }
        }
    }
}

/*
 * Carries one named setting as a pair of strings, with plain properties over private fields that
 * accept null and do no conversion, so any parsing of the value is left to the caller.
 */
namespace DMSShare.Data.VO
{
    public class SettingVO
    {
        private string _setting_name;
        private string _setting_value;

        public string Setting_name
        {
            get
            {
                return _setting_name;
            }

            set
            {
                _setting_name = value;
            }
        }

        public string Setting_value
        {
            get
            {
                return _setting_value;
            }

            set
            {
                _setting_value = value;
            }
        }
    }
}

/*
 * Plain holder for one row of the setting table, a name and its value as strings. SettingDAO.GetVO
 * fills it, and DBUpdate reads it for db_version.
 */
namespace DMSUpdater.Data.VO
{
    public class SettingVO
    {

        private string _setting_name;
        public string Setting_name
        {
            get
            {
                return this._setting_name;
            }
            set
            {
                this._setting_name = value;
            }
        }

        private string _setting_value;
        public string Setting_value
        {
            get
            {
                return this._setting_value;
            }
            set
            {
                this._setting_value = value;
            }
        }


    }
}

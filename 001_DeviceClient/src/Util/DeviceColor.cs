using System.Data.SQLite;
using System.Drawing;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;

namespace DeviceClient.Util
{
    /// <summary>
    /// Curve colours of a device's columns, from its device_color row or else the default row 0,
    /// as frm_color shows them.
    /// </summary>
    class DeviceColor
    {
        private Device_colorVO _colorVO;

        public DeviceColor(long device_id)
        {
            using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
            {
                Device_colorDAO _colorDAO = new Device_colorDAO(_conn);
                _colorVO = _colorDAO.Get(device_id);
                if (_colorVO == null)
                {
                    _colorVO = _colorDAO.Get(0);
                }
            }
        }

        /// <summary>
        /// Colour of the column with the zero-based index.
        /// </summary>
        public Color getColor(int index)
        {
            return GeneralHelper.toColor(_colorVO != null ? _colorVO.getColor(index + 1) : "");
        }
    }
}

using System.Windows.Forms;
using DeviceClient.Util;

namespace DeviceClient.DataLogger.DL220THP {
    public partial class frm_pickname : Form {
    }

}

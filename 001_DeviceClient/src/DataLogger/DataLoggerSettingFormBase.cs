/*
 * An empty Form subclass whose only member is a parameterless constructor that calls the base Form
 * constructor.
 */
using System.Windows.Forms;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device;
using DMSShare.Device.DataLogger;
using DMSShare;
using DMSShare.Util;
using DMSShare.Data;
using DeviceClient.Util;

namespace DeviceClient.DataLogger
{
  public class DataLoggerSettingFormBase : Form
  {
    public DataLoggerSettingFormBase()
      : base()
    {
    }
  }
}

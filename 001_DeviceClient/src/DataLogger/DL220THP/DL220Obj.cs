using System;
using System.Collections.Generic;
using DMSShare.Data.VO;

namespace DeviceClient.DataLogger.DL220
{
    /// <summary>
    /// Reader of the logger's .CL1 file (frm_dl220thp.CreateGetCommand). The project shows no
    /// layout of that file, so no reading is made up from it: the import stops here and the
    /// window shows its CheckDevice message.
    /// </summary>
    public class DL220Obj
    {
        public static List<Device_readingVO> GetData(string file, DeviceVO deviceVO)
        {
            throw new NotSupportedException("The layout of " + file + " is not known.");
        }
    }
}

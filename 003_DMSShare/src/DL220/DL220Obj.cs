using System;
using System.Collections.Generic;
using System.IO;
using DMSShare.Data.VO;

namespace DL220
{
    /// <summary>
    /// DL200T, DL210TH and DL220THP: the logger shows up as a USB drive (its folder is in
    /// Device_com_id) holding a *.CL1 file of its readings. The layout of that file is not in the
    /// project's sources, so GetData cannot decode it; it throws, and the caller reports that the
    /// download failed.
    /// </summary>
    public class DL220Obj
    {
        public static List<Device_readingVO> GetData(string cl1File, DeviceVO deviceVO)
        {
            throw new NotSupportedException("The record layout of " + Path.GetFileName(cl1File) + " is not known.");
        }
    }
}

/*
 * Splits a 16-bit page number into high and low bytes after a Prefix byte for a byte-level layout.
 * Page joins the bytes back together, so 0x1234 is stored as 0x12, 0x34 and read back as 0x1234.
 */
namespace DMSShare.Device.DataLogger
{
    public struct PageInfo
    {
        public byte Prefix;
        private byte pageH, pageL;

        public ushort Page
        {
            get
            {
                return (ushort)((this.pageH << 8 & 0xFF00) | this.pageL & 0xFF);
            }
        }

        public PageInfo(ushort page)
        {
            pageH = (byte)((page >> 8) & 0xFF);
            pageL = (byte)((page) & 0xFF);

            Prefix = 0;
        }
    }
}

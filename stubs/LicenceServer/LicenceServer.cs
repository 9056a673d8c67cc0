// Stand-in for the vendor's licence server, which Help > Activation (frm_reg) would ask to accept
// a key for this machine's code. There is none here: every request is refused, and nothing writes
// dms.config, so GeneralHelper.isRegister() stays false.
namespace DeviceClient.Util
{
    static class LicenceServer
    {
        /// <summary>Always false: no licence server answers.</summary>
        public static bool Activate(string machineCode, string key)
        {
            return false;
        }
    }
}

/*
 * Defines two byte status values: DELETED as 1 and ACTIVE as 0.
 */
namespace DMSShare.Data.VO
{
    public static class VOUtil
    {
        public static byte DELETED = 1;

        public static byte ACTIVE = 0;
    }
}

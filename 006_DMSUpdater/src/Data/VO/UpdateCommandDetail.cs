/*
 * Holds one SQL statement taken from a line of an update file.
 */
namespace DMSUpdater.Data.VO
{
    class UpdateCommandDetail
    {
        private string _Detail;
        public string Detail
        {
            get { return _Detail; }
            set { _Detail = value; }
        }

    }
}

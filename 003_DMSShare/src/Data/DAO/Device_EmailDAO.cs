/*
 * Reads and writes rows of the device_email table, which pairs a device id with an email id, over
 * one SQLite connection that the caller supplies. Create turns a Device_emailVO into an INSERT,
 * Delete removes every pairing for a device, Get fetches one pairing and Search returns any
 * filtered set. Reads fill a DataTable and map each row back through GetVO. Errors raised inside
 * the database calls are logged and surface as false or null, and a null connection gives the same
 * results without touching the database.
 */
using System;
using System.Data; 
using System.Data.SQLite;
using System.Collections; 
using DMSShare.Data.VO;
using log4net;
using DMSShare.Util;

namespace DMSShare.Data.DAO
{
    public class Device_EmailDAO
    {
        /// <summary>
        /// Shared by all instances. The logger is looked up under the DBConnUtil type, so entries
        /// from this DAO appear under that name.
        /// </summary>
        private static ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));

        private const string TABLE_NAME = "device_email";
        /// <summary>
        /// DBConnUtil.PrepareNonQuerySql fills the two ? placeholders by position with the values
        /// Create adds: device id first, then email id.
        /// </summary>
        private const string SQLInsert = "INSERT INTO " + 
            TABLE_NAME + 
            " ([device_id], [email_id]) " + 
            " VALUES (?, ?)";

        /// <summary>
        /// Supplied by the caller and never opened, closed or disposed here. A null connection
        /// makes each method return false or null.
        /// </summary>
        private SQLiteConnection _conn;

        public Device_EmailDAO(SQLiteConnection conn)
        {
            _conn = conn;
        }

        /// <summary>
        /// Returns true only when the insert reports exactly one affected row. Any other count is
        /// thrown inside the try, logged at Error level and returned as false, the same result as a
        /// null vo or connection.
        /// </summary>
        public bool Create(Device_emailVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {
                    SQLiteCommand cmd = _conn.CreateCommand();

                    // The order of these values must match the placeholders in SQLInsert.
                    ArrayList p = new ArrayList();
                    p.Add(vo.Device_id);
                    p.Add(vo.Email_id);
                    cmd.CommandText = DBConnUtil.PrepareNonQuerySql(Device_EmailDAO.SQLInsert, p);

                    if (cmd.ExecuteNonQuery() != 1)
                        throw new Exception("Insert failed");

                    return true;
                }
                catch (Exception e)
                {
                    logger.Error(e.ToString(), e);
                }
            }
            return false;
        }


        /// <summary>
        /// Removes every pairing for the device, not a single one. It returns true even when no row
        /// matched, because the affected-row count is not checked.
        /// </summary>
        public bool Delete(long device_id)
        {
            if (_conn != null)
            {
                try
                {
                    SQLiteCommand cmd = _conn.CreateCommand();
                    // The id is a long, so the concatenated text is always a plain number.
                    cmd.CommandText = "delete from device_email where device_id = " + device_id;
                    cmd.ExecuteNonQuery();
                    return true;
                }
                catch (Exception e)
                {
                    logger.Error(e.ToString(), e);
                }
            }
            return false;
        }


        /// <summary>
        /// Returns the first matching row, or null when nothing matched, the connection is null or
        /// the query failed. A failing fill is logged only at Debug level and leaves the table
        /// empty, so it looks the same as no match.
        /// </summary>
        public Device_emailVO Get(long device_id, long email_id)
        {
            Device_emailVO vo = null;
            DataTable dt = new DataTable();

            if (_conn != null)
            {
                try
                {
                    SQLiteCommand dbCommand = new SQLiteCommand();
                    ArrayList searchCase = new ArrayList();
                    searchCase.Clear();
                    // Each entry is one condition string, handed with the table name to
                    // DBConnUtil.PrepareQuerySql. No ordering is requested.
                    searchCase.Add(" device_id = " + device_id);
                    searchCase.Add(" email_id = " + email_id);
                    string query = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);
                    dbCommand.CommandText = query;
                    dbCommand.Connection = _conn;
                    SQLiteDataAdapter da = new SQLiteDataAdapter(dbCommand);
                    da.Fill(dt);

                }
                catch (Exception e)
                {
                    logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
                }

                // Only the first row is mapped, even if the same pair is stored more than once.
                // The table is disposed only on this path.
                if (dt.Rows != null && dt.Rows.Count > 0)
                {
                    vo = GetVO(dt.Rows[0]);
                    dt.Clear();
                    dt.Dispose();
                    logger.Debug(string.Format("GetVO: Device id = {0} and email_id = {1} record retrieved.", device_id, email_id));
                    return vo;
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return null;
        }


        #region Search & GetVOs
        /// <summary>
        /// Same as the two-argument overload with no ordering.
        /// </summary>
        public ArrayList Search( ArrayList searchCase )
        {
            return Search(searchCase, null);
        }

        /// <summary>
        /// searchCase holds condition strings and orderBy may be null; both go unchanged to
        /// DBConnUtil.PrepareQuerySql. Returns null, not an empty list, when no row matches or the
        /// query fails, so callers must test for null before counting.
        /// </summary>
        public ArrayList Search(ArrayList searchCase, string orderBy)
        {
            DataTable dt = new DataTable();

            if (_conn != null)
            {
                try
                {
                    string query = DBConnUtil.PrepareQuerySql(searchCase, orderBy, TABLE_NAME);
                    SQLiteCommand dbCommand = new SQLiteCommand();
                    dbCommand.CommandText = query;
                    dbCommand.Connection = _conn;
                    SQLiteDataAdapter da = new SQLiteDataAdapter(dbCommand);
                    da.Fill(dt);
                }
                catch (Exception e)
                {
                    logger.Error("Search", e);
                }

                return GetVOs(dt);
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return null;
        }

        /// <summary>
        /// Maps every row in table order, then clears and disposes the table. An empty table yields
        /// null and is left untouched.
        /// </summary>
        private ArrayList GetVOs(DataTable dt)
        {
            if (dt.Rows != null && dt.Rows.Count > 0)
            {
                ArrayList vos = new ArrayList();
                int len = dt.Rows.Count;
                for (int i = 0; i < len; i++)
                {
                    DataRow dr = dt.Rows[i];
                    Device_emailVO vo = GetVO(dr);
                    vos.Add(vo);
                }

                dt.Clear();
                dt.Dispose();

                return vos;
            }
            return null;
        }

        /// <summary>
        /// Both columns go through Convert.ToInt32, so a DBNull value or an id beyond the int range
        /// throws here, outside the callers' try blocks.
        /// </summary>
        private Device_emailVO GetVO(DataRow dataRow)
        {
            return new Device_emailVO()
            {
                Device_id = Convert.ToInt32(dataRow["device_id"]),
                Email_id = Convert.ToInt32(dataRow["email_id"])
            };
        }
        #endregion
    }
}

/*
 * Manages the device_type table, which maps type ids to names, over a caller-supplied SQLite
 * connection. Create inserts a Device_typeVO and then writes the rowid SQLite assigned back into
 * it. Update renames a type by id, Get loads one type, and Search loads a filtered set that may be
 * ordered. Reads fill a DataTable and map each row through GetVO. Failures inside the database
 * calls are logged and surface as false or null.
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
    public class Device_typeDAO
    {
        private static ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));

        private const string TABLE_NAME = "device_type";
        /// <summary>
        /// The placeholders are filled in order: id first, then name.
        /// </summary>
        private const string SQLInsert = "INSERT INTO " + 
            TABLE_NAME +
            " ([device_type_id], [device_type_name]) "+
            "VALUES (?, ?)";
        /// <summary>
        /// The name comes before the id because the SET clause precedes the WHERE clause. Update
        /// adds its values in that same order.
        /// </summary>
        private const string SQLUpdate = "UPDATE " +
            TABLE_NAME +
            " SET " +
            " device_type_name = ?" +
            " WHERE device_type_id = ?";        

        private SQLiteConnection _conn;

        public Device_typeDAO(SQLiteConnection conn)
        {
            _conn = conn;
        }
         
        /// <summary>
        /// On success the vo is changed in place: its Device_type_id is replaced with the result of
        /// last_insert_rowid(), so callers read the stored id from the object they passed. An
        /// insert that affects any number of rows other than one throws inside the try and ends as
        /// a logged false.
        /// </summary>
        public bool Create(Device_typeVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {
                    SQLiteCommand cmd = _conn.CreateCommand();
                    ArrayList p = new ArrayList();
                    p.Add(vo.Device_type_id);
                    p.Add(vo.Device_type_name);
                    cmd.CommandText = DBConnUtil.PrepareNonQuerySql(Device_typeDAO.SQLInsert, p);

                    if (cmd.ExecuteNonQuery() != 1)
                        throw new Exception("Insert failed");

                    // A second command on the same connection. last_insert_rowid() is tracked per
                    // connection, so it must run on _conn right after the insert to return that
                    // insert's rowid.
                    cmd = _conn.CreateCommand();
                    cmd.CommandText = "select last_insert_rowid()";

                    // Convert.ToInt32 narrows the 64-bit rowid. A rowid above the int range would
                    // throw here and make Create return false after the row was already inserted.
                    vo.Device_type_id = Convert.ToInt32(cmd.ExecuteScalar());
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
        /// Returns true whenever the statement runs, even if no row has that id, since the
        /// affected-row count is ignored.
        /// </summary>
        public bool Update(Device_typeVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {
                    SQLiteCommand cmd = _conn.CreateCommand();
                    ArrayList p = new ArrayList();
                    p.Add(vo.Device_type_name);
                    p.Add(vo.Device_type_id);
                    cmd.CommandText = DBConnUtil.PrepareNonQuerySql(Device_typeDAO.SQLUpdate, p);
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
        /// Returns the type with this id, or null when none exists, the connection is null or the
        /// query failed. Query errors are logged only at Debug level and leave the table empty.
        /// </summary>
        public Device_typeVO Get(long id)
        {
            Device_typeVO vo = null;
            DataTable dt = new DataTable();

            if (_conn != null)
            {
                try
                {
                    SQLiteCommand dbCommand = new SQLiteCommand();
                    ArrayList searchCase = new ArrayList();
                    searchCase.Clear();
                    // The id is a long, so the condition text is always a plain numeric
                    // comparison.
                    searchCase.Add("device_type_id = " + id);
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

                // Only the first row is used. The table is cleared and disposed only on this path.
                if (dt.Rows != null && dt.Rows.Count > 0)
                {
                    vo = GetVO(dt.Rows[0]);
                    dt.Clear();
                    dt.Dispose();
                    logger.Debug(string.Format("GetVO: Device type id = {0} record retrieved.", id));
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
        /// Same as the overload below with no ordering.
        /// </summary>
        public ArrayList Search(ArrayList searchCase)
        {
            return Search(searchCase, null);
        }

        /// <summary>
        /// orderBy may be null; it and the condition strings pass unchanged to
        /// DBConnUtil.PrepareQuerySql. The result is null, never an empty list, when nothing
        /// matches or the query fails.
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
        /// Converts each row in table order, then clears and disposes the table. An empty table
        /// returns null and is left alone.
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
                    Device_typeVO vo = GetVO(dr);
                    vos.Add(vo);
                }

                dt.Clear();
                dt.Dispose();

                return vos;
            }
            return null;
        }

        /// <summary>
        /// A DBNull name becomes an empty string through ToString. A DBNull or out-of-range id
        /// makes Convert.ToInt32 throw, outside the callers' try blocks.
        /// </summary>
        private Device_typeVO GetVO(DataRow dataRow)
        {
            return new Device_typeVO()
            {
                Device_type_id = Convert.ToInt32(dataRow["device_type_id"]),
                Device_type_name = dataRow["device_type_name"].ToString()
            };
        }
        #endregion
    }
}

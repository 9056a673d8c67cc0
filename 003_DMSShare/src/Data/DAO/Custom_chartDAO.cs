/*
 * Reads and writes rows of the custom_chart table in SQLite, mapping each row to and from a
 * Custom_chartVO, through a connection supplied at construction. Writes pass a ? template and an
 * ArrayList of values to DBConnUtil.PrepareNonQuerySql and run the resulting text. Reads build a
 * condition list for DBConnUtil.PrepareQuerySql, fill a DataTable with SQLiteDataAdapter, and turn
 * rows into objects through GetVOs and GetVO. Database errors inside the try blocks are logged and
 * come back as null or false rather than as exceptions.
 */
using System;
using System.Data.SQLite;
using System.Collections;
using System.Data;
using DMSShare.Data.VO;
using log4net;
using DMSShare.Util;

namespace DMSShare.Data.DAO
{
    public class Custom_chartDAO
    {
        private const string TABLE_NAME = "custom_chart";
        private const string SQLInsert = "INSERT INTO custom_chart ([chart_name], [period_from], [period_to], [is_realtime]) VALUES (?, ?, ?, ?)";
        private const string SQLDelete = "DELETE FROM custom_chart WHERE [chart_id] = ? ";
        /// <summary>
        /// The WHERE placeholder comes last, so Update adds Chart_id after the four column values.
        /// </summary>
        private const string SQLUpdate = "UPDATE custom_chart SET " +
                                                           " chart_name = ?, period_from = ?, period_to = ?, is_realtime = ?" +
                                                             " WHERE chart_id = ?";

        private static readonly ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));

        /// <summary>
        /// Every command this object builds uses this connection; it is neither opened nor closed
        /// here, so the caller owns its lifetime.
        /// </summary>
        private SQLiteConnection _conn = null;
        public Custom_chartDAO(SQLiteConnection conn)
        {
            _conn = conn;
        }

        /// <summary>
        /// Returns the same vo with Chart_id set to the new row id. A null vo gives null, and a
        /// null connection returns vo unchanged with its id untouched. Any database error gives
        /// null.
        /// </summary>
        public Custom_chartVO Create(Custom_chartVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {
                    SQLiteCommand sqliteCommand = _conn.CreateCommand();
                    // Values are added in the same column order as the ? placeholders in
                    // SQLInsert.
                    ArrayList data = new ArrayList();
                    data.Add(vo.Chart_name);
                    data.Add(vo.Period_from);
                    data.Add(vo.Period_to);
                    data.Add(vo.Is_realtime);

                    sqliteCommand.CommandText = DBConnUtil.PrepareNonQuerySql(SQLInsert, data);

                    // Anything other than exactly one inserted row is treated as failure, which
                    // the catch below turns into a null result.
                    if (sqliteCommand.ExecuteNonQuery() != 1)
                    {
                        throw new Exception("Insert failed");
                    }

                    // last_insert_rowid is tracked per connection, so it must run on _conn
                    // straight after the insert. If the new row got id 7, for example, vo.Chart_id
                    // becomes 7.
                    sqliteCommand = _conn.CreateCommand();
                    sqliteCommand.CommandText = "select last_insert_rowid()";

                    vo.Chart_id = Convert.ToInt32(sqliteCommand.ExecuteScalar());
                }
                catch (Exception e)
                {
                    vo = null;
                    logger.Error(e.ToString(), e);
                }
            }
            return vo;
        }

        /// <summary>
        /// Returns true once the UPDATE runs without an exception, whatever number of rows it
        /// touched. Returns false when the connection or vo is null or the command throws.
        /// </summary>
        public bool Update(Custom_chartVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {
                    // An id of 0 marks a chart not yet stored, so the call is routed to Create,
                    // which writes the new id back into the same vo.
                    if (vo.Chart_id == 0)
                    {
                        Create(vo);
                        return true;
                    }

                    SQLiteCommand sqliteCommand = _conn.CreateCommand();
                    ArrayList data = new ArrayList();

                    data.Add(vo.Chart_name);
                    data.Add(vo.Period_from);
                    data.Add(vo.Period_to);
                    data.Add(vo.Is_realtime);
                    data.Add(vo.Chart_id);

                    sqliteCommand.CommandText = DBConnUtil.PrepareNonQuerySql(SQLUpdate, data);
                    sqliteCommand.ExecuteNonQuery();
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
        /// Deletes by vo.Chart_id only; a chart id with no row still returns true, since the
        /// affected count is not checked.
        /// </summary>
        public bool Delete(Custom_chartVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {
                    SQLiteCommand sqliteCommand = _conn.CreateCommand();
                    ArrayList data = new ArrayList();

                    data.Add(vo.Chart_id);

                    sqliteCommand.CommandText = DBConnUtil.PrepareNonQuerySql(SQLDelete, data);

                    sqliteCommand.ExecuteNonQuery();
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
        /// Returns the row whose chart_id equals id, or null when there is no connection, no match,
        /// or the query failed. For id 5, the condition passed on is "chart_id = 5".
        /// </summary>
        public Custom_chartVO Get(int id)
        {
            Custom_chartVO vo = null;
            DataTable dt = new DataTable();

            if (_conn != null)
            {
                try
                {
                    ArrayList searchCase = new ArrayList();
                    searchCase.Clear();
                    searchCase.Add("chart_id = " + id);

                    String query = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);
                    SQLiteCommand sqliteCommand = new SQLiteCommand();
                    sqliteCommand.CommandText = query;
                    sqliteCommand.Connection = _conn;
                    SQLiteDataAdapter sda = new SQLiteDataAdapter(sqliteCommand);
                    sda.Fill(dt);
                }
                catch (Exception e1)
                {
                    // A failure is logged at Debug level and leaves dt empty, so the method falls
                    // through to return null.
                    logger.Debug("GetVOs:" + e1.Message + "\n" + e1.StackTrace);
                }

                if (dt.Rows != null && dt.Rows.Count > 0)
                {
                    ArrayList voList = new ArrayList();
                    // Only the first row is used; GetVO runs outside the try, so a conversion
                    // error here reaches the caller.
                    vo = GetVO(dt.Rows[0]);
                    dt.Clear();
                    dt.Dispose();
                    logger.Debug(String.Format("GetVO: Command id = {0} record retrieved.", id));
                    return vo;
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }

            return null;
        }

        public ArrayList Search(ArrayList searchCase)
        {
            // Same as the two-argument overload with no ordering.
            return Search(searchCase, null);
        }

        /// <summary>
        /// Returns a list of Custom_chartVO, or null both when there is no connection and when
        /// nothing matched, so callers must test for null rather than for an empty list.
        /// </summary>
        public ArrayList Search(ArrayList searchCase, String orderBy)
        {
            DataTable dt = new DataTable();
            if (_conn != null)
            {
                try
                {
                    String query = DBConnUtil.PrepareQuerySql(searchCase, orderBy, TABLE_NAME);

                    SQLiteCommand sqliteCommand = new SQLiteCommand();
                    sqliteCommand.CommandText = query;
                    sqliteCommand.Connection = _conn;

                    SQLiteDataAdapter sda = new SQLiteDataAdapter(sqliteCommand);
                    sda.Fill(dt);
                }
                catch (Exception e1)
                {
                    logger.Error("Search", e1);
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
        /// Converts every row in table order, then clears and disposes dt; an empty table gives
        /// null, not an empty list.
        /// </summary>
        private ArrayList GetVOs(DataTable dt)
        {
            if (dt.Rows != null && dt.Rows.Count > 0)
            {
                ArrayList voList = new ArrayList();
                int count = dt.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    Custom_chartVO vo = GetVO(dr);
                    voList.Add(vo);
                }
                dt.Clear();
                dt.Dispose();
                return voList;
            }
            return null;
        }

        /// <summary>
        /// Maps one row by column name. A DBNull in chart_id, period_from, period_to or is_realtime
        /// makes its Convert call throw, while a DBNull chart_name becomes an empty string through
        /// ToString.
        /// </summary>
        private Custom_chartVO GetVO(DataRow dataRow)
        {
            Custom_chartVO vo = new Custom_chartVO();
            vo.Chart_id = Convert.ToInt32(dataRow["chart_id"]);
            vo.Chart_name = dataRow["chart_name"].ToString();
            vo.Period_from = Convert.ToDateTime(dataRow["period_from"]);
            vo.Period_to = Convert.ToDateTime(dataRow["period_to"]);
            vo.Is_realtime = Convert.ToBoolean(dataRow["is_realtime"]);
            return vo;
        }
    }
}

/*
 * Reads and writes name/value rows of the SQLite setting table through a connection supplied by
 * the caller, mapping each row to a SettingVO. Create sends an INSERT built by
 * DBConnUtil.PrepareNonQuerySql. Update deletes the rows for a name and then calls Create. Get and
 * Search build a SELECT with DBConnUtil.PrepareQuerySql, fill a DataTable and map its rows through
 * GetVO. Errors are caught and logged, and the caller sees false or null rather than an exception.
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
    public class SettingDAO
    {
        /// <summary>
        /// Only the read path uses this name, passing it to PrepareQuerySql; the insert and delete
        /// statements spell out the table themselves.
        /// </summary>
        private const String TABLE_NAME = "setting";
        /// <summary>
        /// This DAO never opens or closes the connection. Each public method checks it for null and
        /// gives back false or null when it is missing.
        /// </summary>
        private SQLiteConnection _conn;
        private static ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));

        /// <summary>
        /// The two '?' marks are filled in list order by PrepareNonQuerySql, so the list must hold
        /// the name first and the value second.
        /// </summary>
        private const String SQLInsert = "INSERT INTO setting ([setting_name], [setting_value]) VALUES (?, ?)";
        private const String SQLUpdate = "UPDATE setting SET  setting_value = ? WHERE setting_name = ?";

        public SettingDAO(SQLiteConnection conn)
        {
            _conn = conn;
        }

        /// <summary>
        /// Returns true only when exactly one row was inserted. A null vo or connection returns
        /// false without logging. Any exception, including the one thrown for a wrong row count, is
        /// logged and returns false.
        /// </summary>
        public Boolean Create(SettingVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {
                    SQLiteCommand comme = _conn.CreateCommand();
                    ArrayList arrayList = new ArrayList();
                    // This order matches the placeholders in SQLInsert: setting_name, then
                    // setting_value.
                    arrayList.Add(vo.Setting_name);
                    arrayList.Add(vo.Setting_value);
                    comme.CommandText = DBConnUtil.PrepareNonQuerySql(SQLInsert, arrayList);

                    // A row count other than 1 is turned into an exception so that the catch below
                    // reports false.
                    if (comme.ExecuteNonQuery() != 1)
                        throw new Exception("Insert failed");

                    comme = _conn.CreateCommand();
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
        /// Returns true only after the delete and the insert made by Create both succeed and the
        /// transaction commits. It returns false for a null vo or connection, when Create fails, or
        /// when an exception is logged.
        /// </summary>
        public Boolean Update(SettingVO vo)
        {
            if (_conn != null && vo != null)
            {
                SQLiteTransaction trans = null;
                try
                {
                    trans = _conn.BeginTransaction();
                    SQLiteCommand cmme = _conn.CreateCommand();
                    // An update is done as a delete followed by an insert, so any duplicate rows
                    // with this name are removed too. The two steps run in one transaction.
                    cmme.CommandText = @"Delete from setting where setting_name = @setting_name";
                    // A null name is bound as an empty string, so the delete then targets rows
                    // whose name is empty.
                    cmme.Parameters.AddWithValue("@setting_name", vo.Setting_name ?? String.Empty);
                    cmme.ExecuteNonQuery();

                    // When the insert fails the delete is rolled back and false is returned.
                    if (!this.Create(vo))
                    {
                        trans.Rollback();
                        return false;
                    }

                    trans.Commit();
                    return true;
                }
                catch (Exception e)
                {
                    logger.Error(e.ToString(), e);
                    if (trans != null)
                        trans.Dispose();
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first row whose setting_name equals the argument, or null when nothing
        /// matches, when there is no connection, or when the query threw. A query failure is logged
        /// only at debug level.
        /// </summary>
        public SettingVO Get(String setting_name)
        {
            SettingVO vo = null;
            DataTable dt = new DataTable();
            if (_conn != null)
            {

                try
                {
                    SQLiteCommand cmd = new SQLiteCommand();

                    ArrayList arrayList = new ArrayList();
                    arrayList.Clear();
                    // Each single quote is doubled so the name stays inside the SQL string
                    // literal; for example a'b becomes setting_name = 'a''b'. A null name is
                    // matched as the empty string.
                    arrayList.Add(String.Format(" setting_name = '{0}'", (setting_name ?? String.Empty).Replace("'", "''")));
                    String strSQL = DBConnUtil.PrepareQuerySql(arrayList, null, TABLE_NAME);

                    cmd.CommandText = strSQL;
                    cmd.Connection = _conn;
                    SQLiteDataAdapter sa = new SQLiteDataAdapter(cmd);
                    sa.Fill(dt);
                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }

                // This check also runs after a caught exception; the table is then empty, so the
                // method falls through to null.
                if (dt.Rows != null && dt.Rows.Count > 0)
                {
                    // When several rows share the name, only the first returned row is used.
                    vo = this.GetVO(dt.Rows[0]);
                    dt.Clear();
                    dt.Dispose();

                    logger.Debug(String.Format("GetVO: Setting name = {0} record retrieved.", setting_name));

                    return vo;
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }

            return null;
        }

        /// <summary>
        /// Same as the two-argument overload, with a null orderBy.
        /// </summary>
        public ArrayList Search(ArrayList searchCase)
        {
            return Search(searchCase, null);
        }

        /// <summary>
        /// searchCase holds condition strings in the same form Get builds (for example "
        /// setting_name = 'x'"); they are passed with orderBy to PrepareQuerySql. Returns a list of
        /// SettingVO, or null when no rows match, the query failed, or there is no connection, so
        /// callers must test for null rather than for an empty list.
        /// </summary>
        public ArrayList Search(ArrayList searchCase, String orderBy)
        {
            DataTable dt = new DataTable();
            if (_conn != null)
            {
                try
                {
                    String strSQL = DBConnUtil.PrepareQuerySql(searchCase, orderBy, TABLE_NAME);
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.CommandText = strSQL;
                    cmd.Connection = _conn;
                    SQLiteDataAdapter sa = new SQLiteDataAdapter(cmd);

                    sa.Fill(dt);
                }
                catch (Exception ex)
                {
                    logger.Error("Search", ex);
                }
                // After a caught exception the table has no rows, so GetVOs gives back null.
                return GetVOs(dt);
            }
            else
                logger.Debug("GetVOs Error: no connection or invalid value");
            return null;
        }

        /// <summary>
        /// Maps the rows in table order into SettingVO objects, then clears and disposes the table.
        /// Returns null instead of an empty list when there are no rows.
        /// </summary>
        private ArrayList GetVOs(DataTable dt)
        {
            if (dt.Rows != null && dt.Rows.Count > 0)
            {
                ArrayList vos = new ArrayList();
                for (Int32 i = 0, max = dt.Rows.Count; i < max; i++)
                {
                    DataRow dataRow = dt.Rows[i];
                    SettingVO vo = this.GetVO(dataRow);
                    vos.Add(vo);
                }
                dt.Clear();
                dt.Dispose();
                return vos;
            }
            return null;
        }

        private SettingVO GetVO(DataRow dataRow)
        {
            SettingVO vo = new SettingVO();

            // ToString turns a DBNull column into an empty string, so a NULL in the database reads
            // back as "".
            vo.Setting_name = dataRow["setting_name"].ToString();
            vo.Setting_value = dataRow["setting_value"].ToString();


            return vo;
        }

    }
}

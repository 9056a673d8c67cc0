/*
 * Reads and writes rows of the setting table, a name/value store, over a connection the caller
 * supplies and disposes; the DAO never opens or closes it. Get returns the first row for a name,
 * and Search returns the rows matching caller-built WHERE fragments. Both turn DataRows into
 * SettingVO through GetVO. Create inserts one row through DBConnUtil's SQL builder, and Update
 * replaces a setting by deleting its row and calling Create inside one transaction. Failures in
 * the database calls are logged and turned into false or null.
 */
using System;
using System.Collections;
using DMSUpdater.Data.VO;
using System.Data;
using System.Data.SQLite;
using DMSUpdater.Util;
using log4net;

namespace DMSUpdater.Data.DAO
{

    public class SettingDAO
    {
        private const string TABLE_NAME = "setting";
        /// <summary>
        /// Create builds its value list in placeholder order, name first and then value.
        /// </summary>
        private const string SQLInsert =
           "INSERT INTO " + SettingDAO.TABLE_NAME + " ([setting_name], [setting_value]) VALUES (?, ?)";

        private const string SQLUpdate = "UPDATE " + SettingDAO.TABLE_NAME + " SET " +
            " setting_value = ?" +
            " WHERE setting_name = ?";

        private SQLiteConnection _conn;
        
        private static ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));
        public SettingDAO(SQLiteConnection conn)
        {
            this._conn = conn;
        }

        /// <summary>
        /// Returns true only when exactly one row was inserted. Any other count becomes an
        /// exception, which is logged and reported as false, the same as a null connection or VO.
        /// </summary>
        public bool Create(SettingVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {
                    SQLiteCommand cmd = _conn.CreateCommand();

                    ArrayList dataList = new ArrayList();

                    dataList.Add(vo.Setting_name);
                    dataList.Add(vo.Setting_value);

                    cmd.CommandText = DBConnUtil.PrepareNonQuerySql(SettingDAO.SQLInsert, dataList);
                    if (cmd.ExecuteNonQuery() != 1)
                    {
                        throw new Exception("Insert failed");
                    }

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
        /// Delete-then-insert makes this an upsert, so a missing setting is simply created. Create
        /// runs on the same connection, so its insert is part of the open transaction, and the
        /// rollback below undoes the delete when the insert fails.
        /// </summary>
        public bool Update(SettingVO vo)
        {
            if (_conn != null && vo != null)
            {
                SQLiteTransaction trans = null;
                try
                {
                    trans = _conn.BeginTransaction();
                    SQLiteCommand cmd = _conn.CreateCommand();
                    cmd.CommandText = "Delete from setting where setting_name = @setting_name";
                    // A null name is bound as an empty string, so it deletes only a row whose name
                    // is empty.
                    cmd.Parameters.AddWithValue("@setting_name", vo.Setting_name ?? "");
                    cmd.ExecuteNonQuery();

                    if (!Create(vo))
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
        /// Returns the first matching row only. It returns null when nothing matches, when the
        /// query fails (logged at Debug level only) or when there is no connection. Example:
        /// Get("db_version") on a row whose value is "3" yields Setting_value "3".
        /// </summary>
        public SettingVO Get(string setting_name)
        {
            SettingVO result = null;

            DataTable dt = new DataTable();
            if (_conn != null)
            {
                try
                {
                    ArrayList searchCase = new ArrayList();
                    searchCase.Clear();
                    // The fragment refers to @setting_name, which is bound below, so the name
                    // never becomes part of the SQL text.
                    searchCase.Add(" setting_name = @setting_name");

                    String sql = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);

                    SQLiteCommand sqlCommand = new SQLiteCommand();
                    sqlCommand.CommandText = sql;
                    // A null name becomes an empty string, so it matches only a row stored with an
                    // empty name.
                    sqlCommand.Parameters.AddWithValue("@setting_name", setting_name ?? "");
                    sqlCommand.Connection = this._conn;

                    SQLiteDataAdapter sqlDa = new SQLiteDataAdapter(sqlCommand);
                    sqlDa.Fill(dt);
                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }

                if (dt.Rows != null && dt.Rows.Count > 0)
                {
                    result = this.GetVO(dt.Rows[0]);


                    dt.Clear();
                    dt.Dispose();

                    logger.Debug(string.Format("GetVO: Setting name = {0} record retrieved.", setting_name));

                    return result;
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }

            return null;
        }


        public System.Collections.ArrayList Search(System.Collections.ArrayList searchCase)
        {
            return this.Search(searchCase, null);
        }

        /// <summary>
        /// searchCase holds raw WHERE fragments handed to DBConnUtil.PrepareQuerySql with no
        /// parameters bound, so any values must already be written into them. Returns null, not an
        /// empty list, when nothing matches or the query fails.
        /// </summary>
        public System.Collections.ArrayList Search(System.Collections.ArrayList searchCase, string orderBy)
        {


            DataTable dt = new DataTable();
            if (_conn != null)
            {
                try
                {
                    String sql = DBConnUtil.PrepareQuerySql(searchCase, orderBy, TABLE_NAME);
                    SQLiteCommand sqlCommand = new SQLiteCommand();
                    sqlCommand.CommandText = sql;
                    sqlCommand.Connection = this._conn;

                    SQLiteDataAdapter sqlDa = new SQLiteDataAdapter(sqlCommand);


                    sqlDa.Fill(dt);


                }
                catch (Exception e) { logger.Error("Search", e); }


                return GetVOs(dt);
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }

            return null;
        }

        /// <summary>
        /// Keeps row order. The table is cleared and disposed after copying, so callers must not
        /// reuse it.
        /// </summary>
        private ArrayList GetVOs(DataTable dt)
        {
            if (dt.Rows != null && dt.Rows.Count > 0)
            {

                ArrayList attchVOs = new ArrayList();
                for (int i = 0, l = dt.Rows.Count; i < l; i++)
                {
                    DataRow dr = dt.Rows[i];
                    SettingVO attVo = this.GetVO(dr);
                    attchVOs.Add(attVo);
                }


                dt.Clear();
                dt.Dispose();

                return attchVOs;
            }

            return null;
        }

        /// <summary>
        /// DBNull.ToString() returns an empty string, so a NULL column comes back as "" rather than
        /// null.
        /// </summary>
        private SettingVO GetVO(DataRow dataRow)
        {
            SettingVO result = new SettingVO();
            result.Setting_name = dataRow["setting_name"].ToString();
            result.Setting_value = dataRow["setting_value"].ToString();
            
            return result;
        }
    }
}

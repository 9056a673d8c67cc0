/*
 * Maps rows of the SQLite table system_user to System_userVO objects and back, through a
 * connection that the caller supplies and owns. Create, Update and Delete bind their values to
 * positional "?" parameters through AddParameters. Get and Search build a SELECT with
 * DBConnUtil.PrepareQuerySql, fill a DataTable and turn each row into a value object with GetVO.
 * Errors are logged rather than thrown, so callers learn of failure through false or null results.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using DMSShare.Data.VO;
using DMSShare.Util;

namespace DMSShare.Data.DAO
{
    /// <summary>
    /// ClassName:system_userDAO
    /// Description:system_user数据访问层
    /// </summary>
    public class System_userDAO
    {
        #region -Basic-
        /// <summary>
        /// Description : class variables
        /// 1. Table name
        /// 2. SQL for insert, update and delete
        /// </summary>
        private const string TABLE_NAME = "[system_user]";
        /// <summary>
        /// The seven "?" placeholders are bound by position, so Create must add its values in
        /// exactly this column order, from login name to device manage.
        /// </summary>
        private const string SQLInsert = "INSERT INTO [system_user] ([su_login_name], [su_password], [su_fullname], [su_expire_date], [su_active], [su_user_manage], [su_device_manage]) VALUES (?, ?, ?, ?, ?, ?, ?)";
        /// <summary>
        /// Update binds the same seven columns as the insert and then the eighth value, su_id, for
        /// the WHERE clause.
        /// </summary>
        private const string SQLUpdate = "UPDATE [system_user] SET  su_login_name = ?, su_password = ?, su_fullname = ?, su_expire_date = ?, su_active = ?, su_user_manage = ?, su_device_manage = ? WHERE su_id = ? ";
        private const string SQLDelete = "DELETE FROM [system_user] WHERE su_id = ? ";
        /// <summary>
        /// Description : Database connection, which is passed by calling class.
        /// </summary>
        private SQLiteConnection _conn;
        /// <summary>
        /// Description : Constructor
        /// </summary>
        /// <param name="conn"></param>
        public System_userDAO(SQLiteConnection conn)
        {
            // The connection is kept as given; this class never opens or closes it, and every
            // method checks it for null before use.
            _conn = conn;
        }
        #endregion

        #region -DML: Create-
        /// <summary>
        /// Description: insert a new user to system
        /// </summary>
        /// <param name="vo"></param>
        /// <returns></returns>
        public bool Create(System_userVO vo)
        {
            // A null connection or value object skips all work and falls through to return false.
            if (_conn != null && vo != null)
            {
                try
                {
                    SQLiteCommand cmd = _conn.CreateCommand();
                    ArrayList values = new ArrayList();
                    values.Add(vo.SU_login_name);
                    values.Add(vo.SU_password);
                    values.Add(vo.SU_fullname);
                    values.Add(vo.SU_expire_date);
                    values.Add(vo.SU_active);
                    values.Add(vo.SU_user_manage);
                    values.Add(vo.SU_device_manage);
                    cmd.CommandText = SQLInsert;
                    AddParameters(cmd, values);
                    // An insert that affects anything other than exactly one row is turned into an
                    // exception, so it takes the same log-and-return-false path as a database
                    // error.
                    if (cmd.ExecuteNonQuery() != 1)
                    {
                        throw new Exception("Insert failed");
                    }
                    else
                    {
                        // last_insert_rowid() is read on the same connection right after the
                        // insert, so it yields the rowid just created; the key is written back
                        // into the caller's object and then narrowed to int.
                        cmd = _conn.CreateCommand();
                        cmd.CommandText = "select last_insert_rowid()";
                        vo.SU_id = Convert.ToInt32(cmd.ExecuteScalar());
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // Swallowing the exception here means a failed insert leaves vo.SU_id
                    // unchanged and the caller sees only false.
                    logger.Error(ex.ToString(), ex);
                }
            }
            return false;
        }
        #endregion

        #region -DML: Delete-
        /// <summary>
        /// Description : Delete
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(long id)
        {
            if (_conn != null)
            {
                try
                {
                    SQLiteCommand cmd = _conn.CreateCommand();
                    ArrayList values = new ArrayList();
                    values.Add(id);
                    cmd.CommandText = SQLDelete;
                    AddParameters(cmd, values);
                    // An id with no matching row deletes zero rows, which is rethrown here,
                    // logged, and reported as false.
                    if (cmd.ExecuteNonQuery() != 1)
                    {
                        throw new Exception("Delete failed");
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString(), ex);
                }
            }
            return false;
        }
        #endregion

        #region -DML: Update-
        /// <summary>
        /// Writes every column of vo over the row whose su_id equals vo.SU_id, and returns true
        /// whenever the statement runs without throwing, whatever number of rows it changed.
        /// </summary>
        public bool Update(System_userVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {
                    SQLiteCommand cmd = _conn.CreateCommand();
                    ArrayList values = new ArrayList();
                    values.Add(vo.SU_login_name);
                    values.Add(vo.SU_password);
                    values.Add(vo.SU_fullname);
                    values.Add(vo.SU_expire_date);
                    values.Add(vo.SU_active);
                    values.Add(vo.SU_user_manage);
                    values.Add(vo.SU_device_manage);
                    values.Add(vo.SU_id);
                    cmd.CommandText = SQLUpdate;
                    AddParameters(cmd, values);
                    cmd.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString(), ex);
                }
            }
            return false;
        }
        #endregion

        #region -DML: Get(QueryKey)-
        public System_userVO Get(long id)
        {
            System_userVO vo = null;
            DataTable dt = new DataTable();
            if (_conn != null)
            {
                try
                {
                    string sql;
                    SQLiteCommand cmd = new SQLiteCommand();
                    ArrayList searchCase = new ArrayList();
                    searchCase.Clear();
                    // The key is placed into the search condition as text; id is a long, so the
                    // condition reads, for example, "su_id = 5".
                    searchCase.Add("su_id = " + id);
                    sql = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);
                    cmd.CommandText = sql;
                    cmd.Connection = _conn;
                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    da.Fill(dt);
                }
                catch (Exception ex)
                {
                    // After a failed query the table stays empty, so the row check below finds
                    // nothing and the method returns null.
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
                // Only the first row is used; GetVO runs outside the try block, so a conversion
                // error in it reaches the caller.
                if (dt.Rows != null && dt.Rows.Count > 0)
                {
                    vo = GetVO(dt.Rows[0]);
                    dt.Clear();
                    dt.Dispose();
                    logger.Debug(string.Format("GetVO: User id = {0} record retrieved.", id));
                    return vo;
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return null;
        }
        #endregion

        #region -Search(searchCase)-
        /// <summary>
        /// Description : Basic search, return user list by search case.
        /// </summary>
        /// <param name="searchCase">搜索条件</param>
        /// <returns>List（Users）</returns>
        public ArrayList Search(ArrayList searchCase)
        {
            return Search(searchCase, null);
        }

        /// <summary>
        /// Returns an ArrayList of System_userVO, or null both when nothing matches and when there
        /// is no connection, so callers must check for null rather than for an empty list.
        /// </summary>
        public ArrayList Search(ArrayList searchCase, string orderBy)
        {
            DataTable dt = new DataTable();
            if (_conn != null)
            {
                try
                {
                    // The search conditions, the optional ordering and the table name are passed
                    // through as given to build the SELECT text.
                    string sql = DBConnUtil.PrepareQuerySql(searchCase, orderBy, TABLE_NAME);
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.CommandText = sql;
                    cmd.Connection = _conn;
                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    da.Fill(dt);
                }
                catch (Exception ex)
                {
                    logger.Error("Search", ex);
                }
                // If the query threw, dt is still empty here and GetVOs returns null.
                return GetVOs(dt);
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return null;
        }
        #endregion

        #region -Extract Data VOs from DataTable-
        /// <summary>
        /// Converts each row in order, then clears and disposes the table; an empty table gives
        /// null, never an empty list.
        /// </summary>
        private ArrayList GetVOs(DataTable dt)
        {
            if (dt.Rows != null && dt.Rows.Count > 0)
            {
                int rows = dt.Rows.Count;
                ArrayList list = new ArrayList();
                for (int i = 0; i < rows; i++)
                {
                    DataRow dynRow = dt.Rows[i];
                    System_userVO vo = GetVO(dynRow);
                    list.Add(vo);
                }
                dt.Clear();
                dt.Dispose();
                return list;
            }
            return null;
        }

        /// <summary>
        /// Each value becomes an unnamed parameter appended in list order, which is what ties it to
        /// the matching "?" in the command text.
        /// </summary>
        private static void AddParameters(SQLiteCommand cmd, ArrayList values)
        {
            foreach (object value in values)
            {
                SQLiteParameter param = new SQLiteParameter();
                param.Value = value;
                cmd.Parameters.Add(param);
            }
        }

        /// <summary>
        /// Column names must match the table exactly; string columns go through ToString, while the
        /// key, the expiry date and the three flags go through Convert, so their stored values must
        /// be convertible to int, DateTime and bool.
        /// </summary>
        private System_userVO GetVO(DataRow dataRow)
        {
            return new System_userVO()
            {
                SU_id = Convert.ToInt32(dataRow["su_id"]),
                SU_login_name = dataRow["su_login_name"].ToString(),
                SU_password = dataRow["su_password"].ToString(),
                SU_fullname = dataRow["su_fullname"].ToString(),
                SU_expire_date = Convert.ToDateTime(dataRow["su_expire_date"]),
                SU_active = Convert.ToBoolean(dataRow["su_active"]),
                SU_user_manage = Convert.ToBoolean(dataRow["su_user_manage"]),
                SU_device_manage = Convert.ToBoolean(dataRow["su_device_manage"])
            };
        }
        #endregion

        /// <summary>
        /// Description : Logger
        /// </summary>
        private static log4net.ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));

    }
}

/*
 * Maps rows of the device_color table to Device_colorVO objects over a SQLite connection supplied
 * at construction, which is the only state an instance keeps. Create and Update list the VO's
 * values in placeholder order and hand them with a positional SQL template to
 * DBConnUtil.PrepareNonQuerySql, which produces the final command text. Get and Search build a
 * SELECT through DBConnUtil.PrepareQuerySql, fill a DataTable, and turn rows into VOs through
 * GetVOs and GetVO. The data methods catch and log exceptions and report failure as false or null
 * instead of throwing.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DMSShare.Data.VO;
using DMSShare.Util;
using log4net;
using System.Data.SQLite;

namespace DMSShare.Data.DAO
{
    public class Device_colorDAO
    {
        #region Table Name

        /// <summary>
        /// Used only by Get and Search when building queries; the insert and update templates spell
        /// the table name themselves, so a rename must touch all three.
        /// </summary>
        private const String TABLE_NAME = "device_color";

        #endregion

        #region SQL format

        /// <summary>
        /// Eleven placeholders filled strictly in list order, so Create must add device_id first
        /// and then colours 1 to 10.
        /// </summary>
        private const String SQLInsert = "INSERT INTO device_color (" + "[device_id], [device_col1_color], [device_col2_color], [device_col3_color], " +
            " [device_col4_color], [device_col5_color], [device_col6_color], [device_col7_color], [device_col8_color], [device_col9_color], [device_col10_color])" +
            " VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";


        /// <summary>
        /// The ten colour placeholders come first and the WHERE placeholder last, which is why
        /// Update adds Device_id after the colours.
        /// </summary>
        private const String SQLUpdate = "UPDATE device_color SET " +
            "device_col1_color = ?, device_col2_color = ?, device_col3_color = ?, device_col4_color = ?, device_col5_color = ?, device_col6_color = ?, device_col7_color = ?, device_col8_color = ?, device_col9_color = ?, device_col10_color = ?" + "WHERE device_id = ?";

        /// <summary>
        /// The connection is stored as given and not opened here; with a null connection Create and
        /// Update return false and Get and Search return null.
        /// </summary>
        public Device_colorDAO(SQLiteConnection conn)
        {
            this._conn = conn;
        }
        #endregion

        #region Class Property

        private SQLiteConnection _conn;

        #endregion

        #region Common DAO function

        /// <summary>
        /// Returns true only after exactly one row was inserted and the new row id was read back;
        /// on success vo.Device_id is overwritten with the result of last_insert_rowid().
        /// </summary>
        public bool Create(Device_colorVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {
                    SQLiteCommand sqlCmd = _conn.CreateCommand();
                    ArrayList param = new ArrayList();
                    param.Add(vo.Device_id);
                    param.Add(vo.Device_col1_color);
                    param.Add(vo.Device_col2_color);
                    param.Add(vo.Device_col3_color);
                    param.Add(vo.Device_col4_color);
                    param.Add(vo.Device_col5_color);
                    param.Add(vo.Device_col6_color);
                    param.Add(vo.Device_col7_color);
                    param.Add(vo.Device_col8_color);
                    param.Add(vo.Device_col9_color);
                    param.Add(vo.Device_col10_color);
                    sqlCmd.CommandText = DBConnUtil.PrepareNonQuerySql(SQLInsert, param);
                    // Any affected-row count other than 1 is turned into an exception so it takes
                    // the same catch path and the method returns false.
                    if (sqlCmd.ExecuteNonQuery() != 1)
                    {
                        throw new Exception("Insert failed");
                    }
                    // last_insert_rowid() is scoped to the connection, so this must run on _conn
                    // straight after the insert, before any other insert on it.
                    sqlCmd = _conn.CreateCommand();
                    sqlCmd.CommandText = "select last_insert_rowid()";
                    vo.Device_id = Convert.ToInt32(sqlCmd.ExecuteScalar());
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
        /// The affected-row count is not checked, so true means only that the statement ran without
        /// an exception, even if no row had that device_id.
        /// </summary>
        public bool Update(Device_colorVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {
                    SQLiteCommand sqlCmd = _conn.CreateCommand();
                    ArrayList param = new ArrayList();
                    param.Add(vo.Device_col1_color);
                    param.Add(vo.Device_col2_color);
                    param.Add(vo.Device_col3_color);
                    param.Add(vo.Device_col4_color);
                    param.Add(vo.Device_col5_color);
                    param.Add(vo.Device_col6_color);
                    param.Add(vo.Device_col7_color);
                    param.Add(vo.Device_col8_color);
                    param.Add(vo.Device_col9_color);
                    param.Add(vo.Device_col10_color);
                    // Added last because it fills the WHERE placeholder at the end of SQLUpdate.
                    param.Add(vo.Device_id);
                    sqlCmd.CommandText = DBConnUtil.PrepareNonQuerySql(SQLUpdate, param);
                    sqlCmd.ExecuteNonQuery();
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
        /// Returns the VO for the first matching row, or null when there is no connection, no
        /// match, or the query threw; a query error is logged only at Debug level.
        /// </summary>
        public Device_colorVO Get(long id)
        {
            Device_colorVO voReturn = null;
            DataTable dt = new DataTable();
            if (_conn != null)
            {
                try
                {
                    ArrayList searchCase = new ArrayList();
                    searchCase.Clear();
                    // The id is concatenated as digits into a single condition; for example id 7
                    // gives "device_id = 7".
                    searchCase.Add("device_id = " + id);

                    string strSql = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);

                    SQLiteCommand object_sqlCmd = new SQLiteCommand();
                    object_sqlCmd.CommandText = strSql;
                    object_sqlCmd.Connection = _conn;

                    SQLiteDataAdapter oda = new SQLiteDataAdapter(object_sqlCmd);
                    oda.Fill(dt);
                }
                catch (Exception se)
                {
                    logger.Debug("GetVOs:" + se.Message + "\n" + se.StackTrace);
                }

                // If Fill threw, dt is still empty, so this is skipped and null is returned.
                if (dt.Rows != null && dt.Rows.Count > 0)
                {
                    voReturn = GetVO(dt.Rows[0]);
                    dt.Clear();
                    dt.Dispose();
                    logger.Debug(String.Format("GetVO: Device alert id = {0} record retrieved.", id));
                    return voReturn;
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return null;
        }


        /// <summary>
        /// Same as the two-argument form with no ordering.
        /// </summary>
        public ArrayList Search(ArrayList searchCase)
        {
            return Search(searchCase, null);
        }

        /// <summary>
        /// searchCase holds condition strings that PrepareQuerySql combines with orderBy; a query
        /// that matches nothing yields null, not an empty list.
        /// </summary>
        public ArrayList Search(ArrayList searchCase, String orderBy)
        {
            DataTable dt = new DataTable();
            if (_conn != null)
            {
                try
                {
                    string strSql = DBConnUtil.PrepareQuerySql(searchCase, orderBy, TABLE_NAME);
                    SQLiteCommand object_sqlCmd = new SQLiteCommand();
                    object_sqlCmd.CommandText = strSql;
                    object_sqlCmd.Connection = _conn;
                    SQLiteDataAdapter oda = new SQLiteDataAdapter(object_sqlCmd);
                    oda.Fill(dt);
                }
                catch (Exception e) 
                { 
                    logger.Error("Search", e); 
                }
                // Also reached after a failed query, where the empty table makes GetVOs return
                // null.
                return GetVOs(dt);
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return null;
        }

        /// <summary>
        /// Converts rows in table order; the table is cleared and disposed afterwards, so callers
        /// must not reuse it, and zero rows give null.
        /// </summary>
        private ArrayList GetVOs(DataTable dt)
        {
            if (dt.Rows != null && dt.Rows.Count > 0)
            {
                ArrayList vos = new ArrayList();
                for (int i = 0, n = dt.Rows.Count; i < n; i++)
                {
                    DataRow dataRow = dt.Rows[i];
                    Device_colorVO vo = GetVO(dataRow);
                    vos.Add(vo);
                }
                dt.Clear();
                dt.Dispose();
                return vos;
            }
            return null;
        }

        /// <summary>
        /// device_id goes through Convert.ToInt32, while colour columns use ToString, so a NULL
        /// colour (DBNull) becomes an empty string.
        /// </summary>
        private Device_colorVO GetVO(DataRow dataRow)
        {
            Device_colorVO vo = new Device_colorVO();
            vo.Device_id = Convert.ToInt32(dataRow["device_id"]);
            vo.Device_col1_color = dataRow["Device_col1_color"].ToString();
            vo.Device_col2_color = dataRow["Device_col2_color"].ToString();
            vo.Device_col3_color = dataRow["Device_col3_color"].ToString();
            vo.Device_col4_color = dataRow["Device_col4_color"].ToString();
            vo.Device_col5_color = dataRow["Device_col5_color"].ToString();
            vo.Device_col6_color = dataRow["Device_col6_color"].ToString();
            vo.Device_col7_color = dataRow["Device_col7_color"].ToString();
            vo.Device_col8_color = dataRow["Device_col8_color"].ToString();
            vo.Device_col9_color = dataRow["Device_col9_color"].ToString();
            vo.Device_col10_color = dataRow["Device_col10_color"].ToString();
            return vo;
        }

        #endregion

        /// <summary>
        /// Static and fetched for typeof(DBConnUtil), so this class's messages are logged under
        /// that type's logger.
        /// </summary>
        private static readonly ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));

    }
}

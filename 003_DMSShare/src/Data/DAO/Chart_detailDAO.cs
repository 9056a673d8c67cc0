/*
 * Reads and writes rows of the chart_detail SQLite table through a connection supplied by the
 * caller, mapping each row to and from a Chart_detailVO. Writes build an ArrayList of values in
 * placeholder order and pass it with a SQL template to DBConnUtil.PrepareNonQuerySql. Reads pass
 * condition strings to DBConnUtil.PrepareQuerySql, fill a DataTable and turn its rows into VOs
 * through GetVO. The class never opens or closes the connection. Errors raised while a statement
 * runs are caught and logged, so callers see null or false instead of an exception.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections;
using log4net;
using DMSShare.Data.VO;
using DMSShare.Util;

namespace DMSShare.Data.DAO
{
    public class Chart_detailDAO
    {
        #region Constructor
        /// <summary>
        /// Stores the connection without opening or checking it. With a null connection, Update and
        /// the delete methods return false, Get and Search return null, and Create returns its
        /// argument unchanged without inserting.
        /// </summary>
        public Chart_detailDAO(SQLiteConnection conn)
        {
            _conn = conn;
        }
        #endregion

        #region SQL

        /// <summary>
        /// Table name handed to DBConnUtil.PrepareQuerySql by Get and Search to build their SELECT.
        /// </summary>
        private const string TABLE_NAME = "chart_detail";

        /// <summary>
        /// Ten placeholders, filled in the column order listed here; Create adds its values in this
        /// same order.
        /// </summary>
        private const string SQLInsert = "INSERT INTO chart_detail ([chart_id], [line_number], [parent_line_number], [device_id], [device_column], [axis], [axis_max], [axis_min], [color], [align_zero]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

        private const string SQLDelete = "DELETE FROM chart_detail WHERE [chart_id] = ? and [line_number] = ?";
        private const string SQLDeleteAll = "DELETE FROM chart_detail WHERE [chart_id] = ?";


        /// <summary>
        /// The SET values come first and the two key columns last, so Update adds chart_id and
        /// line_number after the other eight values.
        /// </summary>
        private const string SQLUpdate = "UPDATE chart_detail SET parent_line_number = ?, device_id = ?, device_column = ?, axis = ?, axis_max = ?, axis_min = ?, color = ?, align_zero = ? WHERE chart_id = ? and line_number = ?";

        #endregion

        #region Create
        /// <summary>
        /// Returns the same VO on success and null if the insert fails. A null VO or a null
        /// connection returns the argument as given, without touching the database.
        /// </summary>
        public Chart_detailVO Create(Chart_detailVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {

                    
                    SQLiteCommand sqlCommand = _conn.CreateCommand();
                    ArrayList args = new ArrayList();
                    args.Add(vo.Chart_id);
                    args.Add(vo.Line_number);
                    // The VO property Partent_line_number supplies the parent_line_number column.
                    args.Add(vo.Partent_line_number);
                    args.Add(vo.Device_id);
                    args.Add(vo.Device_column);
                    args.Add(vo.Axis);
                    args.Add(vo.Axis_max);
                    args.Add(vo.Axis_min);
                    args.Add(vo.Color);
                    args.Add(vo.Align_zero);

                    sqlCommand.CommandText = DBConnUtil.PrepareNonQuerySql(SQLInsert, args);
                    // Exactly one affected row counts as success; any other count throws here, is
                    // caught below, and makes the caller receive null.
                    if (sqlCommand.ExecuteNonQuery() != 1)
                    {
                        throw new Exception("Insert failed");
                    }

                    
                    sqlCommand = _conn.CreateCommand();
                    
                    
                }
                catch (Exception e)
                {
                    vo = null;

                    logger.Error(e.ToString(), e);
                }
            }

            return vo;
        }
        #endregion

        #region Update
        /// <summary>
        /// Returns true as soon as the statement runs without an exception, even if no row matched
        /// the key pair. It returns false on a null VO, a null connection or a database error.
        /// </summary>
        public bool Update(Chart_detailVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {

                    SQLiteCommand sqlCommand = _conn.CreateCommand();
                    ArrayList args = new ArrayList();
                    args.Add(vo.Partent_line_number);
                    args.Add( vo.Device_id);
                    args.Add( vo.Device_column);
                    args.Add(vo.Axis );
                    args.Add( vo.Axis_max);
                    args.Add( vo.Axis_min);
                    args.Add( vo.Color);
                    args.Add( vo.Align_zero);
                    // The WHERE keys go last, after the eight SET values.
                    args.Add( vo.Chart_id);
                    args.Add( vo.Line_number);

                    sqlCommand.CommandText = DBConnUtil.PrepareNonQuerySql(SQLUpdate, args);
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                catch (Exception e)
                {
                    logger.Error(e.ToString(), e);
                    
                }

            }

            

            return false;
        }
        #endregion


        #region Delete
        /// <summary>
        /// Only Chart_id and Line_number are read from the VO. True means the statement ran, not
        /// that a row was removed.
        /// </summary>
        public bool Delete(Chart_detailVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {

                    SQLiteCommand sqlCommand = _conn.CreateCommand();
                    ArrayList args = new ArrayList();
                    args.Add(vo.Chart_id);
                    args.Add(vo.Line_number);
                    sqlCommand.CommandText = DBConnUtil.PrepareNonQuerySql(SQLDelete, args);
                    sqlCommand.ExecuteNonQuery();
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
        /// Removes every detail line of one chart in a single statement, whatever their line
        /// numbers.
        /// </summary>
        public bool DeleteAll(int chart_id)
        {
            if (_conn != null)
            {
                try
                {

                    SQLiteCommand sqlCommand = _conn.CreateCommand();
                    ArrayList args = new ArrayList();
                    args.Add(chart_id);
                    sqlCommand.CommandText = DBConnUtil.PrepareNonQuerySql(SQLDeleteAll, args);
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                catch (Exception e)
                {

                    logger.Error(e.ToString(), e);
                }
            }


            return false;

        }
        #endregion

        #region Get
        /// <summary>
        /// Integer keys are joined straight into condition text; for example, chart_id 3 and
        /// line_number 2 give "chart_id = 3" and "line_number = 2". Only the first matching row is
        /// returned.
        /// </summary>
        public Chart_detailVO Get(int chart_id, int line_number)
        {
            Chart_detailVO vo = null;
            DataTable dt = new DataTable();

            if (_conn != null)
            {

                try
                {
                    SQLiteDataAdapter myAdapter;
                    SQLiteCommand sqlCommand = new SQLiteCommand();
                    ArrayList searchCase = new ArrayList();

                    searchCase.Clear();
                    searchCase.Add("chart_id = " + chart_id);
                    searchCase.Add("line_number = " + line_number);
                    String sql = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);
                    sqlCommand.CommandText = sql;
                    sqlCommand.Connection = _conn;
                    myAdapter = new SQLiteDataAdapter(sqlCommand);
                    myAdapter.Fill(dt);
                }
                catch (Exception e)
                {
                    // A failed query is logged only at debug level. dt stays empty, so the method
                    // falls through to return null.
                    logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
                }

                if (dt!=null && dt.Rows != null && dt.Rows.Count > 0)
                {
                    // GetVO runs outside the try, so a conversion error here reaches the caller.
                    vo = GetVO(dt.Rows[0]);

                    dt.Clear();
                    dt.Dispose();
                    logger.Debug(String.Format("GetVO: Command chart_id = {0}, line_number = {1} record retrieved.", chart_id, line_number));    
                    return vo;

                }
                
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
                
                
            }
          
               // Reached both when no row matched and when the query failed, so the two cases
               // can't be told apart.
               return null;
            
        }

        #endregion

        #region Search
        /// <summary>
        /// Return a collection of VO retrieved from database by matching the conditions.
        /// if no record found, null value is returned;
        /// </summary>
        /// <param name="searchCase">Search conditions.</param>
        /// <returns>Collection of retrieved chart detail VO. null if no record retrieved.</returns>
        public System.Collections.ArrayList Search(System.Collections.ArrayList searchCase)
        {
            return Search(searchCase, null);
        }

        /// <summary>
        /// Return a collection of VO retrieved from database by matching the conditions.
        /// If order by is given, the list is returned according to the order by condition.
        /// if no record found, null value is returned;
        /// </summary>
        /// <param name="searchCase">Search conditions.</param>
        /// <param name="orderBy">Order by condition. null if no order by for the search is required. </param>
        /// <param name="parameters">Values of the @names that the conditions use.</param>
        /// <returns></returns>
        public System.Collections.ArrayList Search(System.Collections.ArrayList searchCase, string orderBy, params SQLiteParameter[] parameters)
        {
            DataTable dt = new DataTable();

            if (_conn != null)
            {
                try
                {
                    String sql = DBConnUtil.PrepareQuerySql(searchCase, orderBy, TABLE_NAME);
                    SQLiteCommand sqlCommand = new SQLiteCommand();
                    sqlCommand.CommandText = sql;
                    // Binds the values for any @names used in the condition strings; with no
                    // parameters passed, nothing is added.
                    sqlCommand.Parameters.AddRange(parameters);
                    sqlCommand.Connection = _conn;
                    SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlCommand);
                    myAdapter.Fill(dt);
                }
                catch (Exception e)
                {
                    logger.Error("Search", e);
                }

                // GetVOs gives null both for an empty result and after a failed query, because dt
                // is left empty in both cases.
                return GetVOs(dt);

            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
                return null;

            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Generate the chart detail VOs from the records in the DataTable.
        /// </summary>
        /// <param name="dt">Records retrieved from the database</param>
        /// <returns> The generated VOs, null if there are no records. </returns>
        private System.Collections.ArrayList GetVOs(DataTable dt)
        {
            // An empty table yields null rather than an empty list, so callers must check for null
            // before iterating.
            if (dt.Rows != null && dt.Rows.Count > 0)
            {
                System.Collections.ArrayList accountAl = new System.Collections.ArrayList();
                int count = dt.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    DataRow dataRow = dt.Rows[i];
                    Chart_detailVO vo = GetVO(dataRow);
                    accountAl.Add(vo);
                }

                // The table passed in is cleared and disposed once its rows are copied, so the
                // caller must not reuse it.
                dt.Clear();

                dt.Dispose();
                return accountAl;
            }
            return null;
        }

        /// <summary>
        /// Integer columns go through Convert.ToInt32, which throws on a DBNull value. Text columns
        /// use ToString, which turns a NULL into an empty string.
        /// </summary>
        private Chart_detailVO GetVO(DataRow dataRow)
        {

            Chart_detailVO vo = new Chart_detailVO();
            vo.Chart_id = Convert.ToInt32(dataRow["chart_id"]);
            vo.Line_number = Convert.ToInt32(dataRow["line_number"]);
            vo.Partent_line_number = Convert.ToInt32(dataRow["parent_line_number"]);
            vo.Device_id = Convert.ToInt32(dataRow["device_id"]);
            vo.Device_column = Convert.ToInt32(dataRow["device_column"]);
            vo.Axis = Convert.ToInt32(dataRow["axis"]);
            vo.Axis_max = dataRow["axis_max"].ToString();
            vo.Axis_min = dataRow["axis_min"].ToString();
            vo.Color = dataRow["color"].ToString();
            vo.Align_zero = Convert.ToInt32(dataRow["align_zero"]);

            return vo;
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// One static logger is shared by every instance and is obtained under the DBConnUtil type
        /// rather than this class.
        /// </summary>
        static ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));

        // The connection reference
        SQLiteConnection _conn;

        #endregion
    }
}

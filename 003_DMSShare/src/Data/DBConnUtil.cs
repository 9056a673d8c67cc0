/*
 * Supplies SQLite connections and builds SQL text for the DAO classes. A singleton, created on
 * first use, reads the connection string once from the Database/Value key of config.ini in the
 * startup folder, unless the static field was set first. GetConn and GetReadOnlyConn each open a
 * new connection from that string and retry on failure. PrepareNonQuerySql turns a statement with
 * ? placeholders and a list of values into literal SQL. PrepareQuerySql assembles a SELECT from
 * ANDed conditions, a field list, a table name and an optional ORDER BY.
 */
using System;
using System.Text;
using System.Collections;
using System.IO;
using System.Data.SQLite;
using System.Windows.Forms;
using log4net;
using DMSShare.Util;


namespace DMSShare.Data
{
	/// <summary>
	/// DBConnUtil
	/// </summary>
	public class DBConnUtil : IDisposable {
		/// <summary>
		/// Number of open attempts GetConn and GetReadOnlyConn make; with the 500 ms pause after
		/// each failure, giving up takes about ten seconds.
		/// </summary>
		const int maxDBconrate = 20;
	    private bool IsDisposed = false;

		/// <summary>
		/// Static and shared by every caller; assigning it before the first Instance call skips
		/// reading config.ini.
		/// </summary>
		public static String connectionString;
		private SQLiteConnection _conn = null;
	    private SQLiteTransaction _trans;

		//singleton
		private static DBConnUtil _instance = null;
		SQLiteDataAdapter adapter = new SQLiteDataAdapter();

		/// <summary>
		/// Start
		/// </summary>
		private DBConnUtil()
		{
		    if (connectionString == null)
		    {
                // The path is built from the startup folder, not from the current directory.
                ini ini = new ini(System.Windows.Forms.Application.StartupPath + @"\config.ini");
                connectionString = ini.IniReadValue("Database", "Value");

		    }
						
		}

		/// <summary>
		/// Returns true only if GetConn opened a connection within its retries; that connection is
		/// closed again, and any exception gives false.
		/// </summary>
		public bool testDB()
		{
		    try
		    {
                SQLiteConnection testConn = GetConn();
                if (testConn == null)
                {
                    return false;
                }
                testConn.Close();
                _conn = null;
		    }
		    catch (Exception e)
		    {
                logger.Debug("Test DB Failed.", e);
		        return false;
		    }
            return true;
		}

		/// <summary>
		/// Create DBS
		/// </summary>
		/// <returns></returns>
		public static DBConnUtil Instance()
		{
			// Created on the first call, and later calls return the same object, so config.ini is
			// read only once.
			if (_instance == null) 
			{
				// initialize
				 _instance = new DBConnUtil();
			}			
			return _instance;
		}
		
		/// <summary>
		/// Connection
		/// </summary>
		/// <returns></returns>
		public SQLiteConnection GetConn()
		{
			// Each call creates a new connection that the caller owns and must close, and this
			// method keeps no reference to it. Returns null when every attempt fails.
			SQLiteConnection conn = null;
			int i = 0;
            // Changes the process-wide current directory to the startup folder, so a relative data
            // source in the connection string resolves there.
            Directory.SetCurrentDirectory(Application.StartupPath);
			while (i < maxDBconrate)
			{
				// If the constructor threw, conn stays null and the State access below throws; the
				// catch pauses, and the next pass tries to construct the connection again.
				if (conn == null)
				{
					try
					{
                        conn = new SQLiteConnection(connectionString);
					}
					catch (Exception ee)
					{
						logger.Error("Connecting DB Failed.", ee);
						logger.Debug(connectionString);
					}
				}

				try
				{
                    // Closing first lets Open be called again on the same object after an earlier
                    // attempt failed.
                    if (conn.State != System.Data.ConnectionState.Closed)
                    {
                        conn.Close();
                    }
					conn.Open();
					if (conn != null)
					{
						if (i > 0)
						{
							logger.Info(string.Format("DB retry ok, retry = {0}", i));
						}
						return conn;
					}
				}
				catch (Exception e1)
				{
					// connection is failed
					// sleep awhile,then try again.
					logger.Error(string.Format("Get  DB Connection Failed. Retry = {0}",i),e1);
					System.Threading.Thread.Sleep(500); // milliseconds
				}
				i++;
			}
			return null;
		}

        /// <summary>
        /// Follows the same steps as GetConn with the same connection string, so the connection it
        /// returns is opened the same way.
        /// </summary>
        public SQLiteConnection GetReadOnlyConn()
        {
            SQLiteConnection conn = null;
            int i = 0;
            Directory.SetCurrentDirectory(Application.StartupPath);
            while (i < maxDBconrate)
            {
                if (conn == null)
                {
                    try
                    {
                        conn = new SQLiteConnection(connectionString);
                    }
                    catch (Exception ee)
                    {
                        logger.Error("Connecting DB Failed.", ee);
                        logger.Debug(connectionString);
                    }
                }

                try
                {
                    if (conn.State != System.Data.ConnectionState.Closed)
                    {
                        conn.Close();
                    }
                    conn.Open();
                    if (conn != null)
                    {
                        if (i > 0)
                        {
                            logger.Info(string.Format("DB retry ok, retry = {0}", i));
                        }
                        return conn;
                    }
                }
                catch (Exception e1)
                {
                    // connection is failed
                    // sleep awhile,then try again.
                    logger.Error(string.Format("Get  DB Connection Failed. Retry = {0}", i), e1);
                    System.Threading.Thread.Sleep(500); // milliseconds
                }
                i++;
            }
            return null;
        }

	    static ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));

        /// <summary>
        /// Prepare sql statement
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="al"></param>
        /// <returns></returns>
        public static String PrepareNonQuerySql(String sql, ArrayList al) {
            StringBuilder sb = new StringBuilder();
            try {
                // Splitting on ? gives one more piece than there are placeholders, and each piece
                // is followed by the value at the same index. Example: "VALUES (?, ?)" with
                // ["it's", 5] gives "VALUES ('it''s', 5)". Extra values are ignored, and a
                // placeholder with no matching value is dropped.
                String[] fields = sql.Split("?".ToCharArray());
                for (int i = 0; i < fields.Length; i++) {
                    sb.Append(fields[i]);
                    if (i < al.Count) {
                        // A null value becomes an empty quoted string, not SQL NULL.
                        if (al[i] == null) {
                            sb.Append("''");
                        } else
                            if (al[i].GetType() == typeof(byte) || al[i].GetType() == typeof(int) || al[i].GetType() == typeof(short) || al[i].GetType() == typeof(long)) {
                                // Integral types are written bare, without quotes.
                                sb.Append(al[i].ToString());
                            } else
                                if (al[i].GetType() == typeof(DateTime)) {
                                    sb.Append("'" +
                                    StringHelper.ToSqlString((DateTime)al[i]) + "'");
                                } else
                                    if (al[i].ToString() == "NULL")
                                        sb.Append(" NULL ");
                                    else
                                        if (al[i].GetType() == typeof(bool)) {
                                            // Booleans are written as 1 or 0.
                                            if (Convert.ToBoolean(al[i])) {
                                                sb.Append("1");
                                            } else {
                                                sb.Append("0");
                                            }
                                        } else
                                            if (al[i].GetType() == typeof(float) || al[i].GetType() == typeof(double)) {
                                                sb.Append(GeneralHelper.decimalWrapper(al[i].ToString()));
                                            } else {
                                                // All other types, including string and decimal, are
                                                // quoted, with each embedded single quote doubled.
                                                sb.Append("'" + al[i].ToString().Replace("'", "''") + "'");
                                            }
                    }
                }
                return sb.ToString();
            } catch (Exception e) {
                // Any exception, such as a null sql or a null list, makes the method return null
                // instead of SQL text.
                logger.Error("PrepareNonQuerySql Exception", e);
                return null;
            }
        }

		/// <summary>
		/// Prepare select statement
		/// </summary>
		/// <param name="searchCase"></param>
		/// <param name="orderBy"></param>
		/// <param name="sTableName"></param>
		/// <returns></returns>
		public static String PrepareQuerySql(ArrayList searchCase, String orderBy, String sTableName) {
			// Selects every column.
			return PrepareQuerySql(searchCase, orderBy, sTableName, "*");
		}

		/// <summary>
		/// Prepare select statement
		/// </summary>
		/// <param name="searchCase"></param>
		/// <param name="orderBy"></param>
		/// <param name="sTableName"></param>
		/// <param name="sFieldName"></param>
		/// <returns></returns>
		public static String PrepareQuerySql(ArrayList searchCase, String orderBy, String sTableName, String sFieldName) 
		{
			StringBuilder conditionStr = new StringBuilder();
			StringBuilder searchCaseStr = null;

			// search condition process
			if (searchCase != null && searchCase.Count != 0) 
			{
				// Conditions are joined with AND and used as written, so they may hold parameter
				// names that the caller binds afterwards, as Email_templateDAO.Get does with
				// @lang.
				for (int i = 0; i < searchCase.Count; i++) 
				{
					if (searchCaseStr == null) 
					{
						searchCaseStr = new StringBuilder("");
					} 
					else 
					{
						searchCaseStr.Append(" AND ");
					}
					searchCaseStr.Append(searchCase[i].ToString());
				}
			}

			conditionStr.Append("SELECT");
			// Example: conditions ["a = 1", "b = 2"], orderBy "a", table "t" and fields "*" give
			// "SELECT * FROM t WHERE a = 1 AND b = 2 ORDER BY a". An empty or null list drops the
			// WHERE clause, and a null or empty orderBy drops ORDER BY.
			conditionStr.Append(" " + sFieldName + " FROM " + sTableName);
			if (searchCaseStr != null) 
			{
				conditionStr.Append(" WHERE " + searchCaseStr.ToString());
			}
			if (orderBy != null && !orderBy.Equals("")) 
			{
				conditionStr.Append(" ORDER BY " + orderBy);
			}

			return conditionStr.ToString();
		}

		#region IDisposable 成员

		public void Dispose()
		{
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}

        protected virtual void Dispose(bool disposedStatus)
        {
            if (!IsDisposed)
            {
                logger.Debug("Closing db connection");
                // Closes only this object's own _conn field; connections handed out by GetConn are
                // closed by their callers.
                if (_conn != null)
                {
                    _conn.Close();
                }
                _conn = null;
            }
        }
		#endregion
	}	
}

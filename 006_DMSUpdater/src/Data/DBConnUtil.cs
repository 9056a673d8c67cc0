/*
 * Supplies SQLite connections and builds SQL text for the updater's data layer. The shared
 * instance, created on the first Instance call, fills in a default connection string only if none
 * was assigned to the static field beforehand. GetConn and GetReadOnlyConn point the working
 * directory at the application startup folder, then try up to 20 times to open a connection,
 * sleeping half a second after each failed open, and return null if every attempt fails.
 * PrepareNonQuerySql fills '?' placeholders with literals built from an argument list, and
 * PrepareQuerySql assembles a SELECT from AND-joined conditions. Dispose closes the connection
 * held in _conn.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using System.Data.SQLite;

using log4net;
using DMSUpdater.Util;

namespace DMSUpdater.Data
{
	/// <summary>
	/// Provides configuration/connection information.
	/// </summary>
	public class DBConnUtil : IDisposable
	{
		/// <summary>
		/// Created on the first call to Instance and returned by every later call.
		/// </summary>
		private static DBConnUtil _instance = null;
        /// <summary>
        /// Read each time a connection is created; assign it before the first Instance call to
        /// replace the default, since the constructor only fills it when it is null.
        /// </summary>
        public static string connectionString;
        private static ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));

        /// <summary>
        /// Closed and cleared by Dispose; testDB also clears it.
        /// </summary>
        private  SQLiteConnection _conn;
        private bool IsDisposed;
        private SQLiteTransaction _trans;
        private SQLiteDataAdapter adapter = new SQLiteDataAdapter();

        /// <summary>
        /// Sets the default connection string if none has been given.
        /// </summary>
        private DBConnUtil()
        {
            if (connectionString == null)
            {
                // Relative path, resolved against the current directory, which GetConn and
                // GetReadOnlyConn set to the startup folder before opening.
                connectionString = "Data Source=.\\DMS.sqlite";
            }
        }

        /// <summary>
        /// Opens a connection through GetConn, including its retries, and closes it at once;
        /// returns false if GetConn gives back null or throws, logging the exception only at debug
        /// level.
        /// </summary>
        public bool testDB()
        {
            try
            {
                SQLiteConnection conn = GetConn();
                if (conn == null)
                    return false;
                else 
                {
                    conn.Close();
                    _conn = null;
                } 
                    
            }
            catch (Exception e)
            {
                logger.Debug("Test DB Failed.", e);
                return false;
            }
            return true;
        }

		/// <summary>
		/// Returns the shared instance.
		/// </summary>
		/// <returns>The shared DBConnUtil instance.</returns>
		public static DBConnUtil Instance()
		{
			if (_instance == null)
			{
				_instance = new DBConnUtil();
			}

			return _instance;
		}

        public SQLiteConnection GetConn()
        {
            SQLiteConnection conn = null;
            int retry = 0;

            // -- get the right configuration file.
            Environment.CurrentDirectory = Application.StartupPath;

            // Example: if Open fails twice and then succeeds, "retry = 2" is logged after about
            // one second of sleeping; twenty failures cost about ten seconds before null is
            // returned.
            for (retry = 0; retry < 20; retry++)
            {
                // The connection object is built once and reused, so a retry only repeats Open.
                if (conn == null)
                {
                    try
                    {
                        conn = new SQLiteConnection(connectionString);

                    }
                    catch (Exception e)
                    {
                        logger.Error("Connecting DB Failed.", e);
                        logger.Debug(connectionString);
                    }
                }

                try
                {
                    // Closing first makes sure Open is called on a closed connection when an
                    // earlier attempt left it in another state.
                    if (conn.State != System.Data.ConnectionState.Closed)
                        conn.Close();
                    conn.Open();

                    if (conn != null)
                    {
                        if (retry > 0)
                            logger.Info(string.Format("DB retry ok, retry = {0}", retry));

                        return conn;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(string.Format("Get  DB Connection Failed. Retry = {0}", retry), ex);
                    Thread.Sleep(500);
                }

            }
            return null;
        }


        /// <summary>
        /// Follows the same steps as GetConn with the same connection string, so the connection is
        /// opened the same way.
        /// </summary>
        public SQLiteConnection GetReadOnlyConn()
        {
            SQLiteConnection conn = null;
            int retry = 0;

            // -- get the right configuration file.
            Environment.CurrentDirectory = Application.StartupPath;

            for (retry = 0; retry < 20; retry++)
            {
                if (conn == null)
                {
                    try
                    {
                        conn = new SQLiteConnection(connectionString);

                    }
                    catch (Exception e)
                    {
                        logger.Error("Connecting DB Failed.", e);
                        logger.Debug(connectionString);
                    }
                }

                try
                {
                    if (conn.State != System.Data.ConnectionState.Closed)
                        conn.Close();
                    conn.Open();

                    if (conn != null)
                    {
                        if (retry > 0)
                            logger.Info(string.Format("DB retry ok, retry = {0}", retry));

                        return conn;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(string.Format("Get  DB Connection Failed. Retry = {0}", retry), ex);
                    Thread.Sleep(500);

                }

            }
            return null;
        }

        /// <summary>
        /// Splitting on '?' gives one more part than there are placeholders, and the i-th value is
        /// appended after the i-th part. Example: "UPDATE t SET a=? WHERE b=?" with [5, "O'Brien"]
        /// becomes "UPDATE t SET a=5 WHERE b='O''Brien'". Any exception is logged and null is
        /// returned.
        /// </summary>
        public static string PrepareNonQuerySql(string sql, ArrayList al)
        {
            StringBuilder newSql = new StringBuilder();
            try
            {
                string[] parts = sql.Split("?".ToCharArray());
                for (int i = 0; i < parts.Length; i++)
                {
                    newSql.Append(parts[i]);
                    if (i < al.Count)
                    {
                        if (al[i] == null)
                        {
                            // Don't know what we want in this case.
                            newSql.Append("''");
                        }
                        else if (al[i].GetType() == typeof(byte)
                              || al[i].GetType() == typeof(int)
                              || al[i].GetType() == typeof(short)
                              || al[i].GetType() == typeof(long))
                        {
                            // Integer types are written unquoted, exactly as ToString renders
                            // them.
                            newSql.Append(al[i].ToString());
                        }
                        else if (al[i].GetType() == typeof(DateTime))
                        {
                            newSql.Append("'" + StringHelper.ToSqlString((DateTime)al[i]) + "'");
                        }
                        else if (al[i].ToString() == "NULL")
                        {
                            // Any value whose text is exactly "NULL", including the string "NULL",
                            // becomes SQL NULL, because this test comes before the string branch
                            // that would quote it.
                            newSql.Append(" NULL ");
                        }
                        else if (al[i].GetType() == typeof(bool))
                        {
                            // Booleans are stored as 1 or 0.
                            if (Convert.ToBoolean(al[i]))
                                newSql.Append("1");
                            else
                                newSql.Append("0");
                        }
                        else if (al[i].GetType() == typeof(float) || al[i].GetType() == typeof(double))
                        {
                            // Floats and doubles pass their ToString text through
                            // GeneralHelper.decimalWrapper and are not quoted here.
                            newSql.Append(GeneralHelper.decimalWrapper(al[i].ToString()));
                        }
                        else
                        {
                            // Assume anything else is a string
                            newSql.Append("'" + al[i].ToString().Replace("'", "''") + "'");
                        }
                    }
                }
                return newSql.ToString();
            }
            catch (Exception eException)
            {
                logger.Error("PrepareNonQuerySql Exception", eException);
                return null;
            }
        }

        /// <summary>
        /// Selects every column by passing "*" as the field list.
        /// </summary>
        public static string PrepareQuerySql(ArrayList searchCase, string orderBy, string sTableName)
        {
            return PrepareQuerySql(searchCase, orderBy, sTableName, "*");
        }

        /// <summary>
        /// Conditions are inserted verbatim from each element's ToString. Example: ["a=1",
        /// "b='x'"], "a", "T", "*" gives "SELECT * FROM T WHERE a=1 AND b='x' ORDER BY a"; a null
        /// or empty list leaves out WHERE.
        /// </summary>
        public static string PrepareQuerySql(ArrayList searchCase, string orderBy, string sTableName, string sFieldName)
		{
			StringBuilder sql = new StringBuilder();
			StringBuilder filter = null;

			if(searchCase != null)
			{
				if(searchCase.Count != 0)
				{
					for(int i = 0; i < searchCase.Count; i++)
					{
						// The builder is only created for the first condition, so " AND " appears
						// only between conditions.
						if(filter == null)
						{
							filter = new StringBuilder("");
						}
						else
						{
							filter.Append(" AND ");
						}
						filter.Append(searchCase[i].ToString());
					}
				}
			}
			
			sql.Append("SELECT");
			sql.Append(" " + sFieldName + " FROM " + sTableName);
			if(filter != null)
			{
				sql.Append(" WHERE " + filter.ToString());
			}
			// A null or empty orderBy leaves out the ORDER BY clause.
			if(orderBy != null && !orderBy.Equals(""))
			{
				sql.Append(" ORDER BY " + orderBy);
			}
			
			return sql.ToString();
		}

		/// <summary>
		/// Suppressing finalization tells the runtime no finalizer pass is needed after an explicit
		/// dispose.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		///  <summary>
		///  Closes the held database connection if the instance has not been disposed.
		/// </summary>
		/// <param name="disposedStatus"></param>	
		protected virtual void Dispose(bool disposedStatus)
		{
			if (!IsDisposed)
			{
				logger.Debug("Closing db connection");
				// Only the connection stored in _conn is closed; connections returned by GetConn
				// belong to their callers.
				if (null!=_conn)
					_conn.Close();
                _conn = null;
			}        
		}
	}



}

/*
 * Stores per-device alert thresholds in device_alert, one row per device_id holding 60 numbered
 * triples of min, max and alert flag. Create expands the triples into one insert, Update deletes
 * and reinserts through Create in a transaction, Get and Search turn queried rows into
 * Device_alertVO objects via GetVOs and GetVO, and ResetAlert zeroes all 60 flags. Database errors
 * are caught and logged, never thrown, and reported as false or null.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;

using DMSShare.Util;
using DMSShare.Data.VO;

namespace DMSShare.Data.DAO
{
	public class Device_alertDAO
	{
		#region Constant
		private const string TABLE_NAME = "device_alert";
		#endregion
		#region Attribute
        /// <summary>
        /// Caller-owned connection, never opened or closed here; when it is null, every method
        /// skips the database and returns false, null or nothing.
        /// </summary>
        SQLiteConnection _conn;
        /// <summary>
        /// The logger is obtained for the DBConnUtil type, so entries from this class appear under
        /// that name.
        /// </summary>
        private static log4net.ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));
		#endregion
		#region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Device_alertDAO"/> class.
        /// </summary>
        /// <param name="conn">The conn.</param>
        public Device_alertDAO(SQLiteConnection conn)
		{
            _conn = conn;
		}
		#endregion
		#region Methods
        /// <param name="vo">The vo.</param>
		public bool Create(Device_alertVO vo)
		{
            if (_conn != null && vo != null)
			{
				try
				{
					SQLiteCommand sqlCmd = _conn.CreateCommand();
					ArrayList alList = new ArrayList();
					String preSql = "insert into device_alert ([device_id] {0}) values (? {1})";
					String field = "", question = "";

					// Values go in placeholder order: device_id, then min, max and alert for each
					// column. For i = 0 the loop appends ,[device_col1_min], [device_col1_max],
					// [device_col1_alert] and ,?, ?, ?; after 60 rounds there are 181 placeholders
					// and 181 values. Arrays shorter than 60 throw here, and the catch turns that
					// into false.
					alList.Add(vo.Device_id);
					for (int i = 0; i < 60; i++)
					{
						field += ",[device_col" + (i + 1) + "_min], [device_col" + (i + 1) + "_max], [device_col" + (i + 1) + "_alert]";
						question += ",?, ?, ?";
						alList.Add(vo.Device_min[i]);
						alList.Add(vo.Device_max[i]);
						alList.Add(vo.Device_alert[i]);
					}
					preSql = String.Format(preSql, field, question);

					sqlCmd.CommandText = DBConnUtil.PrepareNonQuerySql(preSql, alList);
					// Any affected-row count other than one is thrown, so the catch logs it and
					// the method returns false.
					if (sqlCmd.ExecuteNonQuery() != 1)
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
        /// <param name="vo">The vo.</param>
        public bool Update(Device_alertVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {
                    // Replacement is a delete followed by an insert inside one transaction. If the
                    // insert fails, the transaction is disposed without commit and the old row stays.
                    using (SQLiteTransaction tx = _conn.BeginTransaction())
                    {
                        // If the device has no row, the delete affects nothing and Update works as
                        // a plain insert.
                        String sql = "delete from device_alert where device_id = " + vo.Device_id;
                        SQLiteCommand command = _conn.CreateCommand();
                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                        // Update returns false when the insert fails.
                        if (!Create(vo))
                        {
                            return false;
                        }
                        tx.Commit();
                        return true;
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e.ToString(), e);
                }
            }
            return false;
        }
        /// <param name="id">The id.</param>
		public Device_alertVO Get(long id)
		{
			Device_alertVO vo = null;
			DataTable dt = new DataTable();

			if (_conn != null)
			{
				try
				{
					SQLiteDataAdapter adapter;
					SQLiteCommand command = new SQLiteCommand();
					ArrayList searchCase = new ArrayList();
					searchCase.Clear();
					searchCase.Add("device_id = " + id);
					String sql = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);

					command.CommandText = sql;
					command.Connection = _conn;
					adapter = new SQLiteDataAdapter(command);
					adapter.Fill(dt);
				}
				catch (Exception e)
				{
					// A failed query is only logged; dt stays empty, so the method returns null.
					logger.Error("Get", e);
				}

				// Only the first matching row is converted. GetVO runs outside the try, so its
				// conversion errors reach the caller.
				if (dt.Rows != null && dt.Rows.Count > 0)
				{
					vo = GetVO(dt.Rows[0]);
					dt.Clear();
					dt.Dispose();
					return vo;
				}
			}
			else
			{
				logger.Debug("GetVOs Error: no connection or invalid value");
			}
			return null;
		}
        /// <param name="searchCase">The search case.</param>
		public ArrayList Search(ArrayList searchCase)
		{
			return Search(searchCase, null);
		}
        /// <param name="searchCase">The search case.</param>
        /// <param name="orderBy">The order by.</param>
		public ArrayList Search(ArrayList searchCase, String orderBy)
		{
			DataTable dt = new DataTable();

			if (_conn != null)
			{
				try
				{
					String sql = DBConnUtil.PrepareQuerySql(searchCase, orderBy, TABLE_NAME);

					SQLiteCommand command = new SQLiteCommand();
					command.CommandText = sql;
					command.Connection = _conn;
					SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
					adapter.Fill(dt);
				}
				catch (Exception e)
				{
					logger.Error("Search", e);
				}

				// Returns null, not an empty list, when nothing matches or the query failed.
				return GetVOs(dt);
			}
			else
			{
				logger.Debug("GetVOs Error: no connection or invalid value");
			}
			return null;
		}
        /// <param name="dt">The dt.</param>
		private ArrayList GetVOs(DataTable dt)
		{
			if (dt.Rows != null && dt.Rows.Count > 0)
			{
				ArrayList list = new ArrayList();
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					DataRow dataRow = dt.Rows[i];
					Device_alertVO vo = GetVO(dataRow);
					list.Add(vo);
				}
				dt.Clear();
				dt.Dispose();
				return list;
			}
			return null;
		}
        /// <param name="dataRow">The data row.</param>
		private Device_alertVO GetVO(DataRow dataRow)
		{
            Device_alertVO vo = new Device_alertVO();
            // Convert.ToInt32 throws on DBNull, so a NULL id or alert flag aborts the whole row.
            vo.Device_id = Convert.ToInt32(dataRow["device_id"]);
            for (int i = 0; i < 60; i++)
            {
                // DataRow lookup falls back to a case-insensitive match, so Device_col1_min finds
                // device_col1_min. Min and max stay text, and a NULL becomes an empty string.
                vo.Device_min[i] = dataRow["Device_col" + (i + 1) + "_min"].ToString();
                vo.Device_max[i] = dataRow["Device_col" + (i + 1) + "_max"].ToString();
                vo.Device_alert[i] = Convert.ToInt32(dataRow["Device_col" + (i + 1) + "_alert"]);
            }

            return vo;
		}
        /// <param name="device_id">The device_id.</param>
        public void ResetAlert(long device_id)
        {
            // Sets all 60 alert columns to 0 and leaves min and max untouched. Only i = 59 omits
            // the trailing comma, so for id 7 the tail reads device_col60_alert = 0  where
            // device_id = 7.
            String sql = "update device_alert set ";
            for (int i = 0; i < 60; i++)
            {
                if (i < 59)
                    sql += "device_col" + (i + 1) + "_alert = 0, ";
                else
                    sql += "device_col" + (i + 1) + "_alert = 0 ";
            }
            sql += " where device_id = " + device_id;

            if (_conn != null)
            {
                try
                {
                    SQLiteCommand command = new SQLiteCommand();
                    command.CommandText = sql;
                    command.Connection = _conn;
                    command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    // Failures are only logged; the void method gives callers no signal.
                    logger.Error("Reset Alert", e);
                }
            }
            else
            {
                logger.Debug("Reset Error: no connection or invalid value");
            }
        }
		#endregion
	}
}

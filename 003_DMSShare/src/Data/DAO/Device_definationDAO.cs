/*
 * Reads device definitions from device_defination and maps each row to a Device_definationVO. Each
 * row holds a df_id key, a device type and name, 60 numbered column names each paired with an
 * isCal flag, and a real-time flag. Get fetches one definition by df_id, and Search runs
 * caller-supplied conditions with optional ordering. Both pass their filled DataTable to GetVO or
 * GetVOs for mapping. The class only reads; it has no insert, update or delete. Query errors are
 * logged and swallowed, and an empty or failed result comes back as null.
 */
using System;
using System.Collections;
using System.Data.SQLite;
using System.Data;

using DMSShare;
using DMSShare.Util;
using DMSShare.Data.VO;

namespace DMSShare.Data.DAO
{
	#region DAO for Device_definationVO
	/// <summary>
	/// public class Device_definationDAO.
	/// </summary>
	public class Device_definationDAO
	{
		#region Constant
		/// <summary>
		/// Table name passed to DBConnUtil.PrepareQuerySql by both Get and Search.
		/// </summary>
		private const string TABLE_NAME = "device_defination";
		#endregion
		#region Attribute
        /// <summary>
        /// The _conn.
        /// </summary>
        SQLiteConnection _conn;
        /// <summary>
        /// The logger.
        /// </summary>
        private static log4net.ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));
		#endregion
		#region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Device_definationDAO"/> class.
        /// </summary>
        /// <param name="conn">The conn.</param>
        public Device_definationDAO(SQLiteConnection conn)
		{
            // The connection is stored as given, not checked or opened; a null connection makes
            // Get and Search log a debug message and return null.
            _conn = conn;
		}
		#endregion
		#region Methods
        /// <summary>
        /// Gets the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
		public Device_definationVO Get(long id)
		{
			// vo stays null unless a row is found; every failure path ends in the final return
			// null.
			Device_definationVO vo = null;
			DataTable dt = new DataTable();

			if (_conn != null)
			{
				try
				{
					SQLiteDataAdapter adapter;
					SQLiteCommand command = new SQLiteCommand();
					ArrayList searchCase = new ArrayList();
					searchCase.Clear();
					// The condition string is built from the numeric id, for example df_id = 12,
					// and no ordering is requested.
					searchCase.Add("df_id = " + id);
					String sql = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);

					command.CommandText = sql;
					command.Connection = _conn;
					adapter = new SQLiteDataAdapter(command);
					adapter.Fill(dt);
				}
				catch (Exception e)
				{
					// Query errors are logged and swallowed; dt then has no rows, so the check
					// below fails and the method returns null.
					logger.Error("Get", e);
				}

				// Only the first row is mapped if several share the same df_id. The mapping in
				// GetVO happens outside the try, so a conversion exception there propagates to the
				// caller.
				if (dt.Rows != null && dt.Rows.Count > 0)
				{
					vo = GetVO(dt.Rows[0]);
					dt.Clear();
					dt.Dispose();
					// Clearing and disposing happen only when a row was found.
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
        /// Searches the specified search case.
        /// </summary>
        /// <param name="searchCase">The search case.</param>
		public ArrayList Search(ArrayList searchCase)
		{
			// Delegates to the two-argument overload with a null orderBy, so no ordering clause is
			// requested.
			return Search(searchCase, null);
		}
        /// <summary>
        /// Searches the specified search case.
        /// </summary>
        /// <param name="searchCase">The search case.</param>
        /// <param name="orderBy">The order by.</param>
		public ArrayList Search(ArrayList searchCase, String orderBy)
		{
			// dt is created before the connection check so the mapping step always has a table,
			// even after a failed Fill.
			DataTable dt = new DataTable();

			if (_conn != null)
			{
				try
				{
					// searchCase and orderBy are passed unchanged to DBConnUtil.PrepareQuerySql,
					// whose returned text is the SQL run below; this method adds no conditions of
					// its own.
					String sql = DBConnUtil.PrepareQuerySql(searchCase, orderBy, TABLE_NAME);

					SQLiteCommand command = new SQLiteCommand();
					command.CommandText = sql;
					command.Connection = _conn;
					// The adapter runs the command on the shared connection and copies all
					// matching rows into dt. No parameters are attached, so any values must
					// already be inside the condition strings.
					SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
					adapter.Fill(dt);
				}
				catch (Exception e)
				{
					// As in Get, a failed query leaves dt empty and is only logged, so the caller
					// sees null rather than an exception.
					logger.Error("Search", e);
				}

				// GetVOs runs outside the try, so a row that fails to convert throws to the caller
				// instead of being logged.
				return GetVOs(dt);
			}
			else
			{
				logger.Debug("GetVOs Error: no connection or invalid value");
			}
			return null;
		}
        /// <summary>
        /// Gets the V os.
        /// </summary>
        /// <param name="dt">The dt.</param>
		private ArrayList GetVOs(DataTable dt)
		{
			// An empty table yields null, not an empty ArrayList, so every caller of Search must
			// check for null before iterating.
			if (dt.Rows != null && dt.Rows.Count > 0)
			{
				ArrayList list = new ArrayList();
				// Rows are mapped in the order the DataTable holds them, which is the query's
				// order when orderBy was given.
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					DataRow dataRow = dt.Rows[i];
					Device_definationVO vo = GetVO(dataRow);
					list.Add(vo);
				}
				// The table is emptied and disposed only after all rows are mapped.
				dt.Clear();
				dt.Dispose();
				return list;
			}
			return null;
		}
        /// <summary>
        /// Gets the V o.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
		private Device_definationVO GetVO(DataRow dataRow)
		{
			// Maps every column by name, and a missing column makes the indexer throw. df_id and
			// df_device_type go through Convert.ToInt32, which throws on DBNull, while name fields
			// use ToString, so a NULL name becomes an empty string. Each isCal value is turned to
			// text first and then handed to GeneralHelper.ToBoolean. The same is done for
			// df_have_real_time, whose column name keeps the df_ prefix that the Have_real_time
			// property drops. The 60 name and isCal pairs follow one pattern, so adding or
			// removing a numbered column means changing the table, the VO and this initializer
			// together.
			return new Device_definationVO()
			{
				Df_id = Convert.ToInt32(dataRow["df_id"]),
				Df_device_type = Convert.ToInt32(dataRow["df_device_type"]),
				Df_device_name = dataRow["df_device_name"].ToString(),
				Df_column1_name = dataRow["df_column1_name"].ToString(),
				Df_column1_isCal = GeneralHelper.ToBoolean(dataRow["df_column1_isCal"].ToString()),
				Df_column2_name = dataRow["df_column2_name"].ToString(),
				Df_column2_isCal = GeneralHelper.ToBoolean(dataRow["df_column2_isCal"].ToString()),
				Df_column3_name = dataRow["df_column3_name"].ToString(),
				Df_column3_isCal = GeneralHelper.ToBoolean(dataRow["df_column3_isCal"].ToString()),
				Df_column4_name = dataRow["df_column4_name"].ToString(),
				Df_column4_isCal = GeneralHelper.ToBoolean(dataRow["df_column4_isCal"].ToString()),
				Df_column5_name = dataRow["df_column5_name"].ToString(),
				Df_column5_isCal = GeneralHelper.ToBoolean(dataRow["df_column5_isCal"].ToString()),
				Df_column6_name = dataRow["df_column6_name"].ToString(),
				Df_column6_isCal = GeneralHelper.ToBoolean(dataRow["df_column6_isCal"].ToString()),
				Df_column7_name = dataRow["df_column7_name"].ToString(),
				Df_column7_isCal = GeneralHelper.ToBoolean(dataRow["df_column7_isCal"].ToString()),
				Df_column8_name = dataRow["df_column8_name"].ToString(),
				Df_column8_isCal = GeneralHelper.ToBoolean(dataRow["df_column8_isCal"].ToString()),
				Df_column9_name = dataRow["df_column9_name"].ToString(),
				Df_column9_isCal = GeneralHelper.ToBoolean(dataRow["df_column9_isCal"].ToString()),
				Df_column10_name = dataRow["df_column10_name"].ToString(),
				Df_column10_isCal = GeneralHelper.ToBoolean(dataRow["df_column10_isCal"].ToString()),
				Df_column11_name = dataRow["df_column11_name"].ToString(),
				Df_column11_isCal = GeneralHelper.ToBoolean(dataRow["df_column11_isCal"].ToString()),
				Df_column12_name = dataRow["df_column12_name"].ToString(),
				Df_column12_isCal = GeneralHelper.ToBoolean(dataRow["df_column12_isCal"].ToString()),
				Df_column13_name = dataRow["df_column13_name"].ToString(),
				Df_column13_isCal = GeneralHelper.ToBoolean(dataRow["df_column13_isCal"].ToString()),
				Df_column14_name = dataRow["df_column14_name"].ToString(),
				Df_column14_isCal = GeneralHelper.ToBoolean(dataRow["df_column14_isCal"].ToString()),
				Df_column15_name = dataRow["df_column15_name"].ToString(),
				Df_column15_isCal = GeneralHelper.ToBoolean(dataRow["df_column15_isCal"].ToString()),
				Df_column16_name = dataRow["df_column16_name"].ToString(),
				Df_column16_isCal = GeneralHelper.ToBoolean(dataRow["df_column16_isCal"].ToString()),
				Df_column17_name = dataRow["df_column17_name"].ToString(),
				Df_column17_isCal = GeneralHelper.ToBoolean(dataRow["df_column17_isCal"].ToString()),
				Df_column18_name = dataRow["df_column18_name"].ToString(),
				Df_column18_isCal = GeneralHelper.ToBoolean(dataRow["df_column18_isCal"].ToString()),
				Df_column19_name = dataRow["df_column19_name"].ToString(),
				Df_column19_isCal = GeneralHelper.ToBoolean(dataRow["df_column19_isCal"].ToString()),
				Df_column20_name = dataRow["df_column20_name"].ToString(),
				Df_column20_isCal = GeneralHelper.ToBoolean(dataRow["df_column20_isCal"].ToString()),
				Df_column21_name = dataRow["df_column21_name"].ToString(),
				Df_column21_isCal = GeneralHelper.ToBoolean(dataRow["df_column21_isCal"].ToString()),
				Df_column22_name = dataRow["df_column22_name"].ToString(),
				Df_column22_isCal = GeneralHelper.ToBoolean(dataRow["df_column22_isCal"].ToString()),
				Df_column23_name = dataRow["df_column23_name"].ToString(),
				Df_column23_isCal = GeneralHelper.ToBoolean(dataRow["df_column23_isCal"].ToString()),
				Df_column24_name = dataRow["df_column24_name"].ToString(),
				Df_column24_isCal = GeneralHelper.ToBoolean(dataRow["df_column24_isCal"].ToString()),
				Df_column25_name = dataRow["df_column25_name"].ToString(),
				Df_column25_isCal = GeneralHelper.ToBoolean(dataRow["df_column25_isCal"].ToString()),
				Df_column26_name = dataRow["df_column26_name"].ToString(),
				Df_column26_isCal = GeneralHelper.ToBoolean(dataRow["df_column26_isCal"].ToString()),
				Df_column27_name = dataRow["df_column27_name"].ToString(),
				Df_column27_isCal = GeneralHelper.ToBoolean(dataRow["df_column27_isCal"].ToString()),
				Df_column28_name = dataRow["df_column28_name"].ToString(),
				Df_column28_isCal = GeneralHelper.ToBoolean(dataRow["df_column28_isCal"].ToString()),
				Df_column29_name = dataRow["df_column29_name"].ToString(),
				Df_column29_isCal = GeneralHelper.ToBoolean(dataRow["df_column29_isCal"].ToString()),
				Df_column30_name = dataRow["df_column30_name"].ToString(),
				Df_column30_isCal = GeneralHelper.ToBoolean(dataRow["df_column30_isCal"].ToString()),
				Df_column31_name = dataRow["df_column31_name"].ToString(),
				Df_column31_isCal = GeneralHelper.ToBoolean(dataRow["df_column31_isCal"].ToString()),
				Df_column32_name = dataRow["df_column32_name"].ToString(),
				Df_column32_isCal = GeneralHelper.ToBoolean(dataRow["df_column32_isCal"].ToString()),
				Df_column33_name = dataRow["df_column33_name"].ToString(),
				Df_column33_isCal = GeneralHelper.ToBoolean(dataRow["df_column33_isCal"].ToString()),
				Df_column34_name = dataRow["df_column34_name"].ToString(),
				Df_column34_isCal = GeneralHelper.ToBoolean(dataRow["df_column34_isCal"].ToString()),
				Df_column35_name = dataRow["df_column35_name"].ToString(),
				Df_column35_isCal = GeneralHelper.ToBoolean(dataRow["df_column35_isCal"].ToString()),
				Df_column36_name = dataRow["df_column36_name"].ToString(),
				Df_column36_isCal = GeneralHelper.ToBoolean(dataRow["df_column36_isCal"].ToString()),
				Df_column37_name = dataRow["df_column37_name"].ToString(),
				Df_column37_isCal = GeneralHelper.ToBoolean(dataRow["df_column37_isCal"].ToString()),
				Df_column38_name = dataRow["df_column38_name"].ToString(),
				Df_column38_isCal = GeneralHelper.ToBoolean(dataRow["df_column38_isCal"].ToString()),
				Df_column39_name = dataRow["df_column39_name"].ToString(),
				Df_column39_isCal = GeneralHelper.ToBoolean(dataRow["df_column39_isCal"].ToString()),
				Df_column40_name = dataRow["df_column40_name"].ToString(),
				Df_column40_isCal = GeneralHelper.ToBoolean(dataRow["df_column40_isCal"].ToString()),
				Df_column41_name = dataRow["df_column41_name"].ToString(),
				Df_column41_isCal = GeneralHelper.ToBoolean(dataRow["df_column41_isCal"].ToString()),
				Df_column42_name = dataRow["df_column42_name"].ToString(),
				Df_column42_isCal = GeneralHelper.ToBoolean(dataRow["df_column42_isCal"].ToString()),
				Df_column43_name = dataRow["df_column43_name"].ToString(),
				Df_column43_isCal = GeneralHelper.ToBoolean(dataRow["df_column43_isCal"].ToString()),
				Df_column44_name = dataRow["df_column44_name"].ToString(),
				Df_column44_isCal = GeneralHelper.ToBoolean(dataRow["df_column44_isCal"].ToString()),
				Df_column45_name = dataRow["df_column45_name"].ToString(),
				Df_column45_isCal = GeneralHelper.ToBoolean(dataRow["df_column45_isCal"].ToString()),
				Df_column46_name = dataRow["df_column46_name"].ToString(),
				Df_column46_isCal = GeneralHelper.ToBoolean(dataRow["df_column46_isCal"].ToString()),
				Df_column47_name = dataRow["df_column47_name"].ToString(),
				Df_column47_isCal = GeneralHelper.ToBoolean(dataRow["df_column47_isCal"].ToString()),
				Df_column48_name = dataRow["df_column48_name"].ToString(),
				Df_column48_isCal = GeneralHelper.ToBoolean(dataRow["df_column48_isCal"].ToString()),
				Df_column49_name = dataRow["df_column49_name"].ToString(),
				Df_column49_isCal = GeneralHelper.ToBoolean(dataRow["df_column49_isCal"].ToString()),
				Df_column50_name = dataRow["df_column50_name"].ToString(),
				Df_column50_isCal = GeneralHelper.ToBoolean(dataRow["df_column50_isCal"].ToString()),
				Df_column51_name = dataRow["df_column51_name"].ToString(),
				Df_column51_isCal = GeneralHelper.ToBoolean(dataRow["df_column51_isCal"].ToString()),
				Df_column52_name = dataRow["df_column52_name"].ToString(),
				Df_column52_isCal = GeneralHelper.ToBoolean(dataRow["df_column52_isCal"].ToString()),
				Df_column53_name = dataRow["df_column53_name"].ToString(),
				Df_column53_isCal = GeneralHelper.ToBoolean(dataRow["df_column53_isCal"].ToString()),
				Df_column54_name = dataRow["df_column54_name"].ToString(),
				Df_column54_isCal = GeneralHelper.ToBoolean(dataRow["df_column54_isCal"].ToString()),
				Df_column55_name = dataRow["df_column55_name"].ToString(),
				Df_column55_isCal = GeneralHelper.ToBoolean(dataRow["df_column55_isCal"].ToString()),
				Df_column56_name = dataRow["df_column56_name"].ToString(),
				Df_column56_isCal = GeneralHelper.ToBoolean(dataRow["df_column56_isCal"].ToString()),
				Df_column57_name = dataRow["df_column57_name"].ToString(),
				Df_column57_isCal = GeneralHelper.ToBoolean(dataRow["df_column57_isCal"].ToString()),
				Df_column58_name = dataRow["df_column58_name"].ToString(),
				Df_column58_isCal = GeneralHelper.ToBoolean(dataRow["df_column58_isCal"].ToString()),
				Df_column59_name = dataRow["df_column59_name"].ToString(),
				Df_column59_isCal = GeneralHelper.ToBoolean(dataRow["df_column59_isCal"].ToString()),
				Df_column60_name = dataRow["df_column60_name"].ToString(),
				Df_column60_isCal = GeneralHelper.ToBoolean(dataRow["df_column60_isCal"].ToString()),
				Have_real_time = GeneralHelper.ToBoolean(dataRow["df_have_real_time"].ToString()),
			};
		}
		#endregion
	}
	#endregion
}

/*
 * Reads and writes rows of the email_template table, one row per email_language, over a
 * SQLiteConnection that the caller supplies and keeps. Create puts the five values straight into
 * an INSERT through DBConnUtil.PrepareNonQuerySql. Get runs a parameterised SELECT built by
 * DBConnUtil.PrepareQuerySql and maps the first row through GetVO. Update replaces a row by
 * deleting it and calling Create inside a savepoint. Failures are logged and come back as false or
 * null rather than as exceptions.
 */
using System;
using System.Data.SQLite;
using System.Data;
using DMSShare.Data.VO;
using DMSShare.Util;
using System.Collections;
using System.IO;
using log4net;

namespace DMSShare.Data.DAO 
{
	public class Email_templateDAO {
		private const String TABLE_NAME = "email_template";
		/// <summary>
		/// PrepareNonQuerySql fills the five ? placeholders in order from the list Create builds,
		/// so the column order here must match that list.
		/// </summary>
		private const String SQLInsert = "INSERT INTO email_template ([email_language], [email_title], [email_max_alert], [email_min_alert], [email_no_alert]) VALUES (?, ?, ?, ?, ?)";

		private const String SQLUpdate = "UPDATE email_template SET " 
			+ " email_title = ?, "
			+ " email_max_alert = ?, "
			+ " email_min_alert = ?, "
			+ " email_no_alert = ? "
			+ " WHERE email_language = ?";

		private const String SQLDelete = "DELETE FROM email_template " +
			"WHERE [email_language] = ? ";

		/// <summary>
		/// May be null, in which case every method returns false or null without touching the
		/// database.
		/// </summary>
		private SQLiteConnection _conn;
		
		public Email_templateDAO(SQLiteConnection conn) {
			_conn = conn;
		}

		/// <summary>
		/// Create
		/// </summary>
		/// <param name="vo"></param>
		/// <returns></returns>
		public bool Create(Email_templateVO vo) {
			if (_conn != null && vo != null) 
			{
				try 
				{
					SQLiteCommand cmd = _conn.CreateCommand();
					ArrayList sqlParam = new ArrayList();
					sqlParam.Add(vo.Languge);
					sqlParam.Add(vo.Email_title);
					sqlParam.Add(vo.Email_max_alert);
					sqlParam.Add(vo.Email_min_alert);
					sqlParam.Add(vo.Email_no_alert);
					cmd.CommandText = DBConnUtil.PrepareNonQuerySql(SQLInsert, sqlParam);
					// Only exactly one affected row counts as success; any other count goes to the
					// catch, and Create returns false.
					if (cmd.ExecuteNonQuery() != 1) 
					{
						throw new Exception("Insert failed");
					}
					cmd = _conn.CreateCommand();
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
		/// Update
		/// </summary>
		/// <param name="vo"></param>
		/// <returns></returns>
		public bool Update(Email_templateVO vo) {
			if (_conn != null && vo != null) {
				// Records whether the savepoint was opened, so the catch rolls back only when
				// there is a savepoint to return to.
				bool inSavepoint = false;
				try 
				{
					SQLiteCommand cmd = _conn.CreateCommand();
					// A savepoint, rather than BEGIN, works whether or not the caller already has
					// a transaction open on this connection.
					cmd.CommandText = "SAVEPOINT email_template_update";
					cmd.ExecuteNonQuery();
					inSavepoint = true;
					cmd = _conn.CreateCommand();
					cmd.CommandText = "delete from email_template where email_language = @lang";
					// A null language is matched as the empty string, which is also what
					// PrepareNonQuerySql writes for null in Create, so the delete and the
					// re-insert address the same row.
					cmd.Parameters.AddWithValue("@lang", vo.Languge ?? "");
					cmd.ExecuteNonQuery();
					// Create catches its own exceptions and returns false, so a false result is
					// turned back into an exception here to reach the rollback.
					if (!this.Create(vo)) 
					{
						throw new Exception("Insert failed");
					}
					cmd = _conn.CreateCommand();
					cmd.CommandText = "RELEASE email_template_update";
					cmd.ExecuteNonQuery();
					return true;
				}
				catch (Exception e) 
				{
					logger.Error(e.ToString(), e);
					if (inSavepoint) 
					{
						try 
						{
							SQLiteCommand rb = _conn.CreateCommand();
							// Rolling back undoes the delete when the insert failed, so the old
							// row survives; the release then ends the savepoint. A failure here is
							// only logged.
							rb.CommandText = "ROLLBACK TO email_template_update; RELEASE email_template_update";
							rb.ExecuteNonQuery();
						}
						catch (Exception re) 
						{
							logger.Error(re.ToString(), re);
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Get
		/// </summary>
		/// <param name="languge"></param>
		/// <returns></returns>
		public Email_templateVO Get(String languge) {
			Email_templateVO vo = null;
			DataTable mDataTable = new DataTable();
			if (_conn != null) {
				try
				{					
					SQLiteCommand cmd = new SQLiteCommand();
					ArrayList searchCase = new ArrayList();
					searchCase.Clear();
					searchCase.Add("email_language = @lang");
					String sql = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);
					cmd.CommandText = sql;
					// Example: Get("en") runs SELECT * FROM email_template WHERE email_language =
					// @lang with @lang bound to "en"; a null argument is bound as the empty
					// string.
					cmd.Parameters.AddWithValue("@lang", languge ?? "");
					cmd.Connection = _conn;
					SQLiteDataAdapter mDataAdapter = new SQLiteDataAdapter(cmd);
					mDataAdapter.Fill(mDataTable);
				}
				catch (Exception e) 
				{
					// A failed query leaves the table empty, so Get returns null, the same as when
					// no row matches.
					logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
				}		
				if (mDataTable.Rows != null && mDataTable.Rows.Count > 0) {					
					new ArrayList();
					// Only the first matching row is used.
					vo = GetVO(mDataTable.Rows[0]);
					mDataTable.Clear();
					mDataTable.Dispose();
					return vo;
				}
			}
			else 
			{
				logger.Debug("GetVOs Error: no connection or invalid value");				
			}
			return null;
		}

		private Email_templateVO GetVO(DataRow dataRow) {
			Email_templateVO vo = new Email_templateVO();
			// ToString turns a database NULL into an empty string, so no property of the returned
			// object is null.
			vo.Languge = dataRow["email_language"].ToString();
			vo.Email_title = dataRow["email_title"].ToString();
			vo.Email_max_alert = dataRow["email_max_alert"].ToString();
			vo.Email_min_alert = dataRow["email_min_alert"].ToString();
			vo.Email_no_alert = dataRow["email_no_alert"].ToString();

			return vo;
		}
		
		static ILog logger = LoggerManager.Instance().GetLogger(typeof(Email_templateDAO));
	}
}

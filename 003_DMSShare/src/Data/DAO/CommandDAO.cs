/*
 * Stores and reads command records in the SQLite "command" table over a connection passed to the
 * constructor. Both Create overloads insert a row with result 0, then run last_insert_rowid() on
 * the same connection to fill in the record's id. Update and Delete find rows by that id. Get and
 * Search build their SELECT through DBConnUtil.PrepareQuerySql and turn each row into a CommandVO.
 * Failures in the database calls are logged and returned as null or false rather than thrown.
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
	public class CommandDAO
	{
		/// <summary>
		/// Get and Search use this as the table name; GetVO uses it as a column name, since the
		/// table and its text column are both called "command".
		/// </summary>
		private const string TABLE_NAME = "command";

		#region SQL(Create, Update, Delete)


		/// <summary>
		/// The id column is left out so SQLite assigns it. The eight placeholders are filled in the
		/// order the Create overloads add their parameters, so a change to the column order must be
		/// made in both places.
		/// </summary>
		private const string SQLInsert = "INSERT INTO command ([device_id], [command_type], [object_type], [command], [return_val], [result], [submit_time], [expire_time]) " +
			"VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
		#endregion

		#region SQL
		private const string SQLDelete = "DELETE FROM command WHERE [id] = ? ";
		/// <summary>
		/// The id placeholder is last, so Update must add vo.id after the eight column values.
		/// </summary>
		private const string SQLUpdate = "UPDATE command SET " +
			" device_id = ?, command_type = ?, object_type = ?, command = ?, return_val = ?, result = ?, submit_time = ?, expire_time = ? " +
			"WHERE id = ?";
		#endregion

		/// <summary>
		/// This may be null; each public method checks it first and then does no database work.
		/// </summary>
		private SQLiteConnection _conn = null;
		#region -- Constructor (s)--
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="conn">database connection</param>
		public CommandDAO( SQLiteConnection conn )
		{
			_conn = conn;
		}

		#endregion

		#region -- public methods --

		/// <summary>
		/// Inserts the command, submitted now and expiring 60 seconds later,
		/// and stores the new record id in it.
		/// </summary>
		/// <param name="vo"></param>
		/// <returns>the inserted command, or null if an error occured</returns>
		public CommandVO Create( CommandVO vo )
		{
			// With a null connection nothing is inserted, and vo is returned as given (null if vo
			// was null).
			if( _conn != null && vo != null )
			{
				try
				{
					SQLiteCommand cmd = _conn.CreateCommand();
					ArrayList parms = new ArrayList();

					// Now is read once, so expire_time is exactly 60 seconds after submit_time.
					// This overload writes both times only to the row and leaves vo's time fields
					// untouched.
					DateTime now = System.DateTime.Now;

					parms.Add( vo.Device_id );
					parms.Add( vo.Command_type );
					parms.Add( vo.Object_type );
					parms.Add( vo.Command );
					parms.Add( vo.Return_val );
					// A new command always starts with result 0, whatever vo.Result holds.
					parms.Add( 0 );
					parms.Add( now );

					parms.Add( now.AddSeconds(60) );

					cmd.CommandText = DBConnUtil.PrepareNonQuerySql( SQLInsert, parms );

					// Any affected-row count other than 1 is thrown so that it takes the same
					// catch path and returns null.
					if( cmd.ExecuteNonQuery() != 1 )
					{
						throw new Exception("Insert failed");
					}

					// last_insert_rowid() is tracked per connection, so it must run on _conn right
					// after the insert to return this row's id.
					cmd = _conn.CreateCommand();
					cmd.CommandText = "select last_insert_rowid()";

					// ExecuteScalar returns a 64-bit value; an id above int.MaxValue makes
					// Convert.ToInt32 throw, and the method then returns null.
					vo.id = Convert.ToInt32( cmd.ExecuteScalar() );

				}
				catch(Exception e)
				{
					vo = null;
					logger.Error( e.ToString(), e );
				}
			}
			return vo;
		}

		/// <summary>
		/// Unlike the other overload, this one also writes both times back into vo. For example,
		/// expireTime 300 sets Expire_time about five minutes after Submit_time. DateTime.Now is
		/// read twice, so the gap can be slightly larger than expireTime.
		/// </summary>
		public CommandVO Create( CommandVO vo, int expireTime )
		{
			if( _conn != null && vo != null )
			{
				try
				{
					SQLiteCommand cmd = _conn.CreateCommand();
					ArrayList parms = new ArrayList();

					parms.Add( vo.Device_id );
					parms.Add( vo.Command_type );
					parms.Add( vo.Object_type );
					parms.Add( vo.Command );
					parms.Add( vo.Return_val );
					parms.Add( 0 );

					vo.Submit_time = System.DateTime.Now;
					vo.Expire_time = System.DateTime.Now.AddSeconds( expireTime );

					parms.Add( vo.Submit_time );
					parms.Add( vo.Expire_time );

					cmd.CommandText = DBConnUtil.PrepareNonQuerySql( SQLInsert, parms );

					if( cmd.ExecuteNonQuery() != 1 )
					{
						throw new Exception("Insert failed");
					}

					cmd = _conn.CreateCommand();
					cmd.CommandText = "select last_insert_rowid()";

					vo.id = Convert.ToInt32( cmd.ExecuteScalar() );

				}
				catch(Exception e)
				{
					vo = null;
					logger.Error( e.ToString(), e );
				}
			}
			return vo;
		}


		/// <summary>
		/// Writes every column, including result, into the row whose id matches vo.id. It returns
		/// true whenever the statement runs, even if no row matched, because the affected count is
		/// not checked.
		/// </summary>
		public bool Update( CommandVO vo )
		{
			if( _conn != null && vo != null )
			{
				try
				{
					SQLiteCommand cmd = _conn.CreateCommand();
					ArrayList parms = new ArrayList();

					parms.Add( vo.Device_id );
					parms.Add( vo.Command_type );
					parms.Add( vo.Object_type );
					parms.Add( vo.Command );
					parms.Add( vo.Return_val );
					parms.Add( vo.Result );
					parms.Add( vo.Submit_time );
					parms.Add( vo.Expire_time );
					parms.Add( vo.id );

					cmd.CommandText = DBConnUtil.PrepareNonQuerySql( SQLUpdate, parms );

					cmd.ExecuteNonQuery();
					return true;
				}
				catch(Exception e)
				{
					logger.Error( e.ToString(), e );
				}
			}
			return false;
		}

		/// <summary>
		/// Only vo.id is used. It returns true even when no row had that id.
		/// </summary>
		public bool Delete( CommandVO vo )
		{
			if( _conn != null && vo != null )
			{
				try
				{
					SQLiteCommand cmd = _conn.CreateCommand();
					ArrayList parms = new ArrayList();

					parms.Add( vo.id );

					cmd.CommandText = DBConnUtil.PrepareNonQuerySql( SQLDelete, parms );

					cmd.ExecuteNonQuery();
					return true;
				}
				catch(Exception e)
				{
					logger.Error( e.ToString(), e );
				}
			}
			return false;
		}

		/// <summary>
		/// Removes every row in the table with no condition.
		/// </summary>
		public bool DeleteAll()
		{
			if( _conn != null )
			{
				try
				{
					SQLiteCommand cmd = _conn.CreateCommand();
				
					cmd.CommandText = "" + 
						"delete from command"+
						"";

					cmd.ExecuteNonQuery();
					return true;
				}
				catch(Exception e)
				{
					logger.Error( e.ToString(), e );
				}
			}
			return false;
		}

		public bool DeleteOld()
		{
			if( _conn != null )
			{
				try
				{
					SQLiteCommand cmd = _conn.CreateCommand();
				
					// date('now', '-1 day') gives yesterday's UTC date as 'YYYY-MM-DD' text. A row
					// is deleted when its stored submit_time compares lower than that value, so
					// the result depends on how submit_time was written.
					cmd.CommandText = "delete from command where  date('now', '-1 day') > submit_time ";

					cmd.ExecuteNonQuery();
					return true;
				}
				catch(Exception e)
				{
					logger.Error( e.ToString(), e );
				}
			}
			return false;
		}



		/// <summary>
		/// The long id is put straight into the condition text, e.g. "id = 42". The method returns
		/// null when there is no connection, the query fails, or no row matches; only the first row
		/// is mapped.
		/// </summary>
		public CommandVO Get(long id)
		{
			CommandVO vo = null;
			DataTable dataTable = new DataTable();

			if( _conn != null )
			{
				try
				{
					SQLiteCommand command = new SQLiteCommand();

					ArrayList cases = new ArrayList();
					cases.Clear();
					cases.Add( "id = " + id );

					string sql = DBConnUtil.PrepareQuerySql( cases, null, TABLE_NAME );

					command.CommandText = sql;

					command.Connection = _conn;
					SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
					adapter.Fill(dataTable);
				}
				catch (Exception e)
				{
					logger.Debug( "GetVOs:" +e.Message +"\n"+ e.StackTrace);
				}

				// A failed Fill leaves the table empty, so errors end here in the null return.
				// GetVO runs outside the try, so a row with a NULL number or time column throws to
				// the caller.
				if( dataTable.Rows != null && dataTable.Rows.Count > 0)
				{
					// Only 1 record.
					vo = GetVO( dataTable.Rows[0] );

					dataTable.Clear();
					dataTable.Dispose();

					logger.Debug( String.Format("GetVO: Command id = {0} record retrieved.", id) );
					return vo;
				}
			}
			else 
			{
				logger.Debug( "GetVOs Error: no connection or invalid value" );
			}

			return null;
		}


		public ArrayList Search( ArrayList searchCase )
		{
			return Search( searchCase, null );
		}

		/// <summary>
		/// searchCase is a list of condition strings and orderBy may be null; both are passed to
		/// DBConnUtil. A failed query leaves dt empty, so GetVOs returns null just as it does for
		/// no matches.
		/// </summary>
		public ArrayList Search( ArrayList searchCase, string orderBy)
		{
			DataTable dt = new DataTable();

			if( _conn != null )
			{
				try
				{
					string sql = DBConnUtil.PrepareQuerySql( searchCase, orderBy, TABLE_NAME );

					SQLiteCommand command = new SQLiteCommand();
					command.CommandText = sql;

					command.Connection = _conn;

					SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
					adapter.Fill(dt);
				}
				catch (Exception e)
				{
					logger.Error( "Search", e );
				}

				return GetVOs(dt);
			}
			else 
			{
				logger.Debug( "GetVOs Error: no connection or invalid value" );
			}

			return null;
		}

		#endregion
		#region -- private methods --

		/// <summary>
		/// Returns null, not an empty list, when there are no rows. The table is cleared and
		/// disposed once every row has been mapped.
		/// </summary>
		private ArrayList GetVOs(DataTable dt)
		{
			if( dt.Rows != null && dt.Rows.Count > 0)
			{
				ArrayList al = new ArrayList();

				for( int c=0, r=dt.Rows.Count; c<r; c++)
				{
					DataRow row = dt.Rows[c];
					CommandVO vo = GetVO( row );

					al.Add( vo );
				}
				dt.Clear();
				dt.Dispose();

				return al;
			}


			return null;
		}


		/// <summary>
		/// Convert.ToInt32 and Convert.ToDateTime throw on a DBNull value, while ToString turns
		/// DBNull into "", so NULL text columns map to empty strings.
		/// </summary>
		private CommandVO GetVO( DataRow dataRow )
		{
			CommandVO vo = new CommandVO();

			vo.id = Convert.ToInt32( dataRow[ "id" ] );
			vo.Device_id = Convert.ToInt32( dataRow[ "device_id" ] );
			vo.Command_type = dataRow[ "command_type" ].ToString();
			vo.Object_type = dataRow[ "object_type" ].ToString();
			vo.Command = dataRow[ TABLE_NAME ].ToString();
			vo.Return_val = dataRow[ "return_val" ].ToString();
			vo.Result = Convert.ToInt32( dataRow[ "result" ] );
			
			vo.Submit_time =  Convert.ToDateTime(dataRow["submit_time"]);
			vo.Expire_time = Convert.ToDateTime(dataRow["Expire_time"]);

            return vo;

		}

		/// <summary>
		/// Maps the reader's current row in the same way, so the reader must already be positioned
		/// on a row by a successful Read().
		/// </summary>
		private CommandVO GetVO( SQLiteDataReader dataRow )
		{
			CommandVO vo = new CommandVO();

			vo.id = Convert.ToInt32( dataRow[ "id" ] );
			vo.Device_id = Convert.ToInt32( dataRow[ "device_id" ] );
			vo.Command_type = dataRow[ "command_type" ].ToString();
			vo.Object_type = dataRow[ "object_type" ].ToString();
			vo.Command = dataRow[ TABLE_NAME ].ToString();
			vo.Return_val = dataRow[ "return_val" ].ToString();
			vo.Result = Convert.ToInt32( dataRow[ "result" ] );
			
			vo.Submit_time =  Convert.ToDateTime(dataRow["submit_time"]);
			vo.Expire_time = Convert.ToDateTime(dataRow["Expire_time"]);

            return vo;

		}
		#endregion

		/// <summary>
		/// The logger is requested for DBConnUtil's type, so this class's messages appear under
		/// that logger's name.
		/// </summary>
		private static ILog logger = LoggerManager.Instance().GetLogger( typeof(DBConnUtil) );

	}

}

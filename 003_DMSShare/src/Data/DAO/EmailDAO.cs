/*
 * Stores, changes, removes and looks up rows of the email table in SQLite, each row an id and an
 * address, through a connection supplied at construction. Writes pass a ? template and an
 * ArrayList of values to DBConnUtil.PrepareNonQuerySql. Reads pass a condition list to
 * DBConnUtil.PrepareQuerySql, fill a DataTable, and map rows to EmailVO through GetVOs and GetVO.
 * Database errors inside the try blocks are logged and turned into false or null results.
 */
using System;
using DMSShare.Data.DAO;
using System.Data.SQLite;
using System.Collections;
using System.Data;
using DMSShare.Data.VO;
using log4net;
using DMSShare.Util;

namespace DMSShare.Data.DAO
{
    public class EmailDAO
    {
        private const string TABLE_NAME = "email";

        private const string SQLInsert = "INSERT INTO email ([email_address]) VALUES (?)";

        private const string SQLUpdate = "UPDATE email SET " +
                                                           " email_address = ? " +
                                                             " WHERE email_id = ?";


        private const string SQLDelete = "DELETE FROM email WHERE [email_id] = ? ";

        private static readonly ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));

        /// <summary>
        /// Supplied by the caller and never opened or closed here.
        /// </summary>
        private SQLiteConnection _conn = null;
        public EmailDAO(SQLiteConnection conn)
        {
            _conn = conn;
        }

        /// <summary>
        /// Returns true and writes the new row id into vo.Email_id when exactly one row was
        /// inserted. Returns false for a null connection or vo, or when the insert or the id lookup
        /// throws.
        /// </summary>
        public bool Create(EmailVO vo)
        {
            if (_conn != null && vo != null)
            {

                try
                {
                    SQLiteCommand sqliteCommand = _conn.CreateCommand();
                    ArrayList data = new ArrayList();

                    data.Add(vo.Email_address);

                    sqliteCommand.CommandText = DBConnUtil.PrepareNonQuerySql(SQLInsert, data);

                    if (sqliteCommand.ExecuteNonQuery() != 1)
                    {
                        throw new Exception("Insert failed");
                    }

                    // last_insert_rowid is per connection, so it has to run on _conn directly
                    // after the insert to give this row's id.
                    sqliteCommand = _conn.CreateCommand();
                    sqliteCommand.CommandText = "select last_insert_rowid()";

                    vo.Email_id = Convert.ToInt32(sqliteCommand.ExecuteScalar());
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
        /// Unlike Update, this requires exactly one row to be removed: an id with no row throws
        /// inside the try and yields false.
        /// </summary>
        public bool Delete(long id)
        {
            if (_conn != null)
            {

                try
                {
                    SQLiteCommand sqliteCommand = _conn.CreateCommand();
                    ArrayList data = new ArrayList();

                    data.Add(id);

                    sqliteCommand.CommandText = DBConnUtil.PrepareNonQuerySql(SQLDelete, data);

                    if (sqliteCommand.ExecuteNonQuery() != 1)
                    {
                        throw new Exception("Delete failed");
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
        /// Returns true whenever the command runs without throwing, even if no row had that id.
        /// </summary>
        public bool Update(EmailVO vo)
        {
            if (_conn != null && vo != null)
            {
                try
                {
                    SQLiteCommand sqliteCommand = _conn.CreateCommand();
                    ArrayList data = new ArrayList();

                    data.Add(vo.Email_address);
                    // Email_id goes after the address because the WHERE placeholder comes last in
                    // SQLUpdate.
                    data.Add(vo.Email_id);

                    sqliteCommand.CommandText = DBConnUtil.PrepareNonQuerySql(SQLUpdate, data);
                    sqliteCommand.ExecuteNonQuery();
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
        /// Returns the row with email_id equal to id, or null when there is no connection, no
        /// match, or the query failed. For id 12, the condition is "email_id = 12".
        /// </summary>
        public EmailVO Get(long id)
        {
            EmailVO vo = null;
            DataTable dt = new DataTable();

            if (_conn != null)
            {
                try
                {
                    ArrayList searchCase = new ArrayList();
                    searchCase.Clear();
                    searchCase.Add("email_id = " + id);

                    String query = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);
                    SQLiteCommand sqliteCommand = new SQLiteCommand();
                    sqliteCommand.CommandText = query;
                    sqliteCommand.Connection = _conn;
                    SQLiteDataAdapter sda = new SQLiteDataAdapter(sqliteCommand);
                    sda.Fill(dt);
                }
                catch (Exception e1)
                {
                    logger.Debug("GetVOs:" + e1.Message + "\n" + e1.StackTrace);
                }

                if (dt.Rows != null && dt.Rows.Count > 0)
                {
                    ArrayList voList = new ArrayList();
                    // GetVO runs outside the try block, so a conversion error here is not caught.
                    vo = GetVO(dt.Rows[0]);
                    dt.Clear();
                    dt.Dispose();
                    logger.Debug(String.Format("GetVO: Email id = {0} record retrieved.", id));
                    return vo;
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }

            return null;
        }

        public ArrayList Search(ArrayList searchCase)
        {

            return Search(searchCase, null);
        }

        /// <summary>
        /// Returns null both with no connection and with no matching rows, never an empty list.
        /// </summary>
        public ArrayList Search(ArrayList searchCase, String orderBy)
        {
            DataTable dt = new DataTable();
            if (_conn != null)
            {
                try
                {
                    String query = DBConnUtil.PrepareQuerySql(searchCase, orderBy, TABLE_NAME);

                    SQLiteCommand sqliteCommand = new SQLiteCommand();
                    sqliteCommand.CommandText = query;
                    sqliteCommand.Connection = _conn;

                    SQLiteDataAdapter sda = new SQLiteDataAdapter(sqliteCommand);
                    sda.Fill(dt);
                }
                catch (Exception e1)
                {
                    logger.Error("Search", e1);
                }

                return GetVOs(dt);
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }

            return null;
        }

        /// <summary>
        /// Maps rows in table order, then clears and disposes dt; an empty table gives null.
        /// </summary>
        private ArrayList GetVOs(DataTable dt)
        {

            if (dt.Rows != null && dt.Rows.Count > 0)
            {
                ArrayList voList = new ArrayList();
                int count = dt.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    EmailVO vo = GetVO(dr);
                    voList.Add(vo);
                }
                dt.Clear();
                dt.Dispose();
                return voList;
            }
            return null;
        }

        /// <summary>
        /// email_id is read with Convert.ToInt32, so a stored id above Int32.MaxValue throws an
        /// OverflowException.
        /// </summary>
        private EmailVO GetVO(DataRow dataRow)
        {
            EmailVO vo = new EmailVO();

            vo.Email_id = Convert.ToInt32(dataRow["email_id"]);
            vo.Email_address = dataRow["email_address"].ToString();

            return vo;
        }
    }
}

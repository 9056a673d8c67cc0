/*
 * Applies an update command file to the SQLite database reached through DBConnUtil. Execute parses
 * the file with UpdateCommandParser, reads the db_version setting through SettingDAO, and stops
 * when that setting equals the file's version. Otherwise it walks the command groups in file
 * order. Each group is gated by CheckTableColumnExists, and its SQL runs through ExecuteSQL. Both
 * methods ask DBConnUtil for a connection on every call and dispose it afterwards, so no
 * connection or transaction spans the run, and statements that already ran stay applied if a later
 * one fails.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using DMSUpdater.Data;
using DMSUpdater.Data.DAO;
using DMSUpdater.Data.VO;
using DMSUpdater.Util;
using DMSUpdater.Properties;
using log4net;
using System.Data.SQLite;
namespace DMSUpdater {
    public class DBUpdate 
    {
        private ILog _logger = LoggerManager.Instance().GetLogger (typeof(DBUpdate ));

        /// <summary>
        /// Nothing propagates to the caller: every failure is logged and the method returns, so
        /// success and failure look the same except in the log.
        /// </summary>
        public void Execute(string filename)
        {
            UpdateCommandParser p=new UpdateCommandParser ();
            UpdateCommandFile uf = p.Parse(filename);
            // Parse returns null for an unreadable file or a bad first line, and then the database
            // is never touched.
            if (uf == null) { _logger.Error("parse file fail"); return; } else { _logger.Debug("file parsed"); }
            try
            {

                // check current version
                try
                {
                    // This connection serves the version check only and is disposed before any
                    // update SQL runs.
                    using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                    {
                        if (conn == null) { throw (new Exception("Database connection failure")); }

                        SettingDAO dao = new SettingDAO(conn);
                        // A missing db_version row leaves currentDbVersion null, which always
                        // counts as a different version, so a database without the setting gets
                        // every group processed.
                        SettingVO version = dao.Get("db_version");
                        string currentDbVersion = null;
                        if (version != null) { currentDbVersion = version.Setting_value; }
                        _logger.Debug("currentVersion=" + currentDbVersion + ", parsedFile.Version=" + uf.Version);

                        // Ordinal string equality, so "2" and "2.0" count as different versions.
                        if (currentDbVersion != null && currentDbVersion == uf.Version)
                        {
                            _logger.Info("same version. skip update"); return;
                        }
                        else
                        {
                            _logger.Debug("different version. process update"); 
                        }

                    }
                }
                catch (Exception ex) 
                { 
                    // A failed version check, including a null connection, ends the run before any
                    // group is processed.
                    _logger.Error("check db version failed",ex); 
                    return;
                }


                // The 1-based index of the group in progress, reported when a group check throws.
                int counter = 0;
                try
                {
                    // ExecuteSQL swallows its own errors, so only an exception from
                    // CheckTableColumnExists (for example a null connection) reaches the catch
                    // below, and that stops all remaining groups.
                    foreach (UpdateCommand uc in uf.CommandList)
                    {
                        counter++;
                        _logger.Info("Process group " + counter);
                        switch (uc.Type)
                        {
                            // ADD runs its SQL only when the target is absent, so rerunning a file
                            // does not recreate the same table or column. Example: for
                            // "ORDERS.NOTE" with column NOTE already present, it logs and skips.
                            case UpdateCommand.TYPE.ADD:
                                _logger.Info("add command");
                                if (CheckTableColumnExists(uc.Command))
                                {
                                    _logger.Info("table/column already exists. no action");
                                }
                                else
                                {
                                    _logger.Info("table/column not exists. execute sql x" + uc.DetailList.Count);
                                    foreach (UpdateCommandDetail d in uc.DetailList)
                                    {
                                        ExecuteSQL(d.Detail);
                                    }
                                }
                                break;
                            // DELETE is the mirror of ADD: its SQL runs only while the table or
                            // column is still present.
                            case UpdateCommand.TYPE.DELETE:
                                _logger.Info("delete command");
                                if (! CheckTableColumnExists(uc.Command))
                                {
                                    _logger.Info("table/column not exists. no action");
                                }
                                else
                                {
                                    _logger.Info("table/column exists. execute sql x" + uc.DetailList.Count);
                                    foreach (UpdateCommandDetail d in uc.DetailList)
                                    {
                                        ExecuteSQL(d.Detail);
                                    }
                                }
                                break;
                            // MODIFY uses the same gate as DELETE: the target must exist.
                            case UpdateCommand.TYPE.MODIFY:
                                _logger.Info("modify command");
                                if (CheckTableColumnExists(uc.Command))
                                {
                                    _logger.Info("table/column exists. execute sql x" + uc.DetailList.Count);
                                    foreach (UpdateCommandDetail d in uc.DetailList)
                                    {
                                        ExecuteSQL(d.Detail);
                                    }
                                }
                                else
                                {
                                    _logger.Info("table/column not exists. no action");
                                }
                                break;
                            // SQL groups have no existence check and run every time the file's
                            // version differs from the stored one.
                            case UpdateCommand.TYPE.SQL:
                                _logger.Info("just execute all sql x" + uc.DetailList.Count);
                                foreach (UpdateCommandDetail d in uc.DetailList)
                                {
                                    ExecuteSQL(d.Detail);
                                }
                                break;
                        }
                    }
                }
                catch (Exception ex) { _logger.Error("execute file error on group=" + counter,ex); }

            }
            catch (Exception e) { _logger.Error("general error", e); }
            _logger.Info("end Execute");

        }
        /// <summary>
        /// Runs one statement on its own connection with no explicit transaction. A failure is
        /// logged together with the statement and swallowed, so the caller goes on to the next
        /// detail.
        /// </summary>
        private void ExecuteSQL(string sql) 
        {
            try
            {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    if (conn == null) { throw (new Exception("Database connection failure")); }
                    using (SQLiteCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = sql;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e) { _logger.Error("execute sql failed sql=" + sql, e); }        
        }

        /// <summary>
        /// Takes "TABLE" or "TABLE.COLUMN" and checks both case-insensitively. Example:
        /// "Orders.note" gives table ORDERS and column NOTE, and the result is true only if
        /// sqlite_master has an entry named orders in any case and table_info lists a column note
        /// in any case. With three or more dot-separated parts, only the table is checked. Throws
        /// when no connection is available.
        /// </summary>
        private bool CheckTableColumnExists(string identifier)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                if (conn == null) { throw (new Exception("Database connection failure")); }
                string[] parts = identifier.Split('.');
                if (parts.Length == 0) { _logger.Error("CheckTableColumnExists parse error. table name missing"); return false; }
                string tableName = parts[0].ToUpper();
                string columnName = null;
                if (parts.Length == 2) { columnName = parts[1].ToUpper(); }
                _logger.Debug("CheckTableColumnExists table=" + tableName + ", column=" + columnName);

                SQLiteCommand selectCmd = conn.CreateCommand();
                // sqlite_master also lists indexes, views and triggers, so a non-table object with
                // the same name counts as present too.
                selectCmd.CommandText = "select name from sqlite_master where upper(name)=upper(@name)";
                selectCmd.Parameters.AddWithValue("name",tableName);
                // ExecuteScalar returns null when no row matches.
                string resultTable=(string) selectCmd.ExecuteScalar();
                if (resultTable == null) { _logger.Debug("table [" + tableName + "] not exists"); return false; } else { _logger.Debug("table [" + tableName + "] exists"); }
                // With no column part, the table alone decides.
                if (columnName == null) { return true; }

                bool columnFound = false;
                selectCmd = conn.CreateCommand();
                selectCmd.CommandText = "pragma table_info(" + tableName + ")";
                SQLiteDataReader reader = selectCmd.ExecuteReader();
                string colname;
                while (reader.Read())
                {
                    // Column 1 of each table_info row is the column name.
                    colname= reader.GetString(1).ToUpper();
                    _logger.Debug("col=" + colname);
                    if (colname == columnName)
                    {
                        columnFound = true;
                        // Stops at the first match; the reader is closed below in either case.
                        break;
                    }
                }
                reader.Close();
                if (!columnFound) { _logger.Debug("column [" + columnName + "] not exists"); return false; } else { _logger.Debug("column [" + columnName + "] exists"); }

            }
            return true;
        }
    }
}

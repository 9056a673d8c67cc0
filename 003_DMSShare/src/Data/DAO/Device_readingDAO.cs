/*
 * Reads and writes rows of the device_reading table in a SQLite database, each row holding a
 * device id, a record time, a download time and sixty numeric reading columns. One connection,
 * handed in by the caller, is shared by every method, and nothing here opens or closes it. Inserts
 * and updates map a Device_readingVO to the table in one of two ways: positionally, through
 * question-mark templates filled by DBConnUtil.PrepareNonQuerySql, or by reflection over the VO's
 * properties. Reads build WHERE text, run it either through DBConnUtil.PrepareQuerySql or as a
 * direct SQL string, and turn each row back into a VO with GetVO. Most methods catch every
 * exception, log it and report the failure as false, null, zero or a fixed year-1900 default
 * rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using DMSShare.Data;
using DMSShare.Data.VO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using log4net;
using DMSShare.Util;

namespace DMSShare.Data.DAO
{
    /// <summary>
    /// Holds no state besides the connection, and every statement it issues targets device_reading;
    /// the Search family is the common path for list queries and GetVO is the single place rows
    /// become VOs.
    /// </summary>
    public class Device_readingDAO
    {
        /// <summary>
        /// Used as the table name for queries built by DBConnUtil.PrepareQuerySql and for the
        /// min/max lookups; the insert, update, delete, count and housekeeping statements spell the
        /// name out themselves, so a rename must touch both.
        /// </summary>
        private const string TABLE_NAME = "device_reading";

        /// <summary>
        /// Positional template over 63 columns with one placeholder each: device_id, record_time
        /// and download_time, then col1 to col60. Every caller adds its values in exactly this
        /// column order, so one value missing or swapped shifts every later reading into the wrong
        /// column.
        /// </summary>
        private const string SQLInsert = "INSERT INTO device_reading ([device_id], [record_time], [download_time], " +
            " [col1_reading], [col2_reading], [col3_reading], [col4_reading], [col5_reading], [col6_reading], [col7_reading], [col8_reading], [col9_reading], [col10_reading], " +
            " [col11_reading], [col12_reading], [col13_reading], [col14_reading], [col15_reading], [col16_reading], [col17_reading], [col18_reading], [col19_reading], [col20_reading], " +
            " [col21_reading], [col22_reading], [col23_reading], [col24_reading], [col25_reading], [col26_reading], [col27_reading], [col28_reading], [col29_reading], [col30_reading], " +
            " [col31_reading], [col32_reading], [col33_reading], [col34_reading], [col35_reading], [col36_reading], [col37_reading], [col38_reading], [col39_reading], [col40_reading], " +
            " [col41_reading], [col42_reading], [col43_reading], [col44_reading], [col45_reading], [col46_reading], [col47_reading], [col48_reading], [col49_reading], [col50_reading], " +
            " [col51_reading], [col52_reading], [col53_reading], [col54_reading], [col55_reading], [col56_reading], [col57_reading], [col58_reading], [col59_reading], [col60_reading] " +
            ") VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
            "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? )";
        
        /// <summary>
        /// Sixty SET placeholders followed by device_id and record_time for the WHERE clause, 62 in
        /// all; Update adds its values in that same order, readings first and keys last.
        /// </summary>
        private const string SQLUpdate = "UPDATE device_reading SET " +
            " col1_reading = ?, col2_reading = ?, col3_reading = ?, col4_reading = ?, col5_reading = ?, col6_reading = ?, col7_reading = ?, col8_reading = ?, col9_reading = ?, col10_reading = ?, col11_reading = ?, col12_reading = ?, col13_reading = ?, col14_reading = ?, col15_reading = ?, col16_reading = ?, col17_reading = ?, col18_reading = ?, col19_reading = ?, col20_reading = ?, col21_reading = ?, col22_reading = ?, col23_reading = ?, col24_reading = ?, col25_reading = ?, col26_reading = ?, col27_reading = ?, col28_reading = ?, col29_reading = ?, col30_reading = ?, col31_reading = ?, col32_reading = ?, col33_reading = ?, col34_reading = ?, col35_reading = ?, col36_reading = ?, col37_reading = ?, col38_reading = ?, col39_reading = ?, col40_reading = ?, col41_reading = ?, col42_reading = ?, col43_reading = ?, col44_reading = ?, col45_reading = ?, col46_reading = ?, col47_reading = ?, col48_reading = ?, col49_reading = ?, col50_reading = ?, col51_reading = ?, col52_reading = ?, col53_reading = ?, col54_reading = ?, col55_reading = ?, col56_reading = ?, col57_reading = ?, col58_reading = ?, col59_reading = ?, col60_reading = ? " +
            " WHERE device_id = ? AND record_time = ?";

        /// <summary>
        /// Log entries from this class go out under the logger obtained for the DBConnUtil type.
        /// </summary>
        private static readonly ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));
        /// <summary>
        /// Caller-owned connection shared by all methods; each method checks it for null and
        /// otherwise assumes it is open and usable, and nothing here closes or disposes it.
        /// </summary>
        private System.Data.SQLite.SQLiteConnection _conn;

        /// <summary>
        /// Stores the connection as given; a null connection is accepted and makes every method log
        /// or return its failure value instead of throwing.
        /// </summary>
        public Device_readingDAO(System.Data.SQLite.SQLiteConnection conn)
        {
            this._conn = conn;
        }

        /// <summary>
        /// Deletes any row with the same device id, record time and microsecond value, then inserts
        /// the VO; returns false on null input, a record year of 1990 or earlier, or any failure.
        /// Unlike the other inserts, the column list comes from the VO's public properties rather
        /// than SQLInsert, so it also writes record_time_microsec.
        /// </summary>
        public Boolean CreateWithMicroSec(Device_readingVO vo, DateTime downloadTime) 
        {
            if (_conn != null && vo != null) 
            {
                // Everything from the year check to the insert sits inside this try, so any
                // database error is logged and the method returns false.
                try {

                    // Set before the year check, so the VO keeps this download time even when it
                    // is rejected; it must be set before the reflection loop below so the insert
                    // picks it up.
                    vo.Download_time = downloadTime;

                    // Example: a record time in 1990 returns false with nothing deleted or
                    // inserted, while one in 1991 proceeds.
                    if (vo.Record_time.Year <= 1990)
                        return false;

                    //To handle duplicate issue
                    var cmdDel = _conn.CreateCommand();
                    // No transaction is opened here, so this delete stands even if the insert that
                    // follows throws.
                    cmdDel.CommandText = "DELETE FROM device_reading WHERE [device_id] = @device_id AND [record_time] = @record_time AND [record_time_microsec] = @record_time_microsec";
                    cmdDel.Parameters.AddWithValue("@device_id", vo.Device_id);
                    cmdDel.Parameters.AddWithValue("@record_time", vo.Record_time);
                    // The microsecond value is part of the match, so two readings of the same
                    // device in the same second with different microsecond values both survive.
                    cmdDel.Parameters.AddWithValue("@record_time_microsec", vo.Record_time_microsec);
                    cmdDel.ExecuteNonQuery();

                    List<string> columns = new List<string>();
                    List<string> paramValues = new List<string>();
                    List<System.Data.SQLite.SQLiteParameter> parameters = new List<System.Data.SQLite.SQLiteParameter>();
                    // Every public property of Device_readingVO becomes a column, so each property
                    // name, lowercased, must exist as a column in device_reading or the insert
                    // fails and the method returns false. Example: Col7_reading gives column
                    // [col7_reading] and parameter @col7_reading.
                    System.Reflection.PropertyInfo[] properties = typeof(Device_readingVO).GetProperties();
                    foreach (var property in properties)
                    {
                        columns.Add(String.Format("[{0}]", property.Name.ToLower()));
                        paramValues.Add("@" + property.Name.ToLower());
                        // Parameters are named, so the order GetProperties returns does not
                        // matter; each value is read from the VO at this point, after
                        // Download_time was set.
                        parameters.Add(new System.Data.SQLite.SQLiteParameter("@" + property.Name.ToLower(), property.GetValue(vo, null)));
                    }
                    
                    var cmd = _conn.CreateCommand();
                    // With N properties this yields N bracketed column names and N matching @names
                    // in the same order, joined by commas inside the two parentheses.
                    cmd.CommandText = String.Format("insert into device_reading ({0}) values ({1})", String.Join(",", columns.ToArray()), String.Join(",", paramValues.ToArray()));
                    cmd.Parameters.AddRange(parameters.ToArray());
                    
                    // An insert reporting anything other than one affected row is turned into an
                    // exception so it lands in the catch and returns false.
                    if (cmd.ExecuteNonQuery() != 1)
                        throw new Exception("Insert failed");

                    return true;
                }
                catch (Exception e) {
                    logger.Error(e.ToString(), e);
                }
            }
            return false;
        }

        /// <summary>
        /// True when at least one row matches the device id, the record time to the second and the
        /// microsecond value; false when none do, when the query fails or when there is no
        /// connection, so a failure looks the same as an absent row.
        /// </summary>
        public bool RecordExist(long device_id, DateTime record_time, decimal mircosec)
        {
            DataTable dt = new DataTable();
            if (_conn != null)
            {
                try
                {
                    System.Data.SQLite.SQLiteDataAdapter da;
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
                    ArrayList searchCase = new ArrayList();

                    searchCase.Clear();
                    // Values are written into the condition text in quotes rather than bound as
                    // parameters; PrepareQuerySql turns these conditions into the query on
                    // TABLE_NAME.
                    searchCase.Add(String.Format("device_id = '{0}'", device_id));
                    // record_time is formatted to whole seconds in the same text form as the
                    // stored value.
                    searchCase.Add(String.Format("record_time = '{0}'", record_time.ToString("yyyy-MM-dd HH:mm:ss")));
                    // The decimal goes in with its default string form, e.g. 250m gives
                    // record_time_microsec = '250'.
                    searchCase.Add(String.Format("record_time_microsec = '{0}'", mircosec));

                    string SearchSql = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);
                    cmd.CommandText = SearchSql;

                    cmd.Connection = this._conn;
                    da = new System.Data.SQLite.SQLiteDataAdapter(cmd);

                    // If the query throws, dt stays empty, so the row check below returns false.
                    da.Fill(dt);
                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }

                if (dt.Rows != null && dt.Rows.Count > 0)
                {
                    return true;
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }

            return false;
        }

        /// <summary>
        /// Writes a batch of VOs in one transaction: for each VO it deletes rows with the same
        /// device id and record time, then inserts the VO with the shared downloadTime. Commits
        /// only after every VO succeeds and then returns true; an empty list commits an empty
        /// transaction and returns true.
        /// </summary>
        public Boolean Create(List<Device_readingVO> vos, DateTime downloadTime) 
        {
            if (_conn != null && vos != null) 
            {
                // Declared outside the try so the finally block can dispose it whatever path is
                // taken.
                System.Data.SQLite.SQLiteTransaction dbTrans = null;
                try {
                    // Each delete and insert command below is tied to this transaction, so nothing
                    // from the batch is committed until the loop finishes.
                    dbTrans = _conn.BeginTransaction();

                    foreach (var vo in vos)
                    {
                        // Returning here skips Commit and the finally block disposes the
                        // transaction, so rows written earlier in the batch are not committed.
                        // Example: with three VOs where the second is from 1985, the first one's
                        // delete and insert are not kept and the call returns false.
                        if (vo.Record_time.Year <= 1990)
                            return false;

                        //To handle duplicate issue
                        var blankParameters = new ArrayList();
                        blankParameters.Add(vo.Device_id);
                        blankParameters.Add(vo.Record_time);
                        // Unlike CreateWithMicroSec, this match ignores record_time_microsec, so
                        // every row of that device at that record time is removed before the
                        // insert.
                        string cmdDelString = DBConnUtil.PrepareNonQuerySql("DELETE FROM device_reading WHERE [device_id] = ? AND [record_time] = ?", blankParameters);
                        System.Data.SQLite.SQLiteCommand cmdDel = new System.Data.SQLite.SQLiteCommand(cmdDelString, _conn, dbTrans);
                        // Deleting first means a reading sent again for the same device and time
                        // replaces the stored row instead of adding another one.
                        cmdDel.ExecuteNonQuery();

                        // Command for Insert
                        ArrayList insertParameters = new ArrayList();
                        insertParameters.Add(vo.Device_id);
                        insertParameters.Add(vo.Record_time);
                        // The same downloadTime is stored for every VO in the batch, regardless of
                        // each VO's own Download_time.
                        insertParameters.Add(downloadTime);
                        insertParameters.Add(vo.Col1_reading);
                        insertParameters.Add(vo.Col2_reading);
                        insertParameters.Add(vo.Col3_reading);
                        insertParameters.Add(vo.Col4_reading);
                        insertParameters.Add(vo.Col5_reading);
                        insertParameters.Add(vo.Col6_reading);
                        insertParameters.Add(vo.Col7_reading);
                        insertParameters.Add(vo.Col8_reading);
                        insertParameters.Add(vo.Col9_reading);
                        insertParameters.Add(vo.Col10_reading);
                        insertParameters.Add(vo.Col11_reading);
                        insertParameters.Add(vo.Col12_reading);
                        insertParameters.Add(vo.Col13_reading);
                        insertParameters.Add(vo.Col14_reading);
                        insertParameters.Add(vo.Col15_reading);
                        insertParameters.Add(vo.Col16_reading);
                        insertParameters.Add(vo.Col17_reading);
                        insertParameters.Add(vo.Col18_reading);
                        insertParameters.Add(vo.Col19_reading);
                        insertParameters.Add(vo.Col20_reading);
                        insertParameters.Add(vo.Col21_reading);
                        insertParameters.Add(vo.Col22_reading);
                        insertParameters.Add(vo.Col23_reading);
                        insertParameters.Add(vo.Col24_reading);
                        insertParameters.Add(vo.Col25_reading);
                        insertParameters.Add(vo.Col26_reading);
                        insertParameters.Add(vo.Col27_reading);
                        insertParameters.Add(vo.Col28_reading);
                        insertParameters.Add(vo.Col29_reading);
                        insertParameters.Add(vo.Col30_reading);
                        insertParameters.Add(vo.Col31_reading);
                        insertParameters.Add(vo.Col32_reading);
                        insertParameters.Add(vo.Col33_reading);
                        insertParameters.Add(vo.Col34_reading);
                        insertParameters.Add(vo.Col35_reading);
                        insertParameters.Add(vo.Col36_reading);
                        insertParameters.Add(vo.Col37_reading);
                        insertParameters.Add(vo.Col38_reading);
                        insertParameters.Add(vo.Col39_reading);
                        insertParameters.Add(vo.Col40_reading);
                        insertParameters.Add(vo.Col41_reading);
                        insertParameters.Add(vo.Col42_reading);
                        insertParameters.Add(vo.Col43_reading);
                        insertParameters.Add(vo.Col44_reading);
                        insertParameters.Add(vo.Col45_reading);
                        insertParameters.Add(vo.Col46_reading);
                        insertParameters.Add(vo.Col47_reading);
                        insertParameters.Add(vo.Col48_reading);
                        insertParameters.Add(vo.Col49_reading);
                        insertParameters.Add(vo.Col50_reading);
                        insertParameters.Add(vo.Col51_reading);
                        insertParameters.Add(vo.Col52_reading);
                        insertParameters.Add(vo.Col53_reading);
                        insertParameters.Add(vo.Col54_reading);
                        insertParameters.Add(vo.Col55_reading);
                        insertParameters.Add(vo.Col56_reading);
                        insertParameters.Add(vo.Col57_reading);
                        insertParameters.Add(vo.Col58_reading);
                        insertParameters.Add(vo.Col59_reading);
                        insertParameters.Add(vo.Col60_reading);
                        // The 63 values above line up by position with SQLInsert's column list:
                        // keys and download time first, then col1 to col60.
                        string insertCmd = DBConnUtil.PrepareNonQuerySql(SQLInsert, insertParameters);
                        System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(insertCmd, _conn, dbTrans);

                        // A failed insert throws into the catch, which logs and falls through to
                        // return false without committing.
                        if (cmd.ExecuteNonQuery() != 1)
                            throw new Exception("Insert failed");
                    }

                    // Reached only when every VO passed the year check and each insert reported
                    // one row.
                    dbTrans.Commit();

                    return true;
                }
                catch (Exception e) {
                    logger.Error(e.ToString(), e);
                }
                finally {
                    // Runs on every exit path, including the early return inside the loop and
                    // after a successful Commit.
                    if (dbTrans != null)
                        dbTrans.Dispose();
                }
            }
            return false;
        }

        /// <summary>
        /// Inserts one VO with the given download time using SQLInsert; unlike the batch overload
        /// it deletes nothing first and uses no transaction. Returns false for null input, a record
        /// year of 1990 or earlier, or any failure.
        /// </summary>
        public Boolean Create(Device_readingVO vo, DateTime downloadTime)
        {
            if (_conn != null && vo != null)
            {

                try {

                    if (vo.Record_time.Year <= 1990)
                        return false;

                    var cmd = _conn.CreateCommand();
                    var parameters = new ArrayList();

                    parameters.Clear();
                    parameters.Add(vo.Device_id);
                    parameters.Add(vo.Record_time);
                    // The downloadTime argument is stored; the VO's own Download_time is neither
                    // read nor updated.
                    parameters.Add(downloadTime);
                    parameters.Add(vo.Col1_reading);
                    parameters.Add(vo.Col2_reading);
                    parameters.Add(vo.Col3_reading);
                    parameters.Add(vo.Col4_reading);
                    parameters.Add(vo.Col5_reading);
                    parameters.Add(vo.Col6_reading);
                    parameters.Add(vo.Col7_reading);
                    parameters.Add(vo.Col8_reading);
                    parameters.Add(vo.Col9_reading);
                    parameters.Add(vo.Col10_reading);
                    parameters.Add(vo.Col11_reading);
                    parameters.Add(vo.Col12_reading);
                    parameters.Add(vo.Col13_reading);
                    parameters.Add(vo.Col14_reading);
                    parameters.Add(vo.Col15_reading);
                    parameters.Add(vo.Col16_reading);
                    parameters.Add(vo.Col17_reading);
                    parameters.Add(vo.Col18_reading);
                    parameters.Add(vo.Col19_reading);
                    parameters.Add(vo.Col20_reading);
                    parameters.Add(vo.Col21_reading);
                    parameters.Add(vo.Col22_reading);
                    parameters.Add(vo.Col23_reading);
                    parameters.Add(vo.Col24_reading);
                    parameters.Add(vo.Col25_reading);
                    parameters.Add(vo.Col26_reading);
                    parameters.Add(vo.Col27_reading);
                    parameters.Add(vo.Col28_reading);
                    parameters.Add(vo.Col29_reading);
                    parameters.Add(vo.Col30_reading);
                    parameters.Add(vo.Col31_reading);
                    parameters.Add(vo.Col32_reading);
                    parameters.Add(vo.Col33_reading);
                    parameters.Add(vo.Col34_reading);
                    parameters.Add(vo.Col35_reading);
                    parameters.Add(vo.Col36_reading);
                    parameters.Add(vo.Col37_reading);
                    parameters.Add(vo.Col38_reading);
                    parameters.Add(vo.Col39_reading);
                    parameters.Add(vo.Col40_reading);
                    parameters.Add(vo.Col41_reading);
                    parameters.Add(vo.Col42_reading);
                    parameters.Add(vo.Col43_reading);
                    parameters.Add(vo.Col44_reading);
                    parameters.Add(vo.Col45_reading);
                    parameters.Add(vo.Col46_reading);
                    parameters.Add(vo.Col47_reading);
                    parameters.Add(vo.Col48_reading);
                    parameters.Add(vo.Col49_reading);
                    parameters.Add(vo.Col50_reading);
                    parameters.Add(vo.Col51_reading);
                    parameters.Add(vo.Col52_reading);
                    parameters.Add(vo.Col53_reading);
                    parameters.Add(vo.Col54_reading);
                    parameters.Add(vo.Col55_reading);
                    parameters.Add(vo.Col56_reading);
                    parameters.Add(vo.Col57_reading);
                    parameters.Add(vo.Col58_reading);
                    parameters.Add(vo.Col59_reading);
                    parameters.Add(vo.Col60_reading);

                    // PrepareNonQuerySql produces the final SQL text from the template and the
                    // values, so the 63 entries above must keep SQLInsert's column order.
                    cmd.CommandText = DBConnUtil.PrepareNonQuerySql(SQLInsert, parameters);

                    // Any count other than one becomes an exception handled by the catch below,
                    // which logs and returns false.
                    if (cmd.ExecuteNonQuery() != 1)
                        throw new Exception("Insert failed");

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
        /// Stamps the row with the current local time as its download time.
        /// </summary>
        public Boolean Create(Device_readingVO vo)
        {
            return Create(vo, System.DateTime.Now);
        }

        /// <summary>
        /// Stores the VO's readings with the current local time as both record time and download
        /// time, then writes that same time back into the VO.
        /// </summary>
        public Boolean CreateRealtime(Device_readingVO vo)
        {
            // Read once so record_time, download_time and the VO all carry the same instant.
            DateTime now = DateTime.Now;

            if (_conn != null && vo != null)
            {

                try
                {
                    // The check uses the VO's incoming record time even though that value is not
                    // stored; e.g. a VO whose Record_time was left at DateTime's default year 1
                    // returns false, as does any year up to 2000.
                    if (vo.Record_time.Year <= 2000)
                        return false;

                    var cmd = _conn.CreateCommand();
                    var parameters = new ArrayList();

                    parameters.Clear();
                    parameters.Add(vo.Device_id);
                    // Record time comes from the clock, not from vo.Record_time.
                    parameters.Add(now);
                    parameters.Add(now);
                    parameters.Add(vo.Col1_reading);
                    parameters.Add(vo.Col2_reading);
                    parameters.Add(vo.Col3_reading);
                    parameters.Add(vo.Col4_reading);
                    parameters.Add(vo.Col5_reading);
                    parameters.Add(vo.Col6_reading);
                    parameters.Add(vo.Col7_reading);
                    parameters.Add(vo.Col8_reading);
                    parameters.Add(vo.Col9_reading);
                    parameters.Add(vo.Col10_reading);
                    parameters.Add(vo.Col11_reading);
                    parameters.Add(vo.Col12_reading);
                    parameters.Add(vo.Col13_reading);
                    parameters.Add(vo.Col14_reading);
                    parameters.Add(vo.Col15_reading);
                    parameters.Add(vo.Col16_reading);
                    parameters.Add(vo.Col17_reading);
                    parameters.Add(vo.Col18_reading);
                    parameters.Add(vo.Col19_reading);
                    parameters.Add(vo.Col20_reading);
                    parameters.Add(vo.Col21_reading);
                    parameters.Add(vo.Col22_reading);
                    parameters.Add(vo.Col23_reading);
                    parameters.Add(vo.Col24_reading);
                    parameters.Add(vo.Col25_reading);
                    parameters.Add(vo.Col26_reading);
                    parameters.Add(vo.Col27_reading);
                    parameters.Add(vo.Col28_reading);
                    parameters.Add(vo.Col29_reading);
                    parameters.Add(vo.Col30_reading);
                    parameters.Add(vo.Col31_reading);
                    parameters.Add(vo.Col32_reading);
                    parameters.Add(vo.Col33_reading);
                    parameters.Add(vo.Col34_reading);
                    parameters.Add(vo.Col35_reading);
                    parameters.Add(vo.Col36_reading);
                    parameters.Add(vo.Col37_reading);
                    parameters.Add(vo.Col38_reading);
                    parameters.Add(vo.Col39_reading);
                    parameters.Add(vo.Col40_reading);
                    parameters.Add(vo.Col41_reading);
                    parameters.Add(vo.Col42_reading);
                    parameters.Add(vo.Col43_reading);
                    parameters.Add(vo.Col44_reading);
                    parameters.Add(vo.Col45_reading);
                    parameters.Add(vo.Col46_reading);
                    parameters.Add(vo.Col47_reading);
                    parameters.Add(vo.Col48_reading);
                    parameters.Add(vo.Col49_reading);
                    parameters.Add(vo.Col50_reading);
                    parameters.Add(vo.Col51_reading);
                    parameters.Add(vo.Col52_reading);
                    parameters.Add(vo.Col53_reading);
                    parameters.Add(vo.Col54_reading);
                    parameters.Add(vo.Col55_reading);
                    parameters.Add(vo.Col56_reading);
                    parameters.Add(vo.Col57_reading);
                    parameters.Add(vo.Col58_reading);
                    parameters.Add(vo.Col59_reading);
                    parameters.Add(vo.Col60_reading);

                    // The VO is changed before the insert runs, so it carries the new times even
                    // if the insert below fails.
                    vo.Record_time = now;
                    vo.Download_time = now;

                    // The same 63-value positional fill as the other single-row insert.
                    cmd.CommandText = DBConnUtil.PrepareNonQuerySql(SQLInsert, parameters);

                    if (cmd.ExecuteNonQuery() != 1)
                        throw new Exception("Insert failed");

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
        /// Overwrites all sixty readings of the row matching the VO's device id and record time;
        /// download time and microsecond value are left as they were.
        /// </summary>
        public Boolean Update(Device_readingVO vo) 
        {
            if (_conn != null && vo != null) 
            {
                
                try {
                    // Runs outside any transaction, directly on the shared connection.
                    var cmd = _conn.CreateCommand();
                    var parameters = new ArrayList();

                    parameters.Add(vo.Col1_reading);
                    parameters.Add(vo.Col2_reading);
                    parameters.Add(vo.Col3_reading);
                    parameters.Add(vo.Col4_reading);
                    parameters.Add(vo.Col5_reading);
                    parameters.Add(vo.Col6_reading);
                    parameters.Add(vo.Col7_reading);
                    parameters.Add(vo.Col8_reading);
                    parameters.Add(vo.Col9_reading);
                    parameters.Add(vo.Col10_reading);
                    parameters.Add(vo.Col11_reading);
                    parameters.Add(vo.Col12_reading);
                    parameters.Add(vo.Col13_reading);
                    parameters.Add(vo.Col14_reading);
                    parameters.Add(vo.Col15_reading);
                    parameters.Add(vo.Col16_reading);
                    parameters.Add(vo.Col17_reading);
                    parameters.Add(vo.Col18_reading);
                    parameters.Add(vo.Col19_reading);
                    parameters.Add(vo.Col20_reading);
                    parameters.Add(vo.Col21_reading);
                    parameters.Add(vo.Col22_reading);
                    parameters.Add(vo.Col23_reading);
                    parameters.Add(vo.Col24_reading);
                    parameters.Add(vo.Col25_reading);
                    parameters.Add(vo.Col26_reading);
                    parameters.Add(vo.Col27_reading);
                    parameters.Add(vo.Col28_reading);
                    parameters.Add(vo.Col29_reading);
                    parameters.Add(vo.Col30_reading);
                    parameters.Add(vo.Col31_reading);
                    parameters.Add(vo.Col32_reading);
                    parameters.Add(vo.Col33_reading);
                    parameters.Add(vo.Col34_reading);
                    parameters.Add(vo.Col35_reading);
                    parameters.Add(vo.Col36_reading);
                    parameters.Add(vo.Col37_reading);
                    parameters.Add(vo.Col38_reading);
                    parameters.Add(vo.Col39_reading);
                    parameters.Add(vo.Col40_reading);
                    parameters.Add(vo.Col41_reading);
                    parameters.Add(vo.Col42_reading);
                    parameters.Add(vo.Col43_reading);
                    parameters.Add(vo.Col44_reading);
                    parameters.Add(vo.Col45_reading);
                    parameters.Add(vo.Col46_reading);
                    parameters.Add(vo.Col47_reading);
                    parameters.Add(vo.Col48_reading);
                    parameters.Add(vo.Col49_reading);
                    parameters.Add(vo.Col50_reading);
                    parameters.Add(vo.Col51_reading);
                    parameters.Add(vo.Col52_reading);
                    parameters.Add(vo.Col53_reading);
                    parameters.Add(vo.Col54_reading);
                    parameters.Add(vo.Col55_reading);
                    parameters.Add(vo.Col56_reading);
                    parameters.Add(vo.Col57_reading);
                    parameters.Add(vo.Col58_reading);
                    parameters.Add(vo.Col59_reading);
                    parameters.Add(vo.Col60_reading);
                    // Keys come last because they fill the two WHERE placeholders at the end of
                    // SQLUpdate.
                    parameters.Add(vo.Device_id);
                    parameters.Add(vo.Record_time);

                    cmd.CommandText = DBConnUtil.PrepareNonQuerySql(SQLUpdate, parameters);

                    // The affected row count is not checked, so true is returned even when no row
                    // matched the key.
                    cmd.ExecuteNonQuery();

                    return true;
                }
                catch (Exception e) {
                    logger.Error(e.ToString(), e);
                }
            }
            return false;
        }
        
        /// <summary>
        /// Returns the first row for the device at the given record time to the second, or null
        /// when none matches, the query fails or there is no connection.
        /// </summary>
        public Device_readingVO Get(long id,DateTime record_time) 
        {
            Device_readingVO vo = null;
            DataTable dt = new DataTable();

            if (_conn != null) {
                try {
                    System.Data.SQLite.SQLiteDataAdapter da;
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
                    ArrayList searchCase=new ArrayList();
                    
                    searchCase.Clear();
                    // The id is appended unquoted, unlike RecordExist which quotes it; e.g. 42
                    // gives " device_id = 42".
                    searchCase.Add(" device_id = "+id);
                    // Fractions of a second are dropped by the format, so a time of 10:15:30.750
                    // is searched as 10:15:30.
                    searchCase.Add(String.Format("record_time = '{0}'", record_time.ToString("yyyy-MM-dd HH:mm:ss")));

                    string SearchSql = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);
                    cmd.CommandText = SearchSql;
                    
                    cmd.Connection = this._conn;
                    da = new System.Data.SQLite.SQLiteDataAdapter(cmd);

                    da.Fill(dt);
                }
                catch (Exception ex) {
                    logger.Debug("GetVOs:"+ex.Message+"\n"+ex.StackTrace);
                }
                if (dt.Rows != null && dt.Rows.Count > 0) {
                    // Only the first row is converted; GetVO runs outside the try, so a conversion
                    // error here reaches the caller.
                    vo = GetVO(dt.Rows[0]);
                    dt.Clear();
                    dt.Dispose();

                    // Logged only when a row is found; the not-found path returns null without a
                    // log entry.
                    logger.Debug(string.Format("GetVO: Device reading id = {0} and Record Time = {1} record retrieved.", id, record_time.ToString("yyyy-MM-dd HH:mm:ss")));
                    return vo;
                }
            }
            else {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return null;
        }

        /// <summary>
        /// Same lookup as the overload with a microsecond value but without that condition, so it
        /// reports true when any row of the device exists in that second, whatever its microsecond
        /// value.
        /// </summary>
        public Boolean RecordExist(long device_id, DateTime record_time)
        {
            DataTable dt = new DataTable();
            if (_conn != null)
            {
                try
                {
                    System.Data.SQLite.SQLiteDataAdapter da;
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
                    ArrayList searchCase = new ArrayList();

                    searchCase.Clear();
                    searchCase.Add(String.Format("device_id = '{0}'", device_id));
                    searchCase.Add(String.Format("record_time = '{0}'", record_time.ToString("yyyy-MM-dd HH:mm:ss")));

                    string SearchSql = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);
                    cmd.CommandText = SearchSql;

                    cmd.Connection = this._conn;
                    da = new System.Data.SQLite.SQLiteDataAdapter(cmd);

                    da.Fill(dt);
                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }

                if (dt.Rows != null && dt.Rows.Count > 0)
                {
                    return true;
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return false;
        }

        /// <summary>
        /// Returns the first matching row as a VO or null; no ORDER BY is passed, so which row
        /// comes first when several match is left to SQLite.
        /// </summary>
        public Device_readingVO GetByRecordTime(DateTime record_time)
        {
            Device_readingVO vo = null;
            DataTable dt = new DataTable();

            if (_conn != null)
            {
                try
                {
                    System.Data.SQLite.SQLiteDataAdapter da;
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
                    ArrayList searchCase = new ArrayList();

                    searchCase.Clear();
                    // Only minutes are formatted, and no device filter is applied. The row found
                    // is the first one whose record_time text begins with that value, for any device.
                    searchCase.Add(String.Format("record_time LIKE '{0}%'", record_time.ToString("yyyy-MM-dd HH:mm")));

                    string SearchSql = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);
                    cmd.CommandText = SearchSql;

                    cmd.Connection = this._conn;
                    da = new System.Data.SQLite.SQLiteDataAdapter(cmd);

                    da.Fill(dt);
                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
                if (dt.Rows != null && dt.Rows.Count > 0)
                {
                    // As in Get, a conversion error thrown by GetVO is outside the try and reaches
                    // the caller.
                    vo = GetVO(dt.Rows[0]);
                    dt.Clear();
                    dt.Dispose();

                    logger.Debug(string.Format("GetVO: Record Time = {0} record retrieved.", record_time.ToString("yyyy-MM-dd HH:mm")));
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
        /// Counts the device's rows, either all of them or only those whose record_time lies
        /// between the two strings inclusive. Returns 0 on error or with no connection, which
        /// cannot be told apart from a real count of zero.
        /// </summary>
        public int CountReading(long deviceId, bool all, string strFormDate, string strToDate) {
            int result = 0;
            string strSql = "";
            if (_conn != null)
            {
                try
                {
                    // With all set, the date strings are ignored and never bound.
                    if (all)
                    {
                        strSql = String.Format("select count(*) from device_reading where device_id = {0}", deviceId);
                    }
                    else
                    {
                        // The bounds are bound as text and compared with record_time directly, so
                        // they need the same format as the stored values; the device id is
                        // formatted into the SQL.
                        strSql = String.Format("select count(*) from device_reading where (record_time >= @from_date AND record_time <= @to_date) AND device_id = {0}", deviceId);
                    }
                    System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(strSql, _conn);
                    if (!all)
                    {
                        command.Parameters.AddWithValue("@from_date", strFormDate);
                        command.Parameters.AddWithValue("@to_date", strToDate);
                    }
                    // count(*) always yields exactly one row, so Read succeeds whenever the query
                    // ran.
                    System.Data.SQLite.SQLiteDataReader rdr = command.ExecuteReader();
                    if (rdr.Read())
                    {
                        result = rdr.GetInt32(0);
                    }
                    rdr.Close();
                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return result;
        }

        /// <summary>
        /// Returns every row of the device ordered by record_time, up to the Search limit, or null
        /// when there are none or the query fails; GetAll builds the same query.
        /// </summary>
        public ArrayList GetByDeviceID(long id) 
        {
            if (_conn != null) 
            {
                try
                {
                    ArrayList searchCase = new ArrayList();

                    searchCase.Clear();
                    // The id goes into the condition text unquoted.
                    searchCase.Add(" device_id = " + id);

                    // A GetVO conversion error inside Search surfaces here and is logged at debug
                    // level before null is returned.
                    return this.Search(searchCase, "record_time");
                    
                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return null;
        }

        /// <summary>
        /// Returns the device's rows whose record_time lies between the two strings inclusive,
        /// ordered by record_time and capped by the Search limit; null for no rows or on failure.
        /// </summary>
        public ArrayList GetByPeriod(long deviceID, string strFormDate, string strToDate)
        {
            if (_conn != null)
            {
                try
                {
                    ArrayList searchCase = new ArrayList();

                    searchCase.Clear();
                    // This condition keeps its named placeholders; the matching parameters are
                    // handed to Search so they are bound on the command rather than formatted into
                    // the text.
                    searchCase.Add("record_time >= @from_date AND record_time <= @to_date ");
                    searchCase.Add(String.Format("device_id = {0}", deviceID));

                    return this.Search(searchCase, "record_time", new System.Data.SQLite.SQLiteParameter[] {
                        new System.Data.SQLite.SQLiteParameter("@from_date", strFormDate),
                        new System.Data.SQLite.SQLiteParameter("@to_date", strToDate) });

                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return null;
        }

        /// <summary>
        /// Like GetByPeriod, but compares a text form of record_time that includes milliseconds, so
        /// the bounds should be written as yyyy-MM-dd HH:mm:ss.fff.
        /// </summary>
        public ArrayList GetByPeriodWithMs(long deviceID, string strFormDate, string strToDate)
        {
            if (_conn != null)
            {
                try
                {
                    ArrayList searchCase = new ArrayList();

                    searchCase.Clear();
                    // strftime with %f renders seconds as SS.SSS and the comparison is on that
                    // text. Example: a row at 10:00:05 becomes text ending in 10:00:05.000; an
                    // upper bound ending in 10:00:05 sorts before it and leaves that row out,
                    // while one ending in 10:00:05.000 keeps it.
                    searchCase.Add(String.Format("strftime('%Y-%m-%d %H:%M:%f', {0}) between @from_date and @to_date", "record_time"));
                    searchCase.Add(String.Format("device_id = {0}", deviceID));

                    return this.Search(searchCase, "record_time", new System.Data.SQLite.SQLiteParameter[] {
                        new System.Data.SQLite.SQLiteParameter("@from_date", strFormDate),
                        new System.Data.SQLite.SQLiteParameter("@to_date", strToDate) });

                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return null;
        }

        /// <summary>
        /// Same query as GetByDeviceID: all rows of the device ordered by record_time, capped by
        /// the Search limit, null when empty or on failure.
        /// </summary>
        public ArrayList GetAll(long deviceID)
        {
            if (_conn != null)
            {
                try
                {
                    ArrayList searchCase = new ArrayList();

                    searchCase.Clear();
                    searchCase.Add(String.Format("device_id = {0}", deviceID));

                    return this.Search(searchCase, "record_time");

                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return null;
        }

        /// <summary>
        /// Selects the device's rows by download time instead of record time, ordered by
        /// download_time ascending; the range condition text comes from
        /// StringHelper.PrepareBetweenDateCriteria, and no parameters are bound.
        /// </summary>
        public ArrayList GetByDownloadPeriod(long deviceID, string strFormDate, string strToDate)
        {
            if (_conn != null)
            {
                try
                {
                    ArrayList searchCase = new ArrayList();

                    searchCase.Clear();
                    searchCase.Add(StringHelper.PrepareBetweenDateCriteria("download_time", strFormDate, strToDate));
                    searchCase.Add(String.Format("device_id = {0}", deviceID));

                    // The ordering text, including asc, is passed to PrepareQuerySql as given.
                    return this.Search(searchCase, "download_time asc");

                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return null;
        }

        /// <summary>
        /// Millisecond-aware variant on download_time, using the same strftime text form and bound
        /// bounds as GetByPeriodWithMs.
        /// </summary>
        public ArrayList GetByDownloadPeriodWithMs(long deviceID, string strFormDate, string strToDate)
        {
            if (_conn != null)
            {
                try
                {
                    ArrayList searchCase = new ArrayList();

                    searchCase.Clear();
                    searchCase.Add(String.Format("strftime('%Y-%m-%d %H:%M:%f', {0}) between @from_date and @to_date", "download_time"));
                    searchCase.Add(String.Format("device_id = {0}", deviceID));

                    return this.Search(searchCase, "download_time asc", new System.Data.SQLite.SQLiteParameter[] {
                        new System.Data.SQLite.SQLiteParameter("@from_date", strFormDate),
                        new System.Data.SQLite.SQLiteParameter("@to_date", strToDate) });

                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return null;
        }
        
        /// <summary>
        /// Returns the earliest record_time of the device, or a year-1900 default when the device
        /// has no rows, the query fails or there is no connection; callers must treat that default
        /// as meaning no data.
        /// </summary>
        public DateTime GetFirstRecordTime(long deviceID) 
        {
            DateTime firstDateTime = new DateTime(1900, 1, 1);
            if (_conn != null)
            {
                try
                {
                    DataTable dt2 = new DataTable();
                    string strSql;
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();

                    // min() over no matching rows still returns one row holding NULL; the alias is
                    // last_time in both the min and max queries.
                    strSql = "SELECT min(record_time) as last_time FROM " + TABLE_NAME + " WHERE device_reading.device_id=@device_id";

                    cmd.CommandText = strSql;
                    // Only the device id is bound; the table name is concatenated into the text.
                    cmd.Parameters.AddWithValue("device_id", deviceID);
                    cmd.Connection = this._conn;
                    System.Data.SQLite.SQLiteDataAdapter da = new System.Data.SQLite.SQLiteDataAdapter(cmd);

                    da.Fill(dt2);

                    if (dt2 != null && dt2.Rows.Count != 0)
                    {
                        //only 1 row has been select 
                        DataRow dr = dt2.Rows[0];
                        // DBNull converts to an empty string, so this check is what turns the
                        // no-rows case into the default.
                        if (dr["last_time"].ToString() != "")
                        {
                            firstDateTime = Convert.ToDateTime(dr["last_time"]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }

            return firstDateTime;
        }

        /// <summary>
        /// Latest record_time of the device, with the same year-1900 default and NULL handling as
        /// GetFirstRecordTime.
        /// </summary>
        public DateTime GetLastRecordTime(long deviceID) 
        {
            DateTime lastDateTime = new DateTime(1900, 1, 1);
            if (_conn != null)
            {
                try
                {
                    DataTable dt2 = new DataTable();
                    string strSql;
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();

                    strSql = "SELECT max(record_time) as last_time FROM " + TABLE_NAME + " WHERE device_reading.device_id=@device_id";

                    cmd.CommandText = strSql;
                    cmd.Parameters.AddWithValue("device_id", deviceID);
                    cmd.Connection = this._conn;
                    System.Data.SQLite.SQLiteDataAdapter da = new System.Data.SQLite.SQLiteDataAdapter(cmd);

                    da.Fill(dt2);

                    if (dt2 != null && dt2.Rows.Count != 0)
                    {
                        //only 1 row has been select 
                        DataRow dr = dt2.Rows[0];
                        if (dr["last_time"].ToString() != "")
                        {
                            lastDateTime = Convert.ToDateTime(dr["last_time"]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return lastDateTime;
        }

        /// <summary>
        /// Earliest record_time among the device's rows whose reading in the given column is not
        /// 65537; e.g. column 5 reads col5_reading. A number with no matching colN_reading makes
        /// the SQL fail, which is logged and yields the year-1900 default.
        /// </summary>
        public DateTime GetFirstRecordTime(long deviceID, int column)
        {
            DateTime firstDateTime = new DateTime(1900, 1, 1);
            if (_conn != null)
            {
                try
                {
                    string column_name = "col" + column + "_reading";
                    DataTable dt2 = new DataTable();
                    string strSql;
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();

                    // The column name and the 65537 constant are written into the SQL text; rows
                    // where the column is NULL also fail the <> test and are left out.
                    strSql = "SELECT min(record_time) as last_time FROM " + TABLE_NAME + " WHERE device_reading.device_id=@device_id and " + column_name + " <> " + 65537d;

                    cmd.CommandText = strSql;
                    cmd.Parameters.AddWithValue("device_id", deviceID);
                    cmd.Connection = this._conn;
                    System.Data.SQLite.SQLiteDataAdapter da = new System.Data.SQLite.SQLiteDataAdapter(cmd);

                    da.Fill(dt2);

                    if (dt2 != null && dt2.Rows.Count != 0)
                    {
                        //only 1 row has been select 
                        DataRow dr = dt2.Rows[0];
                        if (dr["last_time"].ToString() != "")
                        {
                            firstDateTime = Convert.ToDateTime(dr["last_time"]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }

            return firstDateTime;
        }

        /// <summary>
        /// Latest record_time for the column, with the same 65537 exclusion, NULL handling and
        /// year-1900 default as the first-time overload.
        /// </summary>
        public DateTime GetLastRecordTime(long deviceID, int column)
        {
            DateTime lastDateTime = new DateTime(1900, 1, 1);
            if (_conn != null)
            {
                try
                {
                    // The column number is not range-checked; e.g. 0 gives col0_reading and the
                    // query fails into the catch.
                    string column_name = "col" + column + "_reading";
                    DataTable dt2 = new DataTable();
                    string strSql;
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();

                    strSql = "SELECT max(record_time) as last_time FROM " + TABLE_NAME + " WHERE device_reading.device_id=@device_id and " + column_name + " <> " + 65537d;

                    cmd.CommandText = strSql;
                    cmd.Parameters.AddWithValue("device_id", deviceID);
                    cmd.Connection = this._conn;
                    System.Data.SQLite.SQLiteDataAdapter da = new System.Data.SQLite.SQLiteDataAdapter(cmd);

                    da.Fill(dt2);

                    if (dt2 != null && dt2.Rows.Count != 0)
                    {
                        //only 1 row has been select 
                        DataRow dr = dt2.Rows[0];
                        if (dr["last_time"].ToString() != "")
                        {
                            lastDateTime = Convert.ToDateTime(dr["last_time"]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return lastDateTime;
        }

        /// <summary>
        /// Latest download_time of the device, or the year-1900 default; the value's text is parsed
        /// with DateTime.Parse rather than Convert.ToDateTime.
        /// </summary>
        public DateTime GetLastDownloadTime(long deviceID)
        {
            DateTime lastDownloadTime = new DateTime(1900, 1, 1);
            if (_conn != null)
            {
                try
                {
                    DataTable dt2 = new DataTable();
                    string strSql;
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();

                    strSql = "SELECT max(download_time) as last_time FROM " + TABLE_NAME + " WHERE device_reading.device_id=@device_id";

                    cmd.CommandText = strSql;
                    cmd.Parameters.AddWithValue("device_id", deviceID);
                    cmd.Connection = this._conn;
                    System.Data.SQLite.SQLiteDataAdapter da = new System.Data.SQLite.SQLiteDataAdapter(cmd);

                    da.Fill(dt2);

                    if (dt2 != null && dt2.Rows.Count != 0)
                    {
                        //only 1 row has been select
                        DataRow dr = dt2.Rows[0];
                        // An empty aggregate comes back as DBNull, whose text has length 0, so the
                        // default is kept.
                        if (dr["last_time"] != null && dr["last_time"].ToString().Length > 0)
                        {
                            lastDownloadTime = DateTime.Parse(dr["last_time"].ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return lastDownloadTime;
        }

        /// <summary>
        /// Writes the largest and smallest value of one reading column over the device's rows in
        /// the inclusive record_time range into max and min. Each is left untouched when no row
        /// matches, the query fails or there is no connection, so callers must seed both
        /// beforehand.
        /// </summary>
        public void GetByPeriodMaxMin(long deviceID, string strFormDate, string strToDate, int column, ref double max, ref double min)
        {
            string column_name = "col" + column + "_reading";

            if (_conn != null)
            {
                try
                {
                    DataTable dt2 = new DataTable();
                    string strSql;
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();

                    // Example: column 3 and device 7 give select max(col3_reading) as max_reading,
                    // min(col3_reading) as min_reading ... and device_id = 7, while the two bounds
                    // stay bound parameters.
                    strSql = string.Format("select max({0}) as max_reading, min({1}) as min_reading from device_reading where record_time BETWEEN @from_date AND @to_date and device_id = {2} ", column_name, column_name, deviceID);

                    cmd.CommandText = strSql;
                    cmd.Parameters.AddWithValue("@from_date", strFormDate);
                    cmd.Parameters.AddWithValue("@to_date", strToDate);
                    cmd.Connection = this._conn;
                    System.Data.SQLite.SQLiteDataAdapter da = new System.Data.SQLite.SQLiteDataAdapter(cmd);

                    da.Fill(dt2);

                    if (dt2 != null && dt2.Rows.Count != 0)
                    {
                        //only 1 row has been select 
                        DataRow dr = dt2.Rows[0];
                        // max and min are checked separately, though with no matching rows both
                        // come back NULL.
                        if (dr["max_reading"] != DBNull.Value)
                        {
                            // Parsed from the value's text; if this parse throws, control jumps to
                            // the catch and min is not written either.
                            max = double.Parse(dr["max_reading"].ToString());
                        }
                        if (dr["min_reading"] != DBNull.Value)
                        {
                            min = double.Parse(dr["min_reading"].ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
        }

        /// <summary>
        /// Lists each distinct record_time in the inclusive range that occurs for any of the given
        /// device ids; the query has no ORDER BY, so the order is not specified. Returns an empty
        /// list on failure or with no connection.
        /// </summary>
        public List<DateTime> GetDistinctRecordTime(string[] deviceIDArray, string strFormDate, string strToDate)
        {
            List<DateTime> result = new List<DateTime>();
            if (_conn != null)
            {
                try
                {
                    DataTable dt2 = new DataTable();
                    string strSql;
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();

                    List<string> idParams = new List<string>();
                    // One named parameter per id; e.g. three ids give in
                    // (@device_id0,@device_id1,@device_id2). A null array throws here and yields
                    // an empty list.
                    for (int i = 0; i < deviceIDArray.Length; i++)
                    {
                        idParams.Add("@device_id" + i);
                        // Ids are bound as the strings given.
                        cmd.Parameters.AddWithValue("@device_id" + i, deviceIDArray[i]);
                    }

                    strSql = string.Format("select distinct record_time from device_reading where record_time BETWEEN @from_date AND @to_date and device_id in ({0})", string.Join(",", idParams.ToArray()));

                    cmd.CommandText = strSql;
                    cmd.Parameters.AddWithValue("@from_date", strFormDate);
                    cmd.Parameters.AddWithValue("@to_date", strToDate);
                    cmd.Connection = this._conn;
                    System.Data.SQLite.SQLiteDataAdapter da = new System.Data.SQLite.SQLiteDataAdapter(cmd);

                    da.Fill(dt2);

                    if (dt2 != null && dt2.Rows.Count != 0)
                    {
                        for (int i = 0, n = dt2.Rows.Count; i < n; i++)
                        {
                            // A value DateTime.Parse cannot read jumps to the catch, and the
                            // method returns only the times added before it.
                            result.Add(DateTime.Parse(dt2.Rows[i][0].ToString()));
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("GetVOs:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                logger.Debug("GetVOs Error: no connection or invalid value");
            }
            return result;
        }

        /// <summary>
        /// Reports whether any row is older than the cut-off that HouseKeep would apply with the
        /// same day value.
        /// </summary>
        public bool NeedHouseKeep(int day)
        {
            bool needHousekeep = false;
            if (_conn != null)
            {
                try
                {
                    var cmd = _conn.CreateCommand();
                    // date('now', '-N day') is the UTC calendar date N days back as yyyy-MM-dd
                    // text. With record_time stored as text, day 30 counts rows from days before
                    // that date, while a row on the cut-off date itself sorts after the bare date
                    // and is not counted.
                    cmd.CommandText = String.Format("select count(*) from device_reading where date('now', '-{0} day') > record_time", day);
                    System.Data.SQLite.SQLiteDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        if (dr.GetInt32(0) > 0)
                        {
                            needHousekeep = true;
                        }
                    }
                    dr.Close();
                    // Returned inside the try; on an exception the flag stays false and the method
                    // reports no housekeeping needed.
                    return needHousekeep;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString(), ex);
                }
            }
            return needHousekeep;
        }

        /// <summary>
        /// Deletes, in one statement, the rows that NeedHouseKeep counts for the same day value,
        /// and returns true even when none were deleted.
        /// </summary>
        public Boolean HouseKeep(int day)
        {
            if (_conn != null)
            {
                try
                {
                    var cmd = _conn.CreateCommand();
                    // day is formatted straight into the SQL; e.g. 7 gives date('now', '-7 day').
                    cmd.CommandText = String.Format("delete from device_reading where date('now', '-{0} day') > record_time", day);
                    cmd.ExecuteNonQuery();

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
        /// Runs the conditions with no ORDER BY and no bound parameters, so each condition must
        /// carry its values in its own text.
        /// </summary>
        public ArrayList Search(ArrayList searchCase)
        {
            return this.Search(searchCase, null);
        }
        /// <summary>
        /// No bound parameters; conditions with named placeholders need the private overload
        /// instead.
        /// </summary>
        public ArrayList Search(ArrayList searchCase, string orderBy)
        {
            return this.Search(searchCase, orderBy, new System.Data.SQLite.SQLiteParameter[0]);
        }

        /// <summary>
        /// Builds the query from the conditions and the order text, caps it with a LIMIT of
        /// StaticEnum.Reading.MaxDownload rows, binds any named parameters and converts the rows to
        /// VOs. Returns null both when no rows match and when the query fails, since a failed Fill
        /// leaves the table empty.
        /// </summary>
        private ArrayList Search(ArrayList searchCase, string orderBy, System.Data.SQLite.SQLiteParameter[] parameters)
        {
            DataTable dt = new DataTable();
            if (_conn != null)
            {
                try
                {
                    string strSql = DBConnUtil.PrepareQuerySql(searchCase, orderBy, TABLE_NAME);
                    // Each generated query text is logged at info level before it runs, without
                    // the parameter values.
                    logger.Info(strSql);
                    System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
                    // The limit is appended after the generated SQL, so that text must end with
                    // its ORDER BY clause; rows past the limit are not returned.
                    cmd.CommandText = strSql + " limit " + StaticEnum.Reading.MaxDownload;
                    // Every named placeholder in the conditions, such as @from_date, needs a match
                    // in this array.
                    cmd.Parameters.AddRange(parameters);
                    cmd.Connection = this._conn;
                    System.Data.SQLite.SQLiteDataAdapter da = new System.Data.SQLite.SQLiteDataAdapter(cmd);

                    da.Fill(dt);
                }
                catch (Exception ex)
                {
                    logger.Error("Search", ex);
                }

                // GetVOs runs outside the try, so a row that fails to convert throws to the
                // caller.
                return GetVOs(dt);

            }
            logger.Debug("GetVOs Error: no connection or invalid value");
            return null;
        }

        /// <summary>
        /// Converts every row in order, then clears and disposes the table; returns null rather
        /// than an empty list when there are no rows.
        /// </summary>
        private ArrayList GetVOs(DataTable dt)
        {
            if (dt.Rows != null && dt.Rows.Count > 0)
            {
                ArrayList arrayList = new ArrayList();

                for (int i = 0, n = dt.Rows.Count; i < n; i++)
                {
                    DataRow dataRow = dt.Rows[i];
                    Device_readingVO vo = GetVO(dataRow);
                    arrayList.Add(vo);

                }
                // The table passed in is cleared and disposed here, so callers must not use it
                // afterwards.
                dt.Clear();
                dt.Dispose();
                return arrayList;
            }
            return null;
        }

        /// <summary>
        /// Maps one row to a new VO. The key, both times and all sixty readings must be present and
        /// convertible or this throws; only the microsecond value is optional.
        /// </summary>
        private Device_readingVO GetVO(DataRow dataRow)
        {
            Device_readingVO vo = new Device_readingVO();
            // Converted to Int32, so a stored device id outside the int range throws here, even
            // though the query methods take long ids.
            vo.Device_id = Convert.ToInt32(dataRow["device_id"]);
            // Convert.ToDateTime throws on DBNull, so a NULL record or download time makes the
            // whole conversion fail.
            vo.Record_time = Convert.ToDateTime(dataRow["record_time"]);
            vo.Download_time = Convert.ToDateTime(dataRow["download_time"]);
            try
            {
                // A NULL value becomes 0, and any conversion error, including a missing column, is
                // swallowed and leaves the VO's default.
                vo.Record_time_microsec = Convert.ToDecimal(dataRow["record_time_microsec"] == DBNull.Value ? 0 : dataRow["record_time_microsec"]);
            }
            catch
            {
                //Ignore
            }
            // Readings are parsed from their text form; a NULL reading gives an empty string,
            // which Double.Parse rejects with an exception.
            vo.Col1_reading = Double.Parse(dataRow["col1_reading"].ToString());
            vo.Col2_reading = Double.Parse(dataRow["col2_reading"].ToString());
            vo.Col3_reading = Double.Parse(dataRow["col3_reading"].ToString());
            vo.Col4_reading = Double.Parse(dataRow["col4_reading"].ToString());
            vo.Col5_reading = Double.Parse(dataRow["col5_reading"].ToString());
            vo.Col6_reading = Double.Parse(dataRow["col6_reading"].ToString());
            vo.Col7_reading = Double.Parse(dataRow["col7_reading"].ToString());
            vo.Col8_reading = Double.Parse(dataRow["col8_reading"].ToString());
            vo.Col9_reading = Double.Parse(dataRow["col9_reading"].ToString());
            vo.Col10_reading = Double.Parse(dataRow["col10_reading"].ToString());
            vo.Col11_reading = Double.Parse(dataRow["col11_reading"].ToString());
            vo.Col12_reading = Double.Parse(dataRow["col12_reading"].ToString());
            vo.Col13_reading = Double.Parse(dataRow["col13_reading"].ToString());
            vo.Col14_reading = Double.Parse(dataRow["col14_reading"].ToString());
            vo.Col15_reading = Double.Parse(dataRow["col15_reading"].ToString());
            vo.Col16_reading = Double.Parse(dataRow["col16_reading"].ToString());
            vo.Col17_reading = Double.Parse(dataRow["col17_reading"].ToString());
            vo.Col18_reading = Double.Parse(dataRow["col18_reading"].ToString());
            vo.Col19_reading = Double.Parse(dataRow["col19_reading"].ToString());
            vo.Col20_reading = Double.Parse(dataRow["col20_reading"].ToString());
            vo.Col21_reading = Double.Parse(dataRow["col21_reading"].ToString());
            vo.Col22_reading = Double.Parse(dataRow["col22_reading"].ToString());
            vo.Col23_reading = Double.Parse(dataRow["col23_reading"].ToString());
            vo.Col24_reading = Double.Parse(dataRow["col24_reading"].ToString());
            vo.Col25_reading = Double.Parse(dataRow["col25_reading"].ToString());
            vo.Col26_reading = Double.Parse(dataRow["col26_reading"].ToString());
            vo.Col27_reading = Double.Parse(dataRow["col27_reading"].ToString());
            vo.Col28_reading = Double.Parse(dataRow["col28_reading"].ToString());
            vo.Col29_reading = Double.Parse(dataRow["col29_reading"].ToString());
            vo.Col30_reading = Double.Parse(dataRow["col30_reading"].ToString());
            vo.Col31_reading = Double.Parse(dataRow["col31_reading"].ToString());
            vo.Col32_reading = Double.Parse(dataRow["col32_reading"].ToString());
            vo.Col33_reading = Double.Parse(dataRow["col33_reading"].ToString());
            vo.Col34_reading = Double.Parse(dataRow["col34_reading"].ToString());
            vo.Col35_reading = Double.Parse(dataRow["col35_reading"].ToString());
            vo.Col36_reading = Double.Parse(dataRow["col36_reading"].ToString());
            vo.Col37_reading = Double.Parse(dataRow["col37_reading"].ToString());
            vo.Col38_reading = Double.Parse(dataRow["col38_reading"].ToString());
            vo.Col39_reading = Double.Parse(dataRow["col39_reading"].ToString());
            vo.Col40_reading = Double.Parse(dataRow["col40_reading"].ToString());
            vo.Col41_reading = Double.Parse(dataRow["col41_reading"].ToString());
            vo.Col42_reading = Double.Parse(dataRow["col42_reading"].ToString());
            vo.Col43_reading = Double.Parse(dataRow["col43_reading"].ToString());
            vo.Col44_reading = Double.Parse(dataRow["col44_reading"].ToString());
            vo.Col45_reading = Double.Parse(dataRow["col45_reading"].ToString());
            vo.Col46_reading = Double.Parse(dataRow["col46_reading"].ToString());
            vo.Col47_reading = Double.Parse(dataRow["col47_reading"].ToString());
            vo.Col48_reading = Double.Parse(dataRow["col48_reading"].ToString());
            vo.Col49_reading = Double.Parse(dataRow["col49_reading"].ToString());
            vo.Col50_reading = Double.Parse(dataRow["col50_reading"].ToString());
            vo.Col51_reading = Double.Parse(dataRow["col51_reading"].ToString());
            vo.Col52_reading = Double.Parse(dataRow["col52_reading"].ToString());
            vo.Col53_reading = Double.Parse(dataRow["col53_reading"].ToString());
            vo.Col54_reading = Double.Parse(dataRow["col54_reading"].ToString());
            vo.Col55_reading = Double.Parse(dataRow["col55_reading"].ToString());
            vo.Col56_reading = Double.Parse(dataRow["col56_reading"].ToString());
            vo.Col57_reading = Double.Parse(dataRow["col57_reading"].ToString());
            vo.Col58_reading = Double.Parse(dataRow["col58_reading"].ToString());
            vo.Col59_reading = Double.Parse(dataRow["col59_reading"].ToString());
            vo.Col60_reading = Double.Parse(dataRow["col60_reading"].ToString());
            return vo;
        }

    }
}

/*
 * Reads and writes rows of the device_display_reading SQLite table (device id, record time, a
 * millisecond column and a data string) through a connection handed in by the caller, and also
 * answers time and min/max queries against the device_reading table. Most reads build a list of
 * WHERE fragments, pass them to DBConnUtil.PrepareQuerySql with the table name and an ordering,
 * fill a DataTable and turn each row into a Device_display_readingVO through GetVO. Failures are
 * caught and logged, and callers get false, null, an empty list or a 1900-01-01 fallback instead
 * of an exception. GetFFTReading and GetReadingSinceGivenTime have no try block, so database
 * errors reach their callers.
 */
namespace DMSShare.Data.DAO
{
  using DMSShare.Data.VO;
  using DMSShare.Util;
  using log4net;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Data;
  using System.Data.SQLite;

  /// <summary>
  /// DB access interface for Table device_display_reading
  /// </summary>
  public class Device_display_readingDAO
  {

    // table name
    private const string TABLE_NAME = "device_display_reading";

    //--------------------------------------------------------------------------------
    // SQL for ADO.NET
    //--------------------------------------------------------------------------------
    #region CRUD SQL

    private const string SQLInsert = "INSERT INTO device_display_reading ([device_id], [record_time], [record_time_mis], [data]) VALUES (?, ?, ?, ?)";

    /// <summary>
    /// Values are filled by position, so Update must add data first, then device_id, then
    /// record_time; the row is matched on device_id and the exact record_time.
    /// </summary>
    private const string SQLUpdate = "UPDATE device_display_reading SET data = ? WHERE device_id = ? AND record_time = ?";

    #endregion

    //Log4Net
    private static ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));

    /// <summary>
    /// Shared by every method; when it is null each method skips its query and returns its fallback
    /// value. No method here opens, closes or disposes it, so the caller owns its lifetime.
    /// </summary>
    private SQLiteConnection _conn = null;

    public Device_display_readingDAO(SQLiteConnection conn)
    {
      _conn = conn;
    }

    #region Functions related to Create
    /// <summary>
    /// Inserts one row through the positional SQLInsert text built by
    /// DBConnUtil.PrepareNonQuerySql. Returns true only when exactly one row is affected; any other
    /// count is thrown so it takes the same log-and-return-false path as a database error.
    /// </summary>
    public bool Create(Device_display_readingVO vo)
    {
      if (_conn != null && vo != null)
      {
        try
        {
          // Records dated 1990 or earlier are refused before any SQL runs; for example a default
          // DateTime, whose year is 1, returns false.
          if (vo.Record_time.Year <= 1990)
            return false;

          SQLiteCommand cmd = _conn.CreateCommand();

          // There is no way to set the DATETIME format for the read-in by ADO.NET, 
          // any reason for the readTime must be DATETIME, we must handle it.
          ArrayList param_s = new ArrayList();
          param_s.Clear();
          // The four values must stay in the column order of SQLInsert: device_id, record_time,
          // record_time_mis, data.
          param_s.Add(vo.Device_id);
          param_s.Add(vo.Record_time);
          // Millisecond is 0 to 999, so a time of 08:15:30.250 stores 250 in record_time_mis;
          // GetLastData uses this column as its second sort key.
          param_s.Add(vo.Record_time.Millisecond);
          param_s.Add(vo.Data);
          cmd.CommandText = DBConnUtil.PrepareNonQuerySql(Device_display_readingDAO.SQLInsert, param_s);

          /* return the number of rows affected */
          int rows = cmd.ExecuteNonQuery();
          if (rows == 1)
          {
            return true;
          }

          throw new Exception("Insert failed");
        }
        catch (Exception e)
        {
          logger.Error(e.ToString(), e);
        }

      }

      return false;
    }

    /// <summary>
    /// Inserts with named parameters instead of PrepareNonQuerySql and runs inside the caller's
    /// transaction. Only record_time, device_id and data are written, so record_time_mis is left
    /// unset for these rows. The same year check and exactly-one-row rule as Create apply.
    /// </summary>
    public bool CreateWithMs(Device_display_readingVO vo, SQLiteTransaction trans)
    {
      if (_conn != null && vo != null)
      {
        try
        {
          if (vo.Record_time.Year <= 1990)
            return false;

          var cmd = _conn.CreateCommand();
          var sql = "insert into device_display_reading ([record_time],[device_id],[data]) values (@record_time, @device_id, @data)";
          cmd.CommandText = sql;

          cmd.Parameters.AddWithValue("@record_time", vo.Record_time);
          cmd.Parameters.AddWithValue("@device_id", vo.Device_id);
          cmd.Parameters.AddWithValue("@data", vo.Data);
          // Attaching trans lets the caller commit or roll back this insert together with its
          // other statements.
          cmd.Transaction = trans;

          /* return the number of rows affected */
          int rows = cmd.ExecuteNonQuery();
          if (rows == 1)
          {
            return true;
          }

          throw new Exception("Insert failed");
        }
        catch (Exception e)
        {
          // Besides the log, the message and stack trace are also written to the console.
          logger.Error(e.ToString(), e);
          Console.WriteLine(e.Message);
          Console.WriteLine(e.StackTrace);
        }

      }

      return false;
    }
    #endregion

    #region Functions related to Update
    /// <summary>
    /// Rewrites data for the row matched by device_id and exact record_time. The affected-row count
    /// is ignored, so true is returned whenever the statement runs without error, even when no row
    /// matched.
    /// </summary>
    public bool Update(Device_display_readingVO vo)
    {
      if (_conn != null && vo != null)
      {
        try
        {
          SQLiteCommand cmd = _conn.CreateCommand();

          // Order must match the placeholders in SQLUpdate: data, device_id, record_time.
          ArrayList param_s = new ArrayList();
          param_s.Add(vo.Data);
          param_s.Add(vo.Device_id);
          param_s.Add(vo.Record_time);
          cmd.CommandText = DBConnUtil.PrepareNonQuerySql(Device_display_readingDAO.SQLUpdate, param_s);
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
    #endregion

    #region Functions related to Get
    /// <summary>
    /// Finds a row by device id and record time, where record_time must equal the text formatted to
    /// whole seconds. A time of 08:15:30.250 is searched as 08:15:30, so its milliseconds play no
    /// part in the match. Returns null when nothing matches, the query fails or there is no
    /// connection.
    /// </summary>
    public Device_display_readingVO Get(long id, DateTime record_time)
    {
      Device_display_readingVO vo = null;
      DataTable dt = new DataTable();

      if (_conn != null)
      {
        try
        {
          SQLiteDataAdapter adapter;

          SQLiteCommand command = new SQLiteCommand();
          ArrayList searchCase = new ArrayList();
          searchCase.Clear();
          // The id is a long, so it is appended as plain digits into the fragment.
          searchCase.Add(" device_id = " + id);
          searchCase.Add(string.Format("record_time = '{0}'", record_time.ToString("yyyy-MM-dd HH:mm:ss")));
          var sql = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);
          command.CommandText = sql;
          command.Connection = _conn;

          adapter = new SQLiteDataAdapter(command);
          adapter.Fill(dt);
        }
        catch (Exception e)
        {
          // A failed query is only logged at Debug level; dt stays empty, so the method falls
          // through and returns null.
          logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
        }

        // Only the first returned row is used, even if several rows share this device id and time.
        if (dt.Rows != null && dt.Rows.Count > 0)
        {
          ArrayList result = new ArrayList();
          vo = GetVO(dt.Rows[0]);

          dt.Clear();
          dt.Dispose();
          logger.Debug($"GetVO: Device reading id = {id} and Record Time = {record_time.ToString("yyyy-MM-dd HH:mm:ss")} record retrieved.");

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
    /// Matches rows of any device, because there is no device_id filter, and returns only the first
    /// row the query yields.
    /// </summary>
    public Device_display_readingVO GetByRecordTime(DateTime record_time)
    {
      Device_display_readingVO vo = null;
      DataTable dt = new DataTable();

      if (_conn != null)
      {
        try
        {
          SQLiteDataAdapter adapter;

          SQLiteCommand command = new SQLiteCommand();
          ArrayList searchCase = new ArrayList();
          searchCase.Clear();
          // Minute precision, e.g. 2024-03-01 08:15. The row found is the first one whose
          // record_time text begins with that value.
          searchCase.Add(String.Format("record_time LIKE '{0}%'", record_time.ToString("yyyy-MM-dd HH:mm")));
          // No ordering is passed, so which row comes first when several fall in the same minute
          // depends on SQLite's return order.
          var sql = DBConnUtil.PrepareQuerySql(searchCase, null, TABLE_NAME);
          command.CommandText = sql;
          command.Connection = _conn;

          adapter = new SQLiteDataAdapter(command);
          adapter.Fill(dt);
        }
        catch (Exception e)
        {
          logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
        }

        if (dt.Rows != null && dt.Rows.Count > 0)
        {
          ArrayList result = new ArrayList();
          vo = GetVO(dt.Rows[0]);

          dt.Clear();
          dt.Dispose();
          logger.Debug($"GetVO: Record Time = {record_time.ToString("yyyy-MM-dd HH:mm")} record retrieved.");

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
    /// Returns every row for the device, sorted on record_time through Search. The result is null
    /// both when the device has no rows and when there is no connection.
    /// </summary>
    public ArrayList GetByDeviceID(long id)
    {
      DataTable dt = new DataTable();

      if (_conn != null)
      {
        try
        {
          SQLiteCommand command = new SQLiteCommand();
          ArrayList searchCase = new ArrayList();
          searchCase.Clear();
          searchCase.Add(" device_id = " + id);

          return this.Search(searchCase, "record_time");
        }
        catch (Exception e)
        {
          logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
        }
      }
      else
      {
        logger.Debug("GetVOs Error: no connection or invalid value");
      }

      return null;
    }

    /// <summary>
    /// Both bounds are inclusive and are bound as the strings passed in. The device filter is a
    /// formatted fragment, and the rows are sorted on record_time.
    /// </summary>
    public ArrayList GetByPeriod(long deviceID, string strFormDate, string strToDate)
    {
      DataTable dt = new DataTable();

      if (_conn != null)
      {
        try
        {
          SQLiteCommand command = new SQLiteCommand();
          ArrayList searchCase = new ArrayList();
          searchCase.Clear();
          searchCase.Add("record_time >= @from_date AND record_time <= @to_date ");
          searchCase.Add(String.Format("device_id = {0}", deviceID));
          command.CommandText = DBConnUtil.PrepareQuerySql(searchCase, "record_time", TABLE_NAME);
          // The parameters are added after CommandText is set; they are matched by name when the
          // adapter executes the command.
          command.Parameters.AddWithValue("@from_date", strFormDate);
          command.Parameters.AddWithValue("@to_date", strToDate);
          command.Connection = _conn;

          SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
          adapter.Fill(dt);
          // GetVOs returns null rather than an empty list when no row is in the range.
          return GetVOs(dt);
        }
        catch (Exception e)
        {
          logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
        }
      }
      else
      {
        logger.Debug("GetVOs Error: no connection or invalid value");
      }

      return null;
    }

    /// <summary>
    /// Builds the same device_id filter and record_time ordering as GetByDeviceID, so both return
    /// the same rows.
    /// </summary>
    public ArrayList GetAll(long deviceID)
    {
      DataTable dt = new DataTable();

      if (_conn != null)
      {
        try
        {
          SQLiteCommand command = new SQLiteCommand();
          ArrayList searchCase = new ArrayList();
          searchCase.Clear();
          searchCase.Add(String.Format("device_id = {0}", deviceID));
          return this.Search(searchCase, "record_time"); ;
        }
        catch (Exception e)
        {
          logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
        }
      }
      else
      {
        logger.Debug("GetVOs Error: no connection or invalid value");
      }

      return null;
    }

    /// <summary>
    /// Filters and sorts on the download_time column, using the between-criteria fragment built by
    /// StringHelper, and runs the query on TABLE_NAME through Search.
    /// </summary>
    public ArrayList GetByDownloadPeriod(long deviceID, string strFormDate, string strToDate)
    {
      DataTable dt = new DataTable();

      if (_conn != null)
      {
        try
        {
          SQLiteCommand command = new SQLiteCommand();
          ArrayList searchCase = new ArrayList();
          searchCase.Clear();
          searchCase.Add(StringHelper.PrepareBetweenDateCriteria("download_time", strFormDate, strToDate));
          searchCase.Add(String.Format("device_id = {0}", deviceID));
          return this.Search(searchCase, "download_time asc");
        }
        catch (Exception e)
        {
          logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
        }
      }
      else
      {
        logger.Debug("GetVOs Error: no connection or invalid value");
      }

      return null;
    }

    /// <summary>
    /// Reads min(record_time) for the device from the device_reading table. Returns 1900-01-01 when
    /// there is no connection, the query fails, or the device has no rows.
    /// </summary>
    public DateTime GetFirstRecordTime(long deviceID)
    {
      DateTime dtime = new DateTime(1900, 1, 1);
      DataTable dt = new DataTable();

      if (_conn != null)
      {
        try
        {
          DataTable table = new DataTable();
          SQLiteCommand command = new SQLiteCommand();
          command.CommandText = "SELECT min(record_time) as last_time FROM device_reading WHERE device_reading.device_id=@device_id";
          command.Parameters.AddWithValue("device_id", deviceID);
          command.Connection = _conn;

          SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
          adapter.Fill(table);

          if (table != null && table.Rows.Count != 0)
          {
            DataRow oneDataRow = table.Rows[0];
            // With no matching rows, min() yields NULL, and DBNull.ToString() gives an empty
            // string, so the fallback date is kept.
            if (oneDataRow["last_time"].ToString() != "")
            {
              dtime = Convert.ToDateTime(oneDataRow["last_time"]);
            }
          }
        }
        catch (Exception e)
        {
          logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
        }
      }
      else
      {
        logger.Debug("GetVOs Error: no connection or invalid value");
      }

      return dtime;
    }

    /// <summary>
    /// Returns the newest row for the device, ordering by record_time and then record_time_mis, so
    /// two rows in the same second are ranked by their stored milliseconds. Any error is swallowed
    /// without logging and null is returned.
    /// </summary>
    public Device_display_readingVO GetLastData(long deviceID)
    {
      if (_conn != null)
      {
        try
        {
          DataTable table = new DataTable();
          SQLiteCommand command = new SQLiteCommand();
          command.CommandText = "SELECT * from device_display_reading where device_id = @device_id order by record_time desc, record_time_mis desc limit 1";
          command.Parameters.AddWithValue("device_id", deviceID);
          command.Connection = _conn;

          var adapter = new SQLiteDataAdapter(command);
          adapter.Fill(table);
          if (table != null && table.Rows.Count != 0)
          {
            return GetVO(table.Rows[0]);
          }
        }
        catch
        {
          // pass
        }
      }

      return null;
    }

    /// <summary>
    /// Same pattern as GetFirstRecordTime but takes max(record_time) from device_reading;
    /// 1900-01-01 marks no data, no connection or a failed query.
    /// </summary>
    public DateTime GetLastRecordTime(long deviceID)
    {
      DateTime dtime = new DateTime(1900, 1, 1);
      DataTable dt = new DataTable();

      if (_conn != null)
      {
        try
        {
          DataTable table = new DataTable();
          SQLiteCommand command = new SQLiteCommand();
          command.CommandText = "SELECT max(record_time) as last_time FROM device_reading WHERE device_reading.device_id=@device_id";
          command.Parameters.AddWithValue("device_id", deviceID);
          command.Connection = _conn;

          SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
          adapter.Fill(table);

          if (table != null && table.Rows.Count != 0)
          {
            DataRow oneDataRow = table.Rows[0];
            if (oneDataRow["last_time"].ToString() != "")
            {
              dtime = Convert.ToDateTime(oneDataRow["last_time"]);
            }
          }
        }
        catch (Exception e)
        {
          logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
        }
      }
      else
      {
        logger.Debug("GetVOs Error: no connection or invalid value");
      }

      return dtime;
    }


    /// <summary>
    /// Takes max(download_time) for the device from device_reading, parsing the value as text with
    /// DateTime.Parse under the current culture.
    /// </summary>
    public DateTime GetLastDownloadTime(long deviceID)
    {
      DateTime dtime = new DateTime(1900, 1, 1);
      DataTable dt = new DataTable();

      if (_conn != null)
      {
        try
        {
          DataTable table = new DataTable();
          SQLiteCommand command = new SQLiteCommand();
          command.CommandText = "SELECT max(download_time) as last_time FROM device_reading WHERE device_reading.device_id=@device_id";
          command.Parameters.AddWithValue("device_id", deviceID);
          command.Connection = _conn;

          SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
          adapter.Fill(table);

          if (table != null && table.Rows.Count != 0)
          {
            DataRow oneDataRow = table.Rows[0];
            // A NULL aggregate comes back as DBNull, which is not null but prints as an empty
            // string, so the length check is what keeps the fallback date.
            if (oneDataRow["last_time"] != null && oneDataRow["last_time"].ToString().Length > 0)
            {
              dtime = DateTime.Parse(oneDataRow["last_time"].ToString());
            }
          }
        }
        catch (Exception e)
        {
          logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
        }
      }
      else
      {
        logger.Debug("GetVOs Error: no connection or invalid value");
      }

      return dtime;
    }

    /// <summary>
    /// Picks the column by number, so column 3 reads col3_reading; a negative number yields a name
    /// such as col-3_reading. The name is formatted into the SQL because a column name cannot be
    /// bound as a parameter. The range is BETWEEN, so inclusive on both ends.
    /// </summary>
    public void GetByPeriodMaxMin(long deviceID, string strFormDate, string strToDate, int column, ref double max, ref double min)
    {
      string col = "col" + column.ToString() + "_reading";

      if (_conn != null)
      {
        try
        {
          DataTable table = new DataTable();
          SQLiteCommand command = new SQLiteCommand();
          string sql = String.Format("select max({0}) as max_reading, min({1}) as min_reading from device_reading where record_time BETWEEN @from_date AND @to_date and device_id = @device_id ", col, col);
          command.CommandText = sql;
          command.Parameters.AddWithValue("@from_date", strFormDate);
          command.Parameters.AddWithValue("@to_date", strToDate);
          command.Parameters.AddWithValue("@device_id", deviceID);
          command.Connection = _conn;

          SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
          adapter.Fill(table);

          // max and min are only overwritten when the aggregate is not NULL, so with no rows in
          // the range, or on error, the caller's incoming values are kept as they were.
          if (table != null && table.Rows.Count != 0)
          {
            DataRow oneDataRow = table.Rows[0];
            if (oneDataRow["max_reading"] != DBNull.Value)
            {
              max = double.Parse(oneDataRow["max_reading"].ToString());
            }
            if (oneDataRow["min_reading"] != DBNull.Value)
            {
              min = double.Parse(oneDataRow["min_reading"].ToString());
            }
          }
        }
        catch (Exception e)
        {
          logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
        }
      }
      else
      {
        logger.Debug("GetVOs Error: no connection or invalid value");
      }
    }

    /// <summary>
    /// Returns the distinct record_time values in the inclusive range across several devices, read
    /// from device_reading. The result is unordered, and an empty list is returned on no connection
    /// or error.
    /// </summary>
    public List<DateTime> GetDistinctRecordTime(string[] deviceIDArray, string strFormDate, string strToDate)
    {
      List<DateTime> times = new List<DateTime>();
      DataTable dt = new DataTable();

      if (_conn != null)
      {
        try
        {
          DataTable table = new DataTable();
          SQLiteCommand command = new SQLiteCommand();
          string[] idParams = new string[deviceIDArray.Length];
          // One named parameter per id, so three ids produce IN
          // (@device_id0,@device_id1,@device_id2) while each value stays bound rather than
          // formatted into the SQL.
          for (int index = 0; index < deviceIDArray.Length; index++)
          {
            idParams[index] = "@device_id" + index;
            command.Parameters.AddWithValue(idParams[index], deviceIDArray[index]);
          }
          string sql = "select distinct record_time from device_reading where record_time BETWEEN @from_date AND @to_date and device_id in (" + string.Join(",", idParams) + ")";
          command.CommandText = sql;
          command.Parameters.AddWithValue("@from_date", strFormDate);
          command.Parameters.AddWithValue("@to_date", strToDate);
          command.Connection = _conn;

          SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
          adapter.Fill(table);

          if (table != null && table.Rows.Count != 0)
          {
            for (int index = 0; index < table.Rows.Count; index++)
            {
              // Each value is read as text and parsed with DateTime.Parse, so a value that cannot
              // be parsed aborts the loop and leaves only the times already added.
              times.Add(DateTime.Parse(table.Rows[index][0].ToString()));
            }
          }
        }
        catch (Exception e)
        {
          logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
        }
      }
      else
      {
        logger.Debug("GetVOs Error: no connection or invalid value");
      }

      return times;
    }
    #endregion

    #region Functions related to Delete
    /// <summary>
    /// remove records in the device_display_reading table older than {Minutes} minutes away
    /// usually, the device_display_reading table will store the most recent display readings of each device_id.
    /// </summary>
    /// <param name="minutes">The duration between current time and max record time</param> 
    /// <return> <c>true</c> if succeed; <c>false</c> otherwise</return>
    public bool HouseKeep(int minutes)
    {
      // Returns true whenever the delete runs without error, whatever number of rows it removed.
      if (_conn != null)
      {
        try
        {
          var cmd = _conn.CreateCommand();
          // The cutoff is the local time now minus the given minutes, as yyyy-MM-dd HH:mm:ss text;
          // with minutes = 30 at 10:00:00 it deletes rows before 09:30:00. A negative value moves
          // the cutoff into the future.
          cmd.CommandText = $"delete from device_display_reading where record_time < '{DateTime.Now.AddMinutes(-1 * minutes).ToString("yyyy-MM-dd HH:mm:ss")}'";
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
    #endregion

    #region Search Functions
    public ArrayList Search(ArrayList searchCase)
    {
      return this.Search(searchCase, null);
    }

    /// <summary>
    /// A query error is logged and the empty table still goes to GetVOs, so a failed query and a
    /// query with no matches both return null.
    /// </summary>
    public ArrayList Search(ArrayList searchCase, string orderBy)
    {
      DataTable dt = new DataTable();

      if (_conn != null)
      {
        try
        {
          var sql = DBConnUtil.PrepareQuerySql(searchCase, orderBy, TABLE_NAME);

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

        // return result
        return GetVOs(dt);
      }
      else
      {
        logger.Debug("GetVOs Error: no connection or invalid value");
      }

      return null;
    }
    #endregion

    #region Private Functions
    /// <summary>
    /// Convert a DataTable to a list of VOs.
    /// </summary>
    /// <param name="dt">the readings stored in DataTable format</param>
    /// <returns>return null if dataTable is null or with no record, else return a list of VOs.</returns>
    private ArrayList GetVOs(DataTable dt)
    {
      // Returns null instead of an empty list when there are no rows. The table is cleared and
      // disposed once its rows are copied, so callers must not use it afterwards.
      if (dt.Rows != null && dt.Rows.Count > 0)
      {
        ArrayList result = new ArrayList();
        for (int i = 0; i < dt.Rows.Count; i++)
        {
          DataRow row = dt.Rows[i];
          Device_display_readingVO vo = GetVO(row);
          result.Add(vo);
        }

        dt.Clear();
        dt.Dispose();
        return result;
      }

      return null;
    }
    #endregion

    #region Private Functions
    /// <summary>
    /// convert a DataRow to VO
    /// </summary>
    private Device_display_readingVO GetVO(DataRow dataRow)
    {
      // Copies only device_id, record_time and data; record_time_mis is never read into the VO. A
      // device_id outside the int range makes Convert.ToInt32 throw, and a DBNull device_id or
      // record_time throws InvalidCastException. A DBNull data becomes an empty string.
      Device_display_readingVO vo = new Device_display_readingVO();
      vo.Device_id = Convert.ToInt32(dataRow["device_id"]);
      vo.Record_time = Convert.ToDateTime(dataRow["record_time"]);
      vo.Data = Convert.ToString(dataRow["data"]);
      return vo;
    }
    #endregion

    /// <summary>
    /// Returns at most the 256 most recent rows for the device, in oldest-first order.
    /// </summary>
    public List<Device_display_readingVO> GetFFTReading(long device_id)
    {
      var res = new List<Device_display_readingVO>();

      if (_conn != null)
      {
        var cmd = _conn.CreateCommand();
        // The inner query keeps the 256 newest rows, and the outer query sorts them ascending, so
        // the last element is the newest reading; a device with fewer rows gives a shorter list.
        var sql = "select * from (select * from device_display_reading where device_id = @deviceId order by record_time desc limit 256) order by record_time";
        cmd.CommandText = sql;
        cmd.Parameters.AddWithValue("@deviceId", device_id);

        DataTable dataTable = new DataTable();
        var adapter = new SQLiteDataAdapter(cmd);
        adapter.Fill(dataTable);
        
        if (dataTable.Rows != null && dataTable.Rows.Count > 0)
        {
          for (int i = 0; i < dataTable.Rows.Count; i++)
          {
            DataRow row = dataTable.Rows[i];
            var vo = GetVO(row);
            res.Add(vo);
          }

          dataTable.Clear();
          dataTable.Dispose();
        }
      }

      return res;
    }

    /// <summary>
    /// Returns rows strictly after givenTime, newest first. The result is an empty list when there
    /// is no connection or no row matches.
    /// </summary>
    public List<Device_display_readingVO> GetReadingSinceGivenTime(long deviceId, DateTime givenTime, int maxRecord)
    {
      var res = new List<Device_display_readingVO>();

      if (_conn != null)
      {
        var cmd = _conn.CreateCommand();
        var sql = @"select [device_id],[record_time],[record_time_mis],[data] from [device_display_reading] 
                                where [device_id]=@deviceId and [record_time] > @givenTime order by [record_time] desc ";
        cmd.Parameters.AddWithValue("@givenTime", givenTime);
        cmd.Parameters.AddWithValue("@deviceId", deviceId);

        // A maxRecord of zero or less means no limit; a value of 10 returns at most the 10 newest
        // rows after givenTime.
        if (maxRecord > 0)
        {
          sql += " limit @maxRecord ";
          cmd.Parameters.AddWithValue("@maxRecord", maxRecord);
        }

        cmd.CommandText = sql;

        DataTable dataTable = new DataTable();
        var adapter = new SQLiteDataAdapter(cmd);
        adapter.Fill(dataTable);

        if (dataTable.Rows != null && dataTable.Rows.Count > 0)
        {
          for (int i = 0; i < dataTable.Rows.Count; i++)
          {
            DataRow row = dataTable.Rows[i];
            var vo = GetVO(row);
            res.Add(vo);
          }

          dataTable.Clear();
          dataTable.Dispose();
        }
      }

      return res;
    }


    /// <summary>
    /// get the max display reading time
    /// </summary>
    public DateTime GetLastDisplayReadingTime(long deviceID)
    {
      // Unlike GetLastRecordTime, this reads max(record_time) from device_display_reading itself,
      // and keeps the 1900-01-01 fallback when the table has no row for the device or the query
      // fails.
      DateTime dtime = new DateTime(1900, 1, 1);
      DataTable dt = new DataTable();

      if (_conn != null)
      {
        try
        {
          DataTable table = new DataTable();
          SQLiteCommand command = new SQLiteCommand();
          command.CommandText = "SELECT max(record_time) as last_time FROM device_display_reading WHERE device_id=@device_id";
          command.Parameters.AddWithValue("device_id", deviceID);
          command.Connection = _conn;

          SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
          adapter.Fill(table);

          if (table != null && table.Rows.Count != 0)
          {
            DataRow oneDataRow = table.Rows[0];
            if (oneDataRow["last_time"] != null && oneDataRow["last_time"].ToString().Length > 0)
            {
              dtime = DateTime.Parse(oneDataRow["last_time"].ToString());
            }
          }
        }
        catch (Exception e)
        {
          logger.Debug("GetVOs:" + e.Message + "\n" + e.StackTrace);
        }
      }
      else
      {
        logger.Debug("GetVOs Error: no connection or invalid value");
      }

      return dtime;
    }
  }
}

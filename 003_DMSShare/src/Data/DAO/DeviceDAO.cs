/*
 * Reads and writes rows of the SQLite device table through one connection passed in at
 * construction, and turns each result row into a DeviceVO. Writes build ordered value lists that
 * DBConnUtil.PrepareNonQuerySql merges into positional SQL. Lookups either pass WHERE fragments to
 * DBConnUtil.PrepareQuerySql or run fixed joins against device_defination and device_type, then
 * fill a DataTable that GetVO or GetVOs converts. Every public method catches and logs its own
 * exceptions and reports failure as false or null instead of throwing. A null connection makes
 * each method skip all work.
 */
namespace DMSShare.Data.DAO
{
    using DMSShare.Data.VO;
    using DMSShare.Util;
    using log4net;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SQLite;

    /// <summary>
    /// Keeps no state other than the connection. The shown code never opens or closes that
    /// connection, so the caller must have it open before calling any method.
    /// </summary>
    public class DeviceDAO
    {
        private const string TABLE_NAME = "device";
        /// <summary>
        /// The six placeholders follow the order in which Create adds values to its list, so a
        /// column and its value stay paired only if both lists change together.
        /// </summary>
        private const string SQLInsert = "INSERT INTO device ([device_defination_id], [device_alias], [device_status], [device_hardware_id], [device_com_id], [device_setting]) VALUES (?, ?, ?, ?, ?, ?)";
        /// <summary>
        /// The device_id placeholder comes last, which is why Update appends Device_id after the
        /// six column values.
        /// </summary>
        private const string SQLUpdate = "UPDATE device SET  device_defination_id = ?, device_alias = ?, device_status = ?, device_hardware_id = ?, device_com_id = ?, device_setting = ?  WHERE device_id = ?";
        private const string SQLDelete = "DELETE FROM device WHERE [device_id] = ?";
        /// <summary>
        /// The joins replace device_alias in the result with the text "type name - definition name
        /// - alias". VOs built from this query therefore carry that composed label, not the stored
        /// alias, and devices with an empty alias are excluded.
        /// </summary>
        private const string SQLGroup = "SELECT  device.device_id, device.device_defination_id, device_type.device_type_name || ' - ' || device_defination.df_device_name || ' - ' || device.device_alias as device_alias,  device.device_status, device.device_hardware_id, device.device_com_id, device.device_setting  FROM (device INNER JOIN device_defination ON device.device_defination_id = device_defination.df_id)  INNER JOIN device_type ON device_defination.df_device_type = device_type.device_type_id  WHERE device.device_alias <> ''  ORDER BY device_type.device_type_name, device.device_alias ";
        /// <summary>
        /// Selects devices whose alias is still empty for one definition name and one type name.
        /// The first placeholder takes the definition name and the second takes the type name.
        /// </summary>
        private const string SQLSearchValidUpdate = "SELECT  device.device_id, device.device_defination_id, device.device_alias,  device.device_status, device.device_hardware_id, device.device_com_id, device.device_setting  FROM (device  INNER JOIN device_defination ON device.device_defination_id = device_defination.df_id )  INNER JOIN device_type ON device_defination.df_device_type = device_type.device_type_id  WHERE device.device_alias = ''  AND device_defination.df_device_name = ?  AND device_type.device_type_name = ?  ORDER BY device_type.device_type_name, device.device_alias ";
        private SQLiteConnection _conn;
        /// <summary>
        /// Entries are written to the logger obtained for DBConnUtil's type, not a DeviceDAO
        /// logger.
        /// </summary>
        private static ILog logger = LoggerManager.Instance().GetLogger(typeof(DBConnUtil));

        public DeviceDAO(SQLiteConnection conn)
        {
            this._conn = conn;
        }

        /// <summary>
        /// Inserts a device unless one with the same hardware id already exists. It returns true in
        /// both cases, and false only when the connection or vo is null or a step throws.
        /// </summary>
        public bool Create(DeviceVO vo)
        {
            if ((this._conn != null) && (vo != null))
            {
                try
                {
                    SQLiteCommand command = this._conn.CreateCommand();
                    command.CommandText = "select count(*) from device where device_hardware_id = @device_hardware_id";
                    // A null hardware id is counted as an empty string, so a device with no
                    // hardware id matches any earlier one stored with an empty id.
                    command.Parameters.AddWithValue("@device_hardware_id", vo.Device_hardware_id ?? string.Empty);
                    SQLiteDataReader reader = command.ExecuteReader();
                    bool flag = false;
                    if (reader.Read() && (reader.GetInt32(0) != 0))
                    {
                        flag = true;
                    }
                    // The same command object is reused for the insert, so its reader is closed
                    // and its named parameter cleared before the insert text is set.
                    reader.Close();
                    command.Parameters.Clear();
                    if (flag)
                    {
                        // For a duplicate, nothing is written and vo.Device_id keeps whatever
                        // value it had, so callers cannot use the return value alone to tell an
                        // insert from a skip.
                        return true;
                    }
                    ArrayList ri = new ArrayList();
                    ri.Add(vo.Device_defination_id);
                    ri.Add(vo.Device_alias);
                    ri.Add(vo.Device_status);
                    ri.Add(vo.Device_hardware_id);
                    ri.Add(vo.Device_com_id);
                    ri.Add(vo.Device_setting);
                    command.CommandText = DBConnUtil.PrepareNonQuerySql("INSERT INTO device ([device_defination_id], [device_alias], [device_status], [device_hardware_id], [device_com_id], [device_setting]) VALUES (?, ?, ?, ?, ?, ?)", ri);
                    // Any affected-row count other than one is turned into an exception, which the
                    // catch below logs and reports as false.
                    if (command.ExecuteNonQuery() != 1)
                    {
                        throw new Exception("Insert failed");
                    }
                    command = this._conn.CreateCommand();
                    // last_insert_rowid is tracked per connection, so it returns the rowid of the
                    // insert just run on _conn. That value is narrowed to int for Device_id.
                    command.CommandText = "select last_insert_rowid()";
                    vo.Device_id = Convert.ToInt32(command.ExecuteScalar());
                    return true;
                }
                catch (Exception exception)
                {
                    logger.Error(exception.ToString(), exception);
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the device row first, then its rows in the alert, color, email, reading and
        /// user_device tables. It returns false if no device row matches.
        /// </summary>
        public bool Delete(long id)
        {
            if (this._conn != null)
            {
                try
                {
                    SQLiteCommand command = this._conn.CreateCommand();
                    ArrayList ri = new ArrayList();
                    ri.Add(id);
                    command.CommandText = DBConnUtil.PrepareNonQuerySql("DELETE FROM device WHERE [device_id] = ?", ri);
                    // If the id matches no row, the exception skips every dependent delete, so
                    // related rows stay untouched.
                    if (command.ExecuteNonQuery() != 1)
                    {
                        throw new Exception("Delete failed");
                    }
                    // The id is a long, so concatenating it yields a plain number in the SQL. If
                    // any of these deletes throws, the device row and any earlier cleanup stay
                    // deleted and the method still returns false.
                    command.CommandText = "Delete from device_alert where device_id = " + id;
                    command.ExecuteNonQuery();
                    command.CommandText = "Delete from device_color where device_id = " + id;
                    command.ExecuteNonQuery();
                    command.CommandText = "Delete from device_email where device_id = " + id;
                    command.ExecuteNonQuery();
                    command.CommandText = "Delete from device_reading where device_id = " + id;
                    command.ExecuteNonQuery();
                    command.CommandText = "Delete from user_device where ud_device_id = " + id;
                    command.ExecuteNonQuery();
                    return true;
                }
                catch (Exception exception)
                {
                    logger.Error(exception.ToString(), exception);
                }
            }
            return false;
        }

        /// <summary>
        /// Sets device_status to 0 on every row at once. Failures are only logged, and the caller
        /// gets no result.
        /// </summary>
        public void ResetDevice()
        {
            if (this._conn != null)
            {
                try
                {
                    SQLiteCommand command = this._conn.CreateCommand();
                    command.CommandText = "update device set device_status = 0";
                    command.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    logger.Error(exception.ToString(), exception);
                }
            }
        }

        /// <summary>
        /// Writes all six columns for the row matching vo.Device_id. It returns true whenever the
        /// statement runs, including when no row has that id, because the affected-row count is not
        /// checked.
        /// </summary>
        public bool Update(DeviceVO vo)
        {
            if ((this._conn != null) && (vo != null))
            {
                try
                {
                    SQLiteCommand command = this._conn.CreateCommand();
                    ArrayList ri = new ArrayList();
                    ri.Add(vo.Device_defination_id);
                    ri.Add(vo.Device_alias);
                    ri.Add(vo.Device_status);
                    ri.Add(vo.Device_hardware_id);
                    ri.Add(vo.Device_com_id);
                    ri.Add(vo.Device_setting);
                    ri.Add(vo.Device_id);
                    command.CommandText = DBConnUtil.PrepareNonQuerySql("UPDATE device SET  device_defination_id = ?, device_alias = ?, device_status = ?, device_hardware_id = ?, device_com_id = ?, device_setting = ?  WHERE device_id = ?", ri);
                    command.ExecuteNonQuery();
                    return true;
                }
                catch (Exception exception)
                {
                    logger.Error(exception.ToString(), exception);
                }
            }
            return false;
        }

        /// <summary>
        /// Loads one device by id and returns null both when no row matches and when the query
        /// fails, since a failed fill leaves the table empty.
        /// </summary>
        public DeviceVO Get(long id)
        {
            DeviceVO vo = null;
            DataTable dt = new DataTable();
            if (this._conn != null)
            {
                try
                {
                    SQLiteCommand command = new SQLiteCommand();
                    ArrayList searchCase = new ArrayList();
                    searchCase.Clear();
                    // The fragment is passed to DBConnUtil.PrepareQuerySql as a WHERE condition,
                    // for example "device_id = 7" for id 7.
                    searchCase.Add("device_id = " + id);
                    string s = DBConnUtil.PrepareQuerySql(searchCase, null, "device");
                    command.CommandText = s;
                    command.Connection = this._conn;
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(dt);
                }
                catch (Exception exception)
                {
                    logger.Error("Get", exception);
                }
                if ((dt.Rows != null) && (dt.Rows.Count > 0))
                {
                    new ArrayList();
                    // Only the first row is converted. Any further rows are cleared with the
                    // table.
                    vo = this.GetVO(dt.Rows[0]);
                    dt.Clear();
                    dt.Dispose();
                    return vo;
                }
                return null;
            }
            logger.Debug("GetVOs Error: no connection or invalid value");
            return null;
        }

        /// <summary>
        /// Finds the first device with the given hardware id. It returns null when none exists,
        /// when the query fails, or when the connection is missing.
        /// </summary>
        public DeviceVO GetByDeviceHardwareID(string device_hardware_id)
        {
            DeviceVO vo = null;
            DataTable dt = new DataTable();
            if (this._conn != null)
            {
                try
                {
                    SQLiteCommand command = new SQLiteCommand();
                    ArrayList searchCase = new ArrayList();
                    searchCase.Clear();
                    // Each single quote is doubled so the value stays inside the SQL string
                    // literal: a'b becomes 'a''b'. A null id searches for the empty string.
                    searchCase.Add(string.Format("device_hardware_id = '{0}'", (device_hardware_id ?? string.Empty).Replace("'", "''")));
                    string s = DBConnUtil.PrepareQuerySql(searchCase, null, "device");
                    command.CommandText = s;
                    command.Connection = this._conn;
                    new SQLiteDataAdapter(command).Fill(dt);
                }
                catch (Exception exception)
                {
                    logger.Debug("GetVOs:" + exception.Message + "\n" + exception.StackTrace);
                }
                if ((dt.Rows != null) && (dt.Rows.Count > 0))
                {
                    new ArrayList();
                    vo = this.GetVO(dt.Rows[0]);
                    dt.Clear();
                    dt.Dispose();
                    return vo;
                }
                return null;
            }
            logger.Debug("GetVOs Error: no connection or invalid value");
            return null;
        }

        /// <summary>
        /// Returns the unassigned devices, those with an empty alias, for a device type name and a
        /// definition name. The result is null when nothing matches or the query fails.
        /// </summary>
        public ArrayList Get(string df_type, string df_Model)
        {
            DataTable dt = new DataTable();
            if (this._conn != null)
            {
                try
                {
                    SQLiteCommand command = new SQLiteCommand();
                    ArrayList ri = new ArrayList();
                    // The model is added first because the first placeholder compares
                    // df_device_name. The type name fills the second placeholder, which compares
                    // device_type_name.
                    ri.Add(df_Model);
                    ri.Add(df_type);
                    command.CommandText = DBConnUtil.PrepareNonQuerySql("SELECT  device.device_id, device.device_defination_id, device.device_alias,  device.device_status, device.device_hardware_id, device.device_com_id, device.device_setting  FROM (device  INNER JOIN device_defination ON device.device_defination_id = device_defination.df_id )  INNER JOIN device_type ON device_defination.df_device_type = device_type.device_type_id  WHERE device.device_alias = ''  AND device_defination.df_device_name = ?  AND device_type.device_type_name = ?  ORDER BY device_type.device_type_name, device.device_alias ", ri);
                    command.Connection = this._conn;
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(dt);
                }
                catch (Exception exception)
                {
                    logger.Error("Search", exception);
                }
                return this.GetVOs(dt);
            }
            logger.Debug("GetVOs Error: no connection or invalid value");
            return null;
        }

        /// <summary>
        /// Returns the first device with an empty alias and a status of 1, or null. No ordering is
        /// passed, so which row counts as first depends on the query DBConnUtil builds.
        /// </summary>
        public DeviceVO GetUnAssign()
        {
            DeviceVO vo = null;
            DataTable dt = new DataTable();
            if (this._conn != null)
            {
                try
                {
                    SQLiteCommand command = new SQLiteCommand();
                    ArrayList searchCase = new ArrayList();
                    searchCase.Clear();
                    searchCase.Add("device_alias = '' and device_status = 1");
                    string s = DBConnUtil.PrepareQuerySql(searchCase, null, "device");
                    command.CommandText = s;
                    command.Connection = this._conn;
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(dt);
                }
                catch (Exception exception)
                {
                    logger.Debug("GetVOs:" + exception.Message + "\n" + exception.StackTrace);
                }
                if ((dt.Rows != null) && (dt.Rows.Count > 0))
                {
                    new ArrayList();
                    vo = this.GetVO(dt.Rows[0]);
                    dt.Clear();
                    dt.Dispose();
                    return vo;
                }
                return null;
            }
            logger.Debug("GetVOs Error: no connection or invalid value");
            return null;
        }

        public ArrayList Search(ArrayList searchCase)
        {
            return this.Search(searchCase, null);
        }

        /// <summary>
        /// searchCase holds WHERE fragments in the same form as the other lookups use, and orderBy
        /// may be null, as the one-argument overload passes. Query errors are logged and produce
        /// null, the same result as no matches.
        /// </summary>
        public ArrayList Search(ArrayList searchCase, string orderBy)
        {
            DataTable dt = new DataTable();
            if (this._conn != null)
            {
                try
                {
                    string s = DBConnUtil.PrepareQuerySql(searchCase, orderBy, "device");
                    SQLiteCommand command = new SQLiteCommand();
                    command.CommandText = s;
                    command.Connection = this._conn;
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(dt);
                }
                catch (Exception exception)
                {
                    logger.Error("Search", exception);
                }
                return this.GetVOs(dt);
            }
            logger.Debug("GetVOs Error: no connection or invalid value");
            return null;
        }

        /// <summary>
        /// Lists every device that has an alias, sorted by type name and then alias, with each
        /// alias replaced by the composed label described on the query.
        /// </summary>
        public ArrayList SearchGroup()
        {
            DataTable dt = new DataTable();
            if (this._conn != null)
            {
                try
                {
                    string sql = "SELECT  device.device_id, device.device_defination_id, device_type.device_type_name || ' - ' || device_defination.df_device_name || ' - ' || device.device_alias as device_alias,  device.device_status, device.device_hardware_id, device.device_com_id, device.device_setting  FROM (device INNER JOIN device_defination ON device.device_defination_id = device_defination.df_id)  INNER JOIN device_type ON device_defination.df_device_type = device_type.device_type_id  WHERE device.device_alias <> ''  ORDER BY device_type.device_type_name, device.device_alias ";
                    SQLiteCommand command = new SQLiteCommand();
                    command.CommandText = sql;
                    command.Connection = this._conn;
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(dt);
                }
                catch (Exception exception)
                {
                    logger.Error("Search", exception);
                }
                return this.GetVOs(dt);
            }
            logger.Debug("GetVOs Error: no connection or invalid value");
            return null;
        }

        /// <summary>
        /// Converts every row in order and then clears and disposes the table. An empty table gives
        /// null, not an empty list, so callers must check for null.
        /// </summary>
        private ArrayList GetVOs(DataTable dt)
        {
            if ((dt.Rows != null) && (dt.Rows.Count > 0))
            {
                ArrayList list = new ArrayList();
                int count = dt.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    DataRow dataRow = dt.Rows[i];
                    DeviceVO vo = this.GetVO(dataRow);
                    list.Add(vo);
                }
                dt.Clear();
                dt.Dispose();
                return list;
            }
            return null;
        }

        /// <summary>
        /// Integer columns go through Convert.ToInt32, which throws on a DBNull value, while text
        /// columns use ToString, which turns DBNull into an empty string.
        /// </summary>
        private DeviceVO GetVO(DataRow dataRow)
        {
            return new DeviceVO { Device_id = Convert.ToInt32(dataRow["device_id"]), Device_defination_id = Convert.ToInt32(dataRow["device_defination_id"]), Device_alias = dataRow["device_alias"].ToString(), Device_status = Convert.ToInt32(dataRow["device_status"]), Device_hardware_id = dataRow["device_hardware_id"].ToString(), Device_com_id = dataRow["device_com_id"].ToString(), Device_setting = dataRow["device_setting"].ToString() };
        }
    }
}

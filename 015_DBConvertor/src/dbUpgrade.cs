/*
 * Copies the rows of twelve tables from an old SQLite database into a new one whose tables already
 * exist. start opens one connection to each file and keeps them in fields shared by all copy
 * methods. It then runs the copy methods in a fixed order and advances a progress bar after each
 * one. Each copy method reads the old table with select *, picks the columns it needs, and for
 * each row builds an insert on the new connection. PrepareNonQuerySql binds that insert's ?
 * placeholders in order. Three tables are emptied in the new file first; the others receive rows
 * in addition to what the new file already held.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Collections;
using System.Data.SQLite;
using DBConvertor.Properties;

namespace DBConvertor
{
    class dbUpgrade
    {
        /// <summary>
        /// Set by start. Every copy method reads from this connection and writes through
        /// new_connection, so none of them may run before start opens both.
        /// </summary>
        SQLiteConnection old_connection;
        SQLiteConnection new_connection;

        /// <summary>
        /// old_db and new_db are file paths placed straight into the connection strings. Both
        /// connections are closed only after all twelve copies succeed.
        /// </summary>
        public void start(string old_db, string new_db, ProgressBar pb)
        {
            string old_connect = "Data Source=" + old_db;
            string new_connect = "Data Source=" + new_db;

            old_connection = new SQLiteConnection(old_connect);
            old_connection.Open();
            new_connection = new SQLiteConnection(new_connect);
            new_connection.Open();

            // The bar runs from 1 to 13: it starts at 1 and each of the twelve copies adds 1, so
            // it ends exactly at Maximum.
            pb.Maximum = 13;
            pb.Minimum = 1;
            pb.Value = 1;
           
            copy_device();
            pb.Value = pb.Value + 1;
            copy_device_alert();
            pb.Value = pb.Value + 1;
            copy_device_color();
            pb.Value = pb.Value + 1;
            copy_device_email();
            pb.Value = pb.Value + 1;
            copy_device_reading();
            pb.Value = pb.Value + 1;
            copy_custom_chart();
            pb.Value = pb.Value + 1;
            copy_chart_detail();
            pb.Value = pb.Value + 1;
            copy_email();
            pb.Value = pb.Value + 1;
            copy_email_template();
            pb.Value = pb.Value + 1;
            copy_setting();
            pb.Value = pb.Value + 1;
            copy_system_user();
            pb.Value = pb.Value + 1;
            copy_user_device();
            pb.Value = pb.Value + 1;

            old_connection.Close();
            new_connection.Close();
        }

        /// <summary>
        /// The pattern here is shared by all the copy methods. The ? markers in insert_sql are
        /// positional, so the order of array.Add calls must match the column order in the INSERT
        /// text. Adding a column means changing both in step.
        /// </summary>
        void copy_custom_chart()
        {
            string insert_sql = "INSERT INTO custom_chart "
                        + " ([chart_id], [chart_name], [period_from], [period_to], [is_realtime]) VALUES (?, ?, ?, ?, ?)";

            // Columns are read by name, so the old table must have every column listed below.
            // Extra columns in the old table are ignored.
            SQLiteCommand cmd = new SQLiteCommand("select * from custom_chart", old_connection);
            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // A new command per row keeps each row's parameter list separate, because
                // PrepareNonQuerySql appends to cmd.Parameters rather than replacing them.
                SQLiteCommand insert_cmd = new_connection.CreateCommand();
                ArrayList array = new ArrayList();

                array.Add(dr["chart_id"]);
                array.Add(dr["chart_name"]);
                array.Add(dr["period_from"]);
                array.Add(dr["period_to"]);
                array.Add(dr["is_realtime"]);

                // PrepareNonQuerySql returns the SQL text unchanged after binding the parameters,
                // so the assignment sets the text and binds the values in one step.
                insert_cmd.CommandText = PrepareNonQuerySql(insert_cmd, insert_sql, array);
                insert_cmd.ExecuteNonQuery();
            }
            // The reader is closed before the next copy method opens its own reader on
            // old_connection.
            dr.Close();
        }
        void copy_chart_detail()
        {
            string insert_sql = "INSERT INTO chart_detail "
                        + " ([chart_id], [line_number], [parent_line_number], [device_id], [device_column], [axis], [axis_max], [axis_min], [color], [align_zero]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

            SQLiteCommand cmd = new SQLiteCommand("select * from chart_detail", old_connection);
            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                SQLiteCommand insert_cmd = new_connection.CreateCommand();
                ArrayList array = new ArrayList();

                array.Add(dr["chart_id"]);
                array.Add(dr["line_number"]);
                array.Add(dr["parent_line_number"]);
                array.Add(dr["device_id"]);
                array.Add(dr["device_column"]);
                array.Add(dr["axis"]);
                array.Add(dr["axis_max"]);
                array.Add(dr["axis_min"]);
                array.Add(dr["color"]);
                array.Add(dr["align_zero"]);

                insert_cmd.CommandText = PrepareNonQuerySql(insert_cmd, insert_sql, array);
                insert_cmd.ExecuteNonQuery();
            }
            dr.Close();
        }
        void copy_device()
        {
            string insert_sql = "INSERT INTO device "
                        + " ([device_id], [device_defination_id], [device_alias], [device_status], [device_hardware_id], [device_com_id], [device_setting]) VALUES (?, ?, ?, ?, ?, ?, ?)";

            SQLiteCommand cmd = new SQLiteCommand("select * from device", old_connection);
            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                SQLiteCommand insert_cmd = new_connection.CreateCommand();
                ArrayList array = new ArrayList();

                array.Add(dr["device_id"]);
                array.Add(dr["device_defination_id"]);
                array.Add(dr["device_alias"]);
                array.Add(dr["device_status"]);
                array.Add(dr["device_hardware_id"]);
                array.Add(dr["device_com_id"]);
                array.Add(dr["device_setting"]);

                insert_cmd.CommandText = PrepareNonQuerySql(insert_cmd, insert_sql, array);
                insert_cmd.ExecuteNonQuery();
            }
            dr.Close();
        }
        /// <summary>
        /// device_alert has 60 numbered column triples. Listing them by hand would be error-prone,
        /// so the column list and placeholders are built in a loop.
        /// </summary>
        void copy_device_alert()
        {
            string insert_sql = "insert into device_alert ([device_id] {0}) values (? {1})";

            SQLiteCommand cmd = new SQLiteCommand("select * from device_alert", old_connection);
            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                SQLiteCommand insert_cmd = new_connection.CreateCommand();
                ArrayList array = new ArrayList();

                string field = "";
                string v = "";
                array.Add(dr["device_id"]);

                // For i = 0 the loop adds ",[device_col1_min], [device_col1_max],
                // [device_col1_alert]" and ",?, ?, ?". After 60 passes the insert has 1 + 180
                // columns and 181 values, matching the 181 entries in array.
                for (int i = 0; i < 60; i++)
                {
                    field = field + ",[device_col" + (i + 1) + "_min], [device_col" + (i + 1) + "_max], [device_col" + (i + 1) + "_alert]";
                    v += ",?, ?, ?";
                    array.Add(dr["device_col" + (i + 1) + "_min"]);
                    array.Add(dr["device_col" + (i + 1) + "_max"]);
                    array.Add(dr["device_col" + (i + 1) + "_alert"]);
                }

                // insert_sql is overwritten with the expanded text on the first row. On later rows
                // it has no {0} or {1} left, so Format returns it as is. The column list is the
                // same for every row, so each row still gets a matching statement.
                insert_sql = String.Format(insert_sql, field, v);
                insert_cmd.CommandText = PrepareNonQuerySql(insert_cmd, insert_sql, array);
                insert_cmd.ExecuteNonQuery();
            }
            dr.Close();
        }

        /// <summary>
        /// Same scheme as copy_device_alert, but with one colour column per index: 1 + 60 columns
        /// and values.
        /// </summary>
        void copy_device_color()
        {
            string insert_sql = "insert into device_color ([device_id] {0}) values (? {1})";

            // Rows with device_id 0 are not selected, so they never reach the new file.
            SQLiteCommand cmd = new SQLiteCommand("select * from device_color where device_id <> 0", old_connection);
            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                SQLiteCommand insert_cmd = new_connection.CreateCommand();
                ArrayList array = new ArrayList();

                string field = "";
                string v = "";
                array.Add(dr["device_id"]);

                for (int i = 0; i < 60; i++)
                {
                    field = field + ",[device_col" + (i + 1) + "_color]";
                    v += ",? ";
                    array.Add(dr["device_col" + (i + 1) + "_color"]);
                }

                insert_sql = String.Format(insert_sql, field, v);
                insert_cmd.CommandText = PrepareNonQuerySql(insert_cmd, insert_sql, array);
                insert_cmd.ExecuteNonQuery();
            }
            dr.Close();
        }

        void copy_device_email()
        {
            string insert_sql = "INSERT INTO device_email "
                        + " ([device_id], [email_id])  VALUES (?, ?)";

            SQLiteCommand cmd = new SQLiteCommand("select * from device_email", old_connection);
            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                SQLiteCommand insert_cmd = new_connection.CreateCommand();
                ArrayList array = new ArrayList();

                array.Add(dr["device_id"]);
                array.Add(dr["email_id"]);

                insert_cmd.CommandText = PrepareNonQuerySql(insert_cmd, insert_sql, array);
                insert_cmd.ExecuteNonQuery();
            }
            dr.Close();
        }
        /// <summary>
        /// Each row carries three fixed columns plus col1_reading through col60_reading, which is
        /// 63 bound values. The expanded SQL is cached in insert_sql after the first row, in the
        /// same way as in copy_device_alert.
        /// </summary>
        void copy_device_reading()
        {
            string insert_sql = "insert into device_reading ([device_id], [record_time], [download_time] {0}) values (?, ?, ? {1})";

            SQLiteCommand cmd = new SQLiteCommand("select * from device_reading ", old_connection);
            SQLiteDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                SQLiteCommand insert_cmd = new_connection.CreateCommand();
                ArrayList array = new ArrayList();

                string field = "";
                string v = "";

                array.Add(dr["device_id"]);
                array.Add(dr["record_time"]);
                array.Add(dr["download_time"]);

                for (int i = 0; i < 60; i++)
                {
                    field = field + ",[col" + (i + 1) + "_reading]";
                    v += ",? ";
                    array.Add(dr["col" + (i + 1) + "_reading"]);
                }

                insert_sql = String.Format(insert_sql, field, v);
                insert_cmd.CommandText = PrepareNonQuerySql(insert_cmd, insert_sql, array);
                insert_cmd.ExecuteNonQuery();
            }
            dr.Close();


        }
        /// <summary>
        /// Same fixed-column pattern as copy_custom_chart, for the two email columns.
        /// </summary>
        void copy_email()
        {
            string insert_sql = "INSERT INTO email "
            + " ([email_id], [email_address]) VALUES (?, ?)";

            SQLiteCommand cmd = new SQLiteCommand("select * from email", old_connection);
            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                SQLiteCommand insert_cmd = new_connection.CreateCommand();
                ArrayList array = new ArrayList();

                array.Add(dr["email_id"]);
                array.Add(dr["email_address"]);

                insert_cmd.CommandText = PrepareNonQuerySql(insert_cmd, insert_sql, array);
                insert_cmd.ExecuteNonQuery();
            }
            dr.Close();
        }
        void copy_email_template()
        {
            // The new file's own email_template rows are deleted first, so afterwards the table
            // holds only the old rows. The same holds for setting and system_user below.
            SQLiteCommand cmd_del = new_connection.CreateCommand();
            cmd_del.CommandText = "delete from email_template";
            cmd_del.ExecuteNonQuery();

            string insert_sql = "INSERT INTO email_template "
            + " ([email_language], [email_title], [email_max_alert], [email_min_alert], [email_no_alert]) VALUES (?, ?, ?, ?, ?)";

            SQLiteCommand cmd = new SQLiteCommand("select * from email_template", old_connection);
            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                SQLiteCommand insert_cmd = new_connection.CreateCommand();
                ArrayList array = new ArrayList();

                array.Add(dr["email_language"]);
                array.Add(dr["email_title"]);
                array.Add(dr["email_max_alert"]);
                array.Add(dr["email_min_alert"]);
                array.Add(dr["email_no_alert"]);

                insert_cmd.CommandText = PrepareNonQuerySql(insert_cmd, insert_sql, array);
                insert_cmd.ExecuteNonQuery();
            }
            dr.Close();
        }
        void copy_setting()
        {
            SQLiteCommand cmd_del = new_connection.CreateCommand();
            cmd_del.CommandText = "delete from setting";
            cmd_del.ExecuteNonQuery();

            string insert_sql = "INSERT INTO setting "
            + " ([setting_name], [setting_value]) VALUES (?, ?)";

            SQLiteCommand cmd = new SQLiteCommand("select * from setting", old_connection);
            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                SQLiteCommand insert_cmd = new_connection.CreateCommand();
                ArrayList array = new ArrayList();

                array.Add(dr["setting_name"]);
                array.Add(dr["setting_value"]);

                insert_cmd.CommandText = PrepareNonQuerySql(insert_cmd, insert_sql, array);
                insert_cmd.ExecuteNonQuery();
            }
            dr.Close();
        }
        /// <summary>
        /// su_password and su_expire_date are copied like any other value. A DateTime is stored as
        /// text by PrepareNonQuerySql's DateTime branch.
        /// </summary>
        void copy_system_user()
        {
            SQLiteCommand cmd_del = new_connection.CreateCommand();
            cmd_del.CommandText = "delete from system_user";
            cmd_del.ExecuteNonQuery();

            string insert_sql = "INSERT INTO system_user "
                        + " ([su_id], [su_login_name], [su_password], [su_fullname], [su_expire_date], [su_active], [su_user_manage], [su_device_manage]) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";

            SQLiteCommand cmd = new SQLiteCommand("select * from system_user", old_connection);
            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                SQLiteCommand insert_cmd = new_connection.CreateCommand();
                ArrayList array = new ArrayList();

                array.Add(dr["su_id"]);
                array.Add(dr["su_login_name"]);
                array.Add(dr["su_password"]);
                array.Add(dr["su_fullname"]);
                array.Add(dr["su_expire_date"]);
                array.Add(dr["su_active"]);
                array.Add(dr["su_user_manage"]);
                array.Add(dr["su_device_manage"]);

                insert_cmd.CommandText = PrepareNonQuerySql(insert_cmd, insert_sql, array);
                insert_cmd.ExecuteNonQuery();
            }
            dr.Close();
        }
        /// <summary>
        /// Copied last, after system_user and device, and with no clearing of the target table.
        /// </summary>
        void copy_user_device()
        {
            string insert_sql = "INSERT INTO user_device"
                        + " ([ud_user_id], [ud_device_id]) VALUES (?, ?)";

            SQLiteCommand cmd = new SQLiteCommand("select * from user_device", old_connection);
            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                SQLiteCommand insert_cmd = new_connection.CreateCommand();
                ArrayList array = new ArrayList();

                array.Add(dr["ud_user_id"]);
                array.Add(dr["ud_device_id"]);

                insert_cmd.CommandText = PrepareNonQuerySql(insert_cmd, insert_sql, array);
                insert_cmd.ExecuteNonQuery();
            }
            dr.Close();
        }


        //========================
        private string PrepareNonQuerySql(SQLiteCommand cmd, string sql, ArrayList al)
        {
            // Turns each entry of al into a positional SQLiteParameter appended to cmd, in list
            // order, and returns sql unchanged. Any exception during conversion makes it return
            // null instead of the text.
            try
            {
                for (int iIndex = 0; iIndex < al.Count; iIndex++)
                {
                    object value;
                    // A null entry is sent as an empty string. Database nulls arrive as DBNull
                    // and are sent as a database null.
                    if (al[iIndex] == null) {
                        value = "";
                    }
                    else if (al[iIndex].GetType() == typeof(byte)
                        || al[iIndex].GetType() == typeof(Int32)
                        || al[iIndex].GetType() == typeof(Int16)
                        || al[iIndex].GetType() == typeof(Int64)
                        )
                    {
                        // Integer types up to Int64 and byte are bound as they are.
                        value = al[iIndex];
                    }
                    else if (al[iIndex].GetType() == typeof(DateTime))
                    {
                        // DateTime becomes seconds-precision text in invariant culture. For
                        // example, 14:05:09.250 is stored as 14:05:09, and the milliseconds are
                        // dropped.
                        value = ToSqlString((DateTime)al[iIndex]);
                    }
                    else if(al[iIndex] is DBNull || al[iIndex].ToString() == "NULL"){
                        // Besides DBNull, any value whose text is exactly "NULL", such as a stored
                        // string "NULL", is bound as a database null.
                        value = DBNull.Value;
                    }
                    else if (al[iIndex].GetType() == typeof(bool))
                    {
                        // Booleans are stored as 1 or 0.
                        if (Convert.ToBoolean(al[iIndex]))
                        {
                            value = 1;
                        }
                        else
                        {
                            value = 0;
                        }
                    }
                    else if (al[iIndex].GetType() == typeof(Single) || al[iIndex].GetType() == typeof(double))
                    {
                        // The value is formatted with the thread's current culture, not the form's
                        // culture field. Commas are then turned into dots so the invariant parse
                        // accepts it: under de-DE, 3.5f prints as "3,5", becomes "3.5" and parses
                        // to 3.5.
                        value = Double.Parse(decimalWrapper(al[iIndex].ToString()), CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // Everything else, including strings and decimal, is bound as its ToString
                        // text.
                        value = al[iIndex].ToString();
                    }

                    // The parameter has no name, so it binds to the next ? in order of addition.
                    SQLiteParameter parameter = new SQLiteParameter();
                    parameter.Value = value;
                    cmd.Parameters.Add(parameter);
                }
                return sql;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Formats dt as "yyyy-MM-dd HH:mm:ss", with ".fff" milliseconds appended when
        /// showMilliseconds is true. Invariant culture keeps the separators fixed whatever the
        /// machine's locale.
        /// </summary>
        public static string ToSqlString(DateTime dt, bool showMilliseconds)
        {
            String strFormatDt = "";
            if (!showMilliseconds)
            {
                strFormatDt = dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            else
            {
                strFormatDt = dt.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
            return strFormatDt;
        }

        /// <summary>
        /// Seconds-precision form used by PrepareNonQuerySql.
        /// </summary>
        public static string ToSqlString(DateTime dt)
        {
            return ToSqlString(dt, false);
        }

        /// <summary>
        /// Formats value with the current culture before the comma-to-dot swap. A de-DE "2,25"
        /// becomes "2.25".
        /// </summary>
        public static string  decimalWrapper(double value)
        {
            return decimalWrapper(value.ToString());
	    }
	
	    /// <summary>
	    /// Replaces every comma, so text with thousands separators, such as "1,234.5", becomes
	    /// "1.234.5". That no longer parses as a number.
	    /// </summary>
	    public static string decimalWrapper(string value)
        {
            return value.Replace(',', '.');
	    }
    }
}

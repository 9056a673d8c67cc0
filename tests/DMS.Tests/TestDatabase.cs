using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using DMSShare.Data;
using DMSShare.Util;

namespace DMS.Tests
{
    // What the client-side tests share: a fresh database from db/DMS.sql that every form opens
    // through DBConnUtil's one static connection string, SQL on it, and the forms' own members.
    internal static class TestDatabase
    {
        // The repository's root, the first folder above the test binaries that holds db/DMS.sql.
        public static string Root()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "db", "DMS.sql")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        public static SQLiteConnection UseNewDatabase()
        {
            DBConnUtil.connectionString = "Data Source=" + Path.GetTempFileName();
            SQLiteConnection conn = new SQLiteConnection(DBConnUtil.connectionString);
            conn.Open();
            Sql(conn, File.ReadAllText(Path.Combine(Root(), "db", "DMS.sql")));
            // The units the client takes from this database's settings at start (other tests
            // change them).
            GlobalVar.TemperatureUnit = "c";
            GlobalVar.AirPressureUnit = "hPa";
            return conn;
        }

        // The SQL with its ? parameters taking the values, in order.
        public static object Sql(SQLiteConnection conn, string sql, params object[] values)
        {
            using (SQLiteCommand cmd = ServerFixture.Command(sql, conn, values))
                return cmd.ExecuteScalar();
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }
    }
}

/*
 * Checks the database that the build places under out. The config.ini of each program, resolved
 * from that program's own folder, must lead both programs to the same file, and that file must
 * hold the start rows. Each device definition's column names must also map to separate columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;
using Xunit;

namespace DMS.Tests
{
    /// <summary>The database the build makes (out/DMS.sqlite from db/DMS.sql) and each program's config.ini.</summary>
    public class DataTests
    {
        /// <summary>
        /// Resolved three folders above the test binaries' base directory and made a full path, so
        /// each program's folder can be joined to it.
        /// </summary>
        static readonly string Out = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../out"));

        // Opens the database that a program's config.ini names, resolved from that program's folder.
        static SQLiteConnection Open(string program)
        {
            string dir = Path.Combine(Out, program);
            var cs = new SQLiteConnectionStringBuilder(new ini(Path.Combine(dir, "config.ini")).IniReadValue("Database", "Value"));
            // A relative Data Source is joined to the program's folder, as the program would
            // resolve it, rather than to the test's current directory; Path.Combine keeps a rooted
            // Data Source unchanged.
            cs.DataSource = Path.Combine(dir, cs.DataSource);
            var conn = new SQLiteConnection(cs.ConnectionString);
            conn.Open();
            return conn;
        }

        [Fact]
        public void BothProgramsReachTheBuiltDatabaseAndItsStartRows()
        {
            using (var client = Open("DeviceClient"))
            using (var server = Open("DeviceServer"))
            {
                // Full paths are compared, so two different relative settings that lead to the
                // same file still pass.
                Assert.Equal(Path.GetFullPath(client.FileName), Path.GetFullPath(server.FileName));
                Assert.Equal("en-US", new SettingDAO(server).Get("language").Setting_value);
                Assert.NotNull(new Device_colorDAO(client).Get(0));
                // The add-device dialog lists the groups by name and selects index (id - 1).
                ArrayList types = new Device_typeDAO(client).Search(new ArrayList(), "device_type_name");
                // Name order must give ids 1, 2, 3 and so on; for example, the third group by name
                // must have id 3, or the dialog would select another group.
                for (int i = 0; i < types.Count; i++)
                    Assert.Equal(i + 1, ((Device_typeVO)types[i]).Device_type_id);
            }
        }

        [Fact]
        public void EachDefinitionsColumnNamesMapToColumnsOfTheirOwn()
        {
            using (var conn = Open("DeviceClient"))
            {
                var dao = new Device_definationDAO(conn);
                // Definitions 1 through 29 are checked, each against its own ColumnWrapper.
                for (long id = 1; id <= 29; id++)
                {
                    Device_definationVO def = dao.Get(id);
                    var wrapper = new ColumnWrapper(id);
                    var columns = new HashSet<int>();
                    // The loop stops at the first empty name. HashSet.Add returns false when two
                    // names map to one column, and the message then gives the definition id and
                    // the clashing name.
                    for (int i = 1; def.getColumnName(i) != ""; i++)
                        Assert.True(columns.Add(wrapper.getColumn(def.getColumnName(i))), id + ": " + def.getColumnName(i));
                }
            }
        }
    }
}

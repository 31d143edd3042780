using System;
using System.Data.Common;
using System.IO;
using DorraNia;
using Xunit;

// The program keeps one static connection (SQLDB), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Fresh copies of the built DRABEZO.db, connected through the program's own SQLDB the way
    /// the program connects (Properties.Settings.LOCALDB). Tests.dll.config is the program's
    /// App.config, so every OpenExeConfiguration(None) in the code reads the shipped settings.
    /// </summary>
    public static class Harness
    {
        /// <summary>The program folder of the same build (out/ or out/TAG/).</summary>
        public static readonly string ProgramDir = FindProgramDir();

        private static string FindProgramDir()
        {
            foreach (System.Reflection.AssemblyMetadataAttribute a in typeof(Harness).Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyMetadataAttribute), false))
                if (a.Key == "ProgramDir")
                    return a.Value.Replace('\\', '/');
            throw new InvalidOperationException("ProgramDir missing");
        }

        /// <summary>Copies the shipped database to a temporary file and connects SQLDB to it.</summary>
        public static string FreshDb()
        {
            string db = Path.Combine(Path.GetTempPath(), "drabezo-test-" + Guid.NewGuid().ToString("N") + ".db");
            File.Copy(Path.Combine(ProgramDir, "DRABEZO.db"), db);
            if (SQLDB.conn != null)
                SQLDB.conn.Close();
            SQLDB.conn = null;
            DorraNia.Properties.Settings.Default.LOCALDB = "Data Source=" + db;
            SQLDB.ConnectionDatabase();
            return db;
        }

        /// <summary>Runs SQL with @p0, @p1, … bound to values, on a command of its own.</summary>
        public static int Exec(string sql, params object[] values)
        {
            using (DbCommand cmd = Command(sql, values))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>The first column of the first row, or null.</summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (DbCommand cmd = Command(sql, values))
                return cmd.ExecuteScalar();
        }

        private static DbCommand Command(string sql, object[] values)
        {
            DbCommand cmd = SQLDB.conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = values[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }
    }
}

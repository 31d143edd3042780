/*
 * Manages one shared database connection and one shared command for the whole program, choosing
 * SQL Server or SQLite from the application's configuration. ConnectionDatabase must run first; it
 * creates both objects and sets mode, which the typed AddParameter overload reads to pick the
 * matching provider types. Callers get the command from GetCmd, which empties its parameter list,
 * so they should call it before adding parameters.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Windows.Forms;

namespace DorraNia
{
    public static class SQLDB
    {
        /// <summary>
        /// Null until ConnectionDatabase runs; ReConnect calls Close on it without a null check.
        /// </summary>
        public static DbConnection conn = null;
        public static DbCommand cmd = null;
        public static int mode = 0; // 데이터베이스 모드(0: MSSQL, 1: SQLite)

        /// <summary>
        /// Loaded once when the class is first used, so every later read of TYPE and DBCONN sees
        /// those loaded values.
        /// </summary>
        public static System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        // 데이터베이스에 연결합니다.
        public static bool ConnectionDatabase()
        {
            // 이미 연결된 경우 true를 반환합니다.
            if (conn != null)
            {
                // An open connection is reused as is, so a changed TYPE only applies after the
                // connection is closed.
                if (conn.State == System.Data.ConnectionState.Open)
                    return true;
            }
            // 데이터베이스 타입이 MSSQL인 경우
            if (System.Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value.ToString()) == 2)
            {
                // Only TYPE 2 selects SQL Server; any other number, such as 0 or 1, falls to
                // SQLite.
                conn = new SqlConnection(config.AppSettings.Settings["DBCONN"].Value);
                cmd = new SqlCommand();
                mode = 0;
            }
            else // 데이터베이스 타입이 SQLite인 경우
            {
                conn = new SQLiteConnection(Properties.Settings.Default.LOCALDB);
                cmd = new SQLiteCommand();
                mode = 1;
            }

            cmd.Connection = conn;
            // Open has no try here, so a connection failure surfaces as an exception to the
            // caller.
            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            else
                return false;

            return true;
        }

        // 데이터베이스에 다시 연결합니다.
        public static void ReConnect()
        {
            // After Close, ConnectionDatabase sees a closed state and builds a new connection and
            // command.
            conn.Close();
            ConnectionDatabase();
        }

        // 데이터베이스 연결 상태를 확인하고 연결합니다.
        public static bool DBOpen()
        {
            try
            {
                if (conn != null)
                {
                    // Reopens the existing connection without rebuilding it; any Open exception is
                    // caught and reported as false.
                    if (conn.State != System.Data.ConnectionState.Open)
                        conn.Open();
                }
                else
                {
                    MessageBox.Show("데이터베이스에 연결할 수 없습니다.");
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("데이터베이스에 연결할 수 없습니다.");
                return false;
            }

            return true;
        }

        // 쿼리 파라미터 SET
        public static void AddParameter(string value, int dataType)
        {
            // dataType 0 adds a text parameter and 1 an integer; any other dataType or mode adds
            // nothing.
            if (mode == 0)
            {
                // SQLServer
                if (dataType == 0)
                    ((SqlCommand)cmd).Parameters.Add(value, System.Data.SqlDbType.NVarChar);
                else if (dataType == 1)
                    ((SqlCommand)cmd).Parameters.Add(value, System.Data.SqlDbType.Int);
            }
            else if (mode == 1)
            {
                // SQLite
                if (dataType == 0)
                    ((SQLiteCommand)cmd).Parameters.Add(value, System.Data.DbType.String);
                else if (dataType == 1)
                    ((SQLiteCommand)cmd).Parameters.Add(value, System.Data.DbType.Int32);
            }
        }

        // 문자열 파라미터 SET
        public static void AddParameter(string value)
        {
            AddParameter(value, 0);
        }

        // DbType으로 파라미터 SET
        public static void AddParameter(string value, System.Data.DbType dbType)
        {
            // CreateParameter comes from the current command, so this works under either provider.
            DbParameter param = cmd.CreateParameter();
            param.ParameterName = value;
            param.DbType = dbType;
            cmd.Parameters.Add(param);
        }

        // 파라미터를 초기화한 Command를 반환합니다.
        public static DbCommand GetCmd()
        {
            cmd.Parameters.Clear();
            return cmd;
        }
    }
}

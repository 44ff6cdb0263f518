using System;
using System.Configuration;
using DBLibrary;
using MySqlConnector;

namespace Tests
{
    /// <summary>Points DatabaseHelper at the MariaDB that the test script started (port in DB_PORT),
    /// and runs the tests' own statements there with their values bound in order to @0, @1, ...</summary>
    static class Db
    {
        static string Port { get { return Environment.GetEnvironmentVariable("DB_PORT") ?? "33306"; } }

        public static void Connect()
        {
            DatabaseHelper.initial("127.0.0.1:" + Port);
        }

        /// <summary>The first column of the statement's first row.</summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (var conn = Open())
                return Command(conn, sql, values).ExecuteScalar();
        }

        /// <summary>The rows the statement changed.</summary>
        public static int Exec(string sql, params object[] values)
        {
            using (var conn = Open())
                return Command(conn, sql, values).ExecuteNonQuery();
        }

        static MySqlConnection Open()
        {
            var conn = new MySqlConnection(new MySqlConnectionStringBuilder
            {
                Server = "127.0.0.1",
                Port = uint.Parse(Port),
                UserID = ConfigurationManager.AppSettings["DbUser"],
                Password = ConfigurationManager.AppSettings["DbPassword"],
                Database = ConfigurationManager.AppSettings["DbName"],
                CharacterSet = "utf8mb4",
            }.ConnectionString);
            conn.Open();
            return conn;
        }

        static MySqlCommand Command(MySqlConnection conn, string sql, object[] values)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@" + i, values[i] ?? DBNull.Value);
            return cmd;
        }
    }
}

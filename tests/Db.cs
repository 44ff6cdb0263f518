using System;
using DBLibrary;

namespace Tests
{
    /// <summary>Points DatabaseHelper at the MariaDB that the test script started (port in DB_PORT).</summary>
    static class Db
    {
        public static void Connect()
        {
            DatabaseHelper.initial("127.0.0.1:" + (Environment.GetEnvironmentVariable("DB_PORT") ?? "33306"));
        }
    }
}

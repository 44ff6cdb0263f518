using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace DBLibrary
{
    /// <summary>
    /// The data service behind every DAO: a MariaDB database reached at the address that the
    /// login form or a franchiser's IP gives (host or host:port). User, password and database
    /// name come from the program's config (appSettings DbUser, DbPassword, DbName).
    /// A T-SQL "exec [dbo.]Name args" runs as "CALL Name(args)", and so does "Name args", which
    /// T-SQL takes as a procedure call when it opens the batch (SystemDao's cache check and
    /// UserInfoDAO's CRMpGet_PopedomOIDByID send it so); values handed beside the text bind in order
    /// to the procedure's parameters after those the text names. Other statements run as they are.
    /// A procedure that gives a result code, as a T-SQL procedure's RETURN does, declares it as its
    /// last parameter, OUT RETURN_VALUE INT: the caller binds no value to it, and ExecSql gives that
    /// code instead of the rows changed.
    /// </summary>
    public static class DatabaseHelper
    {
        private static string connectionString;
        private const string ReturnValue = "RETURN_VALUE";
        private static readonly Dictionary<string, List<string>> procedureParameters = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public static void initial(string address)
        {
            string host = address, port = "3306";
            int colon = address.LastIndexOf(':');
            if (colon > 0)
            {
                host = address.Substring(0, colon);
                port = address.Substring(colon + 1);
            }
            var builder = new MySqlConnectionStringBuilder
            {
                Server = host.Trim(),
                Port = uint.Parse(port.Trim()),
                UserID = Setting("DbUser", "crm"),
                Password = Setting("DbPassword", "crm"),
                Database = Setting("DbName", "dbo"),
                CharacterSet = "utf8mb4",
                AllowUserVariables = true,
                ConvertZeroDateTime = true,
            };
            lock (procedureParameters)
            {
                connectionString = builder.ConnectionString;
                procedureParameters.Clear();
            }
        }

        private static string Setting(string key, string fallback)
        {
            return ConfigurationManager.AppSettings[key] ?? fallback;
        }

        /// <summary>Every result set of the statement as a table, in order; null when it fails.</summary>
        public static DataSet GetTableNoName(string sql)
        {
            return GetTableNoName(sql, new object[0]);
        }

        public static DataSet GetTableNoName(string sql, params object[] values)
        {
            try
            {
                using (var conn = Open())
                using (var cmd = BuildCommand(conn, sql, values))
                {
                    var ds = new DataSet();
                    new MySqlDataAdapter(cmd).Fill(ds);
                    return ds;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static DataSet GetTableNoNameCompressOnce(string sql)
        {
            return GetTableNoName(sql);
        }

        public static object ExecuteScalar(string sql)
        {
            return ExecuteScalar(sql, new object[0]);
        }

        public static object ExecuteScalar(string sql, params object[] values)
        {
            using (var conn = Open())
            using (var cmd = BuildCommand(conn, sql, values))
            {
                return cmd.ExecuteScalar();
            }
        }

        public static int ExecSql(string sql)
        {
            return ExecSql(sql, new object[0]);
        }

        public static int ExecSql(string sql, params object[] values)
        {
            using (var conn = Open())
            using (var cmd = BuildCommand(conn, sql, values))
            {
                int rows = cmd.ExecuteNonQuery();
                if (!cmd.CommandText.EndsWith("@" + ReturnValue + ")"))
                    return rows;
                cmd.CommandText = "SELECT @" + ReturnValue;
                cmd.Parameters.Clear();
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        private static MySqlConnection Open()
        {
            var conn = new MySqlConnection(connectionString);
            conn.Open();
            return conn;
        }

        private static readonly Regex execPattern = new Regex(@"^\s*(?:exec(?:ute)?\s+|(?!(?:select|insert|update|delete|call|create|drop|alter|set|with|show|truncate|replace|begin|declare|use|grant|if)\b))((?:\[?\w+\]?\.)?\[?\w+\]?)(.*?)[\s;]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex argPattern = new Regex(@"\G\s*(?:@(\w+)\s*=\s*)?(N?'(?:[^']|'')*'|[^,]*?)\s*(?:,|$)", RegexOptions.Singleline);

        private static MySqlCommand BuildCommand(MySqlConnection conn, string sql, object[] given)
        {
            var cmd = conn.CreateCommand();
            Match exec = execPattern.Match(sql);
            if (!exec.Success)
            {
                cmd.CommandText = sql;
                return cmd;
            }
            string name = exec.Groups[1].Value.Replace("[", "").Replace("]", "");
            string procedure = name.Substring(name.LastIndexOf('.') + 1);
            List<string> parameters = ParametersOf(conn, procedure);
            bool returns = parameters.Count > 0 && string.Equals(parameters[parameters.Count - 1], ReturnValue, StringComparison.OrdinalIgnoreCase);
            if (returns)
                parameters = parameters.GetRange(0, parameters.Count - 1);
            var values = new object[parameters.Count];
            int position = 0;
            string args = exec.Groups[2].Value.Trim();
            for (Match arg = argPattern.Match(args); args.Length > 0 && arg.Success && arg.Length > 0; arg = arg.NextMatch())
            {
                int index = arg.Groups[1].Success ? parameters.FindIndex(p => string.Equals(p, arg.Groups[1].Value, StringComparison.OrdinalIgnoreCase)) : position++;
                if (index < 0 || index >= parameters.Count)
                    throw new ArgumentException("Procedure " + procedure + " has no parameter for " + arg.Value.Trim());
                values[index] = Literal(arg.Groups[2].Value);
                if (arg.Index + arg.Length >= args.Length) break;
            }
            foreach (object value in given)
            {
                if (position >= parameters.Count)
                    throw new ArgumentException("Procedure " + procedure + " takes " + parameters.Count + " values");
                values[position++] = value;
            }
            var text = new StringBuilder("CALL ").Append(procedure).Append('(');
            for (int i = 0; i < values.Length; i++)
            {
                text.Append(i == 0 ? "@p" : ",@p").Append(i);
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            if (returns)
                text.Append(values.Length == 0 ? "@" : ",@").Append(ReturnValue);
            cmd.CommandText = text.Append(')').ToString();
            return cmd;
        }

        /// <summary>A T-SQL literal argument: a quoted string (N'...' too), NULL, or a number as written.</summary>
        private static object Literal(string value)
        {
            value = value.Trim();
            if (value.StartsWith("N'", StringComparison.OrdinalIgnoreCase)) value = value.Substring(1);
            if (value.Length >= 2 && value[0] == '\'' && value[value.Length - 1] == '\'')
                return value.Substring(1, value.Length - 2).Replace("''", "'");
            if (value.Length == 0 || string.Equals(value, "null", StringComparison.OrdinalIgnoreCase)) return null;
            return value;
        }

        private static List<string> ParametersOf(MySqlConnection conn, string procedure)
        {
            lock (procedureParameters)
            {
                List<string> names;
                if (procedureParameters.TryGetValue(procedure, out names)) return names;
                names = new List<string>();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION";
                    cmd.Parameters.AddWithValue("@name", procedure);
                    using (var reader = cmd.ExecuteReader())
                        while (reader.Read()) names.Add(reader.GetString(0));
                }
                procedureParameters[procedure] = names;
                return names;
            }
        }
    }
}

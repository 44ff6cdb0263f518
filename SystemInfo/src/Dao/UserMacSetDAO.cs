/*
 * Reads and replaces the MAC address stored for a login name through two stored procedures. Each
 * method returns the first result table, or null when that table has no rows. Both quote their
 * arguments after EscapeSql doubles single quotes.
 */
using System;
using System.Text;
using DBLibrary;
using SystemInfo.Model;
using FlexGUI.Common;
using System.Data;

namespace SystemInfo.Dao
{
    class UserMacSetDAO
    {
        /// <summary>
        /// 查询本地计算机以前使用的MAC地址
        /// </summary>
        /// <param name="loginName"></param>
        /// <returns></returns>
        public static DataTable QueryUserOldMacAddress(string loginName)
        {
            DataTable dt = new DataTable();

            StringBuilder sbSql = new StringBuilder();

            sbSql.AppendFormat("exec CRMpGet_OldMacAddressByLoginName2 '{0}'", EscapeSql(loginName));

            dt = DatabaseHelper.GetTableNoName(sbSql.ToString()).Tables[0];

            // An empty first table is reported as null, so callers must test for null rather than
            // for zero rows.
            if (dt == null || dt.Rows.Count == 0)
            {
                dt = null; return null;
            }
            else return dt;
        }
        /// <summary>
        /// 替换MAC地址
        /// </summary>
        /// <returns></returns>
        public static DataTable UpdateLoginMacAddress(string loginName, string NewMACStr)
        {
            DataTable dt = new DataTable();

            StringBuilder sbSql = new StringBuilder();

            // The login name comes first and the new MAC text second, matching the procedure's
            // positional parameters.
            sbSql.AppendFormat("exec CRM_FranchiserMAC_Update '{0}','{1}'", EscapeSql(loginName), EscapeSql(NewMACStr));

            dt = DatabaseHelper.GetTableNoName(sbSql.ToString()).Tables[0];

            if (dt == null || dt.Rows.Count == 0)
            {
                dt = null; return null;
            }
            else return dt;
        }

        /// <summary>
        /// Null becomes an empty string and each ' becomes '', which keeps the value inside its
        /// quoted literal.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}

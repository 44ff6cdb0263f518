/*
 * Reads and updates system parameter records through stored procedures. GetSystemParm runs a query
 * procedure with the current user's ObjectID and turns each row of the first result table into a
 * SystemParmInfo through BuildSystemParm. SystemParmEdit sends one parameter's ObjectID,
 * InstallValue and DefaultValue to an update procedure and returns the scalar it yields, parsed as
 * a long.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using DBLibrary;
using CommonUI.Model;
using CommonUI.Authorization;

namespace SystemInfo.Dao
{
    public class SystemParm    
    {
        /// <summary>
        /// 取出系统参数
        /// </summary>
        /// <returns>系统参数列表</returns>
        internal static List<SystemParmInfo> GetSystemParm()
        {
            List<SystemParmInfo> SystemParmList = new List<SystemParmInfo>();
            StringBuilder strSQL = new StringBuilder();
            // The current user's ObjectID is formatted directly into the command text as the
            // procedure's only argument.
            strSQL.AppendFormat("exec CRM_SystemParm_GL {0}", AuthHelper.currentUser.ObjectID);
            DataSet ds = DatabaseHelper.GetTableNoName(strSQL.ToString());
            // A null DataSet or an empty first table gives an empty list, never null.
            if (ds != null && ds.Tables[0].Rows.Count != 0)
            {
                foreach (DataRow Row in ds.Tables[0].Rows)
                {
                    SystemParmInfo SystemParm = BuildSystemParm(Row); //组装系统参数                                         
                    SystemParmList.Add(SystemParm);
                }
            }
            return SystemParmList;
        }
        /// <summary>
        /// 组装数据
        /// </summary>
        /// <param name="row">行</param>
        /// <returns>系统参数信息</returns>
        private static SystemParmInfo BuildSystemParm(DataRow row)
        {
            SystemParmInfo SystemParm = new SystemParmInfo();
            // DBNull turns into an empty string through ToString, so null and empty columns both
            // leave the property at its default value.
            if (row["ObjectID"].ToString() != "")
            {
                SystemParm.ObjectID = FlexGUI.Common.SysConvert.TryToInt64(row["ObjectID"].ToString());
            }
            if (row["Type"].ToString() != "")
            {
                SystemParm.Type = row["Type"].ToString();
            }
            if (row["KeyWord"].ToString() != "")
            {
                // Enum.Parse accepts only a SystemOptionType member name or numeric text, matched
                // case-sensitively, and throws on anything else.
                SystemParm.KeyWord = (CommonUI.Common.SystemOptionType)Enum.Parse(typeof(CommonUI.Common.SystemOptionType), row["KeyWord"].ToString());
            }
            if (row["DisplayName"].ToString() != "")
            {
                SystemParm.DisplayName = row["DisplayName"].ToString();
            }
            if (row["InstallValue"].ToString() != "")
            {
                SystemParm.InstallValue = row["InstallValue"].ToString();
            }
            if (row["DefaultValue"].ToString() != "")
            {
                SystemParm.DefaultValue = row["DefaultValue"].ToString();
            }
            if (row["Memo"].ToString() != "")
            {
                SystemParm.Memo = row["Memo"].ToString();
            }

            return SystemParm;
        }

        /// <summary>
        /// 系统参数修改
        /// </summary>
        /// <param name="Parm">系统参数</param>
        public static long SystemParmEdit(SystemParmInfo Parm)
        {
            StringBuilder strSQL = new StringBuilder();
            // Both text values sit inside single quotes, so their quotes are doubled first: it's
            // becomes it''s.
            strSQL.AppendFormat("exec CRM_SystemParm_Update {0},'{1}','{2}'", Parm.ObjectID, EscapeSqlText(Parm.InstallValue), EscapeSqlText(Parm.DefaultValue));
            // A null scalar or non-numeric result text makes this line throw.
            long count = long.Parse(DatabaseHelper.ExecuteScalar(strSQL.ToString()).ToString());
            return count;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Null becomes an empty string, and each single quote becomes two.
            return (value ?? "").Replace("'", "''");
        }
    }
}

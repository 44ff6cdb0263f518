/*
 * Reads enterprise setting rows through one stored procedure and writes a setting back through
 * another. GetTimeAndMessageSetParm runs the query and hands each row of the first result table to
 * BuidTimeAndMessageSetParm, which copies it into a TimeAndMessageSetInfo.
 * TimeAndMessageSetParmEdit puts the object's fields into the update command text, doubling quotes
 * in the two string parameters, and returns the procedure's scalar result as a long.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using FlexGUI.Common;
using SystemInfo.Model;
using System.Data.SqlClient;
namespace SystemInfo.Dao
{
    internal class TimeAndMessageSetParm
    {
        internal static List<TimeAndMessageSetInfo> GetTimeAndMessageSetParm()
        {
            List<TimeAndMessageSetInfo> Parm = new List<TimeAndMessageSetInfo>();
            //构造查询SQL语句
            StringBuilder sbSql = new StringBuilder();
            sbSql.AppendFormat("exec CRMpGet_EnterpriseSettingInfo");
            //执行查询
            DataSet ds = DBLibrary.DatabaseHelper.GetTableNoName(sbSql.ToString());
            // A null DataSet or zero rows gives an empty list, not null.
            if (ds != null)
            {
                if (ds.Tables[0].Rows.Count != 0)
                {
                    TimeAndMessageSetInfo Reg;
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        Reg = BuidTimeAndMessageSetParm(row);
                        Parm.Add(Reg);
                    }
                }
            }
            return Parm;
        }
        private static TimeAndMessageSetInfo BuidTimeAndMessageSetParm(DataRow row)
        {
            TimeAndMessageSetInfo Parm = new TimeAndMessageSetInfo();
            // DBNull also turns into "" through ToString, so empty or missing values leave the
            // property at its default.
            if (row["ObjectID"].ToString() != "")
            {
                Parm.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString());
            }
            if (row["ControlParam1"].ToString() != "")
            {
                Parm.ControlParam1 = row["ControlParam1"].ToString();
            }
            if (row["ControlParam2"].ToString() != "")
            {
                Parm.ControlParam2 = row["ControlParam2"].ToString();
            }
            if (row["Flag"].ToString() != "")
            {
                Parm.Flag = SysConvert.TryToInt32(row["Flag"].ToString());
            }
            return Parm;
        }
        public static long TimeAndMessageSetParmEdit(TimeAndMessageSetInfo Parm)
        {
            StringBuilder stb = new StringBuilder();
            // The string arguments sit inside quoted literals, so an embedded quote must be
            // doubled first. A null value is formatted as nothing, so it is sent as ''.
            stb.AppendFormat("exec CRM_EnterpriseSettingInfo_Update {0},'{1}','{2}',{3}", Parm.ObjectID, EscapeSqlText(Parm.ControlParam1), EscapeSqlText(Parm.ControlParam2), Parm.Flag);
            // The scalar result must parse as a whole number, otherwise long.Parse throws.
            long Flag = long.Parse(DBLibrary.DatabaseHelper.ExecuteScalar(stb.ToString()).ToString());
            return Flag;
        }
        private static string EscapeSqlText(string value)
        {
            // For example, O'Brien becomes O''Brien.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

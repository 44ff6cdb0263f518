/*
 * Runs a stored procedure that queries display-policy execution records for a date range, a
 * display ID and a user, and maps the first result table into a list of DisplayPolicyExecInfo
 * objects. QueryDisplayExec builds the call text and passes it to DatabaseHelper.GetTableNoName.
 * BuildDisplayExecRows then converts each row, copying only the columns whose text is not blank.
 * When nothing comes back the result is null, not an empty list.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Data;
using SystemInfo.Model;
using DBLibrary;
using FlexGUI.Common;

namespace SystemInfo.Dao
{
    /// <summary>
    /// 陈列执行情况查询数据库操作
    /// </summary>
    public class DisplayExecQueryDAO
    {
        /// <summary>
        /// 陈列执行情况查询
        /// </summary>
        public static List<DisplayPolicyExecInfo> QueryDisplayExec(CommonUI.Model.DisplayExecParams SaleOrder)
        {

              StringBuilder sql = new StringBuilder();
                        // The procedure takes four positional arguments: begin date, end date,
                        // display ID and user ID. The two dates are quoted in the call text, while
                        // DisplayID and UserID are inserted without quotes, so they must render as
                        // plain numbers.
                        sql.AppendFormat(@"exec CRMPGet_N_ExecPolicyDisplayQuery '{0}','{1}',{2},{3}", 
                                   SysConvert.DateToString(SaleOrder.BeginDate), SysConvert.DateToString(SaleOrder.EndDate), SaleOrder.DisplayID,SaleOrder.UserID);
         
             DataSet ds = DatabaseHelper.GetTableNoName(sql.ToString());
              List<DisplayPolicyExecInfo> lst = BuildDisplayExecRows(ds);
            return lst;
        }

        /// <summary>
        /// 构造陈列执行情况数据
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private static List<DisplayPolicyExecInfo> BuildDisplayExecRows(DataSet ds)
        {
            // Returns null rather than an empty list when the data set is null or its first table
            // has no rows, so callers of QueryDisplayExec have to check for null.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return null;
            List<DisplayPolicyExecInfo> lstInfo = new List<DisplayPolicyExecInfo>();
            DisplayPolicyExecInfo kind;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                kind = new DisplayPolicyExecInfo();

                // Each column is copied only when its trimmed text is non-empty; otherwise the
                // property keeps whatever DisplayPolicyExecInfo sets by default. ObjectID is the
                // only column converted to a number, and the times, days and money stay as
                // strings.
                if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
                {
                    kind.ObjectID = SysConvert.TryToInt32(row["ObjectID"]);
                }
                if (SysConvert.TryToString(row["Title"]).Trim() != "")
                {
                    kind.Title = SysConvert.TryToString(row["Title"]);
                }
                if (SysConvert.TryToString(row["BeginTime"]).Trim() != "")
                {
                    kind.BeginTime = SysConvert.TryToString(row["BeginTime"]);
                }
                if (SysConvert.TryToString(row["EndTime"]).Trim() != "")
                {
                    kind.EndTime =SysConvert.TryToString(row["EndTime"]);
                }
                if (SysConvert.TryToString(row["DisplayDays"]).Trim() != "")
                {
                    kind.DisplayDays = SysConvert.TryToString(row["DisplayDays"]);
                }
                if (SysConvert.TryToString(row["Demand"]).Trim() != "")
                {
                    kind.Demand = SysConvert.TryToString(row["Demand"]);
                }
                if (SysConvert.TryToString(row["AwardType"]).Trim() != "")
                {
                    kind.AwardType = SysConvert.TryToString(row["AwardType"]);
                }
                if (SysConvert.TryToString(row["AllotMoney"]).Trim() != "")
                {
                    kind.AllotMoney = SysConvert.TryToString(row["AllotMoney"]);
                }
                lstInfo.Add(kind);

            }

            return lstInfo;

        }

    }
}

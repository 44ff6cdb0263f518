/*
 * Runs a stored procedure for display-policy records over a date range and filters, and maps each
 * result row to a DisplayPolicyInfo. QueryDisplayPolicy builds the command text, DatabaseHelper
 * runs it, and BuildDisplayPolicyRows turns the first table into a list.
 */
using System;
using System.Collections.Generic;

using System.Text;
using DBLibrary;
using System.Data;
using FlexGUI.Common;
using CommonUI.Model;

namespace SystemInfo.Dao
{
    public class DisplayPolicyQueryDAO
    {
        #region <<陳列政策查詢>>
        public static List<SystemInfo.Model.DisplayPolicyInfo> QueryDisplayPolicy(DisplayPolicyParams SaleOrder)
        {
            StringBuilder strBuilder = new StringBuilder();
            // Dates and the two free-text fields are placed inside single quotes, while the ID
            // values are inserted unquoted as numbers. A customer name such as O'Neil becomes
            // 'O''Neil' after escaping.
            strBuilder.AppendFormat("exec CRMPGet_N_DisplayDeductibleQuery '{0}','{1}',{2},{3},{4},'{5}','{6}',{7}",
                SysConvert.DateToString(SaleOrder.BeginDate),
                SysConvert.DateToString(SaleOrder.EndDate), SaleOrder.DisplayID, SaleOrder.GroupID, SaleOrder.RouteID,
                EscapeSqlLiteral(SaleOrder.CustomerName), EscapeSqlLiteral(SaleOrder.ExecuteMan), SaleOrder.UserID);
            DataSet ds = DatabaseHelper.GetTableNoName(strBuilder.ToString());
            List<SystemInfo.Model.DisplayPolicyInfo> resultList = BuildDisplayPolicyRows(ds);
            return resultList;
        }

        /// <summary>
        /// Doubles each single quote so that the value stays one SQL string literal.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            // String.Format writes a null argument as empty text, so a null name turns into '' in
            // the command.
            if (value == null) return null;
            return value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 獲取陳列政策信息
        /// </summary>
        private static List<SystemInfo.Model.DisplayPolicyInfo> BuildDisplayPolicyRows(DataSet ds)
        {
            // Returns null, not an empty list, when there is no DataSet or the first table has no
            // rows, so callers must check for null.
            if (ds == null || ds.Tables[0].Rows.Count == 0 ) return null;
            List<SystemInfo.Model.DisplayPolicyInfo> resultList = new List<SystemInfo.Model.DisplayPolicyInfo>();
            SystemInfo.Model.DisplayPolicyInfo od;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                od = new SystemInfo.Model.DisplayPolicyInfo();
                // Each column is copied only when its text is not blank after trimming; otherwise
                // the property keeps its default. For example, a RouteName of "  " leaves
                // RouteName unset.
                if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
                {
                    // ObjectID is the only column converted to an integer. The others, including
                    // money and time values, are kept as text.
                    od.ObjectID = SysConvert.TryToInt32(row["ObjectID"]);
                }
                if (SysConvert.TryToString(row["FwcName"]).Trim() != "")
                {
                    od.FwcName = SysConvert.TryToString(row["FwcName"]);
                }
                if (SysConvert.TryToString(row["GroupName"]).Trim() != "")
                {
                    od.GroupName = SysConvert.TryToString(row["GroupName"]);
                }
                if (SysConvert.TryToString(row["RouteName"]).Trim() != "")
                {
                    od.RouteName = SysConvert.TryToString(row["RouteName"]);
                }
                if (SysConvert.TryToString(row["PersonName"]).Trim() != "")
                {
                    od.PersonName = SysConvert.TryToString(row["PersonName"]);
                }
                if (SysConvert.TryToString(row["CustomerName"]).Trim() != "")
                {
                    od.CustomerName = SysConvert.TryToString(row["CustomerName"]);
                }
                if (SysConvert.TryToString(row["CustomerAddress"]).Trim() != "")
                {
                    od.CustomerAddress = SysConvert.TryToString(row["CustomerAddress"]);
                }
                if (SysConvert.TryToString(row["LinkMobile"]).Trim() != "")
                {
                    od.LinkMobile = SysConvert.TryToString(row["LinkMobile"]);
                }
                if (SysConvert.TryToString(row["ResponsableMan"]).Trim() != "")
                {
                    od.ResponsableMan = SysConvert.TryToString(row["ResponsableMan"]);
                }
                if (SysConvert.TryToString(row["Title"]).Trim() != "")
                {
                    od.Title = SysConvert.TryToString(row["Title"]);
                }
                if (SysConvert.TryToString(row["AwardMoney"]).Trim() != "")
                {
                    od.AwardMoney = SysConvert.TryToString(row["AwardMoney"]);
                }
                if (SysConvert.TryToString(row["DisplayMode"]).Trim() != "")
                {
                    od.DisplayMode = SysConvert.TryToString(row["DisplayMode"]);
                }
                if (SysConvert.TryToString(row["BeginTime"]).Trim() != "")
                {
                    od.BeginTime = SysConvert.TryToString(row["BeginTime"]);
                }
                if (SysConvert.TryToString(row["EndTime"]).Trim() != "")
                {
                    od.EndTime = SysConvert.TryToString(row["EndTime"]);
                }
                if (SysConvert.TryToString(row["RegisterCheckMan"]).Trim() != "")
                {
                    od.RegisterCheckMan = SysConvert.TryToString(row["RegisterCheckMan"]);
                }
                if (SysConvert.TryToString(row["ExecuteMan"]).Trim() != "")
                {
                    od.ExecuteMan = SysConvert.TryToString(row["ExecuteMan"]);
                }
                if (SysConvert.TryToString(row["ExecuteTime"]).Trim() != "")
                {
                    od.ExecuteTime = SysConvert.TryToString(row["ExecuteTime"]);
                }
                resultList.Add(od);
            }
            return resultList;
        }
        #endregion
    }
}

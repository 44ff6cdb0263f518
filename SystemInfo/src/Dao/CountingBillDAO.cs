/*
 * Runs the count-bill stored procedures and turns their results into model objects.
 * UpdateCountingBill_IsConceal sends one parameter string and returns the procedure's scalar as a
 * long. Search sends seven filter strings and maps each row of the first result table to a
 * HideStorageOrderInfo through BuildRowForOrderInfo. Every value goes into the command text inside
 * single quotes after EscapeSql doubles its quotes, so the procedures receive each one as a string
 * literal. The class holds no state, so calls may come in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FlexGUI.Common;
using DBLibrary;
using System.Data;
using SystemInfo.Model;

namespace SystemInfo.Dao
{
    class CountingBillDAO
    {
        /// <summary>
        /// 修改单据是否隐藏/恢复显示
        /// </summary>
        /// <param name="parms">页参数</param>
        public static long UpdateCountingBill_IsConceal(string parms)
        {
            StringBuilder sb = new StringBuilder();
            // parms is passed whole as one quoted argument, so an input of a'b becomes the literal
            // 'a''b'.
            sb.AppendFormat("exec CRM_CountingBill_IsConceal_Update '{0}'", EscapeSql(parms));
            // The scalar's text has to parse as a long, so a non-numeric result makes long.Parse
            // throw a FormatException instead of returning a value.
            long data = long.Parse(DatabaseHelper.ExecuteScalar(sb.ToString()).ToString());
            return data;
        }
        /// <summary>
        /// 盘点表查询
        /// </summary>
        /// <returns></returns>
        public static List<HideStorageOrderInfo> Search(string BillCode, string BeginTime, string EndTime, string IsConceal, string FranchiserID, string YYBGroupID, string FWCGroupID)
        {
            List<HideStorageOrderInfo> hideStorageOrderInfoList = new List<HideStorageOrderInfo>();
            StringBuilder sb = new StringBuilder();
            // All seven filters go in the procedure's positional order, each as a quoted string,
            // dates and IDs included, so a null filter arrives as '' rather than NULL.
            sb.AppendFormat("exec CRM_CountingBill_IsConceal_GetList '{0}','{1}','{2}','{3}','{4}','{5}','{6}'", EscapeSql(BillCode), EscapeSql(BeginTime), EscapeSql(EndTime), EscapeSql(IsConceal), EscapeSql(FranchiserID), EscapeSql(YYBGroupID), EscapeSql(FWCGroupID));
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            // A null DataSet and an empty first table both yield the empty list, so callers get a
            // list and never null.
            if (ds == null || ds.Tables[0].Rows.Count == 0) return hideStorageOrderInfoList;
            else
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    HideStorageOrderInfo orderInfo = new HideStorageOrderInfo();
                    orderInfo = BuildRowForOrderInfo(row);
                    hideStorageOrderInfoList.Add(orderInfo);
                }
                return hideStorageOrderInfoList;
            }
        }
        /// <summary>
        /// Copies the listed columns from one result row into a new model. Each column must exist
        /// in the row, or the DataRow indexer throws. A value that is blank after trimming,
        /// including DBNull whose text is empty, leaves that property at its default.
        /// </summary>
        private static HideStorageOrderInfo BuildRowForOrderInfo(DataRow row)
        {
            HideStorageOrderInfo hideStorageOrderInfo = new HideStorageOrderInfo();


            if (row["ObjectID"].ToString().Trim() != "")
            {
                // ObjectID and IsConceal are the only integer properties; the rest, BillDate and
                // AuditDate included, are stored as trimmed text.
                hideStorageOrderInfo.ObjectID = SysConvert.TryToInt32(row["ObjectID"].ToString().Trim());
            }
            if (row["IsConcealName"].ToString().Trim() != "")
            {
                hideStorageOrderInfo.IsConcealName = SysConvert.TryToString(row["IsConcealName"].ToString().Trim());
            }
            if (row["IsConceal"].ToString().Trim() != "")
            {
                hideStorageOrderInfo.IsConceal = SysConvert.TryToInt32(row["IsConceal"].ToString().Trim());
            }
            if (row["YYBName"].ToString().Trim() != "")
            {
                hideStorageOrderInfo.YYBName = SysConvert.TryToString(row["YYBName"].ToString().Trim());
            }
            if (row["FWCName"].ToString().Trim() != "")
            {
                hideStorageOrderInfo.FWCName = SysConvert.TryToString(row["FWCName"].ToString().Trim());
            }
            if (row["FranchiserName"].ToString().Trim() != "")
            {
                hideStorageOrderInfo.FranchiserName = SysConvert.TryToString(row["FranchiserName"].ToString().Trim());
            }
            if (row["BillCode"].ToString().Trim() != "")
            {
                hideStorageOrderInfo.BillCode = SysConvert.TryToString(row["BillCode"].ToString().Trim());
            }
            if (row["BillDate"].ToString().Trim() != "")
            {
                hideStorageOrderInfo.BillDate = SysConvert.TryToString(row["BillDate"].ToString().Trim());
            }
            if (row["CName"].ToString().Trim() != "")
            {
                hideStorageOrderInfo.CName = SysConvert.TryToString(row["CName"].ToString().Trim());
            }
            if (row["CreateManName"].ToString().Trim() != "")
            {
                hideStorageOrderInfo.CreateManName = SysConvert.TryToString(row["CreateManName"].ToString().Trim());
            }
            if (row["Auditby"].ToString().Trim() != "")
            {
                hideStorageOrderInfo.Auditby = SysConvert.TryToString(row["Auditby"].ToString().Trim());
            }
            if (row["AuditDate"].ToString().Trim() != "")
            {
                hideStorageOrderInfo.AuditDate = SysConvert.TryToString(row["AuditDate"].ToString().Trim());
            }
            if (row["BillStatus"].ToString().Trim() != "")
            {
                hideStorageOrderInfo.BillStatus = SysConvert.TryToString(row["BillStatus"].ToString().Trim());
            }
            return hideStorageOrderInfo;
        }

        /// <summary>
        /// Turns null into an empty string and doubles each single quote, so it's becomes it''s and
        /// stays inside the surrounding quotes of the command text.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}

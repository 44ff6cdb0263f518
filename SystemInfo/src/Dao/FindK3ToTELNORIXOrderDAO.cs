/*
 * Runs a stored procedure that reports the transfer status for one order code, and maps each
 * returned row into an order-info object holding the code and its result.
 * QueryK3ToTELNORIXOrderStatusInfo builds and runs the call, then passes every row to
 * BuildRowForOrderInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FlexGUI.Common;
using System.Data;
using SystemInfo.Model;

namespace SystemInfo.Dao
{
    class FindK3ToTELNORIXOrderDAO
    {
      public static List<K3ToTELNORIXOrderInfo> QueryK3ToTELNORIXOrderStatusInfo(K3ToTELNORIXOrderParams param)
        {
            List<K3ToTELNORIXOrderInfo> lists = new List<K3ToTELNORIXOrderInfo>();
           //查询K3-->政务通指令传送状态
            StringBuilder sb = new StringBuilder();
            // Single quotes are doubled so the code stays inside the quoted procedure argument. A
            // null code is formatted as an empty string, so the procedure receives ''.
            string orderCode = param.OrderCode == null ? null : param.OrderCode.Replace("'", "''");
            sb.AppendFormat("exec CRMpGet_K3ToTELNORIXStatusInfo '{0}'", orderCode);

            DataSet ds = DBLibrary.DatabaseHelper.GetTableNoName(sb.ToString());
            // A null DataSet or an empty first table gives back an empty list, never null.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return lists;
            }
            K3ToTELNORIXOrderInfo indata;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                indata = new K3ToTELNORIXOrderInfo();
                indata = BuildRowForOrderInfo(row);
                lists.Add(indata);
            }
            return lists;
        }

      private static K3ToTELNORIXOrderInfo BuildRowForOrderInfo(DataRow row)
      {
          K3ToTELNORIXOrderInfo info = new K3ToTELNORIXOrderInfo();
          // A blank or whitespace-only column leaves the matching property at its default value.
          if (row["BillCode"].ToString().Trim() != "")
          {
              info.OrderCode = SysConvert.TryToString(row["BillCode"].ToString().Trim());
          }
          if (row["Result"].ToString().Trim() != "")
          {
              info.OrderStatus = SysConvert.TryToString(row["Result"].ToString().Trim());
          }
          return info;

      }
    }
}

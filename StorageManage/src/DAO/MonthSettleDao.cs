using System;
using System.Collections.Generic;
using System.Data;
using DBLibrary;
using FlexGUI.Common;
using StorageManage.Model;

namespace StorageManage.DAO
{
    /// <summary>
    /// 库存月结
    /// </summary>
    public class MonthSettleDao
    {
        /// <summary>一个仓库一个月（"MM"）的月结结果</summary>
        public static List<MonthSettleInfo> MonthSettleSearch(long WareHouseID, string year, string month)
        {
            return DaoHelper.BuildList<MonthSettleInfo>(DatabaseHelper.GetTableNoName("exec CRMpGet_MonthSettle_Search", WareHouseID, year, month));
        }

        /// <summary>
        /// 月结一个仓库的一个月（begin..end）。Table 0 holds the code: 0 done, -1 failed (the month
        /// is closed already or isn't the next one), -2 bills in the period aren't audited; on -2
        /// table 1 lists them (ObjectID, BillCode, BillType), on 0 table 1 holds the results.
        /// </summary>
        public static DataSet AuditMonthSettle(string year, string month, long WareHouseID, DateTime begin, DateTime end, long userID)
        {
            return DatabaseHelper.GetTableNoName("exec CRM_MonthSettle_Audit", year, month,
                WareHouseID, SysConvert.DateToString(begin), SysConvert.DateToString(end), userID);
        }

        /// <summary>The rows of every table as month-close results.</summary>
        public static List<MonthSettleInfo> GetDataByTable(DataSet ds)
        {
            List<MonthSettleInfo> list = new List<MonthSettleInfo>();
            for (int i = 0; ds != null && i < ds.Tables.Count; i++)
                list.AddRange(DaoHelper.BuildList<MonthSettleInfo>(ds, i));
            return list;
        }

        /// <summary>
        /// 最近一次月结：[0][0] its month "yyyy-MM", [0][1] its end time; [0][0] is -2 when the
        /// warehouse has none.
        /// </summary>
        public static DataSet GetLastMonthSettleByWareID(long WareHouseID)
        {
            return DatabaseHelper.GetTableNoName("exec CRMpGet_MonthSettle_Last", WareHouseID);
        }

        /// <summary>仓库最早单据的录单日期，[0][0]；空：仓库没有单据</summary>
        public static DataSet GetBillLasterTime(long WareHouseID)
        {
            return DatabaseHelper.GetTableNoName("exec CRMpGet_WareHouseBill_FirstTime", WareHouseID);
        }

        /// <summary>
        /// 取消一个仓库一个月的月结；只能取消最近的一次，仓库初始化的那次不能取消。
        /// 0 OK; -1 no such close, -2 a later month is closed, -3 it is the initialization.
        /// </summary>
        public static long DelMonthSettle(long WareHouseID, string year, string month, long userID)
        {
            return SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("exec CRM_MonthSettle_Del", WareHouseID, year, month, userID));
        }
    }
}

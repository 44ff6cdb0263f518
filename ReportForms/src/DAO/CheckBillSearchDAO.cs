/*
 * Runs the counting-bill search procedure with the given filters and builds CountingBillInfo
 * objects from the returned rows.
 */
using System;
using System.Collections.Generic;
using CommonUI.Common;
using DBLibrary;
using StorageManage.DAO;
using StorageManage.Model;

namespace Report.DAO
{
    /// <summary>
    /// 盘点单查询：库存盘点单（StorageManage 的 CountingBill）
    /// </summary>
    public class CheckBillSearchDAO
    {
        /// <summary>
        /// 单号含 billCode，仓库、制单人、审核人、状态（0：全部）相符，录单日期在 begin..end（按日）内的盘点单
        /// </summary>
        public static List<CountingBillInfo> QueryCountingBill(string billCode, long wareHouseID, long principalID, long auditID, BillStatusType billStatus, DateTime begin, DateTime end)
        {
            // Arguments reach the procedure by position, so this order must match its parameters;
            // billStatus is passed as its int value.
            return DaoHelper.BuildList<CountingBillInfo>(DatabaseHelper.GetTableNoName("exec CRMpGet_CheckBillSearch",
                billCode, wareHouseID, principalID, auditID, (int)billStatus, begin, end));
        }
    }
}

/*
 * Two calls on frozen orders: a query whose rows DaoHelper builds into objects, and an unfreeze
 * that passes a comma-joined ID list to one procedure and reads back a count.
 */
using System;
using System.Collections.Generic;
using DBLibrary;
using FlexGUI.Common;
using SaleManage.Model;
using StorageManage.DAO;

namespace SaleManage.DAO
{
    /// <summary>
    /// 分销商冻结的订单
    /// </summary>
    public class FranchiserBlockSDAO
    {
        /// <summary>
        /// 服务处（ID 以逗号相连）的分销商冻结中的订单，单号含 billCode，订单日期在 from..to 内（按日）
        /// </summary>
        public static List<FranchiserBlockSInfo> QueryFranchiserBlockSInfo(string serviceAreaIDs, string billCode, DateTime from, DateTime to)
        {
            return DaoHelper.BuildList<FranchiserBlockSInfo>(DatabaseHelper.GetTableNoName("exec CRMpGet_FranchiserBlockS_Query", serviceAreaIDs,
                billCode, SysConvert.DateToString(from), SysConvert.DateToString(to)));
        }

        /// <summary>
        /// 解冻订单（ID 以逗号相连），返回解冻了几张
        /// </summary>
        public static long CancelBlock(string billIDs)
        {
            // The count is the procedure's scalar result, converted with SysConvert.TryToInt64.
            return SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("exec CRM_FranchiserBlockS_Cancel", billIDs));
        }
    }
}

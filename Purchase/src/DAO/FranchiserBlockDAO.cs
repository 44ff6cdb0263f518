using System;
using System.Collections.Generic;
using Purchase.Model;
using SaleManage.DAO;

namespace Purchase.DAO
{
    /// <summary>
    /// 冻结的订单：the same orders and procedures as SaleManage's FranchiserBlockSDAO (分销解冻查询).
    /// </summary>
    public class FranchiserBlockDAO
    {
        /// <summary>
        /// 服务处（ID 以逗号相连）的冻结中的订单，单号含 billCode，订单日期在 from..to 内（按日）
        /// </summary>
        public static List<FranchiserBlockInfo> QueryFranchiserBlockInfo(string serviceAreaIDs, string billCode, DateTime from, DateTime to)
        {
            return FranchiserBlockSDAO.QueryFranchiserBlockSInfo(serviceAreaIDs, billCode, from, to).ConvertAll(s => new FranchiserBlockInfo
            {
                ObjectID = s.ObjectID, BillID = s.BillID, BillCode = s.BillCode, BillDate = s.BillDate, FranchiserName = s.FranchiserName,
                ServiceArea = s.ServiceArea, BlockReason = s.BlockReason, BlockDate = s.BlockDate
            });
        }

        /// <summary>
        /// 解冻订单（ID 以逗号相连），返回解冻了几张
        /// </summary>
        public static long CancelBlock(string billIDs)
        {
            return FranchiserBlockSDAO.CancelBlock(billIDs);
        }
    }
}

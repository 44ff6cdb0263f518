using System;

namespace Purchase.Model
{
    /// <summary>
    /// 经销商冻结的订单：the frozen orders 分销解冻查询 (SaleManage) shows, under Purchase's name.
    /// </summary>
    [Serializable]
    public class FranchiserBlockInfo : SaleManage.Model.FranchiserBlockSInfo
    {
    }
}

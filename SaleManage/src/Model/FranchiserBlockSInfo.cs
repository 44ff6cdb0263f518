/*
 * Describes one bill frozen for a franchiser: the bill's ID, code and date, the franchiser and its
 * service area, and why and when the freeze happened.
 */
using System;
using FlexGUI.Common;

namespace SaleManage.Model
{
    /// <summary>
    /// 分销商冻结的订单
    /// </summary>
    [Serializable]
    public class FranchiserBlockSInfo : DataCurrency
    {
        /// <summary>被冻结的单据</summary>
        public long BillID { get; set; }
        public string BillCode { get; set; }
        public string FranchiserName { get; set; }
        public string ServiceArea { get; set; }
        public DateTime BillDate { get; set; }
        public string BlockReason { get; set; }
        public DateTime BlockDate { get; set; }
    }
}

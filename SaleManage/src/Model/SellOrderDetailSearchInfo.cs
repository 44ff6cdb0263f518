/*
 * Flattens a sales order line together with its order header for a result grid: bill code, date
 * and status, customer, business man, delivery point, commodity fields, amounts and warehouse.
 */
using System;
using FlexGUI.Common;

namespace SaleManage.Model
{
    /// <summary>
    /// 销售订单明细的查询结果（选择发货的订单明细，销售明细查询）
    /// </summary>
    [Serializable]
    public class SellOrderDetailSearchInfo : DataCurrency
    {
        /// <summary>订单明细ID</summary>
        public long DetailObjectID { get; set; }
        public long SellOrderID { get; set; }
        public string BillCode { get; set; }
        public DateTime BillDate { get; set; }
        public string StatusDesc { get; set; }
        public long ContactID { get; set; }
        public string UName { get; set; }
        public string BusinessMan { get; set; }
        public string DeliveryPoint { get; set; }
        /// <summary>
        /// Unlike SellOrderDetailInfo, the commodity is given as plain ID, code, name and unit
        /// fields rather than a nested CommodityInfo.
        /// </summary>
        public long CommodityID { get; set; }
        public string CommodityCode { get; set; }
        public string CommodityName { get; set; }
        public string CommodityUOM { get; set; }
        public decimal SellAmount { get; set; }
        public decimal SendedAmount { get; set; }
        /// <summary>待发数量</summary>
        public decimal OughtAmount { get; set; }
        public decimal SalePrice { get; set; }
        public string CommodityShape { get; set; }
        public long WareHouseID { get; set; }
    }
}

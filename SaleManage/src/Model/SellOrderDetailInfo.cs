/*
 * Holds one line of a sales order: the commodity, the ordered unit and price, and the sold, sent
 * and cancelled quantities.
 */
using System;
using CommonUI.Model;
using FlexGUI.Common;

namespace SaleManage.Model
{
    /// <summary>
    /// 销售订单明细
    /// </summary>
    [Serializable]
    public class SellOrderDetailInfo : DataCurrency
    {
        public long SellOrderID { get; set; }
        public long CommodityID { get; set; }
        /// <summary>商品（CommodityCode、CommodityName，CommodityUOM 为基本单位）</summary>
        public CommodityInfo Commodity { get; set; }
        /// <summary>订货单位</summary>
        public string CommodityUOM { get; set; }
        /// <summary>
        /// Sold, sent and cancelled are three separate totals, and none is derived from the others.
        /// </summary>
        public decimal SellAmount { get; set; }
        public decimal SendedAmount { get; set; }
        public decimal CancelAmount { get; set; }
        public decimal SalePrice { get; set; }
        public string CommodityShape { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Commodity starts as an empty CommodityInfo, so its fields can be set without a null
        /// check.
        /// </summary>
        public SellOrderDetailInfo()
        {
            Commodity = new CommodityInfo();
        }
    }
}

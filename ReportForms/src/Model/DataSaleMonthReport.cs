/*
 * A serializable row of sale figures for one commodity, built on DataCurrency; it holds plain
 * properties with no logic, so whatever fills it decides what each figure means.
 */
using System;
using FlexGUI.Common;

namespace Report.Model
{
    /// <summary>
    /// 销售月报：一种商品在一个月内已审核订单中的销售（订单数、订货数量、已发数量、金额）
    /// </summary>
    [Serializable]
    public class DataSaleMonthReport : DataCurrency
    {
        public long CommodityID { get; set; }
        public string CommodityCode { get; set; }
        public string CommodityName { get; set; }
        public string CommodityUOM { get; set; }
        public int OrderCount { get; set; }
        public decimal SellAmount { get; set; }
        public decimal SendedAmount { get; set; }
        public decimal Money { get; set; }
    }
}

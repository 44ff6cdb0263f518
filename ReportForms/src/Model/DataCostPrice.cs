/*
 * One row of the sales-cost report, filled from the cost-price procedure's columns by matching
 * property names.
 */
using System;
using FlexGUI.Common;

namespace Report.Model
{
    /// <summary>
    /// 商品销售成本：一笔销售的售价、成本与毛利
    /// </summary>
    [Serializable]
    public class DataCostPrice : DataCurrency
    {
        public DateTime Date { get; set; }
        /// <summary>摘要</summary>
        public string Sumary { get; set; }
        public decimal Price { get; set; }
        public decimal Cost { get; set; }
        /// <summary>
        /// Stored as read from the row; it is not computed from Price and Cost here.
        /// </summary>
        public decimal Profit { get; set; }
        public string Company { get; set; }
    }
}

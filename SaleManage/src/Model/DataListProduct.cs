/*
 * Records how much of a delivery is taken from one month batch; the amounts are plain decimals
 * with no checks here, and Note is free text.
 */
using System;
using FlexGUI.Common;

namespace SaleManage.Model
{
    /// <summary>
    /// 一个月份批次的库存与发货数量（数量明细）
    /// </summary>
    [Serializable]
    public class DataListProduct : DataCurrency
    {
        /// <summary>已保存的发货明细ID（新分配的为 0）</summary>
        public long ID { get; set; }
        /// <summary>批次月份 "yyyy-MM"</summary>
        public string ProductionDate { get; set; }
        /// <summary>本次发货数量</summary>
        public decimal Amount { get; set; }
        /// <summary>该批次可发的库存数量</summary>
        public decimal SellAmount { get; set; }
        public string Note { get; set; }
    }
}

using System;
using System.ComponentModel;
using FlexGUI.Common;

namespace StorageManage.Model
{
    /// <summary>
    /// 盘点单明细：一种商品（批次）的账面数量和实盘数量。The count is taken per month of stock:
    /// ActualAmount1..6 are the counts of the months named by ActualAmountTitle1..6 (the current
    /// month first), ActualAmount their sum.
    /// </summary>
    [Serializable]
    public class CountingBillDetailInfo : DataCurrency
    {
        public long CountingBillID { get; set; }
        public long CommodityID { get; set; }
        public string CommodityCode { get; set; }
        public string CommodityName { get; set; }
        public string CommodityUOM { get; set; }
        public string BatchNumber { get; set; }
        /// <summary>生产日期</summary>
        public DateTime ProductDate { get; set; } = Consts.NullDate;
        /// <summary>保质期</summary>
        public int ShelfLife { get; set; }
        /// <summary>保质期单位</summary>
        public string ShelfLifeUnit { get; set; }
        /// <summary>失效日期</summary>
        public DateTime Invalidate { get; set; } = Consts.NullDate;
        /// <summary>成本单价</summary>
        public decimal Price { get; set; }
        /// <summary>账面数量</summary>
        public decimal AccountAmount { get; set; }
        /// <summary>实盘数量</summary>
        public decimal ActualAmount { get; set; }
        public decimal ActualAmount1 { get; set; }
        public decimal ActualAmount2 { get; set; }
        public decimal ActualAmount3 { get; set; }
        public decimal ActualAmount4 { get; set; }
        public decimal ActualAmount5 { get; set; }
        public decimal ActualAmount6 { get; set; }
        /// <summary>The months ("yyyy-MM") the counts were taken for; null for a month not counted.</summary>
        public string ActualAmountTitle1 { get; set; }
        public string ActualAmountTitle2 { get; set; }
        public string ActualAmountTitle3 { get; set; }
        public string ActualAmountTitle4 { get; set; }
        public string ActualAmountTitle5 { get; set; }
        public string ActualAmountTitle6 { get; set; }
        /// <summary>盈亏数量：实盘减账面</summary>
        public decimal ProfitAmount { get; set; }
        /// <summary>盈亏金额</summary>
        public decimal ProfitMoney { get; set; }
        public string Memo { get; set; }
        /// <summary>批次明细（按批次盘点时每个批次一行）</summary>
        public BindingList<CountingBillDetailInfo> Detailinfo { get; set; }
    }
}

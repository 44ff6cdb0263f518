/*
 * A serializable data row with no logic of its own. Its two dates default to Consts.NullDate
 * rather than DateTime.MinValue, so unset dates compare equal to that sentinel. The code here does
 * not compute EndAmount from the other three amounts.
 */
using System;
using FlexGUI.Common;

namespace StorageManage.Model
{
    /// <summary>
    /// 库存月结：一个仓库一个月的一种商品（批次）的期初、收入、发出和期末
    /// </summary>
    [Serializable]
    public class MonthSettleInfo : DataCurrency
    {
        /// <summary>
        /// Together with Year and Month, this identifies the settlement period the row belongs to.
        /// </summary>
        public long WareHouseID { get; set; }
        /// <summary>月结年份，如 "2024"</summary>
        public string Year { get; set; }
        /// <summary>月结月份，两位，如 "03"</summary>
        public string Month { get; set; }
        /// <summary>
        /// Identifies the commodity. The code, name and unit that follow are plain strings set
        /// independently of it.
        /// </summary>
        public long CommodityID { get; set; }
        public string CommodityCode { get; set; }
        public string CommodityName { get; set; }
        public string CommodityUOM { get; set; }
        /// <summary>批次</summary>
        public string BatchNumber { get; set; }
        /// <summary>生产日期</summary>
        public DateTime ProductDate { get; set; } = Consts.NullDate;
        /// <summary>保质期</summary>
        public int ShelfLife { get; set; }
        /// <summary>保质期单位</summary>
        public string ShelfLifeUnit { get; set; }
        /// <summary>失效日期</summary>
        public DateTime Invalidate { get; set; } = Consts.NullDate;
        /// <summary>期初数量</summary>
        public decimal BeginAmount { get; set; }
        /// <summary>本月收入</summary>
        public decimal InAmount { get; set; }
        /// <summary>本月发出</summary>
        public decimal OutAmount { get; set; }
        /// <summary>期末数量</summary>
        public decimal EndAmount { get; set; }
    }
}

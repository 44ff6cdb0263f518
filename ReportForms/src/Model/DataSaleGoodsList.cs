/*
 * Reuses every field of the monthly sale row and adds only a Rank value; nothing in this type sets
 * or checks it.
 */
using System;

namespace Report.Model
{
    /// <summary>
    /// 商品销售排行：一种商品在期间内的销售（同销售月报的各项），按金额排名
    /// </summary>
    [Serializable]
    public class DataSaleGoodsList : DataSaleMonthReport
    {
        public int Rank { get; set; }
    }
}

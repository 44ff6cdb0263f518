/*
 * Runs the cost-price procedure for a date range and maps each returned row to a DataCostPrice.
 */
using System;
using System.Collections.Generic;
using DBLibrary;
using Report.Model;
using StorageManage.DAO;

namespace Report.DAO
{
    /// <summary>
    /// 商品销售成本：已审核、未取消的销售订单的每一行，售价、按参考成本价计的成本与毛利
    /// </summary>
    public class CostPriceDAO
    {
        /// <summary>
        /// begin..end（按日）的订单行
        /// </summary>
        public static List<DataCostPrice> GetCostPrice(DateTime begin, DateTime end)
        {
            // The dates are passed positionally as DateTime values, begin first.
            return DaoHelper.BuildList<DataCostPrice>(DatabaseHelper.GetTableNoName("exec CRMpGet_CostPrice", begin, end));
        }
    }
}

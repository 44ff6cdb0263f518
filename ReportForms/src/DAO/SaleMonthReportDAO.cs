/*
 * Runs the monthly sales procedure for one month string and user and maps the rows to
 * DataSaleMonthReport.
 */
using System.Collections.Generic;
using DBLibrary;
using Report.Model;
using StorageManage.DAO;

namespace Report.DAO
{
    /// <summary>
    /// 销售月报：已审核、未取消的销售订单按商品汇总
    /// </summary>
    public class SaleMonthReportDAO
    {
        /// <summary>
        /// 月份（"yyyy-M"）内各商品的销售
        /// </summary>
        public static List<DataSaleMonthReport> GetReportByTime(string month, long userID)
        {
            // The month is passed as given, with no format check here.
            return DaoHelper.BuildList<DataSaleMonthReport>(DatabaseHelper.GetTableNoName("exec CRMpGet_SaleMonthReport", month, userID));
        }
    }
}

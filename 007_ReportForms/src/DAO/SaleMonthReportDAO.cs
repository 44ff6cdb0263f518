using System.Collections.Generic;
using System.Data;
using DBLibrary;
using FlexGUI.Common;
using Report.Model;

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
            return BuildList<DataSaleMonthReport>(DatabaseHelper.GetTableNoName(
                string.Format("exec CRMpGet_SaleMonthReport '{0}',{1}", month.Replace("'", "''"), userID)));
        }

        /// <summary>Each row of the goods' sales (the columns of ReportSalesByGoods) as a model.</summary>
        internal static List<T> BuildList<T>(DataSet ds) where T : DataSaleMonthReport, new()
        {
            List<T> list = new List<T>();
            if (ds == null || ds.Tables.Count == 0)
                return list;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                list.Add(new T
                {
                    CommodityID = SysConvert.TryToInt64(row["CommodityID"]),
                    CommodityCode = SysConvert.TryToString(row["CommodityCode"]),
                    CommodityName = SysConvert.TryToString(row["CommodityName"]),
                    CommodityUOM = SysConvert.TryToString(row["CommodityUOM"]),
                    OrderCount = SysConvert.TryToInt32(row["OrderCount"]),
                    SellAmount = SysConvert.TryToDecimal(row["SellAmount"]),
                    SendedAmount = SysConvert.TryToDecimal(row["SendedAmount"]),
                    Money = SysConvert.TryToDecimal(row["Money"])
                });
            }
            return list;
        }
    }
}

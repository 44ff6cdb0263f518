/*
 * Fetches the commodity ranking from a procedure and numbers each row by its position in the
 * result.
 */
using System;
using System.Collections.Generic;
using DBLibrary;
using FlexGUI.Common;
using Report.Model;
using StorageManage.DAO;

namespace Report.DAO
{
    /// <summary>
    /// 商品销售排行：已审核、未取消的销售订单按商品汇总，按金额排名
    /// </summary>
    public class SaleGoodsListDAO
    {
        /// <summary>
        /// 客户（0：全部）在 begin..end（按日）的订单中各商品的销售；仓库（0：全部）：只算由该仓库发货的订单明细
        /// </summary>
        public static List<DataSaleGoodsList> GetCommodityRank(long contactUnitID, long wareHouseID, DateTime begin, DateTime end, long userID)
        {
            // Unlike the other report queries, the dates are sent as strings through
            // SysConvert.DateToString.
            List<DataSaleGoodsList> list = DaoHelper.BuildList<DataSaleGoodsList>(DatabaseHelper.GetTableNoName("exec CRMpGet_CommodityRank",
                contactUnitID, wareHouseID, SysConvert.DateToString(begin), SysConvert.DateToString(end), userID));
            // The rank comes from row order alone, so the procedure's ordering decides it; three
            // rows get 1, 2 and 3.
            for (int i = 0; i < list.Count; i++)
                list[i].Rank = i + 1;
            return list;
        }
    }
}

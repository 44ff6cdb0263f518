/*
 * Fetches the stock available per batch month for one order line in one warehouse. It passes the
 * batch string built by the form so the procedure can discount quantities other lines already
 * hold.
 */
using System.Collections.Generic;
using DBLibrary;
using SaleManage.Model;
using StorageManage.DAO;

namespace SaleManage.DAO
{
    /// <summary>
    /// 发货时可用的库存
    /// </summary>
    public class StorageDAO
    {
        /// <summary>
        /// 一个订单明细从一个仓库发货时，商品各批次月份可发的库存（SellAmount：月份库存，减去其它未审核发货单
        /// 和 batchs 里本单其它明细已分配的数量）及本发货单已分配的数量（Amount，ID 为那一行明细）。
        /// batchs: "订单明细ID,yyyy-MM,数量;" 相连。
        /// </summary>
        public static List<DataListProduct> GetStorageAmount(long SellOrderDetailID, long DeliverBillID, long WareHouseID, long CommodityID, long UserID, string batchs)
        {
            return DaoHelper.BuildList<DataListProduct>(DatabaseHelper.GetTableNoName("exec CRMpGet_DeliverStorageAmount", SellOrderDetailID, DeliverBillID,
                WareHouseID, CommodityID, UserID, batchs));
        }
    }
}

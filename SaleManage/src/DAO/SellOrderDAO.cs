/*
 * Sale-order calls used when cancelling and delivering: they look up an order's delivery bills,
 * load an order with its lines, cancel its undelivered quantity and search order lines. Each runs
 * one stored procedure through DatabaseHelper. Null or empty results become empty lists or blank
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CommonUI.Authorization;
using CommonUI.Model;
using DBLibrary;
using FlexGUI.Common;
using SaleManage.Model;
using StorageManage.DAO;

namespace SaleManage.DAO
{
    /// <summary>
    /// 销售订单
    /// </summary>
    public class SellOrderDAO
    {
        /// <summary>
        /// 订单的发货单ID（按单号）
        /// </summary>
        public static List<long> GetDeliverBillObjectID(long SellOrderID)
        {
            List<long> list = new List<long>();
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_DeliverBillIDBySellOrder", SellOrderID);
            if (ds != null)
                foreach (DataRow row in ds.Tables[0].Rows)
                    list.Add(SysConvert.TryToInt64(row[0]));
            return list;
        }

        /// <summary>
        /// 一张销售订单及其明细（订单取消单）；没有此单时 ObjectID 为 0
        /// </summary>
        public static SellOrderInfo GetSellOrderByObjectID_ForCancel(long ObjectID)
        {
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_SellOrderByOID_ForCancel", ObjectID);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return new SellOrderInfo();
            SellOrderInfo order = DaoHelper.Build<SellOrderInfo>(ds.Tables[0].Rows[0]);
            // The header comes from the first result table and the lines from the second (index
            // 1).
            order.Detail = DaoHelper.BuildList<SellOrderDetailInfo>(ds, 1);
            return order;
        }

        /// <summary>
        /// 取消订单未发的数量。Flag &gt; 0 成功，否则 Msg 说明原因
        /// </summary>
        public static Result CancelAmountSellOrder(long ObjectID)
        {
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRM_SellOrder_CancelAmount", ObjectID, AuthHelper.currentUser.ObjectID);
            // Only the first row of the first table is read.
            Result result = new Result();
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // Flag and Msg are read by column name, so the procedure has to return columns
                // with those names.
                result.Flag = SysConvert.TryToInt32(ds.Tables[0].Rows[0]["Flag"]);
                result.Msg = SysConvert.TryToString(ds.Tables[0].Rows[0]["Msg"]);
            }
            return result;
        }

        /// <summary>
        /// 销售订单明细查询：单号、客户或商品含 keyword，商品、客户（ObjectID 为 0 不限）、录单日期和状态
        /// （全部不限）；toDeliver：只要已审核、未取消、还有待发数量的明细（选择发货的订单明细）
        /// </summary>
        public static List<SellOrderDetailSearchInfo> QuerySellOrderDetail(SellOrderSearchParams param, string keyword, bool toDeliver)
        {
            return DaoHelper.BuildList<SellOrderDetailSearchInfo>(DatabaseHelper.GetTableNoName("exec CRMpGet_SellOrderDetail_Query",
                keyword, param.CommodityID, param.ContactUnit == null ? 0 : param.ContactUnit.ObjectID,
                SysConvert.DateToString(param.BeginDate), SysConvert.DateToString(param.EndDate), (int)param.Status,
                toDeliver ? 1 : 0, AuthHelper.currentUser.ObjectID));
        }
    }
}

/*
 * Reads one stored delivery-detail row by ID through a stored procedure, returning a blank object
 * instead of null when the DataSet is null or empty.
 */
using DBLibrary;
using System.Data;
using SaleManage.Model;
using StorageManage.DAO;

namespace SaleManage.DAO
{
    /// <summary>
    /// 订单发货单明细
    /// </summary>
    public class DeliverBillDetailDAO
    {
        /// <summary>
        /// 一行发货明细（一个批次月份）；没有时 ObjectID 为 0
        /// </summary>
        public static DeliverBillDetailInfo GetDeliverBillDetailByID(long ObjectID)
        {
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_DeliverBillDetailByID", ObjectID);
            return ds == null || ds.Tables[0].Rows.Count == 0 ? new DeliverBillDetailInfo() : DaoHelper.Build<DeliverBillDetailInfo>(ds.Tables[0].Rows[0]);
        }
    }
}

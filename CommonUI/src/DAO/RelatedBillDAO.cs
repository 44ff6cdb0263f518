using System.Data;
using DBLibrary;
using CommonUI.Authorization;
using CommonUI.Common;

namespace CommonUI.DAO
{
    /// <summary>
    /// 相关单据
    /// </summary>
    public class RelatedBillDAO
    {
        /// <summary>
        /// 取得一张单据的相关单据。
        /// The result holds one table per kind of related bill (ObjectID, BillCode, BillType), then
        /// an index table as the last table: CName is the kind's caption (调拨单, 出入库单 ...) and
        /// ID the 1-based number of its table. Null when the query fails.
        /// </summary>
        public static DataSet GetRelateBill(BillRelateType type, long ObjectID)
        {
            return DatabaseHelper.GetTableNoName("exec CRMpGet_RelateBill", (int)type, ObjectID, AuthHelper.currentUser.ObjectID);
        }
    }
}

/*
 * Maps the rows of the receipt-confirmation detail query into SellAffirmBillDetailInfo objects.
 */
using System.Collections.Generic;
using CommonUI.Model;
using DBLibrary;
using FlexGUI.Common;
using SaleManage.Model;
using StorageManage.DAO;

namespace SaleManage.DAO
{
    /// <summary>
    /// 收货确认明细查询
    /// </summary>
    public class SellAffrimBillDetailDAO
    {
        /// <summary>
        /// 收货确认单的明细，条件同 SellAffrimBillDAO.QuerySellAffrimBill，另有商品和仓库（0 不限）
        /// </summary>
        public static List<SellAffirmBillDetailInfo> QuerySellAffirmDetailSearch(SellAffirmBillSearchParams param)
        {
            // Unlike the bill query, the user ID here is CurrentUserID taken from the parameters,
            // so it is whatever the caller put there.
            return DaoHelper.BuildList<SellAffirmBillDetailInfo>(DatabaseHelper.GetTableNoName("exec CRMpGet_SellAffirmBillDetail_Query",
                param.BillCode, param.BusinessManID, param.PrincipalID, param.AuditID,
                SysConvert.DateToString(param.BenginDateTime), SysConvert.DateToString(param.EndDateTime), (int)param.BillStatus,
                param.CommodityID, param.WareHouseID, param.CurrentUserID));
        }
    }
}

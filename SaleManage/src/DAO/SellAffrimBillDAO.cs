/*
 * Runs the receipt-confirmation query procedure and maps its rows to SellAffirmBillInfo objects.
 */
using System.Collections.Generic;
using CommonUI.Authorization;
using CommonUI.Model;
using DBLibrary;
using FlexGUI.Common;
using SaleManage.Model;
using StorageManage.DAO;

namespace SaleManage.DAO
{
    /// <summary>
    /// 收货确认单
    /// </summary>
    public class SellAffrimBillDAO
    {
        /// <summary>
        /// 单号含 BillCode，业务员、制单人、审核人（0 不限），录单日期和状态（全部不限）的收货确认单
        /// </summary>
        public static List<SellAffirmBillInfo> QuerySellAffrimBill(SellAffirmBillSearchParams param)
        {
            // The argument order must match the procedure; the last argument is the logged-in
            // user's ID from AuthHelper, not a search field.
            return DaoHelper.BuildList<SellAffirmBillInfo>(DatabaseHelper.GetTableNoName("exec CRMpGet_SellAffirmBill_Query",
                param.BillCode, param.BusinessManID, param.PrincipalID, param.AuditID,
                SysConvert.DateToString(param.BenginDateTime), SysConvert.DateToString(param.EndDateTime), (int)param.BillStatus,
                AuthHelper.currentUser.ObjectID));
        }
    }
}

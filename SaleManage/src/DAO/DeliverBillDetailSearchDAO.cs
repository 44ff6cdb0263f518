/*
 * Runs the delivery-detail search procedure with the parameters in a fixed order and maps every
 * returned row to a DeliverBillDetailInfo.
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
    /// 订单发货明细查询
    /// </summary>
    public class DeliverBillDetailSearchDAO
    {
        /// <summary>
        /// 单号含 BillCode，线路（业务员）、商品、仓库（0 不限），录单日期和状态（全部不限）的发货明细
        /// </summary>
        public static List<DeliverBillDetailInfo> QueryAOGAffirmDetailSearchInfo(DeliverBillSearchParams param)
        {
            // BillStatus goes as its enum's integer value, and the user ID comes from the
            // parameters rather than AuthHelper.
            return DaoHelper.BuildList<DeliverBillDetailInfo>(DatabaseHelper.GetTableNoName("exec CRMpGet_DeliverBillDetail_Query",
                param.BillCode, param.BusinessManID, SysConvert.DateToString(param.BenginDateTime),
                SysConvert.DateToString(param.EndDateTime), (int)param.BillStatus, param.CommodityID, param.WareHouseID, param.CurrentUserID));
        }
    }
}

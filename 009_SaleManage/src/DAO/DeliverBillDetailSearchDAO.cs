using System.Collections.Generic;
using CommonUI.Model;
using DBLibrary;
using FlexGUI.Common;
using SaleManage.Model;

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
            string sql = string.Format("exec CRMpGet_DeliverBillDetail_Query '{0}',{1},'{2}','{3}',{4},{5},{6},{7}",
                SaleDaoHelper.SqlText(param.BillCode), param.BusinessManID, SysConvert.DateToString(param.BenginDateTime),
                SysConvert.DateToString(param.EndDateTime), (int)param.BillStatus, param.CommodityID, param.WareHouseID, param.CurrentUserID);
            return SaleDaoHelper.BuildList<DeliverBillDetailInfo>(DatabaseHelper.GetTableNoName(sql));
        }
    }
}

/*
 * Carries an order delivery bill: header fields such as code, date, audit status and who made and
 * audited it, plus its detail lines. Several people are held as an ID with a display name beside
 * it.
 */
using System;
using System.Collections.Generic;
using CommonUI.Common;
using FlexGUI.Common;

namespace SaleManage.Model
{
    /// <summary>
    /// 订单发货单
    /// </summary>
    [Serializable]
    public class DeliverBillInfo : DataCurrency
    {
        public string BillCode { get; set; }
        public DateTime BillDate { get; set; }
        public BillStatusType BillStatus { get; set; }
        /// <summary>单据状态的文字（编辑、已审核 ...）</summary>
        public string StatusDesc { get; set; }
        public long BusinessManID { get; set; }
        public string BusinessMan { get; set; }
        public string Description { get; set; }
        public long PrincipalID { get; set; }
        /// <summary>制单人</summary>
        public string Principal { get; set; }
        public string Auditby { get; set; }
        /// <summary>
        /// The audit date is text rather than a DateTime, unlike BillDate.
        /// </summary>
        public string AuditDate { get; set; }
        /// <summary>明细的客户电话、客户名、业务员、发货地址，以逗号相连（界面据明细算出）</summary>
        public string Tels { get; set; }
        public string AllUName { get; set; }
        public string AllBusinessMan { get; set; }
        public string Address { get; set; }
        public List<DeliverBillDetailInfo> Detail { get; set; }

        /// <summary>
        /// Starts Detail as an empty list, so lines can be added without a null check.
        /// </summary>
        public DeliverBillInfo()
        {
            Detail = new List<DeliverBillDetailInfo>();
        }
    }
}

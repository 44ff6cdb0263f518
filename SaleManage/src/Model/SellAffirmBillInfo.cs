/*
 * Holds the header of a customer's receipt confirmation: its own code, date and status, plus the
 * maker, the auditor and a note.
 */
using System;
using CommonUI.Common;
using FlexGUI.Common;

namespace SaleManage.Model
{
    /// <summary>
    /// 收货确认单：客户对一张订单发货单的收货确认
    /// </summary>
    [Serializable]
    public class SellAffirmBillInfo : DataCurrency
    {
        public string BillCode { get; set; }
        public DateTime BillDate { get; set; }
        /// <summary>
        /// Points back to the confirmed delivery bill both by ID and by its code for display.
        /// </summary>
        public long DeliverBillID { get; set; }
        public string DeliverBillCode { get; set; }
        public string UName { get; set; }
        public string BusinessMan { get; set; }
        public BillStatusType BillStatus { get; set; }
        public string StatusDesc { get; set; }
        public string Principal { get; set; }
        public string Auditby { get; set; }
        public string AuditDate { get; set; }
        public string Description { get; set; }
    }
}

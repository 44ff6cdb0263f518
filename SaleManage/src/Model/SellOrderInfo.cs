/*
 * Holds a sales order header and its lines: code, date, audit and cancel state, customer, business
 * man, order type, payment, delivery point and the people who made and audited it.
 */
using System;
using System.Collections.Generic;
using CommonUI.Common;
using FlexGUI.Common;

namespace SaleManage.Model
{
    /// <summary>
    /// 销售订单
    /// </summary>
    [Serializable]
    public class SellOrderInfo : DataCurrency
    {
        public string BillCode { get; set; }
        public DateTime BillDate { get; set; }
        public BillStatusType BillStatus { get; set; }
        /// <summary>
        /// Cancellation is a flag, with its date and user kept as text, separate from BillStatus.
        /// </summary>
        public bool IsCancel { get; set; }
        public string CancelDate { get; set; }
        public string CancelUserName { get; set; }
        public long ContactID { get; set; }
        public string ContactName { get; set; }
        public long BusinessManID { get; set; }
        public string BusinessMan { get; set; }
        /// <summary>1：退货订单（红单）</summary>
        public int IsRedBill { get; set; }
        public string OrderType { get; set; }
        public string Payment { get; set; }
        public string DeliveryPoint { get; set; }
        public string Description { get; set; }
        public string Principal { get; set; }
        public string Auditby { get; set; }
        public string AuditDate { get; set; }
        public List<SellOrderDetailInfo> Detail { get; set; }

        /// <summary>
        /// Detail starts as an empty list, so a new order can take lines at once.
        /// </summary>
        public SellOrderInfo()
        {
            Detail = new List<SellOrderDetailInfo>();
        }
    }
}

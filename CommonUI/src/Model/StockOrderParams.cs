/*
 * Carries the filter for a stock-order search: a date range, the receipt maker by ID and by name,
 * and a bill status. Every field is a plain stored value with no checks. Dates start as
 * DateTime.MinValue, the ID as 0, the name as null and Status as the enum's zero value.
 */
using System;
using CommonUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 进货订单查询条件
    /// </summary>
    public class StockOrderParams
    {
        private DateTime _BeginDate;
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime BeginDate
        {
            get { return _BeginDate; }
            set { _BeginDate = value; }
        }

        private DateTime _EndDate;
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }

        /// <summary>
        /// The ID and the name are separate fields, and setting one leaves the other unchanged.
        /// </summary>
        private long _MakeReceiptID;
        /// <summary>
        /// 制单人ID
        /// </summary>
        public long MakeReceiptID
        {
            get { return _MakeReceiptID; }
            set { _MakeReceiptID = value; }
        }

        private string _MakeReceiptPerson;
        /// <summary>
        /// 制单人
        /// </summary>
        public string MakeReceiptPerson
        {
            get { return _MakeReceiptPerson; }
            set { _MakeReceiptPerson = value; }
        }

        private BillStatusType _Status;
        /// <summary>
        /// 单据状态
        /// </summary>
        public BillStatusType Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

    }
}

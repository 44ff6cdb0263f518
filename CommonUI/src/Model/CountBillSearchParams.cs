/*
 * Carries the filter values for a stock-count bill search: a date range, a handler given by both
 * ID and name, and a bill status. Each property is a plain get/set over its own field, with no
 * checks and no links between fields, so the search code decides which values apply.
 */
using System;
using CommonUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 盘点单查询条件
    /// </summary>
    public class CountBillSearchParams
    {
        /// <summary>
        /// Left unset, this and _EndDateTime stay DateTime.MinValue, and nothing here checks that
        /// the start comes before the end.
        /// </summary>
        private DateTime _BenginDateTime;
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime BenginDateTime
        {
            get { return _BenginDateTime; }
            set { _BenginDateTime = value; }
        }

        private DateTime _EndDateTime;
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime EndDateTime
        {
            get { return _EndDateTime; }
            set { _EndDateTime = value; }
        }

        private long _PrincipalID;
        /// <summary>
        /// 经办人ID
        /// </summary>
        public long PrincipalID
        {
            get { return _PrincipalID; }
            set { _PrincipalID = value; }
        }

        private string _PrincipalName;
        /// <summary>
        /// 经办人
        /// </summary>
        public string PrincipalName
        {
            get { return _PrincipalName; }
            set { _PrincipalName = value; }
        }

        /// <summary>
        /// When never assigned, this holds the BillStatusType value 0.
        /// </summary>
        private BillStatusType _BillStatus;
        /// <summary>
        /// 单据状态
        /// </summary>
        public BillStatusType BillStatus
        {
            get { return _BillStatus; }
            set { _BillStatus = value; }
        }

    }
}

/*
 * Plain holder for the filter values of a sales confirmation bill search, with no logic of its
 * own; every property is a field-backed get/set. Unset fields keep their defaults: null strings,
 * zero IDs, DateTime.MinValue for both dates and BillStatusType value 0 for the status. A consumer
 * must therefore decide which of these defaults mean "no filter".
 */
using System;

namespace CommonUI.Model
{
    /// <summary>
    /// 销售确认单查询参数
    /// </summary>
    public class SellAffirmBillSearchParams
    {
        private string _BillCode;

        /// <summary>
        /// 单据编号
        /// </summary>
        public string BillCode
        {
            get { return _BillCode; }
            set { _BillCode = value; }
        }
        private long _BusinessManID;

        /// <summary>
        /// 客户ID
        /// </summary>
        public long BusinessManID
        {
            get { return _BusinessManID; }
            set { _BusinessManID = value; }
        }

        /// <summary>
        /// PrincipalID and PrincipalName are stored separately and never kept in step, so setting
        /// one does not change the other.
        /// </summary>
        private long _PrincipalID;

        /// <summary>
        /// 负责人ID
        /// </summary>
        public long PrincipalID
        {
            get { return _PrincipalID; }
            set { _PrincipalID = value; }
        }
        private string _PrincipalName;

        /// <summary>
        /// 负责人名称
        /// </summary>
        public string PrincipalName
        {
            get { return _PrincipalName; }
            set { _PrincipalName = value; }
        }

        private long _AuditID;

        /// <summary>
        /// 审核人
        /// </summary>
        public long AuditID
        {
            get { return _AuditID; }
            set { _AuditID = value; }
        }

        /// <summary>
        /// The two dates are never checked against each other, so a begin date later than the end
        /// date is stored as given.
        /// </summary>
        private DateTime _BenginDateTime;

        /// <summary>
        /// 单据开始日期
        /// </summary>
        public DateTime BenginDateTime
        {
            get { return _BenginDateTime; }
            set { _BenginDateTime = value; }
        }

        private DateTime _EndDateTime;

        /// <summary>
        /// 单据结束日期
        /// </summary>
        public DateTime EndDateTime
        {
            get { return _EndDateTime; }
            set { _EndDateTime = value; }
        }

        private CommonUI.Common.BillStatusType _BillStatus;

        /// <summary>
        /// 单据状态
        /// </summary>
        public CommonUI.Common.BillStatusType BillStatus
        {
            get { return _BillStatus; }
            set { _BillStatus = value; }
        }

        /// <summary>
        /// Like the other ID fields, WareHouseID and CommodityID stay 0 until set, and 0 is
        /// indistinguishable from an explicit zero ID.
        /// </summary>
        private long _WareHouseID;

        /// <summary>
        /// 仓库ID
        /// </summary>
        public long WareHouseID
        {
            get { return _WareHouseID; }
            set { _WareHouseID = value; }
        }

        private long _CommodityID;

        /// <summary>
        /// 商品ID
        /// </summary>
        public long CommodityID
        {
            get { return _CommodityID; }
            set { _CommodityID = value; }
        }
        /// <summary>
        /// Has no summary of its own; it stays 0 unless the caller assigns it before the parameters
        /// are used.
        /// </summary>
        private long _CurrentUserID;

        public long CurrentUserID
        {
            get { return _CurrentUserID; }
            set { _CurrentUserID = value; }
        }
    }
}

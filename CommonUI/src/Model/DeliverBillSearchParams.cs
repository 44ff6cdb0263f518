/*
 * Search criteria for out-stock bill queries: a plain bag of settable properties with no logic and
 * no defaults. Unset ids stay 0, strings stay null, dates stay DateTime.MinValue, and BillStatus
 * stays at its enum's zero value. So the code that builds the query must decide which of these
 * values count as no filter.
 */
using System;
using CommonUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 出库信息查询模型
    /// </summary>
    public class DeliverBillSearchParams
    {
        /// <summary>
        /// The backing field name differs from the property name BillCode. Both refer to the same
        /// value.
        /// </summary>
        private string seachbillcode;
        /// <summary>
        /// 单据编号
        /// </summary>
        public string BillCode
        {
            get { return seachbillcode; }
            set { seachbillcode = value; }
        }

        private long businessmanid;
        /// <summary>
        /// 业务员ID
        /// </summary>
        public long BusinessManID
        {
            get { return businessmanid; }
            set { businessmanid = value; }
        }

        private long principalid;
        /// <summary>
        /// 委托方ID
        /// </summary>
        public long PrincipalID
        {
            get { return principalid; }
            set { principalid = value; }
        }

        /// <summary>
        /// The name is kept next to PrincipalID, and neither is filled from the other. A caller can
        /// set one without the other.
        /// </summary>
        private string principalname;
        /// <summary>
        /// 委托方名称 冗余字段用作名称模糊查询
        /// </summary>
        public string PrincipalName
        {
            get { return principalname; }
            set { principalname = value; }
        }

        private long auditid;
        /// <summary>
        /// 审核人ID
        /// </summary>
        public long AuditID
        {
            get { return auditid; }
            set { auditid = value; }
        }

        /// <summary>
        /// The start and end dates are independent. Nothing checks that the start comes on or
        /// before the end, or whether either includes a time of day.
        /// </summary>
        private DateTime benginDateTime;
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime BenginDateTime
        {
            get { return benginDateTime; }
            set { benginDateTime = value; }
        }

        private DateTime endDateTime;
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime EndDateTime
        {
            get { return endDateTime; }
            set { endDateTime = value; }
        }

        /// <summary>
        /// 出入库单据状态
        /// </summary>
        private BillStatusType billStatus;

        /// <summary>
        /// When this is not set, it stays at the zero value of BillStatusType.
        /// </summary>
        public BillStatusType BillStatus
        {
            get { return billStatus; }
            set { billStatus = value; }
        }

        /// <summary>
        /// 仓库ID
        /// </summary>
        private long wareHouseID;
        /// <summary>
        /// Left at 0 when the caller does not pick a warehouse. The same applies to CommodityID
        /// below.
        /// </summary>
        public long WareHouseID
        {
            get { return wareHouseID; }
            set { wareHouseID = value; }
        }

        private long commodityID;
        /// <summary>
        /// 商品id
        /// </summary>
        public long CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }


        /// <summary>
        /// Carries the operator's id so the query can also match bills that operator created.
        /// </summary>
        private long currentuserid;
        /// <summary>
        /// 当前操作员ID：为了使操作员看到自己建立的单据
        /// </summary>
        public long CurrentUserID
        {
            get { return currentuserid; }
            set { currentuserid = value; }
        }

    }
}

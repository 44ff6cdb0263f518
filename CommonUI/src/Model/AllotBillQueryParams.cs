/*
 * Holds the conditions for a transfer-bill search: a date range, the person handling it and a
 * numeric bill status. Each one is a plain field behind a property, with no validation or defaults
 * beyond those set on the fields.
 */
using System;

namespace CommonUI.Model
{
    /// <summary>
    /// 调拨单查询条件
    /// </summary>
    public class AllotBillQueryParams
    {
        /// <summary>
        /// Unset dates stay DateTime.MinValue, and nothing checks that BeginDate precedes EndDate.
        /// </summary>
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
        /// Starts as a new ReferenceObject, so reading Pricipal gives an object unless a caller
        /// assigns null.
        /// </summary>
        private ReferenceObject _Pricipal = new ReferenceObject();
        /// <summary>
        /// 经办人；创建时即有
        /// </summary>
        public ReferenceObject Pricipal
        {
            get { return _Pricipal; }
            set { _Pricipal = value; }
        }

        /// <summary>
        /// BillStatus starts at 0 until a caller sets it.
        /// </summary>
        private int _BillStatus;
        /// <summary>
        /// 单据状态（BillStatusType 的数值）
        /// </summary>
        public int BillStatus
        {
            get { return _BillStatus; }
            set { _BillStatus = value; }
        }

    }
}

using System;
using CommonUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 销售订单查询条件
    /// </summary>
    public class SellOrderSearchParams
    {
        /// <summary>
        /// An unset date is DateTime.MinValue and an unset ID is 0; the search decides what they mean.
        /// </summary>
        private long _CommodityID;
        /// <summary>
        /// 商品ID
        /// </summary>
        public long CommodityID
        {
            get { return _CommodityID; }
            set { _CommodityID = value; }
        }

        private string _CommodityName;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get { return _CommodityName; }
            set { _CommodityName = value; }
        }

        private ReferenceObject _ContactUnit = new ReferenceObject();
        /// <summary>
        /// 客户；创建时即有
        /// </summary>
        public ReferenceObject ContactUnit
        {
            get { return _ContactUnit; }
            set { _ContactUnit = value; }
        }

        private ReferenceObject _MakeReceiptPerson = new ReferenceObject();
        /// <summary>
        /// 制单人；创建时即有
        /// </summary>
        public ReferenceObject MakeReceiptPerson
        {
            get { return _MakeReceiptPerson; }
            set { _MakeReceiptPerson = value; }
        }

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

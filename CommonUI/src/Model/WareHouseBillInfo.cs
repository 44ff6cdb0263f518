/*
 * Models a stock in/out bill with its detail lines, and the same object doubles as the search
 * filter, so bill fields and query fields travel together. Type and status start at 全部, IDs at 0
 * and dates at Consts.NullDate, so a fresh object used as a filter starts with those values. Each
 * detail may point back to its bill, but nothing here keeps that link and the Details list in
 * step. A detail's Money is computed on every read: Amount 2.5 at Price 4.00 gives 10.000, since
 * decimal multiplication adds the scales.
 */
using System;
using System.Collections.Generic;
using CommonUI.Common;

using FlexGUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 出入库单；查询出入库单时也用作查询条件
    /// </summary>
    [Serializable]
    public class WareHouseBillInfo : DataCurrency
    {
        #region 单据
        private string _BillCode;
        /// <summary>
        /// 单据编号
        /// </summary>
        public string BillCode
        {
            get { return _BillCode; }
            set { _BillCode = value; }
        }

        /// <summary>
        /// Defaults to 全部, so a bill created for saving keeps that value unless a real type is
        /// assigned.
        /// </summary>
        private BillType _BillType = BillType.全部;
        /// <summary>
        /// 单据类型
        /// </summary>
        public BillType BillType
        {
            get { return _BillType; }
            set { _BillType = value; }
        }

        private BillStatusType _BillStatus = BillStatusType.全部;
        /// <summary>
        /// 单据状态
        /// </summary>
        public BillStatusType BillStatus
        {
            get { return _BillStatus; }
            set { _BillStatus = value; }
        }

        private long _WarehouseID = 0;
        /// <summary>
        /// 仓库ID，0 为不限
        /// </summary>
        public long WarehouseID
        {
            get { return _WarehouseID; }
            set { _WarehouseID = value; }
        }

        /// <summary>
        /// Starts null, unlike Details, so any code reading Contact has to allow for no contact
        /// unit.
        /// </summary>
        private ContactUnitInfo _Contact;
        /// <summary>
        /// 往来单位
        /// </summary>
        public ContactUnitInfo Contact
        {
            get { return _Contact; }
            set { _Contact = value; }
        }

        /// <summary>
        /// The ID and the name of the person handling the bill are separate fields, and setting one
        /// leaves the other unchanged.
        /// </summary>
        private long _PrincipalID = 0;
        /// <summary>
        /// 经办人ID
        /// </summary>
        public long PrincipalID
        {
            get { return _PrincipalID; }
            set { _PrincipalID = value; }
        }

        private string _Principal;
        /// <summary>
        /// 经办人
        /// </summary>
        public string Principal
        {
            get { return _Principal; }
            set { _Principal = value; }
        }

        private string _Auditby;
        /// <summary>
        /// 审核人
        /// </summary>
        public string Auditby
        {
            get { return _Auditby; }
            set { _Auditby = value; }
        }

        /// <summary>
        /// Created empty with the bill. The setter replaces the list object as given, null
        /// included.
        /// </summary>
        private List<WareHouseBillDetailInfo> _Details = new List<WareHouseBillDetailInfo>();
        /// <summary>
        /// 明细；创建时即有
        /// </summary>
        public List<WareHouseBillDetailInfo> Details
        {
            get { return _Details; }
            set { _Details = value; }
        }

        /// <summary>录单日期</summary>
        public DateTime BillDate { get; set; } = Consts.NullDate;
        /// <summary>第二个仓库（调拨的调入仓库），0 为无</summary>
        public long InWarehouseID { get; set; }
        /// <summary>原因</summary>
        public string Reason { get; set; }
        /// <summary>备注</summary>
        public string Memo { get; set; }
        /// <summary>审核时间</summary>
        public string AuditDate { get; set; }
        #endregion

        #region 查询条件
        /// <summary>
        /// Both query dates start at Consts.NullDate and are separate from BillDate, which holds
        /// the bill's own date.
        /// </summary>
        private DateTime _QueryStartDate = Consts.NullDate;
        /// <summary>
        /// 查询开始日期
        /// </summary>
        public DateTime QueryStartDate
        {
            get { return _QueryStartDate; }
            set { _QueryStartDate = value; }
        }

        private DateTime _QueryEndDate = Consts.NullDate;
        /// <summary>
        /// 查询结束日期
        /// </summary>
        public DateTime QueryEndDate
        {
            get { return _QueryEndDate; }
            set { _QueryEndDate = value; }
        }

        private bool _QueryShowAllBill = false;
        /// <summary>
        /// 是否显示所有单据
        /// </summary>
        public bool QueryShowAllBill
        {
            get { return _QueryShowAllBill; }
            set { _QueryShowAllBill = value; }
        }

        /// <summary>
        /// The querying user, distinct from PrincipalID. Starts at 0.
        /// </summary>
        private long _UserID = 0;
        /// <summary>
        /// 查询人（当前用户）ID
        /// </summary>
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        #endregion
    }

    /// <summary>
    /// 出入库单明细
    /// </summary>
    [Serializable]
    public class WareHouseBillDetailInfo : DataCurrency
    {
        /// <summary>
        /// A back reference set by callers. Adding a detail to Details does not set it, and setting
        /// it does not add the detail to the parent's Details, so the two can disagree.
        /// </summary>
        private WareHouseBillInfo _ParentWareHouseBill;
        /// <summary>
        /// 所属的出入库单
        /// </summary>
        public WareHouseBillInfo ParentWareHouseBill
        {
            get { return _ParentWareHouseBill; }
            set { _ParentWareHouseBill = value; }
        }

        private string _BatchNumber;
        /// <summary>
        /// 批次
        /// </summary>
        public string BatchNumber
        {
            get { return _BatchNumber; }
            set { _BatchNumber = value; }
        }

        private DateTime _ProductDateTime = Consts.NullDate;
        /// <summary>
        /// 生产日期
        /// </summary>
        public DateTime ProductDateTime
        {
            get { return _ProductDateTime; }
            set { _ProductDateTime = value; }
        }

        /// <summary>
        /// An int count whose unit is the string in Unit; this class interprets neither.
        /// </summary>
        private int _QualityAss = 0;
        /// <summary>
        /// 保质期
        /// </summary>
        public int QualityAss
        {
            get { return _QualityAss; }
            set { _QualityAss = value; }
        }

        private string _Unit;
        /// <summary>
        /// 保质期单位
        /// </summary>
        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }

        /// <summary>
        /// Stored separately from ProductDateTime and QualityAss and not computed from them here,
        /// so all three can disagree.
        /// </summary>
        private DateTime _GoBadDate = Consts.NullDate;
        /// <summary>
        /// 失效日期
        /// </summary>
        public DateTime GoBadDate
        {
            get { return _GoBadDate; }
            set { _GoBadDate = value; }
        }

        /// <summary>
        /// ID, code and name are plain stored values, and nothing here looks them up from the ID or
        /// keeps them consistent.
        /// </summary>
        public long CommodityID { get; set; }
        public string CommodityCode { get; set; }
        public string CommodityName { get; set; }
        /// <summary>计量单位</summary>
        public string CommodityUOM { get; set; }
        /// <summary>数量</summary>
        public decimal Amount { get; set; }
        /// <summary>单价</summary>
        public decimal Price { get; set; }
        /// <summary>金额：数量乘单价</summary>
        public decimal Money { get { return Amount * Price; } }
        /// <summary>
        /// The line's own memo, separate from the bill's Memo.
        /// </summary>
        public string Memo { get; set; }
    }
}

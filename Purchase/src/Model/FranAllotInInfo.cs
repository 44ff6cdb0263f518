/*
 * Holds one transfer-in bill header as a serializable entity derived from DataCurrency: the two
 * warehouses, the people who handled and checked it, status flags and the list of detail lines.
 * Nearly all properties just read and write their backing fields, with no validation. The
 * constructor sets both dates to Consts.NullDate and starts an empty detail list. ForCheckDate
 * relies on that date marker to show an unchecked bill as blank. CarMemo turns the numeric CarFlag
 * into a display label and cannot itself be changed.
 */
namespace Purchase.Model
{
    #region 引 用

    using System;
    using System.Collections.Generic;
    using FlexGUI.Common;

    #endregion

    /// <summary>
    /// FranAllotIn 的摘要说明。
    /// 数据实体类
    /// 类名称为 Entity 表名
    /// </summary>
    [Serializable]
    public class FranAllotInInfo : DataCurrency
    {
        #region Fileds

        private long objectID; //调拨入库单ID
        private string billCode; //调拨入库单编号
        private DateTime updateTime; //调拨入库单单据日期
        private string billStatus; //状态
        private long inWarehouseID; //调入仓库ID
        private string inWarehouseName; //调入仓库名称
        private long outWarehouseID; //调出仓库ID
        private string outWarehouseName; //调出仓库名称
        private long operatorID; //经办人ID
        private string operatorName; //经办人
        private long checkerID; //审核人ID
        private string checker; //审核人
        private DateTime checkDateTime; //审核日期
        private string reason; //原因
        private int state; //有效状态
        private string memo; //备注
        private int inWareHouseFlag; //调入仓库类型
        private int outWareHouseFlag; //调出仓库类型
        private int inWareHouseQualityFlag; //调入仓库质量类型
        private int outWareHouseQualityFlag; //调出仓库质量类型
        /// <summary>
        /// Read by CarMemo, where 0, 1 and 2 pick distinct labels and any other value falls back to
        /// the same label as 0.
        /// </summary>
        private int carFlag; //标记用于车销或调拨的区别
        private string contName; //作用，新增审核审核撤销的区别
        private string billType; //类型 调拨、转仓
        private string modifyDate;//修改日期
        private string _pCenterBillCode;//配送中心单编号

        #endregion

        /// <summary>
        /// Puts a new bill in a known state, so the dates hold the Consts.NullDate marker rather
        /// than the DateTime default and the detail list is not null.
        /// </summary>
        public FranAllotInInfo()
        {
            // ForCheckDate treats Consts.NullDate as no date. To read as unchecked, CheckDateTime
            // must equal that value exactly; any other date, however early, is formatted and
            // shown.
            UpdateTime = Consts.NullDate;
            CheckDateTime = Consts.NullDate;
            // Callers can add lines straight away, but nothing stops a later assignment of null
            // through the Detail setter, so code that replaces the list must not assume it stays
            // non-null.
            Detail = new List<FranAllotInDetail>();
        }

        #region 属 性

        /// <summary>
        ///编号
        /// </summary>
        public long ObjectID
        {
            get { return objectID; }
            set { objectID = value; }
        }

        /// <summary>
        /// 单据编号
        /// </summary>
        public string BillCode
        {
            get { return billCode; }
            set { billCode = value; }
        }

        /// <summary>
        /// 业务日期
        /// </summary>
        public DateTime UpdateTime
        {
            get { return updateTime; }
            set { updateTime = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string BillStatus
        {
            get { return billStatus; }
            set { billStatus = value; }
        }

        /// <summary>
        /// 调入仓库
        /// </summary>
        public long InWarehouseID
        {
            get { return inWarehouseID; }
            set { inWarehouseID = value; }
        }

        /// <summary>
        /// 调入仓库
        /// </summary>
        public string InWarehouseName
        {
            get { return inWarehouseName; }
            set { inWarehouseName = value; }
        }

        /// <summary>
        /// 调出仓库
        /// </summary>
        public long OutWarehouseID
        {
            get { return outWarehouseID; }
            set { outWarehouseID = value; }
        }

        /// <summary>
        /// 调出仓库
        /// </summary>
        public string OutWarehouseName
        {
            get { return outWarehouseName; }
            set { outWarehouseName = value; }
        }

        /// <summary>
        /// 经办人ID
        /// </summary>
        public long OperatorID
        {
            get { return operatorID; }
            set { operatorID = value; }
        }

        /// <summary>
        /// 经办人
        /// </summary>
        public string Operator
        {
            // The property is named Operator, but its backing field is operatorName, so the two
            // names differ.
            get { return operatorName; }
            set { operatorName = value; }
        }

        /// <summary>
        /// 审核人ID
        /// </summary>
        public long CheckerID
        {
            get { return checkerID; }
            set { checkerID = value; }
        }

        /// <summary>
        /// 审核人
        /// </summary>
        public string Checker
        {
            get { return checker; }
            set { checker = value; }
        }

        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime CheckDateTime
        {
            get { return checkDateTime; }
            set { checkDateTime = value; }
        }

        /// <summary>
        /// Read-only text for the check date: an unchecked bill gives an empty string, and any
        /// other date goes through SysConvert.DateToShort. For example, right after construction
        /// this returns "", and once CheckDateTime is given a real date it returns that date in
        /// short form.
        /// </summary>
        public string ForCheckDate
        {
            get
            {
                if (CheckDateTime == Consts.NullDate) return "";
                return SysConvert.DateToShort(CheckDateTime);
            }
        }

        /// <summary>
        /// 原因
        /// </summary>
        public string Reason
        {
            get { return reason; }
            set { reason = value; }
        }
        /// <summary>
        /// 有效性
        /// </summary>
        public int State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }

        /// <summary>
        /// 调入仓库类型
        /// </summary>
        public int InWareHouseFlag
        {
            get { return inWareHouseFlag; }
            set { inWareHouseFlag = value; }
        }

        /// <summary>
        /// 调出仓库类型
        /// </summary>
        public int OutWareHouseFlag
        {
            get { return outWareHouseFlag; }
            set { outWareHouseFlag = value; }
        }

        /// <summary>
        /// 调入仓库质量类型
        /// </summary>
        public int InWareHouseQualityFlag
        {
            get { return inWareHouseQualityFlag; }
            set { inWareHouseQualityFlag = value; }
        }

        /// <summary>
        /// 调出仓库质量类型
        /// </summary>
        public int OutWareHouseQualityFlag
        {
            get { return outWareHouseQualityFlag; }
            set { outWareHouseQualityFlag = value; }
        }

        /// <summary>
        /// 调拨类型
        /// </summary>
        public int CarFlag
        {
            get { return carFlag; }
            set { carFlag = value; }
        }

        /// <summary>
        /// 调拨类型
        /// </summary>
        public string CarMemo
        {
            get
            {
                // Worked cases: CarFlag 1 gives "车销调拨" and 2 gives "车销入库". Values 0, 7 or -1 all
                // give "库房调拨", so an unknown flag is shown with the same label as a warehouse
                // transfer.
                switch (CarFlag)
                {
                    case 0: return "库房调拨";
                    case 1: return "车销调拨";
                    case 2: return "车销入库";
                    default:
                        return "库房调拨";
                }
            }
            // The setter discards whatever is assigned, so the label always follows CarFlag; to
            // change the text, change CarFlag.
            set { }
        }

        public string ContName
        {
            get
            {
                return contName;
            }
            set
            {
                contName = value;
            }
        }

        /// <summary>
        /// 类型 调拨、转仓
        /// </summary>
        public string BillType
        {
            get { return billType; }
            set { billType = value; }
        }

        /// <summary>
        /// 操作时间
        /// </summary>
        public string ModifyDate
        {
            // Stored as a string, not a DateTime, so this class does no date parsing or formatting
            // for it and accepts any text.
            get { return modifyDate; }
            set { modifyDate = value; }
        }
        /// <summary>
        /// 配送中心单编号
        /// </summary>
        public string PCenterBillCode
        {
            get { return _pCenterBillCode; }
            set { _pCenterBillCode = value; }
        }
        /// <summary>
        /// 明细
        /// </summary>
        private List<FranAllotInDetail> detail;
        /// <summary>
        /// Holds the bill's detail lines. The getter returns the list itself, not a copy, so adding
        /// or removing items through it changes this bill directly.
        /// </summary>
        public List<FranAllotInDetail> Detail
        {
            get { return detail; }
            set { detail = value; }
        }
        #endregion
    }

}

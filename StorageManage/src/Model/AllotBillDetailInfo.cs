/*
 * Holds one line of an AllotBillInfo bill: the commodity moved, its quantities, and batch, cost
 * and inventory figures for both the outgoing and the incoming side, plus production and expiry
 * dates and free-text fields. Every property is a plain get/set over its own backing field with no
 * validation and no derived values, so callers must keep related figures consistent themselves.
 * The constructor is the only logic: it creates an empty Commodity object and stamps both date
 * fields from PublicDAO.GetSvcTime. The line refers to its parent both by AllotBillID and by the
 * AllotBill reference, and nothing here keeps the two in step.
 */
using System;
using FlexGUI.Common;

namespace StorageManage.Model
{
    /// <summary>
    /// Under binary serialization every field is written, so the Commodity and AllotBill objects it
    /// points to go with it and their types must be serializable as well.
    /// </summary>
    [Serializable]
    public class AllotBillDetailInfo : DataCurrency
    {
        /// <summary>
        /// Parent bill key, stored separately from _allotBill; setting one never updates the other.
        /// </summary>
        private long _allotBillID;
        private long _commodityID;
        private string _commodityCode;
        private string _commodityName;
        private string _brand;
        private string _commoditySort;
        private string _scaleName;
        private string _commodityUOM;
        /// <summary>
        /// The three quantity fields are independent; no rule here ties _allotAmount, _sellAmount
        /// and _amount together.
        /// </summary>
        private decimal _allotAmount;
        private decimal _sellAmount;
        private decimal _amount;

        /// <summary>
        /// Outgoing-side figures. _outCostTotal is stored, not computed, so it keeps whatever was
        /// last assigned even if _outCostPrice or a quantity changes.
        /// </summary>
        private string _outBatch;
        private decimal _outInventoryAmount;
        private decimal _outCostPrice;
        private decimal _outCostTotal;

        /// <summary>
        /// Incoming-side figures, kept apart from the outgoing ones so each side can carry its own
        /// batch and cost; _inCostTotal is likewise never recalculated.
        /// </summary>
        private string _inBatch;
        private decimal _inCostPrice;
        private decimal _inInventoryAmount;
        private decimal _inCostTotal;

        /// <summary>
        /// Non-nullable DateTime, so it always holds a value; the constructor replaces the
        /// DateTime.MinValue default with the service time.
        /// </summary>
        private DateTime _produceDate;
        /// <summary>
        /// Paired with the free-text _shelfLifeUnit; nothing in this class derives _invalidate from
        /// _produceDate plus the shelf life.
        /// </summary>
        private decimal _shelfLife;
        private string _shelfLifeUnit;
        private DateTime _invalidate;

        private string _memo;
        /// <summary>
        /// Full commodity object held alongside the copied code, name, brand and unit fields; the
        /// copies are not refreshed when this object changes.
        /// </summary>
        private CommonUI.Model.CommodityInfo _commodity;
        /// <summary>
        /// Optional link back to the parent bill; the shown code never sets it, so it stays null
        /// unless a caller assigns it.
        /// </summary>
        private AllotBillInfo _allotBill;
        private string _outCommodityShape;
        private string _inCommodityShape;
        private string _keyWord1;
        private string _keyWord2;
        private string _keyWord3;
        private string _memo1;
        private string _memo2;
        private string _memo3;

        public long AllotBillID
        {
            get { return _allotBillID; }
            set { _allotBillID = value; }
        }

        public long CommodityID
        {
            get { return _commodityID; }
            set { _commodityID = value; }
        }

        public string CommodityCode
        {
            get { return _commodityCode; }
            set { _commodityCode = value; }
        }

        public string CommodityName
        {
            get { return _commodityName; }
            set { _commodityName = value; }
        }

        public string Brand
        {
            get { return _brand; }
            set { _brand = value; }
        }

        public string CommoditySort
        {
            get { return _commoditySort; }
            set { _commoditySort = value; }
        }

        public string ScaleName
        {
            get { return _scaleName; }
            set { _scaleName = value; }
        }

        public string CommodityUOM
        {
            get { return _commodityUOM; }
            set { _commodityUOM = value; }
        }

        public decimal AllotAmount
        {
            get { return _allotAmount; }
            set { _allotAmount = value; }
        }

        public decimal SellAmount
        {
            get { return _sellAmount; }
            set { _sellAmount = value; }
        }

        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        
        public string OutBatch
        {
            get { return _outBatch; }
            set { _outBatch = value; }
        }

        public decimal OutInventoryAmount
        {
            get { return _outInventoryAmount; }
            set { _outInventoryAmount = value; }
        }

        public decimal OutCostPrice
        {
            get { return _outCostPrice; }
            set { _outCostPrice = value; }
        }

        public decimal OutCostTotal
        {
            get { return _outCostTotal; }
            set { _outCostTotal = value; }
        }

        public string InBatch
        {
            get { return _inBatch; }
            set { _inBatch = value; }
        }

        public decimal InCostPrice
        {
            get { return _inCostPrice; }
            set { _inCostPrice = value; }
        }

        public decimal InInventoryAmount
        {
            get { return _inInventoryAmount; }
            set { _inInventoryAmount = value; }
        }

        public decimal InCostTotal
        {
            get { return _inCostTotal; }
            set { _inCostTotal = value; }
        }

        public DateTime ProduceDate
        {
            get { return _produceDate; }
            set { _produceDate = value; }
        }

        public decimal ShelfLife
        {
            get { return _shelfLife; }
            set { _shelfLife = value; }
        }

        public string ShelfLifeUnit
        {
            get { return _shelfLifeUnit; }
            set { _shelfLifeUnit = value; }
        }

        public DateTime Invalidate
        {
            get { return _invalidate; }
            set { _invalidate = value; }
        }
       
        public string Memo
        {
            get { return _memo; }
            set { _memo = value; }
        }

        public CommonUI.Model.CommodityInfo Commodity
        {
            get { return _commodity; }
            set { _commodity = value; }
        }

        public AllotBillInfo AllotBill
        {
            get { return _allotBill; }
            set { _allotBill = value; }
        }

        /// <summary>
        /// A new line starts with a non-null Commodity, so callers can fill its members without a
        /// null check. ProduceDate and Invalidate come from two separate GetSvcTime calls, so each
        /// construction makes two calls and the two values need not be identical.
        /// </summary>
        public AllotBillDetailInfo()
        {
            Commodity = new CommonUI.Model.CommodityInfo();
            this.Invalidate = CommonUI.DAO.PublicDAO.GetSvcTime();
            this.ProduceDate = CommonUI.DAO.PublicDAO.GetSvcTime();
        }

        /// <summary>
        /// This and the keyword and memo properties below are plain pass-throughs with no checks,
        /// like the ones above.
        /// </summary>
        public string OutCommodityShape
        {
            get
            {
                return this._outCommodityShape;
            }
            set
            {
                this._outCommodityShape = value;
            }
        }

        public string InCommodityShape
        {
            get
            {
                return this._inCommodityShape;
            }
            set
            {
                this._inCommodityShape = value;
            }
        }

        public string KeyWord1
        {
            get
            {
                return this._keyWord1;
            }
            set
            {
                this._keyWord1 = value;
            }
        }

        public string KeyWord2
        {
            get
            {
                return this._keyWord2;
            }
            set
            {
                this._keyWord2 = value;
            }
        }

        public string KeyWord3
        {
            get
            {
                return this._keyWord3;
            }
            set
            {
                this._keyWord3 = value;
            }
        }

        public string Memo1
        {
            get
            {
                return this._memo1;
            }
            set
            {
                this._memo1 = value;
            }
        }

        public string Memo2
        {
            get
            {
                return this._memo2;
            }
            set
            {
                this._memo2 = value;
            }
        }

        public string Memo3
        {
            get
            {
                return this._memo3;
            }
            set
            {
                this._memo3 = value;
            }
        }
    }
}

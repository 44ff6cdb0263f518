/*
 * Holds one line of a delivery bill as a serializable data object. It carries product details,
 * quantities at several stages of shipping, prices, warehouse, position and batch data, and links
 * to the parent bill, the sales order, the customer and the product. Each property only reads or
 * writes its own backing field, with no checks and no updates to other members. So keys and their
 * linked objects, such as DeliverBillID and DeliverBill, must be set together by the caller. The
 * constructor is the only logic: it fills the four linked objects with new empty instances and
 * leaves the batch list null.
 */
namespace SaleManage.Model
{
	using System;
	using System.Collections.Generic;
    using FlexGUI.Common;
    using CommonUI.Model;

	/// <summary>
	/// 订单发货单明细
	/// </summary>
	[Serializable()]
	public class DeliverBillDetailInfo:DataCurrency
	{
		/// <summary>
		/// Key of the parent delivery bill. It reads 0 on a new line even though the constructor
		/// gives DeliverBill a fresh object, so a non-null DeliverBill does not mean the line
		/// belongs to a saved bill.
		/// </summary>
		private long _DeliverBillID;
		private string _BillCode;
		/// <summary>
		/// Stored as int while the warehouse, position and bill keys are long, so any key mapped
		/// into it must fit the int range.
		/// </summary>
		private int _CommodityID;
		private string _CommodityCode;
		private string _CommodityName;
		private string _Brand;
		private string _CommoditySort;
		private string _ScaleName;
		private string _CommodityUOM;
		private decimal _AllotAmount;
		/// <summary>
		/// Sent, allotted, stock, fact, remaining, shown and usable quantities are all plain stored
		/// decimals. No member computes one from another, so changing SendedAmount leaves
		/// RemainAmount as it was, and the caller must keep them consistent. Unset quantities read
		/// as 0.
		/// </summary>
		private decimal _SendedAmount;
		/// <summary>
		/// TotalCost is stored, not computed from Price or SalePrice and a quantity, so setting
		/// either price leaves the total unchanged.
		/// </summary>
		private decimal _TotalCost;
		private decimal _StorageAvgPrice;
		private decimal _StorageAmount;
		private string _Description;
		private long _WareHouseID;
        /// <summary>
        /// Warehouse name text kept beside WareHouseID; the two are set independently, so a changed
        /// ID does not refresh the name.
        /// </summary>
        private string _WareHouse;
		private string _BatchNumber;
		/// <summary>
		/// A DateTime field cannot be null, so a line whose production date was never set reports
		/// DateTime.MinValue. Code testing for a missing date must compare against that.
		/// </summary>
		private DateTime _ProductDate;
		private decimal _Price;
		private long _PositionManageID;
		private decimal _SellAmount;
		private decimal _OughtAmount;
		/// <summary>
		/// Held as an int rather than a bool, so any integer can be stored; it defaults to 0.
		/// </summary>
		private int _IsFlag;
        private decimal _ShelfLife;
        private string _ShelfLifeUnit;
        /// <summary>
        /// The expiry date is stored on its own: setting ProductDate, ShelfLife or ShelfLifeUnit
        /// does not recompute it. When never set, it also reads as DateTime.MinValue.
        /// </summary>
        private System.DateTime _Invalidate;
        private string _CommodityShape;
        /// <summary>
        /// Six spare text slots with no behaviour in this class; they start null and are passed
        /// through unchanged.
        /// </summary>
        private string _KeyWord1;
        private string _KeyWord2;
        private string _KeyWord3;
        private string _Memo1;
        private string _Memo2;
        private string _Memo3;
		/// <summary>
		/// The parent object and DeliverBillID are separate fields that never update each other.
		/// Relinking a line to another bill means setting both.
		/// </summary>
		private DeliverBillInfo _DeliverBill;
        /// <summary>
        /// Unlike the linked objects, this list is not created by the constructor, so it is null on
        /// a new line until a caller assigns one.
        /// </summary>
        private List<DataListProduct> _BatchProductAmount;

		#region property

		/// <summary>
		/// 发货单号 
		/// </summary>
		public long DeliverBillID
		{
			get
			{
				return this._DeliverBillID;
			}
			set
			{
				this._DeliverBillID = value;
			}
		}

        /// <summary>
        /// 订单编码
        /// </summary>
        public string BillCode
        {
            get
            {
                return this._BillCode;
            }
            set
            {
                this._BillCode = value;
            }
        }

		/// <summary>
		/// 库存单位id
		/// </summary>
		public int CommodityID
		{
			get
			{
				return this._CommodityID;
			}
			set
			{
				this._CommodityID = value;
			}
		}
		/// <summary>
		/// 商品编码
		/// </summary>
		public string CommodityCode
		{
			get
			{
				return this._CommodityCode;
			}
			set
			{
				this._CommodityCode = value;
			}
		}
		/// <summary>
		/// 商品名称
		/// </summary>
		public string CommodityName
		{
			get
			{
				return this._CommodityName;
			}
			set
			{
				this._CommodityName = value;
			}
		}
		/// <summary>
		/// 商品品牌
		/// </summary>
		public string Brand
		{
			get
			{
				return this._Brand;
			}
			set
			{
				this._Brand = value;
			}
		}
		/// <summary>
		/// 商品类型
		/// </summary>
		public string CommoditySort
		{
			get
			{
				return this._CommoditySort;
			}
			set
			{
				this._CommoditySort = value;
			}
		}
        /// <summary>
        /// 条码
        /// </summary>
        public string ScaleName
        {
            get
            {
                return _ScaleName;
            }
            set
            {
                _ScaleName = value;
            }
        }

		/// <summary>
		/// 常用单位
		/// </summary>
		public string CommodityUOM
		{
			get
			{
				return this._CommodityUOM;
			}
			set
			{
				this._CommodityUOM = value;
			}
		}
		/// <summary>
		/// 调拨数量
		/// </summary>
		public decimal AllotAmount
		{
			get
			{
				return this._AllotAmount;
			}
			set
			{
				this._AllotAmount = value;
			}
		}
        /// <summary>
        /// 发货数量
        /// </summary>
        public decimal SendedAmount
        {
            get
            {
                return this._SendedAmount;
            }
            set 
            {
                this._SendedAmount = value;
            }
        }
		/// <summary>
		/// 总价
		/// </summary>
		public decimal TotalCost
		{
			get
			{
				return this._TotalCost;
			}
			set
			{
				this._TotalCost = value;
			}
		}
		/// <summary>
		/// 库存单价
		/// </summary>
		public decimal StorageAvgPrice
		{
			get
			{
				return this._StorageAvgPrice;
			}
			set
			{
				this._StorageAvgPrice = value;
			}
		}
		/// <summary>
		/// 库存数量
		/// </summary>
		public decimal StorageAmount
		{
			get
			{
				return this._StorageAmount;
			}
			set
			{
				this._StorageAmount = value;
			}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				this._Description = value;
			}
		}
		/// <summary>
		/// 仓库ID
		/// </summary>
		public long WareHouseID
		{
			get
			{
				return this._WareHouseID;
			}
			set
			{
				this._WareHouseID = value;
			}
		}
        /// <summary>
        /// 所属仓库
        /// </summary>
        public string WareHouse
        {
            get 
            {
                return this._WareHouse;
            }
            set 
            {
                this._WareHouse = value;
            }
        }
		/// <summary>
		/// 批号
		/// </summary>
		public string BatchNumber
		{
			get
			{
				return this._BatchNumber;
			}
			set
			{
				this._BatchNumber = value;
			}
		}
		/// <summary>
		/// 生产日期
		/// </summary>
		public DateTime ProductDate
		{
			get
			{
				return this._ProductDate;
			}
			set
			{
				this._ProductDate = value;
			}
		}
		/// <summary>
		/// 最近售价
		/// </summary>
		public decimal Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				this._Price = value;
			}
		}
		/// <summary>
		/// 货位id
		/// </summary>
		public long PositionManageID
		{
			get
			{
				return this._PositionManageID;
			}
			set
			{
				this._PositionManageID = value;
			}
		}
		/// <summary>
		/// 预售数量
		/// </summary>
		public decimal SellAmount
		{
			get
			{
				return this._SellAmount;
			}
			set
			{
				this._SellAmount = value;
			}
		}
		/// <summary>
		/// 在途数量
		/// </summary>
		public decimal OughtAmount
		{
			get
			{
				return this._OughtAmount;
			}
			set
			{
				this._OughtAmount = value;
			}
		}
		/// <summary>
		/// 赠品标志
		/// </summary>
		public int IsFlag
		{
			get
			{
				return this._IsFlag;
			}
			set
			{
				this._IsFlag = value;
			}
		}

        /// <summary>
        /// 保质期
        /// </summary>
        public decimal ShelfLife
        {
            get
            {
                return _ShelfLife;
            }
            set
            {
                _ShelfLife = value;
            }
        }

        /// <summary>
        /// 保质期单位
        /// </summary>
        public string ShelfLifeUnit
        {
            get
            {
                return _ShelfLifeUnit;
            }
            set
            {
                _ShelfLifeUnit = value;
            }
        }

        /// <summary>
        /// 失效日期
        /// </summary>
        public System.DateTime Invalidate
        {
            get
            {
                return _Invalidate;
            }
            set
            {
                _Invalidate = value;
            }
        }

        /// <summary>
        /// 商品外形
        /// </summary>
        public string CommodityShape
        {
            get
            {
                return _CommodityShape;
            }
            set
            {
                _CommodityShape = value;
            }
        }

        public string KeyWord1
        {
            get
            {
                return _KeyWord1;
            }
            set
            {
                _KeyWord1 = value;
            }
        }

        public string KeyWord2
        {
            get
            {
                return _KeyWord2;
            }
            set
            {
                _KeyWord2 = value;
            }
        }

        public string KeyWord3
        {
            get
            {
                return _KeyWord3;
            }
            set
            {
                _KeyWord3 = value;
            }
        }

        public string Memo1
        {
            get
            {
                return _Memo1;
            }
            set
            {
                _Memo1 = value;
            }
        }

        public string Memo2
        {
            get
            {
                return _Memo2;
            }
            set
            {
                _Memo2 = value;
            }
        }

        public string Memo3
        {
            get
            {
                return _Memo3;
            }
            set
            {
                _Memo3 = value;
            }
        }

		/// <summary>
		/// 关联对象:发货单 
		/// </summary>
		public DeliverBillInfo DeliverBill
		{
			get
			{
				return this._DeliverBill;
			}
			set
			{
				this._DeliverBill = value;
			}
		}
        public List<DataListProduct> BatchProductAmount
        {
            // Returns the stored list itself, so items a caller adds or removes change this line's
            // data directly.
            get { return _BatchProductAmount; }
            set { _BatchProductAmount = value; }
        }

        /// <summary>
        /// 订单明细（发货所出自的销售订单行）
        /// </summary>
        public long SellOrderDetailID { get; set; }
        /// <summary>
        /// 销售订单（BillCode、BusinessMan）
        /// </summary>
        public SellOrderInfo sellorder { get; set; }
        /// <summary>
        /// Customer key, kept apart from ContactUnit. The constructor creates an empty ContactUnit
        /// while ContactID stays 0, and setting one never updates the other.
        /// </summary>
        public long ContactID { get; set; }
        /// <summary>
        /// 客户（UName、Tel）
        /// </summary>
        public ContactUnitInfo ContactUnit { get; set; }
        /// <summary>
        /// 商品（CommodityUOM：商品的基本单位）
        /// </summary>
        public CommodityInfo Commodity { get; set; }
        /// <summary>
        /// 实发数量
        /// </summary>
        public decimal FactAmount { get; set; }
        /// <summary>
        /// 剩余待发数量
        /// </summary>
        public decimal RemainAmount { get; set; }
        /// <summary>
        /// 按辅单位显示的数量
        /// </summary>
        public decimal ShowAmount { get; set; }
        /// <summary>
        /// 可用数量
        /// </summary>
        public decimal UseableAmount { get; set; }
        /// <summary>
        /// 销售单价
        /// </summary>
        public decimal SalePrice { get; set; }
        /// <summary>
        /// Both flags are plain ints with no range check, defaulting to 0; nothing in this class
        /// reads them.
        /// </summary>
        public int BatchFlag { get; set; }
        public int QualityFlag { get; set; }
        /// <summary>
        /// 发货地点
        /// </summary>
        public string DeliveryPoint { get; set; }

        /// <summary>
        /// Creates empty sales order, customer, product and bill objects, so code reading nested
        /// members such as sellorder or ContactUnit on a new line does not meet null references.
        /// The keys for those links are left at 0.
        /// </summary>
        public DeliverBillDetailInfo()
        {
            sellorder = new SellOrderInfo();
            ContactUnit = new ContactUnitInfo();
            Commodity = new CommodityInfo();
            // Assigned through the property, which only stores the reference. DeliverBillID is not
            // touched, so the empty bill and the key start out unrelated.
            DeliverBill = new DeliverBillInfo();
        }
		#endregion
	}
}

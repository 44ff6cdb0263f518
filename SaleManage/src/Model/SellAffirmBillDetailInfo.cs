/*
 * Carries one detail line of a sales confirmation bill as a serializable
 * FlexGUI.Common.DataCurrency subclass. Each line pairs quantities and batch and shelf-life data
 * with warehouse, commodity and contact keys and their display text. Every property reads and
 * writes its own backing field with no validation or side effect, so nothing keeps related values
 * consistent, such as an ID and its name or the several amounts. Only the constructor does work:
 * it creates empty bill, delivery and commodity objects so those references start non-null, and it
 * seeds the production and expiry dates from PublicDAO.GetSvcTime(). Callers fill the remaining
 * fields after construction.
 */
using System;
using CommonUI;
using CommonUI.Model;
using CommonUI.DAO;

namespace SaleManage.Model
{
    /// <summary>
    /// 销售确认单明细
    /// </summary>
    [Serializable]
    public class SellAffirmBillDetailInfo : FlexGUI.Common.DataCurrency
    {
        #region Attributes

        /// <summary>
        /// Value fields start at C# defaults until set: longs, decimals and the two int flags at 0,
        /// and strings at null.
        /// </summary>
        private long _SellAffirmBillID;///销售确认单ID号
        private string _BillCode;///单据编号
        private long _SellOrderDetailID;///关联的单据明细
        private long _WareHouseID;///仓库
        /// <summary>
        /// Text kept beside WareHouseID; the two are stored separately, so changing one leaves the
        /// other as it was.
        /// </summary>
        private string _WareHouse;///仓库
        private long _PositionManageID;///库位
        /// <summary>
        /// Holds a long, as PositionManageID does; the two are separate fields with no link between
        /// them.
        /// </summary>
        private long _PositionManage;///库位
        private string _BatchNumber;///批号
        private long _CommodityID;///货品
        /// <summary>
        /// CommodityID, CommodityCode and CommodityName copy nothing from the Commodity object, so
        /// a caller that replaces Commodity must set these itself if they are to match.
        /// </summary>
        private string _CommodityCode;///货品
        private string _CommodityName;///货品
        private string _Brand;///品牌
        private string _CommoditySort;///种类
        private string _ScaleName;///规格名称
        private string _CommodityUOM;///货品的单位
        /// <summary>
        /// The five amounts (sale, sent, actual out, confirmed and in stock) are stored as given;
        /// no relation between them is enforced here, and negative values are accepted.
        /// </summary>
        private decimal _SellAmount;///销售数量
        private decimal _SendedAmount;///已出库数量
        private decimal _FactAmount;///实出数量
        private decimal _AffirmAmount;///确认数量
        private DateTime _ProductDate;///生产日期
        /// <summary>
        /// Shelf life is a bare decimal whose unit lives in the string _ShelfLifeUnit; nothing here
        /// derives Invalidate from ProductDate plus this period.
        /// </summary>
        private decimal _ShelfLife;///保质期
        private string _ShelfLifeUnit;///保质期的单位
        private DateTime _Invalidate;///失效日期
        private string _Description;///备注
        private long _ContactID;///联系人
        private string _UName;///联系人
        private string _BusinessMan;///业务员
        private decimal _StorageAmount;///在库数量
        private decimal _Price;///价格
        private DateTime _billdates;///单据时间
        /// <summary>
        /// Both flags are plain ints with no range check, so any value is kept, not just 0 or 1.
        /// </summary>
        private int _BatchFlag;///管理批号标识
        private int _QualityFlag;///保质期管理标识

        /// <summary>
        /// Nested bill, delivery and commodity objects; because the class is [Serializable], binary
        /// serialization writes them along with this object, and their types must also be
        /// serializable for that to succeed.
        /// </summary>
        private SellAffirmBillInfo _SellAffirmBill;///销售确认单的单据信息
        private DeliverBillInfo _DeliverBill;///发货单的单据信息
        private CommodityInfo _Commodity;///发货单的货品
        private SellOrderInfo _sellorder;

        #endregion

        /// <summary>
        /// Constructing an instance allocates three empty child objects and makes two
        /// PublicDAO.GetSvcTime() calls, so an exception from that call aborts construction.
        /// </summary>
        public SellAffirmBillDetailInfo()
        {
            SellAffirmBill = new SellAffirmBillInfo();
            DeliverBill = new DeliverBillInfo();
            Commodity = new CommodityInfo();
            // Each date gets its own call, so ProductDate and Invalidate start at the returned
            // time rather than DateTime.MinValue.
            this.ProductDate = PublicDAO.GetSvcTime();
            this.Invalidate = PublicDAO.GetSvcTime();
        }

        #region //Public Parameter

        /// <summary>
        /// 销售确认单ID号
        /// </summary>
        public long SellAffirmBillID
        {
            // SellAffirmBillID is kept apart from SellAffirmBill; assigning the nested bill does
            // not set this key, nor the reverse.
            get { return _SellAffirmBillID; }
            set { _SellAffirmBillID = value; }
        }
        /// <summary>
        /// 单据编号
        /// </summary>
        public string BillCode
        {
            get { return _BillCode; }
            set { _BillCode = value; }
        }
        /// <summary>
        /// 关联的单据明细
        /// </summary>
        public long SellOrderDetailID
        {
            // SellOrderDetailID likewise stands apart from sellorder, and the two are never
            // synchronized here.
            get { return _SellOrderDetailID; }
            set { _SellOrderDetailID = value; }
        }
        /// <summary>
        /// 仓库
        /// </summary>
        public long WareHouseID
        {
            get { return _WareHouseID; }
            set { _WareHouseID = value; }
        }
        /// <summary>
        /// 仓库
        /// </summary>
        public string WareHouse
        {
            get { return _WareHouse; }
            set { _WareHouse = value; }
        }
        public long PositionManageID
        {
            get { return _PositionManageID; }
            set { _PositionManageID = value; }
        }
        public long PositionManage
        {
            get { return _PositionManage; }
            set { _PositionManage = value; }
        }
        /// <summary>
        /// 批号
        /// </summary>
        public string BatchNumber
        {
            get { return _BatchNumber; }
            set { _BatchNumber = value; }
        }
        /// <summary>
        /// 货品
        /// </summary>
        public long CommodityID
        {
            get { return _CommodityID; }
            set { _CommodityID = value; }
        }
        /// <summary>
        /// 货品
        /// </summary>
        public string CommodityCode
        {
            get { return _CommodityCode; }
            set { _CommodityCode = value; }
        }
        /// <summary>
        /// 货品
        /// </summary>
        public string CommodityName
        {
            get { return _CommodityName; }
            set { _CommodityName = value; }
        }
        /// <summary>
        /// 品牌
        /// </summary>
        public string Brand
        {
            get { return _Brand; }
            set { _Brand = value; }
        }
        /// <summary>
        /// 种类
        /// </summary>
        public string CommoditySort
        {
            get { return _CommoditySort; }
            set { _CommoditySort = value; }
        }
        /// <summary>
        /// 规格名称
        /// </summary>
        public string ScaleName
        {
            get { return _ScaleName; }
            set { _ScaleName = value; }
        }
        /// <summary>
        /// 货品的单位
        /// </summary>
        public string CommodityUOM
        {
            get { return _CommodityUOM; }
            set { _CommodityUOM = value; }
        }
        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal SellAmount
        {
            get { return _SellAmount; }
            set { _SellAmount = value; }
        }
        /// <summary>
        /// 已出库数量
        /// </summary>
        public decimal SendedAmount
        {
            get { return _SendedAmount; }
            set { _SendedAmount = value; }
        }
        /// <summary>
        /// 实出数量
        /// </summary>
        public decimal FactAmount
        {
            get { return _FactAmount; }
            set { _FactAmount = value; }
        }
        /// <summary>
        /// 确认数量
        /// </summary>
        public decimal AffirmAmount
        {
            get { return _AffirmAmount; }
            set { _AffirmAmount = value; }
        }
        /// <summary>
        /// 生产日期
        /// </summary>
        public DateTime ProductDate
        {
            get { return _ProductDate; }
            set { _ProductDate = value; }
        }
        /// <summary>
        /// 保质期
        /// </summary>
        public decimal ShelfLife
        {
            get { return _ShelfLife; }
            set { _ShelfLife = value; }
        }
        /// <summary>
        /// 保质期的单位
        /// </summary>
        public string ShelfLifeUnit
        {
            get { return _ShelfLifeUnit; }
            set { _ShelfLifeUnit = value; }
        }
        /// <summary>
        /// 失效日期
        /// </summary>
        public DateTime Invalidate
        {
            get { return _Invalidate; }
            set { _Invalidate = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public long ContactID
        {
            get { return _ContactID; }
            set { _ContactID = value; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public string UName
        {
            get { return _UName; }
            set { _UName = value; }
        }
        /// <summary>
        /// 业务员
        /// </summary>
        public string BusinessMan
        {
            get { return _BusinessMan; }
            set { _BusinessMan = value; }
        }
        /// <summary>
        /// 在库数量
        /// </summary>
        public decimal StorageAmount
        {
            get { return _StorageAmount; }
            set { _StorageAmount = value; }
        }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price
        {
            // Price is a decimal with no scale or sign check, and no member here computes a line
            // total, so a caller does it: for example, Price 2.50 times AffirmAmount 4 gives
            // 10.00.
            get { return _Price; }
            set { _Price = value; }
        }
        /// <summary>
        /// 单据时间
        /// </summary>
        public DateTime billdates
        {
            // This lower-case property exposes _billdates, the one date field the constructor
            // leaves unset, so it reads DateTime.MinValue until a caller assigns it.
            get { return _billdates; }
            set { _billdates = value; }
        }
        /// <summary>
        /// 管理批号标识
        /// </summary>
        public int BatchFlag
        {
            get { return _BatchFlag; }
            set { _BatchFlag = value; }
        }
        /// <summary>
        /// 保质期管理标识
        /// </summary>
        public int QualityFlag
        {
            get { return _QualityFlag; }
            set { _QualityFlag = value; }
        }

        /// <summary>
        /// 销售确认单的单据信息
        /// </summary>
        public SellAffirmBillInfo SellAffirmBill
        {
            get { return _SellAffirmBill; }
            // The setter accepts null, which replaces the object created in the constructor; the
            // same holds for DeliverBill and Commodity, so code reading them afterwards must not
            // assume non-null.
            set { _SellAffirmBill = value; }
        }
        /// <summary>
        /// 发货单的单据信息
        /// </summary>
        public DeliverBillInfo DeliverBill
        {
            get { return _DeliverBill; }
            set { _DeliverBill = value; }
        }
        /// <summary>
        /// 发货单的货品
        /// </summary>
        public CommodityInfo Commodity
        {
            get { return _Commodity; }
            set { _Commodity = value; }
        }
        /// <summary>
        /// 销售订单
        /// </summary>
        public SellOrderInfo sellorder
        {
            // Returns null until a caller assigns a SellOrderInfo, because the constructor never
            // creates one.
            get { return _sellorder; }
            set { _sellorder = value; }
        }

        #endregion
        /// <summary>
        /// SellCommodityShape and CommodityShape are two separate strings, and neither is derived
        /// from the other.
        /// </summary>
        private string _SellCommodityShape;
        /// <summary>
        /// 销售货品形态
        /// </summary>
        public string SellCommodityShape
        {
            get { return _SellCommodityShape; }
            set { _SellCommodityShape = value; }
        }

        /// <summary>
        /// 货品形态
        /// </summary>
        private string _CommodityShape;

        public string CommodityShape
        {
            get { return _CommodityShape; }
            set { _CommodityShape = value; }
        }
        /// <summary>
        /// 关键字1
        /// </summary>
        private string _KeyWord1;

        /// <summary>
        /// These are three free-text keyword slots, each a separate string that starts null;
        /// nothing here fills or checks them.
        /// </summary>
        public string KeyWord1
        {
            get { return _KeyWord1; }
            set { _KeyWord1 = value; }
        }
        /// <summary>
        /// 关键字2
        /// </summary>
        private string _KeyWord2;

        public string KeyWord2
        {
            get { return _KeyWord2; }
            set { _KeyWord2 = value; }
        }
        /// <summary>
        /// 关键字3
        /// </summary>
        private string _KeyWord3;

        public string KeyWord3
        {
            get { return _KeyWord3; }
            set { _KeyWord3 = value; }
        }
        /// <summary>
        /// 备1
        /// </summary>
        private string _Memo1;

        /// <summary>
        /// Memo1 to Memo3 are likewise free strings with no default beyond null.
        /// </summary>
        public string Memo1
        {
            get { return _Memo1; }
            set { _Memo1 = value; }
        }
        /// <summary>
        /// 备2
        /// </summary>
        private string _Memo2;

        public string Memo2
        {
            get { return _Memo2; }
            set { _Memo2 = value; }
        }
        /// <summary>
        /// 备3
        /// </summary>
        private string _Memo3;

        public string Memo3
        {
            get { return _Memo3; }
            set { _Memo3 = value; }
        }
    }
}

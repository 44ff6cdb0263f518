/*
 * Holds one row of a stock ledger query as a serializable set of bill, commodity, quantity, price
 * and money values, derived from DataCurrency. Every property reads or writes its own private
 * field with no checking or calculation, so callers fill the object and read it back directly. The
 * constructor adds the only behaviour: it creates an empty CommodityInfo so that Commodity starts
 * out non-null.
 */
#region 命名空间
using System;

using FlexGUI.Common;
#endregion

namespace StorageManage.Model
{
    /// <summary>
    /// 功    能：台帐查询实体
    /// 类 名 称：LedgerSearchInfo
    /// 版 本 号：V1.0.0.0
    /// </summary>
    [Serializable]
    public class LedgerSearchInfo : DataCurrency
    {
        #region 私有字段
        /// <summary>
        /// The class is marked Serializable, so formatters such as BinaryFormatter write these
        /// private fields by name. Renaming, removing or retyping one changes the serialized shape
        /// and can break reading data that was written before the change.
        /// </summary>
        private string _billtype;
        private string _billcode;
        /// <summary>
        /// BillDate is a non-nullable DateTime, so an unset bill date reads back as
        /// DateTime.MinValue rather than null. Callers that need to detect a missing date must
        /// compare against that value.
        /// </summary>
        private DateTime _billdate;
        private string _commoditycode;
        private string _commodityname;
        private string _brand;
        private string _commoditysort;
        private string _scalename;
        private string _commodityuom;
        private string _principal;
        private string _unitfrom;
        /// <summary>
        /// All decimal fields start at zero, and nothing links them. InMoney is not computed here
        /// from InAmount and InPrice, so whoever fills the object must keep them consistent. For
        /// example, 3 units at 2.5 are stored with a money value of 7.5 only if the caller sets all
        /// three fields.
        /// </summary>
        private decimal _inamount;
        private decimal _inprice;
        private decimal _inmoney;
        private string _unitto;
        private decimal _outamount;
        private decimal _outprice;
        private decimal _outmoney;
        /// <summary>
        /// Amount and Money are separate from the in and out figures. The class stores whatever is
        /// assigned to them and does not derive them from InAmount minus OutAmount or from any
        /// other field.
        /// </summary>
        private decimal _amount;
        private decimal _money;
        /// <summary>
        /// _inout is a plain int with no range check, so any integer assigned through InOut is kept
        /// as it is. It starts at zero.
        /// </summary>
        private int _inout;
        private string _commodityshape;
        private string _keyword1;
        private string _keyword2;
        private string _keyword3;
        private string _memo1;
        private string _memo2;
        private string _memo3;
        /// <summary>
        /// _commodity is serialized along with the rest of the object. Because the constructor
        /// fills it, serializing this object also requires CommodityInfo to be serializable.
        /// </summary>
        private CommonUI.Model.CommodityInfo _commodity;
        #endregion

        #region 对象实体属性
        /// <summary>
        /// 单据类别
        /// </summary>
        public string BillType
        {
            get { return _billtype; }
            set { _billtype = value; }
        }
        /// <summary>
        /// 单据编号
        /// </summary>
        public string BillCode
        {
            get { return _billcode; }
            set { _billcode = value; }
        }
        /// <summary>
        /// 单据日期
        /// </summary>
        public DateTime BillDate
        {
            get { return _billdate; }
            set { _billdate = value; }
        }
        /// <summary>
        /// 商品编号
        /// </summary>
        public string CommodityCode
        {
            get { return _commoditycode; }
            set { _commoditycode = value; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get { return _commodityname; }
            set { _commodityname = value; }
        }
        /// <summary>
        /// 品牌
        /// </summary>
        public string Brand
        {
            get { return _brand; }
            set { _brand = value; }
        }
        /// <summary>
        /// 商品分类
        /// </summary>
        public string CommoditySort
        {
            get { return _commoditysort; }
            set { _commoditysort = value; }
        }
        /// <summary>
        /// 计量名称
        /// </summary>
        public string ScaleName
        {
            get { return _scalename; }
            set { _scalename = value; }
        }
        /// <summary>
        /// 商品单位
        /// </summary>
        public string CommodityUOM
        {
            get { return _commodityuom; }
            set { _commodityuom = value; }
        }
        /// <summary>
        /// 责任人
        /// </summary>
        public string Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }
        /// <summary>
        /// 单位一
        /// </summary>
        public string UnitFrom
        {
            get { return _unitfrom; }
            set { _unitfrom = value; }
        }
        /// <summary>
        /// 入库数量
        /// </summary>
        public decimal InAmount
        {
            get { return _inamount; }
            set { _inamount = value; }
        }
        /// <summary>
        /// 入库单价(单位1)
        /// </summary>
        public decimal InPrice
        {
            // InPrice and OutPrice are stored exactly as given. This class does not enforce or
            // convert the per-unit basis noted in their summaries.
            get { return _inprice; }
            set { _inprice = value; }
        }
        /// <summary>
        /// 入库金额
        /// </summary>
        public decimal InMoney
        {
            get { return _inmoney; }
            set { _inmoney = value; }
        }
        /// <summary>
        /// 单位二
        /// </summary>
        public string UnitTo
        {
            get { return _unitto; }
            set { _unitto = value; }
        }
        /// <summary>
        /// 出库数量
        /// </summary>
        public decimal OutAmount
        {
            get { return _outamount; }
            set { _outamount = value; }
        }
        /// <summary>
        /// 出库单价(单位1)
        /// </summary>
        public decimal OutPrice
        {
            get { return _outprice; }
            set { _outprice = value; }
        }
        /// <summary>
        /// 出库金额
        /// </summary>
        public decimal OutMoney
        {
            get { return _outmoney; }
            set { _outmoney = value; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Money
        {
            get { return _money; }
            set { _money = value; }
        }
        /// <summary>
        /// 入库状态
        /// </summary>
        public int InOut
        {
            get { return _inout; }
            set { _inout = value; }
        }
        /// <summary>
        /// 型号
        /// </summary>
        public string CommodityShape
        {
            get { return _commodityshape; }
            set { _commodityshape = value; }
        }
        /// <summary>
        /// 关键字1
        /// </summary>
        public string KeyWord1
        {
            get { return _keyword1; }
            set { _keyword1 = value; }
        }
        /// <summary>
        /// 关键字2
        /// </summary>
        public string KeyWord2
        {
            get { return _keyword2; }
            set { _keyword2 = value; }
        }
        /// <summary>
        /// 关键字3
        /// </summary>
        public string KeyWord3
        {
            get { return _keyword3; }
            set { _keyword3 = value; }
        }
        /// <summary>
        /// 备注1
        /// </summary>
        public string Memo1
        {
            get { return _memo1; }
            set { _memo1 = value; }
        }
        /// <summary>
        /// 备注2
        /// </summary>
        public string Memo2
        {
            get { return _memo2; }
            set { _memo2 = value; }
        }
        /// <summary>
        /// 备注3
        /// </summary>
        public string Memo3
        {
            get { return _memo3; }
            set { _memo3 = value; }
        }

        /// <summary>
        /// set or get the Commodity
        /// </summary>
        public CommonUI.Model.CommodityInfo Commodity
        {
            // The getter returns the same CommodityInfo instance each time, so changes made
            // through it are seen by every holder of this object. The setter accepts null, which
            // undoes the non-null start that the constructor gives.
            get { return _commodity; }
            set { _commodity = value; }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public LedgerSearchInfo()
        {
            // Creating the commodity here lets callers read or set Commodity members right after
            // construction without a null check, unless something later assigns null.
            Commodity = new CommonUI.Model.CommodityInfo();
        }
    }
}

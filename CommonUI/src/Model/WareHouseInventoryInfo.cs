/*
 * A serializable inventory row built on DataCurrency. It describes one warehouse, commodity and
 * batch: quantity, cost, production and expiry dates, shelf-life values and flags, plus nested
 * commodity and warehouse objects and six batch lists. The constructor sets both dates to
 * Consts.NullDate and creates empty nested commodity and warehouse objects, so those can be read
 * at once. The six batch lists are not created there and stay null until assigned. Every other
 * property is a plain wrapper with no checks.
 */
using System;
using FlexGUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 库存查询需要的实体
    /// </summary>
    [Serializable]
    public class WareHouseInventoryInfo : DataCurrency
    {
        private long warehouseid;
        /// <summary>
        /// 仓库id 
        /// </summary>
        public long WareHouseID { get { return warehouseid; } set { warehouseid = value; } }
        /// <summary>
        /// The ids are stored apart from the nested Commodity and WareHouse objects, and neither is
        /// synced with the other.
        /// </summary>
        private long commodityid;
        /// <summary>
        /// 商品id 
        /// </summary>
        public long CommodityID { get { return commodityid; } set { commodityid = value; } }
        private string batchnumber;
        /// <summary>
        /// 批次号 20 
        /// </summary>
        public string BatchNumber { get { return batchnumber; } set { batchnumber = value; } }
        /// <summary>
        /// Quantity, unit price and amount are stored separately. TotalCost is never recomputed
        /// from StorageAmount and Price here.
        /// </summary>
        private decimal storageamount;
        /// <summary>
        /// 存储数量 18,3 
        /// </summary>
        public decimal StorageAmount { get { return storageamount; } set { storageamount = value; } }
        private decimal price;
        /// <summary>
        /// 成本价 18,3 
        /// </summary>
        public decimal Price { get { return price; } set { price = value; } }
        private decimal totalcost;
        /// <summary>
        /// 金额 18,3 
        /// </summary>
        public decimal TotalCost { get { return totalcost; } set { totalcost = value; } }
        /// <summary>
        /// The constructor sets this to Consts.NullDate rather than leaving DateTime's default
        /// value.
        /// </summary>
        private DateTime productdatetime;
        /// <summary>
        /// 出厂日期  
        /// </summary>
        public DateTime ProductDateTime { get { return productdatetime; } set { productdatetime = value; } }
        /// <summary>
        /// An integer whose meaning depends on the unit held in Unit.
        /// </summary>
        private int qualityass;
        /// <summary>
        /// 保质期 
        /// </summary>
        public int QualityAss { get { return qualityass; } set { qualityass = value; } }
        private string unit;
        /// <summary>
        /// 保质期单位 50 
        /// </summary>
        public string Unit { get { return unit; } set { unit = value; } }
        /// <summary>
        /// Set to Consts.NullDate by the constructor. Nothing here derives it from ProductDateTime
        /// and QualityAss.
        /// </summary>
        private DateTime gobaddate;
        /// <summary>
        /// 过期日期  
        /// </summary>
        public DateTime GoBadDate { get { return gobaddate; } set { gobaddate = value; } }
        /// <summary>
        /// Both flags are plain ints with a default of 0. Their values are set from outside, not
        /// computed here.
        /// </summary>
        private int batchflag;
        /// <summary>
        /// 建议过期标志 
        /// </summary>
        public int BatchFlag { get { return batchflag; } set { batchflag = value; } }
        private int qualityflag;
        /// <summary>
        /// 建议过期预警提示 
        /// </summary>
        public int QualityFlag { get { return qualityflag; } set { qualityflag = value; } }
        private string commodityshape;
        /// <summary>
        /// 商品状态 20 
        /// </summary>
        public string CommodityShape { get { return commodityshape; } set { commodityshape = value; } }
        /// <summary>
        /// Three free-text keyword slots of the same kind, each null until set.
        /// </summary>
        private string keyword1;
        /// <summary>
        /// 关键字1 50 
        /// </summary>
        public string KeyWord1 { get { return keyword1; } set { keyword1 = value; } }
        private string keyword2;
        /// <summary>
        /// 关键字2 50 
        /// </summary>
        public string KeyWord2 { get { return keyword2; } set { keyword2 = value; } }
        private string keyword3;
        /// <summary>
        /// 关键字3 50 
        /// </summary>
        public string KeyWord3 { get { return keyword3; } set { keyword3 = value; } }
        private long userid;
        /// <summary>
        /// 操作人ID 
        /// </summary>
        public long UserID { get { return userid; } set { userid = value; } }
        private long pcenterid;
        /// <summary>
        /// 数据所属的配送中心 
        /// </summary>
        public long PCenterID { get { return pcenterid; } set { pcenterid = value; } }
        /// <summary>
        /// Created empty by the constructor, so reading Commodity.CommodityName right after
        /// construction returns null instead of throwing.
        /// </summary>
        CommodityInfo commodityinfo;

        /// <summary>
        /// 商品信息
        /// </summary>
        public CommodityInfo Commodity { get { return commodityinfo; } set { commodityinfo = value; } }

        WareHouseInfo warehouseinfo;

        /// <summary>
        /// 仓库信息
        /// </summary>
        public WareHouseInfo WareHouse { get { return warehouseinfo; } set { warehouseinfo = value; } }

        /// <summary>
        /// Defaults to false when the caller does not set it.
        /// </summary>
        bool showzeroinfo;

        /// <summary>
        /// 是否显示零库存
        /// </summary>
        public bool ShowZeroInfo { get { return showzeroinfo; } set { showzeroinfo = value; } }

        /// <summary>
        /// Runs the date and nested-object setup. After it runs, only the six batch lists remain
        /// null among the reference-type members, apart from the strings.
        /// </summary>
        public WareHouseInventoryInfo()
        {
            // Both dates use the shared null-date constant, so code that checks for a missing date
            // can compare against Consts.NullDate.
            ProductDateTime = Consts.NullDate;
            GoBadDate = Consts.NullDate;
            // A fresh CommodityInfo, which starts unselected because of its own constructor.
            Commodity = new CommodityInfo();
            WareHouse = new WareHouseInfo();
        }

        /// <summary>
        /// 配送模块在库存查询时 是下属库存 与 总公司库存的差
        /// 以及在 商品页面 自然月 发货数量
        /// </summary>
        decimal allsendamount;
        /// <summary> 
        /// 建议存储数量 18,0 
        /// </summary>
        public decimal AllSendAmount { get { return allsendamount; } set { allsendamount = value; } }
        
        /// <summary>
        /// The large-unit quantity and unit are stored as given. They are not computed here from
        /// StorageAmount and Proportion.
        /// </summary>
        decimal bigstorageamount;
        /// <summary>
        /// 存储数量(大单位)
        /// </summary>
        public decimal BigStorageAmount { get { return bigstorageamount; } set { bigstorageamount = value; } }

        string bigcommodityuom;
        /// <summary>
        /// 单位 20 (大单位)
        /// </summary>
        public string BigCommodityUOM { get { return bigcommodityuom; } set { bigcommodityuom = value; } }

        decimal proportion;
        /// <summary>
        /// 采购换算比例 18,0 
        /// </summary>
        public decimal Proportion { get { return proportion; } set { proportion = value; } }

        /// <summary>
        /// Like the other five batch lists, this stays null until assigned, so readers must check
        /// for null first.
        /// </summary>
        WareHouseBatch batchlist1;

        /// <summary>
        /// 下级往上级  下级批次过期的数量列表
        /// </summary>
        public WareHouseBatch BatchList1 { get { return batchlist1; } set { batchlist1 = value; } }

        WareHouseBatch batchlist2;

        /// <summary>
        /// 上级往下级 批次过期的数量列表
        /// </summary>
        public WareHouseBatch BatchList2 { get { return batchlist2; } set { batchlist2 = value; } }

        WareHouseBatch batchlist3;

        /// <summary>
        ///  当月直接配送的未发货数量
        /// </summary>
        public WareHouseBatch BatchList3 { get { return batchlist3; } set { batchlist3 = value; } }

        WareHouseBatch batchlist4;

        /// <summary>
        ///  当月直接配送的已经发货数量
        /// </summary>
        public WareHouseBatch BatchList4 { get { return batchlist4; } set { batchlist4 = value; } }

        WareHouseBatch batchlist5;

        /// <summary>
        ///  当月直接配送的上级缺货数量
        /// </summary>
        public WareHouseBatch BatchList5 { get { return batchlist5; } set { batchlist5 = value; } }

        WareHouseBatch batchlist6;

        /// <summary>
        /// 下属公司该商品内销销售单数量
        /// </summary>
        public WareHouseBatch BatchList6 { get { return batchlist6; } set { batchlist6 = value; } }
    }
}

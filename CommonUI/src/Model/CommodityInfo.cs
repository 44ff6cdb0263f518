/*
 * A serializable commodity record built on DataCurrency. It holds descriptive, pricing,
 * stock-limit, shelf-life and packaging values, plus two UI selection flags. Each property only
 * wraps its private field: nothing is validated, and the sizes noted in the field comments are not
 * enforced by the setters. The constructor starts the record unselected. Clone builds a new
 * instance by copying the listed properties one by one, including ObjectID and the create and
 * modify values from the base class.
 */
using System;
using FlexGUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 商品资料模型
    /// </summary>
    [Serializable]
    public class CommodityInfo : DataCurrency
    {
        #region 声明
        /// <summary>
        /// The setters accept any value. This includes zero or negative ids, which this class never
        /// checks.
        /// </summary>
        long classid;
        /// <summary>
        /// 商品资料类别ID 
        /// </summary>
        public long ClassID { get { return classid; } set { classid = value; } }

        string brand;
        /// <summary>
        /// 品牌 20 
        /// </summary>
        public string Brand { get { return brand; } set { brand = value; } }

        /// <summary>
        /// This is held as a string, not a number, so any comparison against the sort codes in the
        /// comment is a string comparison.
        /// </summary>
        string commoditysort;
        /// <summary>
        /// 商品类型 4   （0：普通商品；4：赠品；）
        /// </summary>
        public string CommoditySort { get { return commoditysort; } set { commoditysort = value; } }

        string commoditycode;
        /// <summary>
        /// 商品编码 20 
        /// </summary>
        public string CommodityCode { get { return commoditycode; } set { commoditycode = value; } }

        string commodityname;
        /// <summary>
        /// 商品名称 150 
        /// </summary>
        public string CommodityName { get { return commodityname; } set { commodityname = value; } }

        string commoditynickname;
        /// <summary>
        /// 速记码 150 
        /// </summary>
        public string CommodityNickName { get { return commoditynickname; } set { commoditynickname = value; } }

        string scalename;
        /// <summary>
        /// 规格型号 200 
        /// </summary>
        public string ScaleName { get { return scalename; } set { scalename = value; } }

        string barcode;
        /// <summary>
        /// 条码 100 
        /// </summary>
        public string BarCode { get { return barcode; } set { barcode = value; } }

        string commodityuom;
        /// <summary>
        /// 单位 20 
        /// </summary>
        public string CommodityUOM { get { return commodityuom; } set { commodityuom = value; } }

        /// <summary>
        /// Volume and its unit are stored separately, and no conversion happens here. The same
        /// holds for weight and its unit.
        /// </summary>
        decimal volume;
        /// <summary>
        /// 体积 18,3 
        /// </summary>
        public decimal Volume { get { return volume; } set { volume = value; } }

        string volumeunit;
        /// <summary>
        /// 体积单位 50 
        /// </summary>
        public string VolumeUnit { get { return volumeunit; } set { volumeunit = value; } }

        decimal weight;
        /// <summary>
        /// 重量 18,3 
        /// </summary>
        public decimal Weight { get { return weight; } set { weight = value; } }

        string weightunit;
        /// <summary>
        /// 重量单位 50 
        /// </summary>
        public string WeightUnit { get { return weightunit; } set { weightunit = value; } }

        /// <summary>
        /// The reference purchase price and reference sale price are independent. Neither is
        /// derived from the other.
        /// </summary>
        decimal price;
        /// <summary>
        /// 参考进价 18,4 
        /// </summary>
        public decimal Price { get { return price; } set { price = value; } }

        decimal saleprice;
        /// <summary>
        /// 参考售价 18,4 
        /// </summary>
        public decimal SalePrice { get { return saleprice; } set { saleprice = value; } }

        string enterprise;
        /// <summary>
        /// 生产企业 200 
        /// </summary>
        public string Enterprise { get { return enterprise; } set { enterprise = value; } }

        string productoraddr;
        /// <summary>
        /// 产地 200 
        /// </summary>
        public string ProductorAddr { get { return productoraddr; } set { productoraddr = value; } }

        /// <summary>
        /// The lower and upper stock limits are set separately, and nothing here checks that the
        /// lower stays at or below the upper.
        /// </summary>
        decimal minsafetystock;
        /// <summary>
        /// 下限值 18,3 
        /// </summary>
        public decimal MinSafetyStock { get { return minsafetystock; } set { minsafetystock = value; } }

        decimal maxsafetystock;
        /// <summary>
        /// 上限值 18,3 
        /// </summary>
        public decimal MaxSafetyStock { get { return maxsafetystock; } set { maxsafetystock = value; } }

        decimal purchaseleadtime;
        /// <summary>
        /// 采购提前期 18,0 
        /// </summary>
        public decimal PurchaseLeadTime { get { return purchaseleadtime; } set { purchaseleadtime = value; } }

        /// <summary>
        /// ShelfLife is a number whose meaning depends on ShelfLifeUnit. The two must be set
        /// together to make sense.
        /// </summary>
        decimal shelflife;
        /// <summary>
        /// 保质期 18,0 
        /// </summary>
        public decimal ShelfLife { get { return shelflife; } set { shelflife = value; } }

        string shelflifeunit;
        /// <summary>
        /// 保质期单位 4 
        /// </summary>
        public string ShelfLifeUnit { get { return shelflifeunit; } set { shelflifeunit = value; } }

        string supplier;
        /// <summary>
        /// 供应商 150 
        /// </summary>
        public string Supplier { get { return supplier; } set { supplier = value; } }

        /// <summary>
        /// The image is held by reference, so Clone shares the same Image object rather than
        /// copying it. Disposing it through one instance affects the clone too.
        /// </summary>
        System.Drawing.Image picture;
        /// <summary>
        /// 商品图片 
        /// </summary>
        public System.Drawing.Image Picture { get { return picture; } set { picture = value; } }

        long subsetcommodityid;
        /// <summary>
        /// 商品套装标识当前商品ID  0 
        /// </summary>
        public long SubsetCommodityID { get { return subsetcommodityid; } set { subsetcommodityid = value; } }

        /// <summary>
        /// This is an integer, so only whole-number conversion ratios can be stored.
        /// </summary>
        long conversion;
        /// <summary>
        /// 换算关系  1 
        /// </summary>
        public long Conversion { get { return conversion; } set { conversion = value; } }

        string description;
        /// <summary>
        /// 备注  
        /// </summary>
        public string Description { get { return description; } set { description = value; } }

        long pcenterid;
        /// <summary>
        /// 数据所属的配送中心 
        /// </summary>
        public long PCenterID { get { return pcenterid; } set { pcenterid = value; } }

        /// <summary>
        /// Check and CheckChanged are plain flags. Setting Check does not update CheckChanged, so
        /// callers must keep the two in step themselves.
        /// </summary>
        bool check;
        /// <summary>
        /// 选择框  
        /// </summary>
        public bool Check { get { return check; } set { check = value; } }

        bool checkchanged;
        /// <summary>
        /// 选择框状态是否已经改变  
        /// </summary>
        public bool CheckChanged { get { return checkchanged; } set { checkchanged = value; } }
        /// <summary>
        /// This is carried along with the record and is not used by any logic in this class.
        /// </summary>
        long dataauthid;
        /// <summary>
        ///    管理部门,用于订单录入员选择商品时的数据权限 
        /// </summary>
        public long DataAuthID
        {
            get { return dataauthid; }
            set { dataauthid = value; }
        }

        /// <summary>
        /// Clone does not list this property, so a cloned record has zero here.
        /// </summary>
        long copyobjectid;
        /// <summary>
        ///  复制商品的ID,如果为0，代表没有复制
        /// </summary>
        public long CopyObjectID
        {
            get { return copyobjectid; }
            set { copyobjectid = value; }
        }
        #endregion

        /// <summary>
        /// 新增时的默认值
        /// </summary>
        public CommodityInfo()
        {
            // A new record starts unselected. CheckChanged takes Check's value, so it is false
            // too. All other fields keep their defaults: null for strings and the image, zero for
            // numbers.
            Check = false;
            CheckChanged = Check;
        }

        public CommodityInfo Clone(bool b)
        {
            // The result is a new object with the same ObjectID as this one, so saving it may
            // target the same stored record. Strings and the Picture are copied by reference,
            // while numeric and bool values are copied by value.
            return new CommodityInfo()
            {
                BarCode = this.BarCode,
                Brand = this.Brand,
                Check = this.Check,
                CheckChanged = this.CheckChanged,
                ClassID = this.ClassID,
                CommodityCode = this.CommodityCode,
                CommodityName = this.CommodityName,
                CommodityNickName = this.CommodityNickName,
                CommoditySort = this.CommoditySort,
                CommodityUOM = this.CommodityUOM,
                Conversion = this.Conversion,
                CreateDate = this.CreateDate,
                CreateUserID = this.CreateUserID,
                DataAuthID = this.DataAuthID,
                Description = this.Description,
                Enterprise = this.Enterprise,
                MaxSafetyStock = this.MaxSafetyStock,
                MinSafetyStock = this.MinSafetyStock,
                ModifyDate = this.ModifyDate,
                ModifyUserID = this.ModifyUserID,
                ObjectID = this.ObjectID,
                PCenterID = this.PCenterID,
                Picture = this.Picture,
                Price = this.Price,
                ProductorAddr = this.ProductorAddr,
                PurchaseLeadTime = this.PurchaseLeadTime,
                SalePrice = this.SalePrice,
                ScaleName = this.ScaleName,
                ShelfLife = this.ShelfLife,
                ShelfLifeUnit = this.ShelfLifeUnit,
                SubsetCommodityID = this.SubsetCommodityID,
                Supplier = this.Supplier,
                Volume = this.Volume,
                VolumeUnit = this.VolumeUnit,
                Weight = this.Weight,
                WeightUnit = this.WeightUnit
            };
        }
    }
}

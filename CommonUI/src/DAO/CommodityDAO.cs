/*
 * Turns database rows into CommodityInfo objects and looks commodities up, trying the in-memory
 * cache before the database. BuildCommodity reads a row whose columns have plain names, and
 * BuildCommodityInfoEx exposes it publicly. BuildCommodityInfoEx2 fills the same properties from
 * columns whose names carry a leading "C". GetCommodityByID and GetCommodityUOMByID first ask
 * CacheHelper for the item by ObjectID and run a stored procedure only when that returns null. A
 * commodity read from the database is returned to the caller but not written back to the cache, so
 * the next call for the same ID queries again. The two list methods read the cache only.
 */
using System;
using System.Text;
using System.Data;
using CommonUI.Model;
using DBLibrary;
using CommonUI.Helper;
using System.Collections.Generic;
using CommonInterface;
using FlexGUI.Common;

namespace CommonUI.DAO
{
    /// <summary>
    /// 数据访问类:Commodity
    /// </summary>
    public class CommodityDAO
    { 
        /// <summary>
		/// 得到一个对象实体
		/// </summary>
		private static CommodityInfo BuildCommodity(DataRow row)
		{

			// Properties start at their defaults, and each column is copied only when its trimmed
			// text is non-empty. DBNull.ToString() gives an empty string, so NULL or blank columns
			// leave the default in place. Every column named below must exist in the row's table,
			// because the DataRow indexer throws ArgumentException for an unknown column name.
			CommodityInfo model=new CommodityInfo();
                // PCenterID is read here through the SysConvert helpers and is assigned again near
                // the end of the method with int.Parse under a similar non-empty check. When both
                // branches run, the later assignment gives the final value.
                if (SysConvert.TryToString(row["PCenterID"]).Trim() != "")
                {
                    model.PCenterID = SysConvert.TryToInt64(row["PCenterID"]); 
                }
                //商品键
                if (row["ObjectID"].ToString().Trim() != "")
                {
                    // The text is parsed as an Int32 and then widened to long. "1024" becomes
                    // 1024L, but text outside the Int32 range, such as "3000000000", raises
                    // OverflowException and aborts the whole row.
                    model.ObjectID = (long)int.Parse(row["ObjectID"].ToString().Trim());
                }
                //分类
                if (row["ClassID"].ToString().Trim() != "")
                {
                    // int.Parse accepts only integer text, so "12" gives 12 while "12.0" raises
                    // FormatException.
                    model.ClassID = int.Parse(row["ClassID"].ToString().Trim());
                }
                //品牌
                if (row["Brand"].ToString().Trim() != "")
                {
                    model.Brand = row["Brand"].ToString().Trim();
                }
                //品种
                if (row["CommoditySort"].ToString().Trim() != "")
                {
                    model.CommoditySort = row["CommoditySort"].ToString().Trim();
                }
                //商品编码
                if (row["CommodityCode"].ToString().Trim() != "")
                {
                    model.CommodityCode = row["CommodityCode"].ToString().Trim();
                }
                //商品名称
                if (row["CommodityName"].ToString().Trim() != "")
                {
                    model.CommodityName = row["CommodityName"].ToString().Trim();
                }
                //商品别名
                if (row["CommodityNickName"].ToString().Trim() != "")
                {
                    model.CommodityNickName = row["CommodityNickName"].ToString().Trim();
                }
                //规格名称 
                if (row["ScaleName"].ToString().Trim() != "")
                {
                    model.ScaleName = row["ScaleName"].ToString().Trim();
                }
                //商品条码
                if (row["BarCode"].ToString().Trim() != "")
                {
                    model.BarCode = row["BarCode"].ToString().Trim();
                }
                //计量单位
                if (row["CommodityUOM"].ToString().Trim() != "")
                {
                    model.CommodityUOM = row["CommodityUOM"].ToString().Trim();
                }
                //体积
                if(row["Volume"].ToString().Trim()!="")
                {
                    // decimal.Parse uses the current culture, so "12.5" gives 12.5m where the
                    // decimal separator is a dot. Text that is not a number raises FormatException
                    // out of this method.
                    model.Volume = decimal.Parse(row["Volume"].ToString().Trim());
                }
                //体积单位
                if (row["VolumeUnit"].ToString().Trim() != "")
                {
                    model.VolumeUnit = row["VolumeUnit"].ToString().Trim();
                }
                //重量
                if(row["Weight"].ToString().Trim()!="")
                {
                    model.Weight = decimal.Parse(row["Weight"].ToString().Trim());
                }
                //重量单位
                if (row["WeightUnit"].ToString().Trim() != "")
                {
                    model.WeightUnit = row["WeightUnit"].ToString().Trim();
                }
                //参考成本价
                if(row["Price"].ToString().Trim()!="")
                {
                    // The cost price and sale price are parsed separately, and each keeps its
                    // default when its column is empty.
                    model.Price = decimal.Parse(row["Price"].ToString().Trim());
                }
                //销售参考价
                if(row["SalePrice"].ToString().Trim()!="")
                {
                    model.SalePrice = decimal.Parse(row["SalePrice"].ToString().Trim());
                }
                //生产企业
                if (row["Enterprise"].ToString().Trim() != "")
                {
                    model.Enterprise = row["Enterprise"].ToString().Trim();
                }
                //产地
                if (row["ProductorAddr"].ToString().Trim() != "")
                {
                    model.ProductorAddr = row["ProductorAddr"].ToString().Trim();
                }
                //最低安全库存
                if(row["MinSafetyStock"].ToString().Trim()!="")
                {
                    // The minimum and maximum safety stock are copied independently. Nothing here
                    // checks that the minimum is at most the maximum.
                    model.MinSafetyStock = decimal.Parse(row["MinSafetyStock"].ToString().Trim());
                }
                //最高安全库存
                if (row["MaxSafetyStock"].ToString().Trim() != "")
                {
                    model.MaxSafetyStock = decimal.Parse(row["MaxSafetyStock"].ToString().Trim());
                }
                //采购提前期（天单位）
                if (row["PurchaseLeadTime"].ToString().Trim() != "")
                {
                    // The lead time and shelf life are decimals, so fractional values such as
                    // "1.5" are kept. Their unit columns are stored as plain strings beside them.
                    model.PurchaseLeadTime = decimal.Parse(row["PurchaseLeadTime"].ToString().Trim());
                }
                //保质期
                if (row["ShelfLife"].ToString().Trim() != "")
                {
                    model.ShelfLife = decimal.Parse(row["ShelfLife"].ToString().Trim());
                }
                //保质期单位
                if (row["ShelfLifeUnit"].ToString().Trim() != "")
                {
                    model.ShelfLifeUnit = row["ShelfLifeUnit"].ToString().Trim();
                }
                //供应商
                if (row["Supplier"].ToString().Trim() != "")
                {
                    model.Supplier = row["Supplier"].ToString().Trim(); 
                }
                //商品图片
                if (row["Picture"].ToString().Trim() != "")
                {
                }
                //分类商品编号
                if(row["SubsetCommodityID"].ToString().Trim()!="")
                {
                    // int.Parse applies here too, so a non-integer value in this column raises
                    // FormatException.
                    model.SubsetCommodityID =int.Parse(row["SubsetCommodityID"].ToString().Trim());
                }
                //转换数值
                if(row["Conversion"].ToString().Trim()!="")
                {
                    // The conversion value must also be integer text: "10" gives 10, and "2.5"
                    // raises FormatException.
                    model.Conversion=int.Parse(row["Conversion"].ToString().Trim());
                }
                //备注
                if (row["Description"].ToString().Trim() != "")
                {
                    model.Description = row["Description"].ToString().Trim();
                }
                if (row["PCenterID"].ToString().Trim() != "")
                {
                    // This second PCenterID assignment uses int.Parse. Its text must fit in an
                    // Int32, even though the earlier read went through TryToInt64.
                    model.PCenterID =int.Parse(row["PCenterID"].ToString().Trim());
                }
                //该物料的创建者
                if (row["CreateUserID"].ToString().Trim() != "")
                {
                    // User IDs follow the same int-then-long path as ObjectID, so they are limited
                    // to the Int32 range.
                    model.CreateUserID=(long)int.Parse(row["CreateUserID"].ToString().Trim());
                }
                //该物料的最后修改者
                if (row["ModifyUserID"].ToString().Trim() != "")
                {
                    model.ModifyUserID=(long)int.Parse(row["ModifyUserID"].ToString().Trim());
                }
                //物料的创建时间
                if(row["CreateDate"].ToString().Trim()!="")
                {
                    // DateTime.Parse reads the text with the current culture's date formats.
                    // Unparseable text raises FormatException.
                    model.CreateDate=DateTime.Parse(row["CreateDate"].ToString().Trim());
                }
                //物料的最后修改时间
                if(row["ModifyDate"].ToString().Trim()!="")
                {
                    model.ModifyDate=DateTime.Parse(row["ModifyDate"].ToString().Trim());
                }

			// The method catches no exceptions, so one bad value in any column stops the whole row
			// from being built.
			return model;
		}

        /// <summary>
        /// 数据传输类构建
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static CommodityInfo BuildCommodityInfoEx(DataRow row)
        {
            // This delegates to BuildCommodity, so the row must use the unprefixed column names,
            // such as "ObjectID" and "Brand".
            return BuildCommodity(row);
        }

        /// <summary>
        /// 构建指定列名头的商品信息
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static CommodityInfo BuildCommodityInfoEx2(DataRow row)
        {
            // The same field-by-field mapping as BuildCommodity, except that every column name has
            // a leading "C" ("CObjectID" instead of "ObjectID"). Unlike BuildCommodity, PCenterID
            // is assigned only once, further down, with int.Parse. Empty values again leave the
            // defaults, and every prefixed column must exist in the row.
            CommodityInfo model = new CommodityInfo();

            //商品键
            if (row["CObjectID"].ToString().Trim() != "")
            {
                // As in BuildCommodity, the key must be Int32 text before it is widened to long.
                model.ObjectID = (long)int.Parse(row["CObjectID"].ToString().Trim());
            }
            //分类
            if (row["CClassID"].ToString().Trim() != "")
            {
                model.ClassID = int.Parse(row["CClassID"].ToString().Trim());
            }
            //品牌
            if (row["CBrand"].ToString().Trim() != "")
            {
                model.Brand = row["CBrand"].ToString().Trim();
            }
            //品种
            if (row["CCommoditySort"].ToString().Trim() != "")
            {
                model.CommoditySort = row["CCommoditySort"].ToString().Trim();
            }
            //商品编码
            if (row["CCommodityCode"].ToString().Trim() != "")
            {
                model.CommodityCode = row["CCommodityCode"].ToString().Trim();
            }
            //商品名称
            if (row["CCommodityName"].ToString().Trim() != "")
            {
                model.CommodityName = row["CCommodityName"].ToString().Trim();
            }
            //商品别名
            if (row["CCommodityNickName"].ToString().Trim() != "")
            {
                model.CommodityNickName = row["CCommodityNickName"].ToString().Trim();
            }
            //规格名称 
            if (row["CScaleName"].ToString().Trim() != "")
            {
                model.ScaleName = row["CScaleName"].ToString().Trim();
            }
            //商品条码
            if (row["CBarCode"].ToString().Trim() != "")
            {
                model.BarCode = row["CBarCode"].ToString().Trim();
            }
            //计量单位
            if (row["CCommodityUOM"].ToString().Trim() != "")
            {
                model.CommodityUOM = row["CCommodityUOM"].ToString().Trim();
            }
            //体积
            if (row["CVolume"].ToString().Trim() != "")
            {
                // Decimal columns are parsed with the current culture, as in BuildCommodity.
                model.Volume = decimal.Parse(row["CVolume"].ToString().Trim());
            }
            //体积单位
            if (row["CVolumeUnit"].ToString().Trim() != "")
            {
                model.VolumeUnit = row["CVolumeUnit"].ToString().Trim();
            }
            //重量
            if (row["CWeight"].ToString().Trim() != "")
            {
                model.Weight = decimal.Parse(row["CWeight"].ToString().Trim());
            }
            //重量单位
            if (row["CWeightUnit"].ToString().Trim() != "")
            {
                model.WeightUnit = row["CWeightUnit"].ToString().Trim();
            }
            //参考成本价
            if (row["CPrice"].ToString().Trim() != "")
            {
                model.Price = decimal.Parse(row["CPrice"].ToString().Trim());
            }
            //销售参考价
            if (row["CSalePrice"].ToString().Trim() != "")
            {
                model.SalePrice = decimal.Parse(row["CSalePrice"].ToString().Trim());
            }
            //生产企业
            if (row["CEnterprise"].ToString().Trim() != "")
            {
                model.Enterprise = row["CEnterprise"].ToString().Trim();
            }
            //产地
            if (row["CProductorAddr"].ToString().Trim() != "")
            {
                model.ProductorAddr = row["CProductorAddr"].ToString().Trim();
            }
            //最低安全库存
            if (row["CMinSafetyStock"].ToString().Trim() != "")
            {
                model.MinSafetyStock = decimal.Parse(row["CMinSafetyStock"].ToString().Trim());
            }
            //最高安全库存
            if (row["CMaxSafetyStock"].ToString().Trim() != "")
            {
                model.MaxSafetyStock = decimal.Parse(row["CMaxSafetyStock"].ToString().Trim());
            }
            //采购提前期（天单位）
            if (row["CPurchaseLeadTime"].ToString().Trim() != "")
            {
                model.PurchaseLeadTime = decimal.Parse(row["CPurchaseLeadTime"].ToString().Trim());
            }
            //保质期
            if (row["CShelfLife"].ToString().Trim() != "")
            {
                model.ShelfLife = decimal.Parse(row["CShelfLife"].ToString().Trim());
            }
            //保质期单位
            if (row["CShelfLifeUnit"].ToString().Trim() != "")
            {
                model.ShelfLifeUnit = row["CShelfLifeUnit"].ToString().Trim();
            }
            //供应商
            if (row["CSupplier"].ToString().Trim() != "")
            {
                model.Supplier = row["CSupplier"].ToString().Trim();
            }
            //商品图片
            if (row["CPicture"].ToString().Trim() != "")
            {
            }
            //分类商品编号
            if (row["CSubsetCommodityID"].ToString().Trim() != "")
            {
                // Only integer text is accepted for the subset ID and the conversion value.
                model.SubsetCommodityID = int.Parse(row["CSubsetCommodityID"].ToString().Trim());
            }
            //转换数值
            if (row["CConversion"].ToString().Trim() != "")
            {
                model.Conversion = int.Parse(row["CConversion"].ToString().Trim());
            }
            //备注
            if (row["CDescription"].ToString().Trim() != "")
            {
                model.Description = row["CDescription"].ToString().Trim();
            }
            if (row["CPCenterID"].ToString().Trim() != "")
            {
                // This is the only PCenterID assignment in this method, and its text must fit in
                // an Int32.
                model.PCenterID = int.Parse(row["CPCenterID"].ToString().Trim());
            }
            //该物料的创建者
            if (row["CCreateUserID"].ToString().Trim() != "")
            {
                model.CreateUserID = (long)int.Parse(row["CCreateUserID"].ToString().Trim());
            }
            //该物料的最后修改者
            if (row["CModifyUserID"].ToString().Trim() != "")
            {
                model.ModifyUserID = (long)int.Parse(row["CModifyUserID"].ToString().Trim());
            }
            //物料的创建时间
            if (row["CCreateDate"].ToString().Trim() != "")
            {
                // The dates go through DateTime.Parse with the current culture, so the text must
                // match a format that culture accepts.
                model.CreateDate = DateTime.Parse(row["CCreateDate"].ToString().Trim());
            }
            //物料的最后修改时间
            if (row["CModifyDate"].ToString().Trim() != "")
            {
                model.ModifyDate = DateTime.Parse(row["CModifyDate"].ToString().Trim());
            }

            // The returned object is newly created and is not added to any cache.
            return model;
        }

        /// <summary>
        /// 得到数据列表：CommodityInfo
        /// </summary>
        /// <returns></returns>
        public static List<CommodityInfo> GetAllCommodity()
        {
            // The list comes from CacheHelper alone. No database query is made here, so the result
            // contains only what the cache currently holds.
            return CacheHelper.GetCacheList<CommodityInfo>();
        }

        /// <summary>
        /// 获取授权的商品
        /// </summary>
        /// <returns></returns>
        public static List<CommodityInfo> GetAuthCommodity(IUserInfo currentUser)
        {
            // This returns the same full cached list as GetAllCommodity.
            return CacheHelper.GetCacheList<CommodityInfo>();
        }

        /// <summary>
        /// 获取商品（by ObjectID）
        /// </summary>
        /// <param name="ObjectID"></param>
        /// <returns></returns>
        public static CommodityInfo GetCommodityByID(long ObjectID)
        {
            // A null result means the commodity is not in the cache, and only then is the database
            // queried.
            CommodityInfo model = CacheHelper.GetCacheItem<CommodityInfo>(ObjectID);
            if (model == null)
            {
                //按照商品标识抓取商品信息
                StringBuilder strSql = new StringBuilder();
                // ObjectID is a long, so the formatted text is an optional minus sign followed by
                // digits. For example, 57 gives "exec CRMpGet_CommodityInfo 57".
                strSql.AppendFormat("exec CRMpGet_CommodityInfo {0}", ObjectID);

                DataSet ds = DatabaseHelper.GetTableNoName(strSql.ToString());
                // A non-null DataSet is expected to hold at least one table. Only the first row of
                // the first table is mapped, and any further rows are ignored.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // The row must carry the unprefixed columns that BuildCommodity reads. The
                    // built object goes straight to the caller without being cached.
                    return BuildCommodity(ds.Tables[0].Rows[0]);
                }
            }
            // On a cache hit this is the cached object. On a miss with no rows returned, model is
            // still null, so callers must handle a null result.
            return model;
        }

        /// <summary>
        /// 获取商品基本计量单位（by ObjectID）
        /// </summary>
        /// <param name="ObjectID"></param>
        /// <returns></returns>
        public static string GetCommodityUOMByID(long ObjectID)
        {
            // The cache is checked first, as in GetCommodityByID. A cached commodity answers
            // directly from its CommodityUOM property, with no database call.
            CommodityInfo model = CacheHelper.GetCacheItem<CommodityInfo>(ObjectID);
            if (model == null)
            {
                //按照商品标识抓取商品基本计量单位
                StringBuilder strSql = new StringBuilder();
                // Like the lookup above, the long ID is formatted into the procedure call, for
                // example 57 gives "EXEC CRMpGet_CommodityUOMByCID 57".
                strSql.AppendFormat("EXEC CRMpGet_CommodityUOMByCID {0}", ObjectID);
                string sql = SysConvert.TryToString(strSql);
                // ExecuteScalar returns a single value, which is taken as the unit of measure.
                object CommodityUOM = DatabaseHelper.ExecuteScalar(sql);

                // The scalar is turned into text through SysConvert.TryToString before it is
                // returned. The value is not trimmed here, unlike in BuildCommodity.
                return SysConvert.TryToString(CommodityUOM);
            }
            // On a cache hit the unit comes from the cached object. If its UOM column was empty
            // when the object was built, this is whatever default CommodityInfo gives the
            // property.
            return model.CommodityUOM;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CommonInterface;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Helper;
using CommonUI.Model;
using DBLibrary;
using FlexGUI.Common;

namespace BaseInfo.DAO
{
    /// <summary>
    /// 商品品项: the lists FrmGoods and the goods pickers show (from the cached goods, as
    /// CommodityDAO gives them), and saving and deleting goods.
    /// </summary>
    public class Commodity
    {
        /// <summary>
        /// The input history GoodsModify offers: five lists of distinct non-empty texts, in this
        /// order: brand, category, scale, origin, maker.
        /// </summary>
        public static List<object> GetHistory(List<CommodityInfo> list)
        {
            List<Func<CommodityInfo, string>> columns = new List<Func<CommodityInfo, string>>
            {
                i => i.Brand, i => i.CommoditySort, i => i.ScaleName, i => i.ProductorAddr, i => i.Enterprise
            };
            List<object> history = new List<object>();
            foreach (Func<CommodityInfo, string> column in columns)
            {
                history.Add(list.Select(column).Where(s => !string.IsNullOrEmpty(s)).Distinct().ToList());
            }
            return history;
        }

        /// <summary>
        /// The goods of a brand, or of one category of it when sort is not empty.
        /// </summary>
        public static List<CommodityInfo> GetCommodityByBrandSort(string brand, string sort, long UserID, IUserInfo currentUser)
        {
            return CommodityDAO.GetAuthCommodity(currentUser).FindAll(i => i.Brand == brand && (sort == "" || (i.CommoditySort ?? "") == sort));
        }

        /// <summary>
        /// The goods filed under a custom class or under any class below it.
        /// </summary>
        public static List<CommodityInfo> GetCommodityByClassID(long ClassID, long UserID, IUserInfo currentUser)
        {
            return InClass(CommodityDAO.GetAuthCommodity(currentUser), ClassID);
        }

        /// <summary>
        /// All goods, whatever the user's data rights (数据权限 grants rights on them).
        /// </summary>
        public static List<CommodityInfo> GetAllCommodity()
        {
            return CommodityDAO.GetAllCommodity();
        }

        /// <summary>
        /// GetCommodityByBrandSort of all goods, whatever the user's data rights.
        /// </summary>
        public static List<CommodityInfo> GetCommodityByBrandSortEx(string brand, string sort, long UserID)
        {
            return CommodityDAO.GetAllCommodity().FindAll(i => i.Brand == brand && (sort == "" || (i.CommoditySort ?? "") == sort));
        }

        /// <summary>
        /// GetCommodityByClassID of all goods, whatever the user's data rights.
        /// </summary>
        public static List<CommodityInfo> GetCommodityByClassIDEx(long ClassID, long UserID)
        {
            return InClass(CommodityDAO.GetAllCommodity(), ClassID);
        }

        private static List<CommodityInfo> InClass(List<CommodityInfo> goods, long ClassID)
        {
            List<StructureInfo> structures = Structure.GetAllStructure((long)StructureType.Commodity);
            List<long> classids = new List<long> { ClassID };
            for (int i = 0; i < classids.Count; i++)
            {
                classids.AddRange(structures.Where(s => s.PObjectID == classids[i]).Select(s => s.ObjectID));
            }
            return goods.FindAll(i => classids.Contains(i.ClassID));
        }

        /// <summary>
        /// The goods whose code, name, alias or bar code holds the keyword.
        /// </summary>
        public static List<CommodityInfo> GetCommodityByKeywordAuth(string keyword, long UserID)
        {
            keyword = keyword ?? "";
            return CommodityDAO.GetAllCommodity().FindAll(i => (i.CommodityCode ?? "").Contains(keyword) || (i.CommodityName ?? "").Contains(keyword)
                || (i.CommodityNickName ?? "").Contains(keyword) || (i.BarCode ?? "").Contains(keyword));
        }

        /// <summary>
        /// Deletes the goods with the given IDs ("5,8,12"): 0 when done, -3 when one of them is
        /// imported, -1 when one of them is used in a bill; then nothing is deleted.
        /// </summary>
        public static long DelCommodity(string ids)
        {
            long result = DatabaseHelper.ExecuteScalar("exec CRM_Commodity_Del", ids).TryToInt64();
            if (result == 0)
            {
                CacheHelper.ResetCacheTime(EnumCacheType.CommodityInfo);
            }
            return result;
        }

        /// <summary>
        /// Adds (state 0, or 2 for a copy) or edits (state 1) a goods. Add gives the new ObjectID,
        /// or "-2" when the code is taken; edit gives the new ModifyDate, "-2" when someone else
        /// saved it since its ModifyDate, "-1" when it is gone. The picture is not stored.
        /// </summary>
        public static string SaveContactUnit(CommodityInfo info, int state, Image picture, long UserID)
        {
            string strsql;
            List<object> values = new List<object>
            {
                info.Brand, info.CommoditySort, info.CommodityCode, info.CommodityName,
                info.CommodityNickName, info.ScaleName, info.BarCode, info.CommodityUOM,
                info.Volume, info.VolumeUnit, info.Weight, info.WeightUnit, info.Price, info.SalePrice,
                info.Enterprise, info.ProductorAddr, info.MinSafetyStock, info.MaxSafetyStock,
                info.PurchaseLeadTime, info.ShelfLife, info.ShelfLifeUnit, info.Supplier, info.Conversion,
                info.Description, info.ClassID
            };
            if (state == 1)
            {
                strsql = "exec CRM_Commodity_Update";
                values.Insert(0, info.ObjectID);
                values.AddRange(new object[] { info.ModifyDate.DateToString(), UserID });
            }
            else
            {
                strsql = "exec CRM_Commodity_ADD";
                values.AddRange(new object[] { UserID, AuthHelper.currentUser.FranchiserID, AuthHelper.currentUser.AccountID });
            }
            string result = DatabaseHelper.ExecuteScalar(strsql, values.ToArray()).TryToString();
            if (result.Length > 2 || result.TryToInt64() > 0)
            {
                CacheHelper.ResetCacheTime(EnumCacheType.CommodityInfo);
            }
            return result;
        }
    }
}

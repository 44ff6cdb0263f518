using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DBLibrary;
using FlexGUI.Common;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.Helper;
using CommonUI.Model;

namespace CommonUI.DAO
{
    /// <summary>
    /// 基础数据分类结构（商品自定义分类、往来单位分类）及商品品牌品类树
    /// </summary>
    public class Structure
    {
        /// <summary>
        /// 构造分类对象。ObjectName, PObjectID, RObjectID, StructureID, ClassType and the audit
        /// columns must all be in the row; blank values leave the defaults.
        /// </summary>
        public static StructureInfo BuildStructure(DataRow row)
        {
            StructureInfo info = new StructureInfo();
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
                info.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            if (SysConvert.TryToString(row["ObjectName"]).Trim() != "")
                info.ObjectName = SysConvert.TryToString(row["ObjectName"]).Trim();
            if (SysConvert.TryToString(row["PObjectID"]).Trim() != "")
                info.PObjectID = SysConvert.TryToInt64(row["PObjectID"].ToString().Trim());
            if (SysConvert.TryToString(row["RObjectID"]).Trim() != "")
                info.RObjectID = SysConvert.TryToInt64(row["RObjectID"].ToString().Trim());
            if (SysConvert.TryToString(row["StructureID"]).Trim() != "")
                info.StructureID = (StructureType)SysConvert.TryToInt32(row["StructureID"].ToString().Trim());
            if (SysConvert.TryToString(row["ClassType"]).Trim() != "")
                info.ClassType = SysConvert.TryToInt32(row["ClassType"].ToString().Trim());
            if (SysConvert.TryToString(row["CreateUserID"]).Trim() != "")
                info.CreateUserID = SysConvert.TryToInt64(row["CreateUserID"].ToString().Trim());
            if (SysConvert.TryToString(row["ModifyUserID"]).Trim() != "")
                info.ModifyUserID = SysConvert.TryToInt64(row["ModifyUserID"].ToString().Trim());
            if (SysConvert.TryToString(row["CreateDate"]).Trim() != "")
                info.CreateDate = SysConvert.TryToDateTime(row["CreateDate"].ToString().Trim());
            if (SysConvert.TryToString(row["ModifyDate"]).Trim() != "")
                info.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"].ToString().Trim());
            return info;
        }

        /// <summary>
        /// 取得某一类型（0 商品，1 往来单位）的全部分类，按 ObjectID 排序。
        /// Reads the cache; only when the cache holds none of that type is the database asked.
        /// </summary>
        public static List<StructureInfo> GetAllStructure(long type)
        {
            List<StructureInfo> list = CacheHelper.GetCacheList<StructureInfo>().FindAll(i => (long)i.StructureID == type);
            if (list.Count == 0)
            {
                DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_Structure", type, AuthHelper.currentUser.ObjectID);
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        list.Add(BuildStructure(dr));
                    }
                }
            }
            return list.OrderBy(i => i.ObjectID).ToList();
        }

        /// <summary>
        /// 商品品牌品类树的根节点：第一个没有上级的商品分类。
        /// Never null: with no such class a node named 商品 with ObjectID 0 is returned.
        /// </summary>
        public static StructureInfo GetRootNode()
        {
            StructureInfo root = GetAllStructure((long)StructureType.Commodity).Find(i => i.PObjectID == -1);
            if (root == null)
            {
                root = new StructureInfo() { ObjectID = 0, ObjectName = "商品", PObjectID = -1, StructureID = StructureType.Commodity };
            }
            return root;
        }

        /// <summary>
        /// 商品的品牌、品类组合，每个组合一项：KeyWord 为品牌，DisplayName 为品类。
        /// Built from the cached commodities; a commodity without a brand is left out. Sorted by
        /// brand, then category.
        /// </summary>
        public static List<DataDictionary> GetGoodsTreeList()
        {
            List<DataDictionary> list = new List<DataDictionary>();
            var pairs = CommodityDAO.GetAllCommodity()
                .Where(i => !string.IsNullOrEmpty(i.Brand))
                .Select(i => new { Brand = i.Brand, Sort = i.CommoditySort ?? "" })
                .Distinct()
                .OrderBy(i => i.Brand, StringComparer.Ordinal)
                .ThenBy(i => i.Sort, StringComparer.Ordinal);
            foreach (var pair in pairs)
            {
                list.Add(new DataDictionary() { KeyWord = pair.Brand, DisplayName = pair.Sort });
            }
            return list;
        }

        /// <summary>
        /// 新增分类，返回新的 ObjectID；小于 0 表示失败
        /// </summary>
        public static long StructureAdd(StructureInfo info)
        {
            long result = SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("exec CRM_Structure_ADD",
                info.ObjectName, info.PObjectID, info.RObjectID, (int)info.StructureID, info.ClassType,
                AuthHelper.currentUser.ObjectID, AuthHelper.currentUser.FranchiserID, AuthHelper.currentUser.AccountID));
            if (result > 0)
            {
                CacheHelper.ResetCacheTime(EnumCacheType.StructureInfo);
                // The caller keeps the node it added, with its ObjectID and ModifyDate, for renaming it next.
                info.ObjectID = result;
                info.ModifyDate = GetStructureByObjectID(result).ModifyDate;
            }
            return result;
        }

        /// <summary>
        /// 修改分类名称（及上级）。返回 "-1" 失败，"-2" 已被他人修改（ModifyDate 不同），
        /// 否则为新的修改时间。
        /// </summary>
        public static string StructureEdit(StructureInfo info)
        {
            string result = SysConvert.TryToString(DatabaseHelper.ExecuteScalar("exec CRM_Structure_Update",
                info.ObjectID, info.ObjectName, info.PObjectID, info.RObjectID,
                AuthHelper.currentUser.ObjectID, SysConvert.DateToString(info.ModifyDate)));
            if (result.Length > 2)
            {
                CacheHelper.ResetCacheTime(EnumCacheType.StructureInfo);
            }
            return result;
        }

        /// <summary>
        /// 删除分类及其全部下级分类；返回值小于 0 表示失败
        /// </summary>
        public static long StructureDelete(long ObjectID)
        {
            long result = SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("exec CRM_Structure_Del", ObjectID));
            if (result >= 0)
            {
                CacheHelper.ResetCacheTime(EnumCacheType.StructureInfo);
            }
            return result;
        }

        /// <summary>
        /// 从数据库重新读取一个分类（用于“已被他人修改”后重新加载）。
        /// Falls back to the cached entry when the database gives nothing; null if neither has it.
        /// </summary>
        public static StructureInfo GetStructureByObjectID(long ObjectID)
        {
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_StructureByID", ObjectID);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return BuildStructure(ds.Tables[0].Rows[0]);
            }
            return CacheHelper.TryGetCacheItem<StructureInfo>(ObjectID);
        }
    }
}

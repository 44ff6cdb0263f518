/*
 * Reads and writes a commodity's unit-conversion standards through stored procedures, with a
 * shared cache in front of the reads. BuildConvertStandardInfo turns one result row into a
 * ConvertStandardInfo, and the lookup by commodity uses it only when the cache holds nothing for
 * that commodity. Add, update and delete each call one procedure and reset the ConvertStandardInfo
 * cache time only when the procedure's scalar result signals success, so a failed write leaves the
 * cache timing as it was.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBLibrary;
using FlexGUI.Common;
using CommonUI.Authorization;
using CommonUI.Helper;
using CommonUI.Model;

namespace CommonUI.DAO
{
    /// <summary>
    /// 商品单位换算标准
    /// </summary>
    public class ConvertStandardDAO
    {
        /// <summary>
        /// 构造换算标准对象。CommodityID, MUnit, Proportion, CommodityUOM, Description and the
        /// audit columns must all be in the row; blank values leave the defaults.
        /// </summary>
        public static ConvertStandardInfo BuildConvertStandardInfo(DataRow row)
        {
            ConvertStandardInfo info = new ConvertStandardInfo();
            // Each column is tested by its trimmed text and converted only when non-blank, so a
            // DBNull or whitespace value keeps the property's default; the row indexer throws if a
            // column is missing from the table, ObjectID included.
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
                info.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            if (SysConvert.TryToString(row["CommodityID"]).Trim() != "")
                info.CommodityID = SysConvert.TryToInt64(row["CommodityID"].ToString().Trim());
            if (SysConvert.TryToString(row["MUnit"]).Trim() != "")
                info.MUnit = SysConvert.TryToString(row["MUnit"]).Trim();
            if (SysConvert.TryToString(row["Proportion"]).Trim() != "")
                info.Proportion = SysConvert.TryToInt32(row["Proportion"].ToString().Trim());
            if (SysConvert.TryToString(row["CommodityUOM"]).Trim() != "")
                info.CommodityUOM = SysConvert.TryToString(row["CommodityUOM"]).Trim();
            if (SysConvert.TryToString(row["Description"]).Trim() != "")
                info.Description = SysConvert.TryToString(row["Description"]).Trim();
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
        /// 取得一个商品的全部换算标准。
        /// Reads the cache first; when the cache has none for this commodity the database is
        /// asked. Never null.
        /// </summary>
        public static List<ConvertStandardInfo> GetConvertStandardInfoByCommodityID(long CommodityID)
        {
            // FindAll returns a new list, so sorting it by ObjectID below does not reorder the
            // cached list itself.
            List<ConvertStandardInfo> list = CacheHelper.GetCacheList<ConvertStandardInfo>().FindAll(i => i.CommodityID == CommodityID);
            if (list.Count > 0)
            {
                list.Sort((a, b) => a.ObjectID.CompareTo(b.ObjectID));
                return list;
            }

            // Reached only when the cache has no standard for the commodity; the rows are appended
            // to the empty list in the procedure's order, are not sorted like the cached ones, and
            // are not put into the cache.
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_ConvertStandardByCID", CommodityID);
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    list.Add(BuildConvertStandardInfo(dr));
                }
            }
            return list;
        }

        /// <summary>
        /// 新增换算标准，返回新的 ObjectID；小于等于 0 表示失败
        /// </summary>
        public static long AddConvertStandard(ConvertStandardInfo info)
        {
            // CreateUserID comes from info, while the franchiser and account come from the
            // logged-in user, so the caller cannot choose them.
            long result = SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("exec CRM_ConvertStandard_ADD",
                info.CommodityID, info.MUnit, info.Proportion, info.CommodityUOM, info.Description,
                info.CreateUserID, AuthHelper.currentUser.FranchiserID, AuthHelper.currentUser.AccountID));
            if (result > 0)
            {
                CacheHelper.ResetCacheTime(EnumCacheType.ConvertStandardInfo);
            }
            return result;
        }

        /// <summary>
        /// 修改换算标准。返回 "-1" 失败，"-2" 已被他人修改（ModifyDate 不同），否则为新的修改时间。
        /// </summary>
        public static string UpdateConvertStandard(ConvertStandardInfo info)
        {
            // The held ModifyDate is sent back as text so the procedure can compare it with the
            // row's current one and detect a change by someone else.
            string result = SysConvert.TryToString(DatabaseHelper.ExecuteScalar("exec CRM_ConvertStandard_Update",
                info.ObjectID, info.MUnit, info.Proportion, info.CommodityUOM, info.Description,
                AuthHelper.currentUser.ObjectID, SysConvert.DateToString(info.ModifyDate)));
            // A new modify time is the only result longer than two characters: "-1" and "-2" have
            // length 2, and an empty result also falls through and is returned unchanged. On
            // success info keeps the new time, so a second update from the same object passes the
            // check.
            if (result.Length > 2)
            {
                info.ModifyDate = SysConvert.TryToDateTime(result);
                CacheHelper.ResetCacheTime(EnumCacheType.ConvertStandardInfo);
            }
            return result;
        }

        /// <summary>
        /// 删除换算标准；返回值小于 0 表示失败
        /// </summary>
        public static long DelConvertStandard(long ObjectID)
        {
            long result = SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("exec CRM_ConvertStandard_Del", ObjectID));
            // Zero counts as success here, unlike AddConvertStandard, where only a positive result
            // does.
            if (result >= 0)
            {
                CacheHelper.ResetCacheTime(EnumCacheType.ConvertStandardInfo);
            }
            return result;
        }
    }
}

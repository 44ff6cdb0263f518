/*
 * Reads delivery routes: BuildRouteInfo maps one data row to a RouteInfo, GetAllRouteInfos serves
 * every route from the cache or, when the cache holds none, from a stored procedure given the
 * current user's ObjectID. QueryRouteByKeyword works on that sorted list in memory, so a search
 * never queries the database unless the cache is empty.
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
    /// 线路
    /// </summary>
    public class RouteInfoDAO
    {
        /// <summary>
        /// 构造线路对象。RouteCode, RouteName, Description, PCenterID and the audit columns must
        /// all be in the row; blank values leave the defaults.
        /// </summary>
        public static RouteInfo BuildRouteInfo(DataRow row)
        {
            RouteInfo info = new RouteInfo();
            // Each column is first read as trimmed text, so a DBNull or whitespace value is
            // skipped and the property keeps its default instead of being converted.
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
                info.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            if (SysConvert.TryToString(row["RouteCode"]).Trim() != "")
                info.RouteCode = SysConvert.TryToString(row["RouteCode"]).Trim();
            if (SysConvert.TryToString(row["RouteName"]).Trim() != "")
                info.RouteName = SysConvert.TryToString(row["RouteName"]).Trim();
            if (SysConvert.TryToString(row["Description"]).Trim() != "")
                info.Description = SysConvert.TryToString(row["Description"]).Trim();
            if (SysConvert.TryToString(row["PCenterID"]).Trim() != "")
                info.PCenterID = SysConvert.TryToInt64(row["PCenterID"].ToString().Trim());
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
        /// 取得所有线路，按 ObjectID 排序。
        /// Reads the cache; only when it holds no route is the database asked. Never null.
        /// </summary>
        public static List<RouteInfo> GetAllRouteInfos()
        {
            List<RouteInfo> list = CacheHelper.GetCacheList<RouteInfo>();
            // Only an empty cache triggers the database read, and the rows read are added to this
            // same list.
            if (list.Count == 0)
            {
                DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_RouteInfo_All", AuthHelper.currentUser.ObjectID);
                // A null DataSet or one with no tables leaves the list empty, so the method
                // returns an empty list rather than null.
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        list.Add(BuildRouteInfo(dr));
                    }
                }
            }
            // Sorts in place by ObjectID ascending whether the list came from the cache or the
            // database; for example IDs 7, 3, 5 come back as 3, 5, 7.
            list.Sort((a, b) => a.ObjectID.CompareTo(b.ObjectID));
            return list;
        }

        /// <summary>
        /// 根据关键字查询线路，返回名称或编码包含关键字的线路；空关键字返回全部
        /// </summary>
        public static List<RouteInfo> QueryRouteByKeyword(string keyword)
        {
            List<RouteInfo> list = GetAllRouteInfos();
            // A null or empty keyword returns the full sorted list unfiltered.
            if (string.IsNullOrEmpty(keyword))
            {
                return list;
            }
            // string.Contains is ordinal and case-sensitive, and a null name or code is skipped
            // rather than throwing. For example, keyword "A1" matches code "XA12" but not "xa12".
            return list.FindAll(i => (i.RouteName != null && i.RouteName.Contains(keyword))
                                  || (i.RouteCode != null && i.RouteCode.Contains(keyword)));
        }
    }
}

/*
 * Builds ChannelInfo objects from data rows and answers channel queries from the list CacheHelper
 * returns. ClassType separates the entries: 1 and 2 are returned as channel types, and 3 as
 * channels. GetChannelInfoBySort narrows the class-3 entries to those whose ObjectClassCode starts
 * with a given entry's code. It then sets each result's ObjectCodeName to its parent's ObjectName.
 */
using System;
using System.Data;
using System.Linq;
using CommonUI.Helper;
using System.Collections.Generic;
using CommonUI.Model;
using FlexGUI.Common;

namespace CommonUI.DAO
{
    /// <summary>
    /// 栏目 数据库操作: 
    /// </summary>
    public class ChannelInfoDao
    {
        /// <summary>
        /// 根据dataRow构建 栏目对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static ChannelInfo BuildChannelInfo(DataRow row)
        {
            ChannelInfo oChannelInfo = new ChannelInfo();
            // Each column is copied only when its trimmed text is non-empty, so an empty column
            // leaves the ChannelInfo default in place.
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
            {
                oChannelInfo.ObjectID = (SysConvert.TryToInt64(row["ObjectID"].ToString().Trim()));
            }

            if (SysConvert.TryToString(row["ObjectName"]).Trim() != "")
            {
                oChannelInfo.ObjectName = SysConvert.TryToString(row["ObjectName"]).Trim();
            }

            if (SysConvert.TryToString(row["ObjectCodeName"]).Trim() != "")
            {
                oChannelInfo.ObjectCodeName = SysConvert.TryToString(row["ObjectCodeName"]).Trim();
            }

            if (SysConvert.TryToString(row["ObjectClassCode"]).Trim() != "")
            {
                oChannelInfo.ObjectClassCode = SysConvert.TryToString(row["ObjectClassCode"]).Trim();
            }

            // These two columns are tested without trimming, so a value of only spaces still goes
            // to the conversion.
            if (row["PObjectID"].ToString() != "")
            {
                oChannelInfo.PObjectID = (SysConvert.TryToInt64(row["PObjectID"].ToString()));
            }

            if (row["ClassType"].ToString() != "")
            {
                oChannelInfo.ClassType = SysConvert.TryToInt32(row["ClassType"].ToString());
            }

            if (SysConvert.TryToString(row["CreateUserID"]).Trim() != "")
            {
                oChannelInfo.CreateUserID = SysConvert.TryToInt32(row["CreateUserID"].ToString().Trim());
            }

            if (SysConvert.TryToString(row["ModifyUserID"]).Trim() != "")
            {
                oChannelInfo.ModifyUserID = SysConvert.TryToInt32(row["ModifyUserID"].ToString().Trim());
            }

            if (SysConvert.TryToString(row["CreateDate"]).Trim() != "")
            {
                oChannelInfo.CreateDate = SysConvert.TryToDateTime(row["CreateDate"].ToString().Trim());
            }

            if (SysConvert.TryToString(row["ModifyDate"]).Trim() != "")
            {
                oChannelInfo.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"].ToString().Trim());
            }
            // RObjectID is not read from the row; every built object gets -1.
            oChannelInfo.RObjectID = -1;

            return oChannelInfo;
        }

        /// <summary>
        /// 获得栏目类型的栏目信息(1,2)
        /// </summary>
        /// <returns></returns>
        public static List<ChannelInfo> GetChannelTypeInfo()
        {
            // Keeps class types 1 and 2, ordered by ObjectID ascending.
            var list = CacheHelper.GetCacheList<ChannelInfo>().FindAll(i => i.ClassType == 1 || i.ClassType == 2).OrderBy(a => a.ObjectID).ToList();
            return list == null ? new List<ChannelInfo>() : list;

        }


        /// <summary>
        /// 获得所有的栏目列表(3)
        /// </summary>
        /// <returns></returns>
        public static List<ChannelInfo> GetChannelInfo()
        {
            // Unlike GetChannelTypeInfo, this result keeps the cache order and is not sorted.
            var list = CacheHelper.GetCacheList<ChannelInfo>().FindAll(i => i.ClassType == 3);
            return list == null ? new List<ChannelInfo>() : list;

        }

        /// <summary>
        /// 根据二级栏目获得栏目资源列表
        /// </summary>
        /// <param name="PObjectID"></param>
        /// <returns></returns>
        public static List<ChannelInfo> GetChannelInfoBySort(long PObjectID)
        {
            List<ChannelInfo> newlist = null;
            List<ChannelInfo> list = new List<ChannelInfo>();
            // When no cached entry has this ID, the method falls back to every class-3 channel
            // instead of returning an empty list.
            var sort = CacheHelper.GetCacheList<ChannelInfo>().Find(i => i.ObjectID == PObjectID);
            if (sort == null)
            {
                newlist = CacheHelper.GetCacheList<ChannelInfo>().FindAll(i => i.ClassType == 3).OrderBy(a => a.PObjectID).ToList();
            }
            else
            {
                // Prefix matching takes in descendants at any depth below the found entry; for
                // example, a code "0102" matches both "010203" and "01020301". Results are ordered
                // by PObjectID.
                newlist = CacheHelper.GetCacheList<ChannelInfo>().FindAll(i => i.ClassType == 3 && i.ObjectClassCode.StartsWith(sort.ObjectClassCode)).OrderBy(a => a.PObjectID).ToList();
            }

            foreach (var item in newlist)
            {
                // Replaces ObjectCodeName with the ObjectName of the cached entry whose ObjectID
                // equals the item's PObjectID. Find returns null when no such entry exists, so
                // every item's PObjectID must name a cached entry or this line throws.
                item.ObjectCodeName = CacheHelper.GetCacheList<ChannelInfo>().Find(i => i.ObjectID == item.PObjectID).ObjectName;
                list.Add(item);
            }
            return list;
        }
    }
}

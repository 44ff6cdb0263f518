/*
 * Reads warehouse records and answers warehouse lookups, mostly from the shared in-memory cache in
 * CacheHelper rather than from the database. BuildWareHouse turns one DataRow into a
 * WareHouseInfo. The Get methods go through CacheHelper.GetCacheList or GetCacheItem, which may
 * first trigger a cache validity check once the cache interval has passed. The two authorization
 * methods filter the cached list against the user's data-permission entries. HasCommodity is the
 * only member here that calls the database directly, through a stored procedure.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using CommonInterface;
using FlexGUI.Common;

namespace CommonUI.DAO
{
    public class WareHouseDAO
    {
        #region 构造对象
        /// <summary>
		/// 构造对象
		/// </summary>
		public static CommonUI.Model.WareHouseInfo BuildWareHouse(DataRow row)
		{
			// Each column is copied only when its trimmed text is non-empty, so null, DBNull or
			// blank cells leave the property at whatever WareHouseInfo's constructor set. The row
			// must carry every column named below, because the DataRow indexer throws for a
			// missing column.
			CommonUI.Model.WareHouseInfo info = new CommonUI.Model.WareHouseInfo();

			if (FlexGUI.Common.SysConvert.TryToString(row["ObjectID"]).Trim() != "") 
			{
				info.ObjectID = FlexGUI.Common.SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
			}
			if (FlexGUI.Common.SysConvert.TryToString(row["CName"]).Trim() != "") 
			{
				info.CName = FlexGUI.Common.SysConvert.TryToString(row["CName"]).Trim();
			}
			if (FlexGUI.Common.SysConvert.TryToString(row["Code"]).Trim() != "") 
			{
				info.Code = FlexGUI.Common.SysConvert.TryToString(row["Code"]).Trim();
			}
			if (FlexGUI.Common.SysConvert.TryToString(row["Description"]).Trim() != "") 
			{
				info.Description = FlexGUI.Common.SysConvert.TryToString(row["Description"]).Trim();
			}
			if (FlexGUI.Common.SysConvert.TryToString(row["BusinessMan"]).Trim() != "")
			{
				info.BusinessMan = FlexGUI.Common.SysConvert.TryToString(row["BusinessMan"]).Trim();
			}
			if (FlexGUI.Common.SysConvert.TryToString(row["BusinessManID"]).Trim() != "") 
			{
				info.BusinessManID = FlexGUI.Common.SysConvert.TryToInt64(row["BusinessManID"]);
			}
			if (FlexGUI.Common.SysConvert.TryToString(row["BatchFlag"]).Trim() != "") 
			{
				info.BatchFlag = FlexGUI.Common.SysConvert.TryToInt32(row["BatchFlag"]);
			}
			if (FlexGUI.Common.SysConvert.TryToString(row["QualityFlag"]).Trim() != "") 
			{
				info.QualityFlag = FlexGUI.Common.SysConvert.TryToInt32(row["QualityFlag"]);
			}
			if (FlexGUI.Common.SysConvert.TryToString(row["CarFlag"]).Trim() != "") 
			{
				info.CarFlag = FlexGUI.Common.SysConvert.TryToInt32(row["CarFlag"]);
			}
			if (FlexGUI.Common.SysConvert.TryToString(row["CreateUserID"]).Trim() != "") 
			{
				info.CreateUserID = FlexGUI.Common.SysConvert.TryToInt32(row["CreateUserID"].ToString().Trim());
			}
			if (FlexGUI.Common.SysConvert.TryToString(row["ModifyUserID"]).Trim() != "") 
			{
				info.ModifyUserID = FlexGUI.Common.SysConvert.TryToInt32(row["ModifyUserID"].ToString().Trim());
			}
			if (FlexGUI.Common.SysConvert.TryToString(row["CreateDate"]).Trim() != "") 
			{
				info.CreateDate = FlexGUI.Common.SysConvert.TryToDateTime(row["CreateDate"].ToString().Trim());
			}
			if (FlexGUI.Common.SysConvert.TryToString(row["ModifyDate"]).Trim() != "") 
			{
				info.ModifyDate = FlexGUI.Common.SysConvert.TryToDateTime(row["ModifyDate"].ToString().Trim());
			}

			return info;
		}
		#endregion

        /// <summary>
        /// 仓库查询
        /// </summary>
        /// <param name="userInfo"></param>
        /// <returns></returns>
        public static List<CommonUI.Model.WareHouseInfo> GetAllWareHouse(IUserInfo userInfo)
        {

            return CommonUI.Helper.CacheHelper.GetCacheList<CommonUI.Model.WareHouseInfo>();
        }

        /// <summary>
        /// GetAuthWareHouse
        /// </summary>
        /// <returns></returns>
        public static List<Model.WareHouseInfo> GetAuthWareHouse(IUserInfo currentUser)
        {
            List<Model.WareHouseInfo> list = new List<Model.WareHouseInfo>();

            // The permission list is read by reflection, so the runtime type of currentUser must
            // have a public property named User_Re_DataAuthorityList holding a
            // List<DataPopedomInfo>. If that property is absent, GetProperty returns null and the
            // chain throws.
            List<CommonUI.Model.DataPopedomInfo> dataPopedomList = (List<CommonUI.Model.DataPopedomInfo>)currentUser.GetType().
                    GetProperty("User_Re_DataAuthorityList").
                    GetValue(currentUser, null);

            foreach (Model.WareHouseInfo item in GetAllWareHouse(Authorization.AuthHelper.currentUser))
            {
                // The double negation keeps an item when the user is an administrator or has a
                // permission entry with PopedomType 0 whose ID equals the warehouse's ObjectID.
                // For example, a non-administrator with one entry (PopedomType 0, ID 5) gets only
                // warehouse 5.
                if (!(!currentUser.IsAdministrator && !dataPopedomList.Exists(delegate(Model.DataPopedomInfo i) { return (i.PopedomType == 0 && i.ID == item.ObjectID); })))
                {
                    list.Add(item);
                }
            }

            return list;

        }
        /// <summary>
        /// 通过ID查询仓库
        /// </summary>
        /// <returns></returns>
        public static CommonUI.Model.WareHouseInfo GetWareByID(long ObjectID)
        {
            // Returns null when the cache holds no warehouse with this ID.
            return CommonUI.Helper.CacheHelper.GetCacheItem<Model.WareHouseInfo>(ObjectID);
        }
        /// <summary>
        /// GetAuthClient
        /// </summary>
        /// <returns></returns>
        public static List<Model.WareHouseInfo> GetAuthClient(IUserInfo currentUser)
        {
            // Administrators get the full cached list at once, without the permission property
            // being read.
            if (currentUser.IsAdministrator) return GetAllWareHouse(currentUser);
            List<Model.WareHouseInfo> list = new List<Model.WareHouseInfo>();

            List<CommonUI.Model.DataPopedomInfo> dataPopedomList = (List<CommonUI.Model.DataPopedomInfo>)currentUser.GetType().
                   GetProperty("User_Re_DataAuthorityList").
                   GetValue(currentUser, null);

            foreach (Model.WareHouseInfo item in GetAllWareHouse(currentUser))
            {
                if (!(!currentUser.IsAdministrator && !dataPopedomList.Exists(delegate(Model.DataPopedomInfo i) { return (i.PopedomType == 0 && i.ID == item.ObjectID); })))
                {
                    list.Add(item);
                }
            }

            return list;
        }

        /// <summary>
        /// 根据BissID查代理仓库
        /// </summary>
        /// <param name="BissID"></param>
        /// <returns></returns>
        public static CommonUI.Model.WareHouseInfo GetWareByBissID(long BissID)
        {
            // Find returns the first cached warehouse whose BusinessManID matches, or null when
            // none does. Because this goes through GetCacheList, the lookup can also trigger the
            // periodic cache check.
            return CommonUI.Helper.CacheHelper.GetCacheList<Model.WareHouseInfo>().Find(delegate(Model.WareHouseInfo i) { return i.BusinessManID == BissID; });
        }

        public static bool HasCommodity(long ObjectID)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat("EXEC CRMpGet_WareHouseID_Exist {0}", ObjectID);
            // The procedure's scalar result is converted with TryToInt32 and widened to long. The
            // method answers true only when that value is exactly -1. Any other value, including
            // whatever the conversion yields for an empty result, gives false.
            long id = SysConvert.TryToInt32(DBLibrary.DatabaseHelper.ExecuteScalar(SysConvert.TryToString(sql)));
            if (id == -1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
	}
}

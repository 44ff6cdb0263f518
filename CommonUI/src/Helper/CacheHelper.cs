/*
 * Keeps per-type in-memory caches of model objects and decides when each one should be checked
 * against the server. GetCacheItem and GetCacheList map the requested CLR type to an EnumCacheType
 * and compare the server time with that type's last check time. When more than
 * FlexGUIGlobal.Instance.CacheTime seconds have passed, they call SystemDao.CheckCacheValidity<T>,
 * then read from the shared Cache dictionary. ResetCacheTime pushes a type's check time back so
 * the next read checks again. The TryGet methods only read the dictionary and never trigger a
 * check.
 */
using System;
using System.Collections.Generic;
using CommonUI.DAO;

namespace CommonUI.Helper
{
    public class CacheHelper
    {
        //最后缓存时间
        static Dictionary<CommonUI.Model.EnumCacheType, DateTime> lastCacheTime = new Dictionary<CommonUI.Model.EnumCacheType, DateTime>();

        /// <summary>
        /// 最后缓存时间
        /// </summary>
        /// <returns></returns>
        private static DateTime GetLastCacheTime(CommonUI.Model.EnumCacheType type)
        {
            // Missing keys are added with MinValue first, so the indexer read below never throws.
            if (!lastCacheTime.ContainsKey(type)) lastCacheTime.Add(type, DateTime.MinValue);
            return lastCacheTime[type];
        }

        /// <summary>
        /// 设置缓存最后时间
        /// </summary>
        /// <param name="type"></param>
        /// <param name="time"></param>
        private static void SetLastCacheTime(CommonUI.Model.EnumCacheType type, DateTime time)
        {
            if (!lastCacheTime.ContainsKey(type)) lastCacheTime.Add(type, DateTime.MinValue);
            lastCacheTime[type] = time;
        }

        /// <summary>
        /// 重置缓存时间
        /// </summary>
        public static void ResetCacheTime(CommonUI.Model.EnumCacheType type)
        {
            // Setting the time to Consts.NullDate makes the next GetCacheItem or GetCacheList for
            // this type measure elapsed time from that date. This forces a validity check whenever
            // the gap exceeds CacheTime.
            SetLastCacheTime(type, FlexGUI.Common.Consts.NullDate);
        }

        /// <summary>
        /// 重置缓存时间
        /// </summary>
        /// <param name="type"></param>
        public static void ResetCacheTime(CommonUI.Common.OperateTargetType type)
        {
            // Maps an edited business object kind to the cache whose check time it resets. 角色,
            // 数据权限 and 单据编码, and any value without a case, leave every timestamp unchanged.
            switch (type)
            {
                case CommonUI.Common.OperateTargetType.商品:
                    ResetCacheTime(CommonUI.Model.EnumCacheType.CommodityInfo);
                    break;
                case CommonUI.Common.OperateTargetType.仓库:
                    ResetCacheTime(CommonUI.Model.EnumCacheType.WareHouseInfo);
                    break;
                case CommonUI.Common.OperateTargetType.分类节点:
                    ResetCacheTime(CommonUI.Model.EnumCacheType.StructureInfo);
                    break;
                case CommonUI.Common.OperateTargetType.商品单位转换信息:
                    ResetCacheTime(CommonUI.Model.EnumCacheType.ConvertStandardInfo);
                    break;
                case CommonUI.Common.OperateTargetType.数据字典:
                    ResetCacheTime(CommonUI.Model.EnumCacheType.DataDictionary);
                    break;
                case CommonUI.Common.OperateTargetType.往来单位:
                    ResetCacheTime(CommonUI.Model.EnumCacheType.CotactUnitInfo);
                    break;
                case CommonUI.Common.OperateTargetType.系统设置:
                    ResetCacheTime(CommonUI.Model.EnumCacheType.SystemParmInfo);
                    break;
                case CommonUI.Common.OperateTargetType.用户:
                    ResetCacheTime(CommonUI.Model.EnumCacheType.UserInfo);
                    break;
                case CommonUI.Common.OperateTargetType.角色:
                    break;
                case CommonUI.Common.OperateTargetType.数据权限:
                    break;
                case CommonUI.Common.OperateTargetType.单据编码:
                    break;
            }
        }

        #region 缓存数据

        /// <summary>
        /// Keyed by cache type; each CacheInfo holds the objects of that type by ID. The setter
        /// replaces the whole dictionary, so any code still holding the old instance keeps reading
        /// the old data.
        /// </summary>
        private static Dictionary<CommonUI.Model.EnumCacheType, CommonUI.Model.CacheInfo> _Cache = new Dictionary<CommonUI.Model.EnumCacheType, CommonUI.Model.CacheInfo>();

        /// <summary>
        /// 所有缓存
        /// </summary>
        public static Dictionary<CommonUI.Model.EnumCacheType, CommonUI.Model.CacheInfo> Cache
        {
            get { return _Cache; }
            set { _Cache = value; }
        }

        private static CommonUI.Model.EnumCacheType TransType(Type type)
        {
            // Types not listed below fall through with the enum value 0, so they read and write
            // the slot for EnumCacheType value 0.
            CommonUI.Model.EnumCacheType vType = (CommonUI.Model.EnumCacheType)0;
            if (type == typeof(CommonUI.Model.CommodityInfo))
            {
                vType = CommonUI.Model.EnumCacheType.CommodityInfo;
            }
            else if (type == typeof(CommonUI.Model.ContactUnitInfo))
            {
                vType = CommonUI.Model.EnumCacheType.CotactUnitInfo;
            }
            else if (type == typeof(CommonUI.Model.UserInfo))
            {
                vType = CommonUI.Model.EnumCacheType.UserInfo;
            }
            else if (type == typeof(CommonUI.Model.StructureInfo))
            {
                vType = CommonUI.Model.EnumCacheType.StructureInfo;
            }
            else if (type == typeof(CommonUI.Model.SystemAreaInfo))
            {
                vType = CommonUI.Model.EnumCacheType.SystemAreaInfo;
            }
            else if (type == typeof(CommonUI.Model.SystemParmInfo))
            {
                vType = CommonUI.Model.EnumCacheType.SystemParmInfo;
            }
            else if (type == typeof(CommonUI.Model.ConvertStandardInfo))
            {
                vType = CommonUI.Model.EnumCacheType.ConvertStandardInfo;
            }
            else if (type == typeof(CommonUI.Model.WareHouseInfo))
            {
                vType = CommonUI.Model.EnumCacheType.WareHouseInfo;
            }
            else if (type == typeof(CommonUI.Model.DataDictionary))
            {
                vType = CommonUI.Model.EnumCacheType.DataDictionary;
            }
            else if (type == typeof(CommonUI.Model.RouteInfo))
            {
                vType = CommonUI.Model.EnumCacheType.RouteInfo;
            }
            else if (type == typeof(CommonUI.Model.ChannelInfo))
            {
                vType = CommonUI.Model.EnumCacheType.ChannelInfo;
            }
            return vType;

        }

        public static T GetCacheItem<T>(long objid) where T : FlexGUI.Common.DataCurrency
        {
            Type type = typeof(T);
            CommonUI.Model.EnumCacheType cacheType = TransType(type);
            // The last check time is saved before CheckCacheValidity runs, so if the check fails,
            // no new check happens until another CacheTime seconds have passed. GetSvcTime is
            // called twice, so the stored time can be slightly later than the one compared.
            if (CommonUI.DAO.PublicDAO.GetSvcTime().Subtract(GetLastCacheTime(cacheType)).TotalSeconds > FlexGUI.FlexGUIGlobal.Instance.CacheTime)
            {
                SetLastCacheTime(cacheType, CommonUI.DAO.PublicDAO.GetSvcTime());
                SystemDao.CheckCacheValidity<T>(cacheType);
            }
            return TryGetCacheItem<T>(objid);
        }

        /// <summary>
        /// 尝试返回缓存中的数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="objid"></param>
        /// <returns></returns>
        public static T TryGetCacheItem<T>(long objid) where T : FlexGUI.Common.DataCurrency
        {
            Type type = typeof(T);
            CommonUI.Model.EnumCacheType cacheType = TransType(type);
            if (Cache.ContainsKey(cacheType)
                 && Cache[cacheType].CacheInfos.ContainsKey(objid))
            {
                // The as-cast returns null when the stored object is not a T, which is the same
                // result as a missing type or ID.
                return Cache[cacheType].CacheInfos[objid] as T;
            }
            return null;
        }

        public static List<T> GetCacheList<T>() where T : FlexGUI.Common.DataCurrency
        {
            Type type = typeof(T);
            CommonUI.Model.EnumCacheType cacheType = TransType(type);
            if (CommonUI.DAO.PublicDAO.GetSvcTime().Subtract(GetLastCacheTime(cacheType)).TotalSeconds > FlexGUI.FlexGUIGlobal.Instance.CacheTime)
            {
                SetLastCacheTime(cacheType, CommonUI.DAO.PublicDAO.GetSvcTime());
                SystemDao.CheckCacheValidity<T>(cacheType);
            }
            return TryGetCacheList<T>();
        }

        public static List<T> TryGetCacheList<T>() where T : FlexGUI.Common.DataCurrency
        {
            Type type = typeof(T);
            CommonUI.Model.EnumCacheType cacheType = TransType(type);
            if (Cache.ContainsKey(cacheType))
            {
                // A new list is built on each call, so callers may add or remove entries without
                // touching the cache. The items themselves are still the cached objects.
                List<T> list = new List<T>();
                foreach (FlexGUI.Common.DataCurrency info in Cache[cacheType].CacheInfos.Values)
                {
                    // The direct cast throws InvalidCastException if an object stored under this
                    // cache type is not a T.
                    T item = (T)info;
                    list.Add(item);
                }
                return list;

            }
            // An uncached type yields an empty list, not null.
            return new List<T>();
        }
        #endregion


    }
}

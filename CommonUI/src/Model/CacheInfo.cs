/*
 * Holds one cache type's objects in a dictionary keyed by object ID, plus a last-update time that
 * starts at Consts.NullDate. The constructor creates the dictionary, so CacheInfos is only null if
 * a caller sets it to null.
 */
using System;
using System.Collections.Generic;

namespace CommonUI.Model
{
    public class CacheInfo
    {
        /// <summary>
        /// 构造
        /// </summary>
        public CacheInfo()
        {
            CacheInfos = new Dictionary<long, FlexGUI.Common.DataCurrency>();
            LastUpdateTime = FlexGUI.Common.Consts.NullDate;
        }

        private DateTime _LastUpdateTime;
        /// <summary>
        /// 缓存最后更新时间
        /// </summary>
        public DateTime LastUpdateTime
        {
            get { return _LastUpdateTime; }
            set { _LastUpdateTime = value; }
        }

        private Dictionary<long, FlexGUI.Common.DataCurrency> _CacheInfos;
        /// <summary>
        /// 缓存数据
        /// </summary>
        public Dictionary<long, FlexGUI.Common.DataCurrency> CacheInfos
        {
            get { return _CacheInfos; }
            set { _CacheInfos = value; }
        }
    }
}

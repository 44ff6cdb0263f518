using System;
using System.Collections.Generic;

namespace CommonUI.Model
{
    /// <summary>
    /// 线路
    /// </summary>
    [Serializable]
    public class RouteInfo : FlexGUI.Common.DataCurrency
    {
        private string _RouteCode;
        private string _RouteName;
        private string _Description;
        /// <summary>
        /// Above 0 means the route was imported from a distribution centre.
        /// </summary>
        private long _PCenterID = 0;

        /// <summary>
        /// 线路编码
        /// </summary>
        public string RouteCode
        {
            get { return _RouteCode; }
            set { _RouteCode = value; }
        }

        /// <summary>
        /// 线路名称
        /// </summary>
        public string RouteName
        {
            get { return _RouteName; }
            set { _RouteName = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// 数据所属的配送中心
        /// </summary>
        public long PCenterID
        {
            get { return _PCenterID; }
            set { _PCenterID = value; }
        }

        /// <summary>
        /// 根据关键字（线路名称或编码）查询线路
        /// </summary>
        public static List<RouteInfo> GetUsersByKeyWord(string keyword)
        {
            return DAO.RouteInfoDAO.QueryRouteByKeyword(keyword);
        }
    }
}

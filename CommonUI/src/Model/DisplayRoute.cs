using System.Collections.Generic;

using FlexGUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 陈列线路
    /// </summary>
    public class DisplayRoute : DataCurrency
    {
        /// <summary>
        /// 线路名称
        /// </summary>
        public string RouteName
        {
            get { return _RouteName; }
            set { _RouteName = value; }
        }
        private string _RouteName;

        /// <summary>
        /// 获取陈列线路列表
        /// </summary>
        /// <returns></returns>
        public static List<DisplayRoute> GetDisplayRoute()
        {
            // The DAO result is returned as is, so a null (failed query) reaches the caller.
            return DAO.DisplayRouteDAO.GetDisplayRoute();
        }
    }
}

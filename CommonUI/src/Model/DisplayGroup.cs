/*
 * Display category model that adds a GroupName to DataCurrency. The static GetDispalyGroup
 * forwards to DisplayGroupDAO.GetDisplayGroup and returns that list unchanged, including null.
 */
using System.Collections.Generic;

using FlexGUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 结算展示类别
    /// </summary>
    public class DisplayGroup : DataCurrency
    {
        /// <summary>
        /// 展示类别
        /// </summary>
        public string GroupName
        {
            get { return _GroupName; }
            set { _GroupName = value; }
        }
        private string _GroupName;

        /// <summary>
        /// 获取结算展示列表
        /// </summary>
        /// <returns></returns>
        public static List<DisplayGroup> GetDispalyGroup()
        {
            List<DisplayGroup> dispalyGroups = DAO.DisplayGroupDAO.GetDisplayGroup();
            return dispalyGroups;
        }
    }
}

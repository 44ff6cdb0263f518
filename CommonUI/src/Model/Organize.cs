/*
 * Holds an organization's name and offers two static lookups. Both pass straight through to
 * OrganizeDAO and return its list as given, with no caching, so each call queries the DAO again.
 */
using System.Collections.Generic;

using FlexGUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 组织（营业部、服务处、经销商）
    /// </summary>
    public class Organize : DataCurrency
    {
        /// <summary>
        /// 组织名称
        /// </summary>
        public string OrgName
        {
            get { return _OrgName; }
            set { _OrgName = value; }
        }
        private string _OrgName;

        /// <summary>
        /// 获取营业部
        /// </summary>
        public static List<Organize> GetYYB()
        {
            return DAO.OrganizeDAO.GetYYB();
        }

        /// <summary>
        /// 获取营业部、服务处下的经销商
        /// </summary>
        public static List<Organize> GetFranchiser(string yybID, string fwcID)
        {
            // Both IDs are passed on unchanged, as text.
            return DAO.OrganizeDAO.GetFranchiser(yybID, fwcID);
        }
    }
}

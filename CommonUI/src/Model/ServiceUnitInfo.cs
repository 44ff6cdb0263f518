/*
 * Serializable record for a service unit that holds a group ID, a parent group ID and a name, with
 * a method that copies those three values into a new instance.
 */
using System;
using FlexGUI.Common;
using DBLibrary;

namespace CommonUI.Model
{
    /// <summary>
    /// 服务单元
    /// </summary>
    [Serializable]
    public class ServiceUnitInfo : DataCurrency
    {
        /// <summary>
        /// A new instance starts with both IDs at -1 and an empty name instead of null, so callers
        /// can read OrgName without a null check.
        /// </summary>
        public ServiceUnitInfo()
        {
            this.PersonGroupID = -1;
            this.ParentGroupID = -1;
            this.OrgName = "";
        }

        /// <summary>
        /// 网元名称ID
        /// </summary>
        private long personGroupID;
        public long PersonGroupID
        {
            get { return personGroupID; }
            set { personGroupID = value; }
        }

        /// <summary>
        /// 上级群组ID
        /// </summary>
        private long parentGroupID;
        public long ParentGroupID
        {
            get { return parentGroupID; }
            set { parentGroupID = value; }
        }

        /// <summary>
        /// 网元名称
        /// </summary>
        private string orgName;
        public string OrgName
        {
            get { return orgName; }
            set { orgName = value; }
        }
        /// <summary>
        /// clone
        /// </summary>
        /// <param name="b">是否克隆查询条件</param>
        /// <returns></returns>
        public ServiceUnitInfo Clone(bool b)
        {
            // Only the three properties declared here are copied; any state held in the
            // DataCurrency base is left at the values set by the new instance's constructor.
            ServiceUnitInfo newObj = new ServiceUnitInfo()
            {
                PersonGroupID = this.PersonGroupID,
                ParentGroupID = this.ParentGroupID,
                OrgName = this.OrgName,
            };
            return newObj;
        }
    }
}

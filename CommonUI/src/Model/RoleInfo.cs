/*
 * Describes a role with its name, group, two separate description strings, an int flag and a bool
 * Check. It also carries two lists that tie it to MenuPopedomInfo and Role_Re_MenuPopedomInfo
 * items. The constructor creates both lists empty, so callers can add items to them at once. Every
 * property is a plain get/set with no checks.
 */
using System;
using System.Collections.Generic;
using FlexGUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 角色设置表
    /// </summary>
    [Serializable]
    public class RoleInfo: DataCurrency
    {
        private string _RoleName;
        private string _GroupName;
        private string _Describe;
        private int _IsFlag = 0;
        private string _Description;
        /// <summary>
        /// Check starts false and IsFlag starts at 0; the string fields stay null until assigned.
        /// </summary>
        private bool _Check = false;
        private List<MenuPopedomInfo> _RoleAuthList;
        private List<Role_Re_MenuPopedomInfo> _Role_Re_MenuPopedomLIst;
        public string RoleName
        {
            get { return _RoleName; }
            set { _RoleName = value; }
        }
        public string GroupName
        {
            get { return _GroupName; }
            set { _GroupName = value; }
        }
        public string Describe
        {
            get { return _Describe; }
            set { _Describe = value; }
        }
        public int IsFlag
        {
            get { return _IsFlag; }
            set { _IsFlag = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public bool Check
        {
            get { return _Check; }
            set { _Check = value; }
        }
        public List<MenuPopedomInfo> RoleAuthList
        {
            get { return _RoleAuthList; }
            set { _RoleAuthList = value; }
        }
        public List<Role_Re_MenuPopedomInfo> Role_Re_MenuPopedomList
        {
            get { return _Role_Re_MenuPopedomLIst; }
            set { _Role_Re_MenuPopedomLIst = value; }
        }


        /// <summary>
        /// The lists are non-null only right after construction. The setters accept any value, so
        /// assigning null later makes RoleAuthList or Role_Re_MenuPopedomList null again.
        /// </summary>
        public RoleInfo()
        {
            this.RoleAuthList = new List<MenuPopedomInfo>();
            this.Role_Re_MenuPopedomList = new List<Role_Re_MenuPopedomInfo>();
        }
    }
}

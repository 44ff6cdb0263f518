/*
 * Links one role to one menu right by their two IDs, with a flag and a description. Both IDs and
 * the flag start at 0, so a new link refers to neither record until set.
 */
using System;

namespace CommonUI.Model
{
    /// <summary>
    /// 角色与菜单权限的关联
    /// </summary>
    [Serializable]
    public class Role_Re_MenuPopedomInfo : FlexGUI.Common.DataCurrency
    {
        private long _RoleID = 0;
        private long _MenuPopedomID = 0;
        /// <summary>
        /// A plain int stored as given, and this class gives its values no meaning.
        /// </summary>
        private int _Flag = 0;
        private string _Description;

        public long RoleID
        {
            get { return _RoleID; }
            set { _RoleID = value; }
        }

        public long MenuPopedomID
        {
            get { return _MenuPopedomID; }
            set { _MenuPopedomID = value; }
        }

        public int Flag
        {
            get { return _Flag; }
            set { _Flag = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
    }
}

/*
 * Describes one menu function in the permission tree: its function key, names and notes, the
 * parent it hangs under, the franchiser and account it belongs to, a three-state check mark and
 * its link to a role. Each entry keeps its child functions in ChildAuthList, so a whole menu tree
 * is a set of nested instances that can be walked recursively. The properties store and return
 * their fields without checks.
 */
using System;
using System.Collections.Generic;

namespace CommonUI.Model
{
    /// <summary>
    /// 菜单（功能）权限
    /// </summary>
    [Serializable]
    public class MenuPopedomInfo : FlexGUI.Common.DataCurrency
    {
        private string _GUID;
        private string _MenuName;
        private string _Memo;
        /// <summary>
        /// Decribe and Description are separate fields; setting one leaves the other unchanged.
        /// </summary>
        private string _Decribe;
        /// <summary>
        /// 0 marks a top-level (module) entry; other values are the ObjectID of the parent entry.
        /// </summary>
        private long _PMenuID = 0;
        private int _Flag = 0;
        private string _Description;
        private long _FranchiserID = 0;
        private long _AccountID = 0;
        /// <summary>
        /// null means "not decided", as the role grid uses it.
        /// </summary>
        private bool? _Check;
        /// <summary>
        /// Starts empty, so a leaf entry has a zero-length list instead of null and a tree walk can
        /// loop over it directly, unless the setter has been given null.
        /// </summary>
        private List<MenuPopedomInfo> _ChildAuthList = new List<MenuPopedomInfo>();
        /// <summary>
        /// Stays null until a caller assigns it, so code reading RefInfo has to handle the case
        /// with no link.
        /// </summary>
        private Role_Re_MenuPopedomInfo _RefInfo;

        /// <summary>
        /// 功能键，与 AuthAttribute.FunctionKey 对应
        /// </summary>
        public string GUID
        {
            get { return _GUID; }
            set { _GUID = value; }
        }

        public string MenuName
        {
            get { return _MenuName; }
            set { _MenuName = value; }
        }

        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }

        public string Decribe
        {
            get { return _Decribe; }
            set { _Decribe = value; }
        }

        public long PMenuID
        {
            get { return _PMenuID; }
            set { _PMenuID = value; }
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

        public long FranchiserID
        {
            get { return _FranchiserID; }
            set { _FranchiserID = value; }
        }

        public long AccountID
        {
            get { return _AccountID; }
            set { _AccountID = value; }
        }

        /// <summary>
        /// 选择框
        /// </summary>
        public bool? Check
        {
            get { return _Check; }
            set { _Check = value; }
        }

        /// <summary>
        /// 下级功能
        /// </summary>
        public List<MenuPopedomInfo> ChildAuthList
        {
            get { return _ChildAuthList; }
            set { _ChildAuthList = value; }
        }

        /// <summary>
        /// 与当前角色的关联，没有关联时为 null
        /// </summary>
        public Role_Re_MenuPopedomInfo RefInfo
        {
            get { return _RefInfo; }
            set { _RefInfo = value; }
        }
    }
}

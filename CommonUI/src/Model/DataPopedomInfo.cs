/*
 * Holds one data permission setting: user, franchiser and account IDs, an AuthorityType, a flag, a
 * state and a description, each a plain get/set property over a private field. Clone builds a
 * separate instance holding the same values, including five members inherited from DataCurrency.
 */
using System;
using CommonUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 数据权限设置表
    /// </summary>
    [Serializable]
    public class DataPopedomInfo : FlexGUI.Common.DataCurrency
    {
        /// <summary>
        /// The long and int fields default to 0, _PopedomType keeps the default value of
        /// AuthorityType, and the strings stay null until set.
        /// </summary>
        private long _UserID = 0;
        private AuthorityType _PopedomType;
        private long _ID = 0;
        private int _Flag = 0;
        private string _State;
        private string _Description;

        private long _FranchiserID = 0;
        private long _AccountID = 0;

        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        public AuthorityType PopedomType
        {
            get { return _PopedomType; }
            set { _PopedomType = value; }
        }

        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int Flag
        {
            get { return _Flag; }
            set { _Flag = value; }
        }

        public string State
        {
            get { return _State; }
            set { _State = value; }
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
        /// Copies all eight of this class's properties plus CreateDate, CreateUserID, ModifyDate,
        /// ModifyUserID and ObjectID from the base into a new object. Reassigning a property on the
        /// copy leaves the source unchanged. Inherited members not assigned here keep whatever the
        /// constructor gives them.
        /// </summary>
        public DataPopedomInfo Clone(bool flag)
        {
            DataPopedomInfo info = new DataPopedomInfo();
            info.AccountID = this.AccountID;
            info.CreateDate = base.CreateDate;
            info.CreateUserID = base.CreateUserID;
            info.Description = this.Description;
            info.Flag = this.Flag;
            info.FranchiserID = this.FranchiserID;
            info.ID = this.ID;
            info.ModifyDate = base.ModifyDate;
            info.ModifyUserID = base.ModifyUserID;
            info.ObjectID = base.ObjectID;
            info.PopedomType = this.PopedomType;
            info.State = this.State;
            info.UserID = this.UserID;
            return info;
        }
    }
}

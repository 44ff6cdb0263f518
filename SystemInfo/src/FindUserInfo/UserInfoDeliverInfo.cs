/*
 * Carries one user's details from the code that fills it to the code that reads it: identity,
 * login name and password, franchiser and department data, a check time, a franchiser type and
 * three decimal box amounts. Each public property reads and writes its own private field with no
 * checks or conversion, so values come back exactly as they were set. Nothing is computed or
 * linked between properties, and setters may be called in any order.
 */
using System;
using CommonUI.Common;

namespace FindUserInfo
{
    /// <summary>
    /// 传递用户基本信息
    /// </summary>
    class UserInfoDeliverInfo
    {
        #region  字段
        /// <summary>
        /// Until assigned, every string field is null, so readers should expect null from any
        /// property nobody set.
        /// </summary>
        private string _SalesDepartment;
        private string _MarketingResearch;
        private string _RoomService;
        private string _FranchiserID;
        private string _FranchiserName;
        private string _UserLoadName;
        private string _PassWord;
        private string _UserName;
        private string _FranchiserCenterID;
        private string _ManagerDepartment;
        /// <summary>
        /// Left unset, CheckTime is default(DateTime), which is DateTime.MinValue, not the current
        /// time.
        /// </summary>
        private DateTime _CheckTime;
        /// <summary>
        /// Unassigned, this holds the enum value whose underlying number is 0.
        /// </summary>
        private CommonUI.Common.FranchiserType _FranchiserType;
        /// <summary>
        /// The three box amounts start at 0m, so a zero can mean either set to zero or never set.
        /// </summary>
        private decimal _NaturalBox;
        private decimal _NormalBox;
        private decimal _CheckBox;

        #endregion
        #region 属性
        public string SalesDepartment
        {
            get { return this._SalesDepartment; }
            set { this._SalesDepartment = value; }
        }
        public string MarketingResearch
        {
            get { return this._MarketingResearch; }
            set { this._MarketingResearch = value; }
        }
        public string RoomService
        {
            get { return this._RoomService; }
            set { this._RoomService = value; }
        }
        public string FranchiserID
        {
            get { return this._FranchiserID; }
            set { this._FranchiserID = value; }
        }
        public string FranchiserName
        {
            get { return this._FranchiserName; }
            set { this._FranchiserName = value; }
        }
        public string UserLoadName
        {
            get { return this._UserLoadName; }
            set { this._UserLoadName = value; }
        }
        public string PassWord
        {
            get { return this._PassWord; }
            set { this._PassWord = value; }
        }
        public string UserName
        {
            get { return this._UserName; }
            set { this._UserName = value; }
        }
        public string FranchiserCenterID
        {
            get { return this._FranchiserCenterID; }
            set { this._FranchiserCenterID = value; }
        }
        public string ManagerDepartment
        {
            get { return this._ManagerDepartment; }
            set { this._ManagerDepartment = value; }
        }
        public DateTime CheckTime
        {
            get { return _CheckTime; }
            set { _CheckTime = value; }
        }
        public CommonUI.Common.FranchiserType FranchiserType
        {
            get { return this._FranchiserType; }
            set { this._FranchiserType = value; }
        }
        public decimal NaturalBox
        {
            get { return this._NaturalBox; }
            set { this._NaturalBox = value; }
        }
        public decimal NormalBox
        {
            get { return this._NormalBox; }
            set { this._NormalBox = value; }
        }
        /// <summary>
        /// Like the other setters, this one accepts any decimal, negatives included.
        /// </summary>
        public decimal CheckBox
        {
            get { return this._CheckBox; }
            set { this._CheckBox = value; }
        }
        #endregion
    }
}

/*
 * Serializable row model for a work summary: a bill or page name, counts of new, audited and
 * unaudited bills, and permission values held as integers. It derives from DataCurrency, so it
 * meets the constraint of CacheHelper's generic methods. Every member is a plain field-backed
 * property with no validation.
 */
using System;

namespace CommonUI.Model
{
    /// <summary>
    /// MyWork对应数据表的实体类
    /// </summary>
    [Serializable()]
    public class MyWork: FlexGUI.Common.DataCurrency
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MyWork()
        {
        }


        #region public property
        /// <summary>
        /// 单据名称或者页面名称
        /// </summary>
        private string _OrderName;
        public string OrderName
        {
            get { return this._OrderName; }
            set { this._OrderName = value; }
        }
        /// <summary>
        /// 新建单据数量
        /// </summary>
        private int _NewCreateNum;
        public int NewCreateNum
        {
            get { return this._NewCreateNum; }
            set { this._NewCreateNum = value; }
        }
        /// <summary>
        /// 已审核数量
        /// </summary>
        private int _AuditNum;
        public int AuditNum
        {
            get { return this._AuditNum; }
            set { this._AuditNum = value; }
        }
        /// <summary>
        /// 未审核数量
        /// </summary>
        private int _NoAuditNum;
        public int NoAuditNum
        {
            get { return this._NoAuditNum; }
            set { this._NoAuditNum = value; }
        }
        /// <summary>
        /// 是否有编辑权限
        /// </summary>
        private int _EditAuth;
        /// <summary>
        /// The permission values are ints rather than bools, and nothing here limits their range;
        /// their meaning rests with the code that fills them.
        /// </summary>
        public int EditAuth
        {
            get { return this._EditAuth; }
            set { this._EditAuth = value; }
        }
        /// <summary>
        /// 是否有审核权限
        /// </summary>
        private int _AuditAuth;
        public int AuditAuth
        {
            get { return this._AuditAuth; }
            set { this._AuditAuth = value; }
        }

        /// <summary>
        /// The search permission is likewise an unchecked int that defaults to 0.
        /// </summary>
        private int _SearchAuth;

        public int SearchAuth
        {
            get { return this._SearchAuth; }
            set { this._SearchAuth = value; }
        }
        /// <summary>
        /// Static, so one UserID is shared by every MyWork instance across the process, and setting
        /// it anywhere changes it everywhere. Being static, it is also not carried by the
        /// serialization of an individual object.
        /// </summary>
        private static long _UserID;

        /// <summary>
        /// 当前User ID
        /// </summary>
        public static long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        #endregion

    }
}

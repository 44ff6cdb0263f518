using System;

namespace CommonUI.Model
{
    /// <summary>
    /// 仓库信息
    /// </summary>
    [Serializable]
    public class WareHouseInfo : FlexGUI.Common.DataCurrency
    {
        private string _CName;
        private string _Code;
        private string _Description;
        private string _BusinessMan;
        private long _BusinessManID = 0;
        /// <summary>
        /// The three flags are 0 or 1 as stored; nothing here checks the range.
        /// </summary>
        private int _BatchFlag = 0;
        private int _QualityFlag = 0;
        private int _CarFlag = 0;
        private long _DataAuthID = 0;
        private bool _Check = false;
        private bool _CheckChanged = false;

        /// <summary>
        /// 仓库名称
        /// </summary>
        public string CName
        {
            get { return _CName; }
            set { _CName = value; }
        }

        /// <summary>
        /// 仓库编码
        /// </summary>
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// 业务员
        /// </summary>
        public string BusinessMan
        {
            get { return _BusinessMan; }
            set { _BusinessMan = value; }
        }

        /// <summary>
        /// 业务员ID
        /// </summary>
        public long BusinessManID
        {
            get { return _BusinessManID; }
            set { _BusinessManID = value; }
        }

        /// <summary>
        /// 是否批次管理（1 是）
        /// </summary>
        public int BatchFlag
        {
            get { return _BatchFlag; }
            set { _BatchFlag = value; }
        }

        /// <summary>
        /// 是否保质期管理（1 是）
        /// </summary>
        public int QualityFlag
        {
            get { return _QualityFlag; }
            set { _QualityFlag = value; }
        }

        /// <summary>
        /// 是否车销仓库（1 是）
        /// </summary>
        public int CarFlag
        {
            get { return _CarFlag; }
            set { _CarFlag = value; }
        }

        /// <summary>
        /// 数据权限记录的ID（数据权限设置中使用）
        /// </summary>
        public long DataAuthID
        {
            get { return _DataAuthID; }
            set { _DataAuthID = value; }
        }

        /// <summary>
        /// 选择框
        /// </summary>
        public bool Check
        {
            get { return _Check; }
            set { _Check = value; }
        }

        /// <summary>
        /// 选择框状态是否已经改变
        /// </summary>
        public bool CheckChanged
        {
            get { return _CheckChanged; }
            set { _CheckChanged = value; }
        }

        /// <summary>
        /// Returns a new record with every property above and the audit fields copied, ObjectID
        /// included.
        /// </summary>
        public WareHouseInfo Clone(bool b)
        {
            return new WareHouseInfo()
            {
                ObjectID = this.ObjectID,
                CreateUserID = this.CreateUserID,
                CreateDate = this.CreateDate,
                ModifyUserID = this.ModifyUserID,
                ModifyDate = this.ModifyDate,
                CName = this.CName,
                Code = this.Code,
                Description = this.Description,
                BusinessMan = this.BusinessMan,
                BusinessManID = this.BusinessManID,
                BatchFlag = this.BatchFlag,
                QualityFlag = this.QualityFlag,
                CarFlag = this.CarFlag,
                DataAuthID = this.DataAuthID,
                Check = this.Check,
                CheckChanged = this.CheckChanged
            };
        }
    }
}

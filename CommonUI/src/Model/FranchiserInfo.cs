using System;

namespace CommonUI.Model
{
    /// <summary>
    /// 经销商（登录时取得）
    /// </summary>
    [Serializable]
    public class FranchiserInfo : FlexGUI.Common.DataCurrency
    {
        /// <summary>
        /// All values come from the login query as text; nothing here parses or checks them.
        /// </summary>
        private string _FranchiserID;
        private string _FranchiserName;
        private string _IP;
        private string _UpgradeWebURL;
        private string _Version;
        private int _Prerequisite = 0;

        /// <summary>
        /// 经销商ID
        /// </summary>
        public string FranchiserID
        {
            get { return _FranchiserID; }
            set { _FranchiserID = value; }
        }

        /// <summary>
        /// 经销商名称
        /// </summary>
        public string FranchiserName
        {
            get { return _FranchiserName; }
            set { _FranchiserName = value; }
        }

        /// <summary>
        /// 数据服务地址（host[:port]），传给 DatabaseHelper.initial
        /// </summary>
        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }

        /// <summary>
        /// 升级网址
        /// </summary>
        public string UpgradeWebURL
        {
            get { return _UpgradeWebURL; }
            set { _UpgradeWebURL = value; }
        }

        /// <summary>
        /// 服务端程序版本
        /// </summary>
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        /// <summary>
        /// 1 为强制更新
        /// </summary>
        public int Prerequisite
        {
            get { return _Prerequisite; }
            set { _Prerequisite = value; }
        }
    }
}

using System;

namespace CommonUI.Model
{
    /// <summary>
    /// 陈列政策费用发放查询条件
    /// </summary>
    public class DisplayPolicyParams
    {
        /// <summary>
        /// Nothing here checks that BeginDate falls before EndDate.
        /// </summary>
        private DateTime _BeginDate;
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime BeginDate
        {
            get { return _BeginDate; }
            set { _BeginDate = value; }
        }

        private DateTime _EndDate;
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }

        private int _DisplayID;
        /// <summary>
        /// 陈列政策ID，0 为不限
        /// </summary>
        public int DisplayID
        {
            get { return _DisplayID; }
            set { _DisplayID = value; }
        }

        private int _GroupID;
        /// <summary>
        /// 陈列组别ID，0 为不限
        /// </summary>
        public int GroupID
        {
            get { return _GroupID; }
            set { _GroupID = value; }
        }

        private int _RouteID;
        /// <summary>
        /// 陈列线路ID，0 为不限
        /// </summary>
        public int RouteID
        {
            get { return _RouteID; }
            set { _RouteID = value; }
        }

        private string _CustomerName;
        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName
        {
            get { return _CustomerName; }
            set { _CustomerName = value; }
        }

        private string _ExecuteMan;
        /// <summary>
        /// 执行人
        /// </summary>
        public string ExecuteMan
        {
            get { return _ExecuteMan; }
            set { _ExecuteMan = value; }
        }

        private string _UserID;
        /// <summary>
        /// 当前用户的 UserID（文本）
        /// </summary>
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

    }
}

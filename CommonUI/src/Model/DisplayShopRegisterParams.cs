/*
 * Filter values for display registration queries: a date range, a display type id, a customer name
 * and an operator id, with no logic or defaults.
 */
using System;
using CommonUI.Common;
using FlexGUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 陈列报备实体
    /// </summary>
    public class DisplayShopRegisterParams
    {

        private DateTime beginDate;
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime BeginDate
        {
            get { return beginDate; }
            set { beginDate = value; }
        }

        private DateTime endDate;
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        /// <summary>
        /// An int with a default of 0 when the caller does not set it.
        /// </summary>
        private int displayID;
        /// <summary>
        /// 陈列类型
        /// </summary>
        public int DisplayID
        {
            get { return displayID; }
            set { displayID = value; }
        }

        /// <summary>
        /// A plain string, passed on as given, with no trimming.
        /// </summary>
        private string customerName;
        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }
        /// <summary>
        /// Unlike the long ids in the other parameter classes, the operator id here is a string, so
        /// it defaults to null.
        /// </summary>
        private string userid;
        /// <summary>
        /// 操作员
        /// </summary>
        public string UserID
        {
            get { return userid; }
            set { userid = value; }
        }
    }
}

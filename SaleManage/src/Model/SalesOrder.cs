/*
 * A plain data holder, derived from DataCurrency, with eight string properties. Each property is
 * backed by its own private field, and the setters store values as given, so null and empty
 * strings are accepted. Times, totals and bundle counts are all kept as text, so any parsing, date
 * handling or arithmetic falls to the code that reads them.
 */
using FlexGUI.Common;

namespace SaleManage.Model
{
    /// <summary>
    /// 销售管理的：商品查询类
    /// </summary>
    public class SalesOrder : DataCurrency
    {
        /// <summary>
        /// 清单号
        /// </summary>
        private string  listNum;
        public string ListNum
        {
            get { return  listNum; }
            set { listNum = value; }
        }

        /// <summary>
        /// 入库时间
        /// </summary>
        private string inTime;
        public string InTime
        {
            get { return  inTime; }
            set { inTime = value; }
        }

        /// <summary>
        /// 销售时间
        /// </summary>
        private string salesTime;
        public string SalesTime
        {
            get { return salesTime; }
            set { salesTime = value; }
        }

        /// <summary>
        /// 操作员
        /// </summary>
        private string people;
        public string People
        {
            get { return people; }
            set { people = value; }
        }

        /// <summary>
        /// 销售单位
        /// </summary>
        private string salesUnit;
        public string SalesUnit
        {
            get { return salesUnit; }
            set { salesUnit = value; }
        }

        /// <summary>
        /// 总数
        /// </summary>
        private string allNumber;
        /// <summary>
        /// The total is text, so it is not checked against Numberold or Numbernow or any other
        /// field; callers must parse it before doing arithmetic.
        /// </summary>
        public string AllNumber
        {
            get { return allNumber; }
            set { allNumber = value; }
        }

        /// <summary>
        /// 原捆数
        /// </summary>
        private string numberold;
        public string Numberold
        {
            get { return numberold; }
            set { numberold = value; }
        }

        /// <summary>
        /// 现捆数
        /// </summary>
        private string numbernow;
        /// <summary>
        /// Holds the current bundle count beside Numberold's original count; the class does not
        /// compute or compare the difference between them.
        /// </summary>
        public string Numbernow
        {
            get { return numbernow; }
            set { numbernow = value; }
        }
    }
}

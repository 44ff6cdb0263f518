/*
 * Holds a company number and name as two plain string properties on a FlexGUI.Common.DataCurrency
 * subclass; both start null and accept any value with no checks.
 */
using CommonUI;
using CommonUI.Model;

namespace SaleManage.Model
{
    public class CompanyInfo : FlexGUI.Common.DataCurrency
    {
        /// <summary>
        /// 公司编号
        /// </summary>
        private string _CompanyNo;

        public string CompanyNo
        {
            get { return _CompanyNo; }
            set { _CompanyNo = value; }
        }

        /// <summary>
        /// 公司名称
        /// </summary>
        private string _CompanyName;

        public string CompanyName
        {
            get { return _CompanyName; }
            set { _CompanyName = value; }
        }

    }
}

/*
 * Lets a caller pick one allot bill by opening AllotBillSearchDialog modally and returning its
 * SelectItem when the user confirms with OK, or null otherwise. Only the parameterless and
 * single-keyword SelectSingleItem overloads open the dialog. Every other ISelectService member
 * returns null.
 */
using System.Collections.Generic;
using FlexGUI.Interface;


namespace StorageManage.SelectService.SelectDialog
{
    public class AllotBillSearchService : ISelectService
    {
        /// <summary>
        /// Static, so every instance shares it, and each call replaces it with a new dialog.
        /// </summary>
        private static AllotBillSearchDialog dig = null;
        /// <summary>
        /// 显示单选查询对话框。
        /// </summary>
        public object SelectSingleItem()
        {
            // An empty keyword makes this overload behave the same as SelectSingleItem("").
            string keyword = "";
            dig = new AllotBillSearchDialog(keyword);
            // Any result other than OK, such as Cancel, returns null.
            if (dig.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return dig.SelectItem;
            }
            else return null;
        }
        //带关键字
        public object SelectSingleItem(string keyword)
        {
            dig = new AllotBillSearchDialog(keyword);
            if (dig.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return dig.SelectItem;
            }
            else return null;
        }
        /// <summary>
        /// Returns null rather than an empty list, so callers must check for null before using the
        /// result.
        /// </summary>
        public List<object> SelectMultiItems()
        {
            return null;
        }
        public List<object> SelectMultiItems(string keyword)
        {
            return null;
        }

        public object SelectSingleItemTwo(string keyword, string word)
        {
            return null;
        }

        public object SelectSingleItem(string keyword, string kaUnitType)
        {
            return null;
        }

        public object SelectSingleItemTwo(string keyword, string word, string kaUnitType)
        {
            return null;
        }
    }
}

/*
 * Implements ISelectService by opening a CountingBillSearchDialog modally and returning its
 * SelectItem when the user confirms with OK, or null otherwise. Only the SelectSingleItem
 * overloads with no argument or one keyword do this; the multi-item, two-keyword and unit-type
 * overloads throw NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FlexGUI.Controls;
using FlexGUI.Interface;

namespace StorageManage.SelectService.SelectDialog
{
    /// <summary>
    /// 历史库存数量盘点单选择服务
    /// </summary>
    public class CountingBillSearchService : ISelectService
    {
        /// <summary>
        /// Static, so every instance shares the last dialog opened; each working SelectSingleItem
        /// call replaces it with a new dialog.
        /// </summary>
        private static CountingBillSearchDialog dig = null;
        #region ISelectService 成员
        /// <summary>
        /// 选择单条记录，为界面提高服务，始终始终弹出选择框
        /// </summary>
        /// <returns></returns>
        public Object SelectSingleItem()
        {
            // Passes an empty keyword, so this overload behaves like SelectSingleItem("").
            String keyword = "";
            dig = new CountingBillSearchDialog(keyword);
            if (dig.ShowDialog() == DialogResult.OK)
            {
                return dig.SelectItem;
            }
            else
                return null;
        }
        public Object SelectSingleItem(string keyword)
        {
            dig = new CountingBillSearchDialog(keyword);
            if (dig.ShowDialog() == DialogResult.OK)
            {
                return dig.SelectItem;
            }
            else
                return null;
        }

        /// <summary>
        /// 选择多条记录，为界面提高服务，始终始终弹出选择框
        /// </summary>
        /// <returns></returns>
        public List<object> SelectMultiItems()
        {
            // Callers that need several records get NotImplementedException here and from the
            // keyword overload below.
            throw new NotImplementedException();
        }

        public List<object> SelectMultiItems(string keyword)
        {
            throw new NotImplementedException();
        }
        #endregion
        #region ISelectService 成员


        public object SelectSingleItemTwo(string keyword, string word)
        {
            throw new NotImplementedException();
        }
        #endregion
        #region ISelectService 成员


        /// <summary>
        /// Takes a unit-type argument but, unlike the one-keyword overload, opens no dialog and
        /// throws.
        /// </summary>
        public object SelectSingleItem(string keyword, string kaUnitType)
        {
            throw new NotImplementedException();
        }

        public object SelectSingleItemTwo(string keyword, string word, string kaUnitType)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}

/*
 * Implements ISelectService by showing a modal FranAllotInSearchDialog and returning its
 * SelectItem when the user closes it with OK, or null otherwise. Only the parameterless and
 * single-keyword SelectSingleItem overloads open a dialog; every other overload returns null
 * without any UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using FlexGUI.Interface;

namespace Purchase.SelectService
{
    public class FrmFranAllotInService : ISelectService
    {
        /// <summary>
        /// Static, so it is shared by all instances, and each dialog-opening call replaces it with
        /// the newest dialog.
        /// </summary>
        static Purchase.SelectService.SelectDialog.FranAllotInSearchDialog dig = null;

        #region ISelectService 成员

        public object SelectSingleItem()
        {
            // An empty keyword opens the search with no initial filter.
            String keyword = "";
            dig = new SelectDialog.FranAllotInSearchDialog(keyword);
            if (dig.ShowDialog() == DialogResult.OK)
            {
                return dig.SelectItem;
            }
            return null;
        }

        public object SelectSingleItem(String keyword)
        {
            dig = new SelectDialog.FranAllotInSearchDialog(keyword);
            if (dig.ShowDialog() == DialogResult.OK)
            {
                return dig.SelectItem;
            }
            return null;
        }

        /// <summary>
        /// Returns null even when a keyword is given, so no selection is made.
        /// </summary>
        public object SelectSingleItem(string keyword, string kaUnitType)
        {
            return null;
        }

        public object SelectSingleItemTwo(string keyword, string word)
        {
            return null;
        }

        public object SelectSingleItemTwo(string keyword, string word, string kaUnitType)
        {
            return null;
        }

        public List<object> SelectMultiItems()
        {
            return null;
        }

        public List<object> SelectMultiItems(string keyword)
        {
            return null;
        }

        #endregion
    }
}

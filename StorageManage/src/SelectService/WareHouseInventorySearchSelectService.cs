/*
 * Provides warehouse-inventory selection. The keyword is converted to a warehouse ID, a
 * WareHouseInventorySearchSelectDialog is shown modally, and its single or multiple selection is
 * returned on OK, otherwise null. The remaining overloads throw NotImplementedException.
 */
using System;
using FlexGUI.Interface;
using System.Collections.Generic;
using FlexGUI.Common;
using CommonInterface;
using StorageManage.SelectService.SelectDialog;
namespace StorageManage.SelectService
{
    internal class WareHouseInventorySearchSelectService : ISelectService
    {
        /// <summary>
        /// The static dialog field is shared by all instances and replaced by a new dialog on each
        /// selection call.
        /// </summary>
        static WareHouseInventorySearchSelectDialog dig = null;
        private Int64 WareHouseID;

        #region ISelectService 成员

        public object SelectSingleItem()
        {
            throw new NotImplementedException();
        }

        public object SelectSingleItem(string keyword)
        {
            WareHouseID = SysConvert.TryToInt64(keyword);
            dig = new WareHouseInventorySearchSelectDialog(WareHouseID);
            // Only an OK result returns the selection; cancelling or closing the dialog returns
            // null.
            if (dig.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return dig.SelectItem;
            }
            else return null;
        }

        public List<object> SelectMultiItems()
        {
            throw new NotImplementedException();
        }

        public List<object> SelectMultiItems(string keyword)
        {
            WareHouseID = SysConvert.TryToInt64(keyword);
            dig = new WareHouseInventorySearchSelectDialog(WareHouseID);
            if (dig.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The multi-select path returns the dialog's SelectItemS list rather than its
                // single SelectItem.
                return dig.SelectItemS;
            }
            else return null;
        }

        public object SelectSingleItemTwo(string keyword, string word)
        {
            throw new NotImplementedException();
        }

        public object SelectSingleItem(string keyword, string kaUnitType)
        {
            throw new System.NotImplementedException();
        }


        public object SelectSingleItemTwo(string keyword, string word, string kaUnitType)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}

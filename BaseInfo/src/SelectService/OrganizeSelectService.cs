/*
 * Lets callers pick an organisation through one static OrganizeSelectDialog shared by all
 * instances. The dialog is created on the first SelectSingleItem() call and reused afterwards.
 * getFocus(true) runs before each modal show, and SelectItem is returned only when the dialog
 * closes with OK; otherwise the result is null. The keyword overload always returns null, and the
 * remaining members throw NotImplementedException.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using CommonUI.Authorization;
using FlexGUI.Interface;
using BaseInfo.SelectService.SelectDialog;

namespace BaseInfo.SelectService
{
    public class OrganizeSelectService : ISelectService
    {
        private static OrganizeSelectDialog dig = null;
        private static OrganizeSelectDialog blurrydig = null;

        public object SelectSingleItem()
        {
            if (dig == null)
            {
                dig = new OrganizeSelectDialog();
            }
            dig.getFocus(true);
            if (dig.ShowDialog() == DialogResult.OK)
            {
                return dig.SelectItem;
            }
            return null;
        }

        public object SelectSingleItem(string keyword)
        {
            return null;
        }

        public object SelectSingleItemTwo(string keyword, string word)
        {
            throw new System.NotImplementedException();
        }

        public List<object> SelectMultiItems()
        {
            throw new System.NotImplementedException();
        }

        public List<object> SelectMultiItems(string keyword)
        {
            throw new System.NotImplementedException();
        }

        public object SelectSingleItem(string keyword, string kaUnitType)
        {
            throw new System.NotImplementedException();
        }

        public object SelectSingleItemTwo(string keyword, string word, string kaUnitType)
        {
            throw new System.NotImplementedException();
        }
    }
}

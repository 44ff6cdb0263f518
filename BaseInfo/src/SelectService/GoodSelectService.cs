using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FlexGUI.Interface;
using BaseInfo.SelectService.SelectDialog;

namespace BaseInfo.SelectService
{
    /// <summary>
    /// Opens the goods pickers: the goods list (FrmGoods) without a keyword, the keyword search
    /// (BlurryQueryGoods) with one. Both dialogs are static and reused.
    /// </summary>
    public class GoodSelectService : ISelectService
    {
        private static GoodSelectDialog dig = null;
        private static GoodSelectDialog blurrydig = null;

        public object SelectSingleItem()
        {
            if (dig == null)
            {
                dig = new GoodSelectDialog(false);
            }
            dig.getFocus(true);
            if (dig.ShowDialog() == DialogResult.OK)
            {
                return dig.SelectItem;
            }
            return null;
        }

        /// <summary>
        /// An empty keyword opens the goods list. Exactly one match is returned without showing
        /// the dialog; zero or several open it, and only OK returns a selection.
        /// </summary>
        public object SelectSingleItem(string keyword)
        {
            if (string.IsNullOrEmpty(keyword))
                return SelectSingleItem();
            if (blurrydig == null)
            {
                blurrydig = new GoodSelectDialog(true);
            }
            if (blurrydig.Query(keyword) == 1)
            {
                return blurrydig.SelectItem;
            }
            blurrydig.getFocus(false);
            if (blurrydig.ShowDialog() == DialogResult.OK)
            {
                return blurrydig.SelectItem;
            }
            return null;
        }

        public object SelectSingleItem(string keyword, string kaUnitType)
        {
            throw new NotImplementedException();
        }

        public object SelectSingleItemTwo(string keyword, string word)
        {
            throw new NotImplementedException();
        }

        public object SelectSingleItemTwo(string keyword, string word, string kaUnitType)
        {
            throw new NotImplementedException();
        }

        public List<object> SelectMultiItems()
        {
            throw new NotImplementedException();
        }

        public List<object> SelectMultiItems(string keyword)
        {
            throw new NotImplementedException();
        }
    }
}

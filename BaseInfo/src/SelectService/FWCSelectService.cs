using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FlexGUI.Interface;
using BaseInfo.SelectService.SelectDialog;

namespace BaseInfo.SelectService
{
    /// <summary>
    /// Picks a service office (服务处) of the 营业部 whose ID is passed as the keyword. The dialog
    /// is static and reused.
    /// </summary>
    public class FWCSelectService : ISelectService
    {
        private static FWCSelectDialog blurrydig = null;

        /// <summary>
        /// Exactly one office is returned without showing the dialog; with none or several the
        /// user picks, and only OK returns a selection.
        /// </summary>
        public object SelectSingleItem(string yybID)
        {
            if (blurrydig == null)
            {
                blurrydig = new FWCSelectDialog();
            }
            if (blurrydig.Query(yybID) == 1)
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

        public object SelectSingleItem()
        {
            throw new NotImplementedException();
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

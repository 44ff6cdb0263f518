/*
 * Offers a pick-one lookup of franchisers, filtered by two IDs, through a single shared
 * FranchiserSelectDialog. The query runs first, and the dialog is shown to the user only when the
 * query does not narrow the result to exactly one row.
 */
using System;
using System.Collections.Generic;
using FlexGUI.Interface;
using BaseInfo.SelectService.SelectDialog;
using System.Windows.Forms;
namespace BaseInfo.SelectService
{
    public class FranchiserSelectService : ISelectService
    {
        /// <summary>
        /// This is static, so one dialog is created on first use and then reused by every
        /// FranchiserSelectService instance for the rest of the process.
        /// </summary>
        private static FranchiserSelectDialog blurrydig = null;

        public object SelectSingleItem(string yybID)
        {
            throw new NotImplementedException();
        }

        public object SelectSingleItem()
        {
            throw new NotImplementedException();
        }

        public object SelectSingleItemTwo(string yybID, string fwcID)
        {
            if (blurrydig == null)
            {
                blurrydig = new FranchiserSelectDialog();
            }

            // The query runs before anything is shown, so the returned row count decides whether
            // the user has to make a choice.
            int resultCount = blurrydig.Query(yybID, fwcID);

            // With zero or several results, the dialog is shown modally and the picked item is
            // returned only on OK; for example, 3 rows followed by Cancel gives null. With exactly
            // one row, SelectItem is returned directly and no dialog appears.
            if (resultCount != 1)
            {
                blurrydig.getFocus(false);
                if (blurrydig.ShowDialog() == DialogResult.OK)
                {
                    return blurrydig.SelectItem;
                }

            }
            else if (resultCount == 1)
            {
                return blurrydig.SelectItem;
            }
            return null;


        }

        public System.Collections.Generic.List<object> SelectMultiItems()
        {
            throw new NotImplementedException();
        }

        public System.Collections.Generic.List<object> SelectMultiItems(string keyword)
        {
            throw new NotImplementedException();
        }

        public object SelectSingleItem(string keyword, string kaUnitType)
        {
            throw new NotImplementedException();
        }

        public object SelectSingleItemTwo(string keyword, string word, string kaUnitType)
        {
            throw new NotImplementedException();
        }
    }
}

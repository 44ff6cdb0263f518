/*
 * Opens a channel picker dialog and returns what the user chose, either one item or a list, or
 * null when the dialog is not confirmed with OK. Calls without a keyword use one dialog that is
 * refreshed with GetComByNode and then shown modally. Calls with a keyword use a second dialog,
 * and the count from its Query decides whether that dialog is shown at all. Both dialogs sit in
 * static fields, so each is built on first use and then kept, with whatever state it holds, across
 * every instance of this service.
 */
namespace BaseInfo.SelectService
{
    public class ChannelSelectService : FlexGUI.Interface.ISelectService
    {
        /// <summary>
        /// Builds the shared dialog on first use, refreshes it through GetComByNode before every
        /// showing, and returns SelectItem only when the user confirms with OK.
        /// </summary>
        public object SelectSingleItem()
        {
            if (dig == null)
            {
                dig = new SelectDialog.ChannelSelectDialog(false);
            }
            dig.GetComByNode();
            dig.getFocus(true);

            if (dig.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return dig.SelectItem;
            }
            return null;
        }
        /// <summary>
        /// Shared by SelectSingleItem and SelectMultiItems, so both work on the same dialog
        /// instance.
        /// </summary>
        private static SelectDialog.ChannelSelectDialog dig = null;
        public object SelectSingleItem(string keyword)
        {
            // A null or empty keyword runs no query and falls back to the plain picker.
            if (string.IsNullOrEmpty(keyword))
                return SelectSingleItem();
            else
            {
                if (blurrydig == null)
                {
                    blurrydig = new SelectDialog.ChannelSelectDialog(true);
                }
                int c = blurrydig.Query(keyword);
                // Exactly one hit is returned at once without showing the dialog; any other count,
                // zero or several, opens the dialog so the user can pick or cancel.
                if (c == 1)
                {
                    return blurrydig.SelectItem;
                }
                else
                {
                    if (c != 1)
                    {
                        blurrydig.getFocus(false);
                        if (blurrydig.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            return blurrydig.SelectItem;
                        }
                    }
                    return null;
                }
            }
        }
        /// <summary>
        /// Kept apart from dig, so the keyword dialog and the plain dialog each hold their own
        /// state.
        /// </summary>
        private static SelectDialog.ChannelSelectDialog blurrydig = null;
        /// <summary>
        /// Follows the same path as SelectSingleItem but returns the dialog's SelectItemS list.
        /// </summary>
        public System.Collections.Generic.List<object> SelectMultiItems()
        {
            if (dig == null)
            {
                dig = new SelectDialog.ChannelSelectDialog(false);
            }
            dig.GetComByNode();
            dig.getFocus(true);

            if (dig.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return dig.SelectItemS;
            }
            return null;
        }

        public System.Collections.Generic.List<object> SelectMultiItems(string keyword)
        {
            if (string.IsNullOrEmpty(keyword))
                return SelectMultiItems();
            else
            {
                if (blurrydig == null)
                {
                    blurrydig = new SelectDialog.ChannelSelectDialog(true);
                }
                int c = blurrydig.Query(keyword);
                // As in the single-item case, a count of exactly one skips the dialog and returns
                // SelectItemS directly.
                if (c == 1)
                {
                    return blurrydig.SelectItemS;
                }
                else
                {
                    if (c != 1)
                    {
                        blurrydig.getFocus(false);
                        if (blurrydig.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            return blurrydig.SelectItemS;
                        }
                    }
                    return null;
                }
            }
        }

        public object SelectSingleItem(string keyword, string kaUnitType)
        {
            throw new System.NotImplementedException();
        }

        public object SelectSingleItemTwo(string keyword, string word)
        {
            throw new System.NotImplementedException();
        }

        public object SelectSingleItemTwo(string keyword, string word, string kaUnitType)
        {
            throw new System.NotImplementedException();
        }
    }
}

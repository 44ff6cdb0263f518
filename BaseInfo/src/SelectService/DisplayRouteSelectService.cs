/*
 * Offers a contact-route pick through a modal dialog. The parameterless SelectSingleItem is the
 * only overload that shows anything: it builds the dialog once, reuses it afterwards, focuses it
 * and returns its SelectItem only when the user confirms with OK. The keyword overload returns
 * null, and the remaining members throw NotImplementedException.
 */
using FlexGUI.Interface;
using BaseInfo.SelectService.SelectDialog;

namespace BaseInfo.SelectService
{
    public class DisplayRouteSelectService: ISelectService
    {
        /// <summary>
        /// Static, so one dialog built on the first call is shared by every instance of this
        /// service and reused on later calls rather than rebuilt.
        /// </summary>
        private static DisplayRouteSelectDialog dig = null;
        private static DisplayRouteSelectDialog blurrydig = null;

        public object SelectSingleItem()
        {
            if (dig == null)
            {
                dig = new DisplayRouteSelectDialog();
            }
            // Focus is requested before ShowDialog because the modal call blocks until the dialog
            // closes.
            dig.getFocus(true);
            // Any other result, such as a cancelled or closed dialog, yields null, so callers must
            // handle null.
            if (dig.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return dig.SelectItem;
            }
            else
                return null;
        }


        public object SelectSingleItem(string keyword)
        {
            // Gives the same null result as a cancelled pick, without showing a dialog.
            return null;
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

        public System.Collections.Generic.List<object> SelectMultiItems()
        {
            throw new System.NotImplementedException();
        }

        public System.Collections.Generic.List<object> SelectMultiItems(string keyword)
        {
            throw new System.NotImplementedException();
        }
    }
}

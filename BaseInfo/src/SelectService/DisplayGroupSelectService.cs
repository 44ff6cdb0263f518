/*
 * Serves display-group picks through the shared picker interface. The parameterless call shows one
 * lazily created dialog and returns its SelectItem on OK, or null on any other result. The keyword
 * overload answers null, and every other overload throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FlexGUI.Interface;
using BaseInfo.SelectService.SelectDialog;

namespace BaseInfo.SelectService
{
    /// <summary>
    /// Picks a display group; only the parameterless SelectSingleItem opens the dialog, which is
    /// static and reused.
    /// </summary>
    public class DisplayGroupSelectService : ISelectService
    {
        /// <summary>
        /// Static, so every instance of the service shares one dialog, created on the first call.
        /// Because ShowDialog hides rather than disposes the form, later calls reopen the same
        /// object with its previous state.
        /// </summary>
        private static DisplayGroupSelectDialog dig = null;

        public object SelectSingleItem()
        {
            if (dig == null)
            {
                dig = new DisplayGroupSelectDialog();
            }
            // Runs before every show because the dialog persists between calls.
            dig.getFocus(true);
            if (dig.ShowDialog() == DialogResult.OK)
            {
                return dig.SelectItem;
            }
            return null;
        }

        /// <summary>
        /// Ignores the keyword and shows nothing; callers get null exactly as if the user had
        /// cancelled.
        /// </summary>
        public object SelectSingleItem(string keyword)
        {
            return null;
        }

        /// <summary>
        /// This and the remaining overloads throw, so callers must use the parameterless
        /// SelectSingleItem.
        /// </summary>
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

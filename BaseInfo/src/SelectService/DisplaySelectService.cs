/*
 * Implements ISelectService by showing a modal DisplaySelectDialog for query types "1", "2" and
 * "3". Each type has its own static dialog, created on first use and reused by every later call
 * from any instance. When the dialog closes with OK, its SelectItem is returned; otherwise the
 * result is null. Of the other overloads, the parameterless one returns null and the rest throw
 * NotImplementedException.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using FlexGUI.Interface;
using BaseInfo.SelectService.SelectDialog;

namespace BaseInfo.SelectService
{
    public class DisplaySelectService : ISelectService
    {
        private static DisplaySelectDialog dig = null;
        private static DisplaySelectDialog dig2 = null;
        private static DisplaySelectDialog dig3 = null;
        private static DisplaySelectDialog blurrydig = null;

        /// <summary>
        /// Matching is by exact string, so anything else, for example " 1" or "4", returns null
        /// without showing a dialog. A matching string converts to the integer 1, 2 or 3 for the
        /// dialog constructor.
        /// </summary>
        public object SelectSingleItem(string QueryType)
        {
            if (QueryType == "1")
            {
                if (dig == null)
                {
                    dig = new DisplaySelectDialog(Convert.ToInt32(QueryType));
                }
                // getFocus(true) runs before every ShowDialog, including on a dialog reused from
                // an earlier call.
                dig.getFocus(true);
                if (dig.ShowDialog() == DialogResult.OK)
                {
                    return dig.SelectItem;
                }
                return null;
            }
            else if (QueryType == "2")
            {
                if (dig2 == null)
                {
                    dig2 = new DisplaySelectDialog(Convert.ToInt32(QueryType));
                }
                dig2.getFocus(true);
                if (dig2.ShowDialog() == DialogResult.OK)
                {
                    return dig2.SelectItem;
                }
                return null;
            }
            else if (QueryType == "3")
            {
                if (dig3 == null)
                {
                    dig3 = new DisplaySelectDialog(Convert.ToInt32(QueryType));
                }
                dig3.getFocus(true);
                if (dig3.ShowDialog() == DialogResult.OK)
                {
                    return dig3.SelectItem;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Always returns null; no dialog is shown.
        /// </summary>
        public object SelectSingleItem()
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

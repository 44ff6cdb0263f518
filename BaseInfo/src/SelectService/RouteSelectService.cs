/*
 * Provides route lookups through two static RouteSelectDialog instances that all service objects
 * share. dig is for browsing without a keyword and is built for a particular ChName. blurrydig
 * serves keyword searches. A keyword search with exactly one hit returns that route with no dialog
 * shown. Otherwise the user picks from a modal dialog, and Cancel gives null.
 */
using System;
using System.Collections.Generic;
using FlexGUI.Interface;
using BaseInfo.SelectService.SelectDialog;
using System.Windows.Forms;
using BaseInfo.Forms;
namespace BaseInfo.SelectService
{
    public class RouteSelectService : ISelectService
    {
        /// <summary>
        /// This name is passed to the browsing dialog when it is built; the default is the
        /// phone-order name.
        /// </summary>
        private string _ChName = "电话订单";
        /// <summary>
        /// This static dialog is shared by every instance, whatever ChName each instance holds.
        /// </summary>
        private static RouteSelectDialog dig = null;

        public string ChName
        {
            get { return _ChName; }
            set { _ChName = value; }
        }
        private static RouteSelectDialog blurrydig = null;

        public object SelectSingleItem()
        {
            // The cached browse dialog is rebuilt when it is missing or when its inner FrmRoutes
            // was made for a different ChName. So two services with different names rebuild it in
            // turn rather than share it.
            if (dig == null || _ChName != (dig.frm as FrmRoutes).ChName)
            {
                dig = new RouteSelectDialog(false,ChName);
            }
            // 控制为第一次需要单独查
            dig.getFocus(true);
            if (dig.ShowDialog() == DialogResult.OK)
            {
                return dig.SelectItem;
            }
            return null;
        }

        public object SelectSingleItem(string keyword)
        {
            // A null or empty keyword falls back to the full browse dialog.
            if (string.IsNullOrEmpty(keyword))
                return SelectSingleItem();
            else
            {
                if (blurrydig == null )
                {
                    // The search dialog is built once and never rebuilt, whatever ChName is set.
                    blurrydig = new RouteSelectDialog(true);
                }

                // The query runs before anything is shown, so the count decides the outcome: one
                // match returns at once, while zero or two matches open the dialog.
                int resultCount = blurrydig.Query(keyword);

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
        }


        public object SelectSingleItemTwo(string keyword, string word)
        {
            throw new NotImplementedException();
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

/*
 * Opens contact selection dialogs and returns the chosen object, or null when the user cancels.
 * Two static ContactSelectDialog instances are shared by all service instances: dig shows the
 * plain list and is rebuilt when ChName or IsSellModel changes, and blurrydig handles keyword
 * searches and is created once with the ChName that is current at that moment. Each keyword
 * overload runs a query first; when it reports exactly one hit, that item is returned without
 * showing a dialog, and otherwise the dialog opens so the user can choose. Empty inputs fall back
 * to the plain list.
 */
using System;
using System.Collections.Generic;
using BaseInfo.SelectService.SelectDialog;
using FlexGUI.Interface;
using System.Windows.Forms;
using BaseInfo.Forms;

namespace BaseInfo.SelectService
{
    public class ContactSelectService : ISelectService
    {
        bool _IsSellModel = false;
        private string _ChName = "往来单位";
        private string _ChNameb = "往来单位";
        private static ContactSelectDialog dig = null;
        /// <summary>
        /// Holds the IsSellModel value that dig was built with, and is compared on every call to
        /// decide whether dig must be rebuilt.
        /// </summary>
        private static bool digSellModel = false;
        /// <summary>
        /// Created by whichever keyword overload runs first and reused after that; later changes to
        /// ChName reach it only through the _ChName argument passed to each query.
        /// </summary>
        private static ContactSelectDialog blurrydig = null;
        public string ChName
        {
            get
            {
                return _ChName;
            }
            set
            {
                _ChName = value;
            }
        }
        public bool IsSellModel
        {
            set
            {
                _IsSellModel = value;
            }
            get
            {
                return _IsSellModel;
            }
        }
        #region ISelectService Members

        public object SelectSingleItem()
        {
            // The dialog is rebuilt only when none exists, its form's ChName differs from this
            // service's ChName, or it was built with a different IsSellModel.
            if (dig == null || _ChName != (dig.frm as FrmContactCom).ChName || digSellModel != IsSellModel)
            {
                // The mode is recorded before the dialog is built, so the next call compares
                // against the mode this dialog actually uses.
                digSellModel = IsSellModel;
                if (IsSellModel)
                {
                    // Sell mode uses the three-argument constructor, and the other mode uses the
                    // two-argument one.
                    dig = new ContactSelectDialog(false, ChName, IsSellModel);
                }
                else
                {
                    dig = new ContactSelectDialog(false, ChName);
                }

            }
            // getFocus(true) moves focus to the list form before the dialog is shown modally.
            dig.getFocus(true);
            if (dig.ShowDialog() == DialogResult.OK)
            {
                return dig.SelectItem;
            }

            return null;
        }
        public object SelectSingleItem(string keyword)
        {
            // A null or empty keyword opens the plain list instead of running a search.
            if (String.IsNullOrEmpty(keyword)) return SelectSingleItem();
            if (blurrydig == null)
            {
                blurrydig = new ContactSelectDialog(true, ChName);

            }
            // The query returns a hit count: 1 hit returns that item directly, while 0 or 3 hits
            // open the search dialog so the user can pick.
            int queryResult = blurrydig.Query(keyword, _ChName);
            if (queryResult == 1)
            {
                return blurrydig.SelectItem;
            }
            else if (queryResult != 1)
            {
                blurrydig.getFocus(false);
                if (blurrydig.ShowDialog() == DialogResult.OK) return blurrydig.SelectItem;
            }
            return null;
        }
        public object SelectSingleItem(string keyword, String kaUnitType)
        {
            // The fallback happens only when both values are empty, so an empty keyword combined
            // with a unit type still runs the filtered query.
            if (String.IsNullOrEmpty(keyword) && String.IsNullOrEmpty(kaUnitType)) return SelectSingleItem();
            if (blurrydig == null)
            {
                blurrydig = new ContactSelectDialog(true, ChName);

            }
            int queryResult = blurrydig.Query(keyword, kaUnitType, _ChName);
            if (queryResult == 1)
            {
                return blurrydig.SelectItem;
            }
            else if (queryResult != 1)
            {
                blurrydig.getFocus(false);
                if (blurrydig.ShowDialog() == DialogResult.OK) return blurrydig.SelectItem;
            }
            return null;
        }
        public object SelectSingleItemTwo(string keyword, string word)//为销售订单查询往来单位弹出窗口设计
        {
            // Only empty strings are tested here, not null; for example, ("abc", "") goes to the
            // single-keyword overload, and ("", "") opens the plain list.
            if (keyword == "" && word == "")
            {
                return SelectSingleItem();
            }
            else if (word == "")
            {
                return SelectSingleItem(keyword);
            }
            if (blurrydig == null)
            {
                blurrydig= new ContactSelectDialog(true, ChName);

            }
            // QueryTwo receives both search terms and the current _ChName, and its count decides
            // the same way as in the keyword overload.
            int queryResult = blurrydig.QueryTwo(keyword, word, _ChName);
            if (queryResult == 1)
            {
                return blurrydig.SelectItem;
            }
            else if (queryResult != 1)
            {
                blurrydig.getFocus(false);
                if (blurrydig.ShowDialog() == DialogResult.OK) return blurrydig.SelectItem;
            }
            return null;
        }
        public object SelectSingleItemTwo(string keyword, string word, string kaUnitType)
        {
            if (keyword == "" && word == "" && kaUnitType == "")
            {
                return SelectSingleItem();
            }
            else if (word == "" && kaUnitType == "")
            {
                // ("abc", "", "") goes to the single-keyword overload, so the empty unit type is
                // dropped.
                return SelectSingleItem(keyword);
            }
            if (blurrydig == null)
            {
                blurrydig = new ContactSelectDialog(true, ChName);

            }
            int queryResult = blurrydig.QueryTwo(keyword, word, kaUnitType, _ChName);
            if (queryResult == 1)
            {
                return blurrydig.SelectItem;
            }
            else if (queryResult != 1)
            {
                blurrydig.getFocus(false);
                if (blurrydig.ShowDialog() == DialogResult.OK) return blurrydig.SelectItem;
            }
            return null;
        }

        /// <summary>
        /// Multi-item selection is not supported here, and both overloads return null.
        /// </summary>
        public List<object> SelectMultiItems()
        {
            return null;
        }

        public List<object> SelectMultiItems(string keyword)
        {
            return null;
        }
        #endregion
    }
}

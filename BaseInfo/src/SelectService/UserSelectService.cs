/*
 * Lets callers pick a user through cached dialogs. Both dialog fields are static, so every
 * UserSelectService instance shares them, and a dialog survives between calls with its state
 * intact. The list dialog is rebuilt only when the channel name requested differs from the one its
 * FrmUsers was built with. A keyword search runs the query first and returns straight away when
 * exactly one user matches; otherwise the search dialog is shown.
 */
using FlexGUI.Interface;
using System.Windows.Forms;
using CommonUI.Model;
using CommonUI;
using BaseInfo.Forms;

namespace BaseInfo.SelectService
{
    public class UserSelectService : FlexGUI.Interface.ISelectService
    {
        //需要查询的渠道名
        string _ChName = "电话订单";
        /// <summary>
        /// This channel name decides which list dialog SelectSingleItem uses. Changing it makes the
        /// next call build a new dialog for the new name.
        /// </summary>
        public string ChName
        {
            get
            {
                return this._ChName;
            }
            set
            {
                this._ChName = value;
            }
        }
     
        static SelectDialog.UserSelectDialog dig = null;
        static SelectDialog.UserSelectDialog blurrydig = null;

        #region ISelectService 成员
        /// <summary>
        /// 单选
        /// </summary>
        /// <returns></returns>
            public object SelectSingleItem()
            {         
                // The cached dialog is reused only if it was built for the current ChName. For
                // example, after ChName is set to some other channel, the next call builds a fresh
                // dialog with that name.
                if (dig == null || _ChName != (dig.frm as BaseInfo.Forms.FrmUsers).ChName)
                {
                    dig = new SelectDialog.UserSelectDialog(false, ChName);                          
                }
                // The first row is selected before the dialog is shown, so that Enter or OK can
                // return it at once.
                dig.getFocus(true);
                if (dig.ShowDialog() == DialogResult.OK)
                {
                    return dig.SelectItem;
                }
                else
                    return null;            
            }

        /// <summary>
        /// 单选含查询框
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public object SelectSingleItem(string keyword)//单选含查询框
        {
            // An empty or null keyword falls back to the plain list dialog.
            if (string.IsNullOrEmpty(keyword))
                return SelectSingleItem();
            else
            {
                if (blurrydig == null)
                {
                    blurrydig = new SelectDialog.UserSelectDialog(true);
                }                             
                
                    int Count = blurrydig.Query(keyword);
                    // With zero or several matches, the search dialog is shown. With exactly one
                    // match, it is returned without showing any dialog.
                    if (Count != 1)
                    {
                        blurrydig.getFocus(false);
                        if (blurrydig.ShowDialog() == DialogResult.OK)
                        {
                            return blurrydig.SelectItem;

                        }
                    }
                    else if (Count == 1)
                    {
                        return blurrydig.SelectItem; 
                    }
               
                // Returns null when the user cancels the search dialog.
                return null;
            }
        }
        /// <summary>
        /// 自定义单选窗体
        /// </summary>
        /// <returns></returns>
        public object SelectSelfBulidSingleItem()
        {
            // Reuses the cached list dialog whatever channel it was built for. A new one is
            // created through the single-argument constructor only when none exists yet.
            if (dig == null)
            {
                dig = new SelectDialog.UserSelectDialog(false);
            }
            dig.getFocus(true);
            if (dig.ShowDialog() == DialogResult.OK)
            {
                return dig.SelectItem;
            }
            else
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
        #endregion
    }
}

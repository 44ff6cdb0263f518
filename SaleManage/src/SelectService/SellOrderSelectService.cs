/*
 * Opens a new SaleDetailSearchDialog on each call to pick sales order lines to deliver, and
 * returns the picked row objects on OK or null otherwise.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FlexGUI.Interface;
using SaleManage.SelectService.SelectDialog;

namespace SaleManage.SelectService
{
    /// <summary>
    /// 选择要发货的销售订单明细（SellOrderDetailSearchInfo）；取消时为 null
    /// </summary>
    public class SellOrderSelectService : ISelectService
    {
        /// <summary>
        /// Same as the keyword overload with an empty keyword.
        /// </summary>
        public object SelectSingleItem()
        {
            return SelectSingleItem("");
        }

        public object SelectSingleItem(string keyword)
        {
            SaleDetailSearchDialog dialog = new SaleDetailSearchDialog(keyword);
            // Blocks until the dialog closes; any result other than OK, such as cancel, returns
            // null.
            return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectItem : null;
        }

        public List<object> SelectMultiItems()
        {
            return SelectMultiItems("");
        }

        public List<object> SelectMultiItems(string keyword)
        {
            SaleDetailSearchDialog dialog = new SaleDetailSearchDialog(keyword);
            return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectItemS : null;
        }

        /// <summary>
        /// The overloads taking a unit type or a second word ignore their arguments and always
        /// return null.
        /// </summary>
        public object SelectSingleItem(string keyword, string kaUnitType)
        {
            return null;
        }

        public object SelectSingleItemTwo(string keyword, string word)
        {
            return null;
        }

        public object SelectSingleItemTwo(string keyword, string word, string kaUnitType)
        {
            return null;
        }
    }
}

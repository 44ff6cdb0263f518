/*
 * Opens a select dialog hosting a counting-bill grid filtered by a keyword. The inner list form
 * runs its query once, in its constructor, for the keyword and the current user. It then exposes
 * the selected row through ISelectServiceDialog. A double-click is passed on through
 * DoubleClickGridRow to whoever subscribed to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CommonUI.BaseForm;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Interface;
using FlexGUI.Service;
using Infragistics.Win.UltraWinGrid;
using StorageManage.DAO;
using StorageManage.Model;

namespace StorageManage.SelectService.SelectDialog
{
    /// <summary>
    /// 选择盘点单：单号或仓库名含关键字的盘点单
    /// </summary>
    public class CountingBillSearchDialog : SelectServiceDialog
    {
        /// <summary>
        /// The list is built first because its width sizes the dialog, plus 10 pixels. SetForm then
        /// embeds it.
        /// </summary>
        public CountingBillSearchDialog(string keyword)
        {
            CountingBillList frm = new CountingBillList(keyword);
            this.Width = frm.Width + 10;
            this.Text = "选择盘点单";
            SetForm(frm);
        }

        /// <summary>The list of counting bills the dialog hosts.</summary>
        private class CountingBillList : BaseQueryForm, ISelectServiceDialog
        {
            /// <summary>
            /// Hides the toolbar and collapses Panel1, so only the grid shows. There is no
            /// re-query: the rows are fixed at construction.
            /// </summary>
            public CountingBillList(string keyword)
            {
                ultraToolbarsManager1.Visible = false;
                splitContainer1.Panel1Collapsed = true;
                GridFormater.SetGridDefaultStyle(grid);
                List<FieldMetaInfo> fields = FieldMetaService.LoadFieldsInfo("CountingBillSearch.xml");
                List<CountingBillInfo> bills = CountingBillDao.QueryCountingBill(keyword, StorageManage.StorageManageModule._context.CurrentUserID);
                grid.DataSource = new BindingObjects<CountingBillInfo>(new BindingList<CountingBillInfo>(bills), fields);
                GridFormater.ChangeColumnStyle(grid, fields);
                // Single selection with whole-row clicks means at most one row is ever selected.
                grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
                grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
                // The double-click goes out with the grid as sender and null event args, and only
                // if a handler is set.
                grid.DoubleClickRow += (sender, e) => { if (DoubleClickGridRow != null) DoubleClickGridRow(grid, null); };
                // The first row is preselected, so SelectItem returns a bill at once when the list
                // is not empty.
                if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
            }

            public EventHandler DoubleClickGridRow { get; set; }

            /// <summary>
            /// Null when no row is selected, for example when the query returned no bills.
            /// </summary>
            public object SelectItem
            {
                get { return grid.Selected.Rows.Count > 0 ? grid.Selected.Rows[0].ListObject : null; }
            }

            /// <summary>
            /// A new list on each read, in selection order. Under single selection it holds zero or
            /// one bill.
            /// </summary>
            public List<object> SelectItemS
            {
                get
                {
                    List<object> items = new List<object>();
                    foreach (UltraGridRow row in grid.Selected.Rows)
                        items.Add(row.ListObject);
                    return items;
                }
            }
        }
    }
}

/*
 * Queries the inventory of one chosen warehouse, optionally filtered by commodity name, into an
 * editable grid with six batch columns, and saves edited batch amounts back. Query copies the
 * filter controls into param, fetches rows and batch names, renames the BatchList columns in
 * fields, then DataBinding rebuilds the grid from storlist and fields. Editing an Amount cell
 * copies the text into the row's matching BatchList object, and WareHouseSaveHandler serializes
 * the visible rows into one delimited string for the warehouse last queried. A right-click stores
 * the clicked row in SearchParm for the ledger menu item, and SetForSelectDialog turns the form
 * into a locked selection dialog whose double-clicks raise DoubleClickGridRow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using FlexGUI;
using FlexGUI.Controls;
using FlexGUI.Common;
using FlexGUI.Helper;
using FlexGUI.Service;
using CommonUI.Model;

namespace StorageManage
{
    [CommonUI.Authorization.Auth(FunctionKey = "422BB1F6-05FF-4506-A893-3A24622961FE", FunctionSummary = "库存查询", FunctionDesc = "库存查询")]
    public partial class StorageSearchBatchListForm : CommonUI.BaseForm.BaseQueryForm, FlexGUI.Interface.ISelectServiceDialog
    {
        /// <summary>
        /// Column metadata shared by Query and DataBinding; Query rewrites the display names of the
        /// BatchList entries in place before each rebind.
        /// </summary>
        private List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Starts empty, so the constructor's DataBinding shows an empty grid with the configured
        /// columns.
        /// </summary>
        private List<WareHouseInventoryInfo> storlist = new List<WareHouseInventoryInfo>();
        /// <summary>
        /// Reused across queries; WareHouseSaveHandler reads its WareHouseID, so a save targets the
        /// warehouse of the last query that passed the warehouse check, not the current combo
        /// selection.
        /// </summary>
        private WareHouseInventoryInfo param = new WareHouseInventoryInfo();
        /// <summary>
        /// Set by grid_MouseDown just before the context menu opens, then handed to the ledger form
        /// by BillLook_Click.
        /// </summary>
        private WareHouseInventoryInfo SearchParm = new WareHouseInventoryInfo();
        /// <summary>
        /// Switched to BindReceipt when the form is prepared as a selection dialog.
        /// </summary>
        private CommonUI.Common.QueryDoubleClickType DoubleClickType = CommonUI.Common.QueryDoubleClickType.OpenReceipt;
        /// <summary>
        /// Backing field for DoubleClickGridRow.
        /// </summary>
        EventHandler ce;
        public StorageSearchBatchListForm()
        {
            InitializeComponent();
            GridFormater.SetGridDefaultStyle(grid);

            // Must be loaded before the DataBinding call at the end of the constructor, which
            // passes fields to the binding source and the column styler.
            fields = FieldMetaService.LoadFieldsInfo("StorageSearchBatchList.xml");
            this.SetItemSelector(RqTxtGoodName);
            // Fills CobStorage without preselecting an item, so Query warns until the user picks a
            // warehouse.
            this.BindingAuthWareHouse_NoDefault(CobStorage, StorageManageModule._context.CurrentUser);            
            // Shows the base form's warehouse-save button; this class supplies the save through
            // the WareHouseSaveHandler override.
            base.btnWareHouseSaveVisible = true;
            this.grid.BeforeCellUpdate += new BeforeCellUpdateEventHandler(grid_BeforeCellUpdate);
            GridFormater.SetGridEditable(grid);
            // Fires while a cell is being edited, so cellbinddata reads the cell's Text rather
            // than a committed value.
            this.grid.CellChange += new CellEventHandler(CellChange);
            GridFormater.SetFilterUI(grid);
            DataBinding();
        }
        protected virtual void CellChange(Object o, CellEventArgs e)
        {
            cellbinddata(e);
        }
        /// <summary>
        /// Only the six batch amount columns are copied to the row object; edits in any other
        /// column fall through every check. Example: typing 12 into the BatchList3$Amount column
        /// sets data.BatchList3.Amount from the text "12".
        /// </summary>
        private void cellbinddata(CellEventArgs e)
        {
            WareHouseInventoryInfo data = e.Cell.Row.ListObject as WareHouseInventoryInfo;
            if (grid.ActiveCell.Column.ToString() == "BatchList1$Amount")
            {
                data.BatchList1.Amount = SysConvert.TryToDecimal(e.Cell.Text);
                // Commits the edit and repaints so the grid reflects the changed object.
                grid.Update();
                grid.Refresh();
            }
            if (grid.ActiveCell.Column.ToString() == "BatchList2$Amount")
            {
                data.BatchList2.Amount = SysConvert.TryToDecimal(e.Cell.Text);
                grid.Update();
                grid.Refresh();
            }
            if (grid.ActiveCell.Column.ToString() == "BatchList3$Amount")
            {
                data.BatchList3.Amount = SysConvert.TryToDecimal(e.Cell.Text);
                grid.Update();
                grid.Refresh();
            }
            if (grid.ActiveCell.Column.ToString() == "BatchList4$Amount")
            {
                data.BatchList4.Amount = SysConvert.TryToDecimal(e.Cell.Text);
                grid.Update();
                grid.Refresh();
            }
            if (grid.ActiveCell.Column.ToString() == "BatchList5$Amount")
            {
                data.BatchList5.Amount = SysConvert.TryToDecimal(e.Cell.Text);
                grid.Update();
                grid.Refresh();
            }
            if (grid.ActiveCell.Column.ToString() == "BatchList6$Amount")
            {
                data.BatchList6.Amount = SysConvert.TryToDecimal(e.Cell.Text);
                grid.Update();
                grid.Refresh();
            }
        }
        private void grid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
        }
        protected override void WareHouseSaveHandler()
        {
            long WareHouseID = param.WareHouseID;
            long UserID = CommonUI.Authorization.AuthHelper.currentUser.ObjectID;
            string jsonstr = "";
            for (int i = 0; i < grid.Rows.GetFilteredInNonGroupByRows().Length; i++)
            {
               WareHouseInventoryInfo data = grid.Rows.GetFilteredInNonGroupByRows()[i].ListObject as WareHouseInventoryInfo;

               if (grid.Rows.GetFilteredInNonGroupByRows()[i].IsDataRow)
               {
                   jsonstr += data.CommodityID + "%@#" + data.BatchList1.Name + "%@#" + data.BatchList1.Amount + "@@@";
                   jsonstr += data.CommodityID + "%@#" + data.BatchList2.Name + "%@#" + data.BatchList2.Amount + "@@@";
                   jsonstr += data.CommodityID + "%@#" + data.BatchList3.Name + "%@#" + data.BatchList3.Amount + "@@@";
                   jsonstr += data.CommodityID + "%@#" + data.BatchList4.Name + "%@#" + data.BatchList4.Amount + "@@@";
                   jsonstr += data.CommodityID + "%@#" + data.BatchList5.Name + "%@#" + data.BatchList5.Amount + "@@@";
                   jsonstr += data.CommodityID + "%@#" + data.BatchList6.Name + "%@#" + data.BatchList6.Amount + "@@@";
               }
               // The six batch amounts must add up to StorageAmount. Example: StorageAmount 100
               // with batches 40, 30, 20, 0, 0, 0 sums to 90, so the row's 1-based position is
               // reported and the method returns before anything is sent.
               if ((data.StorageAmount) != data.BatchList1.Amount + data.BatchList2.Amount + data.BatchList3.Amount + data.BatchList4.Amount + data.BatchList5.Amount + data.BatchList6.Amount)
               {
                   MessageService.ShowWarningOK("第" + (i + 1).ToString() + "行库存记录,每月的库存数量之和必须等于库存数量(小单位)");
                   return;
               }
            }
            // Drops the final "@@@"; with no rows the empty string is kept and still sent.
            if (jsonstr.Length >= 3)
                jsonstr = jsonstr.Substring(0, jsonstr.Length - 3);
            // The result's Msg is shown in every case; the result is not inspected further.
            CommonUI.Model.Result result = StorageManage.DAO.CountingBillDao.StorageBatchAdd(WareHouseID, jsonstr, UserID);
            MessageService.ShowWarningOK(result.Msg);
        }
        #region 按钮操作
        /// <summary>
        /// Reads the filters into param, fetches rows and batch names, retitles the batch columns,
        /// rebinds, then adjusts column visibility and colours; the finally block resets the cursor
        /// and status bar even on the early return or an exception.
        /// </summary>
        private void Query()
        {
            #region 加载库存
            StatusBarService.ShowStatusProcessBar("正在查询数据...");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // The commodity filter is the raw text typed in the box, and an empty text means
                // no name filter.
                param.Commodity.CommodityName = RqTxtGoodName.Text;
                // Guards the cast below; param.WareHouseID keeps its previous value when this
                // returns.
                if (CobStorage.SelectedItem == null || !(CobStorage.SelectedItem.ListObject is WareHouseInfo))
                {
                    MessageService.ShowWarningOK("请选择仓库");
                    return;
                }
                param.WareHouseID = (CobStorage.SelectedItem.ListObject as WareHouseInfo).ObjectID;
                param.ShowZeroInfo = ckShowAll.Checked;
                param.UserID = StorageManageModule._context.CurrentUserID;
                List<string> Batch = new List<string>();
                // Batch is filled with batch names alongside the rows.
                storlist = CommonUI.DAO.WareHouseInventoryInfoDAO.GetWareHouseInventoryForSearch_Version2(param, ref Batch);
                int n = 0;
                // Each field whose ColName contains "BatchList" takes the next batch name in field
                // order, and surplus ones get an empty title. Example: Batch holds B1 and B2 with
                // six such fields, so the first two are titled B1 and B2 and the other four are
                // blank.
                for (int i = 0; i < fields.Count; i++)
                {
                    if (fields[i].ColName.IndexOf("BatchList") >= 0)
                    {
                        fields[i].ColDisplayName = Batch.Count >= n + 1 ? Batch[n] : "";
                        n++;
                    }                    
                }
                DataBinding();
                // With a name filter typed, the commodity name column is hidden; with a blank box
                // it is shown.
                grid.DisplayLayout.Bands[0].Columns["Commodity$CommodityName"].Hidden = !(string.IsNullOrEmpty(param.Commodity.CommodityName));
                // The warehouse column shows only when the selected item's CName is "全部"; for any
                // other single warehouse it is hidden.
                grid.DisplayLayout.Bands[0].Columns["WareHouse$CName"].Hidden = !((CobStorage.SelectedItem.ListObject as WareHouseInfo).CName == "全部");
                if (grid.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in grid.Rows)
                    {
                        // Rebinding creates new rows, so these cell colours are reapplied after
                        // every query.
                        row.Cells["BigStorageAmount"].Appearance.BackColor = System.Drawing.Color.FromArgb(255, 245, 215);
                        row.Cells["BigCommodityUOM"].Appearance.BackColor = System.Drawing.Color.FromArgb(255, 245, 215);
                    }                    
                }
                grid.Update();
                grid.Refresh();
            }
            catch
            {
                throw;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
            #endregion
        }

        /// <summary>
        /// Rows whose PCenterID is nonzero get blue text; DataBinding calls this after each rebind
        /// because fresh rows carry no appearance.
        /// </summary>
        private void setListColor()
        {
            if (grid.Rows.Count == 0) return;
            foreach (UltraGridRow row in grid.Rows)
            {
                if ((row.ListObject as WareHouseInventoryInfo).PCenterID != 0)
                {
                    row.Appearance.ForeColor = System.Drawing.Color.Blue;
                }
            }
        }
        /// <summary>
        /// Rebuilds the grid from storlist and fields, so column titles set by Query take effect
        /// here; auto-sizing runs last so it measures the final columns.
        /// </summary>
        private void DataBinding()
        {
            GridFormater.ClearCustomeField(grid);
            BindingObjects<WareHouseInventoryInfo> datasource = new BindingObjects<WareHouseInventoryInfo>(new System.ComponentModel.BindingList<WareHouseInventoryInfo>(storlist), fields);
            grid.DataSource = datasource;
            GridFormater.ChangeColumnStyle(grid, fields);
            setListColor();
            GridFormater.AutoSizeAllCol(grid);
        }

        #endregion

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            Query();
        }
        private void BillLook_Click(object sender, EventArgs e)
        {
            // SearchParm holds the row picked by the right-click that opened this menu.
            Forms.LedgerSearchForm form = new StorageManage.Forms.LedgerSearchForm(SearchParm);
            StorageManageModule._context.ShowMdiWindowEx(form);
            form.Activate();
        }

        /// <summary>
        /// A right-click on a data row selects only that row, makes it active and stores its object
        /// before opening the menu; clicks on empty space do nothing.
        /// </summary>
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
            Infragistics.Win.UIElement element = this.grid.DisplayLayout.UIElement.ElementFromPoint(point);
            if (element == null)
            {
                return;
            }
            UltraGridRow row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));
            if (row != null && row.ListObject != null)
            {
                this.grid.Selected.Rows.Clear();
                this.grid.ActiveRow = row;
                grid.Rows[row.Index].Selected = true;
                SearchParm = this.grid.ActiveRow.ListObject as WareHouseInventoryInfo;
                this.contextMenuStrip2.Show(this.grid, point);
            }
        }
        private void grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
        }
        /// <summary>
        /// Selects the combo item whose DataValue equals WareHouseID, locks the combo and hides the
        /// other query controls so the dialog cannot change its filter.
        /// </summary>
        private void SetQueryConditon(long WareHouseID)
        {
            foreach (Infragistics.Win.ValueListItem item in CobStorage.Items)
            {
                if ((long)item.DataValue == WareHouseID)
                {
                    CobStorage.SelectedItem = item;
                }
            }
            ultraToolbarsManager1.Visible = false;
            BtnSearch.Visible = false;
            CobStorage.ReadOnly = true;
            RqTxtGoodName.Visible = false;
            LblGoodName.Visible = false;
            ckShowAll.Visible = false;
        }
        private void HideEmbedWndColumns()
        {
            grid.DisplayLayout.Bands[0].Columns["WareHouse$CName"].Hidden = true;
            grid.DisplayLayout.Bands[0].Columns["TotalCost"].Hidden = true;
        }
        /// <summary>
        /// SetQueryConditon must run before Query, because Query warns and returns when no
        /// warehouse is selected; Extended selection lets SelectItemS return several rows.
        /// </summary>
        public void SetForSelectDialog(long WareHouseID)
        {
            DoubleClickType = CommonUI.Common.QueryDoubleClickType.BindReceipt;
            SetQueryConditon(WareHouseID);
            Query();
            DataBinding();
            HideEmbedWndColumns();
            this.grid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
        }
        #region 


       
        /// <summary>
        /// Raised with the grid as sender and null arguments when a data row is double-clicked.
        /// </summary>
        public EventHandler DoubleClickGridRow
        {
            get { return ce; }
            set { ce = value; }
        }
        /// <summary>
        /// Object of the first selected row, or null when nothing is selected.
        /// </summary>
        public object SelectItem
        {
            get
            {
                if (grid.Selected.Rows.Count > 0)
                {
                    return grid.Selected.Rows[0].ListObject;
                }
                return null;
            }
        }
        /// <summary>
        /// Only existing data rows raise the event; the add-row and rows without a list object are
        /// ignored.
        /// </summary>
        private void dgvContactCom_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (e.Cell.Row.ListObject != null && e.Cell.Row.Index >= 0 && !e.Cell.Row.IsAddRow)
            {
                if (DoubleClickGridRow != null) DoubleClickGridRow(grid, null);
            }
        }

        /// <summary>
        /// Covers double-clicks on parts of a row outside any cell, such as its selector; those
        /// inside a cell return early.
        /// </summary>
        private void dgvContactCom_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
            Infragistics.Win.UIElement element = this.grid.DisplayLayout.UIElement.ElementFromPoint(point);
            if (element == null) return;
            UltraGridRow row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));
            if (row == null) return;
            this.grid.ActiveRow = row;
            // Double-clicks on a cell are handled by dgvContactCom_DoubleClickCell.
            if (element.GetContext(typeof(UltraGridCell)) != null)
                return;
            if (e.Button == MouseButtons.Left)
            {
                if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
                {
                    if (DoubleClickGridRow != null) DoubleClickGridRow(grid, null);
                }
            }
        }


        /// <summary>
        /// All selected row objects in selection order; an empty list, not null, when nothing is
        /// selected.
        /// </summary>
        public List<object> SelectItemS
        {
            get
            {
                List<object> list = new List<object>();
                if (grid.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in grid.Selected.Rows)
                    {
                        list.Add(row.ListObject);
                    }
                    return list;
                }
                else
                {
                    return list;
                }
            }
        }
        #endregion
    }
}

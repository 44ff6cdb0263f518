/*
 * Loads a deliver bill into the form and keeps its grid consistent while the user edits it.
 * ReBindingBill fetches the bill and its details. It derives shown amounts, comma-joined contact
 * names, phones and business men, and the delivery addresses. It then sets button states by status
 * and fills each row's storage, usable, ought and remain amounts before taking the old bind item
 * snapshot. The grid handlers work on the same DeliverBill: a FactAmount edit recalculates
 * RemainAmount and IsFlag, Enter or the cell button on BillCode pulls sell order details into
 * rows, and when yinluflag is 1 the FactAmount button opens a batch dialog whose result is written
 * back to the row and to the matching detail entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using FlexGUI;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Interface;
using FlexGUI.Service;
using CommonUI.BaseForm;
using CommonUI.Common;
using CommonUI.Model;
using CommonUI.Authorization;
using CommonUI.DAO;
using SaleManage.Model;
using SaleManage.DAO;
using SaleManage.SelectService;
using SaleManage.SelectService.SelectDialog;
namespace SaleManage.Forms
{
    /// <summary>
    /// 货品发送确认单
    /// </summary>
    public partial class DeliverBillForm : BaseBillForm
    {
        /// <summary>
        /// 刷新视图为编辑视图
        /// </summary>
        protected override void ReBindingBill()
        {
            // The address list and its label are reset because the label text is rebuilt from
            // address once every detail has been walked.
            address.Clear();
            LblAddres.Text = "";
            TxtBillCode.ReadOnly = true;
        
            // The busy cursor and status bar are shown before data access; the finally block
            // restores both whether or not loading throws.
            StatusBarService.ShowStatusProcessBar("正在获取单据数据...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.DeliverBill = DeliverBillDAO.GetDeliverBillByObjectID_New(CurrentBillObjectID);
                // The three joined strings start as a single comma, and each added value is
                // followed by a comma, so every entry is wrapped in commas. A lookup for ",name,"
                // then matches whole entries only: ",Lin," is not found in ",Lina,", though "Lin"
                // is.
                DeliverBill.Tels = ",";
                DeliverBill.AllUName = ",";
                DeliverBill.AllBusinessMan = ",";
                foreach (var item in DeliverBill.Detail)
                {
                    // ContactUnit is loaded here because the name and phone checks below read it.
                    item.ContactUnit = ContactUnitDAO.GetContactByObjectID(item.ContactID);
                   
                    var storeUOM = CommodityDAO.GetCommodityUOMByID(item.CommodityID);
                    var lstConvert = ConvertStandardDAO.GetConvertStandardInfoByCommodityID(item.CommodityID);
                    // When the commodity's stored unit equals the detail's unit, ShowAmount is
                    // FactAmount divided by the Proportion of each conversion whose MUnit differs,
                    // rounded down, and the last such conversion wins. For example, FactAmount 25
                    // with Proportion 12 gives 2. With no such conversion, ShowAmount keeps its
                    // loaded value. In any other unit, FactAmount is shown unchanged.
                    if (storeUOM == item.CommodityUOM)
                    {
                        foreach (var convertInfo in lstConvert)
                        {
                            if (item.CommodityUOM != convertInfo.MUnit)
                            {
                                item.ShowAmount = Math.Floor(item.FactAmount / (decimal)convertInfo.Proportion);
                            }
                        }
                    }
                    else 
                    {
                        item.ShowAmount = item.FactAmount;
                    }

                    // Only non-blank delivery points are collected.
                    if (item.DeliveryPoint != null && item.DeliveryPoint.Trim() != "")
                    {
                        address.Add(item.DeliveryPoint);
                    }
                    if (item.ContactUnit.UName != null && item.ContactUnit.UName != "")
                    {
                        if (DeliverBill.AllUName.IndexOf("," + item.ContactUnit.UName + ",") < 0)
                        {
                            DeliverBill.AllUName += item.ContactUnit.UName + ",";
                        }
                    }
                    if (item.ContactUnit.Tel != null && item.ContactUnit.Tel != "")
                    {
                        if (DeliverBill.Tels.IndexOf("," + item.ContactUnit.Tel + ",") < 0)
                        {
                            DeliverBill.Tels += item.ContactUnit.Tel + ",";
                        }
                    }
                    // Business men come from each detail's sellorder rather than the bill header,
                    // so every distinct one across the bill's orders is listed once.
                    if (item.sellorder.BusinessMan != null && item.sellorder.BusinessMan != "")
                    {
                        if (DeliverBill.AllBusinessMan.IndexOf("," + item.sellorder.BusinessMan + ",") < 0)
                        {
                            DeliverBill.AllBusinessMan += item.sellorder.BusinessMan + ",";
                        }
                    }
                }
            }
            catch
            {
                // Rethrowing keeps the original exception and stack trace, and the finally block
                // still runs first.
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
           
                // BindItem is assigned here for the header controls and again below once the row
                // amounts are filled.
                this.BindItem = DeliverBill;

                RqtBusinessMan.Value = DeliverBill.BusinessManID.ToString();
                RqtBusinessMan.Text = DeliverBill.BusinessMan;
                RqtBusinessMan.Tag = DeliverBill.BusinessMan;
             
                // The cached inventory is dropped only for bills in 编辑 status; other statuses keep
                // it.
                if(DeliverBill.BillStatus == BillStatusType.编辑)
                {
                    cacheInventory = null;
                }
                LblAddres.Text = AddAddress(address);
                DeliverBill.Address = LblAddres.Text;
                // Strips the leading and trailing comma. For example, ",A,B," of length 5 becomes
                // Substring(1, 3) = "A,B". A string that got no entries is just "," of length 1
                // and stays as it is.
                if (DeliverBill.AllUName.Length > 1)
                {
                    DeliverBill.AllUName = DeliverBill.AllUName.Substring(1, DeliverBill.AllUName.Length - 2);
                }
                if (DeliverBill.Tels.Length > 1)
                {
                    DeliverBill.Tels = DeliverBill.Tels.Substring(1, DeliverBill.Tels.Length - 2);
                }
                if (DeliverBill.AllBusinessMan.Length > 1)
                {
                    DeliverBill.AllBusinessMan = DeliverBill.AllBusinessMan.Substring(1, DeliverBill.AllBusinessMan.Length - 2);
                }
                foreach (var item in DeliverBill.Detail)
                {
                    WareHouseInfo selectware = new WareHouseInfo();
                    // Each detail's BillCode is copied from its sell order.
                    item.BillCode = item.sellorder.BillCode;

                    // Each match overwrites the selection, so Warehouselist ends up on the item
                    // matching the last detail that has one.
                    foreach (ValueListItem figure in Warehouselist.ValueListItems)
                    {
                        if (figure.DataValue.ToString() == item.WareHouseID.ToString())
                        {
                            Warehouselist.SelectedItem = figure;
                        }
                    }
                }

                // Pending deletions and related bill links from the previous bill are cleared so
                // they do not carry over.
                deleteDetail.RemoveRange(0, deleteDetail.Count);
                this.flowLayoutPanel1.Controls.Clear();
                SetEnable(false);
          
                // An 已审核 bill shows its related 订单发货 bills and has commit, delete and save turned
                // off. Other statuses hide the link labels and turn those buttons on only when
                // yinluadd is 0; otherwise the buttons are left as they were.
                if (DeliverBill.BillStatus == BillStatusType.已审核)
                {
                    //单据已提交
                    LoadRefBill(CommonUI.Common.BillRelateType.订单发货, CurrentBillObjectID, this.flowLayoutPanel1);
                    btnCommitEnabled = false;
                    btnDelEnabled = false;
                    btnSaveEnabled = false;
                    SetEnable(true);
                }
                else
                {

                    HideLinkLabel();
                    if (yinluadd == 0)
                    {
                        btnCommitEnabled = true;
                        btnDelEnabled = true;
                        btnSaveEnabled = true;
                    }
                }
           

            // Users with neither audit nor edit rights get the same SetEnable(true) call as an 已审核
            // bill, whatever the status.
            if (!AuditRight && !EditRight)
            {
                SetEnable(true);
            }
            this.DataBinding();

            // The date and shelf life columns are hidden at band level here, and again on each
            // row's cells in the loop below.
            grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden = true;
            grid.DisplayLayout.Bands[0].Columns["Invalidate"].Hidden = true;
            grid.DisplayLayout.Bands[0].Columns["ShelfLife"].Hidden = true;
            grid.DisplayLayout.Bands[0].Columns["ShelfLifeUnit"].Hidden = true;

            if (DeliverBill.BillStatus == BillStatusType.已审核)
            {
                // For 已审核 bills the BillCode column gets the Edit style; typed edits to it are
                // still cancelled in grid_BeforeCellUpdate.
                grid.DisplayLayout.Bands[0].Columns["BillCode"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            }
            foreach (UltraGridRow row in grid.Rows)
            {
                if (DeliverBill.BillStatus == BillStatusType.编辑)
                {
                    // In 编辑 status each row's WareHouse cell gets an editor built from its
                    // commodity, unit, fact amount and current warehouse.
                    row.Cells["WareHouse"].Editor = GetWareEditor((row.ListObject as DeliverBillDetailInfo).CommodityID, (row.ListObject as DeliverBillDetailInfo).Commodity.CommodityUOM,
                        (row.ListObject as DeliverBillDetailInfo).FactAmount, (row.ListObject as DeliverBillDetailInfo).WareHouseID);
                }
                  // The row's warehouse is looked up in warelist, then the inventory record for
                  // that warehouse and commodity is looked up in InventoryList; in both loops the
                  // last match wins.
                  foreach (var figure in warelist)
                  {
                     
                    if ((row.ListObject as DeliverBillDetailInfo).WareHouseID == figure.ObjectID)
                    {
                        selectware = figure;
                    }
                }
                var WareInfo = new WareHouseInventoryInfo();
                  foreach (var figure in InventoryList)
                  {
                      if (selectware.ObjectID == figure.WareHouseID && (row.ListObject as DeliverBillDetailInfo).CommodityID == figure.CommodityID)
                      {
                          WareInfo = figure;
                      }
                  }
                // A found inventory record is recognised by a nonzero ObjectID; without one, both
                // amounts are set to zero.
                if (WareInfo.ObjectID != 0)
                {
                    var storeUOM = CommodityDAO.GetCommodityUOMByID((row.ListObject as DeliverBillDetailInfo).CommodityID);
                    var lstConvert = ConvertStandardDAO.GetConvertStandardInfoByCommodityID((row.ListObject as DeliverBillDetailInfo).CommodityID);
                    // In the stored unit, UseableAmount is StorageAmount minus AllSendAmount. In
                    // any other unit, a conversion whose MUnit equals the detail's unit must
                    // exist. Storage is then rounded down and usable rounded up: StorageAmount
                    // 100, AllSendAmount 30 and Proportion 12 give 8 and ceil(70/12) = 6.
                    if (storeUOM == (row.ListObject as DeliverBillDetailInfo).Commodity.CommodityUOM)
                    {
                        
                        (row.ListObject as DeliverBillDetailInfo).StorageAmount = WareInfo.StorageAmount;
                        (row.ListObject as DeliverBillDetailInfo).UseableAmount = WareInfo.StorageAmount - WareInfo.AllSendAmount;
                    }
                    else
                    {
                        (row.ListObject as DeliverBillDetailInfo).StorageAmount = Math.Floor(WareInfo.StorageAmount / (decimal)lstConvert.Find(
                            convert => convert.MUnit == (row.ListObject as DeliverBillDetailInfo).Commodity.CommodityUOM).Proportion);
                        (row.ListObject as DeliverBillDetailInfo).UseableAmount = Math.Ceiling((WareInfo.StorageAmount - WareInfo.AllSendAmount) / (decimal)lstConvert.Find(
                            convert => convert.MUnit == (row.ListObject as DeliverBillDetailInfo).Commodity.CommodityUOM).Proportion);
                        // With nothing sent yet, usable copies the rounded-down storage, so 100 at
                        // Proportion 12 shows 8 rather than ceil(100/12) = 9.
                        if (WareInfo.AllSendAmount == 0)
                        {
                            (row.ListObject as DeliverBillDetailInfo).UseableAmount = (row.ListObject as DeliverBillDetailInfo).StorageAmount;
                        }
                        // Usable is clamped at zero when sends exceed stock.
                        if ((row.ListObject as DeliverBillDetailInfo).UseableAmount < 0)
                        {
                            (row.ListObject as DeliverBillDetailInfo).UseableAmount = 0;
                        }
                    }
                }
                else
                {
                    (row.ListObject as DeliverBillDetailInfo).StorageAmount = 0;
                    (row.ListObject as DeliverBillDetailInfo).UseableAmount = 0;
                }
                row.Cells["ProductDate"].Hidden = true;
                row.Cells["Invalidate"].Hidden = true;
                row.Cells["ShelfLife"].Hidden = true;
                row.Cells["ShelfLifeUnit"].Hidden = true;
                if (DeliverBill.BillStatus == BillStatusType.编辑)
                {
                    DeliverBillDetailInfo info = row.ListObject as DeliverBillDetailInfo;
                    // Only 编辑 bills are recalculated here. For example, SellAmount 50 and
                    // SendedAmount 20 give OughtAmount 30. FactAmount 25 then leaves RemainAmount
                    // 5, while FactAmount 35 gives 0 rather than a negative value.
                    info.OughtAmount = info.SellAmount - info.SendedAmount;
                    if (info.OughtAmount <= info.FactAmount)
                    {
                        info.RemainAmount = 0;
                    }
                    else
                    {
                        info.RemainAmount = info.OughtAmount - info.FactAmount;
                    }
                }
            }
           
            // ReSetNumber runs only after every row's amounts are set.
            ReSetNumber();
           
            this.BindItem = DeliverBill;



            // CurrentBillIndex is zero-based, so the first bill reads as 第1张 out of
            // BillList.Count.
            int i = this.CurrentBillIndex + 1;
            showbillname = this.LblBillName.Text + "共" + BillList.Count + "张,当前第" + i + "张";

            // The snapshot is taken last so it already holds every derived value filled in above.
            this.SetOldBindItem();

        }

        /// <summary>
        /// 编辑前事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // The active cell's column is checked rather than e.Cell, so this depends on the
            // edited cell being the active one. Typed values in ShelfLife and BillCode are always
            // cancelled.
            if (grid.ActiveCell.Column.ToString() == "ShelfLife")
            {
                e.Cancel = true;
            }
            if (grid.ActiveCell.Column.ToString() == "BillCode")
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 编辑后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Only a FactAmount change recalculates. RemainAmount is OughtAmount minus FactAmount,
            // clamped at zero, the same rule ReBindingBill applies.
            if (grid.ActiveCell.Column.ToString() == "FactAmount")
            {
                (grid.ActiveCell.Row.ListObject as DeliverBillDetailInfo).RemainAmount = (grid.ActiveCell.Row.ListObject as DeliverBillDetailInfo).OughtAmount - (grid.ActiveCell.Row.ListObject as DeliverBillDetailInfo).FactAmount;
                if ((grid.ActiveCell.Row.ListObject as DeliverBillDetailInfo).RemainAmount < 0)
                {
                    (grid.ActiveCell.Row.ListObject as DeliverBillDetailInfo).RemainAmount = 0;
                }

                // The new RemainAmount is copied to every DeliverBill.Detail entry with the same
                // SellOrderDetailID, so the bill's list stays in step with the grid row.
                foreach (var item in DeliverBill.Detail)
                {
                    if ((grid.ActiveCell.Row.ListObject as DeliverBillDetailInfo).SellOrderDetailID == item.SellOrderDetailID)
                    {
                        item.RemainAmount = (grid.ActiveRow.ListObject as DeliverBillDetailInfo).RemainAmount;
                    }
                }

                ReSetNumber();
                // IsFlag becomes 1 on every grid row of that sell order detail when nothing
                // remains to send, and 0 otherwise.
                if ((grid.ActiveRow.ListObject as DeliverBillDetailInfo).RemainAmount == 0)
                {
                    foreach (UltraGridRow item in grid.Rows)
                    {
                        if ((grid.ActiveRow.ListObject as DeliverBillDetailInfo).SellOrderDetailID == (item.ListObject as DeliverBillDetailInfo).SellOrderDetailID)
                        {
                            item.Cells["IsFlag"].SetValue(1, false);
                        }
                    }
                }
                else
                {
                    foreach (UltraGridRow item in grid.Rows)
                    {
                        if ((grid.ActiveRow.ListObject as DeliverBillDetailInfo).SellOrderDetailID == (item.ListObject as DeliverBillDetailInfo).SellOrderDetailID)
                        {
                            item.Cells["IsFlag"].SetValue(0, false);
                        }
                    }
                }
            }
            // Update and Refresh run after a change in any column, not only FactAmount.
            grid.Update();
            grid.Refresh();
        }
        /// <summary>
        /// 回车开窗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // When yinluflag is 1 this handler ignores every key.
            if (yinluflag == 1)
            {
                return;
            }
            // KeyValue 13 is Enter. Only the BillCode column of a 编辑 bill opens the selector,
            // filtered by the code already in the cell.
            if (e.KeyValue == 13 && grid.ActiveCell != null)
            {
                if (grid.ActiveCell.Column.Key == "BillCode"&&DeliverBill.BillStatus==BillStatusType.编辑)
                {
                        string code = grid.ActiveRow.Cells["BillCode"].Text;
                        ListselectService = new SellOrderSelectService();
                        if (ListselectService != null)
                        {
                            // A null list means nothing was picked, and the grid is left
                            // unchanged.
                            var lst = ListselectService.SelectMultiItems(code);
                            if (lst == null)
                            {
                                return;
                            }
                            foreach (var item in lst)
                            {
                                var info = grid.ActiveCell.Row.ListObject as DeliverBillDetailInfo;
                                var selectInfo = item as SellOrderDetailSearchInfo;
                                // Only the active row is compared. The warning returns at once, so
                                // picks bound before it stay in the grid and later picks are
                                // dropped.
                                if (info.SellOrderDetailID != 0&&info.SellOrderDetailID == selectInfo.DetailObjectID)
                                {
                                    FlexGUI.Service.MessageService.ShowWarningOK("此明细已经选择加载到本行！");
                                    return;
                                }
                                // The warehouse cell is cleared before the selection is bound into
                                // the active row.
                                grid.ActiveRow.Cells["WareHouse"].SetValue("", true);
                                SellOrderSelcetBind(selectInfo);

                                // After each pick a new row is added, and BillCode is activated on
                                // whichever row is then active; the next pick is bound into that
                                // row.
                                grid.DisplayLayout.Bands[0].AddNew();

                                grid.Rows[grid.ActiveCell.Row.Index].Cells["BillCode"].Activate();
                            }
                        }
                }
            }
            
        }
        
        /// <summary>
        /// 开窗事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_ClickCellButton(object sender, CellEventArgs e)
        {
            // In yinluflag 1 mode only the FactAmount button is handled, and the BillCode button
            // does nothing.
            if (yinluflag == 1)
            {
                if (e.Cell.Column.Key == "FactAmount")
                {
                    var info = grid.Rows[e.Cell.Row.Index].ListObject as DeliverBillDetailInfo;
                    // The row's batches are copied into a new list, so the merge below leaves the
                    // row's own list untouched until the dialog result is stored.
                    List<DataListProduct> list = info.BatchProductAmount == null ? null : new List<DataListProduct>(info.BatchProductAmount);
                    var batchs = "";
                    // Batches on other rows with the same commodity and warehouse are joined as
                    // "detailID,ProductionDate,Amount;" items, for example "7,<date>,10;" for
                    // detail 7 with 10 units. The result is sent to GetStorageAmount along with
                    // the current user's ObjectID.
                    for (int i = 0; i < grid.Rows.Count; i++)
                    {
                        if (i != e.Cell.Row.Index)
                        {
                            var _detail = grid.Rows[i].ListObject as DeliverBillDetailInfo;
                            if (info.CommodityID == _detail.CommodityID && info.WareHouseID == _detail.WareHouseID)
                            {
                                //已有商品仓库批次数量合计
                                if (_detail.BatchProductAmount != null && _detail.BatchProductAmount.Count > 0)
                                {
                                    foreach (var batch in _detail.BatchProductAmount)
                                    {
                                        batchs += _detail.SellOrderDetailID.ToString() + "," + batch.ProductionDate + "," + batch.Amount + ";";
                                    }
                                }
                            }

                        }
                    }
                    // A single zero-amount batch is the placeholder stored below when the dialog
                    // returns nothing. It is discarded so the fresh list is used as it is.
                    if (list != null && list.Count == 1 && list[0].Amount == 0)
                    {
                        list.Clear();
                    }
                    var newList = StorageDAO.GetStorageAmount(info.SellOrderDetailID, DeliverBill.ObjectID, (grid.Rows[e.Cell.Row.Index].ListObject as DeliverBillDetailInfo).WareHouseID, (grid.Rows[e.Cell.Row.Index].ListObject as DeliverBillDetailInfo).CommodityID, AuthHelper.currentUser.ObjectID, batchs);
                    if (list == null || list.Count == 0)
                    {
                        list = newList;
                    }
                    else
                    {
                        // Batches already in the list keep their entered amounts and only take the
                        // new SellAmount. Unknown production dates are added, and the list is kept
                        // oldest first, which the dialog's spreading relies on.
                        foreach (var item in newList)
                        {
                            var update = list.Find(dataList => dataList.ProductionDate == item.ProductionDate);
                            if (update != null)
                            {
                                update.SellAmount = item.SellAmount;
                                continue;
                            }
                            list.Add(item);
                        }
                        list.Sort((a, b) => string.CompareOrdinal(a.ProductionDate, b.ProductionDate));
                    }

                    // The modal dialog gets the merged list, 2 and the row's OughtAmount; once it
                    // closes, the row's FactAmount becomes the dialog's total.
                    DateListForm dateList = new DateListForm(list,2, info.OughtAmount);
                    dateList.ShowDialog();
                    (grid.Rows[e.Cell.Row.Index].ListObject as DeliverBillDetailInfo).FactAmount = dateList.GetTotalAmount();

                    // Zero-amount batches are not stored. If the dialog returns no batches at all,
                    // the row gets one Amount 0 placeholder dated to the current year and month,
                    // which the check above recognises next time. If every returned batch is zero,
                    // the row gets an empty list.
                    var newbatchsDatalis = dateList.GetList();
                    var savelist = new List<DataListProduct>();
                    foreach (var item in newbatchsDatalis)
                    {
                        if (item.Amount != 0)
                        {
                            savelist.Add(item);
                        }
                    }
                    var lst = new List<DataListProduct>();
                    lst.Add(new DataListProduct()
                            {
                                Amount = 0,
                                ProductionDate = DateTime.Now.ToString("yyyy-MM")
                            });
                    (grid.Rows[e.Cell.Row.Index].ListObject as DeliverBillDetailInfo).BatchProductAmount = newbatchsDatalis.Count == 0 ? lst : savelist;

                    // FactAmount and the batches are mirrored to every DeliverBill.Detail entry
                    // with the same SellOrderDetailID.
                    foreach (var detail in DeliverBill.Detail)
                    {
                        if ((grid.Rows[e.Cell.Row.Index].ListObject as DeliverBillDetailInfo).SellOrderDetailID == detail.SellOrderDetailID)
                        {
                            detail.FactAmount = dateList.GetTotalAmount();
                            detail.BatchProductAmount = (grid.Rows[e.Cell.Row.Index].ListObject as DeliverBillDetailInfo).BatchProductAmount;
                        }
                    }

                    // The row is committed and the FactAmount cell is set to the dialog total
                    // before the grid is redrawn.
                    grid.ActiveCell.Row.Update();
                    grid.Rows[e.Cell.Row.Index].Cells["FactAmount"].SetValue(dateList.GetTotalAmount(), true);
                    grid.Update();
                    grid.Refresh();
                }
            }
            else if (e.Cell.Column.Key == "BillCode")
            {
                // This is the same selection flow as Enter in grid_KeyDown, but the selector opens
                // without a code filter and the bill status is not checked.
                ListselectService = new SellOrderSelectService();
                if (ListselectService != null)
                {
                    var lst = ListselectService.SelectMultiItems();
                    if (lst == null)
                    {
                        return;
                    }
                    foreach (var item in lst)
                    {
                        var info = grid.ActiveCell.Row.ListObject as DeliverBillDetailInfo;
                        var selectInfo = item as SellOrderDetailSearchInfo;
                        if (info.SellOrderDetailID != 0 && info.SellOrderDetailID == selectInfo.DetailObjectID)
                        {
                            FlexGUI.Service.MessageService.ShowWarningOK("此明细已经选择加载到本行！");
                            return;
                        }
                        grid.ActiveRow.Cells["WareHouse"].SetValue("", true);
                        SellOrderSelcetBind(selectInfo);

                        grid.DisplayLayout.Bands[0].AddNew();

                        grid.Rows[grid.ActiveCell.Row.Index].Cells["BillCode"].Activate();
                    }
                }
            }
        }
    }
}

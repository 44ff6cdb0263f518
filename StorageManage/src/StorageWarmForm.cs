/*
 * Shows stock alarm records for a chosen warehouse, an optional product name and an optional
 * history switch, with open alarms highlighted and the batch and quality columns shown or hidden
 * to fit the data. Each constructor prepares the grid, loads field metadata, fills the warehouse
 * combo and binds the still-empty alarm list; Query then fetches alarms through BillDao, rebinds
 * them through DataBinding and HideColumn, and sets column visibility. A right-click on a row
 * selects it and loads its inventory record into SearchParm before opening the context menu. The
 * menu handlers depend on that order: they read SearchParm and the active row that the right-click
 * set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FlexGUI;
using FlexGUI.Service;
using FlexGUI.Common;
using FlexGUI.Helper;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinGrid;
using CommonUI.BaseForm;
using CommonUI.Model;
using CommonUI.DAO;
using CommonUI;
using Infragistics.Win;
using System.Drawing;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.Helper;
using CommonInterface;
using StorageManage.DAO;
using StorageManage.Forms;
using StorageManage.Model;

namespace StorageManage
{
    [Auth(FunctionKey = "5D2B1C6B-504B-4fa1-B651-9207D32C19F6",
        FunctionSummary = "库存报警",
        FunctionDesc = "库存报警")]
    public partial class StorageWarmForm : BaseQueryForm
    {
        /// <summary>
        /// Column metadata from StorageWarm.xml, passed to BindingObjects and ChangeColumnStyle on
        /// every rebind, so it must be loaded before the first DataBinding call.
        /// </summary>
        List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Current alarm rows. It starts empty, so the constructor's binding shows columns with no
        /// rows; Query replaces the whole list, and HideColumn edits its items in place.
        /// </summary>
        private List<StorageManage.Model.WareHouseAlarmInfo> warmlist = new List<StorageManage.Model.WareHouseAlarmInfo>();
        /// <summary>
        /// Inventory record of the last right-clicked row, handed to the ledger form by
        /// BillLook_Click; until a right-click happens it is a fresh, unfilled instance.
        /// </summary>
        WareHouseInventoryInfo SearchParm = new WareHouseInventoryInfo();
        #region 构造

        /// <summary>
        /// Opens the form without querying; the grid stays empty until the search button is
        /// pressed.
        /// </summary>
        public StorageWarmForm()
        {
            InitializeComponent();
            // DropDownList rules out typed text, so CobStorage.Text and SelectedItem always refer
            // to a listed warehouse entry.
            CobStorage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            GridFormater.SetGridDefaultStyle(grid);
            fields = FieldMetaService.LoadFieldsInfo("StorageWarm.xml");
            GridFormater.SetFilterUI(grid);
            SetItemSelector(RqTxtGoodName);//绑定商品选择器
            // The combo must be filled before DataBinding, because HideColumn reads
            // CobStorage.Text and casts CobStorage.DataSource to List<WareHouseInfo>.
            BindingAuthWareHouse(CobStorage, StorageManageModule._context.CurrentUser);
            DataBinding();
        }

        /// <summary>
        /// Same setup as the parameterless constructor; only a flag of 1 runs Query at once, and
        /// any other value opens the form empty.
        /// </summary>
        public StorageWarmForm(int flag) //flag:是否直接打开的带查询，1为是，默认带开窗口不查询
        {
            InitializeComponent();
            CobStorage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            GridFormater.SetGridDefaultStyle(grid);
            fields = FieldMetaService.LoadFieldsInfo("StorageWarm.xml");
            GridFormater.SetFilterUI(grid);
            SetItemSelector(RqTxtGoodName);//绑定商品选择器
            BindingAuthWareHouse(CobStorage, StorageManageModule._context.CurrentUser);
            DataBinding();
            if (flag == 1)
            {
                Query();
            }
        }
        #endregion
        /// <summary>
        /// Runs a search using the product text, the selected warehouse's ObjectID, the history
        /// checkbox and the current user ID. It then rebinds the grid and decides which batch and
        /// quality columns to show.
        /// </summary>
        void Query()
        {
            StatusBarService.ShowStatusProcessBar("正在查询数据...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The whole result replaces warmlist, so earlier rows and any edits HideColumn
                // made to them are discarded.
                warmlist
                    = StorageManage.DAO.BillDao.QueryWareHouseAlarmInfo(RqTxtGoodName.Text, (long)(CobStorage.SelectedItem.ListObject as WareHouseInfo).ObjectID, ckShowHistory.Checked, StorageManageModule._context.CurrentUserID);

                // DataBinding runs HideColumn first; the visibility pass below runs afterwards and
                // overrides the column Hidden flags it set whenever rows exist.
                DataBinding();
                bool BatchFlag = false;
                bool QualityFlag = false;
                // An ObjectID of 0 chooses the per-row branch, where columns depend on what the
                // returned rows contain rather than on one warehouse's settings.
                if ((long)(CobStorage.SelectedItem.ListObject as WareHouseInfo).ObjectID == 0)
                {
                    if (grid.Rows.Count>0)
                    {
                        foreach (UltraGridRow row in grid.Rows)
                        {
                            // A row without batch tracking has all five batch and quality cells
                            // hidden. A batch row without quality tracking keeps only its
                            // BatchNumber cell visible.
                            if ((row.ListObject as StorageManage.Model.WareHouseAlarmInfo).BatchFlag == 1)
                            {
                                BatchFlag = true;
                                if ((row.ListObject as StorageManage.Model.WareHouseAlarmInfo).QualityFlag == 1)
                                {
                                    // QualityFlag is raised only by rows that are also batch rows,
                                    // so a quality flag on a non-batch row never shows the quality
                                    // columns.
                                    QualityFlag = true;
                                }
                                else
                                {
                                    row.Cells["ProductTime"].Hidden = true;
                                    row.Cells["QualityAss"].Hidden = true;
                                    row.Cells["Unit"].Hidden = true;
                                    row.Cells["GoBadDate"].Hidden = true;
                                }
                            }
                            else
                            {
                                row.Cells["BatchNumber"].Hidden = true;
                                row.Cells["ProductTime"].Hidden = true;
                                row.Cells["QualityAss"].Hidden = true;
                                row.Cells["Unit"].Hidden = true;
                                row.Cells["GoBadDate"].Hidden = true;
                            }
                        }
                        // Example: one row with BatchFlag 1 and QualityFlag 0, plus one row with
                        // both flags 1. Both flags end true, so all five columns show, and the
                        // first row's quality cells stay blank through their per-cell Hidden.
                        if (BatchFlag)
                        {
                            grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = false;
                            if (QualityFlag)
                            {
                                grid.DisplayLayout.Bands[0].Columns["ProductTime"].Hidden = false;
                                grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = false;
                                grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = false;
                                grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = false;
                            }
                            else
                            {
                                grid.DisplayLayout.Bands[0].Columns["ProductTime"].Hidden = true;
                                grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = true;
                                grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = true;
                                grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = true;
                            }
                        }
                        else
                        {
                            grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = true;
                            grid.DisplayLayout.Bands[0].Columns["ProductTime"].Hidden = true;
                            grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = true;
                            grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = true;
                            grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = true;
                        }
                    }
                }
                else
                {
                    // With zero rows the branch is skipped, so columns keep whatever HideColumn or
                    // the previous query left.
                    if (grid.Rows.Count > 0)
                    {
                        // For a single warehouse, visibility follows that warehouse's own
                        // BatchFlag and QualityFlag rather than the individual rows.
                        if ((CobStorage.SelectedItem.ListObject as WareHouseInfo).BatchFlag == 1)
                        {
                            grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = false;

                            if ((CobStorage.SelectedItem.ListObject as WareHouseInfo).QualityFlag == 1)
                            {
                                grid.DisplayLayout.Bands[0].Columns["ProductTime"].Hidden = false;
                                grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = false;
                                grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = false;
                                grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = false;
                            }
                            else
                            {
                                grid.DisplayLayout.Bands[0].Columns["ProductTime"].Hidden = true;
                                grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = true;
                                grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = true;
                                grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = true;
                            }
                        }
                        else
                        {
                            grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = true;
                            grid.DisplayLayout.Bands[0].Columns["ProductTime"].Hidden = true;
                            grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = true;
                            grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = true;
                            grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = true;
                        }
                    }
                }
            }
            finally
            {
                // Both reset steps sit in finally, so a failed query still restores the cursor and
                // clears the status bar.
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }

        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void DataBinding()
        {
            //绑定查询数据到Grid
            var objs = new BindingObjects<StorageManage.Model.WareHouseAlarmInfo>(new System.ComponentModel.BindingList<StorageManage.Model.WareHouseAlarmInfo>(warmlist), fields);
            // A new BindingList wraps warmlist on every call, so the grid always shows the current
            // list object, which Query may have just replaced.
            this.grid.DataSource = objs;
            //转换Grid单元格风格
            GridFormater.ChangeColumnStyle(grid, fields);
            // Runs after the grid is bound. In "全部" mode it changes item values, and otherwise it
            // hides columns of the band that was just built.
            HideColumn();
            // A row whose CloseFlag SysConvert.TryToBoolean does not read as true gets the
            // red-brown background 217,150,148; the other rows keep the default look.
            foreach (UltraGridRow row in grid.Rows)
            {
                if (!SysConvert.TryToBoolean((row.ListObject as StorageManage.Model.WareHouseAlarmInfo).CloseFlag))
                {
                    row.Appearance.BackColor = Color.FromArgb(217, 150, 148);
                }
            }
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            Query();
        }

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu; left clicks keep the grid's normal selection
            // behaviour.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            Point point = new Point(e.X, e.Y);
            Infragistics.Win.UIElement UIElement = grid.DisplayLayout.UIElement.ElementFromPoint(point);

            // The hit test finds nothing outside the grid's layout element. Elements with no row
            // context, such as headers, give a null row below and are ignored too.
            if (UIElement == null)
            {
                return;
            }
            UltraGridRow row = (UltraGridRow)(UIElement.GetContext(typeof(UltraGridRow)));
            if (row != null && row.ListObject != null)
            {
                // The selection is cleared and the clicked row is made active, because both bill
                // handlers read grid.ActiveRow rather than the row under the mouse.
                grid.Selected.Rows.Clear();
                grid.ActiveRow = row;
                grid.Rows[row.Index].Selected = true;
                StorageManage.Model.WareHouseAlarmInfo searchRow = grid.ActiveRow.ListObject as StorageManage.Model.WareHouseAlarmInfo;
                // The inventory record and its commodity are fetched on every right-click, before
                // any menu choice, so SearchParm already matches this row when BillLook_Click
                // runs.
                SearchParm = WareHouseInventoryInfoDAO.GetWareHouseInventoryByObjectID(searchRow.WareHouseInventoryID);
                SearchParm.Commodity = CommodityDAO.GetCommodityByID(SearchParm.CommodityID);
                // A row whose CloseStatus is exactly "报警" hides the close-bill menu item; every
                // other status shows it.
                if (searchRow.CloseStatus=="报警")
                {
                    查看关闭报警单据.Visible = false;
                }
                else
                {
                    查看关闭报警单据.Visible = true;
                }
                // The menu opens at the click point in grid coordinates, the same point used for
                // the hit test.
                contextMenuStrip1.Show(grid, point);
            }
        }

        private void BillLook_Click(object sender, EventArgs e)
        {
            // Uses SearchParm from the latest right-click, which works because this item is
            // reachable only through the menu that grid_MouseDown opens.
            LedgerSearchForm ledgerSearch = new LedgerSearchForm(SearchParm);
            // The ledger opens as an MDI child, and Activate brings it to the front.
            StorageManageModule._context.ShowMdiWindowEx(ledgerSearch);
            ledgerSearch.Activate();
        }

        private void 查看触发报警单据_Click(object sender, EventArgs e)
        {
            // Reads the bill that raised the alarm from the row the right-click made active.
            long billid = (grid.ActiveRow.ListObject as StorageManage.Model.WareHouseAlarmInfo).AlarmBillID;
            // An ID of 0 gives a warning and no bill, since no stock bill is linked to this alarm.
            if (billid == 0)
            {
                FlexGUI.Service.MessageService.ShowWarningOK("导致库存报警的操作可能是由于商品库存上下限修改,不是出入库单据导致的!");
                return;
            }
            // The bill is loaded only to learn its BillType, which picks the receipt viewer. 库存盘点
            // and 初始化库存 share the 盘点单 viewer, and any type not listed opens nothing.
            WareHouseBillInfo info = StorageManage.DAO.BillDao.GetWareHouseBillByObjectID(billid, null);
            switch (info.BillType)
            {
                case BillType.代销领用:
                    BillShowHelper.ShowBill(EnumReceiptType.EnumReceiptTypeConsignmentPickBill, billid);
                    break;
                case BillType.其它领用:
                    BillShowHelper.ShowBill(EnumReceiptType.EnumReceiptTypeReqPick, billid);
                    break;
                case BillType.内部领用:
                    BillShowHelper.ShowBill(EnumReceiptType.EnumReceiptTypeInnerPickBill, billid);
                    break;
                case BillType.库存盘点:
                case BillType.初始化库存:
                    BillShowHelper.ShowBill(EnumReceiptType.盘点单, billid);
                    break;
                case BillType.库存调价:
                    BillShowHelper.ShowBill(EnumReceiptType.商品调价, billid);
                    break;
                case BillType.进货入库:
                    BillShowHelper.ShowBill(EnumReceiptType.进货入库, billid);
                    break;
                case BillType.采购退货:
                    BillShowHelper.ShowBill(EnumReceiptType.采购退货, billid);
                    break;
                case BillType.仓库调拨:
                    BillShowHelper.ShowBill(EnumReceiptType.调拨单, billid);
                    break;
                case BillType.报损报溢:
                    BillShowHelper.ShowBill(EnumReceiptType.EnumReceiptTypeWasteReceipt, billid);
                    break;
            }    
        }

        private void 查看关闭报警单据_Click(object sender, EventArgs e)
        {
            // Mirrors the trigger handler but follows ReAlarmBillID, the bill linked to closing
            // the alarm, with the same 0 check and the same type-to-viewer mapping.
            long billid = (grid.ActiveRow.ListObject as StorageManage.Model.WareHouseAlarmInfo).ReAlarmBillID;
            if (billid == 0)
            {
                FlexGUI.Service.MessageService.ShowWarningOK("导致库存报警关闭的操作可能是由于商品库存上下限修改,不是出入库单据导致的!");
                return;
            }
            WareHouseBillInfo info = StorageManage.DAO.BillDao.GetWareHouseBillByObjectID(billid, null);
            switch (info.BillType)
            {
                case BillType.代销领用:
                    BillShowHelper.ShowBill(EnumReceiptType.EnumReceiptTypeConsignmentPickBill, billid);
                    break;
                case BillType.其它领用:
                    BillShowHelper.ShowBill(EnumReceiptType.EnumReceiptTypeReqPick, billid);
                    break;
                case BillType.内部领用:
                    BillShowHelper.ShowBill(EnumReceiptType.EnumReceiptTypeInnerPickBill, billid);
                    break;
                case BillType.库存盘点:
                case BillType.初始化库存:
                    BillShowHelper.ShowBill(EnumReceiptType.盘点单, billid);
                    break;
                case BillType.库存调价:
                    BillShowHelper.ShowBill(EnumReceiptType.商品调价, billid);
                    break;
                case BillType.进货入库:
                    BillShowHelper.ShowBill(EnumReceiptType.进货入库, billid);
                    break;
                case BillType.采购退货:
                    BillShowHelper.ShowBill(EnumReceiptType.采购退货, billid);
                    break;
                case BillType.仓库调拨:
                    BillShowHelper.ShowBill(EnumReceiptType.调拨单, billid);
                    break;
                case BillType.报损报溢:
                    BillShowHelper.ShowBill(EnumReceiptType.EnumReceiptTypeWasteReceipt, billid);
                    break;
            }
        }

        /// <summary>
        /// Handles the two combo modes in different ways. In "全部" mode it blanks the batch and
        /// quality values on each item; for one warehouse it hides grid columns. It never unhides a
        /// column, so showing them again is left to Query.
        /// </summary>
        private void HideColumn()
        {
            if (CobStorage.Text == "全部")
            {
                // Example: an item with BatchFlag 0 loses BatchNumber, ProductTime, Unit,
                // QualityAss and GoBadDate. An item with BatchFlag 1 and QualityFlag 0 keeps
                // BatchNumber and loses the other four.
                foreach (StorageManage.Model.WareHouseAlarmInfo row in warmlist)
                {
                    if (row.BatchFlag == 0)
                    {
                        row.BatchNumber = null;
                        row.ProductTime = default(DateTime);
                        row.Unit = null;
                        row.QualityAss = 0;
                        row.GoBadDate = default(DateTime);
                    }
                    else if (row.QualityFlag == 0)
                    {
                        row.ProductTime = default(DateTime);
                        row.Unit = null;
                        row.QualityAss = 0;
                        row.GoBadDate= default(DateTime);
                    }
                }
            }
            else
            {
                ValueListItem cmboItem = CobStorage.SelectedItem;
                // ListIndex is used as a position in the combo's DataSource list, so the combo
                // items must stay in the same order as that List<WareHouseInfo>.
                int objectid = cmboItem.ListIndex;
                List<WareHouseInfo> SelectedItem = (List<WareHouseInfo>)CobStorage.DataSource;
                WareHouseInfo CurrentItem = SelectedItem[objectid];//获取当前仓库
                // BatchFlag 0 hides all five batch and quality columns. A batch warehouse without
                // quality tracking hides only the four quality columns, leaving BatchNumber
                // visible.
                if (CurrentItem.BatchFlag == 0)
                {
                    grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = true;
                    grid.DisplayLayout.Bands[0].Columns["ProductTime"].Hidden = true;
                    grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = true;
                    grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = true;
                    grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = true;
                }
                else if (CurrentItem.QualityFlag == 0)
                {
                    grid.DisplayLayout.Bands[0].Columns["ProductTime"].Hidden = true;
                    grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = true;
                    grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = true;
                    grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = true;
                }
            }
        }
    }
}

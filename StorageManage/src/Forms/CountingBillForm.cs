/*
 * Edits a stock-counting bill: a header of warehouse, count type, count selection and date, and a
 * grid of lines, each with six monthly counted amounts. Opening the warehouse or selection
 * drop-down and changing its value regenerates the lines from stock in LoadDetail, which then
 * rebinds through DataBinding and SetEnable. The fields userChange, storageflag and selecttypeflag
 * separate user choices from value changes made in code. Saving runs CheckForSave, packs each line
 * into a positional row for CountingBillDao, and auditing saves first and then audits the stored
 * bill. Stored lines that are removed are collected in deleteDetail, which is cleared after a
 * successful save or when a new bill starts.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CommonInterface;
using CommonUI;
using ReportPrinter;
using CommonUI.Authorization;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Model;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Interface;
using FlexGUI.Service;
using StorageManage.DAO;
using StorageManage.Model;
namespace StorageManage.Forms
{
    [Auth(FunctionKey = "06FA8815-CAA2-4183-912C-C93FEDE30AF3", FunctionSummary = "库房盘点查看", FunctionDesc = "库房盘点查看")]
    public partial class CountingBillForm: CommonUI.BaseForm.BaseBillForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Input controls are protected so forms deriving from this bill form can fill or lock
        /// them; the labels stay private.
        /// </summary>
        protected FlexGUI.Controls.FlexTextBox TxtBillState;
        private FlexGUI.Controls.FlexLabel LblBillState;
        protected FlexGUI.Controls.FlexDateTimePicker DtpUpdateTime;
        private FlexGUI.Controls.FlexLabel LblIntime;
        private FlexGUI.Controls.FlexLabel LblReceipt;
        protected FlexGUI.Controls.FlexTextBox TxtBillCode;
        protected FlexGUI.Controls.FlexComboBox CboStorage;
        private FlexGUI.Controls.FlexLabel LblStorage;
        protected FlexGUI.Controls.FlexComboBox CboCountType;
        private FlexGUI.Controls.FlexLabel LblCountType;
        protected FlexGUI.Controls.FlexComboBox CboCountCom;
        private FlexGUI.Controls.FlexLabel LblCountCom;
        /// <summary>
        /// The related-bills label and panel are shown by DataBinding and hidden again by
        /// HideLinkLabel for a new bill.
        /// </summary>
        protected System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private FlexGUI.Controls.FlexLabel flexLabel1;
        protected FlexGUI.Controls.FlexTextBox TxtDescription;
        private FlexGUI.Controls.FlexLabel LblAddNotes;
        protected FlexGUI.Controls.FlexTextBox TxtAuditDate;
        private FlexGUI.Controls.FlexLabel LblCheckTime;
        protected FlexGUI.Controls.FlexTextBox TxtAuditby;
        private FlexGUI.Controls.FlexLabel LblChecker;
        protected FlexGUI.Controls.FlexTextBox TxtPrincipal;
        private FlexGUI.Controls.FlexLabel LblOperator;
        /// <summary>
        /// Opened by grid_MouseDown on a right-click over a row, and only while the bill is in the
        /// 编辑 state.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolDel;
        protected FlexGUI.Controls.FlexTextBox TxtReportDate;
        private FlexGUI.Controls.FlexLabel flexLabel2;
        protected FlexGUI.Controls.FlexTextBox TxtReportMan;
        private FlexGUI.Controls.FlexLabel flexLabel3;

        #region 窗体属性
    
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)

        {
            // components is only created when the designer adds a component that needs disposal,
            // so it can still be null here; the null check keeps Dispose from throwing in that
            // case.
            if (disposing && (components != null))
            {
                // Only dispose the designer-owned components when called from Dispose(), not from
                // a finalizer, because managed objects may already be finalized by then.
                components.Dispose();
            }
            // Always call the base last so BaseBillForm and the underlying Form release their own
            // handles and child controls after this form's components are gone.
            base.Dispose(disposing);
        }
        #endregion

        #region 界面
        /// <summary>盘点类型、盘点商品的下拉项：数据字典 CountType、SelectType 的名称</summary>
        private void FillCountCombos()
        {
            // Each combo is paired with its own dictionary, and each entry's display name is used
            // as both value and text. The bill therefore stores names, not IDs, which is why
            // CheckForSave tests CountType and CountCom as strings.
            foreach (KeyValuePair<FlexComboBox, DataDictionary> pair in new Dictionary<FlexComboBox, DataDictionary> { { CboCountType, CountTypedata }, { CboCountCom, SelectTypedata } })
            {
                // Clearing first keeps a repeated fill from adding duplicate items.
                pair.Key.Items.Clear();
                foreach (DataDictionaryDetail d in pair.Value.Detail)
                    pair.Key.Items.Add(d.DisplayName, d.DisplayName);
            }
        }

        /// <summary>新单的编号（按单据编码规则预览，不占用流水号；无规则时保存时生成）</summary>
        private void GetBillCode()
        {
            // The previewed code is stored on the bill as well as shown, so it goes to
            // CountingBillSave with the bill.
            CountingBill.BillCode = GetSerialNoDao.GetNoOccupySerialNO(EnumReceiptType.盘点单);
            TxtBillCode.Text = CountingBill.BillCode;
        }

        /// <summary>隐藏关联单据</summary>
        private void HideLinkLabel()
        {
            flexLabel1.Visible = false;
            flowLayoutPanel1.Visible = false;
        }

        /// <summary>把盘点单显示在表头和网格上</summary>
        private void DataBinding()
        {
            // Reset so the value sets below are not treated as user choices that would regenerate
            // the lines.
            userChange = false;
            // The selection the bound lines belong to; CboCountCom_ValueChanged reverts to it when
            // a reload is refused.
            lastCountCom = CountingBill.CountCom;
            // While storageflag is 1, CboStorage_ValueChanged returns at once, so binding a bill
            // never asks to reload and never rewrites WareHouseID.
            storageflag = 1;
            CboStorage.Value = CountingBill.WareHouseID;
            storageflag = 0;
            // An empty WareHouseInfo stands in when no item is selected, so later reads of
            // selectware do not see null from a missing selection.
            selectware = CboStorage.SelectedItem == null ? new WareHouseInfo() : CboStorage.SelectedItem.ListObject as WareHouseInfo;
            DtpUpdateTime.Value = CountingBill.BillDate;
            TxtBillState.Text = CountingBill.BillStatus.ToString();
            flexLabel1.Visible = flowLayoutPanel1.Visible = true;
            // The BindingList wraps CountingBill.Detail itself, so grid edits change the bill's
            // own line objects.
            grid.DataSource = new BindingObjects<CountingBillDetailInfo>(new BindingList<CountingBillDetailInfo>(CountingBill.Detail), fields[0]);
            // BatchAndUnitShow and SetSeeEx run after the column style, so their hidden and
            // activation settings are the last ones applied.
            GridFormater.ChangeColumnStyle(grid, fields);
            BatchAndUnitShow();
            SetSeeEx();
        }

        /// <summary>true: 单据只能查看；false: 可编辑</summary>
        private void SetEnable(bool readOnly)
        {
            CboStorage.ReadOnly = readOnly;
            CboCountType.ReadOnly = readOnly;
            CboCountCom.ReadOnly = readOnly;
            DtpUpdateTime.ReadOnly = readOnly;
            TxtDescription.ReadOnly = readOnly;
            if (readOnly)
                GridFormater.SetGridReadOnly(grid);
            else
            {
                GridFormater.SetGridEditable(grid);
                // Even in edit mode the grid adds no rows of its own; lines come only from
                // LoadDetail and can be removed through ToolDel.
                grid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            }
        }

        /// <summary>批次列只在批次管理的仓库显示，效期列只在同时效期管理的仓库显示</summary>
        private void BatchAndUnitShow()
        {
            bool batch = selectware != null && selectware.BatchFlag == 1;
            // Date columns need both flags. For example, BatchFlag 1 with QualityFlag 0 shows
            // BatchNumber and hides the four date columns.
            bool quality = batch && selectware.QualityFlag == 1;
            ColumnsCollection columns = grid.DisplayLayout.Bands[0].Columns;
            columns["BatchNumber"].Hidden = !batch;
            foreach (string key in new[] { "ProductDate", "ShelfLife", "ShelfLifeUnit", "Invalidate" })
                columns[key].Hidden = !quality;
        }

        /// <summary>只有实盘的月份列和备注可录入</summary>
        private void SetSeeEx()
        {
            // && binds tighter than ||, so editable cells are the monthly columns such as
            // "ActualAmount3" plus "Memo"; the "ActualAmount" total and every other column get
            // NoEdit.
            foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
                column.CellActivation = column.Key.StartsWith("ActualAmount") && column.Key != "ActualAmount" || column.Key == "Memo" ? Activation.AllowEdit : Activation.NoEdit;
        }

        /// <summary>The user is choosing a warehouse or a selection (the drop-down is open): the lines follow the choice.</summary>
        private bool userChange = false;
        /// <summary>The selection the lines were made for.</summary>
        private string lastCountCom;

        /// <summary>A change of the warehouse or the selection reloads the lines: asks first when there are lines.</summary>
        private bool ConfirmReload()
        {
            // An empty bill reloads without asking.
            return CountingBill.Detail.Count == 0 || MessageService.ShowWarning("更改后将重新生成盘点明细，是否继续？") == DialogResult.Yes;
        }

        /// <summary>
        /// Opening any of the three drop-downs marks the next value change as the user's. Values
        /// set in code arrive without a drop-down and leave userChange false.
        /// </summary>
        private void CboStorage_BeforeDropDown(object sender, CancelEventArgs e)
        {
            userChange = true;
        }

        private void CboCountType_BeforeDropDown(object sender, CancelEventArgs e)
        {
            userChange = true;
        }

        private void CboCountCom_BeforeDropDown(object sender, CancelEventArgs e)
        {
            userChange = true;
        }

        private void CboStorage_ValueChanged(object sender, EventArgs e)
        {
            if (storageflag == 1)
                return;
            // On refusal the old warehouse is put back with storageflag held at 1, so the revert
            // does not re-enter this handler.
            if (userChange && !ConfirmReload())
            {
                storageflag = 1;
                CboStorage.Value = CountingBill.WareHouseID;
                storageflag = 0;
                userChange = false;
                return;
            }
            // Value changes made in code still update WareHouseID and selectware; only a user
            // change reloads the lines.
            CountingBill.WareHouseID = FlexGUI.Common.SysConvert.TryToInt64(CboStorage.Value);
            selectware = CboStorage.SelectedItem == null ? new WareHouseInfo() : CboStorage.SelectedItem.ListObject as WareHouseInfo;
            if (userChange)
                LoadDetail();
        }

        private void CboCountType_ValueChanged(object sender, EventArgs e)
        {
            // A count-type change never reloads lines, so the drop-down mark is simply cleared;
            // counttypeflag 0 lets the text reach the bill.
            userChange = false;
            if (counttypeflag == 0)
                CountingBill.CountType = CboCountType.Text;
        }

        private void CboCountCom_ValueChanged(object sender, EventArgs e)
        {
            // selecttypeflag plays the same role for this combo that storageflag plays for the
            // warehouse.
            if (selecttypeflag == 1)
                return;
            if (userChange && !ConfirmReload())
            {
                selecttypeflag = 1;
                // The refused selection is undone on both the combo and the bill, using
                // lastCountCom.
                CboCountCom.Text = CountingBill.CountCom = lastCountCom;
                selecttypeflag = 0;
                userChange = false;
                return;
            }
            // lastCountCom follows every accepted change, so the next refusal reverts to this
            // value.
            CountingBill.CountCom = lastCountCom = CboCountCom.Text;
            if (userChange)
                LoadDetail();
        }

        /// <summary>
        /// 按仓库和盘点商品生成明细：所有商品、账面数量不为零的商品（账面数量为现有库存），或选择商品（在盘点选择中勾选）
        /// </summary>
        private void LoadDetail()
        {
            // Cleared first, so value changes caused by the rebinding below do not start another
            // reload.
            userChange = false;
            // Only editable bills are regenerated, and only after the grid has a band from an
            // earlier binding.
            if (CountingBill.BillStatus != BillStatusType.编辑 || grid.DisplayLayout.Bands.Count == 0)
                return;
            // Stored lines are queued for deletion before the list is replaced, because their rows
            // would otherwise stay behind after the save.
            foreach (CountingBillDetailInfo d in CountingBill.Detail)
                if (d.ObjectID > 0) deleteDetail.Add(d.ObjectID);
            CountingBill.Detail = new List<CountingBillDetailInfo>();
            // Without a warehouse or a selection, the bill is left with no lines.
            if (CountingBill.WareHouseID > 0 && CboCountCom.Text != "")
            {
                // The flag is false only for 账面数量不为零 and true for 所有商品 and 选择商品.
                List<CountingBillDetailInfo> list = CountingBillDao.GetCountingCommodity(CountingBill.WareHouseID, CboCountCom.Text != "账面数量不为零");
                if (CboCountCom.Text == "选择商品")
                {
                    // The mode is 1 for a warehouse without batches, 2 for batches without quality
                    // dates, and 3 for both. For example, BatchFlag 1 with QualityFlag 0 gives 2.
                    CountingSearchForm select = new CountingSearchForm(list, selectware.BatchFlag == 0 ? 1 : selectware.QualityFlag == 0 ? 2 : 3);
                    // A cancelled dialog leaves the bill empty, and the old lines are already
                    // queued for deletion.
                    list = select.ShowDialog() == DialogResult.OK ? select.selectlist : new List<CountingBillDetailInfo>();
                }
                foreach (CountingBillDetailInfo d in list)
                    d.ValueDict.Remove("Check");
                CountingBill.Detail = list;
            }
            DataBinding();
            // Editing is reapplied because DataBinding replaced the grid's data source.
            SetEnable(false);
        }

        private void ToolDel_Click(object sender, EventArgs e)
        {
            // There may be no active row, or a row that carries no line.
            CountingBillDetailInfo d = grid.ActiveRow == null ? null : grid.ActiveRow.ListObject as CountingBillDetailInfo;
            if (d == null)
                return;
            // Only stored lines (ObjectID > 0) need deleting on save; unsaved lines just
            // disappear.
            if (d.ObjectID > 0)
                deleteDetail.Add(d.ObjectID);
            CountingBill.Detail.Remove(d);
            // Removing from the wrapped List raises no list-change event, so the grid is rebound
            // to show the removal.
            DataBinding();
            SetEnable(false);
        }

        private void CountingBillForm_Load(object sender, EventArgs e)
        {
            btnQueryVisible = true;
            // A preset bill ID opens that bill as the only entry of the navigation list.
            if (setobjectid != 0)
            {
                BillList = new List<long> { setobjectid };
                CurrentBillIndex = 0;
                SetValueForBtn();
            }
            else
            {
                // With no bill to open, the editors are writable only for users with edit rights.
                SetEnable(!EditRight);
            }
        }

        private void CountingBillForm_Activated(object sender, EventArgs e)
        {
            StatusBarService.ShowTipInfo(showbillname);
        }

        private void CountingBillForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            GoodselectService = null;
            SearchService = null;
        }

        /// <summary>离开时提交网格的编辑，实盘数随之汇总</summary>
        private void CountingBillForm_Leave(object sender, EventArgs e)
        {
            // Committing a pending cell edit fires grid_AfterCellUpdate, so the totals are up to
            // date when focus leaves.
            grid.UpdateData();
        }
        #endregion

        #region 明细
        /// <summary>实盘数是各月之和；盈亏是实盘减账面</summary>
        private void grid_AfterCellUpdate(object sender, CellEventArgs e)
        {
            CountingBillDetailInfo d = e.Cell.Row.ListObject as CountingBillDetailInfo;
            if (d == null)
                return;
            if (e.Cell.Column.Key == "CommodityCode")
            {
                // The typed code is trimmed and matched exactly. An unknown code, or the line's
                // current commodity, leaves the line unchanged.
                CommodityInfo commodity = CommodityDAO.GetAllCommodity().Find(c => c.CommodityCode == FlexGUI.Common.SysConvert.TryToString(e.Cell.Value).Trim());
                if (commodity != null && commodity.ObjectID != d.CommodityID)
                    SetCommodity(d, commodity);
                return;
            }
            if (!e.Cell.Column.Key.StartsWith("ActualAmount"))
                return;
            // For example, months 10, 5 and four zeros against a book amount of 12 give an actual
            // of 15, a difference of 3, and a money difference of 3 × Price.
            d.ActualAmount = d.ActualAmount1 + d.ActualAmount2 + d.ActualAmount3 + d.ActualAmount4 + d.ActualAmount5 + d.ActualAmount6;
            d.ProfitAmount = d.ActualAmount - d.AccountAmount;
            d.ProfitMoney = d.ProfitAmount * d.Price;
            // Any nonzero difference, gain or loss, is shown in red.
            System.Drawing.Color color = d.ProfitAmount != 0 ? System.Drawing.Color.Red : System.Drawing.Color.Black;
            e.Cell.Row.Cells["ProfitAmount"].Appearance.ForeColor = color;
            e.Cell.Row.Cells["ProfitMoney"].Appearance.ForeColor = color;
            grid.Refresh();
        }

        private void grid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // A negative monthly count such as -1 is refused before it reaches the line.
            if (e.Cell.Column.Key.StartsWith("ActualAmount") && FlexGUI.Common.SysConvert.TryToDecimal(e.NewValue) < 0)
            {
                MessageService.ShowWarningOK("盘点数量不能小于0！");
                e.Cancel = true;
            }
        }

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || CountingBill.BillStatus != BillStatusType.编辑)
                return;
            Infragistics.Win.UIElement element = grid.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            // A right-click outside any data row opens no menu.
            UltraGridRow row = element == null ? null : (UltraGridRow)element.GetContext(typeof(UltraGridRow));
            if (row == null || row.ListObject == null)
                return;
            // The clicked row becomes active, because ToolDel_Click deletes the active row.
            grid.ActiveRow = row;
            contextMenuStrip1.Show(grid, e.Location);
        }

        /// <summary>Delete 删除当前明细</summary>
        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs only when no cell is active, so Delete pressed inside a cell stays with that
            // cell.
            if (e.KeyCode == Keys.Delete && CountingBill.BillStatus == BillStatusType.编辑 && grid.ActiveCell == null)
                ToolDel_Click(sender, e);
        }

        /// <summary>商品编码的按钮：选择商品</summary>
        private void grid_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key != "CommodityCode")
                return;
            // If the add-in cannot be created, the button does nothing.
            GoodselectService = AddinFactory.TryCreateAddin<ISelectService>("GoodSelectService");
            CommodityInfo commodity = GoodselectService == null ? null : GoodselectService.SelectSingleItem(e.Cell.Text) as CommodityInfo;
            if (commodity != null)
                SetCommodity(e.Cell.Row.ListObject as CountingBillDetailInfo, commodity);
        }

        /// <summary>A line takes the commodity and its stock in the warehouse as the book amount.</summary>
        private void SetCommodity(CountingBillDetailInfo d, CommodityInfo commodity)
        {
            if (d == null)
                return;
            // Stock is looked up with the all-commodities flag. With no stock the book amount is 0
            // and the commodity's price is used; for example, an actual of 8 then gives a
            // difference of 8.
            CountingBillDetailInfo stock = CountingBillDao.GetCountingCommodity(CountingBill.WareHouseID, true).Find(i => i.CommodityID == commodity.ObjectID);
            d.CommodityID = commodity.ObjectID;
            d.CommodityCode = commodity.CommodityCode;
            d.CommodityName = commodity.CommodityName;
            d.CommodityUOM = commodity.CommodityUOM;
            d.AccountAmount = stock == null ? 0 : stock.AccountAmount;
            d.Price = stock == null ? commodity.Price : stock.Price;
            d.ProfitAmount = d.ActualAmount - d.AccountAmount;
            d.ProfitMoney = d.ProfitAmount * d.Price;
            grid.Refresh();
        }
        #endregion

        #region 单据
        /// <summary>查询：选择一张盘点单打开</summary>
        protected override void btnQueryToolClick()
        {
            SearchService = AddinFactory.TryCreateAddin<ISelectService>("CountingBillSearchService");
            CountingBillInfo bill = SearchService == null ? null : SearchService.SelectSingleItem() as CountingBillInfo;
            if (bill == null)
                return;
            // A bill already in the navigation list is not added twice; SetValueForBtn loads it at
            // its index.
            if (!BillList.Contains(bill.ObjectID))
                BillList.Add(bill.ObjectID);
            CurrentBillIndex = BillList.IndexOf(bill.ObjectID);
            SetValueForBtn();
        }

        protected override void BtnAddToolClick()
        {
            // An index of -1 and an ID of 0 mark a new, unsaved bill; deleteDetail is cleared so
            // nothing from the previous bill is carried over.
            CurrentBillIndex = -1;
            CurrentBillObjectID = 0;
            deleteDetail.Clear();
            // Type and selection default to the first combo item, or "" when a combo is empty,
            // which CheckForSave then rejects.
            CountingBill = new CountingBillInfo
            {
                BillDate = PublicDAO.GetSvcTime(),
                Principal = StorageManageModule._context.CurrentUserName,
                CountType = CboCountType.Items.Count > 0 ? CboCountType.Items[0].DisplayText : "",
                CountCom = CboCountCom.Items.Count > 0 ? CboCountCom.Items[0].DisplayText : "",
            };
            GetBillCode();
            BindItem = CountingBill;
            DataBinding();
            // HideLinkLabel must follow DataBinding, which makes the related-bills controls
            // visible.
            HideLinkLabel();
            SetEnable(false);
            btnSaveEnabled = btnCommitEnabled = true;
            btnDelEnabled = false;
            SetValueForBtn();
        }

        /// <summary>检查必填项，按提示返回 false：仓库、盘点类型、盘点商品、至少一行明细</summary>
        private bool CheckForSave()
        {
            grid.UpdateData();
            // Blank lines with no commodity and no count are dropped silently. A line with a count
            // but no commodity is kept, so the check below rejects the save.
            CountingBill.Detail.RemoveAll(d => d.CommodityID <= 0 && d.ActualAmount == 0);
            if (CountingBill.WareHouseID <= 0)
            {
                MessageService.ShowWarningOK("请选择盘点仓库！");
                return false;
            }
            if (string.IsNullOrEmpty(CountingBill.CountType))
            {
                MessageService.ShowWarningOK("请选择盘点类型！");
                return false;
            }
            if (string.IsNullOrEmpty(CountingBill.CountCom))
            {
                MessageService.ShowWarningOK("请选择盘点商品！");
                return false;
            }
            if (CountingBill.Detail.Count == 0 || CountingBill.Detail.Exists(d => d.CommodityID <= 0))
            {
                MessageService.ShowWarningOK("盘点单没有明细，或有明细没有选择商品！");
                return false;
            }
            return true;
        }

        protected override void save()
        {
            if (SaveBill())
                MessageService.ShowInformation("盘点单保存成功！");
        }

        private bool SaveBill()
        {
            if (!CheckForSave())
                return false;
            // The date is read from the picker at save time rather than kept in sync on every
            // change.
            CountingBill.BillDate = DtpUpdateTime.DateTime;
            List<object[]> rows = new List<object[]>();
            foreach (CountingBillDetailInfo d in CountingBill.Detail)
            {
                string[] titles = { d.ActualAmountTitle1, d.ActualAmountTitle2, d.ActualAmountTitle3, d.ActualAmountTitle4, d.ActualAmountTitle5, d.ActualAmountTitle6 };
                for (int i = 0; i < titles.Length; i++)
                    if (string.IsNullOrEmpty(titles[i]) && gridActualAmountCols != null && i < gridActualAmountCols.Count) titles[i] = gridActualAmountCols[i];
                // The values are positional, 17 per line, so their order is their meaning in the
                // joined rows.
                rows.Add(new object[] { d.CommodityID, d.BatchNumber, d.AccountAmount, d.ActualAmount1, d.ActualAmount2, d.ActualAmount3, d.ActualAmount4, d.ActualAmount5, d.ActualAmount6,
                    titles[0], titles[1], titles[2], titles[3], titles[4], titles[5], d.Price, d.Memo });
            }
            long id = CountingBillDao.CountingBillSave(CountingBill, DaoHelper.JoinRows(rows), StorageManageModule._context.CurrentUserID);
            // Any ID of 0 or less is a failure, and -2 is reported as an already-audited bill.
            if (id <= 0)
            {
                MessageService.ShowWarningOK(id == -2 ? "单据已审核，不能修改！" : "保存失败！");
                return false;
            }
            base.save();
            deleteDetail.Clear();
            // The saved ID joins the navigation list, and SetValueForBtn reloads the bill at that
            // index.
            if (!BillList.Contains(id))
                BillList.Add(id);
            CurrentBillIndex = BillList.IndexOf(id);
            SetValueForBtn();
            return true;
        }

        /// <summary>审核：先保存，再按盘盈盘亏生成盘点入库单、盘点出库单</summary>
        protected override void BtnCommitToolClick()
        {
            // An audited bill is not audited again, and a failed save stops the audit.
            if (CountingBill.BillStatus == BillStatusType.已审核 || !SaveBill())
                return;
            // Audits the bill identified by CurrentBillObjectID after SaveBill has moved the
            // navigation list to the saved ID.
            long result = CountingBillDao.AuditCountingBill(CurrentBillObjectID, StorageManageModule._context.CurrentUserID);
            // Here 0 means success, unlike the save, which returns a positive ID.
            if (result != 0)
            {
                MessageService.ShowWarningOK(result == -2 ? "单据已审核！" : "审核失败！");
                return;
            }
            ReBindingBill();
            MessageService.ShowInformation("盘点单审核成功！");
        }

        protected override void BtnDelToolClick()
        {
            // A bill that was never saved has no ID and cannot be deleted.
            if (CurrentBillObjectID <= 0 || MessageService.ShowWarning("确定要删除此盘点单吗？") != DialogResult.Yes)
                return;
            long result = CountingBillDao.DelCountingBill(CurrentBillObjectID);
            if (result != 0)
            {
                MessageService.ShowWarningOK(result == -2 ? "单据已审核，不能删除！" : "删除失败！");
                return;
            }
            // The deleted bill leaves the navigation list, and the form starts a fresh bill.
            BillList.Remove(CurrentBillObjectID);
            BtnAddToolClick();
        }
        #endregion
    }
}

/*
 * Holds the delivery bill being edited and wires the grid that edits its lines. A line is filled
 * by choosing a sale-order line into the trailing blank row. A warehouse is then picked from a
 * per-commodity combo built from cached inventory, and SetWareHouse recomputes stock and clears
 * any batch split. ReSetNumber keeps remaining quantities consistent across lines that share one
 * order line. CheckForSave strips blank rows and checks each line before auditing, while deleted
 * lines' stored row IDs collect in deleteDetail.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CommonUI.Authorization;
using CommonUI.BaseForm;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Interface;
using FlexGUI.Service;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SaleManage.DAO;
using SaleManage.Model;
using SaleManage.SelectService;

namespace SaleManage.Forms
{
    /// <summary>
    /// 订单发货：字段、构造、明细的仓库与订单选择
    /// </summary>
    public partial class DeliverBillForm : BaseBillForm
    {
        /// <summary>
        /// Replaced by NewBill. The grid binds to a BindingList over its Detail list, and
        /// CheckForSave and ToolDel_Click remove rows through grid.DataSource and then read Detail
        /// as if those rows were gone.
        /// </summary>
        DeliverBillInfo DeliverBill = new DeliverBillInfo();
        /// <summary>
        /// Column metadata from DeliverBill.xml, loaded in Initial and used on every rebinding.
        /// </summary>
        List<FieldMetaInfo> fields = null;
        //删除的发货明细ID
        List<Int64> deleteDetail = new List<Int64>();
        //发货地址
        List<string> address = new List<string>();
        //仓库下拉选项
        Infragistics.Win.ValueList Warehouselist = new ValueList();
        /// <summary>
        /// Warehouses the current user may use, in the order returned; SellOrderSelcetBind takes
        /// the first of them with stock.
        /// </summary>
        List<WareHouseInfo> warelist = new List<WareHouseInfo>();
        WareHouseInfo selectware = new WareHouseInfo();
        //各仓库商品的库存及未审核发货单已占用的数量（AllSendAmount）
        List<WareHouseInventoryInfo> InventoryList = new List<WareHouseInventoryInfo>();
        /// <summary>
        /// Null until GetWareEditor first loads inventory for this bill; NewBill resets it so the
        /// next editor reloads.
        /// </summary>
        List<WareHouseInventoryInfo> cacheInventory = null;
        //1：当前行已录入订单明细，其按钮分配批次数量，不再选择订单
        int yinluflag = 0;
        int yinluadd = 0;
        ISelectService ListselectService = null;

        /// <summary>
        /// 本月的发货单，及一张新单
        /// </summary>
        public DeliverBillForm()
        {
            InitializeComponent();
            Initial();
            // Example: at 15:20 on the 10th by server time, the range runs from 00:00 on the 1st
            // to 23:59:59 on the 10th.
            DateTime now = PublicDAO.GetSvcTime();
            BillList = DeliverBillDAO.GetDeliverBillObjectID(new DateTime(now.Year, now.Month, 1), now.Date.AddDays(1).AddSeconds(-1));
            // NewBill runs after BillList is filled because its status text counts BillList.
            NewBill();
        }

        /// <summary>
        /// 打开一张发货单（关联单据、查询的查看单据）
        /// </summary>
        public DeliverBillForm(long ObjectID)
        {
            InitializeComponent();
            Initial();
            // The list holds only this bill, at index 0.
            BillList.Add(ObjectID);
            CurrentBillIndex = 0;
            SetValueForBtn();
        }

        private void Initial()
        {
            LblBillName.Text = "订单发货单";
            // The form-wide value list pairs IDs with names, while the per-row editors from
            // GetWareEditor use names as values.
            warelist = WareHouseDAO.GetAuthWareHouse(SaleManageModule._context.CurrentUser);
            foreach (WareHouseInfo ware in warelist)
                Warehouselist.ValueListItems.Add(ware.ObjectID, ware.CName);
            fields = FieldMetaService.LoadFieldsInfo("DeliverBill.xml");
            GridFormater.SetGridDefaultStyle(grid);
            AddComponentsInfo(new ComponentMetaInfo { ControlName = "DtpUpdateTime", BindControlPath = "Value", BindPath = "BillDate" });
            AddComponentsInfo(new ComponentMetaInfo { ControlName = "TxtBillState", BindControlPath = "Text", BindPath = "StatusDesc" });
            grid.ContextMenuStrip = contextMenuStrip1;
            grid.BeforeCellUpdate += grid_BeforeCellUpdate;
            grid.AfterCellUpdate += grid_AfterCellUpdate;
            // Added after grid_AfterCellUpdate, so on a cell change the general handler runs
            // before the warehouse handler.
            grid.AfterCellUpdate += grid_WareHouseUpdate;
            // Subscribed before grid_KeyDown, so yinluflag reflects the active row by the time
            // that handler runs; the button-click pair below is ordered the same way.
            grid.KeyDown += (sender, e) => SetYinluFlag(grid.ActiveRow);
            grid.KeyDown += grid_KeyDown;
            grid.ClickCellButton += (sender, e) => SetYinluFlag(e.Cell.Row);
            grid.ClickCellButton += grid_ClickCellButton;
            //审核时保存；发货单不删除
            btnSaveVisible = false;
            btnDelVisible = false;
            btnAddVisible = EditRight;
            btnCommitVisible = AuditRight;
        }

        private void NewBill()
        {
            CurrentBillObjectID = 0;
            DeliverBill = new DeliverBillInfo
            {
                BillDate = PublicDAO.GetSvcTime(),
                BillStatus = BillStatusType.编辑,
                StatusDesc = BillStatusType.编辑.ToString(),
                Principal = SaleManageModule._context.CurrentUserName,
                BillCode = GetSerialNoDao.GetNoOccupySerialNO(EnumReceiptType.订单发货),
            };
            BindItem = DeliverBill;
            // Dropping the cache makes the next warehouse editor reload inventory, now for
            // ObjectID 0.
            cacheInventory = null;
            address.Clear();
            LblAddres.Text = "";
            deleteDetail.Clear();
            flowLayoutPanel1.Controls.Clear();
            HideLinkLabel();
            SetEnable(false);
            // Since the new bill is in edit status with no lines, DataBinding appends the blank
            // entry row, provided the user has edit or audit right.
            DataBinding();
            btnCommitEnabled = true;
            SetValueForBtn();
            showbillname = LblBillName.Text + "共" + BillList.Count + "张";
        }

        protected override void BtnAddToolClick()
        {
            // Index -1 is set before NewBill so no bill in BillList is current.
            CurrentBillIndex = -1;
            NewBill();
        }

        /// <summary>
        /// 明细绑定；可编辑的单据末尾留一空行，在其单号列选择订单明细
        /// </summary>
        private void DataBinding()
        {
            // Without edit status and one of the two rights, no blank row is added and the grid is
            // read-only.
            bool editable = DeliverBill.BillStatus == BillStatusType.编辑 && (EditRight || AuditRight);
            // A blank row is added only when the last line already holds an order line, so
            // rebinding never stacks blank rows.
            if (editable && (DeliverBill.Detail.Count == 0 || DeliverBill.Detail[DeliverBill.Detail.Count - 1].SellOrderDetailID != 0))
                DeliverBill.Detail.Add(new DeliverBillDetailInfo());
            grid.DataSource = new BindingObjects<DeliverBillDetailInfo>(new BindingList<DeliverBillDetailInfo>(DeliverBill.Detail), fields);
            GridFormater.ChangeColumnStyle(grid, fields);
            foreach (FieldMetaInfo field in fields)
                if (field.ReadOnly)
                    grid.DisplayLayout.Bands[0].Columns[field.ColName].CellActivation = Activation.NoEdit;
            if (editable)
                GridFormater.SetGridEditable(grid);
            else
                GridFormater.SetGridReadOnly(grid);
            // New rows come only from the blank-row rule above, never from the grid's own add-row.
            grid.DisplayLayout.Bands[0].Override.AllowAddNew = AllowAddNew.No;
        }

        private void SetYinluFlag(UltraGridRow row)
        {
            DeliverBillDetailInfo detail = row == null ? null : row.ListObject as DeliverBillDetailInfo;
            // 1 only for a row that already holds an order line; no row or a blank row gives 0.
            yinluflag = detail != null && detail.SellOrderDetailID != 0 ? 1 : 0;
        }

        /// <summary>
        /// 把选中的订单明细录入当前行，从有库存的第一个仓库发货
        /// </summary>
        private void SellOrderSelcetBind(SellOrderDetailSearchInfo info)
        {
            DeliverBillDetailInfo detail = grid.ActiveRow.ListObject as DeliverBillDetailInfo;
            detail.DeliverBillID = DeliverBill.ObjectID;
            detail.SellOrderDetailID = info.DetailObjectID;
            detail.BillCode = info.BillCode;
            detail.sellorder.ObjectID = info.SellOrderID;
            detail.sellorder.BillCode = info.BillCode;
            detail.sellorder.BusinessMan = info.BusinessMan;
            detail.ContactID = info.ContactID;
            detail.ContactUnit.UName = info.UName;
            detail.CommodityID = (int)info.CommodityID;
            detail.CommodityCode = info.CommodityCode;
            detail.CommodityName = info.CommodityName;
            detail.CommodityUOM = info.CommodityUOM;
            // The unit is also fetched from the database by commodity ID for the nested Commodity
            // object.
            detail.Commodity.CommodityUOM = CommodityDAO.GetCommodityUOMByID(info.CommodityID);
            detail.CommodityShape = info.CommodityShape;
            detail.SellAmount = info.SellAmount;
            detail.SendedAmount = info.SendedAmount;
            detail.OughtAmount = info.OughtAmount;
            // Quantity and batches start empty; SetWareHouse below clears them again for the
            // chosen warehouse.
            detail.FactAmount = 0;
            detail.SalePrice = info.SalePrice;
            detail.DeliveryPoint = info.DeliveryPoint;
            detail.BatchProductAmount = null;
            // The editor is built first because it loads InventoryList, which the warehouse search
            // on the next line reads.
            grid.ActiveRow.Cells["WareHouse"].Editor = GetWareEditor(detail.CommodityID, detail.CommodityUOM, 0, 0);
            // Example: warehouses A, B, C in list order with stock only in B and C give B. With
            // stock in none, ware is null and the line gets warehouse 0 and no stock.
            WareHouseInfo ware = warelist.Find(w => InventoryList.Exists(i => i.WareHouseID == w.ObjectID && i.CommodityID == detail.CommodityID && i.StorageAmount > 0));
            SetWareHouse(detail, ware);
            // Whitespace-only points are skipped; each kept point is appended, and the label shows
            // the distinct ones.
            if (!string.IsNullOrEmpty(info.DeliveryPoint) && info.DeliveryPoint.Trim() != "")
            {
                address.Add(info.DeliveryPoint);
                LblAddres.Text = AddAddress(address);
            }
            ReSetNumber();
        }

        /// <summary>
        /// 明细改从此仓库发货：库存、可用数量按此仓库，已分配的批次作废
        /// </summary>
        private void SetWareHouse(DeliverBillDetailInfo detail, WareHouseInfo ware)
        {
            // A null warehouse sets ID 0 and empty text, which makes CheckForSave ask for a
            // warehouse later.
            detail.WareHouseID = ware == null ? 0 : ware.ObjectID;
            detail.WareHouse = ware == null ? "" : ware.CName;
            detail.BatchFlag = ware == null ? 0 : ware.BatchFlag;
            detail.QualityFlag = ware == null ? 0 : ware.QualityFlag;
            List<WareHouseInventoryInfo> stock = InventoryList.FindAll(i => i.WareHouseID == detail.WareHouseID && i.CommodityID == detail.CommodityID);
            detail.StorageAmount = stock.Sum(i => i.StorageAmount);
            // Example: stock 100 with 120 already taken by unaudited bills gives 0, not -20.
            detail.UseableAmount = Math.Max(0, detail.StorageAmount - stock.Sum(i => i.AllSendAmount));
            detail.BatchProductAmount = null;
            detail.FactAmount = 0;
        }

        private void grid_WareHouseUpdate(object sender, CellEventArgs e)
        {
            DeliverBillDetailInfo detail = e.Cell.Row.ListObject as DeliverBillDetailInfo;
            // Only warehouse cells on rows that hold an order line are handled; the blank row is
            // ignored.
            if (e.Cell.Column.Key != "WareHouse" || detail == null || detail.SellOrderDetailID == 0)
                return;
            // The combo values are names, so the warehouse is found by CName; an unmatched name
            // yields null and clears the line.
            SetWareHouse(detail, warelist.Find(w => w.CName == detail.WareHouse));
            ReSetNumber();
        }

        /// <summary>
        /// 发货仓库的下拉：有此商品库存的仓库（及明细原来的仓库），显示可用数量（原仓库加回本行的实发数量）
        /// </summary>
        private EmbeddableEditorBase GetWareEditor(long commodityID, string CommodityUOM, decimal FactAmount, long WareHouseID)
        {
            // Loaded once and reused until NewBill clears it, so the stock shown is not refreshed
            // while the bill is edited.
            if (cacheInventory == null)
                cacheInventory = WareHouseInventoryInfoDAO.GetDeliverBillAllStorageAmountUsed(DeliverBill.ObjectID);
            InventoryList = cacheInventory;
            List<WareHouseInventoryInfo> stock = WareHouseInventoryInfoDAO.GetDeliverBillStorageAmountUsed(InventoryList, commodityID);
            ValueList list = new ValueList();
            foreach (WareHouseInfo ware in warelist)
            {
                List<WareHouseInventoryInfo> inWare = stock.FindAll(i => i.WareHouseID == ware.ObjectID);
                // Example: two batches of 50 with 20 and 0 taken give 80; on the line's own
                // warehouse its FactAmount of 10 is added back, showing 90.
                decimal useable = inWare.Sum(i => i.StorageAmount - i.AllSendAmount) + (ware.ObjectID == WareHouseID ? FactAmount : 0);
                // Warehouses with no rows for the commodity are left out, except the line's
                // current one.
                if (inWare.Count > 0 || ware.ObjectID == WareHouseID)
                    list.ValueListItems.Add(ware.CName, ware.CName + "（可用" + useable.ToString("0.##") + CommodityUOM + "）");
            }
            return new EditorWithCombo(new DefaultEditorOwner(new DefaultEditorOwnerSettings { ValueList = list }));
        }

        /// <summary>
        /// 重算剩余待发数量：一个订单明细可从几个仓库发货（几行），剩余为待发数量减各行实发之和
        /// </summary>
        private void ReSetNumber()
        {
            foreach (DeliverBillDetailInfo detail in DeliverBill.Detail)
            {
                if (detail.SellOrderDetailID == 0)
                    continue;
                // Example: an order line with OughtAmount 100 spread over two rows of 30 and 50
                // gives both rows RemainAmount 20; over-delivery shows 0.
                decimal fact = DeliverBill.Detail.FindAll(d => d.SellOrderDetailID == detail.SellOrderDetailID).Sum(d => d.FactAmount);
                detail.RemainAmount = Math.Max(0, detail.OughtAmount - fact);
            }
            grid.Refresh();
        }

        /// <summary>
        /// 审核前检查，去掉空行；不能保存时提示并返回 true
        /// </summary>
        private bool CheckForSave()
        {
            IList rows = grid.DataSource as IList;
            // FindAll returns a separate list, so rows can be removed while looping over it.
            foreach (DeliverBillDetailInfo blank in DeliverBill.Detail.FindAll(d => d.SellOrderDetailID == 0))
                rows.Remove(blank);
            string message = null;
            // Stops at the first faulty line; rows in the messages count from 1.
            for (int i = 0; i < DeliverBill.Detail.Count && message == null; i++)
            {
                if (DeliverBill.Detail[i].WareHouseID <= 0)
                    message = "第" + (i + 1) + "行请选择发货仓库！";
                else if (DeliverBill.Detail[i].FactAmount <= 0 || DeliverBill.Detail[i].BatchProductAmount == null)
                    message = "第" + (i + 1) + "行请在实发数量的数量明细中分配发货数量！";
            }
            // Checked after blank rows are gone, so a bill holding only the blank row counts as
            // empty.
            if (DeliverBill.Detail.Count == 0)
                message = "请选择要发货的订单明细！";
            if (message == null)
                return false;
            MessageService.ShowWarningOK(message);
            // Rebinding restores the blank entry row removed above so editing can continue.
            DataBinding();
            return true;
        }

        private void ToolDel_Click(object sender, EventArgs e)
        {
            DeliverBillDetailInfo detail = grid.ActiveRow == null ? null : grid.ActiveRow.ListObject as DeliverBillDetailInfo;
            if (detail == null || detail.SellOrderDetailID == 0 || DeliverBill.BillStatus != BillStatusType.编辑)
                return;
            if (detail.BatchProductAmount != null)
                deleteDetail.AddRange(detail.BatchProductAmount.Where(b => b.ID > 0).Select(b => b.ID));
            (grid.DataSource as IList).Remove(detail);
            ReSetNumber();
        }

        private void SetEnable(bool type)
        {
            DtpUpdateTime.ReadOnly = type;
            RqtBusinessMan.ReadOnly = type;
            TxtDescription.ReadOnly = type;
        }

        public void HideLinkLabel()
        {
            // Scales a base of 168 at font height 12 to the current scale; at height 24 it gives
            // 336.
            this.splitContainer1.SplitterDistance = (int)(28 * 6 * this.CurrentAutoScaleDimensions.Height / 12);
        }

        /// <summary>
        /// 地址以逗号相连，重复的只留第一次的
        /// </summary>
        private string AddAddress(List<string> address)
        {
            // Example: a, b, a gives a,b.
            return string.Join(",", address.Distinct().ToArray());
        }

        private void RqtBusinessMan_ButtonClick(object sender, EventArgs e)
        {
            // null opens the selector without a search keyword.
            SelectBusinessMan(null);
        }

        private void RqtBusinessMan_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                SelectBusinessMan(RqtBusinessMan.Text);
        }

        /// <summary>
        /// 输入而没有选择的业务员名回到选中的那个
        /// </summary>
        private void RqtBusinessMan_Leave(object sender, EventArgs e)
        {
            RqtBusinessMan.Text = SysConvert.TryToString(RqtBusinessMan.Tag);
        }

        private void SelectBusinessMan(string keyword)
        {
            ISelectService service = AddinFactory.TryCreateAddin<ISelectService>("UserSelectService");
            // A missing service, a cancelled choice or a non-user result leaves the current value
            // unchanged.
            UserInfo user = service == null ? null : (keyword == null ? service.SelectSingleItem() : service.SelectSingleItem(keyword)) as UserInfo;
            if (user == null)
                return;
            RqtBusinessMan.Value = user.ObjectID.ToString();
            RqtBusinessMan.Text = user.Name;
            // Tag keeps the chosen name for RqtBusinessMan_Leave to restore.
            RqtBusinessMan.Tag = user.Name;
        }

        private void DeliverBillForm_Activated(object sender, EventArgs e)
        {
            // Shows the bill-count text set in NewBill each time the form is activated.
            StatusBarService.ShowTipInfo(showbillname);
        }

        private void DeliverBillForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            StatusBarService.ResetStatusLableInfo();
        }
    }
}

/*
 * Browses bills one at a time and loads, edits, saves, audits and deletes them. Each constructor
 * calls Initial, and Initial calls SomeConfig before it reads any setting. The default constructor
 * then fills BillList with this month's IDs and starts on a new bill; the other constructor holds
 * just the given ID. Every shown bill goes through Bind, which sets BindItem, rebinds the grid,
 * locks audited bills and adds the trailing blank line. Saving posts only Lines, the rows that
 * carry data. Auditing saves first, then reloads the bill through ReBindingBill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
using Infragistics.Win.UltraWinGrid;
using StorageManage.DAO;

namespace StorageManage.Forms
{
    /// <summary>
    /// 出入库单的基类（库房报损单、库房报溢单、盘点出入库单、调拨出入单，及 SaleManage 的销售出库单、销售退货单）。
    /// A derived form says in SomeConfig which bill it is (billType, receiptType, inOut, the grid's Xml
    /// and the captions), DataBinding binds BindItem's Details to the grid and IsDisplayCol shows the
    /// batch and shelf-life columns the warehouse uses. The base browses the bills of billType entered
    /// this month, adds, saves (checking the warehouse, the company and the lines first), audits
    /// (which books the stock) and deletes them, as EditRight and AuditRight allow.
    /// </summary>
    public partial class InOutBillBaseForm : BaseBillForm
    {
        #region 派生窗体设置的单据信息
        /// <summary>明细网格的字段</summary>
        protected List<FieldMetaInfo> fields = new List<FieldMetaInfo>();
        /// <summary>单据编码规则所属的单据</summary>
        public EnumReceiptType receiptType { get; set; }
        /// <summary>入库单或出库单</summary>
        public BillInOutType inOut { get; set; }
        /// <summary>明细网格的字段文件</summary>
        public string Xml { get; set; }
        /// <summary>仓库在提示中的名称（报损仓库、接收仓库 ...）</summary>
        public string PwareHouseName { get; set; }
        /// <summary>单据在提示中的名称（库房报损单 ...）</summary>
        public string PbillName { get; set; }
        /// <summary>往来单位的类别（客户 ...），选择往来单位时按它过滤</summary>
        public string CompanySelect { get; set; }
        /// <summary>可新增、保存和删除</summary>
        public bool EditRight { get; set; } = true;
        /// <summary>可审核</summary>
        public bool AuditRight { get; set; } = true;
        /// <summary>Kept for the designer; the contact is the company part (CompanyShow).</summary>
        public bool ShowContact { get; set; }
        #endregion

        #region 界面属性
        public string BillName
        {
            get { return LblBillName.Text; }
            // Setting the bill name also sets the window caption.
            set { LblBillName.Text = value; this.Text = value; }
        }

        public string StorageName
        {
            get { return LblStorage.Text; }
            set { LblStorage.Text = value; }
        }

        public string Reason
        {
            get { return LblReason.Text; }
            set { LblReason.Text = value; }
        }

        public string Company
        {
            get { return LblCompany.Text; }
            set { LblCompany.Text = value; }
        }

        private bool companyShow = true;
        /// <summary>往来单位（label and box together; kept apart from Visible, which reads false until the form shows）</summary>
        public bool CompanyShow
        {
            get { return companyShow; }
            set { companyShow = value; LblCompany.Visible = value; RqTxtCompany.Visible = value; }
        }

        /// <summary>第二个仓库（调入仓库）</summary>
        public bool StoreageInShow
        {
            get { return LblStorageIn.Visible; }
            set { LblStorageIn.Visible = value; CobStorage2.Visible = value; }
        }

        private WareHouseInfo SelectedWareHouse
        {
            // Null when nothing is selected; the "请选择..." placeholder is still a WareHouseInfo.
            get { return CobStorage1.SelectedItem == null ? null : CobStorage1.SelectedItem.ListObject as WareHouseInfo; }
        }

        /// <summary>所选仓库批次管理</summary>
        protected bool BatchFlagBool
        {
            // Only a BatchFlag of exactly 1 counts as batch-managed; with no warehouse the answer
            // is false.
            get { return SelectedWareHouse != null && SelectedWareHouse.BatchFlag == 1; }
        }

        /// <summary>所选仓库效期管理</summary>
        protected bool QualityFlagBool
        {
            get { return SelectedWareHouse != null && SelectedWareHouse.QualityFlag == 1; }
        }

        private WareHouseBillInfo Bill
        {
            // Null if BindItem is not a WareHouseBillInfo; most bill methods below dereference it
            // without checking.
            get { return BindItem as WareHouseBillInfo; }
        }
        #endregion

        #region 构造
        /// <summary>浏览本月的单据，开始于一张新单</summary>
        public InOutBillBaseForm()
        {
            InitializeComponent();
            Initial();
            DateTime now = PublicDAO.GetSvcTime();
            // The bills of billType from the 1st 00:00 to today 23:59:59 (server time), for the
            // current user.
            BillList = BillDao.GetWareHouseBillObjectID(billType, new DateTime(now.Year, now.Month, 1), now.Date.AddDays(1).AddSeconds(-1), StorageManageModule._context.CurrentUserID);
            NewBill();
            SetValueForBtn();
            // Counts the bills loaded at start; ReBindingBill rewrites it with the position.
            showbillname = BillName + "共" + BillList.Count + "张";
        }

        /// <summary>打开一张单据</summary>
        public InOutBillBaseForm(long ObjectID)
        {
            InitializeComponent();
            Initial();
            // BillList holds only this bill, so index 0 selects it.
            BillList.Add(ObjectID);
            CurrentBillIndex = 0;
            SetValueForBtn();
        }

        private void Initial()
        {
            // SomeConfig must come first: every later step reads billType, receiptType, Xml,
            // EditRight or AuditRight as the derived form sets them.
            SomeConfig();
            // A form that names its bill by the receipt type alone (billType None) stores that type.
            BillType type;
            // The receipt type is matched to a BillType by name; with no member of that name,
            // billType stays None or 全部.
            if ((billType == BillType.None || billType == BillType.全部) && Enum.TryParse(receiptType.ToString(), out type))
                billType = type;
            // A null Xml is passed as "".
            fields = FieldMetaService.LoadFieldsInfo(Xml ?? "");
            List<WareHouseInfo> list = WareHouseDAO.GetAuthWareHouse(StorageManageModule._context.CurrentUser);
            // The placeholder sits at index 0, and both combos start on it.
            list.Insert(0, new WareHouseInfo { CName = "请选择..." });
            foreach (FlexComboBox combo in new[] { CobStorage1, CobStorage2 })
            {
                // Each combo gets its own copy of the list.
                combo.DataSource = new List<WareHouseInfo>(list);
                combo.DisplayMember = "CName";
                combo.ValueMember = "ObjectID";
                combo.SelectedIndex = 0;
            }
            // These entries tie control properties to bill properties; CheckForSave reads
            // Bill.WarehouseID and InWarehouseID through them.
            AddComponentsInfo(new ComponentMetaInfo { ControlName = "DtpUpdateTime", BindControlPath = "Value", BindPath = "BillDate" });
            AddComponentsInfo(new ComponentMetaInfo { ControlName = "CobStorage1", BindControlPath = "Value", BindPath = "WarehouseID" });
            AddComponentsInfo(new ComponentMetaInfo { ControlName = "CobStorage2", BindControlPath = "Value", BindPath = "InWarehouseID" });
            AddComponentsInfo(new ComponentMetaInfo { ControlName = "TxtOperator", BindControlPath = "Text", BindPath = "Principal" });
            AddComponentsInfo(new ComponentMetaInfo { ControlName = "TxtChecker", BindControlPath = "Text", BindPath = "Auditby" });
            AddComponentsInfo(new ComponentMetaInfo { ControlName = "TxtCheckTime", BindControlPath = "Text", BindPath = "AuditDate" });
            GridFormater.SetGridDefaultStyle(grid);
            // The batch and shelf-life columns depend on the warehouse. Before the first binding
            // the grid has no bands, so the guard skips the call.
            CobStorage1.ValueChanged += (sender, e) => { if (grid.DisplayLayout.Bands.Count > 0) IsDisplayCol(); };
            RqTxtCompany.ButtonClick += (sender, e) => SelectCompany(null);
            // The button opens an unfiltered picker; Enter searches with the typed text.
            RqTxtCompany.TextBoxKeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) SelectCompany(RqTxtCompany.Text); };
            grid.ClickCellButton += (sender, e) => { if (e.Cell.Column.Key == "CommodityCode") SelectCommodity(e.Cell.Row, e.Cell.Text); };
            grid.AfterCellUpdate += grid_AfterCellUpdate;
            // Without edit rights the add, save and delete buttons are hidden; without audit
            // rights the audit button is hidden.
            if (!EditRight)
            {
                btnAddVisible = false;
                btnSaveVisible = false;
                btnDelVisible = false;
            }
            if (!AuditRight)
                btnCommitVisible = false;
        }
        #endregion

        #region 派生窗体重写
        /// <summary>单据的设置（类型、字段文件、标题）</summary>
        protected virtual void SomeConfig()
        {
        }

        /// <summary>把 BindItem 的明细绑定到网格</summary>
        protected virtual void DataBinding()
        {
            grid.DataSource = new BindingObjects<WareHouseBillDetailInfo>(new BindingList<WareHouseBillDetailInfo>(Bill.Details), fields);
            GridFormater.ChangeColumnStyle(grid, fields);
        }

        /// <summary>按仓库显示或隐藏批次、效期列</summary>
        protected virtual void IsDisplayCol()
        {
        }
        #endregion

        #region 单据
        private void NewBill()
        {
            // ID 0 marks a bill that is not yet in the database, which disables delete in Bind.
            CurrentBillObjectID = 0;
            Bind(new WareHouseBillInfo
            {
                BillType = billType,
                BillStatus = BillStatusType.编辑,
                BillDate = PublicDAO.GetSvcTime(),
                Principal = StorageManageModule._context.CurrentUserName,
                BillCode = GetSerialNoDao.GetNoOccupySerialNO(receiptType),
            });
        }

        private void Bind(WareHouseBillInfo bill)
        {
            BindItem = bill;
            // The company text is written only when shown; otherwise the box keeps its old text.
            if (CompanyShow)
                RqTxtCompany.Text = bill.Contact == null ? "" : bill.Contact.UName;
            TxtBillState.Text = bill.BillStatus.ToString();
            DataBinding();
            // Fields marked ReadOnly become NoEdit. The IndexOf guard skips fields that have no
            // grid column.
            foreach (FieldMetaInfo field in fields)
                if (field.ReadOnly && grid.DisplayLayout.Bands[0].Columns.IndexOf(field.ColName) >= 0)
                    grid.DisplayLayout.Bands[0].Columns[field.ColName].CellActivation = Activation.NoEdit;
            // Runs after DataBinding because it needs the new columns.
            IsDisplayCol();
            // Clears the previous bill's related-bill links.
            flowLayoutPanel1.Controls.Clear();
            // An audited bill is locked; edits also need EditRight, while SetUsable and the audit
            // button depend on the status alone.
            bool editable = bill.BillStatus != BillStatusType.已审核 && EditRight;
            SetUsable(bill.BillStatus != BillStatusType.已审核);
            btnAddEnabled = true;
            // Only a saved, unaudited bill can be deleted.
            btnDelEnabled = bill.ObjectID > 0 && bill.BillStatus != BillStatusType.已审核;
            btnCommitEnabled = bill.BillStatus != BillStatusType.已审核;
            SetEditable(editable);
            // Must follow SetEditable, because AddBlankLine checks the AllowUpdate setting that
            // SetEditable sets.
            AddBlankLine();
            // Related bills are loaded only for saved, audited bills.
            if (bill.ObjectID > 0 && bill.BillStatus == BillStatusType.已审核)
                LoadRefBill(BillRelateType.出入库单, bill.ObjectID, flowLayoutPanel1);
            // The label and panel show only if any link was added.
            LblRefBill.Visible = flowLayoutPanel1.Visible = flowLayoutPanel1.Controls.Count > 0;
        }

        protected override void ReBindingBill()
        {
            // If the bill is gone, the warning is shown and the form keeps the bill it had.
            WareHouseBillInfo bill = BillDao.GetWareHouseBillByObjectID(CurrentBillObjectID, null);
            if (bill == null)
            {
                MessageService.ShowWarningOK("单据不存在！");
                return;
            }
            Bind(bill);
            // With 5 bills and index 2 this reads "…共5张,当前第3张".
            showbillname = BillName + "共" + BillList.Count + "张,当前第" + (CurrentBillIndex + 1) + "张";
        }

        protected override void BtnAddToolClick()
        {
            // Index -1 marks a bill that is not in BillList.
            CurrentBillIndex = -1;
            NewBill();
            SetValueForBtn();
        }

        /// <summary>The bill's lines but the blank one kept at the end for a new commodity.</summary>
        private List<WareHouseBillDetailInfo> Lines
        {
            // A row counts if it has a commodity or a nonzero amount. A row with only an amount is
            // kept so CheckForSave can report it.
            get { return Bill.Details.FindAll(d => d.CommodityID > 0 || d.Amount != 0); }
        }

        /// <summary>
        /// An editable bill ends with a blank line: a commodity entered on it adds the next one.
        /// </summary>
        private void AddBlankLine()
        {
            // A row is added only when the grid allows updates and the last row already has a
            // commodity, so there is never more than one blank row.
            if (grid.DisplayLayout.Override.AllowUpdate == Infragistics.Win.DefaultableBoolean.True
                && (Bill.Details.Count == 0 || Bill.Details[Bill.Details.Count - 1].CommodityID > 0))
                ((System.Collections.IList)grid.DataSource).Add(new WareHouseBillDetailInfo { ParentWareHouseBill = Bill });
        }

        /// <summary>
        /// 检查必填项，按提示返回 false：仓库、往来单位、至少一行明细、每行的商品和数量
        /// </summary>
        protected bool CheckForSave()
        {
            // Commits the cell being edited, so a value typed but not yet left still counts.
            grid.UpdateData();
            if (Bill.WarehouseID <= 0)
            {
                MessageService.ShowWarningOK("请选择" + PwareHouseName + "！");
                return false;
            }
            // The second warehouse is required only when its box is shown.
            if (StoreageInShow && Bill.InWarehouseID <= 0)
            {
                // The label's full-width colon is removed: "调入仓库：" becomes "调入仓库".
                MessageService.ShowWarningOK("请选择" + LblStorageIn.Text.TrimEnd('：') + "！");
                return false;
            }
            if (RqTxtCompany.Text == "")
            {
                MessageService.ShowWarningOK("请选择" + CompanySelect + "！");
                return false;
            }
            if (Lines.Count == 0)
            {
                MessageService.ShowWarningOK(PbillName + "没有明细，请添加商品！");
                return false;
            }
            // Row numbers in the messages count Lines from 1.
            for (int i = 0; i < Lines.Count; i++)
            {
                if (Lines[i].CommodityID <= 0)
                {
                    MessageService.ShowWarningOK("第" + (i + 1) + "行没有选择商品！");
                    return false;
                }
                if (Lines[i].Amount <= 0)
                {
                    MessageService.ShowWarningOK("第" + (i + 1) + "行数量必须大于0！");
                    return false;
                }
            }
            // The base form's check runs last.
            return ValidateData();
        }

        protected override void save()
        {
            if (SaveBill())
                MessageService.ShowInformation(PbillName + "保存成功！");
        }

        private bool SaveBill()
        {
            if (!CheckForSave())
                return false;
            // Each line becomes one array in a fixed column order, and JoinRows packs the arrays
            // for the save.
            List<object[]> rows = new List<object[]>();
            foreach (WareHouseBillDetailInfo d in Lines)
                rows.Add(new object[] { d.CommodityID, d.BatchNumber, d.Amount, d.Price, d.ProductDateTime, d.QualityAss, d.Unit, d.GoBadDate, d.Memo });
            long id = BillDao.WareHouseBillSave(Bill, DaoHelper.JoinRows(rows), StorageManageModule._context.CurrentUserID);
            // A positive result is the bill's ID; -2 means audited, -3 means a duplicate code, and
            // anything else is a failure.
            if (id <= 0)
            {
                MessageService.ShowWarningOK(id == -2 ? "单据已审核，不能修改！" : id == -3 ? "单据编号已存在！" : "保存失败！");
                return false;
            }
            base.save();
            // A new ID is added to BillList so navigation reaches it, and the index follows it.
            if (!BillList.Contains(id))
                BillList.Add(id);
            CurrentBillIndex = BillList.IndexOf(id);
            SetValueForBtn();
            return true;
        }

        /// <summary>审核：先保存，再记账</summary>
        protected override void BtnCommitToolClick()
        {
            if (Bill.BillStatus == BillStatusType.已审核)
                return;
            // Saving first means the audit works on what is on screen; a failed check stops the
            // audit.
            if (!SaveBill())
                return;
            long result = BillDao.AuditWareHouseBill(CurrentBillObjectID, StorageManageModule._context.CurrentUserID);
            // 0 is success; -3 means short stock, -2 means already audited.
            if (result != 0)
            {
                MessageService.ShowWarningOK(result == -3 ? "库存不足，不能审核！" : result == -2 ? "单据已审核！" : "审核失败！");
                return;
            }
            // Reloads the bill so the audited status, the locked controls and the related bills
            // show.
            ReBindingBill();
            MessageService.ShowInformation(PbillName + "审核成功！");
        }

        protected override void BtnDelToolClick()
        {
            // An unsaved bill or a declined confirmation deletes nothing.
            if (CurrentBillObjectID <= 0 || MessageService.ShowWarning("确定要删除此单据吗？") != DialogResult.Yes)
                return;
            long result = BillDao.DelWareHouseBill(CurrentBillObjectID);
            if (result != 0)
            {
                MessageService.ShowWarningOK(result == -2 ? "单据已审核，不能删除！" : "删除失败！");
                return;
            }
            // The ID leaves the list and the form moves to a new bill.
            BillList.Remove(CurrentBillObjectID);
            BtnAddToolClick();
        }
        #endregion

        #region 明细
        private void SelectCommodity(UltraGridRow row, string keyword)
        {
            // If the add-in is missing or nothing is picked, the row is unchanged.
            ISelectService service = AddinFactory.TryCreateAddin<ISelectService>("GoodSelectService");
            CommodityInfo commodity = service == null ? null : service.SelectSingleItem(keyword) as CommodityInfo;
            if (commodity != null)
                SetCommodity(row.ListObject as WareHouseBillDetailInfo, commodity);
        }

        /// <summary>A code typed in the 商品编码 cell picks that commodity.</summary>
        private void grid_AfterCellUpdate(object sender, CellEventArgs e)
        {
            WareHouseBillDetailInfo detail = e.Cell.Row.ListObject as WareHouseBillDetailInfo;
            if (detail == null || e.Cell.Column.Key != "CommodityCode")
                return;
            string code = SysConvert.TryToString(e.Cell.Value).Trim();
            // Matches the trimmed code exactly against all commodities; with no match the line
            // stays as it is.
            CommodityInfo commodity = CommodityDAO.GetAllCommodity().Find(c => c.CommodityCode == code);
            // Re-entering the line's own commodity keeps its price and batch.
            if (commodity != null && commodity.ObjectID != detail.CommodityID)
                SetCommodity(detail, commodity);
        }

        /// <summary>The line takes the commodity, its unit and its cost in the warehouse (else its price).</summary>
        private void SetCommodity(WareHouseBillDetailInfo detail, CommodityInfo commodity)
        {
            if (detail == null)
                return;
            detail.ParentWareHouseBill = Bill;
            detail.CommodityID = commodity.ObjectID;
            detail.CommodityCode = commodity.CommodityCode;
            detail.CommodityName = commodity.CommodityName;
            detail.CommodityUOM = commodity.CommodityUOM;
            List<WareHouseInventoryInfo> stock = WareHouseInventoryInfoDAO.GetWareHouseInventoryNow(Bill.WarehouseID, commodity.ObjectID, 0);
            // The first stock row's price wins; stock at 12.5 against a list price of 15 gives
            // 12.5.
            detail.Price = stock.Count > 0 ? stock[0].Price : commodity.Price;
            // Batch, dates and unit are copied from stock only for a batch-managed warehouse.
            if (stock.Count > 0 && BatchFlagBool)
            {
                detail.BatchNumber = stock[0].BatchNumber;
                detail.ProductDateTime = stock[0].ProductDateTime;
                detail.QualityAss = stock[0].QualityAss;
                detail.Unit = stock[0].Unit;
                detail.GoBadDate = stock[0].GoBadDate;
            }
            grid.Refresh();
            // Deferred with BeginInvoke so the blank row is added after the current grid event has
            // returned.
            BeginInvoke(new MethodInvoker(AddBlankLine));
        }

        private void SelectCompany(string keyword)
        {
            ISelectService service = AddinFactory.TryCreateAddin<ISelectService>("ContactSelectService");
            if (service == null)
                return;
            // If the picker has a ChName property, it is set by reflection to filter by
            // CompanySelect.
            if (!string.IsNullOrEmpty(CompanySelect) && service.GetType().GetProperty("ChName") != null)
                service.GetType().GetProperty("ChName").SetValue(service, CompanySelect, null);
            // A null keyword opens the full picker; otherwise the keyword searches.
            ContactUnitInfo contact = (keyword == null ? service.SelectSingleItem() : service.SelectSingleItem(keyword)) as ContactUnitInfo;
            if (contact == null)
                return;
            Bill.Contact = contact;
            RqTxtCompany.Text = contact.UName;
        }
        #endregion

        #region 控件状态
        /// <summary>隐藏关联单据</summary>
        protected void HideLinkLabel()
        {
            LblRefBill.Visible = false;
            flowLayoutPanel1.Visible = false;
        }

        /// <summary>单据只能查看</summary>
        protected void SetAllControlsReadOnly()
        {
            SetEditable(false);
        }

        private void SetEditable(bool editable)
        {
            foreach (Control control in PnlCenter.ClientArea.Controls)
            {
                // Status, operator, checker and check-time boxes stay read-only even on an
                // editable bill.
                if (control is FlexTextBox) ((FlexTextBox)control).ReadOnly = !editable || control == TxtBillState || control == TxtOperator || control == TxtChecker || control == TxtCheckTime;
                else if (control is FlexComboBox) ((FlexComboBox)control).ReadOnly = !editable;
                else if (control is FlexDateTimePicker) ((FlexDateTimePicker)control).ReadOnly = !editable;
                else if (control is ReferenceQueryTextBox) ((ReferenceQueryTextBox)control).ReadOnly = !editable;
            }
            if (editable)
            {
                GridFormater.SetGridEditable(grid);
                // New grid rows come only from the blank row that AddBlankLine appends.
                grid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            }
            else
                GridFormater.SetGridReadOnly(grid);
        }
        #endregion
    }
}

/*
 * Shows one sales order, with its header fields and its detail lines in a grid, and lets a user
 * with edit rights cancel it through the save button. The constructor stores the order ID, loads
 * the sale-type and payment dictionaries and the grid field layout, and binds a blank SellOrder.
 * ReBindingBill then fetches the order for cancelling, fills the reference boxes and the cancel
 * fields, and rebinds the grid to its detail. The Load handler copies SellOrder into the header
 * boxes, fills the two combo boxes and hides every toolbar button except save. save sends the
 * cancel request for CurrentBillObjectID and calls base.save only when the server reports success.
 * These steps share SellOrder, fields and showbillname: each rebind replaces SellOrder, and the
 * grid, header and status text read from whichever order is current.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FlexGUI;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using FlexGUI.Common;
using System.ComponentModel;
using CommonUI.Model;
using SaleManage.Model;
using ReportPrinter;
using FlexGUI.Service;
using FlexGUI.Helper;
using CommonUI.Common;
using SaleManage.DAO;
using DBLibrary;
using CommonUI.DAO;
using SaleManage.Properties;
using CommonUI.Authorization;
using FlexGUI.Controls;


namespace SaleManage.Forms
{
    /// <summary>
    /// 订单发货 取消
    /// </summary>
    [AuthAttribute(FunctionKey = "393005DB-AABC-4f9a-BB44-59A3BCB69BE3", FunctionSummary = "订单发货查看", FunctionDesc = "订单发货查看")]
    public class CancelBillForm : CommonUI.BaseForm.BaseBillForm
    {

        /// <summary>
        /// The form loads one order through CurrentBillObjectID. Cancelling is done by save, and
        /// other toolbar actions are hidden.
        /// </summary>
        DataRow SelectRow = null;

        private ContextMenuStrip contextMenuStrip1;//添加右键删除菜单
        private ToolStripMenuItem ToolDel;

        /// <summary>
        /// 修改权限
        /// </summary>
        [AuthAttribute(FunctionKey = "A408EB13-1E74-43D7-972C-9AAFBFACEA07", FunctionSummary = "订单取消编辑", FunctionDesc = "订单取消编辑")]
        public bool EditRight
        {
            get
            {
                // The function key is looked up by the property name given as a string, so
                // renaming EditRight without changing the "EditRight" argument breaks the lookup.
                // The check runs again on every read against the current user in the module
                // context.
                return AuthHelper.JudgeAuth((UserInfo)SaleManageModule._context.CurrentUser, AuthHelper.GetPropertyFuctionKey<CancelBillForm>("EditRight"));
            }
        }


        /// <summary>
        /// Holds the grid column metadata read from CancelDeliverBill.xml in the constructor.
        /// DataBinding passes it to both the binding wrapper and the column styling, so it must be
        /// loaded before the first DataBinding call.
        /// </summary>
        List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Emptied on every successful rebind, so IDs gathered for one order never carry over to
        /// the next.
        /// </summary>
        List<Int64> deleteDetail = new List<Int64>();

        Infragistics.Win.ValueList Warehouselist = new ValueList();//仓库下拉选项
        ValueList editorsValueList = new ValueList();
        List<WareHouseInfo> warelist = new List<WareHouseInfo>();
        List<string> BatchList = new List<string>();
        WareHouseInfo selectware = new WareHouseInfo();
        protected FlexComboBox CboPayment;
        private FlexLabel LblPayment;
        public FlexLabel LblCompany;
        public ReferenceQueryTextBox RqTxtCompany;
        FlexGUI.Interface.ISelectService ListselectService = null;
        FlexGUI.Interface.ISelectService UserService = null;
        FlexGUI.Interface.ISelectService SearchService = null;
        List<WareHouseInfo> AllHouse = new List<WareHouseInfo>();
        protected FlowLayoutPanel flowLayoutPanel1;
        private FlexLabel flexLabel1;
        private ReferenceQueryTextBox RqtBusinessMan;
        public FlexLabel LblPeople;
        protected FlexComboBox CboOrderType;
        private FlexLabel LblSaleType;
        protected FlexTextBox TxtDescription;
        private FlexLabel LblAddNotes;
        protected FlexTextBox TxtAuditDate;
        private FlexLabel LblCheckTime;
        protected FlexTextBox TxtAuditby;
        private FlexLabel LblChecker;
        protected FlexTextBox TxtPrincipal;
        private FlexLabel LblOperator;
        protected FlexTextBox TxtBillState;
        private FlexLabel LblBillState;
        public FlexLabel LblAddress;
        protected FlexTextBox TxtDeliveryPoint;
        protected FlexDateTimePicker DtpUpdateTime;
        private FlexLabel LblIntime;
        private FlexLabel LblReceipt;
        protected FlexTextBox TxtBillCode;
        protected FlexTextBox tbCancelDate;
        private FlexLabel flexLabel2;
        protected FlexTextBox tbCancelUserName;
        private FlexLabel flexLabel3;

        /// <summary>
        /// This is a field initializer, so it runs before the constructor body. The constructor
        /// then copies its detail display names into CommodityShapeList.
        /// </summary>
        DataDictionary CommodityShape = (DataDictionary)DataDictionaryDao.GetDataDictionaryByKeyWord("CommodityShape");
        List<WareHouseInventoryInfo> InventoryList = new List<WareHouseInventoryInfo>();

        int seeflag = 0;//1.选中仓库;
        Int64 sellorderdetailid = 0;//选中订单商品ID
        List<string> address = new List<string>();
        int yinluflag = 0;
        int yinluadd = 0;
        List<WareHouseInventoryInfo> cacheInventory = null;
        /// <summary>
        /// Set to 1 in the constructor and reset to 0 at the end of the Load handler. It is
        /// non-zero only during the span between the two.
        /// </summary>
        int flag = 0;

        /// <summary>
        /// Replaced in the constructor by the SaleType and Payment dictionaries. The Load handler
        /// binds their Detail lists to the sale-type and payment combo boxes.
        /// </summary>
        DataDictionary SaleTypedata = new DataDictionary();
        DataDictionary Paymentdata = new DataDictionary();



        ValueList CommodityShapeList = new ValueList();
        /// <summary>
        /// Starts as a blank order dated with the server time. ReBindingBill replaces it with the
        /// loaded order.
        /// </summary>
        SellOrderInfo SellOrder = new SellOrderInfo() { BillDate = CommonUI.DAO.PublicDAO.GetSvcTime() };


        //销售订单单号
        long _deliverID = 0;

        /// <summary>
        /// When true, the Load handler skips choosing default entries for sale type and payment.
        /// </summary>
        bool isOrderReturn = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The ID is stored right after the controls are created, because the delivery-bill lookup
        /// below and ReBindingBill both read CurrentBillObjectID.
        /// </summary>
        public CancelBillForm(Int64 ObjectID)
        {
            InitializeComponent();
            this.CurrentBillObjectID = ObjectID;

            //通过订单编号获取发货单ID
            List<long> DeliverId = SellOrderDAO.GetDeliverBillObjectID(CurrentBillObjectID);
            // An order may map to several delivery bills. Only the first is kept, and 0 means none
            // exists.
            _deliverID = (DeliverId != null && DeliverId.Count > 0) ? DeliverId[0] : 0;

            // Marks construction as in progress until the Load handler clears it.
            flag = 1;
            // Shrinks the header from the designer's 230 to 200, which hides the row below the
            // cancel fields.
            this.HideLinkLabel();

            // The affirm button is renamed but hidden. The cancel button is shown here but
            // disabled, and the Load handler later hides it altogether.
            btnAffirmVisible = false;
            this.btnAffirmName = "订单发货";
            btnCanlEnabled = false;
            btnCanlVisible = true;
            //显示数据字典
            StatusBarService.ShowStatusProcessBar("正在获取数据字典信息...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                SaleTypedata = (DataDictionary)DataDictionaryDao.GetDataDictionaryByKeyWord("SaleType");
                Paymentdata = (DataDictionary)DataDictionaryDao.GetDataDictionaryByKeyWord("Payment");
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs whether or not the dictionary lookups succeed, so the wait cursor and
                // progress bar are always cleared even when the exception leaves the constructor.
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }



            // Runs before BindItem is set, so a serial code, when one is issued, lands on the
            // blank order that is bound just below.
            GetBillCode();

            // The bill list holds only this order. Its count of 1 therefore appears in the status
            // text that ReBindingBill builds.
            this.BillList.Add(ObjectID);
            this.LblBillName.Text = "取消订单";
            // Committing and deleting bills are turned off for this screen regardless of the
            // user's rights.
            btnCommitEnabled = false;
            btnDelEnabled = false;
            foreach (DataDictionaryDetail ddd in CommodityShape.Detail)
            {
                CommodityShapeList.ValueListItems.Add(ddd.DisplayName);
            }
            // The current user and the edit status are set only on the blank placeholder order. A
            // successful rebind replaces both with the loaded order's values.
            SellOrder.Principal = SaleManageModule._context.CurrentUserName;
            SellOrder.BillStatus = BillStatusType.编辑;
            this.BindItem = SellOrder;
            GridFormater.SetGridDefaultStyle(grid);

            // This must come before DataBinding, which hands these fields to BindingObjects and to
            // the column styling.
            fields = FieldMetaService.LoadFieldsInfo("CancelDeliverBill.xml");

            DataBinding();

            // Editability is applied after binding, so the columns it sets up already exist.
            GridFormater.SetGridEditable(grid);


            this.CurrentBillIndex = 0;

            this.SetValueForBtn();

            // Starts as the plain bill name. The Activated handler shows it as the status-bar tip,
            // and ReBindingBill later appends the bill count.
            this.showbillname = this.LblBillName.Text;
            // Without edit rights, add, save and delete are hidden. An index of -1 leaves the
            // order loaded but not positioned on as an editable bill.
            if (!EditRight)
            {
                this.btnAddVisible = false;
                this.btnSaveVisible = false;
                this.btnDelVisible = false;
                if (this.BillList.Count > 0)
                {
                    this.CurrentBillIndex = -1;
                }
                else
                {
                    MessageService.ShowWarningOK("没有单据信息！");
                }
            }

            // Rows cannot be added here. This screen only cancels the order as it stands.
            this.grid.DisplayLayout.Bands[0].Override.AllowAddNew = AllowAddNew.No;
        }

        /// <summary>
        /// 重新让每个控件绑定数据
        /// </summary>
        protected override void ReBindingBill()
        {
            // The bill code stays read-only on this screen, whichever coding mode GetBillCode
            // found.
            TxtBillCode.ReadOnly = true;

            StatusBarService.ShowStatusProcessBar("正在获取单据数据...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Replaces the placeholder order with the stored one. An exception from the DAO
                // leaves the form as it was, after finally resets the cursor and status bar.
                SellOrder = SellOrderDAO.GetSellOrderByObjectID_ForCancel(CurrentBillObjectID);
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
            // An ObjectID of 0 means no order was found. The form keeps its previous bindings and
            // the rest is skipped.
            if (SellOrder.ObjectID == 0)
            {
                return;
            }

            this.BindItem = SellOrder;
            // RemoveRange from 0 over the whole count empties the list in place.
            this.deleteDetail.RemoveRange(0, deleteDetail.Count);
            // Clears the strip beside the 关联单据 label, so controls added for a previous order do
            // not remain.
            this.flowLayoutPanel1.Controls.Clear();

            // SetEnable assigns its argument straight to ReadOnly, so passing false leaves these
            // header fields writable.
            SetEnable(false);

            // The save button doubles as the cancel action here, so it is recaptioned and shown
            // even when the base form would hide it.
            btnSave.Caption = "取消订单";
            btnSave.Visible = true;
            // An order that is already cancelled cannot be cancelled twice, so the button stays
            // disabled.
            btnSave.Enabled = (SellOrder.IsCancel ? false : true);

            // The cancel date and canceller are copied even for orders that are not cancelled.
            // HideCancelTextBox below then hides that row.
            tbCancelDate.Value = SellOrder.CancelDate;
            tbCancelUserName.Value =SellOrder.CancelUserName;

            // The reference boxes hold the ID as a string in Value and the name in both Text and
            // Tag.
            RqTxtCompany.Value = (SellOrder.ContactID).ToString();
            RqTxtCompany.Text = SellOrder.ContactName;
            RqTxtCompany.Tag = SellOrder.ContactName;

            RqtBusinessMan.Value = SellOrder.BusinessManID.ToString();
            RqtBusinessMan.Text = SellOrder.BusinessMan;
            RqtBusinessMan.Tag = SellOrder.BusinessMan;

            // The canceller and cancel date only mean something once the order is cancelled.
            // Otherwise the header is shortened to hide them.
            if (!SellOrder.IsCancel)
            {
                this.HideCancelTextBox();
            }

            //订单退货
            if (SellOrder.IsRedBill == 1)
            {
                this.LblBillName.Text = "订单退货";
                this.Text = "订单退货";
                this.grid.DisplayLayout.Bands[0].Override.AllowAddNew = AllowAddNew.No;
                grid.DefaultFields[0].Find(f => f.ColName == "SellAmount").Visible = true;

            }

            // Rebinds the grid to the loaded order's detail lines, replacing the placeholder's
            // empty binding.
            DataBinding();


            // Audited or cancelled orders keep the code column as a plain edit style. Any other
            // state gets a per-row unit dropdown built below.
            if (SellOrder.BillStatus == BillStatusType.已审核 || SellOrder.BillStatus == BillStatusType.已取消)
            {
                this.grid.DisplayLayout.Bands[0].Columns["Commodity$CommodityCode"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            }
            else
            {
                // This is one conversion query per grid row, so a long order means as many round
                // trips.
                foreach (UltraGridRow row in grid.Rows)
                {
                    //显示商品辅计量单位并将个数转换为辅单位
                    List<ConvertStandardInfo> csdi = ConvertStandardDAO.GetConvertStandardInfoByCommodityID((row.ListObject as SellOrderDetailInfo).CommodityID);

                    // A dropdown-list style limits the cell to the units in its own value list.
                    // Each row can therefore offer different units.
                    row.Cells["CommodityUOM"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;

                    ValueList VList = new ValueList();
                    foreach (ConvertStandardInfo csdiItem in csdi)
                    {
                        VList.ValueListItems.Add(csdiItem.MUnit);
                    }
                    // The commodity's base unit is added if no conversion row lists it, so the
                    // current unit is always selectable.
                    if (!VList.ValueListItems.Contains((row.ListObject as SellOrderDetailInfo).Commodity.CommodityUOM))
                    {
                        VList.ValueListItems.Add((row.ListObject as SellOrderDetailInfo).Commodity.CommodityUOM);
                    }
                    row.Cells["CommodityUOM"].ValueList = VList;
                    // The conversion list is kept on the cell so later unit changes can convert
                    // without another query.
                    row.Cells["CommodityUOM"].Tag = csdi;
                }
            }
            // CurrentBillIndex is zero-based, while the status text counts from 1.
            int i = this.CurrentBillIndex + 1;
            // For example, with one bill at index 0 the text reads "取消订单共1张,当前第1张".
            this.showbillname = this.LblBillName.Text + "共" + this.BillList.Count + "张,当前第" + i + "张";
        }

        private void DataBinding()
        {
            // BindingList wraps SellOrder.Detail instead of copying it, so changes made through
            // the grid update the order's own detail list.
            grid.DataSource = new BindingObjects<SellOrderDetailInfo>(
                        new BindingList<SellOrderDetailInfo>(SellOrder.Detail), fields);
            GridFormater.ChangeColumnStyle(grid, fields);
            // Column filters default to exact-match comparison.
            GridFormater.SetColDefaultOperation(grid, Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals);
        }



        private void GetBillCode()
        {
            //判断系统参数维护中的单据编 码方式是手动编码  还是8位流水号编码
            SystemOptionType s = SystemOptionType.单据编码方式;
            // The 单据编码方式 parameter decides whether the code comes from the server as a serial
            // number.
            SystemParmInfo system = CommonUI.DAO.SystemParmDAO.GetSystemParmByType(s);
            // "0" selects serial-number coding, where the code is taken from the server and cannot
            // be typed. Any other value leaves the code box as configured.
            if (system.InstallValue == "0")//编码方式是8位流水号编码
            {
                StatusBarService.ShowStatusProcessBar("正在获取单据编码方式...");
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // The serial number for a sales-order bill is written into the order before it
                    // is bound.
                    SellOrder.BillCode = CommonUI.DAO.GetSerialNoDao.GetNoOccupySerialNO(EnumReceiptType.销售订单);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                    StatusBarService.CloseStatusProcessBarAndResetText();
                }
                this.TxtBillCode.ReadOnly = true;
            }
        }

        /// <summary>
        /// Builds the batch dropdown for one line from InventoryList, keeping only rows for the
        /// given warehouse and commodity. Amounts are in the line's unit. DetailID of 0 or less
        /// means no saved delivery detail, so no quantity is added back.
        /// </summary>
        private EmbeddableEditorBase GetBatchEditor(long WareHouseID, long commondityID, string CommodityUOM, decimal FactAmount, Int64 DetailID)
        {
            //下拉框项目
            DeliverBillDetailInfo detail = new DeliverBillDetailInfo();
            // A blank DeliverBillDetailInfo keeps ObjectID at its default, so the add-back branch
            // below is skipped for new lines.
            if (DetailID > 0)
            {
                // Only a saved delivery detail is fetched. Its warehouse, commodity, batch and
                // shape pick the batch whose available amount gets this line's quantity added
                // back.
                detail = DeliverBillDetailDAO.GetDeliverBillDetailByID(DetailID);
            }
            UltraDropDown ud = new UltraDropDown();
            EmbeddableEditorBase editor = null;
            DefaultEditorOwnerSettings editorSettings = new DefaultEditorOwnerSettings();
            List<WareHouseInventoryInfo> SecondInventoryList = new List<WareHouseInventoryInfo>();
            // Only inventory rows matching both the warehouse and the commodity are kept. Each
            // kept row is copied into a new object carrying the converted amounts.
            foreach (WareHouseInventoryInfo whi in InventoryList)
            {
                WareHouseInventoryInfo inve = whi;
                WareHouseInventoryInfo SecondInventory = new WareHouseInventoryInfo();
                if (inve.WareHouseID == WareHouseID && inve.CommodityID == commondityID)//本仓库中的货物
                {
                    // The base unit and the conversion list are queried again for every matching
                    // inventory row.
                    string CommodityUOM1 = CommodityDAO.GetCommodityUOMByID(commondityID);//商品在基本单位
                    List<ConvertStandardInfo> csdi = ConvertStandardDAO.GetConvertStandardInfoByCommodityID(commondityID);//所有转换关系

                    // If the units match, the amounts pass through unchanged. Otherwise they are
                    // divided by the Proportion of the conversion row whose MUnit equals the
                    // line's unit.
                    if (CommodityUOM1 != CommodityUOM)//转换后的数量
                    {
                        // The line's unit differs from the base unit, so stock is converted by
                        // that unit's proportion. Stock rounds down and already-sent quantity
                        // rounds up, so neither overstates what is free: with a proportion of 12,
                        // stock 100 becomes 8 and sent 13 becomes 2.
                        SecondInventory.StorageAmount = Math.Floor(inve.StorageAmount / (decimal)csdi.Find(x => x.MUnit == CommodityUOM).Proportion);
                        SecondInventory.AllSendAmount = Math.Ceiling(inve.AllSendAmount / (decimal)csdi.Find(x => x.MUnit == CommodityUOM).Proportion);
                    }
                    else
                    {
                        SecondInventory.StorageAmount = inve.StorageAmount;
                        SecondInventory.AllSendAmount = inve.AllSendAmount;
                    }
                    SecondInventory.BatchNumber = inve.BatchNumber;
                    SecondInventory.CommodityShape = inve.CommodityShape;
                    SecondInventory.CommodityID = inve.CommodityID;
                    SecondInventory.ObjectID = inve.ObjectID;
                    SecondInventoryList.Add(SecondInventory);
                }
            }

            // Rows below are filled by index 0 to 5 and column 5 is hidden by index, so the
            // columns must stay in this order.
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataColumn column = new DataColumn();
            dt.TableName = "BatchNumber";

            column = dt.Columns.Add();
            column.ColumnName = "批次号";
            column.DataType = typeof(string);

            column = dt.Columns.Add();
            column.ColumnName = "商品形态";
            column.DataType = typeof(string);

            column = dt.Columns.Add();
            column.ColumnName = "库存数量";
            column.DataType = typeof(decimal);

            column = dt.Columns.Add();
            column.ColumnName = "可用数量";
            column.DataType = typeof(decimal);

            column = dt.Columns.Add();
            column.ColumnName = "单位";
            column.DataType = typeof(String);

            column = dt.Columns.Add();
            column.ColumnName = "批次信息";
            column.DataType = typeof(Object);


            foreach (WareHouseInventoryInfo storage in SecondInventoryList)
            {
                WareHouseInventoryInfo inve = storage;
                // Batches whose converted stock is below the sent quantity are left out, so the
                // dropdown never lists a negative available amount.
                if (inve.StorageAmount >= inve.AllSendAmount)
                {
                    DataRow row = dt.NewRow();
                    row[0] = inve.BatchNumber;
                    row[1] = inve.CommodityShape;
                    row[2] = inve.StorageAmount.TryToInt64();
                    if (detail.ObjectID > 0 && inve.WareHouseID == detail.WareHouseID
                        && inve.CommodityID == detail.CommodityID && inve.BatchNumber == detail.BatchNumber
                        && inve.CommodityShape == detail.CommodityShape)
                    {
                        // This batch is the one the existing detail already draws from, so the
                        // line's own FactAmount is added back. Otherwise the line's own quantity
                        // would count against it: stock 8, sent 5 and FactAmount 3 give 6
                        // available, not 3.
                        row[3] = (inve.StorageAmount - inve.AllSendAmount + FactAmount).TryToInt64();
                    }
                    else
                    {
                        row[3] = (inve.StorageAmount - inve.AllSendAmount).TryToInt64();
                    }
                    row[4] = CommodityUOM;
                    row[5] = inve.ObjectID;
                    dt.Rows.Add(row);
                }
            }
            // With no usable batch, a plain text editor is returned instead of an empty dropdown.
            if (dt.Rows.Count == 0)
            {
                editor = new EditorWithText();
                return editor;

            }
            // Accepting changes marks the rows as unchanged before the dropdown binds to them.
            dt.AcceptChanges();
            ds.Tables.Add(dt);
            ud.DataSource = ds;
            // Column 5 carries the inventory ObjectID for lookups only, so it is hidden from the
            // user.
            ud.DisplayLayout.Bands[0].Columns[5].Hidden = true; //对象ID
            // The batch number serves as both the stored and the displayed value, so picking a row
            // puts its batch number into the cell.
            ud.DataMember = "BatchNumber";
            ud.ValueMember = "批次号";
            ud.DisplayMember = "批次号";
            editorSettings.ValueList = ud;
            editorSettings.DataType = typeof(WareHouseInventoryInfo);
            editor = new EditorWithCombo(new DefaultEditorOwner(editorSettings));

            if (editor == null) editor = new EditorWithText();
            return editor;


        }

        #region 隐藏输入框
        /// <summary>
        /// Sets only the header height. The controls themselves stay in place, and any that fall
        /// below the splitter are cut off.
        /// </summary>
        public void HideLinkLabel()
        {
            // The split distance sets how much of the header is visible. 200 is the taller layout
            // used here, and 168 trims the cancel row.
            this.splitContainer1.SplitterDistance = 200;
        }
        public void HideCancelTextBox()
        {
            this.splitContainer1.SplitterDistance = 168;
        }
        #endregion
        #region 单据操作

        /// <summary>
        /// 保存单据
        /// </summary>
        protected override void save()
        {
            // Pending grid cell edits are committed before the cancel request, so the grid and
            // bound detail agree.
            grid.UpdateData();

            // A non-positive ID means no order is loaded, so nothing is sent to the server.
            if (this.CurrentBillObjectID <= 0)
            {
                MessageService.ShowWarningOK("找不到订单,无法取消！");
                return;
            }

            StatusBarService.ShowStatusProcessBar("正在取消订单...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The whole cancel is a single server call for the loaded order. The returned
                // Result carries a Flag and a message.
                Result r = SellOrderDAO.CancelAmountSellOrder(this.CurrentBillObjectID);
                // A Flag of 0 or less is a refusal. Its message is shown and base.save is not
                // reached, although the finally block still resets the cursor and status bar.
                if (r.Flag <= 0)
                {
                    MessageService.ShowWarningOK(r.Msg);
                    return;
                }
                MessageService.ShowWarningOK("保存成功！");
                // Disabled after success so the same order is not cancelled again from this
                // screen.
                btnSave.Enabled = false;

            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }

            // Reached only after a successful cancel. A refusal returns early, and an exception is
            // rethrown, so neither of them gets here.
            base.save();
        }

        /// <summary>
        /// 设置输入框的可写状态
        /// </summary>
        /// <param name="type"></param>
        private void SetEnable(bool type)
        {
            // Only these seven header controls are affected. The bill code, status, audit and
            // cancel boxes keep their own read-only settings.
            DtpUpdateTime.ReadOnly = type;
            RqtBusinessMan.ReadOnly = type;
            RqTxtCompany.ReadOnly = type;
            CboOrderType.ReadOnly = type;
            CboPayment.ReadOnly = type;
            TxtDeliveryPoint.ReadOnly = type;
            TxtDescription.ReadOnly = type;

        }
        /// <summary>
        /// Runs on every activation, so the tip always shows the text from the most recent rebind.
        /// </summary>
        private void DeliverBillForm_Activated(object sender, EventArgs e)
        {
            StatusBarService.ShowTipInfo(showbillname);
        }

        /// <summary>
        /// Clears the status label that Activated filled, so the tip does not outlive the form.
        /// </summary>
        private void DeliverBillForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            StatusBarService.ResetStatusLableInfo();
        }

        private void DeliverBillForm_Leave(object sender, EventArgs e)
        {
            StatusBarService.ResetStatusLableInfo();
        }

        #endregion
        #region 地点操作

        /// <summary>
        /// Joins addresses with commas and skips duplicates, keeping the first-seen order. An empty
        /// list gives "". For example, ["A","B","A"] gives "A,B".
        /// </summary>
        private string AddAddress(List<string> address)
        {
            string lodaAdderss = "";
            if (address.Count > 0)
            {
                for (int i = 0; i < address.Count; i++)
                {
                    if (i == 0)
                    {
                        // The first entry is taken as it is. Later entries are checked against
                        // everything gathered so far.
                        lodaAdderss = address[0];
                    }
                    else
                    {
                        // Both sides are wrapped in commas so only whole entries match. "A" is not
                        // treated as present in "AB,C".
                        string add = "," + address[i] + ",";
                        string address1 = "," + lodaAdderss + ",";
                        int a = address1.IndexOf(add);
                        if (a < 0)
                        {
                            lodaAdderss = lodaAdderss + "," + address[i];
                        }
                    }
                }
            }
            return lodaAdderss;
        }
        #endregion

        /// <summary>
        /// Fills the header from whichever SellOrder is current when the form loads, so it shows
        /// the loaded order only if a rebind has already replaced the placeholder.
        /// </summary>
        private void CancelBillForm_Load(object sender, EventArgs e)
        {
            //绑定销售方式
            if (SaleTypedata.Detail.Count > 0)
            {
                // DisplayMember and ValueMember are both DisplayName, so the selected value is the
                // display text itself.
                CboOrderType.DataSource = SaleTypedata.Detail;
                CboOrderType.DisplayMember = "DisplayName";
                CboOrderType.ValueMember = "DisplayName";

                // A default sale type is chosen only for a new, non-return order, so a loaded
                // order keeps its stored value.
                if (SellOrder.ObjectID == 0 && !isOrderReturn)
                {
                    CboOrderType.SelectedIndex = 0;
                }

            }
            //绑定付款条件
            if (Paymentdata.Detail.Count > 0)
            {
                CboPayment.DataSource = Paymentdata.Detail;
                CboPayment.DisplayMember = "DisplayName";
                CboPayment.ValueMember = "DisplayName";
                // Unlike the sale type, the first payment entry is selected even for a loaded
                // order, unless it is a return.
                if (!isOrderReturn)
                {
                    CboPayment.SelectedIndex = 0;
                }
            }

            // This placeholder is overwritten a few lines below by the real status.
            this.TxtBillState.Text = "编辑";

            this.BindItem = SellOrder;
            this.TxtBillCode.Text = SellOrder.BillCode;
            this.DtpUpdateTime.Value = SellOrder.BillDate;
            // The status enum's name is shown as the text, for example "编辑" for a new bill.
            this.TxtBillState.Text = SellOrder.BillStatus.ToString();

            this.TxtDeliveryPoint.Text = SellOrder.DeliveryPoint;

            this.TxtDescription.Text = SellOrder.Description;
            this.TxtPrincipal.Text = SellOrder.Principal;
            this.TxtAuditby.Text = SellOrder.Auditby;
            this.TxtAuditDate.Text = SellOrder.AuditDate.ToString();

            //初始化代码，人工输入
            if (SellOrder.ObjectID == 0 && !isOrderReturn)
            {
                // A franchiser type of 0 takes the first sale type and leaves the box editable.
                if (CommonUI.Authorization.AuthHelper.currentUser.FranchiserType == 0)//销售商,销售类型为直销
                {
                    CboOrderType.SelectedIndex = 0;
                    CboOrderType.ReadOnly = false;
                }
                else//经销商,销售类型为电话订单
                {
                    // The sale type is found by its display name. When the dictionary has no such
                    // entry, the first one is used instead.
                    DataDictionaryDetail DataDictionar = SaleTypedata.Detail.Find(x => x.DisplayName == "电话订单");
                    if (DataDictionar != null)
                    {
                        int i = SaleTypedata.Detail.IndexOf(DataDictionar);
                        if (i >= 0)
                        {
                            CboOrderType.SelectedIndex = i;
                        }
                        else
                        {
                            CboOrderType.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        CboOrderType.SelectedIndex = 0;
                    }

                    // For any non-zero franchiser type the chosen sale type is locked.
                    CboOrderType.ReadOnly = true;
                }

            }
            // Construction has finished, so flag returns to 0.
            this.flag = 0;

            // The caption is set again here, because the base form may have reset the button text
            // between the rebind and the load.
            btnSave.Caption = "取消订单";
            btnAddVisible = false;
            btnDelVisible = false;
            btnCommitVisible = false;
            btnPreviewVisible = false;
            btnPrintVisible = false;
            // This is a cancel-only screen, so every toolbar action except save, captioned as the
            // cancel action, is hidden.
            btnCanlVisible = false;

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container and with it the context menu created in it, then
            // lets the base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the header controls. The splitter starts at 230, and HideLinkLabel
        /// and HideCancelTextBox later shorten it. The audit-by and principal boxes start hidden.
        /// Only Load, Activated and FormClosed are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CancelBillForm));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolDel = new System.Windows.Forms.ToolStripMenuItem();
            this.CboPayment = new FlexGUI.Controls.FlexComboBox();
            this.LblPayment = new FlexGUI.Controls.FlexLabel();
            this.LblCompany = new FlexGUI.Controls.FlexLabel();
            this.RqTxtCompany = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.RqtBusinessMan = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.LblPeople = new FlexGUI.Controls.FlexLabel();
            this.CboOrderType = new FlexGUI.Controls.FlexComboBox();
            this.LblSaleType = new FlexGUI.Controls.FlexLabel();
            this.TxtDescription = new FlexGUI.Controls.FlexTextBox();
            this.LblAddNotes = new FlexGUI.Controls.FlexLabel();
            this.TxtAuditDate = new FlexGUI.Controls.FlexTextBox();
            this.LblCheckTime = new FlexGUI.Controls.FlexLabel();
            this.TxtAuditby = new FlexGUI.Controls.FlexTextBox();
            this.LblChecker = new FlexGUI.Controls.FlexLabel();
            this.TxtPrincipal = new FlexGUI.Controls.FlexTextBox();
            this.LblOperator = new FlexGUI.Controls.FlexLabel();
            this.TxtBillState = new FlexGUI.Controls.FlexTextBox();
            this.LblBillState = new FlexGUI.Controls.FlexLabel();
            this.LblAddress = new FlexGUI.Controls.FlexLabel();
            this.TxtDeliveryPoint = new FlexGUI.Controls.FlexTextBox();
            this.DtpUpdateTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.LblIntime = new FlexGUI.Controls.FlexLabel();
            this.LblReceipt = new FlexGUI.Controls.FlexLabel();
            this.TxtBillCode = new FlexGUI.Controls.FlexTextBox();
            this.tbCancelDate = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.tbCancelUserName = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.PnlCenter.ClientArea.SuspendLayout();
            this.PnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CboPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtBusinessMan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboOrderType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPrincipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDeliveryPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCancelDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCancelUserName)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlCenter.ClientArea
            // 
            this.PnlCenter.ClientArea.Controls.Add(this.tbCancelDate);
            this.PnlCenter.ClientArea.Controls.Add(this.flexLabel2);
            this.PnlCenter.ClientArea.Controls.Add(this.tbCancelUserName);
            this.PnlCenter.ClientArea.Controls.Add(this.flexLabel3);
            this.PnlCenter.ClientArea.Controls.Add(this.CboPayment);
            this.PnlCenter.ClientArea.Controls.Add(this.LblPayment);
            this.PnlCenter.ClientArea.Controls.Add(this.LblCompany);
            this.PnlCenter.ClientArea.Controls.Add(this.RqTxtCompany);
            this.PnlCenter.ClientArea.Controls.Add(this.flowLayoutPanel1);
            this.PnlCenter.ClientArea.Controls.Add(this.flexLabel1);
            this.PnlCenter.ClientArea.Controls.Add(this.RqtBusinessMan);
            this.PnlCenter.ClientArea.Controls.Add(this.LblPeople);
            this.PnlCenter.ClientArea.Controls.Add(this.CboOrderType);
            this.PnlCenter.ClientArea.Controls.Add(this.LblSaleType);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtDescription);
            this.PnlCenter.ClientArea.Controls.Add(this.LblAddNotes);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtAuditDate);
            this.PnlCenter.ClientArea.Controls.Add(this.LblCheckTime);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtAuditby);
            this.PnlCenter.ClientArea.Controls.Add(this.LblChecker);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtPrincipal);
            this.PnlCenter.ClientArea.Controls.Add(this.LblOperator);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtBillState);
            this.PnlCenter.ClientArea.Controls.Add(this.LblBillState);
            this.PnlCenter.ClientArea.Controls.Add(this.LblAddress);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtDeliveryPoint);
            this.PnlCenter.ClientArea.Controls.Add(this.DtpUpdateTime);
            this.PnlCenter.ClientArea.Controls.Add(this.LblIntime);
            this.PnlCenter.ClientArea.Controls.Add(this.LblReceipt);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtBillCode);
            // 
            // PnlCenter
            // 
            this.PnlCenter.Size = new System.Drawing.Size(810, 230);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(810, 304);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 86);
            this.splitContainer1.Size = new System.Drawing.Size(810, 538);
            this.splitContainer1.SplitterDistance = 230;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolDel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // ToolDel
            // 
            this.ToolDel.Name = "ToolDel";
            this.ToolDel.Size = new System.Drawing.Size(124, 22);
            this.ToolDel.Text = "删除明细";
            // 
            // CboPayment
            // 
            this.CboPayment.BindEvents = null;
            this.CboPayment.DisplayMember = "Text";
            this.CboPayment.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.CboPayment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.CboPayment.Location = new System.Drawing.Point(546, 40);
            this.CboPayment.MaxLength = 50;
            this.CboPayment.Name = "CboPayment";
            this.CboPayment.Size = new System.Drawing.Size(149, 21);
            this.CboPayment.TabIndex = 225;
            this.CboPayment.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblPayment
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.LblPayment.Appearance = appearance1;
            this.LblPayment.AutoSize = true;
            this.LblPayment.BindEvents = null;
            this.LblPayment.Location = new System.Drawing.Point(476, 45);
            this.LblPayment.Name = "LblPayment";
            this.LblPayment.Size = new System.Drawing.Size(66, 16);
            this.LblPayment.TabIndex = 245;
            this.LblPayment.Text = "付款条件：";
            // 
            // LblCompany
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.LblCompany.Appearance = appearance2;
            this.LblCompany.AutoSize = true;
            this.LblCompany.BindEvents = null;
            this.LblCompany.Location = new System.Drawing.Point(17, 69);
            this.LblCompany.Name = "LblCompany";
            this.LblCompany.Size = new System.Drawing.Size(66, 16);
            this.LblCompany.TabIndex = 244;
            this.LblCompany.Text = "客    户：";
            // 
            // RqTxtCompany
            // 
            this.RqTxtCompany.BindEvents = null;
            this.RqTxtCompany.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.RqTxtCompany.Location = new System.Drawing.Point(89, 66);
            this.RqTxtCompany.Name = "RqTxtCompany";
            this.RqTxtCompany.ReadOnly = false;
            this.RqTxtCompany.Required = true;
            this.RqTxtCompany.Size = new System.Drawing.Size(149, 21);
            this.RqTxtCompany.TabIndex = 226;
            this.RqTxtCompany.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqTxtCompany.Value = null;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Location = new System.Drawing.Point(80, 200);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(615, 22);
            this.flowLayoutPanel1.TabIndex = 243;
            // 
            // flexLabel1
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance3;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(17, 202);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 242;
            this.flexLabel1.Text = "关联单据：";
            // 
            // RqtBusinessMan
            // 
            this.RqtBusinessMan.BindEvents = null;
            this.RqtBusinessMan.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.RqtBusinessMan.Location = new System.Drawing.Point(546, 12);
            this.RqtBusinessMan.Name = "RqtBusinessMan";
            this.RqtBusinessMan.ReadOnly = false;
            this.RqtBusinessMan.Required = true;
            this.RqtBusinessMan.Size = new System.Drawing.Size(149, 21);
            this.RqtBusinessMan.TabIndex = 222;
            this.RqtBusinessMan.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqtBusinessMan.Value = null;
            // 
            // LblPeople
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.LblPeople.Appearance = appearance4;
            this.LblPeople.AutoSize = true;
            this.LblPeople.BindEvents = null;
            this.LblPeople.Location = new System.Drawing.Point(477, 19);
            this.LblPeople.Name = "LblPeople";
            this.LblPeople.Size = new System.Drawing.Size(66, 16);
            this.LblPeople.TabIndex = 241;
            this.LblPeople.Text = "线路代码：";
            // 
            // CboOrderType
            // 
            this.CboOrderType.BindEvents = null;
            this.CboOrderType.DisplayMember = "Text";
            this.CboOrderType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.CboOrderType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.CboOrderType.Location = new System.Drawing.Point(315, 40);
            this.CboOrderType.Name = "CboOrderType";
            this.CboOrderType.Size = new System.Drawing.Size(150, 21);
            this.CboOrderType.TabIndex = 224;
            this.CboOrderType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblSaleType
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.LblSaleType.Appearance = appearance5;
            this.LblSaleType.AutoSize = true;
            this.LblSaleType.BindEvents = null;
            this.LblSaleType.Location = new System.Drawing.Point(248, 45);
            this.LblSaleType.Name = "LblSaleType";
            this.LblSaleType.Size = new System.Drawing.Size(66, 16);
            this.LblSaleType.TabIndex = 240;
            this.LblSaleType.Text = "销售类型：";
            // 
            // TxtDescription
            // 
            this.TxtDescription.BindEvents = null;
            this.TxtDescription.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtDescription.Location = new System.Drawing.Point(89, 96);
            this.TxtDescription.MaxLength = 200;
            this.TxtDescription.Multiline = true;
            this.TxtDescription.Name = "TxtDescription";
            this.TxtDescription.Required = false;
            this.TxtDescription.Size = new System.Drawing.Size(606, 42);
            this.TxtDescription.TabIndex = 228;
            this.TxtDescription.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblAddNotes
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.LblAddNotes.Appearance = appearance6;
            this.LblAddNotes.AutoSize = true;
            this.LblAddNotes.BindEvents = null;
            this.LblAddNotes.Location = new System.Drawing.Point(17, 98);
            this.LblAddNotes.Name = "LblAddNotes";
            this.LblAddNotes.Size = new System.Drawing.Size(66, 16);
            this.LblAddNotes.TabIndex = 239;
            this.LblAddNotes.Text = "备    注：";
            // 
            // TxtAuditDate
            // 
            this.TxtAuditDate.BindEvents = null;
            this.TxtAuditDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtAuditDate.Location = new System.Drawing.Point(90, 144);
            this.TxtAuditDate.Name = "TxtAuditDate";
            this.TxtAuditDate.ReadOnly = true;
            this.TxtAuditDate.Required = false;
            this.TxtAuditDate.Size = new System.Drawing.Size(147, 21);
            this.TxtAuditDate.TabIndex = 231;
            this.TxtAuditDate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblCheckTime
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.LblCheckTime.Appearance = appearance7;
            this.LblCheckTime.AutoSize = true;
            this.LblCheckTime.BindEvents = null;
            this.LblCheckTime.Location = new System.Drawing.Point(17, 146);
            this.LblCheckTime.Name = "LblCheckTime";
            this.LblCheckTime.Size = new System.Drawing.Size(66, 16);
            this.LblCheckTime.TabIndex = 238;
            this.LblCheckTime.Text = "审核时间：";
            // 
            // TxtAuditby
            // 
            this.TxtAuditby.BindEvents = null;
            this.TxtAuditby.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtAuditby.Location = new System.Drawing.Point(315, 145);
            this.TxtAuditby.Name = "TxtAuditby";
            this.TxtAuditby.ReadOnly = true;
            this.TxtAuditby.Required = false;
            this.TxtAuditby.Size = new System.Drawing.Size(150, 21);
            this.TxtAuditby.TabIndex = 230;
            this.TxtAuditby.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtAuditby.Visible = false;
            // 
            // LblChecker
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.LblChecker.Appearance = appearance8;
            this.LblChecker.AutoSize = true;
            this.LblChecker.BindEvents = null;
            this.LblChecker.Location = new System.Drawing.Point(251, 147);
            this.LblChecker.Name = "LblChecker";
            this.LblChecker.Size = new System.Drawing.Size(66, 16);
            this.LblChecker.TabIndex = 237;
            this.LblChecker.Text = "审 核 人：";
            this.LblChecker.Visible = false;
            // 
            // TxtPrincipal
            // 
            this.TxtPrincipal.BindEvents = null;
            this.TxtPrincipal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtPrincipal.Location = new System.Drawing.Point(89, 145);
            this.TxtPrincipal.Name = "TxtPrincipal";
            this.TxtPrincipal.ReadOnly = true;
            this.TxtPrincipal.Required = false;
            this.TxtPrincipal.Size = new System.Drawing.Size(150, 21);
            this.TxtPrincipal.TabIndex = 229;
            this.TxtPrincipal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtPrincipal.Visible = false;
            // 
            // LblOperator
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.LblOperator.Appearance = appearance9;
            this.LblOperator.AutoSize = true;
            this.LblOperator.BindEvents = null;
            this.LblOperator.Location = new System.Drawing.Point(17, 147);
            this.LblOperator.Name = "LblOperator";
            this.LblOperator.Size = new System.Drawing.Size(66, 16);
            this.LblOperator.TabIndex = 236;
            this.LblOperator.Text = "制 单 人：";
            // 
            // TxtBillState
            // 
            this.TxtBillState.BindEvents = null;
            this.TxtBillState.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtBillState.Location = new System.Drawing.Point(89, 40);
            this.TxtBillState.Name = "TxtBillState";
            this.TxtBillState.ReadOnly = true;
            this.TxtBillState.Required = false;
            this.TxtBillState.Size = new System.Drawing.Size(150, 21);
            this.TxtBillState.TabIndex = 223;
            this.TxtBillState.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblBillState
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.LblBillState.Appearance = appearance10;
            this.LblBillState.AutoSize = true;
            this.LblBillState.BindEvents = null;
            this.LblBillState.Location = new System.Drawing.Point(17, 45);
            this.LblBillState.Name = "LblBillState";
            this.LblBillState.Size = new System.Drawing.Size(66, 16);
            this.LblBillState.TabIndex = 235;
            this.LblBillState.Text = "单据状态：";
            // 
            // LblAddress
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.LblAddress.Appearance = appearance11;
            this.LblAddress.AutoSize = true;
            this.LblAddress.BindEvents = null;
            this.LblAddress.Location = new System.Drawing.Point(248, 74);
            this.LblAddress.Name = "LblAddress";
            this.LblAddress.Size = new System.Drawing.Size(66, 16);
            this.LblAddress.TabIndex = 234;
            this.LblAddress.Text = "客户地址：";
            // 
            // TxtDeliveryPoint
            // 
            this.TxtDeliveryPoint.BindEvents = null;
            this.TxtDeliveryPoint.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtDeliveryPoint.Location = new System.Drawing.Point(315, 69);
            this.TxtDeliveryPoint.MaxLength = 100;
            this.TxtDeliveryPoint.Name = "TxtDeliveryPoint";
            this.TxtDeliveryPoint.Required = false;
            this.TxtDeliveryPoint.Size = new System.Drawing.Size(380, 21);
            this.TxtDeliveryPoint.TabIndex = 227;
            this.TxtDeliveryPoint.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DtpUpdateTime
            // 
            this.DtpUpdateTime.BindEvents = null;
            this.DtpUpdateTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.DtpUpdateTime.Location = new System.Drawing.Point(315, 14);
            this.DtpUpdateTime.Name = "DtpUpdateTime";
            this.DtpUpdateTime.Size = new System.Drawing.Size(150, 21);
            this.DtpUpdateTime.TabIndex = 221;
            this.DtpUpdateTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblIntime
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.LblIntime.Appearance = appearance12;
            this.LblIntime.AutoSize = true;
            this.LblIntime.BindEvents = null;
            this.LblIntime.Location = new System.Drawing.Point(248, 19);
            this.LblIntime.Name = "LblIntime";
            this.LblIntime.Size = new System.Drawing.Size(66, 16);
            this.LblIntime.TabIndex = 233;
            this.LblIntime.Text = "录单日期：";
            // 
            // LblReceipt
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.LblReceipt.Appearance = appearance13;
            this.LblReceipt.AutoSize = true;
            this.LblReceipt.BindEvents = null;
            this.LblReceipt.Location = new System.Drawing.Point(17, 19);
            this.LblReceipt.Name = "LblReceipt";
            this.LblReceipt.Size = new System.Drawing.Size(66, 16);
            this.LblReceipt.TabIndex = 232;
            this.LblReceipt.Text = "单据编号：";
            // 
            // TxtBillCode
            // 
            this.TxtBillCode.BindEvents = null;
            this.TxtBillCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtBillCode.Location = new System.Drawing.Point(89, 14);
            this.TxtBillCode.MaxLength = 20;
            this.TxtBillCode.Name = "TxtBillCode";
            this.TxtBillCode.Required = false;
            this.TxtBillCode.Size = new System.Drawing.Size(150, 21);
            this.TxtBillCode.TabIndex = 220;
            this.TxtBillCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbCancelDate
            // 
            this.tbCancelDate.BindEvents = null;
            this.tbCancelDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.tbCancelDate.Location = new System.Drawing.Point(548, 172);
            this.tbCancelDate.Name = "tbCancelDate";
            this.tbCancelDate.ReadOnly = true;
            this.tbCancelDate.Required = false;
            this.tbCancelDate.Size = new System.Drawing.Size(147, 21);
            this.tbCancelDate.TabIndex = 247;
            this.tbCancelDate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel2
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance14;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(475, 174);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(66, 16);
            this.flexLabel2.TabIndex = 249;
            this.flexLabel2.Text = "取消时间：";
            // 
            // tbCancelUserName
            // 
            this.tbCancelUserName.BindEvents = null;
            this.tbCancelUserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.tbCancelUserName.Location = new System.Drawing.Point(315, 172);
            this.tbCancelUserName.Name = "tbCancelUserName";
            this.tbCancelUserName.ReadOnly = true;
            this.tbCancelUserName.Required = false;
            this.tbCancelUserName.Size = new System.Drawing.Size(150, 21);
            this.tbCancelUserName.TabIndex = 246;
            this.tbCancelUserName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel3
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance15;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(251, 174);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(66, 16);
            this.flexLabel3.TabIndex = 248;
            this.flexLabel3.Text = "取 消 人：";
            // 
            // CancelBillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BillImage = global::SaleManage.Properties.Resources.订单发货1;
            this.ClientSize = new System.Drawing.Size(810, 624);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CancelBillForm";
            this.Text = "订单取消单";
            this.Load += new System.EventHandler(this.CancelBillForm_Load);
            this.Activated += new System.EventHandler(this.DeliverBillForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DeliverBillForm_FormClosed);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.PnlCenter.ClientArea.ResumeLayout(false);
            this.PnlCenter.ClientArea.PerformLayout();
            this.PnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CboPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtBusinessMan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboOrderType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPrincipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDeliveryPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCancelDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCancelUserName)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

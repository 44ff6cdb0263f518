/*
 * Queries warehouse in/out bills by number, business type, entry-date range, warehouse, status,
 * contact unit, maker and auditor, and lists them in a grid whose columns come from the
 * BillSearch.xml field metadata. Each query runs GetParam, then BillDao.QueryWareHouseBillInfo
 * into billlist, then DataBinding, which rebuilds the grid and tints audited rows. The parameter
 * constructor replays a given query with every filter locked and runs it at once.
 * SetForSelectDialog turns the form into a picker: double-clicks raise DoubleClickGridRow, and
 * SelectItem or SelectItemS return the chosen rows. The right-click menu and the row tinting read
 * rows as bills when Text is the default title, and as bill details otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUI.BaseForm;
using FlexGUI.Common;
using FlexGUI.Helper;
using FlexGUI.Service;
using CommonUI.Model;
using StorageManage.DAO;
using Infragistics.Win.UltraWinGrid;
using FlexGUI.Controls;
using Infragistics.Win;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.DAO;
using FlexGUI.Interface;
using System.Drawing;

namespace StorageManage
{
    [Auth(FunctionKey = "C456F963-5D89-4ea7-A531-F36D5A9C337B", FunctionSummary = "出入库单据查询", FunctionDesc = "出入库单据查询")]
    public partial class BillSearchForm : BaseQueryForm, ISelectServiceDialog
    {
        /// <summary>
        /// Backing field of billType; within this form only SetForSelectDialog assigns it.
        /// </summary>
        private BillType _billType;

        public BillType billType
        {
            get { return _billType; }
            set { _billType = value; }
        }

        /// <summary>
        /// 保存xml
        /// </summary>
        protected List<FieldMetaInfo> fields = null;
       
        /// <summary>
        /// 出入库单据数据源
        /// </summary>
        private List<CommonUI.Model.WareHouseBillInfo> billlist = new List<WareHouseBillInfo>();
       
        /// <summary>
        /// 保存xml名
        /// </summary>
        protected string xmlName = "BillSearch.xml";

        /// <summary>
        /// 双击事件类型：null：无事件，1：查看单据，2：选择数据
        /// </summary>
        private QueryDoubleClickType DoubleClickType = QueryDoubleClickType.OpenReceipt;

        /// <summary>
        /// 显示
        /// </summary>
        public BillSearchForm()
        {
            // InitializeComponent must run first, because every following line uses the
            // designer-created controls.
            InitializeComponent();
            
            // Defaults the entry-date range to run from the first day of the server's current
            // month up to the current server time. The start is built as the text year-month-1, so
            // a server time in March gives day 1 of March of that year.
            DtpStartTime.Value=SysConvert.TryToDateTime(PublicDAO.GetSvcTime().Year.ToString()+"-"+PublicDAO.GetSvcTime().Month+"-1");
            DtpEndTime.Value = PublicDAO.GetSvcTime();
            GridFormater.SetGridDefaultStyle(grid);
            GridFormater.SetFilterUI(grid);

            // Maker and auditor use the same user lookup. GetParam reads only their Text, so both
            // filters match by name.
            SetUserSelector(this.RqTxtHander);
            SetUserSelector(rqTxtAuthUser);
            BindingBillType(CobBillType);
            // Only warehouses the current user is authorised for are listed. With nothing
            // selected, GetParam sends warehouse ID 0.
            BindingAuthWareHouse(CobStorage, StorageManageModule._context.CurrentUser);
            this.SetContacDisMember("");
            this.SetContectSelector(RqTxtCompany);
            this.BindingBillStatus(cboBillStatus);
            // The fields must be loaded before DataBinding, which passes them to BindingObjects
            // and ChangeColumnStyle. This first binding shows an empty grid because billlist
            // starts empty.
            fields = FieldMetaService.LoadFieldsInfo(xmlName);
            DataBinding();
           
        }


        /// <summary>
        /// 显示
        /// </summary>
        public BillSearchForm(CommonUI.Model.WareHouseBillInfo param)
        {
            InitializeComponent();

            DtpStartTime.Value = SysConvert.TryToDateTime(PublicDAO.GetSvcTime().Year.ToString() + "-" + PublicDAO.GetSvcTime().Month + "-1");
            DtpEndTime.Value = PublicDAO.GetSvcTime();
            GridFormater.SetGridDefaultStyle(grid);
            GridFormater.SetFilterUI(grid);

            SetUserSelector(this.RqTxtHander);
            SetUserSelector(this.rqTxtAuthUser);
            BindingBillType(CobBillType);
            BindingAuthWareHouse(CobStorage, StorageManageModule._context.CurrentUser);
            this.SetContacDisMember("");
            this.SetContectSelector(RqTxtCompany);
            this.BindingBillStatus(cboBillStatus);
            fields = FieldMetaService.LoadFieldsInfo(xmlName);
            // Values carried in param overwrite the defaults set above. The principal is restored
            // as both value and display text because GetParam reads only the text.
            DtpStartTime.DateTime = param.QueryStartDate;
            DtpEndTime.DateTime = param.QueryEndDate;
            RqTxtHander.Value = param.PrincipalID.ToString();
            RqTxtHander.Text = param.Principal;
            // FindString returns -1 when param.BillType's name matches no item text.
            CobBillType.SelectedItem = CobBillType.Items[CobBillType.Items.ValueList.FindString(param.BillType.ToString(), -1)];
            // The status is found by its enum name; FindString returns -1 when no item text
            // matches.
            cboBillStatus.SelectedIndex = cboBillStatus.Items.ValueList.FindString(param.BillStatus.ToString(),-1);
            // The search button is hidden and all filters are locked, so the result shown always
            // matches param. The query runs once, here.
            this.BtnSearch.Visible = false;
            this.SetControlReadOnly();
            
            Query();
        }

        private void SetControlReadOnly()
        {
            // disable belongs to the base form; each filter control is also locked one by one.
            this.disable = true;
            TxtBillNo.ReadOnly = true;
            CobBillType.ReadOnly = true;
            DtpStartTime.ReadOnly = true;
            DtpEndTime.ReadOnly = true;
            CobStorage.ReadOnly = true;
            cboBillStatus.ReadOnly = true;
            RqTxtCompany.ReadOnly = true;
            RqTxtHander.ReadOnly = true;
            rqTxtAuthUser.ReadOnly = true;
            this.ckShowAllBill.Enabled = false;
        }
        /// <summary>
        /// 数据绑定到网格
        /// </summary>
        private void BillSearchForm_Load(object sender, EventArgs e)
        {
            fields = FieldMetaService.LoadFieldsInfo(xmlName);
            DataBinding();
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            Query();
        }
        /// <summary>
        /// 查询
        /// </summary>
        protected virtual void Query()
        {
            // Rejects a start date later than the end date, except that an end date of exactly
            // 1753-01-01 skips the check. CompareTime applies the same rule.
            if (DtpEndTime.DateTime != DateTime.Parse("1753-01-01") && this.DtpStartTime.DateTime > this.DtpEndTime.DateTime)
            {
                MessageService.ShowInformation("录单日期开始时间大于结束时间！");
                return;
            }

            // The cursor and status bar are reset in finally, so they recover even when the query
            // throws; the exception still reaches the caller.
            StatusBarService.ShowStatusProcessBar("正在查询数据...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                CommonUI.Model.WareHouseBillInfo param=GetParam();
                // The result replaces billlist, and DataBinding then rebuilds the grid from it.
                billlist = BillDao.QueryWareHouseBillInfo(param);
                DataBinding();
                this.SetMinusBill();
                // Hides columns that would only repeat a chosen filter. A specific warehouse (ID
                // not 0) hides the warehouse name, and a type other than 全部 hides the type column.
                // Going back to all shows them again.
                this.grid.DisplayLayout.Bands[0].Columns["Warehouse$CName"].Hidden = param.WarehouseID != 0;
                this.grid.DisplayLayout.Bands[0].Columns["BillType"].Hidden = param.BillType != BillType.全部;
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
        }

        protected WareHouseBillInfo GetParam()
        {
            CommonUI.Model.WareHouseBillInfo param = new CommonUI.Model.WareHouseBillInfo();
            param.BillCode = this.TxtBillNo.Text.Trim();
            // An empty combo falls back to 全部, or to warehouse ID 0, meaning no restriction. The
            // contact unit is matched by its name text only.
            param.BillType = CobBillType.SelectedItem != null ? (BillType)CobBillType.SelectedItem.DataValue : BillType.全部;//all
            param.QueryStartDate = DtpStartTime.DateTime;
            param.QueryEndDate = DtpEndTime.DateTime;
            param.WarehouseID = CobStorage.SelectedItem != null ? (CobStorage.SelectedItem.ListObject as CommonUI.Model.WareHouseInfo).ObjectID : 0;
            param.BillStatus = cboBillStatus.SelectedItem != null ? (BillStatusType)cboBillStatus.SelectedItem.DataValue : BillStatusType.全部;//all
            param.Contact = new ContactUnitInfo() { UName = SysConvert.TryToString(RqTxtCompany.Text) };
            param.Principal = SysConvert.TryToString(RqTxtHander.Text);
            param.Auditby = SysConvert.TryToString(rqTxtAuthUser.Text);
            param.QueryShowAllBill = this.ckShowAllBill.Checked;
            // The current user's ID is always sent along with the filters.
            param.UserID = StorageManageModule._context.CurrentUserID;
            return param;
        }
        protected virtual void DataBinding()
        {
            // Wraps billlist in a new BindingList on every call, and the field metadata decides
            // which columns appear and how they look.
            FlexGUI.Controls.BindingObjects<CommonUI.Model.WareHouseBillInfo> data = new FlexGUI.Controls.BindingObjects<CommonUI.Model.WareHouseBillInfo>(new System.ComponentModel.BindingList<CommonUI.Model.WareHouseBillInfo>(billlist), fields);
            this.grid.DataSource = data;
            GridFormater.ChangeColumnStyle(grid, fields);
            // Tinting must come after the data source is set, because it walks the newly created
            // grid rows.
            this.SetGridItemColor();
        }
        protected virtual void BillLook_Click(object sender, EventArgs e)
        {
            // Maps the bill's BillType to EnumReceiptType by member name; Enum.Parse throws when
            // EnumReceiptType has no member of that name. ActiveRow is the row that grid_MouseDown
            // selected on the right-click.
            CommonUI.Helper.BillShowHelper.ShowBill((CommonUI.Model.EnumReceiptType)Enum.Parse(typeof(CommonUI.Model.EnumReceiptType), ((grid.ActiveRow.ListObject as WareHouseBillInfo).BillType).ToString()),
                ((grid.ActiveRow.ListObject as WareHouseBillInfo) as DataCurrency).ObjectID);
        }

        protected virtual void grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (e.Row.ListObject == null)
                return;
            // In picker mode DoubleClickType is None, so a double-click only raises
            // DoubleClickGridRow through the cell and mouse handlers and never opens the bill.
            if (DoubleClickType == QueryDoubleClickType.None)
                return;
            CommonUI.Helper.BillShowHelper.ShowBill((CommonUI.Model.EnumReceiptType)Enum.Parse(typeof(CommonUI.Model.EnumReceiptType), ((grid.ActiveRow.ListObject as WareHouseBillInfo).BillType).ToString()),
                ((grid.ActiveRow.ListObject as WareHouseBillInfo) as DataCurrency).ObjectID);
        }
        protected virtual void SaleBillLook_Click(object sender, EventArgs e)
        {
        }

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            // Handles right-clicks only. The pointer is hit-tested to find the row under it, and
            // clicks off a data row are ignored.
            if (e.Button != MouseButtons.Right)
                return;
            Point point = new Point(e.X, e.Y);
            UIElement element = grid.DisplayLayout.UIElement.ElementFromPoint(point);
            if (element == null)
            {
                return;
            }
            UltraGridRow row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));
            if (row == null || row.ListObject == null)
            {
                return;
            }
            // Makes the clicked row the only selected row and the active row, so the menu commands
            // act on it.
            grid.Selected.Rows.Clear();
            this.grid.ActiveRow = row;
            grid.Rows[row.Index].Selected = true;
            // With the default title, rows are WareHouseBillInfo and get the plain menu. With any
            // other title, rows are read as WareHouseBillDetailInfo, and details of a sales-out
            // bill get contextMenuSale, which adds the sales-order item. The two enum types are
            // compared as ints, so both must give 销售出库 the same number.
            if (this.Text == "出入库单据查询")
            {
                contextMenuStrip2.Show(grid, point);
            }
            else
            {
                WareHouseBillDetailInfo billDetail = row.ListObject as WareHouseBillDetailInfo;
                if ((int)billDetail.ParentWareHouseBill.BillType == (int)EnumReceiptType.销售出库)
                {
                    contextMenuSale.Show(grid, point);
                }
                else
                {
                    contextMenuStrip2.Show(grid, point);
                }

            }
        }

        #region 选择对话框接口
        public void SetForSelectDialog(BillType type)
        {
            // Switches to picker mode: double-click stops opening bills, the bill type is fixed
            // and its combo disabled, and the toolbar is hidden.
            this.DoubleClickType = QueryDoubleClickType.None;
            this.billType = type;
            CobBillType.Value = type;
            CobBillType.Enabled = false;
            this.ultraToolbarsManager1.Visible = false;
            // The query runs straight away, without the date check that Query performs.
            CommonUI.Model.WareHouseBillInfo param = GetParam();
            billlist = BillDao.QueryWareHouseBillInfo(param);
            fields = FieldMetaService.LoadFieldsInfo(xmlName);
            DataBinding();
            // Clicking any cell selects the whole row, one row at a time. The first row is
            // preselected, so SelectItem is non-null right after opening unless the query returned
            // nothing.
            grid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
        }

        /// <summary>
        /// Callback raised by both double-click handlers with the grid as sender and null event
        /// args; nothing is raised while it is unset.
        /// </summary>
        public EventHandler DoubleClickGridRow { get; set; }

        public object SelectItem
        {
            get
            {
                // Returns the first selected row's bound object, or null when no row is selected.
                return grid.Selected.Rows.Count > 0 ? grid.Selected.Rows[0].ListObject : null;
            }
        } 
        #endregion
        
        /// <summary>
        /// 选中对话框选中行，并关闭对话框
        /// </summary>
        private void dgvGoods_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Ignores double-clicks on the add-row and on rows with no bound object.
            if (e.Cell.Row.ListObject != null && e.Cell.Row.Index >= 0 && !e.Cell.Row.IsAddRow)
            {
                if (DoubleClickGridRow != null)
                    DoubleClickGridRow(grid, null);
            }
        }

        private void dgvGoods_MouseDoubleClick(object sender, MouseEventArgs e)
        {
           // Hit-tests the pointer and makes the row under it active before any other check.
           Point point = new Point(e.X, e.Y);
            UIElement element = grid.DisplayLayout.UIElement.ElementFromPoint(point);
            if (element == null)
                return;
            UltraGridRow row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));
            if (row == null)
                return;
            grid.ActiveRow = row;
            // Double-clicks on a cell are handled by dgvGoods_DoubleClickCell.
            if (element.GetContext(typeof(UltraGridCell)) != null)
                return;
            // A left double-click on a data row outside any cell raises the same callback as a
            // cell double-click.
            if (e.Button == MouseButtons.Left)
            {
                if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
                {
                    if (DoubleClickGridRow != null)
                        DoubleClickGridRow(grid, null);
                }
            }

        }
        private void SetMinusBill()
        {
        }

        public int CompareTime()
        {
            // Returns 1 and shows the message when the start date is after the end date, otherwise
            // 0. As in Query, an end date of 1753-01-01 disables the check.
            if (DtpEndTime.DateTime != DateTime.Parse("1753-01-01") && this.DtpStartTime.DateTime > this.DtpEndTime.DateTime)
            {
                MessageService.ShowInformation("录单日期开始时间大于结束时间！");
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 根据状态设置gridel颜色
        /// </summary>
        protected void SetGridItemColor()
        {
            // Compares the selected status value's text with 已审核. When the filter is set to
            // audited, no rows are tinted; otherwise each audited row gets a light green
            // background (RGB 200, 238, 200). SelectedItem is dereferenced, so a status must be
            // selected whenever DataBinding runs.
            if (cboBillStatus.SelectedItem.DataValue.ToString() != "已审核")
            {
                if (this.Text == "出入库单据查询")
                {
                    foreach (UltraGridRow row in grid.Rows)
                    {
                        if ((row.ListObject as CommonUI.Model.WareHouseBillInfo).BillStatus == BillStatusType.已审核)
                        {
                            row.Appearance.BackColor = Color.FromArgb(200, 238, 200);

                        }
                    }
                }
                else
                {
                    // Detail rows take their status from ParentWareHouseBill.
                    foreach (UltraGridRow row in grid.Rows)
                    {
                        if ((row.ListObject as CommonUI.Model.WareHouseBillDetailInfo).ParentWareHouseBill.BillStatus == BillStatusType.已审核)
                        {
                            row.Appearance.BackColor = Color.FromArgb(200, 238, 200);

                        }
                    }
                }
            }
        }

        public FlexComboBox GetWareHouseControl()
        {
            // Returns the warehouse filter combo itself, so changes made through it affect the
            // next GetParam.
            return CobStorage;
        }
        public List<object> SelectItemS
        {
            get
            {
                // Builds a new list on every read holding each selected row's bound object; it is
                // empty, not null, when nothing is selected.
                List<object> items = new List<object>();
                foreach (UltraGridRow row in grid.Selected.Rows)
                {
                    items.Add(row.ListObject);
                }
                return items;
            }
        }
    }
}

/*
 * Lists receipt-confirmation bills found by bill code, status, entry-date range, maker and
 * auditor, and can also serve as a row picker for another form. ControlDataBind fills the filters
 * with defaults based on server time. GetParams turns the filters into a
 * SellAffirmBillSearchParams, and Query passes it to the DAO, stores the result in lst, rebinds
 * the grid through DataBind and tints audited rows. The default constructor shows an empty grid
 * and waits for the search button. The parameterized constructor copies the caller's filters,
 * locks them and queries at once. SetForSelectDialog switches to picker mode, where double-clicks
 * raise the DoubleClickGridRow callback and SelectItem/SelectItemS expose the chosen rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using FlexGUI.Controls;
using FlexGUI.Common;
using FlexGUI.Service;
using FlexGUI.Helper;
using FlexGUI.Interface;

using CommonUI;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Helper;
using CommonUI.BaseForm;
using CommonUI.Model;

using SaleManage.DAO;
using SaleManage.Model;

namespace SaleManage.Forms
{
    [Auth(FunctionKey = "DD8A2C5D-1AFC-4392-A7A4-5DE359BC6F7F", FunctionSummary = "收货确认查询", FunctionDesc = "收货确认查询")]
    public class SellAffirmBillSearchForm : BaseQueryForm, ISelectServiceDialog
    {
        /// <summary>
        /// The current query result, replaced by each query and read by DataBind; it can hold null
        /// straight after a DAO call.
        /// </summary>
        private List<SellAffirmBillInfo> lst = new List<SellAffirmBillInfo>();
        /// <summary>
        /// Column metadata from SellAffirmBillSearch.xml; it must be loaded before the first
        /// DataBind, which passes it to both the binding list and the column styling.
        /// </summary>
        private List<FieldMetaInfo> fields = new List<FieldMetaInfo>();
        /// <summary>
        /// With OpenReceipt, grid_DoubleClickRow opens the bill; SetForSelectDialog switches this
        /// to None for picker mode.
        /// </summary>
        QueryDoubleClickType DoubleClickType = QueryDoubleClickType.OpenReceipt;

        #region 构造
        public SellAffirmBillSearchForm()
        {
            InitializeComponent();
            //下拉框不可编辑
            CboBillStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            // Runs before any filter is read, so the date pickers already hold the default range
            // when a query is built.
            ControlDataBind();

            GridFormater.SetGridDefaultStyle(grid);
            fields = FieldMetaService.LoadFieldsInfo("SellAffirmBillSearch.xml");
            GridFormater.SetFilterUI(grid);

            // Binds the still-empty list, so the grid has its columns before the user runs the
            // first search.
            DataBind();
        }

        /// <summary>
        /// 带有参数的构造函数
        /// </summary>
        public SellAffirmBillSearchForm(SellAffirmBillSearchParams param)
        {
            InitializeComponent();
            //下拉框不可编辑
            CboBillStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            ControlDataBind();

            //控件赋值，进行查询
            GridFormater.SetGridDefaultStyle(grid);
            fields = FieldMetaService.LoadFieldsInfo("SellAffirmBillSearch.xml");
            GridFormater.SetFilterUI(grid);

            // The dates are assigned after ControlDataBind, so the caller's range overrides the
            // default one-month range.
            DtpStartTime.DateTime = param.BenginDateTime;
            DtpEndTime.DateTime = param.EndDateTime;
            // The picker holds the ID as text; GetParams turns it back into a number with
            // SysConvert.TryToInt64.
            RqtPrincipal.Value = param.PrincipalID.ToString();
            RqtPrincipal.Text = param.PrincipalName;

            // The status is matched by the enum's text in the combo's value list. If no entry
            // matches, the selection index comes from FindString's not-found result.
            CboBillStatus.SelectedIndex = CboBillStatus.Items.ValueList.FindString(param.BillStatus.ToString());

            //查询按钮不显示
            this.BtnSearch.Visible = false;
            // In this mode the form runs one fixed query from the caller's parameters, with the
            // search button hidden and the filters locked.
            SetControlReadOnly();

            // The query runs inside the constructor, so the grid is filled before the form is
            // shown.
            Query();
        }

        /// <summary>
        /// Locks every visible filter input and sets the inherited disable flag; RqtBusinessMan is
        /// hidden by the designer and is left as is.
        /// </summary>
        private void SetControlReadOnly()
        { 
            this.disable = true;
            this.TxtBillCode.ReadOnly = true;
            this.CboBillStatus.ReadOnly = true;
            this.DtpStartTime.ReadOnly = true;
            this.DtpEndTime.ReadOnly = true;
            this.RqtPrincipal.ReadOnly = true;
            this.RqtAuditby.ReadOnly = true;
        }


        /// <summary>
        /// DataBind
        /// </summary>
        private void DataBind()
        {
            // Query can assign the DAO result to lst, so a null result is replaced with an empty
            // list before binding.
            if (lst == null)
            {
                lst = new List<SellAffirmBillInfo>();
            }
            // The grid binds to a new BindingList over the current list, so reassigning lst needs
            // another DataBind before the grid shows it.
            BindingObjects<SellAffirmBillInfo> bo = new BindingObjects<SellAffirmBillInfo>(new BindingList<SellAffirmBillInfo>(lst), fields);
            grid.DataSource = bo;
            // Column styling is reapplied after each data source assignment, using the same field
            // metadata as the binding.
            GridFormater.ChangeColumnStyle(grid, fields);
        }
        /// <summary>
        /// 控件绑定数据
        /// </summary>
        private void ControlDataBind()
        {
            // The three user pickers are set up by the same call; RqtBusinessMan is prepared even
            // though it is hidden.
            SetUserSelector(this.RqtBusinessMan);
            SetUserSelector(this.RqtPrincipal);
            SetUserSelector(this.RqtAuditby);
            // GetParams casts this combo's Value to BillStatusType, so its items must carry that
            // enum as their value.
            BindingBillStatus(this.CboBillStatus);
            DateTime beginTime, endTime;
            // Both ends come from server time, not the local clock. The default range runs from
            // one month before today's midnight to 23:59:59 today.
            beginTime = PublicDAO.GetSvcTime().Date.AddMonths(-1);
            // Example: server time 2024-03-05 14:20 gives a begin of 2024-02-05 00:00:00 and an
            // end of 2024-03-05 23:59:59; the server is asked twice, once for each end.
            endTime = PublicDAO.GetSvcTime().Date.AddDays(1).AddSeconds(-1);
            DtpStartTime.Value = beginTime;
            DtpEndTime.Value = endTime;
        }
        /// <summary>
        /// 双击行回调
        /// </summary>
        EventHandler bv;
        /// <summary>
        /// 初始化查询用类
        /// </summary>
        private SellAffirmBillSearchParams GetParams()
        {
            // The start date is cut to midnight, so the time of day left in DtpStartTime never
            // narrows the search.
            SellAffirmBillSearchParams param = new SellAffirmBillSearchParams();
            param.BillCode = TxtBillCode.Text;
            // RqtBusinessMan is hidden in the designer, so this carries whatever value that picker
            // last held.
            param.BusinessManID =SysConvert.TryToInt64(RqtBusinessMan.Value);
            param.BenginDateTime = DtpStartTime.DateTime.Date;
            // An end date equal to 1753-01-01 is treated as unbounded and replaced by 2100-01-01.
            // Otherwise the end is pushed to the last second of the chosen day, e.g. 2024-03-05
            // becomes 2024-03-05 23:59:59, so bills entered that day are included.
            param.EndDateTime = DtpEndTime.DateTime.Date == new DateTime(1753, 1, 1) ? new DateTime(2100, 1, 1) : DtpEndTime.DateTime.Date.AddDays(1).AddSeconds(-1);
            param.PrincipalID = SysConvert.TryToInt64(RqtPrincipal.Value);
            param.AuditID =SysConvert.TryToInt64( RqtAuditby.Value);
            // The unboxing cast needs the selected item's value to be a boxed BillStatusType; a
            // null value throws here.
            param.BillStatus = (BillStatusType)CboBillStatus.Value;
            return param;
        }

        /// <summary>
        /// 根据业务要求设置单据颜色
        /// </summary>
        private void SetGridItemColor()
        {
            // Only top-level rows are visited, which is the whole list since the grid is bound to
            // a flat list of bills.
            foreach (UltraGridRow row in this.grid.Rows)
            {
                SellAffirmBillInfo sellAffirmBill = row.ListObject as SellAffirmBillInfo;
               
               // This compares against the display text of the status, so renaming that text stops
               // the highlight. A row whose ListObject is not a SellAffirmBillInfo would make
               // sellAffirmBill null here.
               if (sellAffirmBill.StatusDesc == "已审核")
                {
                    // Audited bills get a pale green background; other rows keep the grid's
                    // default appearance.
                    row.Appearance.BackColor = Color.FromArgb(200, 238, 200);
                }
             
            }
        }

        /// <summary>
        /// Reads ActiveRow, which grid_MouseDown set to the right-clicked row before showing the
        /// menu.
        /// </summary>
        private void 查看单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            long id = ((grid.ActiveRow.ListObject) as SellAffirmBillInfo).ObjectID;
            // Opens the bill by its ObjectID under the receipt-confirmation receipt type.
            BillShowHelper.ShowBill(CommonUI.Model.EnumReceiptType.收货确认, id);
        }

        private void grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // In select-dialog mode the double-click is left to DoubleClickGridRow, so no bill is
            // opened here.
            if (e.Row.ListObject == null || DoubleClickType == QueryDoubleClickType.None)
                return;

            // This reads ActiveRow, not e.Row. The two agree when a double-click activates the
            // row, which grid_MouseDoubleClick also ensures.
            long id = ((grid.ActiveRow.ListObject) as SellAffirmBillInfo).ObjectID;
            BillShowHelper.ShowBill(CommonUI.Model.EnumReceiptType.收货确认, id);
        }

        /// <summary>
        /// Maps the right-click position to a grid UI element and then to the row that contains it.
        /// </summary>
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
           
            if (e.Button == MouseButtons.Right)
            {
                Point p = new Point(e.X, e.Y);
                // The handler is attached to the grid, so e.X and e.Y are already grid
                // coordinates, as ElementFromPoint expects.
                UIElement myuiElement = grid.DisplayLayout.UIElement.ElementFromPoint(p);
                if (myuiElement == null)
                    return;
                UltraGridRow myRow = (UltraGridRow)(myuiElement).GetContext(typeof(UltraGridRow));
                // This skips headers, the add-row and empty rows, so the context menu only opens
                // for a real bill.
                if (myRow != null && myRow.ListObject != null && myRow.Index >= 0 && myRow.IsAddRow == false)
                {
                    // Selection is cleared and the row is made active, so the menu item, which
                    // reads ActiveRow, acts on the row that was right-clicked.
                    grid.Selected.Rows.Clear();
                    grid.ActiveRow = myRow;
                    grid.Rows[myRow.Index].Selected = true;
                    // The menu opens at the click point, relative to the grid.
                    contextMenuStrip1.Show(grid, p); //打开菜单  
                }
            }
        }

        #endregion

        #region BtnSearch_Click
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            Query();
        }
        #endregion

        #region query
        /// <summary>
        /// query
        /// </summary>
        private void Query()
        {
            // The start/end check is skipped when the end date is 1753-01-01, matching the
            // unbounded case in GetParams, so any start date passes.
            if (DtpEndTime.DateTime != new DateTime(1753, 1, 1) && DtpStartTime.DateTime > DtpEndTime.DateTime)
            {
                MessageService.ShowInformation("录单日期开始时间大于结束时间！");
                return;
            }
            //显示状态栏
            StatusBarService.ShowStatusProcessBar("正在查询数据...");
            // The validation above returns before this point, so on that path no status bar or
            // wait cursor needs to be reset.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                SellAffirmBillSearchParams param = GetParams();
                // The result is not null-checked here; DataBind replaces a null list with an empty
                // one.
                lst =SellAffrimBillDAO.QuerySellAffrimBill(param);
                DataBind();
                // Rows are tinted only when the status filter shows all bills. Under any narrower
                // filter the grid stays uncoloured, even if the rows are audited.
                if (CboBillStatus.Text == "全部")
                    SetGridItemColor();
            }
            catch
                (Exception)
            {
                // The exception is rethrown unchanged. The catch only exists so the finally block
                // restores the cursor and status bar.
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the cursor and status bar never stay in the
                // busy state.
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
        }
        #endregion

        

        #region ISelectServiceDialog
        /// <summary>
        /// 设置一些数据准备
        /// </summary>
        public void SetForSelectDialog(string keyword)
        {
            // This is the dialog mode: opening bills is disabled and the toolbar hidden, so a
            // double-click can only pick a row.
            DoubleClickType = QueryDoubleClickType.None;
            ultraToolbarsManager1.Visible = false;
            // This keeps the time of day, unlike the midnight-based default, and GetParams later
            // truncates it to a date anyway.
            DtpStartTime.Value = PublicDAO.GetSvcTime().AddMonths(-1);

            // The grid is bound to the current list before the query, so it is never left without
            // a data source while loading.
            DataBind();
            //显示状态栏
            StatusBarService.ShowStatusProcessBar("正在查询数据...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Same query steps as Query, without its start/end date check.
                SellAffirmBillSearchParams param = GetParams();
                lst =SellAffrimBillDAO.QuerySellAffrimBill(param);
                DataBind();
                if (CboBillStatus.Text == "全部")
                    SetGridItemColor();
            }
            catch
                (Exception)
            {
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }

            // Single row select means SelectItem and SelectItemS return at most one row here. The
            // first row is preselected so the dialog has a choice even if the user never clicks.
            this.grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            // A click on any cell selects the whole row, which is what SelectItem reads.
            this.grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect; 
            if (this.grid.Rows.Count > 0)
                this.grid.Rows[0].Selected = true;
        }

        /// <summary>
        /// The caller's callback, stored in bv. grid_DoubleClickCell and grid_MouseDoubleClick
        /// raise it with the grid as sender and null event args, whatever DoubleClickType is.
        /// </summary>
        public EventHandler DoubleClickGridRow
        {
            get { return bv; }
            set { bv = value; }
        }


        public object SelectItem
        {
            // This gives the first selected row's object, or null when none is selected.
            get { return grid.Selected.Rows.Count > 0 ? grid.Selected.Rows[0].ListObject : null; }
        }

        #endregion

        // 按下左右键，不触发Dobule事件。所以用单元格级事件里触发
        private void grid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            //主要为了不是表头
            if (e.Cell.Row.ListObject != null && e.Cell.Row.Index >= 0 && e.Cell.Row.IsAddRow == false)
            {
                // The callback fires in both modes, so outside picker mode a double-click on a row
                // can open the bill and also raise this callback when one is set.
                if ((DoubleClickGridRow != null))
                    DoubleClickGridRow(grid, null);
            }
        }

        // 按下左右键，不触发Dobule事件。使用鼠标双击事件
        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Catches double-clicks that land on a row but not on a cell, such as the row
            // selector, which grid_DoubleClickCell never sees.
            Point p = new Point(e.X, e.Y);
            UIElement myuiElement = grid.DisplayLayout.UIElement.ElementFromPoint(p);

            if (myuiElement == null)
                return;

            // GetContext walks up from the clicked element to its row; it is null for headers and
            // empty space.
            UltraGridRow myRow = (UltraGridRow)(myuiElement).GetContext(typeof(UltraGridRow));

            if (myRow == null)
                return;

            //激活该行,用于移动光标键导致的双击事件不触发
            grid.ActiveRow = myRow;
            // Double-clicks on a cell are handled by grid_DoubleClickCell.
            if (myuiElement.GetContext(typeof(UltraGridCell)) != null)
                return;

            // Only the left button counts; right-button double-clicks are ignored here.
            if (e.Button == MouseButtons.Left)
            {

                if (myRow.ListObject != null && myRow.Index >= 0 && myRow.IsAddRow == false)
                {
                    if ((DoubleClickGridRow != null))
                        DoubleClickGridRow(grid, null);
                }
            }
        }

        public List<object> SelectItemS
        {
            get
            {
                // This local hides the field lst. If nothing is selected the property returns
                // null, not an empty list.
                List<object> lst = new List<object>();

                if (grid.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in grid.Selected.Rows)
                    {
                        // Objects are added in the order of grid.Selected.Rows; in picker mode
                        // single select keeps this to one row.
                        lst.Add(row.ListObject);
                    }

                    return lst;
                }
                return null;

            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Holds contextMenuStrip1, so disposing the container also disposes the menu.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container only on an explicit dispose, then lets the base form release its
        /// own parts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Here the grid's mouse-down, double-click, row double-click and cell
        /// double-click events are wired, along with the search button and the context-menu item.
        /// flexPanel1, grid, splitContainer1 and ultraToolbarsManager1 are not declared here and
        /// come from the base form.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SellAffirmBillSearchForm));
            this.RqtBusinessMan = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.TxtBillCode = new FlexGUI.Controls.FlexTextBox();
            this.CboBillStatus = new FlexGUI.Controls.FlexComboBox();
            this.LblBillStatus = new FlexGUI.Controls.FlexLabel();
            this.LblPrincipal = new FlexGUI.Controls.FlexLabel();
            this.LblBusinessMan = new FlexGUI.Controls.FlexLabel();
            this.LblBillCode = new FlexGUI.Controls.FlexLabel();
            this.RqtPrincipal = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.RqtAuditby = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.BtnSearch = new FlexGUI.Controls.FlexButton();
            this.DtpEndTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.DtpStartTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.LblTime = new FlexGUI.Controls.FlexLabel();
            this.LblTo = new FlexGUI.Controls.FlexLabel();
            this.LblAuditby = new FlexGUI.Controls.FlexLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看单据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtBusinessMan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboBillStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtPrincipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtAuditby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpStartTime)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexPanel1
            // 
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.RqtBusinessMan);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtBillCode);
            this.flexPanel1.ClientArea.Controls.Add(this.CboBillStatus);
            this.flexPanel1.ClientArea.Controls.Add(this.LblBillStatus);
            this.flexPanel1.ClientArea.Controls.Add(this.LblPrincipal);
            this.flexPanel1.ClientArea.Controls.Add(this.LblBusinessMan);
            this.flexPanel1.ClientArea.Controls.Add(this.LblBillCode);
            this.flexPanel1.ClientArea.Controls.Add(this.RqtPrincipal);
            this.flexPanel1.ClientArea.Controls.Add(this.RqtAuditby);
            this.flexPanel1.ClientArea.Controls.Add(this.BtnSearch);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpEndTime);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpStartTime);
            this.flexPanel1.ClientArea.Controls.Add(this.LblTime);
            this.flexPanel1.ClientArea.Controls.Add(this.LblTo);
            this.flexPanel1.ClientArea.Controls.Add(this.LblAuditby);
            this.flexPanel1.Size = new System.Drawing.Size(881, 79);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(881, 453);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
            this.grid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_DoubleClickRow);
            this.grid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.grid_DoubleClickCell);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(881, 536);
            this.splitContainer1.SplitterDistance = 79;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingBottom = 3;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingLeft = 3;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingRight = 3;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingTop = 3;
            // 
            // RqtBusinessMan
            // 
            this.RqtBusinessMan.BindEvents = null;
            this.RqtBusinessMan.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.RqtBusinessMan.Location = new System.Drawing.Point(727, 48);
            this.RqtBusinessMan.Name = "RqtBusinessMan";
            this.RqtBusinessMan.ReadOnly = false;
            this.RqtBusinessMan.Required = false;
            this.RqtBusinessMan.Size = new System.Drawing.Size(142, 22);
            this.RqtBusinessMan.TabIndex = 99;
            this.RqtBusinessMan.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqtBusinessMan.Value = null;
            this.RqtBusinessMan.Visible = false;
            // 
            // TxtBillCode
            // 
            this.TxtBillCode.BindEvents = null;
            this.TxtBillCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtBillCode.Location = new System.Drawing.Point(81, 15);
            this.TxtBillCode.Name = "TxtBillCode";
            this.TxtBillCode.Required = false;
            this.TxtBillCode.Size = new System.Drawing.Size(141, 21);
            this.TxtBillCode.TabIndex = 98;
            this.TxtBillCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // CboBillStatus
            // 
            this.CboBillStatus.BindEvents = null;
            this.CboBillStatus.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.CboBillStatus.Location = new System.Drawing.Point(318, 15);
            this.CboBillStatus.Name = "CboBillStatus";
            this.CboBillStatus.Size = new System.Drawing.Size(138, 21);
            this.CboBillStatus.TabIndex = 97;
            this.CboBillStatus.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblBillStatus
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.LblBillStatus.Appearance = appearance1;
            this.LblBillStatus.AutoSize = true;
            this.LblBillStatus.BindEvents = null;
            this.LblBillStatus.Location = new System.Drawing.Point(251, 17);
            this.LblBillStatus.Name = "LblBillStatus";
            this.LblBillStatus.Size = new System.Drawing.Size(66, 16);
            this.LblBillStatus.TabIndex = 96;
            this.LblBillStatus.Text = "单据状态：";
            // 
            // LblPrincipal
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.LblPrincipal.Appearance = appearance2;
            this.LblPrincipal.AutoSize = true;
            this.LblPrincipal.BindEvents = null;
            this.LblPrincipal.Location = new System.Drawing.Point(13, 44);
            this.LblPrincipal.Name = "LblPrincipal";
            this.LblPrincipal.Size = new System.Drawing.Size(66, 16);
            this.LblPrincipal.TabIndex = 95;
            this.LblPrincipal.Text = "制 单 人：";
            // 
            // LblBusinessMan
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.LblBusinessMan.Appearance = appearance3;
            this.LblBusinessMan.AutoSize = true;
            this.LblBusinessMan.BindEvents = null;
            this.LblBusinessMan.Location = new System.Drawing.Point(655, 54);
            this.LblBusinessMan.Name = "LblBusinessMan";
            this.LblBusinessMan.Size = new System.Drawing.Size(66, 16);
            this.LblBusinessMan.TabIndex = 94;
            this.LblBusinessMan.Text = "业 务 员：";
            this.LblBusinessMan.Visible = false;
            // 
            // LblBillCode
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.LblBillCode.Appearance = appearance4;
            this.LblBillCode.AutoSize = true;
            this.LblBillCode.BindEvents = null;
            this.LblBillCode.Location = new System.Drawing.Point(13, 17);
            this.LblBillCode.Name = "LblBillCode";
            this.LblBillCode.Size = new System.Drawing.Size(66, 16);
            this.LblBillCode.TabIndex = 93;
            this.LblBillCode.Text = "单据编码：";
            // 
            // RqtPrincipal
            // 
            this.RqtPrincipal.BindEvents = null;
            this.RqtPrincipal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.RqtPrincipal.Location = new System.Drawing.Point(80, 41);
            this.RqtPrincipal.Name = "RqtPrincipal";
            this.RqtPrincipal.ReadOnly = false;
            this.RqtPrincipal.Required = false;
            this.RqtPrincipal.Size = new System.Drawing.Size(142, 22);
            this.RqtPrincipal.TabIndex = 92;
            this.RqtPrincipal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqtPrincipal.Value = null;
            // 
            // RqtAuditby
            // 
            this.RqtAuditby.BindEvents = null;
            this.RqtAuditby.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.RqtAuditby.Location = new System.Drawing.Point(318, 41);
            this.RqtAuditby.Name = "RqtAuditby";
            this.RqtAuditby.ReadOnly = false;
            this.RqtAuditby.Required = false;
            this.RqtAuditby.Size = new System.Drawing.Size(142, 22);
            this.RqtAuditby.TabIndex = 91;
            this.RqtAuditby.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqtAuditby.Value = null;
            // 
            // BtnSearch
            // 
            this.BtnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            this.BtnSearch.Appearance = appearance5;
            this.BtnSearch.BindEvents = null;
            this.BtnSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.BtnSearch.Location = new System.Drawing.Point(556, 41);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.ShowFocusRect = false;
            this.BtnSearch.Size = new System.Drawing.Size(75, 23);
            this.BtnSearch.TabIndex = 90;
            this.BtnSearch.Text = "查    询";
            this.BtnSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // DtpEndTime
            // 
            this.DtpEndTime.BindEvents = null;
            this.DtpEndTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.DtpEndTime.Location = new System.Drawing.Point(720, 15);
            this.DtpEndTime.Name = "DtpEndTime";
            this.DtpEndTime.Size = new System.Drawing.Size(138, 21);
            this.DtpEndTime.TabIndex = 89;
            this.DtpEndTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DtpStartTime
            // 
            this.DtpStartTime.BindEvents = null;
            this.DtpStartTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.DtpStartTime.Location = new System.Drawing.Point(556, 15);
            this.DtpStartTime.Name = "DtpStartTime";
            this.DtpStartTime.Size = new System.Drawing.Size(138, 21);
            this.DtpStartTime.TabIndex = 88;
            this.DtpStartTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblTime
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.LblTime.Appearance = appearance6;
            this.LblTime.AutoSize = true;
            this.LblTime.BindEvents = null;
            this.LblTime.Location = new System.Drawing.Point(490, 17);
            this.LblTime.Name = "LblTime";
            this.LblTime.Size = new System.Drawing.Size(54, 16);
            this.LblTime.TabIndex = 87;
            this.LblTime.Text = "录单日期";
            // 
            // LblTo
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.LblTo.Appearance = appearance7;
            this.LblTo.AutoSize = true;
            this.LblTo.BindEvents = null;
            this.LblTo.Location = new System.Drawing.Point(699, 18);
            this.LblTo.Name = "LblTo";
            this.LblTo.Size = new System.Drawing.Size(17, 14);
            this.LblTo.TabIndex = 86;
            this.LblTo.Text = "--";
            // 
            // LblAuditby
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.LblAuditby.Appearance = appearance8;
            this.LblAuditby.AutoSize = true;
            this.LblAuditby.BindEvents = null;
            this.LblAuditby.Location = new System.Drawing.Point(251, 44);
            this.LblAuditby.Name = "LblAuditby";
            this.LblAuditby.Size = new System.Drawing.Size(66, 16);
            this.LblAuditby.TabIndex = 85;
            this.LblAuditby.Text = "审 核 人：";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看单据ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // 查看单据ToolStripMenuItem
            // 
            this.查看单据ToolStripMenuItem.Name = "查看单据ToolStripMenuItem";
            this.查看单据ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.查看单据ToolStripMenuItem.Text = "查看单据";
            this.查看单据ToolStripMenuItem.Click += new System.EventHandler(this.查看单据ToolStripMenuItem_Click);
            // 
            // SellAffirmBillSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(881, 565);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SellAffirmBillSearchForm";
            this.Text = "收货确认单查询";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtBusinessMan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboBillStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtPrincipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtAuditby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpStartTime)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hidden with its label, yet still read by GetParams for the business-man filter.
        /// </summary>
        private FlexGUI.Controls.ReferenceQueryTextBox RqtBusinessMan;
        private FlexGUI.Controls.FlexTextBox TxtBillCode;
        /// <summary>
        /// Set to drop-down-list style in both constructors, so only listed statuses can be chosen.
        /// </summary>
        private FlexGUI.Controls.FlexComboBox CboBillStatus;
        private FlexGUI.Controls.FlexLabel LblBillStatus;
        private FlexGUI.Controls.FlexLabel LblPrincipal;
        private FlexGUI.Controls.FlexLabel LblBusinessMan;
        private FlexGUI.Controls.FlexLabel LblBillCode;
        private FlexGUI.Controls.ReferenceQueryTextBox RqtPrincipal;
        private FlexGUI.Controls.ReferenceQueryTextBox RqtAuditby;
        private FlexGUI.Controls.FlexButton BtnSearch;
        /// <summary>
        /// GetParams treats a date of 1753-01-01 here as an open end and Query skips its date-order
        /// check for it.
        /// </summary>
        private FlexGUI.Controls.FlexDateTimePicker DtpEndTime;
        private FlexGUI.Controls.FlexDateTimePicker DtpStartTime;
        private FlexGUI.Controls.FlexLabel LblTime;
        private FlexGUI.Controls.FlexLabel LblTo;
        private FlexGUI.Controls.FlexLabel LblAuditby;
        /// <summary>
        /// Shown only by grid_MouseDown, for real bill rows.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 查看单据ToolStripMenuItem;

        #endregion
    }
}

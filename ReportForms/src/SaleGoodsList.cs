/*
 * Lists goods ranked by sales for a chosen customer, warehouse and date range, and lets the user
 * open the audited sales order details for a ranked item. The constructor fills the warehouse
 * list, loads the grid's column metadata and binds the grid to an empty list. The calculate button
 * checks the dates, fetches the rows and binds the grid again. The customer box is filled through
 * a select service, either on Return or from its button, and Tag keeps the chosen name for the
 * leave handler to restore. Each successful query stores its customer and dates in fields, and
 * both drill-down handlers pass those values, not the current controls, to the detail search.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using FlexGUI.Common;
using FlexGUI.Helper;
using FlexGUI.Controls;
using CommonUI.Model;
using CommonUI.BaseForm;
using CommonUI.Authorization;
using Infragistics.Win.UltraWinGrid;

namespace Report.Forms
{
    /// <summary>
    /// Access to the form goes through the authorization attribute, under this function key and
    /// summary.
    /// </summary>
    [AuthAttribute(FunctionKey = "B9CBF554-2108-461A-8865-6A9290B07895", FunctionSummary = "商品销售排行查询", FunctionDesc = "商品销售排行查询")]
    public class SaleGoodsList : BaseQueryForm
    {
        private FlexLabel flexLabel1;
        private FlexButton BtnCal;
        private FlexDateTimePicker DtpBeginTime;
        private FlexDateTimePicker DtpEndTime;
        private FlexLabel flexLabel5;
        private FlexLabel flexLabel4;
        private FlexComboBox flexComboBox1;
        private ReferenceQueryTextBox RqTxtContact;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the rows shown in the grid. Each query replaces the whole list, and the grid sees
        /// the new list only after DataBinding wraps it again.
        /// </summary>
        private List<Report.Model.DataSaleGoodsList> lst = new List<Report.Model.DataSaleGoodsList>();
        /// <summary>
        /// Column metadata, loaded once in the constructor. DataBinding uses it both for the
        /// binding wrapper and for the column styles, so it has to be loaded before the first
        /// DataBinding call.
        /// </summary>
        private List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Created on the first Return or button click and then reused. If the add-in cannot be
        /// created it stays null, and picking a customer then does nothing.
        /// </summary>
        private FlexGUI.Interface.ISelectService selectService = null;

        /// <summary>
        /// 当前报表数据所用的客户与日期。
        /// </summary>
        private long queryContactId;
        /// <summary>
        /// Starts empty, so a name is always present even before any query is run.
        /// </summary>
        private string queryContactName = "";
        private DateTime queryBeginTime;
        private DateTime queryEndTime;

        private FlexComboBox CobWareHouse;
        private FlexLabel flexLabel3;
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// The context menu's single item, which opens the order detail search for the active grid
        /// row.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 查看销售订单;
        public SaleGoodsList()
        {
            InitializeComponent();
            // Dates come from the server clock rather than the local machine, so the default range
            // of the past month agrees with the data's own time stamps.
            this.DtpBeginTime.Value = CommonUI.DAO.PublicDAO.GetSvcTime().AddMonths(-1);
            this.DtpEndTime.Value = CommonUI.DAO.PublicDAO.GetSvcTime();

            // 仓库赋值
            List<WareHouseInfo> lstWareHouse = new List<WareHouseInfo>();
            lstWareHouse = CommonUI.DAO.WareHouseDAO.GetAuthWareHouse(ReportModule._context.CurrentUser);
            // A first entry with no ObjectID stands for all warehouses; its value converts to zero
            // when the query is run, and index 0 selects it by default.
            lstWareHouse.Insert(0, new WareHouseInfo { CName = "全    部" });
            CobWareHouse.DataSource = lstWareHouse;
            CobWareHouse.DisplayMember = "CName";
            CobWareHouse.ValueMember = "ObjectID";
            // Selects the inserted entry at index 0, which stands for all warehouses.
            CobWareHouse.SelectedIndex = 0;

            GridFormater.SetGridDefaultStyle(grid);
            GridFormater.SetFilterUI(grid);
            // This must run before DataBinding below, because binding and column styling both read
            // this metadata.
            fields = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("SaleGoodsList.xml");
            // The grid is bound once at start-up to the empty list so the columns from the field
            // metadata appear before any query is run.
            DataBinding();
            this.RqTxtContact.TextBoxKeyDown += new KeyEventHandler(RqTxtContact_TextBoxKeyDown);
            this.RqTxtContact.Leave += new EventHandler(RqTxtContact_Leave);
        }


        /// <summary>
        /// On leaving, the text is put back to the name of the customer last chosen, so typed text
        /// never stands in for a selection; with no selection the box is cleared.
        /// </summary>
        void RqTxtContact_Leave(object sender, EventArgs e)
        {
            // Text typed by hand leaves Value unset, so an unconfirmed entry is cleared here.
            if (this.RqTxtContact.Value == "" || this.RqTxtContact.Value == null)
            {
                this.RqTxtContact.Text = "";

            }
            else
            {
                // Tag holds the name written by either picker, which sets it together with Value.
                if (this.RqTxtContact.Tag.ToString() != "")
                {
                    this.RqTxtContact.Text = this.RqTxtContact.Tag.ToString();
                }
            }
        }

        /// <summary>
        /// Return searches customers using the typed text as the filter; Back or Delete drops the
        /// whole selection rather than editing one character.
        /// </summary>
        void RqTxtContact_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The service is created on first use and shared with the button handler.
                if (selectService == null) selectService = FlexGUI.Helper.AddinFactory.TryCreateAddin<FlexGUI.Interface.ISelectService>(("ContactSelectService"));
                if (selectService != null)
                {
                    // The select service is set to the customer category by reflection each time,
                    // because the shared instance is typed only as ISelectService.
                    selectService.GetType().GetProperty("ChName").SetValue(selectService, "客户", null);
                    // The typed text is passed as the filter. If no ContactUnitInfo comes back,
                    // the current selection and text are left as they are.
                    var model = selectService.SelectSingleItem(this.RqTxtContact.Text) as ContactUnitInfo;
                    if (model != null)
                    {
                        this.RqTxtContact.Value = model.ObjectID.ToString();
                        this.RqTxtContact.Text = model.UName;
                        this.RqTxtContact.Tag = model.UName;
                    }
                }
            }
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                this.RqTxtContact.Value = null;
                this.RqTxtContact.Text = "";
                this.RqTxtContact.Tag = null;
            }
        }

        /// <summary>
        /// Each call wraps the current lst in a new BindingList, so it must be called again after
        /// lst is replaced. Column styles and the Contains filter default are reapplied with each
        /// new source.
        /// </summary>
        private void DataBinding()
        {
            BindingObjects<Report.Model.DataSaleGoodsList> bindList
                = new BindingObjects<Report.Model.DataSaleGoodsList>(new System.ComponentModel.BindingList<Report.Model.DataSaleGoodsList>(lst), fields);
            grid.DataSource = bindList;
            GridFormater.ChangeColumnStyle(grid, fields);
            GridFormater.SetColDefaultOperation(grid, Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains);
        }
        /// <summary>
        /// Opens the customer selector without a filter, and fills Value, Text and Tag the same way
        /// the Return key does.
        /// </summary>
        private void RqTxtContact_ButtonClick(object sender, EventArgs e)
        {
            if (selectService == null) selectService = FlexGUI.Helper.AddinFactory.TryCreateAddin<FlexGUI.Interface.ISelectService>(("ContactSelectService"));
            if (selectService != null)
            {
                selectService.GetType().GetProperty("ChName").SetValue(selectService, "客户", null);
                var model = selectService.SelectSingleItem() as ContactUnitInfo;
                if (model != null)
                {
                    this.RqTxtContact.Value = model.ObjectID.ToString();
                    this.RqTxtContact.Text = model.UName;
                    this.RqTxtContact.Tag = model.UName;
                }
            }
        }

        private void BtnCal_Click(object sender, EventArgs e)
        {
            // A start later than the end is refused before any query; equal dates are allowed.
            if (SysConvert.TryToDateTime(DtpBeginTime.Value) > SysConvert.TryToDateTime(DtpEndTime.Value))
            {
                FlexGUI.Service.MessageService.ShowWarningOK("您输入的开始时间迟于结束时间，请重新输入！");
            }
            else
            {
                // The list is emptied before the query because the grid's binding list wraps this
                // same list; if the query throws, the grid is left showing nothing rather than
                // stale rows.
                lst.RemoveRange(0, lst.Count);
                // Both IDs go through the same conversion, so an empty customer is handled like
                // the all-warehouses entry.
                long contractUnitId = SysConvert.TryToInt64(this.RqTxtContact.Value);
                long wareHouseId = SysConvert.TryToInt64(CobWareHouse.Value);
                DateTime dtpBeginTime = SysConvert.TryToDateTime(DtpBeginTime.Value);
                DateTime dtpEndTime = SysConvert.TryToDateTime(DtpEndTime.Value);

                // The status bar and wait cursor set here are reset in the finally block, whether
                // the query succeeds or throws.
                FlexGUI.Service.StatusBarService.ShowStatusProcessBar("正在查询销售月报数据...");
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    // This replaces the list reference, so the existing grid binding still points
                    // at the old list, and the data only reaches the grid through the rebinding
                    // that follows.
                    lst = Report.DAO.SaleGoodsListDAO.GetCommodityRank(contractUnitId, wareHouseId, dtpBeginTime, dtpEndTime, ((DataCurrency)CommonUI.Authorization.AuthHelper.currentUser).ObjectID);
                }
                catch
                {
                    // The exception is rethrown unchanged. In that case the assignments after the
                    // try block never run, so the stored query parameters keep their earlier
                    // values.
                    throw;
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    FlexGUI.Service.StatusBarService.CloseStatusProcessBarAndResetText();
                }
                // These are saved only after a successful fetch, so the drill-down handlers open
                // details for the same customer and dates that produced the grid rows. The name is
                // the box text, which the leave handler has already set to the chosen name or
                // cleared.
                queryContactId = contractUnitId;
                queryContactName = this.RqTxtContact.Text;
                queryBeginTime = dtpBeginTime;
                queryEndTime = dtpEndTime;
                if (lst.Count == 0)
                {
                    // Both branches rebind, so an empty result clears the grid in the same way as
                    // a full one.
                    DataBinding();
                }
                else
                    DataBinding();
            }
        }
        /// <summary>
        /// Disposes the designer's component container, which owns the context menu, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleGoodsList));
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.BtnCal = new FlexGUI.Controls.FlexButton();
            this.DtpBeginTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexLabel4 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel5 = new FlexGUI.Controls.FlexLabel();
            this.DtpEndTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexComboBox1 = new FlexGUI.Controls.FlexComboBox();
            this.RqTxtContact = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看销售订单 = new System.Windows.Forms.ToolStripMenuItem();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.CobWareHouse = new FlexGUI.Controls.FlexComboBox();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpBeginTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtContact)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CobWareHouse)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1
            // 
            this.flexPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.RqTxtContact);
            this.flexPanel1.ClientArea.Controls.Add(this.CobWareHouse);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpEndTime);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel5);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpBeginTime);
            this.flexPanel1.ClientArea.Controls.Add(this.BtnCal);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel3);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel4);
            this.flexPanel1.Size = new System.Drawing.Size(983, 66);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(983, 433);
            this.grid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_DoubleClickRow);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 51);
            this.splitContainer1.Size = new System.Drawing.Size(983, 503);
            this.splitContainer1.SplitterDistance = 66;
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
            // flexLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance1;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(22, 29);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 0;
            this.flexLabel1.Text = "客    户：";
            // 
            // BtnCal
            // 
            this.BtnCal.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this.BtnCal.Appearance = appearance2;
            this.BtnCal.BindEvents = null;
            this.BtnCal.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.BtnCal.Location = new System.Drawing.Point(872, 22);
            this.BtnCal.Name = "BtnCal";
            this.BtnCal.ShowFocusRect = false;
            this.BtnCal.Size = new System.Drawing.Size(74, 23);
            this.BtnCal.TabIndex = 22;
            this.BtnCal.Text = "统  计";
            this.BtnCal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCal.Click += new System.EventHandler(this.BtnCal_Click);
            // 
            // DtpBeginTime
            // 
            this.DtpBeginTime.BindEvents = null;
            this.DtpBeginTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.DtpBeginTime.Location = new System.Drawing.Point(480, 24);
            this.DtpBeginTime.Name = "DtpBeginTime";
            this.DtpBeginTime.Size = new System.Drawing.Size(138, 21);
            this.DtpBeginTime.TabIndex = 23;
            this.DtpBeginTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel4
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel4.Appearance = appearance3;
            this.flexLabel4.AutoSize = true;
            this.flexLabel4.BindEvents = null;
            this.flexLabel4.Location = new System.Drawing.Point(418, 29);
            this.flexLabel4.Name = "flexLabel4";
            this.flexLabel4.Size = new System.Drawing.Size(66, 16);
            this.flexLabel4.TabIndex = 24;
            this.flexLabel4.Text = "开始时间：";
            // 
            // flexLabel5
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel5.Appearance = appearance4;
            this.flexLabel5.AutoSize = true;
            this.flexLabel5.BindEvents = null;
            this.flexLabel5.Location = new System.Drawing.Point(626, 29);
            this.flexLabel5.Name = "flexLabel5";
            this.flexLabel5.Size = new System.Drawing.Size(66, 16);
            this.flexLabel5.TabIndex = 25;
            this.flexLabel5.Text = "结束时间：";
            // 
            // DtpEndTime
            // 
            this.DtpEndTime.BindEvents = null;
            this.DtpEndTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.DtpEndTime.Location = new System.Drawing.Point(690, 24);
            this.DtpEndTime.Name = "DtpEndTime";
            this.DtpEndTime.Size = new System.Drawing.Size(138, 21);
            this.DtpEndTime.TabIndex = 26;
            this.DtpEndTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexComboBox1
            // 
            this.flexComboBox1.BindEvents = null;
            this.flexComboBox1.DisplayMember = "Text";
            this.flexComboBox1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.flexComboBox1.Location = new System.Drawing.Point(81, 36);
            this.flexComboBox1.Name = "flexComboBox1";
            this.flexComboBox1.Size = new System.Drawing.Size(121, 21);
            this.flexComboBox1.TabIndex = 24;
            this.flexComboBox1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // RqTxtContact
            // 
            this.RqTxtContact.BindEvents = null;
            this.RqTxtContact.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.RqTxtContact.Location = new System.Drawing.Point(83, 23);
            this.RqTxtContact.Name = "RqTxtContact";
            this.RqTxtContact.ReadOnly = false;
            this.RqTxtContact.Required = false;
            this.RqTxtContact.Size = new System.Drawing.Size(150, 22);
            this.RqTxtContact.TabIndex = 32;
            this.RqTxtContact.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqTxtContact.Value = null;
            this.RqTxtContact.ButtonClick += new System.EventHandler(this.RqTxtContact_ButtonClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看销售订单});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(167, 48);
            // 
            // 查看销售订单
            // 
            this.查看销售订单.Name = "查看销售订单";
            this.查看销售订单.Size = new System.Drawing.Size(166, 22);
            this.查看销售订单.Text = "销售订单明细查询";
            this.查看销售订单.Click += new System.EventHandler(this.查看销售订单_Click);
            // 
            // flexLabel3
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance5;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(239, 29);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(54, 16);
            this.flexLabel3.TabIndex = 2;
            this.flexLabel3.Text = "仓  库：";
            // 
            // CobWareHouse
            // 
            this.CobWareHouse.BindEvents = null;
            this.CobWareHouse.DisplayMember = "Text";
            this.CobWareHouse.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.CobWareHouse.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CobWareHouse.Location = new System.Drawing.Point(290, 24);
            this.CobWareHouse.Name = "CobWareHouse";
            this.CobWareHouse.Size = new System.Drawing.Size(121, 21);
            this.CobWareHouse.TabIndex = 28;
            this.CobWareHouse.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // SaleGoodsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(983, 554);
            this.Controls.Add(this.flexComboBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SaleGoodsList";
            this.Text = "商品销售排行";
            this.Controls.SetChildIndex(this.flexComboBox1, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpBeginTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtContact)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CobWareHouse)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void 查看销售订单_Click(object sender, EventArgs e)
        {
            CommonUI.Model.SellOrderSearchParams par = new CommonUI.Model.SellOrderSearchParams();
            // The active row was set by the mouse-down handler before the menu was shown, so it is
            // the row that was right-clicked.
            par.CommodityID = (grid.ActiveRow.ListObject as Report.Model.DataSaleGoodsList).CommodityID;
            par.CommodityName = (grid.ActiveRow.ListObject as Report.Model.DataSaleGoodsList).CommodityName;

            // The customer of the last query can be empty, in which case the ID is zero and the
            // detail search is opened without a customer.
            par.ContactUnit.ObjectID = queryContactId;
            par.ContactUnit.Name = queryContactName;

            DateTime dBeginDate = queryBeginTime;
            DateTime dEndDate = queryEndTime;

            // The start is cut back to midnight of the stored start date. The time of day from the
            // picker is dropped.
            par.BeginDate = new DateTime(dBeginDate.Year, dBeginDate.Month, dBeginDate.Day, 0, 0, 0);
            // The end is pushed to 23:59:59 so orders placed during the last selected day fall
            // inside the range; the start is cut back to midnight. For example, picking 3 to 5
            // gives 3 00:00:00 through 5 23:59:59.
            par.EndDate = new DateTime(dEndDate.Year, dEndDate.Month, dEndDate.Day, 23, 59, 59);

            // Only audited orders are searched.
            par.Status = CommonUI.Common.BillStatusType.已审核;         

            // The detail search is built from the parameters and opened as a window managed by the
            // module context.
            System.Windows.Forms.Form f = new SaleManage.SaleDetailSearch(par);
            ReportModule._context.ShowMdiWindowEx(f);
        }

        #endregion

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            var point = new System.Drawing.Point(e.X, e.Y);
            // Hit-tests the click point in the grid's coordinates to find the row element under
            // the cursor. Clicks on empty space or on areas outside a row return early.
            Infragistics.Win.UIElement element = grid.DisplayLayout.UIElement.ElementFromPoint(point);
            if (element == null) return;
            UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
            if (row == null) return;
            // The row under the cursor is made active first because the context menu handler reads
            // the active row, not the clicked point.
            grid.ActiveRow = row;
            if (e.Button == MouseButtons.Right)
            {
                // Only real data rows open the menu; group-by, header or add rows have no list
                // object or a negative index and would make the menu handler fail.
                if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
                {
                    grid.Selected.Rows.Clear();
                    // Clears any earlier selection first, so only the clicked row is highlighted
                    // while the menu is open.
                    grid.Rows[row.Index].Selected = true;
                    // The menu opens at the click point, given relative to the grid.
                    contextMenuStrip1.Show(grid, point);
                }
            }
        }

        /// <summary>
        /// Opens the audited sales order details for the double-clicked item, using the customer
        /// and dates of the last query, whose figures the row shows.
        /// </summary>
        private void grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Rows with no data object, such as group-by rows, are ignored.
            if (e.Row.ListObject == null) return;
            CommonUI.Model.SellOrderSearchParams par = new CommonUI.Model.SellOrderSearchParams();
            // The active row is read here, not the row from the event; the mouse-down handler has
            // already made them the same.
            par.CommodityID = (grid.ActiveRow.ListObject as Report.Model.DataSaleGoodsList).CommodityID;
            par.CommodityName = (grid.ActiveRow.ListObject as Report.Model.DataSaleGoodsList).CommodityName;

            par.ContactUnit.ObjectID = queryContactId;
            par.ContactUnit.Name = queryContactName;
            DateTime dBeginDate = queryBeginTime;
            DateTime dEndDate = queryEndTime;

            par.BeginDate = new DateTime(dBeginDate.Year, dBeginDate.Month, dBeginDate.Day, 0, 0, 0);
            // Same date widening as the context menu handler, so both ways of drilling down search
            // the same range.
            par.EndDate = new DateTime(dEndDate.Year, dEndDate.Month, dEndDate.Day, 23, 59, 59);

            par.Status = CommonUI.Common.BillStatusType.已审核;

            System.Windows.Forms.Form f = new SaleManage.SaleDetailSearch(par);
            ReportModule._context.ShowMdiWindowEx(f);
        }
    }
}

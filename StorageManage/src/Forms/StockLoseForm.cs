/*
 * Two Windows Forms screens for storage bills. StockLoseForm sets up the shared in/out bill base
 * form as a write-off slip booked outbound. Its constructors build the designer layout, then hide
 * the company and inbound-storage parts. SomeConfig sets captions, the receipt type, the grid
 * layout file and permission results; IsDisplayCol shows batch and quality columns by flag;
 * DataBinding binds the bill's Details to the grid. MonthBillSearchForm shows a caller-supplied
 * list of month-end linked bills, with the warehouse and date filters preset. Right-clicking or
 * double-clicking a row opens that bill through BillShowHelper, using the row's BillType and
 * ObjectID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

using CommonUI.BaseForm;
using CommonUI.Common;
using CommonUI.Model;
using FlexGUI.Controls;
using FlexGUI.Service;
using FlexGUI.Helper;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using CommonUI.Helper;
using CommonUI.Authorization;
using FlexGUI.Common;

namespace StorageManage.Forms
{
    /// <summary>
    /// The Auth attribute ties the form to a view function key; EditRight and AuditRight each carry
    /// their own key further down.
    /// </summary>
    [Auth(FunctionKey = "9942D149-9003-4b08-BAE5-91A5CDC28736", FunctionSummary = "库房报损查看", FunctionDesc = "库房报损查看")]
    public class StockLoseForm : InOutBillBaseForm
    {
        /// <summary>
        /// Constructor for a new slip; unlike the ObjectID constructor it also turns off delete and
        /// commit.
        /// </summary>
        public StockLoseForm()
            : base()
        {
            this.InitializeComponent();
            this.HideLinkLabel();
            // This turns off the company and inbound-storage parts that InitializeComponent
            // switched on, so it must run after it.
            this.CompanyShow = false;
            this.StoreageInShow = false;
            // Delete and commit start disabled for a new slip.
            this.btnDelEnabled = false;
            this.btnCommitEnabled = false;
            this.RqTxtCompany.Text = "  ";
        }

        /// <summary>
        /// Loads an existing bill by ObjectID and leaves delete and commit as the base form sets
        /// them.
        /// </summary>
        public StockLoseForm(long ObjectID)
            : base(ObjectID)
        {
            this.InitializeComponent();
            this.HideLinkLabel();
            this.CompanyShow = false;
            this.StoreageInShow = false;
            this.RqTxtCompany.Text = "  ";
        }

        /// <summary>
        /// Both branches set Hidden explicitly, so the columns match the current flags whether the
        /// loaded layout had them shown or hidden.
        /// </summary>
        protected override void IsDisplayCol()
        {
            // Batch numbers are shown and chosen from a drop-down only when batch tracking is on.
            if (!BatchFlagBool)
            {
                // The BatchNumber, ProductDateTime, QualityAss, Unit and GoBadDate columns must
                // exist in the layout, or these lookups throw.
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = true;
            }
            else
            {
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = false;
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Style = ColumnStyle.DropDown;
            }
            // Production date, quality, unit and expiry columns appear only with quality tracking.
            if (!QualityFlagBool)
            {
                this.grid.DisplayLayout.Bands[0].Columns["ProductDateTime"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = true;
            }
            else
            {
                this.grid.DisplayLayout.Bands[0].Columns["ProductDateTime"].Hidden = false;
                this.grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = false;
                this.grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = false;
                this.grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = false;
                // Unit becomes a drop-down only in quality mode; with quality tracking off it
                // stays hidden.
                this.grid.DisplayLayout.Bands[0].Columns["Unit"].Style = ColumnStyle.DropDown;
            }
        }

        protected override void SomeConfig()
        {
            //设置可编辑的单据
            this.BillName = "库房报损单";
            this.StorageName = "报损仓库：";
            this.Reason = "报损原因：";

            //设置各种单价
            this.billType = BillType.None;
            // The write-off is identified to the rest of the module by this receipt type, while
            // billType stays None.
            this.receiptType = EnumReceiptType.报损出库;
            this.Xml = "GridStockLose.xml";
            // A write-off is booked as an outbound bill.
            this.inOut = BillInOutType.出库单;

            this.PwareHouseName = "报损仓库";
            this.PbillName = "库房报损单";

            // The base form receives the edit and audit results as they stand when SomeConfig
            // runs, since the getters below check the current user on each read.
            base.AuditRight = this.AuditRight;
            base.EditRight = this.EditRight;
        }

        /// <summary>
        /// 界面加载
        /// </summary>
        protected override void DataBinding()
        {
            // BindingList wraps the Details list, so grid edits, additions and removals act
            // directly on the bill's own detail collection.
            this.grid.DataSource = new BindingObjects<WareHouseBillDetailInfo>(
                new BindingList<WareHouseBillDetailInfo>((this.BindItem as WareHouseBillInfo).Details)
                , fields);

            // Column styling and the default Contains filter run after DataSource is set, because
            // they act on the columns the binding creates.
            GridFormater.ChangeColumnStyle(this.grid, fields);
            GridFormater.SetColDefaultOperation((UltraGrid)this.grid, FilterOperatorDefaultValue.Contains);
        }

        /// <summary>
        /// GetPropertyFuctionKey finds the key by the property name string "EditRight", so renaming
        /// the property without changing that string breaks the lookup.
        /// </summary>
        [Auth(FunctionKey = "41C96632-F10B-4A7F-A67A-8ED2D21CB5B6", FunctionSummary = "库房报损编辑", FunctionDesc = "库房报损编辑")]
        public bool EditRight
        {
            get
            {
                // This is evaluated on every read against the logged-in user and the function key
                // in this property's Auth attribute.
                return AuthHelper.JudgeAuth(StorageManageModule._context.CurrentUser as UserInfo,
                    AuthHelper.GetPropertyFuctionKey<StockLoseForm>("EditRight"));
            }
        }

        [Auth(FunctionKey = "D0E4827D-F50F-4E6E-8B24-57EDFC733D4B", FunctionSummary = "库房报损审核", FunctionDesc = "库房报损审核")]
        public bool AuditRight
        {
            get
            {
                // Same pattern as EditRight with the audit key; a CurrentUser that is not a
                // UserInfo reaches JudgeAuth as null through the as cast.
                return AuthHelper.JudgeAuth(StorageManageModule._context.CurrentUser as UserInfo,
                    AuthHelper.GetPropertyFuctionKey<StockLoseForm>("AuditRight"));
            }
        }

        #region 右键删除明细

        private ContextMenuStrip contextMenuStripDel;
        private ToolStripMenuItem 删除明细;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container that owns contextMenuStripDel, then lets the base form dispose
        /// its own parts.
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
        /// Designer layout: it sizes the grid and split container, builds the one-item delete menu,
        /// and sets CompanyShow and StoreageInShow to true, which the constructors then reset.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockLoseForm));
            this.contextMenuStripDel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除明细 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtChecker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCheckTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtCompany)).BeginInit();
            this.PnlCenter.ClientArea.SuspendLayout();
            this.PnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStripDel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(714, 253);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 86);
            this.splitContainer1.Size = new System.Drawing.Size(714, 479);
            // 
            // contextMenuStripDel
            // 
            this.contextMenuStripDel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除明细});
            this.contextMenuStripDel.Name = "contextMenuStripDel";
            this.contextMenuStripDel.Size = new System.Drawing.Size(119, 26);
            // 
            // 删除明细
            // 
            this.删除明细.Name = "删除明细";
            this.删除明细.Size = new System.Drawing.Size(118, 22);
            this.删除明细.Text = "删除明细";
            // 
            // StockLoseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BillImage = global::StorageManage.Properties.Resources.库存报损单1;
            this.ClientSize = new System.Drawing.Size(714, 565);
            this.CompanyShow = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StockLoseForm";
            this.ShowContact = true;
            this.StoreageInShow = true;
            this.Text = "库房报损单";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtChecker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCheckTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtCompany)).EndInit();
            this.PnlCenter.ClientArea.ResumeLayout(false);
            this.PnlCenter.ClientArea.PerformLayout();
            this.PnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStripDel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

    //月结单据
    public class MonthBillSearchForm : BaseQueryForm
    {
        /// <summary>
        /// The warehouse, start and end times only preset the filter controls; nothing in this form
        /// reloads monthlist when they change.
        /// </summary>
        public MonthBillSearchForm(List<WareHouseInfo> AllHouselist,List<StorageManage.Model.MonthBillInfo> monthlist
            , long WareHouseID, DateTime BeginTime, DateTime EndTime)
        {
            this.InitializeComponent();
            this.CboStorage.DataSource = AllHouselist;
            this.CboStorage.DisplayMember = "CName";
            this.CboStorage.ValueMember = "ObjectID";
            this.CboStorage.SelectedIndex = 0;

            GridFormater.SetGridDefaultStyle(this.grid);
            // Fields must be loaded before DataBinding runs, since both the binding wrapper and
            // the column styling take them.
            fields = FieldMetaService.LoadFieldsInfo("MonthBill.xml");
            GridFormater.SetFilterUI(this.grid);

            // This overrides the index-0 selection above with the caller's warehouse, matched
            // against ObjectID through ValueMember.
            this.CboStorage.Value = WareHouseID;
            this.DtpStartTime.Value = BeginTime;
            this.DtpEndTime.Value = EndTime;
            // The grid shows the caller's list as passed and does not query it again here.
            this.billlist = monthlist;
            DataBinding();
            //添加右键菜单
            this.grid.MouseDown += new MouseEventHandler(this.grid_MouseDown);
        }

        /// <summary>
        /// Hit-tests the grid at the mouse point and uses GetContext to find the row under it; a
        /// right-click then may show the 查看单据 menu.
        /// </summary>
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            Point pt = new Point(e.X, e.Y);
            Infragistics.Win.UIElement tableUIElement = this.grid.DisplayLayout.UIElement.ElementFromPoint(pt);
            if (tableUIElement == null)
                return;
            // This returns when the point is not over a data row, such as a header or empty space.
            UltraGridRow row = (UltraGridRow)tableUIElement.GetContext(typeof(UltraGridRow));
            if (row == null)
            { return; }
            // The row under the cursor becomes active on any button, because BillLook_Click and
            // the double-click handler read ActiveRow rather than the clicked row.
            this.grid.ActiveRow = row;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Only top-level rows with a bound object get the menu, so child-band rows never
                // open a bill.
                if (row.ListObject != null && row.Index >= 0 && this.grid.ActiveRow.ParentRow == null)
                {
                    // A right-click inside an existing multi-selection keeps that selection; a
                    // click outside it makes the clicked row the only selected one.
                    if (!this.grid.Selected.Rows.Contains(row))
                    {
                        this.grid.Selected.Rows.Clear();
                        // Selecting through grid.Rows by index picks the same row, because the
                        // menu is limited to top-level rows.
                        this.grid.Rows[row.Index].Selected = true;
                    }
                    //当前行有单据ID
                    if ((row.ListObject as StorageManage.Model.MonthBillInfo).ObjectID != 0)
                    {
                        // The menu appears only for rows with a non-zero ObjectID, the same rule
                        // the double-click handler applies.
                        this.contextMenuStrip2.Show(this.grid, pt);
                    }
                }
            }
        }
        /// <summary>
        /// Stays null until the constructor loads MonthBill.xml.
        /// </summary>
        private List<FieldMetaInfo> fields = null;

        /// <summary>
        /// The constructor replaces this with the caller's list before binding, so this initial
        /// empty list is never shown.
        /// </summary>
        private List<StorageManage.Model.MonthBillInfo> billlist = new List<StorageManage.Model.MonthBillInfo>();

        /// <summary>
        /// Called once from the constructor; calling it again rebinds the grid to whatever billlist
        /// holds at that time.
        /// </summary>
        private void DataBinding()
        {
            BindingObjects<StorageManage.Model.MonthBillInfo> bindingObj = new BindingObjects<StorageManage.Model.MonthBillInfo>(
                new BindingList<StorageManage.Model.MonthBillInfo>(billlist), fields);

            this.grid.DataSource = bindingObj;

            GridFormater.ChangeColumnStyle(this.grid, fields);
        }

        private void BillLook_Click(object sender, EventArgs e)
        {
            // Relies on ActiveRow, which grid_MouseDown set to the right-clicked row before it
            // showed the menu.
            StorageManage.Model.MonthBillInfo enblt = this.grid.ActiveRow.ListObject as StorageManage.Model.MonthBillInfo;
            // BillType must hold the exact name of an EnumReceiptType member, because Enum.Parse
            // throws on any other text.
            BillShowHelper.ShowBill((EnumReceiptType)Enum.Parse(typeof(EnumReceiptType), enblt.BillType), enblt.ObjectID);
        }

        //双击查看
        private void grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // A row whose ObjectID is 0 opens nothing on double-click.
            if (e.Row.ListObject != null && (this.grid.ActiveRow.ListObject as StorageManage.Model.MonthBillInfo).ObjectID != 0)
            {
                // Reads ActiveRow rather than e.Row; grid_MouseDown has already made the clicked
                // row active.
                StorageManage.Model.MonthBillInfo enblt = this.grid.ActiveRow.ListObject as StorageManage.Model.MonthBillInfo;
                // This needs the same BillType rule as the context menu.
                BillShowHelper.ShowBill((EnumReceiptType)Enum.Parse(typeof(EnumReceiptType), enblt.BillType), enblt.ObjectID);
            }
        }

        #region 初始化菜单

        private FlexLabel LblTo;
        private FlexDateTimePicker DtpEndTime;
        private FlexDateTimePicker DtpStartTime;
        private FlexLabel LblTime;
        private FlexComboBox CboStorage;
        private FlexLabel LblStorage;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem BillLook;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container that owns contextMenuStrip2 before the base form disposes the
        /// rest.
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
        /// Builds the warehouse and date filter controls inside flexPanel1 and fixes the splitter
        /// at 62 pixels. It wires DoubleClickRow and the BillLook Click handler, while the
        /// constructor hooks grid_MouseDown separately.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.LblTo = new FlexGUI.Controls.FlexLabel();
            this.DtpEndTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.DtpStartTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.LblTime = new FlexGUI.Controls.FlexLabel();
            this.CboStorage = new FlexGUI.Controls.FlexComboBox();
            this.LblStorage = new FlexGUI.Controls.FlexLabel();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.BillLook = new System.Windows.Forms.ToolStripMenuItem();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboStorage)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.CboStorage);
            this.flexPanel1.ClientArea.Controls.Add(this.LblStorage);
            this.flexPanel1.ClientArea.Controls.Add(this.LblTo);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpEndTime);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpStartTime);
            this.flexPanel1.ClientArea.Controls.Add(this.LblTime);
            this.flexPanel1.Size = new System.Drawing.Size(714, 62);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(714, 497);
            this.grid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_DoubleClickRow);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(714, 563);
            this.splitContainer1.SplitterDistance = 62;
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
            // LblTo
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.LblTo.Appearance = appearance2;
            this.LblTo.AutoSize = true;
            this.LblTo.BindEvents = null;
            this.LblTo.Location = new System.Drawing.Point(427, 27);
            this.LblTo.Name = "LblTo";
            this.LblTo.Size = new System.Drawing.Size(17, 14);
            this.LblTo.TabIndex = 245;
            this.LblTo.Text = "--";
            // 
            // DtpEndTime
            // 
            this.DtpEndTime.BindEvents = null;
            this.DtpEndTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.DtpEndTime.Location = new System.Drawing.Point(448, 20);
            this.DtpEndTime.Name = "DtpEndTime";
            this.DtpEndTime.Size = new System.Drawing.Size(125, 21);
            this.DtpEndTime.TabIndex = 243;
            this.DtpEndTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DtpStartTime
            // 
            this.DtpStartTime.BindEvents = null;
            this.DtpStartTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.DtpStartTime.Location = new System.Drawing.Point(287, 20);
            this.DtpStartTime.Name = "DtpStartTime";
            this.DtpStartTime.Size = new System.Drawing.Size(133, 21);
            this.DtpStartTime.TabIndex = 242;
            this.DtpStartTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblTime
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.LblTime.Appearance = appearance5;
            this.LblTime.AutoSize = true;
            this.LblTime.BindEvents = null;
            this.LblTime.Location = new System.Drawing.Point(225, 25);
            this.LblTime.Name = "LblTime";
            this.LblTime.Size = new System.Drawing.Size(66, 16);
            this.LblTime.TabIndex = 244;
            this.LblTime.Text = "录单日期：";
            // 
            // CboStorage
            // 
            this.CboStorage.BindEvents = null;
            this.CboStorage.DisplayMember = "Text";
            this.CboStorage.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.CboStorage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CboStorage.Location = new System.Drawing.Point(87, 20);
            this.CboStorage.Name = "CboStorage";
            this.CboStorage.Size = new System.Drawing.Size(123, 21);
            this.CboStorage.TabIndex = 261;
            this.CboStorage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblStorage
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.LblStorage.Appearance = appearance8;
            this.LblStorage.AutoSize = true;
            this.LblStorage.BindEvents = null;
            this.LblStorage.Location = new System.Drawing.Point(25, 25);
            this.LblStorage.Name = "LblStorage";
            this.LblStorage.Size = new System.Drawing.Size(66, 16);
            this.LblStorage.TabIndex = 262;
            this.LblStorage.Text = "查询仓库：";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BillLook});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(125, 26);
            // 
            // BillLook
            // 
            this.BillLook.Name = "BillLook";
            this.BillLook.Size = new System.Drawing.Size(124, 22);
            this.BillLook.Text = "查看单据";
            this.BillLook.Click += new System.EventHandler(this.BillLook_Click);
            // 
            // MonthBillSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 592);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MonthBillSearchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "月结关联单据";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboStorage)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Runs the order-delivery detail search screen: filter controls feed a parameter object, the DAO
 * returns detail rows, and those rows are cleaned and bound to the grid. The field lst holds the
 * current result and is replaced on each query. DataDisplayManage and HideColumn change the items
 * of lst in place and hide grid columns, so both must run before the grid is rebuilt or as part of
 * the rebuild. The constructor binds an empty list once, and the query button repeats the sequence
 * of DataDisplayManage, then DataBind, then optional highlighting. Right-click and double-click on
 * a row open the bill viewer for that row's bill.
 */
using CommonUI.Authorization;
using CommonUI.BaseForm;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Helper;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Service;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SaleManage.DAO;
using SaleManage.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SaleManage.Forms
{
    [AuthAttribute(FunctionKey = "505FA43A-E9DC-49F0-975A-2DC8BA3F7884", FunctionSummary = "订单发货明细查询", FunctionDesc = "订单发货明细查询")]
    public class DeliverBillDetailSearchForm : BaseQueryForm
    {
        /// <summary>
        /// Current query result, which the grid wraps directly; the cleaning methods overwrite
        /// fields on these items, so the values shown differ from what the DAO returned.
        /// </summary>
        private List<DeliverBillDetailInfo> lst = new List<DeliverBillDetailInfo>();

        /// <summary>
        /// Column metadata loaded once in the constructor and reused on every bind for the binding
        /// wrapper and column styles.
        /// </summary>
        private List<FieldMetaInfo> fields = new List<FieldMetaInfo>();

        public DeliverBillDetailSearchForm()
        {
            // Must run first, because every later step reads or changes controls created here.
            InitializeComponent();
            // DropDownList style limits the status combo to list picks.
            this.flexComboBox3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;

            // ControlDataBind fills the warehouse combo and default dates, and it must come before
            // DataBind because HideColumn reads that combo's text and selection.
            ControlDataBind();
            GridFormater.SetGridDefaultStyle(this.grid);
            // Field metadata must be loaded before DataBind, which uses it to build the binding
            // list and set column styles.
            fields = FieldMetaService.LoadFieldsInfo("DeliverBillDetailSearch.xml");
            // The filter UI is set before the first bind, so it is in place when columns first
            // appear.
            GridFormater.SetFilterUI(this.grid);
            // The first bind uses an empty list, which lays out the columns with no rows;
            // HideColumn may already hide columns for the default warehouse.
            DataBind();
        }

        /// <summary>
        /// Rebuilds the grid source from lst each time, so any change to lst needs another call
        /// here to show. A null list is replaced by an empty one so the grid always binds.
        /// </summary>
        private void DataBind()
        {
            if (lst == null)
            {
                lst = new List<DeliverBillDetailInfo>();
            }

            // BindingList built over an IList wraps that list rather than copying it, so the grid
            // rows are the same objects as in lst.
            BindingObjects<DeliverBillDetailInfo> lstInfo = new BindingObjects<DeliverBillDetailInfo>(new System.ComponentModel.BindingList<DeliverBillDetailInfo>(lst), fields);
            this.grid.DataSource = lstInfo;
            // Styles are reapplied after every DataSource change, since a new source rebuilds the
            // band's columns.
            GridFormater.ChangeColumnStyle(this.grid, fields);
            // Runs after binding because it hides columns in the band that binding has just
            // created.
            HideColumn();
        }



        private void ControlDataBind()
        {
            this.SetRouteSelector(referenceQueryTextBox3);
            this.BindingBillStatus(flexComboBox3);
            // Start defaults to the first day of the current server month, built from text; end
            // defaults to 23:59:59 of the server's current date.
            DateTime startTime = SysConvert.TryToDateTime(PublicDAO.GetSvcTime().Year + "-" + PublicDAO.GetSvcTime().Month + "-1");
            DateTime endTime = PublicDAO.GetSvcTime().Date.AddDays(1).AddSeconds(-1);
            // Fills the warehouse combo with warehouses for the current user; HideColumn later
            // reads this combo's DataSource as a List<WareHouseInfo>.
            this.BindingAuthWareHouse(flexComboBox1, SaleManageModule._context.CurrentUser);

            this.SetItemSelector(referenceQueryTextBox4);
            this.flexDateTimePicker1.Value = startTime;
            this.flexDateTimePicker2.Value = endTime;
        }

        /// <summary>
        /// Copies every filter control into a new parameter object; it performs no validation,
        /// because the date-order check happens in flexButton3_Click before this is called.
        /// </summary>
        private DeliverBillSearchParams GetParams()
        {
            DeliverBillSearchParams searchParam = new DeliverBillSearchParams();
            searchParam.BillCode = this.flexTextBox1.Text;
            searchParam.BusinessManID = SysConvert.TryToInt64(referenceQueryTextBox3.Value);
            // Only the date part is kept, so 2024-03-01 14:20 becomes 2024-03-01 00:00 and the
            // whole first day is included.
            searchParam.BenginDateTime = this.flexDateTimePicker1.DateTime.Date;
            // 1753-01-01 is treated as "no end date" and widened to 2100-01-01; otherwise the end
            // is pushed to 23:59:59 of the chosen day so that whole day is included, e.g.
            // 2024-03-05 becomes 2024-03-05 23:59:59.
            searchParam.EndDateTime = this.flexDateTimePicker2.DateTime.Date == new DateTime(1753, 01, 01) ? new DateTime(2100, 01, 01) : this.flexDateTimePicker2.DateTime.Date.AddDays(1).AddSeconds(-1);

            // PrincipalID and AuditID are always 0 because the form has no controls for them.
            searchParam.PrincipalID = 0;
            searchParam.AuditID = 0;
            // The direct cast requires the combo's Value to be a boxed BillStatusType or a boxed
            // value of its underlying integer type.
            searchParam.BillStatus = (BillStatusType)this.flexComboBox3.Value;
            searchParam.CommodityID = SysConvert.TryToInt64(this.referenceQueryTextBox4.Value);
            // Reading SelectedItem assumes the warehouse combo always has a selection.
            searchParam.WareHouseID = SysConvert.TryToInt64(this.flexComboBox1.SelectedItem.DataValue);
            searchParam.CurrentUserID = SaleManageModule._context.CurrentUserID;

            return searchParam;
        }

        /// <summary>
        /// Validates the date order, runs the query, then cleans, binds and highlights the rows;
        /// the status bar and cursor are restored even when the query throws.
        /// </summary>
        private void flexButton3_Click(object sender, EventArgs e)
        {
            // The start-after-end check is skipped when the end picker holds 1753-01-01, matching
            // the open-ended rule in GetParams.
            if ( this.flexDateTimePicker2.DateTime != new System.DateTime(1753, 01, 01) && this.flexDateTimePicker1.DateTime > this.flexDateTimePicker2.DateTime)
            {
                MessageService.ShowInformation("录单日期开始时间大于结束时间！");
                return;
            }
            // Progress text and the wait cursor are shown before the DAO call and are reset in the
            // finally block.
            StatusBarService.ShowStatusProcessBar("正在查询数据...");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                DeliverBillSearchParams para = this.GetParams();
                // The previous list is dropped here, and the new list is what DataDisplayManage,
                // DataBind and HideColumn all work on.
                lst = DeliverBillDetailSearchDAO.QueryAOGAffirmDetailSearchInfo(para);
                // DataDisplayManage must run before DataBind, because it clears batch fields on
                // the list that DataBind then wraps for the grid.
                DataDisplayManage();
                DataBind();
                #region 高亮显示单据
                // Approved rows are highlighted only when the status filter reads "全部"; with a
                // single status chosen every row shares that status, so the colour would tell
                // nothing.
                if (this.flexComboBox3.Text == "全部")///单据状态全部时才高亮为审核单据
                {
                    // Runs after DataBind, so it colours the rows of the new data source.
                    this.SetGridItemColor();
                }
                #endregion
            }
            catch
            {
                throw;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
        }

        /// <summary>
        /// Sets a light-green background on rows whose bill status description is approved; other
        /// rows keep their existing appearance.
        /// </summary>
        private void SetGridItemColor()
        {
            foreach (UltraGridRow item in this.grid.Rows)
            {
                // Matches on the status description text, so a change to that wording stops the
                // highlight.
                if ((item.ListObject as DeliverBillDetailInfo).DeliverBill.StatusDesc == "已审核")
                {
                    //设置浅绿色
                    item.Appearance.BackColor = System.Drawing.Color.FromArgb(200, 238, 200);
                }
            }
        }

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu; other buttons fall through to the grid's
            // default handling.
            if (e.Button == MouseButtons.Right)
            {
                Point point = new Point(e.X, e.Y);
                // Hit-tests the click point within the grid's layout; GetContext walks up the
                // element tree to find the row, and it yields null over headers or empty space.
                var element = grid.DisplayLayout.UIElement.ElementFromPoint(point);
                UltraGridRow row = element == null ? null : (UltraGridRow)element.GetContext(typeof(UltraGridRow));
                // Only real data rows open the menu; the add-row and rows without a bound object
                // are ignored.
                if (row != null && row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
                {
                    // The right-clicked row becomes the only selected and active row, because the
                    // menu handlers read ActiveRow.
                    this.grid.Selected.Rows.Clear();
                    this.grid.ActiveRow = row;
                    this.grid.Rows[row.Index].Selected = true;
                    // The menu is placed at the click point relative to the grid.
                    this.contextMenuStrip1.Show(this.grid, point);
                }
            }
        }

        /// <summary>
        /// Opens the bill through DeliverBill.ObjectID of the active row.
        /// </summary>
        private void 查看单据ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            long id = (this.grid.ActiveRow.ListObject as SaleManage.Model.DeliverBillDetailInfo).DeliverBill.ObjectID;
            BillShowHelper.ShowBill(EnumReceiptType.订单发货, id);
        }

 

        /// <summary>
        /// Hides the five batch and shelf-life columns when no row has BatchFlag 1. If any row is
        /// batch-tracked the columns stay, and rows with BatchFlag 0 get those fields reset to
        /// null, 0 or default DateTime so they show no stale values.
        /// </summary>
        private void DataDisplayManage()
        {
            // Starts as true, so an empty result also hides the batch columns.
            bool isHide = true;
            foreach (DeliverBillDetailInfo item in lst)
            {
                if (item.BatchFlag == 1)
                {
                    isHide = false;
                    break;
                }
            }
            if (isHide)
            {
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["ShelfLifeUnit"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["ShelfLife"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["Invalidate"].Hidden = true;
            }
            else
            {
                // Example: with one batch row and one non-batch row, the columns stay visible and
                // the non-batch row shows a blank batch number and zero shelf life.
                foreach (DeliverBillDetailInfo item in lst)
                {
                    if (item.BatchFlag == 0)
                    {
                        item.BatchNumber = null;
                        item.ProductDate =new DateTime();
                        item.ShelfLifeUnit = null;
                        item.ShelfLife = 0;
                        item.Invalidate = new DateTime();
                    }
                }
            }
        }

        /// <summary>
        /// This is the handler wired to the menu item; it opens the bill by DeliverBillID rather
        /// than DeliverBill.ObjectID.
        /// </summary>
        private void 查看单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            long id = (this.grid.ActiveRow.ListObject as SaleManage.Model.DeliverBillDetailInfo).DeliverBillID;
            BillShowHelper.ShowBill(EnumReceiptType.订单发货, id);
        }

        /// <summary>
        /// With the warehouse filter at "全部", rows are cleaned one by one: BatchFlag 0 clears all
        /// batch and shelf-life fields, QualityFlag 0 clears only the shelf-life ones. With one
        /// warehouse chosen, that warehouse's flags hide the matching columns instead. Columns are
        /// only ever hidden here, never shown again.
        /// </summary>
        private void HideColumn()
        {
            // Compares the warehouse combo's displayed text, not its value, to detect the
            // all-warehouses choice.
            if (this.flexComboBox1.Text == "全部")
            {
                foreach (DeliverBillDetailInfo item in lst)
                {
                    if (item.BatchFlag == 0)
                    {
                        item.BatchNumber = null;
                        item.ProductDate = new DateTime();
                        item.ShelfLifeUnit = null;
                        item.ShelfLife = 0;
                        item.Invalidate = new DateTime();
                    }
                    else if (item.QualityFlag == 0)
                    {
                        item.ProductDate = new DateTime();
                        item.ShelfLifeUnit = null;
                        item.ShelfLife = 0;
                        item.Invalidate = new DateTime();
                    }
                }
                // Returns without touching columns, so columns hidden by an earlier
                // single-warehouse search stay hidden.
                return;            
            }
            else
            {
                // Example: choosing the third entry gives ListIndex 2, which selects
                // lstWareHouse[2].
                ValueListItem selitem = this.flexComboBox1.SelectedItem;
                // The selected item's ListIndex is used as an index into the combo's data source,
                // so the item order must match the WareHouseInfo list.
                int ss = selitem.ListIndex;
                List<WareHouseInfo> lstWareHouse = this.flexComboBox1.DataSource as List<WareHouseInfo>;
                WareHouseInfo ware = lstWareHouse[ss];
                // BatchFlag 0 hides all five batch and shelf-life columns, and QualityFlag 0 hides
                // only the four shelf-life columns, leaving BatchNumber visible.
                if (ware.BatchFlag == 0)
                {
                    this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["ShelfLifeUnit"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["ShelfLife"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["Invalidate"].Hidden = true;
                }
                else if (ware.QualityFlag == 0)
                {
                    this.grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["ShelfLifeUnit"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["ShelfLife"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["Invalidate"].Hidden = true;
                }
            }
        }

        /// <summary>
        /// Opens the bill for the double-clicked row by the same DeliverBill.ObjectID path as the
        /// unwired _Click_1 handler.
        /// </summary>
        private void grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Rows with no bound object are ignored; the bill id is then read from the active row,
            // which the double-click is expected to have made the clicked row.
            if (e.Row.ListObject == null)
                return;

            long id = (this.grid.ActiveRow.ListObject as SaleManage.Model.DeliverBillDetailInfo).DeliverBill.ObjectID;
            BillShowHelper.ShowBill(EnumReceiptType.订单发货, id);
        }

        /// <summary>
        /// Owns designer components such as contextMenuStrip1, so they are released through
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes components only on an explicit dispose, then lets the base form release the
        /// controls it inherited.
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
        /// Creates and lays out the filter controls, then wires the grid's DoubleClickRow and
        /// MouseDown events, the query button's Click event, and the menu item to
        /// 查看单据ToolStripMenuItem_Click.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeliverBillDetailSearchForm));
            this.referenceQueryTextBox3 = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.flexTextBox1 = new FlexGUI.Controls.FlexTextBox();
            this.flexComboBox3 = new FlexGUI.Controls.FlexComboBox();
            this.flexLabel8 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.flexButton3 = new FlexGUI.Controls.FlexButton();
            this.flexDateTimePicker2 = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexDateTimePicker1 = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexLabel6 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel5 = new FlexGUI.Controls.FlexLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看单据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flexLabel4 = new FlexGUI.Controls.FlexLabel();
            this.referenceQueryTextBox4 = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.flexLabel9 = new FlexGUI.Controls.FlexLabel();
            this.flexComboBox1 = new FlexGUI.Controls.FlexComboBox();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.flexComboBox1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel9);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel4);
            this.flexPanel1.ClientArea.Controls.Add(this.referenceQueryTextBox4);
            this.flexPanel1.ClientArea.Controls.Add(this.referenceQueryTextBox3);
            this.flexPanel1.ClientArea.Controls.Add(this.flexTextBox1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexComboBox3);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel8);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel3);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexButton3);
            this.flexPanel1.ClientArea.Controls.Add(this.flexDateTimePicker2);
            this.flexPanel1.ClientArea.Controls.Add(this.flexDateTimePicker1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel6);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel5);
            this.flexPanel1.Size = new System.Drawing.Size(963, 80);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(963, 369);
            this.grid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_DoubleClickRow);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(963, 453);
            this.splitContainer1.SplitterDistance = 80;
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
            // referenceQueryTextBox3
            // 
            this.referenceQueryTextBox3.BindEvents = null;
            this.referenceQueryTextBox3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.referenceQueryTextBox3.Location = new System.Drawing.Point(335, 30);
            this.referenceQueryTextBox3.Name = "referenceQueryTextBox3";
            this.referenceQueryTextBox3.ReadOnly = false;
            this.referenceQueryTextBox3.Required = false;
            this.referenceQueryTextBox3.Size = new System.Drawing.Size(144, 21);
            this.referenceQueryTextBox3.TabIndex = 99;
            this.referenceQueryTextBox3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.referenceQueryTextBox3.Value = null;
            // 
            // flexTextBox1
            // 
            this.flexTextBox1.BindEvents = null;
            this.flexTextBox1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.flexTextBox1.Location = new System.Drawing.Point(80, 6);
            this.flexTextBox1.Name = "flexTextBox1";
            this.flexTextBox1.Required = false;
            this.flexTextBox1.Size = new System.Drawing.Size(144, 21);
            this.flexTextBox1.TabIndex = 98;
            this.flexTextBox1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexComboBox3
            // 
            this.flexComboBox3.BindEvents = null;
            this.flexComboBox3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.flexComboBox3.Location = new System.Drawing.Point(555, 31);
            this.flexComboBox3.Name = "flexComboBox3";
            this.flexComboBox3.Size = new System.Drawing.Size(138, 21);
            this.flexComboBox3.TabIndex = 97;
            this.flexComboBox3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel8
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel8.Appearance = appearance1;
            this.flexLabel8.AutoSize = true;
            this.flexLabel8.BindEvents = null;
            this.flexLabel8.Location = new System.Drawing.Point(496, 33);
            this.flexLabel8.Name = "flexLabel8";
            this.flexLabel8.Size = new System.Drawing.Size(54, 16);
            this.flexLabel8.TabIndex = 96;
            this.flexLabel8.Text = "单据状态";
            // 
            // flexLabel3
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance2;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(276, 32);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(54, 16);
            this.flexLabel3.TabIndex = 94;
            this.flexLabel3.Text = "线路代码";
            // 
            // flexLabel1
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance3;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(20, 8);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(54, 16);
            this.flexLabel1.TabIndex = 93;
            this.flexLabel1.Text = "单据编码";
            // 
            // flexButton3
            // 
            this.flexButton3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            this.flexButton3.Appearance = appearance4;
            this.flexButton3.BindEvents = null;
            this.flexButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.flexButton3.Location = new System.Drawing.Point(719, 33);
            this.flexButton3.Name = "flexButton3";
            this.flexButton3.ShowFocusRect = false;
            this.flexButton3.Size = new System.Drawing.Size(75, 23);
            this.flexButton3.TabIndex = 90;
            this.flexButton3.Text = "查    询";
            this.flexButton3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.flexButton3.Click += new System.EventHandler(this.flexButton3_Click);
            // 
            // flexDateTimePicker2
            // 
            this.flexDateTimePicker2.BindEvents = null;
            this.flexDateTimePicker2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.flexDateTimePicker2.Location = new System.Drawing.Point(719, 6);
            this.flexDateTimePicker2.Name = "flexDateTimePicker2";
            this.flexDateTimePicker2.Size = new System.Drawing.Size(138, 21);
            this.flexDateTimePicker2.TabIndex = 89;
            this.flexDateTimePicker2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexDateTimePicker1
            // 
            this.flexDateTimePicker1.BindEvents = null;
            this.flexDateTimePicker1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.flexDateTimePicker1.Location = new System.Drawing.Point(555, 6);
            this.flexDateTimePicker1.Name = "flexDateTimePicker1";
            this.flexDateTimePicker1.Size = new System.Drawing.Size(144, 21);
            this.flexDateTimePicker1.TabIndex = 88;
            this.flexDateTimePicker1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel6
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel6.Appearance = appearance5;
            this.flexLabel6.AutoSize = true;
            this.flexLabel6.BindEvents = null;
            this.flexLabel6.Location = new System.Drawing.Point(496, 8);
            this.flexLabel6.Name = "flexLabel6";
            this.flexLabel6.Size = new System.Drawing.Size(54, 16);
            this.flexLabel6.TabIndex = 87;
            this.flexLabel6.Text = "录单日期";
            // 
            // flexLabel5
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel5.Appearance = appearance6;
            this.flexLabel5.AutoSize = true;
            this.flexLabel5.BindEvents = null;
            this.flexLabel5.Location = new System.Drawing.Point(698, 9);
            this.flexLabel5.Name = "flexLabel5";
            this.flexLabel5.Size = new System.Drawing.Size(17, 14);
            this.flexLabel5.TabIndex = 86;
            this.flexLabel5.Text = "--";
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
            // flexLabel4
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel4.Appearance = appearance7;
            this.flexLabel4.AutoSize = true;
            this.flexLabel4.BindEvents = null;
            this.flexLabel4.Location = new System.Drawing.Point(275, 8);
            this.flexLabel4.Name = "flexLabel4";
            this.flexLabel4.Size = new System.Drawing.Size(54, 16);
            this.flexLabel4.TabIndex = 101;
            this.flexLabel4.Text = "商    品";
            // 
            // referenceQueryTextBox4
            // 
            this.referenceQueryTextBox4.BindEvents = null;
            this.referenceQueryTextBox4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.referenceQueryTextBox4.Location = new System.Drawing.Point(335, 5);
            this.referenceQueryTextBox4.Name = "referenceQueryTextBox4";
            this.referenceQueryTextBox4.ReadOnly = false;
            this.referenceQueryTextBox4.Required = false;
            this.referenceQueryTextBox4.Size = new System.Drawing.Size(142, 22);
            this.referenceQueryTextBox4.TabIndex = 100;
            this.referenceQueryTextBox4.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.referenceQueryTextBox4.Value = null;
            // 
            // flexLabel9
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel9.Appearance = appearance8;
            this.flexLabel9.AutoSize = true;
            this.flexLabel9.BindEvents = null;
            this.flexLabel9.Location = new System.Drawing.Point(20, 33);
            this.flexLabel9.Name = "flexLabel9";
            this.flexLabel9.Size = new System.Drawing.Size(54, 16);
            this.flexLabel9.TabIndex = 102;
            this.flexLabel9.Text = "仓    库";
            // 
            // flexComboBox1
            // 
            this.flexComboBox1.BindEvents = null;
            this.flexComboBox1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.flexComboBox1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.flexComboBox1.Location = new System.Drawing.Point(80, 31);
            this.flexComboBox1.Name = "flexComboBox1";
            this.flexComboBox1.Size = new System.Drawing.Size(144, 21);
            this.flexComboBox1.TabIndex = 103;
            this.flexComboBox1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DeliverBillDetailSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 482);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DeliverBillDetailSearchForm";
            this.Text = "订单发货明细查询";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexComboBox1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// referenceQueryTextBox3 supplies BusinessManID, referenceQueryTextBox4 supplies
        /// CommodityID, flexComboBox3 supplies BillStatus, and flexComboBox1 supplies WareHouseID,
        /// as read in GetParams.
        /// </summary>
        private FlexGUI.Controls.ReferenceQueryTextBox referenceQueryTextBox3;
        private FlexGUI.Controls.FlexTextBox flexTextBox1;
        private FlexGUI.Controls.FlexComboBox flexComboBox3;
        private FlexGUI.Controls.FlexLabel flexLabel8;
        private FlexGUI.Controls.FlexLabel flexLabel3;
        private FlexGUI.Controls.FlexLabel flexLabel1;
        private FlexGUI.Controls.FlexButton flexButton3;
        private FlexGUI.Controls.FlexDateTimePicker flexDateTimePicker2;
        private FlexGUI.Controls.FlexDateTimePicker flexDateTimePicker1;
        private FlexGUI.Controls.FlexLabel flexLabel6;
        private FlexGUI.Controls.FlexLabel flexLabel5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 查看单据ToolStripMenuItem;
        private FlexGUI.Controls.FlexComboBox flexComboBox1;
        private FlexGUI.Controls.FlexLabel flexLabel9;
        private FlexGUI.Controls.FlexLabel flexLabel4;
        private FlexGUI.Controls.ReferenceQueryTextBox referenceQueryTextBox4;
    }
}

/*
 * Provides a query form that lists records filtered by a date range, program, group, route, store
 * name and executor, and can also act as a pick-list dialog. The constructor builds the controls,
 * configures the three reference selectors, loads column metadata and binds an empty list so the
 * grid has its columns. The search button checks the date order, GetParams turns the filter
 * controls into a parameter object, and the DAO result replaces lst before DataBind rewraps it for
 * the grid. In dialog mode, SetForSelectDialog sets up single-row selection, a double-clicked data
 * row raises DoubleClickGridRow, and SelectItem hands back that row's bound object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using FlexGUI.Common;
using FlexGUI;
using FlexGUI.Controls;
using FlexGUI.Service;
using FlexGUI.Helper;
using FlexGUI.Interface;
using Infragistics.Win;
using ReportPrinter;
using CommonUI;
using CommonUI.Common;

namespace SystemInfo.Forms
{
    [CommonUI.Authorization.Auth(FunctionKey = "73D1288D-B6E8-48CA-BC6C-31266ABD146E", FunctionSummary = "经销商方案费用发放情况", FunctionDesc = "经销商方案费用发放情况")]
    public class ReportDisplayDeductibleQuery : CommonUI.BaseForm.BaseQueryForm, FlexGUI.Interface.ISelectServiceDialog
    {
        private FlexGUI.Controls.FlexLabel flexLabel2;
        /// <summary>
        /// DtpInTime1 is the start date and DtpInTime2 the end date; GetParams reads their DateTime
        /// values and flexButton1_Click compares them.
        /// </summary>
        private FlexGUI.Controls.FlexDateTimePicker DtpInTime1;
        private FlexGUI.Controls.FlexLabel flexLabel7;
        private FlexGUI.Controls.FlexDateTimePicker DtpInTime2;
        private FlexGUI.Controls.FlexLabel flexLabel1;
        private FlexGUI.Controls.FlexLabel flexLabel14;
        /// <summary>
        /// Route selector; ControlDataBind configures it and GetParams sends its value as RouteID.
        /// </summary>
        private FlexGUI.Controls.ReferenceQueryTextBox referenceQueryTextBox3;
        private FlexGUI.Controls.FlexLabel flexLabel11;
        /// <summary>
        /// Executor text box, passed to the query as ExecuteMan.
        /// </summary>
        private FlexGUI.Controls.FlexTextBox flexTextBox2;
        private FlexGUI.Controls.FlexLabel flexLabel3;
        /// <summary>
        /// Store-name text box, passed as CustomerName; in dialog mode it is filled with the
        /// caller's keyword.
        /// </summary>
        private FlexGUI.Controls.FlexTextBox flexTextBox1;
        private FlexGUI.Controls.FlexLabel flexLabel9;
        private FlexGUI.Controls.FlexButton flexButton1;
        /// <summary>
        /// Group selector, sent as GroupID.
        /// </summary>
        private FlexGUI.Controls.ReferenceQueryTextBox referenceQueryTextBox1;
        /// <summary>
        /// Program selector, sent as DisplayID.
        /// </summary>
        private FlexGUI.Controls.ReferenceQueryTextBox referenceQueryTextBox2;
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.DtpInTime1 = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexLabel7 = new FlexGUI.Controls.FlexLabel();
            this.DtpInTime2 = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexLabel14 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.referenceQueryTextBox3 = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.flexLabel11 = new FlexGUI.Controls.FlexLabel();
            this.flexTextBox1 = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel9 = new FlexGUI.Controls.FlexLabel();
            this.flexTextBox2 = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.flexButton1 = new FlexGUI.Controls.FlexButton();
            this.referenceQueryTextBox1 = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.referenceQueryTextBox2 = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpInTime1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpInTime2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.referenceQueryTextBox2);
            this.flexPanel1.ClientArea.Controls.Add(this.referenceQueryTextBox1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexButton1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexTextBox2);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel3);
            this.flexPanel1.ClientArea.Controls.Add(this.flexTextBox1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel9);
            this.flexPanel1.ClientArea.Controls.Add(this.referenceQueryTextBox3);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel11);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel14);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel2);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpInTime1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel7);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpInTime2);
            this.flexPanel1.Size = new System.Drawing.Size(897, 102);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(897, 430);
            this.grid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.grid_DoubleClickCell);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(897, 536);
            this.splitContainer1.SplitterDistance = 102;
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
            // flexLabel2
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance9;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(12, 16);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(54, 16);
            this.flexLabel2.TabIndex = 75;
            this.flexLabel2.Text = "查询日期";
            // 
            // DtpInTime1
            // 
            this.DtpInTime1.BindEvents = null;
            this.DtpInTime1.DateTime = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.DtpInTime1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.DtpInTime1.Location = new System.Drawing.Point(81, 14);
            this.DtpInTime1.Name = "DtpInTime1";
            this.DtpInTime1.Size = new System.Drawing.Size(164, 21);
            this.DtpInTime1.TabIndex = 73;
            this.DtpInTime1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.DtpInTime1.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // flexLabel7
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel7.Appearance = appearance10;
            this.flexLabel7.AutoSize = true;
            this.flexLabel7.BindEvents = null;
            this.flexLabel7.Location = new System.Drawing.Point(268, 18);
            this.flexLabel7.Name = "flexLabel7";
            this.flexLabel7.Size = new System.Drawing.Size(17, 14);
            this.flexLabel7.TabIndex = 72;
            this.flexLabel7.Text = "--";
            // 
            // DtpInTime2
            // 
            this.DtpInTime2.BindEvents = null;
            this.DtpInTime2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.DtpInTime2.Location = new System.Drawing.Point(312, 14);
            this.DtpInTime2.Name = "DtpInTime2";
            this.DtpInTime2.Size = new System.Drawing.Size(165, 21);
            this.DtpInTime2.TabIndex = 74;
            this.DtpInTime2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel14
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel14.Appearance = appearance16;
            this.flexLabel14.AutoSize = true;
            this.flexLabel14.BindEvents = null;
            this.flexLabel14.Location = new System.Drawing.Point(506, 18);
            this.flexLabel14.Name = "flexLabel14";
            this.flexLabel14.Size = new System.Drawing.Size(54, 16);
            this.flexLabel14.TabIndex = 76;
            this.flexLabel14.Text = "方案主题";
            // 
            // flexLabel1
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance13;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(12, 47);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(29, 16);
            this.flexLabel1.TabIndex = 78;
            this.flexLabel1.Text = "组别";
            // 
            // referenceQueryTextBox3
            // 
            this.referenceQueryTextBox3.BindEvents = null;
            this.referenceQueryTextBox3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.referenceQueryTextBox3.Location = new System.Drawing.Point(312, 45);
            this.referenceQueryTextBox3.Name = "referenceQueryTextBox3";
            this.referenceQueryTextBox3.ReadOnly = false;
            this.referenceQueryTextBox3.Required = false;
            this.referenceQueryTextBox3.Size = new System.Drawing.Size(165, 21);
            this.referenceQueryTextBox3.TabIndex = 81;
            this.referenceQueryTextBox3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.referenceQueryTextBox3.Value = null;
            // 
            // flexLabel11
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel11.Appearance = appearance15;
            this.flexLabel11.AutoSize = true;
            this.flexLabel11.BindEvents = null;
            this.flexLabel11.Location = new System.Drawing.Point(254, 47);
            this.flexLabel11.Name = "flexLabel11";
            this.flexLabel11.Size = new System.Drawing.Size(54, 16);
            this.flexLabel11.TabIndex = 80;
            this.flexLabel11.Text = "线路代码";
            // 
            // flexTextBox1
            // 
            this.flexTextBox1.BindEvents = null;
            this.flexTextBox1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.flexTextBox1.Location = new System.Drawing.Point(569, 47);
            this.flexTextBox1.Name = "flexTextBox1";
            this.flexTextBox1.Required = false;
            this.flexTextBox1.Size = new System.Drawing.Size(165, 21);
            this.flexTextBox1.TabIndex = 83;
            this.flexTextBox1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel9
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel9.Appearance = appearance14;
            this.flexLabel9.AutoSize = true;
            this.flexLabel9.BindEvents = null;
            this.flexLabel9.Location = new System.Drawing.Point(506, 49);
            this.flexLabel9.Name = "flexLabel9";
            this.flexLabel9.Size = new System.Drawing.Size(54, 16);
            this.flexLabel9.TabIndex = 82;
            this.flexLabel9.Text = "门店名称";
            // 
            // flexTextBox2
            // 
            this.flexTextBox2.BindEvents = null;
            this.flexTextBox2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.flexTextBox2.Location = new System.Drawing.Point(81, 75);
            this.flexTextBox2.Name = "flexTextBox2";
            this.flexTextBox2.Required = false;
            this.flexTextBox2.Size = new System.Drawing.Size(164, 21);
            this.flexTextBox2.TabIndex = 85;
            this.flexTextBox2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel3
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance11;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(10, 77);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(66, 16);
            this.flexLabel3.TabIndex = 84;
            this.flexLabel3.Text = "费用发放人";
            // 
            // flexButton1
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.flexButton1.Appearance = appearance12;
            this.flexButton1.BindEvents = null;
            this.flexButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.flexButton1.Location = new System.Drawing.Point(312, 74);
            this.flexButton1.Name = "flexButton1";
            this.flexButton1.ShowFocusRect = false;
            this.flexButton1.Size = new System.Drawing.Size(75, 23);
            this.flexButton1.TabIndex = 86;
            this.flexButton1.Text = "查  询";
            this.flexButton1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.flexButton1.Click += new System.EventHandler(this.flexButton1_Click);
            // 
            // referenceQueryTextBox1
            // 
            this.referenceQueryTextBox1.BindEvents = null;
            this.referenceQueryTextBox1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.referenceQueryTextBox1.Location = new System.Drawing.Point(80, 44);
            this.referenceQueryTextBox1.Name = "referenceQueryTextBox1";
            this.referenceQueryTextBox1.ReadOnly = false;
            this.referenceQueryTextBox1.Required = false;
            this.referenceQueryTextBox1.Size = new System.Drawing.Size(165, 21);
            this.referenceQueryTextBox1.TabIndex = 87;
            this.referenceQueryTextBox1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.referenceQueryTextBox1.Value = null;
            // 
            // referenceQueryTextBox2
            // 
            this.referenceQueryTextBox2.BindEvents = null;
            this.referenceQueryTextBox2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.referenceQueryTextBox2.Location = new System.Drawing.Point(569, 14);
            this.referenceQueryTextBox2.Name = "referenceQueryTextBox2";
            this.referenceQueryTextBox2.ReadOnly = false;
            this.referenceQueryTextBox2.Required = false;
            this.referenceQueryTextBox2.Size = new System.Drawing.Size(165, 21);
            this.referenceQueryTextBox2.TabIndex = 88;
            this.referenceQueryTextBox2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.referenceQueryTextBox2.Value = null;
            // 
            // ReportDisplayDeductibleQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 565);
            this.Name = "ReportDisplayDeductibleQuery";
            this.Text = "经销商方案费用发放情况";
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpInTime1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpInTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region 初始化
        /// <summary>
        /// Column metadata, null until the constructor loads it; DataBind passes it to both the
        /// binding wrapper and the column styling.
        /// </summary>
        List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Holds the most recent query result and is replaced as a whole by each search rather than
        /// edited in place.
        /// </summary>
        List<SystemInfo.Model.DisplayPolicyInfo> lst = new List<SystemInfo.Model.DisplayPolicyInfo>();
        /// <summary>
        /// Starts as OpenReceipt and is switched to BindReceipt by SetForSelectDialog.
        /// </summary>
        QueryDoubleClickType DoubleClickType = QueryDoubleClickType.OpenReceipt;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReportDisplayDeductibleQuery()
        {
            InitializeComponent();
            // The selectors are configured here, before any data is bound, so they are ready when
            // the form first appears.
            ControlDataBind();
            GridFormater.SetGridDefaultStyle(grid);
            // The field metadata has to be loaded before DataBind, which passes it to both the
            // binding wrapper and the column styling.
            fields = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("DisplayDeductible.xml");
            GridFormater.SetFilterUI(grid);
            // Only the end date is set to today; the start date keeps its designer value unless
            // SetForSelectDialog moves it back one month.
            DtpInTime2.Value = DateTime.Now;
            // Binding the still-empty list gives the grid its columns and styles before the first
            // search.
            DataBind();
        }

        /// <summary>
        /// 绑数据
        /// </summary>
        private void DataBind()
        {
            // Guards against the DAO returning null, so the grid is bound to an empty list
            // instead.
            if (lst == null)
            {
                lst = new List<SystemInfo.Model.DisplayPolicyInfo>();
            }
            // The list is wrapped in a new BindingList each time, so every search replaces the
            // grid's data source instead of editing the old one, and the column styles must be
            // reapplied afterwards.
            var bindingObjects = new BindingObjects<SystemInfo.Model.DisplayPolicyInfo>(new System.ComponentModel.BindingList<SystemInfo.Model.DisplayPolicyInfo>(lst), fields);
            grid.DataSource = bindingObjects;
            GridFormater.ChangeColumnStyle(grid, fields);
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <returns></returns>
        private CommonUI.Model.DisplayPolicyParams GetParams()
        {
            var result = new CommonUI.Model.DisplayPolicyParams();
            // Only the date part is kept, so a start of 2018-01-01 14:30 becomes 2018-01-01 00:00
            // and the whole first day is included.
            result.BeginDate = DtpInTime1.DateTime.Date;
            // 1753-01-01 is treated as an unset end date and widened to 2100-01-01 so the query
            // has no upper bound. Otherwise the end is pushed to the last second of the chosen
            // day, e.g. 2018-03-05 becomes 2018-03-05 23:59:59, so rows stamped later that day are
            // still included.
            result.EndDate = DtpInTime2.DateTime.Date == new DateTime(1753, 1, 1) ? new DateTime(2100, 1, 1) : DtpInTime2.DateTime.Date.AddDays(1).AddSeconds(-1);
            // An empty selector sends 0 rather than going through the conversion, so 0 is what the
            // query receives for "no filter" on the program, group and route ids.
            result.DisplayID = string.IsNullOrEmpty(referenceQueryTextBox2.Value) ? 0 : SysConvert.TryToInt32(referenceQueryTextBox2.Value);
            result.GroupID = string.IsNullOrEmpty(referenceQueryTextBox1.Value) ? 0 : SysConvert.TryToInt32(referenceQueryTextBox1.Value);
            result.RouteID = string.IsNullOrEmpty(referenceQueryTextBox3.Value) ? 0 : SysConvert.TryToInt32(referenceQueryTextBox3.Value);
            // The two text filters are passed through as strings; unlike the ids, they get no 0
            // placeholder when empty.
            result.ExecuteMan = SysConvert.TryToString(flexTextBox2.Text);
            result.CustomerName = SysConvert.TryToString(flexTextBox1.Text);
            // The current user's id is sent as a string with every query.
            result.UserID = CommonUI.Authorization.AuthHelper.currentUser.UserID.ToString();
            return result;
        }

        /// <summary>
        /// 给组件参数
        /// </summary>
        private void ControlDataBind()
        {
            // Each selector is set up through a helper that takes the control to configure.
            SetDisplayRouteSelector(referenceQueryTextBox3);
            SetDisplayGroupSelector(referenceQueryTextBox1);
            SetDisplaySelector(referenceQueryTextBox2, 1);
        }
        #endregion
        #region 接口
        /// <summary>
        /// Switches the form into pick-list mode: the keyword goes into the store-name box, the
        /// toolbar is hidden, and the start date becomes one month before the server time.
        /// </summary>
        public void SetForSelectDialog(string keyword)
        {
            DoubleClickType = QueryDoubleClickType.BindReceipt;
            flexTextBox1.Text = keyword;
            ultraToolbarsManager1.Visible = false;
            // The start date comes from the server's clock, not the local machine's, so it is one
            // month before server time.
            DtpInTime1.Value = CommonUI.DAO.PublicDAO.GetSvcTime().AddMonths(-1);
            //报表查询
            StatusBarService.ShowStatusProcessBar("正在查询数据...");
            // The cursor and status bar are set before the try so the finally block always
            // restores both.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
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

            //设置选中行
            grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            // The first row is preselected when there are rows, so SelectItem is not null as soon
            // as the dialog opens.
            if (grid.Rows.Count > 0)
                grid.Rows[0].Selected = true;
        }

        /// <summary>
        /// Set by the dialog's caller; it is raised with the grid as sender and null event
        /// arguments.
        /// </summary>
        public EventHandler DoubleClickGridRow { get; set; }

        public object SelectItem
        {
            get
            {
                // Returns the bound object of the first selected row, or null when nothing is
                // selected.
                if (grid.Selected.Rows.Count > 0)
                    return grid.Selected.Rows[0].ListObject;
                else
                    return null;
            }
        }

        private void grid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Index >= 0 and !IsAddRow leave out the add-new row and rows with no bound object, so
            // the subscriber is only told about real data rows.
            if (e.Cell.Row.ListObject != null && e.Cell.Row.Index >= 0 && !e.Cell.Row.IsAddRow)
            {
                // The handler is optional, so when no caller has attached one the double click
                // does nothing.
                if (DoubleClickGridRow != null)
                    DoubleClickGridRow(grid, null);
            }
        }

        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);
            // Finds the row under the mouse pointer; a double click on a header or empty area
            // yields no row and is ignored.
            UIElement ui = grid.DisplayLayout.UIElement.ElementFromPoint(p);
            if (ui == null) return;
            UltraGridRow row = (UltraGridRow)ui.GetContext(typeof(UltraGridRow));
            if (row == null) return;
            // The row is made active before notifying, so the subscriber sees the row that was
            // clicked.
            grid.ActiveRow = row;
            // Only the left button raises the event, although the row is made active for any
            // button.
            if (e.Button == MouseButtons.Left)
            {
                if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
                {
                    if (DoubleClickGridRow != null)
                        DoubleClickGridRow(grid, null);
                }
            }
        }

        /// <summary>
        /// Returns null, so callers wanting the selection have to read SelectItem instead.
        /// </summary>
        public List<object> SelectItemS
        {
            get { return null; }
        } 

        #endregion

        /// <summary>
        /// Runs a search: validates the date range, queries with the current filters and rebinds
        /// the grid.
        /// </summary>
        private void flexButton1_Click(object sender, EventArgs e)
        {
            // Skip the order check when the end date is the 1753-01-01 placeholder, because
            // GetParams turns that value into an open-ended range.
            if (DtpInTime2.DateTime != new DateTime(1753, 1, 1) && DtpInTime1.DateTime > DtpInTime2.DateTime)
            {
                // The message warns that the start time is later than the end time, and the search
                // stops without touching the grid.
                MessageService.ShowInformation("开始时间大于结束时间！");
                return;
            }
            StatusBarService.ShowStatusProcessBar("正在查询数据...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                CommonUI.Model.DisplayPolicyParams param = GetParams();
                // The DAO result replaces lst; if it is null, DataBind substitutes an empty list.
                lst = SystemInfo.Dao.DisplayPolicyQueryDAO.QueryDisplayPolicy(param);
                DataBind();
            }
            catch
            {
                // The bare throw keeps the original stack trace, while the finally block still
                // resets the cursor and status bar.
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
        }
    }
}

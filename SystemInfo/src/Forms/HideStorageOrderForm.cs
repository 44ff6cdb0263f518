/*
 * Lists counting sheets that match the entered filters and lets the user mark each one as shown or
 * hidden. The constructor loads column metadata, styles the grid and binds an empty list. Load
 * then fills the visibility filter and sets up the toolbar. Each query replaces lstForOrderInfo
 * from CountingBillDAO.Search and rebinds the grid. Checkbox edits, select-all and unselect-all
 * change flags in that same list, and SaveHandler sends the whole list in one update call. The
 * service office and dealer pickers put the chosen department, and for dealers also the service
 * office, into the sender's Tag before handing off to the base form's picker handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinListView;
using FlexGUI.Helper;
using Infragistics.Win.UltraWinGrid;
using CommonUI.Authorization;
using CommonUI.BaseForm;
using SystemInfo.Model;
using SystemInfo.Dao;
using FlexGUI.Controls;
using CommonUI;
using System.Data.OleDb;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Service;

namespace SystemInfo.Forms
{
    /// <summary>
    /// The summary and description give the same title that InitializeComponent sets as the window
    /// text.
    /// </summary>
    [AuthAttribute(FunctionKey = "B0B8242F-2A2E-4570-A472-B983C421677E", FunctionSummary = "盘点单显示管理", FunctionDesc = "盘点单显示管理")]
	public class HideStorageOrderForm : BaseQueryForm
	{
        private FlexTextBox txtOrderCode;
        private FlexLabel lblOrderCode;
        /// <summary>
        /// Its location has a negative Y, above the panel's client area, so it is not seen. It is
        /// still the form's AcceptButton, so Enter runs btnQuery_Click.
        /// </summary>
        private FlexButton btnQuery;
        private FlexLabel flexLabel7;
        /// <summary>
        /// The reference boxes hold IDs as strings. Code checks them with IsNullOrEmpty and passes
        /// them to Search or joins them into a Tag.
        /// </summary>
        private ReferenceQueryTextBox orgNameReferenceQueryTextBox;
        private ReferenceQueryTextBox fwcReferenceQueryTextBox;
        private FlexLabel flexLabel1;
        private ReferenceQueryTextBox franchiserReferenceQueryTextBox;
        private FlexLabel flexLabel2;
        private FlexLabel flexLabel8;
        /// <summary>
        /// Its items and default selection are added in Load, not in the designer code.
        /// </summary>
        private FlexComboBox hideStatusCombox;
        private FlexLabel flexLabel3;
        private FlexTextBox codeTB;
        /// <summary>
        /// This is the end date, placed after the "--" label. Search receives it as the third
        /// filter.
        /// </summary>
        private FlexDateTimePicker flexDateTimePicker2;
        /// <summary>
        /// This is the start date, placed after the entry-date label. Search receives it as the
        /// second filter.
        /// </summary>
        private FlexDateTimePicker flexDateTimePicker1;
        private FlexLabel flexLabel6;
        private FlexLabel flexLabel5;
        /// <summary>
        /// This is the visible query button. Its Click is wired to btnQuery_Click, so it runs the
        /// same query as the Enter key.
        /// </summary>
        private FlexButton flexButton3;
		 /// <summary>
		 /// Backing field for the user property.
		 /// </summary>
		 private UserInfo userInfo;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose. The base form then
            // disposes the rest.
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
            this.txtOrderCode = new FlexGUI.Controls.FlexTextBox();
            this.lblOrderCode = new FlexGUI.Controls.FlexLabel();
            this.btnQuery = new FlexGUI.Controls.FlexButton();
            this.flexLabel7 = new FlexGUI.Controls.FlexLabel();
            this.orgNameReferenceQueryTextBox = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.fwcReferenceQueryTextBox = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.franchiserReferenceQueryTextBox = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.flexLabel8 = new FlexGUI.Controls.FlexLabel();
            this.hideStatusCombox = new FlexGUI.Controls.FlexComboBox();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.codeTB = new FlexGUI.Controls.FlexTextBox();
            this.flexDateTimePicker2 = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexDateTimePicker1 = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexLabel6 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel5 = new FlexGUI.Controls.FlexLabel();
            this.flexButton3 = new FlexGUI.Controls.FlexButton();
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).SuspendLayout();
            ((System.Windows.Forms.Control)(this.flexPanel1)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgNameReferenceQueryTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fwcReferenceQueryTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.franchiserReferenceQueryTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideStatusCombox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker1)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.flexButton3);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.flexDateTimePicker2);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.flexDateTimePicker1);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.flexLabel6);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.flexLabel5);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.codeTB);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.flexLabel3);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.hideStatusCombox);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.flexLabel8);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.franchiserReferenceQueryTextBox);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.flexLabel2);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.fwcReferenceQueryTextBox);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.flexLabel1);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.orgNameReferenceQueryTextBox);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.flexLabel7);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.txtOrderCode);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.btnQuery);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).Controls.Add((System.Windows.Forms.Control)this.lblOrderCode);
            ((System.Windows.Forms.Control)(this.flexPanel1)).Size = new System.Drawing.Size(949, 54);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            ((System.Windows.Forms.Control)(this.grid)).Size = new System.Drawing.Size(949, 414);
            ((System.Windows.Forms.Control)(this.grid)).TabIndex = 3;
            this.grid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_InitializeLayout);
            this.grid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_CellChange);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(949, 472);
            this.splitContainer1.SplitterDistance = 54;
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
            // txtOrderCode
            // 
            this.txtOrderCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtOrderCode.BindEvents = null;
            this.txtOrderCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
            this.txtOrderCode.Location = new System.Drawing.Point(132, -401);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Required = false;
            this.txtOrderCode.Size = new System.Drawing.Size(191, 21);
            this.txtOrderCode.TabIndex = 1;
            this.txtOrderCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderCode.Appearance = appearance1;
            this.lblOrderCode.AutoSize = true;
            this.lblOrderCode.BindEvents = null;
            this.lblOrderCode.Location = new System.Drawing.Point(69, -399);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Size = new System.Drawing.Size(66, 16);
            this.lblOrderCode.TabIndex = 14;
            this.lblOrderCode.Text = "订单编码：";
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.Appearance = appearance2;
            this.btnQuery.BindEvents = null;
            this.btnQuery.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnQuery.Location = new System.Drawing.Point(2320, -411);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.ShowFocusRect = false;
            this.btnQuery.Size = new System.Drawing.Size(75, 41);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // flexLabel7
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel7.Appearance = appearance3;
            this.flexLabel7.AutoSize = true;
            this.flexLabel7.BindEvents = null;
            this.flexLabel7.Location = new System.Drawing.Point(12, 15);
            this.flexLabel7.Name = "flexLabel7";
            this.flexLabel7.Size = new System.Drawing.Size(42, 16);
            this.flexLabel7.TabIndex = 51;
            this.flexLabel7.Text = "营业部";
            // 
            // orgNameReferenceQueryTextBox
            // 
            this.orgNameReferenceQueryTextBox.BindEvents = null;
            this.orgNameReferenceQueryTextBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
            this.orgNameReferenceQueryTextBox.Location = new System.Drawing.Point(60, 9);
            this.orgNameReferenceQueryTextBox.Name = "orgNameReferenceQueryTextBox";
            this.orgNameReferenceQueryTextBox.ReadOnly = false;
            this.orgNameReferenceQueryTextBox.Required = false;
            this.orgNameReferenceQueryTextBox.Size = new System.Drawing.Size(142, 22);
            this.orgNameReferenceQueryTextBox.TabIndex = 52;
            this.orgNameReferenceQueryTextBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.orgNameReferenceQueryTextBox.Value = null;
            // 
            // flexLabel1
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance4;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(226, 15);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(42, 16);
            this.flexLabel1.TabIndex = 53;
            this.flexLabel1.Text = "服务处";
            // 
            // fwcReferenceQueryTextBox
            // 
            this.fwcReferenceQueryTextBox.BindEvents = null;
            this.fwcReferenceQueryTextBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
            this.fwcReferenceQueryTextBox.Location = new System.Drawing.Point(274, 9);
            this.fwcReferenceQueryTextBox.Name = "fwcReferenceQueryTextBox";
            this.fwcReferenceQueryTextBox.ReadOnly = false;
            this.fwcReferenceQueryTextBox.Required = false;
            this.fwcReferenceQueryTextBox.Size = new System.Drawing.Size(142, 22);
            this.fwcReferenceQueryTextBox.TabIndex = 54;
            this.fwcReferenceQueryTextBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.fwcReferenceQueryTextBox.Value = null;
            this.fwcReferenceQueryTextBox.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.fwcReferenceQueryTextBox_TextBoxKeyDown);
            this.fwcReferenceQueryTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fwcReferenceQueryTextBox_KeyDown);
            // 
            // flexLabel2
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance5;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(440, 15);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(42, 16);
            this.flexLabel2.TabIndex = 55;
            this.flexLabel2.Text = "经销商";
            // 
            // franchiserReferenceQueryTextBox
            // 
            this.franchiserReferenceQueryTextBox.BindEvents = null;
            this.franchiserReferenceQueryTextBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
            this.franchiserReferenceQueryTextBox.Location = new System.Drawing.Point(488, 9);
            this.franchiserReferenceQueryTextBox.Name = "franchiserReferenceQueryTextBox";
            this.franchiserReferenceQueryTextBox.ReadOnly = false;
            this.franchiserReferenceQueryTextBox.Required = false;
            this.franchiserReferenceQueryTextBox.Size = new System.Drawing.Size(142, 22);
            this.franchiserReferenceQueryTextBox.TabIndex = 56;
            this.franchiserReferenceQueryTextBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.franchiserReferenceQueryTextBox.Value = null;
            this.franchiserReferenceQueryTextBox.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.franchiserReferenceQueryTextBox_TextBoxKeyDown);
            // 
            // flexLabel8
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel8.Appearance = appearance6;
            this.flexLabel8.AutoSize = true;
            this.flexLabel8.BindEvents = null;
            this.flexLabel8.Location = new System.Drawing.Point(652, 15);
            this.flexLabel8.Name = "flexLabel8";
            this.flexLabel8.Size = new System.Drawing.Size(54, 16);
            this.flexLabel8.TabIndex = 57;
            this.flexLabel8.Text = "是否显示";
            // 
            // hideStatusCombox
            // 
            this.hideStatusCombox.BindEvents = null;
            this.hideStatusCombox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
            this.hideStatusCombox.Location = new System.Drawing.Point(712, 9);
            this.hideStatusCombox.Name = "hideStatusCombox";
            this.hideStatusCombox.Size = new System.Drawing.Size(142, 21);
            this.hideStatusCombox.TabIndex = 58;
            this.hideStatusCombox.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel3
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance7;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(3, 41);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(54, 16);
            this.flexLabel3.TabIndex = 59;
            this.flexLabel3.Text = "单据编码";
            // 
            // codeTB
            // 
            this.codeTB.BindEvents = null;
            this.codeTB.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
            this.codeTB.Location = new System.Drawing.Point(61, 36);
            this.codeTB.Name = "codeTB";
            this.codeTB.Required = false;
            this.codeTB.Size = new System.Drawing.Size(141, 21);
            this.codeTB.TabIndex = 60;
            this.codeTB.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexDateTimePicker2
            // 
            this.flexDateTimePicker2.BindEvents = null;
            this.flexDateTimePicker2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
            this.flexDateTimePicker2.Location = new System.Drawing.Point(440, 36);
            this.flexDateTimePicker2.Name = "flexDateTimePicker2";
            this.flexDateTimePicker2.Size = new System.Drawing.Size(138, 21);
            this.flexDateTimePicker2.TabIndex = 64;
            this.flexDateTimePicker2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexDateTimePicker1
            // 
            this.flexDateTimePicker1.BindEvents = null;
            this.flexDateTimePicker1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorder;
            this.flexDateTimePicker1.Location = new System.Drawing.Point(274, 36);
            this.flexDateTimePicker1.Name = "flexDateTimePicker1";
            this.flexDateTimePicker1.Size = new System.Drawing.Size(138, 21);
            this.flexDateTimePicker1.TabIndex = 63;
            this.flexDateTimePicker1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel6
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel6.Appearance = appearance8;
            this.flexLabel6.AutoSize = true;
            this.flexLabel6.BindEvents = null;
            this.flexLabel6.Location = new System.Drawing.Point(214, 41);
            this.flexLabel6.Name = "flexLabel6";
            this.flexLabel6.Size = new System.Drawing.Size(54, 16);
            this.flexLabel6.TabIndex = 62;
            this.flexLabel6.Text = "录单日期";
            // 
            // flexLabel5
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel5.Appearance = appearance9;
            this.flexLabel5.AutoSize = true;
            this.flexLabel5.BindEvents = null;
            this.flexLabel5.Location = new System.Drawing.Point(418, 40);
            this.flexLabel5.Name = "flexLabel5";
            this.flexLabel5.Size = new System.Drawing.Size(17, 14);
            this.flexLabel5.TabIndex = 61;
            this.flexLabel5.Text = "--";
            // 
            // flexButton3
            // 
            ((System.Windows.Forms.Control)(this.flexButton3)).AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.flexButton3.Appearance = appearance10;
            this.flexButton3.BindEvents = null;
            this.flexButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.flexButton3.Location = new System.Drawing.Point(652, 36);
            this.flexButton3.Name = "flexButton3";
            this.flexButton3.ShowFocusRect = false;
            this.flexButton3.Size = new System.Drawing.Size(75, 23);
            this.flexButton3.TabIndex = 65;
            this.flexButton3.Text = "查    询";
            this.flexButton3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.flexButton3.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // HideStorageOrderForm
            // 
            this.AcceptButton = this.btnQuery;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 501);
            this.Name = "HideStorageOrderForm";
            this.Text = "盘点单显示管理";
            this.Load += new System.EventHandler(this.HideStorageOrderForm_Load);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).ResumeLayout(false);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.flexPanel1).ClientArea).PerformLayout();
            ((System.Windows.Forms.Control)(this.flexPanel1)).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgNameReferenceQueryTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fwcReferenceQueryTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.franchiserReferenceQueryTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideStatusCombox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

		#region 设置属性

        /// <summary>
        /// The value set here is held for the form. The code shown here never reads it.
        /// </summary>
        public UserInfo user
        {
            get { return userInfo;}
            set { userInfo = value;}
        }

		#endregion
		
		#region 字段

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The list behind the grid and the only source that SaveHandler reads. Each search
        /// replaces it.
        /// </summary>
        private List<HideStorageOrderInfo> lstForOrderInfo = new List<HideStorageOrderInfo>();
        /// <summary>
        /// The constructor replaces this empty initial list with metadata loaded from
        /// HideStorageOrder.xml.
        /// </summary>
        private List<FieldMetaInfo> fieldsForOrderInfo = new List<FieldMetaInfo>();

		#endregion

        #region 构造函数
        /// <summary>
        /// 盘点单显示管理
        /// </summary>
        public HideStorageOrderForm()
        {
            //页面部件初始化
            InitializeComponent();

            // Style and edit mode are applied before any data source is set.
            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(grid);
            //设置列表可编辑
            FlexGUI.Helper.GridFormater.SetGridEditable(grid);

            // Column metadata has to be loaded before DataBindForOrderInfo, which uses it for both
            // binding and column styles.
            fieldsForOrderInfo = FlexGUI.Service.FieldMetaService.LoadFieldsInfo(@"HideStorageOrder.xml");

            //列头过滤
            FlexGUI.Helper.GridFormater.SetFilterUI(grid);
            //列表绑定
            DataBindForOrderInfo();

            //文本框参照绑定
            ControlDataBind();
        }

        #endregion

        #region 方法

        /// <summary>
        /// 文本参照类型控件绑定
        /// </summary>
        private void ControlDataBind()
        {
            //绑定营业点选取器
            SetOrganizeSelector(this.orgNameReferenceQueryTextBox);

            //绑定服务处选取器
            this.fwcReferenceQueryTextBox.ButtonClick += new EventHandler(FWCItemTextBox_ButtonClick);
            //绑定加盟商选取器
            this.franchiserReferenceQueryTextBox.ButtonClick += new EventHandler(FranchiserItemTextBox_ButtonClick);
        }

        /// <summary>
        /// 绑定服务处选取器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void FWCItemTextBox_ButtonClick(object sender, EventArgs e)
        {
            // A service office can only be picked inside a sales department. Without one, the
            // picker is not opened and the Tag is left untouched.
            if (string.IsNullOrEmpty(this.orgNameReferenceQueryTextBox.Value))
            {
                MessageBox.Show("请选择营业部");
                return;
            }

            ((ReferenceQueryTextBox)sender).Tag = this.orgNameReferenceQueryTextBox.Value; //组织ID
            // The Tag now holds the department ID when the base form's service-office picker runs.
            this.ReferenceFWCItemTextBox_ButtonClick(sender, e);
        }

        /// <summary>
        /// 绑定加盟商选取器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void FranchiserItemTextBox_ButtonClick(object sender, EventArgs e)
        {

            // The Tag takes the form "orgId,serviceOfficeId", with "0" for an empty part. For
            // example, a department of 5 with no service office gives "5,0". This lets the dealer
            // picker work with or without a chosen service office.
            string srgid = string.IsNullOrEmpty(this.orgNameReferenceQueryTextBox.Value) ? "0" : this.orgNameReferenceQueryTextBox.Value ;
            //服务处ID
            string fwcid = string.IsNullOrEmpty(this.fwcReferenceQueryTextBox.Value) ? "0" : this.fwcReferenceQueryTextBox.Value ;
            //这里赋值组织ID和服务处ID基于加盟商可能是服务处也可能是中心（无服务处）
            ((ReferenceQueryTextBox)sender).Tag = srgid + "," + fwcid;
            // Hands off to the base form's dealer picker once the combined Tag is set.
            this.ReferenceFranchiserItemTextBox_ButtonClick(sender, e);
        }

        /// <summary>
        /// 绑定订单list
        /// </summary>
        private void DataBindForOrderInfo()
        {
            // Search can leave the list null. Binding a new empty list keeps the grid valid and
            // the later loops safe.
            if (lstForOrderInfo == null)
            {
                lstForOrderInfo = new List<HideStorageOrderInfo>();
            }

            // Each call builds a new binding over the current list. Callers that change or replace
            // lstForOrderInfo must call this again to refresh the grid.
            BindingObjects<HideStorageOrderInfo> otherObj = new BindingObjects<HideStorageOrderInfo>(new BindingList<HideStorageOrderInfo>(lstForOrderInfo), fieldsForOrderInfo);
            grid.DataSource = otherObj;
            // This styles the columns that the new data source produced, so it has to follow the
            // DataSource assignment.
            FlexGUI.Helper.GridFormater.ChangeColumnStyle(grid, fieldsForOrderInfo);
        }

        #endregion

        #region 事件

        /// <summary>
        /// 订单查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Search takes its filters in this order: code, start date, end date, visibility,
            // dealer, department, service office. For example, with "全部" chosen the visibility
            // argument is "-1".
            try
            {
                // Every null filter is passed as an empty string. The dates are passed as
                // DateTime.ToString() text, so their format follows the current culture.
                lstForOrderInfo = CountingBillDAO.Search(codeTB.Text == null ? "" : codeTB.Text,
                                                        flexDateTimePicker1.Value == null ? "" : flexDateTimePicker1.Value.ToString(),
                                                        flexDateTimePicker2.Value == null ? "" : flexDateTimePicker2.Value.ToString(),
                                                        hideStatusCombox.Value == null ? "" : hideStatusCombox.Value.ToString(),
                                                        franchiserReferenceQueryTextBox.Value == null ? "" : franchiserReferenceQueryTextBox.Value,
                                                        orgNameReferenceQueryTextBox.Value == null ? "" : orgNameReferenceQueryTextBox.Value,
                                                        fwcReferenceQueryTextBox.Value == null ? "" : fwcReferenceQueryTextBox.Value
                                                        );
                // Search replaces the list reference, so the grid must be rebound or it keeps
                // showing the previous result.
                DataBindForOrderInfo();

            }
            catch
            {
                // The exception still reaches the caller, and the finally block runs first.
                throw;
            }
            finally
            {
                // Restores the default cursor even when the query throws.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 查询加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HideStorageOrderForm_Load(object sender, EventArgs e)
        {
            // The keys -1, 0 and 1 reach Search as text through hideStatusCombox.Value. 0 and 1
            // are the same flags as IsConceal, and -1 stands for no visibility filter. Selecting
            // index 0 makes "全部" the default.
            this.hideStatusCombox.Items.Add(-1, "全部");
            this.hideStatusCombox.Items.Add(0, "显示");
            this.hideStatusCombox.Items.Add(1, "隐藏");
            this.hideStatusCombox.SelectedIndex = 0;
            // Turns on the base form's save, select-all and unselect-all buttons, which this
            // form's overrides of SaveHandler, SelectAll and UnSelectAll serve.
            btnSaveVisible = true;
            // The toolbar at index 0 must contain a tool keyed "btnSave", or this line throws
            // during Load.
            ultraToolbarsManager1.Toolbars[0].Tools["btnSave"].SharedProps.Caption = "保存设置";
            // Shows the button that runs SelectAll.
            btnSelectAllVisible = true;
            // Shows the button that runs UnSelectAll.
            btnUnSelectAllVisible = true;
        }

        /// <summary>
        /// 全不设置
        /// </summary>
        protected override void UnSelectAll()
        {
            // This marks every loaded row as shown in memory only. Nothing is stored until the
            // user saves.
            foreach (HideStorageOrderInfo hsoInfo in lstForOrderInfo)
            {
                hsoInfo.IsConceal = 0;
                hsoInfo.IsConcealName = "显示";
            }

            // The grid is rebound so it shows the flags just reset.
            DataBindForOrderInfo();
        }

        /// <summary>
        /// 全选
        /// </summary>
        protected override void SelectAll()
        {
            // This marks every loaded row as hidden in memory only. It is also not stored until
            // the user saves.
            foreach (HideStorageOrderInfo hsoInfo in lstForOrderInfo)
            {
                hsoInfo.IsConceal = 1;
                hsoInfo.IsConcealName = "隐藏";
            }

            // Rebinding makes every checkbox in the grid show as hidden.
            DataBindForOrderInfo();
        }

        /// <summary>
        /// Saves the visibility flag of every loaded sheet in one call to
        /// CountingBillDAO.UpdateCountingBill_IsConceal.
        /// </summary>
        protected override void SaveHandler()
        {
            StringBuilder sb = new StringBuilder();

            foreach (HideStorageOrderInfo hsOrderInfo in lstForOrderInfo)
            {
                // Each sheet becomes "ObjectID,IsConceal;". For example, two sheets 12 (hidden)
                // and 15 (shown) give "12,1;15,0;". Every loaded row is sent, changed or not. An
                // empty list sends an empty string.
                sb.Append(hsOrderInfo.ObjectID + "," + hsOrderInfo.IsConceal + ";");
            }

            // The result is read as a count. Only its sign decides between the two messages below.
            long num = CountingBillDAO.UpdateCountingBill_IsConceal(sb.ToString());
            // Any count above zero counts as success. The grid is then rebound so it reflects the
            // list as it now stands.
            if (num > 0)
            {
                MessageBox.Show("操作成功");
                // Rebinds from lstForOrderInfo, which already holds the saved flags. No new search
                // is run.
                DataBindForOrderInfo();
            }
            else
            {
                // This is reached for zero or a negative count. The in-memory flags are kept, so
                // saving again resends them.
                MessageBox.Show("操作失败");
            }
        }

        #endregion

        private void fwcReferenceQueryTextBox_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Keyboard counterpart of FWCItemTextBox_ButtonClick for the service office box.
        /// </summary>
        private void fwcReferenceQueryTextBox_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Same precondition as the button path: the department ID must be in the Tag before
            // the base key handler runs.
            if (string.IsNullOrEmpty(this.orgNameReferenceQueryTextBox.Value))
            {
                MessageBox.Show("请选择营业部");
                // The key is not passed on, so the base key handler does not run without a
                // department.
                return;
            }

            ((ReferenceQueryTextBox)sender).Tag = this.orgNameReferenceQueryTextBox.Value; //组织ID
            // Runs with the department ID already in the Tag, as on the button path.
            this.ReferenceFWCItemTextBox_TextBoxKeyDown(sender, e);
        }

        private void franchiserReferenceQueryTextBox_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Builds the same "orgId,serviceOfficeId" Tag as the button path, so typing and
            // clicking look up dealers the same way.
            string srgid = string.IsNullOrEmpty(this.orgNameReferenceQueryTextBox.Value) ? "0" : this.orgNameReferenceQueryTextBox.Value;
            //服务处ID
            string fwcid = string.IsNullOrEmpty(this.fwcReferenceQueryTextBox.Value) ? "0" : this.fwcReferenceQueryTextBox.Value;
            //这里赋值组织ID和服务处ID基于加盟商可能是服务处也可能是中心（无服务处）
            ((ReferenceQueryTextBox)sender).Tag = srgid + "," + fwcid;
            // With the combined Tag set, the base dealer key handler runs the same way as the
            // button path.
            this.ReferenceFranchiserItemTextBox_TextBoxKeyDown(sender, e);
        }

        private void flexButton3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on each cell edit. Only the IsConceal column changes any data.
        /// </summary>
        private void grid_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == "IsConceal")
            {
                // Gets the bound object for the edited row, so the flag is set on that object
                // first.
                HideStorageOrderInfo hsInfo = e.Cell.Row.ListObject as HideStorageOrderInfo;
                // A checked cell shows its text as "True" and is stored as 1 (hidden). Any other
                // text, including an empty cell, is stored as 0 (shown). These flag values match
                // the 0/1 keys of the visibility filter.
                hsInfo.IsConceal = e.Cell.Text == "True" ? 1 : 0;
                // Copies the new flag and its display name onto the first entry in lstForOrderInfo
                // with the same ObjectID. SaveHandler reads only that list, so an edit that misses
                // this copy is never saved.
                foreach (HideStorageOrderInfo info in lstForOrderInfo)
                {
                    // Rows are matched by ObjectID rather than by reference.
                    if (info.ObjectID == hsInfo.ObjectID)
                    {
                        info.IsConceal = hsInfo.IsConceal;
                        // The display name uses the same texts as SelectAll and UnSelectAll, so it
                        // stays in step with the flag.
                        info.IsConcealName = hsInfo.IsConceal == 0 ? "显示" : "隐藏";
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Nothing is done here. Column layout comes from GridFormater.ChangeColumnStyle after each
        /// bind.
        /// </summary>
        private void grid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

        }
	}
}

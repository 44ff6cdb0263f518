/*
 * Shows goods records in a grid beside two classification trees: a brand and category tree built
 * from dictionary entries, and a custom class tree built from structure records. Selecting a node
 * in either tree loads the matching goods into the shared field list, and DataBinding then rebinds
 * the grid from that list. Toolbar buttons and the two context menus open the GoodsModify dialog
 * to add, edit or copy goods, delete the selected goods, export or print. New custom classes and
 * renames are done by label editing: the class menu records its choice in MenuStripItem and the
 * target in PublicNode, and flexTreeView2_AfterLabelEdit saves the change when editing ends. With
 * edit rights, goods can be dragged from the grid onto a custom class to move them there.
 * SetForSelectDialog, SelectItem, SelectItemS and DoubleClickGridRow let the form serve as a goods
 * picker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonInterface;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Interface;
using FlexGUI.Service;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using BaseInfo.Forms.SubForms;
using BaseInfo.Properties;

namespace BaseInfo.Forms
{
    /// <summary>
    /// 商品品项
    /// </summary>
    [Auth(FunctionKey = "49432088-48E3-4d19-A850-057C47CB9FD7", FunctionSummary = "商品品项查看", FunctionDesc = "商品品项查看")]
    public class FrmGoods : SimpleBindingForm, ISelectServiceDialog
    {
        private SplitContainer splitContainer1;
        private FlexTreeView flexTreeView1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 添加分类;
        private ToolStripMenuItem 修改分类;
        private ToolStripMenuItem 删除分类;
        private ToolStripMenuItem 添加商品;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem miEditGood;
        private ToolStripMenuItem miDelGood;
        private FlexToolbarsManager flexToolbarsManager1;
        private UltraToolbarsDockArea _FrmGoods_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _FrmGoods_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _FrmGoods_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _FrmGoods_Toolbars_Dock_Area_Top;
        private FlexTabControl flexTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private FlexTreeView flexTreeView2;
        private ToolStripMenuItem miCopyAddGood;
        private UltraGridPrintDocument ultraGridPrintDocument1;
        private UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        public FlexDataGridView dgvGoods;

        /// <summary>
        /// Name of the contextMenuStrip1 item last clicked. It stays set after the menu closes, and
        /// flexTreeView2_AfterLabelEdit reads it to tell a new class from a rename.
        /// </summary>
        private string MenuStripItem;
        /// <summary>
        /// Text of the node at the moment it was right-clicked. A rejected rename restores it, and
        /// a rename that ends with this same text is not saved.
        /// </summary>
        private string NodePreText;
        /// <summary>
        /// Mode code handed to GoodsModify, set just before each dialog is opened.
        /// </summary>
        private int EditState;
        /// <summary>
        /// Backing field for DoubleClickGridRow; it stays null until a caller assigns a handler.
        /// </summary>
        private EventHandler doubleClickGridRow;

        private IContainer components = null;
        /// <summary>
        /// Goods currently shown in the grid. Tree selections replace it, ModifyGood and
        /// DeleteCommodity change it in place, and DataBinding rebinds the grid from it.
        /// </summary>
        private List<CommodityInfo> list = new List<CommodityInfo>();
        /// <summary>
        /// Cached structure records for the custom class tree. Trvdatabind reloads it, AddNotes
        /// builds the tree from it, and the class add, delete and rename paths keep it in step with
        /// the tree.
        /// </summary>
        private List<StructureInfo> strlist = new List<StructureInfo>();
        /// <summary>
        /// Grid column metadata read from GridGoods.xml in the constructor. DataBinding passes it
        /// to both the binding wrapper and the column styling.
        /// </summary>
        private List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Tree node that the class and goods menus act on. The brand tree updates it on every
        /// click and on every selection, and the custom tree updates it on a right-click.
        /// </summary>
        private UltraTreeNode PublicNode = null;
        /// <summary>
        /// Record of the parent class of a node being added, read from the parent node's tag in
        /// flexTreeView2_AfterLabelEdit.
        /// </summary>
        private StructureInfo parentNodeTag = null;
        private CommodityInfo commodity = null;
        private GoodsModify modify = null;

        /// <summary>
        /// Static, so every instance of this form shares one history list. The constructor and
        /// CommodityAll each replace it.
        /// </summary>
        public static List<object> history = new List<object>();

        /// <summary>
        /// Disposes the designer container first. That container owns both context menus, the print
        /// document and the preview dialog, because they were created with it. The base form then
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the split layout: the tab control with both trees on the left and dgvGoods on the
        /// right. The brand tab is created hidden, and the custom tab carries the tag_blue image.
        /// The toolbar is filled in two passes. The first seven ButtonTools place tools on the "工具"
        /// toolbar by key, and the second seven set the caption, image and visibility for those
        /// same keys; the add, edit, delete and copy-add tools start invisible. Handlers match on
        /// these exact keys, including the double space in keys such as "增  加".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ScrollBarLook scrollBarLook1 = new ScrollBarLook();
            ScrollBarLook scrollBarLook2 = new ScrollBarLook();
            UltraTab ultraTab1 = new UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraTab ultraTab2 = new UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraToolbar ultraToolbar1 = new UltraToolbar("工具");
            ButtonTool buttonTool1 = new ButtonTool("增  加");
            ButtonTool buttonTool2 = new ButtonTool("复制新增");
            ButtonTool buttonTool3 = new ButtonTool("编  辑");
            ButtonTool buttonTool4 = new ButtonTool("删  除");
            ButtonTool buttonTool5 = new ButtonTool("同步导入");
            ButtonTool buttonTool6 = new ButtonTool("导出Excel");
            ButtonTool buttonTool7 = new ButtonTool("打  印");
            ButtonTool buttonTool8 = new ButtonTool("增  加");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool9 = new ButtonTool("编  辑");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool10 = new ButtonTool("删  除");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool11 = new ButtonTool("复制新增");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool12 = new ButtonTool("同步导入");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool13 = new ButtonTool("导出Excel");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool14 = new ButtonTool("打  印");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmGoods));
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.flexTreeView1 = new FlexTreeView();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.flexTreeView2 = new FlexTreeView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.添加分类 = new ToolStripMenuItem();
            this.修改分类 = new ToolStripMenuItem();
            this.删除分类 = new ToolStripMenuItem();
            this.添加商品 = new ToolStripMenuItem();
            this.splitContainer1 = new SplitContainer();
            this.flexTabControl1 = new FlexTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.dgvGoods = new FlexDataGridView();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.miEditGood = new ToolStripMenuItem();
            this.miDelGood = new ToolStripMenuItem();
            this.miCopyAddGood = new ToolStripMenuItem();
            this._FrmGoods_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this.flexToolbarsManager1 = new FlexToolbarsManager();
            this._FrmGoods_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._FrmGoods_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._FrmGoods_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this.ultraGridPrintDocument1 = new UltraGridPrintDocument(this.components);
            this.ultraPrintPreviewDialog1 = new UltraPrintPreviewDialog(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((ISupportInitialize)this.flexTreeView1).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((ISupportInitialize)this.flexTreeView2).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)this.flexTabControl1).BeginInit();
            this.flexTabControl1.SuspendLayout();
            ((ISupportInitialize)this.dgvGoods).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((ISupportInitialize)this.flexToolbarsManager1).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.flexTreeView1);
            this.ultraTabPageControl1.Location = new Point(1, 1);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new Size(198, 341);
            // 
            // flexTreeView1
            // 
            this.flexTreeView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flexTreeView1.BindEvents = null;
            this.flexTreeView1.DisplayStyle = UltraTreeDisplayStyle.WindowsVista;
            this.flexTreeView1.HideSelection = false;
            this.flexTreeView1.ImageTransparentColor = Color.Transparent;
            this.flexTreeView1.Location = new Point(0, 0);
            this.flexTreeView1.Name = "flexTreeView1";
            this.flexTreeView1.NodeConnectorColor = SystemColors.ControlDark;
            scrollBarLook1.ViewStyle = ScrollBarViewStyle.Office2010;
            this.flexTreeView1.ScrollBarLook = scrollBarLook1;
            this.flexTreeView1.Size = new Size(198, 341);
            this.flexTreeView1.TabIndex = 1;
            this.flexTreeView1.UseOsThemes = DefaultableBoolean.False;
            this.flexTreeView1.AfterSelect += new AfterNodeSelectEventHandler(this.flexTreeView1_AfterSelect);
            this.flexTreeView1.MouseClick += new MouseEventHandler(this.flexTreeView1_MouseClick);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.flexTreeView2);
            this.ultraTabPageControl2.Location = new Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new Size(198, 341);
            // 
            // flexTreeView2
            // 
            this.flexTreeView2.AllowDrop = true;
            this.flexTreeView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flexTreeView2.BindEvents = null;
            this.flexTreeView2.DisplayStyle = UltraTreeDisplayStyle.WindowsVista;
            this.flexTreeView2.HideSelection = false;
            this.flexTreeView2.ImageTransparentColor = Color.Transparent;
            this.flexTreeView2.Location = new Point(0, 0);
            this.flexTreeView2.Name = "flexTreeView2";
            this.flexTreeView2.NodeConnectorColor = SystemColors.ControlDark;
            scrollBarLook2.ViewStyle = ScrollBarViewStyle.Office2010;
            this.flexTreeView2.ScrollBarLook = scrollBarLook2;
            this.flexTreeView2.Size = new Size(198, 341);
            this.flexTreeView2.TabIndex = 2;
            this.flexTreeView2.UseOsThemes = DefaultableBoolean.False;
            this.flexTreeView2.AfterLabelEdit += new AfterNodeChangedEventHandler(this.flexTreeView2_AfterLabelEdit);
            this.flexTreeView2.AfterSelect += new AfterNodeSelectEventHandler(this.flexTreeView2_AfterSelect);
            this.flexTreeView2.DragDrop += new DragEventHandler(this.flexTreeView2_DragDrop);
            this.flexTreeView2.DragEnter += new DragEventHandler(this.flexTreeView2_DragEnter);
            this.flexTreeView2.MouseClick += new MouseEventHandler(this.flexTreeView2_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.添加分类,
            this.修改分类,
            this.删除分类,
            this.添加商品});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(125, 92);
            this.contextMenuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // 添加分类
            // 
            this.添加分类.Name = "添加分类";
            this.添加分类.Size = new Size(124, 22);
            this.添加分类.Text = "增加分类";
            // 
            // 修改分类
            // 
            this.修改分类.Name = "修改分类";
            this.修改分类.Size = new Size(124, 22);
            this.修改分类.Text = "编辑分类";
            // 
            // 删除分类
            // 
            this.删除分类.Name = "删除分类";
            this.删除分类.Size = new Size(124, 22);
            this.删除分类.Text = "删除分类";
            // 
            // 添加商品
            // 
            this.添加商品.Image = Resources.新增商品;
            this.添加商品.Name = "添加商品";
            this.添加商品.Size = new Size(124, 22);
            this.添加商品.Text = "增加商品";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new Point(0, 29);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.flexTabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.dgvGoods);
            this.splitContainer1.Size = new Size(810, 373);
            this.splitContainer1.SplitterDistance = 208;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 0;
            // 
            // flexTabControl1
            // 
            this.flexTabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flexTabControl1.BindEvents = null;
            this.flexTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.flexTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.flexTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.flexTabControl1.Location = new Point(3, 3);
            this.flexTabControl1.Name = "flexTabControl1";
            this.flexTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.flexTabControl1.Size = new Size(202, 367);
            this.flexTabControl1.TabIndex = 1;
            this.flexTabControl1.TabOrientation = TabOrientation.BottomLeft;
            appearance1.Image = Resources.品牌;
            ultraTab1.Appearance = appearance1;
            ultraTab1.Key = "品牌品类";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "品牌品类";
            ultraTab1.Visible = false;
            appearance2.Image = Resources.tag_blue;
            ultraTab2.Appearance = appearance2;
            ultraTab2.Key = "自定义分类";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "自定义分类";
            this.flexTabControl1.Tabs.AddRange(new UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.flexTabControl1.SelectedTabChanged += new SelectedTabChangedEventHandler(this.flexTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(198, 341);
            // 
            // dgvGoods
            // 
            this.dgvGoods.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvGoods.BindEvents = null;
            this.dgvGoods.DefaultFields = null;
            this.dgvGoods.Location = new Point(3, 4);
            this.dgvGoods.Name = "dgvGoods";
            this.dgvGoods.Size = new Size(594, 366);
            this.dgvGoods.TabIndex = 0;
            this.dgvGoods.DoubleClickCell += new DoubleClickCellEventHandler(this.dgvGoods_DoubleClickCell);
            this.dgvGoods.KeyDown += new KeyEventHandler(this.dgvGoods_KeyDown);
            this.dgvGoods.MouseDoubleClick += new MouseEventHandler(this.dgvGoods_MouseDoubleClick);
            this.dgvGoods.MouseDown += new MouseEventHandler(this.dgvGoods_MouseDown);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            this.miEditGood,
            this.miDelGood,
            this.miCopyAddGood});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new Size(125, 70);
            this.contextMenuStrip2.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip2_ItemClicked);
            // 
            // miEditGood
            // 
            this.miEditGood.Image = Resources.修改商品;
            this.miEditGood.Name = "miEditGood";
            this.miEditGood.Size = new Size(124, 22);
            this.miEditGood.Text = "编辑商品";
            // 
            // miDelGood
            // 
            this.miDelGood.Image = Resources.删除商品;
            this.miDelGood.Name = "miDelGood";
            this.miDelGood.Size = new Size(124, 22);
            this.miDelGood.Text = "删除商品";
            // 
            // miCopyAddGood
            // 
            this.miCopyAddGood.Image = Resources.复制商品;
            this.miCopyAddGood.Name = "miCopyAddGood";
            this.miCopyAddGood.Size = new Size(124, 22);
            this.miCopyAddGood.Text = "复制新增";
            // 
            // _FrmGoods_Toolbars_Dock_Area_Left
            // 
            this._FrmGoods_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._FrmGoods_Toolbars_Dock_Area_Left.BackColor = Color.FromArgb(223, 233, 245);
            this._FrmGoods_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._FrmGoods_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            this._FrmGoods_Toolbars_Dock_Area_Left.Location = new Point(0, 29);
            this._FrmGoods_Toolbars_Dock_Area_Left.Name = "_FrmGoods_Toolbars_Dock_Area_Left";
            this._FrmGoods_Toolbars_Dock_Area_Left.Size = new Size(0, 373);
            this._FrmGoods_Toolbars_Dock_Area_Left.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // flexToolbarsManager1
            // 
            this.flexToolbarsManager1.BindEvents = null;
            this.flexToolbarsManager1.DesignerFlags = 1;
            this.flexToolbarsManager1.DockWithinContainer = this;
            this.flexToolbarsManager1.DockWithinContainerBaseType = typeof(SimpleBindingForm);
            this.flexToolbarsManager1.LockToolbars = true;
            this.flexToolbarsManager1.RightAlignedMenus = DefaultableBoolean.False;
            this.flexToolbarsManager1.RuntimeCustomizationOptions = RuntimeCustomizationOptions.None;
            this.flexToolbarsManager1.ShowFullMenusDelay = 500;
            this.flexToolbarsManager1.ShowQuickCustomizeButton = false;
            this.flexToolbarsManager1.ShowShortcutsInToolTips = true;
            this.flexToolbarsManager1.Style = ToolbarStyle.Office2010;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7});
            ultraToolbar1.Text = "工具";
            this.flexToolbarsManager1.Toolbars.AddRange(new UltraToolbar[] {
            ultraToolbar1});
            this.flexToolbarsManager1.ToolbarSettings.FillEntireRow = DefaultableBoolean.True;
            this.flexToolbarsManager1.ToolbarSettings.PaddingBottom = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingLeft = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingRight = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingTop = 3;
            appearance3.Image = Resources.新增商品;
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool8.SharedPropsInternal.Caption = "增加商品";
            buttonTool8.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            buttonTool8.SharedPropsInternal.Visible = false;
            appearance4.Image = Resources.修改商品;
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool9.SharedPropsInternal.Caption = "编辑商品";
            buttonTool9.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            buttonTool9.SharedPropsInternal.Visible = false;
            appearance5.Image = Resources.删除商品;
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool10.SharedPropsInternal.Caption = "删除商品";
            buttonTool10.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            buttonTool10.SharedPropsInternal.Visible = false;
            appearance6.Image = Resources.复制商品;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool11.SharedPropsInternal.Caption = "复制新增";
            buttonTool11.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            buttonTool11.SharedPropsInternal.Visible = false;
            appearance7.Image = Resources.同步导入;
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool12.SharedPropsInternal.Caption = "同步导入";
            buttonTool12.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            appearance8.Image = Resources.导出Excel;
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool13.SharedPropsInternal.Caption = "导出Excel";
            buttonTool13.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            appearance9.Image = Resources.打印;
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool14.SharedPropsInternal.Caption = "打  印";
            buttonTool14.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            this.flexToolbarsManager1.Tools.AddRange(new ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14});
            this.flexToolbarsManager1.ToolClick += new ToolClickEventHandler(this.flexToolbarsManager1_ToolClick);
            // 
            // _FrmGoods_Toolbars_Dock_Area_Right
            // 
            this._FrmGoods_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._FrmGoods_Toolbars_Dock_Area_Right.BackColor = Color.FromArgb(223, 233, 245);
            this._FrmGoods_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._FrmGoods_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            this._FrmGoods_Toolbars_Dock_Area_Right.Location = new Point(810, 29);
            this._FrmGoods_Toolbars_Dock_Area_Right.Name = "_FrmGoods_Toolbars_Dock_Area_Right";
            this._FrmGoods_Toolbars_Dock_Area_Right.Size = new Size(0, 373);
            this._FrmGoods_Toolbars_Dock_Area_Right.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _FrmGoods_Toolbars_Dock_Area_Top
            // 
            this._FrmGoods_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._FrmGoods_Toolbars_Dock_Area_Top.BackColor = Color.FromArgb(223, 233, 245);
            this._FrmGoods_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._FrmGoods_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            this._FrmGoods_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            this._FrmGoods_Toolbars_Dock_Area_Top.Name = "_FrmGoods_Toolbars_Dock_Area_Top";
            this._FrmGoods_Toolbars_Dock_Area_Top.Size = new Size(810, 29);
            this._FrmGoods_Toolbars_Dock_Area_Top.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _FrmGoods_Toolbars_Dock_Area_Bottom
            // 
            this._FrmGoods_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._FrmGoods_Toolbars_Dock_Area_Bottom.BackColor = Color.FromArgb(223, 233, 245);
            this._FrmGoods_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._FrmGoods_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            this._FrmGoods_Toolbars_Dock_Area_Bottom.Location = new Point(0, 402);
            this._FrmGoods_Toolbars_Dock_Area_Bottom.Name = "_FrmGoods_Toolbars_Dock_Area_Bottom";
            this._FrmGoods_Toolbars_Dock_Area_Bottom.Size = new Size(810, 0);
            this._FrmGoods_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // ultraGridPrintDocument1
            // 
            this.ultraGridPrintDocument1.Grid = this.dgvGoods;
            // 
            // ultraPrintPreviewDialog1
            // 
            this.ultraPrintPreviewDialog1.Document = this.ultraGridPrintDocument1;
            this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
            this.ultraPrintPreviewDialog1.Style = ToolbarStyle.Windows7;
            // 
            // FrmGoods
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(810, 402);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this._FrmGoods_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FrmGoods_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FrmGoods_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FrmGoods_Toolbars_Dock_Area_Top);
            this.DoubleBuffered = true;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmGoods";
            this.Text = "商品品项";
            this.ultraTabPageControl1.ResumeLayout(false);
            ((ISupportInitialize)this.flexTreeView1).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((ISupportInitialize)this.flexTreeView2).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)this.flexTabControl1).EndInit();
            this.flexTabControl1.ResumeLayout(false);
            ((ISupportInitialize)this.dgvGoods).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((ISupportInitialize)this.flexToolbarsManager1).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 商品品项编辑权限
        /// </summary>
        [Auth(FunctionKey = "4C463612-ACF2-4AF8-9016-2D3066F88031", FunctionSummary = "商品品项编辑", FunctionDesc = "商品品项编辑")]
        public bool EditRight
        {
            get
            {
                // With no module context, both permission properties deny access.
                if (BaseInfoModule._context == null)
                    return false;
                // Asks AuthHelper.JudgeAuth whether the current user holds the function key looked
                // up for the EditRight property. The getter caches nothing, so each read repeats
                // the check. The constructor, dgvGoods_MouseDown and both tree click handlers all
                // read it.
                return AuthHelper.JudgeAuth((UserInfo)BaseInfoModule._context.CurrentUser, AuthHelper.GetPropertyFuctionKey<FrmGoods>("EditRight"));
            }
        }

        /// <summary>
        /// 商品品项导入权限
        /// </summary>
        [Auth(FunctionKey = "3C5EECF8-5B78-4DEB-8BF0-79CBEE6C05AD", FunctionSummary = "商品品项导入", FunctionDesc = "商品品项导入")]
        public bool GetRight
        {
            get
            {
                if (BaseInfoModule._context == null)
                    return false;
                // Same check as EditRight, made with the key looked up for GetRight. Only the
                // constructor reads it, to decide whether the import tool stays hidden.
                return AuthHelper.JudgeAuth((UserInfo)BaseInfoModule._context.CurrentUser, AuthHelper.GetPropertyFuctionKey<FrmGoods>("GetRight"));
            }
        }

        public FrmGoods()
        {
            // Controls and tool keys must exist before any of the steps below touch the toolbar,
            // the trees or the grid.
            InitializeComponent();
            // Import stays hidden at startup; the rights check below can only hide tools, never
            // show them.
            flexToolbarsManager1.Tools["同步导入"].SharedProps.Visible = false;
            flexTreeView1.ExpandAll();
            GridFormater.SetGridDefaultStyle(dgvGoods);
            // Column metadata is loaded before either tree is built, because DataBinding uses
            // fields and the tree selection handlers call DataBinding.
            fields = FieldMetaService.LoadFieldsInfo("GridGoods.xml");
            GridFormater.SetFilterUI(dgvGoods);
            // No node is active yet, so each tree build ends with its top node active.
            InitialGoodsTree();
            Trvdatabind();
            // Loads every goods record, with no filter on user rights, only to build the history.
            List<CommodityInfo> allCommodities = CommodityDAO.GetAllCommodity();
            // The history is built from all goods here, but CommodityAll rebuilds it only from the
            // goods the user is authorised to see.
            history = BaseInfo.DAO.Commodity.GetHistory(allCommodities);
            // GetComByNode and AddGood branch on the active tab's key, so the tab chosen here
            // decides which tree they work with.
            flexTabControl1.SelectedTab = flexTabControl1.Tabs["品牌品类"];
            flexTabControl1.ActiveTab = flexTabControl1.Tabs["品牌品类"];
            // Without edit rights the add, edit, delete and copy-add buttons are hidden. Tree
            // menus and drag-drop check EditRight separately.
            if (!EditRight)
            {
                flexToolbarsManager1.Toolbars[0].Tools["增  加"].SharedProps.Visible = false;
                flexToolbarsManager1.Toolbars[0].Tools["编  辑"].SharedProps.Visible = false;
                flexToolbarsManager1.Toolbars[0].Tools["删  除"].SharedProps.Visible = false;
                flexToolbarsManager1.Toolbars[0].Tools["复制新增"].SharedProps.Visible = false;
            }
            // Runs after the rights check for editing, and like it can only hide the import tool.
            if (!GetRight)
            {
                flexToolbarsManager1.Toolbars[0].Tools["同步导入"].SharedProps.Visible = false;
            }
        }

        /// <summary>
        /// 绑定商品列表
        /// </summary>
        private void DataBinding()
        {
            // Wraps list in a new BindingList on every call, so the grid shows list exactly as it
            // stands now. Callers first replace or change list, then call this.
            dgvGoods.DataSource = new BindingObjects<CommodityInfo>(new BindingList<CommodityInfo>(list), fields);
            // The column styles, the default Contains filter operator and the column widths are
            // applied after the data source is set, so they act on the columns of this binding.
            GridFormater.ChangeColumnStyle(dgvGoods, fields);
            GridFormater.SetColDefaultOperation(dgvGoods, FilterOperatorDefaultValue.Contains);
            GridFormater.AutoSizeAllCol(dgvGoods);
            dgvGoods.Refresh();
        }

        /// <summary>
        /// Binds whatever list already holds and loads nothing. SetForSelectDialog uses it to show
        /// the goods already in memory.
        /// </summary>
        private void DoQuery()
        {
            DataBinding();
        }

        private void DeleteGoods(int[] delObjIDs)
        {
        }

        /// <summary>
        /// Replaces list with the goods the current user is authorised to see and rebuilds the
        /// static history from them. It does not rebind the grid.
        /// </summary>
        private void CommodityAll()
        {
            list = CommodityDAO.GetAuthCommodity((IUserInfo)AuthHelper.currentUser);
            history = BaseInfo.DAO.Commodity.GetHistory(list);
        }

        /// <summary>
        /// 按当前节点加载商品
        /// </summary>
        public virtual void GetComByNode()
        {
            UltraTreeNode node = new UltraTreeNode();
            string brand;
            string sort;
            // Rebuilds the tree on the active tab, then loads the goods for that tree's active
            // node the same way its AfterSelect handler does, and rebinds.
            if (flexTabControl1.ActiveTab.Key == "品牌品类")
            {
                // The rebuild restores the previously active node by key when that key still
                // exists. Otherwise the top node is active, so node below is either the old brand
                // or category or the top node.
                InitialGoodsTree();
                node = flexTreeView1.ActiveNode;
                brand = "";
                sort = "";
                node.Selected = true;
                // Example: a brand node "A" under the 商品 root queries brand "A" with an empty
                // sort. A category "x" under "A" queries brand "A" with sort "x".
                if (node.Parent != null && node.Parent.Text == "商品")
                {
                    brand = node.Text.Trim();
                }
                else
                {
                    // The root, recognised by its text 商品, loads every authorised goods record
                    // instead of querying by brand.
                    if (node.Text == "商品")
                    {
                        list = CommodityDAO.GetAuthCommodity((IUserInfo)AuthHelper.currentUser);
                        DataBinding();
                        return;
                    }
                    brand = node.Parent.Text.Trim();
                    sort = node.Text.Trim();
                }
                list = BaseInfo.DAO.Commodity.GetCommodityByBrandSort(brand, sort, AuthHelper.currentUser.ObjectID, AuthHelper.currentUser);
                DataBinding();
            }
            else
            {
                // On the custom tab the tree is rebuilt first, and node is whatever Trvdatabind
                // leaves active.
                Trvdatabind();
                node = flexTreeView2.ActiveNode;
                node.Selected = true;
                // Custom classes load by ClassID, as flexTreeView2_AfterSelect does.
                if (node.Text == "商品")
                    list = CommodityDAO.GetAuthCommodity((IUserInfo)AuthHelper.currentUser);
                else
                    list = BaseInfo.DAO.Commodity.GetCommodityByClassID((node.Tag as StructureInfo).ObjectID, AuthHelper.currentUser.ObjectID, AuthHelper.currentUser);
                DataBinding();
            }
        }

        /// <summary>
        /// 增加商品
        /// </summary>
        private void AddGood(CommodityInfo commodity, GoodsModify modify, int EditState)
        {
            // Builds a blank record and prefills it from the tree position: a ClassID on the
            // custom tab, or a brand and category on the brand tab.
            commodity = new CommodityInfo();
            if (flexTabControl1.ActiveTab.Key == "自定义分类")
            {
                // A class must be selected, because the new goods takes its ClassID from the
                // StructureInfo tag of the first selected node.
                if (flexTreeView2.SelectedNodes.Count == 0)
                {
                    MessageService.ShowWarningOK("请选择一个分类！");
                    return;
                }
                commodity.ClassID = (flexTreeView2.SelectedNodes[0].Tag as StructureInfo).ObjectID;
                modify = new GoodsModify(commodity, EditState);
                // Only an OK result rebuilds the brand tree, where a new brand or category can
                // appear. The grid is not rebound here.
                if (modify.ShowDialog() == DialogResult.OK)
                {
                    InitialGoodsTree();
                }
            }
            else
            {
                // A brand node fills only Brand. A category node fills Brand from its parent and
                // CommoditySort from itself; for example, category "x" under brand "A" gives Brand
                // "A" and CommoditySort "x". A null PublicNode, or the root, leaves both empty.
                if (PublicNode != null && PublicNode.Parent != null)
                {
                    if (PublicNode.Parent.Text == "商品")
                    {
                        commodity.Brand = PublicNode.Text.Trim();
                    }
                    else
                    {
                        commodity.Brand = PublicNode.Parent.Text.Trim();
                        commodity.CommoditySort = PublicNode.Text.Trim();
                    }
                }
                modify = new GoodsModify(commodity, EditState);
                if (modify.ShowDialog() == DialogResult.OK)
                {
                    InitialGoodsTree();
                }
            }
        }

        /// <summary>
        /// 编辑商品
        /// </summary>
        private bool ModifyGood(CommodityInfo commodity, GoodsModify modify, int EditState)
        {
            // Edits the grid's active row. It returns true whenever the dialog returns OK, and the
            // callers take that as the cue to rebuild the brand tree and rebind.
            if (dgvGoods.ActiveRow == null || dgvGoods.ActiveRow.ListObject == null)
            {
                MessageService.ShowWarningOK("请选择一个商品品项进行编辑！");
                return false;
            }
            // Edits work on a clone, so cancelling the dialog leaves the bound row as it was.
            commodity = ((CommodityInfo)dgvGoods.ActiveRow.ListObject).Clone(false);
            modify = new GoodsModify(commodity, EditState);
            if (modify.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // With any non-zero result, list keeps the original item, yet the method still returns
            // true.
            if (modify.result == 0L)
            {
                int index = -1;
                CommodityInfo oldItem = null;
                // Finds the original item by ObjectID, because the clone is a separate object and
                // cannot be found by reference.
                foreach (CommodityInfo item in list)
                {
                    if (item.ObjectID == commodity.ObjectID)
                    {
                        index = list.IndexOf(item);
                        oldItem = item;
                        break;
                    }
                }
                // The edited copy replaces the original at the same index, keeping its grid
                // position. The replacement happens only when the dialog reports a zero result.
                list.Remove(oldItem);
                list.Insert(index, commodity);
            }
            return true;
        }

        /// <summary>
        /// 复制新增商品
        /// </summary>
        private bool CopyAddGood(CommodityInfo commodity, GoodsModify modify, int EditState)
        {
            // Needs an active data row to copy from. Returns true only when the dialog returns OK;
            // the callers then rebuild the brand tree and refresh data permissions but do not
            // rebind the grid.
            if (dgvGoods.ActiveRow != null && dgvGoods.ActiveRow.ListObject != null)
            {
                // The copy clears the code and the IDs and sets the current user as creator.
                // CopyObjectID keeps the source goods' ID so the saved copy can refer back to it.
                commodity = ((CommodityInfo)dgvGoods.ActiveRow.ListObject).Clone(false);
                commodity.CommodityCode = "";
                commodity.ObjectID = 0L;
                commodity.PCenterID = 0L;
                commodity.ModifyUserID = 0L;
                commodity.PCenterID = 0L;
                commodity.CreateUserID = BaseInfoModule._context.CurrentUserID;
                commodity.CopyObjectID = (dgvGoods.ActiveRow.ListObject as CommodityInfo).ObjectID;
                modify = new GoodsModify(commodity, EditState);
                return modify.ShowDialog() == DialogResult.OK;
            }
            MessageService.ShowWarningOK("请选择一个商品品项进行复制新增！");
            return false;
        }

        /// <summary>
        /// 加载品牌品类树
        /// </summary>
        private void InitialGoodsTree()
        {
            // Remembers the active node before the tree is rebuilt, so the same brand or category
            // can be reselected by key afterwards.
            UltraTreeNode activeNode = null;
            if (flexTreeView1.ActiveNode != null)
            {
                activeNode = flexTreeView1.ActiveNode;
            }
            // Clearing removes every node, including the remembered one. After this point only its
            // key is used.
            flexTreeView1.Nodes.Clear();
            // The root node is keyed by its ObjectID as text and labelled with its ObjectName.
            // Other code recognises the root by the label 商品.
            StructureInfo root = Structure.GetRootNode();
            UltraTreeNode rootNode = new UltraTreeNode(SysConvert.TryToString(root.ObjectID), root.ObjectName);
            rootNode.Override.NodeAppearance.Image = Resources.商品;
            flexTreeView1.Nodes.Add(rootNode);
            UltraTreeNode brandNode = null;
            // Each entry is one brand and category pair: KeyWord labels the brand node and
            // DisplayName labels the category node. For example, entries (A, x) and (A, y) give a
            // single brand node "A" with two category children, "x" and "y".
            List<DataDictionary> goodsTree = Structure.GetGoodsTreeList();
            UltraTreeNode sortNode;
            if (goodsTree.Count > 0)
            {
                foreach (DataDictionary item in goodsTree)
                {
                    // Brands are keyed "商品_" plus the keyword, so each brand node is created once
                    // and collects all its categories. Categories are keyed brand plus "_" plus
                    // display name.
                    brandNode = flexTreeView1.GetNodeByKey("商品_" + item.KeyWord);
                    if (brandNode == null)
                    {
                        brandNode = new UltraTreeNode("商品_" + item.KeyWord, item.KeyWord);
                        brandNode.Override.NodeAppearance.Image = Resources.品牌;
                        rootNode.Nodes.Add(brandNode);
                    }
                    sortNode = new UltraTreeNode(item.KeyWord + "_" + item.DisplayName, item.DisplayName);
                    sortNode.Override.NodeAppearance.Image = Resources.品类;
                    brandNode.Nodes.Add(sortNode);
                }
            }
            UltraTreeNode foundNode;
            // A remembered node with key "4" is not looked up again. In that case, or when its key
            // no longer exists, selection falls back to the top node.
            if (activeNode != null && activeNode.Key != "4")
            {
                foundNode = flexTreeView1.GetNodeByKey(activeNode.Key);
                if (foundNode != null)
                {
                    foundNode.Selected = true;
                    flexTreeView1.ActiveNode = foundNode;
                }
                else
                {
                    flexTreeView1.TopNode.Selected = true;
                    flexTreeView1.ActiveNode = flexTreeView1.TopNode;
                }
            }
            else
            {
                flexTreeView1.TopNode.Selected = true;
                flexTreeView1.ActiveNode = flexTreeView1.TopNode;
            }
            // Expands after the selection is restored, so every brand shows its categories.
            flexTreeView1.ExpandAll();
        }

        /// <summary>
        /// 加载自定义分类树
        /// </summary>
        private void Trvdatabind()
        {
            // Reloads strlist before the tree is built. AddNotes and the label edit checks read
            // this cache.
            strlist = Structure.GetAllStructure(0);
            UltraTreeNode activeNode = null;
            if (flexTreeView2.ActiveNode != null)
            {
                activeNode = flexTreeView2.ActiveNode;
            }
            // The active node is captured before clearing, since clearing removes it.
            flexTreeView2.Nodes.Clear();
            UltraTreeNode node;
            foreach (StructureInfo info in strlist)
            {
                // Only structures whose PObjectID is -1 become roots. AddNotes then attaches their
                // descendants recursively from strlist.
                if (info.PObjectID == -1L)
                {
                    node = flexTreeView2.Nodes.Add(info.ObjectName);
                    if (node.Level == 0)
                    {
                        node.Override.NodeAppearance.Image = Resources.商品;
                    }
                    node.Tag = info;
                    AddNotes(node);
                    flexTreeView2.ExpandAll();
                }
            }
            // Restores the previous selection by key. Root nodes added here get no key, unlike the
            // child nodes added in AddNotes.
            if (activeNode != null)
            {
                flexTreeView2.GetNodeByKey(activeNode.Key).Selected = true;
                flexTreeView2.ActiveNode = flexTreeView2.GetNodeByKey(activeNode.Key);
            }
            else
            {
                flexTreeView2.ActiveNode = flexTreeView2.TopNode;
            }
        }

        /// <summary>
        /// 递归添加子分类节点
        /// </summary>
        private void AddNotes(UltraTreeNode parentNode)
        {
            // Scans all of strlist at each level, so building the tree costs the number of nodes
            // times the size of the list.
            StructureInfo parentInfo = (StructureInfo)parentNode.Tag;
            // The parent's tag must be a StructureInfo; both root nodes and child nodes get one
            // before this method is called on them.
            UltraTreeNode node;
            foreach (StructureInfo info in strlist)
            {
                if (info.PObjectID == parentInfo.ObjectID)
                {
                    node = parentNode.Nodes.Add(info.ObjectName);
                    node.Override.NodeAppearance.Image = Resources.tag_blue;
                    node.Tag = info;
                    // Each child node is keyed by its ObjectID, which is what lets Trvdatabind
                    // find the node again after a reload.
                    node.Key = info.ObjectID.ToString();
                    // Each child's subtree is complete before the next sibling is added, so
                    // siblings appear in strlist order.
                    AddNotes(node);
                }
            }
        }

        private void flexToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tools are matched by key, using the same strings that InitializeComponent assigned.
            string key = e.Tool.Key;
            if (key == null)
                return;
            switch (key)
            {
                case "增  加":
                    // Adding or copying goods needs a numbering rule for goods codes to exist
                    // first.
                    if (!GetSerialNoDao.IsExistNO(EnumReceiptType.商品))
                    {
                        MessageService.ShowWarningOK("商品编码规则未设定，无法增加商品！");
                        return;
                    }
                    // EditState is passed to GoodsModify: 0 for add, 1 for edit and 2 for
                    // copy-add.
                    EditState = 0;
                    AddGood(commodity, modify, EditState);
                    // Refreshes the user's data permission list after an add, since a new goods
                    // may change what the user may see.
                    UserInfoDAO.GetDataPopedomList((UserInfo)BaseInfoModule._context.CurrentUser);
                    break;
                case "编  辑":
                    EditState = 1;
                    // Only a successful edit rebuilds the brand tree and rebinds, so the grid then
                    // shows the replaced item from list.
                    if (ModifyGood(commodity, modify, EditState))
                    {
                        InitialGoodsTree();
                        DataBinding();
                    }
                    break;
                case "删  除":
                    // Deletion acts on every selected row, not only the active row.
                    if (dgvGoods.Selected.Rows.Count == 0)
                    {
                        MessageService.ShowInformation("请选择商品品项!");
                        return;
                    }
                    if (MessageService.ShowWarning("删除选中商品品项后不可恢复，您确定要删除？") == DialogResult.Yes)
                    {
                        // DeleteCommodity rebinds the grid itself; the brand tree is rebuilt after
                        // it.
                        DeleteCommodity();
                        InitialGoodsTree();
                    }
                    break;
                case "复制新增":
                    // Copy-add makes a new goods record, so it needs the same goods code rule
                    // check as adding.
                    if (!GetSerialNoDao.IsExistNO(EnumReceiptType.商品))
                    {
                        MessageService.ShowWarningOK("商品编码规则未设定，无法增加商品！");
                        return;
                    }
                    EditState = 2;
                    if (CopyAddGood(commodity, modify, EditState))
                    {
                        InitialGoodsTree();
                        UserInfoDAO.GetDataPopedomList((UserInfo)BaseInfoModule._context.CurrentUser);
                    }
                    break;
                case "导出Excel":
                    dgvGoods.ExportToExcel();
                    break;
                case "打  印":
                    // Printing needs at least one row. The preview dialog prints dgvGoods through
                    // ultraGridPrintDocument1, with the form caption centred in the header.
                    if (dgvGoods.Rows.Count < 1)
                    {
                        MessageService.ShowInformation("没有数据可以打印！");
                        return;
                    }
                    ultraGridPrintDocument1.Header.TextCenter = this.Text;
                    ultraPrintPreviewDialog1.ShowDialog();
                    break;
            }
        }

        private void dgvGoods_MouseDown(object sender, MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            // Hit-tests the press point to find the row under the pointer. A press that is not
            // over a row returns before anything else happens.
            UIElement element = dgvGoods.DisplayLayout.UIElement.ElementFromPoint(point);
            if (element == null) return;
            UltraGridRow row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));
            if (row == null) return;
            // Any press on a row makes it active, even without edit rights, so callers of
            // SelectItem and getFocus see the row that was clicked.
            dgvGoods.ActiveRow = row;
            // Without edit rights nothing more happens, so neither a drag nor the goods context
            // menu is offered.
            if (!EditRight)
                return;
            // Dragging goods is possible only on the custom-class tab (index 1) and only with edit
            // rights. The rows dragged are all currently selected rows.
            if (e.Button == MouseButtons.Left && flexTabControl1.ActiveTab.Index == 1)
            {
                if (dgvGoods.ActiveRow != null)
                {
                    // right and bottom are the far edges of the client area. For example, a client
                    // rectangle at (0, 0) sized 600 by 400 gives 600 and 400.
                    int right = dgvGoods.ClientRectangle.Location.X + dgvGoods.ClientRectangle.Width;
                    int bottom = dgvGoods.ClientRectangle.Location.Y + dgvGoods.ClientRectangle.Height;
                    bool nearEdge;
                    // Presses within 20 pixels of the right or bottom edge, or of the top, count
                    // as near the edge and start no drag. This keeps scroll bars and headers
                    // usable; in a 600 by 400 client area, a drag starts only for X < 580 and 20 <
                    // Y < 380.
                    if (e.Location.X < right - 20 && e.Location.Y < bottom - 20)
                        nearEdge = e.Location.Y <= dgvGoods.ClientRectangle.Y + 20;
                    else
                        nearEdge = true;
                    if (!nearEdge)
                    {
                        // The drag payload is a List<CommodityInfo>, which is the only type
                        // flexTreeView2_DragEnter accepts.
                        List<CommodityInfo> dragItems = new List<CommodityInfo>();
                        foreach (UltraGridRow selectedRow in dgvGoods.Selected.Rows)
                        {
                            dragItems.Add(selectedRow.ListObject as CommodityInfo);
                        }
                        DoDragDrop(dragItems, DragDropEffects.Copy | DragDropEffects.Move);
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // On right-click, a row outside the current selection becomes the sole selection,
                // so the context menu acts on that row. A row already inside a multi-selection
                // keeps the whole selection.
                if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
                {
                    if (!dgvGoods.Selected.Rows.Contains(row))
                    {
                        dgvGoods.Selected.Rows.Clear();
                        dgvGoods.Rows[row.Index].Selected = true;
                    }
                    // The goods menu appears only while the toolbar is visible, so it is
                    // unavailable in select-dialog mode.
                    if (flexToolbarsManager1.Visible)
                        contextMenuStrip2.Show(dgvGoods, point);
                }
            }
        }

        private void contextMenuStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by Name. The edit, delete and copy-add branches repeat the
            // toolbar's steps for the same actions, including the code rule check before copy-add.
            string name = e.ClickedItem.Name;
            if (name == null)
                return;
            switch (name)
            {
                case "miEditGood":
                    EditState = 1;
                    if (ModifyGood(commodity, modify, EditState))
                    {
                        InitialGoodsTree();
                        DataBinding();
                    }
                    break;
                case "miDelGood":
                    if (dgvGoods.Selected.Rows.Count == 0)
                    {
                        MessageService.ShowInformation("请选择商品品项！");
                        return;
                    }
                    if (MessageService.ShowWarning("删除选中商品品项后不可恢复，您确定要删除？") == DialogResult.Yes)
                    {
                        DeleteCommodity();
                        InitialGoodsTree();
                    }
                    break;
                case "miCopyAddGood":
                    if (!GetSerialNoDao.IsExistNO(EnumReceiptType.商品))
                    {
                        MessageService.ShowWarningOK("商品编码规则未设定，无法增加商品！");
                        return;
                    }
                    EditState = 2;
                    if (CopyAddGood(commodity, modify, EditState))
                    {
                        InitialGoodsTree();
                        UserInfoDAO.GetDataPopedomList((UserInfo)BaseInfoModule._context.CurrentUser);
                    }
                    break;
            }
        }

        /// <summary>
        /// 作为选择对话框使用
        /// </summary>
        public void SetForSelectDialog()
        {
            // In select-dialog mode the toolbar is hidden. Tree right-click menus check this flag,
            // so editing is unavailable there too.
            flexToolbarsManager1.Visible = false;
            DoQuery();
            // Extended selection with row-select clicks lets the caller pick several goods, which
            // SelectItemS returns. The first row is preselected when the grid has any rows.
            dgvGoods.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            dgvGoods.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            if (dgvGoods.Rows.Count > 0)
                dgvGoods.Rows[0].Selected = true;
        }

        /// <summary>
        /// Callback run when the user double-clicks a data row, from either
        /// dgvGoods_DoubleClickCell or dgvGoods_MouseDoubleClick. It receives dgvGoods as sender
        /// and null event arguments.
        /// </summary>
        public EventHandler DoubleClickGridRow
        {
            get { return doubleClickGridRow; }
            set { doubleClickGridRow = value; }
        }

        /// <summary>
        /// Returns null when no row is selected.
        /// </summary>
        public object SelectItem
        {
            get
            {
                // Returns only the first selected row; SelectItemS returns all of them.
                return dgvGoods.Selected.Rows.Count > 0 ? dgvGoods.Selected.Rows[0].ListObject : null;
            }
        }

        private void dgvGoods_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Only real data rows count. A row without a list object, a row with a negative index
            // or the add row raises nothing.
            if (e.Cell.Row.ListObject != null && e.Cell.Row.Index >= 0 && !e.Cell.Row.IsAddRow)
            {
                if (DoubleClickGridRow != null)
                    DoubleClickGridRow(dgvGoods, null);
            }
        }

        private void dgvGoods_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same hit-test as dgvGoods_MouseDown. The row under the pointer becomes active before
            // the cell check below.
            Point point = new Point(e.X, e.Y);
            UIElement element = dgvGoods.DisplayLayout.UIElement.ElementFromPoint(point);
            if (element == null) return;
            UltraGridRow row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));
            if (row == null) return;
            dgvGoods.ActiveRow = row;
            // Double-clicks on a cell are handled by dgvGoods_DoubleClickCell.
            if (element.GetContext(typeof(UltraGridCell)) != null)
                return;
            // Only a left double-click on a data row outside any cell raises the callback.
            if (e.Button == MouseButtons.Left)
            {
                if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
                {
                    if (DoubleClickGridRow != null)
                        DoubleClickGridRow(dgvGoods, null);
                }
            }
        }

        private void flexTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // On the brand and category tab only the last menu item (adding goods) is shown. On
            // the custom-class tab all class actions are offered as well.
            if (flexTabControl1.SelectedTab.Index == flexTabControl1.Tabs["品牌品类"].Index)
            {
                // With the four items in their designer order, indexes 0 to 2 are hidden and index
                // 3, the add goods item, stays visible.
                for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
                {
                    contextMenuStrip1.Items[i].Visible = i == contextMenuStrip1.Items.Count - 1;
                }
            }
            else
            {
                // Every item is shown on the custom tab; the class items act on the custom tree
                // through PublicNode.
                for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
                {
                    contextMenuStrip1.Items[i].Visible = true;
                }
            }
        }

        private void flexTreeView1_MouseClick(object sender, MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            UltraTreeNode node = flexTreeView1.GetNodeFromPoint(point);
            // PublicNode is recorded on every click, including a click on empty space, which sets
            // it to null. AddGood relies on it to prefill the brand and category.
            PublicNode = node;
            // A right-click on a node selects and activates it and stores its text. The class menu
            // then opens at the screen cursor, but only with edit rights and only while the
            // toolbar is visible.
            if (e.Button == MouseButtons.Right && node != null)
            {
                node.Selected = true;
                flexTreeView1.ActiveNode = node;
                NodePreText = node.Text;
                if (!EditRight)
                {
                    return;
                }
                if (flexToolbarsManager1.Visible)
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        private void flexTreeView2_MouseClick(object sender, MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            UltraTreeNode node = flexTreeView2.GetNodeFromPoint(point);
            // Unlike the brand tree, PublicNode changes here only on a right-click over a node, so
            // it names the class that the menu will act on.
            if (node != null && e.Button == MouseButtons.Right)
            {
                node.Selected = true;
                flexTreeView2.ActiveNode = node;
                PublicNode = node;
                NodePreText = node.Text;
                if (EditRight && flexToolbarsManager1.Visible)
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The item name stays in MenuStripItem after this handler ends, and
            // flexTreeView2_AfterLabelEdit uses it to choose between saving a new class and saving
            // a rename.
            MenuStripItem = e.ClickedItem.Name;
            if (MenuStripItem == null)
                return;
            switch (MenuStripItem)
            {
                case "添加分类":
                    // The new node starts with no tag and no key and is not saved yet. It is
                    // saved, or discarded, when label editing ends in
                    // flexTreeView2_AfterLabelEdit.
                    UltraTreeNode newNode = new UltraTreeNode();
                    newNode.Text = "新建分类";
                    PublicNode.Nodes.Add(newNode);
                    newNode.Override.LabelEdit = DefaultableBoolean.True;
                    newNode.BeginEdit();
                    break;
                case "修改分类":
                    // The root, recognised by its text 商品, cannot be renamed or deleted.
                    if (PublicNode.Text == "商品")
                    {
                        MessageService.ShowInformation("基础分类不能修改！");
                    }
                    else
                    {
                        PublicNode.Override.LabelEdit = DefaultableBoolean.True;
                        PublicNode.BeginEdit();
                    }
                    break;
                case "删除分类":
                    if (PublicNode.Text == "商品")
                    {
                        MessageService.ShowInformation("基础分类不能删除！");
                    }
                    else if (MessageService.ShowWarning("确认要删除所选中的分类--" + PublicNode.Text + "？\n这将删除此节点下的所有子结点！") == DialogResult.Yes)
                    {
                        if (PublicNode == null)
                        {
                            return;
                        }
                        StructureInfo info = (StructureInfo)PublicNode.Tag;
                        // A result of zero or more counts as success. The node and its whole
                        // subtree leave the tree, and the class's own record leaves strlist.
                        long result = Structure.StructureDelete(info.ObjectID);
                        if (result >= 0L)
                        {
                            PublicNode.Remove();
                            strlist.Remove(info);
                        }
                        else
                        {
                            MessageService.ShowWarningOK("删除失败");
                        }
                    }
                    break;
                case "添加商品":
                    // Adds goods for the clicked node. On the brand tab, AddGood prefills brand
                    // and category from PublicNode.
                    EditState = 0;
                    AddGood(commodity, modify, EditState);
                    UserInfoDAO.GetDataPopedomList((UserInfo)BaseInfoModule._context.CurrentUser);
                    break;
            }
        }

        private void flexTreeView2_AfterLabelEdit(object sender, NodeEventArgs e)
        {
            // current is the class that was right-clicked. For a new class it is the parent of the
            // edited node; for a rename it is the edited class itself.
            StructureInfo current = (StructureInfo)PublicNode.Tag;
            StructureInfo info = new StructureInfo();
            string result;
            if (MenuStripItem == null)
                return;
            switch (MenuStripItem)
            {
                case "添加分类":
                    // An empty name or a name over 50 characters discards the new node. For
                    // example, a 51-character name is rejected.
                    if (e.TreeNode.Text.Trim() == "")
                    {
                        MessageService.ShowWarningOK("输入的分类节点不能为空！");
                        e.TreeNode.Remove();
                        return;
                    }
                    if (e.TreeNode.Text.Length > 50)
                    {
                        MessageService.ShowWarningOK("输入的分类节点文本长度不能超过50！");
                        e.TreeNode.Remove();
                        return;
                    }
                    // Names must be unique among the siblings under the class being extended. For
                    // a rename, the check below compares against siblings of the node's own
                    // parent.
                    foreach (StructureInfo item in strlist)
                    {
                        if (item.PObjectID == current.ObjectID && e.TreeNode.Text == item.ObjectName)
                        {
                            MessageService.ShowWarningOK("不能输入相同的分类名称！");
                            e.TreeNode.Remove();
                            return;
                        }
                    }
                    // The new class's parent ID comes from the parent node's tag. The node is
                    // tagged before saving so that later edits see a StructureInfo.
                    parentNodeTag = (StructureInfo)e.TreeNode.Parent.Tag;
                    info.ObjectName = e.TreeNode.Text;
                    info.PObjectID = (long)SysConvert.TryToInt32(parentNodeTag.ObjectID);
                    info.StructureID = StructureType.Commodity;
                    e.TreeNode.Tag = info;
                    // A negative result from StructureAdd means failure and the node is removed.
                    // Otherwise the result is the new ObjectID, which becomes the node key and is
                    // added to strlist.
                    result = Structure.StructureAdd(info).ToString();
                    if (SysConvert.TryToInt64(result) < 0L)
                    {
                        MessageService.ShowWarningOK("新建失败");
                        e.TreeNode.Remove();
                        e.TreeNode.Override.LabelEdit = DefaultableBoolean.False;
                    }
                    else
                    {
                        info.ObjectID = SysConvert.TryToInt64(result);
                        e.TreeNode.Key = result.ToString();
                        e.TreeNode.Tag = info;
                        e.TreeNode.Override.NodeAppearance.Image = Resources.tag_blue;
                        strlist.Add(info);
                        e.TreeNode.Override.LabelEdit = DefaultableBoolean.False;
                    }
                    break;
                case "修改分类":
                    // An empty rename restores the old text and reopens editing, so the user must
                    // enter a name or keep the old one.
                    if (e.TreeNode.Text.Trim() == "")
                    {
                        MessageService.ShowWarningOK("输入的分类节点不能为空！");
                        e.TreeNode.Text = NodePreText;
                        e.TreeNode.Override.LabelEdit = DefaultableBoolean.True;
                        e.TreeNode.BeginEdit();
                        return;
                    }
                    if (e.TreeNode.Text.Length > 50)
                    {
                        MessageService.ShowWarningOK("输入的分类节点文本长度不能超过50！");
                        e.TreeNode.Remove();
                        return;
                    }
                    // An unchanged name skips the save, so no needless edit is sent.
                    if (e.TreeNode.Text == NodePreText)
                    {
                        return;
                    }
                    foreach (StructureInfo item in strlist)
                    {
                        // Siblings are the records whose PObjectID equals the class's own parent.
                        // The class itself is still cached under its old name, and an unchanged
                        // name has already returned above, so any match found here is a different
                        // sibling.
                        if (item.PObjectID == current.PObjectID && e.TreeNode.Text == item.ObjectName)
                        {
                            MessageService.ShowWarningOK("不能输入相同的分类名称！");
                            e.TreeNode.Text = NodePreText;
                            e.TreeNode.Override.LabelEdit = DefaultableBoolean.True;
                            e.TreeNode.BeginEdit();
                            return;
                        }
                    }
                    // The edit record copies the IDs from the class's tag and takes only the new
                    // name from the node.
                    info.ObjectID = current.ObjectID;
                    info.StructureID = current.StructureID;
                    info.ObjectName = e.TreeNode.Text;
                    info.PObjectID = current.PObjectID;
                    info.RObjectID = current.RObjectID;
                    // ModifyDate is passed along so the save can detect a concurrent change. A
                    // result of "-2" means someone else changed the node, and the user may reload
                    // it.
                    info.ModifyDate = current.ModifyDate;
                    result = Structure.StructureEdit(info);
                    if (result == "-1")
                    {
                        MessageService.ShowWarningOK("修改失败");
                        e.TreeNode.Text = NodePreText;
                        e.TreeNode.Override.LabelEdit = DefaultableBoolean.False;
                    }
                    else if (result == "-2")
                    {
                        if (MessageService.ShowWarning("此节点已被他人修改，是否重新加载?") == DialogResult.Yes)
                        {
                            // Reloading replaces the node's text and tag with the stored record,
                            // and the cached entry in strlist takes the stored name.
                            current = Structure.GetStructureByObjectID(info.ObjectID);
                            e.TreeNode.Text = current.ObjectName;
                            e.TreeNode.Tag = current;
                            foreach (StructureInfo item in strlist)
                            {
                                if (item.ObjectID == current.ObjectID)
                                {
                                    item.ObjectName = e.TreeNode.Text;
                                }
                            }
                        }
                        else
                        {
                            e.TreeNode.Text = NodePreText;
                        }
                    }
                    else
                    {
                        foreach (StructureInfo item in strlist)
                        {
                            if (item.ObjectID == current.ObjectID)
                            {
                                item.ObjectName = e.TreeNode.Text;
                                // On success the result string carries the new modification date,
                                // which is copied into the cached list entry.
                                item.ModifyDate = SysConvert.TryToDateTime(result);
                            }
                        }
                        // The tag is fetched again, so the next rename of this class sends the
                        // stored ModifyDate.
                        e.TreeNode.Tag = Structure.GetStructureByObjectID(info.ObjectID);
                        e.TreeNode.Override.LabelEdit = DefaultableBoolean.False;
                    }
                    break;
            }
        }

        /// <summary>
        /// 删除选中商品
        /// </summary>
        private void DeleteCommodity()
        {
            string ids = "";
            List<CommodityInfo> selectedItems = new List<CommodityInfo>();
            // Collects the selected goods in selection order and appends each ObjectID followed by
            // a comma.
            for (int i = 0; i < dgvGoods.Selected.Rows.Count; i++)
            {
                CommodityInfo item = dgvGoods.Selected.Rows[i].ListObject as CommodityInfo;
                selectedItems.Add(item);
                ids = ids + item.ObjectID.ToString() + ",";
            }
            // Drops the trailing comma, so three selected goods with IDs 5, 8 and 12 become
            // "5,8,12". The guard on the toolbar and menu callers keeps the selection non-empty,
            // so the string is never empty when it reaches Substring.
            ids = ids.Substring(0, ids.Length - 1);
            long result = BaseInfo.DAO.Commodity.DelCommodity(ids);
            // Only a zero result removes the rows from the local list and writes a delete log per
            // goods. Any other result leaves the list untouched, and the rebind below then shows
            // it unchanged.
            if (result == 0L)
            {
                for (int i = 0; i < selectedItems.Count; i++)
                {
                    list.Remove(selectedItems[i]);
                    // Each log entry records the current user and the goods' ID and code, with
                    // target type 商品 and operation type 删除.
                    SystemDao.SaveOperateLog(new OperateLogInfo
                    {
                        UserID = AuthHelper.currentUser.ObjectID,
                        TargetType = OperateTargetType.商品,
                        TargetID = selectedItems[i].ObjectID,
                        TargetCode = selectedItems[i].CommodityCode,
                        OperateType = OperateType.删除
                    });
                }
                MessageService.ShowWarningOK("删除成功！");
            }
            else if (result == -3L)
            {
                // A comma in the joined ID string means more than one goods was sent, so the
                // message speaks of "some" goods rather than "this" goods.
                if (ids.IndexOf(",") > 0)
                {
                    MessageService.ShowWarningOK("选中部分商品是导入数据，无法删除！");
                }
                else
                {
                    MessageService.ShowWarningOK("该商品是导入数据，无法删除！");
                }
            }
            else
            {
                if (ids.IndexOf(",") > 0)
                {
                    MessageService.ShowWarningOK("删除失败！\n可能由于部分商品已在单据中使用，无法删除！");
                }
                else
                {
                    MessageService.ShowWarningOK("删除失败！\n由于该商品已在单据中使用，无法删除！");
                }
            }
            // Rebinds whether or not the delete succeeded, so the grid always reflects the current
            // contents of list.
            DataBinding();
        }

        private void flexTreeView2_DragEnter(object sender, DragEventArgs e)
        {
            // Data of any other type leaves the effect at its default, so the drop is refused.
            if (e.Data.GetData(typeof(List<CommodityInfo>)) != null)
                e.Effect = DragDropEffects.Copy | DragDropEffects.Move;
        }

        private void flexTreeView2_DragDrop(object sender, DragEventArgs e)
        {
            // Drop coordinates arrive in screen terms and are converted to tree client coordinates
            // before the hit-test.
            Point point = flexTreeView2.PointToClient(new Point(e.X, e.Y));
            UltraTreeNode node = flexTreeView2.GetNodeFromPoint(point);
            // A drop over empty space changes nothing.
            if (node == null)
                return;
            List<CommodityInfo> items = (List<CommodityInfo>)e.Data.GetData(typeof(List<CommodityInfo>));
            if (items == null) return;
            foreach (CommodityInfo item in items)
            {
                StructureInfo target = node.Tag as StructureInfo;
                if (target != null)
                {
                    item.ClassID = target.ObjectID;
                    // Each dropped goods has its ClassID changed locally and is saved one by one.
                    // Drops onto nodes without a StructureInfo tag are skipped.
                    BaseInfo.DAO.Commodity.SaveContactUnit(item, 1, null, AuthHelper.currentUser.ObjectID);
                }
            }
            // Simulates a left click at the drop point and reselects the target node, so the grid
            // shows that class.
            flexTreeView2_MouseClick(sender, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
            node.Selected = true;
        }

        private void flexTreeView1_AfterSelect(object sender, SelectEventArgs e)
        {
            UltraTreeNode node = null;
            if (flexTreeView1.SelectedNodes.Count != 0)
            {
                node = flexTreeView1.SelectedNodes[0];
            }
            else
            {
                return;
            }
            // PublicNode follows the selection as well as clicks, so AddGood prefills from the
            // node selected last.
            PublicNode = node;
            string brand = "";
            string sort = "";
            node.Selected = true;
            flexTreeView1.ActiveNode = node;
            // A node whose parent is the "商品" root is a brand. The root itself loads every goods
            // the user may see, and any other node is a category under its brand.
            if (node.Parent != null && node.Parent.Text == "商品")
            {
                brand = node.Text.Trim();
                list = BaseInfo.DAO.Commodity.GetCommodityByBrandSort(brand, sort, AuthHelper.currentUser.ObjectID, AuthHelper.currentUser);
            }
            else if (node.Text == "商品")
            {
                list = CommodityDAO.GetAuthCommodity((IUserInfo)AuthHelper.currentUser);
            }
            else
            {
                brand = node.Parent.Text.Trim();
                sort = node.Text.Trim();
                list = BaseInfo.DAO.Commodity.GetCommodityByBrandSort(brand, sort, AuthHelper.currentUser.ObjectID, AuthHelper.currentUser);
            }
            DataBinding();
            // Colouring runs after binding, because the rebinding replaces the rows of the
            // previous binding.
            setListColor();
        }

        private void flexTreeView2_AfterSelect(object sender, SelectEventArgs e)
        {
            UltraTreeNode node = null;
            if (flexTreeView2.SelectedNodes.Count > 0)
            {
                node = flexTreeView2.SelectedNodes[0];
            }
            else
            {
                return;
            }
            if (node != null)
            {
                // The node's tag must be a StructureInfo. Both the roots and the child nodes built
                // in Trvdatabind and AddNotes set one.
                long classId = (node.Tag as StructureInfo).ObjectID;
                node.Selected = true;
                flexTreeView2.ActiveNode = node;
                // The root, recognised by its text 商品, loads every authorised goods record. Any
                // other class loads its goods by ClassID.
                if (node.Text == "商品")
                {
                    list = CommodityDAO.GetAuthCommodity((IUserInfo)AuthHelper.currentUser);
                }
                else
                {
                    list = BaseInfo.DAO.Commodity.GetCommodityByClassID(classId, AuthHelper.currentUser.ObjectID, AuthHelper.currentUser);
                }
                DataBinding();
                setListColor();
            }
        }

        /// <summary>
        /// 导入的商品显示为蓝色
        /// </summary>
        private void setListColor()
        {
            if (dgvGoods.Rows.Count == 0) return;
            // Only imported rows are coloured; the rest keep the grid's default colour.
            foreach (UltraGridRow row in dgvGoods.Rows)
            {
                // A non-zero PCenterID marks imported goods, which are shown in blue. The copy-add
                // path clears this ID, so copies are never blue.
                if ((row.ListObject as CommodityInfo).PCenterID != 0L)
                {
                    row.Appearance.ForeColor = Color.Blue;
                }
            }
        }

        public List<object> SelectItemS
        {
            get
            {
                List<object> items = new List<object>();
                if (dgvGoods.Selected.Rows.Count > 0)
                {
                    // Items follow the order of the grid's selected rows collection.
                    foreach (UltraGridRow row in dgvGoods.Selected.Rows)
                    {
                        items.Add(row.ListObject);
                    }
                    return items;
                }
                // Returns null, not an empty list, when nothing is selected.
                return null;
            }
        }

        public void getFocus()
        {
            // Gives the grid keyboard focus. If the grid has rows, the first row becomes both
            // active and selected; an empty grid only gets focus.
            dgvGoods.Select();
            if (dgvGoods.Rows.Count > 0)
            {
                UltraGridRow firstRow = dgvGoods.Rows[0];
                dgvGoods.ActiveRow = firstRow;
                firstRow.Selected = true;
            }
        }

        private void dgvGoods_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys pass through untouched, and Up or Down with no selection is ignored.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                if (dgvGoods.Selected.Rows.Count == 0) return;
                // Arrow keys make the first selected row active, so the active row follows the
                // selection.
                dgvGoods.Selected.Rows[0].Activate();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BaseInfo.Forms
{
    [CommonUI.Authorization.Auth(FunctionKey = "AA743A4A-997C-4c1a-9126-470630E7B31A", FunctionSummary = "往来单位查看", FunctionDesc = "往来单位查看")]
    public class FrmContactCom : FlexGUI.Controls.FlexForm, FlexGUI.Interface.ISelectServiceDialog
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("工具");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("增加单位");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("编辑单位");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除单位");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("同步导入");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("导出Excel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("打印");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("增加单位");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("编辑单位");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除单位");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("同步导入");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("导出Excel");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("打印");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmContactCom));
            this.flexPanel1 = new FlexGUI.Controls.FlexPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TrvCompanyList = new FlexGUI.Controls.FlexTreeView();
            this.dgvContactCom = new FlexGUI.Controls.FlexDataGridView();
            this.flexToolbarsManager1 = new FlexGUI.Controls.FlexToolbarsManager();
            this._FrmContactCom_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FrmContactCom_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FrmContactCom_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FrmContactCom_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.miEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.miDel = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TmsAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.TspModify = new System.Windows.Forms.ToolStripMenuItem();
            this.Tspdelete = new System.Windows.Forms.ToolStripMenuItem();
            this.TspCompany = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraGridPrintDocument1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
            this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrvCompanyList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContactCom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexPanel1
            // 
            this.flexPanel1.BindEvents = null;
            //
            // flexPanel1.ClientArea
            //
            this.flexPanel1.ClientArea.Controls.Add(this.splitContainer1);
            this.flexPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexPanel1.Location = new System.Drawing.Point(0, 54);
            this.flexPanel1.Name = "flexPanel1";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.flexPanel1.ScrollBarLook = scrollBarLook1;
            this.flexPanel1.Size = new System.Drawing.Size(810, 348);
            this.flexPanel1.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TrvCompanyList);
            this.splitContainer1.Panel1MinSize = 150;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvContactCom);
            this.splitContainer1.Size = new System.Drawing.Size(810, 348);
            this.splitContainer1.SplitterDistance = 152;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 3;
            // 
            // TrvCompanyList
            // 
            this.TrvCompanyList.AllowDrop = true;
            this.TrvCompanyList.Anchor =((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)| System.Windows.Forms.AnchorStyles.Left)| System.Windows.Forms.AnchorStyles.Right)));
            this.TrvCompanyList.BindEvents = null;
            this.TrvCompanyList.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.TrvCompanyList.HideSelection = false;
            this.TrvCompanyList.Location = new System.Drawing.Point(3, 3);
            this.TrvCompanyList.Name = "TrvCompanyList";
            scrollBarLook2.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.TrvCompanyList.ScrollBarLook = scrollBarLook2;
            this.TrvCompanyList.Size = new System.Drawing.Size(146, 342);
            this.TrvCompanyList.TabIndex = 0;
            this.TrvCompanyList.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TrvCompanyList.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.TrvCompanyList_AfterSelect);
            this.TrvCompanyList.DragDrop += new System.Windows.Forms.DragEventHandler(this.TrvCompanyList_DragDrop);
            this.TrvCompanyList.DragEnter += new System.Windows.Forms.DragEventHandler(this.TrvCompanyList_DragEnter);
            this.TrvCompanyList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrvCompanyList_MouseDown);
            // 
            // dgvContactCom
            // 
            this.dgvContactCom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvContactCom.BindEvents = null;
            this.dgvContactCom.DefaultFields = null;
            this.dgvContactCom.Location = new System.Drawing.Point(4, 6);
            this.dgvContactCom.Name = "dgvContactCom";
            this.dgvContactCom.Size = new System.Drawing.Size(651, 339);
            this.dgvContactCom.TabIndex = 0;
            this.dgvContactCom.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.dgvContactCom_DoubleClickCell);
            this.dgvContactCom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvContactCom_KeyDown);
            this.dgvContactCom.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvContactCom_MouseDoubleClick);
            this.dgvContactCom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvContactCom_MouseDown);
            // 
            // flexToolbarsManager1
            // 
            this.flexToolbarsManager1.BindEvents = null;
            this.flexToolbarsManager1.DesignerFlags = 1;
            this.flexToolbarsManager1.DockWithinContainer = this;
            this.flexToolbarsManager1.DockWithinContainerBaseType = typeof(FlexGUI.Controls.FlexForm);
            this.flexToolbarsManager1.LockToolbars = true;
            this.flexToolbarsManager1.RightAlignedMenus = Infragistics.Win.DefaultableBoolean.False;
            this.flexToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.flexToolbarsManager1.ShowFullMenusDelay = 500;
            this.flexToolbarsManager1.ShowQuickCustomizeButton = false;
            this.flexToolbarsManager1.ShowShortcutsInToolTips = true;
            this.flexToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
            ultraToolbar1.Text = "工具";
            this.flexToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.flexToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.flexToolbarsManager1.ToolbarSettings.PaddingBottom = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingLeft = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingRight = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingTop = 3;
            appearance1.Image = global::BaseInfo.Properties.Resources.新增单位;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            buttonTool7.SharedPropsInternal.Caption = "增加单位";
            buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance2.Image = global::BaseInfo.Properties.Resources.修改单位;
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool8.SharedPropsInternal.Caption = "编辑单位";
            buttonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance3.Image = global::BaseInfo.Properties.Resources.删除单位;
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool9.SharedPropsInternal.Caption = "删除单位";
            buttonTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance4.Image = global::BaseInfo.Properties.Resources.同步导入;
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool10.SharedPropsInternal.Caption = "同步导入";
            buttonTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance5.Image = global::BaseInfo.Properties.Resources.导出Excel;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool11.SharedPropsInternal.Caption = "导出Execl";
            buttonTool11.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance6.Image = global::BaseInfo.Properties.Resources.打印;
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool12.SharedPropsInternal.Caption = "打印";
            buttonTool12.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.flexToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12});
            this.flexToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.flexToolbarsManager1_ToolClick);
            // 
            // _FrmContactCom_Toolbars_Dock_Area_Left
            // 
            this._FrmContactCom_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FrmContactCom_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(233)))), ((int)(((byte)(245)))));
            this._FrmContactCom_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FrmContactCom_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FrmContactCom_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 54);
            this._FrmContactCom_Toolbars_Dock_Area_Left.Name = "_FrmContactCom_Toolbars_Dock_Area_Left";
            this._FrmContactCom_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 348);
            this._FrmContactCom_Toolbars_Dock_Area_Left.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _FrmContactCom_Toolbars_Dock_Area_Right
            // 
            this._FrmContactCom_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FrmContactCom_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(233)))), ((int)(((byte)(245)))));
            this._FrmContactCom_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FrmContactCom_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FrmContactCom_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(810, 54);
            this._FrmContactCom_Toolbars_Dock_Area_Right.Name = "_FrmContactCom_Toolbars_Dock_Area_Right";
            this._FrmContactCom_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 348);
            this._FrmContactCom_Toolbars_Dock_Area_Right.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _FrmContactCom_Toolbars_Dock_Area_Top
            // 
            this._FrmContactCom_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FrmContactCom_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(233)))), ((int)(((byte)(245)))));
            this._FrmContactCom_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FrmContactCom_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FrmContactCom_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FrmContactCom_Toolbars_Dock_Area_Top.Name = "_FrmContactCom_Toolbars_Dock_Area_Top";
            this._FrmContactCom_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(810, 54);
            this._FrmContactCom_Toolbars_Dock_Area_Top.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _FrmContactCom_Toolbars_Dock_Area_Bottom
            // 
            this._FrmContactCom_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FrmContactCom_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(233)))), ((int)(((byte)(245)))));
            this._FrmContactCom_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FrmContactCom_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FrmContactCom_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 402);
            this._FrmContactCom_Toolbars_Dock_Area_Bottom.Name = "_FrmContactCom_Toolbars_Dock_Area_Bottom";
            this._FrmContactCom_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(810, 0);
            this._FrmContactCom_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAdd,
            this.miEdit,
            this.miDel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 70);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // miAdd
            // 
            this.miAdd.Image = global::BaseInfo.Properties.Resources.新增单位;
            this.miAdd.Name = "miAdd";
            this.miAdd.Size = new System.Drawing.Size(124, 22);
            this.miAdd.Text = "增加单位";
            // 
            // miEdit
            // 
            this.miEdit.Image = global::BaseInfo.Properties.Resources.修改单位;
            this.miEdit.Name = "miEdit";
            this.miEdit.Size = new System.Drawing.Size(124, 22);
            this.miEdit.Text = "编辑单位";
            // 
            // miDel
            // 
            this.miDel.Image = global::BaseInfo.Properties.Resources.删除单位;
            this.miDel.Name = "miDel";
            this.miDel.Size = new System.Drawing.Size(124, 22);
            this.miDel.Text = "删除单位";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TmsAdd,
            this.TspModify,
            this.Tspdelete,
            this.TspCompany});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(125, 92);
            // 
            // TmsAdd
            // 
            this.TmsAdd.Name = "TmsAdd";
            this.TmsAdd.Size = new System.Drawing.Size(124, 22);
            this.TmsAdd.Text = "增加分类";
            this.TmsAdd.Click += new System.EventHandler(this.TspAdd_Click);
            // 
            // TspModify
            // 
            this.TspModify.Name = "TspModify";
            this.TspModify.Size = new System.Drawing.Size(124, 22);
            this.TspModify.Text = "编辑分类";
            this.TspModify.Click += new System.EventHandler(this.Tspchange_Click);
            // 
            // Tspdelete
            // 
            this.Tspdelete.Name = "Tspdelete";
            this.Tspdelete.Size = new System.Drawing.Size(124, 22);
            this.Tspdelete.Text = "删除分类";
            this.Tspdelete.Click += new System.EventHandler(this.Tspdelete_Click);
            // 
            // TspCompany
            // 
            this.TspCompany.Image = global::BaseInfo.Properties.Resources.新增单位;
            this.TspCompany.Name = "TspCompany";
            this.TspCompany.Size = new System.Drawing.Size(124, 22);
            this.TspCompany.Text = "增加单位";
            this.TspCompany.Click += new System.EventHandler(this.TspCompany_Click);
            // 
            // ultraGridPrintDocument1
            // 
            this.ultraGridPrintDocument1.Grid = this.dgvContactCom;
            // 
            // ultraPrintPreviewDialog1
            // 
            //
            // ultraPrintPreviewDialog1.Document
            //
            this.ultraPrintPreviewDialog1.Document = this.ultraGridPrintDocument1;
            this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
            this.ultraPrintPreviewDialog1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            // 
            // FrmContactCom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 402);
            this.Controls.Add(this.flexPanel1);
            this.Controls.Add(this._FrmContactCom_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FrmContactCom_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FrmContactCom_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FrmContactCom_Toolbars_Dock_Area_Top);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmContactCom";
            this.Text = "往来单位";
            this.Load += new System.EventHandler(this.FrmContactCom_Load);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TrvCompanyList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContactCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private FlexGUI.Controls.FlexPanel flexPanel1;
        private FlexGUI.Controls.FlexDataGridView dgvContactCom;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private FlexGUI.Controls.FlexTreeView TrvCompanyList;
        private FlexGUI.Controls.FlexToolbarsManager flexToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmContactCom_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmContactCom_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmContactCom_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmContactCom_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem miEdit;
        private System.Windows.Forms.ToolStripMenuItem miDel;
        private System.Windows.Forms.ToolStripMenuItem miAdd;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem TmsAdd;
        private System.Windows.Forms.ToolStripMenuItem TspModify;
        private System.Windows.Forms.ToolStripMenuItem Tspdelete;
        private System.Windows.Forms.ToolStripMenuItem TspCompany;
        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument1;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        public Infragistics.Win.UltraWinTree.UltraTreeNode publicnote;

        #region 单位编辑
        [CommonUI.Authorization.Auth(FunctionKey = "E2B7D1CC-878B-4E61-A209-9B6006A851EA", FunctionSummary = "往来单位编辑", FunctionDesc = "往来单位编辑")]
        public bool EditRight
        {
            get
            {
                if (BaseInfoModule._context == null)
                    return false;
                return CommonUI.Authorization.AuthHelper.JudgeAuth(BaseInfoModule._context.CurrentUser, CommonUI.Authorization.AuthHelper.GetPropertyFuctionKey<FrmContactCom>("EditRight"));
            }
        }
        #endregion

        #region 单位导入
        [CommonUI.Authorization.Auth(FunctionKey = "9CB89B35-07D5-4B66-96E2-D89EB4E337E6", FunctionSummary = "往来单位导入", FunctionDesc = "往来单位导入")]
        public bool GetRight
        {
            get
            {
                if (BaseInfoModule._context == null)
                    return false;
                return CommonUI.Authorization.AuthHelper.JudgeAuth(BaseInfoModule._context.CurrentUser, CommonUI.Authorization.AuthHelper.GetPropertyFuctionKey<FrmContactCom>("GetRight"));
            }
        }
        #endregion

        List<CommonUI.Model.ContactUnitInfo> list = new List<CommonUI.Model.ContactUnitInfo>();
        List<CommonUI.Model.StructureInfo> strlist = new List<CommonUI.Model.StructureInfo>();
        private List<FlexGUI.Common.FieldMetaInfo> fields = null;
        public int NodeKey = 0;
        public int CompanyFlag = 1;
        string strs = "";
        public string ChName = "往来单位";
        /// <summary>
        /// 供销商城使用，是否为销售模式，仅有分销客户
        /// </summary>
        public bool IsSellModel = false;
        int fal = 0;

        //客户门店的分类
        List<long> ClentList = new List<long>();
        //分销客户的分类
        List<long> SupClentList = new List<long>();

        public FrmContactCom()
        {
            InitializeComponent();
            this.flexToolbarsManager1.Tools["同步导入"].SharedProps.Visible = false;
            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(dgvContactCom);
            fields = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("ContactCompany.xml");
            FlexGUI.Helper.GridFormater.SetFilterUI(dgvContactCom);
            Trvdatabind();
            this.TrvCompanyList.AfterLabelEdit += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(TrvCompanyList_AfterLabelEdit);
            if (!EditRight)
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["增加单位"].SharedProps.Visible = false;
                this.flexToolbarsManager1.Toolbars[0].Tools["编辑单位"].SharedProps.Visible = false;
                this.flexToolbarsManager1.Toolbars[0].Tools["删除单位"].SharedProps.Visible = false;
            }
            if (!GetRight)
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["同步导入"].SharedProps.Visible = false;
            }
        }

        #region 供销商城销售使用

        /// <summary>
        /// 指定单位类别进行展示
        /// </summary>
        /// <param name="chName"></param>
        public FrmContactCom(string chName)
        {
            InitializeComponent();
            ChName = chName;
            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(dgvContactCom);
            fields = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("ContactCompany.xml");
            FlexGUI.Helper.GridFormater.SetFilterUI(dgvContactCom);
            Trvdatabind();
            this.TrvCompanyList.AfterLabelEdit += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(TrvCompanyList_AfterLabelEdit);
        }

        /// <summary>
        /// 指定单位类别，并设置模式
        /// </summary>
        /// <param name="chName"></param>
        /// <param name="isSellModel">是否销售模式，过滤掉除分销商外的客户</param>
        public FrmContactCom(string chName, bool isSellModel)
        {
            InitializeComponent();
            ChName = chName;
            IsSellModel = isSellModel;
            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(dgvContactCom);
            fields = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("ContactCompany.xml");
            FlexGUI.Helper.GridFormater.SetFilterUI(dgvContactCom);
            Trvdatabind();
            this.TrvCompanyList.AfterLabelEdit += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(TrvCompanyList_AfterLabelEdit);
        }


        #endregion



        #region 数据绑定

        private void DataBinding()
        {
            dgvContactCom.DataSource = new FlexGUI.Controls.BindingObjects
                <CommonUI.Model.ContactUnitInfo>(
                      new System.ComponentModel.BindingList<CommonUI.Model.ContactUnitInfo>(list), fields);
            FlexGUI.Helper.GridFormater.ChangeColumnStyle(dgvContactCom, fields);
            FlexGUI.Helper.GridFormater.SetColDefaultOperation(dgvContactCom,
                   Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains);
            FlexGUI.Helper.GridFormater.AutoSizeAllCol(dgvContactCom);

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in dgvContactCom.Rows)
            {
                if ((row.ListObject as CommonUI.Model.ContactUnitInfo).PCenterID != 0)
                {
                    row.Appearance.ForeColor = Color.Blue;
                }
                if ((row.ListObject as CommonUI.Model.ContactUnitInfo).PFranchiserID != 0)
                {
                    row.Appearance.ForeColor = Color.Red;
                }
            }
        }

        #endregion

        #region 单位分类编辑

        private void TrvCompanyList_AfterLabelEdit(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            if (CompanyFlag == 0)
            {
                CommonUI.Model.StructureInfo dParent = (CommonUI.Model.StructureInfo)publicnote.Tag;

                CommonUI.Model.StructureInfo dStructure = new CommonUI.Model.StructureInfo();
                dStructure.StructureID = CommonUI.Common.StructureType.Contact;
                if (e.TreeNode.Text.Trim() == "")
                {
                    FlexGUI.Service.MessageService.ShowWarningOK("输入的分类节点不能为空！");
                    e.TreeNode.Remove();
                    return;
                }
                else if (e.TreeNode.Text.Trim().Length > 50)
                {
                    FlexGUI.Service.MessageService.ShowWarningOK("输入的分类节点内容超出设定范围！");
                    e.TreeNode.Remove();
                    return;
                }

                foreach (CommonUI.Model.StructureInfo info in strlist)
                {
                    if (info.PObjectID == dParent.ObjectID)
                    {
                        if (e.TreeNode.Text == info.ObjectName)
                        {
                            FlexGUI.Service.MessageService.ShowWarningOK("不能输入相同的分类名称！");
                            e.TreeNode.Remove();
                            return;
                        }
                    }
                }

                dStructure.ObjectName = e.TreeNode.Text;
                dStructure.PObjectID = dParent.ObjectID;
                dStructure.RObjectID = 1;
                dStructure.CreateUserID = BaseInfoModule._context.CurrentUserID;
                long aaa = CommonUI.DAO.Structure.StructureAdd(dStructure);
                if (aaa < 0)
                {
                    FlexGUI.Service.MessageService.ShowWarningOK("增加分类失败！");
                    e.TreeNode.Remove();
                }
                else
                {
                    dStructure.ObjectID = aaa;
                    e.TreeNode.Key = aaa.ToString();
                    e.TreeNode.Tag = dStructure;
                    strlist.Add(dStructure);
                    list.RemoveRange(0, list.Count);
                    int num = GetGridType();
                    DataBinding();
                    this.SetGrid(num);

                    //刷新状态小类
                    if (e.TreeNode.FullPath.StartsWith("往来单位\\下游售点"))
                    {
                        ClentList.Add(aaa);
                    }
                    else if (e.TreeNode.FullPath.StartsWith("往来单位\\分销客户"))
                    {
                        SupClentList.Add(aaa);
                    }

                    //增加分类日志
                    CommonUI.Model.OperateLogInfo logInfo = new CommonUI.Model.OperateLogInfo();
                    logInfo.UserID = CommonUI.Authorization.AuthHelper.currentUser.ObjectID;
                    logInfo.TargetType = CommonUI.Common.OperateTargetType.分类节点;
                    logInfo.TargetID = aaa;
                    logInfo.TargetCode = "";
                    logInfo.OperateType = CommonUI.Common.OperateType.增加;
                    long i = CommonUI.DAO.SystemDao.SaveOperateLog(logInfo);
                }
            }
            if (CompanyFlag == 1)
            {
                CommonUI.Model.StructureInfo dEvent = (CommonUI.Model.StructureInfo)e.TreeNode.Tag;
                CommonUI.Model.StructureInfo dBefore = new CommonUI.Model.StructureInfo();
                dBefore.ObjectID = dEvent.ObjectID;
                dBefore.StructureID = dEvent.StructureID;

                if (e.TreeNode.Text.Trim() == "")
                {
                    FlexGUI.Service.MessageService.ShowWarningOK("输入的分类节点不能为空！");
                    e.TreeNode.Text = strs;
                    return;
                }
                else if (e.TreeNode.Text.Trim().Length > 50)
                {
                    FlexGUI.Service.MessageService.ShowWarningOK("输入的分类节点内容超过设定范围！");
                    e.TreeNode.Text = strs;
                    return;
                }

                if (e.TreeNode.Text == strs)
                {
                    return;
                }

                foreach (CommonUI.Model.StructureInfo info in strlist)
                {
                    if (info.PObjectID == dEvent.PObjectID)
                    {
                        if (e.TreeNode.Text == info.ObjectName)
                        {
                            FlexGUI.Service.MessageService.ShowWarningOK("不能输入相同的分类名称！");
                            e.TreeNode.Text = strs;
                            return;
                        }
                    }
                }

                dBefore.ObjectName = e.TreeNode.Text;
                dBefore.PObjectID = dEvent.PObjectID;
                dBefore.RObjectID = dEvent.RObjectID;
                dBefore.CreateUserID = dEvent.CreateUserID;
                dBefore.CreateDate = dEvent.CreateDate;
                dBefore.ModifyDate = dEvent.ModifyDate;
                dBefore.ModifyUserID = BaseInfoModule._context.CurrentUserID;
                string mRes = CommonUI.DAO.Structure.StructureEdit(dBefore);
                if (mRes == "-2")
                {
                    if (FlexGUI.Service.MessageService.ShowWarning("此分类节点信息已被他人修改，是否重新加载？") == System.Windows.Forms.DialogResult.Yes)
                    {
                        dEvent = CommonUI.DAO.Structure.GetStructureByObjectID(dBefore.ObjectID);
                        e.TreeNode.Text = dEvent.ObjectName;
                        e.TreeNode.Tag = dEvent;
                    }
                    else
                    {
                        e.TreeNode.Text = strs;
                    }
                }
                else
                {
                    if (mRes == "-1")
                    {
                        FlexGUI.Service.MessageService.ShowWarningOK("编辑单位失败");
                        e.TreeNode.Text = strs;
                        e.TreeNode.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
                        return;
                    }
                    else
                    {
                        foreach (CommonUI.Model.StructureInfo info in strlist)
                        {
                            if (info.ObjectID == dEvent.ObjectID)
                            {
                                info.ObjectName = e.TreeNode.Text;
                                info.ModifyDate = FlexGUI.Common.SysConvert.TryToDateTime(mRes);
                            }
                        }
                        e.TreeNode.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.False;

                        //编辑单位分类日志
                        CommonUI.Model.OperateLogInfo logInfo = new CommonUI.Model.OperateLogInfo();
                        logInfo.UserID = CommonUI.Authorization.AuthHelper.currentUser.ObjectID;
                        logInfo.TargetType = CommonUI.Common.OperateTargetType.分类节点;
                        logInfo.TargetID = dBefore.ObjectID;
                        logInfo.TargetCode = "";
                        logInfo.OperateType = CommonUI.Common.OperateType.修改;
                        long i = CommonUI.DAO.SystemDao.SaveOperateLog(logInfo);
                    }
                }
            }
            e.TreeNode.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
        }

        #endregion

        #region 单位树形结构

        private void Trvdatabind()
        {
            strlist = CommonUI.DAO.Structure.GetAllStructure((long)CommonUI.Common.StructureType.Contact);

            // ShowNotes sorts strlist, so the roots are looked for in a copy of it.
            foreach (CommonUI.Model.StructureInfo info in strlist.ToArray())
            {
                if (info.PObjectID == -1)
                {
                    Infragistics.Win.UltraWinTree.UltraTreeNode node = TrvCompanyList.Nodes.Add(info.ObjectName);
                    node.Override.NodeAppearance.Image = global::BaseInfo.Properties.Resources.往来单位;
                    node.Tag = info;
                    node.Key = info.ObjectID.ToString();
                    ShowNotes(node, this.Name);
                    TrvCompanyList.ExpandAll();
                }
            }

        }

        private void ShowNotes(Infragistics.Win.UltraWinTree.UltraTreeNode parentNode, String Name)
        {
            CommonUI.Model.StructureInfo dCurrent =
                   (CommonUI.Model.StructureInfo)parentNode.Tag;
            strlist.Sort(
                delegate(CommonUI.Model.StructureInfo a, CommonUI.Model.StructureInfo b)
                {
                    if (a.PObjectID.Equals(b.PObjectID))
                        return a.ClassType.CompareTo(b.ClassType);
                    else
                        return a.PObjectID.CompareTo(b.PObjectID);
                });
            foreach (CommonUI.Model.StructureInfo Info in strlist)
            {
                if (Info.PObjectID == dCurrent.ObjectID)
                {
                    if (Info.ObjectName == "供货单位" || Info.ObjectName == "分销客户" || Info.ObjectName == "下游售点" || Info.ObjectName == "KA销售")
                    {
                        if (ChName == "往来单位")
                        {
                            Infragistics.Win.UltraWinTree.UltraTreeNode nParent = parentNode.Nodes.Add(Info.ObjectName);
                            switch (Info.ClassType)
                            {
                                case 1:
                                    nParent.Override.NodeAppearance.Image = global::BaseInfo.Properties.Resources.供应;
                                    break;
                                case 2:
                                    nParent.Override.NodeAppearance.Image = global::BaseInfo.Properties.Resources.客户;
                                    SupClentList.Add(Info.ObjectID);
                                    break;
                                case 3:
                                    nParent.Override.NodeAppearance.Image = global::BaseInfo.Properties.Resources.客户;
                                    ClentList.Add(Info.ObjectID);
                                    break;
                            }
                            nParent.Tag = Info;
                            nParent.Key = Info.ObjectID.ToString();
                            AddNotes(nParent);
                        }
                        else if (ChName == "客户" && (Info.ClassType == 2 || Info.ClassType == 3))
                        {
                            Infragistics.Win.UltraWinTree.UltraTreeNode nParent = parentNode.Nodes.Add(Info.ObjectName);
                            nParent.Override.NodeAppearance.Image = global::BaseInfo.Properties.Resources.客户;
                            nParent.Tag = Info;
                            nParent.Key = Info.ObjectID.ToString();
                            AddNotes(nParent);
                            if (Info.ClassType == 3)
                            {
                                ClentList.Add(Info.ObjectID);
                            }
                            else if (Info.ClassType == 2)
                            {
                                SupClentList.Add(Info.ObjectID);
                            }
                        }
                        else if (ChName == "供应商" && Info.ClassType == 1)
                        {
                            Infragistics.Win.UltraWinTree.UltraTreeNode nParent = parentNode.Nodes.Add(Info.ObjectName);
                            nParent.Override.NodeAppearance.Image = global::BaseInfo.Properties.Resources.供应;
                            nParent.Tag = Info;
                            nParent.Key = Info.ObjectID.ToString();
                            AddNotes(nParent);
                        }
                        else if (ChName == "分销客户" && Info.ClassType == 2)
                        {
                            Infragistics.Win.UltraWinTree.UltraTreeNode nParent = parentNode.Nodes.Add(Info.ObjectName);
                            nParent.Override.NodeAppearance.Image = global::BaseInfo.Properties.Resources.客户;
                            nParent.Tag = Info;
                            nParent.Key = Info.ObjectID.ToString();
                            AddNotes(nParent);
                            if (Info.ClassType == 2)
                            {
                                SupClentList.Add(Info.ObjectID);
                            }
                        }
                        else if ((ChName == "下游售点" || ChName == "KA销售") && Info.ClassType == 3)
                        {
                            Infragistics.Win.UltraWinTree.UltraTreeNode nParent = parentNode.Nodes.Add(Info.ObjectName);
                            nParent.Override.NodeAppearance.Image = global::BaseInfo.Properties.Resources.客户;
                            nParent.Tag = Info;
                            nParent.Key = Info.ObjectID.ToString();
                            AddNotes(nParent);
                            if (Info.ClassType == 3)
                            {
                                ClentList.Add(Info.ObjectID);
                            }
                        }
                    }

                }
            }
        }

        private void AddNotes(Infragistics.Win.UltraWinTree.UltraTreeNode parentNode)
        {
            CommonUI.Model.StructureInfo dCurrent =
                 (CommonUI.Model.StructureInfo)parentNode.Tag;
            foreach (CommonUI.Model.StructureInfo Info in strlist)
            {
                if (Info.PObjectID == dCurrent.ObjectID)
                {
                    Infragistics.Win.UltraWinTree.UltraTreeNode node = parentNode.Nodes.Add(Info.ObjectID.ToString());
                    node.Text = Info.ObjectName;
                    node.Tag = Info;
                    AddNotes(node);

                    if (parentNode.FullPath.StartsWith("往来单位\\下游售点"))
                    {
                        ClentList.Add(Info.ObjectID);
                    }
                    else if (parentNode.FullPath.StartsWith("往来单位\\分销客户"))
                    {
                        SupClentList.Add(Info.ObjectID);
                    }
                }
            }
        }

        #region 右键编辑树形结构

        private void TspAdd_Click(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode cNote;
            Infragistics.Win.UltraWinTree.UltraTreeNode uNote = publicnote;
            if (uNote == null)
            {
                return;
            }
            else
            {
                cNote = uNote.Nodes.Add("增加分类");
                uNote.ExpandAll();
                cNote.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.True;
                cNote.BeginEdit();
                CompanyFlag = 0;
            }


        }

        private void Tspchange_Click(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode uNote = publicnote;
            if (uNote == null)
            {
                return;
            }
            else
            {
                uNote.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.True;
                uNote.BeginEdit();
                CompanyFlag = 1;
            }

        }

        private void Tspdelete_Click(object sender, EventArgs e)
        {
            if (FlexGUI.Service.MessageService.ShowWarning("您确定要删除选中分类及其子分类？") != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            Infragistics.Win.UltraWinTree.UltraTreeNode uNote = publicnote;
            if (uNote == null)
            {
                return;
            }
            CommonUI.Model.StructureInfo dStructure = (CommonUI.Model.StructureInfo)uNote.Tag;
            long aaa = CommonUI.DAO.Structure.StructureDelete(dStructure.ObjectID);
            if (aaa < 0)
            {
                FlexGUI.Service.MessageService.ShowWarningOK("删除分类失败");
            }
            else
            {
                uNote.Remove();
                strlist.Remove(dStructure);
                list.RemoveRange(0, list.Count);
                int num = GetGridType();
                DataBinding();
                this.SetGrid(num);

                //增加分类日志
                CommonUI.Model.OperateLogInfo logInfo = new CommonUI.Model.OperateLogInfo();
                logInfo.UserID = CommonUI.Authorization.AuthHelper.currentUser.ObjectID;
                logInfo.TargetType = CommonUI.Common.OperateTargetType.分类节点;
                logInfo.TargetID = dStructure.ObjectID;
                logInfo.TargetCode = "";
                logInfo.OperateType = CommonUI.Common.OperateType.删除;
                long i = CommonUI.DAO.SystemDao.SaveOperateLog(logInfo);
            }
        }

        private void TspCompany_Click(object sender, EventArgs e)
        {
            CommonUI.Model.ContactUnitInfo companyInfo = new CommonUI.Model.ContactUnitInfo();
            CommonUI.Model.StructureInfo dStructure = (CommonUI.Model.StructureInfo)publicnote.Tag;


            if (dStructure == null || dStructure.PObjectID == -1)
            {
                FlexGUI.Service.MessageService.ShowWarningOK("请选择单位分类！");
                return;
            }
            if (publicnote.FullPath.StartsWith("往来单位\\供货单位"))
            {
                dStructure.Tag = 0;
            }
            else if (publicnote.FullPath.StartsWith("往来单位\\分销客户"))
            {
                dStructure.Tag = 2;
                FlexGUI.Service.MessageService.ShowWarningOK("分销客户暂不支持新增单位！");
                return;
            }
            else
            {
                dStructure.Tag = 1;
            }
            BaseInfo.Forms.SubForms.CompanyModify companyModify = new BaseInfo.Forms.SubForms.CompanyModify(companyInfo, dStructure);
            if (companyModify.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                list.Add(companyInfo);
            }
            int num = GetGridType();
            DataBinding();
            SetGrid(num);
        }

        #endregion

        #endregion

        #region 树状菜单右键
        private void TrvCompanyList_MouseDown(object sender, MouseEventArgs e)
        {
            if (!EditRight && e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            Point dPoint = new Point(e.X, e.Y);
            Infragistics.Win.UltraWinTree.UltraTreeNode tNode = TrvCompanyList.GetNodeFromPoint(e.X, e.Y);
            if (tNode == null)
            {
                return;
            }
            tNode.Selected = true;
            publicnote = tNode;
            CommonUI.Model.StructureInfo dEvent = (CommonUI.Model.StructureInfo)tNode.Tag;

            if (dEvent.PObjectID == -1)
            {
                return;
            }
            long ll;

            if (e.Button != System.Windows.Forms.MouseButtons.Right)
            {
                this.TrvCompanyList.ActiveNode = tNode;
                list.RemoveRange(0, list.Count);
                ll = dEvent.ObjectID;
                list = CommonUI.DAO.ContactUnitDAO.GetContactUnitByClassID(ll, CommonUI.Authorization.AuthHelper.currentUser.ObjectID, CommonUI.Authorization.AuthHelper.currentUser);
                if (ChName == "KA销售")
                {
                    list = list.FindAll(
                             delegate (CommonUI.Model.ContactUnitInfo i)
                             {
                                 return i.KAUnitType == "1";
                             });
                }

                if (IsSellModel)
                {
                    list = list.FindAll(
                             delegate (CommonUI.Model.ContactUnitInfo i)
                             {
                                 return i.PFranchiserID > 0;
                             });
                }

                DataBinding();
            }

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                this.TrvCompanyList.ActiveNode = tNode;
                list.RemoveRange(0, list.Count);
                ll = dEvent.ObjectID;
                list = CommonUI.DAO.ContactUnitDAO.GetContactUnitByClassID(ll, CommonUI.Authorization.AuthHelper.currentUser.ObjectID, CommonUI.Authorization.AuthHelper.currentUser);
                if (ChName == "KA销售")
                {
                    list = list.FindAll(
                             delegate (CommonUI.Model.ContactUnitInfo i)
                             {
                                 return i.KAUnitType == "1";
                             });
                }

                if (IsSellModel)
                {
                    list = list.FindAll(
                             delegate (CommonUI.Model.ContactUnitInfo i)
                             {
                                 return i.PFranchiserID > 0;
                             });
                }

                DataBinding();
                fal = 1;
                strs = publicnote.Text;
                if (flexToolbarsManager1.Visible)
                    contextMenuStrip2.Show(TrvCompanyList, dPoint);
                if (tNode.Level == 1)
                {
                    tNode.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
                    contextMenuStrip2.Items[0].Visible = true;
                    contextMenuStrip2.Items[1].Visible = false;
                    contextMenuStrip2.Items[2].Visible = false;
                }
                else if (tNode.Level == 4)
                {
                    contextMenuStrip2.Items[0].Visible = false;
                    contextMenuStrip2.Items[1].Visible = true;
                    contextMenuStrip2.Items[2].Visible = true;
                }
                else
                {
                    contextMenuStrip2.Items[0].Visible = true;
                    contextMenuStrip2.Items[1].Visible = true;
                    contextMenuStrip2.Items[2].Visible = true;
                }
            }
            this.TrvCompanyList.ActiveNode = tNode;

            if (dEvent.ClassType == 1 || dEvent.ClassType == 2
                || tNode.FullPath.StartsWith("往来单位\\供货单位")
                || tNode.FullPath.StartsWith("往来单位\\分销客户"))
            {
                if (dEvent.ClassType == 1 || tNode.FullPath.StartsWith("往来单位\\供货单位"))
                {
                    SetGrid(1);
                }
                else if (dEvent.ClassType == 2 || tNode.FullPath.StartsWith("往来单位\\分销客户"))
                {
                    SetGrid(2);
                }

            }
            else if (dEvent.ClassType == 3 || tNode.FullPath.StartsWith("往来单位\\下游售点"))
            {
                SetGrid(3);
            }
            dgvContactCom.Update();
            dgvContactCom.Refresh();

        }
        #endregion

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.DoQuery();
        }

        #region 查询

        private void DoQuery()
        {
            this.DataBinding();
        }

        #endregion

        #region 表格右键菜单

        private void dgvContactCom_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Point dPoint = new Point(e.X, e.Y);
            Infragistics.Win.UIElement element = dgvContactCom.DisplayLayout.UIElement.ElementFromPoint(dPoint);
            if (element == null) return;

            Infragistics.Win.UltraWinGrid.UltraGridRow gridRow = (Infragistics.Win.UltraWinGrid.UltraGridRow)(element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)));
            if (gridRow == null) return;
            dgvContactCom.ActiveRow = gridRow;

            if (dgvContactCom.Rows.IndexOf(gridRow) == -1)
            {
                return;
            }
            if (!EditRight)
            {
                return;
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (dgvContactCom.ActiveRow != null)
                {
                    int w = dgvContactCom.ClientRectangle.Location.X + dgvContactCom.ClientRectangle.Width;
                    int h = dgvContactCom.ClientRectangle.Location.Y + dgvContactCom.ClientRectangle.Height;
                    if (!(e.Location.X < w - 20 && e.Location.Y < h - 20)
                        || e.Location.Y <= dgvContactCom.ClientRectangle.Y + 20)
                        return;

                    List<CommonUI.Model.ContactUnitInfo> selecteds = new List<CommonUI.Model.ContactUnitInfo>();
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow item in dgvContactCom.Selected.Rows)
                    {
                        selecteds.Add(item.ListObject as CommonUI.Model.ContactUnitInfo);
                    }
                    this.DoDragDrop(selecteds, System.Windows.Forms.DragDropEffects.Move | System.Windows.Forms.DragDropEffects.Copy);
                }
            }

            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (gridRow.ListObject != null)
                {
                    if (gridRow.Index < 0)
                    {
                        return;
                    }
                    if (gridRow.IsAddRow)
                    {
                        return;
                    }
                    if (!dgvContactCom.Selected.Rows.Contains(gridRow))
                    {
                        dgvContactCom.Selected.Rows.Clear();
                        dgvContactCom.Rows[gridRow.Index].Selected = true;
                    }

                    if (dgvContactCom.Selected.Rows.Count > 1)
                    {
                        miDel.Visible = true;
                        miEdit.Visible = false;
                    }
                    else
                    {
                        if ((dgvContactCom.Selected.Rows[0].ListObject as CommonUI.Model.ContactUnitInfo).PCenterID != 0
                            || (dgvContactCom.Selected.Rows[0].ListObject as CommonUI.Model.ContactUnitInfo).PFranchiserID != 0)
                        {//导入的数据不可编辑和删除
                            miEdit.Visible = false;
                            miDel.Visible = false;
                        }
                        else
                        {
                            miDel.Visible = true;
                            miEdit.Visible = true;
                        }
                    }

                    if (EditRight)
                    {
                        if (flexToolbarsManager1.Visible)
                            contextMenuStrip1.Show(dgvContactCom, dPoint);
                    }
                }

            }
        }

        #endregion

        #region 表格右键菜单

        private void contextMenuStrip1_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "miAdd":
                    {
                        if (publicnote == null)
                        {
                            FlexGUI.Service.MessageService.ShowWarningOK("请选择单位分类！");
                            return;
                        }
                        CommonUI.Model.StructureInfo dStructure = (CommonUI.Model.StructureInfo)publicnote.Tag;
                        if (dStructure == null || dStructure.PObjectID == -1)
                        {
                            FlexGUI.Service.MessageService.ShowWarningOK("请选择单位分类！");
                            return;
                        }
                        //供销商城
                        if (publicnote.FullPath.StartsWith("往来单位\\下游售点"))
                        {
                            dStructure.Tag = 1;
                        }
                        else if (publicnote.FullPath.StartsWith("往来单位\\分销客户"))
                        {
                            dStructure.Tag = 2;
                            FlexGUI.Service.MessageService.ShowWarningOK("分销客户暂不支持新增单位！");
                            return;
                        }
                        else
                        {
                            dStructure.Tag = 0;
                        }

                        CommonUI.Model.ContactUnitInfo companyInfo = new CommonUI.Model.ContactUnitInfo();
                        BaseInfo.Forms.SubForms.CompanyModify companyModify = new BaseInfo.Forms.SubForms.CompanyModify(companyInfo, dStructure);
                        if (companyModify.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            if (FlexGUI.Common.SysConvert.TryToInt64(companyModify.result) > 0)
                            {
                                companyInfo.ObjectID = FlexGUI.Common.SysConvert.TryToInt64(companyModify.result);
                                list.Add(companyInfo);
                                CommonUI.DAO.UserInfoDAO.GetDataPopedomList(
                                    (CommonUI.Model.UserInfo)(BaseInfoModule._context.CurrentUser));
                            }
                        }
                        int num = GetGridType();
                        DataBinding();
                        SetGrid(num);
                        break;
                    }
                case "miEdit":
                    {
                        CommonUI.Model.ContactUnitInfo dSelectCompany = (CommonUI.Model.ContactUnitInfo)dgvContactCom.ActiveRow.ListObject;
                        if (dSelectCompany.PFranchiserID != 0 || dSelectCompany.PCenterID != 0 )
                        {
                            FlexGUI.Service.MessageService.ShowWarningOK("该往来单位是导入数据，不可修改！");
                            return;
                        }
                        CommonUI.Model.ContactUnitInfo companyBackup = dSelectCompany.Clone(true);
                        int companyBackupIndex = list.FindIndex(
                                      delegate (CommonUI.Model.ContactUnitInfo i)
                                      {
                                          return i.ObjectID == companyBackup.ObjectID;
                                      });

                        CommonUI.Model.StructureInfo dStructure = new CommonUI.Model.StructureInfo();
                        foreach (long i in ClentList)
                        {
                            if (dSelectCompany.ClassID == i)
                            {
                                dStructure.Tag = 1;
                            }
                        }
                        if (FlexGUI.Common.SysConvert.TryToInt32(dStructure.Tag) != 1)
                        {
                            foreach (long i in SupClentList)
                            {
                                if (dSelectCompany.ClassID == i)
                                {
                                    dStructure.Tag = 2;
                                }
                            }
                        }
                        BaseInfo.Forms.SubForms.CompanyModify companyModify = new BaseInfo.Forms.SubForms.CompanyModify(dSelectCompany, dStructure);
                        if (companyModify.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                        }
                        else
                        {
                            list[companyBackupIndex] = companyBackup;
                        }
                        int num = GetGridType();
                        dgvContactCom.DataSource = new FlexGUI.Controls.BindingObjects
                            <CommonUI.Model.ContactUnitInfo>(
                                  new System.ComponentModel.BindingList<CommonUI.Model.ContactUnitInfo>(list), fields);
                        dgvContactCom.Rows[companyBackupIndex].Selected = true;
                        dgvContactCom.Rows[companyBackupIndex].Activate();
                        SetGrid(num);
                        break;
                    }
                case "miDel":
                    {
                        if (FlexGUI.Service.MessageService.ShowWarning("删除选中单位后不可恢复，您确定要删除？") != System.Windows.Forms.DialogResult.Yes)
                        {
                            return;
                        }
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in dgvContactCom.Selected.Rows)
                        {
                            CommonUI.Model.ContactUnitInfo cur = (CommonUI.Model.ContactUnitInfo)row.ListObject;
                            if (cur.PFranchiserID != 0 || cur.PCenterID != 0)
                            {
                                if (dgvContactCom.Selected.Rows.Count > 1)
                                {
                                    FlexGUI.Service.MessageService.ShowWarningOK("选中部分往来单位是导入数据，无法删除！");
                                }
                                else
                                {
                                    FlexGUI.Service.MessageService.ShowWarningOK("该往来单位是导入数据，无法删除！");
                                }
                                return;
                            }
                        }
                        DeleteContacts();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// 执行删除往来单位操作
        /// </summary>
        private void DeleteContacts()
        {
            string cID = "";
            List<long> ContactIDs = new List<long>();
            List<CommonUI.Model.ContactUnitInfo> deleteContact = new List<CommonUI.Model.ContactUnitInfo>();
            for (int i = 0; i < dgvContactCom.Selected.Rows.Count; i++)
            {
                CommonUI.Model.ContactUnitInfo obj = dgvContactCom.Selected.Rows[i].ListObject as CommonUI.Model.ContactUnitInfo;
                if (obj.UName == "mivario" || obj.CustomerName == "mivario")
                {
                    FlexGUI.Service.MessageService.ShowWarningOK("往来单位为银鹭不可删除！");
                    return;
                }
                deleteContact.Add(obj);
                cID += obj.ObjectID + ",";
                ContactIDs.Add(obj.ObjectID);
            }
            cID = cID.Substring(0, cID.Length - 1);
            long CChooseObj = BaseInfo.DAO.ContactUnit.ContactUnitDelete("" + cID + "");
            if (CChooseObj == 0)
            {
                for (int i = 0; i < deleteContact.Count; i++)
                {
                    list.Remove(deleteContact[i]);
                }

                //增加单位记录删除日志
                foreach (long objId in ContactIDs)
                {
                    CommonUI.Model.OperateLogInfo logInfo = new CommonUI.Model.OperateLogInfo();
                    logInfo.UserID = CommonUI.Authorization.AuthHelper.currentUser.ObjectID;
                    logInfo.TargetType = CommonUI.Common.OperateTargetType.往来单位;
                    logInfo.TargetID = objId;
                    logInfo.TargetCode = "";
                    logInfo.OperateType = CommonUI.Common.OperateType.删除;
                    long i = CommonUI.DAO.SystemDao.SaveOperateLog(logInfo);
                }

                FlexGUI.Service.MessageService.ShowWarningOK("删除成功！");
            }
            else if (CChooseObj == -2)
            {
                if (cID.IndexOf(",") > 0)
                {
                    FlexGUI.Service.MessageService.ShowWarningOK("删除失败！\n可能由于部分往来单位已在单据中使用，无法删除！");
                }
                else
                {
                    FlexGUI.Service.MessageService.ShowWarningOK("删除失败！\n由于该往来单位已在单据中使用，无法删除！");
                }
            }
            else if(CChooseObj == -3)
            {
                if (cID.IndexOf(",") > 0)
                {
                    FlexGUI.Service.MessageService.ShowWarningOK("选中部分往来单位是导入数据，无法删除！");
                }
                else
                {
                    FlexGUI.Service.MessageService.ShowWarningOK("该往来单位是导入数据，无法删除！");
                }
            }
            else
            {
                FlexGUI.Service.MessageService.ShowWarningOK("删除失败！");
            }
            int num = GetGridType();
            DataBinding();
            SetGrid(num);
        }



        #endregion

        #region ISelectServiceDialog 成员

        public void SetForSelectDialog()
        {
            flexToolbarsManager1.Visible = false;
            this.DoQuery();
            this.dgvContactCom.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgvContactCom.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            if (dgvContactCom.Rows.Count > 0)
                dgvContactCom.Rows[0].Selected = true;
        }

        public EventHandler DoubleClickGridRow { get; set; }

        public object SelectItem
        {
            get
            {
                if (this.dgvContactCom.Selected.Rows.Count > 0)
                {
                    return this.dgvContactCom.Selected.Rows[0].ListObject;
                }
                return null;
            }
        }

        private void dgvContactCom_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
            if (e.Cell.Row.ListObject != null)
            {
                if (e.Cell.Row.Index < 0)
                {
                    return;
                }
                if (e.Cell.Row.IsAddRow)
                {
                    return;
                }
                if (DoubleClickGridRow != null) DoubleClickGridRow(dgvContactCom, null);
            }
        }

        private void dgvContactCom_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Point dPoint = new Point(e.X, e.Y);
            Infragistics.Win.UIElement element = dgvContactCom.DisplayLayout.UIElement.ElementFromPoint(dPoint);
            if (element == null) return;

            Infragistics.Win.UltraWinGrid.UltraGridRow gridRow = (Infragistics.Win.UltraWinGrid.UltraGridRow)(element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)));
            if (gridRow == null) return;
            dgvContactCom.ActiveRow = gridRow;
            // Double-clicks on a cell are handled by dgvContactCom_DoubleClickCell.
            if (element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) != null)
                return;

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (gridRow.ListObject != null)
                {
                    if (gridRow.Index < 0)
                    {
                        return;
                    }
                    if (gridRow.IsAddRow)
                    {
                        return;
                    }
                    if (DoubleClickGridRow != null) DoubleClickGridRow(dgvContactCom, null);
                }
            }
        }

        private void flexToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "增加单位":
                    {
                        if (publicnote == null)
                        {
                            FlexGUI.Service.MessageService.ShowWarningOK("请选择单位分类！");
                            return;
                        }
                        CommonUI.Model.StructureInfo dStructure = (CommonUI.Model.StructureInfo)publicnote.Tag;
                        if (dStructure == null || dStructure.PObjectID == -1)
                        {
                            FlexGUI.Service.MessageService.ShowWarningOK("请选择单位分类！");
                            return;
                        }
                        //供销商城
                        if (publicnote.FullPath.StartsWith("往来单位\\下游售点"))
                        {
                            dStructure.Tag = 1;
                        }
                        else if (publicnote.FullPath.StartsWith("往来单位\\分销客户"))
                        {
                                dStructure.Tag = 2;
                            FlexGUI.Service.MessageService.ShowWarningOK("根据银鹭总部规定,分销客户暂不支持新增单位！");
                            return;
                        }
                        else
                        {
                            dStructure.Tag = 0;
                        }

                        CommonUI.Model.ContactUnitInfo companyInfo = new CommonUI.Model.ContactUnitInfo();
                        BaseInfo.Forms.SubForms.CompanyModify companyModify = new BaseInfo.Forms.SubForms.CompanyModify(companyInfo, dStructure);
                        if (companyModify.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            if (FlexGUI.Common.SysConvert.TryToInt64(companyModify.result) > 0)
                            {
                                companyInfo.ObjectID = FlexGUI.Common.SysConvert.TryToInt64(companyModify.result);
                                list.Add(companyInfo);
                                CommonUI.DAO.UserInfoDAO.GetDataPopedomList(
                                    (CommonUI.Model.UserInfo)(BaseInfoModule._context.CurrentUser));
                            }
                        }
                        int num = GetGridType();
                        DataBinding();
                        SetGrid(num);
                        break;
                    }
                case "编辑单位":
                    {
                        if (dgvContactCom.ActiveRow == null && dgvContactCom.Selected.Rows.Count == 1)
                            dgvContactCom.Selected.Rows[0].Activate();
                        if (dgvContactCom.ActiveRow == null)
                        {
                            FlexGUI.Service.MessageService.ShowInformation("请选择一个往来单位进行编辑！");
                            return;
                        }
                        if (dgvContactCom.Selected.Rows.Count > 1)
                        {
                            FlexGUI.Service.MessageService.ShowInformation("一次只能选择一个往来单位进行编辑！");
                            return;
                        }
                        CommonUI.Model.ContactUnitInfo dSelectCompany = (CommonUI.Model.ContactUnitInfo)dgvContactCom.ActiveRow.ListObject;
                        if (dSelectCompany.PFranchiserID != 0 || dSelectCompany.PCenterID != 0)
                        {
                            FlexGUI.Service.MessageService.ShowWarningOK("该往来单位是导入数据，不可修改！");
                            return;
                        }
                        CommonUI.Model.ContactUnitInfo companyBackup = dSelectCompany.Clone(true);
                        int companyBackupIndex = list.FindIndex(
                                      delegate(CommonUI.Model.ContactUnitInfo i)
                                      {
                                          return i.ObjectID == companyBackup.ObjectID;
                                      });

                        CommonUI.Model.StructureInfo dStructure = new CommonUI.Model.StructureInfo();
                        foreach (long i in ClentList)
                        {
                            if (dSelectCompany.ClassID == i)
                            {
                                dStructure.Tag = 1;
                            }
                        }
                        if (FlexGUI.Common.SysConvert.TryToInt32(dStructure.Tag) != 1)
                        {
                            foreach (long i in SupClentList)
                            {
                                if (dSelectCompany.ClassID == i)
                                {
                                    dStructure.Tag = 2;
                                }
                            }
                        }
                        BaseInfo.Forms.SubForms.CompanyModify companyModify = new BaseInfo.Forms.SubForms.CompanyModify(dSelectCompany, dStructure);
                        if (companyModify.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                        }
                        else
                        {
                            list[companyBackupIndex] = companyBackup;
                        }
                        int num = GetGridType();
                        dgvContactCom.DataSource = new FlexGUI.Controls.BindingObjects
                            <CommonUI.Model.ContactUnitInfo>(
                                  new System.ComponentModel.BindingList<CommonUI.Model.ContactUnitInfo>(list), fields);
                        dgvContactCom.Rows[companyBackupIndex].Selected = true;
                        dgvContactCom.Rows[companyBackupIndex].Activate();
                        SetGrid(num);
                        break;
                    }
                case "删除单位":
                    {
                        if (dgvContactCom.Selected.Rows.Count == 0)
                        {
                            FlexGUI.Service.MessageService.ShowInformation("请选择往来单位！");
                            return;
                        }
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in dgvContactCom.Selected.Rows)
                        {
                            CommonUI.Model.ContactUnitInfo cur = (CommonUI.Model.ContactUnitInfo)row.ListObject;
                            if (cur.PFranchiserID != 0 || cur.PCenterID != 0)
                            {
                                if (dgvContactCom.Selected.Rows.Count > 1)
                                {
                                    FlexGUI.Service.MessageService.ShowWarningOK("选中部分往来单位是导入数据，无法删除！");
                                }
                                else
                                {
                                    FlexGUI.Service.MessageService.ShowWarningOK("该往来单位是导入数据，无法删除！");
                                }
                                return;
                            }
                        }
                        if (FlexGUI.Service.MessageService.ShowWarning("删除选中单位后不可恢复，您确定要删除？") != System.Windows.Forms.DialogResult.Yes)
                        {
                            return;
                        }
                        DeleteContacts();

                        break;
                    }
                case "同步导入":
                    {
                        BaseInfo.Forms.SubForms.CompanyImport companyImport = new BaseInfo.Forms.SubForms.CompanyImport(1);
                        if (companyImport.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                        }
                        break;

                    }
                case "导出Excel":
                    dgvContactCom.ExportToExcel();
                    break;
                case "打印":
                    if (this.dgvContactCom.Rows.Count < 1)
                    {
                        FlexGUI.Service.MessageService.ShowInformation("没有数据可以打印！");
                        return;
                    }

                    ultraGridPrintDocument1.Header.TextCenter = this.Text;
                    ultraPrintPreviewDialog1.ShowDialog();
                    break;
                default:
                    break;
            }
        }

        private void FrmContactCom_Load(object sender, EventArgs e)
        {
            long objId = -1;
            bool hidStatu = false;
            if (ChName == "供应商")
            {
                objId = CommonUI.DAO.ContactUnitDAO.GetContactUnitObjectID("供货单位");
            }
            else if (ChName == "客户")
            {
                if (CommonUI.Authorization.AuthHelper.currentUser.FranchiserType == 0)
                {
                    objId = CommonUI.DAO.ContactUnitDAO.GetContactUnitObjectID("分销客户");
                }
                else
                {
                    objId = CommonUI.DAO.ContactUnitDAO.GetContactUnitObjectID("下游售点");
                }

            }
            else if (ChName == "往来单位")
            {
                objId = CommonUI.DAO.ContactUnitDAO.GetContactUnitObjectID("供货单位");
            }
            else if (ChName == "分销客户")
            {
                objId = CommonUI.DAO.ContactUnitDAO.GetContactUnitObjectID("分销客户");
            }
            else if (ChName == "下游售点")
            {
                objId = CommonUI.DAO.ContactUnitDAO.GetContactUnitObjectID("下游售点");
            }
            else if (ChName == "KA销售")
            {
                hidStatu = true;
                objId = CommonUI.DAO.ContactUnitDAO.GetContactUnitObjectID("下游售点");
            }

            list = CommonUI.DAO.ContactUnitDAO.GetContactUnitByClassID(objId,
                 CommonUI.Authorization.AuthHelper.currentUser.ObjectID, CommonUI.Authorization.AuthHelper.currentUser);
            if (hidStatu)
            {
                list = list.FindAll(
                              delegate (CommonUI.Model.ContactUnitInfo i)
                              {
                                  return i.KAUnitType == "1";
                              });
            }
            if (IsSellModel)
            {
                list = list.FindAll(
                         delegate (CommonUI.Model.ContactUnitInfo i)
                         {
                             return i.PFranchiserID > 0;
                         });
            }

            DataBinding();
            if (dgvContactCom.Rows.Count > 0)
                dgvContactCom.Rows[0].Selected = true;
            if (ChName == "往来单位")
            {
                dgvContactCom.DisplayLayout.Bands[0].Columns["ChannelName"].Hidden = true;
                dgvContactCom.DisplayLayout.Bands[0].Columns["adscriptionMan"].Hidden = true;
                dgvContactCom.DisplayLayout.Bands[0].Columns["FranchiserName"].Hidden = true;
                dgvContactCom.DisplayLayout.Bands[0].Columns["ModifyDate"].Hidden = true;

                dgvContactCom.DisplayLayout.Bands[0].Columns["Description"].Hidden = false;
            }
            else
            {
                if (ChName == "供应商")
                {
                    SetGrid(1);
                }
                else if (ChName == "客户")
                {
                    if (CommonUI.Authorization.AuthHelper.currentUser.FranchiserType == 0)
                    {
                        SetGrid(2);
                    }
                    else
                    {
                        SetGrid(3);
                    }
                }
                else if (ChName == "分销客户")
                {
                    SetGrid(2);
                }
                else if (ChName == "下游售点"||ChName=="KA销售")
                {
                    SetGrid(3);
                }
            }
            dgvContactCom.Update();
            dgvContactCom.Refresh();

        }

        //树形结构拖动
        private void TrvCompanyList_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetData(typeof(List<CommonUI.Model.ContactUnitInfo>)) != null)
                e.Effect = DragDropEffects.Move | DragDropEffects.Copy;

        }

        //树形结构拖动
        private void TrvCompanyList_DragDrop(object sender, DragEventArgs e)
        {
            Point point = TrvCompanyList.PointToClient(new Point(e.X, e.Y));

            Infragistics.Win.UltraWinTree.UltraTreeNode node = TrvCompanyList.GetNodeFromPoint(point);
            if (node != null)
            {
                List<CommonUI.Model.ContactUnitInfo> contactInfos = (List<CommonUI.Model.ContactUnitInfo>)e.Data.GetData(typeof(List<CommonUI.Model.ContactUnitInfo>));
                if (contactInfos == null)
                    return;
                foreach (CommonUI.Model.ContactUnitInfo contact in contactInfos)
                {
                    CommonUI.Model.StructureInfo structure = node.Tag as CommonUI.Model.StructureInfo;
                    if (structure != null)
                    {
                        contact.ClassID = structure.ObjectID;
                        BaseInfo.DAO.ContactUnit.SaveContactUnit(contact, structure);
                    }
                }
                TrvCompanyList_MouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                node.Selected = true;
            }
        }

        private void TrvCompanyList_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            if (fal == 0)
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode path = TrvCompanyList.ActiveNode;
                if (path != null)
                {
                    CommonUI.Model.StructureInfo sInfo = (CommonUI.Model.StructureInfo)path.Tag;
                    long cust = sInfo.ObjectID;
                    if (sInfo.PObjectID == -1)
                    {
                        return;
                    }
                    list.RemoveRange(0, list.Count);
                    cust = CommonUI.DAO.ContactUnitDAO.GetContactUnitObjectID(sInfo.ObjectName);
                    list = CommonUI.DAO.ContactUnitDAO.GetContactUnitByClassID(cust, CommonUI.Authorization.AuthHelper.currentUser.ObjectID, CommonUI.Authorization.AuthHelper.currentUser);
                    int num = GetGridType();
                    DataBinding();
                    SetGrid(num);
                }
                return;
            }
            fal = 0;
        }

        public List<object> SelectItemS
        {
            get
            {
                List<object> items = new List<object>();
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.dgvContactCom.Selected.Rows)
                {
                    items.Add(row.ListObject);
                }
                return items;
            }
        }

        #endregion

        #region 功能角

        private void SetGrid(int type)
        {
            //供应商
            if (type == 1)
            {
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["ChannelName"].Hidden = true;
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["adscriptionMan"].Hidden = true;
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["FranchiserName"].Hidden = true;
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["ModifyDate"].Hidden = true;

                this.dgvContactCom.DisplayLayout.Bands[0].Columns["Description"].Hidden = false;
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["CustomerName"].Header.Caption = "单位全称";
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["UName"].Header.Caption = "单位简称";
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["Address"].Header.Caption = "单位详址";

            }
            else if (type == 2)//客户
            {
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["CustomerName"].Header.Caption = "客户全称";
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["UName"].Header.Caption = "客户简称";
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["Address"].Header.Caption = "客户详址";
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["ChannelName"].Hidden = true;
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["adscriptionMan"].Hidden = true;
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["FranchiserName"].Hidden = true;
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["ModifyDate"].Hidden = true;

                this.dgvContactCom.DisplayLayout.Bands[0].Columns["Description"].Hidden = false;
            }
            else if (type == 3)//门店
            {
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["CustomerName"].Header.Caption = "门店全称";
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["UName"].Header.Caption = "门店简称";
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["Address"].Header.Caption = "门店详址";
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["ChannelName"].Hidden = false;
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["adscriptionMan"].Hidden = false;
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["FranchiserName"].Hidden = false;
                this.dgvContactCom.DisplayLayout.Bands[0].Columns["ModifyDate"].Hidden = false;

                this.dgvContactCom.DisplayLayout.Bands[0].Columns["Description"].Hidden = true;
            }
            dgvContactCom.Update();
            dgvContactCom.Refresh();
        }

        private int GetGridType()
        {
            int ii = -1;
            if (this.dgvContactCom.DisplayLayout.Bands[0].Columns["CustomerName"].Header.Caption == "单位全称")
            {
                ii = 1;
            }
            else if (this.dgvContactCom.DisplayLayout.Bands[0].Columns["CustomerName"].Header.Caption == "客户全称")
            {
                ii = 2;
            }
            else if (this.dgvContactCom.DisplayLayout.Bands[0].Columns["CustomerName"].Header.Caption == "门店全称")
            {
                ii = 3;
            }
            return ii;
        }


        #endregion
        /// <summary>
        /// 点击键盘获取焦点事件
        /// </summary>
        public void getFocus()
        {
            this.dgvContactCom.Select();
            if (dgvContactCom.Rows.Count > 0)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow selectRow = dgvContactCom.Rows[0];
                dgvContactCom.ActiveRow = selectRow;
                selectRow.Selected = true;
            }
        }

        private void dgvContactCom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (dgvContactCom.Selected.Rows.Count == 0)
                    return;
                dgvContactCom.Selected.Rows[0].Activate();
            }

        }
    }
}

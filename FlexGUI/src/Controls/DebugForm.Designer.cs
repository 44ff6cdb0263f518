namespace FlexGUI.Controls
{
    partial class DebugForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbon1");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Begin");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("End");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToExcel");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBegin = new Infragistics.Win.UltraWinToolbars.ButtonTool("Begin");
            Infragistics.Win.Appearance begin = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEnd = new Infragistics.Win.UltraWinToolbars.ButtonTool("End");
            Infragistics.Win.Appearance end = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolClear = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
            Infragistics.Win.Appearance clear = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool btnToExcel = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToExcel");
            Infragistics.Win.Appearance excel = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.Appearance exit = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid = new FlexGUI.Controls.FlexDataGridView();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.flexToolbarsManager1 = new FlexGUI.Controls.FlexToolbarsManager();
            this.DebugForm_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.flexTabControl1 = new FlexGUI.Controls.FlexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._DebugForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DebugForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DebugForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DebugForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.flexTextBox1 = new FlexGUI.Controls.FlexTextBox();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).BeginInit();
            this.DebugForm_Fill_Panel.ClientArea.SuspendLayout();
            this.DebugForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexTabControl1)).BeginInit();
            this.flexTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grid);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(770, 334);
            // 
            // grid
            // 
            this.grid.BindEvents = null;
            this.grid.DefaultFields = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(770, 334);
            this.grid.TabIndex = 3;
            this.grid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_ClickCellButton);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.flexTextBox1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(770, 334);
            // 
            // flexToolbarsManager1
            // 
            this.flexToolbarsManager1.BindEvents = null;
            this.flexToolbarsManager1.DesignerFlags = 1;
            this.flexToolbarsManager1.DockWithinContainer = this;
            this.flexToolbarsManager1.DockWithinContainerBaseType = typeof(FlexGUI.Controls.FlexForm);
            this.flexToolbarsManager1.LockToolbars = true;
            this.flexToolbarsManager1.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.Slide;
            this.flexToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16});
            ribbonTab1.Caption = "工具";
            ribbonGroup1.Caption = "监听";
            buttonTool17.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool18.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17,
            buttonTool18});
            ribbonGroup2.Caption = "编辑";
            buttonTool19.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool19.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool20.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool19,
            buttonTool20});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
            this.flexToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.flexToolbarsManager1.Ribbon.Visible = true;
            this.flexToolbarsManager1.RightAlignedMenus = Infragistics.Win.DefaultableBoolean.False;
            this.flexToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.flexToolbarsManager1.ShowQuickCustomizeButton = false;
            this.flexToolbarsManager1.ShowShortcutsInToolTips = true;
            this.flexToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "UltraToolbar1";
            this.flexToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.flexToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.flexToolbarsManager1.ToolbarSettings.PaddingBottom = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingLeft = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingRight = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingTop = 3;
            begin.Image = global::FlexGUI.Properties.Resources.control_play_blue;
            buttonToolBegin.SharedPropsInternal.AppearancesLarge.Appearance = begin;
            buttonToolBegin.SharedPropsInternal.Caption = "开始监听";
            end.Image = global::FlexGUI.Properties.Resources.control_stop_blue;
            buttonToolEnd.SharedPropsInternal.AppearancesLarge.Appearance = end;
            buttonToolEnd.SharedPropsInternal.Caption = "结束监听";
            clear.Image = global::FlexGUI.Properties.Resources.comment_delete;
            buttonToolClear.SharedPropsInternal.AppearancesLarge.Appearance = clear;
            buttonToolClear.SharedPropsInternal.Caption = "清屏";
            excel.Image = global::FlexGUI.Properties.Resources.page_excel;
            btnToExcel.SharedPropsInternal.AppearancesLarge.Appearance = excel;
            btnToExcel.SharedPropsInternal.Caption = "导出Excel";
            exit.Image = global::FlexGUI.Properties.Resources.door_out;
            buttonToolExit.SharedPropsInternal.AppearancesLarge.Appearance = exit;
            buttonToolExit.SharedPropsInternal.Caption = "退出";
            this.flexToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolBegin,
            buttonToolEnd,
            buttonToolClear,
            btnToExcel,
            buttonToolExit});
            this.flexToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.flexToolbarsManager1_ToolClick);
            // 
            // DebugForm_Fill_Panel
            // 
            // 
            // DebugForm_Fill_Panel.ClientArea
            // 
            this.DebugForm_Fill_Panel.ClientArea.Controls.Add(this.flexTabControl1);
            this.DebugForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.DebugForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DebugForm_Fill_Panel.Location = new System.Drawing.Point(4, 146);
            this.DebugForm_Fill_Panel.Name = "DebugForm_Fill_Panel";
            this.DebugForm_Fill_Panel.Size = new System.Drawing.Size(772, 357);
            this.DebugForm_Fill_Panel.TabIndex = 0;
            // 
            // flexTabControl1
            // 
            this.flexTabControl1.BindEvents = null;
            this.flexTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.flexTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.flexTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.flexTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexTabControl1.Location = new System.Drawing.Point(0, 0);
            this.flexTabControl1.Name = "flexTabControl1";
            this.flexTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.flexTabControl1.Size = new System.Drawing.Size(772, 357);
            this.flexTabControl1.TabIndex = 0;
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "SQL语句执行情况";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "错误报告";
            this.flexTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab3});
            this.flexTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio2005;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(770, 334);
            // 
            // _DebugForm_Toolbars_Dock_Area_Left
            // 
            this._DebugForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebugForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebugForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._DebugForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebugForm_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._DebugForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 146);
            this._DebugForm_Toolbars_Dock_Area_Left.Name = "_DebugForm_Toolbars_Dock_Area_Left";
            this._DebugForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 357);
            this._DebugForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _DebugForm_Toolbars_Dock_Area_Right
            // 
            this._DebugForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebugForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebugForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._DebugForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebugForm_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._DebugForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(776, 146);
            this._DebugForm_Toolbars_Dock_Area_Right.Name = "_DebugForm_Toolbars_Dock_Area_Right";
            this._DebugForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 357);
            this._DebugForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _DebugForm_Toolbars_Dock_Area_Top
            // 
            this._DebugForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebugForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebugForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._DebugForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebugForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._DebugForm_Toolbars_Dock_Area_Top.Name = "_DebugForm_Toolbars_Dock_Area_Top";
            this._DebugForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(780, 146);
            this._DebugForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _DebugForm_Toolbars_Dock_Area_Bottom
            // 
            this._DebugForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebugForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebugForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._DebugForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebugForm_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            this._DebugForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 503);
            this._DebugForm_Toolbars_Dock_Area_Bottom.Name = "_DebugForm_Toolbars_Dock_Area_Bottom";
            this._DebugForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(780, 4);
            this._DebugForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // flexTextBox1
            // 
            this.flexTextBox1.BindEvents = null;
            this.flexTextBox1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.flexTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexTextBox1.HideSelection = false;
            this.flexTextBox1.Location = new System.Drawing.Point(0, 0);
            this.flexTextBox1.Multiline = true;
            this.flexTextBox1.Name = "flexTextBox1";
            this.flexTextBox1.Required = false;
            this.flexTextBox1.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexTextBox1.Size = new System.Drawing.Size(770, 334);
            this.flexTextBox1.TabIndex = 0;
            this.flexTextBox1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DebugForm
            // 
            this.ClientSize = new System.Drawing.Size(780, 507);
            this.Controls.Add(this.DebugForm_Fill_Panel);
            this.Controls.Add(this._DebugForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._DebugForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._DebugForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._DebugForm_Toolbars_Dock_Area_Top);
            this.Name = "DebugForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "神奇的调试助手";
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).EndInit();
            this.DebugForm_Fill_Panel.ClientArea.ResumeLayout(false);
            this.DebugForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexTabControl1)).EndInit();
            this.flexTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel DebugForm_Fill_Panel;
        private FlexGUI.Controls.FlexToolbarsManager flexToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebugForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebugForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebugForm_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebugForm_Toolbars_Dock_Area_Top;
        private FlexGUI.Controls.FlexTabControl flexTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        protected FlexGUI.Controls.FlexDataGridView grid;
        private FlexGUI.Controls.FlexTextBox flexTextBox1;
    }
}

namespace CommonUI.BaseForm
{
    partial class BaseBillForm
    {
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

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("工具");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnQuery");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCancelReport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnReport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCommit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtnAffirm");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCanl");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFirst");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnPerv");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnNext");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnLast");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnPreview");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnPrint");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuPriview");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuPrint");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportExcel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnQuery");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDel");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnSave");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCommit");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFirst");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnPerv");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnNext");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnLast");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnPreview");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnPrint");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("撤消审核");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuPriview");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exbtnPreview1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exbtnPreview2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exbtnPreview1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exbtnPreview2");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuPrint");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exbtnPrint1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exbtnPrint2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exbtnPrint1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exbtnPrint2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtnAffirm");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCanl");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportExcel");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnReport");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCancelReport");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            this.flexPanel1 = new FlexGUI.Controls.FlexPanel();
            this.flexImage1 = new FlexGUI.Controls.FlexPictureBox();
            this.LblBillName = new FlexGUI.Controls.FlexLabel();
            this.PnlCenter = new FlexGUI.Controls.FlexPanel();
            this.grid = new FlexGUI.Controls.FlexDataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._BaseBillForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.flexToolbarsManager1 = new FlexGUI.Controls.FlexToolbarsManager();
            this._BaseBillForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseBillForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseBillForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            this.PnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(223)))), ((int)(((byte)(235)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(253)))), ((int)(((byte)(255)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.flexPanel1.Appearance = appearance1;
            this.flexPanel1.BindEvents = null;
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.flexImage1);
            this.flexPanel1.ClientArea.Controls.Add(this.LblBillName);
            this.flexPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flexPanel1.Location = new System.Drawing.Point(0, 76);
            this.flexPanel1.Name = "flexPanel1";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.flexPanel1.ScrollBarLook = scrollBarLook1;
            this.flexPanel1.Size = new System.Drawing.Size(918, 57);
            this.flexPanel1.TabIndex = 1;
            // 
            // flexImage1
            // 
            this.flexImage1.BackColor = System.Drawing.Color.Transparent;
            this.flexImage1.BindEvents = null;
            this.flexImage1.BorderShadowColor = System.Drawing.Color.Empty;
            this.flexImage1.Location = new System.Drawing.Point(17, 12);
            this.flexImage1.Name = "flexImage1";
            this.flexImage1.Size = new System.Drawing.Size(32, 32);
            this.flexImage1.TabIndex = 1;
            // 
            // LblBillName
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.LblBillName.Appearance = appearance2;
            this.LblBillName.AutoSize = true;
            this.LblBillName.BindEvents = null;
            this.LblBillName.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblBillName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(85)))), ((int)(((byte)(138)))));
            this.LblBillName.Location = new System.Drawing.Point(55, 18);
            this.LblBillName.Name = "LblBillName";
            this.LblBillName.Size = new System.Drawing.Size(90, 26);
            this.LblBillName.TabIndex = 0;
            this.LblBillName.Text = "单据名称";
            // 
            // PnlCenter
            // 
            this.PnlCenter.BindEvents = null;
            this.PnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlCenter.Location = new System.Drawing.Point(0, 0);
            this.PnlCenter.Name = "PnlCenter";
            scrollBarLook2.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.PnlCenter.ScrollBarLook = scrollBarLook2;
            this.PnlCenter.Size = new System.Drawing.Size(918, 156);
            this.PnlCenter.TabIndex = 2;
            // 
            // grid
            // 
            this.grid.BindEvents = null;
            this.grid.DefaultFields = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(918, 272);
            this.grid.TabIndex = 3;
            this.grid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_InitializeLayout);
            this.grid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_CellChange);
            this.grid.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_CellListSelect);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 133);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.PnlCenter);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grid);
            this.splitContainer1.Size = new System.Drawing.Size(918, 432);
            this.splitContainer1.SplitterDistance = 156;
            this.splitContainer1.TabIndex = 4;
            // 
            // _BaseBillForm_Toolbars_Dock_Area_Left
            // 
            this._BaseBillForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseBillForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(233)))), ((int)(((byte)(245)))));
            this._BaseBillForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseBillForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseBillForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 76);
            this._BaseBillForm_Toolbars_Dock_Area_Left.Name = "_BaseBillForm_Toolbars_Dock_Area_Left";
            this._BaseBillForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 489);
            this._BaseBillForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // flexToolbarsManager1
            // 
            this.flexToolbarsManager1.BindEvents = null;
            this.flexToolbarsManager1.DesignerFlags = 1;
            this.flexToolbarsManager1.DockWithinContainer = this;
            this.flexToolbarsManager1.DockWithinContainerBaseType = typeof(FlexGUI.Controls.SimpleBindingForm);
            this.flexToolbarsManager1.LockToolbars = true;
            this.flexToolbarsManager1.RightAlignedMenus = Infragistics.Win.DefaultableBoolean.False;
            this.flexToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.flexToolbarsManager1.ShowFullMenusDelay = 500;
            this.flexToolbarsManager1.ShowQuickCustomizeButton = false;
            this.flexToolbarsManager1.ShowShortcutsInToolTips = true;
            this.flexToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(467, 158);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(119, 248);
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            buttonTool9.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            popupMenuTool1,
            popupMenuTool2,
            buttonTool16});
            ultraToolbar1.Text = "工具";
            this.flexToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.flexToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.flexToolbarsManager1.ToolbarSettings.PaddingBottom = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingLeft = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingRight = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingTop = 3;
            appearance3.Image = global::CommonUI.Properties.Resources.查询;
            buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool17.SharedPropsInternal.Caption = "查询";
            buttonTool17.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool17.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F3;
            buttonTool17.SharedPropsInternal.Visible = false;
            appearance4.Image = global::CommonUI.Properties.Resources.新增;
            buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool18.SharedPropsInternal.Caption = "新增";
            buttonTool18.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool18.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            appearance5.Image = global::CommonUI.Properties.Resources.删除;
            buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool19.SharedPropsInternal.Caption = "删除";
            buttonTool19.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance6.Image = global::CommonUI.Properties.Resources.保存;
            buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool20.SharedPropsInternal.Caption = "保存";
            buttonTool20.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool20.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            appearance7.Image = global::CommonUI.Properties.Resources.审核;
            buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool21.SharedPropsInternal.Caption = "保存并审核";
            buttonTool21.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance8.Image = global::CommonUI.Properties.Resources.第一张;
            buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool22.SharedPropsInternal.Caption = "第一张";
            buttonTool22.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance9.Image = global::CommonUI.Properties.Resources.上一张;
            buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool23.SharedPropsInternal.Caption = "上一张";
            buttonTool23.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance10.Image = global::CommonUI.Properties.Resources.下一张;
            buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool24.SharedPropsInternal.Caption = "下一张";
            buttonTool24.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance11.Image = global::CommonUI.Properties.Resources.最后一张;
            buttonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool25.SharedPropsInternal.Caption = "最后一张";
            buttonTool25.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance12.Image = global::CommonUI.Properties.Resources.打印预览;
            buttonTool26.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonTool26.SharedPropsInternal.Caption = "打印预览";
            buttonTool26.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool26.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
            appearance13.Image = global::CommonUI.Properties.Resources.打印;
            buttonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool27.SharedPropsInternal.Caption = "打印";
            buttonTool27.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool27.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            appearance14.Image = global::CommonUI.Properties.Resources.撤消审核1;
            buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool28.SharedPropsInternal.Caption = "撤消审核";
            buttonTool28.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance15.Image = global::CommonUI.Properties.Resources.打印预览;
            popupMenuTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            popupMenuTool3.SharedPropsInternal.Caption = "打印预览";
            popupMenuTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool3.SharedPropsInternal.Visible = false;
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool29,
            buttonTool30});
            buttonTool31.SharedPropsInternal.Caption = "整单预览";
            buttonTool32.SharedPropsInternal.Caption = "分单预览";
            appearance16.Image = global::CommonUI.Properties.Resources.打印;
            popupMenuTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            popupMenuTool4.SharedPropsInternal.Caption = "打印";
            popupMenuTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool4.SharedPropsInternal.Visible = false;
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool33,
            buttonTool34});
            buttonTool35.SharedPropsInternal.Caption = "整单打印";
            buttonTool36.SharedPropsInternal.Caption = "分单打印";
            appearance17.Image = global::CommonUI.Properties.Resources.新增;
            buttonTool37.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool37.SharedPropsInternal.Caption = "订单发货";
            buttonTool37.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool37.SharedPropsInternal.Visible = false;
            appearance18.Image = global::CommonUI.Properties.Resources.审核;
            buttonTool38.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            buttonTool38.SharedPropsInternal.Caption = "作废";
            buttonTool38.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool38.SharedPropsInternal.Enabled = false;
            buttonTool38.SharedPropsInternal.Visible = false;
            appearance19.Image = global::CommonUI.Properties.Resources.导出Excel;
            buttonTool39.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            buttonTool39.SharedPropsInternal.Caption = "导出Excel";
            buttonTool39.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool39.SharedPropsInternal.Visible = false;
            appearance20.Image = global::CommonUI.Properties.Resources.审核1;
            buttonTool40.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            buttonTool40.SharedPropsInternal.Caption = "提报";
            buttonTool40.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance21.Image = global::CommonUI.Properties.Resources.撤消审核;
            buttonTool41.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            buttonTool41.SharedPropsInternal.Caption = "撤销提报";
            buttonTool41.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.flexToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            popupMenuTool3,
            buttonTool31,
            buttonTool32,
            popupMenuTool4,
            buttonTool35,
            buttonTool36,
            buttonTool37,
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41});
            this.flexToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.flexToolbarsManager1_ToolClick);
            // 
            // _BaseBillForm_Toolbars_Dock_Area_Right
            // 
            this._BaseBillForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseBillForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(233)))), ((int)(((byte)(245)))));
            this._BaseBillForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseBillForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseBillForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(918, 76);
            this._BaseBillForm_Toolbars_Dock_Area_Right.Name = "_BaseBillForm_Toolbars_Dock_Area_Right";
            this._BaseBillForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 489);
            this._BaseBillForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _BaseBillForm_Toolbars_Dock_Area_Top
            // 
            this._BaseBillForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseBillForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(233)))), ((int)(((byte)(245)))));
            this._BaseBillForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseBillForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseBillForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BaseBillForm_Toolbars_Dock_Area_Top.Name = "_BaseBillForm_Toolbars_Dock_Area_Top";
            this._BaseBillForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(918, 76);
            this._BaseBillForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _BaseBillForm_Toolbars_Dock_Area_Bottom
            // 
            this._BaseBillForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseBillForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(233)))), ((int)(((byte)(245)))));
            this._BaseBillForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseBillForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseBillForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 565);
            this._BaseBillForm_Toolbars_Dock_Area_Bottom.Name = "_BaseBillForm_Toolbars_Dock_Area_Bottom";
            this._BaseBillForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(918, 0);
            this._BaseBillForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // BaseBillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 565);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.flexPanel1);
            this.Controls.Add(this._BaseBillForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseBillForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseBillForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseBillForm_Toolbars_Dock_Area_Top);
            this.DoubleBuffered = true;
            this.Name = "BaseBillForm";
            this.Text = "单据";
            this.Load += new System.EventHandler(this.BaseBillForm_Load);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            this.PnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FlexGUI.Controls.FlexPanel flexPanel1;
        protected FlexGUI.Controls.FlexLabel LblBillName;
        protected FlexGUI.Controls.FlexPanel PnlCenter;
        protected FlexGUI.Controls.FlexDataGridView grid;
        private FlexGUI.Controls.FlexPictureBox flexImage1;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        private FlexGUI.Controls.FlexToolbarsManager flexToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseBillForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseBillForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseBillForm_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseBillForm_Toolbars_Dock_Area_Top;
    }
}

namespace CrmClient
{
    partial class MainForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MenuBar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Sys");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Sys");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChangeUser");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("修改密码");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SuperAdminPassword");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CheckUpdate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChangeUser");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("同步测试");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("反同步测试");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("修改密码");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SuperAdminPassword");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel5 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MenuBar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Sys");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Sys");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChangeUser");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChangePassword");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CheckUpdate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChangeUser");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("同步测试");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("反同步测试");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChangePassword");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._MainForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.flexToolbarsManager1 = new FlexGUI.Controls.FlexToolbarsManager();
            this._MainForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MainForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.flexStatusBar1 = new FlexGUI.Controls.FlexStatusBar();
            this._MainForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.flexTabbedMdiManager1 = new FlexGUI.Controls.FlexTabbedMdiManager();
            this.flexToolbarsManager2 = new FlexGUI.Controls.FlexToolbarsManager();
            this.getDataTimer = new System.Windows.Forms.Timer(this.components);
            this.fiveIntervalshowtimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexStatusBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager2)).BeginInit();
            this.SuspendLayout();
            // 
            // _MainForm_Toolbars_Dock_Area_Left
            // 
            this._MainForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MainForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._MainForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._MainForm_Toolbars_Dock_Area_Left.Name = "_MainForm_Toolbars_Dock_Area_Left";
            this._MainForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 477);
            this._MainForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // flexToolbarsManager1
            // 
            this.flexToolbarsManager1.BindEvents = null;
            this.flexToolbarsManager1.DesignerFlags = 1;
            this.flexToolbarsManager1.DockWithinContainer = this;
            this.flexToolbarsManager1.DockWithinContainerBaseType = typeof(FlexGUI.Controls.FlexForm);
            this.flexToolbarsManager1.LockToolbars = true;
            this.flexToolbarsManager1.MdiMergeable = false;
            this.flexToolbarsManager1.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.Slide;
            this.flexToolbarsManager1.MenuSettings.PopupStyle = Infragistics.Win.UltraWinToolbars.PopupStyle.Menu;
            this.flexToolbarsManager1.RightAlignedMenus = Infragistics.Win.DefaultableBoolean.False;
            this.flexToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.flexToolbarsManager1.ShowFullMenusDelay = 500;
            this.flexToolbarsManager1.ShowQuickCustomizeButton = false;
            this.flexToolbarsManager1.ShowShortcutsInToolTips = true;
            this.flexToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(66, 168);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(121, 46);
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.None;
            ultraToolbar1.Settings.PaddingBottom = 2;
            ultraToolbar1.Settings.PaddingLeft = 5;
            ultraToolbar1.Settings.PaddingTop = 2;
            ultraToolbar1.Text = "MenuBar";
            this.flexToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.flexToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.flexToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.flexToolbarsManager1.ToolbarSettings.PaddingBottom = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingLeft = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingRight = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingTop = 3;
            popupMenuTool2.SharedPropsInternal.Caption = "系统(&S)";
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
            buttonTool5.SharedPropsInternal.Caption = "检查更新(&K)";
            appearance1.Image = global::CrmClient.Properties.Resources.page_white_text_width;
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            buttonTool6.SharedPropsInternal.Caption = "关于(&A)";
            appearance2.Image = global::CrmClient.Properties.Resources.group_go;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool7.SharedPropsInternal.Caption = "更换用户(&C)";
            appearance3.Image = global::CrmClient.Properties.Resources.door_out;
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool8.SharedPropsInternal.Caption = "退出(&E)";
            appearance4.Image = global::CrmClient.Properties.Resources.link;
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool9.SharedPropsInternal.Caption = "立刻同步销售订单";
            appearance5.Image = global::CrmClient.Properties.Resources.link_go;
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool10.SharedPropsInternal.Caption = "立刻将配送数据上传";
            appearance6.Image = global::CrmClient.Properties.Resources.group_go;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool11.SharedPropsInternal.Caption = "修改密码";
            appearance7.Image = global::CrmClient.Properties.Resources.group_go;
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool12.SharedPropsInternal.Caption = "修改管理员密码";
            buttonTool13.SharedPropsInternal.Caption = "ButtonTool1";
            this.flexToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13});
            this.flexToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.flexToolbarsManager1_ToolClick);
            // 
            // _MainForm_Toolbars_Dock_Area_Right
            // 
            this._MainForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MainForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._MainForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(873, 25);
            this._MainForm_Toolbars_Dock_Area_Right.Name = "_MainForm_Toolbars_Dock_Area_Right";
            this._MainForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 477);
            this._MainForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _MainForm_Toolbars_Dock_Area_Bottom
            // 
            this._MainForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MainForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._MainForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 502);
            this._MainForm_Toolbars_Dock_Area_Bottom.Name = "_MainForm_Toolbars_Dock_Area_Bottom";
            this._MainForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(873, 0);
            this._MainForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // flexStatusBar1
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.flexStatusBar1.Appearance = appearance8;
            this.flexStatusBar1.BindEvents = null;
            this.flexStatusBar1.Location = new System.Drawing.Point(0, 502);
            this.flexStatusBar1.Name = "flexStatusBar1";
            this.flexStatusBar1.Padding = new Infragistics.Win.UltraWinStatusBar.UIElementMargins(5, 2, 0, 0);
            ultraStatusPanel1.DateTimeFormat = "yyyy年MM月dd日 HH:mm:ss";
            ultraStatusPanel1.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Time;
            ultraStatusPanel1.Width = 165;
            ultraStatusPanel2.Key = "CurrentUserName";
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel2.Text = "登录用户：";
            ultraStatusPanel2.Width = 280;
            ultraStatusPanel2.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel3.Key = "progressBar";
            ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Progress;
            ultraStatusPanel3.Visible = false;
            ultraStatusPanel3.Width = 150;
            ultraStatusPanel4.Key = "ActivityIndicatorBar";
            ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.ControlContainer;
            ultraStatusPanel4.Visible = false;
            ultraStatusPanel4.Width = 150;
            ultraStatusPanel5.Key = "labInfo";
            ultraStatusPanel5.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel5.Text = "掌务通配送商版";
            ultraStatusPanel5.Width = 300;
            this.flexStatusBar1.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4,
            ultraStatusPanel5});
            this.flexStatusBar1.Size = new System.Drawing.Size(873, 23);
            this.flexStatusBar1.TabIndex = 6;
            // 
            // _MainForm_Toolbars_Dock_Area_Top
            // 
            this._MainForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MainForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._MainForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._MainForm_Toolbars_Dock_Area_Top.Name = "_MainForm_Toolbars_Dock_Area_Top";
            this._MainForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(873, 25);
            this._MainForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // flexTabbedMdiManager1
            // 
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            appearance9.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.flexTabbedMdiManager1.Appearance = appearance9;
            this.flexTabbedMdiManager1.BindEvents = null;
            this.flexTabbedMdiManager1.BorderStyle = Infragistics.Win.UltraWinTabbedMdi.MdiClientBorderStyle.Solid;
            this.flexTabbedMdiManager1.MdiParent = this;
            this.flexTabbedMdiManager1.SplitterWidth = 4;
            this.flexTabbedMdiManager1.TabGroupSettings.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;
            this.flexTabbedMdiManager1.TabGroupSettings.ShowTabListButton = Infragistics.Win.DefaultableBoolean.True;
            this.flexTabbedMdiManager1.TabGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Office2007Ribbon;
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(233)))), ((int)(((byte)(245)))));
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.FontData.BoldAsString = "True";
            appearance10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.flexTabbedMdiManager1.TabSettings.ActiveTabAppearance = appearance10;
            this.flexTabbedMdiManager1.TabSettings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
            this.flexTabbedMdiManager1.TabSettings.AllowDrag = Infragistics.Win.UltraWinTabbedMdi.MdiTabDragStyle.WithinAndAcrossGroups;
            this.flexTabbedMdiManager1.TabSettings.CloseButtonAlignment = Infragistics.Win.UltraWinTabs.TabCloseButtonAlignment.AfterContent;
            this.flexTabbedMdiManager1.TabSettings.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.WhenSelectedOrHotTracked;
            this.flexTabbedMdiManager1.TabSettings.DisplayFormIcon = Infragistics.Win.DefaultableBoolean.True;
            appearance11.FontData.SizeInPoints = 10F;
            appearance11.ForeColor = System.Drawing.Color.DimGray;
            appearance11.TextHAlignAsString = "Center";
            appearance11.TextVAlignAsString = "Middle";
            this.flexTabbedMdiManager1.TabSettings.TabAppearance = appearance11;
            this.flexTabbedMdiManager1.TabSettings.TabCloseAction = Infragistics.Win.UltraWinTabbedMdi.MdiTabCloseAction.Close;
            this.flexTabbedMdiManager1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.flexTabbedMdiManager1.ViewStyle = Infragistics.Win.UltraWinTabbedMdi.ViewStyle.Office2007;
            this.flexTabbedMdiManager1.InitializeTab += new Infragistics.Win.UltraWinTabbedMdi.MdiTabEventHandler(this.flexTabbedMdiManager1_InitializeTab);
            // 
            // flexToolbarsManager2
            // 
            this.flexToolbarsManager2.BindEvents = null;
            this.flexToolbarsManager2.DesignerFlags = 1;
            this.flexToolbarsManager2.DockWithinContainerBaseType = typeof(FlexGUI.Controls.FlexForm);
            this.flexToolbarsManager2.LockToolbars = true;
            this.flexToolbarsManager2.MdiMergeable = false;
            this.flexToolbarsManager2.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.Slide;
            this.flexToolbarsManager2.MenuSettings.PopupStyle = Infragistics.Win.UltraWinToolbars.PopupStyle.Menu;
            this.flexToolbarsManager2.RightAlignedMenus = Infragistics.Win.DefaultableBoolean.False;
            this.flexToolbarsManager2.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.flexToolbarsManager2.ShowFullMenusDelay = 500;
            this.flexToolbarsManager2.ShowQuickCustomizeButton = false;
            this.flexToolbarsManager2.ShowShortcutsInToolTips = true;
            this.flexToolbarsManager2.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.IsMainMenuBar = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool3});
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.None;
            ultraToolbar2.Settings.PaddingBottom = 2;
            ultraToolbar2.Settings.PaddingLeft = 5;
            ultraToolbar2.Settings.PaddingTop = 2;
            ultraToolbar2.Text = "MenuBar";
            this.flexToolbarsManager2.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            this.flexToolbarsManager2.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.flexToolbarsManager2.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.flexToolbarsManager2.ToolbarSettings.PaddingBottom = 3;
            this.flexToolbarsManager2.ToolbarSettings.PaddingLeft = 3;
            this.flexToolbarsManager2.ToolbarSettings.PaddingRight = 3;
            this.flexToolbarsManager2.ToolbarSettings.PaddingTop = 3;
            popupMenuTool4.SharedPropsInternal.Caption = "系统(&S)";
            buttonTool16.InstanceProps.IsFirstInGroup = true;
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool14,
            buttonTool15,
            buttonTool16});
            buttonTool17.SharedPropsInternal.Caption = "检查更新(&K)";
            appearance12.Image = global::CrmClient.Properties.Resources.page_white_text_width;
            buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonTool18.SharedPropsInternal.Caption = "关于(&A)";
            appearance13.Image = global::CrmClient.Properties.Resources.group_go;
            buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool19.SharedPropsInternal.Caption = "更换用户(&C)";
            appearance14.Image = global::CrmClient.Properties.Resources.door_out;
            buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool20.SharedPropsInternal.Caption = "退出(&E)";
            buttonTool21.SharedPropsInternal.Caption = "同步测试";
            buttonTool22.SharedPropsInternal.Caption = "反同步测试";
            buttonTool23.SharedPropsInternal.Caption = "修改密码";
            this.flexToolbarsManager2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool4,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23});
            // 
            // getDataTimer
            // 
            this.getDataTimer.Interval = 60000;
            this.getDataTimer.Tick += new System.EventHandler(this.getDataTimer_Tick);
            // 
            // fiveIntervalshowtimer
            // 
            this.fiveIntervalshowtimer.Interval = 300000;
            this.fiveIntervalshowtimer.Tick += new System.EventHandler(this.fiveIntervalshowtimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 525);
            this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.flexStatusBar1);
            this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Top);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.Text = "掌务通配送商版";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexStatusBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager2)).EndInit();
            this.ResumeLayout(false);
        }

        private FlexGUI.Controls.FlexTabbedMdiManager flexTabbedMdiManager1;
        private FlexGUI.Controls.FlexStatusBar flexStatusBar1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Left;
        private FlexGUI.Controls.FlexToolbarsManager flexToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Top;
        private FlexGUI.Controls.FlexToolbarsManager flexToolbarsManager2;
        private System.Windows.Forms.Timer getDataTimer;
        private System.Windows.Forms.Timer fiveIntervalshowtimer;
    }
}

namespace SystemInfo.Forms 
{
    public partial class DataLimitFrm : CommonUI.BaseForm.BaseDialog
	{
        #region Code

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.Override FtvCommodity_Override = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook FtvCommodity_ScrollBarLook = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinTree.Override FtvCommodity2_Override = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook FtvCommodity2_ScrollBarLook = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinTree.Override FtvContactU1_Override = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook FtvContactU1_ScrollBarLook = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinTree.Override FtvContactU2_Override = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook FtvContactU2_ScrollBarLook = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinTabControl.UltraTab flexTabControl2_SharedControlsPage_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageControl6_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar BaseDialog_Toolbars_Dock_Area_Top_Toolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("保  存");
            Infragistics.Win.UltraWinToolbars.ButtonTool dtbSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("保  存");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("保  存");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageControl1_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageControl2_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageControl3_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageControl4_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemInfo.Forms.DataLimitFrm));
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.FtvCommodity = new FlexGUI.Controls.FlexTreeView();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.FtvCommodity2 = new FlexGUI.Controls.FlexTreeView();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.FCBWareHouse = new FlexGUI.Controls.FlexCheckBox();
            this.gridWareHouse = new FlexGUI.Controls.FlexDataGridView();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.FtvContactU1 = new FlexGUI.Controls.FlexTreeView();
            this.FCBContactU1 = new FlexGUI.Controls.FlexCheckBox();
            this.gridContactU1 = new FlexGUI.Controls.FlexDataGridView();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.FtvContactU2 = new FlexGUI.Controls.FlexTreeView();
            this.FCBContactU2 = new FlexGUI.Controls.FlexCheckBox();
            this.gridContactU2 = new FlexGUI.Controls.FlexDataGridView();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.flexTabControl2 = new FlexGUI.Controls.FlexTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.FCBCommodity = new FlexGUI.Controls.FlexCheckBox();
            this.gridCommodity = new FlexGUI.Controls.FlexDataGridView();
            this.flexToolbarsManager1 = new FlexGUI.Controls.FlexToolbarsManager();
            this.BaseDialog_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flexListViewEx1 = new FlexGUI.Controls.FlexListViewEx();
            this.flexTabControl1 = new FlexGUI.Controls.FlexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._BaseDialog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.CMSCopyAndPaste = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.复制授权ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粘贴授权ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.勾选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部勾选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FtvCommodity)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FtvCommodity2)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FCBWareHouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWareHouse)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FtvContactU1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FCBContactU1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridContactU1)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FtvContactU2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FCBContactU2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridContactU2)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexTabControl2)).BeginInit();
            this.flexTabControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FCBCommodity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCommodity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).BeginInit();
            this.BaseDialog_Fill_Panel.ClientArea.SuspendLayout();
            this.BaseDialog_Fill_Panel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexListViewEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTabControl1)).BeginInit();
            this.flexTabControl1.SuspendLayout();
            this.CMSCopyAndPaste.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.FtvCommodity);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(76, 298);
            // 
            // FtvCommodity
            // 
            this.FtvCommodity.BindEvents = null;
            this.FtvCommodity.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.AllNodesWithLines;
            this.FtvCommodity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FtvCommodity.Location = new System.Drawing.Point(0, 0);
            this.FtvCommodity.Name = "FtvCommodity";
            FtvCommodity_Override.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            this.FtvCommodity.Override = FtvCommodity_Override;
            FtvCommodity_ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.FtvCommodity.ScrollBarLook = FtvCommodity_ScrollBarLook;
            this.FtvCommodity.Size = new System.Drawing.Size(76, 298);
            this.FtvCommodity.TabIndex = 1;
            this.FtvCommodity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.FtvCommodity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FtvCommodity_MouseDown);
            this.FtvCommodity.BeforeCheck += new Infragistics.Win.UltraWinTree.BeforeCheckEventHandler(this.FtvCommodity_BeforeCheck);
            this.FtvCommodity.Click += new System.EventHandler(this.FtvCommodity_Click);
            this.FtvCommodity.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.FtvCommodity_AfterCheck);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.FtvCommodity2);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(76, 298);
            // 
            // FtvCommodity2
            // 
            this.FtvCommodity2.BindEvents = null;
            this.FtvCommodity2.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.AllNodesWithLines;
            this.FtvCommodity2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FtvCommodity2.Location = new System.Drawing.Point(0, 0);
            this.FtvCommodity2.Name = "FtvCommodity2";
            FtvCommodity2_Override.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            this.FtvCommodity2.Override = FtvCommodity2_Override;
            FtvCommodity2_ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.FtvCommodity2.ScrollBarLook = FtvCommodity2_ScrollBarLook;
            this.FtvCommodity2.Size = new System.Drawing.Size(76, 298);
            this.FtvCommodity2.TabIndex = 0;
            this.FtvCommodity2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.FtvCommodity2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FtvCommodity2_MouseDown);
            this.FtvCommodity2.BeforeCheck += new Infragistics.Win.UltraWinTree.BeforeCheckEventHandler(this.FtvCommodity2_BeforeCheck);
            this.FtvCommodity2.Click += new System.EventHandler(this.FtvCommodity2_Click);
            this.FtvCommodity2.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.FtvCommodity2_AfterCheck);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.FCBWareHouse);
            this.ultraTabPageControl1.Controls.Add(this.gridWareHouse);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(563, 324);
            // 
            // FCBWareHouse
            // 
            this.FCBWareHouse.BindEvents = null;
            this.FCBWareHouse.Location = new System.Drawing.Point(4, 3);
            this.FCBWareHouse.Name = "FCBWareHouse";
            this.FCBWareHouse.Size = new System.Drawing.Size(120, 20);
            this.FCBWareHouse.TabIndex = 22;
            this.FCBWareHouse.Text = "全选";
            this.FCBWareHouse.CheckedChanged += new System.EventHandler(this.FCBWareHouse_CheckedChanged);
            this.FCBWareHouse.Click += new System.EventHandler(this.FCBWareHouse_Click);
            // 
            // gridWareHouse
            // 
            this.gridWareHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridWareHouse.BindEvents = null;
            this.gridWareHouse.Location = new System.Drawing.Point(0, 25);
            this.gridWareHouse.Name = "gridWareHouse";
            this.gridWareHouse.Size = new System.Drawing.Size(563, 298);
            this.gridWareHouse.TabIndex = 21;
            this.gridWareHouse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridWareHouse_MouseDown);
            this.gridWareHouse.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridWareHouse_CellChange);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.splitContainer2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(563, 324);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.FtvContactU1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.FCBContactU1);
            this.splitContainer2.Panel2.Controls.Add(this.gridContactU1);
            this.splitContainer2.Size = new System.Drawing.Size(563, 324);
            this.splitContainer2.SplitterDistance = 80;
            this.splitContainer2.TabIndex = 0;
            // 
            // FtvContactU1
            // 
            this.FtvContactU1.BindEvents = null;
            this.FtvContactU1.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.AllNodesWithLines;
            this.FtvContactU1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FtvContactU1.HideSelection = false;
            this.FtvContactU1.Location = new System.Drawing.Point(0, 0);
            this.FtvContactU1.Name = "FtvContactU1";
            FtvContactU1_Override.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            this.FtvContactU1.Override = FtvContactU1_Override;
            FtvContactU1_ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.FtvContactU1.ScrollBarLook = FtvContactU1_ScrollBarLook;
            this.FtvContactU1.Size = new System.Drawing.Size(80, 324);
            this.FtvContactU1.TabIndex = 0;
            this.FtvContactU1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.FtvContactU1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FtvContactU1_MouseDown);
            this.FtvContactU1.BeforeCheck += new Infragistics.Win.UltraWinTree.BeforeCheckEventHandler(this.FtvContactU1_BeforeCheck);
            this.FtvContactU1.Click += new System.EventHandler(this.FtvContactU1_Click);
            this.FtvContactU1.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.FtvContactU1_AfterCheck);
            // 
            // FCBContactU1
            // 
            this.FCBContactU1.BindEvents = null;
            this.FCBContactU1.Location = new System.Drawing.Point(8, 4);
            this.FCBContactU1.Name = "FCBContactU1";
            this.FCBContactU1.Size = new System.Drawing.Size(120, 20);
            this.FCBContactU1.TabIndex = 23;
            this.FCBContactU1.Text = "全选";
            this.FCBContactU1.CheckedChanged += new System.EventHandler(this.FCBContactU1_CheckedChanged);
            this.FCBContactU1.Click += new System.EventHandler(this.FCBContactU1_Click);
            // 
            // gridContactU1
            // 
            this.gridContactU1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridContactU1.BindEvents = null;
            this.gridContactU1.Location = new System.Drawing.Point(0, 25);
            this.gridContactU1.Name = "gridContactU1";
            this.gridContactU1.Size = new System.Drawing.Size(479, 300);
            this.gridContactU1.TabIndex = 21;
            this.gridContactU1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridContactU1_MouseDown);
            this.gridContactU1.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridContactU1_CellChange);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.splitContainer3);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(563, 324);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.FtvContactU2);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.FCBContactU2);
            this.splitContainer3.Panel2.Controls.Add(this.gridContactU2);
            this.splitContainer3.Size = new System.Drawing.Size(563, 324);
            this.splitContainer3.SplitterDistance = 80;
            this.splitContainer3.TabIndex = 0;
            // 
            // FtvContactU2
            // 
            this.FtvContactU2.BindEvents = null;
            this.FtvContactU2.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.AllNodesWithLines;
            this.FtvContactU2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FtvContactU2.Location = new System.Drawing.Point(0, 0);
            this.FtvContactU2.Name = "FtvContactU2";
            FtvContactU2_Override.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            this.FtvContactU2.Override = FtvContactU2_Override;
            FtvContactU2_ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.FtvContactU2.ScrollBarLook = FtvContactU2_ScrollBarLook;
            this.FtvContactU2.Size = new System.Drawing.Size(80, 324);
            this.FtvContactU2.TabIndex = 0;
            this.FtvContactU2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.FtvContactU2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FtvContactU2_MouseDown);
            this.FtvContactU2.BeforeCheck += new Infragistics.Win.UltraWinTree.BeforeCheckEventHandler(this.FtvContactU2_BeforeCheck);
            this.FtvContactU2.Click += new System.EventHandler(this.FtvContactU2_Click);
            this.FtvContactU2.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.FtvContactU2_AfterCheck);
            // 
            // FCBContactU2
            // 
            this.FCBContactU2.BindEvents = null;
            this.FCBContactU2.Location = new System.Drawing.Point(8, 4);
            this.FCBContactU2.Name = "FCBContactU2";
            this.FCBContactU2.Size = new System.Drawing.Size(120, 20);
            this.FCBContactU2.TabIndex = 23;
            this.FCBContactU2.Text = "全选";
            this.FCBContactU2.CheckedChanged += new System.EventHandler(this.FCBContactU2_CheckedChanged);
            this.FCBContactU2.Click += new System.EventHandler(this.FCBContactU2_Click);
            // 
            // gridContactU2
            // 
            this.gridContactU2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridContactU2.BindEvents = null;
            this.gridContactU2.Location = new System.Drawing.Point(0, 25);
            this.gridContactU2.Name = "gridContactU2";
            this.gridContactU2.Size = new System.Drawing.Size(479, 300);
            this.gridContactU2.TabIndex = 21;
            this.gridContactU2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridContactU2_MouseDown);
            this.gridContactU2.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridContactU2_CellChange);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.splitContainer4);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(563, 324);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.flexTabControl2);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.FCBCommodity);
            this.splitContainer4.Panel2.Controls.Add(this.gridCommodity);
            this.splitContainer4.Size = new System.Drawing.Size(563, 324);
            this.splitContainer4.SplitterDistance = 80;
            this.splitContainer4.TabIndex = 0;
            // 
            // flexTabControl2
            // 
            this.flexTabControl2.BindEvents = null;
            this.flexTabControl2.Controls.Add(this.ultraTabSharedControlsPage2);
            this.flexTabControl2.Controls.Add(this.ultraTabPageControl5);
            this.flexTabControl2.Controls.Add(this.ultraTabPageControl6);
            this.flexTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexTabControl2.Location = new System.Drawing.Point(0, 0);
            this.flexTabControl2.Name = "flexTabControl2";
            this.flexTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.flexTabControl2.Size = new System.Drawing.Size(80, 324);
            this.flexTabControl2.TabIndex = 0;
            this.flexTabControl2.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            appearance39.Image = global::SystemInfo.Properties.Resources.品牌1;
            flexTabControl2_SharedControlsPage_Tab.Appearance = appearance39;
            flexTabControl2_SharedControlsPage_Tab.Key = "品牌品类";
            flexTabControl2_SharedControlsPage_Tab.TabPage = this.ultraTabPageControl5;
            flexTabControl2_SharedControlsPage_Tab.Text = "品牌品类";
            appearance43.Image = global::SystemInfo.Properties.Resources.tag_blue;
            ultraTabPageControl6_Tab.Appearance = appearance43;
            ultraTabPageControl6_Tab.Key = "自定义分类";
            ultraTabPageControl6_Tab.TabPage = this.ultraTabPageControl6;
            ultraTabPageControl6_Tab.Text = "自定义分类";
            this.flexTabControl2.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            flexTabControl2_SharedControlsPage_Tab,
            ultraTabPageControl6_Tab});
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(76, 298);
            // 
            // FCBCommodity
            // 
            this.FCBCommodity.BindEvents = null;
            this.FCBCommodity.Location = new System.Drawing.Point(8, 4);
            this.FCBCommodity.Name = "FCBCommodity";
            this.FCBCommodity.Size = new System.Drawing.Size(120, 20);
            this.FCBCommodity.TabIndex = 24;
            this.FCBCommodity.Text = "全选";
            this.FCBCommodity.CheckedChanged += new System.EventHandler(this.FCBCommodity_CheckedChanged);
            this.FCBCommodity.Click += new System.EventHandler(this.FCBCommodity_Click);
            // 
            // gridCommodity
            // 
            this.gridCommodity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCommodity.BindEvents = null;
            this.gridCommodity.Location = new System.Drawing.Point(0, 25);
            this.gridCommodity.Name = "gridCommodity";
            this.gridCommodity.Size = new System.Drawing.Size(479, 300);
            this.gridCommodity.TabIndex = 21;
            this.gridCommodity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridCommodity_MouseDown);
            this.gridCommodity.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridCommodity_CellChange);
            // 
            // flexToolbarsManager1
            // 
            this.flexToolbarsManager1.BindEvents = null;
            this.flexToolbarsManager1.DesignerFlags = 1;
            this.flexToolbarsManager1.DockWithinContainer = this;
            this.flexToolbarsManager1.DockWithinContainerBaseType = typeof(CommonUI.BaseForm.BaseDialog);
            this.flexToolbarsManager1.LockToolbars = true;
            this.flexToolbarsManager1.RightAlignedMenus = Infragistics.Win.DefaultableBoolean.False;
            this.flexToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.flexToolbarsManager1.ShowQuickCustomizeButton = false;
            this.flexToolbarsManager1.ShowShortcutsInToolTips = true;
            this.flexToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            BaseDialog_Toolbars_Dock_Area_Top_Toolbar1.DockedColumn = 0;
            BaseDialog_Toolbars_Dock_Area_Top_Toolbar1.DockedRow = 0;
            BaseDialog_Toolbars_Dock_Area_Top_Toolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            dtbSave});
            BaseDialog_Toolbars_Dock_Area_Top_Toolbar1.Text = "保  存";
            this.flexToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            BaseDialog_Toolbars_Dock_Area_Top_Toolbar1});
            this.flexToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.flexToolbarsManager1.ToolbarSettings.PaddingBottom = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingLeft = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingRight = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingTop = 3;
            appearance29.Image = global::SystemInfo.Properties.Resources.保存;
            ButtonTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            ButtonTool.SharedPropsInternal.Caption = "保  存";
            ButtonTool.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ButtonTool1.SharedPropsInternal.Caption = "ButtonTool1";
            this.flexToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool,
            ButtonTool1});
            this.flexToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.flexToolbarsManager1_ToolClick);
            // 
            // BaseDialog_Fill_Panel
            // 
            // 
            // BaseDialog_Fill_Panel.ClientArea
            // 
            this.BaseDialog_Fill_Panel.ClientArea.Controls.Add(this.splitContainer1);
            this.BaseDialog_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.BaseDialog_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BaseDialog_Fill_Panel.Location = new System.Drawing.Point(0, 83);
            this.BaseDialog_Fill_Panel.Name = "BaseDialog_Fill_Panel";
            this.BaseDialog_Fill_Panel.Size = new System.Drawing.Size(704, 350);
            this.BaseDialog_Fill_Panel.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flexListViewEx1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flexTabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(704, 350);
            this.splitContainer1.SplitterDistance = 133;
            this.splitContainer1.TabIndex = 0;
            // 
            // flexListViewEx1
            // 
            this.flexListViewEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance30.Image = global::SystemInfo.Properties.Resources.drive_user;
            this.flexListViewEx1.Appearance = appearance30;
            this.flexListViewEx1.BindEvents = null;
            this.flexListViewEx1.ItemSettings.HideSelection = false;
            this.flexListViewEx1.Location = new System.Drawing.Point(0, 0);
            this.flexListViewEx1.Name = "flexListViewEx1";
            this.flexListViewEx1.Size = new System.Drawing.Size(132, 350);
            this.flexListViewEx1.TabIndex = 0;
            this.flexListViewEx1.Text = "flexListViewEx1";
            this.flexListViewEx1.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Tile;
            this.flexListViewEx1.ViewSettingsList.MultiColumn = false;
            this.flexListViewEx1.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.flexListViewEx1_ItemSelectionChanged);
            this.flexListViewEx1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.flexListViewEx1_MouseDown);
            // 
            // flexTabControl1
            // 
            this.flexTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flexTabControl1.BindEvents = null;
            this.flexTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.flexTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.flexTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.flexTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.flexTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.flexTabControl1.Location = new System.Drawing.Point(0, 0);
            this.flexTabControl1.Name = "flexTabControl1";
            this.flexTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.flexTabControl1.Size = new System.Drawing.Size(567, 350);
            this.flexTabControl1.TabIndex = 0;
            this.flexTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            appearance37.Image = global::SystemInfo.Properties.Resources.仓库;
            ultraTabPageControl1_Tab.Appearance = appearance37;
            ultraTabPageControl1_Tab.Key = "仓库";
            ultraTabPageControl1_Tab.TabPage = this.ultraTabPageControl1;
            ultraTabPageControl1_Tab.Text = "仓  库";
            appearance36.Image = global::SystemInfo.Properties.Resources.供应1;
            ultraTabPageControl2_Tab.Appearance = appearance36;
            ultraTabPageControl2_Tab.Key = "供应商";
            ultraTabPageControl2_Tab.TabPage = this.ultraTabPageControl2;
            ultraTabPageControl2_Tab.Text = "供应商";
            appearance34.Image = global::SystemInfo.Properties.Resources.客户1;
            ultraTabPageControl3_Tab.Appearance = appearance34;
            ultraTabPageControl3_Tab.Key = "客户";
            ultraTabPageControl3_Tab.TabPage = this.ultraTabPageControl3;
            ultraTabPageControl3_Tab.Text = "客  户";
            appearance38.Image = global::SystemInfo.Properties.Resources.商品1;
            ultraTabPageControl4_Tab.Appearance = appearance38;
            ultraTabPageControl4_Tab.Key = "商品";
            ultraTabPageControl4_Tab.TabPage = this.ultraTabPageControl4;
            ultraTabPageControl4_Tab.Text = "商  品";
            this.flexTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTabPageControl1_Tab,
            ultraTabPageControl2_Tab,
            ultraTabPageControl3_Tab,
            ultraTabPageControl4_Tab});
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(563, 324);
            // 
            // _BaseDialog_Toolbars_Dock_Area_Left
            // 
            this._BaseDialog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BaseDialog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseDialog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 29);
            this._BaseDialog_Toolbars_Dock_Area_Left.Name = "_BaseDialog_Toolbars_Dock_Area_Left";
            this._BaseDialog_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 441);
            this._BaseDialog_Toolbars_Dock_Area_Left.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Right
            // 
            this._BaseDialog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BaseDialog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseDialog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(704, 29);
            this._BaseDialog_Toolbars_Dock_Area_Right.Name = "_BaseDialog_Toolbars_Dock_Area_Right";
            this._BaseDialog_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 441);
            this._BaseDialog_Toolbars_Dock_Area_Right.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Top
            // 
            this._BaseDialog_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BaseDialog_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseDialog_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BaseDialog_Toolbars_Dock_Area_Top.Name = "_BaseDialog_Toolbars_Dock_Area_Top";
            this._BaseDialog_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(704, 29);
            this._BaseDialog_Toolbars_Dock_Area_Top.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Bottom
            // 
            this._BaseDialog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BaseDialog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 470);
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Name = "_BaseDialog_Toolbars_Dock_Area_Bottom";
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(704, 0);
            this._BaseDialog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // CMSCopyAndPaste
            // 
            this.CMSCopyAndPaste.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.复制授权ToolStripMenuItem,
            this.粘贴授权ToolStripMenuItem});
            this.CMSCopyAndPaste.Name = "CMSCopyAndPaste";
            this.CMSCopyAndPaste.Size = new System.Drawing.Size(125, 48);
            this.CMSCopyAndPaste.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.CMSCopyAndPaste_ItemClicked);
            // 
            // 复制授权ToolStripMenuItem
            // 
            this.复制授权ToolStripMenuItem.Name = "复制授权ToolStripMenuItem";
            this.复制授权ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.复制授权ToolStripMenuItem.Text = "复制授权";
            // 
            // 粘贴授权ToolStripMenuItem
            // 
            this.粘贴授权ToolStripMenuItem.Name = "粘贴授权ToolStripMenuItem";
            this.粘贴授权ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.粘贴授权ToolStripMenuItem.Text = "粘贴授权";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.勾选ToolStripMenuItem,
            this.全部勾选ToolStripMenuItem,
            this.反选ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 70);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // 勾选ToolStripMenuItem
            // 
            this.勾选ToolStripMenuItem.Name = "勾选ToolStripMenuItem";
            this.勾选ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.勾选ToolStripMenuItem.Text = "勾      选";
            // 
            // 全部勾选ToolStripMenuItem
            // 
            this.全部勾选ToolStripMenuItem.Name = "全部勾选ToolStripMenuItem";
            this.全部勾选ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.全部勾选ToolStripMenuItem.Text = "全部勾选";
            // 
            // 反选ToolStripMenuItem
            // 
            this.反选ToolStripMenuItem.Name = "反选ToolStripMenuItem";
            this.反选ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.反选ToolStripMenuItem.Text = "反      选";
            // 
            // DataLimitFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 470);
            this.Controls.Add(this.BaseDialog_Fill_Panel);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Top);
            this.FormTitle = " 数据权限 ";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataLimitFrm";
            this.Text = " 数据权限 ";
            this.Load += new System.EventHandler(this.DataLimitFrm_Load);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.BaseDialog_Fill_Panel, 0);
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FtvCommodity)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FtvCommodity2)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FCBWareHouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWareHouse)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FtvContactU1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FCBContactU1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridContactU1)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FtvContactU2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FCBContactU2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridContactU2)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexTabControl2)).EndInit();
            this.flexTabControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FCBCommodity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCommodity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).EndInit();
            this.BaseDialog_Fill_Panel.ClientArea.ResumeLayout(false);
            this.BaseDialog_Fill_Panel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexListViewEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTabControl1)).EndInit();
            this.flexTabControl1.ResumeLayout(false);
            this.CMSCopyAndPaste.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion

        #endregion
    }

}

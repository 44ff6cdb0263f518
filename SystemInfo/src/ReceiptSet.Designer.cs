namespace SystemInfo
{
    partial class ReceiptSet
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
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("工具");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddEmblem");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtnAddNum");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnUp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDown");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddYear");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddMonth");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddDay");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddEmblem");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtnAddNum");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnUp");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDown");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDel");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiptSet));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flexTreeView1 = new FlexGUI.Controls.FlexTreeView();
            this.DgvReceipt = new FlexGUI.Controls.FlexDataGridView();
            this.flexPanel1 = new FlexGUI.Controls.FlexPanel();
            this.LblLook = new FlexGUI.Controls.FlexLabel();
            this.TxtLook = new FlexGUI.Controls.FlexTextBox();
            this.LblState = new FlexGUI.Controls.FlexLabel();
            this._BaseDialog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.flexToolbarsManager1 = new FlexGUI.Controls.FlexToolbarsManager();
            this._BaseDialog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.UpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DownpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexTreeView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvReceipt)).BeginInit();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 83);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flexTreeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.DgvReceipt);
            this.splitContainer1.Panel2.Controls.Add(this.flexPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(629, 230);
            this.splitContainer1.SplitterDistance = 124;
            this.splitContainer1.TabIndex = 30;
            // 
            // flexTreeView1
            // 
            this.flexTreeView1.BindEvents = null;
            this.flexTreeView1.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.flexTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexTreeView1.HideSelection = false;
            this.flexTreeView1.Location = new System.Drawing.Point(0, 0);
            this.flexTreeView1.Name = "flexTreeView1";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.flexTreeView1.ScrollBarLook = scrollBarLook1;
            this.flexTreeView1.Size = new System.Drawing.Size(124, 230);
            this.flexTreeView1.TabIndex = 11;
            this.flexTreeView1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.flexTreeView1.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.flexTreeView1_AfterSelect);
            // 
            // DgvReceipt
            // 
            this.DgvReceipt.BindEvents = null;
            this.DgvReceipt.DefaultFields = null;
            this.DgvReceipt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvReceipt.Location = new System.Drawing.Point(0, 38);
            this.DgvReceipt.Name = "DgvReceipt";
            this.DgvReceipt.Size = new System.Drawing.Size(501, 192);
            this.DgvReceipt.TabIndex = 17;
            this.DgvReceipt.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.DgvReceipt_AfterCellUpdate);
            this.DgvReceipt.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.DgvReceipt_InitializeLayout);
            this.DgvReceipt.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.DgvReceipt_CellChange);
            this.DgvReceipt.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.DgvReceipt_CellListSelect);
            this.DgvReceipt.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.DgvReceipt_BeforeCellUpdate);
            this.DgvReceipt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DgvReceipt_MouseDown);
            // 
            // flexPanel1
            // 
            this.flexPanel1.BindEvents = null;
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.LblLook);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtLook);
            this.flexPanel1.ClientArea.Controls.Add(this.LblState);
            this.flexPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flexPanel1.Location = new System.Drawing.Point(0, 0);
            this.flexPanel1.Name = "flexPanel1";
            scrollBarLook2.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.flexPanel1.ScrollBarLook = scrollBarLook2;
            this.flexPanel1.Size = new System.Drawing.Size(501, 38);
            this.flexPanel1.TabIndex = 0;
            // 
            // LblLook
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.LblLook.Appearance = appearance1;
            this.LblLook.AutoSize = true;
            this.LblLook.BindEvents = null;
            this.LblLook.Location = new System.Drawing.Point(16, 12);
            this.LblLook.Name = "LblLook";
            this.LblLook.Size = new System.Drawing.Size(54, 16);
            this.LblLook.TabIndex = 12;
            this.LblLook.Text = "预  览：";
            // 
            // TxtLook
            // 
            this.TxtLook.BindEvents = null;
            this.TxtLook.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtLook.Location = new System.Drawing.Point(76, 10);
            this.TxtLook.Name = "TxtLook";
            this.TxtLook.ReadOnly = true;
            this.TxtLook.Required = false;
            this.TxtLook.Size = new System.Drawing.Size(201, 21);
            this.TxtLook.TabIndex = 11;
            this.TxtLook.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblState
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.LblState.Appearance = appearance2;
            this.LblState.AutoSize = true;
            this.LblState.BindEvents = null;
            this.LblState.ForeColor = System.Drawing.Color.Red;
            this.LblState.Location = new System.Drawing.Point(307, 13);
            this.LblState.Name = "LblState";
            this.LblState.Size = new System.Drawing.Size(4, 14);
            this.LblState.TabIndex = 16;
            this.LblState.Text = "  ";
            // 
            // _BaseDialog_Toolbars_Dock_Area_Left
            // 
            this._BaseDialog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(233)))), ((int)(((byte)(245)))));
            this._BaseDialog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseDialog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 29);
            this._BaseDialog_Toolbars_Dock_Area_Left.Name = "_BaseDialog_Toolbars_Dock_Area_Left";
            this._BaseDialog_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 321);
            this._BaseDialog_Toolbars_Dock_Area_Left.ToolbarsManager = this.flexToolbarsManager1;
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
            this.flexToolbarsManager1.ShowFullMenusDelay = 500;
            this.flexToolbarsManager1.ShowQuickCustomizeButton = false;
            this.flexToolbarsManager1.ShowShortcutsInToolTips = true;
            this.flexToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.WindowsVista;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            buttonTool8.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8});
            ultraToolbar1.Text = "工具";
            this.flexToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.flexToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.flexToolbarsManager1.ToolbarSettings.PaddingBottom = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingLeft = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingRight = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingTop = 3;
            appearance3.Image = global::SystemInfo.Properties.Resources.添加编码页;
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool9.SharedPropsInternal.Caption = "+年";
            buttonTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance4.Image = global::SystemInfo.Properties.Resources.添加编码页;
            buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            appearance5.Image = global::SystemInfo.Properties.Resources.添加编码页;
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool10.SharedPropsInternal.Caption = "+月";
            buttonTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance6.Image = global::SystemInfo.Properties.Resources.添加编码页;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool11.SharedPropsInternal.Caption = "+日";
            buttonTool11.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance7.Image = global::SystemInfo.Properties.Resources.添加编码页;
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool12.SharedPropsInternal.Caption = "+通配符";
            buttonTool12.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance8.Image = global::SystemInfo.Properties.Resources.添加编码页;
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool13.SharedPropsInternal.Caption = "+流水号";
            buttonTool13.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance9.Image = global::SystemInfo.Properties.Resources.上移;
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool14.SharedPropsInternal.Caption = "上  移";
            buttonTool14.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance10.Image = global::SystemInfo.Properties.Resources.下移;
            buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool15.SharedPropsInternal.Caption = "下  移";
            buttonTool15.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance11.Image = global::SystemInfo.Properties.Resources.删除;
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool16.SharedPropsInternal.Caption = "删  除";
            buttonTool16.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.flexToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16});
            this.flexToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.flexToolbarsManager1_ToolClick);
            // 
            // _BaseDialog_Toolbars_Dock_Area_Right
            // 
            this._BaseDialog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(233)))), ((int)(((byte)(245)))));
            this._BaseDialog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseDialog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(629, 29);
            this._BaseDialog_Toolbars_Dock_Area_Right.Name = "_BaseDialog_Toolbars_Dock_Area_Right";
            this._BaseDialog_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 321);
            this._BaseDialog_Toolbars_Dock_Area_Right.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Top
            // 
            this._BaseDialog_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(233)))), ((int)(((byte)(245)))));
            this._BaseDialog_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseDialog_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BaseDialog_Toolbars_Dock_Area_Top.Name = "_BaseDialog_Toolbars_Dock_Area_Top";
            this._BaseDialog_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(629, 29);
            this._BaseDialog_Toolbars_Dock_Area_Top.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Bottom
            // 
            this._BaseDialog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(233)))), ((int)(((byte)(245)))));
            this._BaseDialog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 350);
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Name = "_BaseDialog_Toolbars_Dock_Area_Bottom";
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(629, 0);
            this._BaseDialog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UpMenuItem,
            this.DownpMenuItem,
            this.DelMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(95, 70);
            // 
            // UpMenuItem
            // 
            this.UpMenuItem.Name = "UpMenuItem";
            this.UpMenuItem.Size = new System.Drawing.Size(94, 22);
            this.UpMenuItem.Text = "上移";
            this.UpMenuItem.Click += new System.EventHandler(this.UpMenuItem_Click);
            // 
            // DownpMenuItem
            // 
            this.DownpMenuItem.Name = "DownpMenuItem";
            this.DownpMenuItem.Size = new System.Drawing.Size(94, 22);
            this.DownpMenuItem.Text = "下移";
            this.DownpMenuItem.Click += new System.EventHandler(this.DownpMenuItem_Click);
            // 
            // DelMenuItem
            // 
            this.DelMenuItem.Name = "DelMenuItem";
            this.DelMenuItem.Size = new System.Drawing.Size(94, 22);
            this.DelMenuItem.Text = "删除";
            this.DelMenuItem.Click += new System.EventHandler(this.DelMenuItem_Click);
            // 
            // ReceiptSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 350);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Top);
            this.DoubleBuffered = true;
            this.FormImage = global::SystemInfo.Properties.Resources.音据编码工具;
            this.FormTitle = "系统编码";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReceiptSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统编码";
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexTreeView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvReceipt)).EndInit();
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtLook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private FlexGUI.Controls.FlexDataGridView DgvReceipt;
        private FlexGUI.Controls.FlexPanel flexPanel1;
        private FlexGUI.Controls.FlexLabel LblLook;
        private FlexGUI.Controls.FlexTextBox TxtLook;
        private FlexGUI.Controls.FlexLabel LblState;
        private FlexGUI.Controls.FlexToolbarsManager flexToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem UpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DownpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DelMenuItem;
        private FlexGUI.Controls.FlexTreeView flexTreeView1;
    }
}

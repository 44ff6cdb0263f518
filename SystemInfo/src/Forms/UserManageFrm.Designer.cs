namespace SystemInfo.Forms
{
    partial class UserManageFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("保存");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("刷新");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("增加");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("修改");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("业务员导入");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("申请新账号");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("保存");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("刷新");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("增加");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("修改");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("业务员导入");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("申请新账号");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserManageFrm));
            this._BaseDialog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.flexToolbarsManager1 = new FlexGUI.Controls.FlexToolbarsManager();
            this._BaseDialog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.user = new FlexGUI.Controls.FlexLabel();
            this.flexTextBox1 = new FlexGUI.Controls.FlexTextBox();
            this.flexListViewEx1 = new FlexGUI.Controls.FlexListViewEx();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.grid1 = new FlexGUI.Controls.FlexDataGridView();
            this.grid2 = new FlexGUI.Controls.FlexDataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.复制角色 = new System.Windows.Forms.ToolStripMenuItem();
            this.粘贴角色 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除 = new System.Windows.Forms.ToolStripMenuItem();
            this.修改 = new System.Windows.Forms.ToolStripMenuItem();
            this.申请账号 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexListViewEx1)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _BaseDialog_Toolbars_Dock_Area_Left
            // 
            this._BaseDialog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BaseDialog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseDialog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 29);
            this._BaseDialog_Toolbars_Dock_Area_Left.Name = "_BaseDialog_Toolbars_Dock_Area_Left";
            this._BaseDialog_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 447);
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
            this.flexToolbarsManager1.ShowQuickCustomizeButton = false;
            this.flexToolbarsManager1.ShowShortcutsInToolTips = true;
            this.flexToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(524, 181);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(123, 46);
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7});
            ultraToolbar1.Text = "UltraToolbar1";
            this.flexToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.flexToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.flexToolbarsManager1.ToolbarSettings.PaddingBottom = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingLeft = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingRight = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingTop = 3;
            appearance15.Image = global::SystemInfo.Properties.Resources.保存;
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonTool13.SharedPropsInternal.Caption = "保存";
            buttonTool13.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool14.SharedPropsInternal.Caption = "刷新";
            buttonTool14.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool15.SharedPropsInternal.Caption = "增加";
            buttonTool15.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool16.SharedPropsInternal.Caption = "删除";
            buttonTool16.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool17.SharedPropsInternal.Caption = "修改";
            buttonTool17.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool18.SharedPropsInternal.Caption = "业务员导入";
            buttonTool18.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool19.SharedPropsInternal.Caption = "申请新账号";
            buttonTool19.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.flexToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19});
            this.flexToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.flexToolbarsManager1_ToolClick);
            // 
            // _BaseDialog_Toolbars_Dock_Area_Right
            // 
            this._BaseDialog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BaseDialog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseDialog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(848, 29);
            this._BaseDialog_Toolbars_Dock_Area_Right.Name = "_BaseDialog_Toolbars_Dock_Area_Right";
            this._BaseDialog_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 447);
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
            this._BaseDialog_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(848, 29);
            this._BaseDialog_Toolbars_Dock_Area_Top.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Bottom
            // 
            this._BaseDialog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BaseDialog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 476);
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Name = "_BaseDialog_Toolbars_Dock_Area_Bottom";
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(848, 0);
            this._BaseDialog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 83);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer1.Panel2.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.splitContainer1.Size = new System.Drawing.Size(848, 356);
            this.splitContainer1.SplitterDistance = 184;
            this.splitContainer1.TabIndex = 24;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(5, 5);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.flexListViewEx1);
            this.splitContainer2.Size = new System.Drawing.Size(174, 351);
            this.splitContainer2.SplitterDistance = 25;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.user);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.flexTextBox1);
            this.splitContainer3.Size = new System.Drawing.Size(174, 25);
            this.splitContainer3.SplitterDistance = 48;
            this.splitContainer3.TabIndex = 0;
            // 
            // user
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.TextHAlignAsString = "Center";
            appearance16.TextVAlignAsString = "Middle";
            this.user.Appearance = appearance16;
            this.user.AutoSize = true;
            this.user.BindEvents = null;
            this.user.Dock = System.Windows.Forms.DockStyle.Fill;
            this.user.Location = new System.Drawing.Point(0, 0);
            this.user.Name = "user";
            this.user.Size = new System.Drawing.Size(48, 25);
            this.user.TabIndex = 0;
            this.user.Text = "用户:";
            // 
            // flexTextBox1
            // 
            this.flexTextBox1.BindEvents = null;
            this.flexTextBox1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.flexTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexTextBox1.Location = new System.Drawing.Point(0, 0);
            this.flexTextBox1.Name = "flexTextBox1";
            this.flexTextBox1.Required = false;
            this.flexTextBox1.Size = new System.Drawing.Size(122, 21);
            this.flexTextBox1.TabIndex = 0;
            this.flexTextBox1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.flexTextBox1.TextChanged += new System.EventHandler(this.flexTextBox1_TextChanged);
            // 
            // flexListViewEx1
            // 
            this.flexListViewEx1.BindEvents = null;
            this.flexListViewEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexListViewEx1.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.flexListViewEx1.ItemSettings.HideSelection = false;
            this.flexListViewEx1.Location = new System.Drawing.Point(0, 0);
            this.flexListViewEx1.Name = "flexListViewEx1";
            this.flexListViewEx1.Size = new System.Drawing.Size(174, 322);
            ultraListViewSubItemColumn1.Key = "SubItemColumn 0";
            this.flexListViewEx1.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1});
            this.flexListViewEx1.TabIndex = 0;
            this.flexListViewEx1.Text = "flexListViewEx1";
            this.flexListViewEx1.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.flexListViewEx1.ViewSettingsList.MultiColumn = false;
            this.flexListViewEx1.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.flexListViewEx1_ItemSelectionChanged);
            this.flexListViewEx1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.flexListViewEx1_MouseDown);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 5);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.grid1);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.grid2);
            this.splitContainer4.Size = new System.Drawing.Size(655, 351);
            this.splitContainer4.SplitterDistance = 182;
            this.splitContainer4.TabIndex = 22;
            // 
            // grid1
            // 
            this.grid1.BindEvents = null;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(182, 351);
            this.grid1.TabIndex = 22;
            this.grid1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grid1_MouseMove);
            this.grid1.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid1_CellChange);
            // 
            // grid2
            // 
            this.grid2.BindEvents = null;
            this.grid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid2.Location = new System.Drawing.Point(0, 0);
            this.grid2.Name = "grid2";
            this.grid2.Size = new System.Drawing.Size(469, 351);
            this.grid2.TabIndex = 22;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.复制角色,
            this.粘贴角色,
            this.删除,
            this.修改,
            this.申请账号});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 114);
            // 
            // 复制角色
            // 
            this.复制角色.Name = "复制角色";
            this.复制角色.Size = new System.Drawing.Size(124, 22);
            this.复制角色.Text = "复制角色";
            this.复制角色.Click += new System.EventHandler(this.复制角色ToolStripMenuItem_Click);
            // 
            // 粘贴角色
            // 
            this.粘贴角色.Name = "粘贴角色";
            this.粘贴角色.Size = new System.Drawing.Size(124, 22);
            this.粘贴角色.Text = "粘贴角色";
            this.粘贴角色.Click += new System.EventHandler(this.黏贴角色ToolStripMenuItem_Click);
            // 
            // 删除
            // 
            this.删除.Name = "删除";
            this.删除.Size = new System.Drawing.Size(124, 22);
            this.删除.Text = "删除";
            this.删除.Click += new System.EventHandler(this.删除_Click);
            // 
            // 修改
            // 
            this.修改.Name = "修改";
            this.修改.Size = new System.Drawing.Size(124, 22);
            this.修改.Text = "修改";
            this.修改.Click += new System.EventHandler(this.修改_Click);
            // 
            // 申请账号
            // 
            this.申请账号.Name = "申请账号";
            this.申请账号.Size = new System.Drawing.Size(124, 22);
            this.申请账号.Text = "申请账号";
            this.申请账号.Click += new System.EventHandler(this.申请账号ToolStripMenuItem_Click);
            // 
            // UserManageFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 476);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Top);
            this.FormTitle = "用户角色管理";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserManageFrm";
            this.Text = "用户角色管理";
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexListViewEx1)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private FlexGUI.Controls.FlexToolbarsManager flexToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private FlexGUI.Controls.FlexLabel user;
        private FlexGUI.Controls.FlexTextBox flexTextBox1;
        private FlexGUI.Controls.FlexListViewEx flexListViewEx1;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private FlexGUI.Controls.FlexDataGridView grid1;
        private FlexGUI.Controls.FlexDataGridView grid2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 复制角色;
        private System.Windows.Forms.ToolStripMenuItem 粘贴角色;
        private System.Windows.Forms.ToolStripMenuItem 删除;
        private System.Windows.Forms.ToolStripMenuItem 修改;
        private System.Windows.Forms.ToolStripMenuItem 申请账号;
    }
}

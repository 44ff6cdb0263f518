namespace StorageManage
{
    partial class StorageSearchBatchListForm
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
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("WareHouseSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("WareHouseSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("WareHouseSave");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageSearchBatchListForm));
            this.LblStorage = new FlexGUI.Controls.FlexLabel();
            this.RqTxtGoodName = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.LblGoodName = new FlexGUI.Controls.FlexLabel();
            this.BtnSearch = new FlexGUI.Controls.FlexButton();
            this.CobStorage = new FlexGUI.Controls.FlexComboBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.BillLook = new System.Windows.Forms.ToolStripMenuItem();
            this.ckShowAll = new FlexGUI.Controls.FlexCheckBox();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtGoodName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckShowAll)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1
            // 
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.ckShowAll);
            this.flexPanel1.ClientArea.Controls.Add(this.CobStorage);
            this.flexPanel1.ClientArea.Controls.Add(this.BtnSearch);
            this.flexPanel1.ClientArea.Controls.Add(this.RqTxtGoodName);
            this.flexPanel1.ClientArea.Controls.Add(this.LblGoodName);
            this.flexPanel1.ClientArea.Controls.Add(this.LblStorage);
            this.flexPanel1.Size = new System.Drawing.Size(834, 51);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(834, 481);
            this.grid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.dgvContactCom_DoubleClickCell);
            this.grid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_DoubleClickRow);
            this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvContactCom_MouseDoubleClick);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(834, 536);
            this.splitContainer1.SplitterDistance = 51;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.MenuSettings.ForceSerialization = true;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(439, 193);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(119, 28);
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
            buttonTool10});
            ultraToolbar1.Text = "UltraToolbar1";
            ultraToolbar1.Visible = false;
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingBottom = 3;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingLeft = 3;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingRight = 3;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingTop = 3;
            // 
            // LblStorage
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.LblStorage.Appearance = appearance1;
            this.LblStorage.AutoSize = true;
            this.LblStorage.BindEvents = null;
            this.LblStorage.Location = new System.Drawing.Point(16, 19);
            this.LblStorage.Name = "LblStorage";
            this.LblStorage.Size = new System.Drawing.Size(66, 16);
            this.LblStorage.TabIndex = 236;
            this.LblStorage.Text = "仓    库：";
            // 
            // RqTxtGoodName
            // 
            this.RqTxtGoodName.BindEvents = null;
            this.RqTxtGoodName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.RqTxtGoodName.Location = new System.Drawing.Point(304, 16);
            this.RqTxtGoodName.Name = "RqTxtGoodName";
            this.RqTxtGoodName.ReadOnly = false;
            this.RqTxtGoodName.Required = false;
            this.RqTxtGoodName.Size = new System.Drawing.Size(163, 23);
            this.RqTxtGoodName.TabIndex = 2;
            this.RqTxtGoodName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqTxtGoodName.Value = null;
            // 
            // LblGoodName
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.LblGoodName.Appearance = appearance5;
            this.LblGoodName.AutoSize = true;
            this.LblGoodName.BindEvents = null;
            this.LblGoodName.Location = new System.Drawing.Point(229, 19);
            this.LblGoodName.Name = "LblGoodName";
            this.LblGoodName.Size = new System.Drawing.Size(66, 16);
            this.LblGoodName.TabIndex = 238;
            this.LblGoodName.Text = "商品名称：";
            // 
            // BtnSearch
            // 
            this.BtnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.BtnSearch.Appearance = appearance11;
            this.BtnSearch.BindEvents = null;
            this.BtnSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButton;
            this.BtnSearch.Location = new System.Drawing.Point(638, 16);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.ShowFocusRect = false;
            this.BtnSearch.Size = new System.Drawing.Size(75, 23);
            this.BtnSearch.TabIndex = 3;
            this.BtnSearch.Text = "查  询";
            this.BtnSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // CobStorage
            // 
            this.CobStorage.BindEvents = null;
            this.CobStorage.DisplayMember = "Text";
            this.CobStorage.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.CobStorage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CobStorage.Location = new System.Drawing.Point(91, 17);
            this.CobStorage.Name = "CobStorage";
            this.CobStorage.Size = new System.Drawing.Size(129, 21);
            this.CobStorage.TabIndex = 1;
            this.CobStorage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BillLook});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(125, 26);
            // 
            // BillLook
            // 
            this.BillLook.Name = "BillLook";
            this.BillLook.Size = new System.Drawing.Size(124, 22);
            this.BillLook.Text = "查看台账";
            this.BillLook.Click += new System.EventHandler(this.BillLook_Click);
            // 
            // ckShowAll
            // 
            this.ckShowAll.BindEvents = null;
            this.ckShowAll.Location = new System.Drawing.Point(476, 17);
            this.ckShowAll.Name = "ckShowAll";
            this.ckShowAll.Size = new System.Drawing.Size(153, 20);
            this.ckShowAll.TabIndex = 239;
            this.ckShowAll.Text = "是否显示数量为0的库存";
            // 
            // StorageSearchBatchListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 565);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StorageSearchBatchListForm";
            this.Text = "库存查询";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtGoodName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckShowAll)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private FlexGUI.Controls.FlexLabel LblStorage;
        private FlexGUI.Controls.ReferenceQueryTextBox RqTxtGoodName;
        private FlexGUI.Controls.FlexLabel LblGoodName;
        private FlexGUI.Controls.FlexButton BtnSearch;
        private FlexGUI.Controls.FlexComboBox CobStorage;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem BillLook;
        private FlexGUI.Controls.FlexCheckBox ckShowAll;
    }
}

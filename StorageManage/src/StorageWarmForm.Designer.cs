namespace StorageManage
{
    partial class StorageWarmForm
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageWarmForm));
            this.BtnSearch = new FlexGUI.Controls.FlexButton();
            this.RqTxtGoodName = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.LblGoodName = new FlexGUI.Controls.FlexLabel();
            this.LblStorage = new FlexGUI.Controls.FlexLabel();
            this.CobStorage = new FlexGUI.Controls.FlexComboBox();
            this.ckShowHistory = new FlexGUI.Controls.FlexCheckBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.BillLook = new System.Windows.Forms.ToolStripMenuItem();
            this.查看触发报警单据 = new System.Windows.Forms.ToolStripMenuItem();
            this.查看关闭报警单据 = new System.Windows.Forms.ToolStripMenuItem();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtGoodName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckShowHistory)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.ckShowHistory);
            this.flexPanel1.ClientArea.Controls.Add(this.CobStorage);
            this.flexPanel1.ClientArea.Controls.Add(this.BtnSearch);
            this.flexPanel1.ClientArea.Controls.Add(this.RqTxtGoodName);
            this.flexPanel1.ClientArea.Controls.Add(this.LblGoodName);
            this.flexPanel1.ClientArea.Controls.Add(this.LblStorage);
            this.flexPanel1.Size = new System.Drawing.Size(838, 51);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(838, 481);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(838, 536);
            this.splitContainer1.SplitterDistance = 51;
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
            // BtnSearch
            // 
            this.BtnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.BtnSearch.Appearance = appearance1;
            this.BtnSearch.BindEvents = null;
            this.BtnSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.BtnSearch.Location = new System.Drawing.Point(582, 13);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.ShowFocusRect = false;
            this.BtnSearch.Size = new System.Drawing.Size(75, 23);
            this.BtnSearch.TabIndex = 3;
            this.BtnSearch.Text = "查  询";
            this.BtnSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // RqTxtGoodName
            // 
            this.RqTxtGoodName.BindEvents = null;
            this.RqTxtGoodName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.RqTxtGoodName.Location = new System.Drawing.Point(275, 16);
            this.RqTxtGoodName.Name = "RqTxtGoodName";
            this.RqTxtGoodName.ReadOnly = false;
            this.RqTxtGoodName.Required = false;
            this.RqTxtGoodName.Size = new System.Drawing.Size(166, 21);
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
            this.LblGoodName.Location = new System.Drawing.Point(212, 20);
            this.LblGoodName.Name = "LblGoodName";
            this.LblGoodName.Size = new System.Drawing.Size(66, 16);
            this.LblGoodName.TabIndex = 247;
            this.LblGoodName.Text = "商品名称：";
            // 
            // LblStorage
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.LblStorage.Appearance = appearance9;
            this.LblStorage.AutoSize = true;
            this.LblStorage.BindEvents = null;
            this.LblStorage.Location = new System.Drawing.Point(14, 20);
            this.LblStorage.Name = "LblStorage";
            this.LblStorage.Size = new System.Drawing.Size(66, 16);
            this.LblStorage.TabIndex = 245;
            this.LblStorage.Text = "报警仓库：";
            // 
            // CobStorage
            // 
            this.CobStorage.BindEvents = null;
            this.CobStorage.DisplayMember = "Text";
            this.CobStorage.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.CobStorage.Location = new System.Drawing.Point(76, 16);
            this.CobStorage.Name = "CobStorage";
            this.CobStorage.Size = new System.Drawing.Size(124, 21);
            this.CobStorage.TabIndex = 1;
            this.CobStorage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ckShowHistory
            // 
            this.ckShowHistory.BindEvents = null;
            this.ckShowHistory.Location = new System.Drawing.Point(456, 16);
            this.ckShowHistory.Name = "ckShowHistory";
            this.ckShowHistory.Size = new System.Drawing.Size(120, 20);
            this.ckShowHistory.TabIndex = 248;
            this.ckShowHistory.Text = "显示历史报警记录";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BillLook,
            this.查看触发报警单据,
            this.查看关闭报警单据});
            this.contextMenuStrip1.Name = "contextMenuStrip2";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 70);
            // 
            // BillLook
            // 
            this.BillLook.Name = "BillLook";
            this.BillLook.Size = new System.Drawing.Size(172, 22);
            this.BillLook.Text = "查看台账";
            this.BillLook.Click += new System.EventHandler(this.BillLook_Click);
            // 
            // 查看触发报警单据
            // 
            this.查看触发报警单据.Name = "查看触发报警单据";
            this.查看触发报警单据.Size = new System.Drawing.Size(172, 22);
            this.查看触发报警单据.Text = "查看触发报警单据";
            this.查看触发报警单据.Click += new System.EventHandler(this.查看触发报警单据_Click);
            // 
            // 查看关闭报警单据
            // 
            this.查看关闭报警单据.Name = "查看关闭报警单据";
            this.查看关闭报警单据.Size = new System.Drawing.Size(172, 22);
            this.查看关闭报警单据.Text = "查看关闭报警单据";
            this.查看关闭报警单据.Click += new System.EventHandler(this.查看关闭报警单据_Click);
            // 
            // StorageWarmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 565);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StorageWarmForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "库存报警";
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
            ((System.ComponentModel.ISupportInitialize)(this.ckShowHistory)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private FlexGUI.Controls.FlexButton BtnSearch;
        private FlexGUI.Controls.ReferenceQueryTextBox RqTxtGoodName;
        private FlexGUI.Controls.FlexLabel LblGoodName;
        private FlexGUI.Controls.FlexLabel LblStorage;
        private FlexGUI.Controls.FlexComboBox CobStorage;
        private FlexGUI.Controls.FlexCheckBox ckShowHistory;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem BillLook;
        private System.Windows.Forms.ToolStripMenuItem 查看触发报警单据;
        private System.Windows.Forms.ToolStripMenuItem 查看关闭报警单据;
    }
}

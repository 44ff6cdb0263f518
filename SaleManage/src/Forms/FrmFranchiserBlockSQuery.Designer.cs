namespace SaleManage.Forms
{
    partial class FrmFranchiserBlockSQuery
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.dtpEndTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.dtpBeginTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.rqtServiceArea = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.rqtBigArea = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.txtOrderCode = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel9 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel12 = new FlexGUI.Controls.FlexLabel();
            this.btnQuery = new FlexGUI.Controls.FlexButton();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel7 = new FlexGUI.Controls.FlexLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看单据 = new System.Windows.Forms.ToolStripMenuItem();
            this.解冻 = new System.Windows.Forms.ToolStripMenuItem();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpBeginTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rqtServiceArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rqtBigArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.dtpEndTime);
            this.flexPanel1.ClientArea.Controls.Add(this.dtpBeginTime);
            this.flexPanel1.ClientArea.Controls.Add(this.rqtServiceArea);
            this.flexPanel1.ClientArea.Controls.Add(this.rqtBigArea);
            this.flexPanel1.ClientArea.Controls.Add(this.txtOrderCode);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel9);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel12);
            this.flexPanel1.ClientArea.Controls.Add(this.btnQuery);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel2);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel7);
            this.flexPanel1.Size = new System.Drawing.Size(918, 79);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(918, 453);
            this.grid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_DoubleClickRow);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(918, 536);
            this.splitContainer1.SplitterDistance = 79;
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
            // dtpEndTime
            // 
            this.dtpEndTime.BindEvents = null;
            this.dtpEndTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.dtpEndTime.Location = new System.Drawing.Point(512, 46);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(165, 21);
            this.dtpEndTime.TabIndex = 67;
            this.dtpEndTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // dtpBeginTime
            // 
            this.dtpBeginTime.BindEvents = null;
            this.dtpBeginTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.dtpBeginTime.Location = new System.Drawing.Point(318, 46);
            this.dtpBeginTime.Name = "dtpBeginTime";
            this.dtpBeginTime.Size = new System.Drawing.Size(165, 21);
            this.dtpBeginTime.TabIndex = 66;
            this.dtpBeginTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // rqtServiceArea
            // 
            this.rqtServiceArea.BindEvents = null;
            this.rqtServiceArea.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.rqtServiceArea.Location = new System.Drawing.Point(318, 13);
            this.rqtServiceArea.Name = "rqtServiceArea";
            this.rqtServiceArea.ReadOnly = false;
            this.rqtServiceArea.Required = false;
            this.rqtServiceArea.Size = new System.Drawing.Size(164, 22);
            this.rqtServiceArea.TabIndex = 64;
            this.rqtServiceArea.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.rqtServiceArea.Value = null;
            this.rqtServiceArea.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.rqtServiceArea_TextBoxKeyDown);
            this.rqtServiceArea.ButtonClick += new System.EventHandler(this.rqtServiceArea_ButtonClick);
            // 
            // rqtBigArea
            // 
            this.rqtBigArea.BindEvents = null;
            this.rqtBigArea.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.rqtBigArea.Location = new System.Drawing.Point(64, 13);
            this.rqtBigArea.Name = "rqtBigArea";
            this.rqtBigArea.ReadOnly = false;
            this.rqtBigArea.Required = false;
            this.rqtBigArea.Size = new System.Drawing.Size(164, 22);
            this.rqtBigArea.TabIndex = 63;
            this.rqtBigArea.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.rqtBigArea.Value = null;
            this.rqtBigArea.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.rqtBigArea_TextBoxKeyDown);
            this.rqtBigArea.ButtonClick += new System.EventHandler(this.rqtBigArea_ButtonClick);
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.BindEvents = null;
            this.txtOrderCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.txtOrderCode.Location = new System.Drawing.Point(64, 48);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Required = false;
            this.txtOrderCode.Size = new System.Drawing.Size(163, 21);
            this.txtOrderCode.TabIndex = 65;
            this.txtOrderCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance1;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(257, 16);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 73;
            this.flexLabel1.Text = "服 务 处：";
            // 
            // flexLabel9
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel9.Appearance = appearance2;
            this.flexLabel9.AutoSize = true;
            this.flexLabel9.BindEvents = null;
            this.flexLabel9.Location = new System.Drawing.Point(6, 51);
            this.flexLabel9.Name = "flexLabel9";
            this.flexLabel9.Size = new System.Drawing.Size(66, 16);
            this.flexLabel9.TabIndex = 72;
            this.flexLabel9.Text = "单据编号：";
            // 
            // flexLabel12
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel12.Appearance = appearance3;
            this.flexLabel12.AutoSize = true;
            this.flexLabel12.BindEvents = null;
            this.flexLabel12.Location = new System.Drawing.Point(6, 17);
            this.flexLabel12.Name = "flexLabel12";
            this.flexLabel12.Size = new System.Drawing.Size(66, 16);
            this.flexLabel12.TabIndex = 71;
            this.flexLabel12.Text = "营 业 部：";
            // 
            // btnQuery
            // 
            appearance4.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.Appearance = appearance4;
            this.btnQuery.BindEvents = null;
            this.btnQuery.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005ButtonFilled;
            this.btnQuery.Location = new System.Drawing.Point(783, 47);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.ShowFocusRect = false;
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 68;
            this.btnQuery.Text = "查  询";
            this.btnQuery.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // flexLabel2
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance5;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(257, 50);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(66, 16);
            this.flexLabel2.TabIndex = 70;
            this.flexLabel2.Text = "录单日期：";
            // 
            // flexLabel7
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel7.Appearance = appearance6;
            this.flexLabel7.AutoSize = true;
            this.flexLabel7.BindEvents = null;
            this.flexLabel7.Location = new System.Drawing.Point(489, 50);
            this.flexLabel7.Name = "flexLabel7";
            this.flexLabel7.Size = new System.Drawing.Size(17, 14);
            this.flexLabel7.TabIndex = 69;
            this.flexLabel7.Text = "--";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看单据,
            this.解冻});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            // 
            // 查看单据
            // 
            this.查看单据.Name = "查看单据";
            this.查看单据.Size = new System.Drawing.Size(124, 22);
            this.查看单据.Text = "查看单据";
            this.查看单据.Click += new System.EventHandler(this.查看单据_Click);
            // 
            // 解冻
            // 
            this.解冻.Name = "解冻";
            this.解冻.Size = new System.Drawing.Size(124, 22);
            this.解冻.Text = "解冻";
            this.解冻.Click += new System.EventHandler(this.解冻_Click);
            // 
            // FrmFranchiserBlockSQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 565);
            this.Name = "FrmFranchiserBlockSQuery";
            this.Text = "分销解冻查询";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpBeginTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rqtServiceArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rqtBigArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Collections.Generic.List<FlexGUI.Common.FieldMetaInfo> fields = null;
        
        FlexGUI.Controls.FlexDateTimePicker dtpEndTime;
        FlexGUI.Controls.FlexDateTimePicker dtpBeginTime;
        FlexGUI.Controls.ReferenceQueryTextBox rqtServiceArea;
        FlexGUI.Controls.ReferenceQueryTextBox rqtBigArea;
        private FlexGUI.Controls.FlexTextBox txtOrderCode;
        private FlexGUI.Controls.FlexLabel flexLabel1;
        private FlexGUI.Controls.FlexLabel flexLabel9;
        private FlexGUI.Controls.FlexLabel flexLabel12;
        private FlexGUI.Controls.FlexButton btnQuery;
        private FlexGUI.Controls.FlexLabel flexLabel2;
        private FlexGUI.Controls.FlexLabel flexLabel7;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 查看单据;
        private System.Windows.Forms.ToolStripMenuItem 解冻;
    }
}

namespace SaleManage.Forms
{
    partial class SellAffirmBillDetailSearchForm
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
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SellAffirmBillDetailSearchForm));
            this.CboWareHouse = new FlexGUI.Controls.FlexComboBox();
            this.LblWareHouse = new FlexGUI.Controls.FlexLabel();
            this.LblCommodity = new FlexGUI.Controls.FlexLabel();
            this.RqtCommodity = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.RqtBusinessMan = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.TxtBillCode = new FlexGUI.Controls.FlexTextBox();
            this.CboBillStatus = new FlexGUI.Controls.FlexComboBox();
            this.LblBillStatus = new FlexGUI.Controls.FlexLabel();
            this.LblPrincipal = new FlexGUI.Controls.FlexLabel();
            this.LblBusinessMan = new FlexGUI.Controls.FlexLabel();
            this.LblBillCode = new FlexGUI.Controls.FlexLabel();
            this.RqtPrincipal = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.RqtAuditby = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.BtnSearch = new FlexGUI.Controls.FlexButton();
            this.DtpEndTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.DtpStartTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.LblTime = new FlexGUI.Controls.FlexLabel();
            this.LblAuditby = new FlexGUI.Controls.FlexLabel();
            this.LblTo = new FlexGUI.Controls.FlexLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看单据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboWareHouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtCommodity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtBusinessMan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboBillStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtPrincipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtAuditby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpStartTime)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.LblTo);
            this.flexPanel1.ClientArea.Controls.Add(this.CboWareHouse);
            this.flexPanel1.ClientArea.Controls.Add(this.LblWareHouse);
            this.flexPanel1.ClientArea.Controls.Add(this.LblCommodity);
            this.flexPanel1.ClientArea.Controls.Add(this.RqtCommodity);
            this.flexPanel1.ClientArea.Controls.Add(this.RqtBusinessMan);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtBillCode);
            this.flexPanel1.ClientArea.Controls.Add(this.CboBillStatus);
            this.flexPanel1.ClientArea.Controls.Add(this.LblBillStatus);
            this.flexPanel1.ClientArea.Controls.Add(this.LblPrincipal);
            this.flexPanel1.ClientArea.Controls.Add(this.LblBusinessMan);
            this.flexPanel1.ClientArea.Controls.Add(this.LblBillCode);
            this.flexPanel1.ClientArea.Controls.Add(this.RqtPrincipal);
            this.flexPanel1.ClientArea.Controls.Add(this.RqtAuditby);
            this.flexPanel1.ClientArea.Controls.Add(this.BtnSearch);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpEndTime);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpStartTime);
            this.flexPanel1.ClientArea.Controls.Add(this.LblTime);
            this.flexPanel1.ClientArea.Controls.Add(this.LblAuditby);
            this.flexPanel1.Size = new System.Drawing.Size(963, 98);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(963, 351);
            this.grid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_DoubleClickRow);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(963, 453);
            this.splitContainer1.SplitterDistance = 98;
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
            // CboWareHouse
            // 
            this.CboWareHouse.BindEvents = null;
            this.CboWareHouse.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.CboWareHouse.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CboWareHouse.Location = new System.Drawing.Point(83, 37);
            this.CboWareHouse.Name = "CboWareHouse";
            this.CboWareHouse.Size = new System.Drawing.Size(144, 21);
            this.CboWareHouse.TabIndex = 121;
            this.CboWareHouse.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblWareHouse
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.LblWareHouse.Appearance = appearance1;
            this.LblWareHouse.AutoSize = true;
            this.LblWareHouse.BindEvents = null;
            this.LblWareHouse.Location = new System.Drawing.Point(19, 39);
            this.LblWareHouse.Name = "LblWareHouse";
            this.LblWareHouse.Size = new System.Drawing.Size(66, 16);
            this.LblWareHouse.TabIndex = 120;
            this.LblWareHouse.Text = "仓    库：";
            // 
            // LblCommodity
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.LblCommodity.Appearance = appearance2;
            this.LblCommodity.AutoSize = true;
            this.LblCommodity.BindEvents = null;
            this.LblCommodity.Location = new System.Drawing.Point(266, 12);
            this.LblCommodity.Name = "LblCommodity";
            this.LblCommodity.Size = new System.Drawing.Size(66, 16);
            this.LblCommodity.TabIndex = 119;
            this.LblCommodity.Text = "商    品：";
            // 
            // RqtCommodity
            // 
            this.RqtCommodity.BindEvents = null;
            this.RqtCommodity.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.RqtCommodity.Location = new System.Drawing.Point(334, 9);
            this.RqtCommodity.Name = "RqtCommodity";
            this.RqtCommodity.ReadOnly = false;
            this.RqtCommodity.Required = false;
            this.RqtCommodity.Size = new System.Drawing.Size(142, 22);
            this.RqtCommodity.TabIndex = 118;
            this.RqtCommodity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqtCommodity.Value = null;
            // 
            // RqtBusinessMan
            // 
            this.RqtBusinessMan.BindEvents = null;
            this.RqtBusinessMan.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.RqtBusinessMan.Location = new System.Drawing.Point(564, 69);
            this.RqtBusinessMan.Name = "RqtBusinessMan";
            this.RqtBusinessMan.ReadOnly = false;
            this.RqtBusinessMan.Required = false;
            this.RqtBusinessMan.Size = new System.Drawing.Size(144, 21);
            this.RqtBusinessMan.TabIndex = 117;
            this.RqtBusinessMan.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqtBusinessMan.Value = null;
            this.RqtBusinessMan.Visible = false;
            // 
            // TxtBillCode
            // 
            this.TxtBillCode.BindEvents = null;
            this.TxtBillCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtBillCode.Location = new System.Drawing.Point(83, 10);
            this.TxtBillCode.Name = "TxtBillCode";
            this.TxtBillCode.Required = false;
            this.TxtBillCode.Size = new System.Drawing.Size(144, 21);
            this.TxtBillCode.TabIndex = 116;
            this.TxtBillCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // CboBillStatus
            // 
            this.CboBillStatus.BindEvents = null;
            this.CboBillStatus.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.CboBillStatus.Location = new System.Drawing.Point(554, 37);
            this.CboBillStatus.Name = "CboBillStatus";
            this.CboBillStatus.Size = new System.Drawing.Size(144, 21);
            this.CboBillStatus.TabIndex = 115;
            this.CboBillStatus.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblBillStatus
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.LblBillStatus.Appearance = appearance3;
            this.LblBillStatus.AutoSize = true;
            this.LblBillStatus.BindEvents = null;
            this.LblBillStatus.Location = new System.Drawing.Point(492, 39);
            this.LblBillStatus.Name = "LblBillStatus";
            this.LblBillStatus.Size = new System.Drawing.Size(66, 16);
            this.LblBillStatus.TabIndex = 114;
            this.LblBillStatus.Text = "单据状态：";
            // 
            // LblPrincipal
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.LblPrincipal.Appearance = appearance4;
            this.LblPrincipal.AutoSize = true;
            this.LblPrincipal.BindEvents = null;
            this.LblPrincipal.Location = new System.Drawing.Point(267, 39);
            this.LblPrincipal.Name = "LblPrincipal";
            this.LblPrincipal.Size = new System.Drawing.Size(66, 16);
            this.LblPrincipal.TabIndex = 113;
            this.LblPrincipal.Text = "制 单 人：";
            // 
            // LblBusinessMan
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.LblBusinessMan.Appearance = appearance5;
            this.LblBusinessMan.AutoSize = true;
            this.LblBusinessMan.BindEvents = null;
            this.LblBusinessMan.Location = new System.Drawing.Point(492, 74);
            this.LblBusinessMan.Name = "LblBusinessMan";
            this.LblBusinessMan.Size = new System.Drawing.Size(66, 16);
            this.LblBusinessMan.TabIndex = 112;
            this.LblBusinessMan.Text = "业 务 员：";
            this.LblBusinessMan.Visible = false;
            // 
            // LblBillCode
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.LblBillCode.Appearance = appearance6;
            this.LblBillCode.AutoSize = true;
            this.LblBillCode.BindEvents = null;
            this.LblBillCode.Location = new System.Drawing.Point(19, 12);
            this.LblBillCode.Name = "LblBillCode";
            this.LblBillCode.Size = new System.Drawing.Size(66, 16);
            this.LblBillCode.TabIndex = 111;
            this.LblBillCode.Text = "单据编码：";
            // 
            // RqtPrincipal
            // 
            this.RqtPrincipal.BindEvents = null;
            this.RqtPrincipal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.RqtPrincipal.Location = new System.Drawing.Point(334, 36);
            this.RqtPrincipal.Name = "RqtPrincipal";
            this.RqtPrincipal.ReadOnly = false;
            this.RqtPrincipal.Required = false;
            this.RqtPrincipal.Size = new System.Drawing.Size(142, 22);
            this.RqtPrincipal.TabIndex = 110;
            this.RqtPrincipal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqtPrincipal.Value = null;
            // 
            // RqtAuditby
            // 
            this.RqtAuditby.BindEvents = null;
            this.RqtAuditby.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.RqtAuditby.Location = new System.Drawing.Point(83, 64);
            this.RqtAuditby.Name = "RqtAuditby";
            this.RqtAuditby.ReadOnly = false;
            this.RqtAuditby.Required = false;
            this.RqtAuditby.Size = new System.Drawing.Size(142, 22);
            this.RqtAuditby.TabIndex = 109;
            this.RqtAuditby.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqtAuditby.Value = null;
            // 
            // BtnSearch
            // 
            this.BtnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            this.BtnSearch.Appearance = appearance7;
            this.BtnSearch.BindEvents = null;
            this.BtnSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.BtnSearch.Location = new System.Drawing.Point(334, 64);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.ShowFocusRect = false;
            this.BtnSearch.Size = new System.Drawing.Size(75, 23);
            this.BtnSearch.TabIndex = 108;
            this.BtnSearch.Text = "查    询";
            this.BtnSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // DtpEndTime
            // 
            this.DtpEndTime.BindEvents = null;
            this.DtpEndTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.DtpEndTime.Location = new System.Drawing.Point(724, 10);
            this.DtpEndTime.Name = "DtpEndTime";
            this.DtpEndTime.Size = new System.Drawing.Size(138, 21);
            this.DtpEndTime.TabIndex = 107;
            this.DtpEndTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DtpStartTime
            // 
            this.DtpStartTime.BindEvents = null;
            this.DtpStartTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.DtpStartTime.Location = new System.Drawing.Point(554, 10);
            this.DtpStartTime.Name = "DtpStartTime";
            this.DtpStartTime.Size = new System.Drawing.Size(144, 21);
            this.DtpStartTime.TabIndex = 106;
            this.DtpStartTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblTime
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.LblTime.Appearance = appearance8;
            this.LblTime.AutoSize = true;
            this.LblTime.BindEvents = null;
            this.LblTime.Location = new System.Drawing.Point(492, 12);
            this.LblTime.Name = "LblTime";
            this.LblTime.Size = new System.Drawing.Size(54, 16);
            this.LblTime.TabIndex = 105;
            this.LblTime.Text = "录单日期";
            // 
            // LblAuditby
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.LblAuditby.Appearance = appearance9;
            this.LblAuditby.AutoSize = true;
            this.LblAuditby.BindEvents = null;
            this.LblAuditby.Location = new System.Drawing.Point(19, 67);
            this.LblAuditby.Name = "LblAuditby";
            this.LblAuditby.Size = new System.Drawing.Size(66, 16);
            this.LblAuditby.TabIndex = 104;
            this.LblAuditby.Text = "审 核 人：";
            // 
            // LblTo
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.LblTo.Appearance = appearance10;
            this.LblTo.AutoSize = true;
            this.LblTo.BindEvents = null;
            this.LblTo.Location = new System.Drawing.Point(704, 14);
            this.LblTo.Name = "LblTo";
            this.LblTo.Size = new System.Drawing.Size(17, 14);
            this.LblTo.TabIndex = 122;
            this.LblTo.Text = "--";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看单据ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // 查看单据ToolStripMenuItem
            // 
            this.查看单据ToolStripMenuItem.Name = "查看单据ToolStripMenuItem";
            this.查看单据ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.查看单据ToolStripMenuItem.Text = "查看单据";
            this.查看单据ToolStripMenuItem.Click += new System.EventHandler(this.查看单据ToolStripMenuItem_Click);
            // 
            // SellAffirmBillDetailSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 482);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SellAffirmBillDetailSearchForm";
            this.Text = "收货确认明细查询";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboWareHouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtCommodity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtBusinessMan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboBillStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtPrincipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtAuditby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpStartTime)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private FlexGUI.Controls.FlexComboBox CboWareHouse;
        private FlexGUI.Controls.FlexLabel LblWareHouse;
        private FlexGUI.Controls.FlexLabel LblCommodity;
        private FlexGUI.Controls.ReferenceQueryTextBox RqtCommodity;
        private FlexGUI.Controls.ReferenceQueryTextBox RqtBusinessMan;
        private FlexGUI.Controls.FlexTextBox TxtBillCode;
        private FlexGUI.Controls.FlexComboBox CboBillStatus;
        private FlexGUI.Controls.FlexLabel LblBillStatus;
        private FlexGUI.Controls.FlexLabel LblPrincipal;
        private FlexGUI.Controls.FlexLabel LblBusinessMan;
        private FlexGUI.Controls.FlexLabel LblBillCode;
        private FlexGUI.Controls.ReferenceQueryTextBox RqtPrincipal;
        private FlexGUI.Controls.ReferenceQueryTextBox RqtAuditby;
        private FlexGUI.Controls.FlexButton BtnSearch;
        private FlexGUI.Controls.FlexDateTimePicker DtpEndTime;
        private FlexGUI.Controls.FlexDateTimePicker DtpStartTime;
        private FlexGUI.Controls.FlexLabel LblTime;
        private FlexGUI.Controls.FlexLabel LblAuditby;
        private FlexGUI.Controls.FlexLabel LblTo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 查看单据ToolStripMenuItem;



    }
}

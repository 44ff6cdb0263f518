namespace StorageManage
{
    partial class BillSearchForm
    {
        private FlexGUI.Controls.FlexButton BtnSearch;
        private FlexGUI.Controls.FlexLabel LblTo;
        private FlexGUI.Controls.FlexDateTimePicker DtpEndTime;
        private FlexGUI.Controls.FlexDateTimePicker DtpStartTime;
        private FlexGUI.Controls.FlexLabel LblTime;
        private FlexGUI.Controls.FlexLabel LblPeople;
        private FlexGUI.Controls.FlexLabel LblStorage;
        private FlexGUI.Controls.FlexLabel LblCompany;
        private FlexGUI.Controls.ReferenceQueryTextBox RqTxtCompany;
        private FlexGUI.Controls.FlexLabel LblBillType;
        private FlexGUI.Controls.FlexLabel LblBillNo;
        private FlexGUI.Controls.FlexTextBox TxtBillNo;
        private FlexGUI.Controls.FlexComboBox CobStorage;
        private FlexGUI.Controls.ReferenceQueryTextBox RqTxtHander;
        private FlexGUI.Controls.FlexComboBox CobBillType;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem BillLook;
        private FlexGUI.Controls.FlexCheckBox ckShowAllBill;
        private FlexGUI.Controls.ReferenceQueryTextBox rqTxtAuthUser;
        private FlexGUI.Controls.FlexComboBox cboBillStatus;
        private FlexGUI.Controls.FlexLabel flexLabel1;
        private FlexGUI.Controls.FlexLabel flexLabel2;
        private System.Windows.Forms.ContextMenuStrip contextMenuSale;
        private System.Windows.Forms.ToolStripMenuItem 查看单据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看销售订单ToolStripMenuItem;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillSearchForm));
            this.BtnSearch = new FlexGUI.Controls.FlexButton();
            this.LblTo = new FlexGUI.Controls.FlexLabel();
            this.DtpEndTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.DtpStartTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.LblTime = new FlexGUI.Controls.FlexLabel();
            this.LblPeople = new FlexGUI.Controls.FlexLabel();
            this.LblStorage = new FlexGUI.Controls.FlexLabel();
            this.LblCompany = new FlexGUI.Controls.FlexLabel();
            this.RqTxtCompany = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.LblBillType = new FlexGUI.Controls.FlexLabel();
            this.LblBillNo = new FlexGUI.Controls.FlexLabel();
            this.TxtBillNo = new FlexGUI.Controls.FlexTextBox();
            this.CobStorage = new FlexGUI.Controls.FlexComboBox();
            this.RqTxtHander = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.CobBillType = new FlexGUI.Controls.FlexComboBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.BillLook = new System.Windows.Forms.ToolStripMenuItem();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.rqTxtAuthUser = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.cboBillStatus = new FlexGUI.Controls.FlexComboBox();
            this.ckShowAllBill = new FlexGUI.Controls.FlexCheckBox();
            this.contextMenuSale = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看单据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看销售订单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtHander)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobBillType)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rqTxtAuthUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBillStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckShowAllBill)).BeginInit();
            this.contextMenuSale.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.ckShowAllBill);
            this.flexPanel1.ClientArea.Controls.Add(this.CobBillType);
            this.flexPanel1.ClientArea.Controls.Add(this.rqTxtAuthUser);
            this.flexPanel1.ClientArea.Controls.Add(this.RqTxtHander);
            this.flexPanel1.ClientArea.Controls.Add(this.cboBillStatus);
            this.flexPanel1.ClientArea.Controls.Add(this.CobStorage);
            this.flexPanel1.ClientArea.Controls.Add(this.BtnSearch);
            this.flexPanel1.ClientArea.Controls.Add(this.LblTo);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpEndTime);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpStartTime);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel1);
            this.flexPanel1.ClientArea.Controls.Add(this.LblTime);
            this.flexPanel1.ClientArea.Controls.Add(this.LblPeople);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel2);
            this.flexPanel1.ClientArea.Controls.Add(this.LblStorage);
            this.flexPanel1.ClientArea.Controls.Add(this.LblCompany);
            this.flexPanel1.ClientArea.Controls.Add(this.RqTxtCompany);
            this.flexPanel1.ClientArea.Controls.Add(this.LblBillType);
            this.flexPanel1.ClientArea.Controls.Add(this.LblBillNo);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtBillNo);
            this.flexPanel1.Size = new System.Drawing.Size(961, 100);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(961, 434);
            this.grid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_DoubleClickRow);
            this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvGoods_MouseDoubleClick);
            this.grid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.dgvGoods_DoubleClickCell);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Size = new System.Drawing.Size(961, 538);
            this.splitContainer1.SplitterDistance = 100;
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
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this.BtnSearch.Appearance = appearance2;
            this.BtnSearch.BindEvents = null;
            this.BtnSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.BtnSearch.Location = new System.Drawing.Point(643, 75);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.ShowFocusRect = false;
            this.BtnSearch.Size = new System.Drawing.Size(75, 23);
            this.BtnSearch.TabIndex = 8;
            this.BtnSearch.Text = "查  询";
            this.BtnSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // LblTo
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.LblTo.Appearance = appearance3;
            this.LblTo.AutoSize = true;
            this.LblTo.BindEvents = null;
            this.LblTo.Location = new System.Drawing.Point(679, 16);
            this.LblTo.Name = "LblTo";
            this.LblTo.Size = new System.Drawing.Size(17, 16);
            this.LblTo.TabIndex = 237;
            this.LblTo.Text = "到";
            // 
            // DtpEndTime
            // 
            this.DtpEndTime.BindEvents = null;
            this.DtpEndTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.DtpEndTime.Location = new System.Drawing.Point(708, 14);
            this.DtpEndTime.Name = "DtpEndTime";
            this.DtpEndTime.Size = new System.Drawing.Size(117, 21);
            this.DtpEndTime.TabIndex = 4;
            this.DtpEndTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DtpStartTime
            // 
            this.DtpStartTime.BindEvents = null;
            this.DtpStartTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.DtpStartTime.Location = new System.Drawing.Point(550, 14);
            this.DtpStartTime.Name = "DtpStartTime";
            this.DtpStartTime.Size = new System.Drawing.Size(117, 21);
            this.DtpStartTime.TabIndex = 3;
            this.DtpStartTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblTime
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.LblTime.Appearance = appearance4;
            this.LblTime.AutoSize = true;
            this.LblTime.BindEvents = null;
            this.LblTime.Location = new System.Drawing.Point(470, 16);
            this.LblTime.Name = "LblTime";
            this.LblTime.Size = new System.Drawing.Size(66, 16);
            this.LblTime.TabIndex = 236;
            this.LblTime.Text = "录单日期：";
            // 
            // LblPeople
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.LblPeople.Appearance = appearance5;
            this.LblPeople.AutoSize = true;
            this.LblPeople.BindEvents = null;
            this.LblPeople.Location = new System.Drawing.Point(16, 78);
            this.LblPeople.Name = "LblPeople";
            this.LblPeople.Size = new System.Drawing.Size(54, 16);
            this.LblPeople.TabIndex = 235;
            this.LblPeople.Text = "制单人：";
            // 
            // LblStorage
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.LblStorage.Appearance = appearance6;
            this.LblStorage.AutoSize = true;
            this.LblStorage.BindEvents = null;
            this.LblStorage.Location = new System.Drawing.Point(16, 46);
            this.LblStorage.Name = "LblStorage";
            this.LblStorage.Size = new System.Drawing.Size(66, 16);
            this.LblStorage.TabIndex = 234;
            this.LblStorage.Text = "仓    库：";
            // 
            // LblCompany
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.LblCompany.Appearance = appearance7;
            this.LblCompany.AutoSize = true;
            this.LblCompany.BindEvents = null;
            this.LblCompany.Location = new System.Drawing.Point(470, 46);
            this.LblCompany.Name = "LblCompany";
            this.LblCompany.Size = new System.Drawing.Size(66, 16);
            this.LblCompany.TabIndex = 233;
            this.LblCompany.Text = "往来单位：";
            // 
            // RqTxtCompany
            // 
            this.RqTxtCompany.BindEvents = null;
            this.RqTxtCompany.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.RqTxtCompany.Location = new System.Drawing.Point(550, 43);
            this.RqTxtCompany.Name = "RqTxtCompany";
            this.RqTxtCompany.ReadOnly = false;
            this.RqTxtCompany.Required = false;
            this.RqTxtCompany.Size = new System.Drawing.Size(275, 23);
            this.RqTxtCompany.TabIndex = 5;
            this.RqTxtCompany.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqTxtCompany.Value = null;
            // 
            // LblBillType
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.LblBillType.Appearance = appearance8;
            this.LblBillType.AutoSize = true;
            this.LblBillType.BindEvents = null;
            this.LblBillType.Location = new System.Drawing.Point(248, 16);
            this.LblBillType.Name = "LblBillType";
            this.LblBillType.Size = new System.Drawing.Size(66, 16);
            this.LblBillType.TabIndex = 232;
            this.LblBillType.Text = "业务类型：";
            // 
            // LblBillNo
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.LblBillNo.Appearance = appearance9;
            this.LblBillNo.AutoSize = true;
            this.LblBillNo.BindEvents = null;
            this.LblBillNo.Location = new System.Drawing.Point(16, 16);
            this.LblBillNo.Name = "LblBillNo";
            this.LblBillNo.Size = new System.Drawing.Size(66, 16);
            this.LblBillNo.TabIndex = 231;
            this.LblBillNo.Text = "单据编号：";
            // 
            // TxtBillNo
            // 
            this.TxtBillNo.BindEvents = null;
            this.TxtBillNo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.TxtBillNo.Location = new System.Drawing.Point(93, 14);
            this.TxtBillNo.Name = "TxtBillNo";
            this.TxtBillNo.Required = false;
            this.TxtBillNo.Size = new System.Drawing.Size(136, 21);
            this.TxtBillNo.TabIndex = 1;
            this.TxtBillNo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // CobStorage
            // 
            this.CobStorage.BindEvents = null;
            this.CobStorage.DisplayMember = "Text";
            this.CobStorage.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.CobStorage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CobStorage.Location = new System.Drawing.Point(93, 44);
            this.CobStorage.Name = "CobStorage";
            this.CobStorage.Size = new System.Drawing.Size(136, 21);
            this.CobStorage.TabIndex = 6;
            this.CobStorage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // RqTxtHander
            // 
            this.RqTxtHander.BindEvents = null;
            this.RqTxtHander.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.RqTxtHander.Location = new System.Drawing.Point(93, 75);
            this.RqTxtHander.Name = "RqTxtHander";
            this.RqTxtHander.ReadOnly = false;
            this.RqTxtHander.Required = false;
            this.RqTxtHander.Size = new System.Drawing.Size(136, 23);
            this.RqTxtHander.TabIndex = 7;
            this.RqTxtHander.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqTxtHander.Value = null;
            // 
            // CobBillType
            // 
            this.CobBillType.BindEvents = null;
            this.CobBillType.DisplayMember = "Text";
            this.CobBillType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.CobBillType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CobBillType.Location = new System.Drawing.Point(321, 14);
            this.CobBillType.Name = "CobBillType";
            this.CobBillType.Size = new System.Drawing.Size(127, 21);
            this.CobBillType.TabIndex = 2;
            this.CobBillType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BillLook});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(119, 26);
            // 
            // BillLook
            // 
            this.BillLook.Name = "BillLook";
            this.BillLook.Size = new System.Drawing.Size(118, 22);
            this.BillLook.Text = "查看单据";
            this.BillLook.Click += new System.EventHandler(this.BillLook_Click);
            // 
            // flexLabel1
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance10;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(248, 78);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(54, 16);
            this.flexLabel1.TabIndex = 235;
            this.flexLabel1.Text = "审核人：";
            // 
            // rqTxtAuthUser
            // 
            this.rqTxtAuthUser.BindEvents = null;
            this.rqTxtAuthUser.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.rqTxtAuthUser.Location = new System.Drawing.Point(321, 75);
            this.rqTxtAuthUser.Name = "rqTxtAuthUser";
            this.rqTxtAuthUser.ReadOnly = false;
            this.rqTxtAuthUser.Required = false;
            this.rqTxtAuthUser.Size = new System.Drawing.Size(127, 23);
            this.rqTxtAuthUser.TabIndex = 7;
            this.rqTxtAuthUser.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.rqTxtAuthUser.Value = null;
            // 
            // flexLabel2
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance1;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(248, 46);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(66, 16);
            this.flexLabel2.TabIndex = 234;
            this.flexLabel2.Text = "单据状态：";
            // 
            // cboBillStatus
            // 
            this.cboBillStatus.BindEvents = null;
            this.cboBillStatus.DisplayMember = "Text";
            this.cboBillStatus.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.cboBillStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cboBillStatus.Location = new System.Drawing.Point(321, 44);
            this.cboBillStatus.Name = "cboBillStatus";
            this.cboBillStatus.Size = new System.Drawing.Size(127, 21);
            this.cboBillStatus.TabIndex = 6;
            this.cboBillStatus.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ckShowAllBill
            // 
            this.ckShowAllBill.BindEvents = null;
            this.ckShowAllBill.Location = new System.Drawing.Point(470, 76);
            this.ckShowAllBill.Name = "ckShowAllBill";
            this.ckShowAllBill.Size = new System.Drawing.Size(138, 20);
            this.ckShowAllBill.TabIndex = 238;
            this.ckShowAllBill.Text = "显示系统生成的单据";
            // 
            // contextMenuSale
            // 
            this.contextMenuSale.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看单据ToolStripMenuItem,
            this.查看销售订单ToolStripMenuItem});
            this.contextMenuSale.Name = "contextMenuSale";
            this.contextMenuSale.Size = new System.Drawing.Size(143, 48);
            // 
            // 查看单据ToolStripMenuItem
            // 
            this.查看单据ToolStripMenuItem.Name = "查看单据ToolStripMenuItem";
            this.查看单据ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.查看单据ToolStripMenuItem.Text = "查看单据";
            this.查看单据ToolStripMenuItem.Click += new System.EventHandler(this.BillLook_Click);
            // 
            // 查看销售订单ToolStripMenuItem
            // 
            this.查看销售订单ToolStripMenuItem.Name = "查看销售订单ToolStripMenuItem";
            this.查看销售订单ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.查看销售订单ToolStripMenuItem.Text = "查看销售订单";
            this.查看销售订单ToolStripMenuItem.Click += new System.EventHandler(this.SaleBillLook_Click);
            // 
            // BillSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(961, 565);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BillSearchForm";
            this.Text = "出入库单据查询";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtHander)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobBillType)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rqTxtAuthUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBillStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckShowAllBill)).EndInit();
            this.contextMenuSale.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

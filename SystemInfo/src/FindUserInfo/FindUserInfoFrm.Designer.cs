namespace FindUserInfo
{
    partial class FindUserInfoFrm
    {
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4x = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.txtFranchiserCenterID = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel11 = new FlexGUI.Controls.FlexLabel();
            this.txtUserName = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel12 = new FlexGUI.Controls.FlexLabel();
            this.btnUserInfoSearch = new FlexGUI.Controls.FlexButton();
            this.txtUserLoadName = new FlexGUI.Controls.FlexTextBox();
            this.txtFranchiserN = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel13 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel14 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel15 = new FlexGUI.Controls.FlexLabel();
            this.txtFranchiserID = new FlexGUI.Controls.FlexTextBox();
            this.flexButton1 = new FlexGUI.Controls.FlexButton();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFranchiserCenterID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserLoadName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFranchiserN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFranchiserID)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.txtFranchiserCenterID);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel11);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel14);
            this.flexPanel1.ClientArea.Controls.Add(this.txtUserName);
            this.flexPanel1.ClientArea.Controls.Add(this.txtFranchiserID);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel12);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel15);
            this.flexPanel1.ClientArea.Controls.Add(this.flexButton1);
            this.flexPanel1.ClientArea.Controls.Add(this.btnUserInfoSearch);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel13);
            this.flexPanel1.ClientArea.Controls.Add(this.txtUserLoadName);
            this.flexPanel1.ClientArea.Controls.Add(this.txtFranchiserN);
            this.flexPanel1.Size = new System.Drawing.Size(879, 94);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(879, 373);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(879, 471);
            this.splitContainer1.SplitterDistance = 94;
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
            // txtFranchiserCenterID
            // 
            this.txtFranchiserCenterID.BindEvents = null;
            this.txtFranchiserCenterID.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.txtFranchiserCenterID.Location = new System.Drawing.Point(611, 19);
            this.txtFranchiserCenterID.Name = "txtFranchiserCenterID";
            this.txtFranchiserCenterID.Required = false;
            this.txtFranchiserCenterID.Size = new System.Drawing.Size(90, 21);
            this.txtFranchiserCenterID.TabIndex = 3;
            this.txtFranchiserCenterID.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel11
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel11.Appearance = appearance1;
            this.flexLabel11.AutoSize = true;
            this.flexLabel11.BindEvents = null;
            this.flexLabel11.Location = new System.Drawing.Point(514, 23);
            this.flexLabel11.Name = "flexLabel11";
            this.flexLabel11.Size = new System.Drawing.Size(91, 16);
            this.flexLabel11.TabIndex = 12;
            this.flexLabel11.Text = "经销商中心ID：";
            // 
            // txtUserName
            // 
            this.txtUserName.BindEvents = null;
            this.txtUserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.txtUserName.Location = new System.Drawing.Point(340, 19);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Required = false;
            this.txtUserName.Size = new System.Drawing.Size(131, 21);
            this.txtUserName.TabIndex = 2;
            this.txtUserName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel12
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel12.Appearance = appearance2;
            this.flexLabel12.AutoSize = true;
            this.flexLabel12.BindEvents = null;
            this.flexLabel12.Location = new System.Drawing.Point(255, 23);
            this.flexLabel12.Name = "flexLabel12";
            this.flexLabel12.Size = new System.Drawing.Size(79, 16);
            this.flexLabel12.TabIndex = 10;
            this.flexLabel12.Text = "用  户  名：";
            // 
            // btnUserInfoSearch
            // 
            this.btnUserInfoSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BorderColor = System.Drawing.Color.Silver;
            this.btnUserInfoSearch.Appearance = appearance4;
            this.btnUserInfoSearch.BindEvents = null;
            this.btnUserInfoSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnUserInfoSearch.Location = new System.Drawing.Point(1446, 26);
            this.btnUserInfoSearch.Name = "btnUserInfoSearch";
            this.btnUserInfoSearch.ShowFocusRect = false;
            this.btnUserInfoSearch.Size = new System.Drawing.Size(87, 47);
            this.btnUserInfoSearch.TabIndex = 6;
            this.btnUserInfoSearch.Text = "查询";
            this.btnUserInfoSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnUserInfoSearch.Click += new System.EventHandler(this.btnUserInfoSearch_Click);
            // 
            // txtUserLoadName
            // 
            this.txtUserLoadName.BindEvents = null;
            this.txtUserLoadName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.txtUserLoadName.Location = new System.Drawing.Point(340, 57);
            this.txtUserLoadName.Name = "txtUserLoadName";
            this.txtUserLoadName.Required = false;
            this.txtUserLoadName.Size = new System.Drawing.Size(131, 21);
            this.txtUserLoadName.TabIndex = 5;
            this.txtUserLoadName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // txtFranchiserN
            // 
            this.txtFranchiserN.BindEvents = null;
            this.txtFranchiserN.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.txtFranchiserN.Location = new System.Drawing.Point(84, 19);
            this.txtFranchiserN.Name = "txtFranchiserN";
            this.txtFranchiserN.Required = false;
            this.txtFranchiserN.Size = new System.Drawing.Size(131, 21);
            this.txtFranchiserN.TabIndex = 1;
            this.txtFranchiserN.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel13
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel13.Appearance = appearance5;
            this.flexLabel13.AutoSize = true;
            this.flexLabel13.BindEvents = null;
            this.flexLabel13.Location = new System.Drawing.Point(255, 61);
            this.flexLabel13.Name = "flexLabel13";
            this.flexLabel13.Size = new System.Drawing.Size(79, 16);
            this.flexLabel13.TabIndex = 3;
            this.flexLabel13.Text = "登录用户名：";
            // 
            // flexLabel14
            // 
            appearance4x.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel14.Appearance = appearance4x;
            this.flexLabel14.AutoSize = true;
            this.flexLabel14.BindEvents = null;
            this.flexLabel14.Location = new System.Drawing.Point(12, 19);
            this.flexLabel14.Name = "flexLabel14";
            this.flexLabel14.Size = new System.Drawing.Size(66, 16);
            this.flexLabel14.TabIndex = 2;
            this.flexLabel14.Text = "经销商名：";
            // 
            // flexLabel15
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel15.Appearance = appearance3;
            this.flexLabel15.AutoSize = true;
            this.flexLabel15.BindEvents = null;
            this.flexLabel15.Location = new System.Drawing.Point(12, 57);
            this.flexLabel15.Name = "flexLabel15";
            this.flexLabel15.Size = new System.Drawing.Size(66, 16);
            this.flexLabel15.TabIndex = 1;
            this.flexLabel15.Text = "经销商ID：";
            // 
            // txtFranchiserID
            // 
            this.txtFranchiserID.BindEvents = null;
            this.txtFranchiserID.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.txtFranchiserID.Location = new System.Drawing.Point(84, 57);
            this.txtFranchiserID.Name = "txtFranchiserID";
            this.txtFranchiserID.Required = false;
            this.txtFranchiserID.Size = new System.Drawing.Size(131, 21);
            this.txtFranchiserID.TabIndex = 4;
            this.txtFranchiserID.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexButton1
            // 
            appearance6.BorderColor = System.Drawing.Color.Silver;
            this.flexButton1.Appearance = appearance6;
            this.flexButton1.BindEvents = null;
            this.flexButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.flexButton1.Location = new System.Drawing.Point(514, 54);
            this.flexButton1.Name = "flexButton1";
            this.flexButton1.ShowFocusRect = false;
            this.flexButton1.Size = new System.Drawing.Size(87, 30);
            this.flexButton1.TabIndex = 6;
            this.flexButton1.Text = "查询";
            this.flexButton1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.flexButton1.Click += new System.EventHandler(this.btnUserInfoSearch_Click);
            // 
            // FindUserInfoFrm
            // 
            this.AcceptButton = this.btnUserInfoSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(879, 500);
            this.Name = "FindUserInfoFrm";
            this.Text = "用户信息查询";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FindUserInfoFrm_Load);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFranchiserCenterID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserLoadName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFranchiserN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFranchiserID)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FlexGUI.Controls.FlexTextBox txtFranchiserCenterID;
        private FlexGUI.Controls.FlexLabel flexLabel11;
        private FlexGUI.Controls.FlexTextBox txtUserName;
        private FlexGUI.Controls.FlexLabel flexLabel12;
        private FlexGUI.Controls.FlexButton btnUserInfoSearch;
        private FlexGUI.Controls.FlexTextBox txtUserLoadName;
        private FlexGUI.Controls.FlexTextBox txtFranchiserN;
        private FlexGUI.Controls.FlexLabel flexLabel13;
        private FlexGUI.Controls.FlexLabel flexLabel14;
        private FlexGUI.Controls.FlexLabel flexLabel15;
        private FlexGUI.Controls.FlexTextBox txtFranchiserID;
        private FlexGUI.Controls.FlexButton flexButton1;
    }
}

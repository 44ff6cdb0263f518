namespace CommonUI.BaseForm
{
    partial class ServiceSelectForm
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
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook3 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.flexPanel6 = new FlexGUI.Controls.FlexPanel();
            this.btnCancel = new FlexGUI.Controls.FlexButton();
            this.btnCommit = new FlexGUI.Controls.FlexButton();
            this.flexPanel1 = new FlexGUI.Controls.FlexPanel();
            this.TxtQuickQuery = new FlexGUI.Controls.FlexTextBox();
            this.gridL = new FlexGUI.Controls.FlexDataGridView();
            this.LblCompanyLeft = new FlexGUI.Controls.FlexLabel();
            this.flexPanel2 = new FlexGUI.Controls.FlexPanel();
            this.gridR = new FlexGUI.Controls.FlexDataGridView();
            this.LblCompanyRight = new FlexGUI.Controls.FlexLabel();
            this.BtnSelect = new FlexGUI.Controls.FlexButton();
            this.BtnCancelSelect = new FlexGUI.Controls.FlexButton();
            this.BtnSelectAll = new FlexGUI.Controls.FlexButton();
            this.BtnCancelSelectAll = new FlexGUI.Controls.FlexButton();
            this.flexPanel6.ClientArea.SuspendLayout();
            this.flexPanel6.SuspendLayout();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtQuickQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridL)).BeginInit();
            this.flexPanel2.ClientArea.SuspendLayout();
            this.flexPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridR)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel6
            // 
            this.flexPanel6.BindEvents = null;
            // 
            // flexPanel6.ClientArea
            // 
            this.flexPanel6.ClientArea.Controls.Add(this.btnCancel);
            this.flexPanel6.ClientArea.Controls.Add(this.btnCommit);
            this.flexPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flexPanel6.Location = new System.Drawing.Point(0, 367);
            this.flexPanel6.Name = "flexPanel6";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.flexPanel6.ScrollBarLook = scrollBarLook1;
            this.flexPanel6.Size = new System.Drawing.Size(553, 37);
            this.flexPanel6.TabIndex = 20;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.btnCancel.Appearance = appearance1;
            this.btnCancel.BindEvents = null;
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(470, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRect = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCommit
            // 
            this.btnCommit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCommit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this.btnCommit.Appearance = appearance2;
            this.btnCommit.BindEvents = null;
            this.btnCommit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btnCommit.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnCommit.Location = new System.Drawing.Point(359, 7);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.ShowFocusRect = false;
            this.btnCommit.Size = new System.Drawing.Size(105, 23);
            this.btnCommit.TabIndex = 0;
            this.btnCommit.Text = "确  定";
            this.btnCommit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // flexPanel1
            // 
            this.flexPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.flexPanel1.Appearance = appearance3;
            this.flexPanel1.BindEvents = null;
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.TxtQuickQuery);
            this.flexPanel1.ClientArea.Controls.Add(this.gridL);
            this.flexPanel1.ClientArea.Controls.Add(this.LblCompanyLeft);
            this.flexPanel1.Location = new System.Drawing.Point(0, 0);
            this.flexPanel1.Name = "flexPanel1";
            scrollBarLook2.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.flexPanel1.ScrollBarLook = scrollBarLook2;
            this.flexPanel1.Size = new System.Drawing.Size(237, 367);
            this.flexPanel1.TabIndex = 24;
            // 
            // TxtQuickQuery
            // 
            this.TxtQuickQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtQuickQuery.BindEvents = null;
            appearance4.Image = global::CommonUI.Properties.Resources.查询;
            editorButton1.Appearance = appearance4;
            this.TxtQuickQuery.ButtonsRight.Add(editorButton1);
            this.TxtQuickQuery.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtQuickQuery.Location = new System.Drawing.Point(3, 30);
            this.TxtQuickQuery.Name = "TxtQuickQuery";
            this.TxtQuickQuery.NullText = "输入名称快速查找";
            appearance5.ForeColor = System.Drawing.Color.Silver;
            this.TxtQuickQuery.NullTextAppearance = appearance5;
            this.TxtQuickQuery.Required = false;
            this.TxtQuickQuery.Size = new System.Drawing.Size(230, 21);
            this.TxtQuickQuery.TabIndex = 25;
            this.TxtQuickQuery.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtQuickQuery.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.TxtQuickQuery_EditorButtonClick);
            this.TxtQuickQuery.TextChanged += new System.EventHandler(this.TxtQuickQuery_TextChanged);
            // 
            // gridL
            // 
            this.gridL.AllowDrop = true;
            this.gridL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridL.BindEvents = null;
            this.gridL.DefaultFields = null;
            this.gridL.Location = new System.Drawing.Point(3, 58);
            this.gridL.Name = "gridL";
            this.gridL.Size = new System.Drawing.Size(230, 303);
            this.gridL.TabIndex = 24;
            this.gridL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridL_MouseDown);
            // 
            // LblCompanyLeft
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.LblCompanyLeft.Appearance = appearance6;
            this.LblCompanyLeft.AutoSize = true;
            this.LblCompanyLeft.BindEvents = null;
            this.LblCompanyLeft.Location = new System.Drawing.Point(3, 12);
            this.LblCompanyLeft.Name = "LblCompanyLeft";
            this.LblCompanyLeft.Size = new System.Drawing.Size(29, 16);
            this.LblCompanyLeft.TabIndex = 26;
            this.LblCompanyLeft.Text = "未选";
            // 
            // flexPanel2
            // 
            this.flexPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.flexPanel2.Appearance = appearance7;
            this.flexPanel2.BindEvents = null;
            // 
            // flexPanel2.ClientArea
            // 
            this.flexPanel2.ClientArea.Controls.Add(this.gridR);
            this.flexPanel2.ClientArea.Controls.Add(this.LblCompanyRight);
            this.flexPanel2.Location = new System.Drawing.Point(315, 0);
            this.flexPanel2.Name = "flexPanel2";
            scrollBarLook3.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.flexPanel2.ScrollBarLook = scrollBarLook3;
            this.flexPanel2.Size = new System.Drawing.Size(238, 367);
            this.flexPanel2.TabIndex = 25;
            // 
            // gridR
            // 
            this.gridR.AllowDrop = true;
            this.gridR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridR.BindEvents = null;
            this.gridR.DefaultFields = null;
            this.gridR.Location = new System.Drawing.Point(3, 30);
            this.gridR.Name = "gridR";
            this.gridR.Size = new System.Drawing.Size(232, 331);
            this.gridR.TabIndex = 24;
            this.gridR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridR_MouseDown);
            // 
            // LblCompanyRight
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.LblCompanyRight.Appearance = appearance8;
            this.LblCompanyRight.AutoSize = true;
            this.LblCompanyRight.BindEvents = null;
            this.LblCompanyRight.Location = new System.Drawing.Point(3, 12);
            this.LblCompanyRight.Name = "LblCompanyRight";
            this.LblCompanyRight.Size = new System.Drawing.Size(29, 16);
            this.LblCompanyRight.TabIndex = 27;
            this.LblCompanyRight.Text = "已选";
            // 
            // BtnSelect
            // 
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.BtnSelect.Appearance = appearance9;
            this.BtnSelect.BindEvents = null;
            this.BtnSelect.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.BtnSelect.Location = new System.Drawing.Point(243, 109);
            this.BtnSelect.Name = "BtnSelect";
            this.BtnSelect.ShowFocusRect = false;
            this.BtnSelect.Size = new System.Drawing.Size(66, 23);
            this.BtnSelect.TabIndex = 26;
            this.BtnSelect.Text = ">";
            this.BtnSelect.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // BtnCancelSelect
            // 
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.BtnCancelSelect.Appearance = appearance10;
            this.BtnCancelSelect.BindEvents = null;
            this.BtnCancelSelect.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.BtnCancelSelect.Location = new System.Drawing.Point(243, 141);
            this.BtnCancelSelect.Name = "BtnCancelSelect";
            this.BtnCancelSelect.ShowFocusRect = false;
            this.BtnCancelSelect.Size = new System.Drawing.Size(66, 23);
            this.BtnCancelSelect.TabIndex = 27;
            this.BtnCancelSelect.Text = "<";
            this.BtnCancelSelect.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCancelSelect.Click += new System.EventHandler(this.BtnCancelSelect_Click);
            // 
            // BtnSelectAll
            // 
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.BtnSelectAll.Appearance = appearance11;
            this.BtnSelectAll.BindEvents = null;
            this.BtnSelectAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.BtnSelectAll.Location = new System.Drawing.Point(243, 173);
            this.BtnSelectAll.Name = "BtnSelectAll";
            this.BtnSelectAll.ShowFocusRect = false;
            this.BtnSelectAll.Size = new System.Drawing.Size(66, 23);
            this.BtnSelectAll.TabIndex = 28;
            this.BtnSelectAll.Text = "全选";
            this.BtnSelectAll.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSelectAll.Click += new System.EventHandler(this.BtnSelectAll_Click);
            // 
            // BtnCancelSelectAll
            // 
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.BtnCancelSelectAll.Appearance = appearance12;
            this.BtnCancelSelectAll.BindEvents = null;
            this.BtnCancelSelectAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.BtnCancelSelectAll.Location = new System.Drawing.Point(243, 205);
            this.BtnCancelSelectAll.Name = "BtnCancelSelectAll";
            this.BtnCancelSelectAll.ShowFocusRect = false;
            this.BtnCancelSelectAll.Size = new System.Drawing.Size(66, 23);
            this.BtnCancelSelectAll.TabIndex = 29;
            this.BtnCancelSelectAll.Text = "全不选";
            this.BtnCancelSelectAll.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCancelSelectAll.Click += new System.EventHandler(this.BtnCancelSelectAll_Click);
            // 
            // ServiceSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(553, 404);
            this.Controls.Add(this.BtnCancelSelectAll);
            this.Controls.Add(this.BtnSelectAll);
            this.Controls.Add(this.BtnCancelSelect);
            this.Controls.Add(this.BtnSelect);
            this.Controls.Add(this.flexPanel2);
            this.Controls.Add(this.flexPanel1);
            this.Controls.Add(this.flexPanel6);
            this.Name = "ServiceSelectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CompanySelectForm";
            this.Load += new System.EventHandler(this.CompanySelectForm_Load);
            this.flexPanel6.ClientArea.ResumeLayout(false);
            this.flexPanel6.ResumeLayout(false);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtQuickQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridL)).EndInit();
            this.flexPanel2.ClientArea.ResumeLayout(false);
            this.flexPanel2.ClientArea.PerformLayout();
            this.flexPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridR)).EndInit();
            this.ResumeLayout(false);

        }

        private FlexGUI.Controls.FlexPanel flexPanel6;
        private FlexGUI.Controls.FlexButton btnCancel;
        private FlexGUI.Controls.FlexButton btnCommit;
        private FlexGUI.Controls.FlexPanel flexPanel1;
        private FlexGUI.Controls.FlexTextBox TxtQuickQuery;
        private FlexGUI.Controls.FlexPanel flexPanel2;
        private FlexGUI.Controls.FlexLabel LblCompanyLeft;
        private FlexGUI.Controls.FlexLabel LblCompanyRight;
        private FlexGUI.Controls.FlexButton BtnSelect;
        private FlexGUI.Controls.FlexButton BtnCancelSelect;
        private FlexGUI.Controls.FlexButton BtnSelectAll;
        private FlexGUI.Controls.FlexButton BtnCancelSelectAll;
        private FlexGUI.Controls.FlexDataGridView gridL;
        private FlexGUI.Controls.FlexDataGridView gridR;
    }
}

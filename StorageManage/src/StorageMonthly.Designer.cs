namespace StorageManage
{
    partial class StorageMonthly
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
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
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageMonthly));
            this.LblStorage = new FlexGUI.Controls.FlexLabel();
            this.LblMonthStar = new FlexGUI.Controls.FlexLabel();
            this.LblMonthEnd = new FlexGUI.Controls.FlexLabel();
            this.LblMonthStarS = new FlexGUI.Controls.FlexLabel();
            this.LblMonthEndS = new FlexGUI.Controls.FlexLabel();
            this.LblMonth = new FlexGUI.Controls.FlexLabel();
            this.CboStorage = new FlexGUI.Controls.FlexComboBox();
            this.BtnSearch = new FlexGUI.Controls.FlexButton();
            this.BtnCeacal = new FlexGUI.Controls.FlexButton();
            this.LblMonthS = new FlexGUI.Controls.FlexLabel();
            this.LblLastTime = new FlexGUI.Controls.FlexLabel();
            this.LblLastTimeS = new FlexGUI.Controls.FlexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.CboStorage)).BeginInit();
            this.SuspendLayout();
            // 
            // LblStorage
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.LblStorage.Appearance = appearance1;
            this.LblStorage.AutoSize = true;
            this.LblStorage.BindEvents = null;
            this.LblStorage.Location = new System.Drawing.Point(112, 20);
            this.LblStorage.Name = "LblStorage";
            this.LblStorage.Size = new System.Drawing.Size(66, 16);
            this.LblStorage.TabIndex = 154;
            this.LblStorage.Text = "月结仓库：";
            // 
            // LblMonthStar
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.LblMonthStar.Appearance = appearance2;
            this.LblMonthStar.AutoSize = true;
            this.LblMonthStar.BindEvents = null;
            this.LblMonthStar.Location = new System.Drawing.Point(112, 120);
            this.LblMonthStar.Name = "LblMonthStar";
            this.LblMonthStar.Size = new System.Drawing.Size(66, 16);
            this.LblMonthStar.TabIndex = 158;
            this.LblMonthStar.Text = "开始时间：";
            // 
            // LblMonthEnd
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.LblMonthEnd.Appearance = appearance3;
            this.LblMonthEnd.AutoSize = true;
            this.LblMonthEnd.BindEvents = null;
            this.LblMonthEnd.Location = new System.Drawing.Point(112, 153);
            this.LblMonthEnd.Name = "LblMonthEnd";
            this.LblMonthEnd.Size = new System.Drawing.Size(66, 16);
            this.LblMonthEnd.TabIndex = 159;
            this.LblMonthEnd.Text = "结束时间：";
            // 
            // LblMonthStarS
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.LblMonthStarS.Appearance = appearance4;
            this.LblMonthStarS.AutoSize = true;
            this.LblMonthStarS.BindEvents = null;
            this.LblMonthStarS.ForeColor = System.Drawing.Color.Red;
            this.LblMonthStarS.Location = new System.Drawing.Point(186, 120);
            this.LblMonthStarS.Name = "LblMonthStarS";
            this.LblMonthStarS.Size = new System.Drawing.Size(0, 0);
            this.LblMonthStarS.TabIndex = 161;
            // 
            // LblMonthEndS
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.LblMonthEndS.Appearance = appearance5;
            this.LblMonthEndS.AutoSize = true;
            this.LblMonthEndS.BindEvents = null;
            this.LblMonthEndS.ForeColor = System.Drawing.Color.Red;
            this.LblMonthEndS.Location = new System.Drawing.Point(186, 153);
            this.LblMonthEndS.Name = "LblMonthEndS";
            this.LblMonthEndS.Size = new System.Drawing.Size(0, 0);
            this.LblMonthEndS.TabIndex = 162;
            // 
            // LblMonth
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.LblMonth.Appearance = appearance6;
            this.LblMonth.AutoSize = true;
            this.LblMonth.BindEvents = null;
            this.LblMonth.Location = new System.Drawing.Point(112, 55);
            this.LblMonth.Name = "LblMonth";
            this.LblMonth.Size = new System.Drawing.Size(66, 16);
            this.LblMonth.TabIndex = 168;
            this.LblMonth.Text = "月结月份：";
            // 
            // CboStorage
            // 
            this.CboStorage.BindEvents = null;
            this.CboStorage.DisplayMember = "Text";
            this.CboStorage.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)9;
            this.CboStorage.DropDownStyle = (Infragistics.Win.DropDownStyle)1;
            this.CboStorage.Location = new System.Drawing.Point(184, 20);
            this.CboStorage.Name = "CboStorage";
            this.CboStorage.Size = new System.Drawing.Size(139, 21);
            this.CboStorage.TabIndex = 1;
            this.CboStorage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.CboStorage.ValueChanged += new System.EventHandler(this.CboStorage_ValueChanged);
            // 
            // BtnSearch
            // 
            this.BtnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            this.BtnSearch.Appearance = appearance7;
            this.BtnSearch.BindEvents = null;
            this.BtnSearch.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)23;
            this.BtnSearch.Location = new System.Drawing.Point(127, 213);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.ShowFocusRect = false;
            this.BtnSearch.Size = new System.Drawing.Size(75, 23);
            this.BtnSearch.TabIndex = 169;
            this.BtnSearch.Text = "月  结";
            this.BtnSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSearch.Click += new System.EventHandler(this.BtnMonthEnd_Click);
            // 
            // BtnCeacal
            // 
            this.BtnCeacal.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.BtnCeacal.Appearance = appearance8;
            this.BtnCeacal.BindEvents = null;
            this.BtnCeacal.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)23;
            this.BtnCeacal.Location = new System.Drawing.Point(223, 213);
            this.BtnCeacal.Name = "BtnCeacal";
            this.BtnCeacal.ShowFocusRect = false;
            this.BtnCeacal.Size = new System.Drawing.Size(75, 23);
            this.BtnCeacal.TabIndex = 170;
            this.BtnCeacal.Text = "取  消";
            this.BtnCeacal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCeacal.Click += new System.EventHandler(this.BtnCeacal_Click);
            // 
            // LblMonthS
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.LblMonthS.Appearance = appearance9;
            this.LblMonthS.AutoSize = true;
            this.LblMonthS.BindEvents = null;
            this.LblMonthS.Location = new System.Drawing.Point(184, 55);
            this.LblMonthS.Name = "LblMonthS";
            this.LblMonthS.Size = new System.Drawing.Size(0, 0);
            this.LblMonthS.TabIndex = 171;
            // 
            // LblLastTime
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.LblLastTime.Appearance = appearance10;
            this.LblLastTime.AutoSize = true;
            this.LblLastTime.BindEvents = null;
            this.LblLastTime.Location = new System.Drawing.Point(112, 88);
            this.LblLastTime.Name = "LblLastTime";
            this.LblLastTime.Size = new System.Drawing.Size(66, 16);
            this.LblLastTime.TabIndex = 172;
            this.LblLastTime.Text = "上次月结：";
            // 
            // LblLastTimeS
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.LblLastTimeS.Appearance = appearance11;
            this.LblLastTimeS.AutoSize = true;
            this.LblLastTimeS.BindEvents = null;
            this.LblLastTimeS.Location = new System.Drawing.Point(184, 88);
            this.LblLastTimeS.Name = "LblLastTimeS";
            this.LblLastTimeS.Size = new System.Drawing.Size(0, 0);
            this.LblLastTimeS.TabIndex = 173;
            // 
            // StorageMonthly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 265);
            this.Controls.Add(this.LblLastTimeS);
            this.Controls.Add(this.LblLastTime);
            this.Controls.Add(this.LblMonthS);
            this.Controls.Add(this.BtnCeacal);
            this.Controls.Add(this.BtnSearch);
            this.Controls.Add(this.CboStorage);
            this.Controls.Add(this.LblMonth);
            this.Controls.Add(this.LblMonthEndS);
            this.Controls.Add(this.LblMonthStarS);
            this.Controls.Add(this.LblMonthEnd);
            this.Controls.Add(this.LblMonthStar);
            this.Controls.Add(this.LblStorage);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StorageMonthly";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "库存月结";
            ((System.ComponentModel.ISupportInitialize)(this.CboStorage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FlexGUI.Controls.FlexLabel LblStorage;
        private FlexGUI.Controls.FlexLabel LblMonthStar;
        private FlexGUI.Controls.FlexLabel LblMonthEnd;
        private FlexGUI.Controls.FlexLabel LblMonthStarS;
        private FlexGUI.Controls.FlexLabel LblMonthEndS;
        private FlexGUI.Controls.FlexLabel LblMonth;
        private FlexGUI.Controls.FlexComboBox CboStorage;
        private FlexGUI.Controls.FlexButton BtnSearch;
        private FlexGUI.Controls.FlexButton BtnCeacal;
        private FlexGUI.Controls.FlexLabel LblMonthS;
        private FlexGUI.Controls.FlexLabel LblLastTime;
        private FlexGUI.Controls.FlexLabel LblLastTimeS;
    }
}

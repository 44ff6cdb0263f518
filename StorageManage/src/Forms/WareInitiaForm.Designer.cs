//*****************************************************
//代码由框架生成器生成
//生成时间:2012-12-05 16:32:29
//功能摘要:仓库初始化
//*****************************************************
namespace StorageManage.Forms
{
    partial class WareInitiaForm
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WareInitiaForm));
            this.BtnCeacal = new FlexGUI.Controls.FlexButton();
            this.BtnSearch = new FlexGUI.Controls.FlexButton();
            this.LblMont = new FlexGUI.Controls.FlexLabel();
            this.LblYear = new FlexGUI.Controls.FlexLabel();
            this.LblMonth = new FlexGUI.Controls.FlexLabel();
            this.NudYear = new FlexGUI.Controls.FlexLabel();
            this.NudMonth = new FlexGUI.Controls.FlexLabel();
            this.SuspendLayout();
            // 
            // BtnCeacal
            // 
            this.BtnCeacal.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.BtnCeacal.Appearance = appearance1;
            this.BtnCeacal.BindEvents = null;
            this.BtnCeacal.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007Button;
            this.BtnCeacal.Location = new System.Drawing.Point(207, 122);
            this.BtnCeacal.Name = "BtnCeacal";
            this.BtnCeacal.ShowFocusRect = false;
            this.BtnCeacal.Size = new System.Drawing.Size(75, 23);
            this.BtnCeacal.TabIndex = 172;
            this.BtnCeacal.Text = "取  消";
            this.BtnCeacal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCeacal.Click += new System.EventHandler(this.BtnCeacal_Click);
            // 
            // BtnSearch
            // 
            this.BtnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this.BtnSearch.Appearance = appearance2;
            this.BtnSearch.BindEvents = null;
            this.BtnSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007Button;
            this.BtnSearch.Location = new System.Drawing.Point(111, 122);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.ShowFocusRect = false;
            this.BtnSearch.Size = new System.Drawing.Size(75, 23);
            this.BtnSearch.TabIndex = 171;
            this.BtnSearch.Text = "确  定";
            this.BtnSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // LblMont
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.LblMont.Appearance = appearance3;
            this.LblMont.AutoSize = true;
            this.LblMont.BindEvents = null;
            this.LblMont.Location = new System.Drawing.Point(258, 47);
            this.LblMont.Name = "LblMont";
            this.LblMont.Size = new System.Drawing.Size(17, 16);
            this.LblMont.TabIndex = 271;
            this.LblMont.Text = "月";
            // 
            // LblYear
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.LblYear.Appearance = appearance4;
            this.LblYear.AutoSize = true;
            this.LblYear.BindEvents = null;
            this.LblYear.Location = new System.Drawing.Point(212, 47);
            this.LblYear.Name = "LblYear";
            this.LblYear.Size = new System.Drawing.Size(17, 16);
            this.LblYear.TabIndex = 269;
            this.LblYear.Text = "年";
            // 
            // LblMonth
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.LblMonth.Appearance = appearance5;
            this.LblMonth.AutoSize = true;
            this.LblMonth.BindEvents = null;
            this.LblMonth.Location = new System.Drawing.Point(73, 48);
            this.LblMonth.Name = "LblMonth";
            this.LblMonth.Size = new System.Drawing.Size(103, 16);
            this.LblMonth.TabIndex = 267;
            this.LblMonth.Text = "仓库初始化月结：";
            // 
            // NudYear
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.NudYear.Appearance = appearance6;
            this.NudYear.AutoSize = true;
            this.NudYear.BindEvents = null;
            this.NudYear.Location = new System.Drawing.Point(183, 48);
            this.NudYear.Name = "NudYear";
            this.NudYear.Size = new System.Drawing.Size(4, 14);
            this.NudYear.TabIndex = 272;
            this.NudYear.Text = "   ";
            // 
            // NudMonth
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.NudMonth.Appearance = appearance7;
            this.NudMonth.AutoSize = true;
            this.NudMonth.BindEvents = null;
            this.NudMonth.Location = new System.Drawing.Point(239, 47);
            this.NudMonth.Name = "NudMonth";
            this.NudMonth.Size = new System.Drawing.Size(4, 14);
            this.NudMonth.TabIndex = 273;
            this.NudMonth.Text = "   ";
            // 
            // WareInitiaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 190);
            this.Controls.Add(this.NudMonth);
            this.Controls.Add(this.NudYear);
            this.Controls.Add(this.LblMont);
            this.Controls.Add(this.LblYear);
            this.Controls.Add(this.LblMonth);
            this.Controls.Add(this.BtnCeacal);
            this.Controls.Add(this.BtnSearch);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WareInitiaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "仓库初始化";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FlexGUI.Controls.FlexButton BtnCeacal;
        private FlexGUI.Controls.FlexButton BtnSearch;
        private FlexGUI.Controls.FlexLabel LblMont;
        private FlexGUI.Controls.FlexLabel LblYear;
        private FlexGUI.Controls.FlexLabel LblMonth;
        private FlexGUI.Controls.FlexLabel NudYear;
        private FlexGUI.Controls.FlexLabel NudMonth;

        
    }
}

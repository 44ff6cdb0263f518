namespace SystemInfo.Forms
{
    partial class ReportDisplayShopRegisterQuery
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
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.referenceQueryTextBox2 = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.flexLabel14 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.DtpInTime1 = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexLabel7 = new FlexGUI.Controls.FlexLabel();
            this.DtpInTime2 = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexTextBox1 = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel9 = new FlexGUI.Controls.FlexLabel();
            this.flexButton1 = new FlexGUI.Controls.FlexButton();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpInTime1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpInTime2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.flexButton1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexTextBox1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel9);
            this.flexPanel1.ClientArea.Controls.Add(this.referenceQueryTextBox2);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel14);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel2);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpInTime1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel7);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpInTime2);
            this.flexPanel1.Size = new System.Drawing.Size(897, 105);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(897, 427);
            this.grid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.grid_DoubleClickCell);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(897, 536);
            this.splitContainer1.SplitterDistance = 105;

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
            // referenceQueryTextBox2
            // 
            this.referenceQueryTextBox2.BindEvents = null;
            this.referenceQueryTextBox2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.referenceQueryTextBox2.Location = new System.Drawing.Point(564, 6);
            this.referenceQueryTextBox2.Name = "referenceQueryTextBox2";
            this.referenceQueryTextBox2.ReadOnly = false;
            this.referenceQueryTextBox2.Required = false;
            this.referenceQueryTextBox2.Size = new System.Drawing.Size(165, 21);
            this.referenceQueryTextBox2.TabIndex = 96;
            this.referenceQueryTextBox2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.referenceQueryTextBox2.Value = null;
            // 
            // flexLabel14
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel14.Appearance = appearance1;
            this.flexLabel14.AutoSize = true;
            this.flexLabel14.BindEvents = null;

            this.flexLabel14.Location = new System.Drawing.Point(501, 10);
            this.flexLabel14.Name = "flexLabel14";
            this.flexLabel14.Size = new System.Drawing.Size(54, 16);
            this.flexLabel14.TabIndex = 95;
            this.flexLabel14.Text = "方案主题";
            // 
            // flexLabel2
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance2;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;

            this.flexLabel2.Location = new System.Drawing.Point(12, 8);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(54, 16);
            this.flexLabel2.TabIndex = 94;
            this.flexLabel2.Text = "查询日期";
            // 
            // DtpInTime1
            // 
            this.DtpInTime1.BindEvents = null;

            this.DtpInTime1.DateTime = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.DtpInTime1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;

            this.DtpInTime1.Location = new System.Drawing.Point(81, 6);
            this.DtpInTime1.Name = "DtpInTime1";
            this.DtpInTime1.Size = new System.Drawing.Size(164, 21);
            this.DtpInTime1.TabIndex = 92;
            this.DtpInTime1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.DtpInTime1.Value = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            // 
            // flexLabel7
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel7.Appearance = appearance13;
            this.flexLabel7.AutoSize = true;
            this.flexLabel7.BindEvents = null;

            this.flexLabel7.Location = new System.Drawing.Point(268, 10);
            this.flexLabel7.Name = "flexLabel7";
            this.flexLabel7.Size = new System.Drawing.Size(17, 14);
            this.flexLabel7.TabIndex = 91;
            this.flexLabel7.Text = "--";
            // 
            // DtpInTime2
            // 
            this.DtpInTime2.BindEvents = null;

            this.DtpInTime2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;

            this.DtpInTime2.Location = new System.Drawing.Point(312, 6);
            this.DtpInTime2.Name = "DtpInTime2";
            this.DtpInTime2.Size = new System.Drawing.Size(165, 21);
            this.DtpInTime2.TabIndex = 93;
            this.DtpInTime2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexTextBox1
            // 
            this.flexTextBox1.BindEvents = null;
            this.flexTextBox1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.flexTextBox1.Location = new System.Drawing.Point(81, 40);
            this.flexTextBox1.Name = "flexTextBox1";
            this.flexTextBox1.Required = false;
            this.flexTextBox1.Size = new System.Drawing.Size(164, 21);
            this.flexTextBox1.TabIndex = 98;
            this.flexTextBox1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel9
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel9.Appearance = appearance12;
            this.flexLabel9.AutoSize = true;
            this.flexLabel9.BindEvents = null;

            this.flexLabel9.Location = new System.Drawing.Point(12, 42);
            this.flexLabel9.Name = "flexLabel9";
            this.flexLabel9.Size = new System.Drawing.Size(54, 16);
            this.flexLabel9.TabIndex = 97;
            this.flexLabel9.Text = "门店名称";
            // 
            // flexButton1
            // 
            this.flexButton1.BindEvents = null;

            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            this.flexButton1.Appearance = appearance17;
            this.flexButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.flexButton1.Location = new System.Drawing.Point(312, 40);
            this.flexButton1.Name = "flexButton1";
            this.flexButton1.ShowFocusRect = false;
            this.flexButton1.Size = new System.Drawing.Size(75, 23);
            this.flexButton1.TabIndex = 99;
            this.flexButton1.Text = "查  询";
            this.flexButton1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.flexButton1.Click += new System.EventHandler(this.flexButton1_Click);
            // 
            // ReportDisplayShopRegisterQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 565);
            this.Name = "ReportDisplayShopRegisterQuery";
            this.Text = "经销商门店签订查询";
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpInTime1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpInTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FlexGUI.Controls.ReferenceQueryTextBox referenceQueryTextBox2;
        private FlexGUI.Controls.FlexLabel flexLabel14;
        private FlexGUI.Controls.FlexLabel flexLabel2;
        private FlexGUI.Controls.FlexDateTimePicker DtpInTime1;
        private FlexGUI.Controls.FlexLabel flexLabel7;
        private FlexGUI.Controls.FlexDateTimePicker DtpInTime2;
        private FlexGUI.Controls.FlexTextBox flexTextBox1;
        private FlexGUI.Controls.FlexLabel flexLabel9;
        private FlexGUI.Controls.FlexButton flexButton1;
    }
}

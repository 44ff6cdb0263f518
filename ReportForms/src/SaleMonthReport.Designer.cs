namespace Report.Forms
{
    partial class SaleMonthReport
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleMonthReport));
            this.BtnCalReport = new FlexGUI.Controls.FlexButton();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.NudYear = new FlexGUI.Controls.FlexNumericUpDown();
            this.NudMonth = new FlexGUI.Controls.FlexNumericUpDown();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看销售订单 = new System.Windows.Forms.ToolStripMenuItem();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudMonth)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.NudMonth);
            this.flexPanel1.ClientArea.Controls.Add(this.NudYear);
            this.flexPanel1.ClientArea.Controls.Add(this.BtnCalReport);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel3);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel2);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel1);
            this.flexPanel1.Size = new System.Drawing.Size(852, 68);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(852, 435);
            this.grid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(grid_DoubleClickRow);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(852, 507);
            this.splitContainer1.SplitterDistance = 68;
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
            // BtnCalReport
            // 
            this.BtnCalReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            this.BtnCalReport.Appearance = appearance49;
            this.BtnCalReport.BindEvents = null;
            this.BtnCalReport.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnCalReport.Location = new System.Drawing.Point(291, 23);
            this.BtnCalReport.Name = "BtnCalReport";
            this.BtnCalReport.ShowFocusRect = false;
            this.BtnCalReport.Size = new System.Drawing.Size(75, 23);
            this.BtnCalReport.TabIndex = 13;
            this.BtnCalReport.Text = "统  计";
            this.BtnCalReport.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCalReport.Click += new System.EventHandler(this.BtnCalReport_Click);
            // 
            // flexLabel3
            // 
            appearance51.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance51;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(265, 28);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(17, 16);
            this.flexLabel3.TabIndex = 11;
            this.flexLabel3.Text = "月";
            // 
            // flexLabel2
            // 
            appearance52.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance52;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(167, 28);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(17, 16);
            this.flexLabel2.TabIndex = 10;
            this.flexLabel2.Text = "年";
            // 
            // flexLabel1
            // 
            appearance50.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance50;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(14, 28);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(72, 16);
            this.flexLabel1.TabIndex = 8;
            this.flexLabel1.Text = "请输入年月:";
            // 
            // NudYear
            // 
            this.NudYear.BindEvents = null;
            this.NudYear.Location = new System.Drawing.Point(95, 25);
            this.NudYear.Maximum = new decimal(new int[] {
            2050,
            0,
            0,
            0});
            this.NudYear.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.NudYear.Name = "NudYear";
            this.NudYear.Size = new System.Drawing.Size(65, 21);
            this.NudYear.TabIndex = 18;
            this.NudYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NudYear.Value = new decimal(new int[] {
            2011,
            0,
            0,
            0});
            // 
            // NudMonth
            // 
            this.NudMonth.BindEvents = null;
            this.NudMonth.Location = new System.Drawing.Point(193, 25);
            this.NudMonth.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.NudMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NudMonth.Name = "NudMonth";
            this.NudMonth.Size = new System.Drawing.Size(65, 21);
            this.NudMonth.TabIndex = 19;
            this.NudMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NudMonth.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看销售订单});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(167, 26);
            // 
            // 查看销售订单
            // 
            this.查看销售订单.Name = "查看销售订单";
            this.查看销售订单.Size = new System.Drawing.Size(166, 22);
            this.查看销售订单.Text = "查看销售订单明细";
            this.查看销售订单.Click += new System.EventHandler(this.查看销售订单_Click);
            // 
            // SaleMonthReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 536);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SaleMonthReport";
            this.Text = "销售月报";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudMonth)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

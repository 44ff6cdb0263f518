namespace StorageManage.Forms
{
    partial class MonthSettleForm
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
        /// 
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageManage.Forms.MonthSettleForm));
            this.LblMont = new FlexGUI.Controls.FlexLabel();
            this.NudMonth = new FlexGUI.Controls.FlexNumericUpDown();
            this.LblYear = new FlexGUI.Controls.FlexLabel();
            this.NudYear = new FlexGUI.Controls.FlexNumericUpDown();
            this.BtnSearch = new FlexGUI.Controls.FlexButton();
            this.LblMonth = new FlexGUI.Controls.FlexLabel();
            this.CboStorage = new FlexGUI.Controls.FlexComboBox();
            this.LblStorage = new FlexGUI.Controls.FlexLabel();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboStorage)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.LblMont);
            this.flexPanel1.ClientArea.Controls.Add(this.NudMonth);
            this.flexPanel1.ClientArea.Controls.Add(this.LblYear);
            this.flexPanel1.ClientArea.Controls.Add(this.NudYear);
            this.flexPanel1.ClientArea.Controls.Add(this.BtnSearch);
            this.flexPanel1.ClientArea.Controls.Add(this.LblMonth);
            this.flexPanel1.ClientArea.Controls.Add(this.CboStorage);
            this.flexPanel1.ClientArea.Controls.Add(this.LblStorage);
            this.flexPanel1.Size = new System.Drawing.Size(714, 64);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(714, 468);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(714, 536);
            this.splitContainer1.SplitterDistance = 64;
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
            // LblMont
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.LblMont.Appearance = appearance5;
            this.LblMont.AutoSize = true;
            this.LblMont.BindEvents = null;
            this.LblMont.Location = new System.Drawing.Point(443, 26);
            this.LblMont.Name = "LblMont";
            this.LblMont.Size = new System.Drawing.Size(17, 16);
            this.LblMont.TabIndex = 266;
            this.LblMont.Text = "月";
            // 
            // NudMonth
            // 
            this.NudMonth.BindEvents = null;
            this.NudMonth.Location = new System.Drawing.Point(384, 21);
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
            this.NudMonth.Size = new System.Drawing.Size(53, 21);
            this.NudMonth.TabIndex = 265;
            this.NudMonth.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // LblYear
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.LblYear.Appearance = appearance6;
            this.LblYear.AutoSize = true;
            this.LblYear.BindEvents = null;
            this.LblYear.Location = new System.Drawing.Point(363, 26);
            this.LblYear.Name = "LblYear";
            this.LblYear.Size = new System.Drawing.Size(17, 16);
            this.LblYear.TabIndex = 264;
            this.LblYear.Text = "年";
            // 
            // NudYear
            // 
            this.NudYear.BindEvents = null;
            this.NudYear.Location = new System.Drawing.Point(278, 21);
            this.NudYear.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.NudYear.Minimum = new decimal(new int[] {
            2011,
            0,
            0,
            0});
            this.NudYear.Name = "NudYear";
            this.NudYear.Size = new System.Drawing.Size(79, 21);
            this.NudYear.TabIndex = 263;
            this.NudYear.Value = new decimal(new int[] {
            2011,
            0,
            0,
            0});
            // 
            // BtnSearch
            // 
            this.BtnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.BtnSearch.Appearance = appearance15;
            this.BtnSearch.BindEvents = null;
            this.BtnSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.BtnSearch.Location = new System.Drawing.Point(510, 19);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.ShowFocusRect = false;
            this.BtnSearch.Size = new System.Drawing.Size(75, 23);
            this.BtnSearch.TabIndex = 262;
            this.BtnSearch.Text = "查  询";
            this.BtnSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // LblMonth
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.LblMonth.Appearance = appearance16;
            this.LblMonth.AutoSize = true;
            this.LblMonth.BindEvents = null;
            this.LblMonth.Location = new System.Drawing.Point(219, 26);
            this.LblMonth.Name = "LblMonth";
            this.LblMonth.Size = new System.Drawing.Size(54, 16);
            this.LblMonth.TabIndex = 261;
            this.LblMonth.Text = "月  份：";
            // 
            // CboStorage
            // 
            this.CboStorage.BindEvents = null;
            this.CboStorage.DisplayMember = "Text";
            this.CboStorage.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.CboStorage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CboStorage.Location = new System.Drawing.Point(76, 21);
            this.CboStorage.Name = "CboStorage";
            this.CboStorage.Size = new System.Drawing.Size(123, 21);
            this.CboStorage.TabIndex = 259;
            this.CboStorage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.CboStorage.ValueChanged += new System.EventHandler(this.CboStorage_ValueChanged);
            // 
            // LblStorage
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.LblStorage.Appearance = appearance17;
            this.LblStorage.AutoSize = true;
            this.LblStorage.BindEvents = null;
            this.LblStorage.Location = new System.Drawing.Point(14, 26);
            this.LblStorage.Name = "LblStorage";
            this.LblStorage.Size = new System.Drawing.Size(66, 16);
            this.LblStorage.TabIndex = 260;
            this.LblStorage.Text = "月结仓库：";
            // 
            // MonthSettleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 565);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MonthSettleForm";
            this.Text = "库存月结";
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboStorage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FlexGUI.Controls.FlexLabel LblMont;
        private FlexGUI.Controls.FlexNumericUpDown NudMonth;
        private FlexGUI.Controls.FlexLabel LblYear;
        private FlexGUI.Controls.FlexNumericUpDown NudYear;
        private FlexGUI.Controls.FlexButton BtnSearch;
        private FlexGUI.Controls.FlexLabel LblMonth;
        private FlexGUI.Controls.FlexComboBox CboStorage;
        private FlexGUI.Controls.FlexLabel LblStorage;
    }
}

namespace BaseInfo.Forms.SubForms
{
    partial class CompanyImport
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompanyImport));
            this.LblInportCom = new FlexGUI.Controls.FlexLabel();
            this.CboComType = new FlexGUI.Controls.FlexComboBox();
            this.flexPanel1 = new FlexGUI.Controls.FlexPanel();
            this.flexPanel2 = new FlexGUI.Controls.FlexPanel();
            this.ckSelectAll = new FlexGUI.Controls.FlexCheckBox();
            this.dgvInportCom = new FlexGUI.Controls.FlexDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.CboComType)).BeginInit();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            this.flexPanel2.ClientArea.SuspendLayout();
            this.flexPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInportCom)).BeginInit();
            this.SuspendLayout();
            // 
            // LblInportCom
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.LblInportCom.Appearance = appearance1;
            this.LblInportCom.AutoSize = true;
            this.LblInportCom.BindEvents = null;
            this.LblInportCom.Location = new System.Drawing.Point(14, 6);
            this.LblInportCom.Name = "LblInportCom";
            this.LblInportCom.Size = new System.Drawing.Size(128, 16);
            this.LblInportCom.TabIndex = 20;
            this.LblInportCom.Text = "导入的往来单位类别：";
            // 
            // CboComType
            // 
            this.CboComType.BindEvents = null;
            this.CboComType.DisplayMember = "Text";
            this.CboComType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.CboComType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "供应商";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "客户";
            this.CboComType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.CboComType.Location = new System.Drawing.Point(153, 4);
            this.CboComType.Name = "CboComType";
            this.CboComType.Size = new System.Drawing.Size(129, 21);
            this.CboComType.TabIndex = 21;
            this.CboComType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexPanel1
            // 
            this.flexPanel1.BindEvents = null;
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.LblInportCom);
            this.flexPanel1.ClientArea.Controls.Add(this.CboComType);
            this.flexPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flexPanel1.Location = new System.Drawing.Point(0, 54);
            this.flexPanel1.Name = "flexPanel1";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.flexPanel1.ScrollBarLook = scrollBarLook1;
            this.flexPanel1.Size = new System.Drawing.Size(1014, 45);
            this.flexPanel1.TabIndex = 23;
            // 
            // flexPanel2
            // 
            this.flexPanel2.BindEvents = null;
            // 
            // flexPanel2.ClientArea
            // 
            this.flexPanel2.ClientArea.Controls.Add(this.ckSelectAll);
            this.flexPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flexPanel2.Location = new System.Drawing.Point(0, 495);
            this.flexPanel2.Name = "flexPanel2";
            scrollBarLook2.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.flexPanel2.ScrollBarLook = scrollBarLook2;
            this.flexPanel2.Size = new System.Drawing.Size(1014, 30);
            this.flexPanel2.TabIndex = 24;
            // 
            // ckSelectAll
            // 
            this.ckSelectAll.BindEvents = null;
            this.ckSelectAll.Location = new System.Drawing.Point(12, 3);
            this.ckSelectAll.Name = "ckSelectAll";
            this.ckSelectAll.Size = new System.Drawing.Size(49, 20);
            this.ckSelectAll.TabIndex = 0;
            this.ckSelectAll.Text = "全选";
            this.ckSelectAll.CheckedChanged += new System.EventHandler(this.ckSelectAll_CheckedChanged);
            // 
            // dgvInportCom
            // 
            this.dgvInportCom.BindEvents = null;
            this.dgvInportCom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInportCom.Location = new System.Drawing.Point(0, 99);
            this.dgvInportCom.Name = "dgvInportCom";
            this.dgvInportCom.Size = new System.Drawing.Size(1014, 396);
            this.dgvInportCom.TabIndex = 25;
            this.dgvInportCom.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgvInportCom_CellChange);
            // 
            // CompanyImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 562);
            this.Controls.Add(this.dgvInportCom);
            this.Controls.Add(this.flexPanel2);
            this.Controls.Add(this.flexPanel1);
            this.FormImage = global::BaseInfo.Properties.Resources.往来单位1;
            this.FormTitle = "同步导入往来单位";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CompanyImport";
            this.Text = "同步导入往来单位";
            this.Controls.SetChildIndex(this.flexPanel1, 0);
            this.Controls.SetChildIndex(this.flexPanel2, 0);
            this.Controls.SetChildIndex(this.dgvInportCom, 0);
            ((System.ComponentModel.ISupportInitialize)(this.CboComType)).EndInit();
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            this.flexPanel2.ClientArea.ResumeLayout(false);
            this.flexPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInportCom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FlexGUI.Controls.FlexLabel LblInportCom;
        private FlexGUI.Controls.FlexComboBox CboComType;
        private FlexGUI.Controls.FlexPanel flexPanel1;
        private FlexGUI.Controls.FlexPanel flexPanel2;
        private FlexGUI.Controls.FlexCheckBox ckSelectAll;
        protected FlexGUI.Controls.FlexDataGridView dgvInportCom;
    }
}

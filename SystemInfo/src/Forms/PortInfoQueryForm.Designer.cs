namespace SystemInfo.Forms
{
    partial class PortInfoQueryForm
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance flexLabel2_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance flexLabel5_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance BtnQuery_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance flexLabel6_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortInfoQueryForm));
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.DtpBeginTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.DtpEndTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexLabel5 = new FlexGUI.Controls.FlexLabel();
            this.BtnQuery = new FlexGUI.Controls.FlexButton();
            this.flexLabel6 = new FlexGUI.Controls.FlexLabel();
            this.CobTiHuoStatus = new FlexGUI.Controls.FlexComboBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.EditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpBeginTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobTiHuoStatus)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.CobTiHuoStatus);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel6);
            this.flexPanel1.ClientArea.Controls.Add(this.BtnQuery);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpEndTime);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpBeginTime);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel2);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel5);
            this.flexPanel1.Size = new System.Drawing.Size(855, 72);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(855, 297);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(855, 373);
            this.splitContainer1.SplitterDistance = 72;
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
            // flexLabel2
            // 
            flexLabel2_Appearance.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = flexLabel2_Appearance;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(41, 30);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(66, 16);
            this.flexLabel2.TabIndex = 1;
            this.flexLabel2.Text = "到港日期：";
            // 
            // DtpBeginTime
            // 
            this.DtpBeginTime.BindEvents = null;
            this.DtpBeginTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.DtpBeginTime.Location = new System.Drawing.Point(105, 26);
            this.DtpBeginTime.Name = "DtpBeginTime";
            this.DtpBeginTime.Size = new System.Drawing.Size(140, 21);
            this.DtpBeginTime.TabIndex = 5;
            this.DtpBeginTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DtpEndTime
            // 
            this.DtpEndTime.BindEvents = null;
            this.DtpEndTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.DtpEndTime.Location = new System.Drawing.Point(274, 26);
            this.DtpEndTime.Name = "DtpEndTime";
            this.DtpEndTime.Size = new System.Drawing.Size(140, 21);
            this.DtpEndTime.TabIndex = 6;
            this.DtpEndTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel5
            // 
            flexLabel5_Appearance.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel5.Appearance = flexLabel5_Appearance;
            this.flexLabel5.AutoSize = true;
            this.flexLabel5.BindEvents = null;
            this.flexLabel5.Location = new System.Drawing.Point(251, 33);
            this.flexLabel5.Name = "flexLabel5";
            this.flexLabel5.Size = new System.Drawing.Size(17, 16);
            this.flexLabel5.TabIndex = 7;
            this.flexLabel5.Text = "－";
            // 
            // BtnQuery
            // 
            BtnQuery_Appearance.BorderColor = System.Drawing.Color.Silver;
            this.BtnQuery.Appearance = BtnQuery_Appearance;
            this.BtnQuery.BindEvents = null;
            this.BtnQuery.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.BtnQuery.Location = new System.Drawing.Point(665, 23);
            this.BtnQuery.Name = "BtnQuery";
            this.BtnQuery.ShowFocusRect = false;
            this.BtnQuery.Size = new System.Drawing.Size(91, 23);
            this.BtnQuery.TabIndex = 10;
            this.BtnQuery.Text = "查    询";
            this.BtnQuery.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnQuery.Click += new System.EventHandler(this.BtnQuery_Click);
            // 
            // flexLabel6
            // 
            flexLabel6_Appearance.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel6.Appearance = flexLabel6_Appearance;
            this.flexLabel6.AutoSize = true;
            this.flexLabel6.BindEvents = null;
            this.flexLabel6.Location = new System.Drawing.Point(439, 30);
            this.flexLabel6.Name = "flexLabel6";
            this.flexLabel6.Size = new System.Drawing.Size(66, 16);
            this.flexLabel6.TabIndex = 11;
            this.flexLabel6.Text = "收货状态：";
            // 
            // CobTiHuoStatus
            // 
            this.CobTiHuoStatus.BindEvents = null;
            this.CobTiHuoStatus.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "全部";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "增加";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "修改";
            valueListItem4.DataValue = "ValueListItem3";
            valueListItem4.DisplayText = "删除";
            valueListItem5.DataValue = "ValueListItem4";
            valueListItem5.DisplayText = "审核";
            valueListItem6.DataValue = "ValueListItem5";
            valueListItem6.DisplayText = "撤消审核";
            valueListItem7.DataValue = "ValueListItem6";
            valueListItem7.DisplayText = "初始化";
            this.CobTiHuoStatus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.CobTiHuoStatus.Location = new System.Drawing.Point(495, 25);
            this.CobTiHuoStatus.Name = "CobTiHuoStatus";
            this.CobTiHuoStatus.Size = new System.Drawing.Size(140, 21);
            this.CobTiHuoStatus.TabIndex = 12;
            this.CobTiHuoStatus.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditMenu});
            this.contextMenuStrip1.Name = "contextMenuStrip2";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // EditMenu
            // 
            this.EditMenu.Name = "EditMenu";
            this.EditMenu.Size = new System.Drawing.Size(100, 22);
            this.EditMenu.Text = "编辑";
            this.EditMenu.Click += new System.EventHandler(this.ShowDetail_Click);
            // 
            // PortInfoQueryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(855, 402);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PortInfoQueryForm";
            this.Text = "海运物流信息";
            this.Load += new System.EventHandler(this.PortInfoQueryForm_Load);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpBeginTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobTiHuoStatus)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private FlexGUI.Controls.FlexLabel flexLabel2;
        private FlexGUI.Controls.FlexDateTimePicker DtpEndTime;
        private FlexGUI.Controls.FlexDateTimePicker DtpBeginTime;
        private FlexGUI.Controls.FlexLabel flexLabel5;
        private FlexGUI.Controls.FlexButton BtnQuery;
        private FlexGUI.Controls.FlexComboBox CobTiHuoStatus;
        private FlexGUI.Controls.FlexLabel flexLabel6;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem EditMenu;
    }
}

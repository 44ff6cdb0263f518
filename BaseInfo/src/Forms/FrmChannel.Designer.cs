namespace BaseInfo.Forms
{
    partial class FrmChannel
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChannel));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flexTreeView1 = new FlexGUI.Controls.FlexTreeView();
            this.dgvChannelInfos = new FlexGUI.Controls.FlexDataGridView();
            this.ultraGridPrintDocument1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
            this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexTreeView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannelInfos)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flexTreeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvChannelInfos);
            this.splitContainer1.Size = new System.Drawing.Size(539, 402);
            this.splitContainer1.SplitterDistance = 208;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 0;
            // 
            // flexTreeView1
            // 
            this.flexTreeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flexTreeView1.BindEvents = null;
            this.flexTreeView1.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.flexTreeView1.HideSelection = false;
            this.flexTreeView1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.flexTreeView1.Location = new System.Drawing.Point(0, 0);
            this.flexTreeView1.Name = "flexTreeView1";
            this.flexTreeView1.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.flexTreeView1.ScrollBarLook = scrollBarLook1;
            this.flexTreeView1.Size = new System.Drawing.Size(207, 402);
            this.flexTreeView1.TabIndex = 1;
            this.flexTreeView1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.flexTreeView1.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.flexTreeView1_AfterSelect);
            this.flexTreeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flexTreeView1_MouseClick);
            // 
            // dgvChannelInfos
            // 
            this.dgvChannelInfos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvChannelInfos.BindEvents = null;
            this.dgvChannelInfos.DefaultFields = null;
            this.dgvChannelInfos.Location = new System.Drawing.Point(3, 4);
            this.dgvChannelInfos.Name = "dgvChannelInfos";
            this.dgvChannelInfos.Size = new System.Drawing.Size(323, 395);
            this.dgvChannelInfos.TabIndex = 0;
            this.dgvChannelInfos.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.dgvGoods_DoubleClickCell);
            this.dgvChannelInfos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvGoods_KeyDown);
            this.dgvChannelInfos.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvGoods_MouseDoubleClick);
            this.dgvChannelInfos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvGoods_MouseDown);
            // 
            // ultraGridPrintDocument1
            // 
            this.ultraGridPrintDocument1.Grid = this.dgvChannelInfos;
            // 
            // ultraPrintPreviewDialog1
            // 
            this.ultraPrintPreviewDialog1.Document = this.ultraGridPrintDocument1;
            this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
            this.ultraPrintPreviewDialog1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            // 
            // FrmChannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 402);
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmChannel";
            this.Text = "渠道选择";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexTreeView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannelInfos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument1;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        public FlexGUI.Controls.FlexDataGridView dgvChannelInfos;
        private FlexGUI.Controls.FlexTreeView flexTreeView1;
    }
}

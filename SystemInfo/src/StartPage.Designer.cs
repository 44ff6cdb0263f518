namespace SystemInfo
{
    partial class StartPage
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
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook3 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook4 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook5 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartPage));
            this.flexPanel1 = new FlexGUI.Controls.FlexPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.labLastLoginDate = new FlexGUI.Controls.FlexLabel();
            this.txtQuery = new FlexGUI.Controls.FlexTextBox();
            this.flexExplorerBar1 = new FlexGUI.Controls.FlexExplorerBar();
            this.flexTilePanel1 = new FlexGUI.Controls.FlexTilePanel();
            this.ultraTile1 = new Infragistics.Win.Misc.UltraTile();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlNews = new FlexGUI.Controls.FlexPanel();
            this.pnlAddNew = new System.Windows.Forms.Panel();
            this.llbAddNew = new FlexGUI.Controls.FlexLinkLabel();
            this.ckEdit = new FlexGUI.Controls.FlexCheckBox();
            this.ultraTile2 = new Infragistics.Win.Misc.UltraTile();
            this.MessageTxt = new FlexGUI.Controls.FlexRichTextBox();
            this.ultraTile3 = new Infragistics.Win.Misc.UltraTile();
            this.PortInfoPanel = new FlexGUI.Controls.FlexPanel();
            this.PortLinkPanel = new FlexGUI.Controls.FlexPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flexLinkLabel1 = new FlexGUI.Controls.FlexLinkLabel();
            this.flexPictureBox1 = new FlexGUI.Controls.FlexPictureBox();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexExplorerBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTilePanel1)).BeginInit();
            this.flexTilePanel1.SuspendLayout();
            this.ultraTile1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlNews.SuspendLayout();
            this.pnlAddNew.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckEdit)).BeginInit();
            this.ultraTile2.SuspendLayout();
            this.ultraTile3.SuspendLayout();
            this.PortInfoPanel.ClientArea.SuspendLayout();
            this.PortInfoPanel.SuspendLayout();
            this.PortLinkPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexPanel1
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            appearance1.BackColor2 = System.Drawing.Color.LightSteelBlue;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.flexPanel1.Appearance = appearance1;
            this.flexPanel1.BindEvents = null;
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.flowLayoutPanel3);
            this.flexPanel1.ClientArea.Controls.Add(this.txtQuery);
            this.flexPanel1.ClientArea.Controls.Add(this.flexExplorerBar1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexTilePanel1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexPictureBox1);
            this.flexPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexPanel1.Location = new System.Drawing.Point(0, 0);
            this.flexPanel1.Name = "flexPanel1";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.flexPanel1.ScrollBarLook = scrollBarLook1;
            this.flexPanel1.Size = new System.Drawing.Size(938, 457);
            this.flexPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel3.Controls.Add(this.labLastLoginDate);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 434);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(938, 23);
            this.flowLayoutPanel3.TabIndex = 7;
            // 
            // labLastLoginDate
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.labLastLoginDate.Appearance = appearance2;
            this.labLastLoginDate.AutoSize = true;
            this.labLastLoginDate.BindEvents = null;
            this.labLastLoginDate.Location = new System.Drawing.Point(935, 3);
            this.labLastLoginDate.Name = "labLastLoginDate";
            this.labLastLoginDate.Size = new System.Drawing.Size(0, 0);
            this.labLastLoginDate.TabIndex = 4;
            // 
            // txtQuery
            // 
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.txtQuery.Appearance = appearance3;
            this.txtQuery.BindEvents = null;
            this.txtQuery.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.txtQuery.Location = new System.Drawing.Point(12, 70);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.NullText = "输入功能快速查找";
            appearance4.ForeColor = System.Drawing.Color.Silver;
            this.txtQuery.NullTextAppearance = appearance4;
            this.txtQuery.Required = false;
            this.txtQuery.Size = new System.Drawing.Size(176, 21);
            this.txtQuery.TabIndex = 6;
            this.txtQuery.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.txtQuery.TextChanged += new System.EventHandler(this.txtQuery_TextChanged);
            // 
            // flexExplorerBar1
            // 
            this.flexExplorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flexExplorerBar1.BindEvents = null;
            ultraExplorerBarGroup1.Text = "最常使用的功能";
            this.flexExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.flexExplorerBar1.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this.flexExplorerBar1.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.flexExplorerBar1.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance5.BackColor2 = System.Drawing.Color.AliceBlue;
            appearance5.FontData.SizeInPoints = 10F;
            this.flexExplorerBar1.GroupSettings.AppearancesLarge.NavigationPaneHeaderAppearance = appearance5;
            appearance6.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance6.BackColor2 = System.Drawing.Color.AliceBlue;
            this.flexExplorerBar1.GroupSettings.AppearancesLarge.SelectedHeaderAppearance = appearance6;
            this.flexExplorerBar1.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.flexExplorerBar1.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            this.flexExplorerBar1.GroupSettings.NavigationAllowHide = Infragistics.Win.DefaultableBoolean.False;
            this.flexExplorerBar1.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.SmallImagesWithText;
            this.flexExplorerBar1.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.flexExplorerBar1.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.flexExplorerBar1.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.flexExplorerBar1.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.HighlightEntireItem;
            this.flexExplorerBar1.Location = new System.Drawing.Point(12, 97);
            this.flexExplorerBar1.Name = "flexExplorerBar1";
            this.flexExplorerBar1.NavigationOverflowButtonAreaVisible = false;
            scrollBarLook2.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.flexExplorerBar1.ScrollBarLook = scrollBarLook2;
            this.flexExplorerBar1.ShowDefaultContextMenu = false;
            this.flexExplorerBar1.Size = new System.Drawing.Size(176, 321);
            this.flexExplorerBar1.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.flexExplorerBar1.TabIndex = 5;
            this.flexExplorerBar1.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            // 
            // flexTilePanel1
            // 
            this.flexTilePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.flexTilePanel1.Appearance = appearance7;
            this.flexTilePanel1.BindEvents = null;
            this.flexTilePanel1.LargeTileOrientation = Infragistics.Win.Misc.TileOrientation.Vertical;
            this.flexTilePanel1.Location = new System.Drawing.Point(194, 63);
            this.flexTilePanel1.Name = "flexTilePanel1";
            this.flexTilePanel1.NormalModeDimensions = new System.Drawing.Size(2, 2);
            this.flexTilePanel1.Size = new System.Drawing.Size(732, 365);
            this.flexTilePanel1.TabIndex = 4;
            this.flexTilePanel1.Tiles.Add(this.ultraTile1);
            this.flexTilePanel1.Tiles.Add(this.ultraTile2);
            this.flexTilePanel1.Tiles.Add(this.ultraTile3);
            appearance8.BackColor = System.Drawing.Color.White;
            this.flexTilePanel1.TileSettings.Appearance = appearance8;
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColor2 = System.Drawing.SystemColors.GradientActiveCaption;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.ForeColor = System.Drawing.Color.MidnightBlue;
            appearance9.TextVAlignAsString = "Middle";
            this.flexTilePanel1.TileSettings.HeaderAppearance = appearance9;
            this.flexTilePanel1.TileSettings.HeaderExtent = 18;
            this.flexTilePanel1.TileSettings.ShowStateChangeButton = Infragistics.Win.DefaultableBoolean.False;
            this.flexTilePanel1.TileSettings.ShowTileShadow = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTile1
            // 
            this.ultraTile1.Caption = "&gt; 新闻公告";
            this.ultraTile1.Control = this.panel1;
            this.ultraTile1.Controls.Add(this.panel1);
            this.ultraTile1.Name = "ultraTile1";
            this.ultraTile1.PositionInNormalMode = new System.Drawing.Point(1, 0);
            this.ultraTile1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlNews);
            this.panel1.Controls.Add(this.pnlAddNew);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(351, 149);
            this.panel1.TabIndex = 0;
            // 
            // pnlNews
            // 
            this.pnlNews.AutoScroll = true;
            this.pnlNews.BindEvents = null;
            this.pnlNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNews.Location = new System.Drawing.Point(0, 0);
            this.pnlNews.Name = "pnlNews";
            scrollBarLook3.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.pnlNews.ScrollBarLook = scrollBarLook3;
            this.pnlNews.Size = new System.Drawing.Size(351, 128);
            this.pnlNews.TabIndex = 1;
            // 
            // pnlAddNew
            // 
            this.pnlAddNew.Controls.Add(this.llbAddNew);
            this.pnlAddNew.Controls.Add(this.ckEdit);
            this.pnlAddNew.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAddNew.Location = new System.Drawing.Point(0, 128);
            this.pnlAddNew.Name = "pnlAddNew";
            this.pnlAddNew.Size = new System.Drawing.Size(351, 21);
            this.pnlAddNew.TabIndex = 0;
            // 
            // llbAddNew
            // 
            this.llbAddNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llbAddNew.AutoSize = true;
            this.llbAddNew.BindEvents = null;
            this.llbAddNew.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.llbAddNew.Location = new System.Drawing.Point(278, 4);
            this.llbAddNew.Name = "llbAddNew";
            this.llbAddNew.Size = new System.Drawing.Size(65, 12);
            this.llbAddNew.TabIndex = 0;
            this.llbAddNew.TabStop = true;
            this.llbAddNew.Text = "添加新公告";
            this.llbAddNew.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbAddNew_LinkClicked);
            // 
            // ckEdit
            // 
            this.ckEdit.BindEvents = null;
            this.ckEdit.Location = new System.Drawing.Point(3, 0);
            this.ckEdit.Name = "ckEdit";
            this.ckEdit.Size = new System.Drawing.Size(75, 20);
            this.ckEdit.TabIndex = 1;
            this.ckEdit.Text = "编辑公告";
            this.ckEdit.CheckedChanged += new System.EventHandler(this.ckEdit_CheckedChanged);
            // 
            // ultraTile2
            // 
            this.ultraTile2.Caption = "&gt; 提醒信息";
            this.ultraTile2.Control = this.MessageTxt;
            this.ultraTile2.Controls.Add(this.MessageTxt);
            this.ultraTile2.Name = "ultraTile2";
            this.ultraTile2.PositionInNormalMode = new System.Drawing.Point(0, 0);
            this.ultraTile2.TabIndex = 1;
            // 
            // MessageTxt
            // 
            this.MessageTxt.BindEvents = null;
            this.MessageTxt.Location = new System.Drawing.Point(0, 18);
            this.MessageTxt.Name = "MessageTxt";
            this.MessageTxt.Size = new System.Drawing.Size(351, 149);
            this.MessageTxt.TabIndex = 0;
            this.MessageTxt.Text = "";
            // 
            // ultraTile3
            // 
            this.ultraTile3.Caption = "&gt; 海运物流信息";
            this.ultraTile3.Control = this.PortInfoPanel;
            this.ultraTile3.Controls.Add(this.PortInfoPanel);
            this.ultraTile3.Name = "ultraTile3";
            this.ultraTile3.PositionInNormalMode = new System.Drawing.Point(0, 1);
            this.ultraTile3.TabIndex = 2;
            // 
            // PortInfoPanel
            // 
            this.PortInfoPanel.BindEvents = null;
            // 
            // PortInfoPanel.ClientArea
            // 
            this.PortInfoPanel.ClientArea.Controls.Add(this.PortLinkPanel);
            this.PortInfoPanel.ClientArea.Controls.Add(this.panel2);
            this.PortInfoPanel.Location = new System.Drawing.Point(0, 18);
            this.PortInfoPanel.Name = "PortInfoPanel";
            scrollBarLook4.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.PortInfoPanel.ScrollBarLook = scrollBarLook4;
            this.PortInfoPanel.Size = new System.Drawing.Size(351, 149);
            this.PortInfoPanel.TabIndex = 0;
            // 
            // PortLinkPanel
            // 
            this.PortLinkPanel.BindEvents = null;
            this.PortLinkPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PortLinkPanel.Location = new System.Drawing.Point(0, 0);
            this.PortLinkPanel.Name = "PortLinkPanel";
            scrollBarLook5.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.PortLinkPanel.ScrollBarLook = scrollBarLook5;
            this.PortLinkPanel.Size = new System.Drawing.Size(351, 128);
            this.PortLinkPanel.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.flexLinkLabel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 128);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(351, 21);
            this.panel2.TabIndex = 1;
            // 
            // flexLinkLabel1
            // 
            this.flexLinkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flexLinkLabel1.AutoSize = true;
            this.flexLinkLabel1.BindEvents = null;
            this.flexLinkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.flexLinkLabel1.Location = new System.Drawing.Point(278, 4);
            this.flexLinkLabel1.Name = "flexLinkLabel1";
            this.flexLinkLabel1.Size = new System.Drawing.Size(65, 12);
            this.flexLinkLabel1.TabIndex = 0;
            this.flexLinkLabel1.TabStop = true;
            this.flexLinkLabel1.Text = "查看更多>>";
            this.flexLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.flexLinkLabel1_LinkClicked);
            // 
            // flexPictureBox1
            // 
            this.flexPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.flexPictureBox1.BindEvents = null;
            this.flexPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.flexPictureBox1.Image = resources.GetObject("flexPictureBox1.Image");
            this.flexPictureBox1.Location = new System.Drawing.Point(12, 12);
            this.flexPictureBox1.Name = "flexPictureBox1";
            this.flexPictureBox1.Size = new System.Drawing.Size(176, 52);
            this.flexPictureBox1.TabIndex = 0;
            this.flexPictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flexPictureBox1_MouseClick);
            // 
            // StartPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 457);
            this.Controls.Add(this.flexPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StartPage";
            this.Text = "导航页";
            this.Load += new System.EventHandler(this.StartPage_Load_1);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexExplorerBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTilePanel1)).EndInit();
            this.flexTilePanel1.ResumeLayout(false);
            this.ultraTile1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlNews.ResumeLayout(false);
            this.pnlAddNew.ResumeLayout(false);
            this.pnlAddNew.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckEdit)).EndInit();
            this.ultraTile2.ResumeLayout(false);
            this.ultraTile3.ResumeLayout(false);
            this.PortInfoPanel.ClientArea.ResumeLayout(false);
            this.PortInfoPanel.ResumeLayout(false);
            this.PortLinkPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private FlexGUI.Controls.FlexPanel flexPanel1;
        private FlexGUI.Controls.FlexPictureBox flexPictureBox1;
        private FlexGUI.Controls.FlexTilePanel flexTilePanel1;
        private FlexGUI.Controls.FlexExplorerBar flexExplorerBar1;
        private FlexGUI.Controls.FlexTextBox txtQuery;
        private Infragistics.Win.Misc.UltraTile ultraTile1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private FlexGUI.Controls.FlexLabel labLastLoginDate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlAddNew;
        private FlexGUI.Controls.FlexLinkLabel llbAddNew;
        private FlexGUI.Controls.FlexPanel pnlNews;
        private FlexGUI.Controls.FlexCheckBox ckEdit;
        private Infragistics.Win.Misc.UltraTile ultraTile2;
        private FlexGUI.Controls.FlexRichTextBox MessageTxt;
        private Infragistics.Win.Misc.UltraTile ultraTile3;
        private FlexGUI.Controls.FlexPanel PortInfoPanel;
        private System.Windows.Forms.Panel panel2;
        private FlexGUI.Controls.FlexLinkLabel flexLinkLabel1;
        private FlexGUI.Controls.FlexPanel PortLinkPanel;
    }
}

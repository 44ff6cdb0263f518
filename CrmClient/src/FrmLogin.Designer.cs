namespace CrmClient
{
    partial class FrmLogin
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook3 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.textPassword = new FlexGUI.Controls.FlexTextBox();
            this.labelX1 = new FlexGUI.Controls.FlexLabel();
            this.labelX2 = new FlexGUI.Controls.FlexLabel();
            this.btnConfirm = new FlexGUI.Controls.FlexButton();
            this.cbUserName = new FlexGUI.Controls.FlexComboBox();
            this.labelErr = new FlexGUI.Controls.FlexLabel();
            this.linkServerSet = new FlexGUI.Controls.FlexLinkLabel();
            this.pictureBox1 = new FlexGUI.Controls.FlexPictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flexPanel3 = new FlexGUI.Controls.FlexPanel();
            this.flexPanel2 = new FlexGUI.Controls.FlexPanel();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.lblver = new FlexGUI.Controls.FlexLabel();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.flexPanel1 = new FlexGUI.Controls.FlexPanel();
            this.flexLinkLabel1 = new FlexGUI.Controls.FlexLinkLabel();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.TxtPassWordSuper = new FlexGUI.Controls.FlexTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textDbUrl = new FlexGUI.Controls.FlexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUserName)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.flexPanel3.ClientArea.SuspendLayout();
            this.flexPanel3.SuspendLayout();
            this.flexPanel2.ClientArea.SuspendLayout();
            this.flexPanel2.SuspendLayout();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPassWordSuper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDbUrl)).BeginInit();
            this.SuspendLayout();
            // 
            // textPassword
            // 
            this.textPassword.BindEvents = null;
            this.textPassword.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.textPassword.Location = new System.Drawing.Point(71, 105);
            this.textPassword.Name = "textPassword";
            this.textPassword.PasswordChar = '*';
            this.textPassword.Required = false;
            this.textPassword.Size = new System.Drawing.Size(189, 21);
            this.textPassword.TabIndex = 7;
            this.textPassword.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // labelX1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Appearance = appearance1;
            this.labelX1.AutoSize = true;
            this.labelX1.BackColorInternal = System.Drawing.Color.Transparent;
            this.labelX1.BindEvents = null;
            this.labelX1.Location = new System.Drawing.Point(15, 81);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 16);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "用户名：";
            // 
            // labelX2
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Appearance = appearance2;
            this.labelX2.AutoSize = true;
            this.labelX2.BackColorInternal = System.Drawing.Color.Transparent;
            this.labelX2.BindEvents = null;
            this.labelX2.Location = new System.Drawing.Point(15, 109);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(54, 16);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "密  码：";
            // 
            // btnConfirm
            // 
            appearance3.BorderColor = System.Drawing.Color.Silver;
            this.btnConfirm.Appearance = appearance3;
            this.btnConfirm.BindEvents = null;
            this.btnConfirm.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btnConfirm.Location = new System.Drawing.Point(267, 76);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.ShowFocusRect = false;
            this.btnConfirm.Size = new System.Drawing.Size(69, 52);
            this.btnConfirm.TabIndex = 8;
            this.btnConfirm.Text = "登录";
            this.btnConfirm.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // cbUserName
            // 
            this.cbUserName.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cbUserName.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            this.cbUserName.BindEvents = null;
            this.cbUserName.DisplayMember = "Text";
            this.cbUserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.cbUserName.Location = new System.Drawing.Point(71, 77);
            this.cbUserName.Name = "cbUserName";
            this.cbUserName.Size = new System.Drawing.Size(189, 21);
            this.cbUserName.TabIndex = 6;
            this.cbUserName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // labelErr
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.labelErr.Appearance = appearance4;
            this.labelErr.AutoSize = true;
            this.labelErr.BackColorInternal = System.Drawing.Color.Transparent;
            this.labelErr.BindEvents = null;
            this.labelErr.ForeColor = System.Drawing.Color.Red;
            this.labelErr.Location = new System.Drawing.Point(71, 3);
            this.labelErr.Name = "labelErr";
            this.labelErr.Size = new System.Drawing.Size(0, 0);
            this.labelErr.TabIndex = 9;
            // 
            // linkServerSet
            // 
            this.linkServerSet.AutoSize = true;
            this.linkServerSet.BackColor = System.Drawing.Color.Transparent;
            this.linkServerSet.BindEvents = null;
            this.linkServerSet.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkServerSet.LinkColor = System.Drawing.Color.DarkBlue;
            this.linkServerSet.Location = new System.Drawing.Point(15, 4);
            this.linkServerSet.Name = "linkServerSet";
            this.linkServerSet.Size = new System.Drawing.Size(53, 12);
            this.linkServerSet.TabIndex = 11;
            this.linkServerSet.TabStop = true;
            this.linkServerSet.Text = "高级设置";
            this.linkServerSet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkServerSet_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AutoSize = true;
            this.pictureBox1.BindEvents = null;
            this.pictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(358, 71);
            this.pictureBox1.TabIndex = 12;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.flexPanel3);
            this.splitContainer1.Panel1.Controls.Add(this.flexPanel2);
            this.splitContainer1.Panel2.Controls.Add(this.flexPanel1);
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer1.Size = new System.Drawing.Size(358, 168);
            this.splitContainer1.SplitterDistance = 82;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 13;
            this.splitContainer1.TabStop = false;
            // 
            // flexPanel3
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(250, 253, 255);
            this.flexPanel3.Appearance = appearance5;
            this.flexPanel3.BindEvents = null;
            this.flexPanel3.ClientArea.Controls.Add(this.pictureBox1);
            this.flexPanel3.ClientArea.Controls.Add(this.btnConfirm);
            this.flexPanel3.ClientArea.Controls.Add(this.cbUserName);
            this.flexPanel3.ClientArea.Controls.Add(this.textPassword);
            this.flexPanel3.ClientArea.Controls.Add(this.labelX2);
            this.flexPanel3.ClientArea.Controls.Add(this.labelX1);
            this.flexPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexPanel3.Location = new System.Drawing.Point(0, 0);
            this.flexPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flexPanel3.Name = "flexPanel3";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.flexPanel3.ScrollBarLook = scrollBarLook1;
            this.flexPanel3.Size = new System.Drawing.Size(358, 146);
            this.flexPanel3.TabIndex = 14;
            // 
            // flexPanel2
            // 
            appearance6.BackColor = System.Drawing.Color.FromArgb(250, 253, 255);
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(234, 234, 234);
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.flexPanel2.Appearance = appearance6;
            this.flexPanel2.BindEvents = null;
            this.flexPanel2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.flexPanel2.ClientArea.Controls.Add(this.flexLabel2);
            this.flexPanel2.ClientArea.Controls.Add(this.lblver);
            this.flexPanel2.ClientArea.Controls.Add(this.flexLabel1);
            this.flexPanel2.ClientArea.Controls.Add(this.linkServerSet);
            this.flexPanel2.ClientArea.Controls.Add(this.labelErr);
            this.flexPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flexPanel2.Location = new System.Drawing.Point(0, 146);
            this.flexPanel2.Name = "flexPanel2";
            scrollBarLook2.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.flexPanel2.ScrollBarLook = scrollBarLook2;
            this.flexPanel2.Size = new System.Drawing.Size(358, 22);
            this.flexPanel2.TabIndex = 13;
            // 
            // flexLabel2
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BackColor2 = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance7;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(81, 4);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(134, 16);
            this.flexLabel2.TabIndex = 13;
            this.flexLabel2.Text = "售后服务:400-000-0000";
            this.flexLabel2.Visible = false;
            // 
            // lblver
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblver.Appearance = appearance8;
            this.lblver.AutoSize = true;
            this.lblver.BindEvents = null;
            this.lblver.Location = new System.Drawing.Point(303, 4);
            this.lblver.Name = "lblver";
            this.lblver.Size = new System.Drawing.Size(48, 14);
            this.lblver.TabIndex = 12;
            this.lblver.Text = "1.0.0.1";
            // 
            // flexLabel1
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance9;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(270, 4);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(35, 16);
            this.flexLabel1.TabIndex = 12;
            this.flexLabel1.Text = "版本:";
            // 
            // flexPanel1
            // 
            appearance10.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(250, 253, 255);
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.flexPanel1.Appearance = appearance10;
            this.flexPanel1.BindEvents = null;
            this.flexPanel1.ClientArea.Controls.Add(this.flexLinkLabel1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel3);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtPassWordSuper);
            this.flexPanel1.ClientArea.Controls.Add(this.label2);
            this.flexPanel1.ClientArea.Controls.Add(this.textDbUrl);
            this.flexPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexPanel1.Location = new System.Drawing.Point(0, 0);
            this.flexPanel1.Name = "flexPanel1";
            scrollBarLook3.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.flexPanel1.ScrollBarLook = scrollBarLook3;
            this.flexPanel1.Size = new System.Drawing.Size(150, 46);
            this.flexPanel1.TabIndex = 21;
            // 
            // flexLinkLabel1
            // 
            this.flexLinkLabel1.AutoSize = true;
            this.flexLinkLabel1.BindEvents = null;
            this.flexLinkLabel1.Location = new System.Drawing.Point(13, 65);
            this.flexLinkLabel1.Name = "flexLinkLabel1";
            this.flexLinkLabel1.Size = new System.Drawing.Size(89, 12);
            this.flexLinkLabel1.TabIndex = 20;
            this.flexLinkLabel1.TabStop = true;
            this.flexLinkLabel1.Text = "下载最新安装包";
            this.flexLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.flexLinkLabel1_LinkClicked);
            // 
            // flexLabel3
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance11;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BackColorInternal = System.Drawing.Color.Transparent;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(13, 41);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(79, 16);
            this.flexLabel3.TabIndex = 19;
            this.flexLabel3.Text = "管理员密码：";
            // 
            // TxtPassWordSuper
            // 
            appearance12.BackColor = System.Drawing.Color.LightYellow;
            this.TxtPassWordSuper.Appearance = appearance12;
            this.TxtPassWordSuper.BackColor = System.Drawing.Color.LightYellow;
            this.TxtPassWordSuper.BindEvents = null;
            this.TxtPassWordSuper.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtPassWordSuper.Location = new System.Drawing.Point(94, 39);
            this.TxtPassWordSuper.Name = "TxtPassWordSuper";
            this.TxtPassWordSuper.PasswordChar = '*';
            this.TxtPassWordSuper.Required = true;
            this.TxtPassWordSuper.Size = new System.Drawing.Size(242, 21);
            this.TxtPassWordSuper.TabIndex = 18;
            this.TxtPassWordSuper.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(13, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "数据服务：";
            // 
            // textDbUrl
            // 
            appearance13.BackColor = System.Drawing.Color.LightYellow;
            this.textDbUrl.Appearance = appearance13;
            this.textDbUrl.BackColor = System.Drawing.Color.LightYellow;
            this.textDbUrl.BindEvents = null;
            this.textDbUrl.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.textDbUrl.Location = new System.Drawing.Point(94, 9);
            this.textDbUrl.Name = "textDbUrl";
            this.textDbUrl.Required = true;
            this.textDbUrl.Size = new System.Drawing.Size(242, 21);
            this.textDbUrl.TabIndex = 7;
            this.textDbUrl.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btnConfirm;
            this.ClientSize = new System.Drawing.Size(358, 168);
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "欢迎使用掌务通配送商版系统";
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUserName)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.flexPanel3.ClientArea.ResumeLayout(false);
            this.flexPanel3.ClientArea.PerformLayout();
            this.flexPanel3.ResumeLayout(false);
            this.flexPanel2.ClientArea.ResumeLayout(false);
            this.flexPanel2.ClientArea.PerformLayout();
            this.flexPanel2.ResumeLayout(false);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtPassWordSuper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDbUrl)).EndInit();
            this.ResumeLayout(false);
        }

        private FlexGUI.Controls.FlexTextBox textPassword;
        private FlexGUI.Controls.FlexLabel labelX1;
        private FlexGUI.Controls.FlexLabel labelX2;
        private FlexGUI.Controls.FlexButton btnConfirm;
        private FlexGUI.Controls.FlexComboBox cbUserName;
        private FlexGUI.Controls.FlexLabel labelErr;
        private FlexGUI.Controls.FlexLinkLabel linkServerSet;
        private FlexGUI.Controls.FlexPictureBox pictureBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label2;
        private FlexGUI.Controls.FlexPanel flexPanel1;
        private FlexGUI.Controls.FlexPanel flexPanel2;
        private FlexGUI.Controls.FlexPanel flexPanel3;
        private FlexGUI.Controls.FlexTextBox textDbUrl;
        private FlexGUI.Controls.FlexLabel lblver;
        private FlexGUI.Controls.FlexLabel flexLabel1;
        private FlexGUI.Controls.FlexLabel flexLabel2;
        private FlexGUI.Controls.FlexLabel flexLabel3;
        private FlexGUI.Controls.FlexTextBox TxtPassWordSuper;
        private FlexGUI.Controls.FlexLinkLabel flexLinkLabel1;
    }
}

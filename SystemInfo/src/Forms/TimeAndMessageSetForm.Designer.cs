namespace SystemInfo.Forms
{
    partial class TimeAndMessageSetForm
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
        /// 设计器支持所需的方法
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
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.BtnConfirm = new FlexGUI.Controls.FlexButton();
            this.BtnCancle = new FlexGUI.Controls.FlexButton();
            this.GBWareHouse = new FlexGUI.Controls.FlexGroupBox();
            this.RBWareHouseForeverOpen = new FlexGUI.Controls.FlexRadioButton();
            this.TxtWareHouseMessage = new FlexGUI.Controls.FlexTextBox();
            this.TxtWareHouseTime = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.LBTime = new FlexGUI.Controls.FlexLabel();
            this.RBWareHouseClose = new FlexGUI.Controls.FlexRadioButton();
            this.RBWareHouseOpen = new FlexGUI.Controls.FlexRadioButton();
            this.GBPurse = new FlexGUI.Controls.FlexGroupBox();
            this.RBPurseForeverOpen = new FlexGUI.Controls.FlexRadioButton();
            this.TxtPurseMessage = new FlexGUI.Controls.FlexTextBox();
            this.TxtPurseTime = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel4 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel5 = new FlexGUI.Controls.FlexLabel();
            this.RBPurseClose = new FlexGUI.Controls.FlexRadioButton();
            this.RBPurseOpen = new FlexGUI.Controls.FlexRadioButton();
            this.GBLoad = new FlexGUI.Controls.FlexGroupBox();
            this.Chbload = new FlexGUI.Controls.FlexCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.GBWareHouse)).BeginInit();
            this.GBWareHouse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtWareHouseMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtWareHouseTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GBPurse)).BeginInit();
            this.GBPurse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPurseMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPurseTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GBLoad)).BeginInit();
            this.GBLoad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Chbload)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnConfirm
            // 
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.BtnConfirm.Appearance = appearance1;
            this.BtnConfirm.BindEvents = null;
            this.BtnConfirm.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.BtnConfirm.Location = new System.Drawing.Point(90, 360);
            this.BtnConfirm.Name = "BtnConfirm";
            this.BtnConfirm.ShowFocusRect = false;
            this.BtnConfirm.Size = new System.Drawing.Size(75, 23);
            this.BtnConfirm.TabIndex = 0;
            this.BtnConfirm.Text = "确定";
            this.BtnConfirm.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // BtnCancle
            // 
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this.BtnCancle.Appearance = appearance2;
            this.BtnCancle.BindEvents = null;
            this.BtnCancle.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.BtnCancle.Location = new System.Drawing.Point(218, 360);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.ShowFocusRect = false;
            this.BtnCancle.Size = new System.Drawing.Size(75, 23);
            this.BtnCancle.TabIndex = 1;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCancle.Click += new System.EventHandler(this.BtnCancle_Click);
            // 
            // GBWareHouse
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.GBWareHouse.Appearance = appearance3;
            this.GBWareHouse.BindEvents = null;
            this.GBWareHouse.Controls.Add(this.RBWareHouseForeverOpen);
            this.GBWareHouse.Controls.Add(this.TxtWareHouseMessage);
            this.GBWareHouse.Controls.Add(this.TxtWareHouseTime);
            this.GBWareHouse.Controls.Add(this.flexLabel2);
            this.GBWareHouse.Controls.Add(this.flexLabel1);
            this.GBWareHouse.Controls.Add(this.LBTime);
            this.GBWareHouse.Controls.Add(this.RBWareHouseClose);
            this.GBWareHouse.Controls.Add(this.RBWareHouseOpen);
            this.GBWareHouse.Location = new System.Drawing.Point(12, 12);
            this.GBWareHouse.Name = "GBWareHouse";
            this.GBWareHouse.Size = new System.Drawing.Size(416, 121);
            this.GBWareHouse.TabIndex = 2;
            this.GBWareHouse.Text = "库房盘点";
            // 
            // RBWareHouseForeverOpen
            // 
            this.RBWareHouseForeverOpen.AutoSize = true;
            this.RBWareHouseForeverOpen.BindEvents = null;
            this.RBWareHouseForeverOpen.Location = new System.Drawing.Point(178, 21);
            this.RBWareHouseForeverOpen.Name = "RBWareHouseForeverOpen";
            this.RBWareHouseForeverOpen.Size = new System.Drawing.Size(71, 16);
            this.RBWareHouseForeverOpen.TabIndex = 8;
            this.RBWareHouseForeverOpen.TabStop = true;
            this.RBWareHouseForeverOpen.Text = "永久开启";
            this.RBWareHouseForeverOpen.UseVisualStyleBackColor = true;
            this.RBWareHouseForeverOpen.CheckedChanged += new System.EventHandler(this.RBWareHouseForeverOpen_CheckedChanged);
            // 
            // TxtWareHouseMessage
            // 
            this.TxtWareHouseMessage.BindEvents = null;
            this.TxtWareHouseMessage.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtWareHouseMessage.Location = new System.Drawing.Point(78, 86);
            this.TxtWareHouseMessage.Name = "TxtWareHouseMessage";
            this.TxtWareHouseMessage.Required = false;
            this.TxtWareHouseMessage.Size = new System.Drawing.Size(324, 21);
            this.TxtWareHouseMessage.TabIndex = 7;
            this.TxtWareHouseMessage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtWareHouseTime
            // 
            this.TxtWareHouseTime.BindEvents = null;
            this.TxtWareHouseTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtWareHouseTime.Location = new System.Drawing.Point(115, 52);
            this.TxtWareHouseTime.Name = "TxtWareHouseTime";
            this.TxtWareHouseTime.Required = false;
            this.TxtWareHouseTime.Size = new System.Drawing.Size(80, 21);
            this.TxtWareHouseTime.TabIndex = 5;
            this.TxtWareHouseTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel2
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance4;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(201, 55);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(128, 16);
            this.flexLabel2.TabIndex = 6;
            this.flexLabel2.Text = "号（用半角逗号隔开）";
            // 
            // flexLabel1
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance5;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(6, 90);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 3;
            this.flexLabel1.Text = "提示公告：";
            // 
            // LBTime
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.LBTime.Appearance = appearance6;
            this.LBTime.AutoSize = true;
            this.LBTime.BindEvents = null;
            this.LBTime.Location = new System.Drawing.Point(6, 55);
            this.LBTime.Name = "LBTime";
            this.LBTime.Size = new System.Drawing.Size(103, 16);
            this.LBTime.TabIndex = 2;
            this.LBTime.Text = "盘点日期：  每月";
            // 
            // RBWareHouseClose
            // 
            this.RBWareHouseClose.AutoSize = true;
            this.RBWareHouseClose.BindEvents = null;
            this.RBWareHouseClose.Location = new System.Drawing.Point(318, 21);
            this.RBWareHouseClose.Name = "RBWareHouseClose";
            this.RBWareHouseClose.Size = new System.Drawing.Size(71, 16);
            this.RBWareHouseClose.TabIndex = 1;
            this.RBWareHouseClose.TabStop = true;
            this.RBWareHouseClose.Text = "永久关闭";
            this.RBWareHouseClose.UseVisualStyleBackColor = true;
            this.RBWareHouseClose.CheckedChanged += new System.EventHandler(this.RBWareHouseClose_CheckedChanged);
            // 
            // RBWareHouseOpen
            // 
            this.RBWareHouseOpen.AutoSize = true;
            this.RBWareHouseOpen.BindEvents = null;
            this.RBWareHouseOpen.Location = new System.Drawing.Point(38, 21);
            this.RBWareHouseOpen.Name = "RBWareHouseOpen";
            this.RBWareHouseOpen.Size = new System.Drawing.Size(71, 16);
            this.RBWareHouseOpen.TabIndex = 0;
            this.RBWareHouseOpen.TabStop = true;
            this.RBWareHouseOpen.Text = "定期开放";
            this.RBWareHouseOpen.UseVisualStyleBackColor = true;
            this.RBWareHouseOpen.CheckedChanged += new System.EventHandler(this.RBWareHouseOpen_CheckedChanged);
            // 
            // GBPurse
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.GBPurse.Appearance = appearance7;
            this.GBPurse.BindEvents = null;
            this.GBPurse.Controls.Add(this.RBPurseForeverOpen);
            this.GBPurse.Controls.Add(this.TxtPurseMessage);
            this.GBPurse.Controls.Add(this.TxtPurseTime);
            this.GBPurse.Controls.Add(this.flexLabel3);
            this.GBPurse.Controls.Add(this.flexLabel4);
            this.GBPurse.Controls.Add(this.flexLabel5);
            this.GBPurse.Controls.Add(this.RBPurseClose);
            this.GBPurse.Controls.Add(this.RBPurseOpen);
            this.GBPurse.Location = new System.Drawing.Point(12, 150);
            this.GBPurse.Name = "GBPurse";
            this.GBPurse.Size = new System.Drawing.Size(416, 121);
            this.GBPurse.TabIndex = 3;
            this.GBPurse.Text = "进货入库";
            // 
            // RBPurseForeverOpen
            // 
            this.RBPurseForeverOpen.AutoSize = true;
            this.RBPurseForeverOpen.BindEvents = null;
            this.RBPurseForeverOpen.Location = new System.Drawing.Point(178, 21);
            this.RBPurseForeverOpen.Name = "RBPurseForeverOpen";
            this.RBPurseForeverOpen.Size = new System.Drawing.Size(71, 16);
            this.RBPurseForeverOpen.TabIndex = 9;
            this.RBPurseForeverOpen.TabStop = true;
            this.RBPurseForeverOpen.Text = "永久开启";
            this.RBPurseForeverOpen.UseVisualStyleBackColor = true;
            this.RBPurseForeverOpen.CheckedChanged += new System.EventHandler(this.RBPurseForeverOpen_CheckedChanged);
            // 
            // TxtPurseMessage
            // 
            this.TxtPurseMessage.BindEvents = null;
            this.TxtPurseMessage.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtPurseMessage.Location = new System.Drawing.Point(78, 86);
            this.TxtPurseMessage.Name = "TxtPurseMessage";
            this.TxtPurseMessage.Required = false;
            this.TxtPurseMessage.Size = new System.Drawing.Size(324, 21);
            this.TxtPurseMessage.TabIndex = 7;
            this.TxtPurseMessage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtPurseTime
            // 
            this.TxtPurseTime.BindEvents = null;
            this.TxtPurseTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtPurseTime.Location = new System.Drawing.Point(115, 52);
            this.TxtPurseTime.Name = "TxtPurseTime";
            this.TxtPurseTime.Required = false;
            this.TxtPurseTime.Size = new System.Drawing.Size(80, 21);
            this.TxtPurseTime.TabIndex = 5;
            this.TxtPurseTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel3
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance8;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(201, 55);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(128, 16);
            this.flexLabel3.TabIndex = 6;
            this.flexLabel3.Text = "号（用半角逗号隔开）";
            // 
            // flexLabel4
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel4.Appearance = appearance9;
            this.flexLabel4.AutoSize = true;
            this.flexLabel4.BindEvents = null;
            this.flexLabel4.Location = new System.Drawing.Point(6, 90);
            this.flexLabel4.Name = "flexLabel4";
            this.flexLabel4.Size = new System.Drawing.Size(66, 16);
            this.flexLabel4.TabIndex = 3;
            this.flexLabel4.Text = "提示公告：";
            // 
            // flexLabel5
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel5.Appearance = appearance10;
            this.flexLabel5.AutoSize = true;
            this.flexLabel5.BindEvents = null;
            this.flexLabel5.Location = new System.Drawing.Point(6, 55);
            this.flexLabel5.Name = "flexLabel5";
            this.flexLabel5.Size = new System.Drawing.Size(103, 16);
            this.flexLabel5.TabIndex = 2;
            this.flexLabel5.Text = "开放日期：  每月";
            // 
            // RBPurseClose
            // 
            this.RBPurseClose.AutoSize = true;
            this.RBPurseClose.BindEvents = null;
            this.RBPurseClose.Location = new System.Drawing.Point(318, 21);
            this.RBPurseClose.Name = "RBPurseClose";
            this.RBPurseClose.Size = new System.Drawing.Size(71, 16);
            this.RBPurseClose.TabIndex = 1;
            this.RBPurseClose.TabStop = true;
            this.RBPurseClose.Text = "永久关闭";
            this.RBPurseClose.UseVisualStyleBackColor = true;
            this.RBPurseClose.CheckedChanged += new System.EventHandler(this.RBPurseClose_CheckedChanged);
            // 
            // RBPurseOpen
            // 
            this.RBPurseOpen.AutoSize = true;
            this.RBPurseOpen.BindEvents = null;
            this.RBPurseOpen.Location = new System.Drawing.Point(38, 21);
            this.RBPurseOpen.Name = "RBPurseOpen";
            this.RBPurseOpen.Size = new System.Drawing.Size(71, 16);
            this.RBPurseOpen.TabIndex = 0;
            this.RBPurseOpen.TabStop = true;
            this.RBPurseOpen.Text = "定期开放";
            this.RBPurseOpen.UseVisualStyleBackColor = true;
            this.RBPurseOpen.CheckedChanged += new System.EventHandler(this.RBPurseOpen_CheckedChanged);
            // 
            // GBLoad
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.GBLoad.Appearance = appearance11;
            this.GBLoad.BindEvents = null;
            this.GBLoad.Controls.Add(this.Chbload);
            this.GBLoad.Location = new System.Drawing.Point(13, 284);
            this.GBLoad.Name = "GBLoad";
            this.GBLoad.Size = new System.Drawing.Size(415, 54);
            this.GBLoad.TabIndex = 4;
            this.GBLoad.Text = "登录控制";
            // 
            // Chbload
            // 
            this.Chbload.BindEvents = null;
            this.Chbload.Location = new System.Drawing.Point(32, 22);
            this.Chbload.Name = "Chbload";
            this.Chbload.Size = new System.Drawing.Size(243, 20);
            this.Chbload.TabIndex = 0;
            this.Chbload.Text = "仅限管理员身份登录";
            // 
            // TimeAndMessageSetForm
            // 
            this.AcceptButton = this.BtnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 399);
            this.ControlBox = false;
            this.Controls.Add(this.GBLoad);
            this.Controls.Add(this.GBPurse);
            this.Controls.Add(this.GBWareHouse);
            this.Controls.Add(this.BtnCancle);
            this.Controls.Add(this.BtnConfirm);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(456, 368);
            this.Name = "TimeAndMessageSetForm";
            this.ShowInTaskbar = false;
            this.Text = "控制规则定义";
            this.Load += new System.EventHandler(this.TimeAndMessageSetForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GBWareHouse)).EndInit();
            this.GBWareHouse.ResumeLayout(false);
            this.GBWareHouse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtWareHouseMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtWareHouseTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GBPurse)).EndInit();
            this.GBPurse.ResumeLayout(false);
            this.GBPurse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPurseMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPurseTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GBLoad)).EndInit();
            this.GBLoad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Chbload)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FlexGUI.Controls.FlexButton BtnConfirm;
        private FlexGUI.Controls.FlexButton BtnCancle;
        private FlexGUI.Controls.FlexGroupBox GBWareHouse;
        private FlexGUI.Controls.FlexTextBox TxtWareHouseMessage;
        private FlexGUI.Controls.FlexTextBox TxtWareHouseTime;
        private FlexGUI.Controls.FlexLabel flexLabel2;
        private FlexGUI.Controls.FlexLabel flexLabel1;
        private FlexGUI.Controls.FlexLabel LBTime;
        private FlexGUI.Controls.FlexRadioButton RBWareHouseClose;
        private FlexGUI.Controls.FlexRadioButton RBWareHouseOpen;
        private FlexGUI.Controls.FlexGroupBox GBPurse;
        private FlexGUI.Controls.FlexTextBox TxtPurseMessage;
        private FlexGUI.Controls.FlexTextBox TxtPurseTime;
        private FlexGUI.Controls.FlexLabel flexLabel3;
        private FlexGUI.Controls.FlexLabel flexLabel4;
        private FlexGUI.Controls.FlexLabel flexLabel5;
        private FlexGUI.Controls.FlexRadioButton RBPurseClose;
        private FlexGUI.Controls.FlexRadioButton RBPurseOpen;
        private FlexGUI.Controls.FlexRadioButton RBWareHouseForeverOpen;
        private FlexGUI.Controls.FlexRadioButton RBPurseForeverOpen;
        private FlexGUI.Controls.FlexGroupBox GBLoad;
        private FlexGUI.Controls.FlexCheckBox Chbload;
    }
}

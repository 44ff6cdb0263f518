namespace SystemInfo
{
    partial class StartPageLinkLable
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.flexButton1 = new FlexGUI.Controls.FlexButton();
            this.flexButton2 = new FlexGUI.Controls.FlexButton();
            this.flexLinkLabel1 = new FlexGUI.Controls.FlexLinkLabel();
            this.SuspendLayout();
            // 
            // flexButton1
            // 
            this.flexButton1.Appearance.Image = global::SystemInfo.Properties.Resources.note_edit;
            this.flexButton1.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.flexButton1.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.flexButton1.BindEvents = null;
            this.flexButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VistaButton;
            this.flexButton1.ImageSize = new System.Drawing.Size(10, 10);
            this.flexButton1.Location = new System.Drawing.Point(0, 0);
            this.flexButton1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.flexButton1.Name = "flexButton1";
            this.flexButton1.ShowOutline = false;
            this.flexButton1.Size = new System.Drawing.Size(19, 19);
            this.flexButton1.TabIndex = 4;
            this.flexButton1.TabStop = false;
            this.flexButton1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexButton2
            // 
            this.flexButton2.Appearance.Image = global::SystemInfo.Properties.Resources.删除;
            this.flexButton2.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.flexButton2.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.flexButton2.BindEvents = null;
            this.flexButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VistaButton;
            this.flexButton2.ImageSize = new System.Drawing.Size(10, 10);
            this.flexButton2.Location = new System.Drawing.Point(19, 0);
            this.flexButton2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.flexButton2.Name = "flexButton2";
            this.flexButton2.ShowOutline = false;
            this.flexButton2.Size = new System.Drawing.Size(19, 19);
            this.flexButton2.TabIndex = 5;
            this.flexButton2.TabStop = false;
            this.flexButton2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLinkLabel1
            // 
            this.flexLinkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flexLinkLabel1.AutoEllipsis = true;
            this.flexLinkLabel1.BindEvents = null;
            this.flexLinkLabel1.Location = new System.Drawing.Point(40, 4);
            this.flexLinkLabel1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.flexLinkLabel1.Name = "flexLinkLabel1";
            this.flexLinkLabel1.Size = new System.Drawing.Size(89, 15);
            this.flexLinkLabel1.TabIndex = 3;
            this.flexLinkLabel1.TabStop = true;
            this.flexLinkLabel1.Text = "flexLinkLabel1";
            // 
            // StartPageLinkLable
            // 
            this.Controls.Add(this.flexButton1);
            this.Controls.Add(this.flexButton2);
            this.Controls.Add(this.flexLinkLabel1);
            this.Name = "StartPageLinkLable";
            this.Size = new System.Drawing.Size(131, 20);
            this.ResumeLayout(false);

        }

        #endregion

        private FlexGUI.Controls.FlexButton flexButton1;
        private FlexGUI.Controls.FlexButton flexButton2;
        private FlexGUI.Controls.FlexLinkLabel flexLinkLabel1;


    }
}

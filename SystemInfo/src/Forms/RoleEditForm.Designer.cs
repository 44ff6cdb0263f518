namespace SystemInfo.Forms
{
    partial class RoleEditForm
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
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoleEditForm));
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.txtRoleName = new FlexGUI.Controls.FlexTextBox();
            this.txtDescribe = new FlexGUI.Controls.FlexTextBox();
            this.txtDescription = new FlexGUI.Controls.FlexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescribe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            this.SuspendLayout();
            // 
            // flexLabel1
            // 
            appearance.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(18, 73);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 20;
            this.flexLabel1.Text = "角 色 名：";
            // 
            // flexLabel2
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance2;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(18, 99);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(66, 16);
            this.flexLabel2.TabIndex = 20;
            this.flexLabel2.Text = "角色描述：";
            // 
            // flexLabel3
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance5;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(18, 178);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(66, 16);
            this.flexLabel3.TabIndex = 20;
            this.flexLabel3.Text = "备    注：";
            // 
            // txtRoleName
            // 
            this.txtRoleName.BindEvents = null;
            this.txtRoleName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.StandardBlue;
            this.txtRoleName.Location = new System.Drawing.Point(86, 69);
            this.txtRoleName.MaxLength = 10;
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Required = false;
            this.txtRoleName.Size = new System.Drawing.Size(238, 21);
            this.txtRoleName.TabIndex = 21;
            this.txtRoleName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // txtDescribe
            // 
            this.txtDescribe.BindEvents = null;
            this.txtDescribe.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.StandardBlue;
            this.txtDescribe.Location = new System.Drawing.Point(86, 95);
            this.txtDescribe.MaxLength = 500;
            this.txtDescribe.Multiline = true;
            this.txtDescribe.Name = "txtDescribe";
            this.txtDescribe.Required = false;
            this.txtDescribe.Size = new System.Drawing.Size(238, 75);
            this.txtDescribe.TabIndex = 21;
            this.txtDescribe.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // txtDescription
            // 
            this.txtDescription.BindEvents = null;
            this.txtDescription.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.StandardBlue;
            this.txtDescription.Location = new System.Drawing.Point(86, 176);
            this.txtDescription.MaxLength = 500;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Required = false;
            this.txtDescription.Size = new System.Drawing.Size(238, 63);
            this.txtDescription.TabIndex = 21;
            this.txtDescription.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // RoleEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 292);
            this.Controls.Add(this.flexLabel1);
            this.Controls.Add(this.flexLabel2);
            this.Controls.Add(this.txtRoleName);
            this.Controls.Add(this.txtDescribe);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.flexLabel3);
            this.FormTitle = "编辑角色";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RoleEditForm";
            this.Text = "编辑角色";
            this.Controls.SetChildIndex(this.flexLabel3, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.txtDescribe, 0);
            this.Controls.SetChildIndex(this.txtRoleName, 0);
            this.Controls.SetChildIndex(this.flexLabel2, 0);
            this.Controls.SetChildIndex(this.flexLabel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtRoleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescribe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FlexGUI.Controls.FlexLabel flexLabel1;
        private FlexGUI.Controls.FlexLabel flexLabel2;
        private FlexGUI.Controls.FlexLabel flexLabel3;
        private FlexGUI.Controls.FlexTextBox txtRoleName;
        private FlexGUI.Controls.FlexTextBox txtDescribe;
        private FlexGUI.Controls.FlexTextBox txtDescription;


    }
}

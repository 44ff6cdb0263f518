namespace CrmClient
{
    partial class ChangeSuperPassForm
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.flexTextBox1 = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.flexTextBox2 = new FlexGUI.Controls.FlexTextBox();
            this.flexTextBox3 = new FlexGUI.Controls.FlexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // flexLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance1;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(19, 74);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(42, 16);
            this.flexLabel1.TabIndex = 24;
            this.flexLabel1.Text = "原密码";
            // 
            // flexTextBox1
            // 
            appearance2.BackColor = System.Drawing.Color.LightYellow;
            this.flexTextBox1.Appearance = appearance2;
            this.flexTextBox1.BackColor = System.Drawing.Color.LightYellow;
            this.flexTextBox1.BindEvents = null;
            this.flexTextBox1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.flexTextBox1.Location = new System.Drawing.Point(92, 70);
            this.flexTextBox1.Name = "flexTextBox1";
            this.flexTextBox1.PasswordChar = '*';
            this.flexTextBox1.Required = true;
            this.flexTextBox1.Size = new System.Drawing.Size(213, 21);
            this.flexTextBox1.TabIndex = 27;
            this.flexTextBox1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel2
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance3;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(19, 104);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(42, 16);
            this.flexLabel2.TabIndex = 22;
            this.flexLabel2.Text = "新密码";
            // 
            // flexLabel3
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance4;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(19, 134);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(66, 16);
            this.flexLabel3.TabIndex = 23;
            this.flexLabel3.Text = "重复新密码";
            // 
            // flexTextBox2
            // 
            appearance5.BackColor = System.Drawing.Color.LightYellow;
            this.flexTextBox2.Appearance = appearance5;
            this.flexTextBox2.BackColor = System.Drawing.Color.LightYellow;
            this.flexTextBox2.BindEvents = null;
            this.flexTextBox2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.flexTextBox2.Location = new System.Drawing.Point(92, 100);
            this.flexTextBox2.Name = "flexTextBox2";
            this.flexTextBox2.PasswordChar = '*';
            this.flexTextBox2.Required = true;
            this.flexTextBox2.Size = new System.Drawing.Size(213, 21);
            this.flexTextBox2.TabIndex = 26;
            this.flexTextBox2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexTextBox3
            // 
            appearance6.BackColor = System.Drawing.Color.LightYellow;
            this.flexTextBox3.Appearance = appearance6;
            this.flexTextBox3.BackColor = System.Drawing.Color.LightYellow;
            this.flexTextBox3.BindEvents = null;
            this.flexTextBox3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.flexTextBox3.Location = new System.Drawing.Point(92, 130);
            this.flexTextBox3.Name = "flexTextBox3";
            this.flexTextBox3.PasswordChar = '*';
            this.flexTextBox3.Required = true;
            this.flexTextBox3.Size = new System.Drawing.Size(213, 21);
            this.flexTextBox3.TabIndex = 25;
            this.flexTextBox3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ChangeSuperPassForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 220);
            this.Controls.Add(this.flexLabel1);
            this.Controls.Add(this.flexTextBox1);
            this.Controls.Add(this.flexLabel2);
            this.Controls.Add(this.flexLabel3);
            this.Controls.Add(this.flexTextBox2);
            this.Controls.Add(this.flexTextBox3);
            this.FormTitle = "修改管理员密码";
            this.HideDialogButton = false;
            this.Name = "ChangeSuperPassForm";
            this.Text = "修改管理员密码";
            this.Controls.SetChildIndex(this.flexTextBox3, 0);
            this.Controls.SetChildIndex(this.flexTextBox2, 0);
            this.Controls.SetChildIndex(this.flexLabel3, 0);
            this.Controls.SetChildIndex(this.flexLabel2, 0);
            this.Controls.SetChildIndex(this.flexTextBox1, 0);
            this.Controls.SetChildIndex(this.flexLabel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTextBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FlexGUI.Controls.FlexLabel flexLabel1;
        private FlexGUI.Controls.FlexTextBox flexTextBox1;
        private FlexGUI.Controls.FlexLabel flexLabel2;
        private FlexGUI.Controls.FlexLabel flexLabel3;
        private FlexGUI.Controls.FlexTextBox flexTextBox2;
        private FlexGUI.Controls.FlexTextBox flexTextBox3;

    }
}

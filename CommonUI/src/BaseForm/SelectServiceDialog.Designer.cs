namespace CommonUI.BaseForm
{
    partial class SelectServiceDialog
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.flexPanel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new FlexGUI.Controls.FlexButton();
            this.btnOK = new FlexGUI.Controls.FlexButton();
            this.flexPanel2 = new System.Windows.Forms.Panel();
            this.flexPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexPanel1
            // 
            this.flexPanel1.Controls.Add(this.btnCancel);
            this.flexPanel1.Controls.Add(this.btnOK);
            this.flexPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flexPanel1.Location = new System.Drawing.Point(0, 326);
            this.flexPanel1.Name = "flexPanel1";
            this.flexPanel1.Size = new System.Drawing.Size(438, 44);
            this.flexPanel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.btnCancel.Appearance = appearance1;
            this.btnCancel.BindEvents = null;
            this.btnCancel.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)23;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(351, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRect = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this.btnOK.Appearance = appearance2;
            this.btnOK.BindEvents = null;
            this.btnOK.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)23;
            this.btnOK.Location = new System.Drawing.Point(244, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowFocusRect = false;
            this.btnOK.Size = new System.Drawing.Size(101, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确 定";
            this.btnOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // flexPanel2
            // 
            this.flexPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexPanel2.Location = new System.Drawing.Point(0, 0);
            this.flexPanel2.Name = "flexPanel2";
            this.flexPanel2.Size = new System.Drawing.Size(438, 326);
            this.flexPanel2.TabIndex = 0;
            // 
            // SelectServiceDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(438, 370);
            this.Controls.Add(this.flexPanel2);
            this.Controls.Add(this.flexPanel1);
            this.DoubleBuffered = true;
            this.Name = "SelectServiceDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择";
            this.flexPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel flexPanel1;
        private FlexGUI.Controls.FlexButton btnCancel;
        private FlexGUI.Controls.FlexButton btnOK;
        private System.Windows.Forms.Panel flexPanel2;
    }
}

namespace CommonUI.BaseForm
{
    partial class BaseDialog
    {
        public System.String FormTitle
        {
            get => this.Text;
            set
            {
                this.Text = value;
                labTitle.Text = value;
            }
        }

        public System.Boolean HideDialogButton
        {
            get => !flexPanel6.Visible;
            set => flexPanel6.Visible = !value;
        }

        public System.Drawing.Bitmap FormImage
        {
            get => imgFormImage.Image as System.Drawing.Bitmap;
            set => this.imgFormImage.Image = value;
        }

        private bool _ReadOnly = false;
        public bool ReadOnly
        {
            get => _ReadOnly;
            set
            {
                _ReadOnly = value;
                btnCommit.Visible = !_ReadOnly;
                if (_ReadOnly)
                    btnCancel.Text = "关  闭";
                else
                    btnCancel.Text = "取  消";
            }
        }

        public System.String BtnCommitText
        {
            get => btnCommit.Text;
            set => btnCommit.Text = value;
        }

        public System.String BtnCancelText
        {
            get => btnCancel.Text;
            set => btnCancel.Text = value;
        }

        public event System.EventHandler BtnCommitClick;
        public event System.EventHandler BtnCancelClick;

        private void btnCommit_Click(object sender, System.EventArgs e)
        {
            if (BtnCommitClick != null)
                BtnCommitClick(sender, e);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (BtnCancelClick != null)
                BtnCancelClick(sender, e);
            CloseWithOutSave();
        }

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
            this.flexPanel5 = new FlexGUI.Controls.FlexPanel();
            this.imgFormImage = new FlexGUI.Controls.FlexPictureBox();
            this.labTitle = new FlexGUI.Controls.FlexLabel();
            this.flexPanel6 = new FlexGUI.Controls.FlexPanel();
            this.btnCancel = new FlexGUI.Controls.FlexButton();
            this.btnCommit = new FlexGUI.Controls.FlexButton();
            this.flexPanel5.ClientArea.SuspendLayout();
            this.flexPanel5.SuspendLayout();
            this.flexPanel6.ClientArea.SuspendLayout();
            this.flexPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexPanel5
            // 
            this.flexPanel5.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(223)))), ((int)(((byte)(235)))));
            this.flexPanel5.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(253)))), ((int)(((byte)(255)))));
            this.flexPanel5.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.flexPanel5.BindEvents = null;
            // 
            // flexPanel5.ClientArea
            // 
            this.flexPanel5.ClientArea.Controls.Add(this.imgFormImage);
            this.flexPanel5.ClientArea.Controls.Add(this.labTitle);
            this.flexPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.flexPanel5.Location = new System.Drawing.Point(0, 0);
            this.flexPanel5.Name = "flexPanel5";
            this.flexPanel5.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2013;
            this.flexPanel5.Size = new System.Drawing.Size(478, 54);
            this.flexPanel5.TabIndex = 17;
            // 
            // imgFormImage
            // 
            this.imgFormImage.BackColor = System.Drawing.Color.Transparent;
            this.imgFormImage.BindEvents = null;
            this.imgFormImage.BorderShadowColor = System.Drawing.Color.Empty;
            this.imgFormImage.Location = new System.Drawing.Point(12, 12);
            this.imgFormImage.Name = "imgFormImage";
            this.imgFormImage.Size = new System.Drawing.Size(32, 32);
            this.imgFormImage.TabIndex = 1;
            // 
            // labTitle
            // 
            this.labTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.BindEvents = null;
            this.labTitle.Font = new System.Drawing.Font("黑体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(85)))), ((int)(((byte)(138)))));
            this.labTitle.Location = new System.Drawing.Point(50, 18);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(416, 21);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "Title";
            this.labTitle.WrapText = false;
            // 
            // flexPanel6
            // 
            this.flexPanel6.BindEvents = null;
            // 
            // flexPanel6.ClientArea
            // 
            this.flexPanel6.ClientArea.Controls.Add(this.btnCancel);
            this.flexPanel6.ClientArea.Controls.Add(this.btnCommit);
            this.flexPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flexPanel6.Location = new System.Drawing.Point(0, 296);
            this.flexPanel6.Name = "flexPanel6";
            this.flexPanel6.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2013;
            this.flexPanel6.Size = new System.Drawing.Size(478, 37);
            this.flexPanel6.TabIndex = 19;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCancel.BindEvents = null;
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(395, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRect = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCommit
            // 
            this.btnCommit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCommit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCommit.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCommit.BindEvents = null;
            this.btnCommit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnCommit.Location = new System.Drawing.Point(284, 7);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.ShowFocusRect = false;
            this.btnCommit.Size = new System.Drawing.Size(105, 23);
            this.btnCommit.TabIndex = 0;
            this.btnCommit.Text = "确  定";
            this.btnCommit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // BaseDialog
            // 
            this.AcceptButton = this.btnCommit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(478, 333);
            this.Controls.Add(this.flexPanel6);
            this.Controls.Add(this.flexPanel5);
            this.Name = "BaseDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BaseDialog";
            this.flexPanel5.ClientArea.ResumeLayout(false);
            this.flexPanel5.ResumeLayout(false);
            this.flexPanel6.ClientArea.ResumeLayout(false);
            this.flexPanel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        private FlexGUI.Controls.FlexPanel flexPanel5;
        private FlexGUI.Controls.FlexPictureBox imgFormImage;
        private FlexGUI.Controls.FlexLabel labTitle;
        private FlexGUI.Controls.FlexPanel flexPanel6;
        private FlexGUI.Controls.FlexButton btnCancel;
        private FlexGUI.Controls.FlexButton btnCommit;


    }
}

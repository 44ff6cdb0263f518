namespace CommonUI.BaseForm
{
    partial class UserForm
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonUI.BaseForm.UserForm));
            this.LblProv = new FlexGUI.Controls.FlexLabel();
            this.TxtProv = new FlexGUI.Controls.FlexTextBox();
            this.LblCity = new FlexGUI.Controls.FlexLabel();
            this.LblUserName = new FlexGUI.Controls.FlexLabel();
            this.LblDesc = new FlexGUI.Controls.FlexLabel();
            this.LblSex = new FlexGUI.Controls.FlexLabel();
            this.LblPhone = new FlexGUI.Controls.FlexLabel();
            this.LblBirth = new FlexGUI.Controls.FlexLabel();
            this.TxtCity = new FlexGUI.Controls.FlexTextBox();
            this.TxtUserName = new FlexGUI.Controls.FlexTextBox();
            this.TxtDesc = new FlexGUI.Controls.FlexTextBox();
            this.TxtPhone = new FlexGUI.Controls.FlexTextBox();
            this.DtpBirth = new FlexGUI.Controls.FlexDateTimePicker();
            this.CboSex = new FlexGUI.Controls.FlexComboBox();
            this.TxtAddress = new FlexGUI.Controls.FlexTextBox();
            this.LblAddress = new FlexGUI.Controls.FlexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.TxtProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpBirth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // LblProv
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.LblProv.Appearance = appearance1;
            this.LblProv.AutoSize = true;
            this.LblProv.BindEvents = null;
            this.LblProv.Location = new System.Drawing.Point(217, 189);
            this.LblProv.Name = "LblProv";
            this.LblProv.Size = new System.Drawing.Size(54, 16);
            this.LblProv.TabIndex = 20;
            this.LblProv.Text = "省    份";
            this.LblProv.Visible = false;
            // 
            // TxtProv
            // 
            this.TxtProv.BindEvents = null;
            this.TxtProv.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.HotTracking;
            this.TxtProv.Location = new System.Drawing.Point(282, 187);
            this.TxtProv.Name = "TxtProv";
            this.TxtProv.Required = false;
            this.TxtProv.Size = new System.Drawing.Size(123, 21);
            this.TxtProv.TabIndex = 21;
            this.TxtProv.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtProv.Visible = false;
            // 
            // LblCity
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.LblCity.Appearance = appearance2;
            this.LblCity.AutoSize = true;
            this.LblCity.BindEvents = null;
            this.LblCity.Location = new System.Drawing.Point(50, 209);
            this.LblCity.Name = "LblCity";
            this.LblCity.Size = new System.Drawing.Size(54, 16);
            this.LblCity.TabIndex = 22;
            this.LblCity.Text = "城    市";
            this.LblCity.Visible = false;
            // 
            // LblUserName
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.LblUserName.Appearance = appearance3;
            this.LblUserName.AutoSize = true;
            this.LblUserName.BindEvents = null;
            this.LblUserName.Location = new System.Drawing.Point(46, 76);
            this.LblUserName.Name = "LblUserName";
            this.LblUserName.Size = new System.Drawing.Size(54, 16);
            this.LblUserName.TabIndex = 23;
            this.LblUserName.Text = "姓    名";
            // 
            // LblDesc
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.LblDesc.Appearance = appearance4;
            this.LblDesc.AutoSize = true;
            this.LblDesc.BindEvents = null;
            this.LblDesc.Location = new System.Drawing.Point(46, 187);
            this.LblDesc.Name = "LblDesc";
            this.LblDesc.Size = new System.Drawing.Size(54, 16);
            this.LblDesc.TabIndex = 26;
            this.LblDesc.Text = "备    注";
            this.LblDesc.Visible = false;
            // 
            // LblSex
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.LblSex.Appearance = appearance5;
            this.LblSex.AutoSize = true;
            this.LblSex.BindEvents = null;
            this.LblSex.Location = new System.Drawing.Point(272, 76);
            this.LblSex.Name = "LblSex";
            this.LblSex.Size = new System.Drawing.Size(54, 16);
            this.LblSex.TabIndex = 27;
            this.LblSex.Text = "性    别";
            // 
            // LblPhone
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.LblPhone.Appearance = appearance6;
            this.LblPhone.AutoSize = true;
            this.LblPhone.BindEvents = null;
            this.LblPhone.Location = new System.Drawing.Point(272, 105);
            this.LblPhone.Name = "LblPhone";
            this.LblPhone.Size = new System.Drawing.Size(54, 16);
            this.LblPhone.TabIndex = 28;
            this.LblPhone.Text = "手 机 号";
            // 
            // LblBirth
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.LblBirth.Appearance = appearance7;
            this.LblBirth.AutoSize = true;
            this.LblBirth.BindEvents = null;
            this.LblBirth.Location = new System.Drawing.Point(46, 105);
            this.LblBirth.Name = "LblBirth";
            this.LblBirth.Size = new System.Drawing.Size(54, 16);
            this.LblBirth.TabIndex = 29;
            this.LblBirth.Text = "出生年月";
            // 
            // TxtCity
            // 
            this.TxtCity.BindEvents = null;
            this.TxtCity.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.HotTracking;
            this.TxtCity.Location = new System.Drawing.Point(118, 207);
            this.TxtCity.Name = "TxtCity";
            this.TxtCity.Required = false;
            this.TxtCity.Size = new System.Drawing.Size(123, 21);
            this.TxtCity.TabIndex = 31;
            this.TxtCity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtCity.Visible = false;
            // 
            // TxtUserName
            // 
            this.TxtUserName.BindEvents = null;
            this.TxtUserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.HotTracking;
            this.TxtUserName.Location = new System.Drawing.Point(111, 74);
            this.TxtUserName.Name = "TxtUserName";
            this.TxtUserName.Required = false;
            this.TxtUserName.Size = new System.Drawing.Size(123, 21);
            this.TxtUserName.TabIndex = 39;
            this.TxtUserName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtDesc
            // 
            this.TxtDesc.BindEvents = null;
            this.TxtDesc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.HotTracking;
            this.TxtDesc.Location = new System.Drawing.Point(111, 185);
            this.TxtDesc.Name = "TxtDesc";
            this.TxtDesc.Required = false;
            this.TxtDesc.Size = new System.Drawing.Size(84, 21);
            this.TxtDesc.TabIndex = 40;
            this.TxtDesc.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtDesc.Visible = false;
            // 
            // TxtPhone
            // 
            this.TxtPhone.BindEvents = null;
            this.TxtPhone.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.HotTracking;
            this.TxtPhone.Location = new System.Drawing.Point(340, 103);
            this.TxtPhone.Name = "TxtPhone";
            this.TxtPhone.Required = false;
            this.TxtPhone.Size = new System.Drawing.Size(123, 21);
            this.TxtPhone.TabIndex = 43;
            this.TxtPhone.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DtpBirth
            // 
            this.DtpBirth.BindEvents = null;
            this.DtpBirth.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.HotTracking;
            this.DtpBirth.Location = new System.Drawing.Point(111, 103);
            this.DtpBirth.Name = "DtpBirth";
            this.DtpBirth.Size = new System.Drawing.Size(123, 21);
            this.DtpBirth.TabIndex = 48;
            this.DtpBirth.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // CboSex
            // 
            this.CboSex.BindEvents = null;
            this.CboSex.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.HotTracking;
            this.CboSex.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CboSex.Location = new System.Drawing.Point(340, 74);
            this.CboSex.Name = "CboSex";
            this.CboSex.Size = new System.Drawing.Size(123, 21);
            this.CboSex.TabIndex = 49;
            this.CboSex.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtAddress
            // 
            this.TxtAddress.BindEvents = null;
            this.TxtAddress.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.HotTracking;
            this.TxtAddress.Location = new System.Drawing.Point(111, 132);
            this.TxtAddress.Multiline = true;
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.Required = false;
            this.TxtAddress.Size = new System.Drawing.Size(352, 51);
            this.TxtAddress.TabIndex = 51;
            this.TxtAddress.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblAddress
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.LblAddress.Appearance = appearance8;
            this.LblAddress.AutoSize = true;
            this.LblAddress.BindEvents = null;
            this.LblAddress.Location = new System.Drawing.Point(46, 149);
            this.LblAddress.Name = "LblAddress";
            this.LblAddress.Size = new System.Drawing.Size(54, 16);
            this.LblAddress.TabIndex = 50;
            this.LblAddress.Text = "家庭住址";
            // 
            // UserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 246);
            this.Controls.Add(this.TxtAddress);
            this.Controls.Add(this.LblAddress);
            this.Controls.Add(this.CboSex);
            this.Controls.Add(this.DtpBirth);
            this.Controls.Add(this.TxtPhone);
            this.Controls.Add(this.TxtDesc);
            this.Controls.Add(this.TxtUserName);
            this.Controls.Add(this.TxtCity);
            this.Controls.Add(this.LblBirth);
            this.Controls.Add(this.LblPhone);
            this.Controls.Add(this.LblSex);
            this.Controls.Add(this.LblDesc);
            this.Controls.Add(this.LblUserName);
            this.Controls.Add(this.LblCity);
            this.Controls.Add(this.TxtProv);
            this.Controls.Add(this.LblProv);
            this.FormTitle = "UserForm";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserForm";
            this.Text = "UserForm";
            this.Controls.SetChildIndex(this.LblProv, 0);
            this.Controls.SetChildIndex(this.TxtProv, 0);
            this.Controls.SetChildIndex(this.LblCity, 0);
            this.Controls.SetChildIndex(this.LblUserName, 0);
            this.Controls.SetChildIndex(this.LblDesc, 0);
            this.Controls.SetChildIndex(this.LblSex, 0);
            this.Controls.SetChildIndex(this.LblPhone, 0);
            this.Controls.SetChildIndex(this.LblBirth, 0);
            this.Controls.SetChildIndex(this.TxtCity, 0);
            this.Controls.SetChildIndex(this.TxtUserName, 0);
            this.Controls.SetChildIndex(this.TxtDesc, 0);
            this.Controls.SetChildIndex(this.TxtPhone, 0);
            this.Controls.SetChildIndex(this.DtpBirth, 0);
            this.Controls.SetChildIndex(this.CboSex, 0);
            this.Controls.SetChildIndex(this.LblAddress, 0);
            this.Controls.SetChildIndex(this.TxtAddress, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TxtProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpBirth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FlexGUI.Controls.FlexLabel LblProv;
        private FlexGUI.Controls.FlexTextBox TxtProv;
        private FlexGUI.Controls.FlexLabel LblCity;
        private FlexGUI.Controls.FlexLabel LblUserName;
        private FlexGUI.Controls.FlexLabel LblDesc;
        private FlexGUI.Controls.FlexLabel LblSex;
        private FlexGUI.Controls.FlexLabel LblPhone;
        private FlexGUI.Controls.FlexLabel LblBirth;
        private FlexGUI.Controls.FlexTextBox TxtCity;
        private FlexGUI.Controls.FlexTextBox TxtUserName;
        private FlexGUI.Controls.FlexTextBox TxtDesc;
        private FlexGUI.Controls.FlexTextBox TxtPhone;
        private FlexGUI.Controls.FlexDateTimePicker DtpBirth;
        private FlexGUI.Controls.FlexComboBox CboSex;
        private FlexGUI.Controls.FlexTextBox TxtAddress;
        private FlexGUI.Controls.FlexLabel LblAddress;
    }
}

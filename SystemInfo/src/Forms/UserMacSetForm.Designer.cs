namespace SystemInfo.Forms
{
    partial class UserMacSetForm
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
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.LblMonthS = new FlexGUI.Controls.FlexLabel();
            this.btn_Cancel = new FlexGUI.Controls.FlexButton();
            this.btn_Confirm = new FlexGUI.Controls.FlexButton();
            this.LblMonth = new FlexGUI.Controls.FlexLabel();
            this.LblStorage = new FlexGUI.Controls.FlexLabel();
            this.txt_LoginName = new FlexGUI.Controls.FlexTextBox();
            this.txt_NewMAC = new FlexGUI.Controls.FlexTextBox();
            this.btn_Query = new FlexGUI.Controls.FlexButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opetator = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btn_addMac = new FlexGUI.Controls.FlexButton();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LoginName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NewMAC)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // LblMonthS
            // 
            appearance.BackColor = System.Drawing.Color.Transparent;
            this.LblMonthS.Appearance = appearance;
            this.LblMonthS.AutoSize = true;
            this.LblMonthS.BindEvents = null;
            this.LblMonthS.Location = new System.Drawing.Point(107, 61);
            this.LblMonthS.Name = "LblMonthS";
            this.LblMonthS.Size = new System.Drawing.Size(0, 0);
            this.LblMonthS.TabIndex = 180;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.Appearance = appearance2;
            this.btn_Cancel.BindEvents = null;
            this.btn_Cancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btn_Cancel.Location = new System.Drawing.Point(186, 284);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.ShowFocusRect = false;
            this.btn_Cancel.Size = new System.Drawing.Size(84, 27);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "返  回";
            this.btn_Cancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            this.btn_Confirm.Appearance = appearance5;
            this.btn_Confirm.BindEvents = null;
            this.btn_Confirm.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btn_Confirm.Location = new System.Drawing.Point(41, 284);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.ShowFocusRect = false;
            this.btn_Confirm.Size = new System.Drawing.Size(84, 27);
            this.btn_Confirm.TabIndex = 4;
            this.btn_Confirm.Text = "确  定";
            this.btn_Confirm.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_Confirm.Click += new System.EventHandler(this.btn_Confirm_Click);
            // 
            // LblMonth
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.LblMonth.Appearance = appearance6;
            this.LblMonth.AutoSize = true;
            this.LblMonth.BindEvents = null;
            this.LblMonth.Location = new System.Drawing.Point(29, 261);
            this.LblMonth.Name = "LblMonth";
            this.LblMonth.Size = new System.Drawing.Size(72, 16);
            this.LblMonth.TabIndex = 177;
            this.LblMonth.Text = "新MAC地址：";
            // 
            // LblStorage
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.LblStorage.Appearance = appearance7;
            this.LblStorage.AutoSize = true;
            this.LblStorage.BindEvents = null;
            this.LblStorage.Location = new System.Drawing.Point(35, 24);
            this.LblStorage.Name = "LblStorage";
            this.LblStorage.Size = new System.Drawing.Size(66, 16);
            this.LblStorage.TabIndex = 176;
            this.LblStorage.Text = "账    号：";
            // 
            // txt_LoginName
            // 
            this.txt_LoginName.BindEvents = null;
            this.txt_LoginName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.StandardBlue;
            this.txt_LoginName.Location = new System.Drawing.Point(107, 19);
            this.txt_LoginName.Name = "txt_LoginName";
            this.txt_LoginName.Required = false;
            this.txt_LoginName.Size = new System.Drawing.Size(163, 21);
            this.txt_LoginName.TabIndex = 1;
            this.txt_LoginName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // txt_NewMAC
            // 
            this.txt_NewMAC.BindEvents = null;
            this.txt_NewMAC.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.StandardBlue;
            this.txt_NewMAC.Location = new System.Drawing.Point(107, 257);
            this.txt_NewMAC.Name = "txt_NewMAC";
            this.txt_NewMAC.NullText = "请输入：请将\"-\"用\":\"代替";
            this.txt_NewMAC.Required = false;
            this.txt_NewMAC.Size = new System.Drawing.Size(163, 21);
            this.txt_NewMAC.TabIndex = 3;
            this.txt_NewMAC.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btn_Query
            // 
            this.btn_Query.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.btn_Query.Appearance = appearance8;
            this.btn_Query.BindEvents = null;
            this.btn_Query.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btn_Query.Location = new System.Drawing.Point(290, 17);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.ShowFocusRect = false;
            this.btn_Query.Size = new System.Drawing.Size(71, 23);
            this.btn_Query.TabIndex = 2;
            this.btn_Query.Text = "查  询";
            this.btn_Query.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Location = new System.Drawing.Point(35, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(313, 205);
            this.groupBox1.TabIndex = 185;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "绑定mac地址列表";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.index,
            this.mac,
            this.opetator});
            this.dataGridView1.Location = new System.Drawing.Point(6, 21);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(301, 178);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // index
            // 
            this.index.DataPropertyName = "index";
            this.index.HeaderText = "编号";
            this.index.Name = "index";
            this.index.ReadOnly = true;
            this.index.Width = 55;
            // 
            // mac
            // 
            this.mac.DataPropertyName = "mac";
            this.mac.HeaderText = "mac地址";
            this.mac.Name = "mac";
            this.mac.ReadOnly = true;
            this.mac.Width = 120;
            // 
            // opetator
            // 
            this.opetator.DataPropertyName = "opetator";
            this.opetator.HeaderText = "操作";
            this.opetator.Name = "opetator";
            this.opetator.ReadOnly = true;
            this.opetator.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.opetator.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.opetator.Text = "解除绑定";
            this.opetator.Width = 80;
            // 
            // btn_addMac
            // 
            this.btn_addMac.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.btn_addMac.Appearance = appearance9;
            this.btn_addMac.BindEvents = null;
            this.btn_addMac.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btn_addMac.Location = new System.Drawing.Point(286, 257);
            this.btn_addMac.Name = "btn_addMac";
            this.btn_addMac.ShowFocusRect = false;
            this.btn_addMac.Size = new System.Drawing.Size(62, 21);
            this.btn_addMac.TabIndex = 186;
            this.btn_addMac.Text = "添  加";
            this.btn_addMac.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_addMac.Click += new System.EventHandler(this.btn_addMac_Click);
            // 
            // UserMacSetForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(382, 321);
            this.ControlBox = false;
            this.Controls.Add(this.btn_addMac);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Query);
            this.Controls.Add(this.txt_NewMAC);
            this.Controls.Add(this.txt_LoginName);
            this.Controls.Add(this.LblMonthS);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Confirm);
            this.Controls.Add(this.LblMonth);
            this.Controls.Add(this.LblStorage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserMacSetForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "账号MAC设置";
            ((System.ComponentModel.ISupportInitialize)(this.txt_LoginName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NewMAC)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FlexGUI.Controls.FlexLabel LblMonthS;
        private FlexGUI.Controls.FlexButton btn_Cancel;
        private FlexGUI.Controls.FlexButton btn_Confirm;
        private FlexGUI.Controls.FlexLabel LblMonth;
        private FlexGUI.Controls.FlexLabel LblStorage;
        private FlexGUI.Controls.FlexTextBox txt_LoginName;
        private FlexGUI.Controls.FlexTextBox txt_NewMAC;
        private FlexGUI.Controls.FlexButton btn_Query;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Data.DataTable dt = new System.Data.DataTable();

        private FlexGUI.Controls.FlexButton btn_addMac;
        private System.Windows.Forms.DataGridViewTextBoxColumn index;
        private System.Windows.Forms.DataGridViewTextBoxColumn mac;
        private System.Windows.Forms.DataGridViewLinkColumn opetator;
    }
}

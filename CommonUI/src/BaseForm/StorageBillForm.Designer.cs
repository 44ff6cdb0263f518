namespace CommonUI.BaseForm
{
    partial class StorageBillForm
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
            this.LblNumber = new FlexGUI.Controls.FlexLabel();
            this.DtpInTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.LblIntime = new FlexGUI.Controls.FlexLabel();
            this.LblStorage = new FlexGUI.Controls.FlexLabel();
            this.TxtReceipt = new FlexGUI.Controls.FlexTextBox();
            this.TxtAddNotes = new FlexGUI.Controls.FlexTextBox();
            this.LblAddNotes = new FlexGUI.Controls.FlexLabel();
            this.LblReceipt = new FlexGUI.Controls.FlexLabel();
            this.LblStorageIn = new FlexGUI.Controls.FlexLabel();
            this.CobStorage1 = new FlexGUI.Controls.FlexComboBox();
            this.CobStorage2 = new FlexGUI.Controls.FlexComboBox();
            this.LblBillState = new FlexGUI.Controls.FlexLabel();
            this.TxtBillState = new FlexGUI.Controls.FlexTextBox();
            this.LblReason = new FlexGUI.Controls.FlexLabel();
            this.TxtReason = new FlexGUI.Controls.FlexTextBox();
            this.PnlCenter.ClientArea.SuspendLayout();
            this.PnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DtpInTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReason)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlCenter.ClientArea
            // 
            this.PnlCenter.ClientArea.Controls.Add(this.TxtReason);
            this.PnlCenter.ClientArea.Controls.Add(this.LblReason);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtBillState);
            this.PnlCenter.ClientArea.Controls.Add(this.LblBillState);
            this.PnlCenter.ClientArea.Controls.Add(this.CobStorage2);
            this.PnlCenter.ClientArea.Controls.Add(this.CobStorage1);
            this.PnlCenter.ClientArea.Controls.Add(this.LblStorageIn);
            this.PnlCenter.ClientArea.Controls.Add(this.LblNumber);
            this.PnlCenter.ClientArea.Controls.Add(this.DtpInTime);
            this.PnlCenter.ClientArea.Controls.Add(this.LblIntime);
            this.PnlCenter.ClientArea.Controls.Add(this.LblStorage);
            this.PnlCenter.ClientArea.Controls.Add(this.LblReceipt);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtReceipt);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtAddNotes);
            this.PnlCenter.ClientArea.Controls.Add(this.LblAddNotes);
            this.PnlCenter.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlCenter.Size = new System.Drawing.Size(714, 142);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(714, 349);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 90);
            this.splitContainer1.Size = new System.Drawing.Size(714, 475);
            this.splitContainer1.SplitterDistance = 122;
            // 
            // LblNumber
            // 
            this.LblNumber.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LblNumber.AutoSize = true;
            this.LblNumber.BindEvents = null;
            this.LblNumber.ForeColor = System.Drawing.Color.Black;
            this.LblNumber.Location = new System.Drawing.Point(634, 112);
            this.LblNumber.Name = "LblNumber";
            this.LblNumber.Size = new System.Drawing.Size(0, 0);
            this.LblNumber.TabIndex = 178;
            // 
            // DtpInTime
            // 
            this.DtpInTime.BindEvents = null;
            this.DtpInTime.Location = new System.Drawing.Point(84, 14);
            this.DtpInTime.Name = "DtpInTime";
            this.DtpInTime.Size = new System.Drawing.Size(150, 21);
            this.DtpInTime.TabIndex = 1;
            // 
            // LblIntime
            // 
            this.LblIntime.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LblIntime.AutoSize = true;
            this.LblIntime.BindEvents = null;
            this.LblIntime.Location = new System.Drawing.Point(9, 18);
            this.LblIntime.Name = "LblIntime";
            this.LblIntime.Size = new System.Drawing.Size(66, 16);
            this.LblIntime.TabIndex = 177;
            this.LblIntime.Text = "录单日期：";
            // 
            // LblStorage
            // 
            this.LblStorage.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LblStorage.AutoSize = true;
            this.LblStorage.BindEvents = null;
            this.LblStorage.Location = new System.Drawing.Point(242, 19);
            this.LblStorage.Name = "LblStorage";
            this.LblStorage.Size = new System.Drawing.Size(66, 16);
            this.LblStorage.TabIndex = 173;
            this.LblStorage.Text = "发货仓库：";
            // 
            // TxtReceipt
            // 
            this.TxtReceipt.BindEvents = null;
            this.TxtReceipt.Location = new System.Drawing.Point(84, 46);
            this.TxtReceipt.Name = "TxtReceipt";
            this.TxtReceipt.Size = new System.Drawing.Size(150, 21);
            this.TxtReceipt.TabIndex = 2;
            // 
            // TxtAddNotes
            // 
            this.TxtAddNotes.BindEvents = null;
            this.TxtAddNotes.Location = new System.Drawing.Point(549, 46);
            this.TxtAddNotes.Name = "TxtAddNotes";
            this.TxtAddNotes.Size = new System.Drawing.Size(153, 21);
            this.TxtAddNotes.TabIndex = 4;
            // 
            // LblAddNotes
            // 
            this.LblAddNotes.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LblAddNotes.AutoSize = true;
            this.LblAddNotes.BindEvents = null;
            this.LblAddNotes.Location = new System.Drawing.Point(477, 51);
            this.LblAddNotes.Name = "LblAddNotes";
            this.LblAddNotes.Size = new System.Drawing.Size(66, 16);
            this.LblAddNotes.TabIndex = 170;
            this.LblAddNotes.Text = "备    注：";
            // 
            // LblReceipt
            // 
            this.LblReceipt.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LblReceipt.AutoSize = true;
            this.LblReceipt.BindEvents = null;
            this.LblReceipt.Location = new System.Drawing.Point(9, 50);
            this.LblReceipt.Name = "LblReceipt";
            this.LblReceipt.Size = new System.Drawing.Size(66, 16);
            this.LblReceipt.TabIndex = 166;
            this.LblReceipt.Text = "单据编号：";
            // 
            // LblStorageIn
            // 
            this.LblStorageIn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LblStorageIn.AutoSize = true;
            this.LblStorageIn.BindEvents = null;
            this.LblStorageIn.Location = new System.Drawing.Point(477, 21);
            this.LblStorageIn.Name = "LblStorageIn";
            this.LblStorageIn.Size = new System.Drawing.Size(66, 16);
            this.LblStorageIn.TabIndex = 179;
            this.LblStorageIn.Text = "收货仓库：";
            // 
            // CobStorage1
            // 
            this.CobStorage1.BindEvents = null;
            this.CobStorage1.DisplayMember = "Text";
            this.CobStorage1.Location = new System.Drawing.Point(316, 16);
            this.CobStorage1.Name = "CobStorage1";
            this.CobStorage1.Size = new System.Drawing.Size(151, 21);
            this.CobStorage1.TabIndex = 5;
            // 
            // CobStorage2
            // 
            this.CobStorage2.BindEvents = null;
            this.CobStorage2.DisplayMember = "Text";
            this.CobStorage2.Location = new System.Drawing.Point(549, 16);
            this.CobStorage2.Name = "CobStorage2";
            this.CobStorage2.Size = new System.Drawing.Size(153, 21);
            this.CobStorage2.TabIndex = 7;
            // 
            // LblBillState
            // 
            this.LblBillState.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LblBillState.AutoSize = true;
            this.LblBillState.BindEvents = null;
            this.LblBillState.Location = new System.Drawing.Point(242, 46);
            this.LblBillState.Name = "LblBillState";
            this.LblBillState.Size = new System.Drawing.Size(66, 16);
            this.LblBillState.TabIndex = 180;
            this.LblBillState.Text = "单据状态：";
            // 
            // TxtBillState
            // 
            this.TxtBillState.BindEvents = null;
            this.TxtBillState.Location = new System.Drawing.Point(316, 43);
            this.TxtBillState.Name = "TxtBillState";
            this.TxtBillState.Size = new System.Drawing.Size(150, 21);
            this.TxtBillState.TabIndex = 181;
            // 
            // LblReason
            // 
            this.LblReason.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LblReason.AutoSize = true;
            this.LblReason.BindEvents = null;
            this.LblReason.Location = new System.Drawing.Point(9, 80);
            this.LblReason.Name = "LblReason";
            this.LblReason.Size = new System.Drawing.Size(66, 16);
            this.LblReason.TabIndex = 182;
            this.LblReason.Text = "原    因：";
            // 
            // TxtReason
            // 
            this.TxtReason.BindEvents = null;
            this.TxtReason.Location = new System.Drawing.Point(84, 77);
            this.TxtReason.Multiline = true;
            this.TxtReason.Name = "TxtReason";
            this.TxtReason.Size = new System.Drawing.Size(382, 38);
            this.TxtReason.TabIndex = 183;
            // 
            // StorageBillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 565);
            this.Name = "StorageBillForm";
            this.PnlCenter.ClientArea.ResumeLayout(false);
            this.PnlCenter.ClientArea.PerformLayout();
            this.PnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DtpInTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReason)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FlexGUI.Controls.FlexLabel LblNumber;
        private FlexGUI.Controls.FlexDateTimePicker DtpInTime;
        private FlexGUI.Controls.FlexLabel LblIntime;
        private FlexGUI.Controls.FlexLabel LblStorage;
        private FlexGUI.Controls.FlexTextBox TxtReceipt;
        private FlexGUI.Controls.FlexTextBox TxtAddNotes;
        private FlexGUI.Controls.FlexLabel LblAddNotes;
        private FlexGUI.Controls.FlexLabel LblReceipt;
        private FlexGUI.Controls.FlexLabel LblStorageIn;
        private FlexGUI.Controls.FlexComboBox CobStorage2;
        private FlexGUI.Controls.FlexComboBox CobStorage1;
        private FlexGUI.Controls.FlexLabel LblBillState;
        private FlexGUI.Controls.FlexTextBox TxtBillState;
        private FlexGUI.Controls.FlexLabel LblReason;
        private FlexGUI.Controls.FlexTextBox TxtReason;

        public string BillName
        {
            get { return LblBillName.Text; }
            set
            {
                LblBillName.Text = value;
                this.Text = value;
            }
        }

        public string StorageName//调出仓库
        {
            get { return LblStorage.Text; }
            set { LblStorage.Text = value; }
        }

        public string StorageNameIn//调入仓库
        {
            get { return LblStorageIn.Text; }
            set { LblStorageIn.Text = value; }
        }

        public bool StoreageInShow
        {
            get { return LblStorageIn.Visible; }
            set {
                LblStorageIn.Visible = value;
                CobStorage2.Visible = value;
            }
        }
        public System.DateTime Intime
        {
            get { return DtpInTime.DateTime; }
            set { DtpInTime.DateTime = value; }
        }
        public string BillNo
        {
            get { return TxtReceipt.Text; }
            set { TxtReceipt.Text = value; }
        }
        public string BillState
        {
            get { return TxtBillState.Text; }
            set { TxtBillState.Text = value; }
        }
    }
}

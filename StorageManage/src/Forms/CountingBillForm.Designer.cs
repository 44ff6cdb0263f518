namespace StorageManage.Forms
{
    partial class CountingBillForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageManage.Forms.CountingBillForm));
            this.TxtBillState = new FlexGUI.Controls.FlexTextBox();
            this.LblBillState = new FlexGUI.Controls.FlexLabel();
            this.DtpUpdateTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.LblIntime = new FlexGUI.Controls.FlexLabel();
            this.LblReceipt = new FlexGUI.Controls.FlexLabel();
            this.TxtBillCode = new FlexGUI.Controls.FlexTextBox();
            this.CboStorage = new FlexGUI.Controls.FlexComboBox();
            this.LblStorage = new FlexGUI.Controls.FlexLabel();
            this.CboCountType = new FlexGUI.Controls.FlexComboBox();
            this.LblCountType = new FlexGUI.Controls.FlexLabel();
            this.CboCountCom = new FlexGUI.Controls.FlexComboBox();
            this.LblCountCom = new FlexGUI.Controls.FlexLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.TxtDescription = new FlexGUI.Controls.FlexTextBox();
            this.LblAddNotes = new FlexGUI.Controls.FlexLabel();
            this.TxtAuditDate = new FlexGUI.Controls.FlexTextBox();
            this.LblCheckTime = new FlexGUI.Controls.FlexLabel();
            this.TxtAuditby = new FlexGUI.Controls.FlexTextBox();
            this.LblChecker = new FlexGUI.Controls.FlexLabel();
            this.TxtPrincipal = new FlexGUI.Controls.FlexTextBox();
            this.LblOperator = new FlexGUI.Controls.FlexLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolDel = new System.Windows.Forms.ToolStripMenuItem();
            this.TxtReportDate = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.TxtReportMan = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.PnlCenter.ClientArea.SuspendLayout();
            this.PnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboCountType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboCountCom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPrincipal)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReportDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReportMan)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlCenter.ClientArea
            // 
            this.PnlCenter.ClientArea.Controls.Add(this.TxtReportDate);
            this.PnlCenter.ClientArea.Controls.Add(this.flexLabel2);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtReportMan);
            this.PnlCenter.ClientArea.Controls.Add(this.flexLabel3);
            this.PnlCenter.ClientArea.Controls.Add(this.flowLayoutPanel1);
            this.PnlCenter.ClientArea.Controls.Add(this.flexLabel1);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtDescription);
            this.PnlCenter.ClientArea.Controls.Add(this.LblAddNotes);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtAuditDate);
            this.PnlCenter.ClientArea.Controls.Add(this.LblCheckTime);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtAuditby);
            this.PnlCenter.ClientArea.Controls.Add(this.LblChecker);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtPrincipal);
            this.PnlCenter.ClientArea.Controls.Add(this.LblOperator);
            this.PnlCenter.ClientArea.Controls.Add(this.CboCountCom);
            this.PnlCenter.ClientArea.Controls.Add(this.LblCountCom);
            this.PnlCenter.ClientArea.Controls.Add(this.CboCountType);
            this.PnlCenter.ClientArea.Controls.Add(this.LblCountType);
            this.PnlCenter.ClientArea.Controls.Add(this.CboStorage);
            this.PnlCenter.ClientArea.Controls.Add(this.LblStorage);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtBillState);
            this.PnlCenter.ClientArea.Controls.Add(this.LblBillState);
            this.PnlCenter.ClientArea.Controls.Add(this.DtpUpdateTime);
            this.PnlCenter.ClientArea.Controls.Add(this.LblIntime);
            this.PnlCenter.ClientArea.Controls.Add(this.LblReceipt);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtBillCode);
            this.PnlCenter.Size = new System.Drawing.Size(714, 228);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(714, 247);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 86);
            this.splitContainer1.Size = new System.Drawing.Size(714, 479);
            this.splitContainer1.SplitterDistance = 228;
            // 
            // TxtBillState
            // 
            this.TxtBillState.BindEvents = null;
            this.TxtBillState.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtBillState.Location = new System.Drawing.Point(89, 37);
            this.TxtBillState.Name = "TxtBillState";
            this.TxtBillState.ReadOnly = true;
            this.TxtBillState.Required = false;
            this.TxtBillState.Size = new System.Drawing.Size(150, 21);
            this.TxtBillState.TabIndex = 195;
            this.TxtBillState.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblBillState
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.LblBillState.Appearance = appearance1;
            this.LblBillState.AutoSize = true;
            this.LblBillState.BindEvents = null;
            this.LblBillState.Location = new System.Drawing.Point(17, 42);
            this.LblBillState.Name = "LblBillState";
            this.LblBillState.Size = new System.Drawing.Size(66, 16);
            this.LblBillState.TabIndex = 198;
            this.LblBillState.Text = "单据状态：";
            // 
            // DtpUpdateTime
            // 
            this.DtpUpdateTime.BindEvents = null;
            this.DtpUpdateTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.DtpUpdateTime.Location = new System.Drawing.Point(315, 6);
            this.DtpUpdateTime.Name = "DtpUpdateTime";
            this.DtpUpdateTime.Size = new System.Drawing.Size(151, 21);
            this.DtpUpdateTime.TabIndex = 194;
            this.DtpUpdateTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblIntime
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.LblIntime.Appearance = appearance5;
            this.LblIntime.AutoSize = true;
            this.LblIntime.BindEvents = null;
            this.LblIntime.Location = new System.Drawing.Point(251, 11);
            this.LblIntime.Name = "LblIntime";
            this.LblIntime.Size = new System.Drawing.Size(66, 16);
            this.LblIntime.TabIndex = 197;
            this.LblIntime.Text = "录单日期：";
            // 
            // LblReceipt
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.LblReceipt.Appearance = appearance2;
            this.LblReceipt.AutoSize = true;
            this.LblReceipt.BindEvents = null;
            this.LblReceipt.Location = new System.Drawing.Point(17, 11);
            this.LblReceipt.Name = "LblReceipt";
            this.LblReceipt.Size = new System.Drawing.Size(66, 16);
            this.LblReceipt.TabIndex = 196;
            this.LblReceipt.Text = "单据编号：";
            // 
            // TxtBillCode
            // 
            this.TxtBillCode.BindEvents = null;
            this.TxtBillCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtBillCode.Location = new System.Drawing.Point(89, 6);
            this.TxtBillCode.MaxLength = 20;
            this.TxtBillCode.Name = "TxtBillCode";
            this.TxtBillCode.Required = false;
            this.TxtBillCode.Size = new System.Drawing.Size(150, 21);
            this.TxtBillCode.TabIndex = 193;
            this.TxtBillCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // CboStorage
            // 
            this.CboStorage.BindEvents = null;
            this.CboStorage.DisplayMember = "Text";
            this.CboStorage.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.CboStorage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.CboStorage.Location = new System.Drawing.Point(315, 36);
            this.CboStorage.Name = "CboStorage";
            this.CboStorage.Size = new System.Drawing.Size(151, 21);
            this.CboStorage.TabIndex = 199;
            this.CboStorage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.CboStorage.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.CboStorage_BeforeDropDown);
            this.CboStorage.ValueChanged += new System.EventHandler(this.CboStorage_ValueChanged);
            // 
            // LblStorage
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.LblStorage.Appearance = appearance3;
            this.LblStorage.AutoSize = true;
            this.LblStorage.BindEvents = null;
            this.LblStorage.Location = new System.Drawing.Point(250, 41);
            this.LblStorage.Name = "LblStorage";
            this.LblStorage.Size = new System.Drawing.Size(66, 16);
            this.LblStorage.TabIndex = 200;
            this.LblStorage.Text = "盘点仓库：";
            // 
            // CboCountType
            // 
            this.CboCountType.BindEvents = null;
            this.CboCountType.DisplayMember = "Text";
            this.CboCountType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.CboCountType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.CboCountType.Location = new System.Drawing.Point(89, 68);
            this.CboCountType.Name = "CboCountType";
            this.CboCountType.Size = new System.Drawing.Size(150, 21);
            this.CboCountType.TabIndex = 210;
            this.CboCountType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.CboCountType.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.CboCountType_BeforeDropDown);
            this.CboCountType.ValueChanged += new System.EventHandler(this.CboCountType_ValueChanged);
            // 
            // LblCountType
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.LblCountType.Appearance = appearance4;
            this.LblCountType.AutoSize = true;
            this.LblCountType.BindEvents = null;
            this.LblCountType.Location = new System.Drawing.Point(17, 73);
            this.LblCountType.Name = "LblCountType";
            this.LblCountType.Size = new System.Drawing.Size(66, 16);
            this.LblCountType.TabIndex = 211;
            this.LblCountType.Text = "盘点类型：";
            // 
            // CboCountCom
            // 
            this.CboCountCom.BindEvents = null;
            this.CboCountCom.DisplayMember = "Text";
            this.CboCountCom.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.CboCountCom.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.CboCountCom.Location = new System.Drawing.Point(315, 66);
            this.CboCountCom.MaxLength = 50;
            this.CboCountCom.Name = "CboCountCom";
            this.CboCountCom.Size = new System.Drawing.Size(151, 21);
            this.CboCountCom.TabIndex = 220;
            this.CboCountCom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.CboCountCom.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.CboCountCom_BeforeDropDown);
            this.CboCountCom.ValueChanged += new System.EventHandler(this.CboCountCom_ValueChanged);
            // 
            // LblCountCom
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.LblCountCom.Appearance = appearance6;
            this.LblCountCom.AutoSize = true;
            this.LblCountCom.BindEvents = null;
            this.LblCountCom.Location = new System.Drawing.Point(251, 70);
            this.LblCountCom.Name = "LblCountCom";
            this.LblCountCom.Size = new System.Drawing.Size(66, 16);
            this.LblCountCom.TabIndex = 221;
            this.LblCountCom.Text = "盘点商品：";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Location = new System.Drawing.Point(80, 197);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(615, 18);
            this.flowLayoutPanel1.TabIndex = 231;
            // 
            // flexLabel1
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance7;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(17, 199);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 230;
            this.flexLabel1.Text = "关联单据：";
            // 
            // TxtDescription
            // 
            this.TxtDescription.BindEvents = null;
            this.TxtDescription.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtDescription.Location = new System.Drawing.Point(89, 95);
            this.TxtDescription.MaxLength = 200;
            this.TxtDescription.Multiline = true;
            this.TxtDescription.Name = "TxtDescription";
            this.TxtDescription.Required = false;
            this.TxtDescription.Size = new System.Drawing.Size(606, 42);
            this.TxtDescription.TabIndex = 222;
            this.TxtDescription.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblAddNotes
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.LblAddNotes.Appearance = appearance11;
            this.LblAddNotes.AutoSize = true;
            this.LblAddNotes.BindEvents = null;
            this.LblAddNotes.Location = new System.Drawing.Point(17, 97);
            this.LblAddNotes.Name = "LblAddNotes";
            this.LblAddNotes.Size = new System.Drawing.Size(66, 16);
            this.LblAddNotes.TabIndex = 229;
            this.LblAddNotes.Text = "备    注：";
            // 
            // TxtAuditDate
            // 
            this.TxtAuditDate.BindEvents = null;
            this.TxtAuditDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtAuditDate.Location = new System.Drawing.Point(548, 144);
            this.TxtAuditDate.Name = "TxtAuditDate";
            this.TxtAuditDate.ReadOnly = true;
            this.TxtAuditDate.Required = false;
            this.TxtAuditDate.Size = new System.Drawing.Size(147, 21);
            this.TxtAuditDate.TabIndex = 225;
            this.TxtAuditDate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblCheckTime
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.LblCheckTime.Appearance = appearance9;
            this.LblCheckTime.AutoSize = true;
            this.LblCheckTime.BindEvents = null;
            this.LblCheckTime.Location = new System.Drawing.Point(475, 146);
            this.LblCheckTime.Name = "LblCheckTime";
            this.LblCheckTime.Size = new System.Drawing.Size(66, 16);
            this.LblCheckTime.TabIndex = 228;
            this.LblCheckTime.Text = "审核时间：";
            // 
            // TxtAuditby
            // 
            this.TxtAuditby.BindEvents = null;
            this.TxtAuditby.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtAuditby.Location = new System.Drawing.Point(315, 144);
            this.TxtAuditby.Name = "TxtAuditby";
            this.TxtAuditby.ReadOnly = true;
            this.TxtAuditby.Required = false;
            this.TxtAuditby.Size = new System.Drawing.Size(150, 21);
            this.TxtAuditby.TabIndex = 224;
            this.TxtAuditby.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblChecker
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.LblChecker.Appearance = appearance14;
            this.LblChecker.AutoSize = true;
            this.LblChecker.BindEvents = null;
            this.LblChecker.Location = new System.Drawing.Point(251, 146);
            this.LblChecker.Name = "LblChecker";
            this.LblChecker.Size = new System.Drawing.Size(66, 16);
            this.LblChecker.TabIndex = 227;
            this.LblChecker.Text = "审 核 人：";
            // 
            // TxtPrincipal
            // 
            this.TxtPrincipal.BindEvents = null;
            this.TxtPrincipal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtPrincipal.Location = new System.Drawing.Point(89, 144);
            this.TxtPrincipal.Name = "TxtPrincipal";
            this.TxtPrincipal.ReadOnly = true;
            this.TxtPrincipal.Required = false;
            this.TxtPrincipal.Size = new System.Drawing.Size(150, 21);
            this.TxtPrincipal.TabIndex = 223;
            this.TxtPrincipal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblOperator
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.LblOperator.Appearance = appearance12;
            this.LblOperator.AutoSize = true;
            this.LblOperator.BindEvents = null;
            this.LblOperator.Location = new System.Drawing.Point(17, 146);
            this.LblOperator.Name = "LblOperator";
            this.LblOperator.Size = new System.Drawing.Size(66, 16);
            this.LblOperator.TabIndex = 226;
            this.LblOperator.Text = "制 单 人：";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolDel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // ToolDel
            // 
            this.ToolDel.Name = "ToolDel";
            this.ToolDel.Size = new System.Drawing.Size(124, 22);
            this.ToolDel.Text = "删除明细";
            this.ToolDel.Click += new System.EventHandler(this.ToolDel_Click);
            // 
            // TxtReportDate
            // 
            this.TxtReportDate.BindEvents = null;
            this.TxtReportDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtReportDate.Location = new System.Drawing.Point(315, 171);
            this.TxtReportDate.Name = "TxtReportDate";
            this.TxtReportDate.ReadOnly = true;
            this.TxtReportDate.Required = false;
            this.TxtReportDate.Size = new System.Drawing.Size(151, 21);
            this.TxtReportDate.TabIndex = 233;
            this.TxtReportDate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel2
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance8;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(249, 173);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(66, 16);
            this.flexLabel2.TabIndex = 235;
            this.flexLabel2.Text = "提报时间：";
            // 
            // TxtReportMan
            // 
            this.TxtReportMan.BindEvents = null;
            this.TxtReportMan.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.TxtReportMan.Location = new System.Drawing.Point(89, 171);
            this.TxtReportMan.Name = "TxtReportMan";
            this.TxtReportMan.ReadOnly = true;
            this.TxtReportMan.Required = false;
            this.TxtReportMan.Size = new System.Drawing.Size(150, 21);
            this.TxtReportMan.TabIndex = 232;
            this.TxtReportMan.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel3
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance10;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(17, 173);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(66, 16);
            this.flexLabel3.TabIndex = 234;
            this.flexLabel3.Text = "提 报 人：";
            // 
            // CountingBillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 565);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CountingBillForm";
            this.Text = "盘点单";
            this.Load += new System.EventHandler(this.CountingBillForm_Load);
            this.Activated += new System.EventHandler(this.CountingBillForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CountingBillForm_FormClosed);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.PnlCenter.ClientArea.ResumeLayout(false);
            this.PnlCenter.ClientArea.PerformLayout();
            this.PnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboCountType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboCountCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPrincipal)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtReportDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReportMan)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

/*
 * Lays out a bill header above the grid inherited from BaseBillForm: entry date, bill number,
 * state, company, handler, warehouse, remarks, payment method, amount received and totals
 * captions. Properties wrap the header controls so derived forms read and write them without
 * touching the controls. The two visibility properties show or hide related fields as groups. The
 * constructor builds the controls first, then selects the first warehouse entry and locks the
 * number and state boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using FlexGUI.Common;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace CommonUI.BaseForm {
	/// <summary>
	/// Base form for bill-style documents: a header panel above the grid of the base bill form,
	/// with properties that let derived forms fill in header text and show or hide the warehouse
	/// and payment fields.
	/// </summary>
	public class CommonBillForm : BaseBillForm {

        public string BillType; //单据类型
        public string BillID;
        public string BusinessType;
        public string InOutMark;

        #region 界面属性
        public string BillName {
            get { return LblBillName.Text; }
            // Also sets the window title, so the caption and the heading always match.
            set {
                LblBillName.Text = value;
                this.Text = value;
            }
        }

        /// <summary>
        /// Writes the caption label, not the company entry box, so this replaces the "购买单位："
        /// prompt.
        /// </summary>
        public string CompName {
            get { return LblCompany.Text; }
            set { LblCompany.Text = value; }
        }

        /// <summary>
        /// Writes the caption label, not the warehouse combo, so this replaces the "发货仓库：" prompt.
        /// </summary>
        public string StorageName {
            get { return LblStorage.Text; }
            set { LblStorage.Text = value; }
        }

        /// <summary>
        /// Passes straight through to the date picker, so the value is whatever the picker
        /// currently holds, including user edits.
        /// </summary>
        public DateTime Intime {
            get { return DtpInTime.DateTime; }
            set { DtpInTime.DateTime = value; }
        }

        /// <summary>
        /// The receipt box is read-only to the user, so this setter is how a bill number gets into
        /// it.
        /// </summary>
        public string BillNo {
            get { return TxtReceipt.Text; }
            set { TxtReceipt.Text = value; }
        }

        /// <summary>
        /// Like BillNo, the box behind this is read-only to the user, so only code sets the state
        /// text.
        /// </summary>
        public string BillState {
            set { TxtBillState.Text = value; }
            get { return TxtBillState.Text; }
        }
        #endregion

        /// <summary>
        /// Shows or hides the label and combo together; the getter reads only the label, so
        /// changing one control's visibility directly makes it misreport.
        /// </summary>
        public bool storageSee {
            get { return this.LblStorage.Visible; }
            set { this.LblStorage.Visible = value; this.CobStorage.Visible = value; }
        }
        /// <summary>
        /// Toggles four controls together (payment method label and combo, amount received label
        /// and box); the getter reflects only the payment method label.
        /// </summary>
        public bool PayType {
            get { return this.LblPayType.Visible; }
            set {
                this.LblPayType.Visible = value; this.LblGetAll.Visible = value;
                this.TxtGetAll.Visible = value; this.CobPayType.Visible = value;
            }
        }


        public CommonBillForm() {
            InitializeComponent();
            // Runs after InitializeComponent because the combo does not exist before it.
            this.CobStorage.SelectedIndex = 0;
            // Bill state and number are shown read-only, so users cannot type into them.
            this.TxtBillState.ReadOnly = true;
            this.TxtReceipt.ReadOnly = true;
        }

        /// <summary>
        /// Nothing in this class assigns this container, so it stays null unless other code sets
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // With components null the branch is skipped, but the base call still runs so the
            // inherited controls are released.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            this.LblMoney = new FlexGUI.Controls.FlexLabel();
            this.LblNumber = new FlexGUI.Controls.FlexLabel();
            this.DtpInTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.LblIntime = new FlexGUI.Controls.FlexLabel();
            this.LblStorage = new FlexGUI.Controls.FlexLabel();
            this.LblAllMoney = new FlexGUI.Controls.FlexLabel();
            this.LblReceipt = new FlexGUI.Controls.FlexLabel();
            this.LblAllNum = new FlexGUI.Controls.FlexLabel();
            this.TxtReceipt = new FlexGUI.Controls.FlexTextBox();
            this.LblCompany = new FlexGUI.Controls.FlexLabel();
            this.RqTxtCompany = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.TxtAbstract = new FlexGUI.Controls.FlexTextBox();
            this.LblAbstract = new FlexGUI.Controls.FlexLabel();
            this.LblHander = new FlexGUI.Controls.FlexLabel();
            this.RqTxtHander = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.CobStorage = new FlexGUI.Controls.FlexComboBox();
            this.CobPayType = new FlexGUI.Controls.FlexComboBox();
            this.TxtGetAll = new FlexGUI.Controls.FlexTextBox();
            this.LblGetAll = new FlexGUI.Controls.FlexLabel();
            this.LblPayType = new FlexGUI.Controls.FlexLabel();
            this.LblBillState = new FlexGUI.Controls.FlexLabel();
            this.TxtBillState = new FlexGUI.Controls.FlexTextBox();
            this.PnlCenter.ClientArea.SuspendLayout();
            this.PnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DtpInTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAbstract)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtHander)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobPayType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtGetAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlCenter
            // 
            // 
            // PnlCenter.ClientArea
            // 
            this.PnlCenter.ClientArea.Controls.Add(this.TxtBillState);
            this.PnlCenter.ClientArea.Controls.Add(this.LblBillState);
            this.PnlCenter.ClientArea.Controls.Add(this.CobPayType);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtGetAll);
            this.PnlCenter.ClientArea.Controls.Add(this.LblGetAll);
            this.PnlCenter.ClientArea.Controls.Add(this.LblPayType);
            this.PnlCenter.ClientArea.Controls.Add(this.CobStorage);
            this.PnlCenter.ClientArea.Controls.Add(this.LblMoney);
            this.PnlCenter.ClientArea.Controls.Add(this.LblNumber);
            this.PnlCenter.ClientArea.Controls.Add(this.DtpInTime);
            this.PnlCenter.ClientArea.Controls.Add(this.LblIntime);
            this.PnlCenter.ClientArea.Controls.Add(this.LblStorage);
            this.PnlCenter.ClientArea.Controls.Add(this.LblAllMoney);
            this.PnlCenter.ClientArea.Controls.Add(this.LblReceipt);
            this.PnlCenter.ClientArea.Controls.Add(this.LblAllNum);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtReceipt);
            this.PnlCenter.ClientArea.Controls.Add(this.LblCompany);
            this.PnlCenter.ClientArea.Controls.Add(this.RqTxtCompany);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtAbstract);
            this.PnlCenter.ClientArea.Controls.Add(this.LblAbstract);
            this.PnlCenter.ClientArea.Controls.Add(this.LblHander);
            this.PnlCenter.ClientArea.Controls.Add(this.RqTxtHander);
            this.PnlCenter.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlCenter.Size = new System.Drawing.Size(714, 174);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(714, 306);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 86);
            this.splitContainer1.Size = new System.Drawing.Size(714, 479);
            this.splitContainer1.SplitterDistance = 169;
            // 
            // LblMoney
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.LblMoney.Appearance = appearance1;
            this.LblMoney.AutoSize = true;
            this.LblMoney.BindEvents = null;
            this.LblMoney.ForeColor = System.Drawing.Color.Black;
            this.LblMoney.Location = new System.Drawing.Point(648, 139);
            this.LblMoney.Name = "LblMoney";
            this.LblMoney.Size = new System.Drawing.Size(0, 0);
            this.LblMoney.TabIndex = 156;
            // 
            // LblNumber
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.LblNumber.Appearance = appearance2;
            this.LblNumber.AutoSize = true;
            this.LblNumber.BindEvents = null;
            this.LblNumber.ForeColor = System.Drawing.Color.Black;
            this.LblNumber.Location = new System.Drawing.Point(648, 17);
            this.LblNumber.Name = "LblNumber";
            this.LblNumber.Size = new System.Drawing.Size(0, 0);
            this.LblNumber.TabIndex = 155;
            // 
            // DtpInTime
            // 
            this.DtpInTime.BindEvents = null;
            this.DtpInTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.DtpInTime.Location = new System.Drawing.Point(95, 11);
            this.DtpInTime.Name = "DtpInTime";
            this.DtpInTime.Size = new System.Drawing.Size(136, 21);
            this.DtpInTime.TabIndex = 1;
            this.DtpInTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblIntime
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.LblIntime.Appearance = appearance5;
            this.LblIntime.AutoSize = true;
            this.LblIntime.BindEvents = null;
            this.LblIntime.Location = new System.Drawing.Point(21, 14);
            this.LblIntime.Name = "LblIntime";
            this.LblIntime.Size = new System.Drawing.Size(66, 16);
            this.LblIntime.TabIndex = 154;
            this.LblIntime.Text = "录单日期：";
            // 
            // LblStorage
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.LblStorage.Appearance = appearance13;
            this.LblStorage.AutoSize = true;
            this.LblStorage.BindEvents = null;
            this.LblStorage.Location = new System.Drawing.Point(242, 79);
            this.LblStorage.Name = "LblStorage";
            this.LblStorage.Size = new System.Drawing.Size(66, 16);
            this.LblStorage.TabIndex = 150;
            this.LblStorage.Text = "发货仓库：";
            // 
            // LblAllMoney
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this.LblAllMoney.Appearance = appearance19;
            this.LblAllMoney.AutoSize = true;
            this.LblAllMoney.BindEvents = null;
            this.LblAllMoney.Location = new System.Drawing.Point(589, 139);
            this.LblAllMoney.Name = "LblAllMoney";
            this.LblAllMoney.Size = new System.Drawing.Size(66, 16);
            this.LblAllMoney.TabIndex = 153;
            this.LblAllMoney.Text = "合计金额：";
            // 
            // LblReceipt
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            this.LblReceipt.Appearance = appearance23;
            this.LblReceipt.AutoSize = true;
            this.LblReceipt.BindEvents = null;
            this.LblReceipt.Location = new System.Drawing.Point(241, 14);
            this.LblReceipt.Name = "LblReceipt";
            this.LblReceipt.Size = new System.Drawing.Size(66, 16);
            this.LblReceipt.TabIndex = 143;
            this.LblReceipt.Text = "单据编号：";
            // 
            // LblAllNum
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            this.LblAllNum.Appearance = appearance33;
            this.LblAllNum.AutoSize = true;
            this.LblAllNum.BindEvents = null;
            this.LblAllNum.Location = new System.Drawing.Point(588, 116);
            this.LblAllNum.Name = "LblAllNum";
            this.LblAllNum.Size = new System.Drawing.Size(66, 16);
            this.LblAllNum.TabIndex = 152;
            this.LblAllNum.Text = "合计数量：";
            // 
            // TxtReceipt
            // 
            this.TxtReceipt.BindEvents = null;
            this.TxtReceipt.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtReceipt.Location = new System.Drawing.Point(311, 10);
            this.TxtReceipt.Name = "TxtReceipt";
            this.TxtReceipt.Required = false;
            this.TxtReceipt.Size = new System.Drawing.Size(172, 21);
            this.TxtReceipt.TabIndex = 2;
            this.TxtReceipt.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblCompany
            // 
            appearance55.BackColor = System.Drawing.Color.Transparent;
            this.LblCompany.Appearance = appearance55;
            this.LblCompany.AutoSize = true;
            this.LblCompany.BindEvents = null;
            this.LblCompany.Location = new System.Drawing.Point(21, 47);
            this.LblCompany.Name = "LblCompany";
            this.LblCompany.Size = new System.Drawing.Size(66, 16);
            this.LblCompany.TabIndex = 145;
            this.LblCompany.Text = "购买单位：";
            // 
            // RqTxtCompany
            // 
            this.RqTxtCompany.BindEvents = null;
            this.RqTxtCompany.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.RqTxtCompany.Location = new System.Drawing.Point(95, 42);
            this.RqTxtCompany.Name = "RqTxtCompany";
            this.RqTxtCompany.ReadOnly = false;
            this.RqTxtCompany.Required = false;
            this.RqTxtCompany.Size = new System.Drawing.Size(136, 23);
            this.RqTxtCompany.TabIndex = 3;
            this.RqTxtCompany.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqTxtCompany.Value = null;
            // 
            // TxtAbstract
            // 
            this.TxtAbstract.BindEvents = null;
            this.TxtAbstract.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtAbstract.Location = new System.Drawing.Point(94, 107);
            this.TxtAbstract.Name = "TxtAbstract";
            this.TxtAbstract.Required = false;
            this.TxtAbstract.Size = new System.Drawing.Size(389, 21);
            this.TxtAbstract.TabIndex = 7;
            this.TxtAbstract.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblAbstract
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            this.LblAbstract.Appearance = appearance24;
            this.LblAbstract.AutoSize = true;
            this.LblAbstract.BindEvents = null;
            this.LblAbstract.Location = new System.Drawing.Point(21, 111);
            this.LblAbstract.Name = "LblAbstract";
            this.LblAbstract.Size = new System.Drawing.Size(54, 16);
            this.LblAbstract.TabIndex = 148;
            this.LblAbstract.Text = "备  注：";
            // 
            // LblHander
            // 
            appearance101.BackColor = System.Drawing.Color.Transparent;
            this.LblHander.Appearance = appearance101;
            this.LblHander.AutoSize = true;
            this.LblHander.BindEvents = null;
            this.LblHander.Location = new System.Drawing.Point(21, 79);
            this.LblHander.Name = "LblHander";
            this.LblHander.Size = new System.Drawing.Size(54, 16);
            this.LblHander.TabIndex = 146;
            this.LblHander.Text = "制单人：";
            // 
            // RqTxtHander
            // 
            this.RqTxtHander.BindEvents = null;
            this.RqTxtHander.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.RqTxtHander.Location = new System.Drawing.Point(95, 74);
            this.RqTxtHander.Name = "RqTxtHander";
            this.RqTxtHander.ReadOnly = false;
            this.RqTxtHander.Required = false;
            this.RqTxtHander.Size = new System.Drawing.Size(136, 23);
            this.RqTxtHander.TabIndex = 4;
            this.RqTxtHander.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqTxtHander.Value = null;
            // 
            // CobStorage
            // 
            this.CobStorage.BindEvents = null;
            this.CobStorage.DisplayMember = "Text";
            this.CobStorage.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.CobStorage.Location = new System.Drawing.Point(311, 76);
            this.CobStorage.Name = "CobStorage";
            this.CobStorage.Size = new System.Drawing.Size(172, 21);
            this.CobStorage.TabIndex = 6;
            this.CobStorage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // CobPayType
            // 
            this.CobPayType.BindEvents = null;
            this.CobPayType.DisplayMember = "Text";
            this.CobPayType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.CobPayType.Location = new System.Drawing.Point(94, 140);
            this.CobPayType.Name = "CobPayType";
            this.CobPayType.Size = new System.Drawing.Size(137, 21);
            this.CobPayType.TabIndex = 165;
            this.CobPayType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtGetAll
            // 
            this.TxtGetAll.BindEvents = null;
            this.TxtGetAll.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtGetAll.Location = new System.Drawing.Point(311, 139);
            this.TxtGetAll.Name = "TxtGetAll";
            this.TxtGetAll.Required = false;
            this.TxtGetAll.Size = new System.Drawing.Size(172, 21);
            this.TxtGetAll.TabIndex = 162;
            this.TxtGetAll.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblGetAll
            // 
            appearance102.BackColor = System.Drawing.Color.Transparent;
            this.LblGetAll.Appearance = appearance102;
            this.LblGetAll.AutoSize = true;
            this.LblGetAll.BindEvents = null;
            this.LblGetAll.Location = new System.Drawing.Point(243, 143);
            this.LblGetAll.Name = "LblGetAll";
            this.LblGetAll.Size = new System.Drawing.Size(66, 16);
            this.LblGetAll.TabIndex = 164;
            this.LblGetAll.Text = "收款金额：";
            // 
            // LblPayType
            // 
            appearance103.BackColor = System.Drawing.Color.Transparent;
            this.LblPayType.Appearance = appearance103;
            this.LblPayType.AutoSize = true;
            this.LblPayType.BindEvents = null;
            this.LblPayType.Location = new System.Drawing.Point(21, 143);
            this.LblPayType.Name = "LblPayType";
            this.LblPayType.Size = new System.Drawing.Size(66, 16);
            this.LblPayType.TabIndex = 163;
            this.LblPayType.Text = "付款方式：";
            // 
            // LblBillState
            // 
            appearance104.BackColor = System.Drawing.Color.Transparent;
            this.LblBillState.Appearance = appearance104;
            this.LblBillState.AutoSize = true;
            this.LblBillState.BindEvents = null;
            this.LblBillState.Location = new System.Drawing.Point(241, 45);
            this.LblBillState.Name = "LblBillState";
            this.LblBillState.Size = new System.Drawing.Size(66, 16);
            this.LblBillState.TabIndex = 166;
            this.LblBillState.Text = "单据状态：";
            // 
            // TxtBillState
            // 
            this.TxtBillState.BindEvents = null;
            this.TxtBillState.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtBillState.Location = new System.Drawing.Point(311, 42);
            this.TxtBillState.Name = "TxtBillState";
            this.TxtBillState.Required = false;
            this.TxtBillState.Size = new System.Drawing.Size(172, 21);
            this.TxtBillState.TabIndex = 167;
            this.TxtBillState.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // CommonBillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 565);
            this.Name = "CommonBillForm";
            this.PnlCenter.ClientArea.ResumeLayout(false);
            this.PnlCenter.ClientArea.PerformLayout();
            this.PnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DtpInTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAbstract)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtHander)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobPayType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtGetAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// LblMoney and LblNumber are auto-sized with no text and a 0x0 size, so they stay
        /// invisible until text is written to them. LblMoney sits on the same row as the total
        /// amount caption.
        /// </summary>
        private FlexGUI.Controls.FlexLabel LblMoney;
        private FlexGUI.Controls.FlexLabel LblNumber;
        private FlexGUI.Controls.FlexDateTimePicker DtpInTime;
        private FlexGUI.Controls.FlexLabel LblIntime;
        private FlexGUI.Controls.FlexLabel LblStorage;
        private FlexGUI.Controls.FlexLabel LblAllMoney;
        private FlexGUI.Controls.FlexLabel LblReceipt;
        private FlexGUI.Controls.FlexLabel LblAllNum;
        private FlexGUI.Controls.FlexTextBox TxtReceipt;
        private FlexGUI.Controls.FlexLabel LblCompany;
        /// <summary>
        /// Company and handler entry boxes have no wrapping property here; CompName and the handler
        /// caption change only the labels.
        /// </summary>
        private ReferenceQueryTextBox RqTxtCompany;
        private FlexGUI.Controls.FlexTextBox TxtAbstract;
        private FlexGUI.Controls.FlexLabel LblAbstract;
        private FlexGUI.Controls.FlexLabel LblHander;
        private ReferenceQueryTextBox RqTxtHander;
        /// <summary>
        /// The storage and payment-method combos display each item's Text member, so items bound to
        /// them need a Text property.
        /// </summary>
        private FlexComboBox CobStorage;
        private FlexGUI.Controls.FlexComboBox CobPayType;
        private FlexGUI.Controls.FlexTextBox TxtGetAll;
        private FlexGUI.Controls.FlexLabel LblGetAll;
        private FlexGUI.Controls.FlexLabel LblPayType;
        private FlexGUI.Controls.FlexTextBox TxtBillState;
        private FlexGUI.Controls.FlexLabel LblBillState;
	}
}

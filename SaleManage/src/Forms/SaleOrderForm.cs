/*
 * Builds the sales order window on the bill base form. Header inputs and their captions sit at
 * fixed coordinates inside the center panel, and the grid sits below them in the split container.
 * The constructor then shrinks the header area.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using FlexGUI.Controls;
using CommonUI.BaseForm;

namespace SaleManage.Forms
{
    /// <summary>
    /// Header fields of a sales order sit in the base form's PnlCenter, and the order lines go in
    /// its grid.
    /// </summary>
    public class SaleOrderForm : BaseBillForm
    {
        private System.ComponentModel.IContainer components = null;
        protected FlexDateTimePicker DtpUpdateTime;
        private FlexLabel LblIntime;
        private FlexLabel LblReceipt;
        protected FlexTextBox TxtBillCode;
        public FlexLabel LblAddress;
        protected FlexTextBox TxtDeliveryPoint;
        /// <summary>
        /// TxtBillState, TxtAuditDate, TxtAuditby, TxtPrincipal and TxtDeliveryPoint are created
        /// read-only, so only code can fill them.
        /// </summary>
        protected FlexTextBox TxtBillState;
        private FlexLabel LblBillState;
        protected FlexTextBox TxtAuditDate;
        private FlexLabel LblCheckTime;
        protected FlexTextBox TxtAuditby;
        private FlexLabel LblChecker;
        protected FlexTextBox TxtPrincipal;
        private FlexLabel LblOperator;
        /// <summary>
        /// Set up as multiline and capped at 200 characters.
        /// </summary>
        protected FlexTextBox TxtDescription;
        private FlexLabel LblAddNotes;
        protected FlexComboBox CboOrderType;
        private FlexLabel LblSaleType;
        public ReferenceQueryTextBox DtpBusinessMan;
        public FlexLabel LblPeople;
        /// <summary>
        /// Starts with no children; it fills the row captioned by flexLabel1 at y 167.
        /// </summary>
        protected FlowLayoutPanel flowLayoutPanel1;
        private FlexLabel flexLabel1;
        public FlexLabel LblCompany;
        public ReferenceQueryTextBox RqTxtCompany;
        protected FlexComboBox CboPayment;
        private FlexLabel LblPayment;

        /// <summary>
        /// Disposes only the designer's component container; the controls themselves are released
        /// by the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout on the inherited panels and calls BeginInit on every ISupportInitialize
        /// control before setting any properties. The matching ResumeLayout and EndInit calls come
        /// at the end, so a new control needs both calls.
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
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.DtpUpdateTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.LblIntime = new FlexGUI.Controls.FlexLabel();
            this.LblReceipt = new FlexGUI.Controls.FlexLabel();
            this.TxtBillCode = new FlexGUI.Controls.FlexTextBox();
            this.TxtDeliveryPoint = new FlexGUI.Controls.FlexTextBox();
            this.LblAddress = new FlexGUI.Controls.FlexLabel();
            this.TxtBillState = new FlexGUI.Controls.FlexTextBox();
            this.LblBillState = new FlexGUI.Controls.FlexLabel();
            this.TxtAuditDate = new FlexGUI.Controls.FlexTextBox();
            this.LblCheckTime = new FlexGUI.Controls.FlexLabel();
            this.TxtAuditby = new FlexGUI.Controls.FlexTextBox();
            this.LblChecker = new FlexGUI.Controls.FlexLabel();
            this.TxtPrincipal = new FlexGUI.Controls.FlexTextBox();
            this.LblOperator = new FlexGUI.Controls.FlexLabel();
            this.TxtDescription = new FlexGUI.Controls.FlexTextBox();
            this.LblAddNotes = new FlexGUI.Controls.FlexLabel();
            this.CboOrderType = new FlexGUI.Controls.FlexComboBox();
            this.LblSaleType = new FlexGUI.Controls.FlexLabel();
            this.LblPeople = new FlexGUI.Controls.FlexLabel();
            this.DtpBusinessMan = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.LblCompany = new FlexGUI.Controls.FlexLabel();
            this.RqTxtCompany = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.CboPayment = new FlexGUI.Controls.FlexComboBox();
            this.LblPayment = new FlexGUI.Controls.FlexLabel();
            this.PnlCenter.ClientArea.SuspendLayout();
            this.PnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDeliveryPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPrincipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboOrderType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboPayment)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlCenter
            // 
            // 
            // PnlCenter.ClientArea
            // 
            this.PnlCenter.ClientArea.Controls.Add(this.CboPayment);
            this.PnlCenter.ClientArea.Controls.Add(this.LblPayment);
            this.PnlCenter.ClientArea.Controls.Add(this.LblCompany);
            this.PnlCenter.ClientArea.Controls.Add(this.RqTxtCompany);
            this.PnlCenter.ClientArea.Controls.Add(this.flowLayoutPanel1);
            this.PnlCenter.ClientArea.Controls.Add(this.flexLabel1);
            this.PnlCenter.ClientArea.Controls.Add(this.DtpBusinessMan);
            this.PnlCenter.ClientArea.Controls.Add(this.LblPeople);
            this.PnlCenter.ClientArea.Controls.Add(this.CboOrderType);
            this.PnlCenter.ClientArea.Controls.Add(this.LblSaleType);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtDescription);
            this.PnlCenter.ClientArea.Controls.Add(this.LblAddNotes);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtAuditDate);
            this.PnlCenter.ClientArea.Controls.Add(this.LblCheckTime);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtAuditby);
            this.PnlCenter.ClientArea.Controls.Add(this.LblChecker);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtPrincipal);
            this.PnlCenter.ClientArea.Controls.Add(this.LblOperator);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtBillState);
            this.PnlCenter.ClientArea.Controls.Add(this.LblBillState);
            this.PnlCenter.ClientArea.Controls.Add(this.LblAddress);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtDeliveryPoint);
            this.PnlCenter.ClientArea.Controls.Add(this.DtpUpdateTime);
            this.PnlCenter.ClientArea.Controls.Add(this.LblIntime);
            this.PnlCenter.ClientArea.Controls.Add(this.LblReceipt);
            this.PnlCenter.ClientArea.Controls.Add(this.TxtBillCode);
            this.PnlCenter.Size = new System.Drawing.Size(714, 192);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(714, 279);
            this.grid.TabIndex = 10;
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 90);
            this.splitContainer1.Size = new System.Drawing.Size(714, 475);
            this.splitContainer1.SplitterDistance = 192;
            // 
            // DtpUpdateTime
            // 
            this.DtpUpdateTime.BindEvents = null;
            this.DtpUpdateTime.Location = new System.Drawing.Point(314, 7);
            this.DtpUpdateTime.Name = "DtpUpdateTime";
            this.DtpUpdateTime.Size = new System.Drawing.Size(150, 21);
            this.DtpUpdateTime.TabIndex = 2;
            // 
            // LblIntime
            // 
            this.LblIntime.BindEvents = null;
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.LblIntime.Appearance = appearance1;
            this.LblIntime.AutoSize = true;
            this.LblIntime.Location = new System.Drawing.Point(250, 12);
            this.LblIntime.Name = "LblIntime";
            this.LblIntime.Size = new System.Drawing.Size(66, 16);
            this.LblIntime.TabIndex = 183;
            this.LblIntime.Text = "录单日期：";
            // 
            // LblReceipt
            // 
            this.LblReceipt.BindEvents = null;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.LblReceipt.Appearance = appearance2;
            this.LblReceipt.AutoSize = true;
            this.LblReceipt.Location = new System.Drawing.Point(16, 12);
            this.LblReceipt.Name = "LblReceipt";
            this.LblReceipt.Size = new System.Drawing.Size(66, 16);
            this.LblReceipt.TabIndex = 182;
            this.LblReceipt.Text = "单据编号：";
            // 
            // TxtBillCode
            // 
            this.TxtBillCode.BindEvents = null;
            this.TxtBillCode.Location = new System.Drawing.Point(88, 7);
            this.TxtBillCode.Name = "TxtBillCode";
            this.TxtBillCode.Size = new System.Drawing.Size(150, 21);
            this.TxtBillCode.TabIndex = 1;
            // 
            // TxtDeliveryPoint
            // 
            this.TxtDeliveryPoint.BindEvents = null;
            this.TxtDeliveryPoint.Location = new System.Drawing.Point(314, 62);
            this.TxtDeliveryPoint.Name = "TxtDeliveryPoint";
            this.TxtDeliveryPoint.ReadOnly = true;
            this.TxtDeliveryPoint.Size = new System.Drawing.Size(380, 21);
            this.TxtDeliveryPoint.TabIndex = 7;
            // 
            // LblAddress
            // 
            this.LblAddress.BindEvents = null;
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.LblAddress.Appearance = appearance3;
            this.LblAddress.AutoSize = true;
            this.LblAddress.Location = new System.Drawing.Point(248, 67);
            this.LblAddress.Name = "LblAddress";
            this.LblAddress.Size = new System.Drawing.Size(66, 16);
            this.LblAddress.TabIndex = 191;
            this.LblAddress.Text = "发货地址：";
            // 
            // TxtBillState
            // 
            this.TxtBillState.BindEvents = null;
            this.TxtBillState.Location = new System.Drawing.Point(88, 33);
            this.TxtBillState.Name = "TxtBillState";
            this.TxtBillState.ReadOnly = true;
            this.TxtBillState.Size = new System.Drawing.Size(150, 21);
            this.TxtBillState.TabIndex = 4;
            // 
            // LblBillState
            // 
            this.LblBillState.BindEvents = null;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.LblBillState.Appearance = appearance4;
            this.LblBillState.AutoSize = true;
            this.LblBillState.Location = new System.Drawing.Point(16, 38);
            this.LblBillState.Name = "LblBillState";
            this.LblBillState.Size = new System.Drawing.Size(66, 16);
            this.LblBillState.TabIndex = 192;
            this.LblBillState.Text = "单据状态：";
            // 
            // TxtAuditDate
            // 
            this.TxtAuditDate.BindEvents = null;
            this.TxtAuditDate.Location = new System.Drawing.Point(547, 138);
            this.TxtAuditDate.Name = "TxtAuditDate";
            this.TxtAuditDate.ReadOnly = true;
            this.TxtAuditDate.Size = new System.Drawing.Size(147, 21);
            this.TxtAuditDate.TabIndex = 205;
            // 
            // LblCheckTime
            // 
            this.LblCheckTime.BindEvents = null;
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.LblCheckTime.Appearance = appearance5;
            this.LblCheckTime.AutoSize = true;
            this.LblCheckTime.Location = new System.Drawing.Point(474, 140);
            this.LblCheckTime.Name = "LblCheckTime";
            this.LblCheckTime.Size = new System.Drawing.Size(66, 16);
            this.LblCheckTime.TabIndex = 204;
            this.LblCheckTime.Text = "审核时间：";
            // 
            // TxtAuditby
            // 
            this.TxtAuditby.BindEvents = null;
            this.TxtAuditby.Location = new System.Drawing.Point(314, 138);
            this.TxtAuditby.Name = "TxtAuditby";
            this.TxtAuditby.ReadOnly = true;
            this.TxtAuditby.Size = new System.Drawing.Size(150, 21);
            this.TxtAuditby.TabIndex = 203;
            // 
            // LblChecker
            // 
            this.LblChecker.BindEvents = null;
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.LblChecker.Appearance = appearance6;
            this.LblChecker.AutoSize = true;
            this.LblChecker.Location = new System.Drawing.Point(250, 140);
            this.LblChecker.Name = "LblChecker";
            this.LblChecker.Size = new System.Drawing.Size(66, 16);
            this.LblChecker.TabIndex = 202;
            this.LblChecker.Text = "审 核 人：";
            // 
            // TxtPrincipal
            // 
            this.TxtPrincipal.BindEvents = null;
            this.TxtPrincipal.Location = new System.Drawing.Point(88, 138);
            this.TxtPrincipal.Name = "TxtPrincipal";
            this.TxtPrincipal.ReadOnly = true;
            this.TxtPrincipal.Size = new System.Drawing.Size(150, 21);
            this.TxtPrincipal.TabIndex = 201;
            // 
            // LblOperator
            // 
            this.LblOperator.BindEvents = null;
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.LblOperator.Appearance = appearance7;
            this.LblOperator.AutoSize = true;
            this.LblOperator.Location = new System.Drawing.Point(16, 140);
            this.LblOperator.Name = "LblOperator";
            this.LblOperator.Size = new System.Drawing.Size(66, 16);
            this.LblOperator.TabIndex = 200;
            this.LblOperator.Text = "制 单 人：";
            // 
            // TxtDescription
            // 
            this.TxtDescription.BindEvents = null;
            this.TxtDescription.Location = new System.Drawing.Point(88, 89);
            this.TxtDescription.MaxLength = 200;
            this.TxtDescription.Multiline = true;
            this.TxtDescription.Name = "TxtDescription";
            this.TxtDescription.Size = new System.Drawing.Size(606, 42);
            this.TxtDescription.TabIndex = 9;
            // 
            // LblAddNotes
            // 
            this.LblAddNotes.BindEvents = null;
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.LblAddNotes.Appearance = appearance8;
            this.LblAddNotes.AutoSize = true;
            this.LblAddNotes.Location = new System.Drawing.Point(16, 91);
            this.LblAddNotes.Name = "LblAddNotes";
            this.LblAddNotes.Size = new System.Drawing.Size(66, 16);
            this.LblAddNotes.TabIndex = 207;
            this.LblAddNotes.Text = "备    注：";
            // 
            // CboOrderType
            // 
            this.CboOrderType.BindEvents = null;
            this.CboOrderType.DisplayMember = "Text";
            this.CboOrderType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CboOrderType.Location = new System.Drawing.Point(314, 33);
            this.CboOrderType.Name = "CboOrderType";
            this.CboOrderType.Size = new System.Drawing.Size(150, 21);
            this.CboOrderType.TabIndex = 5;
            // 
            // LblSaleType
            // 
            this.LblSaleType.BindEvents = null;
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.LblSaleType.Appearance = appearance9;
            this.LblSaleType.AutoSize = true;
            this.LblSaleType.Location = new System.Drawing.Point(250, 38);
            this.LblSaleType.Name = "LblSaleType";
            this.LblSaleType.Size = new System.Drawing.Size(66, 16);
            this.LblSaleType.TabIndex = 209;
            this.LblSaleType.Text = "销售类型：";
            // 
            // LblPeople
            // 
            this.LblPeople.BindEvents = null;
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.LblPeople.Appearance = appearance10;
            this.LblPeople.AutoSize = true;
            this.LblPeople.Location = new System.Drawing.Point(476, 12);
            this.LblPeople.Name = "LblPeople";
            this.LblPeople.Size = new System.Drawing.Size(66, 16);
            this.LblPeople.TabIndex = 212;
            this.LblPeople.Text = "业 务 员：";
            // 
            // DtpBusinessMan
            // 
            this.DtpBusinessMan.BindEvents = null;
            this.DtpBusinessMan.Location = new System.Drawing.Point(545, 5);
            this.DtpBusinessMan.Name = "DtpBusinessMan";
            this.DtpBusinessMan.ReadOnly = false;
            this.DtpBusinessMan.Size = new System.Drawing.Size(149, 23);
            this.DtpBusinessMan.TabIndex = 8;
            this.DtpBusinessMan.Value = null;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Location = new System.Drawing.Point(79, 167);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(615, 22);
            this.flowLayoutPanel1.TabIndex = 215;
            // 
            // flexLabel1
            // 
            this.flexLabel1.BindEvents = null;
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance11;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.Location = new System.Drawing.Point(16, 169);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 214;
            this.flexLabel1.Text = "关联单据：";
            // 
            // LblCompany
            // 
            this.LblCompany.BindEvents = null;
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.LblCompany.Appearance = appearance12;
            this.LblCompany.AutoSize = true;
            this.LblCompany.Location = new System.Drawing.Point(16, 62);
            this.LblCompany.Name = "LblCompany";
            this.LblCompany.Size = new System.Drawing.Size(66, 16);
            this.LblCompany.TabIndex = 217;
            this.LblCompany.Text = "客    户：";
            // 
            // RqTxtCompany
            // 
            this.RqTxtCompany.BindEvents = null;
            this.RqTxtCompany.Location = new System.Drawing.Point(88, 59);
            this.RqTxtCompany.Name = "RqTxtCompany";
            this.RqTxtCompany.ReadOnly = false;
            this.RqTxtCompany.Size = new System.Drawing.Size(149, 23);
            this.RqTxtCompany.TabIndex = 216;
            this.RqTxtCompany.Value = null;
            // 
            // CboPayment
            // 
            this.CboPayment.BindEvents = null;
            this.CboPayment.DisplayMember = "Text";
            this.CboPayment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CboPayment.Location = new System.Drawing.Point(545, 33);
            this.CboPayment.Name = "CboPayment";
            this.CboPayment.Size = new System.Drawing.Size(149, 21);
            this.CboPayment.TabIndex = 218;
            // 
            // LblPayment
            // 
            this.LblPayment.BindEvents = null;
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.LblPayment.Appearance = appearance13;
            this.LblPayment.AutoSize = true;
            this.LblPayment.Location = new System.Drawing.Point(475, 38);
            this.LblPayment.Name = "LblPayment";
            this.LblPayment.Size = new System.Drawing.Size(66, 16);
            this.LblPayment.TabIndex = 219;
            this.LblPayment.Text = "付款条件：";
            // 
            // SaleOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 565);
            this.Name = "SaleOrderForm";
            this.Text = "销售订单";
            this.PnlCenter.ClientArea.ResumeLayout(false);
            this.PnlCenter.ClientArea.PerformLayout();
            this.PnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDeliveryPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPrincipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboOrderType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboPayment)).EndInit();
            this.ResumeLayout(false);

        }

        //构造函数
        public SaleOrderForm()
        {
            InitializeComponent();
            // Overrides the 192 that InitializeComponent gives the splitter, so the header panel
            // opens 168 pixels tall. It has to run after InitializeComponent, or the designer
            // value would overwrite it. Panel1 is the fixed panel and the splitter can't be
            // dragged, so this value alone sets how much height the order-line grid gets.
            this.splitContainer1.SplitterDistance = 168;
        }
    }
}

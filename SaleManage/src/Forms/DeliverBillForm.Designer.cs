using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUI.BaseForm;
using FlexGUI.Controls;
using System.Drawing;
using FlexGUI.Common;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using CommonUI.Authorization;
using CommonInterface;
using CommonUI.Model;
using CommonUI;
using ReportPrinter;
using Control = System.Windows.Forms.Control;
using DataSet = System.Data.DataSet;
using DataRow = System.Data.DataRow;
using DataColumn = System.Data.DataColumn;
using DataTable = System.Data.DataTable;
using DataView = System.Data.DataView;
using FormBorderStyle = System.Windows.Forms.FormBorderStyle;
using SaleManage;

namespace SaleManage.Forms
{
    [Auth(FunctionKey = "393005DB-AABC-4f9a-BB44-59A3BCB69BB3", FunctionSummary = "订单发货查看", FunctionDesc = "订单发货查看")]
    public partial class DeliverBillForm : BaseBillForm
    {
        public ReferenceQueryTextBox RqtBusinessMan;
        public FlexLabel LblPeople;
        protected FlexDateTimePicker DtpUpdateTime;
        private FlexLabel LblIntime;
        private FlexLabel LblReceipt;
        protected FlexTextBox TxtBillCode;
        private FlexLabel LblAddNotes;
        protected FlexTextBox TxtAuditDate;
        private FlexLabel LblCheckTime;
        protected FlexTextBox TxtAuditby;
        private FlexLabel LblChecker;
        protected FlexTextBox TxtPrincipal;
        private FlexLabel LblOperator;
        protected FlexTextBox TxtBillState;
        private FlexLabel LblBillState;
        protected System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private FlexLabel flexLabel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolDel;
        public FlexLabel LblAddress;
        public FlexLabel LblAddres;
        public FlexTextBox TxtDescription;
        private DataRow SelectRow;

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeliverBillForm));
            this.RqtBusinessMan = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.LblPeople = new FlexGUI.Controls.FlexLabel();
            this.DtpUpdateTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.LblIntime = new FlexGUI.Controls.FlexLabel();
            this.LblReceipt = new FlexGUI.Controls.FlexLabel();
            this.TxtBillCode = new FlexGUI.Controls.FlexTextBox();
            this.LblAddNotes = new FlexGUI.Controls.FlexLabel();
            this.TxtAuditDate = new FlexGUI.Controls.FlexTextBox();
            this.LblCheckTime = new FlexGUI.Controls.FlexLabel();
            this.TxtAuditby = new FlexGUI.Controls.FlexTextBox();
            this.LblChecker = new FlexGUI.Controls.FlexLabel();
            this.TxtPrincipal = new FlexGUI.Controls.FlexTextBox();
            this.LblOperator = new FlexGUI.Controls.FlexLabel();
            this.TxtBillState = new FlexGUI.Controls.FlexTextBox();
            this.LblBillState = new FlexGUI.Controls.FlexLabel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            flexLabel1 = new FlexGUI.Controls.FlexLabel();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolDel = new System.Windows.Forms.ToolStripMenuItem();
            this.LblAddress = new FlexGUI.Controls.FlexLabel();
            this.LblAddres = new FlexGUI.Controls.FlexLabel();
            this.TxtDescription = new FlexGUI.Controls.FlexTextBox();
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).SuspendLayout();
            ((System.Windows.Forms.Control)this.PnlCenter).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RqtBusinessMan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPrincipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).BeginInit();
            contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDescription)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlCenter
            // 
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.TxtDescription));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.LblAddres));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.LblAddress));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.flowLayoutPanel1));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(flexLabel1));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.LblAddNotes));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.TxtAuditDate));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.LblCheckTime));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.TxtAuditby));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.LblChecker));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.TxtPrincipal));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.LblOperator));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.TxtBillState));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.LblBillState));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.RqtBusinessMan));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.LblPeople));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.DtpUpdateTime));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.LblIntime));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.LblReceipt));
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).Controls.Add((System.Windows.Forms.Control)(this.TxtBillCode));
            ((System.Windows.Forms.Control)this.PnlCenter).Size = new System.Drawing.Size(808, 204);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            ((System.Windows.Forms.Control)this.grid).Size = new System.Drawing.Size(808, 271);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            ((System.Windows.Forms.Control)this.splitContainer1).Location = new System.Drawing.Point(0, 86);
            ((System.Windows.Forms.Control)this.splitContainer1).Size = new System.Drawing.Size(808, 479);
            this.splitContainer1.SplitterDistance = 204;
            // 
            // RqtBusinessMan
            // 
            this.RqtBusinessMan.BindEvents = null;
            this.RqtBusinessMan.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            ((System.Windows.Forms.Control)this.RqtBusinessMan).Location = new System.Drawing.Point(700, 147);
            ((System.Windows.Forms.Control)this.RqtBusinessMan).Name = "RqtBusinessMan";
            this.RqtBusinessMan.ReadOnly = false;
            this.RqtBusinessMan.Required = false;
            ((System.Windows.Forms.Control)this.RqtBusinessMan).Size = new System.Drawing.Size(96, 23);
            ((System.Windows.Forms.Control)this.RqtBusinessMan).TabIndex = 215;
            this.RqtBusinessMan.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqtBusinessMan.Value = null;
            ((System.Windows.Forms.Control)this.RqtBusinessMan).Visible = false;
            this.RqtBusinessMan.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.RqtBusinessMan_TextBoxKeyDown);
            this.RqtBusinessMan.ButtonClick += new System.EventHandler(this.RqtBusinessMan_ButtonClick);
            ((System.Windows.Forms.Control)this.RqtBusinessMan).Leave += new System.EventHandler(this.RqtBusinessMan_Leave);
            // 
            // LblPeople
            // 
            appearance.BackColor = System.Drawing.Color.Transparent;
            this.LblPeople.Appearance = appearance;
            ((System.Windows.Forms.Control)this.LblPeople).AutoSize = true;
            this.LblPeople.BindEvents = null;
            ((System.Windows.Forms.Control)this.LblPeople).Location = new System.Drawing.Point(700, 125);
            ((System.Windows.Forms.Control)this.LblPeople).Name = "LblPeople";
            ((System.Windows.Forms.Control)this.LblPeople).Size = new System.Drawing.Size(66, 16);
            ((System.Windows.Forms.Control)this.LblPeople).TabIndex = 218;
            ((System.Windows.Forms.Control)this.LblPeople).Text = "业 务 员：";
            ((System.Windows.Forms.Control)this.LblPeople).Visible = false;
            // 
            // DtpUpdateTime
            // 
            this.DtpUpdateTime.BindEvents = null;
            this.DtpUpdateTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            ((System.Windows.Forms.Control)this.DtpUpdateTime).Location = new System.Drawing.Point(317, 18);
            ((System.Windows.Forms.Control)this.DtpUpdateTime).Name = "DtpUpdateTime";
            ((System.Windows.Forms.Control)this.DtpUpdateTime).Size = new System.Drawing.Size(150, 21);
            ((System.Windows.Forms.Control)this.DtpUpdateTime).TabIndex = 214;
            this.DtpUpdateTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblIntime
            // 
            appearance63.BackColor = System.Drawing.Color.Transparent;
            this.LblIntime.Appearance = appearance63;
            ((System.Windows.Forms.Control)this.LblIntime).AutoSize = true;
            this.LblIntime.BindEvents = null;
            ((System.Windows.Forms.Control)this.LblIntime).Location = new System.Drawing.Point(247, 23);
            ((System.Windows.Forms.Control)this.LblIntime).Name = "LblIntime";
            ((System.Windows.Forms.Control)this.LblIntime).Size = new System.Drawing.Size(66, 16);
            ((System.Windows.Forms.Control)this.LblIntime).TabIndex = 217;
            ((System.Windows.Forms.Control)this.LblIntime).Text = "录单日期：";
            // 
            // LblReceipt
            // 
            appearance64.BackColor = System.Drawing.Color.Transparent;
            this.LblReceipt.Appearance = appearance64;
            ((System.Windows.Forms.Control)this.LblReceipt).AutoSize = true;
            this.LblReceipt.BindEvents = null;
            ((System.Windows.Forms.Control)this.LblReceipt).Location = new System.Drawing.Point(13, 23);
            ((System.Windows.Forms.Control)this.LblReceipt).Name = "LblReceipt";
            ((System.Windows.Forms.Control)this.LblReceipt).Size = new System.Drawing.Size(66, 16);
            ((System.Windows.Forms.Control)this.LblReceipt).TabIndex = 216;
            ((System.Windows.Forms.Control)this.LblReceipt).Text = "单据编号：";
            // 
            // TxtBillCode
            // 
            this.TxtBillCode.BindEvents = null;
            this.TxtBillCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            ((System.Windows.Forms.Control)this.TxtBillCode).Location = new System.Drawing.Point(85, 18);
            this.TxtBillCode.MaxLength = 20;
            ((System.Windows.Forms.Control)this.TxtBillCode).Name = "TxtBillCode";
            this.TxtBillCode.Required = false;
            ((System.Windows.Forms.Control)this.TxtBillCode).Size = new System.Drawing.Size(150, 21);
            ((System.Windows.Forms.Control)this.TxtBillCode).TabIndex = 213;
            this.TxtBillCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblAddNotes
            // 
            appearance65.BackColor = System.Drawing.Color.Transparent;
            this.LblAddNotes.Appearance = appearance65;
            ((System.Windows.Forms.Control)this.LblAddNotes).AutoSize = true;
            this.LblAddNotes.BindEvents = null;
            ((System.Windows.Forms.Control)this.LblAddNotes).Location = new System.Drawing.Point(13, 86);
            ((System.Windows.Forms.Control)this.LblAddNotes).Name = "LblAddNotes";
            ((System.Windows.Forms.Control)this.LblAddNotes).Size = new System.Drawing.Size(66, 16);
            ((System.Windows.Forms.Control)this.LblAddNotes).TabIndex = 228;
            ((System.Windows.Forms.Control)this.LblAddNotes).Text = "备    注：";
            // 
            // TxtAuditDate
            // 
            this.TxtAuditDate.BindEvents = null;
            this.TxtAuditDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            ((System.Windows.Forms.Control)this.TxtAuditDate).Location = new System.Drawing.Point(544, 138);
            ((System.Windows.Forms.Control)this.TxtAuditDate).Name = "TxtAuditDate";
            this.TxtAuditDate.ReadOnly = true;
            this.TxtAuditDate.Required = false;
            ((System.Windows.Forms.Control)this.TxtAuditDate).Size = new System.Drawing.Size(147, 21);
            ((System.Windows.Forms.Control)this.TxtAuditDate).TabIndex = 223;
            this.TxtAuditDate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblCheckTime
            // 
            appearance66.BackColor = System.Drawing.Color.Transparent;
            this.LblCheckTime.Appearance = appearance66;
            ((System.Windows.Forms.Control)this.LblCheckTime).AutoSize = true;
            this.LblCheckTime.BindEvents = null;
            ((System.Windows.Forms.Control)this.LblCheckTime).Location = new System.Drawing.Point(471, 140);
            ((System.Windows.Forms.Control)this.LblCheckTime).Name = "LblCheckTime";
            ((System.Windows.Forms.Control)this.LblCheckTime).Size = new System.Drawing.Size(66, 16);
            ((System.Windows.Forms.Control)this.LblCheckTime).TabIndex = 227;
            ((System.Windows.Forms.Control)this.LblCheckTime).Text = "审核时间：";
            // 
            // TxtAuditby
            // 
            this.TxtAuditby.BindEvents = null;
            this.TxtAuditby.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            ((System.Windows.Forms.Control)this.TxtAuditby).Location = new System.Drawing.Point(311, 138);
            ((System.Windows.Forms.Control)this.TxtAuditby).Name = "TxtAuditby";
            this.TxtAuditby.ReadOnly = true;
            this.TxtAuditby.Required = false;
            ((System.Windows.Forms.Control)this.TxtAuditby).Size = new System.Drawing.Size(150, 21);
            ((System.Windows.Forms.Control)this.TxtAuditby).TabIndex = 222;
            this.TxtAuditby.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblChecker
            // 
            appearance67.BackColor = System.Drawing.Color.Transparent;
            this.LblChecker.Appearance = appearance67;
            ((System.Windows.Forms.Control)this.LblChecker).AutoSize = true;
            this.LblChecker.BindEvents = null;
            ((System.Windows.Forms.Control)this.LblChecker).Location = new System.Drawing.Point(247, 140);
            ((System.Windows.Forms.Control)this.LblChecker).Name = "LblChecker";
            ((System.Windows.Forms.Control)this.LblChecker).Size = new System.Drawing.Size(66, 16);
            ((System.Windows.Forms.Control)this.LblChecker).TabIndex = 226;
            ((System.Windows.Forms.Control)this.LblChecker).Text = "审 核 人：";
            // 
            // TxtPrincipal
            // 
            this.TxtPrincipal.BindEvents = null;
            this.TxtPrincipal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            ((System.Windows.Forms.Control)this.TxtPrincipal).Location = new System.Drawing.Point(85, 138);
            ((System.Windows.Forms.Control)this.TxtPrincipal).Name = "TxtPrincipal";
            this.TxtPrincipal.ReadOnly = true;
            this.TxtPrincipal.Required = false;
            ((System.Windows.Forms.Control)this.TxtPrincipal).Size = new System.Drawing.Size(150, 21);
            ((System.Windows.Forms.Control)this.TxtPrincipal).TabIndex = 221;
            this.TxtPrincipal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblOperator
            // 
            appearance68.BackColor = System.Drawing.Color.Transparent;
            this.LblOperator.Appearance = appearance68;
            ((System.Windows.Forms.Control)this.LblOperator).AutoSize = true;
            this.LblOperator.BindEvents = null;
            ((System.Windows.Forms.Control)this.LblOperator).Location = new System.Drawing.Point(13, 140);
            ((System.Windows.Forms.Control)this.LblOperator).Name = "LblOperator";
            ((System.Windows.Forms.Control)this.LblOperator).Size = new System.Drawing.Size(66, 16);
            ((System.Windows.Forms.Control)this.LblOperator).TabIndex = 225;
            ((System.Windows.Forms.Control)this.LblOperator).Text = "制 单 人：";
            // 
            // TxtBillState
            // 
            this.TxtBillState.BindEvents = null;
            this.TxtBillState.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            ((System.Windows.Forms.Control)this.TxtBillState).Location = new System.Drawing.Point(85, 53);
            ((System.Windows.Forms.Control)this.TxtBillState).Name = "TxtBillState";
            this.TxtBillState.ReadOnly = true;
            this.TxtBillState.Required = false;
            ((System.Windows.Forms.Control)this.TxtBillState).Size = new System.Drawing.Size(150, 21);
            ((System.Windows.Forms.Control)this.TxtBillState).TabIndex = 219;
            this.TxtBillState.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblBillState
            // 
            appearance69.BackColor = System.Drawing.Color.Transparent;
            this.LblBillState.Appearance = appearance69;
            ((System.Windows.Forms.Control)this.LblBillState).AutoSize = true;
            this.LblBillState.BindEvents = null;
            ((System.Windows.Forms.Control)this.LblBillState).Location = new System.Drawing.Point(13, 57);
            ((System.Windows.Forms.Control)this.LblBillState).Name = "LblBillState";
            ((System.Windows.Forms.Control)this.LblBillState).Size = new System.Drawing.Size(66, 16);
            ((System.Windows.Forms.Control)this.LblBillState).TabIndex = 224;
            ((System.Windows.Forms.Control)this.LblBillState).Text = "单据状态：";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Location = new System.Drawing.Point(76, 171);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(615, 22);
            flowLayoutPanel1.TabIndex = 230;
            // 
            // flexLabel1
            // 
            appearance70.BackColor = System.Drawing.Color.Transparent;
            flexLabel1.Appearance = appearance70;
            ((System.Windows.Forms.Control)flexLabel1).AutoSize = true;
            flexLabel1.BindEvents = null;
            ((System.Windows.Forms.Control)flexLabel1).Location = new System.Drawing.Point(13, 173);
            ((System.Windows.Forms.Control)flexLabel1).Name = "flexLabel1";
            ((System.Windows.Forms.Control)flexLabel1).Size = new System.Drawing.Size(66, 16);
            ((System.Windows.Forms.Control)flexLabel1).TabIndex = 229;
            ((System.Windows.Forms.Control)flexLabel1).Text = "关联单据：";
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolDel});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // ToolDel
            // 
            this.ToolDel.Name = "ToolDel";
            this.ToolDel.Size = new System.Drawing.Size(124, 22);
            this.ToolDel.Text = "删除明细";
            this.ToolDel.Click += new System.EventHandler(this.ToolDel_Click);
            // 
            // LblAddress
            // 
            appearance71.BackColor = System.Drawing.Color.Transparent;
            this.LblAddress.Appearance = appearance71;
            ((System.Windows.Forms.Control)this.LblAddress).AutoSize = true;
            this.LblAddress.BindEvents = null;
            ((System.Windows.Forms.Control)this.LblAddress).Location = new System.Drawing.Point(247, 57);
            ((System.Windows.Forms.Control)this.LblAddress).Name = "LblAddress";
            ((System.Windows.Forms.Control)this.LblAddress).Size = new System.Drawing.Size(66, 16);
            ((System.Windows.Forms.Control)this.LblAddress).TabIndex = 231;
            ((System.Windows.Forms.Control)this.LblAddress).Text = "发货地址：";
            // 
            // LblAddres
            // 
            appearance72.BackColor = System.Drawing.Color.Transparent;
            this.LblAddres.Appearance = appearance72;
            ((System.Windows.Forms.Control)this.LblAddres).AutoSize = true;
            this.LblAddres.BindEvents = null;
            ((System.Windows.Forms.Control)this.LblAddres).Location = new System.Drawing.Point(317, 58);
            ((System.Windows.Forms.Control)this.LblAddres).Name = "LblAddres";
            ((System.Windows.Forms.Control)this.LblAddres).Size = new System.Drawing.Size(4, 14);
            ((System.Windows.Forms.Control)this.LblAddres).TabIndex = 232;
            ((System.Windows.Forms.Control)this.LblAddres).Text = "   ";
            // 
            // TxtDescription
            // 
            this.TxtDescription.BindEvents = null;
            this.TxtDescription.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            ((System.Windows.Forms.Control)this.TxtDescription).Location = new System.Drawing.Point(85, 84);
            this.TxtDescription.Multiline = true;
            ((System.Windows.Forms.Control)this.TxtDescription).Name = "TxtDescription";
            this.TxtDescription.Required = false;
            ((System.Windows.Forms.Control)this.TxtDescription).Size = new System.Drawing.Size(606, 47);
            ((System.Windows.Forms.Control)this.TxtDescription).TabIndex = 233;
            ((System.Windows.Forms.Control)this.TxtDescription).Text = "   ";
            this.TxtDescription.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DeliverBillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BillImage = global::SaleManage.Properties.Resources.订单发货1;
            ((System.Windows.Forms.Control)this).ClientSize = new System.Drawing.Size(808, 565);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DeliverBillForm";
            this.Text = "订单发货单";
            this.Activated += new System.EventHandler(this.DeliverBillForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DeliverBillForm_FormClosed);
            ((System.Windows.Forms.Control)this).Controls.SetChildIndex((System.Windows.Forms.Control)(this.splitContainer1), 0);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).ResumeLayout(false);
            ((System.Windows.Forms.Control)((Infragistics.Win.Misc.UltraPanel)this.PnlCenter).ClientArea).PerformLayout();
            ((System.Windows.Forms.Control)this.PnlCenter).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RqtBusinessMan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAuditby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPrincipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtDescription)).EndInit();
            this.ResumeLayout(false);

        }

        //<ds:1 动态设置权限

        [Auth(FunctionKey = "A408EB13-1E74-43D7-972C-9AAFBFACEA07", FunctionSummary = "订单发货编辑", FunctionDesc = "订单发货编辑")]
        public bool EditRight
        {
            get { return AuthHelper.JudgeAuth((UserInfo)SaleManageModule._context.CurrentUser, AuthHelper.GetPropertyFuctionKey<DeliverBillForm>("EditRight")); }
        }
        [Auth(FunctionKey = "196631C1-8786-444D-9D18-637E920CAA2A", FunctionSummary = "订单发货审核", FunctionDesc = "订单发货审核")]
        public bool AuditRight
        {
            get { return AuthHelper.JudgeAuth((UserInfo)SaleManageModule._context.CurrentUser, AuthHelper.GetPropertyFuctionKey<DeliverBillForm>("AuditRight")); }
        }

        //</ds:1 动态设置权限
    }
}

/*
 * Declares the controls of a stock-counting bill form built on BaseBillForm: text boxes, a date
 * picker and combo boxes for the bill's fields, their labels, a flow panel, a context menu with a
 * delete item, and a component container that is released when the form is disposed.
 */
using System.Windows.Forms;
using CommonInterface.SystemInit;
using CommonInterface.Basis;
using Infragistics.Win.UltraWinGrid;
using ReportPrinter;
using CommonUI.Authorization;
using CommonUI.BaseForm;
using Infragistics.Win.Misc;
using Infragistics.Win;
using FlexGUI.Controls;

namespace StorageManage.Forms
{
    /// <summary>
    /// 库房盘点
    /// </summary>
    [Auth(FunctionKey = "34CCB8FE-DA6A-4279-8D99-C3476014B739", FunctionSummary = "库房盘点查看", FunctionDesc = "库房盘点查看")]
    public partial class NewCountingBillForm : BaseBillForm
    {
        /// <summary>
        /// Bill-field controls are protected so derived forms can reach them, while every label
        /// stays private.
        /// </summary>
        protected FlexTextBox TxtBillState;
        private FlexLabel LblBillState;
        protected FlexDateTimePicker DtpUpdateTime;
        private FlexLabel LblIntime;
        private FlexLabel LblReceipt;
        protected FlexTextBox TxtBillCode;
        protected FlexComboBox CboStorage;
        private FlexLabel LblStorage;
        protected FlexComboBox CboCountType;
        private FlexLabel LblCountType;
        protected FlexComboBox CboCountCom;
        private FlexLabel LblCountCom;
        protected FlowLayoutPanel flowLayoutPanel1;
        private FlexLabel flexLabel1;
        protected FlexTextBox TxtDescription;
        private FlexLabel LblAddNotes;
        protected FlexTextBox TxtAuditDate;
        private FlexLabel LblCheckTime;
        protected FlexTextBox TxtAuditby;
        private FlexLabel LblChecker;
        protected FlexTextBox TxtPrincipal;
        private FlexLabel LblOperator;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolDel;
        /// <summary>
        /// Holds the components that need disposal; it may be null, which Dispose checks for.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from a finalizer, when
            // disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form's cleanup runs in both cases, after the components.
            base.Dispose(disposing);
        }
    }
}

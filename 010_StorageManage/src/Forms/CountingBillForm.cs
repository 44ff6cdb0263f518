using System.ComponentModel;
using System.Windows.Forms;
using CommonInterface;
using CommonUI;
using ReportPrinter;
using CommonUI.Authorization;
using DBLibrary.Utilities;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
namespace StorageManage.Forms
{
    [Auth(FunctionKey = "06FA8815-CAA2-4183-912C-C93FEDE30AF3", FunctionSummary = "库房盘点查看", FunctionDesc = "库房盘点查看")]
    public partial class CountingBillForm: CommonUI.BaseForm.BaseBillForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Input controls are protected so forms deriving from this bill form can fill or lock
        /// them; the labels stay private.
        /// </summary>
        protected FlexGUI.Controls.FlexTextBox TxtBillState;
        private FlexGUI.Controls.FlexLabel LblBillState;
        protected FlexGUI.Controls.FlexDateTimePicker DtpUpdateTime;
        private FlexGUI.Controls.FlexLabel LblIntime;
        private FlexGUI.Controls.FlexLabel LblReceipt;
        protected FlexGUI.Controls.FlexTextBox TxtBillCode;
        protected FlexGUI.Controls.FlexComboBox CboStorage;
        private FlexGUI.Controls.FlexLabel LblStorage;
        protected FlexGUI.Controls.FlexComboBox CboCountType;
        private FlexGUI.Controls.FlexLabel LblCountType;
        protected FlexGUI.Controls.FlexComboBox CboCountCom;
        private FlexGUI.Controls.FlexLabel LblCountCom;
        protected System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private FlexGUI.Controls.FlexLabel flexLabel1;
        protected FlexGUI.Controls.FlexTextBox TxtDescription;
        private FlexGUI.Controls.FlexLabel LblAddNotes;
        protected FlexGUI.Controls.FlexTextBox TxtAuditDate;
        private FlexGUI.Controls.FlexLabel LblCheckTime;
        protected FlexGUI.Controls.FlexTextBox TxtAuditby;
        private FlexGUI.Controls.FlexLabel LblChecker;
        protected FlexGUI.Controls.FlexTextBox TxtPrincipal;
        private FlexGUI.Controls.FlexLabel LblOperator;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolDel;
        protected FlexGUI.Controls.FlexTextBox TxtReportDate;
        private FlexGUI.Controls.FlexLabel flexLabel2;
        protected FlexGUI.Controls.FlexTextBox TxtReportMan;
        private FlexGUI.Controls.FlexLabel flexLabel3;

        #region 窗体属性
    
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)

        {
            // components is only created when the designer adds a component that needs disposal,
            // so it can still be null here; the null check keeps Dispose from throwing in that
            // case.
            if (disposing && (components != null))
            {
                // Only dispose the designer-owned components when called from Dispose(), not from
                // a finalizer, because managed objects may already be finalized by then.
                components.Dispose();
            }
            // Always call the base last so BaseBillForm and the underlying Form release their own
            // handles and child controls after this form's components are gone.
            base.Dispose(disposing);
        }
        #endregion
    }
}

/*
 * Windows Forms bill form for stock-overflow inbound bills, built on InOutBillBaseForm. The
 * constructors build the designer controls, then hide the link label, company and
 * inbound-warehouse fields. The overrides supply the base form with this bill's labels, enum
 * types, grid layout file and permission results, show or hide grid columns by warehouse flags,
 * and bind the grid to the bill's detail lines.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using FlexGUI.Helper;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using CommonUI.Model;
using CommonUI.Common;
using CommonUI.Authorization;

namespace StorageManage.Forms
{
    /// <summary>
    /// Viewing permission for the stock-overflow bill; the edit and audit rights below have their
    /// own function keys.
    /// </summary>
    [AuthAttribute(FunctionKey = "33E08F43-3A3B-4d8e-BC2E-73EC36862CAC",
        FunctionSummary = "库房报溢查看", FunctionDesc = "库房报溢查看")]
    public class StockSpillForm : InOutBillBaseForm
    {
        #region 权限
        /// <summary>
        /// The function key is found by passing the property name as a string, so renaming this
        /// property breaks the lookup unless the string changes too.
        /// </summary>
        [AuthAttribute(FunctionKey = "E633A7E2-A8D6-4A52-A364-5FAB2671BB5F",
        FunctionSummary = "库房报溢编辑", FunctionDesc="库房报溢编辑")]
        public bool EditRight
        {
            get
            {
                // Evaluated on every read against the current user, so a permission change takes
                // effect without reopening the form.
                return AuthHelper.JudgeAuth(StorageManageModule._context.CurrentUser, AuthHelper.GetPropertyFuctionKey<StockSpillForm>("EditRight")); 
            }
        }
        /// <summary>
        /// Read the same way as EditRight, by the literal property name "AuditRight".
        /// </summary>
        [AuthAttribute(FunctionKey = "9F127394-5089-4222-879A-92A8E829FB31",
            FunctionSummary = "库房报溢审核", FunctionDesc = "库房报溢审核")]
        public bool AuditRight
        {
            get
            {
                return AuthHelper.JudgeAuth(StorageManageModule._context.CurrentUser, AuthHelper.GetPropertyFuctionKey<StockSpillForm>("AuditRight"));
            }
        }

        #endregion
        #region 公用方法

        /// <summary>
        /// Unlike the ObjectID overload, a new bill starts with delete and commit disabled.
        /// </summary>
        public StockSpillForm()
        {
            // Must run first: InitializeComponent sets CompanyShow and StoreageInShow to true, and
            // the lines below overwrite those designer values.
            InitializeComponent();
            base.HideLinkLabel();
            base.CompanyShow = false;
            base.StoreageInShow = false;
            base.btnDelEnabled = false;
            base.btnCommitEnabled = false;
            // Set to non-blank spaces because the company box is hidden here; this appears to let
            // any non-empty check on it pass.
            this.RqTxtCompany.Text = "  ";
        }
        /// <summary>
        /// Opens an existing bill.
        /// </summary>
        public StockSpillForm(long ObjectID)
            : base(ObjectID)
        {
            // The base constructor runs before this body; delete and commit buttons are left as
            // the base sets them.
            InitializeComponent();
            base.HideLinkLabel(); 
            // As in the parameterless constructor, this comes after InitializeComponent so the
            // designer's true values are replaced.
            base.CompanyShow = false;
            base.StoreageInShow = false;
            this.RqTxtCompany.Text = "  ";
        }

        /// <summary>
        /// Column visibility follows the selected warehouse: flag value 1 shows the columns, any
        /// other value (or no warehouse selected) hides them.
        /// </summary>
        protected override void IsDisplayCol()
        {
            if (BatchFlagBool)
            {
                // Columns are looked up by key, so these names must match the keys in the grid
                // layout.
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = false;
                // Batch number is picked from a list rather than typed when batches are tracked.
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Style = ColumnStyle.DropDownList;
            }
            else
            {
                // Hiding does not reset the style, so a column made a drop-down in an earlier call
                // stays one.
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = true;
            }


            // The four quality-related columns are shown or hidden together.
            if (QualityFlagBool)
            {
                this.grid.DisplayLayout.Bands[0].Columns["ProductDateTime"].Hidden = false;
                this.grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = false;
                this.grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = false;
                this.grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = false;
                // Unit becomes a drop-down only when the quality columns are shown.
                this.grid.DisplayLayout.Bands[0].Columns["Unit"].Style = ColumnStyle.DropDownList;
            }
            else
            {
                this.grid.DisplayLayout.Bands[0].Columns["ProductDateTime"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = true;
            }
        }
        #endregion

        /// <summary>
        /// Runs the base-class setup for this bill type: an inbound bill whose grid layout comes
        /// from GridStockSpill.xml.
        /// </summary>
        protected override void SomeConfig()
        {
            base.BillName = "库房报溢单";
            base.StorageName = "接收仓库：";
            base.Reason = "报溢原因：";
            // billType and receiptType are separate enums; both are set to the overflow-inbound
            // value.
            base.billType = BillType.报溢入库;
            this.receiptType = EnumReceiptType.报溢入库;
            Xml = "GridStockSpill.xml";
            // Marks the bill as inbound, matching the receiving-warehouse labels above.
            inOut = BillInOutType.入库单;
            PwareHouseName = "接收仓库";
            PbillName = "库房报溢单";
            // Copies this form's permission results onto the base, which hides them with members
            // of the same name.
            base.AuditRight = this.AuditRight;
            // The base gets the bool read at this call, not a link to the property.
            base.EditRight = this.EditRight;
        }
        /// <summary>
        /// BindItem is cast with "as"; if it is not a WareHouseBillInfo the cast yields null and
        /// reading Details throws.
        /// </summary>
        protected override void DataBinding()
        {
            // Wraps the bill's own Details list, so grid edits change the bill lines directly.
            this.grid.DataSource = new BindingObjects<WareHouseBillDetailInfo>(
                new BindingList<WareHouseBillDetailInfo>((this.BindItem as WareHouseBillInfo).Details), fields);
            //为表格单元配置显示类型
            GridFormater.ChangeColumnStyle(this.grid, fields);
            // Grid column filters default to a "contains" match.
            GridFormater.SetColDefaultOperation(grid, FilterOperatorDefaultValue.Contains);
        }

        #region 设计器生成的代码

        private System.Windows.Forms.ContextMenuStrip contextMenuStripDel;
        private System.Windows.Forms.ToolStripMenuItem 删除明细;
        /// <summary>
        /// Owns components created with it, such as the context menu, so they are released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container only when called from Dispose(true), then lets the base release
        /// its own resources.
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
        /// Control setup is wrapped in BeginInit/EndInit and SuspendLayout/ResumeLayout so property
        /// changes are applied as one batch rather than relaid out one at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockSpillForm));
            this.contextMenuStripDel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除明细 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtChecker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCheckTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtCompany)).BeginInit();
            this.PnlCenter.ClientArea.SuspendLayout();
            this.PnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStripDel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(714, 272);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 86);
            this.splitContainer1.Size = new System.Drawing.Size(714, 479);
            // 
            // contextMenuStripDel
            // 
            this.contextMenuStripDel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除明细});
            this.contextMenuStripDel.Name = "contextMenuStripDel";
            this.contextMenuStripDel.Size = new System.Drawing.Size(125, 26);
            // 
            // 删除明细
            // 
            this.删除明细.Name = "删除明细";
            this.删除明细.Size = new System.Drawing.Size(124, 22);
            this.删除明细.Text = "删除明细";
            // 
            // StockSpillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BillImage = global::StorageManage.Properties.Resources.库存报溢单1;
            this.ClientSize = new System.Drawing.Size(714, 565);
            this.CompanyShow = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StockSpillForm";
            this.ShowContact = true;
            this.StoreageInShow = true;
            this.Text = "库房报溢单";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtChecker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCheckTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobStorage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtCompany)).EndInit();
            this.PnlCenter.ClientArea.ResumeLayout(false);
            this.PnlCenter.ClientArea.PerformLayout();
            this.PnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStripDel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

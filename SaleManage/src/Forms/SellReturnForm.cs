/*
 * Provides the sales-return bill form, a stock-in bill built on InOutBillBaseForm. The base form
 * drives the SomeConfig, IsDisplayCol and DataBinding overrides. SomeConfig sets captions, bill
 * and receipt types and the layout file name, and copies the current user's rights into the base
 * form. IsDisplayCol shows or hides batch and expiry columns from the base's BatchFlagBool and
 * QualityFlagBool flags, and DataBinding binds the bill's detail lines to the grid. Rights are
 * resolved through AuthHelper against the current user in SaleManageModule._context.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Remoting;
using CommonUI.Model;
using CommonUI.Common;
using StorageManage.Forms;
using CommonUI.Authorization;




namespace SaleManage.Forms
{
    /// <summary>
    /// The class-level key covers viewing the form, while the EditRight and AuditRight properties
    /// below carry their own keys.
    /// </summary>
    [AuthAttribute(FunctionKey = "74B610A4-3678-4872-A711-DE274FBBF8F2", FunctionSummary = "销售退货查看", FunctionDesc = "销售退货查看")]
    public class SellReturnForm : InOutBillBaseForm
    {
        /// <summary>
        /// 编辑权限判定
        /// </summary>
        [AuthAttribute(FunctionKey = "CD9C7109-0FC3-43D9-9095-3777C64F30DA", FunctionSummary = "销售退货编辑", FunctionDesc = "销售退货编辑")]
        public bool EditRight
        {
            get
            {
                // The function key is looked up by the property name as a string, so renaming
                // EditRight without changing this literal breaks the lookup. The check runs again
                // on every read.
                return AuthHelper.JudgeAuth(SaleManageModule._context.CurrentUser, AuthHelper.GetPropertyFuctionKey<SellReturnForm>("EditRight"));

            }
        }
        /// <summary>
        /// 审核权限判定
        /// </summary>
        [AuthAttribute(FunctionKey = "3BEB7646-16CB-4185-9F7F-6D7F0813EFC9", FunctionSummary = "销售退货审核", FunctionDesc = "销售退货审核")]
        public bool AuditRight
        {
            get
            {
                // The function key is looked up by the literal "AuditRight", which must match this
                // property's name.
                return AuthHelper.JudgeAuth(SaleManageModule._context.CurrentUser, AuthHelper.GetPropertyFuctionKey<SellReturnForm>("AuditRight"));

            }
        }

        /// <summary>
        /// Designer container that Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// btnDelEnabled is set false only in this constructor, not in the ObjectID constructor.
        /// </summary>
        public SellReturnForm()
        {
            InitializeComponent();
            this.HideLinkLabel();
            // These assignments run after InitializeComponent, so they override the designer's
            // StoreageInShow = true; moving them above that call would let the designer values
            // win.
            this.CompanyShow = true;
            this.StoreageInShow = false;
            this.btnDelEnabled = false;
        }

        /// <summary>
        /// ObjectID goes to the base constructor, which runs before InitializeComponent.
        /// btnDelEnabled is left as it is.
        /// </summary>
        public SellReturnForm(long ObjectID)
            : base(ObjectID)
        {
            InitializeComponent();
            this.HideLinkLabel();
            this.CompanyShow = true;
            this.StoreageInShow = false;
        }

        /// <summary>
        /// The column names must exist in band 0, or the indexer throws. The Unit column is shown
        /// only under expiry management.
        /// </summary>
        protected override void IsDisplayCol()
        {
            // Example: with BatchFlagBool true and QualityFlagBool false, BatchNumber shows as a
            // drop-down list and ProductDateTime, QualityAss, Unit and GoBadDate are hidden.
            if (BatchFlagBool == false)//如果是非批次管理
            {
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = true;
            }
            else
            {
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = false;
                // Under batch management, the DropDownList style limits BatchNumber to picking
                // from a list rather than typing.
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }

            // Each branch sets Hidden explicitly both ways, so calling this again after a flag
            // changes updates the columns either way.
            if (QualityFlagBool == false)//如果是非效期管理
            {
                this.grid.DisplayLayout.Bands[0].Columns["ProductDateTime"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = true;
            }
            else
            {
                this.grid.DisplayLayout.Bands[0].Columns["ProductDateTime"].Hidden = false;
                this.grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = false;
                this.grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = false;
                this.grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = false;
                // Unit gets the drop-down style only when expiry management makes it visible.
                this.grid.DisplayLayout.Bands[0].Columns["Unit"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
        }

        protected override void SomeConfig()
        {
            // These captions and names are plain text read by the base form, and the trailing
            // colons are part of the label text.
            this.BillName = "销售退货单";
            this.StorageName = "接收仓库：";
            this.Reason = "退货原因：";
            // As a return, this bill is a stock-in, so goods flow into the receiving warehouse.
            this.billType = BillType.销售退货;
            this.receiptType = EnumReceiptType.销售退货;
            this.Xml = "SaleReturn.xml";
            this.inOut = BillInOutType.入库单;
            this.CompanySelect = "客户";
            this.PwareHouseName = "接收仓库";
            this.PbillName = "销售退货单";
            this.Company = "客    户：";
            // These copy this class's edit and audit checks into the base form's members of the
            // same name, taking the current user's rights when the form is configured.
            base.EditRight = this.EditRight;   
            base.AuditRight = this.AuditRight;
        }
        protected override void DataBinding()
        {
            // BindItem must be a WareHouseBillInfo; otherwise the as-cast yields null and reading
            // Details throws. The BindingList wraps Details rather than copying it, so grid edits
            // change the bill's own lines.
            grid.DataSource = new FlexGUI.Controls.BindingObjects<WareHouseBillDetailInfo>(new System.ComponentModel.BindingList<WareHouseBillDetailInfo>((base.BindItem as WareHouseBillInfo).Details), fields);
            // Column styling uses the same fields list as the binding above, so styles line up
            // with the bound columns.
            FlexGUI.Helper.GridFormater.ChangeColumnStyle(grid, this.fields);
            // Sets the default filter operator to Contains, so a grid filter matches a value
            // anywhere inside the cell text.
            FlexGUI.Helper.GridFormater.SetColDefaultOperation(grid, Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are freed only on an explicit dispose, and the base form then
            // disposes its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout here is paired with an EndInit or ResumeLayout at the
        /// end, so layout runs once after all properties are set. This sets StoreageInShow true,
        /// which both constructors override afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SellReturnForm));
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
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(714, 253);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 86);
            this.splitContainer1.Size = new System.Drawing.Size(714, 479);
            // 
            // SellReturnForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BillImage = global::SaleManage.Properties.Resources.销售退货1;
            this.ClientSize = new System.Drawing.Size(714, 565);
            this.CompanyShow = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SellReturnForm";
            this.ShowContact = true;
            this.StoreageInShow = true;
            this.Text = "销售退货单";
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
            this.ResumeLayout(false);

        }
    }
}

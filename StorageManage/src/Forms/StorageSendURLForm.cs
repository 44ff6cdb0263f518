/*
 * Shows one transfer slip, either the outgoing or the incoming side, as a view-only bill form
 * built on InOutBillBaseForm. The constructor that takes an object id picks the labels and bill
 * type from the direction, then locks the fields and turns off the buttons. The overrides set the
 * receipt type and layout file, bind the bill's detail lines to the grid, and show the batch and
 * shelf-life columns only when the warehouse flags allow them.
 */
namespace StorageManage.Forms
{
    using CommonUI.Authorization;
    using CommonUI.Common;
    using CommonUI.Model;
    using FlexGUI.Controls;
    using FlexGUI.Helper;
    using Infragistics.Win.UltraWinGrid;
    using System.ComponentModel;
    using System.Windows.Forms;

    [Auth(FunctionKey="EBA46268-FD03-4B7B-BACE-51C532F2ADC4", FunctionSummary="调拨出入单查看", FunctionDesc="调拨出入单查看")]
    public class StorageSendURLForm : InOutBillBaseForm
    {
        /// <summary>
        /// Released in Dispose; InitializeComponent never assigns it, so it stays null unless
        /// something else fills it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Runs only the designer setup; it loads no bill and sets no labels or bill type.
        /// </summary>
        public StorageSendURLForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// InOrOut == 2 selects the outgoing side; every other value, including 0 or 1, shows the
        /// incoming side.
        /// </summary>
        public StorageSendURLForm(long ObjectID, int InOrOut) : base(ObjectID)
        {
            // This constructor chains to base(ObjectID) and does not run InitializeComponent, so
            // the designer's CompanyShow and StoreageInShow values of true never apply here; these
            // rows stay hidden.
            base.CompanyShow = false;
            base.StoreageInShow = false;
            base.btnDelEnabled = false;
            base.btnCommitEnabled = false;
            if (InOrOut == 2)
            {
                base.BillName = "调拨出库单";
                base.StorageName = "调出仓库：";
                base.Reason = "调拨原因：";
                base.billType = BillType.调拨出库;
                this.showbillname = "调拨出库单";
            }
            else
            {
                base.BillName = "调拨入库单";
                base.StorageName = "调入仓库：";
                // Both directions share the same reason label; only the bill name, warehouse label
                // and bill type differ.
                base.Reason = "调拨原因：";
                base.billType = BillType.调拨入库;
                this.showbillname = "调拨入库单";
            }
            // Locks the fields first, then EnableSet turns off every button, so the slip can only
            // be viewed.
            base.SetAllControlsReadOnly();
            this.EnableSet();
        }

        /// <summary>
        /// Clears all editing and navigation buttons, including ones the constructor already turned
        /// off.
        /// </summary>
        private void EnableSet()
        {
            base.btnCommitEnabled = false;
            base.btnDelEnabled = false;
            base.btnSaveEnabled = false;
            base.btnFirstEnabled = false;
            base.btnPervEnabled = false;
            base.btnNextEnabled = false;
            base.btnLastEnabled = false;
            base.btnAddEnabled = false;
        }

        protected override void SomeConfig()
        {
            // The receipt type and the layout file are the same for both directions, so the
            // direction is carried only by billType.
            base.receiptType = EnumReceiptType.调拨单;
            base.Xml = "StorageSendURL.xml";
        }

        protected override void DataBinding()
        {
            // The BindingList wraps the bill's Details list, so BindItem must already hold a
            // WareHouseBillInfo before binding.
            this.grid.DataSource = new BindingObjects<WareHouseBillDetailInfo>(new BindingList<WareHouseBillDetailInfo>((base.BindItem as WareHouseBillInfo).Details), fields);
            // Styles are applied after DataSource is set, because the grid's columns come from the
            // bound detail type.
            GridFormater.ChangeColumnStyle(this.grid, fields);
            // Makes filtering on any column match on substring by default.
            GridFormater.SetColDefaultOperation(this.grid, FilterOperatorDefaultValue.Contains);
        }

        /// <summary>
        /// With batch on and quality off, only BatchNumber is shown; with both on, all five columns
        /// are shown. The column names must exist in band 0 or the lookup fails.
        /// </summary>
        protected override void IsDisplayCol()
        {
            // The warehouse selected in CobStorage1 (none when the bill's isn't in the user's list).
            // Only a flag of exactly 1 counts as on.
            if (BatchFlagBool)
            {
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = false;
                // Shelf-life columns appear only when the warehouse has both batch and quality
                // flags on; quality without batch still hides them.
                if (QualityFlagBool)
                {
                    this.grid.DisplayLayout.Bands[0].Columns["ProductDateTime"].Hidden = false;
                    this.grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = false;
                    this.grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = false;
                    this.grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = false;
                }
                else
                {
                    this.grid.DisplayLayout.Bands[0].Columns["ProductDateTime"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = true;
                }
            }
            else
            {
                // Without the batch flag, all five columns are hidden whatever the quality flag
                // is.
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["ProductDateTime"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where no components were ever added.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout is paired with an EndInit or ResumeLayout at the end,
        /// so the property changes between them are applied together rather than one layout pass at
        /// a time.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)this.TxtBillCode).BeginInit();
            ((ISupportInitialize)this.DtpUpdateTime).BeginInit();
            ((ISupportInitialize)this.CobStorage1).BeginInit();
            ((ISupportInitialize)this.TxtBillState).BeginInit();
            ((ISupportInitialize)this.TxtReason).BeginInit();
            ((ISupportInitialize)this.TxtMemo).BeginInit();
            ((ISupportInitialize)this.TxtOperator).BeginInit();
            ((ISupportInitialize)this.TxtChecker).BeginInit();
            ((ISupportInitialize)this.TxtCheckTime).BeginInit();
            ((ISupportInitialize)this.CobStorage2).BeginInit();
            ((ISupportInitialize)this.RqTxtCompany).BeginInit();
            this.PnlCenter.ClientArea.SuspendLayout();
            this.PnlCenter.SuspendLayout();
            ((ISupportInitialize)this.grid).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            base.SuspendLayout();
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(714, 0xfd);
            this.splitContainer1.Location = new System.Drawing.Point(0, 0x56);
            this.splitContainer1.Size = new System.Drawing.Size(714, 0x1df);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(714, 0x235);
            base.CompanyShow = true;
            base.Name = "StorageSendURLForm";
            base.ShowContact = true;
            base.StoreageInShow = true;
            this.Text = "StorageSendURLForm";
            ((ISupportInitialize)this.TxtBillCode).EndInit();
            ((ISupportInitialize)this.DtpUpdateTime).EndInit();
            ((ISupportInitialize)this.CobStorage1).EndInit();
            ((ISupportInitialize)this.TxtBillState).EndInit();
            ((ISupportInitialize)this.TxtReason).EndInit();
            ((ISupportInitialize)this.TxtMemo).EndInit();
            ((ISupportInitialize)this.TxtOperator).EndInit();
            ((ISupportInitialize)this.TxtChecker).EndInit();
            ((ISupportInitialize)this.TxtCheckTime).EndInit();
            ((ISupportInitialize)this.CobStorage2).EndInit();
            ((ISupportInitialize)this.RqTxtCompany).EndInit();
            this.PnlCenter.ClientArea.ResumeLayout(false);
            this.PnlCenter.ClientArea.PerformLayout();
            this.PnlCenter.ResumeLayout(false);
            ((ISupportInitialize)this.grid).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}

namespace SaleManage.Forms
{
    [CommonUI.Authorization.AuthAttribute(FunctionKey = "F356D1C7-0C24-4967-AFA5-139D55F72431", FunctionSummary = "销售出库单查看", FunctionDesc = "销售出库单查看")]
	public class SellBillForm : StorageManage.Forms.InOutBillBaseForm
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SellBillForm()
		{
			InitializeComponent();            
            this.CompanyShow = true;
            this.StoreageInShow = false;
            this.btnAddVisible = false;
            this.btnDelVisible = false;
            this.btnSaveVisible = false;
            this.btnCommitVisible = false;
		}

        public SellBillForm(long ObjectID, int InOrOut)
            : base(ObjectID)
        {
            InitializeComponent();
            this.btnAddVisible = false;
            this.btnDelVisible = false;
            this.btnSaveVisible = false;
            this.btnCommitVisible = false;
            this.CompanyShow = false;
            this.StoreageInShow = false;
            this.btnDelEnabled = false;
            this.btnCommitEnabled =false;

            if (InOrOut == 2)
            {
                this.BillName = "销售出库单";
                this.StorageName = "发货仓库：";
                this.Reason = " 发货原因：";
                this.billType = CommonUI.Common.BillType.销售出库;
                this.showbillname = "销售出库单";
            }
            else
            {
                this.BillName = "销售出库单";
                this.StorageName = "发货仓库：";
                this.Reason = "发货原因：";
                this.billType = CommonUI.Common.BillType.销售出库;
                this.showbillname = "销售出库单";
            }

            this.SetAllControlsReadOnly();
            EnableSet();
        }

        private void EnableSet() {

            this.btnCommitEnabled = false;
            this.btnDelEnabled = false;
            this.btnSaveEnabled = false;
            this.btnFirstEnabled = false;
            this.btnPervEnabled = false;
            this.btnNextEnabled = false;
            this.btnLastEnabled = false;
            this.btnAddEnabled = false;

        }

        public SellBillForm(long ObjectID)
            : base(ObjectID)
        {
            InitializeComponent();
            this.CompanyShow = true;
            this.StoreageInShow = false;
            this.btnAddVisible = false;
            this.btnDelVisible = false;
            this.btnSaveVisible = false;
            this.btnCommitVisible = false;
            this.RqTxtCompany.ReadOnly = true;
        }

        protected override void IsDisplayCol()
        {
            //显示批号列
            if (!this.BatchFlagBool)
            {
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = true;
            }
            else
            {
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = false;
                this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }

            //质量管理启动
            if (!this.QualityFlagBool)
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
                this.grid.DisplayLayout.Bands[0].Columns["Unit"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
        }

        protected override void  SomeConfig()
        {
            this.BillName = "销售出库单";
            this.StorageName = "出货仓库：";
            this.Reason = "出货原因：";
            this.billType = CommonUI.Common.BillType.销售出库;
            this.receiptType = CommonUI.Model.EnumReceiptType.销售出库;
            this.Xml = "SaleBill.xml";
            this.inOut = CommonUI.Common.BillInOutType.出库单;
            this.CompanySelect = "客户";
            this.PwareHouseName="出货仓库";
            this.PbillName="销售出库单";
            this.Company="客    户：";
        }

        protected override void DataBinding()
        {
            grid.DataSource = new FlexGUI.Controls.BindingObjects<CommonUI.Model.WareHouseBillDetailInfo>(
             new System.ComponentModel.BindingList<CommonUI.Model.WareHouseBillDetailInfo>((BindItem as CommonUI.Model.WareHouseBillInfo).Details),
              this.fields);
            FlexGUI.Helper.GridFormater.ChangeColumnStyle(grid, fields);//改变部分列的样式
            FlexGUI.Helper.GridFormater.SetColDefaultOperation(grid, Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains);
        }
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

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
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
            // TxtBillCode
            // 
            this.TxtBillCode.ReadOnly = true;
            // 
            // RqTxtCompany
            // 
            this.RqTxtCompany.ReadOnly = true;
            this.RqTxtCompany.Required = false;
            // 
            // PnlCenter
            // 
            this.PnlCenter.Size = new System.Drawing.Size(284, 222);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(284, 25);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 86);
            this.splitContainer1.Size = new System.Drawing.Size(284, 176);
            // 
            // SellBillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.CompanyShow = true;
            this.Name = "SellBillForm";
            this.ShowContact = true;
            this.StoreageInShow = true;
            this.Text = "销售出库单";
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

		#endregion
	}
}

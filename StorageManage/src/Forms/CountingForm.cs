/*
 * A view-only form for inventory-count stock bills, built on InOutBillBaseForm and serving both
 * the entry and the exit direction. The parameterless constructor runs the designer setup and
 * hides the add, delete, save and commit buttons. The ObjectID constructor hands the bill id to
 * the base form, picks the titles and bill type from InOrOut, then locks the controls and disables
 * the editing and navigation buttons. The base-class hooks supply the receipt type and layout
 * file, bind the bill's detail lines to the grid, and show the batch and quality columns according
 * to the flags.
 */
using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using FlexGUI.Controls;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.Helper;
using CommonUI.Model;


namespace StorageManage.Forms
{
    [AuthAttribute(FunctionKey = "8FE46B18-DA00-4F77-9042-BA071325EB0A",
        FunctionSummary = "盘点出入库单查看", FunctionDesc = " 盘点出入库单查看")]
    public partial class CountingForm : InOutBillBaseForm
    {
 



        /// <summary>
        /// 构造函数
        /// </summary>
        public CountingForm()
        {
            InitializeComponent();
            CompanyShow = false;
            StoreageInShow = false;
            btnAddVisible = false;
            btnDelVisible = false;
            btnSaveVisible = false;
            btnCommitVisible = false;

        }
        public CountingForm(long ObjectID,int InOrOut)
            : base(ObjectID)
        {
            CompanyShow = false;
            StoreageInShow = false;
            btnDelEnabled = false;
            btnCommitEnabled = false;
            // Only the value 2 selects the exit bill; any other value, such as 1 or 0, falls
            // through to the entry bill.
            if (InOrOut==2)
            {
                BillName = "盘点出库单";
                StorageName = "盘点仓库：";
                Reason = "原  因：";
                this.billType = CommonUI.Common.BillType.盘点出库;
                showbillname = "盘点出库单";
            }
            else
            {
                BillName = "盘点入库单";
                StorageName = "盘点仓库：";
                Reason = "原  因：";
                this.billType = BillType.盘点入库;
                showbillname = "盘点入库单";
            }
            // This runs after the titles and bill type are set. EnableSet then switches off every
            // editing and navigation button, so an opened bill can only be viewed.
            SetAllControlsReadOnly();
            EnableSet();
        }
        private void EnableSet()
        {
            btnCommitEnabled = false;
            btnDelEnabled = false;
            btnSaveEnabled = false;
            btnFirstEnabled = false;
            btnPervEnabled = false;
            btnNextEnabled = false;
            btnLastEnabled = false;
            btnAddEnabled = false;
        }
        protected override void IsDisplayCol()
        {
            // The warehouse selected in CobStorage1 (none when the bill's isn't in the user's list).
            if (BatchFlagBool)
            {
                // QualityFlagBool is consulted only when batches are on. For example, with batch
                // true and quality false, only BatchNumber is shown and the four quality columns
                // stay hidden.
                grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = false;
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
                // With batches off, all five batch and quality columns are hidden whatever
                // QualityFlagBool holds.
                grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["ProductDateTime"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["QualityAss"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["Unit"].Hidden = true;
                this.grid.DisplayLayout.Bands[0].Columns["GoBadDate"].Hidden = true;
            }
        }


        #region 基类方法重载


        /// <summary>
        /// 初始化设置
        /// </summary>
        protected override void SomeConfig()
        {
            // The receipt type and the layout file name are fixed here for the base form to use.
            receiptType = EnumReceiptType.盘点单;
            Xml = "Counting.xml";
        }

        /// <summary>
        /// 数据绑定
        /// 包括网格数据绑定
        /// </summary>
        protected override void DataBinding()
        {
            // The bill's Details are wrapped in a BindingList and then in BindingObjects limited
            // to fields. If BindItem is not a WareHouseBillInfo, the as cast yields null and
            // reading Details throws NullReferenceException.
            grid.DataSource =
                new BindingObjects<WareHouseBillDetailInfo>(
                    new BindingList<WareHouseBillDetailInfo>((BindItem as CommonUI.Model.WareHouseBillInfo).Details), fields);
            FlexGUI.Helper.GridFormater.ChangeColumnStyle(grid, fields);
            // The grid's column filters default to a Contains match.
            FlexGUI.Helper.GridFormater.SetColDefaultOperation(grid, FilterOperatorDefaultValue.Contains);

        }
        #endregion
    }
}

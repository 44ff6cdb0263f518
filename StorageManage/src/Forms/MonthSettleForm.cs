/*
 * Shows month-end stock settlement rows for one chosen warehouse and month, and opens dialogs that
 * run or cancel a settlement. The constructor loads the warehouses the current user may access,
 * puts a placeholder entry first, defaults the period to the previous month by server time, binds
 * the grid and hides the month buttons by permission. Searching, settling and cancelling each
 * replace or empty monthlist and then call DataBinding, and SetSee then shows or hides the batch
 * and quality columns for the selected warehouse. The flag field stops CboStorage_ValueChanged
 * from clearing rows while MonthAddHandler sets the combo itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FlexGUI;
using FlexGUI.Controls;
using StorageManage.Model;
using FlexGUI.Service;
using FlexGUI.Helper;
using StorageManage.DAO;
using CommonUI.Authorization;
using CommonUI.Model;
using FlexGUI.Common;
using CommonUI.DAO;

namespace StorageManage.Forms
{
    /// <summary>
    ///  库存月结
    /// </summary>
    [CommonUI.Authorization.Auth(FunctionKey = "792AFF15-B626-4A66-AB77-99D89095C765",
         FunctionSummary = "库存月结查询", FunctionDesc = "库存月结查询")]
    public partial class MonthSettleForm : CommonUI.BaseForm.BaseQueryForm
    {
         #region 权限设置
        /// <summary>
        /// True when the current user holds the function key that AuthHelper returns for the
        /// property name "EditRight"; the constructor uses it to decide whether the month-add
        /// button stays visible.
        /// </summary>
        [CommonUI.Authorization.Auth(FunctionKey = "6DB87CDA-5CA4-4532-A2D8-C3B13DC918A4",
        FunctionSummary = "仓库月结编辑", FunctionDesc = "仓库月结编辑")]
        public bool EditRight
        {
            get
            {
                return AuthHelper.JudgeAuth((UserInfo)StorageManageModule._context.CurrentUser,
                    AuthHelper.GetPropertyFuctionKey<MonthSettleForm>("EditRight"));
            }
        }

        /// <summary>
        /// Same check for "AuditRight"; it decides whether the month-cancel button stays visible.
        /// </summary>
        [CommonUI.Authorization.Auth(FunctionKey = "333B54A1-1B67-45E3-BAD5-0E27F1EF69D6",
        FunctionSummary = "仓库月结取消", FunctionDesc = "仓库月结取消")]
        public bool AuditRight
        {
            get
            {
                return AuthHelper.JudgeAuth((UserInfo)StorageManageModule._context.CurrentUser,
                    AuthHelper.GetPropertyFuctionKey<MonthSettleForm>("AuditRight"));
            }
        }
         #endregion

        #region 成员变量
        /// <summary>
        /// Column metadata from MonthSettle.xml; DataBinding needs it both to build the binding and
        /// to style the columns, so it must be loaded before the first DataBinding call.
        /// </summary>
        private List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Rows shown in the grid. Search and the dialogs may swap in a new list object, so
        /// DataBinding must run after each swap or the grid keeps showing the old list.
        /// </summary>
        List<MonthSettleInfo> monthlist = new List<MonthSettleInfo>();
        /// <summary>
        /// Warehouses the user may access, with a placeholder at index 0 that has no ObjectID. The
        /// same list, placeholder included, is passed to the settle and cancel dialogs.
        /// </summary>
        List<WareHouseInfo> AllHouse = new List<WareHouseInfo>();
        /// <summary>
        /// Set to 1 only while MonthAddHandler sets the combo value, so the ValueChanged handler
        /// does not clear the rows just loaded.
        /// </summary>
        int flag = 0;
        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        public MonthSettleForm()
        {
            InitializeComponent();
            // Both month buttons start visible and are hidden at the end of the constructor if the
            // user lacks the right.
            base.btnMonthAddVisible = true;
            base.btnMonthDelVisible = true;
            StatusBarService.ShowStatusProcessBar("正在获取仓库信息...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                AllHouse = CommonUI.DAO.WareHouseDAO.GetAuthWareHouse(StorageManageModule._context.CurrentUser);
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
            // The placeholder must be inserted before binding so that it takes index 0; the
            // SelectedIndex checks in search and SetSee treat index 0 as "no warehouse chosen".
            AllHouse.Insert(0, new WareHouseInfo { CName = "请选择..." });
            CboStorage.DataSource = AllHouse;
            CboStorage.DisplayMember = "CName";
            CboStorage.ValueMember = "ObjectID";

            // Defaults to the previous month. For example, if the server month is January of year
            // Y, AddMonths(-1) gives 12, so the year is set back to Y-1; for May it gives April of
            // the same year.
            NudYear.Value = PublicDAO.GetSvcTime().Year;
            NudMonth.Value = PublicDAO.GetSvcTime().AddMonths(-1).Month;
            if (NudMonth.Value == 12)
            {
                NudYear.Value = PublicDAO.GetSvcTime().AddYears(-1).Year;
            }

            GridFormater.SetGridDefaultStyle(grid);
            // Loaded before DataBinding below, which needs these fields.
            fields = FieldMetaService.LoadFieldsInfo("MonthSettle.xml");
            GridFormater.SetFilterUI((Infragistics.Win.UltraWinGrid.UltraGrid)this.grid);
            DataBinding();
            // If this changes the selection, ValueChanged clears the list and SetSee shows all
            // five batch and quality columns, because index 0 counts as no warehouse.
            CboStorage.SelectedIndex = 0;

            if (!EditRight)
            {
                base.btnMonthAddVisible = false;
            }
            if (!AuditRight)
            {
                base.btnMonthDelVisible = false;
            }
        }

        /// <summary>
        /// 表格绑定
        /// </summary>
        private void DataBinding()
        {
            // Wraps the list that monthlist refers to right now in a new BindingList, so each call
            // follows any swap of monthlist; the column styles are applied again to the new data
            // source.
            BindingObjects<MonthSettleInfo> info = new BindingObjects<MonthSettleInfo>(new System.ComponentModel.BindingList<MonthSettleInfo>(monthlist), fields);
            this.grid.DataSource = info;
            GridFormater.ChangeColumnStyle(this.grid, fields);
        }

        /// <summary>
        /// 月结
        /// </summary>
        protected override void MonthAddHandler()
        {
            base.MonthAddHandler();
            StorageMonthly ReportAdd = new StorageMonthly(AllHouse);
            if (ReportAdd.ShowDialog() == DialogResult.OK)
            {
                // When the dialog returns bill rows, they open in a separate MonthBillSearchForm
                // window for the chosen warehouse and period, and this grid is left as it was.
                if (ReportAdd.monthbill.Count > 0)
                {
                    MonthBillSearchForm Mbs = new MonthBillSearchForm(this.AllHouse, ReportAdd.monthbill, ReportAdd.WareHouseID, ReportAdd.BeginTime, ReportAdd.EndTime);
                    StorageManageModule._context.ShowMdiWindow(Mbs);
                    Mbs.Activate();
                }
                else
                {
                    // With no bill rows, the current rows are emptied first, so the grid ends up
                    // empty unless the dialog also returned settlement rows.
                    if (monthlist.Count > 0)
                    {
                        monthlist.RemoveRange(0, monthlist.Count);
                    }
                    if (ReportAdd.monthlist.Count > 0)
                    {
                        // Setting the combo value below would fire ValueChanged; flag 1 keeps that
                        // handler from clearing the rows just bound, and SetSee then fits the
                        // columns to the dialog's warehouse.
                        flag = 1;
                        this.monthlist = ReportAdd.monthlist;
                        DataBinding();
                        CboStorage.Value = ReportAdd.WareHouseID;
                        this.SetSee();
                        NudYear.Value = SysConvert.TryToDecimal(ReportAdd.Year);
                        NudMonth.Value = SysConvert.TryToDecimal(ReportAdd.Month);
                        flag = 0;
                    }
                }
            }
        }
        
        /// <summary>
        /// 月结取消
        /// </summary>
        protected override void MonthDelHandler()
        {
            base.MonthDelHandler();
            MonthSettleDelForm Delete = new MonthSettleDelForm(AllHouse);
            if (Delete.ShowDialog() == DialogResult.OK)
            {
                // The grid is emptied only if the cancelled settlement matches the warehouse, year
                // and month now on screen; otherwise the shown rows stay.
                if (SysConvert.TryToInt64(CboStorage.Value) == Delete.WareHouseID && NudYear.Value == SysConvert.TryToDecimal(Delete.Year) && NudMonth.Value == SysConvert.TryToDecimal(Delete.Month))
                {
                    this.monthlist = new List<MonthSettleInfo>();
                    DataBinding();
                }
            }
        }
        /// <summary>
        /// 查询
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {            
            // Index 0 is the placeholder and -1 means no selection; neither has a warehouse ID to
            // search with.
            if (CboStorage.SelectedIndex <= 0)
            {
                MessageService.ShowWarningOK("请选择月结仓库！");
                return;
            }
          

            if (monthlist.Count > 0)
            {
                monthlist.RemoveRange(0, monthlist.Count);
            }
            StatusBarService.ShowStatusProcessBar("正在查询月结数据...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string year = NudYear.Value.ToString();
                string month = NudMonth.Value.ToString();
                // The month is padded to two digits, for example 3 becomes "03"; the year is
                // passed as it is, for example "2015".
                if (month.Length == 1)
                {
                    month = "0" + month;
                }
                // The combo value is the selected warehouse's ObjectID.
                monthlist = MonthSettleDao.MonthSettleSearch(long.Parse(CboStorage.Value.ToString()), year, month);
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
            // Runs only when the search did not throw; on an error the list has already been
            // emptied but the grid is not rebound.
            DataBinding();
            this.SetSee();
        }

        /// <summary>
        /// 选择仓库
        /// </summary>
        private void CboStorage_ValueChanged(object sender, EventArgs e)
        {
            // Any change of warehouse by the user drops the old warehouse's rows, so they are not
            // shown under the new selection.
            if (flag == 0)
            {
                monthlist.Clear();
                DataBinding();
                this.SetSee();
            }
        }

        /// <summary>
        /// Shows all five batch and quality columns when no warehouse is chosen. With BatchFlag 1
        /// it shows BatchNumber, and shows the date and shelf-life columns only if QualityFlag is
        /// also 1. With any other BatchFlag it hides all five. For example, BatchFlag 1 with
        /// QualityFlag 0 leaves only BatchNumber of the five visible.
        /// </summary>
        private void SetSee()
        {
            if (CboStorage.SelectedIndex > 0)
            {
                WareHouseInfo whinfo = CboStorage.SelectedItem.ListObject as WareHouseInfo;
                if (whinfo.BatchFlag == 1)
                {
                    grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = false;
                    if (whinfo.QualityFlag == 1)
                    {
                        grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = false;
                        grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden = false;
                        grid.DisplayLayout.Bands[0].Columns["Invalidate"].Hidden = false;
                        grid.DisplayLayout.Bands[0].Columns["ShelfLife"].Hidden = false;
                        grid.DisplayLayout.Bands[0].Columns["ShelfLifeUnit"].Hidden = false;
                    }
                    else
                    {
                        grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden = true;
                        grid.DisplayLayout.Bands[0].Columns["Invalidate"].Hidden = true;
                        grid.DisplayLayout.Bands[0].Columns["ShelfLife"].Hidden = true;
                        grid.DisplayLayout.Bands[0].Columns["ShelfLifeUnit"].Hidden = true;
                    }
                }
                else
                {
                    grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = true;
                    grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden = true;
                    grid.DisplayLayout.Bands[0].Columns["Invalidate"].Hidden = true;
                    grid.DisplayLayout.Bands[0].Columns["ShelfLife"].Hidden = true;
                    grid.DisplayLayout.Bands[0].Columns["ShelfLifeUnit"].Hidden = true;
                }
            }
            else
            {
                grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = false;
                grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden = false;
                grid.DisplayLayout.Bands[0].Columns["Invalidate"].Hidden = false;
                grid.DisplayLayout.Bands[0].Columns["ShelfLife"].Hidden = false;
                grid.DisplayLayout.Bands[0].Columns["ShelfLifeUnit"].Hidden = false;
            }
        }
        
    }
}

/*
 * Shows a monthly sales report in a grid for the year and month picked in two spinners, and opens
 * approved sales-order details for a row. The query button loads rows for that month and the
 * current user into the shared list, records the month, and rebinds the grid. Right-click and
 * double-click both build the same search parameters from the active row and the recorded month,
 * so they depend on a query having run first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using FlexGUI;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Service;
using FlexGUI.Helper;
using CommonUI.BaseForm;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.DAO;
using CommonInterface;
using Infragistics.Win.Misc;
using CommonUI.Model;

namespace Report.Forms
{
    /// <summary>
    /// 销售月报。
    /// </summary>
    [Auth(FunctionKey = "8BF1A897-6AF1-4182-9FFA-AB843B9AB54B", FunctionSummary = "销售月报查询", FunctionDesc = "销售月报查询")]
    public partial class SaleMonthReport : BaseQueryForm
    {
        /// <summary>
        /// Rows currently shown. Each query replaces this list, and DataBinding wraps it again.
        /// </summary>
        private List<Report.Model.DataSaleMonthReport> lst = new List<Report.Model.DataSaleMonthReport>();

        private FlexButton BtnCalReport;
        private FlexLabel flexLabel3;
        private FlexLabel flexLabel2;
        private FlexLabel flexLabel1;
        private FlexNumericUpDown NudYear;
        private FlexNumericUpDown NudMonth;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 查看销售订单;
        /// <summary>
        /// 字段信息。
        /// </summary>
        private List<FieldMetaInfo> fields = null;

        /// <summary>
        /// 当前报表数据所属的年份与月份。
        /// </summary>
        private int reportYear;
        /// <summary>
        /// Set only after a query returns, so detail views use the month the rows came from even if
        /// the spinners have changed since.
        /// </summary>
        private int reportMonth;


        /// <summary>
        /// 构造函数。
        /// </summary>
        public SaleMonthReport()
        {
            InitializeComponent();

            // Starts the spinners at the server's current year and month rather than the local
            // clock.
            NudYear.Value = PublicDAO.GetSvcTime().Year;
            NudMonth.Value = PublicDAO.GetSvcTime().Month;
            GridFormater.SetGridDefaultStyle(grid);

            ////初始化字段。
            fields = FieldMetaService.LoadFieldsInfo("SaleMonthReport.xml");

            GridFormater.SetFilterUI(grid);
            // Field metadata has to be loaded before this call because DataBinding uses it. The
            // list is still empty here, so the grid starts with no rows.
            DataBinding();// 导入数据列表。
        }


        /// <summary>
        /// 数据绑定。
        /// </summary>
        private void DataBinding()
        {
            // A new binding list is built on each call, so the grid shows whatever list lst refers
            // to at that moment.
            grid.DataSource = new BindingObjects<Report.Model.DataSaleMonthReport>(new System.ComponentModel.BindingList<Report.Model.DataSaleMonthReport>(lst), fields);

            GridFormater.ChangeColumnStyle(grid, fields);// 调整列的样式。
            GridFormater.SetColDefaultOperation(grid, FilterOperatorDefaultValue.Contains);// 设置默认筛选运算符。
        }

        /// <summary>
        /// 定义鼠标点击Grid的行为。
        /// </summary>

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);
            UIElement uiEle = grid.DisplayLayout.UIElement.ElementFromPoint(p);
            if (null == uiEle) return;
            // Hit-tests the click point up to its grid row. Clicks on headers or empty space have
            // no row and are ignored.
            UltraGridRow row = (UltraGridRow)uiEle.GetContext(typeof(UltraGridRow));

            if (null == row) return;
            // 设置活动行。
            grid.ActiveRow = row;

            // 鼠标右击。
            if (e.Button == MouseButtons.Right)
            {
                // 鼠标选中行有效并且不是添加行。
                if(row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
                {
                    grid.Selected.Rows.Clear();
                    grid.Rows[row.Index].Selected = true;
                    // Only the clicked data row stays selected, and the menu opens at the click
                    // point. The menu handler reads the active row set above.
                    contextMenuStrip1.Show((Control)grid, p);
                }
            }
        }

        /// <summary>
        /// Opens the sales detail search for the active row's commodity, limited to approved orders
        /// in the recorded report month.
        /// </summary>
        private void 查看销售订单_Click(object sender, EventArgs e)
        {
            CommonUI.Model.SellOrderSearchParams param = new SellOrderSearchParams();
            param.CommodityID = (grid.ActiveRow.ListObject as Report.Model.DataSaleMonthReport).CommodityID;
            param.CommodityName = (grid.ActiveRow.ListObject as Report.Model.DataSaleMonthReport).CommodityName;
            param.BeginDate = new DateTime(reportYear, reportMonth,1);
            if (param.BeginDate.Month == 12)
            {
                // December wraps to January 1 of the next year, and one day earlier gives December
                // 31.
                param.EndDate = new DateTime(reportYear+1, 1, 1).AddDays(-1);
            }
            else
            {
                // The first day of the next month minus one day is the last day of this month, so
                // month 2 of a leap year ends on the 29th.
                param.EndDate = new DateTime(reportYear, reportMonth+1, 1).AddDays(-1);
            }
            param.Status = BillStatusType.已审核;
            Form queryForm = new SaleManage.SaleDetailSearch(param);

            ReportModule._context.ShowMdiWindowEx(queryForm);
        }

        private void BtnCalReport_Click(object sender, EventArgs e)
        {
            lst.RemoveRange(0, lst.Count);
            
            // Year and month are joined with a dash and no zero padding, so month 9 gives "-9".
            string strTime = NudYear.Value.ToString() + "-" + NudMonth.Value.ToString();

            //执行计算
            FlexGUI.Service.StatusBarService.ShowStatusProcessBar("正在查询销售月报数据...");
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                //执行查询，指定时间段与当前用户
                lst = Report.DAO.SaleMonthReportDAO.GetReportByTime(strTime, CommonUI.Authorization.AuthHelper.currentUser.ObjectID);
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // Runs whether or not the query throws, so the wait cursor and progress bar are
                // always reset while any exception still propagates.
                FlexGUI.Service.StatusBarService.CloseStatusProcessBarAndResetText();
            }

            reportYear = SysConvert.TryToInt32(NudYear.Value);
            // Recorded after the query, so a query that throws leaves the previous report month in
            // place.
            reportMonth = SysConvert.TryToInt32(NudMonth.Value);

            //链接显示
            DataBinding();
        }

        private void grid_DoubleClickRow(Object sender, DoubleClickRowEventArgs e)
        {
            // Skips rows without a bound data object. The parameters below come from the grid's
            // active row, the same way the menu handler builds them.
            if (null == e.Row.ListObject) return;

            CommonUI.Model.SellOrderSearchParams param = new SellOrderSearchParams();
            param.CommodityID = (grid.ActiveRow.ListObject as Report.Model.DataSaleMonthReport).CommodityID;
            param.CommodityName = (grid.ActiveRow.ListObject as Report.Model.DataSaleMonthReport).CommodityName;
            param.BeginDate = new DateTime(reportYear, reportMonth, 1);
            if (param.BeginDate.Month == 12)
            {
                param.EndDate = new DateTime(reportYear + 1, 1, 1).AddDays(-1);
            }
            else
            {
                param.EndDate = new DateTime(reportYear, reportMonth + 1, 1).AddDays(-1);
            }
            param.Status = BillStatusType.已审核;
            Form queryForm = new SaleManage.SaleDetailSearch(param);

            ReportModule._context.ShowMdiWindowEx(queryForm);                        
        }
    }
}

/*
 * Runs a search screen for the detail lines of receipt-confirmation bills. The constructor fills
 * the filter controls, sets the default date range from server time, loads the grid field metadata
 * and binds an empty list. BtnSearch_Click checks the date range, turns the filters into a
 * parameter object, queries the DAO, replaces lst and rebinds the grid, and may tint audited rows.
 * HideColumn runs after every bind and clears batch or quality values, or hides those columns,
 * depending on the selected warehouse. A right-click menu or a double-click opens the full bill by
 * its ObjectID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUI.BaseForm;
using FlexGUI.Service;
using Infragistics.Win.UltraWinGrid;
using CommonUI.Authorization;
using CommonUI.DAO;
using SaleManage.Model;

namespace SaleManage.Forms
{
    [AuthAttribute(FunctionKey = "67A7D9A8-2A66-43BA-806A-897614A47366", FunctionSummary = "收货确认明细查询", FunctionDesc = "收货确认明细查询")]
    public partial class SellAffirmBillDetailSearchForm : BaseQueryForm
    {
        public SellAffirmBillDetailSearchForm()
        {
            InitializeComponent();
            CboBillStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            // The filter controls must be bound before DataBind, because HideColumn reads
            // CboWareHouse's text and selected item.
            ControlDataBind();

            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(grid);
         
            // Loads the field metadata before DataBind, which passes fields to the binding wrapper
            // and to the column styling.
            fields = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("SellAffirmBillDetailSearch.xml");

            FlexGUI.Helper.GridFormater.SetFilterUI(grid);
            DataBind();
        }

        private List<SellAffirmBillDetailInfo> lst = new List<SellAffirmBillDetailInfo>();
        private List<FlexGUI.Common.FieldMetaInfo> fields = new List<FlexGUI.Common.FieldMetaInfo>();

        /// <summary>
        /// 控件绑定
        /// </summary>
        private void ControlDataBind()
        {
            SetUserSelector(RqtBusinessMan);
            SetUserSelector(RqtPrincipal);
            SetUserSelector(RqtAuditby);
            BindingBillStatus(CboBillStatus);

            // Starts the range on day 1 of the server's current month, built as the string
            // "year-month-1"; for month 3 this gives "year-3-1".
            DateTime startTime = FlexGUI.Common.SysConvert.TryToDateTime(CommonUI.DAO.PublicDAO.GetSvcTime().Year + "-" + CommonUI.DAO.PublicDAO.GetSvcTime().Month + "-1");
            // Ends the range at 23:59:59 of the server's current day: the next midnight minus one
            // second.
            DateTime endTime = CommonUI.DAO.PublicDAO.GetSvcTime().Date.AddDays(1).AddSeconds(-1);

            BindingAuthWareHouse(CboWareHouse, SaleManageModule._context.CurrentUser);
            SetItemSelector(RqtCommodity);

            DtpStartTime.Value = startTime;
            DtpEndTime.Value = endTime;
        }

        /// <summary>
        /// 绑定方法
        /// </summary>
        private void DataBind()
        {
            if (lst == null)
            {
                lst = new List<SellAffirmBillDetailInfo>();
            }
            // Wraps the current lst in a new BindingList on each call, so the grid shows the list
            // that the last search assigned.
            FlexGUI.Controls.BindingObjects<SellAffirmBillDetailInfo> action = new FlexGUI.Controls.BindingObjects<SellAffirmBillDetailInfo>(new System.ComponentModel.BindingList<SellAffirmBillDetailInfo>(lst), fields);
            grid.DataSource = action;
            FlexGUI.Helper.GridFormater.ChangeColumnStyle(grid, fields);

            HideColumn();
        }

        private CommonUI.Model.SellAffirmBillSearchParams GetParams()
        {
            CommonUI.Model.SellAffirmBillSearchParams param = new CommonUI.Model.SellAffirmBillSearchParams();

            param.BillCode = TxtBillCode.Text;
            param.BusinessManID = FlexGUI.Common.SysConvert.TryToInt64(RqtBusinessMan.Value);
            param.BenginDateTime = DtpStartTime.DateTime.Date;
            // An end date of 1753-01-01, the SQL Server datetime minimum, counts as no end date
            // and becomes 2100-01-01. Any other end date is widened to 23:59:59 of that day, while
            // the start date is cut to midnight.
            param.EndDateTime = DtpEndTime.DateTime.Date == new DateTime(1753, 1, 1) ? new DateTime(2100, 1, 1) : DtpEndTime.DateTime.Date.AddDays(1).AddSeconds(-1);
            param.PrincipalID = FlexGUI.Common.SysConvert.TryToInt64(RqtPrincipal.Value);
            param.AuditID = FlexGUI.Common.SysConvert.TryToInt64(RqtAuditby.Value);
            // Casts the combo value straight to BillStatusType, so the combo needs a selected
            // value of that enum type.
            param.BillStatus = (CommonUI.Common.BillStatusType)CboBillStatus.Value;
            param.CommodityID = FlexGUI.Common.SysConvert.TryToInt64(RqtCommodity.Value);
            // Reads SelectedItem with no null check, so a warehouse must be selected before
            // searching.
            param.WareHouseID = FlexGUI.Common.SysConvert.TryToInt64(CboWareHouse.SelectedItem.DataValue);
            param.CurrentUserID = SaleManageModule._context.CurrentUserID;

            return param;
        }

        private void SetGridItemColor()
        {
            foreach (UltraGridRow row in grid.Rows)
            {
                // Colors a row light green, RGB 200/238/200, only when its bill's StatusDesc is
                // exactly "已审核".
                if ((row.ListObject as SellAffirmBillDetailInfo).SellAffirmBill.StatusDesc == "已审核")
                {
                    row.Appearance.BackColor = System.Drawing.Color.FromArgb(200, 238, 200);
                }
            }
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Skips the order check when the end date is the 1753 value that means no end date.
            if (DtpEndTime.DateTime != new DateTime(1753, 1, 1) && DtpStartTime.DateTime > DtpEndTime.DateTime)
            {
                FlexGUI.Service.MessageService.ShowInformation("录单日期开始时间大于结束时间！");
                return;
            }
            FlexGUI.Service.StatusBarService.ShowStatusProcessBar("正在查询数据...");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                CommonUI.Model.SellAffirmBillSearchParams param = GetParams();
                lst = SaleManage.DAO.SellAffrimBillDetailDAO.QuerySellAffirmDetailSearch(param);
                DataBind();
                // Tints rows only when the status filter shows "全部", since only then can audited
                // and unaudited bills appear together.
                if (CboBillStatus.Text == "全部")
                {
                    SetGridItemColor();
                }
            }
            catch
            {
                // The error is rethrown unchanged, and the finally block restores the cursor and
                // closes the status bar in either case.
                throw;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                FlexGUI.Service.StatusBarService.CloseStatusProcessBarAndResetText();
            }
        }


        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            // Only right-clicks select a row and show the menu.
            if (e.Button != MouseButtons.Right)
                return;
            //获取鼠标在Grid中的位置点
            System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
            //获取当前鼠标位置处的元素，如果鼠标所在的行不是被选中的行，则设置它为Grid的当前行
            Infragistics.Win.UIElement el = grid.DisplayLayout.UIElement.ElementFromPoint(point);
            UltraGridRow row = (UltraGridRow)el.GetContext(typeof(UltraGridRow));
            // Ignores empty areas, header elements and the add-row, so the menu only opens over a
            // real data row.
            if (row != null && row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
            {
                //先清空选中
                grid.Selected.Rows.Clear();
                //设置为活动行
                grid.ActiveRow = row;
                // Selects the row under the pointer after clearing the old selection, so the menu
                // acts on that row alone.
                grid.Rows[row.Index].Selected = true;
                contextMenuStrip1.Show(grid, point);
            }
        }

        private void 查看单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Depends on grid_MouseDown having made the clicked row the active row.
            long id = (grid.ActiveRow.ListObject as SaleManage.Model.SellAffirmBillDetailInfo).SellAffirmBill.ObjectID;
            CommonUI.Helper.BillShowHelper.ShowBill(CommonUI.Model.EnumReceiptType.收货确认, id);
        }

        private void grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (e.Row.ListObject == null)
                return;
            // Opens the bill of the grid's active row, after e.Row was checked for a bound object.
            long id = (grid.ActiveRow.ListObject as SaleManage.Model.SellAffirmBillDetailInfo).SellAffirmBill.ObjectID;
            CommonUI.Helper.BillShowHelper.ShowBill(CommonUI.Model.EnumReceiptType.收货确认, id);
        }

        void HideColumn()
        {
            // With "全部", the rows can come from warehouses with different flags, so columns stay
            // visible and values are blanked per item. new DateTime() is DateTime.MinValue.
            if (CboWareHouse.Text == "全部")
            {
                foreach (var item in lst)
                {
                    // BatchFlag 0 clears the batch number and all shelf-life fields; otherwise
                    // QualityFlag 0 clears only the shelf-life fields.
                    if (item.BatchFlag == 0)
                    {
                        item.BatchNumber = null;
                        item.ProductDate = new DateTime();
                        item.ShelfLifeUnit = null;
                        item.ShelfLife = 0;
                        item.Invalidate = new DateTime();
                    }
                    else if (item.QualityFlag == 0)
                    {
                        item.ProductDate = new DateTime();
                        item.ShelfLifeUnit = null;
                        item.ShelfLife = 0;
                        item.Invalidate = new DateTime();
                    }
                }
            }
            else
            {
                // Assumes the combo's DataSource is a List<WareHouseInfo> whose order matches the
                // item ListIndex.
                int index = CboWareHouse.SelectedItem.ListIndex;
                List<CommonUI.Model.WareHouseInfo> ware = (List<CommonUI.Model.WareHouseInfo>)CboWareHouse.DataSource;
                CommonUI.Model.WareHouseInfo whInfo = ware[index];
                if (whInfo.BatchFlag == 0)
                {
                    // This method never sets Hidden back to false, so a hidden column stays hidden
                    // for later searches on this form instance.
                    this.grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["ShelfLifeUnit"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["ShelfLife"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["Invalidate"].Hidden = true;
                }
                else if (whInfo.QualityFlag == 0)
                {
                    this.grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["ShelfLifeUnit"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["ShelfLife"].Hidden = true;
                    this.grid.DisplayLayout.Bands[0].Columns["Invalidate"].Hidden = true;
                }
            }
            
        }
    }
}

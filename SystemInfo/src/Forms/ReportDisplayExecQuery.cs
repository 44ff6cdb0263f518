/*
 * Query form that lists DisplayPolicyExecInfo records for a date range and an optional display
 * selection, and can also act as a row-picker dialog. The constructor loads the grid field
 * metadata before the first DataBind, because binding and column styling both read those fields.
 * The query button builds parameters from the controls, replaces the cached list with the DAO
 * result and rebinds the grid. In dialog use, callers read SelectItem or SelectItemS and are
 * notified of double-clicked data rows through DoubleClickGridRow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonUI.BaseForm;
using FlexGUI.Common;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using FlexGUI.Controls;
using CommonUI.Authorization;

namespace SystemInfo.Forms
{
    [Auth(FunctionKey = "DA90349E-8444-4865-88B5-5D70352D3EC7", FunctionSummary = "经销商执行方案查询", FunctionDesc = "经销商执行方案查询")]
    public partial class ReportDisplayExecQuery : BaseQueryForm, FlexGUI.Interface.ISelectServiceDialog
    {
        public ReportDisplayExecQuery()
        {
            InitializeComponent();
            ControlDataBind();
            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(grid);

            fields = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("DisplayPolicyExec.xml");

            //启用过滤功能
            FlexGUI.Helper.GridFormater.SetFilterUI(grid);
            // The end date starts at today, while the start date keeps its designer value until
            // SetForSelectDialog moves it.
            DtpInTime2.Value = DateTime.Now;
            DataBind();
        }
        private void DataBind()
        {
            // If the list has been set to null, it is replaced with an empty one so the grid still
            // binds.
            if (lst == null)
            {
                lst = new List<Model.DisplayPolicyExecInfo>();
            }
            // Each call wraps the current list in a new binding source, so the grid always shows
            // the latest lst, and the columns are restyled from fields.
            FlexGUI.Controls.BindingObjects<Model.DisplayPolicyExecInfo> bl = new FlexGUI.Controls.BindingObjects<Model.DisplayPolicyExecInfo>(
                        new BindingList<Model.DisplayPolicyExecInfo>(lst), fields);
            grid.DataSource = bl;
            FlexGUI.Helper.GridFormater.ChangeColumnStyle(grid, fields);
        }
        private CommonUI.Model.DisplayExecParams GetParams()
        {
            CommonUI.Model.DisplayExecParams param = new CommonUI.Model.DisplayExecParams();
            param.BeginDate = DtpInTime1.DateTime.Date;
            // An end date equal to 1753-01-01 is treated as no end date and widened to 2100-01-01.
            // Otherwise the end becomes the last second of the chosen day: a day D becomes D
            // 23:59:59, so records from that whole day match.
            param.EndDate = DtpInTime2.DateTime.Date == new DateTime(1753, 1, 1) ? new DateTime(2100, 1, 1) : DtpInTime2.DateTime.Date.AddDays(1).AddSeconds(-1);
            // An empty selector sends 0 as DisplayID; otherwise the selector's value is converted
            // with TryToInt32.
            param.DisplayID = string.IsNullOrEmpty(referenceQueryTextBox2.Value) ? 0 : SysConvert.TryToInt32(referenceQueryTextBox2.Value);
            param.UserID = AuthHelper.currentUser.UserID.ToString();
            return param;
        }

        private void ControlDataBind()
        {
            SetDisplaySelector(referenceQueryTextBox2, 2);
        }
        public void SetForSelectDialog(string keyword)
        {
            // Dialog mode switches double-click handling to binding a row for the caller, hides
            // the toolbar, and moves the start date to one month before the server time.
            DoubleClickType = CommonUI.Common.QueryDoubleClickType.BindReceipt;
            ultraToolbarsManager1.Visible = false;
            DtpInTime1.Value = CommonUI.DAO.PublicDAO.GetSvcTime().AddMonths(-1);
            FlexGUI.Service.StatusBarService.ShowStatusProcessBar("正在查询数据...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                FlexGUI.Service.StatusBarService.CloseStatusProcessBarAndResetText();
            }
            // Single-row selection with click-to-select keeps SelectItem unambiguous. When there
            // are any rows, the first one is preselected.
            this.grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
        }

        public EventHandler DoubleClickGridRow
        {
            get;
            set;
        }

        public object SelectItem
        {
            get
            {
                // Returns the bound object of the first selected row, or null when nothing is
                // selected.
                return grid.Selected.Rows.Count > 0 ? grid.Selected.Rows[0].ListObject : null;
            }
        }

        private void grid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Only real data rows raise the callback, not the add-row and not rows without a bound
            // object. The sender is the grid and the event args are null.
            if (e.Cell.Row.ListObject != null && e.Cell.Row.Index >= 0 && !e.Cell.Row.IsAddRow)
            {
                if (DoubleClickGridRow != null)
                    DoubleClickGridRow(grid, null);
            }
        }

        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);
            // Hit-tests the click point to find the row under the mouse and makes that row active.
            // The callback is raised only for a left-button double-click on a data row.
            Infragistics.Win.UIElement insideGrid = grid.DisplayLayout.UIElement.ElementFromPoint(p);
            if (insideGrid == null) return;
            Infragistics.Win.UltraWinGrid.UltraGridRow row = (Infragistics.Win.UltraWinGrid.UltraGridRow)insideGrid.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));
            if (row == null) return;
            grid.ActiveRow = row;
            if (e.Button == MouseButtons.Left)
            {
                if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
                {
                    if (DoubleClickGridRow != null)
                        DoubleClickGridRow(grid, null);
                }
            }
        }

        public List<object> SelectItemS
        {
            get
            {
                List<object> items = new List<object>();
                foreach (UltraGridRow row in grid.Selected.Rows)
                {
                    // Rows without a bound object are skipped, so the list can be shorter than the
                    // selection.
                    if (row.ListObject != null)
                        items.Add(row.ListObject);
                }
                return items;
            }
        }

        private void flexButton1_Click(object sender, EventArgs e)
        {
            // The start-after-end check is skipped when the end picker holds 1753-01-01, the same
            // no-end-date case as in GetParams. The comparison uses full date-times, not only the
            // dates.
            if (DtpInTime2.DateTime != new DateTime(1753, 1, 1) && DtpInTime1.DateTime > DtpInTime2.DateTime)
            {
                FlexGUI.Service.MessageService.ShowInformation("开始时间大于结束时间！");
                return;
            }
            FlexGUI.Service.StatusBarService.ShowStatusProcessBar("正在查询数据...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                var param = GetParams();
                // The DAO result replaces the cached list before rebinding. The finally block
                // restores the cursor and the status bar even if the query throws.
                lst = Dao.DisplayExecQueryDAO.QueryDisplayExec(param);
                DataBind();
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                FlexGUI.Service.StatusBarService.CloseStatusProcessBarAndResetText();
            }
        }
    }
}

/*
 * Lists registration records in a grid, filtered by a date range, a display picker and a shop
 * name. The constructor loads column metadata and binds an empty list. The query button checks the
 * date range, builds parameters through GetParams, fetches the records from the DAO into lst and
 * rebinds the grid through DataBind. For use as a selection dialog, SetForSelectDialog switches
 * the grid to single-row selection, and a double-click on a data row raises the DoubleClickGridRow
 * callback so the host can read SelectItem or SelectItemS.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FlexGUI.Common;
using FlexGUI.Helper;
using FlexGUI.Service;
using FlexGUI.Controls;
using CommonUI.BaseForm;
using SystemInfo.Dao;
using SystemInfo.Model;
using CommonUI.Common;
using CommonUI.DAO;

namespace SystemInfo.Forms
{
    [CommonUI.Authorization.Auth(FunctionKey = "C8AFFD86-6B80-4E18-B8BD-9328364D1B76",
       FunctionSummary = "经销商门店签订查询",
       FunctionDesc = "经销商门店签订查询")]
    public partial class ReportDisplayShopRegisterQuery : BaseQueryForm, FlexGUI.Interface.ISelectServiceDialog
    {
        #region 初始化
        /// <summary>
        /// Column metadata loaded in the constructor; DataBind passes it to both the binding
        /// wrapper and the column styling, so it must be loaded before the first DataBind call.
        /// </summary>
        List<FlexGUI.Common.FieldMetaInfo> fields = null;
        QueryDoubleClickType DoubleClickType = QueryDoubleClickType.OpenReceipt;
        public ReportDisplayShopRegisterQuery()
        {
            InitializeComponent();

            ControlDataBind();

            GridFormater.SetGridDefaultStyle(this.grid);

            fields = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("DisplayShopRegister.xml");
            FlexGUI.Helper.GridFormater.SetFilterUI(grid);
            // Only the end date is set here; the start keeps its designer default, so the first
            // query runs from that default up to today.
            DtpInTime2.Value = DateTime.Now;
            // Binds the still-empty list so the grid gets its columns and styling before any query
            // runs.
            DataBind();
        }
        #endregion

        #region 数据绑定
        List<DisplayShopRegisterInfo> lst = new List<DisplayShopRegisterInfo>();

        private void DataBind()
        {
            // lst can hold whatever the DAO returned; an empty list is used in place of null so
            // the grid is cleared.
            if (lst == null)
            {
                lst = new List<DisplayShopRegisterInfo>();
            }
            // A new wrapper over lst is built on every call and replaces the previous data source.
            BindingObjects<DisplayShopRegisterInfo> bos = new BindingObjects<DisplayShopRegisterInfo>(new BindingList<DisplayShopRegisterInfo>(lst), fields);
            this.grid.DataSource = bos;
            GridFormater.ChangeColumnStyle(grid, fields);
        }
        #endregion

        #region 获取查询条件
        private CommonUI.Model.DisplayShopRegisterParams GetParams()
        {
            CommonUI.Model.DisplayShopRegisterParams Params = new CommonUI.Model.DisplayShopRegisterParams();
            // The start is cut to midnight of the chosen day.
            Params.BeginDate = DtpInTime1.DateTime.Date;
            // 1753-01-01 is treated as no end date and widened to 2100-01-01; any other day D
            // becomes D at 23:59:59, so the whole end day is included.
            Params.EndDate = DtpInTime2.DateTime.Date == new DateTime(1753, 1, 1) ? new DateTime(2100, 1, 1) : DtpInTime2.DateTime.Date.AddDays(1).AddSeconds(-1);
            // An empty picker gives DisplayID 0; otherwise its text is converted with TryToInt32.
            Params.DisplayID = String.IsNullOrEmpty(referenceQueryTextBox2.Value) ? 0 : referenceQueryTextBox2.Value.TryToInt32();
            Params.CustomerName = this.flexTextBox1.Text.TryToString();
            // Every query carries the logged-in user's ID as a string.
            Params.UserID = CommonUI.Authorization.AuthHelper.currentUser.UserID.ToString();
            return Params;
        }
        #endregion

        #region 初始化控件数据及事件

        private void ControlDataBind()
        {
            this.SetDisplaySelector(referenceQueryTextBox2, 3);
        }
        #endregion

        public void SetForSelectDialog(string keyword)
        {
            // Marks the form as a picker, hides the toolbar and sets the start date one month
            // before the server time.
            DoubleClickType = QueryDoubleClickType.BindReceipt;

            this.ultraToolbarsManager1.Visible = false;
            DtpInTime1.Value = PublicDAO.GetSvcTime().AddMonths(-1);
            StatusBarService.ShowStatusProcessBar("正在查询数据...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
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

            // Single whole-row selection means SelectItem returns exactly the row the user
            // clicked.
            this.grid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            // Preselects the first row when data is present, so SelectItem is non-null without a
            // click.
            if (this.grid.Rows.Count > 0) this.grid.Rows[0].Selected = true;

        }
        /// <summary>
        /// Callback set by the host; it is invoked with the grid as sender and null event args.
        /// </summary>
        EventHandler _doubleClickGridRow;
        public EventHandler DoubleClickGridRow
        {
            get
            {
                return _doubleClickGridRow;
            }
            set
            {
                _doubleClickGridRow = value;
            }
        }
        public object SelectItem
        {
            get
            {
                // Returns the bound object of the first selected row, or null when nothing is
                // selected.
                return this.grid.Selected.Rows.Count > 0
                    ? this.grid.Selected.Rows[0].ListObject
                    : null;
            }
        }
        private void grid_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
            // Skips the add-row and rows without a bound object, so the callback fires only for
            // real data rows.
            if (e.Cell.Row.ListObject != null
                && e.Cell.Row.Index >= 0
                && !e.Cell.Row.IsAddRow)
            {
                if (DoubleClickGridRow != null) DoubleClickGridRow(this.grid, null);
            }
        }
        /// <summary>
        /// Finds the row under the mouse through its UI element, makes it the active row, and on a
        /// left double-click raises the same callback under the same row checks as
        /// grid_DoubleClickCell.
        /// </summary>
        private void grid_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
            Infragistics.Win.UIElement element = grid.DisplayLayout.UIElement.ElementFromPoint(p);
            if (element == null) return; // No element found at this position so exit.
            Infragistics.Win.UltraWinGrid.UltraGridRow row = (Infragistics.Win.UltraWinGrid.UltraGridRow)element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));
            if (row == null) return;

            // Once we determine that the row has been double-clicked, we can then manually set the ActiveRow
            this.grid.ActiveRow = row;
            if (e.Button == MouseButtons.Left)
            {
                if (row.ListObject != null
                && row.Index >= 0
                && !row.IsAddRow)
                {
                    if (DoubleClickGridRow != null) DoubleClickGridRow(this.grid, null);
                }
            }
        }
        public List<object> SelectItemS
        {
            get
            {
                // Collects the bound object of each selected row; the result is empty when nothing
                // is selected.
                List<object> items = new List<object>();
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.grid.Selected.Rows)
                {
                    items.Add(row.ListObject);
                }
                return items;
            }
        }

        private void flexButton1_Click(object sender, EventArgs e)
        {
            // When the end date is 1753-01-01 (no end date), the order check is skipped; otherwise
            // a start later than the end stops the query with a message.
            if (DtpInTime2.DateTime != new DateTime(1753, 1, 1) && DtpInTime1.DateTime > DtpInTime2.DateTime)
            {
                MessageService.ShowInformation("开始时间大于结束时间！");
                return;
            }

            FlexGUI.Service.StatusBarService.ShowStatusProcessBar("正在查询数据...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                CommonUI.Model.DisplayShopRegisterParams Params = GetParams();
                // Replaces lst with the DAO result; DataBind then rebinds the grid to it.
                lst = SystemInfo.Dao.DisplayShopRegisterDAO.QueryDisplayShopRegister(Params);

                DataBind();
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs even when the query throws, so the wait cursor and the progress bar are
                // reset either way.
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
        }
    }
}

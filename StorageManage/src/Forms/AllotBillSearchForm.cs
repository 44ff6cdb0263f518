/*
 * Fills a grid of transfer bills and lets the user open either side of a selected one. Each
 * constructor first sets the range from the 1st of the month at 00:00 to today at 23:59:59, using
 * server time. It then binds an empty list so the grid has its columns before any search. Query
 * reads the filters and replaces billlist, and DataBinding then rebinds the grid to it. The
 * selectDialog flag is set only by SetForSelectDialog. It turns a double click into the
 * DoubleClickGridRow callback and turns off the right-click menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CommonUI.BaseForm;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Helper;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Interface;
using FlexGUI.Service;
using Infragistics.Win.UltraWinGrid;
using StorageManage.DAO;
using StorageManage.Model;

namespace StorageManage.Forms
{
    /// <summary>
    /// 调拨单查询：按单号、录单日期、经手人和状态查调拨单。双击一张调拨单打开它的调拨出库单，右键也可打开调拨入库单。
    /// Also the picker of AllotBillSearchDialog (SetForSelectDialog) and the start page's 我的工作 view
    /// of one user's transfers (the AllotBillQueryParams constructor: read-only, queried at once).
    /// </summary>
    public class AllotBillSearchForm : BaseQueryForm, ISelectServiceDialog
    {
        /// <summary>
        /// Columns of the result grid, loaded once from AllotBillSearch.xml and used by every
        /// rebind.
        /// </summary>
        private List<FieldMetaInfo> fields;
        /// <summary>
        /// The latest search result; starts empty so the first DataBinding shows no rows.
        /// </summary>
        private List<AllotBillInfo> billlist = new List<AllotBillInfo>();
        /// <summary>
        /// True once SetForSelectDialog has run; read by the double-click handler and
        /// grid_MouseDown.
        /// </summary>
        private bool selectDialog = false;

        public AllotBillSearchForm()
        {
            InitializeComponent();
            DateTime now = PublicDAO.GetSvcTime();
            DtpStartTime.Value = new DateTime(now.Year, now.Month, 1);
            // The end is the last second of today, so bills entered later today still match; at
            // 14:30 on the 20th the range runs from the 1st 00:00 to the 20th 23:59:59.
            DtpEndTime.Value = now.Date.AddDays(1).AddSeconds(-1);
            SetUserSelector(RqTxtHander);
            BindingBillStatus(cboBillStatus);
            GridFormater.SetGridDefaultStyle(grid);
            fields = FieldMetaService.LoadFieldsInfo("AllotBillSearch.xml");
            GridFormater.SetFilterUI(grid);
            // In picker mode the callback gets the grid as sender and null arguments, so the
            // caller must read SelectItem itself; otherwise the row's OutBillID side is opened.
            grid.DoubleClickRow += (sender, e) => { if (selectDialog) { if (DoubleClickGridRow != null) DoubleClickGridRow(grid, null); } else ShowSide(e.Row, "OutBillID", EnumReceiptType.调拨出库); };
            grid.MouseDown += grid_MouseDown;
            DataBinding();
        }

        public AllotBillSearchForm(AllotBillQueryParams param)
            : this()
        {
            DtpStartTime.Value = param.BeginDate;
            // The parameter's end day is widened to 23:59:59, so that whole day is included
            // whatever time it carries.
            DtpEndTime.Value = param.EndDate.Date.AddDays(1).AddSeconds(-1);
            RqTxtHander.Text = param.Pricipal.Name;
            RqTxtHander.Value = param.Pricipal.ObjectID.ToString();
            // Set as BillStatusType because Query casts the selected item's DataValue back to that
            // enum.
            cboBillStatus.Value = (BillStatusType)param.BillStatus;
            disable = true;
            TxtBillNo.ReadOnly = true;
            DtpStartTime.ReadOnly = true;
            DtpEndTime.ReadOnly = true;
            RqTxtHander.ReadOnly = true;
            cboBillStatus.ReadOnly = true;
            BtnSearch.Visible = false;
            // The search button is hidden here, so the query runs once, now.
            Query();
        }

        private void Query()
        {
            // An inverted range only shows a message; billlist and the grid keep the previous
            // result.
            if (DtpStartTime.DateTime > DtpEndTime.DateTime)
            {
                MessageService.ShowInformation("录单日期开始时间大于结束时间！");
                return;
            }
            // The test is on Text, not Value, so clearing the box sends 0 even if Value still
            // holds an earlier pick.
            long principalID = RqTxtHander.Text.Trim() == "" ? 0 : SysConvert.TryToInt64(RqTxtHander.Value);
            // With no status chosen, 0 is sent.
            int status = cboBillStatus.SelectedItem == null ? 0 : (int)(BillStatusType)cboBillStatus.SelectedItem.DataValue;
            billlist = BillDao.QueryAllotBill(TxtBillNo.Text.Trim(), DtpStartTime.DateTime, DtpEndTime.DateTime, principalID, status, StorageManageModule._context.CurrentUserID);
            DataBinding();
        }

        private void DataBinding()
        {
            // Each query builds a new binding over the current billlist, so rows from an earlier
            // search do not remain.
            grid.DataSource = new BindingObjects<AllotBillInfo>(new BindingList<AllotBillInfo>(billlist), fields);
            // Column styles are applied again after every rebind because the DataSource is new.
            GridFormater.ChangeColumnStyle(grid, fields);
        }

        /// <summary>打开调拨单的出库单或入库单（其ID在结果的 OutBillID / InBillID 列）</summary>
        private void ShowSide(UltraGridRow row, string column, EnumReceiptType side)
        {
            AllotBillInfo bill = row == null ? null : row.ListObject as AllotBillInfo;
            object id;
            // Nothing opens when the row holds no AllotBillInfo, the column is absent from
            // ValueDict, or the id is not positive.
            if (bill == null || !bill.ValueDict.TryGetValue(column, out id) || SysConvert.TryToInt64(id) <= 0)
                return;
            BillShowHelper.ShowBill(side, SysConvert.TryToInt64(id));
        }

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click outside picker mode shows the menu.
            if (e.Button != MouseButtons.Right || selectDialog)
                return;
            Infragistics.Win.UIElement element = grid.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            // The element under the cursor is mapped to its row; a header or empty area gives
            // null.
            UltraGridRow row = element == null ? null : (UltraGridRow)element.GetContext(typeof(UltraGridRow));
            if (row == null || row.ListObject == null)
                return;
            // The row becomes active because both menu items act on grid.ActiveRow.
            grid.ActiveRow = row;
            contextMenuStrip1.Show(grid, e.Location);
        }

        #region 选择对话框接口
        /// <summary>选择调拨单：单号含 keyword 的本月单据</summary>
        public void SetForSelectDialog(string keyword)
        {
            selectDialog = true;
            TxtBillNo.Text = keyword;
            ultraToolbarsManager1.Visible = false;
            // Single-row selection, so SelectItem and SelectItemS return the same one row.
            grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            Query();
            // The first match is preselected, so confirming without a click still returns a bill.
            if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
        }

        public EventHandler DoubleClickGridRow { get; set; }

        public object SelectItem
        {
            // Null when no row is selected.
            get { return grid.Selected.Rows.Count > 0 ? grid.Selected.Rows[0].ListObject : null; }
        }

        public List<object> SelectItemS
        {
            get
            {
                List<object> items = new List<object>();
                foreach (UltraGridRow row in grid.Selected.Rows)
                    items.Add(row.ListObject);
                return items;
            }
        }
        #endregion

        #region 设计器生成的代码
        private FlexTextBox TxtBillNo;
        private FlexDateTimePicker DtpStartTime;
        private FlexDateTimePicker DtpEndTime;
        private ReferenceQueryTextBox RqTxtHander;
        private FlexComboBox cboBillStatus;
        private FlexButton BtnSearch;
        private ContextMenuStrip contextMenuStrip1;

        private void InitializeComponent()
        {
            this.TxtBillNo = new FlexTextBox();
            this.DtpStartTime = new FlexDateTimePicker { Nullable = false };
            this.DtpEndTime = new FlexDateTimePicker { Nullable = false };
            this.RqTxtHander = new ReferenceQueryTextBox();
            this.cboBillStatus = new FlexComboBox { DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList };
            this.BtnSearch = new FlexButton { Text = "查  询", Location = new System.Drawing.Point(820, 30), Size = new System.Drawing.Size(75, 23) };
            this.BtnSearch.Click += (sender, e) => Query();
            SearchLayout.Add(this.flexPanel1, "单据编号：", TxtBillNo, 12, 6, 130);
            SearchLayout.Add(this.flexPanel1, "录单日期：", DtpStartTime, 230, 6, 130);
            SearchLayout.Add(this.flexPanel1, "至", DtpEndTime, 448, 6, 130);
            SearchLayout.Add(this.flexPanel1, "经 手 人：", RqTxtHander, 12, 32, 130);
            SearchLayout.Add(this.flexPanel1, "单据状态：", cboBillStatus, 230, 32, 130);
            this.flexPanel1.ClientArea.Controls.Add(this.BtnSearch);
            this.contextMenuStrip1 = new ContextMenuStrip();
            this.contextMenuStrip1.Items.Add("查看调拨出库单", null, (sender, e) => ShowSide(grid.ActiveRow, "OutBillID", EnumReceiptType.调拨出库));
            this.contextMenuStrip1.Items.Add("查看调拨入库单", null, (sender, e) => ShowSide(grid.ActiveRow, "InBillID", EnumReceiptType.调拨入库));
            this.Name = "AllotBillSearchForm";
            this.Text = "调拨单查询";
        }
        #endregion
    }
}

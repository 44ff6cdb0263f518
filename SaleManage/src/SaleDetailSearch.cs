/*
 * Searches sales order lines and shows them in a grid whose columns come from a field file. Each
 * constructor sets default criteria and binds an empty list. Query reads the criteria, fetches
 * rows from SellOrderDAO into lst and rebinds. The parameter constructor locks its given criteria
 * and queries at once. SetForSelectDialog turns the form into a multi-row picker whose selection
 * properties return the chosen row objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUI.BaseForm;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Interface;
using FlexGUI.Service;
using Infragistics.Win.UltraWinGrid;
using SaleManage.DAO;
using SaleManage.Model;

namespace SaleManage
{
    /// <summary>
    /// 销售明细查询：销售订单的明细，按单号/客户/商品、客户、商品、录单日期和单据状态。
    /// 商品销售排行、销售月报打开它查一个商品或一个月的销售（SellOrderSearchParams：只读，立即查询）；
    /// 订单发货单用它选择要发货的订单明细（SetForSelectDialog：已审核、还有待发数量的，可多选）。
    /// </summary>
    public class SaleDetailSearch : BaseQueryForm, ISelectServiceDialog
    {
        /// <summary>
        /// Column definitions are loaded once in the constructor, and DataBind uses them on every
        /// binding.
        /// </summary>
        private List<FieldMetaInfo> fields;
        /// <summary>
        /// Starts empty, so the constructor's first DataBind shows an empty grid; each Query
        /// replaces it with the new result.
        /// </summary>
        private List<SellOrderDetailSearchInfo> lst = new List<SellOrderDetailSearchInfo>();
        /// <summary>
        /// Passed to the DAO on each query; only SetForSelectDialog sets it to true.
        /// </summary>
        private bool toDeliver = false;

        public SaleDetailSearch()
        {
            InitializeComponent();
            DateTime now = PublicDAO.GetSvcTime();
            DtpStartTime.Value = new DateTime(now.Year, now.Month, 1);
            // Start of tomorrow minus one second gives today's last second, 23:59:59, so rows
            // entered today still fall in range.
            DtpEndTime.Value = now.Date.AddDays(1).AddSeconds(-1);
            SetContectSelector(RqTxtContact);
            SetItemSelector(RqTxtCommodity);
            BindingBillStatus(CboBillStatus);
            GridFormater.SetGridDefaultStyle(grid);
            fields = FieldMetaService.LoadFieldsInfo("SaleDetailSearch.xml");
            GridFormater.SetFilterUI(grid);
            // Forwards a row double click to whoever set DoubleClickGridRow, with null event
            // arguments; nothing happens when it is unset.
            grid.DoubleClickRow += (sender, e) => { if (DoubleClickGridRow != null) DoubleClickGridRow(grid, null); };
            DataBind();
        }

        /// <summary>
        /// Runs the default constructor first, then overwrites its default criteria with param,
        /// locks them and queries at once.
        /// </summary>
        public SaleDetailSearch(SellOrderSearchParams param)
            : this()
        {
            RqTxtCommodity.Value = param.CommodityID.ToString();
            RqTxtCommodity.Text = param.CommodityName;
            RqTxtContact.Value = param.ContactUnit.ObjectID.ToString();
            RqTxtContact.Text = param.ContactUnit.Name;
            DtpStartTime.Value = param.BeginDate;
            DtpEndTime.Value = param.EndDate;
            CboBillStatus.Value = param.Status;
            disable = true;
            TxtKeyword.ReadOnly = true;
            DtpStartTime.ReadOnly = true;
            DtpEndTime.ReadOnly = true;
            CboBillStatus.ReadOnly = true;
            BtnSearch.Visible = false;
            Query();
        }

        private void Query()
        {
            // Equal start and end times are accepted; only a start after the end stops the query.
            if (DtpStartTime.DateTime > DtpEndTime.DateTime)
            {
                MessageService.ShowInformation("录单日期开始时间大于结束时间！");
                return;
            }
            SellOrderSearchParams param = new SellOrderSearchParams();
            param.CommodityID = SysConvert.TryToInt64(RqTxtCommodity.Value);
            param.ContactUnit.ObjectID = SysConvert.TryToInt64(RqTxtContact.Value);
            param.BeginDate = DtpStartTime.DateTime;
            param.EndDate = DtpEndTime.DateTime;
            param.Status = CboBillStatus.Value == null ? BillStatusType.全部 : (BillStatusType)CboBillStatus.Value;
            StatusBarService.ShowStatusProcessBar("正在查询数据...");
            Cursor.Current = Cursors.WaitCursor;
            // The finally block restores the cursor and status bar even if the DAO call throws; in
            // that case lst and the grid keep the previous result.
            try
            {
                lst = SellOrderDAO.QuerySellOrderDetail(param, TxtKeyword.Text.Trim(), toDeliver);
                DataBind();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
        }

        private void DataBind()
        {
            // Wraps lst in a new BindingList each time, so the grid binds to the latest result.
            grid.DataSource = new BindingObjects<SellOrderDetailSearchInfo>(new BindingList<SellOrderDetailSearchInfo>(lst), fields);
            GridFormater.ChangeColumnStyle(grid, fields);
        }

        #region ISelectServiceDialog
        /// <summary>
        /// 选择要发货的订单明细：单号、客户或商品含 keyword，已审核、未取消、还有待发数量的
        /// </summary>
        public void SetForSelectDialog(string keyword)
        {
            // Must be set before the Query call below, which reads it.
            toDeliver = true;
            TxtKeyword.Text = keyword;
            // Only the start date moves, to three months before the server's today; the end date
            // keeps the end of today set by the constructor.
            DtpStartTime.Value = PublicDAO.GetSvcTime().Date.AddMonths(-3);
            ultraToolbarsManager1.Visible = false;
            grid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            Query();
            // Preselects the first row, so SelectItem has a value even without a click.
            if (grid.Rows.Count > 0)
                grid.Rows[0].Selected = true;
        }

        public EventHandler DoubleClickGridRow { get; set; }

        public object SelectItem
        {
            // With several rows selected, only the first selected one is returned.
            get { return grid.Selected.Rows.Count > 0 ? grid.Selected.Rows[0].ListObject : null; }
        }

        public List<object> SelectItemS
        {
            get
            {
                List<object> items = new List<object>();
                foreach (UltraGridRow row in grid.Selected.Rows)
                    items.Add(row.ListObject);
                // No selection gives null, not an empty list.
                return items.Count > 0 ? items : null;
            }
        }
        #endregion

        #region 设计器生成的代码
        private FlexTextBox TxtKeyword;
        private ReferenceQueryTextBox RqTxtContact;
        private ReferenceQueryTextBox RqTxtCommodity;
        private FlexDateTimePicker DtpStartTime;
        private FlexDateTimePicker DtpEndTime;
        private FlexComboBox CboBillStatus;
        private FlexButton BtnSearch;

        private void InitializeComponent()
        {
            this.TxtKeyword = new FlexTextBox();
            this.RqTxtContact = new ReferenceQueryTextBox();
            this.RqTxtCommodity = new ReferenceQueryTextBox();
            this.DtpStartTime = new FlexDateTimePicker { Nullable = false };
            this.DtpEndTime = new FlexDateTimePicker { Nullable = false };
            this.CboBillStatus = new FlexComboBox { DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList };
            this.BtnSearch = new FlexButton { Text = "查  询", Location = new Point(720, 30), Size = new Size(75, 23) };
            this.BtnSearch.Click += (sender, e) => Query();
            AddCriterion("单号/客户/商品：", this.TxtKeyword, 12, 6, 106);
            AddCriterion("客    户：", this.RqTxtContact, 256, 6, 70);
            AddCriterion("商    品：", this.RqTxtCommodity, 486, 6, 70);
            AddCriterion("录单日期：", this.DtpStartTime, 12, 32, 106);
            AddCriterion("至", this.DtpEndTime, 256, 32, 70);
            AddCriterion("单据状态：", this.CboBillStatus, 486, 32, 70);
            this.flexPanel1.ClientArea.Controls.Add(this.BtnSearch);
            this.Name = "SaleDetailSearch";
            this.Text = "销售明细查询";
        }

        /// <summary>
        /// Puts the label at x, 4 pixels below y, and the editor labelWidth to its right at a fixed
        /// 130 by 21; for the customer box, 256 + 70 puts the editor at x 326.
        /// </summary>
        private void AddCriterion(string caption, Control editor, int x, int y, int labelWidth)
        {
            FlexLabel label = new FlexLabel { Text = caption, AutoSize = true, Location = new Point(x, y + 4) };
            label.Appearance.BackColor = Color.Transparent;
            editor.Location = new Point(x + labelWidth, y);
            editor.Size = new Size(130, 21);
            this.flexPanel1.ClientArea.Controls.Add(label);
            this.flexPanel1.ClientArea.Controls.Add(editor);
        }
        #endregion
    }
}

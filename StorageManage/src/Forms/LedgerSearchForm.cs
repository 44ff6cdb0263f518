/*
 * Shows the stock ledger for one warehouse, commodity and batch, and opens the bill behind a row
 * on double-click. The constructor fills the read-only header from the stock record and sets the
 * date range from server time. It loads the grid column metadata and then runs the first query.
 * Query is also called by the search button. Each call re-reads the rows from BillDao for the
 * current dates and rebinds the grid. SearchLayout places each caption and editor pair on the
 * search panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CommonUI.BaseForm;
using CommonUI.DAO;
using CommonUI.Helper;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Service;
using Infragistics.Win.UltraWinGrid;
using StorageManage.DAO;
using StorageManage.Model;

namespace StorageManage.Forms
{
    /// <summary>
    /// 台账：一条库存记录（仓库、商品、批次）在一段时间内的每笔收发和结存。双击一行打开它的单据。
    /// </summary>
    public class LedgerSearchForm : BaseQueryForm
    {
        /// <summary>
        /// The stock record whose warehouse, commodity and batch key every query and fill the
        /// header; it is fixed for the form's life.
        /// </summary>
        private readonly WareHouseInventoryInfo inventory;
        /// <summary>
        /// Column metadata from LedgerSearch.xml. Query uses it both to wrap the rows and to style
        /// the columns, so it must be loaded before the first Query.
        /// </summary>
        private List<FieldMetaInfo> fields;
        /// <summary>
        /// Replaced on every successful query. Between queries it holds the rows currently shown.
        /// </summary>
        private List<LedgerSearchInfo> ledger = new List<LedgerSearchInfo>();

        /// <summary>
        /// InitializeComponent must run first, because the rest of the constructor writes to the
        /// pickers and text boxes it creates.
        /// </summary>
        public LedgerSearchForm(WareHouseInventoryInfo inventory)
        {
            this.inventory = inventory;
            InitializeComponent();
            // The range uses the server clock, not the local one. Start is midnight on the 1st of
            // the current month. End is today plus one day minus one second, which is 23:59:59
            // today, so all of today is included.
            DateTime now = PublicDAO.GetSvcTime();
            DtpStartTime.Value = new DateTime(now.Year, now.Month, 1);
            DtpEndTime.Value = now.Date.AddDays(1).AddSeconds(-1);
            WareHouseInfo wareHouse = WareHouseDAO.GetWareByID(inventory.WareHouseID);
            // The warehouse lookup and the commodity may be missing; either shows an empty box
            // instead of failing.
            TxtStorage.Text = wareHouse == null ? "" : wareHouse.CName;
            TxtGoodName.Text = inventory.Commodity == null ? "" : inventory.Commodity.CommodityName;
            TxtBatch.Text = inventory.BatchNumber;
            GridFormater.SetGridDefaultStyle(grid);
            fields = FieldMetaService.LoadFieldsInfo("LedgerSearch.xml");
            GridFormater.SetFilterUI(grid);
            grid.DoubleClickRow += grid_DoubleClickRow;
            Query();
        }

        /// <summary>
        /// Re-reads the ledger for the record's three keys and the chosen dates, then rebinds the
        /// grid. The column style is applied again after each rebind.
        /// </summary>
        private void Query()
        {
            // Equal start and end times pass; only a start later than the end is refused, and the
            // grid keeps its old rows.
            if (DtpStartTime.DateTime > DtpEndTime.DateTime)
            {
                MessageService.ShowInformation("开始时间大于结束时间！");
                return;
            }
            ledger = BillDao.QueryLedger(inventory.WareHouseID, inventory.CommodityID, inventory.BatchNumber, DtpStartTime.DateTime, DtpEndTime.DateTime);
            grid.DataSource = new BindingObjects<LedgerSearchInfo>(new BindingList<LedgerSearchInfo>(ledger), fields);
            GridFormater.ChangeColumnStyle(grid, fields);
        }

        /// <summary>
        /// A row with ObjectID 0 or less opens nothing. BillType must be an EnumReceiptType member
        /// name, because Enum.Parse throws for any other text.
        /// </summary>
        private void grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            LedgerSearchInfo row = e.Row.ListObject as LedgerSearchInfo;
            if (row != null && row.ObjectID > 0)
                BillShowHelper.ShowBill((EnumReceiptType)Enum.Parse(typeof(EnumReceiptType), row.BillType), row.ObjectID);
        }

        #region 设计器生成的代码
        private FlexTextBox TxtStorage;
        private FlexTextBox TxtGoodName;
        private FlexTextBox TxtBatch;
        private FlexDateTimePicker DtpStartTime;
        private FlexDateTimePicker DtpEndTime;

        /// <summary>
        /// Builds the five criteria editors and the search button on flexPanel1. The two date
        /// pickers are non-nullable, so Query always reads a date.
        /// </summary>
        private void InitializeComponent()
        {
            this.TxtStorage = new FlexTextBox { ReadOnly = true };
            this.TxtGoodName = new FlexTextBox { ReadOnly = true };
            this.TxtBatch = new FlexTextBox { ReadOnly = true };
            this.DtpStartTime = new FlexDateTimePicker { Nullable = false };
            this.DtpEndTime = new FlexDateTimePicker { Nullable = false };
            FlexButton BtnSearch = new FlexButton { Text = "查  询", Location = new System.Drawing.Point(820, 30), Size = new System.Drawing.Size(75, 23) };
            BtnSearch.Click += (sender, e) => Query();
            SearchLayout.Add(this.flexPanel1, "仓    库：", TxtStorage, 12, 6, 130);
            SearchLayout.Add(this.flexPanel1, "商    品：", TxtGoodName, 230, 6, 200);
            SearchLayout.Add(this.flexPanel1, "批    次：", TxtBatch, 520, 6, 110);
            SearchLayout.Add(this.flexPanel1, "日    期：", DtpStartTime, 12, 32, 130);
            SearchLayout.Add(this.flexPanel1, "至", DtpEndTime, 230, 32, 130);
            this.flexPanel1.ClientArea.Controls.Add(BtnSearch);
            this.Name = "LedgerSearchForm";
            this.Text = "台账查询";
        }
        #endregion
    }

    /// <summary>
    /// The search forms' criteria: a caption and its editor on the form's search panel.
    /// </summary>
    internal static class SearchLayout
    {
        /// <summary>
        /// The label sits at (x, y+4), 4 pixels lower, so its text lines up with the 21-pixel
        /// editor at (x+70, y). For the commodity row, x=230 and width=200 put the editor from 300
        /// to 500, clear of the batch caption at 520.
        /// </summary>
        public static void Add(FlexPanel panel, string caption, Control editor, int x, int y, int width)
        {
            FlexLabel label = new FlexLabel { Text = caption, AutoSize = true, Location = new System.Drawing.Point(x, y + 4) };
            label.Appearance.BackColor = System.Drawing.Color.Transparent;
            editor.Location = new System.Drawing.Point(x + 70, y);
            editor.Size = new System.Drawing.Size(width, 21);
            panel.ClientArea.Controls.Add(label);
            panel.ClientArea.Controls.Add(editor);
        }
    }
}

/*
 * Drives the purchase, report and stock-count forms by reflection against the seeded sales data,
 * and checks each grid against direct SQL run through Db. Before each test the constructor
 * connects, copies the shipped grid layouts into GridFieldsDirectory, and sets the seeded
 * administrator as AuthHelper.currentUser. It also hands every module one CrmClientTests.Context,
 * so any form a handler opens lands in context.Shown. Click runs a handler while a timer answers
 * its modal boxes, Rows reads a form's grid, and Details opens the order lines behind a report's
 * first row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonInterface;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.Helper;
using CommonUI.Model;
using DBLibrary;
using FlexGUI;
using FlexGUI.Common;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Purchase;
using Purchase.Forms;
using Purchase.Model;
using Report;
using Report.Forms;
using Report.Model;
using SaleManage;
using SaleManage.Forms;
using SaleManage.Model;
using StorageManage.Model;
using Xunit;

namespace Tests
{
    /// <summary>Purchase (006) and ReportForms (007) on the seeded sell orders (db/070_sales.sql, db/080_purchase_reports.sql).</summary>
    public class PurchaseReportTests
    {
        /// <summary>
        /// The constructor stores this instance in the modules' static _context fields, so the
        /// instance constructed last is the one that receives the opened forms.
        /// </summary>
        readonly CrmClientTests.Context context = new CrmClientTests.Context();

        // The seeded administrator, the modules' context as the main window hands it on, the grids' field layouts.
        public PurchaseReportTests()
        {
            Db.Connect();
            Directory.CreateDirectory(FlexGUIGlobal.Instance.GridFieldsDirectory);
            // The layouts come from a GridFields folder one level above the test binaries and
            // overwrite any existing file of the same name.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../GridFields"), "*.xml"))
                File.Copy(file, Path.Combine(FlexGUIGlobal.Instance.GridFieldsDirectory, Path.GetFileName(file)), true);
            // ObjectID 1 with IsAdministrator true stands for the seeded administrator.
            // CurrentSvcTime and StartUpTimesWhenLogin are taken from the local clock and the tick
            // count.
            AuthHelper.currentUser = new UserInfo { ObjectID = 1, FranchiserID = 1, AccountID = 1, IsAdministrator = true, Name = "系统管理员",
                CurrentSvcTime = DateTime.Now, StartUpTimesWhenLogin = Environment.TickCount };
            PurchaseModule._context = ReportModule._context = SaleManageModule._context = BillShowHelper.context = context;
        }

        /// <summary>
        /// Walks from the runtime type up through its base classes, because fields such as grid can
        /// be declared on a base form. The loop ends only when a class declares the field.
        /// </summary>
        static T Get<T>(object form, string field)
        {
            for (Type t = form.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(form);
            }
        }

        /// <summary>Runs a handler of the form, answering its message boxes with OK; gives what they said.</summary>
        static string Click(object form, string handler)
        {
            var said = new List<string>();
            // A WinForms timer ticks on the UI thread, and the modal box's own message loop keeps
            // dispatching those ticks while the handler is blocked in it. Every 100 ms the newest
            // modal form is read and closed.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (modal == null)
                        return;
                    // What a box said is taken from all of its private string fields. The result
                    // can therefore hold more than the message, and callers only check it with
                    // Contains.
                    said.AddRange(modal.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(modal)));
                    // Setting DialogResult on a modal form ends its ShowDialog with OK, and the
                    // handler carries on.
                    modal.DialogResult = DialogResult.OK;
                };
                timer.Start();
                // The timer is disposed when the handler returns, so no tick outlives the call.
                // The collected strings are joined with "|".
                form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            return string.Join("|", said);
        }

        static List<T> Rows<T>(object form)
        {
            // The grid's bound objects are returned in row order, each cast to T.
            return Get<UltraGrid>(form, "grid").Rows.Select(r => (T)r.ListObject).ToList();
        }

        /// <summary>Opens the sell-order lines of the report's first row, as its context menu does.</summary>
        List<SellOrderDetailSearchInfo> Details(object report)
        {
            UltraGrid grid = Get<UltraGrid>(report, "grid");
            // The report's handler reads the active row, so the first row is made active before
            // the click.
            grid.ActiveRow = grid.Rows[0];
            Click(report, "查看销售订单_Click");
            // The detail search form reaches context.Shown through the modules' shared context.
            return Rows<SellOrderDetailSearchInfo>((SaleDetailSearch)context.Shown);
        }

        internal static List<string> Menu(CPlugIn module, string caption, IPlugInContext context)
        {
            var manager = new FlexToolbarsManager();
            manager.Toolbars.Add(new UltraToolbar("MenuBar") { IsMainMenuBar = true });
            module.Initial(context);
            module.RegisterMenu(manager);
            // Returns the keys of the tools under the top-level popup whose key is "MainMenu_"
            // plus the caption.
            return ((PopupMenuTool)manager.Toolbars["MenuBar"].Tools["MainMenu_" + caption]).Tools.Cast<ToolBase>().Select(t => t.Key).ToList();
        }

        [Fact]
        public void MenusOpenThePartsForms()
        {
            List<string> purchase = Menu(new PurchaseModule(), "采购管理(&P)", context);
            // Single also asserts that the purchase module registers exactly one entry for this
            // administrator.
            MenuHelper.AllAuthMenuFuc[purchase.Single()](null, null);
            Assert.Equal("订单解冻查询", context.Shown.Text);

            // Select is lazy: each entry opens only when Assert.Equal enumerates titles, and Shown
            // is read right after each one.
            var titles = Menu(new ReportModule(), "报表管理(&R)", context).Select(key => { MenuHelper.AllAuthMenuFuc[key](null, null); return context.Shown.Text; });
            Assert.Equal(new[] { "商品销售排行", "销售月报", "商品销售成本", "盘点单查询" }, titles);
        }

        [Fact]
        public void SalesCostIsEachAuditedOrderLineOfTheDatesAtTheGoodsReferenceCost()
        {
            var form = new CostPrice();
            // First day of the current month: Today minus (Day - 1) days, so the 17th gives the
            // 1st.
            DateTime month = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            Get<FlexDateTimePicker>(form, "flexDateTimePicker1").Value = month;
            Click(form, "flexButton1_Click");
            List<DataCostPrice> rows = Rows<DataCostPrice>(form);
            // Expected values come from audited (BillStatus 2), uncancelled order lines since the
            // month's start. Price per line is SellAmount × SalePrice, and Cost is SellAmount ×
            // the goods' Price.
            string lines = " from SellOrderDetail od join SellOrder o on o.ObjectID = od.SellOrderID join Commodity c on c.ObjectID = od.CommodityID"
                + " where o.BillStatus = 2 and o.IsCancel = 0 and o.BillDate >= @0";
            Assert.Equal(SysConvert.TryToInt32(Db.Scalar("select count(*)" + lines, month)), rows.Count);
            Assert.Equal(SysConvert.TryToDecimal(Db.Scalar("select sum(od.SellAmount * od.SalePrice)" + lines, month)), rows.Sum(r => r.Price));
            Assert.Equal(SysConvert.TryToDecimal(Db.Scalar("select sum(od.SellAmount * c.Price)" + lines, month)), rows.Sum(r => r.Cost));
            Assert.All(rows, r => Assert.Equal(r.Price - r.Cost, r.Profit));
            Assert.Contains(rows, r => r.Sumary == "销售【可乐】给【思明便利店】:李业务" && r.Company == "思明便利店");

            // A range with no seeded orders must leave the grid empty.
            Get<FlexDateTimePicker>(form, "flexDateTimePicker1").Value = new DateTime(2011, 10, 1);
            Get<FlexDateTimePicker>(form, "flexDateTimePicker2").Value = new DateTime(2011, 10, 31);
            Click(form, "flexButton1_Click");
            Assert.Empty(Rows<DataCostPrice>(form));
        }

        [Fact]
        public void CountingBillSearchFindsTheBillsByEachConditionAndOpensOne()
        {
            // CheckBillSearch takes its context from StorageManageModule, which the constructor
            // does not set.
            StorageManage.StorageManageModule._context = context;
            var form = new CheckBillSearch();
            // query runs the search and checks the row count against CountingBill since the
            // month's start, plus the given condition with value bound to @1.
            Func<string, object, List<CountingBillInfo>> query = (where, value) =>
            {
                Click(form, "flexButton3_Click");
                List<CountingBillInfo> bills = Rows<CountingBillInfo>(form);
                Assert.Equal(SysConvert.TryToInt32(Db.Scalar("select count(*) from CountingBill where BillDate >= @0 and " + where,
                    DateTime.Today.AddDays(1 - DateTime.Today.Day), value)), bills.Count);
                return bills;
            };
            CountingBillInfo first = query("1 = 1", null)[0];
            Get<FlexComboBox>(form, "flexComboBox1").Text = first.BillCode;
            Assert.Equal(first.ObjectID, query("BillCode = @1", first.BillCode).Single().ObjectID);
            Get<FlexComboBox>(form, "flexComboBox1").Text = "";
            // The warehouse combo's Value is the warehouse's ObjectID, looked up by its code.
            Get<FlexComboBox>(form, "flexComboBox2").Value = SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("select ObjectID from WareHouse where Code = 'CK002'"));
            Assert.NotEmpty(query("WareHouseID = (select ObjectID from WareHouse where Code = 'CK002')", null));
            // Returns the warehouse combo to its first item before the next condition is tried.
            Get<FlexComboBox>(form, "flexComboBox2").SelectedIndex = 0;
            Get<ReferenceQueryTextBox>(form, "referenceQueryTextBox1").Value = "1"; // 审核人 系统管理员
            Assert.NotEmpty(query("Auditby = '系统管理员'", null));
            Get<ReferenceQueryTextBox>(form, "referenceQueryTextBox1").Value = null;
            Get<ReferenceQueryTextBox>(form, "referenceQueryTextBox2").Value = "2"; // 制单人 李业务
            Assert.Empty(query("Principal = '李业务'", null));

            UltraGrid grid = Get<UltraGrid>(form, "grid");
            Get<ReferenceQueryTextBox>(form, "referenceQueryTextBox2").Value = "1";
            Get<FlexComboBox>(form, "flexComboBox3").Value = BillStatusType.编辑;
            // The index is the last of the filtered results, so the double-click targets the last
            // editing bill made by the administrator.
            UltraGridRow row = grid.Rows[query("Principal = '系统管理员' and BillStatus = 1", null).Count - 1];
            // OnDoubleClickRow is non-public. Invoking it raises the grid's row double-click as a
            // user would, and the form that opens ends up in context.Shown.
            typeof(UltraGrid).GetMethod("OnDoubleClickRow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DoubleClickRowEventArgs(row) });
            context.Shown.Show();
            Assert.Equal(((CountingBillInfo)row.ListObject).BillCode, Get<FlexTextBox>(context.Shown, "TxtBillCode").Text);
        }

        [Fact]
        public void CountingBillSearchQueriesTheStateItShowsAfterItsListWasClosedWithEscape()
        {
            var form = new CheckBillSearch();
            // Showing the form creates the window handles that the messages below are sent to.
            form.Show();
            Get<FlexComboBox>(form, "flexComboBox3").Value = BillStatusType.编辑;
            // The FlexComboBox's first child is the inner ComboBox; its list is opened and then
            // dismissed with Escape.
            var states = (ComboBox)Get<FlexComboBox>(form, "flexComboBox3").Controls[0];
            states.DroppedDown = true;
            foreach (int key in new[] { 0x100, 0x102, 0x101 }) // Escape down, its character, up
            {
                Message m = Message.Create(states.Handle, key, (IntPtr)Keys.Escape, IntPtr.Zero);
                // Each message is handed to the control's window procedure through WindowTarget,
                // not posted to the message queue.
                states.WindowTarget.OnMessage(ref m);
            }
            Click(form, "flexButton3_Click");
            List<CountingBillInfo> bills = Rows<CountingBillInfo>(form);
            // The state chosen before Escape must still filter the query: the count equals the
            // month's bills with BillStatus 1, and every row carries that state.
            Assert.Equal(Convert.ToInt32(Db.Scalar("select count(*) from CountingBill where BillStatus = 1 and BillDate >= @0",
                DateTime.Today.AddDays(1 - DateTime.Today.Day))), bills.Count);
            Assert.All(bills, b => Assert.Equal(BillStatusType.编辑, b.BillStatus));
            form.Close();
        }

        [Fact]
        public void FrozenOrdersAreFoundByServiceAreaAndCodeOpenedAsTheOrderAndUnfrozen()
        {
            // Adds one FranchiserBlockS row for each seeded order whose code ends in 9005.
            DatabaseHelper.ExecSql("insert into FranchiserBlockS (SellOrderID, BlockReason) select ObjectID, '超出信用额度' from SellOrder where BillCode like '%9005'");
            var form = new FrmFranchiserBlockQuery();
            // With no area chosen, the query stops with a message instead of searching.
            Assert.Contains("营业部或者服务处不能为空！", Click(form, "btnQuery_Click"));
            // The area ids are private string fields, set directly in place of the pickers. The
            // service area is the OrganizeID of a seeded franchiser.
            form.GetType().GetField("BigAreaIDs", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "1");
            form.GetType().GetField("ServiceAreaIDs", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(form, SysConvert.TryToString(DatabaseHelper.ExecuteScalar("select OrganizeID from Franchiser where FranchiserName = '厦门同安批发部'")));
            Get<FlexTextBox>(form, "txtOrderCode").Text = "9005";
            Get<FlexDateTimePicker>(form, "dtpBeginTime").DateTime = DateTime.Today.AddDays(1);
            // A start date later than the end date is refused; the start is then set back to
            // today.
            Assert.Contains("开始时间不能大于结束时间！", Click(form, "btnQuery_Click"));
            Get<FlexDateTimePicker>(form, "dtpBeginTime").DateTime = DateTime.Today;

            Click(form, "btnQuery_Click");
            List<FranchiserBlockInfo> frozen = Rows<FranchiserBlockInfo>(form);
            Assert.NotEmpty(frozen);
            Assert.All(frozen, b => Assert.EndsWith("9005", b.BillCode));
            UltraGrid grid = Get<UltraGrid>(form, "grid");
            grid.ActiveRow = grid.Rows[0];
            // The active row decides which order opens, and the opened CancelBillForm must show
            // that order's code.
            Click(form, "查看单据_Click");
            Assert.Equal(frozen[0].BillCode, Get<FlexTextBox>((CancelBillForm)context.Shown, "TxtBillCode").Text);

            // Unfreezing acts on the selected rows. Selecting all of them must leave the grid
            // empty afterwards.
            foreach (UltraGridRow row in grid.Rows)
                row.Selected = true;
            Assert.Contains("解冻成功！", Click(form, "解冻_Click"));
            Assert.Empty(grid.Rows);
        }

        [Fact]
        public void GoodsRankingSumsTheAuditedOrdersTheDetailsList()
        {
            var form = new SaleGoodsList();
            Get<FlexDateTimePicker>(form, "DtpBeginTime").Value = DateTime.Today;
            Get<FlexDateTimePicker>(form, "DtpEndTime").Value = DateTime.Today.AddDays(-1);
            // A start date later than the end date is refused with a message.
            Assert.Contains("您输入的开始时间迟于结束时间，请重新输入！", Click(form, "BtnCal_Click"));

            var begin = Get<FlexDateTimePicker>(form, "DtpBeginTime");
            var customer = Get<ReferenceQueryTextBox>(form, "RqTxtContact");
            // Sets the start date and the customer's id and text in one call. The end date is left
            // as it was.
            Action<DateTime, string, string> boxes = (from, id, name) => { begin.Value = from; customer.Value = id; customer.Text = name; };
            string fx001 = DatabaseHelper.ExecuteScalar("select ObjectID from ContactUnit where Code = 'FX001'").ToString();
            boxes(DateTime.Today.AddMonths(-3), fx001, "湖里分销");
            Click(form, "BtnCal_Click");
            List<DataSaleGoodsList> rank = Rows<DataSaleGoodsList>(form);
            // Ranks run from 1 to n in row order, and Money never rises down the list, so rank
            // follows money.
            Assert.Equal(Enumerable.Range(1, rank.Count), rank.Select(r => r.Rank));
            Assert.Equal(rank.Select(r => r.Money).OrderByDescending(m => m), rank.Select(r => r.Money));

            // the details are those of the query that gave the row, whatever the boxes show since
            boxes(DateTime.Today, null, "");
            List<SellOrderDetailSearchInfo> lines = Details(form);
            Assert.All(lines, l => Assert.Equal("湖里分销", l.UName));
            Assert.All(lines, l => Assert.Equal(rank[0].CommodityID, l.CommodityID));
            Assert.Equal(rank[0].SellAmount, lines.Sum(l => l.SellAmount));
            Assert.Equal(rank[0].OrderCount, lines.Select(l => l.SellOrderID).Distinct().Count());

            // a warehouse: only the goods it delivered (车销一号仓 sent one order)
            boxes(DateTime.Today.AddMonths(-3), fx001, "湖里分销");
            var warehouses = Get<FlexComboBox>(form, "CobWareHouse");
            warehouses.Value = SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar("select ObjectID from WareHouse where Code = 'CK002'"));
            Click(form, "BtnCal_Click");
            // Limited to warehouse CK002, only these two goods remain, in this order.
            Assert.Equal(new[] { "晨光酸奶", "好味苏打饼干" }, Rows<DataSaleGoodsList>(form).Select(r => r.CommodityName));
        }

        [Fact]
        public void MonthReportSumsTheMonthsOrdersTheDetailsList()
        {
            // The previous month, entered through the year and month boxes.
            DateTime month = DateTime.Today.AddMonths(-1);
            var form = new SaleMonthReport();
            Get<FlexNumericUpDown>(form, "NudYear").Value = month.Year;
            Get<FlexNumericUpDown>(form, "NudMonth").Value = month.Month;
            Click(form, "BtnCalReport_Click");
            List<DataSaleMonthReport> report = Rows<DataSaleMonthReport>(form);
            Assert.Equal(5, report.Count);
            Assert.Equal(72m, report.Single(r => r.CommodityName == "晨光纯牛奶").Money);

            Get<FlexNumericUpDown>(form, "NudMonth").Value = DateTime.Today.Month; // after the query: the details stay the report's month
            List<SellOrderDetailSearchInfo> lines = Details(form);
            // Every detail line falls in the report's month, even though the month box now shows
            // the current month.
            Assert.All(lines, l => Assert.Equal(month.ToString("yyyy-MM"), l.BillDate.ToString("yyyy-MM")));
            // The first report row's amount equals the sum of its detail lines.
            Assert.Equal(report[0].SellAmount, lines.Sum(l => l.SellAmount));
        }
    }
}

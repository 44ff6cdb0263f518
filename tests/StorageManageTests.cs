/*
 * Exercises the storage module's data-access classes, and a few of its forms, against seeded
 * warehouses, commodities and bills. The constructor connects and makes an administrator the
 * current user; the form tests then set the server time and a module context themselves, and two
 * of them replace the user with the seeded clerk. Small helpers look up ids by name, total a
 * commodity's inventory in a warehouse, and build detail strings whose fields are joined by "%@#"
 * and whose lines are joined by "@@@". Save uses them to create a one-line warehouse bill. Since
 * audited bills stay behind, tests read stock first and compare against that, and tests that
 * change settings or add warehouses restore or remove them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonUI.Authorization;
using CommonUI.BaseForm;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Model;
using DBLibrary;
using FlexGUI.Common;
using Infragistics.Win.UltraWinToolbars;
using StorageManage;
using StorageManage.DAO;
using StorageManage.Forms;
using StorageManage.Model;
using Xunit;

namespace Tests
{
    /// <summary>StorageManage (010) on the seeded stock (db/060_storage.sql).</summary>
    public class StorageManageTests
    {
        public StorageManageTests()
        {
            Db.Connect();
            // Only the id, name and administrator flag are set; tests that open forms fill in the
            // server time and start tick themselves.
            AuthHelper.currentUser = new UserInfo { ObjectID = 1, Name = "系统管理员", IsAdministrator = true };
        }

        /// <summary>
        /// Looks up one id by a single parameter; WareHouse and Commodity use it to find seeded
        /// rows by their names.
        /// </summary>
        static long Id(string sql, object value) { return SysConvert.TryToInt64(Db.Scalar(sql, value)); }
        static long WareHouse(string name) { return Id("select ObjectID from WareHouse where CName = @0", name); }
        static long Commodity(string name) { return Id("select ObjectID from Commodity where CommodityName = @0", name); }
        static decimal Stock(long wh, long cid)
        {
            // Adds up every inventory row of the commodity in that warehouse, across all its
            // batches.
            return SysConvert.TryToDecimal(Db.Scalar("select sum(StorageAmount) from WareHouseInventory where WareHouseID = @0 and CommodityID = @1", wh, cid));
        }
        /// <summary>Detail lines as the forms pass them: fields joined by %@#, lines by @@@.</summary>
        static string Rows(params object[][] rows) { return string.Join("@@@", rows.Select(r => string.Join("%@#", r))); }
        /// <summary>
        /// One detail line holding the commodity, the batch, the amount and a fixed 2. The last
        /// argument 1 saves the bill; the first test shows the stock does not move until the audit.
        /// </summary>
        static long Save(BillType type, long wh, long cid, decimal amount, string batch = "")
        {
            var bill = new WareHouseBillInfo { BillType = type, BillDate = DateTime.Now, WarehouseID = wh };
            return BillDao.WareHouseBillSave(bill, Rows(new object[] { cid, batch, amount, 2, "", 0, "", "", "" }), 1);
        }

        [Fact]
        public void LossAndSpillBillsBookTheStockOnlyWhenAuditedAndNeverBelowZero()
        {
            long wh = WareHouse("车销一号仓"), cola = Commodity("可乐");
            decimal stock = Stock(wh, cola);
            long spill = Save(BillType.报溢入库, wh, cola, 7);
            // Saving alone leaves the stock as it was.
            Assert.Equal(stock, Stock(wh, cola));
            Assert.Equal(0, BillDao.AuditWareHouseBill(spill, 1));
            Assert.Equal(stock + 7, Stock(wh, cola));
            // An audited bill can be neither audited again nor deleted, and both calls answer -2.
            Assert.Equal(-2, BillDao.AuditWareHouseBill(spill, 1));
            Assert.Equal(-2, BillDao.DelWareHouseBill(spill));

            // stock + 8 is one more than the stock + 7 now held, so the audit answers -3. With 10
            // held: 17 after the spill, and issuing 18 would leave -1.
            long tooMuch = Save(BillType.报损出库, wh, cola, stock + 8);
            Assert.Equal(-3, BillDao.AuditWareHouseBill(tooMuch, 1));
            Assert.Equal(stock + 7, Stock(wh, cola));
            // The refused bill is still in 编辑 status, so it can be deleted, after which it can no
            // longer be read.
            Assert.Equal(BillStatusType.编辑, BillDao.GetWareHouseBillByObjectID(tooMuch, null).BillStatus);
            Assert.Equal(0, BillDao.DelWareHouseBill(tooMuch));
            Assert.Null(BillDao.GetWareHouseBillByObjectID(tooMuch, null));

            long loss = Save(BillType.报损出库, wh, cola, 3);
            Assert.Equal(0, BillDao.AuditWareHouseBill(loss, 1));
            // 17 - 3 = 14, which is stock + 4 in the same example.
            Assert.Equal(stock + 4, Stock(wh, cola));
            // the month batches follow: the receipt went to this month, the issue took the oldest month first
            var titles = new List<string>();
            // titles is filled through ref with the month headings of the batch columns, newest
            // first.
            var row = WareHouseInventoryInfoDAO.GetWareHouseInventoryForSearch_Version2(new WareHouseInventoryInfo { WareHouseID = wh, UserID = 1 }, ref titles)
                .Single(i => i.CommodityID == cola);
            Assert.Equal(DateTime.Now.ToString("yyyy-MM"), titles[0]);
            // The 7 received this month is still whole, because the issue of 3 took from the
            // oldest month.
            Assert.Equal(7, row.BatchList1.Amount);
            // For this row, the six batch columns add up to the whole stock.
            Assert.Equal(row.StorageAmount, new[] { row.BatchList1, row.BatchList2, row.BatchList3, row.BatchList4, row.BatchList5, row.BatchList6 }.Sum(b => b.Amount));
        }

        [Fact]
        public void BillSearchListsTheManualBillsAndTheGeneratedOnesOnRequest()
        {
            var param = new WareHouseBillInfo { UserID = 1 };
            List<WareHouseBillInfo> manual = BillDao.QueryWareHouseBillInfo(param);
            Assert.NotEmpty(manual);
            // Without QueryShowAllBill the search leaves out bill types 盘点出库 and 调拨入库.
            Assert.DoesNotContain(manual, b => b.BillType == BillType.盘点出库 || b.BillType == BillType.调拨入库);
            param.QueryShowAllBill = true;
            param.BillType = BillType.盘点出库;
            List<WareHouseBillInfo> counted = BillDao.QueryWareHouseBillInfo(param);
            Assert.NotEmpty(counted);
            // With QueryShowAllBill and a type set, only bills of that type come back.
            Assert.All(counted, b => Assert.Equal(BillType.盘点出库, b.BillType));

            WareHouseBillInfo bill = BillDao.GetWareHouseBillByObjectID(counted[0].ObjectID, null);
            Assert.NotEmpty(bill.Details);
            Assert.False(string.IsNullOrEmpty(bill.Details[0].CommodityName));
            // With a type that differs from the bill's own type, the lookup gives null.
            Assert.Null(BillDao.GetWareHouseBillByObjectID(counted[0].ObjectID, BillType.报损出库));
        }

        [Fact]
        public void StockBatchSplitIsReplacedByTheSavedMonths()
        {
            long wh = WareHouse("总仓"), biscuit = Commodity("好味苏打饼干");
            decimal stock = Stock(wh, biscuit);
            string month = DateTime.Now.ToString("yyyy-MM"), before = DateTime.Now.AddMonths(-1).ToString("yyyy-MM");
            // Three lines: stock - 1 in this month, 1 in the month before, and 0 with an empty
            // month. The saved months replace the old split, so with 50 held the columns read 49
            // and 1.
            Result result = CountingBillDao.StorageBatchAdd(wh, biscuit + "%@#" + month + "%@#" + (stock - 1) + "@@@" + biscuit + "%@#" + before + "%@#1@@@" + biscuit + "%@#%@#0", 1);
            Assert.Equal(0, result.Flag);
            var titles = new List<string>();
            var row = WareHouseInventoryInfoDAO.GetWareHouseInventoryForSearch_Version2(new WareHouseInventoryInfo { WareHouseID = wh, UserID = 1 }, ref titles)
                .Single(i => i.CommodityID == biscuit);
            Assert.Equal(new[] { month, before }, titles.Take(2));
            Assert.Equal(stock - 1, row.BatchList1.Amount);
            Assert.Equal(1, row.BatchList2.Amount);
            // The fourth month column holds nothing once the split has been replaced.
            Assert.Equal(0, row.BatchList4.Amount);
        }

        [Fact]
        public void AlarmsOpenOutsideTheSafetyStockAndCloseWithTheBillThatRestoresIt()
        {
            long wh = WareHouse("总仓"), noodles = Commodity("方便面");
            WareHouseAlarmInfo open = BillDao.QueryWareHouseAlarmInfo("方便面", wh, false, 1).Single();
            Assert.Equal("报警", open.CloseStatus);
            // The open alarm points to a 库存盘点 bill as the bill that raised it.
            Assert.Equal(BillType.库存盘点, BillDao.GetWareHouseBillByObjectID(open.AlarmBillID, null).BillType);
            // For 饼干 the seed holds a closed alarm with a bill that ended it, and no open one.
            Assert.Contains(BillDao.QueryWareHouseAlarmInfo("饼干", wh, true, 1), a => a.CloseFlag && a.ReAlarmBillID > 0);
            Assert.Empty(BillDao.QueryWareHouseAlarmInfo("饼干", wh, false, 1));

            long spill = Save(BillType.报溢入库, wh, noodles, 40, "B003");
            // Auditing a spill of 40 brings the noodles back within their safety stock.
            Assert.Equal(0, BillDao.AuditWareHouseBill(spill, 1));
            WareHouseAlarmInfo closed = BillDao.QueryWareHouseAlarmInfo("方便面", wh, true, 1).Single(a => a.ObjectID == open.ObjectID);
            Assert.True(closed.CloseFlag);
            // The alarm closes, and the bill that restored the stock is recorded on it.
            Assert.Equal(spill, closed.ReAlarmBillID);
        }

        [Fact]
        public void CountingAuditBooksTheDifferencesThroughRelatedCountingBills()
        {
            long wh = WareHouse("车销一号仓"), water = Commodity("清泉矿泉水"), biscuit = Commodity("好味苏打饼干");
            decimal waterStock = Stock(wh, water), biscuitStock = Stock(wh, biscuit);
            var bill = new CountingBillInfo { BillDate = DateTime.Now, WareHouseID = wh, CountType = "静态盘点", CountCom = "选择商品", Principal = "系统管理员" };
            string month = DateTime.Now.ToString("yyyy-MM");
            // Water is counted 4 above its book amount and biscuits 2 below it, both in the
            // current month.
            long id = CountingBillDao.CountingBillSave(bill, Rows(
                new object[] { water, "", waterStock, waterStock + 4, 0, 0, 0, 0, 0, month, "", "", "", "", "", 1, "" },
                new object[] { biscuit, "", biscuitStock, biscuitStock - 2, 0, 0, 0, 0, 0, month, "", "", "", "", "", 4, "" }), 1);
            Assert.True(id > 0);
            CountingBillInfo saved = CountingBillDao.GetCountingBillByObjectID_Temp(id);
            Assert.Equal(2, saved.Detail.Count);
            // The 4 counted above the book amount is stored as water's ProfitAmount.
            Assert.Equal(4, saved.Detail.Single(d => d.CommodityID == water).ProfitAmount);

            Assert.Equal(0, CountingBillDao.AuditCountingBill(id, 1));
            Assert.Equal(waterStock + 4, Stock(wh, water));
            Assert.Equal(biscuitStock - 2, Stock(wh, biscuit));
            // The audit books the differences through two related bills, one 盘点入库 and one 盘点出库.
            DataSet related = RelatedBillDAO.GetRelateBill(BillRelateType.盘点单, id);
            Assert.Equal(2, related.Tables[0].Rows.Count);
            string[] types = related.Tables[0].Rows.Cast<DataRow>().Select(r => r["BillType"].ToString()).ToArray();
            Assert.Contains("盘点入库", types);
            Assert.Contains("盘点出库", types);
            // Once audited, the counting bill can't be audited again, saved again or deleted, and
            // each call answers -2.
            Assert.Equal(-2, CountingBillDao.AuditCountingBill(id, 1));
            Assert.Equal(-2, CountingBillDao.CountingBillSave(saved, "", 1));
            Assert.Equal(-2, CountingBillDao.DelCountingBill(id));
        }

        [Fact]
        public void MonthIsClosedOnlyAfterTheLastOneAndWithEveryBillAudited()
        {
            long wh = WareHouse("总仓");
            DataTable last = MonthSettleDao.GetLastMonthSettleByWareID(wh).Tables[0];
            // Column 1 of the last settlement is its end time, and column 0 holds its month as
            // "yyyy-MM".
            DateTime lastEnd = (DateTime)last.Rows[0][1];
            // Adding one second, one month, and then taking one second away turns the last second
            // of one month into the last second of the next, whatever that month's length.
            DateTime end = lastEnd.AddSeconds(1).AddMonths(1).AddSeconds(-1);
            string year = end.ToString("yyyy"), month = end.ToString("MM");

            DataSet blocked = MonthSettleDao.AuditMonthSettle(year, month, wh, lastEnd, end, 1);
            // -2 means the month can't be closed; the second table lists the bills that block it.
            Assert.Equal(-2, SysConvert.TryToInt32(blocked.Tables[0].Rows[0][0]));
            DataRow open = blocked.Tables[1].Rows[0];
            Assert.Equal("报损出库", open["BillType"]);
            // The blocking 报损出库 bill is audited so the month can close.
            Assert.Equal(0, BillDao.AuditWareHouseBill(SysConvert.TryToInt64(open["ObjectID"]), 1));

            DataSet done = MonthSettleDao.AuditMonthSettle(year, month, wh, lastEnd, end, 1);
            Assert.Equal(0, SysConvert.TryToInt32(done.Tables[0].Rows[0][0]));
            // The status table is removed so GetDataByTable reads only the settlement rows.
            done.Tables.RemoveAt(0);
            List<MonthSettleInfo> rows = MonthSettleDao.GetDataByTable(done);
            Assert.NotEmpty(rows);
            // Each row balances: begin + in - out equals end.
            Assert.All(rows, r => Assert.Equal(r.BeginAmount + r.InAmount - r.OutAmount, r.EndAmount));
            Assert.Equal(rows.Count, MonthSettleDao.MonthSettleSearch(wh, year, month).Count);
            // Closing the same month again answers -1.
            Assert.Equal(-1, SysConvert.TryToInt32(MonthSettleDao.AuditMonthSettle(year, month, wh, lastEnd, end, 1).Tables[0].Rows[0][0]));

            string first = last.Rows[0][0].ToString();
            // The earlier month can't be deleted while a later one exists, and answers -2.
            Assert.Equal(-2, MonthSettleDao.DelMonthSettle(wh, first.Substring(0, 4), first.Substring(5, 2), 1));
            Assert.Equal(0, MonthSettleDao.DelMonthSettle(wh, year, month, 1));
            // Deleting the now missing month answers -1; after that the earlier month answers -3.
            Assert.Equal(-1, MonthSettleDao.DelMonthSettle(wh, year, month, 1));
            Assert.Equal(-3, MonthSettleDao.DelMonthSettle(wh, first.Substring(0, 4), first.Substring(5, 2), 1));
        }

        [Fact]
        public void OnlyAWarehouseWithoutBillsIsInitialized()
        {
            long used = WareHouse("总仓");
            Assert.True(WareHouseDAO.HasCommodity(used));
            // A warehouse that already holds goods can't be initialized, and answers -2.
            Assert.Equal(-2, WareHouseInitiaDao.WareHouseInitiaByWareID("2026", "01", used, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31, 23, 59, 59), 1));

            // The new warehouse is not deleted afterwards, so it stays in the database.
            DatabaseHelper.ExecSql("insert into WareHouse (CName, Code) values ('测试仓库', 'CK099')");
            long empty = WareHouse("测试仓库");
            Assert.False(WareHouseDAO.HasCommodity(empty));
            Assert.Equal(0, WareHouseInitiaDao.WareHouseInitiaByWareID("2026", "01", empty, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31, 23, 59, 59), 1));
            // Initializing records the chosen month as the warehouse's last settlement.
            Assert.Equal("2026-01", MonthSettleDao.GetLastMonthSettleByWareID(empty).Tables[0].Rows[0][0]);
            // A second initialization of the same warehouse is refused with -2.
            Assert.Equal(-2, WareHouseInitiaDao.WareHouseInitiaByWareID("2026", "02", empty, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28, 23, 59, 59), 1));
        }

        [Fact]
        public void InitializationWith下月1日ClosesTheChosenMonthOnTheFirstOfTheNext()
        {
            AuthHelper.currentUser.CurrentSvcTime = DateTime.Now; // the form picks the month before the server's
            AuthHelper.currentUser.StartUpTimesWhenLogin = Environment.TickCount;
            StorageManageModule._context = new CrmClientTests.Context();
            // The setting is kept so finally can put it back.
            object setting = Db.Scalar("select InstallValue from SystemParm where KeyWord = 3");
            Db.Exec("update SystemParm set InstallValue = '' where KeyWord = 3"); // 系统设置's 下月1日
            Db.Exec("insert into WareHouse (CName, Code) values ('测试下月仓', 'CK098')");
            long empty = WareHouse("测试下月仓");
            try
            {
                var form = new WareInitiaForm(empty);
                form.Show();
                Func<string, string> text = name => ((Control)typeof(WareInitiaForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text;
                // The year and month the form proposes are read back from its two controls.
                var chosen = new DateTime(int.Parse(text("NudYear")), int.Parse(text("NudMonth")), 1);
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                        // Each confirmation is answered Yes, so the initialization goes ahead.
                        if (box != null) box.DialogResult = DialogResult.Yes;
                    };
                    timer.Start();
                    typeof(WareInitiaForm).GetMethod("BtnSearch_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                }
                form.Close();
                // 86399 seconds is one day less one second, so the month closes at 23:59:59 on the
                // first day of the next month.
                Assert.Equal(chosen.AddMonths(1).AddSeconds(86399), (DateTime)Db.Scalar("select EndTime from MonthSettle where WareHouseID = @0", empty));
            }
            finally
            {
                // The setting is restored and the month and warehouse the test made are removed,
                // even when an assertion fails.
                Db.Exec("update SystemParm set InstallValue = @0 where KeyWord = 3", setting);
                Db.Exec("delete from MonthSettle where WareHouseID = @0", empty);
                Db.Exec("delete from WareHouse where ObjectID = @0", empty);
            }
        }

        [Fact]
        public void LedgerRunsTheBalanceUpToTheCurrentStock()
        {
            long wh = WareHouse("总仓"), water = Commodity("清泉矿泉水");
            // From far in the past up to tomorrow, so every movement so far is included.
            List<LedgerSearchInfo> ledger = BillDao.QueryLedger(wh, water, "", new DateTime(2000, 1, 1), DateTime.Now.AddDays(1));
            Assert.True(ledger.Count >= 2);
            // The last running balance equals the current stock.
            Assert.Equal(Stock(wh, water), ledger.Last().Amount);
            for (int i = 1; i < ledger.Count; i++)
                Assert.Equal(ledger[i - 1].Amount + ledger[i].InAmount - ledger[i].OutAmount, ledger[i].Amount);
        }

        [Fact]
        public void TransferListsItsIssueAndReceiptBills()
        {
            // The first transfer found in the last month's range.
            AllotBillInfo transfer = BillDao.QueryAllotBill("", DateTime.Now.AddMonths(-1), DateTime.Now.AddDays(1), 0, 0, 1).First();
            Assert.Equal("车销一号仓", transfer.InWarehouseName);
            Assert.NotEmpty(transfer.Detail);
            // The transfer's receipt bill is found through InBillID in its ValueDict.
            WareHouseBillInfo receipt = BillDao.GetWareHouseBillByObjectID(SysConvert.TryToInt64(transfer.ValueDict["InBillID"]), null);
            Assert.Equal(BillType.调拨入库, receipt.BillType);
            Assert.Equal(transfer.InWarehouseID, receipt.WarehouseID);
            // The receipt's first line carries the amount transferred on the transfer's first
            // line.
            Assert.Equal(transfer.Detail[0].AllotAmount, receipt.Details[0].Amount);
        }

        [Fact]
        public void AUserOpensAListedBillOfAWarehouseNotInHisListWhole()
        {
            // clerk holds no warehouse in 数据权限, as seeded
            UserInfo clerk = UserInfoDAO.CheckUserGetServerIP("clerk", "clerk", "", "");
            // Loads the clerk's data permissions into the user object.
            UserInfoDAO.GetDataPopedomList(clerk);
            clerk.CurrentSvcTime = DateTime.Now; // as the login leaves it
            clerk.StartUpTimesWhenLogin = Environment.TickCount;
            AuthHelper.currentUser = clerk;
            StorageManageModule._context = new CrmClientTests.Context();
            SystemInfoTests.CopyGridFields("GridStockLose.xml", "GridStockSpill.xml", "PanDianGrid.xml", "CountingBillExNew.xml");
            // Calls the bill form's toolbar handler with a tool of the given key, as clicking 第一张
            // or 下一张 would.
            Action<BaseBillForm, string> click = (bills, key) => typeof(BaseBillForm).GetMethod("flexToolbarsManager1_ToolClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(bills, new object[] { null, new ToolClickEventArgs(new ButtonTool(key)) });
            // 库房报损单 (the warehouse combo's value went back as null) and 库房报溢单 (its columns asked the combo's item)
            foreach (InOutBillBaseForm form in new InOutBillBaseForm[] { new StockLoseForm(), new StockSpillForm() })
            {
                form.Show();
                click(form, "btnFirst");
                // Compares the stored bill with the object bound to the form.
                WareHouseBillInfo stored = BillDao.GetWareHouseBillByObjectID(form.BillList[0], null), shown = (WareHouseBillInfo)form.BindItem;
                // The bill's warehouse is not among the clerk's authorized warehouses.
                Assert.DoesNotContain(WareHouseDAO.GetAuthWareHouse(clerk), w => w.ObjectID == stored.WarehouseID);
                Func<string, string> text = name => ((Control)typeof(InOutBillBaseForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text;
                Assert.Equal(stored.BillCode, text("TxtBillCode"));
                Assert.Equal(stored.BillStatus.ToString(), text("TxtBillState"));
                Assert.Equal(stored.Principal, text("TxtOperator"));
                Assert.Equal(stored.WarehouseID, shown.WarehouseID);
                Assert.NotEmpty(shown.Details);
                // The form shows every stored detail line.
                Assert.Equal(stored.Details.Count, shown.Details.Count);
                form.Close();
            }

            // 库存盘点单, each bill from 第一张 on (the unaudited ones asked the warehouse's batch flag of no item)
            var counting = new CountingBillForm();
            counting.Show();
            // Walks through every bill in BillList: the first with btnFirst, each later one with
            // btnNext.
            for (int i = 0; i < counting.BillList.Count; i++)
            {
                click(counting, i == 0 ? "btnFirst" : "btnNext");
                var bill = (CountingBillInfo)counting.BindItem;
                // Each step shows the code and warehouse stored for that bill.
                Assert.Equal(Db.Scalar("select BillCode from CountingBill where ObjectID = @0", counting.BillList[i]), bill.BillCode);
                Assert.Equal(SysConvert.TryToInt64(Db.Scalar("select WareHouseID from CountingBill where ObjectID = @0", counting.BillList[i])), bill.WareHouseID);
            }
            counting.Close();
        }

        [Fact]
        public void AUserWithoutWarehousesIsAskedForOneBeforeTheStockQuery()
        {
            UserInfo clerk = UserInfoDAO.CheckUserGetServerIP("clerk", "clerk", "", ""); // no warehouse in 数据权限
            UserInfoDAO.GetDataPopedomList(clerk);
            clerk.CurrentSvcTime = DateTime.Now;
            clerk.StartUpTimesWhenLogin = Environment.TickCount;
            AuthHelper.currentUser = clerk;
            StorageManageModule._context = new CrmClientTests.Context();
            SystemInfoTests.CopyGridFields("StorageSearchBatchList.xml");
            var form = new StorageSearchBatchListForm();
            form.Show();
            string said = SaleManageTests.Answering(() => typeof(StorageSearchBatchListForm)
                .GetMethod("BtnSearch_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty }));
            Assert.Contains("请选择仓库", said);
            // no query: its parameters were never filled in
            Assert.Equal(0, ((WareHouseInventoryInfo)typeof(StorageSearchBatchListForm).GetField("param", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).UserID);
            form.Close();
        }

        [Fact]
        public void AnEditedDynamicCountTakesTheLiveStockAsItsBookAmountWhenOpened()
        {
            StorageManageModule._context = new CrmClientTests.Context();
            SystemInfoTests.CopyGridFields("PanDianGrid.xml", "CountingBillExNew.xml");
            long wh = WareHouse("车销一号仓"), water = Commodity("清泉矿泉水");
            decimal stock = Stock(wh, water);
            var bill = new CountingBillInfo { BillDate = DateTime.Now, WareHouseID = wh, CountType = "动态盘点", CountCom = "选择商品", Principal = "系统管理员" };
            // booked when the stock was 3 more; counted as it is now
            long id = CountingBillDao.CountingBillSave(bill, Rows(new object[] { water, "", stock + 3, stock, 0, 0, 0, 0, 0, DateTime.Now.ToString("yyyy-MM"), "", "", "", "", "", 1, "" }), 1);
            try
            {
                var form = new CountingBillForm(id);
                form.Show();
                CountingBillDetailInfo line = ((CountingBillInfo)form.BindItem).Detail.Single();
                // Opening an edited 动态盘点 bill takes the current stock as its book amount, which
                // cancels the saved difference.
                Assert.Equal(stock, line.AccountAmount);
                Assert.Equal(0, line.ProfitAmount);
                form.Close();
            }
            finally
            {
                // The delete runs in finally and must answer 0 even after a failed assertion.
                Assert.Equal(0, CountingBillDao.DelCountingBill(id));
            }
        }
    }
}

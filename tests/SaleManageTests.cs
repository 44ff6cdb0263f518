/*
 * Exercises the sales module through its forms and data-access classes against a seeded database.
 * The constructor connects, copies the grid layout files into the directory the grids read,
 * installs an administrator as the current user and hands one shared context to the module and to
 * BillShowHelper, so any form opened from a menu or a "view bill" action can be read back from
 * context.Shown. Member reaches private fields and handlers by reflection, ClickButton raises a
 * grid cell's button click, and Answering runs an action while a timer closes each modal window
 * with OK and records what it showed. Number and Rows read scalars and build the delimited line
 * string the delivery DAO takes. Tests that widen seeded rows undo that in finally blocks; the
 * others leave audited bills behind, so amounts are read before acting and compared against those
 * readings.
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
using FlexGUI;
using FlexGUI.Common;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using SaleManage;
using SaleManage.DAO;
using SaleManage.Forms;
using SaleManage.Model;
using Xunit;

namespace Tests
{
    /// <summary>SaleManage (009) on the seeded sell orders, delivery bills and stock (db/070_sales.sql).</summary>
    public class SaleManageTests
    {
        /// <summary>
        /// Handed to SaleManageModule and BillShowHelper in the constructor; tests read its Shown
        /// to get the form a menu entry, a context-menu item or a double click opened. xUnit builds
        /// a new instance of this class for each test, so each test starts with a fresh context.
        /// </summary>
        readonly CrmClientTests.Context context = new CrmClientTests.Context();

        // The seeded administrator as the login leaves it, the module's context, and the field layouts the grids show.
        public SaleManageTests()
        {
            Db.Connect();
            Directory.CreateDirectory(FlexGUIGlobal.Instance.GridFieldsDirectory);
            // Every XML layout under ../GridFields beside the test binaries is copied, overwriting
            // older copies, so each grid finds its column layout before any form is built.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../GridFields"), "*.xml"))
                File.Copy(file, Path.Combine(FlexGUIGlobal.Instance.GridFieldsDirectory, Path.GetFileName(file)), true);
            AuthHelper.currentUser = new UserInfo
            {
                ObjectID = 1, FranchiserID = 1, AccountID = 1, IsAdministrator = true, Name = "系统管理员",
                CurrentSvcTime = DateTime.Now, StartUpTimesWhenLogin = Environment.TickCount
            };
            // Both are static, so each test's constructor replaces the context the previous test
            // left there.
            SaleManageModule._context = context;
            BillShowHelper.context = context;
        }

        /// <summary>
        /// Looks at the runtime type and then at each base type in turn, checking fields before
        /// methods at each level. A field's current value is returned. A method is invoked: with no
        /// args and two parameters it gets (null, EventArgs.Empty), so Member(form,
        /// "BtnCommitToolClick") fires an event handler the way a click would. Reflection's
        /// GetMethod throws if the name is overloaded at one level, and MissingMemberException is
        /// thrown when no level has the name.
        /// </summary>
        static object Member(object form, string name, params object[] args)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field.GetValue(form);
                MethodInfo method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (method != null)
                    return method.Invoke(form, args.Length == 0 && method.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args);
            }
            throw new MissingMemberException(name);
        }

        /// <summary>
        /// Depth-first and parent-first: each child comes before its own children, and the starting
        /// control itself is left out.
        /// </summary>
        internal static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Runs act, answering the modal windows it opens as a user would with OK (a message box, 数量明细,
        /// the order-line picker on its first line), after fill if given has been at them; gives what they said.
        /// </summary>
        internal static string Answering(Action act, Action<Form> fill = null)
        {
            // A Windows Forms timer ticks on the UI thread, so it only runs while a message loop
            // is pumping, which is the case inside the ShowDialog or MessageBox that act opens. An
            // act that opens no modal window gives back an empty string.
            var said = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last modal form in Application.OpenForms is the latest one opened, so a
                    // dialog opened from inside another dialog is answered first.
                    Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (modal == null)
                        return;
                    // (a message box keeps its message in a field of its own, not in a control)
                    said.Add(modal.Text + ":" + string.Join(" ", All(modal).Select(c => c.Text)) + " " + string.Join(" ", modal.GetType()
                        .GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(modal))));
                    // fill runs on every modal window, so a callback has to check which window it
                    // was handed, as the 数量明细 test does.
                    fill?.Invoke(modal);
                    // Setting DialogResult closes the window and makes ShowDialog return OK. Two
                    // boxes in a row give "title1:texts|title2:texts".
                    modal.DialogResult = DialogResult.OK;
                };
                timer.Start();
                act();
            }
            // The timer is disposed as the using block ends, so no tick outlives act.
            return string.Join("|", said);
        }

        /// <summary>A click on the button of a cell of the grid.</summary>
        static void ClickButton(UltraGrid grid, int row, string column)
        {
            UltraGridCell cell = grid.Rows[row].Cells[column];
            // Activating the cell first makes it the grid's ActiveCell and its row the ActiveRow
            // for handlers that read them.
            cell.Activate();
            // OnClickCellButton is protected, so reflection raises the grid's ClickCellButton
            // event as a real click would, without any mouse input.
            typeof(UltraGrid).GetMethod("OnClickCellButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new CellEventArgs(cell) });
        }

        /// <summary>
        /// Results come back as decimals, so counts, statuses and ids from SQL all compare with
        /// decimal literals; callers cast to long where an id is needed.
        /// </summary>
        static decimal Number(string sql, params object[] values) { return SysConvert.TryToDecimal(Db.Scalar(sql, values)); }

        /// <summary>A delivery line as DeliverBillForm sends it: one order line, the first warehouse holding stock, one month.</summary>
        static string Rows(long orderLine, string month, decimal amount)
        {
            // The lowest WareHouseID found in WareHouseBatch.
            long wh = (long)Number("select min(WareHouseID) from WareHouseBatch");
            // The fields are joined by "%@#" with no line separator, so this is exactly one line.
            // The order line sits second, the warehouse third, the month fifth, the amount ninth
            // and the month's first day eleventh.
            return string.Join("%@#", new object[] { 0, orderLine, wh, 0, month, 20, 0, 20, amount, 0, month + "-01", 0, "", "", "", 1, 1, 1, "", "", "", "", "", "", "", 0, 0 });
        }

        static long OrderLine(string orderCode)
        {
            // Matches by suffix: "9001" takes the seeded order whose BillCode ends in 9001, and
            // min picks the lowest detail id of that order.
            return (long)Number("select min(od.ObjectID) from SellOrderDetail od join SellOrder o on o.ObjectID = od.SellOrderID where o.BillCode like concat('%', @0)", orderCode);
        }

        [Fact]
        public void SalesMenuRegistersThePartsFormsUnderTheirSummaries()
        {
            var manager = new FlexToolbarsManager();
            // RegisterMenu adds its popup under a main menu bar, so one named MenuBar is added
            // first.
            manager.Toolbars.Add(new UltraToolbar("MenuBar") { IsMainMenuBar = true });
            var module = new SaleManageModule();
            module.Initial(context);
            module.RegisterMenu(manager);
            // The popup is found by its tool key, which carries the menu caption and its
            // accelerator.
            var entries = ((PopupMenuTool)manager.Toolbars["MenuBar"].Tools["MainMenu_销售管理(&X)"]).Tools.Cast<ToolBase>().ToList();
            Assert.Equal(new[] { "订单发货查看", "订单发货明细查询", "分销解冻查询", "收货确认查询", "收货确认明细查询", "销售出库单查看", "销售退货查看" },
                entries.Select(t => t.SharedProps.Caption));

            // The handler RegisterMenu stored for the first entry's key is called directly, with
            // null sender and args, as a menu click would call it.
            MenuHelper.AllAuthMenuFuc[entries[0].Key](null, null);
            // The form that handler opened is taken from context.Shown; the seeded data provides
            // at least two delivery bills to page through.
            Assert.True(((DeliverBillForm)context.Shown).BillList.Count >= 2);
        }

        [Fact]
        public void DeliveryBillTakesAPickedOrderLineSplitByMonthAndItsAuditBooksTheStockOut()
        {
            var form = new DeliverBillForm();
            form.Show();
            var grid = (UltraGrid)Member(form, "grid");
            // With no order line in the grid, committing stops at a warning instead of saving.
            Assert.Contains("请选择要发货的订单明细！", Answering(() => Member(form, "BtnCommitToolClick")));

            // The BillCode cell button opens the order-line picker; Answering confirms it, which
            // takes the first line.
            Answering(() => ClickButton(grid, 0, "BillCode"));
            var line = (DeliverBillDetailInfo)grid.Rows[0].ListObject;
            Assert.EndsWith("9001", line.BillCode);
            Assert.Equal(2, grid.Rows.Count);
            // A picked line with no quantity spread over months is refused on commit.
            Assert.Contains("第1行请在实发数量的数量明细中分配发货数量！", Answering(() => Member(form, "BtnCommitToolClick")));

            // 数量明细 spreads the amount still owed over the months, oldest first
            Answering(() => ClickButton(grid, 0, "FactAmount"));
            // OK on 数量明细 spreads the whole amount still owed, which leaves nothing remaining and
            // sets IsFlag.
            Assert.Equal(line.OughtAmount, line.FactAmount);
            Assert.Equal(line.FactAmount, line.BatchProductAmount.Sum(b => b.Amount));
            Assert.Equal(0, line.RemainAmount);
            Assert.Equal(1, line.IsFlag);
            string stock = "select sum(Amount) from WareHouseBatch where WareHouseID = @0 and CommodityID = @1";
            // Stock is read before the audit so the check below is relative to it, not to a seeded
            // total.
            decimal before = Number(stock, line.WareHouseID, line.CommodityID);

            // The commit both saves and audits the bill.
            Assert.Contains("审核成功！", Answering(() => Member(form, "BtnCommitToolClick")));
            long bill = (long)Member(form, "CurrentBillObjectID");
            Assert.Equal(2, Number("select BillStatus from DeliverBill where ObjectID = @0", bill));
            // line.SendedAmount was read when the line was picked, so the stored figure has to
            // grow by exactly the amount sent.
            Assert.Equal(line.SendedAmount + line.FactAmount, Number("select SendedAmount from SellOrderDetail where ObjectID = @0", line.SellOrderDetailID));
            Assert.Equal(before - line.FactAmount, Number(stock, line.WareHouseID, line.CommodityID));
            // The audit writes a stock bill of type -4 whose source is the delivery bill, with
            // details that add up to the delivered amount.
            Assert.Equal(line.FactAmount, Number("select sum(d.Amount) from WareHouseBill b join WareHouseBillDetail d on d.WareHouseBillID = b.ObjectID where b.BillType = -4 and b.SourceID = @0", bill));
            Assert.Equal(2, Number("select count(*) from RelatedBill where MType = 4 and MID = @0", bill));

            // its 销售出库单 (the link's bill) opens with the order's customer
            StorageManage.StorageManageModule._context = context;
            var sellBill = new SellBillForm((long)Number("select ObjectID from WareHouseBill where BillType = -4 and SourceID = @0", bill));
            Assert.Equal(line.ContactUnit.UName, ((ReferenceQueryTextBox)Member(sellBill, "RqTxtCompany")).Text);
        }

        [Fact]
        public void QuantityDetailOpenedAgainShowsTheAmountsEnteredWithTheMonthsOldestFirst()
        {
            // the order owes more than the stock holds: 数量明细 spreads nothing, the user enters 2 in the newest month
            long orderLine = OrderLine("9001");
            // Raising SellAmount by 1000 makes the order owe more than any stock holds; finally
            // takes the same 1000 off again, even when an assertion fails.
            const string more = "update SellOrderDetail set SellAmount = SellAmount + @1 where ObjectID = @0";
            Db.Exec(more, orderLine, 1000);
            try
            {
                var form = new DeliverBillForm();
                form.Show();
                var grid = (UltraGrid)Member(form, "grid");
                Answering(() => ClickButton(grid, 0, "BillCode"));
                var shown = new List<string>();
                Action<Form> months = dialog =>
                {
                    // Answering also hands over the 库存不足 message boxes; only the month dialog is
                    // filled in.
                    if (!(dialog is CommonUI.BaseForm.DateListForm))
                        return;
                    var rows = ((UltraGrid)Member(dialog, "grid")).Rows;
                    // Only the first opening edits: 2 goes into the last row, and the second
                    // opening is only recorded so the two can be compared.
                    if (shown.Count == 0)
                    {
                        // The cell is activated before its value is set, so the grid treats it as
                        // the edited cell.
                        rows[rows.Count - 1].Cells["Amount"].Activate();
                        rows[rows.Count - 1].Cells["Amount"].Value = 2m;
                    }
                    shown.Add(string.Join(" ", rows.Select(r => ((DataListProduct)r.ListObject).ProductionDate + ":" + ((DataListProduct)r.ListObject).Amount)));
                };
                Assert.Contains("库存不足，请重新分配！", Answering(() => ClickButton(grid, 0, "FactAmount"), months));
                Assert.Contains("库存不足，请重新分配！", Answering(() => ClickButton(grid, 0, "FactAmount"), months));
                // opened again it shows what was entered, the months oldest first as the first time
                Assert.Equal(new[] { shown[0], shown[0] }, shown);
                // The 2 entered in the dialog ends up as the line's FactAmount.
                Assert.Equal(2, ((DeliverBillDetailInfo)grid.Rows[0].ListObject).FactAmount);
                form.Close();
            }
            finally
            {
                Db.Exec(more, orderLine, -1000);
            }
        }

        [Fact]
        public void TwoDeliveryBillsInARowTakeSuccessiveCodesOfTheirRuleAndBothAudit()
        {
            var form = new DeliverBillForm();
            form.Show();
            var grid = (UltraGrid)Member(form, "grid");
            var code = (FlexTextBox)Member(form, "TxtBillCode");
            var codes = new List<string>();
            for (int i = 0; i < 2; i++)
            {
                // Each round starts a new bill and remembers the code it is given before the
                // audit.
                Member(form, "BtnAddToolClick");
                string shown = code.Text;
                Answering(() => ClickButton(grid, 0, "BillCode"));
                Answering(() => ClickButton(grid, 0, "FactAmount"));
                Assert.Contains("审核成功！", Answering(() => Member(form, "BtnCommitToolClick")));
                // Auditing must not give the bill a new code: the stored code of the audited bill
                // is the one shown at creation.
                Assert.Equal(shown, code.Text);
                Assert.Equal(code.Text, Db.Scalar("select BillCode from DeliverBill where BillStatus = 2 and ObjectID = @0", Member(form, "CurrentBillObjectID")));
                codes.Add(code.Text);
            }
            // The 订单发货 rule's LastSerialNO counts the two audits just made: with LastSerialNO 12,
            // the codes are head+"0011" and head+"0012".
            long last = Convert.ToInt64(Db.Scalar("select LastSerialNO from BillCode where Identify = @0", "订单发货"));
            string head = "FH" + DateTime.Now.ToString("yyyyMM");
            Assert.Equal(new[] { head + (last - 1).ToString("0000"), head + last.ToString("0000") }, codes);
        }

        [Fact]
        public void QuantityDetailKeepsItsGridLayoutWhenItSpreadsAndResetsTheAmount()
        {
            var months = new List<DataListProduct> { new DataListProduct { ProductionDate = "2026-09", SellAmount = 235.0000m }, new DataListProduct { ProductionDate = "2026-11", SellAmount = 20.0000m } };
            // Two months holding 235 and 20 have 240 spread over them.
            var form = new CommonUI.BaseForm.DateListForm(months, 2, 240);
            form.Show();
            var grid = (UltraGrid)Member(form, "grid");
            // The oldest month is used up first: 235 of the 240 come from it and the remaining 5
            // from the next.
            Assert.Equal(new[] { "235", "5" }, grid.Rows.Select(r => r.Cells["Amount"].Text));
            // After Reset the grid must still refuse new rows, and SellAmount still shows what
            // each month holds.
            Member(form, "btn_Reset_Click");
            Assert.Equal(AllowAddNew.No, grid.DisplayLayout.Bands[0].Override.AllowAddNew);
            Assert.Equal(new[] { "235", "20" }, grid.Rows.Select(r => r.Cells["SellAmount"].Text));
            form.Close();
        }

        [Fact]
        public void DeliveryAuditTakesTheMonthTheUserChoseFromTheGoodsBatch()
        {
            long line = OrderLine("9002"), wh = (long)Number("select min(WareHouseID) from WareHouseBatch");
            const string goods = " where WareHouseID = @0 and CommodityID = @1";
            decimal commodity = Number("select CommodityID from SellOrderDetail where ObjectID = @0", line);
            // Batch names are "yyyy-MM" strings, so min and max by text are also the oldest and
            // newest month.
            string oldest = SysConvert.TryToString(Db.Scalar("select min(Name) from WareHouseBatch" + goods, wh, commodity));
            string newest = SysConvert.TryToString(Db.Scalar("select max(Name) from WareHouseBatch" + goods, wh, commodity));
            Func<string, decimal> month = name => Number("select Amount from WareHouseBatch" + goods + " and Name = @2", wh, commodity, name);
            decimal older = month(oldest), newer = month(newest), stock = Number("select sum(StorageAmount) from WareHouseInventory" + goods, wh, commodity);
            Assert.NotEqual(oldest, newest);

            // The newest month is chosen on purpose, so the test shows the audit draws on it
            // instead of the oldest.
            long bill = DeliverBillDAO.DeliverBillAndDetailAdd(new DeliverBillInfo(), Rows(line, newest, 3), 1);
            // Only the chosen month loses the 3; the oldest keeps its amount.
            Assert.Equal(new[] { older, newer - 3 }, new[] { month(oldest), month(newest) });
            Assert.Equal(stock - 3, Number("select sum(StorageAmount) from WareHouseInventory" + goods, wh, commodity));
            // The stock bill's detail carries the lowest BatchNumber among inventory rows that
            // still hold stock after the audit.
            Assert.Equal(Db.Scalar("select min(BatchNumber) from WareHouseInventory" + goods + " and StorageAmount > 0", wh, commodity),
                Db.Scalar("select d.BatchNumber from WareHouseBill b join WareHouseBillDetail d on d.WareHouseBillID = b.ObjectID where b.BillType = -4 and b.SourceID = @0", bill));
        }

        [Fact]
        public void DeliveryIsRefusedForShortStockFrozenOrSpentOrdersAndStaleEdits()
        {
            long line = OrderLine("9003"), order = (long)Number("select SellOrderID from SellOrderDetail where ObjectID = @0", line);
            string month = DateTime.Now.ToString("yyyy-MM");
            // A FranchiserBlockS row freezes the order, and the DAO answers -6.
            Db.Exec("insert into FranchiserBlockS (SellOrderID) values (@0)", order);
            Assert.Equal(-6, DeliverBillDAO.DeliverBillAndDetailAdd(new DeliverBillInfo(), Rows(line, month, 1), 1));
            Db.Exec("update FranchiserBlockS set IsCancel = 1 where SellOrderID = @0", order);
            // With the freeze cancelled, a month with no stock answers -4.
            Assert.Equal(-4, DeliverBillDAO.DeliverBillAndDetailAdd(new DeliverBillInfo(), Rows(line, "1999-01", 1), 1));
            // Passing 0 as the last argument saves the bill without auditing it.
            long saved = DeliverBillDAO.DeliverBillAndDetailAdd(new DeliverBillInfo(), Rows(line, month, 1), 0);
            Assert.True(saved > 0);

            // what another line may take of a month leaves out what the saved bill and the form's other lines hold
            long wh = (long)Number("select WareHouseID from DeliverBillDetail where DeliverBillID = @0", saved);
            long goods = (long)Number("select CommodityID from SellOrderDetail where ObjectID = @0", line);
            string oldest = SysConvert.TryToString(Db.Scalar("select min(Name) from WareHouseBatch where WareHouseID = @0 and CommodityID = @1", wh, goods));
            // What the oldest month holds, minus what BillStatus 1 bills already hold of it on
            // this warehouse and commodity.
            decimal free = Number("select Amount from WareHouseBatch where WareHouseID = @0 and CommodityID = @1 and Name = @2", wh, goods, oldest)
                - Number("select ifnull(sum(dd.FactAmount), 0) from DeliverBillDetail dd join DeliverBill d on d.ObjectID = dd.DeliverBillID join SellOrderDetail od on od.ObjectID = dd.SellOrderDetailID"
                         + " where d.BillStatus = 1 and dd.WareHouseID = @0 and od.CommodityID = @1 and dd.ProductionDate = @2", wh, goods, oldest);
            // The "line,month,amount;" string stands for the form's other lines. With 50 held, 1
            // on saved bills and 3 on the form, the month offers 46, and never less than 0.
            DataListProduct first = StorageDAO.GetStorageAmount(0, 0, wh, goods, 1, line + "," + oldest + ",3;").First();
            Assert.Equal(oldest, first.ProductionDate);
            Assert.Equal(Math.Max(0, free - 3), first.SellAmount);

            DeliverBillInfo bill = DeliverBillDAO.GetDeliverBillByObjectID_New(saved);
            // Moving ModifyDate back makes the copy look older than the stored bill, and the edit
            // is refused with "-2".
            bill.ModifyDate = bill.ModifyDate.AddMinutes(-1); // someone else saved it since
            Assert.Equal("-2", DeliverBillDAO.DeliverBillAndDetailEdit(bill, "", "", 1, ""));
            Assert.Equal(0, SellOrderDAO.CancelAmountSellOrder(order).Flag);

            // An order line already fully sent answers -3.
            Db.Exec("update SellOrderDetail set SendedAmount = SellAmount where ObjectID = @0", line);
            Assert.Equal(-3, DeliverBillDAO.DeliverBillAndDetailAdd(new DeliverBillInfo(), Rows(line, month, 1), 1));
        }

        [Fact]
        public void CancelBillCancelsWhatTheOrderHasNotSentOnce()
        {
            long order = (long)Number("select ObjectID from SellOrder where BillCode like '%9005'");
            var form = new CancelBillForm(order);
            Assert.Contains("保存成功！", Answering(() => Member(form, "save")));
            // The order's least CancelAmount becomes 20 after the save.
            Assert.Equal(20, Number("select min(CancelAmount) from SellOrderDetail where SellOrderID = @0", order));
            Assert.Equal(BillStatusType.已取消, SellOrderDAO.GetSellOrderByObjectID_ForCancel(order).BillStatus);
            // Flag 0 again, after the order is cancelled.
            Assert.Equal(0, SellOrderDAO.CancelAmountSellOrder(order).Flag);
        }

        [Fact]
        public void DeliveryLineSearchFindsTheLinesAndOpensTheirBill()
        {
            var form = new DeliverBillDetailSearchForm();
            // text typed into the state and warehouse lists (WM_CHAR) picks nothing: the query runs on what they show
            form.Show();
            foreach (string list in new[] { "flexComboBox3", "flexComboBox1" })
            {
                var box = (ComboBox)((FlexComboBox)Member(form, list)).Controls[0];
                foreach (char c in "xy")
                {
                    // The message is passed straight to the combo's window target, so it is
                    // handled at once without going through the message queue.
                    Message m = Message.Create(box.Handle, 0x102, (IntPtr)c, IntPtr.Zero);
                    box.WindowTarget.OnMessage(ref m);
                }
            }
            Member(form, "flexButton3_Click");
            var grid = (UltraGrid)Member(form, "grid");
            // At least one row found is an audited bill.
            Assert.Contains(grid.Rows, r => ((DeliverBillDetailInfo)r.ListObject).DeliverBill.StatusDesc == "已审核");
            // The context-menu handler opens the bill of the active row.
            grid.ActiveRow = grid.Rows[0];
            Member(form, "查看单据ToolStripMenuItem_Click");
            Assert.Equal(((DeliverBillDetailInfo)grid.Rows[0].ListObject).DeliverBillID, (long)Member(context.Shown, "CurrentBillObjectID"));
        }

        [Fact]
        public void DeliveryLineSearchOpensTheBillOfADoubleClickedRow()
        {
            var form = new DeliverBillDetailSearchForm();
            // The form is never shown; the search and the double click still run on its grid.
            Member(form, "flexButton3_Click");
            var grid = (UltraGrid)Member(form, "grid");
            UltraGridRow row = grid.ActiveRow = grid.Rows[grid.Rows.Count - 1];
            // OnDoubleClickRow is protected, so reflection raises the grid's DoubleClickRow event
            // for the last row.
            typeof(UltraGrid).GetMethod("OnDoubleClickRow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DoubleClickRowEventArgs(row) });
            Assert.Equal(((DeliverBillDetailInfo)row.ListObject).DeliverBillID, (long)Member(context.Shown, "CurrentBillObjectID"));
        }

        [Fact]
        public void ReceiptConfirmationsAreFoundAndOpenAsTheDeliveryBillTheyConfirm()
        {
            var form = new SellAffirmBillSearchForm();
            Member(form, "BtnSearch_Click");
            var grid = (UltraGrid)Member(form, "grid");
            var confirmation = (SellAffirmBillInfo)grid.Rows[0].ListObject;
            grid.ActiveRow = grid.Rows[0];
            Member(form, "查看单据ToolStripMenuItem_Click");
            // A receipt confirmation opens the delivery bill form on the bill it confirms.
            Assert.Equal("订单发货单", context.Shown.Text);
            Assert.Equal(confirmation.DeliverBillCode, ((DeliverBillInfo)Member(context.Shown, "DeliverBill")).BillCode);

            var details = new SellAffirmBillDetailSearchForm();
            Member(details, "BtnSearch_Click");
            var lines = (UltraGrid)Member(details, "grid");
            // Each confirmed line confirms exactly what was delivered.
            Assert.All(lines.Rows, r => Assert.Equal(((SellAffirmBillDetailInfo)r.ListObject).FactAmount, ((SellAffirmBillDetailInfo)r.ListObject).AffirmAmount));
            // Checked after Assert.All, because Assert.All passes on an empty list.
            Assert.NotEmpty(lines.Rows);
        }
    }
}

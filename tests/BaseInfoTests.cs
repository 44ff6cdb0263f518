/*
 * Tests the 基础信息 module against the seeded database: the menu it registers and the forms its
 * entries open, the goods, contact-unit and warehouse save and delete paths, and the select
 * services. Every test starts with Admin, which connects, copies grid layouts and installs an
 * administrator as AuthHelper.currentUser. Field reads private form fields by reflection. Menu
 * builds the module's menu on a fresh toolbar manager so that each entry's key can be looked up in
 * MenuHelper.AllAuthMenuFuc. Tests that open a modal dialog first start a WinForms timer that
 * finds the dialog, reads it and closes it, because the opening call blocks until the dialog ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseInfo;
using BaseInfo.DAO;
using BaseInfo.Forms;
using CommonInterface;
using CommonUI.Authorization;
using CommonUI.DAO;
using CommonUI.Helper;
using CommonUI.Model;
using DBLibrary;
using FlexGUI;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Interface;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Tests
{
    public class BaseInfoTests
    {
        // The seeded administrator, as the login leaves it (the server time drives the cache), and
        // the field layouts that the forms' grids show, where the program has them.
        static void Admin()
        {
            Db.Connect();
            Directory.CreateDirectory(FlexGUIGlobal.Instance.GridFieldsDirectory);
            // Layouts come from a GridFields folder one level above the test binaries; overwrite
            // is true, so a rerun replaces the copies left by the previous run.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../GridFields"), "*.xml"))
                File.Copy(file, Path.Combine(FlexGUIGlobal.Instance.GridFieldsDirectory, Path.GetFileName(file)), true);
            // The static user is replaced on every call, so each test runs as the same
            // administrator whatever an earlier test left there.
            AuthHelper.currentUser = new UserInfo
            {
                ObjectID = 1, FranchiserID = 1, AccountID = 1, IsAdministrator = true, Name = "系统管理员",
                CurrentSvcTime = DateTime.Now, StartUpTimesWhenLogin = Environment.TickCount
            };
        }

        /// <summary>
        /// Only non-public instance fields are searched, so a private field declared in a base
        /// class is not found. A misspelt name makes GetField return null and the call throw, and a
        /// wrong T throws InvalidCastException.
        /// </summary>
        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        // The 基础信息 menu's entries, as the main window registers them.
        static List<ToolBase> Menu(CrmClientTests.Context context)
        {
            // RegisterMenu is given a fresh manager whose main menu bar is named MenuBar, so that
            // the 基础信息 popup can then be found by its tool key.
            var manager = new FlexToolbarsManager();
            manager.Toolbars.Add(new UltraToolbar("MenuBar") { IsMainMenuBar = true });
            var module = new BaseInfoModule();
            module.Initial(context);
            module.RegisterMenu(manager);
            // The popup's key includes the (&B) mnemonic. The entries come back in the popup's own
            // order.
            return ((PopupMenuTool)manager.Toolbars["MenuBar"].Tools["MainMenu_基础信息(&B)"]).Tools.Cast<ToolBase>().ToList();
        }

        [Fact]
        public void BaseInfoMenuOpensGoodsContactUnitsAndWarehousesWithTheirData()
        {
            Admin();
            var context = new CrmClientTests.Context();
            var entries = Menu(context);
            // The order matters, because the later tests pick entries by position, with index 0
            // being the goods form.
            Assert.Equal(new[] { "商品品项", "往来单位", "仓库信息" }, entries.Select(t => t.SharedProps.Caption));

            // The registered handler is called with a null sender and null args; the test then
            // reads the opened form from context.Shown.
            MenuHelper.AllAuthMenuFuc[entries[0].Key](null, null);
            // The brands are the children of the tree's first root node.
            var brands = Field<FlexTreeView>(context.Shown, "flexTreeView1").Nodes[0].Nodes.Cast<UltraTreeNode>().Select(n => n.Text);
            Assert.Contains("晨光", brands);
            MenuHelper.AllAuthMenuFuc[entries[1].Key](null, null);
            var kinds = Field<FlexTreeView>(context.Shown, "TrvCompanyList").Nodes[0].Nodes.Cast<UltraTreeNode>().Select(n => n.Text);
            // Assert.Equal on sequences also checks that the three kinds come in this order.
            Assert.Equal(new[] { "供货单位", "分销客户", "下游售点" }, kinds);
            MenuHelper.AllAuthMenuFuc[entries[2].Key](null, null);
            // The warehouse form is checked through its private list field rather than through its
            // controls.
            Assert.Contains(Field<List<WareHouseInfo>>(context.Shown, "list"), w => w.CName == "总仓");
        }

        [Fact]
        public void AGoodsRowRightClickedUnderTheFilterRowIsTheOneItsMenuEdits()
        {
            Admin();
            var context = new CrmClientTests.Context();
            MenuHelper.AllAuthMenuFuc[Menu(context)[0].Key](null, null);
            var form = (FrmGoods)context.Shown;
            form.Show();
            FlexDataGridView grid = form.dgvGoods;
            DataGridView rows = grid.Controls.OfType<DataGridView>().Single(); // below the filter row
            // Row 1 is used rather than row 0, so the final check can tell the clicked row apart
            // from the first row.
            Rectangle second = rows.GetRowDisplayRectangle(1, false);
            // OnMouseDown is protected, so it is called by reflection: a right-button press at X 5
            // and at the vertical middle of the second row.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(rows, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, second.Y + second.Height / 2, 0) });
            // Lets the queued messages run before the context-menu item is clicked.
            Application.DoEvents();

            string edited = null;
            // The timer must be running before the menu item is invoked, because the edit dialog
            // is expected to be modal and the invoking call does not return until it closes.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // A tick that comes before the dialog appears finds no modal form and returns, so
                // the timer keeps running.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Stop();
                edited = Field<FlexTextBox>(dialog, "TxtCommodityCode").Text;
                dialog.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            // OnItemClicked is protected on ToolStrip; calling it with miEditGood raises
            // ItemClicked as a real click on that item would.
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<ContextMenuStrip>(form, "contextMenuStrip2"),
                new object[] { new ToolStripItemClickedEventArgs(Field<ToolStripMenuItem>(form, "miEditGood")) });
            // The code shown in the dialog must belong to the item bound to grid row 1, the row
            // under the click.
            Assert.Equal(((CommodityInfo)grid.Rows[1].ListObject).CommodityCode, edited);
            form.Close();
        }

        [Fact]
        public void GoodsAreAddedEditedAndDeletedUnlessStaleTakenImportedOrInStock()
        {
            Admin();
            var goods = new CommodityInfo { CommodityCode = "T-1", CommodityName = "测试饮料", Brand = "测试", CommodityUOM = "瓶", ClassID = 1002 };
            // The test passes 0 when adding and 1 when saving an existing item. The add is
            // expected to answer the new ObjectID as a string.
            long id = long.Parse(Commodity.SaveContactUnit(goods, 0, null, 1));
            // A second item with the same code T-1 is expected to be refused with -2.
            Assert.Equal("-2", Commodity.SaveContactUnit(new CommodityInfo { CommodityCode = "T-1" }, 0, null, 1));

            CommodityInfo saved = CommodityDAO.GetAllCommodity().Single(i => i.ObjectID == id);
            // A listing for class 1001 is expected to include the item saved with ClassID 1002.
            Assert.Contains(Commodity.GetCommodityByClassID(1001, 1, AuthHelper.currentUser), i => i.ObjectID == id);
            saved.CommodityName = "测试果汁";
            // A successful edit answers something longer than two characters, which no short code
            // such as -2 is.
            Assert.True(Commodity.SaveContactUnit(saved, 1, null, 1).Length > 2);
            saved.ModifyDate = saved.ModifyDate.AddMinutes(-1); // someone else saved it since
            // The stale ModifyDate makes this save answer -2, and the name read back by code is
            // still the one from the first edit.
            Assert.Equal("-2", Commodity.SaveContactUnit(saved, 1, null, 1));
            Assert.Equal("测试果汁", Commodity.GetCommodityByKeywordAuth("T-1", 1).Single().CommodityName);

            // A stock of 5 in warehouse 1 is expected to block deletion with -1; the row is
            // removed before the next check.
            Db.Exec("INSERT INTO WareHouseInventory (WareHouseID, CommodityID, StorageAmount) VALUES (1, @0, 5)", id);
            Assert.Equal(-1, Commodity.DelCommodity(id.ToString()));
            Db.Exec("DELETE FROM WareHouseInventory WHERE CommodityID = @0", id);
            // A bill-detail row that names the item is expected to block deletion with -1 in the
            // same way.
            Db.Exec("INSERT INTO WareHouseBillDetail (WareHouseBillID, CommodityID) VALUES (0, @0)", id);
            Assert.Equal(-1, Commodity.DelCommodity(id.ToString()));
            Db.Exec("DELETE FROM WareHouseBillDetail WHERE CommodityID = @0", id);
            // Item 4 is given a PCenterID, and a comma-separated list holding both it and the test
            // item is expected to answer -3.
            DatabaseHelper.ExecSql("UPDATE Commodity SET PCenterID = 9 WHERE ObjectID = 4");
            Assert.Equal(-3, Commodity.DelCommodity(id + ",4"));
            Assert.Equal(0, Commodity.DelCommodity(id.ToString()));
            Assert.DoesNotContain(CommodityDAO.GetAllCommodity(), i => i.ObjectID == id);
        }

        [Fact]
        public void GoodsTypedWithATakenCodeStoreNoConversionRowOfTheirOwn()
        {
            Admin();
            MenuHelper.AllAuthMenuFuc[Menu(new CrmClientTests.Context())[0].Key](null, null); // 商品品项, the dialog's history
            const string mode = "UPDATE SystemParm SET InstallValue = @0 WHERE KeyWord = 7"; // 商品编码方式
            // The current setting is kept so that the finally block can restore it even when an
            // assertion fails.
            object was = Db.Scalar("SELECT InstallValue FROM SystemParm WHERE KeyWord = 7");
            Db.Exec(mode, "1"); // 手工输入
            try
            {
                // A new item in class 1002, opened in mode 0; the code SP0001 typed next is
                // expected to be taken already.
                var dialog = new BaseInfo.Forms.SubForms.GoodsModify(new CommodityInfo { ClassID = 1002 }, 0);
                Field<FlexTextBox>(dialog, "TxtCommodityCode").Text = "SP0001";
                Field<FlexTextBox>(dialog, "TxtCommodityName").Text = "测试饮料";
                Field<FlexComboBox>(dialog, "CboCommodityUOM").Text = "瓶";
                var grid = Field<FlexDataGridView>(dialog, "grid");
                DataGridView view = grid.Controls.OfType<DataGridView>().Single();
                view.CurrentCell = view.Rows[view.NewRowIndex].Cells[0]; // the new line, where a conversion is typed
                // A conversion of 24 to a box is typed into the active new row, so the commit has
                // a conversion line to store.
                grid.ActiveRow.Cells["MUnit"].Value = "箱";
                grid.ActiveRow.Cells["Proportion"].Value = 24;
                // The private commit handler is invoked by reflection inside
                // SaleManageTests.Answering; the assertion expects the text it returns to contain
                // the duplicate-code warning.
                Assert.Contains("存在相同的商品编码", SaleManageTests.Answering(() => typeof(BaseInfo.Forms.SubForms.GoodsModify)
                    .GetMethod("GoodsModify_BtnCommitClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty })));
                // The refused commit must leave no ConvertStandard row whose CommodityID is zero
                // or negative.
                Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM ConvertStandard WHERE CommodityID <= 0")));
            }
            finally
            {
                Db.Exec(mode, was);
            }
        }

        [Fact]
        public void ContactUnitsAreAddedUnderTheirClassFoundByKindAndDeleted()
        {
            Admin();
            // The class tree for account 1 is searched for the 下游售点 node; the test zone is created
            // under it.
            var store = Structure.GetAllStructure(1).Single(s => s.ObjectName == "下游售点");
            var zone = new StructureInfo { ObjectName = "测试片区", PObjectID = store.ObjectID, StructureID = CommonUI.Common.StructureType.Contact };
            Structure.StructureAdd(zone);
            zone.ObjectName = "测试片区二";
            // As with goods, an edit answer longer than two characters counts as success.
            Assert.True(Structure.StructureEdit(zone).Length > 2);

            var unit = new ContactUnitInfo { UName = "测试门店", Code = "T-MD" };
            // Besides answering the new id, the save is expected to write that id and the zone's
            // id into the unit passed in, which the next two asserts check.
            long id = long.Parse(ContactUnit.SaveContactUnit(unit, zone));
            Assert.Equal(id, unit.ObjectID);
            Assert.Equal(zone.ObjectID, unit.ClassID);
            // The keyword search is filtered by kind: the start of the unit's name finds it under
            // 下游售点 and finds nothing under another kind.
            Assert.Contains(ContactUnit.GetContactUnitByKeyword("测试门", 1, "下游售点"), u => u.ObjectID == id);
            Assert.Empty(ContactUnit.GetContactUnitByKeyword("测试门", 1, "供应商"));

            unit.Tel = "0592-1";
            Assert.True(ContactUnit.SaveContactUnit(unit, zone).Length > 8);
            Assert.Equal("0592-1", ContactUnit.GetContactByObjectID(id).Tel);
            // Deletion answers 0; afterwards, a lookup by the same id gives null.
            Assert.Equal(0, ContactUnit.ContactUnitDelete(id.ToString()));
            Assert.Null(ContactUnit.GetContactByObjectID(id));
        }

        [Fact]
        public void WarehouseFormSavesTheWarehouseInItsFieldsAndTheChecksHoldNamesSalesmenAndStock()
        {
            Admin();
            // The reference box is given the seeded user's id as its Value and that user's name as
            // its Text, as a pick would set them.
            long salesman = UserInfoDAO.GetAllUserInfos().Single(u => u.Name == "李娜").ObjectID;
            var form = new FrmStorageMsg();
            form.Show();
            Field<FlexTextBox>(form, "TxtCName").Text = "测试仓";
            Field<ReferenceQueryTextBox>(form, "RqtBusinessMan").Value = salesman.ToString();
            Field<ReferenceQueryTextBox>(form, "RqtBusinessMan").Text = "李娜";
            // SaveWareHouse is private and is called without its button. The first call is
            // expected to add a warehouse, which is found afterwards by its name.
            typeof(FrmStorageMsg).GetMethod("SaveWareHouse", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            WareHouseInfo added = WareHouseDAO.GetAllWareHouse(AuthHelper.currentUser).Single(w => w.CName == "测试仓");
            Assert.Equal(salesman, added.BusinessManID);

            Field<FlexTextBox>(form, "TxtCode").Text = "T-CK";
            // The second call, after a code is typed, is expected to update the warehouse just
            // added rather than add another one.
            typeof(FrmStorageMsg).GetMethod("SaveWareHouse", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            Assert.Equal("T-CK", WareHouseDAO.GetWareByID(added.ObjectID).Code);
            form.Close();

            Assert.True(WareHouse.HasSameWare("测试仓"));
            // The asserts expect the salesman to count as used when asked with warehouse 1, and
            // not when asked with the warehouse that holds him.
            Assert.True(WareHouse.IsBusinessManUsed(salesman, 1));
            Assert.False(WareHouse.IsBusinessManUsed(salesman, added.ObjectID));
            // HasVerifed is expected to be true while the warehouse has neither bills nor
            // inventory; each of the two inserts below turns it false.
            Assert.True(WareHouse.HasVerifed(added.ObjectID));
            // The bill gets ObjectID 0 so that the cleanup below can delete it by that id.
            Db.Exec("INSERT INTO WareHouseBill (ObjectID, BillCode, BillType, BillDate, WareHouseID) VALUES (0, 'T-BILL', -1, NOW(), @0)", added.ObjectID);
            Assert.False(WareHouse.HasVerifed(added.ObjectID));
            DatabaseHelper.ExecSql("DELETE FROM WareHouseBill WHERE ObjectID = 0");
            Db.Exec("INSERT INTO WareHouseInventory (WareHouseID, CommodityID) VALUES (@0, 1)", added.ObjectID);
            Assert.False(WareHouse.HasVerifed(added.ObjectID));
        }

        [Fact]
        public void PickersReturnTheOneMatchAtOnceAndTheDialogsChoiceOnOk()
        {
            Admin();
            // With a keyword, the one match is expected to come back without a dialog, since no
            // timer is running yet.
            Assert.Equal("清泉矿泉水", ((CommodityInfo)AddinFactory.TryCreateAddin<ISelectService>("GoodSelectService").SelectSingleItem("SP0003")).CommodityName);
            Assert.Equal("鼓楼服务处", ((Organize)AddinFactory.TryCreateAddin<ISelectService>("FWCSelectService").SelectSingleItem("2")).OrgName);

            // The call without a keyword opens a modal chooser; the timer presses OK, and the
            // assertion expects the group the dialog holds unchanged.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null) { timer.Stop(); dialog.DialogResult = DialogResult.OK; }
            };
            timer.Start();
            Assert.Equal("饮品陈列组", ((DisplayGroup)AddinFactory.TryCreateAddin<ISelectService>("DisplayGroupSelectService").SelectSingleItem()).GroupName);
        }
    }
}

/*
 * Integration tests drive the SystemInfo module through its DAOs and through the private handlers
 * and fields of its WinForms forms, then check the results in the database. Every test begins with
 * AsAdmin, which connects Db, installs a super-admin current user and a fresh plug-in context.
 * Call and Get reach members of any visibility by name, and SystemInfoType loads types by name
 * from the assembly that holds NewsEditForm. Modal message boxes are handled in one of two ways:
 * SaleManageTests.Answering, or a polling Timer that closes or answers the last modal form. Forms
 * that read grid layouts first get XML files copied from a GridFields folder two levels up into
 * the output directory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Model;
using SystemInfo;
using Xunit;

namespace Tests
{
    public class SystemInfoTests
    {
        /// <summary>
        /// Matches public and non-public members, both instance and static, so Call and Get can
        /// reach private handlers and static DAO methods alike.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        // Runs a method of a form or of one of SystemInfo's own (often internal) classes.
        static object Call(object target, string method, params object[] args)
        {
            // A Type argument means a static call: that type is searched and invoked with a null
            // instance. Any other argument is an instance, and its runtime type is searched.
            Type t = target as Type ?? target.GetType();
            // GetMethod by name alone throws AmbiguousMatchException when several overloads share
            // the name, and a missing name leaves null, so the name must be exact and unique.
            // Exceptions thrown inside the method arrive wrapped in TargetInvocationException.
            return t.GetMethod(method, Any).Invoke(target is Type ? null : target, args);
        }

        /// <summary>
        /// Looks for a field first and falls back to a property of the same name; it works only on
        /// instances, because the lookup uses target.GetType().
        /// </summary>
        static object Get(object target, string member)
        {
            FieldInfo f = target.GetType().GetField(member, Any);
            // If neither member exists, GetProperty yields null and the read throws, which fails
            // the test.
            return f != null ? f.GetValue(target) : target.GetType().GetProperty(member, Any).GetValue(target, null);
        }

        /// <summary>
        /// Prefixes the namespace, e.g. "Dao.UserMacSetDAO" becomes SystemInfo.Dao.UserMacSetDAO;
        /// throwOnError true makes a wrong name fail at once instead of returning null.
        /// </summary>
        static Type SystemInfoType(string name)
        {
            return typeof(NewsEditForm).Assembly.GetType("SystemInfo." + name, true);
        }

        /// <summary>
        /// Sets up the state the forms and DAOs expect after a login: an open connection, a
        /// super-admin current user and a plug-in context.
        /// </summary>
        static void AsAdmin()
        {
            Db.Connect();
            // The ids are all 1, the same user id that the log and unsent-order queries below
            // pass.
            AuthHelper.currentUser = new UserInfo { ObjectID = 1, UserID = 1, UserName = "admin", Name = "系统管理员", FranchiserID = 1, AccountID = 1, IsSuperAdmin = 1,
                CurrentSvcTime = DateTime.Now, StartUpTimesWhenLogin = Environment.TickCount };
            // The module's static _context field is replaced on every call, so no context object
            // carries over from one test to the next.
            typeof(SystemInfoModule).GetField("_context", Any).SetValue(null, new CrmClientTests.Context());
        }

        /// <summary>
        /// Passes the name as both of the first two arguments of the login check, then returns the
        /// GUIDs of the menus that login grants.
        /// </summary>
        static List<string> MenusAtLogin(string user)
        {
            UserInfo info = UserInfoDAO.CheckUserGetServerIP(user, user, "", "");
            return info.MenuPopedomList.Select(m => m.GUID).ToList();
        }

        [Fact]
        public void NewUserGetsARoleAndTheRolesRightsAreTheMenusAtTheNextLogin()
        {
            AsAdmin();
            // CreateNewUser returns the new id; a positive value means the insert succeeded.
            int id = UserInfoDAO.CreateNewUser(new UserInfo { Name = "赵测试", Sex = "男", MobilePhone = "13900000001", CreateUserID = 1 });
            Assert.True(id > 0);
            // Binds role 2 to the new user; GetAllUserToRoleInfos must list that pair straight
            // afterwards.
            UserInfoDAO.AddUser_Re_RoleItem(new User_RoleInfo { UserID = id, RoleID = 2, CreateUserID = 1 });
            Assert.Contains(UserInfoDAO.GetAllUserToRoleInfos(), r => r.UserID == id && r.RoleID == 2);

            const string userManagement = "7A4F300A-B29A-4393-BB60-EA12455D09FD", billCodes = "02B7D312-A9B3-46a1-8E1A-692EEF52A00C";
            // Before the role change, the clerk login has the bill-code menu but not the
            // user-management menu.
            Assert.Contains(billCodes, MenusAtLogin("clerk"));
            Assert.DoesNotContain(userManagement, MenusAtLogin("clerk"));

            // 角色管理: 业务员 gets 用户管理 (menu 22) and loses 系统编码 (menu 24)
            AsAdmin();
            // SaveRoleAuth takes grants nested one level down: a wrapper entry whose ChildAuthList
            // holds one item per granted menu, each carrying its role–menu link in RefInfo.
            var grant = new MenuPopedomInfo();
            grant.ChildAuthList.Add(new MenuPopedomInfo { RefInfo = new Role_Re_MenuPopedomInfo { RoleID = 2, MenuPopedomID = 22 } });
            var role = new RoleInfo { ObjectID = 2, RoleAuthList = new List<MenuPopedomInfo> { grant } };
            // The second argument lists existing role–menu rows to remove, here those linking role
            // 2 to menu 24, read from the current table.
            UserInfoDAO.SaveRoleAuth(new List<RoleInfo> { role }, UserInfoDAO.GetAllRole_Re_MenuPopedomList().FindAll(r => r.RoleID == 2 && r.MenuPopedomID == 24));

            // A fresh login rebuilds the menu list, so the grant and the removal must both show up
            // in it.
            List<string> menus = MenusAtLogin("clerk");
            Assert.Contains(userManagement, menus);
            Assert.DoesNotContain(billCodes, menus);
        }

        [Fact]
        public void BillNumberPatternIsPreviewedSavedAndRefusedWhenTheSerialIsNotLast()
        {
            AsAdmin();
            // The grid's field layout, as beside CrmClient.exe
            string fields = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GridFields");
            Directory.CreateDirectory(fields);
            // The layout file is taken from two directories above the output's GridFields folder;
            // overwrite true replaces any copy left by an earlier run.
            File.Copy(Path.Combine(fields, "../../GridFields/CodeGrid.xml"), Path.Combine(fields, "CodeGrid.xml"), true);
            // Each call builds a new ReceiptSet, makes 调拨单 under the first root node active, and
            // invokes flexTreeView1_AfterSelect directly with null arguments so the form loads
            // that bill type's pattern.
            Func<ReceiptSet> open = () =>
            {
                var f = new ReceiptSet();
                var tree = (Infragistics.Win.UltraWinTree.UltraTree)Get(f, "flexTreeView1");
                tree.ActiveNode = tree.Nodes[0].Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().First(n => n.Text == "调拨单");
                Call(f, "flexTreeView1_AfterSelect", null, null);
                return f;
            };
            ReceiptSet form = open();
            // Expected preview: the prefix DB, then six digits of year and month, then the serial
            // 0001.
            Assert.Equal("DB" + DateTime.Now.ToString("yyyyMM") + "0001", ((Control)Get(form, "TxtLook")).Text); // DB, year, month, serial
            Call(form, "BtnYearClick");
            // CheckSerialNumLast has a by-reference string parameter, and Invoke writes its result
            // back into this array, so the array is kept in a variable and read afterwards.
            var args = new object[] { null };
            Assert.False((bool)Call(form, "CheckSerialNumLast", args));
            Assert.Equal("调拨单编码流水号未位于最后! ", args[0]);

            // the month goes before the year
            form = open();
            // Row 2 of the layout grid is made active and BtnUpClick moves it up; the expected
            // text shows year and month trading places, yyyyMM becoming MMyyyy.
            var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)Get(form, "DgvReceipt");
            grid.ActiveRow = grid.Rows[2];
            Call(form, "BtnUpClick");
            string head = "DB" + DateTime.Now.ToString("MMyyyy");
            Assert.Equal(head + "0001", ((Control)Get(form, "TxtLook")).Text);
            // Saving stores the head without the serial as LastBillHead of the 调拨单 row in the
            // receipt-encoding table.
            Call(form, "BtnSave_Click", null, EventArgs.Empty);
            Assert.Equal(head, ReceiptEncodeDao.ReadReceiptEncodeTbl().Tables[0].Select("Identify = '调拨单'")[0]["LastBillHead"]);
        }

        [Fact]
        public void DeletionsAreLoggedAndTheLogQueryFindsThemByTypeAndCode()
        {
            AsAdmin();
            var log = new OperateLogInfo { UserID = 1, OperateType = OperateType.删除, TargetType = OperateTargetType.用户, TargetID = 3, TargetCode = "王新人", Description = "删除用户" };
            // The incomplete entry, which has no target id, code or description, makes
            // SaveOperateLog return -1000 instead of an id.
            Assert.Equal(-1000, SystemDao.SaveOperateLog(new OperateLogInfo { UserID = 1, OperateType = OperateType.增加, TargetType = OperateTargetType.用户 }));
            SystemDao.SaveOperateLog(log);

            DateTime today = DateTime.Today;
            // The window runs from today's midnight to tomorrow's, filtered by user 1, operation
            // type, target type and target code; the enums are passed as ints.
            List<OperateLogInfo> found = SystemDao.GetOperateLog(1, today, today.AddDays(1), (int)OperateType.删除, (int)OperateTargetType.用户, "王新人");
            Assert.Contains(found, l => l.Description == "删除用户");
            // The same filters with operation type 更改 find nothing, which shows the type filter is
            // applied.
            Assert.Empty(SystemDao.GetOperateLog(1, today, today.AddDays(1), (int)OperateType.更改, (int)OperateTargetType.用户, "王新人"));
        }

        [Fact]
        public void NoticeImageGoesToThePhotoServerComesBackAndTheNoticeIsEditedAndDeleted()
        {
            AsAdmin();
            // The bytes are arbitrary content; the test only checks that they come back byte for
            // byte.
            byte[] image = { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 4, 5 };
            // path and offset are passed by ref, and SaveImage2BigFile fills them; the notice must
            // keep both values to read the image later.
            string path = "";
            int offset = 0;
            Assert.Equal(NewsEditForm.ImageOperState.Successed, NewsEditForm.SaveImage2BigFile(ref path, "jpg", image, ref offset));

            var notice = new SystemAdviseInfo { Title = "到货通知", Content = "见图", Adviser = "admin", ImgRelativePath = path, Offset = offset };
            // SaveAdviseInfo returns the new ObjectID for a fresh notice and, as asserted below,
            // the same id when the notice already has one.
            notice.ObjectID = SystemDao.SaveAdviseInfo(notice);
            Assert.True(notice.ObjectID > 0);
            // Single throws if the saved notice is absent from the returned list or appears in it
            // twice.
            SystemAdviseInfo stored = SystemDao.GetAdviseInfos(10).Single(a => a.ObjectID == notice.ObjectID);
            byte[] back = null;
            // The image is read back through the stored path and offset, so a wrong offset would
            // fail the byte comparison.
            Assert.Equal(NewsEditForm.ReadImageState.Successed, new NewsEditForm().GetImageData(stored.ImgRelativePath, ref back, stored.Offset));
            Assert.Equal(image, back);

            stored.Title = "到货通知(改)";
            Assert.Equal(stored.ObjectID, SystemDao.SaveAdviseInfo(stored));
            Assert.Equal("到货通知(改)", SystemDao.GetAdviseInfos(10).Single(a => a.ObjectID == notice.ObjectID).Title);
            SystemDao.DelAdviseInfo(stored);
            Assert.DoesNotContain(SystemDao.GetAdviseInfos(10), a => a.ObjectID == notice.ObjectID);

            // a typed picture path that names no file is refused at 确定, and nothing is saved
            var form = new NewsEditForm();
            // Fills the form's fields from the notice before the picture path is typed in.
            Call(form, "SetSystemAdviseInfo", new SystemAdviseInfo { Title = "缺图", Content = "无", Adviser = "admin", AdviseTime = DateTime.Today });
            ((Control)Get(form, "tbFilePath")).Text = "/tmp/没有的图片.jpg";
            // SaleManageTests.Answering runs the commit handler and returns text that must include
            // the missing-image message.
            Assert.Contains("图片文件不存在", SaleManageTests.Answering(() => Call(form, "NewsEditForm_BtnCommitClick", null, EventArgs.Empty)));
            // The refused commit must not have stored a notice titled 缺图.
            Assert.DoesNotContain(SystemDao.GetAdviseInfos(10), a => a.Title == "缺图");
        }

        [Fact]
        public void PortArrivalTakesTheExpectedDatesButNoEndBeforeTheStart()
        {
            AsAdmin();
            // The start is three days ahead, so both candidate end dates fall after today.
            DateTime start = DateTime.Today.AddDays(3);
            // An end one day before the start gives Flag 0; an end two days after gives a positive
            // Flag, and the start is then stored for port 1.
            Assert.Equal(0, SystemDao.UpdatePortInfo_WillDeliveryDate(1, start, start.AddDays(-1)).Flag);
            Assert.True(SystemDao.UpdatePortInfo_WillDeliveryDate(1, start, start.AddDays(2)).Flag > 0);
            Assert.Equal((DateTime?)start, SystemDao.GetPortInfo(1).WillDeliveryStartDate);
        }

        [Fact]
        public void UnsentOrdersOfTheUserAreTheStartPagesWarning()
        {
            AsAdmin();
            bool have;
            // have is an out flag set alongside the list; for user 1 it must be true.
            List<NoSendOrderInfo> orders = SystemDao.GetNoSendOrderInfo(1, out have);
            Assert.True(have);
            // Three of the expected codes are built from the current year and month plus serials
            // 9001 to 9003, so they follow the clock; the other two are fixed.
            string month = "XS" + DateTime.Today.ToString("yyyyMM");
            // Both sides are sorted, so only the set of codes and their count matter, not the
            // order the DAO returns them in.
            Assert.Equal(new[] { "XS202612010001", "XS202612010002", month + "9001", month + "9002", month + "9003" }.OrderBy(c => c), orders.Select(o => o.OrderCode).OrderBy(c => c));
            // User 4 must get an empty list and a false flag; the || makes the assert fail if
            // either one is set.
            Assert.False(SystemDao.GetNoSendOrderInfo(4, out have).Any() || have); // 鸿运's user
        }

        [Fact]
        public void EachReportFindsTheSeededRows()
        {
            AsAdmin();
            // Each entry maps a report form's type name to its search handler and to the list
            // field that handler fills.
            var reports = new Dictionary<string, string[]>
            {
                { "Forms.ReportMessageResearchByTime", new[] { "btnFranchiserByTime_Click", "lstFranchiserByTime" } },
                { "Forms.ReportMessageResearchForAcc", new[] { "btnFranchiserForAcc_Click", "lstFranchiserForAcc" } },
                { "Forms.ReportDisplayDeductibleQuery", new[] { "flexButton1_Click", "lst" } },
                { "Forms.ReportDisplayExecQuery", new[] { "flexButton1_Click", "lst" } },
                { "Forms.ReportDisplayShopRegisterQuery", new[] { "flexButton1_Click", "lst" } },
            };
            foreach (var report in reports)
            {
                // The form is created by reflection from its type name, since the names are only
                // strings here.
                var form = (Form)Activator.CreateInstance(SystemInfoType(report.Key));
                Call(form, report.Value[0], null, EventArgs.Empty);
                // The report name is the failure message, so a failing run names the report that
                // came back empty.
                Assert.True(((IList)Get(form, report.Value[1])).Count > 0, report.Key);
            }
        }

        [Fact]
        public void MacBindingIsSavedButNotForATakenAddressOrAnUnknownAccount()
        {
            AsAdmin();
            Type dao = SystemInfoType("Dao.UserMacSetDAO");
            // UpdateLoginMacAddress answers with a one-cell table holding a status: 1 saved, 0
            // address already bound to another login, 2 unknown login, as the three asserts show.
            Func<string, string, int> update = (user, macs) => Convert.ToInt32(((DataTable)Call(dao, "UpdateLoginMacAddress", user, macs)).Rows[0][0]);
            Assert.Equal(1, update("clerk", "00:16:3E:CC:00:01"));
            // QueryUserOldMacAddress returns the stored address in its first cell.
            Assert.Equal("00:16:3E:CC:00:01", ((DataTable)Call(dao, "QueryUserOldMacAddress", "clerk")).Rows[0][0]);
            Assert.Equal(0, update("clerk", "00:16:3E:AA:BB:01")); // demo_user's
            Assert.Equal(2, update("nobody", "00:16:3E:CC:00:02"));
        }

        [Fact]
        public void ApplyingATakenLoginNameIsRefusedAndAFreeOneIsApplied()
        {
            AsAdmin();
            // The user is created without a login name; the form then applies for one against that
            // id.
            int id = UserInfoDAO.CreateNewUser(new UserInfo { Name = "钱申请", Sex = "男", CreateUserID = 1 });
            Func<string, string> apply = login =>
            {
                // A new form is built and shown for every attempt, so each try starts from the
                // same state.
                var form = new SystemInfo.Forms.ApplyUserForm(new SystemInfo.Model.CreateUser { ObjectID = id, Name = "钱申请", Birthday = new DateTime(1990, 1, 1) });
                form.Show();
                ((Control)Get(form, "TxtLoginName")).Text = login;
                return SaleManageTests.Answering(() => Call(form, "ApplyUserForm_BtnCommitClick", null, EventArgs.Empty));
            };
            Assert.Contains("未申请成功，请联系管理员！", apply("clerk"));
            // ifnull turns a NULL UserName into an empty string, so the refused attempt must leave
            // the name unset.
            Assert.Equal("", Db.Scalar("select ifnull(UserName, '') from UserInfo where ObjectID = @0", id));
            Assert.Contains("账号申请成功，请等待激活。", apply("qian"));
            Assert.Equal("qian", Db.Scalar("select UserName from UserInfo where ObjectID = @0", id));
        }

        [Fact]
        public void UnbindingAMacLeavesTheOtherBound()
        {
            AsAdmin();
            var form = new SystemInfo.Forms.UserMacSetForm();
            form.Show();
            ((Control)Get(form, "txt_LoginName")).Text = "clerk";
            // Two addresses are added to the form's list before the first confirm.
            foreach (string mac in new[] { "00:16:3E:CC:00:11", "00:16:3E:CC:00:12" })
            {
                ((Control)Get(form, "txt_NewMAC")).Text = mac;
                Call(form, "btn_addMac_Click", null, EventArgs.Empty);
            }
            // The first confirm saves both addresses; its message box is answered and the text
            // ignored.
            SaleManageTests.Answering(() => Call(form, "btn_Confirm_Click", null, EventArgs.Empty));
            // DataGridView.OnCellContentClick is protected, so it is invoked by reflection to
            // click column 2 of row 0, which in this form removes the first address.
            typeof(DataGridView).GetMethod("OnCellContentClick", Any).Invoke(Get(form, "dataGridView1"), new object[] { new DataGridViewCellEventArgs(2, 0) });
            Assert.Contains("修改成功！", SaleManageTests.Answering(() => Call(form, "btn_Confirm_Click", null, EventArgs.Empty)));
            // Only the second address remains in NewMac after the second confirm.
            Assert.Equal("00:16:3E:CC:00:12", Db.Scalar("select NewMac from UserInfo where UserName = 'clerk'"));
            form.Close();
        }

        [Fact]
        public void HiddenCountingBillsAreSavedAndTheFilterFollowsThem()
        {
            AsAdmin();
            Type dao = SystemInfoType("Dao.CountingBillDAO");
            // Date bounds go in as strings covering the last month up to tomorrow. The fourth
            // argument is the hidden filter: "-1" for all, "1" hidden only, "0" shown only, as the
            // asserts rely on.
            Func<string, IList> search = hidden => (IList)Call(dao, "Search", "", DateTime.Today.AddMonths(-1).ToString(), DateTime.Today.AddDays(1).ToString(), hidden, "", "", "");
            object[] bills = search("-1").Cast<object>().ToArray();
            object hide = Get(bills[0], "BillCode");
            // DeclaredOnly takes the ObjectID declared on the bill's own type, which avoids
            // AmbiguousMatchException if a base type declares one too.
            Func<object, object> id = b => b.GetType().GetProperty("ObjectID", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).GetValue(b);
            // The update string is id,flag pairs, each ended by a semicolon; e.g. "12,1;13,0;"
            // hides bill 12 and shows bill 13. The call returns a positive long on success.
            Assert.True((long)Call(dao, "UpdateCountingBill_IsConceal", id(bills[0]) + ",1;" + id(bills[1]) + ",0;") > 0);
            Assert.Contains(search("1").Cast<object>(), b => Get(b, "BillCode").Equals(hide));
            Assert.DoesNotContain(search("0").Cast<object>(), b => Get(b, "BillCode").Equals(hide));
            // Every bill is either hidden or shown, so the two filtered counts must add up to the
            // unfiltered one.
            Assert.Equal(search("-1").Count, search("0").Count + search("1").Count);
        }

        [Fact]
        public void DataRightsSavedInDataLimitFrmAreThePlainUsersDataRights()
        {
            AsAdmin();
            string fields = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GridFields");
            Directory.CreateDirectory(fields);
            // Every Grid*.xml layout is copied into the output GridFields folder before the form
            // is built.
            foreach (string file in Directory.GetFiles(Path.Combine(fields, "../../GridFields"), "Grid*.xml"))
                File.Copy(file, Path.Combine(fields, Path.GetFileName(file)), true);
            var form = new SystemInfo.Forms.DataLimitFrm();
            form.Show();
            // water looks the item up anew on each call rather than keeping a reference, then
            // takes the clerk's commodity SP0003.
            Func<CommodityInfo> water = () => ((Infragistics.Win.UltraWinListView.UltraListView)Get(form, "flexListViewEx1")).Items
                .Select(i => (UserInfo)i.Tag).Single(u => u.UserName == "clerk").CommodityList.Single(c => c.CommodityCode == "SP0003");
            // Logs in as clerk, loads that user's data rights and returns only the ids of
            // commodity rights.
            Func<List<long>> clerksGoods = () =>
            {
                UserInfo clerk = UserInfoDAO.CheckUserGetServerIP("clerk", "clerk", "", "");
                UserInfoDAO.GetDataPopedomList(clerk);
                return clerk.User_Re_DataAuthorityList.Where(p => p.PopedomType == AuthorityType.商品).Select(p => p.ID).ToList();
            };
            // Clicks the 保  存 tool, spaces included in the key; the timer polls every 100 ms for a
            // modal form and closes the first it finds, so the confirmation box does not block the
            // handler.
            Action save = () =>
            {
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (box != null) { timer.Stop(); box.Close(); }
                };
                timer.Start();
                Call(form, "flexToolbarsManager1_ToolClick", null, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(new Infragistics.Win.UltraWinToolbars.ButtonTool("保  存")));
            };

            water().Check = true;
            save();
            // Ticking one commodity and saving must leave exactly that commodity's id among the
            // clerk's rights.
            Assert.Equal(new[] { water().ObjectID }, clerksGoods());
            water().Check = false; // the list after the save, with the right just granted
            save();
            Assert.Empty(clerksGoods());

            // 全选 on the warehouse tab ticks every warehouse of the chosen user, in the list that
            // copying rights takes as well.
            var users = (Infragistics.Win.UltraWinListView.UltraListView)Get(form, "flexListViewEx1");
            // The clerk becomes the only selected user before 全选 is clicked.
            users.SelectedItems.Clear();
            users.SelectedItems.Add(users.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Single(i => ((UserInfo)i.Tag).UserName == "clerk"));
            // OnClick is protected on the control, so it is called by reflection to raise its
            // Click.
            Call(Get(form, "FCBWareHouse"), "OnClick", EventArgs.Empty);
            Assert.All(((UserInfo)users.SelectedItems[0].Tag).WareHouseList, w => Assert.True(w.Check));
            // userCache must carry the same ticks, so both the list item and the cached user are
            // checked.
            Assert.All(((UserInfo)Get(form, "userCache")).WareHouseList, w => Assert.True(w.Check));
            form.Close();
        }

        [Fact]
        public void SettingsDictionaryEntriesAndControlRulesAreStored()
        {
            AsAdmin();
            // GetSystemParm is reached through Call on the type; the first entry is changed and
            // read back.
            var parm = ((List<SystemParmInfo>)Call(typeof(SystemInfo.Dao.SystemParm), "GetSystemParm"))[0];
            parm.InstallValue = "7";
            SystemInfo.Dao.SystemParm.SystemParmEdit(parm);
            Assert.Equal("7", ((List<SystemParmInfo>)Call(typeof(SystemInfo.Dao.SystemParm), "GetSystemParm"))[0].InstallValue);

            // AddDataDictionaryDetail returns the new row id, which deletion takes as a string.
            long id = SystemInfo.Dao.DataDictionaryDao.AddDataDictionaryDetail(new DataDictionaryDetail { ID = 5, DisplayName = "冷链车", Description = "测试" });
            Assert.Contains(SystemInfo.Dao.DataDictionaryDao.ReadDataDictionaryDetail().Tables[0].Select(), r => r["DisplayName"].Equals("冷链车"));
            SystemInfo.Dao.DataDictionaryDao.DelDataDictionaryDetail(id.ToString());
            Assert.DoesNotContain(SystemInfo.Dao.DataDictionaryDao.ReadDataDictionaryDetail().Tables[0].Select(), r => r["DisplayName"].Equals("冷链车"));

            Type rules = SystemInfoType("Dao.TimeAndMessageSetParm");
            object rule = ((IList)Call(rules, "GetTimeAndMessageSetParm"))[0];
            // The rule's type is only known through reflection here, so ControlParam2 is set by
            // reflection too.
            rule.GetType().GetProperty("ControlParam2").SetValue(rule, "请及时发货");
            Call(rules, "TimeAndMessageSetParmEdit", rule);
            Assert.Equal("请及时发货", Get(((IList)Call(rules, "GetTimeAndMessageSetParm"))[0], "ControlParam2"));
        }

        /// <summary>
        /// Copies the named layouts from the GridFields folder two levels above the output
        /// directory into the output's GridFields, overwriting earlier copies.
        /// </summary>
        internal static void CopyGridFields(params string[] files)
        {
            string fields = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GridFields");
            Directory.CreateDirectory(fields);
            foreach (string file in files) File.Copy(Path.Combine(fields, "../../GridFields", file), Path.Combine(fields, file), true);
        }

        [Fact]
        public void RoleManagementGivesTheRoleOneRightOfEachModuleAndItsUserSeesJustThoseEntriesAtTheNextLogin()
        {
            AsAdmin();
            CopyGridFields("ModuleAuth.xml", "RoleAuth.xml");
            var form = new SystemInfo.Forms.RoleManageFrm();
            form.Show();
            var roles = (Infragistics.Win.UltraWinListView.UltraListView)Get(form, "flexListViewEx1");
            roles.SelectedItems.Add(roles.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Single(i => ((RoleInfo)i.Tag).RoleName == "业务员"), true);
            var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)Get(form, "grid");
            // module row, right, the module's menu, the one entry the right gives
            string[][] rights = {
                new[] { "基础信息模块", "商品品项查看", "基础信息(&B)", "BaseInfo.Forms.FrmGoods" },
                new[] { "库存管理模块", "库房报损查看", "库存管理(&S)", "StorageManage.Forms.StockLoseForm" },
                new[] { "销售管理模块", "销售退货查看", "销售管理(&X)", "SaleManage.Forms.SellReturnForm" },
                new[] { "报表管理模块", "销售月报查询", "报表管理(&R)", "Report.Forms.SaleMonthReport" } };
            // the scroll bar's thumb dragged to the end shows the last module's last right
            var bar = grid.Controls.OfType<VScrollBar>().Single();
            // Maximum − LargeChange + 1 is the largest value a drag can reach; e.g. Maximum 100
            // and LargeChange 10 give 91.
            bar.Value = bar.Maximum - bar.LargeChange + 1;
            // DoEvents lets the grid handle the scroll and lay out again before any positions are
            // measured.
            Application.DoEvents();
            // Among the grid's nested controls, the DataGridView that holds 销售月报查询 is the one that
            // must be on screen.
            var lastView = SaleManageTests.All(grid).OfType<DataGridView>().Single(v => v.Rows.Cast<DataGridViewRow>().Any(r => ((MenuPopedomInfo)r.DataBoundItem).MenuName == "销售月报查询"));
            var lastRow = lastView.Rows.Cast<DataGridViewRow>().Single(r => ((MenuPopedomInfo)r.DataBoundItem).MenuName == "销售月报查询");
            // Both rectangles are in screen coordinates; GetRowDisplayRectangle gives an empty
            // rectangle for a row that is not displayed, hence the height check.
            Rectangle shown = grid.RectangleToScreen(grid.ClientRectangle), last = lastView.RectangleToScreen(lastView.GetRowDisplayRectangle(lastRow.Index, false));
            Assert.True(lastView.Visible && last.Height > 0 && last.Top >= shown.Top && last.Bottom <= shown.Bottom, last + " outside " + shown);
            foreach (string[] right in rights)
            {
                // Each module row must already be expanded, so that its child band's rows can be
                // reached.
                var module = grid.Rows.Single(r => ((MenuPopedomInfo)r.ListObject).MenuName == right[0]);
                Assert.True(module.Expanded);
                var check = module.ChildBands[0].Rows.Single(r => ((MenuPopedomInfo)r.ListObject).MenuName == right[1]).Cells["Check"];
                check.Value = true;
                // grid_CellChange is called by hand with the changed cell, so the form records the
                // tick.
                Call(form, "grid_CellChange", grid, new Infragistics.Win.UltraWinGrid.CellEventArgs(check));
            }
            SaleManageTests.Answering(() => Call(form, "flexToolbarsManager1_ToolClick", null, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(new Infragistics.Win.UltraWinToolbars.ButtonTool("Save"))));
            form.Close();

            // The clerk's login becomes the current user, and the modules below build their menus
            // from it.
            AuthHelper.currentUser = UserInfoDAO.CheckUserGetServerIP("clerk", "clerk", "", "");
            // modules is in the same order as rights, so index i pairs each module with its
            // expected menu and entry.
            CommonInterface.CPlugIn[] modules = { new BaseInfo.BaseInfoModule(), new StorageManage.StorageManageModule(), new SaleManage.SaleManageModule(), new Report.ReportModule() };
            for (int i = 0; i < rights.Length; i++)
                Assert.Equal(new[] { rights[i][3] }, PurchaseReportTests.Menu(modules[i], rights[i][2], new CrmClientTests.Context()));
        }

        [Fact]
        public void DataDictionaryEntryEditedAndOneTypedIntoTheNewLineRowAreSaved()
        {
            AsAdmin();
            CopyGridFields("Diction.xml");
            // Reads the type-1 rows afresh on each call.
            Func<DataRow[]> weights = () => SystemInfo.Dao.DataDictionaryDao.ReadDataDictionaryDetail().Tables[0].Select("ID = 1"); // 重量单位
            int count = weights().Length;
            var form = new SystemInfo.Dictionary();
            form.Show();
            // The UltraGrid named DgvDictionary holds a single DataGridView child, which takes the
            // edits.
            var view = ((Control)Get(form, "DgvDictionary")).Controls.OfType<DataGridView>().Single();
            // Makes the cell current, pumps messages so the change settles, then edits through the
            // editing control; EndEdit commits the text to the row.
            Action<DataGridViewCell, string> type = (cell, text) =>
            {
                view.CurrentCell = cell;
                Application.DoEvents();
                view.BeginEdit(true);
                view.EditingControl.Text = text;
                view.EndEdit();
            };
            type(view.Rows[0].Cells["Description"], "克");
            // Typing into the row at NewRowIndex makes the grid add a row to its data.
            type(view.Rows[view.NewRowIndex].Cells["DisplayName"], "吨");
            Call(form, "BtnSave_Click", null, EventArgs.Empty);

            // One row more, the typed 吨, while the edited row keeps its name g and gains the
            // description 克.
            Assert.Equal(count + 1, weights().Length);
            Assert.Contains(weights(), r => r["DisplayName"].Equals("吨"));
            Assert.Contains(weights(), r => r["DisplayName"].Equals("g") && r["Description"].Equals("克"));
        }

        [Fact]
        public void DictionaryRowKeptAtTheDeletePromptStaysAndADeletedRowTakesNotItsNamesakeAlong()
        {
            AsAdmin();
            CopyGridFields("Diction.xml");
            Func<DataRow[]> weights = () => SystemInfo.Dao.DataDictionaryDao.ReadDataDictionaryDetail().Tables[0].Select("ID = 1"); // 重量单位
            // Two identical 担 entries are seeded; deleting one must not remove the other.
            for (int i = 0; i < 2; i++)
                SystemInfo.Dao.DataDictionaryDao.AddDataDictionaryDetail(new DataDictionaryDetail { ID = 1, DisplayName = "担" });
            // The finally block removes any 担 rows left over, so a failing run leaves no seed rows
            // behind.
            try
            {
                var form = new SystemInfo.Dictionary();
                form.Show();
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)Get(form, "DgvDictionary");
                // Selects the first row with the name, then arms a timer that sets the given
                // answer on the confirmation box once it appears; setting DialogResult on a modal
                // form closes it.
                Action<string, DialogResult> delete = (name, answer) =>
                {
                    grid.Selected.Rows.Clear();
                    grid.Rows.First(r => r.GetCellValue("DisplayName").Equals(name)).Selected = true;
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                        if (box != null) { timer.Stop(); box.DialogResult = answer; }
                    };
                    timer.Start();
                    ((ToolStripMenuItem)Get(form, "miDel")).PerformClick(); // the grid's 删除 menu
                    // Disposing stops the timer even when no box appeared, so it cannot answer a
                    // later prompt.
                    timer.Dispose();
                };
                // Answering No keeps g; answering Yes removes the selected 担 row.
                delete("g", DialogResult.No);
                delete("担", DialogResult.Yes);
                Call(form, "BtnSave_Click", null, EventArgs.Empty);

                Assert.Contains(weights(), r => r["DisplayName"].Equals("g"));
                // Exactly one 担 remains, so the deletion took only the selected row and not its
                // namesake.
                Assert.Single(weights(), r => r["DisplayName"].Equals("担"));
            }
            finally
            {
                Db.Exec("delete from DataDictionaryDetail where ID = 1 and DisplayName = '担'");
            }
        }
    }
}

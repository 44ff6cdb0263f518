/*
 * Drives the login form and the menu helper by reflection, the way the UI would, against the test
 * database. Login fills the form's private text boxes and calls its confirm handler directly. Each
 * test then reads the outcome from DialogResult, the error label and AuthHelper.currentUser, the
 * static current user that a successful login sets. Context stands in for the main window: it
 * records the form a menu opens instead of showing it, and the purchase and report tests reuse it.
 * The tests share AuthHelper.currentUser, so each one logs in or sets that user before it asserts.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using CommonInterface;
using CommonUI.Authorization;
using CommonUI.Helper;
using CommonUI.Model;
using CrmClient;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Tests
{
    public class CrmClientTests
    {
        /// <summary>
        /// Reads a non-public field declared on the object's own runtime type. Private fields of
        /// base classes are not found this way, which is why PurchaseReportTests.Get walks up the
        /// base types instead.
        /// </summary>
        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Builds a login form that is never shown, then runs its confirm handler on the test
        /// thread. The port falls back to 33306 when DB_PORT is unset, the same default Db uses.
        /// The form is returned undisposed so its DialogResult and labels can be inspected.
        /// </summary>
        static FrmLogin Login(string user, string password, string superPassword = "")
        {
            var login = new FrmLogin();
            Field<Control>(login, "textDbUrl").Text = "127.0.0.1:" + (Environment.GetEnvironmentVariable("DB_PORT") ?? "33306");
            Field<Control>(login, "cbUserName").Text = user;
            Field<Control>(login, "textPassword").Text = password;
            Field<Control>(login, "TxtPassWordSuper").Text = superPassword;
            // The sender is null and the handler runs synchronously, so any modal box it raises
            // blocks here. The update test handles this by wrapping the call in
            // SaleManageTests.Answering.
            typeof(FrmLogin).GetMethod("btnConfirm_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(login, new object[] { null, EventArgs.Empty });
            return login;
        }

        [Fact]
        public void LoginWithTheRightPasswordSetsTheCurrentUserAndTheWrongOneIsRefused()
        {
            FrmLogin refused = Login("admin", "wrong");
            // A wrong password must leave DialogResult short of Yes and put the error text on
            // labelErr.
            Assert.NotEqual(DialogResult.Yes, refused.DialogResult);
            Assert.Equal("用户名或密码错误！", Field<Control>(refused, "labelErr").Text);

            FrmLogin login = Login("admin", "admin");
            Assert.Equal(DialogResult.Yes, login.DialogResult);
            Assert.Equal("admin", AuthHelper.currentUser.UserName);
            // Only the host part before ':' is compared, so the assertion holds whatever DB_PORT
            // is.
            Assert.Equal("127.0.0.1", AuthHelper.currentUser.Franchiser.IP.Split(':')[0]);
            Assert.Equal(0, AuthHelper.currentUser.IsSuperAdmin);

            // With the right user and password, a wrong super password still refuses the login.
            // The next call uses "super", and its result is checked only through
            // AuthHelper.currentUser.IsSuperAdmin becoming 1.
            Assert.NotEqual(DialogResult.Yes, Login("admin", "admin", "wrong").DialogResult);
            Login("admin", "admin", "super");
            Assert.Equal(1, AuthHelper.currentUser.IsSuperAdmin);
        }

        [Fact]
        public void ANewerVersionWithNoUpdaterBesideTheClientEnablesTheLoginAgainWithAMessage()
        {
            string updater = System.IO.Path.Combine(Application.StartupPath, "WebUpdateClient.exe");
            // The assertion message is the updater's path, so a failure shows where the file was
            // found.
            Assert.False(System.IO.File.Exists(updater), updater);
            Db.Connect();
            FlexGUI.FlexGUIGlobal.Instance.CurrentVersion = "1.0.0.0";
            Db.Exec("update Franchiser set Version = '1.0.0.1', Prerequisite = 1");
            try
            {
                FrmLogin login = null;
                SaleManageTests.Answering(() => login = Login("admin", "admin")); // 当前程序有更新版本 ... 确定
                Assert.True(login.Enabled);
                Assert.Equal("未找到升级程序，请联系管理员!", Field<Control>(login, "labelErr").Text);
            }
            finally
            {
                // Runs even when an assertion fails, clearing Version and Prerequisite on every
                // Franchiser row so later logins see no pending update.
                Db.Exec("update Franchiser set Version = '', Prerequisite = 0");
            }
        }

        /// <summary>
        /// FunctionKey is the value the menu test grants as a MenuPopedomInfo GUID before the entry
        /// for this form can be registered.
        /// </summary>
        [Auth(FunctionKey = "MENU-FORM")]
        public class MenuForm : Form { }

        /// <summary>
        /// Both show methods only store the form in Shown. Main is null, and the user properties
        /// read AuthHelper.currentUser on each call, giving "" and 0 when nobody is logged in.
        /// </summary>
        internal class Context : IPlugInContext
        {
            public Form Shown;
            public void ShowMdiWindow(Form form) { Shown = form; }
            public void ShowMdiWindowEx(Form form) { Shown = form; }
            public Form Main { get { return null; } }
            public string CurrentUserName { get { return AuthHelper.currentUser == null ? "" : AuthHelper.currentUser.Name; } }
            public long CurrentUserID { get { return AuthHelper.currentUser == null ? 0 : AuthHelper.currentUser.ObjectID; } }
            public IUserInfo CurrentUser { get { return AuthHelper.currentUser; } }
            public bool IsMacRight { get { return true; } }
            public string StyleFile { get; set; }
        }

        [Fact]
        public void PluginMenuEntryIsRegisteredOnlyWithTheRightAndOpensItsForm()
        {
            var manager = new FlexToolbarsManager();
            manager.Toolbars.Add(new UltraToolbar("MenuBar") { IsMainMenuBar = true });
            var context = new Context();

            // A fresh UserInfo holds no menu rights, so registration returns null and leaves the
            // popup without tools.
            AuthHelper.currentUser = new UserInfo();
            PopupMenuTool popup = MenuHelper.RegisterMainMenu(manager, "测试(&T)");
            Assert.Null(MenuHelper.RegisterChildMenu<MenuForm>(context, manager, popup, "测试窗体", false, true, null));
            Assert.Equal(0, popup.Tools.Count);

            AuthHelper.currentUser.MenuPopedomList.Add(new MenuPopedomInfo { GUID = "MENU-FORM" });
            ToolBase tool = MenuHelper.RegisterChildMenu<MenuForm>(context, manager, popup, "测试窗体", false, true, null);
            // The count is read through the manager's MenuBar by popup.Key, so it also checks that
            // RegisterMainMenu attached the popup there.
            Assert.Equal(1, ((PopupMenuTool)manager.Toolbars["MenuBar"].Tools[popup.Key]).Tools.Count);

            // AllAuthMenuFuc maps a tool key to its click action. Running that action leaves a new
            // MenuForm in context.Shown.
            MenuHelper.AllAuthMenuFuc[tool.Key](null, null);
            Assert.IsType<MenuForm>(context.Shown);
            Assert.Equal(1L, FlexGUI.Common.SysConvert.TryToInt64(MenuHelper.AllAuthMenu[tool.Key].Tag));
        }
    }
}

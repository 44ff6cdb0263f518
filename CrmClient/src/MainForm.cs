/*
 * Acts as the main MDI window, built on the toolbar and status bar from InitializeComponent. The
 * constructor hands the status panels to StatusBarService and shows or hides menu items by the
 * current user's rights. OnLoad then adds plug-in menus from configuration, opens the start page,
 * records the login and starts two timers. getDataTimer only refreshes the _info list.
 * fiveIntervalshowtimer and BalloonForm take turns: InitShowMsg shows a balloon and stops that
 * timer, and the balloon's callbacks turn it back on. Every menu click goes through one ToolClick
 * handler keyed by tool key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CommonInterface;
using CommonLibrary;
using CommonLibrary.Log;
using FlexGUI;
using FlexGUI.Controls;
using FlexGUI.Helper;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using CrmClient.Classes;
using CommonUI.Authorization;
using CommonUI.DAO;
using CommonUI.Common;
using CommonUI.Helper;
using System.Configuration;
using System.IO;
using System.Reflection;
using FlexGUI.Service;

namespace CrmClient
{
    public partial class MainForm : FlexForm, IPlugInContext
    {
        /// <summary>
        /// Holds the most recent result of GetPortInfos_Msg and is replaced whole on each fetch. It
        /// stays null until the first fetch. InitShowMsg reads only its first entry and its count.
        /// </summary>
        List<CommonUI.Model.PortInfo> _info = null;
        /// <summary>
        /// Holds the most recently created balloon and is overwritten each time InitShowMsg shows
        /// one.
        /// </summary>
        BalloonForm msgForm = null;
        public MainForm()
        {
            InitializeComponent();
            BillShowHelper.context = this;
            desktopAlertService.SysMainForm = this;
            // These keys must match the Key values given to the panels in InitializeComponent
            // ("labInfo", "CurrentUserName", "progressBar", "ActivityIndicatorBar").
            StatusBarService.StatusInfoLable = this.flexStatusBar1.Panels["labInfo"];
            StatusBarService.StatusLabelUser = this.flexStatusBar1.Panels["CurrentUserName"];
            StatusBarService.StatusProcessBar = this.flexStatusBar1.Panels["progressBar"];
            StatusBarService.ActivityIndicatorBar = this.flexStatusBar1.Panels["ActivityIndicatorBar"];
            // The ActivityIndicatorBar panel is a control-container panel that starts hidden. The
            // marquee indicator placed in it here is what appears once the panel is made visible.
            this.flexStatusBar1.Panels["ActivityIndicatorBar"].Control = new Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator()
                {
                    Height = 14,
                    ViewStyle = Infragistics.Win.UltraActivityIndicator.ActivityIndicatorViewStyle.Marquee,
                    MarqueeAnimationStyle = Infragistics.Win.UltraActivityIndicator.MarqueeAnimationStyle.LeftToRight,
                    AnimationSpeed = 20,
                    MarqueeMarkerWidth = 50,
                    BorderStyle = UIElementBorderStyle.None
                };

            // The admin-password item is shown only when IsSuperAdmin equals 1, and any other
            // value hides it.
            if (AuthHelper.currentUser.IsSuperAdmin == 1)
            {
                this.flexToolbarsManager1.Tools["SuperAdminPassword"].SharedProps.Visible = true;
            }
            else
            {
                this.flexToolbarsManager1.Tools["SuperAdminPassword"].SharedProps.Visible = false;
            }

            // The own-password item is hidden only when the user lacks the MAC right and
            // IsSuperAdmin is 0. For example, a user without the MAC right but with IsSuperAdmin 1
            // still sees it. The key "修改密码" must match both the designer's tool key and the
            // ToolClick case.
            if (!IsMacRight && AuthHelper.currentUser.IsSuperAdmin == 0)
            {
                this.flexToolbarsManager1.Tools["修改密码"].SharedProps.Visible = false;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);          
            // The user panel text has the form "name[franchiser]", so user A of franchiser B shows
            // "A[B]".
            StatusBarService.SetCurrentUser(string.Format("{0}[{1}]", CurrentUserName, AuthHelper.currentUser.Franchiser.FranchiserName));
            LoadAllPlugIn();

            //打开启动页面
            var startPage = AddinFactory.TryCreateAddin<Form>("StartPage");
            // The start page is created by name, and its LastLoginDate is set by reflection. That
            // property must exist on the form's type, because GetProperty returns null for a
            // missing name and SetValue on null throws.
            startPage.GetType().GetProperty("LastLoginDate").SetValue(startPage, CApplication.userOption.LastLoginDateTime, null);
            ShowMdiWindow(startPage);

            //放在显示启动页面之后，以便记录下更新上次登录时间前的上次的登录时间
            CApplication.userOption.LastLoginDateTime = SystemDao.GetSystemDateTime();
            
            try
            {
                string IP = "";
                string hostName = "";
                hostName = System.Net.Dns.GetHostName();
                Version ver = Environment.OSVersion.Version;
                // Versions 5.1/5.2 and 6.1 keep their own address choice. Every other version uses
                // the first IPv4 host address, or the first address if there is no IPv4 one.
                if (ver.Major == 5 && (ver.Minor == 1 || ver.Minor == 2))//XP 2003
                {
                    System.Net.IPHostEntry address = System.Net.Dns.GetHostEntry(hostName);
                    IP = address.AddressList[0].ToString();
                }
                else if (ver.Major == 6 && ver.Minor == 1)//win7
                {
                    System.Net.IPHostEntry address = System.Net.Dns.GetHostEntry(hostName);
                    // With two or more addresses the second one is used, so a list [A, B] gives B.
                    // With a single address the first one is used.
                    IP = address.AddressList.Length > 1 ? address.AddressList[1].ToString() : address.AddressList[0].ToString();
                }
                else
                {
                    System.Net.IPHostEntry address = System.Net.Dns.GetHostEntry(hostName);
                    foreach (System.Net.IPAddress a in address.AddressList)
                    {
                        // The first IPv4 entry wins, so a list [IPv6 X, IPv4 Y, IPv4 Z] gives Y.
                        if (a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            IP = a.ToString();
                            break;
                        }
                    }
                    // An empty address list leaves IP as "", and that empty value is what gets
                    // recorded.
                    if (IP == "" && address.AddressList.Length > 0)
                        IP = address.AddressList[0].ToString();
                }
                // This login time comes from the local clock in the current culture's default
                // format. LastLoginDateTime above comes from SystemDao.GetSystemDateTime instead.
                string nowTime = DateTime.Now.ToString();
                string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                SystemDao.LoginRecord(nowTime, IP, hostName, AuthHelper.currentUser.Name, AuthHelper.currentUser.ObjectID, version);
            }
            catch
            {
                throw;
            }
            // Calling the tick handler directly fills _info before InitShowMsg runs. A balloon can
            // then appear at load instead of waiting for the first 60-second tick.
            getDataTimer_Tick(null, null);
            getDataTimer.Enabled = true;
            fiveIntervalshowtimer.Enabled = true;
            InitShowMsg();

        }

        /// <summary>
        /// The base handler runs first, then a message numbered 3333 exits the application. All
        /// other messages pass through unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case 3333:
                    Application.Exit();
                    break;
                default:
                    break;
            }
        }

        //判断登录了系统之后，加载客户端插件
        public void LoadAllPlugIn()
        {
            // Each "PluginSection" entry names an assembly file in the Plugin folder beside the
            // executable and a type inside it. Any failure while loading one entry is logged at
            // debug level and the loop moves on, so a bad entry only loses its own menus.
            PluginConfigurationSection pluginconfig = (PluginConfigurationSection)ConfigurationManager.GetSection("PluginSection");
            string spath = Directory.GetParent(Application.ExecutablePath.ToString()).ToString() + "\\Plugin";
            for (int i = 0; i < pluginconfig.PluginCollection.Count; i++)
            {
                PluginConfigurationElement p = pluginconfig.PluginCollection[i];
                try
                {
                    Assembly asm = Assembly.LoadFrom(spath + "\\" + p.Assembly);
                    // Passing true makes a missing type throw here, sending that entry to the
                    // catch block.
                    Type mytype = asm.GetType(p.Type, true);
                    CPlugIn plugin = (CommonInterface.CPlugIn)Activator.CreateInstance(mytype);
                    // Each plug-in receives this form as its IPlugInContext before it registers
                    // its menus in flexToolbarsManager1.
                    plugin.Initial(this);
                    plugin.RegisterMenu(flexToolbarsManager1);
                    LogHandler.LogDebug("已读取了" + p.ID + " 模块的配置");
                }
                catch (Exception e1)
                {
                    LogHandler.LogDebug(e1.Message);
                }
            }

            // This runs after all plug-ins have loaded, so only top-level popup menus still empty
            // at that point are hidden.
            foreach (ToolBase tool in flexToolbarsManager1.Toolbars["MenuBar"].Tools)
            {
                if (tool is PopupMenuTool)
                    if ((tool as PopupMenuTool).Tools.Count == 0)
                        tool.SharedProps.Visible = false;
            }
            #region 窗口和帮助
            //添加窗口菜单
            string winkey = Guid.NewGuid().ToString();
            // Two objects share one key. The one added to the manager's Tools carries the caption
            // and child tools, and the one added to MenuBar is its instance on the bar. GUID keys
            // cannot collide with keys used by plug-ins.
            PopupMenuTool winpopmenu = new PopupMenuTool(winkey);
            PopupMenuTool winpopmenu2 = new PopupMenuTool(winkey);
            winpopmenu2.SharedProps.Caption = "窗口(&W)";
            flexToolbarsManager1.Tools.Add(winpopmenu2);

            flexToolbarsManager1.Toolbars["MenuBar"].Tools.Add(winpopmenu);

            string listkey = Guid.NewGuid().ToString();
            MdiWindowListTool mdiWindowListTool1 = new MdiWindowListTool(listkey);
            MdiWindowListTool mdiWindowListTool2 = new MdiWindowListTool(listkey);
            mdiWindowListTool2.SharedProps.Caption = "窗口";
            flexToolbarsManager1.Tools.Add(mdiWindowListTool2);

            winpopmenu2.Tools.Add(mdiWindowListTool1);

            //添加帮助菜单
            PopupMenuTool helpPopupMenu = new PopupMenuTool("Help");
            helpPopupMenu.SharedProps.Caption = "帮助(&H)";
            flexToolbarsManager1.Tools.Add(helpPopupMenu);
            flexToolbarsManager1.Toolbars["MenuBar"].Tools.Add(helpPopupMenu);

            ButtonTool btnImportMacAddr = new ButtonTool("ImportMacAddr");
            try
            {
                // The image path is relative to the current working directory, not the
                // executable's folder. Any load failure is swallowed, and the button then has no
                // image.
                System.Drawing.Bitmap mybmp = new Bitmap(Environment.CurrentDirectory + "\\Resources\\import.png");
                btnImportMacAddr.CustomizedImage = mybmp;
            }
            catch
            {
            }
            // ToolClick matches the key "ImportMacAddr" to open ImportMacFrm.
            btnImportMacAddr.SharedProps.Caption = "导出本机Mac地址";
            flexToolbarsManager1.Tools.Add(btnImportMacAddr);
            helpPopupMenu.Tools.Add(btnImportMacAddr);

            #endregion

            // This copies each remembered usage count onto the Tag of the matching authorised
            // menu. History IDs that are not in AllAuthMenu are skipped.
            foreach (FuntionHistory menu in CApplication.userOption.FuntionHistorys)
            {
                if (MenuHelper.AllAuthMenu.ContainsKey(menu.FuctionID))
                    MenuHelper.AllAuthMenu[menu.FuctionID].Tag = menu.Times;
            }
        }

        /// <summary>
        /// Desktop主Form
        /// </summary>
        public Form Main
        {
            get { return this; }
        }

        /// <summary>
        /// 打开新窗口
        /// </summary>
        /// <param name="form">要打开的窗体</param>
        public void ShowMdiWindow(Form form)
        {
            // Only one child per form type is allowed. If a child of the same runtime type is
            // already open, it is brought forward and the passed form is never shown.
            foreach (Form openForm in this.MdiChildren)
            {
                if (openForm.GetType() == form.GetType())
                {
                    openForm.BringToFront();
                    openForm.Focus();
                    return;
                }
            }
            // The form is made borderless and set to Normal state before it is parented and shown.
            // Dock is set to Fill after Show.
            form.FormBorderStyle = FormBorderStyle.None;
            form.ShowInTaskbar = false;
            form.WindowState = FormWindowState.Normal;
            form.MdiParent = this;
            form.Show();
            form.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 打开新窗口(允许有多个登录窗，比如语言选择)
        /// </summary>
        /// <param name="form">要打开的窗体</param>
        public void ShowMdiWindowEx(Form form)
        {
            // This does the same as ShowMdiWindow but skips the type check, so several forms of
            // one type can be open at once.
            form.FormBorderStyle = FormBorderStyle.None;
            form.ShowInTaskbar = false;
            form.WindowState = FormWindowState.Normal;
            form.MdiParent = this;
            form.Show();
            form.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 当前用户登录名
        /// </summary>
        public string CurrentUserName
        { get { return CurrentUser != null ? CurrentUser.Name : "未登录用户"; } }

        /// <summary>
        /// 当前用户编号
        /// </summary>
        public long CurrentUserID
        { get { return CurrentUser != null ? CurrentUser.ObjectID : -1; } }

        /// <summary>
        /// 当前用户
        /// </summary>
        public IUserInfo CurrentUser
        { get { return AuthHelper.currentUser; } }

        /// <summary>
        /// 查看是否有Mac地址权限
        /// </summary>
        public bool IsMacRight
        {
            // This reads AuthHelper each time it is called, so it reflects the current value
            // rather than a copy taken at startup.
            get { return AuthHelper.isMacRight; }
        }

        /// <summary>
        /// Only tabs whose form type name contains "DesignerForm" are changed. The title becomes
        /// the prefix plus the text after the last backslash, with ".frx" removed. For example,
        /// "C:\t\Bill.frx" becomes "打印模板设计 - Bill". The chained assignment sets text before
        /// Form.Text changes. The TextChanged handler then puts that fixed title back after any
        /// later change.
        /// </summary>
        private void flexTabbedMdiManager1_InitializeTab(object sender, MdiTabEventArgs e)
        {
            string text = "";
            if (e.Tab.Form.GetType().Name.Contains("DesignerForm"))
            {
                e.Tab.Form.TextChanged += delegate(object s, EventArgs ev) { e.Tab.Form.Text = text; };
                e.Tab.Form.Text = text = "打印模板设计 - " + e.Tab.Form.Text.Substring(e.Tab.Form.Text.LastIndexOf('\\') + 1).Replace(".frx", "");
            }
        }

        /// <summary>
        /// Keys without a case here do nothing. The Chinese keys must match the ButtonTool keys
        /// created in InitializeComponent.
        /// </summary>
        void flexToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                // If the user answers anything but Yes, the method returns at once. On Yes, all
                // MDI children are closed before the application restarts.
                case "ChangeUser":
                    if (MessageService.ShowWarning("确定要关闭程序重新登录？") == DialogResult.Yes)
                    {
                        foreach (Form form in this.MdiChildren)
                            form.Close();
                        Application.Restart();
                    }
                    else
                        return;
                    break;
                case "Exit":
                    this.Close();
                    break;
                // WebUpdateClient.exe is started from the startup folder with UpgradeWebURL as its
                // argument, but only if the file exists.
                case "CheckUpdate":
                    try
                    {
                        string cmdurl = Application.StartupPath + "\\WebUpdateClient.exe";
                        if (File.Exists(cmdurl))
                        {
                            System.Diagnostics.Process.Start(cmdurl, FlexGUIGlobal.Instance.UpgradeWebURL);
                        }
                    }
                    catch
                    {
                        throw;
                    }
                    break;
                case "About":
                    new AboutBox1().ShowDialog();
                    break;
                // Both test entries run a stored procedure through ExecuteScalar and discard the
                // result. The designer registers them in flexToolbarsManager1 but places them on
                // no menu.
                case "同步测试":
                    StringBuilder synstr = new StringBuilder();
                    synstr.AppendFormat("exec CRM_SellOrder_SYN_test;");
                    DBLibrary.DatabaseHelper.ExecuteScalar(synstr.ToString());
                    break;
                case "反同步测试":
                    StringBuilder synstrAnti = new StringBuilder();
                    synstrAnti.AppendFormat("exec P_Job_OrderDeliver;");
                    DBLibrary.DatabaseHelper.ExecuteScalar(synstrAnti.ToString());
                    break;
                // Only an OK result closes all children and restarts the application. Any other
                // result leaves the session as it is.
                case "修改密码":
                    ChangePasswordForm frm = new ChangePasswordForm();
                    DialogResult result1 = frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        foreach (Form form in this.MdiChildren)
                            form.Close();
                        Application.Restart();
                    }
                    break;
                case "SuperAdminPassword":
                    ChangeSuperPassForm superFrm = new ChangeSuperPassForm();
                    DialogResult result2 = superFrm.ShowDialog();
                    if (superFrm.DialogResult == DialogResult.OK)
                    {
                        foreach (Form form in this.MdiChildren)
                            form.Close();
                        Application.Restart();
                    }
                    break;
                case "ImportMacAddr":
                    ImportMacFrm frmImportMac = new ImportMacFrm();
                    frmImportMac.ShowDialog();
                    break;
            }
        }

        /// <summary>
        /// 部件皮肤
        /// </summary>
        public string StyleFile
        {
            get
            {
                return CApplication.userOption.StyleFile;
            }
            set
            {
                CApplication.userOption.StyleFile = value;
            }
        }

        /// <summary>
        /// Each tick only replaces _info. Showing a balloon is left to fiveIntervalshowtimer.
        /// </summary>
        private void getDataTimer_Tick(object sender, EventArgs e)
        {
            _info = SystemDao.GetPortInfos_Msg();
        }

        private void fiveIntervalshowtimer_Tick(object sender, EventArgs e)
        {
            InitShowMsg();
        }

        /// <summary>
        /// This is the callback handed to BalloonForm. It fetches again, turns the display timer
        /// back on and calls InitShowMsg, which turns the timer off again if the new list is not
        /// empty.
        /// </summary>
        private void ResearchMsgData()
        {
            _info = SystemDao.GetPortInfos_Msg();
            fiveIntervalshowtimer.Enabled = true;
            InitShowMsg();
        }
        /// <summary>
        /// This is the balloon's other callback. It only restarts the display timer and leaves
        /// _info as it is.
        /// </summary>
        private void MsgBoxClose()
        {
            fiveIntervalshowtimer.Enabled = true;
        }
        private void InitShowMsg()
        {
            // A null or empty list shows nothing and leaves the timer running. Otherwise the first
            // entry is published to curPortInfo under the shared lock, the total count is passed
            // to the balloon, and the timer stops until a callback restarts it.
            if (_info != null && _info.Count > 0)
            {
                lock (PortInfoHelper.asyObject)
                {
                    PortInfoHelper.curPortInfo = _info[0];
                }
                msgForm = new BalloonForm(PortInfoHelper.curPortInfo, ResearchMsgData, _info.Count, MsgBoxClose);
                msgForm.ScrollShow();
                fiveIntervalshowtimer.Enabled = false;
            }
        }

        /// <summary>
        /// Both timers are stopped while the form closes, so no tick can fetch data or show a
        /// balloon during shutdown.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            getDataTimer.Enabled = false;
            fiveIntervalshowtimer.Enabled = false;
        }
    }
}

/*
 * Runs the login dialog. The constructor fills the user list and service address from
 * CApplication.userOption. btnConfirm_Click checks the input, switches the data service if its
 * address changed, and sends the credentials and this machine's MAC addresses to
 * CheckUserGetServerIP. It then branches on the returned ObjectID: show an error, run the updater
 * and log in again, or finish a normal or administrator login. A successful login stores the user
 * in User and AuthHelper.currentUser, moves the name to the end of HistoryUsers, and sets
 * DialogResult to Yes. ScanFiles, GetCorrectDic and EnforceUpdate compare MD5 hashes of local
 * files with a list read from CRM.xml.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUI.DAO;
using CommonUI.Authorization;
using DBLibrary;
using System.IO;
using System.Diagnostics;
using System.Management;
using System.Security.Cryptography;
using System.Xml.Linq;
using CrmClient.Classes;
using Terminal.CommonLibrary;


namespace CrmClient
{
    public partial class FrmLogin : FlexGUI.Controls.FlexForm
    {
        /// <summary>
        /// Holds the logged-in user once a login succeeds. Callers read it after the dialog returns
        /// DialogResult.Yes.
        /// </summary>
        public CommonUI.Model.UserInfo User
        {
            set { g = value; }
            get { return g; }
        }
        /// <summary>
        /// Path of the INI file that AddHistoryList and SaveConfig read and write through
        /// ProfileUtil.
        /// </summary>
        string strPath;
        /// <summary>
        /// Application.StartupPath, taken in the constructor. ScanFiles starts its scan here and
        /// strips it from folder names to build keys. GetCorrectDic finds CRM.xml here.
        /// </summary>
        string StartPath;
        CommonUI.Model.UserInfo g;
        /// <summary>
        /// Maps a folder path relative to StartPath to the MD5 strings of the matching files in it,
        /// in scan order. ScanFiles fills it. EnforceUpdate clears it before each scan, so results
        /// from an earlier scan do not pile up.
        /// </summary>
        Dictionary<string, List<string>> FileMd5ValuesDic = new Dictionary<string, List<string>>();

        public FrmLogin()
        {
            InitializeComponent();
            StartPath = Application.StartupPath;
            this.lblver.Text = FlexGUI.FlexGUIGlobal.Instance.CurrentVersion;
            this.textDbUrl.Text = CrmClient.Classes.CApplication.userOption.DbServiceUrl;
            // Puts focus on the user name box so the user can type at once.
            this.ActiveControl = this.cbUserName;
            
            foreach (string s in CrmClient.Classes.CApplication.userOption.HistoryUsers)
            {
                this.cbUserName.Items.Add(s);
            }
            if (this.cbUserName.Items.Count > 0)
            {
                // Logins append the name to the end of HistoryUsers, so the last index is the most
                // recent user. Every history entry was added to Items just above, so the index is
                // in range.
                this.cbUserName.SelectedIndex = CrmClient.Classes.CApplication.userOption.HistoryUsers.Count - 1;
                this.cbUserName.SelectAll();
            }
            
        }


        /// <summary>
        /// Returns early when the service address or user name is empty. Otherwise the form stays
        /// disabled until a branch below either sets DialogResult or re-enables it after an error.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.textDbUrl.Text))
            {
                FlexGUI.Service.MessageService.ShowWarningOK("数据服务地址不能为空，请咨询管理员!");
                return;
            }
            if (string.IsNullOrEmpty(this.cbUserName.Text))
            {
                FlexGUI.Service.MessageService.ShowWarningOK("用户名不能为空!");
                return;
            }

            // A changed address is saved to userOption before the login attempt, and
            // DatabaseHelper is reinitialised with it. The later error branches therefore
            // reinitialise with the new address, not the old one.
            if (CrmClient.Classes.CApplication.userOption.DbServiceUrl != this.textDbUrl.Text)
            {
                CrmClient.Classes.CApplication.userOption.DbServiceUrl = this.textDbUrl.Text;
                DatabaseHelper.initial(CrmClient.Classes.CApplication.userOption.DbServiceUrl);
            }

            // Keeps the user from clicking again while the calls below block the UI thread.
            this.Enabled = false;
            this.labelErr.Text = "正在进行登录校验,请稍候...";
           

            string userName = this.cbUserName.Text;
            string password = this.textPassword.Text;
            //获取当前本机mac地址
            string MacAddress = "";
            // Queries WMI for network adapter configurations. Only adapters with IPEnabled set add
            // their MacAddress, each followed by a comma.
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                if ((bool)mo["IPEnabled"] == true)
                    MacAddress += mo["MacAddress"].ToString() + ",";
                mo.Dispose();
            }
            // Drops the trailing comma. For example, "A,B," becomes "A,B". If no adapter matched,
            // the string stays empty.
            MacAddress = MacAddress.Length > 0 ? MacAddress.Substring(0, MacAddress.Length - 1) : "";

            string passWordSuper = this.TxtPassWordSuper.Text.Trim();
            // The result's ObjectID carries either the user's id or a negative code that the
            // branches below test.
            CommonUI.Model.UserInfo info = CommonUI.DAO.UserInfoDAO.CheckUserGetServerIP(userName, password, MacAddress, passWordSuper);
            
            if (info.ObjectID == -1000) // 用户名，密码错误
            {
                this.labelErr.Text = info.Description;
                this.Enabled = true;

                DatabaseHelper.initial(CrmClient.Classes.CApplication.userOption.DbServiceUrl);
                return;
            }
            else if (info.ObjectID == -8000)  // 连接错误
            {
                this.labelErr.Text = info.Description;
                this.Enabled = true;

                DatabaseHelper.initial(CrmClient.Classes.CApplication.userOption.DbServiceUrl);
                return;
            }
            else if (info.ObjectID == -2000 || info.ObjectID == -3000) // 版本不对，打开Web 升级包
            {
                // Only code -2000 shows the version prompt with the current and new version
                // numbers. Code -3000 starts the updater without a prompt.
                if(info.ObjectID == -2000)
                    FlexGUI.Service.MessageService.ShowWarningOK("当前程序有更新版本，点击确定开始更新，请耐心等待...\r\n"+
                        "(升级完成后程序将自动重启)"+
                        "\r\n当前版本："+ FlexGUI.FlexGUIGlobal.Instance.CurrentVersion + "，更新版本："+ info.Franchiser.Version);
                // A program started with a backslash in its path gets the wrong base folder under Mono.
                string fileName = Path.Combine(System.Windows.Forms.Application.StartupPath, "WebUpdateClient.exe");
                // If the updater executable is missing, an error text is shown and the form is
                // enabled again.
                if (System.IO.File.Exists(fileName))
                {
                    FlexGUI.Helper.GridFormater.ClearAllCustomeField();
                    // WaitForExit blocks this thread until the updater process ends. Only then
                    // does the code log in again.
                    Process proc = Process.Start(fileName, FlexGUI.FlexGUIGlobal.Instance.UpgradeWebURL);
                    proc.WaitForExit();
                    //登录
                    info = CommonUI.DAO.UserInfoDAO.LoginSystem(info, info.UserName);
                    if (info.ObjectID == -1000)
                    {
                        this.labelErr.Text = info.Description;
                        this.Enabled = true;
                        DatabaseHelper.initial(CrmClient.Classes.CApplication.userOption.DbServiceUrl);
                    }
                    else
                    {
                        User = info;
                        AuthHelper.currentUser = User;
                        // Removing the name before adding it keeps one entry per user and puts it
                        // last. The constructor relies on that order to preselect the name.
                        if (CrmClient.Classes.CApplication.userOption.HistoryUsers.Contains(info.UserName))
                            CrmClient.Classes.CApplication.userOption.HistoryUsers.Remove(info.UserName);
                        CrmClient.Classes.CApplication.userOption.HistoryUsers.Add(info.UserName);
                        this.DialogResult = DialogResult.Yes;
                    }
                }
                else
                {
                    this.labelErr.Text = "未找到升级程序，请联系管理员!";
                    this.Enabled = true;
                    DatabaseHelper.initial(CrmClient.Classes.CApplication.userOption.DbServiceUrl);
                }
            }
            else
            {
                ///////////////////是否超级登录处理
                if (this.TxtPassWordSuper.Text == "")
                {
                    // When the server returns "1", a login without the administrator password is
                    // refused with the "distributor system suspended" message.
                    string AdminIsLogin = CommonUI.DAO.SystemDao.AdminIsLogin();
                    if (AdminIsLogin == "1")
                    {
                        this.labelErr.Text = "配送商系统暂停使用！";
                        this.Enabled = true;
                        DatabaseHelper.initial(CrmClient.Classes.CApplication.userOption.DbServiceUrl);
                        return;
                    }
                    // Marks a normal login. The administrator branch stores a nonzero check result
                    // in the same field.
                    info.IsSuperAdmin = 0;
                    //权限逻辑
                    if ((info.MacAddressStr == null || info.MacAddressStr == "") && info.ObjectID != 13661)//超管账号13661不需判断，以备绑定mac地址出现误差使用
                    {
                       // With no MAC addresses stored for the user, the current comma-joined list
                       // is sent to be stored. User 13661 never takes this branch.
                       int issuccess= CommonUI.DAO.UserInfoDAO.InsertIntoMacAddress(info.ObjectID, MacAddress);
                    }
                    else if (info.MacAddressStr != null && info.MacAddressStr != "")
                    {
                        // Each local address is looked for as a substring of the stored
                        // MacAddressStr. One hit is enough. With no local addresses, the flag
                        // stays false.
                        bool isMacRight = false;
                        if (!string.IsNullOrEmpty(MacAddress))
                        {
                            string[] macAddress = MacAddress.Split(',');
                            for (int i = 0; i < macAddress.Length; i++)
                            {
                                if (info.MacAddressStr.Contains(macAddress[i]))
                                {
                                    isMacRight = true;
                                    break;
                                }
                            }
                        }
                            if (!isMacRight)
                            {
                                // A MAC mismatch does not stop the login. It only clears
                                // AuthHelper.isMacRight for other code to read.
                                AuthHelper.isMacRight = false;
                            }
                    }
                }
                else//超级管理员登录处理
                {
                    //密码加密后提交服务器验证
                    string psw = Peldania.Common.EncryptEx.Encode(this.TxtPassWordSuper.Text);
                    // A result of 0 means a wrong administrator password and -1 a database error.
                    // Any other value becomes info.IsSuperAdmin.
                    int CheckRest = CommonUI.DAO.SystemDao.AdminLoginCheck(psw);
                    if (CheckRest == 0)
                    {
                        this.labelErr.Text = "管理员密码验证错误！";
                        this.Enabled = true;
                        DatabaseHelper.initial(CrmClient.Classes.CApplication.userOption.DbServiceUrl);
                        return;
                    }
                    else if (CheckRest == -1)
                    {
                        this.labelErr.Text = "数据库执行错误！";
                        this.Enabled = true;
                        DatabaseHelper.initial(CrmClient.Classes.CApplication.userOption.DbServiceUrl);
                        return;
                    }
                    else
                    {
                        info.IsSuperAdmin = CheckRest;
                    }
                }
                User = info;
                // Records the server's clock together with Environment.TickCount (milliseconds
                // since the system started), both taken at the moment of login.
                User.CurrentSvcTime = CommonUI.DAO.SystemDao.GetSystemDateTime();
                User.StartUpTimesWhenLogin = System.Environment.TickCount;
                AuthHelper.currentUser = User;
                if (CrmClient.Classes.CApplication.userOption.HistoryUsers.Contains(info.UserName))
                    CrmClient.Classes.CApplication.userOption.HistoryUsers.Remove(info.UserName);
                CrmClient.Classes.CApplication.userOption.HistoryUsers.Add(info.UserName);
                // Setting DialogResult closes the form when it was shown with ShowDialog.
                this.DialogResult = DialogResult.Yes;
            }

        }

        /// <summary>
        /// The base class handles every message first. A message with the number 3333 then ends the
        /// whole process with exit code -1.
        /// </summary>
        protected override void WndProc(ref Message m)
        {

            base.WndProc(ref m);
            int iMsg = Convert.ToInt32(m.Msg);
            if (iMsg != 3333)
                return;
            System.Environment.Exit(-1);
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {

        }

        private void AddHistoryList()
        {
            // Reads the count from USER/Total, then the names OBJ_1 through OBJ_count. For
            // example, Total=2 loads OBJ_1 and OBJ_2. The box text is then set to USER/CURRENT.
            int count = ProfileUtil.ReadNumFromIni(strPath, "USER", "Total", 0);
            for (int i = 1; i <= count; i++)
            {
                this.cbUserName.Items.Add(ProfileUtil.ReadStringFromIni(strPath, "USER", "OBJ_" + i.ToString(), ""));
            }
            this.cbUserName.Text = ProfileUtil.ReadStringFromIni(strPath, "USER", "CURRENT", "");
        }

        private void SaveConfig()
        {
            string current = this.cbUserName.Text;
            int obj = 0;
            string num = null;
            // A name not yet in the list is stored under the next number. For example, Total=3
            // becomes Total=4 with OBJ_4 set to the name. CURRENT is written in either case.
            if (this.cbUserName.FindStringExact(current) == -1)
            {
                obj = ProfileUtil.ReadNumFromIni(strPath, "USER", "Total", 0);
                num = (obj + 1).ToString();
                ProfileUtil.SaveConfig(strPath, "USER", "Total", num);
                ProfileUtil.SaveConfig(strPath, "USER", "OBJ_" + num, current);
            }
            ProfileUtil.SaveConfig(strPath, "USER", "CURRENT", current);
        }

        private void linkServerSet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Expanding shows the panel with the service address and administrator password and
            // enlarges the form to 292 pixels. Collapsing returns it to 196.
            if (this.splitContainer1.Panel2Collapsed)
            {
                splitContainer1.Panel2Collapsed = false;
                this.Height = 220 + 72;
                this.splitContainer1.SplitterDistance = 169;
                // Reloads the saved address, so edits in the box that were never used for a login
                // or download are replaced on each expand.
                this.textDbUrl.Text = CrmClient.Classes.CApplication.userOption.DbServiceUrl;
            }
            else
            {
                splitContainer1.Panel2Collapsed = true;
                this.Height = 196;
            }

        }

        /// <summary>
        /// Recurses through a folder tree and adds the MD5 of each file whose extension is in Ext
        /// to FileMd5ValuesDic. The extension match ignores case.
        /// </summary>
        private void ScanFiles(FileSystemInfo info, List<string> Ext)
        {
            if (!info.Exists)
            {
                return;
            }

            // Entries that are not folders stop here. This is why the recursive call below returns
            // at once for files with other extensions.
            DirectoryInfo dir = info as DirectoryInfo;

            if (dir == null)
            {
                return;
            }

            // One try wraps the whole loop. An UnauthorizedAccessException is passed to the
            // exception handler and skips the remaining entries of that folder only; the parent
            // folder's loop goes on.
            try
            {
                FileSystemInfo[] files = dir.GetFileSystemInfos();
                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo file = files[i] as FileInfo;
                    //是文件
                    if (file != null && Ext.Exists(x => "." + x.ToUpper() == file.Extension.ToUpper()))
                    {

                        using (FileStream fs = file.OpenRead())
                        {
                            MD5 md5 = new MD5CryptoServiceProvider();
                            byte[] md5Ret = md5.ComputeHash(fs);
                            md5.Clear();
                            string md5Str = "";
                            for (int j = 0; j < md5Ret.Length; j++)
                            {
                                // Each byte adds its uppercase hex digits without a leading zero.
                                // For example, 0x0A gives "A" and 0xFF gives "FF", so the
                                // reference values must be written the same way to compare equal.
                                md5Str += md5Ret[j].ToString("X");
                            }

                            // Builds the key from the folder with StartPath removed. For example,
                            // with StartPath "C:\App", a file in "C:\App\Plugins" is keyed
                            // "\Plugins".
                            var k = file.DirectoryName.Replace(StartPath, "");

                            if (FileMd5ValuesDic.ContainsKey(k))
                            {
                                FileMd5ValuesDic[k].Add(md5Str);
                            }
                            else
                            {
                                List<string> li = new List<string>();
                                li.Add(md5Str);
                                FileMd5ValuesDic.Add(k, li);
                            }
                        }


                    }
                    else //不是文件，往下递归
                    {
                        ScanFiles(files[i], Ext);
                    }
                }
            }
            catch (UnauthorizedAccessException ex) {
                Terminal.Public.ExceptionHandler.HandleException(ex);
            }

        }


        /// <summary>
        /// Scans the dll, xml and exe files under StartPath and compares them with CRM.xml through
        /// IsBroken. A failed check runs the updater and calls itself with repaired set to true, so
        /// at most one repair is tried before the login stops with a message.
        /// </summary>
        private void EnforceUpdate(CommonUI.Model.UserInfo user, bool repaired = false)
        {

            //扫描更目录下的dll,xml   exe
            FileMd5ValuesDic.Clear();
            List<string> Ext = new List<string>();
            Ext.Add("dll");
            Ext.Add("xml");
            Ext.Add("exe");
            ScanFiles(new DirectoryInfo(StartPath), Ext);
            //获取正确的md5值
            Dictionary<string, List<string>> CorrectDic = GetCorrectDic();

            // A missing CRM.xml makes GetCorrectDic return null, which is handled the same as
            // broken files.
            if (CorrectDic == null || UserInfoDAO.IsBroken(FileMd5ValuesDic, CorrectDic))
            {
                if (repaired)
                {
                    this.labelErr.Text = "文件修复失败，请联系管理员!";
                    this.Enabled = true;
                    DatabaseHelper.initial(CrmClient.Classes.CApplication.userOption.DbServiceUrl);
                    return;
                }
                FlexGUI.Service.MessageService.ShowWarningOK("检测到部分文件损坏，为确保后续正常运行，点击确定开始修复损坏文件，请耐心等待...");
                string fileName = System.Windows.Forms.Application.StartupPath + "\\WebUpdateClient.exe";

                if (System.IO.File.Exists(fileName))
                {
                    Process proc = Process.Start(fileName,FlexGUI.FlexGUIGlobal.Instance.UpgradeWebURL);
                    proc.WaitForExit();
                    //登录
                    user = CommonUI.DAO.UserInfoDAO.LoginSystem(user, user.UserName);
                    if (user.ObjectID == -1000)
                    {
                        this.labelErr.Text = user.Description;
                        this.Enabled = true;
                        DatabaseHelper.initial(CrmClient.Classes.CApplication.userOption.DbServiceUrl);
                    }
                    else
                    {
                        // After a repair the check runs once more. Files still broken then stop
                        // the login with a message.
                        EnforceUpdate(user, true);
                    }
                }
                else
                {
                    this.labelErr.Text = "未找到升级程序，请联系管理员!";
                    this.Enabled = true;
                    DatabaseHelper.initial(CrmClient.Classes.CApplication.userOption.DbServiceUrl);
                }
            }
            else
            {
                // The files match, so the login goes ahead. Only an ObjectID of -1000 counts as
                // failure; otherwise the user is stored as in a normal login.
                user = CommonUI.DAO.UserInfoDAO.LoginSystem(user, user.UserName);
                if (user.ObjectID == -1000)
                {
                    this.labelErr.Text = user.Description;
                    this.Enabled = true;
                    DatabaseHelper.initial(CrmClient.Classes.CApplication.userOption.DbServiceUrl);                   
                }
                else
                {
                    User = user;
                    AuthHelper.currentUser = User;
                    if (CrmClient.Classes.CApplication.userOption.HistoryUsers.Contains(user.UserName))
                        CrmClient.Classes.CApplication.userOption.HistoryUsers.Remove(user.UserName);
                    CrmClient.Classes.CApplication.userOption.HistoryUsers.Add(user.UserName);
                    this.DialogResult = DialogResult.Yes;
                }
            }

        }

        /// <summary>
        /// Builds the expected hashes from CRM.xml. Returns null when the file does not exist.
        /// </summary>
        private Dictionary<string, List<string>> GetCorrectDic()
        {
            Dictionary<string, List<string>> ret = new Dictionary<string, List<string>>();

            string md5FileName = StartPath + "/CRM.xml";
            FileInfo fileInfo=new FileInfo(md5FileName);
            if (!fileInfo.Exists)
            {
                return null;
            }

            XElement xe = XElement.Load(StartPath + "/CRM.xml");

            // Starts at the first MD5 child and then walks its following sibling nodes. Each
            // element's first attribute is its folder key.
            var element = xe.Element("MD5");

            while (element != null)
            {
                string path = element.FirstAttribute.Value;
                // Collects the first Value child and all nodes after it. A folder that appears
                // twice in the file gets all its values merged into one list.
                var valueEl = element.Element("Value");
                //有反回这些值
                if (ret.ContainsKey(path))
                {
                    while (valueEl != null)
                    {
                        ret[path].Add(valueEl.Value);
                        valueEl = (XElement)valueEl.NextNode;
                    }
                }
                else //反回set没有这些值
                {
                    ret.Add(path, new List<string>());
                    while (valueEl != null)
                    {
                        ret[path].Add(valueEl.Value);
                        valueEl = (XElement)valueEl.NextNode;
                    }
                }

                element = (XElement)(element.NextNode);
            }

            return ret;
        }

        /// <summary>
        /// Applies a changed service address the same way the login button does. It then asks the
        /// server for the installer address.
        /// </summary>
        private void flexLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.textDbUrl.Text))
            {
                FlexGUI.Service.MessageService.ShowWarningOK("数据服务地址不能为空，请咨询管理员!");
                return;
            }
            else if (CrmClient.Classes.CApplication.userOption.DbServiceUrl != this.textDbUrl.Text)
            {
                CrmClient.Classes.CApplication.userOption.DbServiceUrl = this.textDbUrl.Text;
                DatabaseHelper.initial(CrmClient.Classes.CApplication.userOption.DbServiceUrl);
            }
            int count = 0;
            // The count returned by reference must be nonzero. The address must also be a non-null
            // absolute http or https URI before it is used.
            string SetUpUrl = PublicDAO.GetSetUpUrl(ref count);
            Uri setUpUri;
            if (SetUpUrl == null || count == 0
                || !Uri.TryCreate(SetUpUrl.Trim(), UriKind.Absolute, out setUpUri)
                || (setUpUri.Scheme != Uri.UriSchemeHttp && setUpUri.Scheme != Uri.UriSchemeHttps))
            {
                FlexGUI.Service.MessageService.ShowWarningOK("下载最新安装包地址不可用,请联系管理员!");
            }
            else
            {
                try
                {
                    // Hands the URI to the shell, which opens it with the default handler. Any
                    // exception from the start is ignored, so a failure shows no message.
                    System.Diagnostics.Process.Start(setUpUri.AbsoluteUri);
                }
                catch { }
                
            }
        }
    }
}

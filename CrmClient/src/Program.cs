/*
 * Starts the client: it refuses to run beside another live copy of the same executable, installs
 * global exception handlers, loads the visual style and shows the login dialog. While the login
 * dialog is open, a background worker sets up the database service and the control localization.
 * Only a login that returns Yes leads on to the main form. User options are saved to a ".option"
 * file after login and again after the main form closes, the second time with per-menu usage
 * counts rebuilt from the authorized menu list.
 */
using System;
using System.Text;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using FlexGUI;
using FlexGUI.Common;
using CrmClient.Classes;
using CommonUI.Helper;
using Infragistics.Win.UltraWinToolbars;
using Terminal.Public;
using System.Reflection;
using System.ComponentModel;
using Infragistics.Win.AppStyling;
using System.Diagnostics;
using CrmClient.Properties;
using DBLibrary;
using FlexGUI.Service;

namespace CrmClient
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントでした。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //控制只允许一个程序
            Process singleton = Process.GetCurrentProcess();
            Process[] sameProcesss = Process.GetProcessesByName(singleton.ProcessName);

            // Processes are found by name but only count as copies when their executable path
            // matches, so a program with the same name elsewhere does not block start-up.
            if (sameProcesss.Length > 1)
            {
                foreach (Process item in sameProcesss)
                {
                    if (singleton.Id != item.Id)
                    {
                        if (IsSameExecutable(singleton, item))
                        {
                            // Gives a copy that is shutting down up to 2 seconds to exit before
                            // start-up is refused.
                            item.WaitForExit(2000);//等待2000毫秒（2秒）后再判断其他相同进程
                            if (!item.HasExited)
                            {
                                MessageService.ShowWarningOK(Resources.Program01);
                                return;
                            }
                        }
                    }
                }
            }

            // CatchException sends exceptions on the UI thread to the ThreadException handler
            // instead of ending the program.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            //设置当前的版本
            FlexGUIGlobal.Instance.CurrentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            //处理UI线程异常
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            //UI线程外异常由此处理
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Control.CheckForIllegalCrossThreadCalls = false;

            //设置主题
            if (string.IsNullOrEmpty(CApplication.userOption.StyleFile))
            {
                // An empty stored style name falls back to Basic.isl, which is looked up in the
                // styles directory.
                CApplication.userOption.StyleFile = "Basic.isl";
            }
            string styleFile = Path.Combine(FlexGUIGlobal.Instance.StylesDirectory, CApplication.userOption.StyleFile);
            Infragistics.Win.AppStyling.StyleManager.Load(styleFile);

            FrmLogin login = new FrmLogin();

            //保存配置文件路径
            StringBuilder sbFilePath = new StringBuilder();
            // The options file sits in the startup folder and is named after the full type name of
            // MainOption with ".option" appended.
            string optionPath = sbFilePath.Append(Application.StartupPath).Append("\\")
                 .Append(typeof(MainOption).FullName).Append(".option").ToString();

            #region 后台初始化NetAdvantage的特殊字符的文件源
            BackgroundWorker bwLocalization = new BackgroundWorker();
            bwLocalization.DoWork += (s, e) =>
            {
                //初始服务调用对象
                if (CApplication.userOption.DbServiceUrl != null) DatabaseHelper.initial(CApplication.userOption.DbServiceUrl);
                //初始NetAdvantage组件特殊字符
                FlexGUI.Service.NetAdvantageLocalizationHelper.Localization();
            };
            // Runs alongside the login dialog, and nothing waits for it to finish.
            bwLocalization.RunWorkerAsync(); 
            #endregion

            //登录客户端
            DialogResult loginResult = login.ShowDialog();
            // Any result other than Yes, including closing the dialog, ends the program without
            // saving options.
            if (loginResult != DialogResult.Yes)
            {
                return;
            }

            //保存配置文件
            YxHelper.SaveConfigObjectA(CApplication.userOption, optionPath);

            //主界面
            Application.Run(new MainForm());

            // Runs after the main form closes: the history is rebuilt from scratch, with one entry
            // per authorized menu key and its Tag converted to a 64-bit count.
            CApplication.userOption.FuntionHistorys.Clear();
            foreach (var item in MenuHelper.AllAuthMenu)
            {
                CApplication.userOption.FuntionHistorys.Add(new FuntionHistory
                {
                    FuctionID = item.Key,
                    Times = SysConvert.TryToInt64(item.Value.Tag)
                });
            }

            //保存配置文件
            YxHelper.SaveConfigObjectA(CApplication.userOption, optionPath);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject may not be an Exception, and in that case nothing is done.
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                ExceptionHandler.HandleException(ex);

                // When the runtime is terminating, the error dialog is shown modally and the
                // process then exits with code 1.
                if (e.IsTerminating)
                {
                    FrmException dlg = new FrmException(ex);
                    dlg.ShowDialog();

                    Environment.Exit(1);
                }
            }
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ExceptionHandler.HandleException(e.Exception);
        }

        // A process whose main module cannot be read is not treated as a copy of this program.
        private static bool IsSameExecutable(Process current, Process other)
        {
            try
            {
                // Compares the full file paths of the two main modules.
                return current.MainModule.FileName == other.MainModule.FileName;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

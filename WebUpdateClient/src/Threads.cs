/*
 * Downloads and installs updated files. A file is stale when it is missing or when its UTC
 * creation time is earlier than the server's time for it. Each stale file is fetched compressed
 * from the web service and unpacked into a temp "Terminal" folder. Installed copies are then
 * backed up into "Terminal\Backup", running instances of the main program are signalled to close,
 * and after a pause the downloaded files are moved over the installed ones. The program is
 * restarted if an instance was found. The form reads m_hasUpdate, IsEnd and updatedFiles when it
 * closes to decide whether to roll back, and every relative path must stay inside all four folders
 * involved.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;

namespace WebUpdateClient
{
    public class Threads
    {
        private string m_appName;
        /// <summary>
        /// Used in Do to post a message to the main window of each running instance found.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int uMsg, int wParam, IntPtr lParam);
        #region Variables
        /// <summary>
        /// Array from GetAllUpdateInfosCompressed. The loops cast each element to UpdateInfos.
        /// </summary>
        private Object[] updates = null;
        private string StartupPath = "";
        private string version = "";
        private string webServiceURL = "";
        private Form1.OutputDelegate outputDelegate = null;
        private Form1.ProgressDelegate progressDelegate = null;
        private Form1.EndUpdateDelegate endUpdateDelegate = null;

        /// <summary>
        /// Written by the worker thread and read by the UI thread during closing. IsEnd takes
        /// m_asyncObj around every read and write.
        /// </summary>
        private bool m_isEnd = false;
        private object m_asyncObj = new Object();

        /// <summary>
        /// Set just before the first installed file is replaced. Together with IsEnd still false,
        /// it tells the form that installation may be partial.
        /// </summary>
        internal bool m_hasUpdate = false;
        /// <summary>
        /// Server responses for files actually written to the temp folder. Their bin holds
        /// decompressed bytes. The same list drives the backup, the move and the form's rollback.
        /// </summary>
        internal List<WebUpdateClient.ws_update.UpdateInfos> updatedFiles = new List<WebUpdateClient.ws_update.UpdateInfos>();
        #endregion

        #region Init
        public Threads(Object[] updates, string webServiceURL, string StartupPath, string version, Form1.OutputDelegate outputDelegate, Form1.ProgressDelegate progressDelegate, Form1.EndUpdateDelegate endUpdateDelegate, string appName)
        {
            this.updates = updates;
            this.webServiceURL = webServiceURL;
            this.StartupPath = StartupPath;
            this.version = version;
            this.outputDelegate = outputDelegate;
            this.progressDelegate = progressDelegate;
            this.endUpdateDelegate = endUpdateDelegate;
            m_appName = appName;
        }
        #endregion

        #region Properties
        public bool IsEnd
        {
            get
            {
                lock (m_asyncObj)
                {
                    return m_isEnd;
                }
            }
            set
            {
                lock (m_asyncObj)
                {
                    m_isEnd = value;
                }
            }
        }
        #endregion
        #region Methode
        /// <summary>
        /// Meant to be the worker thread's entry point. It calls endUpdateDelegate at the end and
        /// also when a download fails.
        /// </summary>
        public void Do()
        {
            // 先下载所有文件
            int _number = GetNumberToUpdate();
            int _current = 0;

            // sRealPath and SystemPath name the same temp folder. Downloads are written under it,
            // and the move step reads from it.
            string sRealPath = Path.GetTempPath() + "Terminal";
            string sBackPath = sRealPath + "\\Backup";

            string AppPath = System.Windows.Forms.Application.StartupPath;
            string SystemPath = Path.GetTempPath() + "Terminal";
            
            // 判断文件夹是否存在
            if(!System.IO.Directory.Exists(SystemPath))
            {
                System.IO.Directory.CreateDirectory(SystemPath);
            }

            try
            {
                // Failures of the progress callback are printed to the console and do not stop the
                // update.
                this.progressDelegate(0, _number);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
            }
            bool hasUpdated = false;
            foreach (WebUpdateClient.ws_update.UpdateInfos updateinfo in updates)
            {
                // Entries whose path would resolve outside any of the four folders are skipped
                // without a download.
                if (!IsWithinUpdateFolders(updateinfo.filepath))
                    continue;
                WebUpdateClient.ws_update.Update wsUp = new WebUpdateClient.ws_update.Update();
                wsUp.Url = webServiceURL;
                // 检测版本
                if (!File.Exists(StartupPath + updateinfo.filepath) || File.GetCreationTimeUtc(StartupPath + updateinfo.filepath) < updateinfo.time)
                {
                    // 提示
                    outputDelegate("  正在下载 " + updateinfo.filepath.Substring(1, updateinfo.filepath.Length - 1));
                    System.Threading.Thread.Sleep(10);
                    try
                    {
                        // 超时设置为15分钟
                        wsUp.Timeout = 900000;
                        WebUpdateClient.ws_update.UpdateInfos updatedFile = null;

                        // The server expects forward slashes: "\bin\a.dll" is requested as
                        // "/bin/a.dll".
                        updatedFile = wsUp.GetFileCompressed(version, updateinfo.filepath.Replace("\\", "/"));
                        // The updater executable and its two compression libraries are downloaded
                        // but never written or counted. The comparison upper-cases the path, so
                        // case differences still match. GetNumberToUpdate does count them, so
                        // _current can stay below _number; the final progress call fills the bar.
                        if (updateinfo.filepath.ToUpper() != @"\WEBUPDATECLIENT.EXE" && updateinfo.filepath.ToUpper() != @"\SHARPZIPLIB.DLL"
                        && updateinfo.filepath.ToUpper() != @"\COMPRESSIONEXTENSION.DLL")
                        {
                            // Set even when the payload turns out empty and nothing is written.
                            hasUpdated = true;
                            string newFilePath = sRealPath + updateinfo.filepath;
                            // Skips empty payloads and re-checks the path returned by the server
                            // against the same folders.
                            if (updatedFile.bin != null && updatedFile.bin.Length > 0 && IsWithinUpdateFolders(updatedFile.filepath))
                            {
                                // 写文件 先删除 后创建
                                if (File.Exists(newFilePath))
                                {
                                    File.Delete(newFilePath);
                                }
                                string fileDir = Path.GetDirectoryName(newFilePath);
                                if (!Directory.Exists(fileDir))
                                    Directory.CreateDirectory(fileDir);
                                FileStream fs = File.Create(newFilePath);
                                CompressionHelper ch = new CompressionHelper(CompressionLevel.BestCompression);
                                // bin is replaced by the decompressed bytes, so updatedFiles
                                // carries the real file content.
                                updatedFile.bin = ch.DecompressToBytes(updatedFile.bin);
                                fs.Write(updatedFile.bin, 0, updatedFile.bin.Length);

                                fs.Close();
                                // The creation time is set five minutes past the server time
                                // (10:00 becomes 10:05). That keeps the file from comparing as
                                // older than the server version on later checks, and the move step
                                // preserves this time.
                                File.SetCreationTimeUtc(newFilePath, updatedFile.time.AddMinutes(5));
                                updatedFiles.Add(updatedFile);
                            }
                            _current++;
                            progressDelegate(_current, _number);
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure for one file stops the whole run before backup or install.
                        // Files already unpacked stay in the temp folder.
                        outputDelegate("下载文件失败！");
                        wsUp.Dispose();
                        this.endUpdateDelegate();
                        return;
                    }
                }

                wsUp.Dispose();
            }
            // False when every stale entry was excluded or filtered out, so nothing is installed.
            if (hasUpdated)
            {
                outputDelegate("全部更新文件下载完毕,正在备份程序文件......");
                // 开始备份
                foreach (WebUpdateClient.ws_update.UpdateInfos oUpdateInfo in updatedFiles)
                {
                    string realPath = AppPath + oUpdateInfo.filepath;
                    // The backup mirrors the relative path under "Terminal\Backup". That is where
                    // the form's rollback looks for it.
                    string backPath = sBackPath + oUpdateInfo.filepath;
                    string fileDir = System.IO.Path.GetDirectoryName(backPath);
                    if (!System.IO.Directory.Exists(fileDir))
                        System.IO.Directory.CreateDirectory(fileDir);
                    // Files that are new to the install have nothing to back up.
                    if (System.IO.File.Exists(realPath))
                    {
                        DateTime create = System.IO.File.GetCreationTimeUtc(realPath); // 保存文件时间
                        System.IO.File.Copy(realPath, backPath, true);
                        System.IO.File.SetCreationTimeUtc(backPath, create); // 还原时间
                    }
                }
                // 通知所有的主程序进程
                bool isExistsCurrentProcess = false;
                // Instances of the main program, matched by process name or, under Mono, by the
                // mapped executable path.
                Process[] exitstedProcess = GetProcessesByName(m_appName);
                foreach (Process p in exitstedProcess)
                {
                    // Without a window handle for message 3333 (Mono has none, nor User32) the process is asked to end:
                    // Mono's CloseMainWindow sends it SIGTERM.
                    if (p.MainWindowHandle != IntPtr.Zero)
                        SendMessage(p.MainWindowHandle, 0x0d05, 0, new IntPtr(0));
                    else
                        p.CloseMainWindow();
                    // Set for each process found, whatever the message or close call achieved. A
                    // restart then follows.
                    isExistsCurrentProcess = true;
                }

                // 更新程序文件

                DirectoryInfo di = new DirectoryInfo(SystemPath);
                if (di.Exists)
                {
                    outputDelegate("正在更新程序文件...... ");
                    // Waits ten seconds so the signalled instances can exit before their files are
                    // overwritten.
                    System.Threading.Thread.Sleep(10000);
                    // From here until IsEnd becomes true, closing the form restores the backups.
                    m_hasUpdate = hasUpdated;
                    foreach (WebUpdateClient.ws_update.UpdateInfos oUpdateInfo in updatedFiles)
                    {
                        string realPath = AppPath + oUpdateInfo.filepath;
                        string updatePath = SystemPath + oUpdateInfo.filepath;

                        // File.Move fails when the destination exists, so the installed copy is
                        // deleted first.
                        if (File.Exists(realPath))
                            File.Delete(realPath);
                        String dir = Path.GetDirectoryName(realPath);
                        if (!Directory.Exists(dir))
                            Directory.CreateDirectory(dir);

                        // 迁出更新文件
                        DateTime create = File.GetCreationTimeUtc(updatePath); // 保存文件时间
                        // The move removes the unpacked copy from the temp folder. The creation
                        // time is then reapplied.
                        File.Move(updatePath, realPath);
                        File.SetCreationTimeUtc(realPath, create); // 还原时间
                    }

                    // Marks installation complete, so closing the form no longer rolls back.
                    IsEnd = true;
                }

                // 重启主程序
                if (isExistsCurrentProcess)
                {
                    outputDelegate("正在重启主程序....");
                    // A program started with a backslash in its path gets the wrong base folder under Mono.
                    Process.Start(Path.Combine(AppPath, m_appName + ".exe"));
                }

                outputDelegate("程序更新完毕!");
            }
            else
            {
                outputDelegate("所有的组件都是最新的 ! ");
            }
            try
            {
                // Fills the bar whatever count _current reached.
                this.progressDelegate(_number, _number);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
            }
            //更新结束，显示适当的信息
            this.endUpdateDelegate();
        }
        /// <summary>
        /// 获取要更新的文件数
        /// </summary>
        /// <returns></returns>
        public int GetNumberToUpdate()
        {
            // Uses the same staleness and folder rules as Do, but excludes nothing by name.
            int _number = 0;
            foreach (WebUpdateClient.ws_update.UpdateInfos updateinfo in updates)
            {
                if (!IsWithinUpdateFolders(updateinfo.filepath))
                    continue;
                WebUpdateClient.ws_update.Update wsUp = new WebUpdateClient.ws_update.Update();
                // 检测版本
                if (!File.Exists(StartupPath + updateinfo.filepath) || File.GetCreationTimeUtc(StartupPath + updateinfo.filepath) < updateinfo.time)
                {
                    _number++;
                }
            }
            return _number;
        }

        /// <summary>
        /// The processes named appName. Mono gives every program it runs its own name (mono-sgen), so the
        /// processes that have this folder's appName.exe loaded (/proc/<id>/maps) count too.
        /// </summary>
        private Process[] GetProcessesByName(string appName)
        {
            // Starts from exact name matches. The loop below adds processes found through their
            // maps without duplicating Ids.
            List<Process> found = new List<Process>(Process.GetProcessesByName(appName));
            // In a /proc maps line the pathname follows a space and ends the line. This string
            // matches only that exact executable path.
            string program = " " + Path.GetFullPath(Path.Combine(StartupPath, appName + ".exe")) + "\n";
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    // Processes whose maps cannot be read (no /proc, no permission, already
                    // exited) throw, and the catch skips them.
                    if (!found.Exists(f => f.Id == p.Id) && File.ReadAllText("/proc/" + p.Id + "/maps").Contains(program))
                        found.Add(p);
                }
                catch (Exception)
                {
                }
            }
            return found.ToArray();
        }

        private bool IsWithinUpdateFolders(string filepath)
        {
            string tempPath = Path.GetTempPath() + "Terminal";
            // A path is accepted only if it stays inside every one of the four base folders.
            return IsWithinFolder(StartupPath, filepath)
                && IsWithinFolder(System.Windows.Forms.Application.StartupPath, filepath)
                && IsWithinFolder(tempPath, filepath)
                && IsWithinFolder(tempPath + "\\Backup", filepath);
        }

        private static bool IsWithinFolder(string baseDir, string relativePath)
        {
            if (relativePath == null)
                return false;
            try
            {
                // The root ends in a separator, so a base "app" does not accept a sibling folder
                // such as "appX".
                string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // The path is appended rather than combined, so it is expected to begin with a
                // separator. GetFullPath resolves ".." segments, which means "\..\x.dll" ends up
                // outside the base and is rejected.
                string full = Path.GetFullPath(baseDir + relativePath);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Paths that GetFullPath cannot resolve count as outside.
                return false;
            }
        }
        #endregion
    }

}

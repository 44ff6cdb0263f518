/*
 * Hashes .dll, .xml and .exe files under the application startup folder and its subfolders, then
 * sends all results to the database in one stored-procedure call. The click handler resets the
 * counter and the shared StringBuilder. It then calls ScanFiles, which recurses through
 * directories and appends "hash;relativeFolder," for each matching file. Finally it closes the
 * list and passes the text to PublicDAO.InsertMd5. The label shows each path as it is hashed, and
 * the total once the insert returns 1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FlexGUI.Common;
using FlexGUI.Controls;
using CommonUI.DAO;
using System.Security.Cryptography;
using System.Text;
namespace SystemInfo.Forms
{
    public partial class MD5ToolForm : SimpleBindingForm
    {
        private FlexButton BtnBeginScan;
        private FlexLabel LblScanState;
        private string StartPath;
        private string DirPath;
        /// <summary>
        /// Files hashed in the current scan; only counted when a label is passed, which the click
        /// handler always does.
        /// </summary>
        int iCount = 0;
        /// <summary>
        /// A field rather than a local so every recursive ScanFiles call appends to the same
        /// statement text.
        /// </summary>
        StringBuilder strMD5 = new StringBuilder();

        public MD5ToolForm()
        {
            InitializeComponent();

            // StartPath is both the scan root and the prefix stripped from each file's folder to
            // make the relative path.
            StartPath = Application.StartupPath;
        }

        private void BtnBeginScan_Click(object sender, EventArgs e)
        {
            iCount = 0;
            // Clearing is required because the builder lives across clicks; without it a second
            // scan would append to the first statement.
            strMD5.Remove(0, strMD5.Length);
            strMD5.Append( "EXEC CRM_MD5_Update '");


            List<string> ls = new List<string>();
            ls.Add("dll");
            ls.Add("xml");
            ls.Add("exe");


            ScanFiles(new DirectoryInfo(StartPath), ls, LblScanState);


            // Removes the comma after the last entry, so ...'A1B2;\lib, becomes ...'A1B2;\lib'
            // after the closing quote is added.
            strMD5.Remove(strMD5.Length-1,1);
            strMD5.Append("'");


            int reValue = CommonUI.DAO.PublicDAO.InsertMd5(SysConvert.TryToString(strMD5)) ;
            if (reValue == 1)
            {
                LblScanState.Text = "扫描完成 共扫描到" + iCount + "项";
            }
        }

        private void ScanFiles(FileSystemInfo info, List<string> Ext, FlexLabel lalState)
        {
            if (!info.Exists) return;
            DirectoryInfo dir = info as DirectoryInfo;
            //不是目录 
            if (dir == null) return;
            try
            {
                FileSystemInfo[] files = dir.GetFileSystemInfos();
                for (int i = 0; i < files.Length; i++)
                {
                    // Files with other extensions fall to the else branch and recurse, then stop
                    // at the directory check, so only folders are actually descended into.
                    FileInfo file = files[i] as FileInfo;
                    //是文件 
                    if (file != null && Ext.Exists(delegate(string x) { return "." + x.ToUpper() == file.Extension.ToUpper(); }))
                    {

                        if (lalState != null)
                        {
                            iCount++;
                            lalState.Text = file.FullName;
                            // Refresh forces the label to repaint immediately, since the scan runs
                            // on the UI thread.
                            lalState.Refresh();

                        }

                        using (FileStream fs = file.OpenRead())
                        {
                            MD5 md5 = new MD5CryptoServiceProvider();
                            byte[] buff = md5.ComputeHash(fs);
                            md5.Clear();
                            string str = "";
                            for (int j = 0; j < buff.Length; j++)
                            {

                                // Each byte of the hash is appended as uppercase hexadecimal.
                                str += buff[j].ToString("X");

                            }
                            // With StartPath C:\App and a file in C:\App\plugins this gives
                            // \plugins; files directly in the root give an empty folder.
                            DirPath = file.DirectoryName.Replace(StartPath, "");
                            // Quotes in the folder are doubled because the whole list sits inside
                            // one quoted literal.
                            str= str + ";" + DirPath.Replace("'", "''");


                            strMD5.Append(str + ",");
                        }

                    }
                    else
                    {
                        //是目录 
                        ScanFiles(files[i], Ext, lalState);
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {

                // An access error ends the loop for the directory being scanned, shows its
                // message, and lets the calling level continue with its remaining entries.
                lalState.Text = ex.Message;
            }
        }
    }
}

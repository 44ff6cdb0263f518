/*
 * Checks the login-triggered update path end to end: once the franchiser's stored version is above
 * the running one, the login check returns -2000, and the external updater, given the update URL
 * and a folder name, must replace a local file whose served copy is newer while keeping a local
 * file newer than its served copy. Finally blocks reset the database and delete the test folders
 * even when an assertion fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using CommonUI.DAO;
using DBLibrary;
using FlexGUI;
using Xunit;

namespace Tests
{
    public class WebUpdateClientTests
    {
        [Fact]
        public void ANewerVersionSendsTheLoginToTheUpdaterWhichFetchesTheNewerFilesFromTheUpdateServer()
        {
            Db.Connect();
            FlexGUIGlobal.Instance.CurrentVersion = "1.0.0.0";
            DatabaseHelper.ExecSql("UPDATE Franchiser SET Version = '1.0.0.1', Prerequisite = 1");
            try
            {
                Assert.Equal(-2000, UserInfoDAO.CheckUserGetServerIP("admin", "admin", "", "").ObjectID);
            }
            finally
            {
                // Clearing the version again stops later tests from seeing a pending update.
                DatabaseHelper.ExecSql("UPDATE Franchiser SET Version = '', Prerequisite = 0");
            }

            // The update server (started by the test script) serves bin/update/; the updater updates bin/.
            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            string served = Path.Combine(bin, "update", "UpdateTest"), local = Path.Combine(bin, "UpdateTest");
            Directory.CreateDirectory(served);
            Directory.CreateDirectory(local);
            try
            {
                File.WriteAllText(Path.Combine(local, "changed.txt"), "old");
                // Backdating the local copy makes the served one newer, so it should be
                // overwritten.
                File.SetLastWriteTimeUtc(Path.Combine(local, "changed.txt"), new DateTime(2001, 1, 1));
                File.WriteAllText(Path.Combine(served, "changed.txt"), "new");
                File.WriteAllText(Path.Combine(served, "older.txt"), "server");
                // Here the served copy is the older one, so the local text must survive.
                File.SetLastWriteTimeUtc(Path.Combine(served, "older.txt"), new DateTime(2001, 1, 1));
                File.WriteAllText(Path.Combine(local, "older.txt"), "local");

                // As FrmLogin starts it, with the franchiser's URL, but for a program that isn't running.
                string[] url = FlexGUIGlobal.Instance.UpgradeWebURL.Split(';');
                // The arguments form one quoted string: the first two URL parts, the folder name
                // and a label.
                Process updater = Process.Start(new ProcessStartInfo(Path.Combine(bin, "WebUpdateClient.exe"),
                    "\"" + url[0] + ";" + url[1] + ";UpdateTest;测试\"") { UseShellExecute = false });
                // A hung updater is killed after 60 seconds so it cannot outlive the failed test.
                bool ended = updater.WaitForExit(60000);
                if (!ended)
                    updater.Kill();
                Assert.True(ended);

                Assert.Equal("new", File.ReadAllText(Path.Combine(local, "changed.txt")));
                Assert.Equal("local", File.ReadAllText(Path.Combine(local, "older.txt")));
            }
            finally
            {
                Directory.Delete(served, true);
                Directory.Delete(local, true);
            }
        }
    }
}

/*
 * Changes the administrator password. Clicking commit reads the three masked boxes, checks the new
 * password's length and that both copies match, then sends the encoded old and new passwords with
 * the current user's ID to UserInfoDAO.UpdateSuperPassword; the dialog closes with OK only when
 * that call returns 1.
 */
using System;
using System.Windows.Forms;
using Peldania.Common;
using CommonUI.BaseForm;
using CommonUI.Authorization;
using CommonUI.DAO;
using FlexGUI.Service;

namespace CrmClient
{
    public partial class ChangeSuperPassForm : BaseDialog
    {
        public ChangeSuperPassForm()
        {
            InitializeComponent();
            this.BtnCommitClick += new EventHandler(ChangePwd_BtnCommitClick);
        }

        private void ChangePwd_BtnCommitClick(object sender, EventArgs e)
        {
            string oldPass = flexTextBox1.Text.Trim();
            string newPass = flexTextBox2.Text.Trim();
            string newPassRp = flexTextBox3.Text.Trim();

            // Trim runs first, so padding spaces do not count toward the 20-character limit.
            if (newPass.Length > 20)
            {
                MessageService.ShowWarningOK("密码长度不能超过二十个字符!");
                return;
            }

            if (newPassRp != newPass)
            {
                MessageService.ShowWarningOK("新密码两次输入不一致!");
                return;
            }

            int result = UserInfoDAO.UpdateSuperPassword(EncryptEx.Encode(oldPass), EncryptEx.Encode(newPass), AuthHelper.currentUser.UserID);

            // A result other than -1 or 1 shows no message and leaves the dialog open.
            if (result == -1)
            {
                MessageService.ShowWarningOK("旧密码输入错误!");
                return;
            }
            else if (result == 1)
            {
                MessageService.ShowWarningOK("密码修改成功,需要重新登陆系统!");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

        }
    }
}

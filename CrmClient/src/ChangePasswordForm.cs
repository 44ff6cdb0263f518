/*
 * Lets the logged-in user change his password. The constructor builds three masked text rows and
 * hooks the commit button of the BaseDialog base. On commit the handler checks the new password
 * locally and then calls UserInfoDAO.UpdatePassword with the current user's name and ObjectID.
 */
using System;
using System.Windows.Forms;
using CommonUI.BaseForm;
using CommonUI.Authorization;
using CommonUI.DAO;
using FlexGUI.Controls;
using FlexGUI.Service;

namespace CrmClient
{
    /// <summary>
    /// 修改密码: the logged-in user changes his own login password.
    /// </summary>
    public class ChangePasswordForm : BaseDialog
    {
        private FlexTextBox txtOldPass;
        private FlexTextBox txtNewPass;
        private FlexTextBox txtNewPassRp;

        public ChangePasswordForm()
        {
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 220);
            this.txtOldPass = AddPasswordRow("原密码", 70);
            this.txtNewPass = AddPasswordRow("新密码", 100);
            this.txtNewPassRp = AddPasswordRow("重复新密码", 130);
            this.FormTitle = "修改密码";
            this.HideDialogButton = false;
            this.Name = "ChangePasswordForm";
            this.Text = "修改密码";
            this.BtnCommitClick += new EventHandler(ChangePwd_BtnCommitClick);
        }

        /// <summary>
        /// Adds a caption and a masked box at the given top, 30 pixels apart per row. The label
        /// sits 4 pixels lower to line up with the box text; for example, top 70 puts the box at y
        /// 70 and the label at 74. SetChildIndex(…, 0) brings both in front of the base dialog's
        /// controls.
        /// </summary>
        private FlexTextBox AddPasswordRow(string caption, int top)
        {
            var label = new FlexLabel { AutoSize = true, Location = new System.Drawing.Point(19, top + 4), Text = caption };
            var textBox = new FlexTextBox { Location = new System.Drawing.Point(92, top), Size = new System.Drawing.Size(213, 21), PasswordChar = '*' };
            this.Controls.Add(label);
            this.Controls.Add(textBox);
            this.Controls.SetChildIndex(label, 0);
            this.Controls.SetChildIndex(textBox, 0);
            return textBox;
        }

        private void ChangePwd_BtnCommitClick(object sender, EventArgs e)
        {
            string oldPass = txtOldPass.Text.Trim();
            string newPass = txtNewPass.Text.Trim();

            // The length is counted after Trim, so surrounding spaces don't count. An empty new
            // password passes this check.
            if (newPass.Length > 20)
            {
                MessageService.ShowWarningOK("密码长度不能超过二十个字符!");
                return;
            }

            if (txtNewPassRp.Text.Trim() != newPass)
            {
                MessageService.ShowWarningOK("新密码两次输入不一致!");
                return;
            }

            // A result of -1 means the old password was wrong and 1 means success. Any other value
            // shows nothing and leaves the dialog open.
            int result = UserInfoDAO.UpdatePassword(AuthHelper.currentUser.UserName, oldPass, newPass, AuthHelper.currentUser.ObjectID);

            if (result == -1)
            {
                MessageService.ShowWarningOK("旧密码输入错误!");
            }
            else if (result == 1)
            {
                MessageService.ShowWarningOK("密码修改成功,需要重新登陆系统!");
                // The OK result tells the caller that the password changed.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}

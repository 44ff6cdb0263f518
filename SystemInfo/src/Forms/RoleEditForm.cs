/*
 * Shows a dialog for creating or editing a role. The constructor picks the title and image from
 * roleInfo.IsNew, binds the role to the base dialog and hooks the commit button. On commit,
 * validated data that has changed is saved through UserInfoDAO under the current user's ID, and
 * the dialog then closes with OK.
 */
using System;
using CommonUI.BaseForm;
using CommonUI.DAO;
using CommonUI.Model;

namespace SystemInfo.Forms
{
    public partial class RoleEditForm : BaseDialog
    {
        public RoleEditForm(RoleInfo roleInfo)
        {
            InitializeComponent();
            // roleInfo is dereferenced here, so a null argument throws before the form is shown.
            if (roleInfo.IsNew)
            {
                this.FormTitle = "新建角色";
                this.FormImage = SystemInfo.Properties.Resources.增加角色;
            }
            else
            {
                this.FormTitle = "编辑角色";
                this.FormImage = SystemInfo.Properties.Resources.编辑角色;
            }
            this.BindItem = roleInfo;
            this.BtnCommitClick += new EventHandler(RoleEditForm_BtnCommitClick);
        }

        /// <summary>
        /// 提交按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RoleEditForm_BtnCommitClick(object sender, EventArgs e)
        {
            if (this.ValidateData())
            {
                // When dataChanged is false, the DAO save and save() are skipped, but a valid form
                // still returns OK.
                if (this.dataChanged)
                {
                    UserInfoDAO.SaveRoleInfo(this.BindItem as RoleInfo, SystemInfoModule._context.CurrentUserID);
                    this.save();
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
    }
}

/*
 * Builds a user dialog on BaseDialog. The constructor fills the sex list, selects its first entry
 * and sets a default birth date before assigning the user as BindItem. Validation and change
 * checks defer to the base class, and the phone check accepts an empty box or any text
 * long.TryParse can read.
 */
using CommonUI.BaseForm;
using SystemInfo.Model;
using System;
using System.Windows.Forms;

namespace CommonUI.BaseForm
{
    public partial class UserForm : BaseDialog
    {
        public UserForm(CreateUser user)
        {
            InitializeComponent();
            this.FormImage = SystemInfo.Properties.Resources.用户管理1;
            CboSex.Items.Add("男");
            CboSex.Items.Add("女");
            CboSex.SelectedItem = CboSex.Items[0];
            DtpBirth.DateTime = new DateTime(1900,8,8);
            this.BindItem = user;
        }

        public bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查数据是否更改
        /// </summary>
        /// <returns></returns>
        public bool IsDataChanged()
        {
            return base.dataChanged;
        }

        /// <summary>
        /// 检查输入的手机是否为有效数据
        /// </summary>
        /// <returns></returns>
        public bool CheckPhoneValidate()
        {
            long result;
            if (TxtPhone.Text == "")
            {
                return true;
            }
            // Default integer parsing allows a sign and surrounding spaces, so " +138 " passes,
            // while "138-00" or a number beyond long's range fails.
            bool flag = long.TryParse(TxtPhone.Text, out result);
            if (flag)
            {
                return true;
            }
            return false;
        }
    }
}

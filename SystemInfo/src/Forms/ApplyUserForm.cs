/*
 * A dialog collects the details for a new login account and commits them. The constructor takes a
 * CreateUser object, binds it to the input controls and subscribes to the commit button. On
 * commit, the handler validates the input and checks the phone text. It then calls SaveNewUser,
 * which copies the bound object into a UserInfo and passes it to one of two DAO calls. A result of
 * 0 shows a success message and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FlexGUI.Controls;
using FlexGUI.Service;
using CommonUI.Authorization;
using FlexGUI.Common;
using SystemInfo.Model;

namespace SystemInfo.Forms
{
    /// <summary>
    /// 账户申请
    /// </summary>
    public class ApplyUserForm : CommonUI.BaseForm.BaseDialog
    {
        private FlexTextBox TxtAddress;
        private FlexLabel LblAddress;
        private FlexComboBox CboSex;
        private FlexDateTimePicker DtpBirth;
        private FlexTextBox TxtPhone;
        private FlexTextBox TxtUserName;
        private FlexLabel LblBirth;
        private FlexLabel LblPhone;
        private FlexLabel LblSex;
        private FlexLabel LblUserName;
        private FlexLabel LblLoginName;
        private FlexTextBox TxtLoginName;
        //申请账号
        private CreateUser ApplyUser = new CreateUser();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The same CreateUser object is bound to the controls and later read by SaveNewUser.
        /// </summary>
        public ApplyUserForm(CreateUser user)
        {
            InitializeComponent();
            this.FormImage = SystemInfo.Properties.Resources.申请新账号;
            // This replaces the field's initial CreateUser, so SaveNewUser reads the same object
            // the caller passed in and the controls edit.
            ApplyUser = user;
            this.FormTitle = "申请账号";
            this.CboSex.Items.Add("男");
            this.CboSex.Items.Add("女");
            // Preselecting the first entry means a sex value is always chosen.
            this.CboSex.SelectedItem = this.CboSex.Items[0];
            // Sets a default birth date in the picker before the bound object is attached.
            this.DtpBirth.DateTime = new DateTime(1950, 8, 8);
            // Attaches the caller's object as the bound item. SaveNewUser reads its fields, not
            // the controls' text.
            this.BindItem = user;
            // The commit button raises this handler, which is the only path in this form that
            // saves.
            this.BtnCommitClick += new EventHandler(ApplyUserForm_BtnCommitClick);
        }

        #region 申请账号
        /// <summary>
        /// 验证手机号码
        /// </summary>
        /// <returns></returns>
        public bool CheckPhoneValidate()
        {
            // An empty phone counts as valid, so the phone is optional. Any other text must parse
            // as a long. For example, "13800138000" passes, "138-0013" fails, and a 20-digit
            // string fails because it overflows long.
            long _num = 0;
            if (this.TxtPhone.Text == "")
                return true;
            bool _result = long.TryParse(this.TxtPhone.Text, out _num);
            if (_result)
                return true;
            return false;
        }

        private void ApplyUserForm_BtnCommitClick(object obj, EventArgs agrs)
        {
            // Checks run in order: general validation, then the phone, and only then is anything
            // saved.
            if (!ValidateData())
                return;
            // This check reads TxtPhone.Text directly rather than the bound object's MobilePhone.
            if (!CheckPhoneValidate())
            {
                MessageService.ShowInformation("手机号码只能包含数字！");
                return;
            }
            // Only a result of 0 shows success and closes the dialog. -1 or any other value leaves
            // it open with no message.
            switch (this.SaveNewUser())
            {
                case 0:
                    MessageService.ShowInformation("账号申请成功，请等待激活。");
                    this.CloseWithOutSave();
                    break;
                case -1:
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// 保存申请的账号信息
        /// </summary>
        /// <returns></returns>
        private int SaveNewUser()
        {

            CommonUI.Model.UserInfo _Model = new CommonUI.Model.UserInfo();
            // The applicant record is stamped with the id of the user currently signed in to the
            // module context.
            _Model.CreateUserID = SystemInfoModule._context.CurrentUserID;
            // UserInfo.Name takes the login name, and UserInfo.UserName takes the person's name.
            _Model.Name = ApplyUser.LoginName;
            _Model.UserName = ApplyUser.Name;
            _Model.Sex = ApplyUser.Sex;
            _Model.MobilePhone = ApplyUser.MobilePhone;
            _Model.HomeAddress = ApplyUser.HomeAddress;
            // Birthday is stored as a string produced by SysConvert.DateToString, not as a
            // DateTime.
            _Model.Birthday = FlexGUI.Common.SysConvert.DateToString(ApplyUser.Birthday);
            // The id is copied into the model for both DAO calls. The branch below tests the
            // original ObjectID.
            _Model.ObjectID = FlexGUI.Common.SysConvert.TryToInt64(ApplyUser.ObjectID);

            // ObjectID 0 saves a new login user. Any other id applies the login name to that
            // existing user. The DAO result is returned unchanged.
            if (ApplyUser.ObjectID == 0)
            {
                int _result = CommonUI.DAO.UserInfoDAO.SaveNewLoginUser(_Model);
                return _result;
            }
            else
            {
                int _result = CommonUI.DAO.UserInfoDAO.ApplyLoginNameForUser(_Model);
                return _result;
            }
        }
        #endregion

        #region 自动生成代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose. They are skipped on the
            // finalizer path, when disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(ApplyUserForm));
            this.TxtAddress = new FlexTextBox();
            this.LblAddress = new FlexLabel();
            this.CboSex = new FlexComboBox();
            this.DtpBirth = new FlexDateTimePicker();
            this.TxtPhone = new FlexTextBox();
            this.TxtUserName = new FlexTextBox();
            this.LblBirth = new FlexLabel();
            this.LblPhone = new FlexLabel();
            this.LblSex = new FlexLabel();
            this.LblUserName = new FlexLabel();
            this.LblLoginName = new FlexLabel();
            this.TxtLoginName = new FlexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpBirth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLoginName)).BeginInit();
            this.SuspendLayout();
            // 
            // TxtAddress
            // 
            this.TxtAddress.BindEvents = null;
            this.TxtAddress.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.TxtAddress.Location = new System.Drawing.Point(86, 153);
            this.TxtAddress.Multiline = true;
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.Required = false;
            this.TxtAddress.Size = new System.Drawing.Size(352, 51);
            this.TxtAddress.TabIndex = 61;
            this.TxtAddress.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblAddress
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.LblAddress.Appearance = appearance8;
            this.LblAddress.AutoSize = true;
            this.LblAddress.BindEvents = null;
            this.LblAddress.Location = new System.Drawing.Point(21, 170);
            this.LblAddress.Name = "LblAddress";
            this.LblAddress.Size = new System.Drawing.Size(54, 16);
            this.LblAddress.TabIndex = 60;
            this.LblAddress.Text = "家庭住址";
            // 
            // CboSex
            // 
            this.CboSex.BindEvents = null;
            this.CboSex.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.CboSex.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CboSex.Location = new System.Drawing.Point(315, 95);
            this.CboSex.Name = "CboSex";
            this.CboSex.Size = new System.Drawing.Size(123, 21);
            this.CboSex.TabIndex = 59;
            this.CboSex.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DtpBirth
            // 
            this.DtpBirth.BindEvents = null;
            this.DtpBirth.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.DtpBirth.Location = new System.Drawing.Point(86, 124);
            this.DtpBirth.Name = "DtpBirth";
            this.DtpBirth.Size = new System.Drawing.Size(123, 21);
            this.DtpBirth.TabIndex = 58;
            this.DtpBirth.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtPhone
            // 
            this.TxtPhone.BindEvents = null;
            this.TxtPhone.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.TxtPhone.Location = new System.Drawing.Point(315, 124);
            this.TxtPhone.Name = "TxtPhone";
            this.TxtPhone.Required = false;
            this.TxtPhone.Size = new System.Drawing.Size(123, 21);
            this.TxtPhone.TabIndex = 57;
            this.TxtPhone.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtUserName
            // 
            this.TxtUserName.BindEvents = null;
            this.TxtUserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.TxtUserName.Location = new System.Drawing.Point(86, 95);
            this.TxtUserName.Name = "TxtUserName";
            this.TxtUserName.Required = false;
            this.TxtUserName.Size = new System.Drawing.Size(123, 21);
            this.TxtUserName.TabIndex = 56;
            this.TxtUserName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblBirth
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.LblBirth.Appearance = appearance1;
            this.LblBirth.AutoSize = true;
            this.LblBirth.BindEvents = null;
            this.LblBirth.Location = new System.Drawing.Point(21, 126);
            this.LblBirth.Name = "LblBirth";
            this.LblBirth.Size = new System.Drawing.Size(54, 16);
            this.LblBirth.TabIndex = 55;
            this.LblBirth.Text = "出生年月";
            // 
            // LblPhone
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.LblPhone.Appearance = appearance7;
            this.LblPhone.AutoSize = true;
            this.LblPhone.BindEvents = null;
            this.LblPhone.Location = new System.Drawing.Point(247, 126);
            this.LblPhone.Name = "LblPhone";
            this.LblPhone.Size = new System.Drawing.Size(54, 16);
            this.LblPhone.TabIndex = 54;
            this.LblPhone.Text = "手 机 号";
            // 
            // LblSex
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.LblSex.Appearance = appearance4;
            this.LblSex.AutoSize = true;
            this.LblSex.BindEvents = null;
            this.LblSex.Location = new System.Drawing.Point(247, 97);
            this.LblSex.Name = "LblSex";
            this.LblSex.Size = new System.Drawing.Size(54, 16);
            this.LblSex.TabIndex = 53;
            this.LblSex.Text = "性    别";
            // 
            // LblUserName
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.LblUserName.Appearance = appearance2;
            this.LblUserName.AutoSize = true;
            this.LblUserName.BindEvents = null;
            this.LblUserName.Location = new System.Drawing.Point(21, 97);
            this.LblUserName.Name = "LblUserName";
            this.LblUserName.Size = new System.Drawing.Size(54, 16);
            this.LblUserName.TabIndex = 52;
            this.LblUserName.Text = "姓    名";
            // 
            // LblLoginName
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.LblLoginName.Appearance = appearance3;
            this.LblLoginName.AutoSize = true;
            this.LblLoginName.BindEvents = null;
            this.LblLoginName.Location = new System.Drawing.Point(21, 71);
            this.LblLoginName.Name = "LblLoginName";
            this.LblLoginName.Size = new System.Drawing.Size(54, 16);
            this.LblLoginName.TabIndex = 62;
            this.LblLoginName.Text = "账号名称";
            // 
            // TxtLoginName
            // 
            this.TxtLoginName.BindEvents = null;
            this.TxtLoginName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.TxtLoginName.Location = new System.Drawing.Point(86, 67);
            this.TxtLoginName.Name = "TxtLoginName";
            this.TxtLoginName.Required = false;
            this.TxtLoginName.Size = new System.Drawing.Size(123, 21);
            this.TxtLoginName.TabIndex = 63;
            this.TxtLoginName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ApplyUserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 254);
            this.Controls.Add(this.TxtLoginName);
            this.Controls.Add(this.LblLoginName);
            this.Controls.Add(this.TxtAddress);
            this.Controls.Add(this.LblAddress);
            this.Controls.Add(this.CboSex);
            this.Controls.Add(this.DtpBirth);
            this.Controls.Add(this.TxtPhone);
            this.Controls.Add(this.TxtUserName);
            this.Controls.Add(this.LblBirth);
            this.Controls.Add(this.LblPhone);
            this.Controls.Add(this.LblSex);
            this.Controls.Add(this.LblUserName);
            this.FormTitle = "ApplyUser";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ApplyUserForm";
            this.Text = "ApplyUser";
            this.Controls.SetChildIndex(this.LblUserName, 0);
            this.Controls.SetChildIndex(this.LblSex, 0);
            this.Controls.SetChildIndex(this.LblPhone, 0);
            this.Controls.SetChildIndex(this.LblBirth, 0);
            this.Controls.SetChildIndex(this.TxtUserName, 0);
            this.Controls.SetChildIndex(this.TxtPhone, 0);
            this.Controls.SetChildIndex(this.DtpBirth, 0);
            this.Controls.SetChildIndex(this.CboSex, 0);
            this.Controls.SetChildIndex(this.LblAddress, 0);
            this.Controls.SetChildIndex(this.TxtAddress, 0);
            this.Controls.SetChildIndex(this.LblLoginName, 0);
            this.Controls.SetChildIndex(this.TxtLoginName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpBirth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLoginName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}

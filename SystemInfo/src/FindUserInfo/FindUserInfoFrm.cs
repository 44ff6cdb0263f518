/*
 * A query form that copies five text filters into a UserInfoSearchParams, passes them to
 * UserInfoDeliverInfoDAO.QueryDeliverUserInfo, and shows the returned rows in the inherited grid.
 * The constructor loads column metadata once and binds an empty list, so the grid has its columns
 * before any search. Each search replaces the result list and rebinds it with the same metadata.
 * Both search buttons, and the Enter key through AcceptButton, run the same Click handler.
 */
using System;
using System.Runtime;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using ReportPrinter;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using FlexGUI.Common;
using FlexGUI.Helper;
using FlexGUI.Service;
using FlexGUI.Controls;
using CommonUI.BaseForm;

namespace FindUserInfo
{
    [CommonUI.Authorization.Auth(FunctionKey = "F5A7DF1D-1C50-4850-AE9E-1F1C9F76983A", FunctionSummary = "用户信息查询", FunctionDesc = "用户信息查询")]
    public partial class FindUserInfoFrm : CommonUI.BaseForm.BaseQueryForm
    {
        #region 字段
        private CommonUI.Model.UserInfo user;

        /// <summary>
        /// Current result rows. It starts empty for the first bind, and each search replaces it
        /// with the query result.
        /// </summary>
        List<UserInfoDeliverInfo> lstForUserInfo = new List<UserInfoDeliverInfo>();
        /// <summary>
        /// Column metadata, passed both to the binding wrapper and to the column styling on every
        /// rebind.
        /// </summary>
        List<FieldMetaInfo> fieldsForUserInfo = new List<FieldMetaInfo>();

        #endregion

        public FindUserInfoFrm()
        {
            InitializeComponent();

            GridFormater.SetGridDefaultStyle(this.grid);
            // This must run before DataBindForUserInfo, because the first bind and the column
            // styling read this metadata; otherwise they would get the empty list created with the
            // field.
            this.fieldsForUserInfo = FieldMetaService.LoadFieldsInfo("FindUserInfo.xml");
            GridFormater.SetFilterUI(this.grid);
            DataBindForUserInfo();
        }

        /// <summary>
        /// Copies the raw text of the five filter boxes, so an empty box gives an empty string. The
        /// date, franchiser type and status members keep their defaults: DateTime.MinValue, the
        /// enum's zero value and null.
        /// </summary>
        private UserInfoSearchParams GetParams()
        {
            UserInfoSearchParams param = new UserInfoSearchParams();
            param.FranchiserName = this.txtFranchiserN.Text;
            param.FranchiserID = this.txtFranchiserID.Text;
            param.UserName = this.txtUserName.Text;
            param.UserLoadName = this.txtUserLoadName.Text;
            param.FranchiserCenterID = this.txtFranchiserCenterID.Text;
            return param;
        }

        private void DataBindForUserInfo()
        {
            // A query may return null. An empty list is bound instead, so the grid shows no rows
            // rather than failing.
            if (this.lstForUserInfo == null)
            {
                this.lstForUserInfo = new List<UserInfoDeliverInfo>();
            }

            // A new binding object is built on every call and set as the data source, so the grid
            // follows whichever list the field holds now.
            BindingObjects<UserInfoDeliverInfo> bo = new BindingObjects<UserInfoDeliverInfo>(new System.ComponentModel.BindingList<UserInfoDeliverInfo>(this.lstForUserInfo), fieldsForUserInfo);
            this.grid.DataSource = bo;
            // Column styles are applied again after each data source change, using the same
            // metadata.
            GridFormater.ChangeColumnStyle(this.grid, fieldsForUserInfo);
        }

        /// <summary>
        /// Handles clicks on both btnUserInfoSearch and flexButton1.
        /// </summary>
        private void btnUserInfoSearch_Click(object sender, EventArgs e)
        {
            
            try
            {
                UserInfoSearchParams param = GetParams();
                 
                this.lstForUserInfo = UserInfoDeliverInfoDAO.QueryDeliverUserInfo(param);
                this.DataBindForUserInfo();
            }
            catch
            {
                throw;
            }
            finally
            {
                // Restores the default cursor whether or not the query throws.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void FindUserInfoFrm_Load(object sender, EventArgs e)
        {

        }

        #region 属性
        public CommonUI.Model.UserInfo User
        {
            get { return user; }
            set { user = value; }
        }

        #endregion
    }

    /// <summary>
    /// Holds the search filters. GetParams sets only the five string filters; the date, type and
    /// status members are not filled by this form.
    /// </summary>
    public class UserInfoSearchParams
    {
        public string FranchiserName
        {
            get
            {
                return fN;
            }
            set
            {
                fN = value;
            }
        }

        public string FranchiserID
        {
            get
            {
                return fID;
            }
            set
            {
                fID = value;
            }
        }

        public string UserName
        {
            get
            {
                return uN;
            }
            set
            {
                uN = value;
            }
        }

        public string UserLoadName
        {
            get
            {
                return uLN;
            }
            set
            {
                uLN = value;
            }
        }

        public string FranchiserCenterID
        {
            get
            {
                return fCID;
            }
            set
            {
                fCID = value;
            }
        }

        public DateTime StartDateFranchiserByTime
        {
            get
            {
                return sDFT;
            }
            set
            {
                sDFT = value;
            }
        }

        public DateTime StartDateFranchiserForAcc
        {
            get
            {
                return sDFA;
            }
            set
            {
                sDFA = value;
            }
        }

        public CommonUI.Common.FranchiserType FranchiserTypeFranchiserByTime
        {
            get
            {
                return fTFT;
            }
            set
            {
                fTFT = value;
            }
        }

        public CommonUI.Common.FranchiserType FranchiserTypeFranchiserForAcc
        {
            get
            {
                return fTFA;
            }
            set
            {
                fTFA = value;
            }
        }

        public string FranchiserStatus
        {
            get
            {
                return fS;
            }
            set
            {
                fS = value;
            }
        }

        private string fN;
        private string fID;
        private string uN;
        private string uLN;
        private string fCID;
        private DateTime sDFT;
        private DateTime sDFA;
        private CommonUI.Common.FranchiserType fTFT;
        private CommonUI.Common.FranchiserType fTFA;
        private string fS;
    }
}

/*
 * Queries delivery records by a start date and merchant type and shows them in the grid. The click
 * handler builds search parameters from the two filter controls, calls the data-access query, and
 * rebinds the grid with the returned list. Column layout comes from field metadata that the
 * constructor loads once and every rebind reuses.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using FlexGUI.Common;
using CommonUI.BaseForm;
using FlexGUI.Helper;
using CommonUI.Authorization;
using FlexGUI.Controls;
using FindUserInfo;
using CommonUI.Model;
using CommonUI.Common;

namespace SystemInfo.Forms
{
    /// <summary>
    /// 服务处盘点明细报表
    /// </summary>
    
    [Auth(FunctionKey = "71F893D7-7265-4486-9B5D-686C862FC3C0", FunctionSummary = "盘点数量查询", FunctionDesc = "盘点数量查询")]
    public class ReportMessageResearchForAcc : BaseQueryForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
        private void InitializeComponent() {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.cbFranchiserTypeForAcc = new FlexGUI.Controls.FlexComboBox();
            this.dtpFranchiserForAcc = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.btnFranchiserForAcc = new FlexGUI.Controls.FlexButton();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFranchiserTypeForAcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFranchiserForAcc)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.cbFranchiserTypeForAcc);
            this.flexPanel1.ClientArea.Controls.Add(this.dtpFranchiserForAcc);
            this.flexPanel1.ClientArea.Controls.Add(this.btnFranchiserForAcc);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel2);
            this.flexPanel1.Size = new System.Drawing.Size(765, 99);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(765, 401);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(765, 504);
            this.splitContainer1.SplitterDistance = 99;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingBottom = 3;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingLeft = 3;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingRight = 3;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingTop = 3;
            // 
            // cbFranchiserTypeForAcc
            // 
            this.cbFranchiserTypeForAcc.BindEvents = null;
            this.cbFranchiserTypeForAcc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cbFranchiserTypeForAcc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "全部";
            valueListItem2.DataValue = "经销商";
            valueListItem3.DataValue = "配送商";
            this.cbFranchiserTypeForAcc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cbFranchiserTypeForAcc.Location = new System.Drawing.Point(369, 39);
            this.cbFranchiserTypeForAcc.Name = "cbFranchiserTypeForAcc";
            this.cbFranchiserTypeForAcc.Size = new System.Drawing.Size(66, 21);
            this.cbFranchiserTypeForAcc.TabIndex = 2;
            this.cbFranchiserTypeForAcc.Text = "全部";
            this.cbFranchiserTypeForAcc.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // dtpFranchiserForAcc
            // 
            this.dtpFranchiserForAcc.BindEvents = null;
            this.dtpFranchiserForAcc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.dtpFranchiserForAcc.Location = new System.Drawing.Point(125, 38);
            this.dtpFranchiserForAcc.Name = "dtpFranchiserForAcc";
            this.dtpFranchiserForAcc.Size = new System.Drawing.Size(114, 21);
            this.dtpFranchiserForAcc.TabIndex = 1;
            this.dtpFranchiserForAcc.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel1
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance6;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(297, 42);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 10;
            this.flexLabel1.Text = "商户类型：";
            // 
            // btnFranchiserForAcc
            // 
            this.btnFranchiserForAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BorderColor = System.Drawing.Color.Silver;
            this.btnFranchiserForAcc.Appearance = appearance7;
            this.btnFranchiserForAcc.BindEvents = null;
            this.btnFranchiserForAcc.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnFranchiserForAcc.Location = new System.Drawing.Point(666, 27);
            this.btnFranchiserForAcc.Name = "btnFranchiserForAcc";
            this.btnFranchiserForAcc.ShowFocusRect = false;
            this.btnFranchiserForAcc.Size = new System.Drawing.Size(87, 47);
            this.btnFranchiserForAcc.TabIndex = 3;
            this.btnFranchiserForAcc.Text = "查询";
            this.btnFranchiserForAcc.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnFranchiserForAcc.Click += new System.EventHandler(this.btnFranchiserForAcc_Click);
            // 
            // flexLabel2
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance5;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(28, 42);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(91, 16);
            this.flexLabel2.TabIndex = 2;
            this.flexLabel2.Text = "盘点起始日期：";
            // 
            // ReportMessageResearchForAcc
            // 
            this.AcceptButton = this.btnFranchiserForAcc;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 533);
            this.Name = "ReportMessageResearchForAcc";
            this.Text = "服务处月盘点表";
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFranchiserTypeForAcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFranchiserForAcc)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private FlexComboBox cbFranchiserTypeForAcc;
        private FlexDateTimePicker dtpFranchiserForAcc;
        private FlexLabel flexLabel1;
        private FlexButton btnFranchiserForAcc;
        private FlexLabel flexLabel2;

        #region 内部变量

        List<UserInfoDeliverInfo> lstFranchiserForAcc = new List<UserInfoDeliverInfo>();
        List<FieldMetaInfo> fieldsForFranchiserForAcc = new List<FieldMetaInfo>();

        UserInfo cp;
        #endregion

        #region 属性

        public UserInfo User
        {
            get { return cp; }
            set { cp = value; }
        }

        #endregion

        #region 构造
        public ReportMessageResearchForAcc()
        {
            InitializeComponent();

            GridFormater.SetGridDefaultStyle(this.grid);
            // The metadata must be loaded before DataBindFranchiserForAcc, because both the
            // binding source and the column styling read it. The first bind shows an empty list.
            fieldsForFranchiserForAcc = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("QueryFranchiserForAcc.xml");
            GridFormater.SetFilterUI(this.grid);
            DataBindFranchiserForAcc();

            // Replaces the three designer-set text items with FranchiserType values. This makes
            // the combo's Value an enum that GetParams can cast.
            BindingFranchiserType(this.cbFranchiserTypeForAcc);


        }

        public void BindingFranchiserType(FlexComboBox combobox)
        {
            // Clearing first keeps repeated calls from duplicating items. An empty enum leaves
            // nothing selected.
            combobox.Items.Clear();
            foreach (FranchiserType item in Enum.GetValues(typeof(FranchiserType)))
            {
                combobox.Items.Add(item, item.ToString());
            }
            if (combobox.Items.Count > 0)
                combobox.SelectedIndex = 0;
        }

        #endregion

        #region 方法

        private UserInfoSearchParams GetParams()
        {
                // The cast expects Value to hold a FranchiserType, which BindingFranchiserType
                // supplies as each item's data value.
                UserInfoSearchParams param = new UserInfoSearchParams
                {
                StartDateFranchiserForAcc = this.dtpFranchiserForAcc.DateTime,   
                FranchiserTypeFranchiserForAcc = (FranchiserType)this.cbFranchiserTypeForAcc.Value          
                };
            return param;
        }

        private void DataBindFranchiserForAcc()
        {
            // A null query result becomes an empty list, so the grid shows no rows.
            if (lstFranchiserForAcc ==  null)
            {
                lstFranchiserForAcc = new List<UserInfoDeliverInfo>();
            }

            // Each bind wraps the current list in a fresh BindingList. Reassigning the list field
            // alone does not change the grid until this runs.
            var source = new FlexGUI.Controls.BindingObjects<FindUserInfo.UserInfoDeliverInfo>(new BindingList<UserInfoDeliverInfo>(lstFranchiserForAcc), fieldsForFranchiserForAcc);

            this.grid.DataSource = source;
            // Column styles are reapplied after every DataSource change.
            FlexGUI.Helper.GridFormater.ChangeColumnStyle(this.grid, fieldsForFranchiserForAcc);
           
        }
        #endregion

        #region 事件

        private void btnFranchiserForAcc_Click(object sender, EventArgs e)
        {
            try
            {
                UserInfoSearchParams param = GetParams();
                // The result replaces the whole list, and the rebind below displays it.
                lstFranchiserForAcc = UserInfoDeliverInfoDAO.QueryDeliverFranchiserForAcc(param);
                
                DataBindFranchiserForAcc();
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs whether the query succeeds or throws. Exceptions still reach the caller.
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion
    }
}

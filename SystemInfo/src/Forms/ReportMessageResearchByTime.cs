/*
 * A query form that loads franchiser stocktake records from a start date, a franchiser type and a
 * stocktake status, and shows them in the base form's grid. The constructor styles the grid and
 * loads the column metadata. It then binds an empty list so the columns appear, and fills the type
 * combo from the FranchiserType enum. The query button reads the three controls through GetParams
 * and replaces lstFranchiserByTime with the DAO result. It then rebinds and tints rows.
 * lstFranchiserByTime and fieldsForFranchiserByTime are the state shared between querying and
 * binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using FlexGUI.Controls;
using FlexGUI.Common;
using FlexGUI.Service;
using FlexGUI.Helper;
using FindUserInfo;
using CommonUI.BaseForm;
using CommonUI.Model;
using CommonUI.Authorization;
using CommonUI.Common;

namespace SystemInfo.Forms
{
    [AuthAttribute(FunctionKey = "5A03BAC4-FFB7-47B4-BB0D-7D878A85739E", FunctionSummary = "盘点时间查询", FunctionDesc = "盘点时间查询")]
    public class ReportMessageResearchByTime : BaseQueryForm
    {
        private FlexComboBox cbFranchiserBillStatus;
        private FlexLabel flexLabel10;
        private FlexComboBox cbFranchiserTypeByTime;
        private FlexDateTimePicker dtpFranchiserByTime;
        private FlexLabel flexLabel7;
        private FlexButton btnFranchiserByTime;
        private FlexLabel flexLabel9;

        private UserInfo ci;
        /// <summary>
        /// Holds the latest query result. Each query replaces it rather than adding to it.
        /// </summary>
        private List<UserInfoDeliverInfo> lstFranchiserByTime = new List<UserInfoDeliverInfo>();
        /// <summary>
        /// Loaded once in the constructor and reused by every bind and column restyle.
        /// </summary>
        private List<FieldMetaInfo> fieldsForFranchiserByTime = new List<FieldMetaInfo>();
        private IContainer components = null;

        public UserInfo User { get => ci; set => ci = value; }

        public ReportMessageResearchByTime()
        {
            InitializeComponent();
            GridFormater.SetGridDefaultStyle(this.grid);
            // Must load before the first bind, because column styles come from these fields.
            fieldsForFranchiserByTime = FieldMetaService.LoadFieldsInfo("QueryFranchiserByTime.xml");
            FlexGUI.Helper.GridFormater.SetFilterUI(this.grid);
            this.DataBindFranchiserByTime();
            // Clears the three designer items of the type combo and replaces them with the
            // FranchiserType values.
            BindingFranchiserType(cbFranchiserTypeByTime);
        }
        /// <summary>
        /// 绑定查询所有支持类型
        /// </summary>
        /// <param name="combobox"></param>
        public void BindingFranchiserType(FlexComboBox combobox)
        {
            combobox.Items.Clear();
            foreach (var item in System.Enum.GetValues(typeof(FranchiserType)))
            {
                // The enum value is the item's data and its name is the shown text, so GetParams
                // can cast Value straight to FranchiserType.
                combobox.Items.Add((FranchiserType)item, item.ToString());

            }
            if (combobox.Items.Count > 0)
                combobox.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取查询使用的参数
        /// </summary>
        /// <returns></returns>
        private UserInfoSearchParams GetParams()
        {
            // The type cast only works after BindingFranchiserType has run. The status is sent as
            // display text, and its combo is an editable DropDown, so typed text reaches the query
            // as is.
            return new UserInfoSearchParams
            {
                StartDateFranchiserByTime = this.dtpFranchiserByTime.DateTime,
                FranchiserTypeFranchiserByTime = (FranchiserType)this.cbFranchiserTypeByTime.Value,
                FranchiserStatus = this.cbFranchiserBillStatus.Text,
            };
        }

        private void DataBindFranchiserByTime()
        {
            // A null list is swapped for an empty one so the grid still gets a data source and its
            // columns.
            if (lstFranchiserByTime == null)
            {

                lstFranchiserByTime = new List<UserInfoDeliverInfo>();
            }
            // Each bind wraps the current list in a new BindingList. ChangeColumnStyle runs after
            // the data source is set, so it styles the columns that this binding creates.
            BindingObjects<UserInfoDeliverInfo> bindingObject = new BindingObjects<UserInfoDeliverInfo>(new BindingList<UserInfoDeliverInfo>(lstFranchiserByTime), fieldsForFranchiserByTime);
            this.grid.DataSource = bindingObject;
            GridFormater.ChangeColumnStyle(this.grid, fieldsForFranchiserByTime);
        }

        private void btnFranchiserByTime_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // A failed query leaves the previous list and grid untouched, because the
                    // assignment and rebind are skipped.
                    UserInfoSearchParams pararms = GetParams();
                    lstFranchiserByTime = UserInfoDeliverInfoDAO.QueryDeliverFranchiserByTime(pararms);
                    this.DataBindFranchiserByTime();
                }
                catch
                {
                    throw;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            // Runs only when the query succeeds, since a rethrown exception skips it, and after
            // the rebind, because a new data source creates new row objects without the old
            // colors.
            SetGridItemColor();
        }
        private void SetGridItemColor()   //给指定行背景色设置
        {
            // Only the grid's top-level Rows collection is visited.
            foreach (UltraGridRow item in grid.Rows)
            {
                // The status text is compared with the literal "全部", the first status item, so
                // rows are tinted only when all statuses are shown and CheckTime is non-blank.
                if (item.Cells["CheckTime"].Text.ToString().Trim() != "" && cbFranchiserBillStatus.Text == "全部")
                {
                    // The tint is set on each row's own Appearance, so it lasts only until the
                    // next rebind.
                    item.Appearance.BackColor = System.Drawing.Color.FromArgb(200, 238, 200);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the filter strip inside flexPanel1: date, type and status controls plus the query
        /// button. It also sizes the grid, split container and toolbar, which this code sets up but
        /// does not create. The split container's top panel is fixed at 99 pixels, so the filter
        /// strip keeps its height when the form resizes. AcceptButton makes Enter run the query.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem statusAllItem = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem statusCheckedItem = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem statusUncheckedItem = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearanceLabel10 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem typeAllItem = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem typeDealerItem = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem typeDistributorItem = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearanceLabel7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceButton = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLabel9 = new Infragistics.Win.Appearance();
            this.cbFranchiserBillStatus = new FlexComboBox();
            this.flexLabel10 = new FlexLabel();
            this.cbFranchiserTypeByTime = new FlexComboBox();
            this.dtpFranchiserByTime = new FlexDateTimePicker();
            this.flexLabel7 = new FlexLabel();
            this.btnFranchiserByTime = new FlexButton();
            this.flexLabel9 = new FlexLabel();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((ISupportInitialize)(this.cbFranchiserBillStatus)).BeginInit();
            ((ISupportInitialize)(this.cbFranchiserTypeByTime)).BeginInit();
            ((ISupportInitialize)(this.dtpFranchiserByTime)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.cbFranchiserBillStatus);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel10);
            this.flexPanel1.ClientArea.Controls.Add(this.btnFranchiserByTime);
            this.flexPanel1.ClientArea.Controls.Add(this.cbFranchiserTypeByTime);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel9);
            this.flexPanel1.ClientArea.Controls.Add(this.dtpFranchiserByTime);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel7);
            this.flexPanel1.Size = new System.Drawing.Size(765, 99);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(765, 401);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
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
            // cbFranchiserBillStatus
            // 
            this.cbFranchiserBillStatus.BindEvents = null;
            this.cbFranchiserBillStatus.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.cbFranchiserBillStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            statusAllItem.DataValue = "全部";
            statusCheckedItem.DataValue = "已盘点";
            statusUncheckedItem.DataValue = "未盘点";
            this.cbFranchiserBillStatus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            statusAllItem,
            statusCheckedItem,
            statusUncheckedItem});
            this.cbFranchiserBillStatus.Location = new System.Drawing.Point(559, 39);
            this.cbFranchiserBillStatus.Name = "cbFranchiserBillStatus";
            this.cbFranchiserBillStatus.Size = new System.Drawing.Size(64, 21);
            this.cbFranchiserBillStatus.TabIndex = 3;
            this.cbFranchiserBillStatus.Text = "全部";
            this.cbFranchiserBillStatus.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel10
            // 
            appearanceLabel10.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel10.Appearance = appearanceLabel10;
            this.flexLabel10.AutoSize = true;
            this.flexLabel10.BindEvents = null;
            this.flexLabel10.Location = new System.Drawing.Point(487, 42);
            this.flexLabel10.Name = "flexLabel10";
            this.flexLabel10.Size = new System.Drawing.Size(66, 16);
            this.flexLabel10.TabIndex = 15;
            this.flexLabel10.Text = "盘点状态：";
            // 
            // cbFranchiserTypeByTime
            // 
            this.cbFranchiserTypeByTime.BindEvents = null;
            this.cbFranchiserTypeByTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.cbFranchiserTypeByTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            typeAllItem.DataValue = "全部";
            typeDealerItem.DataValue = "经销商";
            typeDistributorItem.DataValue = "配送商";
            this.cbFranchiserTypeByTime.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            typeAllItem,
            typeDealerItem,
            typeDistributorItem});
            this.cbFranchiserTypeByTime.Location = new System.Drawing.Point(365, 39);
            this.cbFranchiserTypeByTime.Name = "cbFranchiserTypeByTime";
            this.cbFranchiserTypeByTime.Size = new System.Drawing.Size(64, 21);
            this.cbFranchiserTypeByTime.TabIndex = 2;
            this.cbFranchiserTypeByTime.Text = "全部";
            this.cbFranchiserTypeByTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // dtpFranchiserByTime
            // 
            this.dtpFranchiserByTime.BindEvents = null;
            this.dtpFranchiserByTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.dtpFranchiserByTime.Location = new System.Drawing.Point(121, 38);
            this.dtpFranchiserByTime.Name = "dtpFranchiserByTime";
            this.dtpFranchiserByTime.Size = new System.Drawing.Size(114, 21);
            this.dtpFranchiserByTime.TabIndex = 1;
            this.dtpFranchiserByTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel7
            // 
            appearanceLabel7.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel7.Appearance = appearanceLabel7;
            this.flexLabel7.AutoSize = true;
            this.flexLabel7.BindEvents = null;
            this.flexLabel7.Location = new System.Drawing.Point(293, 42);
            this.flexLabel7.Name = "flexLabel7";
            this.flexLabel7.Size = new System.Drawing.Size(66, 16);
            this.flexLabel7.TabIndex = 10;
            this.flexLabel7.Text = "商户类型：";
            // 
            // btnFranchiserByTime
            // 
            this.btnFranchiserByTime.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            appearanceButton.BorderColor = System.Drawing.Color.Silver;
            this.btnFranchiserByTime.Appearance = appearanceButton;
            this.btnFranchiserByTime.BindEvents = null;
            this.btnFranchiserByTime.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btnFranchiserByTime.Location = new System.Drawing.Point(666, 27);
            this.btnFranchiserByTime.Name = "btnFranchiserByTime";
            this.btnFranchiserByTime.ShowFocusRect = false;
            this.btnFranchiserByTime.Size = new System.Drawing.Size(87, 47);
            this.btnFranchiserByTime.TabIndex = 4;
            this.btnFranchiserByTime.Text = "查询";
            this.btnFranchiserByTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnFranchiserByTime.Click += new System.EventHandler(this.btnFranchiserByTime_Click);
            // 
            // flexLabel9
            // 
            appearanceLabel9.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel9.Appearance = appearanceLabel9;
            this.flexLabel9.AutoSize = true;
            this.flexLabel9.BindEvents = null;
            this.flexLabel9.Location = new System.Drawing.Point(24, 42);
            this.flexLabel9.Name = "flexLabel9";
            this.flexLabel9.Size = new System.Drawing.Size(91, 16);
            this.flexLabel9.TabIndex = 2;
            this.flexLabel9.Text = "盘点起始日期：";
            // 
            // ReportMessageResearchByTime
            // 
            this.AcceptButton = this.btnFranchiserByTime;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 533);
            this.Name = "ReportMessageResearchByTime";
            this.Text = "经销商盘点情况跟踪表";
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((ISupportInitialize)(this.cbFranchiserBillStatus)).EndInit();
            ((ISupportInitialize)(this.cbFranchiserTypeByTime)).EndInit();
            ((ISupportInitialize)(this.dtpFranchiserByTime)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

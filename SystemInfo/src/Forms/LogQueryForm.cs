/*
 * Query form for operation logs: the user picks an operator, a date range of at most ten days, an
 * operation type, a target type and a target code, and the matching records are shown in the grid.
 * Each query swaps the list behind the grid and rebinds it through DataBinding, which also applies
 * the column layout loaded in the constructor. The user picker keeps three values in step: Value
 * holds the chosen user's ID, while Text and Tag hold the user's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonUI.DAO;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Interface;
using FlexGUI.Service;

namespace SystemInfo.Forms
{
    public class LogQueryForm : CommonUI.BaseForm.BaseQueryForm
    {
        private FlexLabel flexLabel4;
        private FlexLabel flexLabel3;
        private FlexLabel flexLabel2;
        private FlexLabel flexLabel1;
        private ReferenceQueryTextBox RqTxtUser;
        private FlexTextBox TxtTargetCode;
        private FlexComboBox CobTargetType;
        private FlexDateTimePicker DtpEndTime;
        private FlexDateTimePicker DtpBeginTime;
        private FlexLabel flexLabel5;
        private FlexButton BtnQuery;
        private FlexComboBox CobOperateType;
        private FlexLabel flexLabel6;
        /// <summary>
        /// Rows behind the grid; starts empty, so the grid is empty until the first query.
        /// </summary>
        List<OperateLogInfo> lst = new List<OperateLogInfo>();
        List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Created on first use and then cached; if creation returns null it is retried on the next
        /// click or Enter.
        /// </summary>
        private ISelectService UserService = null;
        private System.ComponentModel.IContainer components = null;

        public LogQueryForm()
        {
            InitializeComponent();

            // The default range is the ten days up to server time, matching the limit checked in
            // BtnQuery_Click.
            DtpEndTime.Value = PublicDAO.GetSvcTime();
            DtpBeginTime.Value = PublicDAO.GetSvcTime().AddDays(-10);
            BindingOperateTargetType(CobTargetType);
            BindingOperateType(CobOperateType);

            GridFormater.SetGridDefaultStyle(grid);

            // Must load before DataBinding, which uses these fields for the binding and the column
            // styles.
            fields = FieldMetaService.LoadFieldsInfo("GridLogQuery.xml");
            GridFormater.SetFilterUI(grid);
            DataBinding();
        }

        private void DataBinding()
        {
            // The grid is rebound to a new wrapper each time, because BtnQuery_Click replaces lst
            // instead of refilling it.
            grid.DataSource = new BindingObjects<OperateLogInfo>(new System.ComponentModel.BindingList<OperateLogInfo>(lst), fields);
            GridFormater.ChangeColumnStyle(grid, fields);
            GridFormater.SetColDefaultOperation(grid, Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains);
        }

        private void BtnQuery_Click(object sender, EventArgs e)
        {
            if (SysConvert.TryToDateTime(DtpEndTime.Value) < SysConvert.TryToDateTime(DtpBeginTime.Value))
            {
                MessageService.ShowWarningOK("您输入的结束时间比开始时间早，这是错误的，请重新输入！");
                return;
            }
            // Compares full timestamps, so begin 1st 08:00 with end 11th 09:00 is rejected even
            // though the dates are ten days apart.
            if (SysConvert.TryToDateTime(DtpEndTime.Value) > SysConvert.TryToDateTime(DtpBeginTime.Value).AddDays(10))
            {
                MessageService.ShowWarningOK("对不起，只能查询最长间隔10天的日志！");
                return;
            }
            lst.Clear();
            // 0 means no user was chosen.
            long lngUserID = RqTxtUser.Value == null ? 0 : SysConvert.TryToInt64(RqTxtUser.Value);
            // Widens the range to whole days: the begin date starts at 00:00:00 and the end date
            // runs to 23:59:59.
            DateTime beginTime = new DateTime(
                SysConvert.TryToDateTime(DtpBeginTime.Value).Year,
                SysConvert.TryToDateTime(DtpBeginTime.Value).Month,
                SysConvert.TryToDateTime(DtpBeginTime.Value).Day,
                0, 0, 0);
            DateTime endTime = new DateTime(
                SysConvert.TryToDateTime(DtpEndTime.Value).Year,
                SysConvert.TryToDateTime(DtpEndTime.Value).Month,
                SysConvert.TryToDateTime(DtpEndTime.Value).Day,
                23, 59, 59);
            int intOperateType = 0;
            // Sends the matching enum member's position in GetValues order (sorted by value),
            // found by comparing member names with the combo value's text; it stays 0 if nothing
            // matches.
            Array ar = Enum.GetValues(typeof(CommonUI.Common.OperateType));
            for (int i = 0; i < ar.Length; i++)
            {
                if (ar.GetValue(i).ToString() == CobOperateType.Value.ToString())
                {
                    intOperateType = i;
                    break;
                }
            }
            int intOperateTargetType = 0;
            Array ar2 = Enum.GetValues(typeof(CommonUI.Common.OperateTargetType));
            for (int i = 0; i < ar2.Length; i++)
            {
                if (ar2.GetValue(i).ToString() == CobTargetType.Value.ToString())
                {
                    intOperateTargetType = i;
                    break;
                }
            }
            string strOperateTargetCode = TxtTargetCode.Text;

            lst = SystemDao.GetOperateLog(lngUserID, beginTime, endTime, intOperateType, intOperateTargetType, strOperateTargetCode);
            DataBinding();
        }

        private void RqTxtUser_ButtonClick(object sender, EventArgs e)
        {
            // Same lookup and caching as in RqTxtUser_TextBoxKeyDown, but opens the picker without
            // search text.
            if (UserService == null)
                UserService = AddinFactory.TryCreateAddin<ISelectService>("UserSelectService");
            if (UserService != null)
            {
                UserInfo user = UserService.SelectSingleItem() as UserInfo;
                if (user != null)
                {
                    (sender as ReferenceQueryTextBox).Value = user.ObjectID.ToString();
                    (sender as ReferenceQueryTextBox).Text = user.Name;
                    (sender as ReferenceQueryTextBox).Tag = user.Name;
                }
            }
        }

        private void RqTxtUser_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (UserService == null)
                    UserService = AddinFactory.TryCreateAddin<ISelectService>("UserSelectService");
                if (UserService != null)
                {
                    // On Enter, the typed text is passed as the search text for the picker.
                    UserInfo user = UserService.SelectSingleItem((sender as ReferenceQueryTextBox).Text) as UserInfo;
                    if (user != null)
                    {
                        (sender as ReferenceQueryTextBox).Value = user.ObjectID.ToString();
                        (sender as ReferenceQueryTextBox).Text = user.Name;
                        (sender as ReferenceQueryTextBox).Tag = user.Name;
                    }
                }
            }
            // Any deletion key clears the whole selection, not one character.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                RqTxtUser.Text = "";
                RqTxtUser.Value = null;
                RqTxtUser.Tag = null;
            }
        }

        private void RqTxtUser_Leave(object sender, EventArgs e)
        {
            // On leaving, Text goes back to the confirmed name kept in Tag, which drops typed text
            // that no pick confirmed.
            if (RqTxtUser.Text != "" || RqTxtUser.Tag != null)
            {
                RqTxtUser.Text = (string)RqTxtUser.Tag;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the search panel. Both combos get the same seven items; RqTxtUser's three events
        /// and the query button's Click are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem0 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogQueryForm));
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel4 = new FlexGUI.Controls.FlexLabel();
            this.RqTxtUser = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.DtpBeginTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.DtpEndTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexLabel5 = new FlexGUI.Controls.FlexLabel();
            this.CobTargetType = new FlexGUI.Controls.FlexComboBox();
            this.TxtTargetCode = new FlexGUI.Controls.FlexTextBox();
            this.BtnQuery = new FlexGUI.Controls.FlexButton();
            this.flexLabel6 = new FlexGUI.Controls.FlexLabel();
            this.CobOperateType = new FlexGUI.Controls.FlexComboBox();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpBeginTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobTargetType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtTargetCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobOperateType)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.CobOperateType);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel6);
            this.flexPanel1.ClientArea.Controls.Add(this.BtnQuery);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtTargetCode);
            this.flexPanel1.ClientArea.Controls.Add(this.CobTargetType);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpEndTime);
            this.flexPanel1.ClientArea.Controls.Add(this.DtpBeginTime);
            this.flexPanel1.ClientArea.Controls.Add(this.RqTxtUser);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel4);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel3);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel2);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel5);
            this.flexPanel1.Size = new System.Drawing.Size(855, 72);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(855, 272);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 54);
            this.splitContainer1.Size = new System.Drawing.Size(855, 348);
            this.splitContainer1.SplitterDistance = 72;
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
            // flexLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance1;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(44, 17);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 0;
            this.flexLabel1.Text = "操作用户：";
            // 
            // flexLabel2
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance2;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(265, 17);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(66, 16);
            this.flexLabel2.TabIndex = 1;
            this.flexLabel2.Text = "操作日期：";
            // 
            // flexLabel3
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance3;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(265, 46);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(66, 16);
            this.flexLabel3.TabIndex = 2;
            this.flexLabel3.Text = "对象类型：";
            // 
            // flexLabel4
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel4.Appearance = appearance4;
            this.flexLabel4.AutoSize = true;
            this.flexLabel4.BindEvents = null;
            this.flexLabel4.Location = new System.Drawing.Point(455, 46);
            this.flexLabel4.Name = "flexLabel4";
            this.flexLabel4.Size = new System.Drawing.Size(66, 16);
            this.flexLabel4.TabIndex = 3;
            this.flexLabel4.Text = "对象编码：";
            // 
            // RqTxtUser
            // 
            this.RqTxtUser.BindEvents = null;
            this.RqTxtUser.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.RqTxtUser.Location = new System.Drawing.Point(108, 10);
            this.RqTxtUser.Name = "RqTxtUser";
            this.RqTxtUser.ReadOnly = false;
            this.RqTxtUser.Required = false;
            this.RqTxtUser.Size = new System.Drawing.Size(140, 21);
            this.RqTxtUser.TabIndex = 4;
            this.RqTxtUser.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqTxtUser.Value = null;
            this.RqTxtUser.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.RqTxtUser_TextBoxKeyDown);
            this.RqTxtUser.ButtonClick += new System.EventHandler(this.RqTxtUser_ButtonClick);
            this.RqTxtUser.Leave += new System.EventHandler(this.RqTxtUser_Leave);
            // 
            // DtpBeginTime
            // 
            this.DtpBeginTime.BindEvents = null;
            this.DtpBeginTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.DtpBeginTime.Location = new System.Drawing.Point(329, 11);
            this.DtpBeginTime.Name = "DtpBeginTime";
            this.DtpBeginTime.Size = new System.Drawing.Size(140, 21);
            this.DtpBeginTime.TabIndex = 5;
            this.DtpBeginTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DtpEndTime
            // 
            this.DtpEndTime.BindEvents = null;
            this.DtpEndTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.DtpEndTime.Location = new System.Drawing.Point(498, 11);
            this.DtpEndTime.Name = "DtpEndTime";
            this.DtpEndTime.Size = new System.Drawing.Size(140, 21);
            this.DtpEndTime.TabIndex = 6;
            this.DtpEndTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel5
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel5.Appearance = appearance5;
            this.flexLabel5.AutoSize = true;
            this.flexLabel5.BindEvents = null;
            this.flexLabel5.Location = new System.Drawing.Point(477, 15);
            this.flexLabel5.Name = "flexLabel5";
            this.flexLabel5.Size = new System.Drawing.Size(17, 16);
            this.flexLabel5.TabIndex = 7;
            this.flexLabel5.Text = "－";
            // 
            // CobTargetType
            // 
            this.CobTargetType.BindEvents = null;
            this.CobTargetType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            valueListItem0.DataValue = "ValueListItem0";
            valueListItem0.DisplayText = "全部";
            valueListItem1.DataValue = "ValueListItem1";
            valueListItem1.DisplayText = "增加";
            valueListItem2.DataValue = "ValueListItem2";
            valueListItem2.DisplayText = "修改";
            valueListItem3.DataValue = "ValueListItem3";
            valueListItem3.DisplayText = "删除";
            valueListItem4.DataValue = "ValueListItem4";
            valueListItem4.DisplayText = "审核";
            valueListItem5.DataValue = "ValueListItem5";
            valueListItem5.DisplayText = "撤消审核";
            valueListItem6.DataValue = "ValueListItem6";
            valueListItem6.DisplayText = "初始化";
            this.CobTargetType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem0,
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.CobTargetType.Location = new System.Drawing.Point(329, 41);
            this.CobTargetType.Name = "CobTargetType";
            this.CobTargetType.Size = new System.Drawing.Size(110, 21);
            this.CobTargetType.TabIndex = 8;
            this.CobTargetType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtTargetCode
            // 
            this.TxtTargetCode.BindEvents = null;
            this.TxtTargetCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.TxtTargetCode.Location = new System.Drawing.Point(517, 41);
            this.TxtTargetCode.Name = "TxtTargetCode";
            this.TxtTargetCode.Required = false;
            this.TxtTargetCode.Size = new System.Drawing.Size(121, 21);
            this.TxtTargetCode.TabIndex = 9;
            this.TxtTargetCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // BtnQuery
            // 
            appearance6.BorderColor = System.Drawing.Color.Silver;
            this.BtnQuery.Appearance = appearance6;
            this.BtnQuery.BindEvents = null;
            this.BtnQuery.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.BtnQuery.Location = new System.Drawing.Point(666, 40);
            this.BtnQuery.Name = "BtnQuery";
            this.BtnQuery.ShowFocusRect = false;
            this.BtnQuery.Size = new System.Drawing.Size(91, 23);
            this.BtnQuery.TabIndex = 10;
            this.BtnQuery.Text = "查    询";
            this.BtnQuery.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnQuery.Click += new System.EventHandler(this.BtnQuery_Click);
            // 
            // flexLabel6
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel6.Appearance = appearance7;
            this.flexLabel6.AutoSize = true;
            this.flexLabel6.BindEvents = null;
            this.flexLabel6.Location = new System.Drawing.Point(44, 45);
            this.flexLabel6.Name = "flexLabel6";
            this.flexLabel6.Size = new System.Drawing.Size(66, 16);
            this.flexLabel6.TabIndex = 11;
            this.flexLabel6.Text = "操作类型：";
            // 
            // CobOperateType
            // 
            this.CobOperateType.BindEvents = null;
            this.CobOperateType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            valueListItem7.DataValue = "ValueListItem0";
            valueListItem7.DisplayText = "全部";
            valueListItem8.DataValue = "ValueListItem1";
            valueListItem8.DisplayText = "增加";
            valueListItem9.DataValue = "ValueListItem2";
            valueListItem9.DisplayText = "修改";
            valueListItem10.DataValue = "ValueListItem3";
            valueListItem10.DisplayText = "删除";
            valueListItem11.DataValue = "ValueListItem4";
            valueListItem11.DisplayText = "审核";
            valueListItem12.DataValue = "ValueListItem5";
            valueListItem12.DisplayText = "撤消审核";
            valueListItem13.DataValue = "ValueListItem6";
            valueListItem13.DisplayText = "初始化";
            this.CobOperateType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13});
            this.CobOperateType.Location = new System.Drawing.Point(108, 41);
            this.CobOperateType.Name = "CobOperateType";
            this.CobOperateType.Size = new System.Drawing.Size(140, 21);
            this.CobOperateType.TabIndex = 12;
            this.CobOperateType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LogQueryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(855, 402);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LogQueryForm";
            this.Text = "日志查询";
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqTxtUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpBeginTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobTargetType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtTargetCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CobOperateType)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

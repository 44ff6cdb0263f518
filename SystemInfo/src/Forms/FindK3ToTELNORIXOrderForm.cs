/*
 * A Windows Forms query screen looks up order records by the order code typed into a text box and
 * shows them in a grid. The constructor loads column metadata from an XML file and binds an empty
 * list, so the grid has its columns before any query runs. Each query click asks the DAO for a
 * fresh list, replaces the stored list and rebinds.
 */
using CommonUI.BaseForm;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FlexGUI.Common;
using System.ComponentModel;
using CommonUI.Authorization;
using CommonUI.Model;
using SystemInfo.Model;
using SystemInfo.Dao;
using Infragistics.Win.UltraWinGrid;
using FlexGUI.Service;
using FlexGUI.Controls;
using FlexGUI.Helper;

namespace SystemInfo.Forms
{
    [AuthAttribute(FunctionKey = "B0B8242F-2A2E-4570-A472-B983C421658E", FunctionSummary = "K3系统未同步订单查询", FunctionDesc = "K3系统未同步订单查询")]
    public class FindK3ToTELNORIXOrderForm : BaseQueryForm
    {

        UserInfo _User;
        public UserInfo user
        {
            get { return _User; }
            set { _User = value; }
        }

        /// <summary>
        /// Starts empty so that the first bind in the constructor shows an empty grid. Each query
        /// replaces this list rather than adding to it.
        /// </summary>
        List<K3ToTELNORIXOrderInfo> lstForOrderInfo = new List<K3ToTELNORIXOrderInfo>();

        List<FieldMetaInfo> fieldsForOrderInfo = new List<FieldMetaInfo>();

        public FindK3ToTELNORIXOrderForm()
        {
            InitializeComponent();
            this.grid.SetGridDefaultStyle();
            // Must run before DataBindForOrderInfo, which hands these fields to both the binder
            // and the column styling.
            fieldsForOrderInfo = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("FindK3ToTELNORIXOrder.xml");
            this.grid.SetFilterUI();
            DataBindForOrderInfo();

        }

        private K3ToTELNORIXOrderParams GetParams()
        {
            K3ToTELNORIXOrderParams _params = new K3ToTELNORIXOrderParams()
            {
                OrderCode = this.txtOrderCode.Text,
            };
            return _params;
        }

        private void DataBindForOrderInfo()
        {
            // The DAO result is assigned straight to the list, so a null result becomes an empty
            // grid instead of reaching the BindingList constructor.
            if (lstForOrderInfo == null)
            {
                lstForOrderInfo = new List<K3ToTELNORIXOrderInfo>();
            }
            // A new binder is built on every call, so the grid gets a new data source rather than
            // an updated one.
            BindingObjects<K3ToTELNORIXOrderInfo> _binder = new BindingObjects<K3ToTELNORIXOrderInfo>(new BindingList<K3ToTELNORIXOrderInfo>(lstForOrderInfo), fieldsForOrderInfo);
            this.grid.DataSource = _binder;
            this.grid.ChangeColumnStyle(fieldsForOrderInfo);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                K3ToTELNORIXOrderParams _params = this.GetParams();
                lstForOrderInfo = FindK3ToTELNORIXOrderDAO.QueryK3ToTELNORIXOrderStatusInfo(_params);
                DataBindForOrderInfo();
            }
            catch
            {
                throw;
            }
            finally
            {
                // Restores the default cursor whether the query succeeds or throws. The caught
                // exception is rethrown unchanged.
                Cursor.Current = Cursors.Default;
            }
        }

        #region Designer
        private FlexTextBox txtOrderCode;
        private FlexLabel lblOrderCode;
        private FlexButton btnQuery;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form's AcceptButton is set to btnQuery, so pressing Enter runs the same
        /// btnQuery_Click handler that is wired to the button here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this.txtOrderCode = new FlexGUI.Controls.FlexTextBox();
            this.lblOrderCode = new FlexGUI.Controls.FlexLabel();
            this.btnQuery = new FlexGUI.Controls.FlexButton();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.txtOrderCode);
            this.flexPanel1.ClientArea.Controls.Add(this.btnQuery);
            this.flexPanel1.ClientArea.Controls.Add(this.lblOrderCode);
            this.flexPanel1.Size = new System.Drawing.Size(705, 61);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(705, 458);
            this.grid.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(705, 523);
            this.splitContainer1.SplitterDistance = 61;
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
            // txtOrderCode
            // 
            this.txtOrderCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtOrderCode.BindEvents = null;
            this.txtOrderCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.txtOrderCode.Location = new System.Drawing.Point(132, 18);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Required = false;
            this.txtOrderCode.Size = new System.Drawing.Size(191, 21);
            this.txtOrderCode.TabIndex = 1;
            this.txtOrderCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderCode.Appearance = appearance17;
            this.lblOrderCode.AutoSize = true;
            this.lblOrderCode.BindEvents = null;
            this.lblOrderCode.Location = new System.Drawing.Point(69, 20);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Size = new System.Drawing.Size(66, 16);
            this.lblOrderCode.TabIndex = 14;
            this.lblOrderCode.Text = "订单编码：";
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.Appearance = appearance18;
            this.btnQuery.BindEvents = null;
            this.btnQuery.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btnQuery.Location = new System.Drawing.Point(512, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.ShowFocusRect = false;
            this.btnQuery.Size = new System.Drawing.Size(75, 41);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // FindK3ToTELNORIXOrderForm
            // 
            this.AcceptButton = this.btnQuery;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 552);
            this.Name = "FindK3ToTELNORIXOrderForm";
            this.Text = "订单同步查询";
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


    }
}

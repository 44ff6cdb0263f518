/*
 * Searches counting bills and lists them in the grid. The constructor fills the filter controls,
 * using server time for the default date range. It also loads the column metadata and binds an
 * empty list, so the grid shows its columns before any search. Each query click reads every
 * filter, replaces lst with the result and rebinds through DataBinding. Double-clicking a row
 * opens that bill by its ObjectID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Helper;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Service;
using Infragistics.Win.UltraWinGrid;
using Report.DAO;
using StorageManage.Model;

namespace Report.Forms
{
    /// <summary>
    /// Filter controls are placed on the inherited flexPanel1, and query results appear in the
    /// inherited grid.
    /// </summary>
    public class CheckBillSearch :  CommonUI.BaseForm.BaseQueryForm
    {
        private FlexGUI.Controls.ReferenceQueryTextBox referenceQueryTextBox2;
        private FlexGUI.Controls.ReferenceQueryTextBox referenceQueryTextBox1;
        private FlexGUI.Controls.FlexButton flexButton3;
        private FlexGUI.Controls.FlexDateTimePicker flexDateTimePicker2;
        private FlexGUI.Controls.FlexDateTimePicker flexDateTimePicker1;
        private FlexGUI.Controls.FlexLabel flexLabel6;
        private FlexGUI.Controls.FlexLabel flexLabel5;
        private FlexGUI.Controls.FlexLabel flexLabel4;
        private FlexGUI.Controls.FlexLabel flexLabel2;
        private FlexGUI.Controls.FlexComboBox flexComboBox3;
        private FlexGUI.Controls.FlexLabel flexLabel8;
        private FlexGUI.Controls.FlexLabel flexLabel7;
        private FlexGUI.Controls.FlexComboBox flexComboBox2;
        private FlexGUI.Controls.FlexLabel flexLabel3;
        private FlexGUI.Controls.FlexComboBox flexComboBox1;
        private FlexGUI.Controls.FlexLabel flexLabel1;
            private System.ComponentModel.IContainer components = null;
            

            /// <summary>
            /// Holds the rows being shown. Each query replaces the list rather than editing it, so
            /// the grid only follows it after DataBinding runs again.
            /// </summary>
            private List<CountingBillInfo> lst = new List<CountingBillInfo>();
            /// <summary>
            /// Loaded once in the constructor and reused on every rebinding, both for the data
            /// source and for the column styles.
            /// </summary>
            private List<FieldMetaInfo> fields = null;

            public CheckBillSearch()
            {
                InitializeComponent();
                // Server time, not the local clock, sets the defaults: the range starts on day 1
                // of the current month and ends today, so on the 17th it covers days 1 to 17.
                DateTime now = PublicDAO.GetSvcTime();
                flexDateTimePicker1.Value = new DateTime(now.Year, now.Month, 1);
                flexDateTimePicker2.Value = now.Date;
                BindingAuthWareHouse(flexComboBox2, ReportModule._context.CurrentUser);
                BindingBillStatus(flexComboBox3);
                SetUserSelector(referenceQueryTextBox2);
                SetUserSelector(referenceQueryTextBox1);
                GridFormater.SetGridDefaultStyle(grid);
                GridFormater.SetFilterUI(grid);
                // StorageManage's counting bill picker shows the same rows.
                fields = FieldMetaService.LoadFieldsInfo("CountingBillSearch.xml");
                // Binds the still empty list so the grid has its columns and styles before the
                // first search.
                DataBinding();
            }

            private void DataBinding()
            {
                // Each call wraps the current lst in a fresh BindingList, so assigning a new list
                // to lst alone would leave the grid on the old rows.
                grid.DataSource = new BindingObjects<CountingBillInfo>(new BindingList<CountingBillInfo>(lst), fields);
                GridFormater.ChangeColumnStyle(grid, fields);
            }

            private void flexButton3_Click(object sender, EventArgs e)
            {
                // The picker beside 制 单 人 (referenceQueryTextBox2) is passed before the one beside
                // 审 核 人 (referenceQueryTextBox1). The bill code text is trimmed first, and both
                // dates are passed as picked.
                lst = CheckBillSearchDAO.QueryCountingBill(flexComboBox1.Text.Trim(), SysConvert.TryToInt64(flexComboBox2.Value),
                    SysConvert.TryToInt64(referenceQueryTextBox2.Value), SysConvert.TryToInt64(referenceQueryTextBox1.Value),
                    (BillStatusType)flexComboBox3.Value, flexDateTimePicker1.DateTime, flexDateTimePicker2.DateTime);
                DataBinding();
            }

            private void grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
            {
                // Rows with no bound object are ignored, so only rows backed by a list item try to
                // open a bill.
                if (e.Row.ListObject == null)
                    return;
                BillShowHelper.ShowBill(EnumReceiptType.盘点单, (e.Row.ListObject as CountingBillInfo).ObjectID);
            }

            protected override void Dispose(bool disposing)
            {
                // Only disposes components when disposing is true and it is not null; the base
                // form handles the rest.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // Runs whether disposing is true or false, so the base form always gets to release
                // its own parts.
                base.Dispose(disposing);
            }
            #region Windows Form Designer generated code

            /// <summary>
            /// This also changes controls inherited from the base form, so they are suspended or
            /// put in BeginInit before any edits and resumed afterwards. SplitterDistance 61 equals
            /// flexPanel1's height of 61, which lets the filter panel fill the top pane.
            /// </summary>
            private void InitializeComponent()
            {
                Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckBillSearch));
                Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
                this.referenceQueryTextBox2 = new FlexGUI.Controls.ReferenceQueryTextBox();
                this.referenceQueryTextBox1 = new FlexGUI.Controls.ReferenceQueryTextBox();
                this.flexButton3 = new FlexGUI.Controls.FlexButton();
                this.flexDateTimePicker2 = new FlexGUI.Controls.FlexDateTimePicker();
                this.flexDateTimePicker1 = new FlexGUI.Controls.FlexDateTimePicker();
                this.flexLabel6 = new FlexGUI.Controls.FlexLabel();
                this.flexLabel5 = new FlexGUI.Controls.FlexLabel();
                this.flexLabel4 = new FlexGUI.Controls.FlexLabel();
                this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
                this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
                this.flexComboBox1 = new FlexGUI.Controls.FlexComboBox();
                this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
                this.flexComboBox2 = new FlexGUI.Controls.FlexComboBox();
                this.flexLabel7 = new FlexGUI.Controls.FlexLabel();
                this.flexComboBox3 = new FlexGUI.Controls.FlexComboBox();
                this.flexLabel8 = new FlexGUI.Controls.FlexLabel();
                this.flexPanel1.ClientArea.SuspendLayout();
                this.flexPanel1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
                this.splitContainer1.Panel1.SuspendLayout();
                this.splitContainer1.Panel2.SuspendLayout();
                this.splitContainer1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox2)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker2)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.flexComboBox1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.flexComboBox2)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.flexComboBox3)).BeginInit();
                this.SuspendLayout();
                // 
                // flexPanel1.ClientArea
                // 

                this.flexPanel1.ClientArea.Controls.Add(this.flexComboBox3);
                this.flexPanel1.ClientArea.Controls.Add(this.flexLabel8);
                this.flexPanel1.ClientArea.Controls.Add(this.flexLabel7);
                this.flexPanel1.ClientArea.Controls.Add(this.flexComboBox2);
                this.flexPanel1.ClientArea.Controls.Add(this.flexLabel3);
                this.flexPanel1.ClientArea.Controls.Add(this.flexComboBox1);
                this.flexPanel1.ClientArea.Controls.Add(this.flexLabel1);
                this.flexPanel1.ClientArea.Controls.Add(this.referenceQueryTextBox2);
                this.flexPanel1.ClientArea.Controls.Add(this.referenceQueryTextBox1);
                this.flexPanel1.ClientArea.Controls.Add(this.flexButton3);
                this.flexPanel1.ClientArea.Controls.Add(this.flexDateTimePicker2);
                this.flexPanel1.ClientArea.Controls.Add(this.flexDateTimePicker1);
                this.flexPanel1.ClientArea.Controls.Add(this.flexLabel6);
                this.flexPanel1.ClientArea.Controls.Add(this.flexLabel5);
                this.flexPanel1.ClientArea.Controls.Add(this.flexLabel4);
                this.flexPanel1.ClientArea.Controls.Add(this.flexLabel2);
                this.flexPanel1.Size = new System.Drawing.Size(1071, 61);
                // 
                // grid
                // 
                this.grid.DisplayLayout.ForceSerialization = true;
                this.grid.Size = new System.Drawing.Size(1071, 336);
                this.grid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_DoubleClickRow);
                this.splitContainer1.Location = new System.Drawing.Point(0, 27);
                this.splitContainer1.Size = new System.Drawing.Size(1071, 401);
                this.splitContainer1.SplitterDistance = 61;
                this.ultraToolbarsManager1.MenuSettings.ForceSerialization = true;
                this.ultraToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
                this.ultraToolbarsManager1.ToolbarSettings.PaddingBottom = 3;
                this.ultraToolbarsManager1.ToolbarSettings.PaddingLeft = 3;
                this.ultraToolbarsManager1.ToolbarSettings.PaddingRight = 3;
                this.ultraToolbarsManager1.ToolbarSettings.PaddingTop = 3;
                // 
                // referenceQueryTextBox2
                // 
                this.referenceQueryTextBox2.BindEvents = null;
                appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
                appearance9.ImageHAlign = Infragistics.Win.HAlign.Center;
                appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
                this.referenceQueryTextBox2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
                this.referenceQueryTextBox2.Location = new System.Drawing.Point(83, 34);
                this.referenceQueryTextBox2.Name = "referenceQueryTextBox2";
                this.referenceQueryTextBox2.Required = false;
                this.referenceQueryTextBox2.Size = new System.Drawing.Size(142, 21);
                this.referenceQueryTextBox2.TabIndex = 29;
                this.referenceQueryTextBox2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                this.referenceQueryTextBox2.Value = null;
                // 
                // referenceQueryTextBox1
                // 
                this.referenceQueryTextBox1.BindEvents = null;
                appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
                appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
                appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
                this.referenceQueryTextBox1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
                this.referenceQueryTextBox1.Location = new System.Drawing.Point(321, 34);
                this.referenceQueryTextBox1.Name = "referenceQueryTextBox1";
                this.referenceQueryTextBox1.Required = false;
                this.referenceQueryTextBox1.Size = new System.Drawing.Size(142, 21);
                this.referenceQueryTextBox1.TabIndex = 28;
                this.referenceQueryTextBox1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                this.referenceQueryTextBox1.Value = null;
                // 
                // flexButton3
                // 
                appearance24.BorderColor = System.Drawing.Color.Silver;
                this.flexButton3.Appearance = appearance24;
                this.flexButton3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.flexButton3.BindEvents = null;
                this.flexButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
                this.flexButton3.Location = new System.Drawing.Point(776, 34);
                this.flexButton3.Name = "flexButton3";
                this.flexButton3.ShowFocusRect = false;
                this.flexButton3.Size = new System.Drawing.Size(75, 23);
                this.flexButton3.TabIndex = 27;
                this.flexButton3.Text = "查    询";
                this.flexButton3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                this.flexButton3.Click += new System.EventHandler(this.flexButton3_Click);
                // 
                // flexDateTimePicker2
                // 
                this.flexDateTimePicker2.BindEvents = null;
                this.flexDateTimePicker2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
                this.flexDateTimePicker2.Location = new System.Drawing.Point(723, 7);
                this.flexDateTimePicker2.Name = "flexDateTimePicker2";
                this.flexDateTimePicker2.Size = new System.Drawing.Size(138, 21);
                this.flexDateTimePicker2.TabIndex = 26;
                this.flexDateTimePicker2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // flexDateTimePicker1
                // 
                this.flexDateTimePicker1.BindEvents = null;
                this.flexDateTimePicker1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
                this.flexDateTimePicker1.Location = new System.Drawing.Point(559, 7);
                this.flexDateTimePicker1.Name = "flexDateTimePicker1";
                this.flexDateTimePicker1.Size = new System.Drawing.Size(138, 21);
                this.flexDateTimePicker1.TabIndex = 25;
                this.flexDateTimePicker1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // flexLabel6
                // 
                appearance25.BackColor = System.Drawing.Color.Transparent;
                this.flexLabel6.Appearance = appearance25;
                this.flexLabel6.AutoSize = true;
                this.flexLabel6.BindEvents = null;
                this.flexLabel6.Location = new System.Drawing.Point(500, 9);
                this.flexLabel6.Name = "flexLabel6";
                this.flexLabel6.Size = new System.Drawing.Size(54, 16);
                this.flexLabel6.TabIndex = 24;
                this.flexLabel6.Text = "日期范围";
                // 
                // flexLabel5
                // 
                appearance26.BackColor = System.Drawing.Color.Transparent;
                this.flexLabel5.Appearance = appearance26;
                this.flexLabel5.AutoSize = true;
                this.flexLabel5.BindEvents = null;
                this.flexLabel5.Location = new System.Drawing.Point(702, 10);
                this.flexLabel5.Name = "flexLabel5";
                this.flexLabel5.Size = new System.Drawing.Size(17, 14);
                this.flexLabel5.TabIndex = 23;
                this.flexLabel5.Text = "--";
                // 
                // flexLabel4
                // 
                appearance27.BackColor = System.Drawing.Color.Transparent;
                this.flexLabel4.Appearance = appearance27;
                this.flexLabel4.AutoSize = true;
                this.flexLabel4.BindEvents = null;
                this.flexLabel4.Location = new System.Drawing.Point(0, 0);
                this.flexLabel4.Name = "flexLabel4";
                this.flexLabel4.Size = new System.Drawing.Size(0, 0);
                this.flexLabel4.TabIndex = 30;
                // 
                // flexLabel2
                // 
                appearance28.BackColor = System.Drawing.Color.Transparent;
                this.flexLabel2.Appearance = appearance28;
                this.flexLabel2.AutoSize = true;
                this.flexLabel2.BindEvents = null;
                this.flexLabel2.Location = new System.Drawing.Point(262, 37);
                this.flexLabel2.Name = "flexLabel2";
                this.flexLabel2.Size = new System.Drawing.Size(54, 16);
                this.flexLabel2.TabIndex = 21;
                this.flexLabel2.Text = "审 核 人";
                // 
                // flexLabel1
                // 
                appearance29.BackColor = System.Drawing.Color.Transparent;
                this.flexLabel1.Appearance = appearance29;
                this.flexLabel1.AutoSize = true;
                this.flexLabel1.BindEvents = null;
                this.flexLabel1.Location = new System.Drawing.Point(24, 9);
                this.flexLabel1.Name = "flexLabel1";
                this.flexLabel1.Size = new System.Drawing.Size(54, 16);
                this.flexLabel1.TabIndex = 31;
                this.flexLabel1.Text = "单据编码";
                // 
                // flexComboBox1
                // 
                this.flexComboBox1.BindEvents = null;
                this.flexComboBox1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
                this.flexComboBox1.Location = new System.Drawing.Point(83, 7);
                this.flexComboBox1.Name = "flexComboBox1";
                this.flexComboBox1.Size = new System.Drawing.Size(144, 21);
                this.flexComboBox1.TabIndex = 32;
                this.flexComboBox1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // flexLabel3
                // 
                appearance30.BackColor = System.Drawing.Color.Transparent;
                this.flexLabel3.Appearance = appearance30;
                this.flexLabel3.AutoSize = true;
                this.flexLabel3.BindEvents = null;
                this.flexLabel3.Location = new System.Drawing.Point(262, 9);
                this.flexLabel3.Name = "flexLabel3";
                this.flexLabel3.Size = new System.Drawing.Size(54, 16);
                this.flexLabel3.TabIndex = 33;
                this.flexLabel3.Text = "盘点仓库";
                // 
                // flexComboBox2
                // 
                this.flexComboBox2.BindEvents = null;
                this.flexComboBox2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
                this.flexComboBox2.Location = new System.Drawing.Point(321, 7);
                this.flexComboBox2.Name = "flexComboBox2";
                this.flexComboBox2.Size = new System.Drawing.Size(144, 21);
                this.flexComboBox2.TabIndex = 34;
                this.flexComboBox2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // flexLabel7
                // 
                appearance31.BackColor = System.Drawing.Color.Transparent;
                this.flexLabel7.Appearance = appearance31;
                this.flexLabel7.AutoSize = true;
                this.flexLabel7.BindEvents = null;
                this.flexLabel7.Location = new System.Drawing.Point(24, 37);
                this.flexLabel7.Name = "flexLabel7";
                this.flexLabel7.Size = new System.Drawing.Size(54, 16);
                this.flexLabel7.TabIndex = 35;
                this.flexLabel7.Text = "制 单 人";
                // 
                // flexComboBox3
                // 
                this.flexComboBox3.BindEvents = null;
                this.flexComboBox3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
                this.flexComboBox3.Location = new System.Drawing.Point(559, 35);
                this.flexComboBox3.Name = "flexComboBox3";
                this.flexComboBox3.Size = new System.Drawing.Size(144, 21);
                this.flexComboBox3.TabIndex = 37;
                this.flexComboBox3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // flexLabel8
                // 
                appearance32.BackColor = System.Drawing.Color.Transparent;
                this.flexLabel8.Appearance = appearance32;
                this.flexLabel8.AutoSize = true;
                this.flexLabel8.BindEvents = null;
                this.flexLabel8.Location = new System.Drawing.Point(500, 37);
                this.flexLabel8.Name = "flexLabel8";
                this.flexLabel8.Size = new System.Drawing.Size(54, 16);
                this.flexLabel8.TabIndex = 36;
                this.flexLabel8.Text = "单据状态";
                // 
                // CheckBillSearch
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(1071, 428);
                this.Name = "CheckBillSearch";
                this.Text = "盘点单查询";
                this.flexPanel1.ClientArea.ResumeLayout(false);
                this.flexPanel1.ClientArea.PerformLayout();
                this.flexPanel1.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
                this.splitContainer1.Panel1.ResumeLayout(false);
                this.splitContainer1.Panel2.ResumeLayout(false);
                this.splitContainer1.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox2)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.referenceQueryTextBox1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker2)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.flexComboBox1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.flexComboBox2)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.flexComboBox3)).EndInit();
                this.ResumeLayout(false);

            }

            #endregion
    }
}

/*
 * A query form for a sales cost report, showing rows in a grid inherited from BaseQueryForm.
 * Clicking the button asks CostPriceDAO for rows between the two picked dates. It then applies the
 * default grid style, loads the column metadata from CostPrice.xml and binds both to the grid. The
 * click handler and DataBinding share lst and fields, so the handler must fill both before
 * binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUI.BaseForm;
using FlexGUI.Service;
using FlexGUI.Common;
using FlexGUI.Controls;
using Report.Model;
using Report.DAO;
using FlexGUI.Helper;
using CommonUI.DAO;

namespace Report.Forms
{
    /// <summary>
    /// 商品销售成本
    /// </summary>
    public class CostPrice : BaseQueryForm
    {
        /// <summary>
        /// 构造
        /// </summary>
        public CostPrice()
        {
            // InitializeComponent must run first, because it creates flexDateTimePicker2, which
            // the next line sets.
            InitializeComponent();
            // The end date defaults to the server's date with the time of day dropped, not the
            // local clock.
            this.flexDateTimePicker2.Value = PublicDAO.GetSvcTime().Date;
        }

        /// <summary>
        ///存储查询数据的集合
        /// </summary>
        List<DataCostPrice> lst = new List<DataCostPrice>();

        /// <summary>
        /// 存储字段信息的集合
        /// </summary>
        List<FieldMetaInfo> fields = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 计数成假的组装数据
        /// </summary>
        private void DemoAddData()
        {
            // Clearing first keeps repeated clicks from appending the same rows again.
            lst.Clear();
            // Profit is set directly, not computed; here it equals Price minus Cost, e.g. 12 - 4 =
            // 8.
            lst.Add(new DataCostPrice { Date = new DateTime(2011, 10, 1), Sumary= "销售【花生牛奶】给示例市【示例公司】:张三", Price=10,Cost=9,Profit=1,Company="示例公司" });
            lst.Add(new DataCostPrice { Date = new DateTime(2011, 10, 2), Sumary = "销售【矿泉水】给示例市【示例公司】:李四", Price = 11, Cost = 10, Profit = 1, Company = "示例公司" });
            lst.Add(new DataCostPrice { Date = new DateTime(2011, 10, 2), Sumary = "销售【八宝粥】给示例市【示例公司】:王五", Price = 12, Cost = 4, Profit = 8, Company = "示例公司" });
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        private void DataBinding()
        {
            // A new binding list over lst is built on every click, replacing the grid's previous
            // source.
            BindingObjects<DataCostPrice> obj = new BindingObjects<DataCostPrice>(new BindingList<DataCostPrice>(lst), fields);
            // Assigning DataSource replaces whatever the previous click bound.
            grid.DataSource = obj;

            // Column styling runs after the source is assigned, so it styles the columns of this
            // binding.
            GridFormater.ChangeColumnStyle(grid, fields);
        }

        #region 按钮事件

        private void flexButton1_Click(object sender, EventArgs e)
        {
            // The start picker's value is the first argument and the end picker's the second, and
            // the result replaces lst outright.
            lst = CostPriceDAO.GetCostPrice(flexDateTimePicker1.DateTime, flexDateTimePicker2.DateTime);
            // The default grid style is applied again on every click, before the new binding.
            GridFormater.SetGridDefaultStyle(grid);//设置表格样式
            // Fields must be loaded before DataBinding, which passes them to the binding and
            // column styling; until the first click they are null.
            fields = FieldMetaService.LoadFieldsInfo("CostPrice.xml");//获取显示字段的信息
            DataBinding();//数据绑定
        }

        #endregion

        #region Auto code
        private FlexGUI.Controls.FlexLabel flexLabel2;
        private FlexGUI.Controls.FlexLabel flexLabel1;
        /// <summary>
        /// flexDateTimePicker2 is the end date; flexDateTimePicker1, beside the label at x=82, is
        /// the start date.
        /// </summary>
        private FlexGUI.Controls.FlexDateTimePicker flexDateTimePicker2;
        private FlexGUI.Controls.FlexDateTimePicker flexDateTimePicker1;
        private FlexGUI.Controls.FlexButton flexButton1;
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.flexDateTimePicker1 = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexDateTimePicker2 = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexButton1 = new FlexGUI.Controls.FlexButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker2)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.flexButton1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexDateTimePicker2);
            this.flexPanel1.ClientArea.Controls.Add(this.flexDateTimePicker1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel2);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel1);
            this.flexPanel1.Size = new System.Drawing.Size(941, 55);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(941, 459);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 27);
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(941, 540);
            this.splitContainer1.SplitterDistance = 55;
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
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance2;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(23, 24);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(54, 16);
            this.flexLabel1.TabIndex = 0;
            this.flexLabel1.Text = "开始时间";
            // 
            // flexLabel2
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance3;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(223, 24);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(54, 16);
            this.flexLabel2.TabIndex = 1;
            this.flexLabel2.Text = "结束时间";
            // 
            // flexDateTimePicker1
            // 
            this.flexDateTimePicker1.BindEvents = null;
            this.flexDateTimePicker1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.flexDateTimePicker1.Location = new System.Drawing.Point(82, 21);
            this.flexDateTimePicker1.Name = "flexDateTimePicker1";
            this.flexDateTimePicker1.Size = new System.Drawing.Size(138, 21);
            this.flexDateTimePicker1.TabIndex = 2;
            this.flexDateTimePicker1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexDateTimePicker2
            // 
            this.flexDateTimePicker2.BindEvents = null;
            this.flexDateTimePicker2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.flexDateTimePicker2.Location = new System.Drawing.Point(282, 21);
            this.flexDateTimePicker2.Name = "flexDateTimePicker2";
            this.flexDateTimePicker2.Size = new System.Drawing.Size(138, 21);
            this.flexDateTimePicker2.TabIndex = 3;
            this.flexDateTimePicker2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexButton1
            // 
            this.flexButton1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.flexButton1.Appearance = appearance1;
            this.flexButton1.BindEvents = null;
            this.flexButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.flexButton1.Location = new System.Drawing.Point(423, 19);
            this.flexButton1.Name = "flexButton1";
            this.flexButton1.ShowFocusRect = false;
            this.flexButton1.Size = new System.Drawing.Size(75, 23);
            this.flexButton1.TabIndex = 4;
            this.flexButton1.Text = "统  计";
            this.flexButton1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.flexButton1.Click += new System.EventHandler(this.flexButton1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.statusStrip1.Location = new System.Drawing.Point(0, 459);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(941, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // CostPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 567);
            this.Name = "CostPrice";
            this.Text = "商品销售成本";
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexDateTimePicker2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region 释放资源

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, not on a finalizer
            // pass; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Although declared outside the designer region, statusStrip1 is created in
        /// InitializeComponent and placed in the split container's lower panel.
        /// </summary>
        private StatusStrip statusStrip1;

    }
}

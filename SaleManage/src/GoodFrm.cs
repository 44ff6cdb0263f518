/*
 * A product picker dialog. The constructor styles the grid, loads column metadata from
 * GoodInfo.xml and binds a list filled with three fixed goods. The confirm button and a
 * double-click on a row share the same logic: they copy the active row's bound object into the
 * public selectgood field and set DialogResult to OK. When the form is shown with ShowDialog, the
 * caller can check that result and then read selectgood. If no row is active, a red status label
 * shows a prompt and the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using FlexGUI.Controls;
using FlexGUI.Common;
using FlexGUI.Helper;
using FlexGUI.Service;

namespace SaleManage
{
    public class GoodFrm : FlexForm
    {
        private System.ComponentModel.IContainer components = null;
        private FlexDataGridView DgvGoodInfo;
        private FlexButton BtnSave;
        private FlexButton BtnOut;
        private FlexLabel LblGoodNo;
        private FlexTextBox TxtGoodNo;
        private FlexLabel LblGoodName;
        private FlexTextBox TxtGoodName;
        private FlexButton BtnSearch;
        private FlexLabel LblState;

        //定义了一个给grid绑定的List
        private List<FieldMetaInfo> fields = null;
        //定义了goodInfo的List<SaleManage.Model.GoodInfo> 
        private List<SaleManage.Model.GoodInfo> goodinfo = new List<SaleManage.Model.GoodInfo>();
        //定义一个SaleManage.Model.GoodInfo
        public SaleManage.Model.GoodInfo selectgood = null;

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
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DgvGoodInfo = new FlexGUI.Controls.FlexDataGridView();
            this.BtnSave = new FlexGUI.Controls.FlexButton();
            this.BtnOut = new FlexGUI.Controls.FlexButton();
            this.LblGoodNo = new FlexGUI.Controls.FlexLabel();
            this.TxtGoodNo = new FlexGUI.Controls.FlexTextBox();
            this.LblGoodName = new FlexGUI.Controls.FlexLabel();
            this.TxtGoodName = new FlexGUI.Controls.FlexTextBox();
            this.BtnSearch = new FlexGUI.Controls.FlexButton();
            this.LblState = new FlexGUI.Controls.FlexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.DgvGoodInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // DgvGoodInfo
            // 
            this.DgvGoodInfo.BindEvents = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgvGoodInfo.Location = new System.Drawing.Point(1, 40);
            this.DgvGoodInfo.Name = "DgvGoodInfo";
            this.DgvGoodInfo.Size = new System.Drawing.Size(361, 251);
            this.DgvGoodInfo.TabIndex = 0;
            this.DgvGoodInfo.DoubleClick += new System.EventHandler(this.DgvGoodInfo_DoubleClick);
            // 
            // BtnSave
            // 
            this.BtnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnSave.BindEvents = null;
            this.BtnSave.Location = new System.Drawing.Point(214, 301);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(67, 28);
            this.BtnSave.TabIndex = 18;
            this.BtnSave.Text = "确  定";
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnOut
            // 
            this.BtnOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnOut.BindEvents = null;
            this.BtnOut.Location = new System.Drawing.Point(288, 300);
            this.BtnOut.Name = "BtnOut";
            this.BtnOut.Size = new System.Drawing.Size(67, 28);
            this.BtnOut.TabIndex = 20;
            this.BtnOut.Text = "退  出";
            this.BtnOut.Click += new System.EventHandler(this.BtnOut_Click);
            // 
            // LblGoodNo
            // 
            this.LblGoodNo.AutoSize = true;
            this.LblGoodNo.BindEvents = null;
            this.LblGoodNo.Location = new System.Drawing.Point(7, 14);
            this.LblGoodNo.Name = "LblGoodNo";
            this.LblGoodNo.Size = new System.Drawing.Size(68, 18);
            this.LblGoodNo.TabIndex = 21;
            this.LblGoodNo.Text = "商品编号：";
            // 
            // TxtGoodNo
            // 
            this.TxtGoodNo.BindEvents = null;
            this.TxtGoodNo.Location = new System.Drawing.Point(66, 10);
            this.TxtGoodNo.Name = "TxtGoodNo";
            this.TxtGoodNo.Size = new System.Drawing.Size(89, 22);
            this.TxtGoodNo.TabIndex = 22;
            // 
            // LblGoodName
            // 
            this.LblGoodName.AutoSize = true;
            this.LblGoodName.BindEvents = null;
            this.LblGoodName.Location = new System.Drawing.Point(160, 14);
            this.LblGoodName.Name = "LblGoodName";
            this.LblGoodName.Size = new System.Drawing.Size(68, 18);
            this.LblGoodName.TabIndex = 23;
            this.LblGoodName.Text = "商品名称：";
            // 
            // TxtGoodName
            // 
            this.TxtGoodName.BindEvents = null;
            this.TxtGoodName.Location = new System.Drawing.Point(219, 10);
            this.TxtGoodName.Name = "TxtGoodName";
            this.TxtGoodName.Size = new System.Drawing.Size(89, 22);
            this.TxtGoodName.TabIndex = 24;
            // 
            // BtnSearch
            // 
            this.BtnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnSearch.BindEvents = null;
            this.BtnSearch.Location = new System.Drawing.Point(314, 9);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(48, 23);
            this.BtnSearch.TabIndex = 25;
            this.BtnSearch.Text = "查  询";
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // LblState
            // 
            this.LblState.AutoSize = true;
            this.LblState.BindEvents = null;
            this.LblState.ForeColor = System.Drawing.Color.Red;
            this.LblState.Location = new System.Drawing.Point(30, 313);
            this.LblState.Name = "LblState";
            this.LblState.Size = new System.Drawing.Size(25, 16);
            this.LblState.TabIndex = 35;
            this.LblState.Text = "  ";
            // 
            // GoodFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 338);
            this.Controls.Add(this.LblState);
            this.Controls.Add(this.BtnSearch);
            this.Controls.Add(this.TxtGoodName);
            this.Controls.Add(this.LblGoodName);
            this.Controls.Add(this.TxtGoodNo);
            this.Controls.Add(this.LblGoodNo);
            this.Controls.Add(this.BtnOut);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.DgvGoodInfo);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GoodFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品";
            ((System.ComponentModel.ISupportInitialize)(this.DgvGoodInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The order matters here: InitializeComponent must create DgvGoodInfo before it is styled,
        /// and fields must be loaded before binding, because both BindingObjects and
        /// ChangeColumnStyle take that column metadata.
        /// </summary>
        public GoodFrm()
        {
            InitializeComponent();

            #region 设置显示格式

            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(this.DgvGoodInfo);

            //加载gridfield
            this.fields = FieldMetaService.LoadFieldsInfo("GoodInfo.xml");      
            #endregion

            //初始化集合
            SaleManage.Model.GoodInfo goodinfo1 = new SaleManage.Model.GoodInfo();
            // The grid lists only these three hard-coded goods, numbered 00001 to 00003; nothing
            // else is loaded into goodinfo.
            goodinfo1.GoodNo = "00001";
            goodinfo1.GoodName = "银鹭花生牛奶";
            goodinfo.Add(goodinfo1);

            SaleManage.Model.GoodInfo goodinfo2 = new SaleManage.Model.GoodInfo();
            goodinfo2.GoodNo = "00002";
            goodinfo2.GoodName = "银鹭八宝粥";
            goodinfo.Add(goodinfo2);

            SaleManage.Model.GoodInfo goodinfo3 = new SaleManage.Model.GoodInfo();
            goodinfo3.GoodNo = "00003";
            goodinfo3.GoodName = "银鹭矿泉水";
            goodinfo.Add(goodinfo3);

            // BindingObjects pairs the BindingList of goods with the loaded field metadata, and
            // that pair becomes the grid's data source.
            FlexGUI.Controls.BindingObjects<SaleManage.Model.GoodInfo> objects = new FlexGUI.Controls.BindingObjects<SaleManage.Model.GoodInfo>(
                new System.ComponentModel.BindingList<SaleManage.Model.GoodInfo>(goodinfo), this.fields);
            DgvGoodInfo.DataSource = objects;

            //改变部分列的样式
            FlexGUI.Helper.GridFormater.ChangeColumnStyle(DgvGoodInfo, fields);
        }

        //退出按钮
        private void BtnOut_Click(object sender, EventArgs e)
        {
            // DialogResult is not set to OK here and selectgood is not assigned, so a caller
            // checking for OK will treat this exit as no selection.
            this.Close();
        }
        
        //确定按钮
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // ActiveRow is null when no row is active, and a row with no bound ListObject cannot
            // be cast to GoodInfo; in either case only the red LblState prompt changes.
            if (this.DgvGoodInfo.ActiveRow == null || this.DgvGoodInfo.ActiveRow.ListObject == null)
            {
                LblState.Text = "请选择一个商品";
            }
            else
            {
                // With ShowDialog, setting DialogResult to OK closes the form after this handler
                // returns, so selectgood is still assigned before the caller reads it.
                this.DialogResult = DialogResult.OK;
                selectgood = (SaleManage.Model.GoodInfo)this.DgvGoodInfo.ActiveRow.ListObject;
            }
        }

        //查询按钮
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            
        }

        //双击选中一行
        private void DgvGoodInfo_DoubleClick(object sender, EventArgs e)
        {
            // Uses the same checks and result as BtnSave_Click, so a double-click on a valid row
            // confirms without pressing the button.
            if (this.DgvGoodInfo.ActiveRow == null || this.DgvGoodInfo.ActiveRow.ListObject == null)
            {
                LblState.Text = "请选择一个商品";
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                selectgood = (SaleManage.Model.GoodInfo)this.DgvGoodInfo.ActiveRow.ListObject;
            }
        }
       
    }
}

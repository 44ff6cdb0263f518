/*
 * A staff picker window: it lists a fixed set of in-memory staff records in a grid and hands the
 * chosen record back to the caller. The constructor loads the column definitions from
 * "PeopleInfo.xml" and wraps the list for binding. It then styles the grid's columns from those
 * same definitions. The confirm button and a double-click on the grid apply the same selection
 * rule, storing the picked record in selectpeo and setting DialogResult to OK. Callers read
 * selectpeo once the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Service;

namespace SaleManage {
    /// <summary>
    /// 职员查询窗口
    /// </summary>
    public class PeopleFrm : FlexForm {
        private FlexGUI.Controls.FlexDataGridView DgvPeopleInfo;
        private FlexGUI.Controls.FlexButton BtnOut;
        private FlexGUI.Controls.FlexButton BtnSave;
        private FlexGUI.Controls.FlexTextBox TxtPeopleNo;
        private FlexGUI.Controls.FlexLabel LblPeopleNo;
        private FlexGUI.Controls.FlexButton BtnSearch;
        private FlexGUI.Controls.FlexTextBox TxtPeopleName;
        private FlexGUI.Controls.FlexLabel LblPeopleName;
        private FlexGUI.Controls.FlexLabel LblState;

        /// <summary>
        /// The designer container is released only on explicit disposal, and only if it was
        /// created; the base form then disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DgvPeopleInfo = new FlexGUI.Controls.FlexDataGridView();
            this.BtnOut = new FlexGUI.Controls.FlexButton();
            this.BtnSave = new FlexGUI.Controls.FlexButton();
            this.TxtPeopleNo = new FlexGUI.Controls.FlexTextBox();
            this.LblPeopleNo = new FlexGUI.Controls.FlexLabel();
            this.BtnSearch = new FlexGUI.Controls.FlexButton();
            this.TxtPeopleName = new FlexGUI.Controls.FlexTextBox();
            this.LblPeopleName = new FlexGUI.Controls.FlexLabel();
            this.LblState = new FlexGUI.Controls.FlexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.DgvPeopleInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // DgvPeopleInfo
            // 
            this.DgvPeopleInfo.BindEvents = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgvPeopleInfo.Location = new System.Drawing.Point(2, 37);
            this.DgvPeopleInfo.Name = "DgvPeopleInfo";
            this.DgvPeopleInfo.Size = new System.Drawing.Size(361, 251);
            this.DgvPeopleInfo.TabIndex = 1;
            this.DgvPeopleInfo.DoubleClick += new System.EventHandler(this.DgvPeopleInfo_DoubleClick);
            // 
            // BtnOut
            // 
            this.BtnOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnOut.BindEvents = null;
            this.BtnOut.Location = new System.Drawing.Point(287, 300);
            this.BtnOut.Name = "BtnOut";
            this.BtnOut.Size = new System.Drawing.Size(67, 28);
            this.BtnOut.TabIndex = 22;
            this.BtnOut.Text = "退  出";
            this.BtnOut.Click += new System.EventHandler(this.BtnOut_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnSave.BindEvents = null;
            this.BtnSave.Location = new System.Drawing.Point(211, 300);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(67, 28);
            this.BtnSave.TabIndex = 21;
            this.BtnSave.Text = "确  定";
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // TxtPeopleNo
            // 
            this.TxtPeopleNo.BindEvents = null;
            this.TxtPeopleNo.Location = new System.Drawing.Point(65, 5);
            this.TxtPeopleNo.Name = "TxtPeopleNo";
            this.TxtPeopleNo.Size = new System.Drawing.Size(89, 22);
            this.TxtPeopleNo.TabIndex = 24;
            // 
            // LblPeopleNo
            // 
            this.LblPeopleNo.AutoSize = true;
            this.LblPeopleNo.BindEvents = null;
            this.LblPeopleNo.Location = new System.Drawing.Point(6, 9);
            this.LblPeopleNo.Name = "LblPeopleNo";
            this.LblPeopleNo.Size = new System.Drawing.Size(68, 18);
            this.LblPeopleNo.TabIndex = 23;
            this.LblPeopleNo.Text = "职员编号：";
            // 
            // BtnSearch
            // 
            this.BtnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnSearch.BindEvents = null;
            this.BtnSearch.Location = new System.Drawing.Point(312, 6);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(48, 23);
            this.BtnSearch.TabIndex = 28;
            this.BtnSearch.Text = "查  询";
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // TxtPeopleName
            // 
            this.TxtPeopleName.BindEvents = null;
            this.TxtPeopleName.Location = new System.Drawing.Point(218, 5);
            this.TxtPeopleName.Name = "TxtPeopleName";
            this.TxtPeopleName.Size = new System.Drawing.Size(89, 22);
            this.TxtPeopleName.TabIndex = 27;
            // 
            // LblPeopleName
            // 
            this.LblPeopleName.AutoSize = true;
            this.LblPeopleName.BindEvents = null;
            this.LblPeopleName.Location = new System.Drawing.Point(159, 9);
            this.LblPeopleName.Name = "LblPeopleName";
            this.LblPeopleName.Size = new System.Drawing.Size(68, 18);
            this.LblPeopleName.TabIndex = 26;
            this.LblPeopleName.Text = "职员名称：";
            // 
            // LblState
            // 
            this.LblState.AutoSize = true;
            this.LblState.BindEvents = null;
            this.LblState.ForeColor = System.Drawing.Color.Red;
            this.LblState.Location = new System.Drawing.Point(35, 310);
            this.LblState.Name = "LblState";
            this.LblState.Size = new System.Drawing.Size(25, 16);
            this.LblState.TabIndex = 35;
            this.LblState.Text = "  ";
            // 
            // PeopleFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 338);
            this.Controls.Add(this.LblState);
            this.Controls.Add(this.BtnSearch);
            this.Controls.Add(this.TxtPeopleName);
            this.Controls.Add(this.LblPeopleName);
            this.Controls.Add(this.TxtPeopleNo);
            this.Controls.Add(this.LblPeopleNo);
            this.Controls.Add(this.BtnOut);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.DgvPeopleInfo);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PeopleFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "职员";
            ((System.ComponentModel.ISupportInitialize)(this.DgvPeopleInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;
        /// <summary>
        /// 领域模型属性定义的辞典
        /// </summary>
        private List<FieldMetaInfo> fields = null;
        /// <summary>
        /// 领域模型类构成的数据源
        /// </summary>
        private List<SaleManage.Model.PeopleInfo> peoplelist = new List<SaleManage.Model.PeopleInfo>();
        /// <summary>
        /// 被选中的职员的数据
        /// </summary>
        public SaleManage.Model.PeopleInfo selectpeo = null;

        public PeopleFrm()
            : base() {
            InitializeComponent();
            // The default grid style is applied first, and the field definitions loaded below are
            // then used twice, for the binding wrapper and for ChangeColumnStyle, so they must be
            // loaded before either.
            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(DgvPeopleInfo);

            //加载领域模型属性定义数据
            fields = FieldMetaService.LoadFieldsInfo("PeopleInfo.xml");
            //构建数据集
            SaleManage.Model.PeopleInfo p = new SaleManage.Model.PeopleInfo();
            // These four records, numbered 10001 to 10004, are the whole data set; the grid rows
            // are bound to these same objects.
            p.PeopleNo = "10001";
            p.PeopleName = "张一";
            peoplelist.Add(p);

            SaleManage.Model.PeopleInfo p1 = new SaleManage.Model.PeopleInfo();
            p1.PeopleNo = "10002";
            p1.PeopleName = "李二";
            peoplelist.Add(p1);

            SaleManage.Model.PeopleInfo p2 = new SaleManage.Model.PeopleInfo();
            p2.PeopleNo = "10003";
            p2.PeopleName = "赵三";
            peoplelist.Add(p2);

            SaleManage.Model.PeopleInfo p3 = new SaleManage.Model.PeopleInfo();
            p3.PeopleNo = "10004";
            p3.PeopleName = "孙四";
            peoplelist.Add(p3);

            //包装解决绑定问题
            BindingObjects<SaleManage.Model.PeopleInfo> list = new BindingObjects<SaleManage.Model.PeopleInfo>(new BindingList<SaleManage.Model.PeopleInfo>(peoplelist), fields);
            // Column styling runs after the data source is assigned, so it formats the columns
            // this binding produces.
            DgvPeopleInfo.DataSource = list;
            //根据领域模型属性定义显式格式化Grid
            FlexGUI.Helper.GridFormater.ChangeColumnStyle(DgvPeopleInfo, fields);
        }

        /// <summary>
        /// 退出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOut_Click(object sender, EventArgs e) {
            // Closing here never assigns selectpeo, so the caller sees no selection.
            this.Close();
        }

        /// <summary>
        /// 确定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSave_Click(object sender, EventArgs e) {
            // If there is no active row, or the row has no bound record, the dialog stays open and
            // the red status label shows the prompt.
            if (DgvPeopleInfo.ActiveRow == null || DgvPeopleInfo.ActiveRow.ListObject == null) {
                LblState.Text = "请选择一个职员";
            } else {
                // When the form is shown with ShowDialog, setting OK closes it, but selectpeo is
                // assigned later in this same handler, before the caller resumes.
                this.DialogResult = DialogResult.OK;
                selectpeo = (SaleManage.Model.PeopleInfo)DgvPeopleInfo.ActiveRow.ListObject;//得到被选中的行
            }
        }

        /// <summary>
        /// 查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSearch_Click(object sender, EventArgs e) { 
        }

        /// <summary>
        /// 双击职员列表事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvPeopleInfo_DoubleClick(object sender, EventArgs e) {
            // This is the same check as in BtnSave_Click, so double-clicking a row works as a
            // shortcut for selecting it and confirming.
            if (DgvPeopleInfo.ActiveRow == null || DgvPeopleInfo.ActiveRow.ListObject == null) {
                LblState.Text = "请选择一个职员";
            } else {
                this.DialogResult = DialogResult.OK;
                selectpeo = (SaleManage.Model.PeopleInfo)DgvPeopleInfo.ActiveRow.ListObject;
            }

        }



    }
}

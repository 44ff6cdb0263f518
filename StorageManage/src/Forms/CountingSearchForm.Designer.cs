using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUI.BaseForm;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using Infragistics.Win.UltraWinGrid;
using StorageManage.Model;
using StorageManage.Properties;
using FlexGUI.Service;

namespace StorageManage.Forms
{
    public class CountingSearchForm : BaseDialog
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private List<FieldMetaInfo> fields = null;
        List<CountingBillDetailInfo> countlist = new List<CountingBillDetailInfo>();
        public List<CountingBillDetailInfo> selectlist=new List<CountingBillDetailInfo>();
        bool IsUserAction = true;//是否为用户操作 在更改全选值时不需要进入下面的逻辑，选择单例时才进入这一函数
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

        public CountingSearchForm(List<CountingBillDetailInfo> infolist, int flag)
        {
            InitializeComponent();
            FormImage = Resources.盘点单选择;
            GridFormater.SetGridDefaultStyle(grid);
            fields = FieldMetaService.LoadFieldsInfo("CountingSearch.xml");
            countlist = infolist;
            foreach (CountingBillDetailInfo info in countlist)
            {
                if (!info.ValueDict.ContainsKey("Check"))
                    info.ValueDict.Add("Check", false);
            }
            this.DataBind();
            this.grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            if (this.grid.Rows.Count > 0)
                this.grid.Rows[0].Selected = true;

            BtnCommitClick += new EventHandler(CountingSearchForm_BtnCommitClick);
            BtnCancelClick += new EventHandler(CountingSearchForm_BtnCancelClick);
            grid.CellChange += new CellEventHandler(grid_CellChange);
            grid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.seeflag = flag;
            if (flag == 1)
            {
                grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = true;
                grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden = true;
                grid.DisplayLayout.Bands[0].Columns["Invalidate"].Hidden = true;
                grid.DisplayLayout.Bands[0].Columns["ShelfLife"].Hidden = true;
                grid.DisplayLayout.Bands[0].Columns["ShelfLifeUnit"].Hidden = true;
            }
            else if (flag == 2)
            {
                grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = false;
                grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden = true;
                grid.DisplayLayout.Bands[0].Columns["Invalidate"].Hidden = true;
                grid.DisplayLayout.Bands[0].Columns["ShelfLife"].Hidden = true;
                grid.DisplayLayout.Bands[0].Columns["ShelfLifeUnit"].Hidden = true;
            }
            else if (flag == 3)
            {
                grid.DisplayLayout.Bands[0].Columns["BatchNumber"].Hidden = false;
                grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden = false;
                grid.DisplayLayout.Bands[0].Columns["Invalidate"].Hidden = false;
                grid.DisplayLayout.Bands[0].Columns["ShelfLife"].Hidden = false;
                grid.DisplayLayout.Bands[0].Columns["ShelfLifeUnit"].Hidden = false;
            
            }
    
        }

        void grid_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Check")
            {
                if (!Convert.ToBoolean(e.Cell.Value))
                {
                    e.Cell.SetValue(true, false);
                    e.Cell.Row.Activated = true;
                }
                else
                {
                    e.Cell.SetValue(false, false);

                }
                grid.UpdateData();
                int all = countlist.Count;
                foreach (CountingBillDetailInfo info in countlist)
                {
                    if (info.ValueDict["Check"].ToString().ToLower() == "true")
                    {
                        all--;
                    }
                }
                if (all == 0)
                {
                    IsUserAction = false;
                    ckSelectAll.Checked = true;
                    IsUserAction = true;
                }
                else
                {
                    IsUserAction = false;
                    ckSelectAll.Checked = false;
                    IsUserAction = true;
                }
            }
        }

        void CountingSearchForm_BtnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void CountingSearchForm_BtnCommitClick(object sender, EventArgs e)
        {
            foreach (CountingBillDetailInfo info in countlist)
            {
                if (info.ValueDict["Check"].ToString().ToLower() == "true")
                {
                    selectlist.Add(info);
                }
            }

            DialogResult = DialogResult.OK;
        }


        void DataBind()
        {
            if (countlist == null)
            {
                countlist = new List<CountingBillDetailInfo>();
            }
            BindingObjects<CountingBillDetailInfo> bindingObjects = new BindingObjects<CountingBillDetailInfo>(new BindingList<CountingBillDetailInfo>(countlist), fields);
            this.grid.DataSource = bindingObjects;
            GridFormater.ChangeColumnStyle(grid, fields);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountingSearchForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.grid = new FlexGUI.Controls.FlexDataGridView();
            this.flexPanel2 = new FlexGUI.Controls.FlexPanel();
            this.ckSelectAll = new FlexGUI.Controls.FlexCheckBox();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.flexPanel2.ClientArea.SuspendLayout();
            this.flexPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckSelectAll)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grid);
            this.panel2.Controls.Add(this.flexPanel2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 54);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(714, 474);
            this.panel2.TabIndex = 1;
            // 
            // grid
            // 
            this.grid.BindEvents = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(714, 448);
            this.grid.TabIndex = 27;
            // 
            // flexPanel2
            // 
            this.flexPanel2.BindEvents = null;
            // 
            // flexPanel2.ClientArea
            // 
            this.flexPanel2.ClientArea.Controls.Add(this.ckSelectAll);
            this.flexPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flexPanel2.Location = new System.Drawing.Point(0, 448);
            this.flexPanel2.Name = "flexPanel2";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.flexPanel2.ScrollBarLook = scrollBarLook1;
            this.flexPanel2.Size = new System.Drawing.Size(714, 26);
            this.flexPanel2.TabIndex = 26;
            // 
            // ckSelectAll
            // 
            this.ckSelectAll.BindEvents = null;
            this.ckSelectAll.Location = new System.Drawing.Point(12, 3);
            this.ckSelectAll.Name = "ckSelectAll";
            this.ckSelectAll.Size = new System.Drawing.Size(49, 20);
            this.ckSelectAll.TabIndex = 0;
            this.ckSelectAll.Text = "全选";
            this.ckSelectAll.CheckedChanged += new System.EventHandler(this.ckSelectAll_CheckedChanged);
            // 
            // CountingSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 565);
            this.Controls.Add(this.panel2);
            this.FormTitle = "盘点选择";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CountingSearchForm";
            this.Text = "盘点选择";
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.flexPanel2.ClientArea.ResumeLayout(false);
            this.flexPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckSelectAll)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panel2;
        protected FlexDataGridView grid;
    

        private FlexPanel flexPanel2;
        public int seeflag;
        private FlexCheckBox ckSelectAll;

        private void ckSelectAll_CheckedChanged(object sender, EventArgs e)
        {
                if (!IsUserAction)
                    return;
                foreach (UltraGridRow row in grid.Rows)
                {
                    if (row.IsFilteredOut)
                        continue;
                    row.Cells["Check"].SetValue(ckSelectAll.Checked.ToString(),false);
                }
            
        }

    }
}

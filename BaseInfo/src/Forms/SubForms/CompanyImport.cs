/*
 * Shows contact units in a grid whose columns come from field metadata, with each row holding a
 * "Check" flag in its ValueDict. The constructor loads the column definitions, binds the grid,
 * wires the commit and cancel buttons, and for flag 1 fixes the type combo on its second entry.
 * Editing a cell toggles its value, then recounts the checked items to keep the select-all box in
 * step. The select-all box writes its state into every row the filter leaves visible. IsUserAction
 * keeps the box's handler from acting when CellChange sets the box in code.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CommonUI;
using FlexGUI.Helper;
using FlexGUI.Service;
using FlexGUI.Controls;
using FlexGUI.Common;

namespace BaseInfo.Forms.SubForms
{
    public partial class CompanyImport : CommonUI.BaseForm.BaseDialog
    {
        #region 构造函数

        /// <summary>
        /// The grid is bound to a BindingList wrapping this list, so checks made in the grid reach
        /// the ValueDict entries here once UpdateData runs.
        /// </summary>
        private List<CommonUI.Model.ContactUnitInfo> list = new List<CommonUI.Model.ContactUnitInfo>();
        private List<FieldMetaInfo> fields = null;
        /// <summary>
        /// False only while CellChange sets ckSelectAll in code, so the select-all handler does not
        /// rewrite the rows.
        /// </summary>
        private bool IsUserAction = true;
        private int flag = 0;

        public CompanyImport(int Isflag)
        {
            flag = Isflag;
            InitializeComponent();

            this.FormTitle = "同步导入往来单位";

            // Set before binding; for flag 1 it is later moved to index 1 and made read-only.
            CboComType.SelectedIndex = 0;

            GridFormater.SetGridDefaultStyle(dgvInportCom);//设置基本样式

            // Must be loaded before DataBinding, which passes fields to both the binding wrapper
            // and the column styling.
            fields = FieldMetaService.LoadFieldsInfo("ImportContactCompany.xml");//加载列定义

            GridFormater.SetFilterUI(dgvInportCom);

            DataBinding();//数据绑定
            GetAllInportCompany();

            BtnCommitClick += new EventHandler(CompanyInport_BtnCommitClick);
            BtnCancelClick += new EventHandler(CompanyInport_BtnCancelClick);

            //设置网格可编辑
            dgvInportCom.DisplayLayout.Override.AllowUpdate =Infragistics.Win.DefaultableBoolean.True;

            // Any other value leaves the combo editable on its first entry.
            if (Isflag == 1)
            {
                CboComType.SelectedIndex = 1;
                CboComType.ReadOnly = true;
            }
        }

        #endregion 构造函数

        #region BtnCancelClick

        private void CompanyInport_BtnCancelClick(object sender, EventArgs e)
        {
            this.CloseWithOutSave();
        }

        #endregion BtnCancelClick

        #region BtnCommitClick

        private void CompanyInport_BtnCommitClick(object sender, EventArgs e)
        {
            List<CommonUI.Model.ContactUnitInfo> ResultList = new List<CommonUI.Model.ContactUnitInfo>();

            // Rows hidden by the filter are visited here too, unlike in the select-all handler.
            foreach (var Row in dgvInportCom.Rows)
            {
                if (Convert.ToBoolean(Row.Cells["Check"].Value))
                {
                    CommonUI.Model.ContactUnitInfo Contact = Row.ListObject as CommonUI.Model.ContactUnitInfo;

                    ResultList.Add(Contact);
                }
            }

            this.DialogResult = DialogResult.OK;
        }

        #endregion BtnCommitClick

        #region GetAllInportCompany

        public void GetAllInportCompany()
        {
            list = new List<CommonUI.Model.ContactUnitInfo>();

            // Gives each contact a "Check" entry that defaults to false, without overwriting an
            // existing one.
            foreach (CommonUI.Model.ContactUnitInfo contact in list)
            {
                if (!contact.ValueDict.ContainsKey("Check"))
                    contact.ValueDict.Add("Check", false);
            }

            DataBinding();
        }

        #endregion GetAllInportCompany

        #region DataBinding

        /// <summary>
        /// Rebuilds the data source from the current list on each call, so it has to run again
        /// after the list is replaced.
        /// </summary>
        private void DataBinding()
        {
            dgvInportCom.DataSource = new BindingObjects<CommonUI.Model.ContactUnitInfo>(new System.ComponentModel.BindingList<CommonUI.Model.ContactUnitInfo>(list), fields);
            GridFormater.ChangeColumnStyle(dgvInportCom, fields);

            GridFormater.SetColDefaultOperation(dgvInportCom, Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains);
        }

        #endregion DataBinding

        #region 行筛选全选

        private void ckSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsUserAction) return;

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow Row in dgvInportCom.Rows)
            {
                if (Row.IsFilteredOut)
                    continue;

                // Writes the state as the text "True" or "False"; CellChange reads it back through
                // ToString and a lowercase comparison, so it counts as checked.
                Row.Cells["Check"].SetValue(ckSelectAll.Checked.ToString(), false);
            }
        }

        #endregion 行筛选全选

        #region CellChange

        private void dgvInportCom_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // A null or false value becomes true and activates the row; a true value becomes
            // false.
            if (!Convert.ToBoolean(e.Cell.Value))
            {
                e.Cell.SetValue(true, false);
                e.Cell.Row.Activated = true;
            }
            else
            {
                e.Cell.SetValue(false, false);
            }

            // Pushes the edited cell into the bound object so the count below sees it.
            dgvInportCom.UpdateData();

            // Starts at the item count and drops by one for each checked item. For example, 3
            // items with all 3 checked gives 0 and ticks the box, while 2 checked gives 1 and
            // clears it. An empty list also gives 0.
            int count = list.Count;

            foreach (CommonUI.Model.ContactUnitInfo item in list)
            {
                if (item.ValueDict["Check"].ToString().ToLower() == "true")
                {
                    count--;
                }
            }

            if (count == 0)
            {
                // Stops ckSelectAll_CheckedChanged from overwriting every row while the box is
                // set.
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

        #endregion CellChange
    }
}

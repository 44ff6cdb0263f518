/*
 * Runs a two-list picker for service units: the constructor loads candidates into listLeft and
 * starts listRight empty, and each grid is rebound to its list after every change. The arrow and
 * all/none buttons move items between the lists through grid selection and row deletion, with the
 * left grid re-filtered by the quick-query text each time it is rebound. Load snapshots both lists
 * so Cancel can restore the left side, and Commit writes the right list into the static ContactIDs
 * for the caller to read after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FlexGUI.Controls;
using FlexGUI.Helper;
using CommonUI.DAO;
using CommonUI.Properties;
using FlexGUI.Service;
using FlexGUI.Common;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using CommonUI.Model;

namespace CommonUI.BaseForm
{
    public partial class ServiceSelectForm : FlexForm
    {

        private string CompanyType;

        //定义左边队列
        List<ServiceUnitInfo> listLeft = new List<ServiceUnitInfo>();
        //定义右边队列
        List<ServiceUnitInfo> listRight = new List<ServiceUnitInfo>();
        List<FieldMetaInfo> fieldsLeft = null;
        List<FieldMetaInfo> fieldsRight = null;

        /// <summary>
        /// Filled in Load, not the constructor; btnCancel uses ListLClone as the left-hand state to
        /// restore.
        /// </summary>
        List<ServiceUnitInfo> ListLClone = null;
        List<ServiceUnitInfo> ListRClone = null;
        //选择联系人ID和显示的名称
        public static CommonUI.Model.DataDictionary ContactIDs = new CommonUI.Model.DataDictionary();

        /// <summary>
        /// CompanyType is used in the labels and title and is passed with ServiceIDs to the DAO
        /// query that fills the left list.
        /// </summary>
        public ServiceSelectForm(string CompanyType, string ServiceIDs, string KeyWord)
        {
            InitializeComponent();
            this.CompanyType = CompanyType;
            LblCompanyLeft.Text = CompanyType;
            LblCompanyRight.Text = "已选" + CompanyType;
            this.Text = "选择" + CompanyType;

            listLeft = ServiceUnitDAO.GetServiceUnitObjectID(CompanyType, ServiceIDs); 
            
            //设置默认样式
            GridFormater.SetGridDefaultStyle(gridL);
            //加载列显示
            fieldsLeft = FieldMetaService.LoadFieldsInfo("GridCompanySelect.xml");
            // Both grids take their columns from the same field file, so they show the same column
            // set.
            DataBindL();
            //设置默认样式
            GridFormater.SetGridDefaultStyle(gridR);
            //加载列显示
            fieldsRight = FieldMetaService.LoadFieldsInfo("GridCompanySelect.xml");
            DataBindR();

            // This runs last so that, when KeyWord changes the text, the TextChanged handler
            // filters gridL rows that are already bound.
            TxtQuickQuery.Text = KeyWord;
            
        }

        private void DataBindL()
        {
            // Each call creates a new binding over listLeft, so the grid shows items added to the
            // list since the last bind, and any earlier row hiding is lost.
            gridL.DataSource = new BindingObjects<ServiceUnitInfo>(new BindingList<ServiceUnitInfo>(listLeft), fieldsLeft);
            //修改列的显示样式
            GridFormater.ChangeColumnStyle(gridL, fieldsLeft);
            GridFormater.SetColDefaultOperation(gridL, FilterOperatorDefaultValue.Contains);
        }

        private void DataBindR()
        {
            gridR.DataSource = new BindingObjects<ServiceUnitInfo>(new BindingList<ServiceUnitInfo>(listRight), fieldsRight);
            //修改列的显示样式
            GridFormater.ChangeColumnStyle(gridR, fieldsRight);
            GridFormater.SetColDefaultOperation(gridR, FilterOperatorDefaultValue.Contains);
        }

      

        private void BtnSelect_Click(object sender, EventArgs e)
        {
            // Returns when filtering has hidden every row, so hidden items can't be moved.
            if (gridL.Rows.VisibleRowCount == 0)
                return;

            // Selected rows take priority over the active row. The items are added to listRight
            // first, because rows are deleted without a prompt (false) right after.
            if (gridL.Selected.Rows.Count > 0)
            {

                foreach (UltraGridRow row in gridL.Selected.Rows)
                {
                    listRight.Add(row.ListObject as ServiceUnitInfo);
                }
                gridL.DeleteSelectedRows(false);
            }
            else if (gridL.ActiveRow != null&&!gridL.ActiveRow.Hidden)
            {
                listRight.Add(gridL.ActiveRow.ListObject as ServiceUnitInfo);
                gridL.ActiveRow.Delete(false);
            }

            if (gridL.Rows.Count > 0)
            {
                gridL.Rows[0].Activate();
            }


            // Rebinding is what makes gridR show the items just added to listRight.
            DataBindR();
        }


        private void BtnCancelSelect_Click(object sender, EventArgs e)
        {

            if (gridR.Selected.Rows.Count > 0)
            {
                foreach (UltraGridRow row in gridR.Selected.Rows)
                {
                    listLeft.Add(row.ListObject as ServiceUnitInfo);
                }
                gridR.DeleteSelectedRows(false);
            }
            else if (gridR.ActiveRow != null)
            {
                listLeft.Add(gridR.ActiveRow.ListObject as ServiceUnitInfo);
                gridR.ActiveRow.Delete(false);
            }

            if (gridR.Rows.Count > 0)
            {
                gridR.Rows[0].Activate();
            }

            // Rebinding gridL clears row hiding, so the loop below applies the quick-query filter
            // again. An empty query matches every name, because Contains("") is true.
            DataBindL();

            //过滤
            foreach (UltraGridRow Row in gridL.Rows)
            {
                if ((Row.ListObject as ServiceUnitInfo).OrgName.Contains(TxtQuickQuery.Text))
                {
                    Row.Hidden = false;
                }
                else
                {
                    Row.Hidden = true;
                }
            }
        }

        private void BtnSelectAll_Click(object sender, EventArgs e)
        {
            if (gridL.Rows.Count > 0)
            {
                //遍历所有行，隐藏的不选中
                foreach (UltraGridRow row in gridL.Rows)
                {
                    // Hidden rows are deselected explicitly, so rows the filter hides stay on the
                    // left and any earlier selection of them is cleared.
                    if (!row.Hidden)
                    {
                        row.Selected = true;
                    }
                    else
                    {
                        row.Selected = false;
                    }
                }
                //遍历选中的列，加到右边提示队列
                foreach (UltraGridRow row in gridL.Selected.Rows)
                {
                    listRight.Add(row.ListObject as ServiceUnitInfo);
                }
                //删除
                gridL.DeleteSelectedRows(false);
                DataBindR();
            }
        }

        private void BtnCancelSelectAll_Click(object sender, EventArgs e)
        {
            //全不选时只能选过滤出来的
            if (gridR.Rows.Count > 0)
            {
                //遍历所有行，隐藏的不选中
                foreach (UltraGridRow row in gridR.Rows)
                {
                    if (!row.Hidden)
                    {
                        row.Selected = true;
                    }
                    else
                    {
                        row.Selected = false;
                    }
                }
                //遍历选中的列，加到左边队列
                foreach (UltraGridRow row in gridR.Selected.Rows)
                {
                    listLeft.Add(row.ListObject as ServiceUnitInfo);
                }
                //删除
                gridR.DeleteSelectedRows(false);
                // The rebind drops the filter, so it is reapplied to the returned rows together
                // with the ones already on the left.
                DataBindL();
                //过滤
                foreach (UltraGridRow Row in gridL.Rows)
                {
                    if ((Row.ListObject as ServiceUnitInfo).OrgName.Contains(TxtQuickQuery.Text))
                    {
                        Row.Hidden = false;
                    }
                    else
                    {
                        Row.Hidden = true;
                    }
                }
            }
        }

        private void TxtQuickQuery_TextChanged(object sender, EventArgs e)
        {
            // The editor button shows the search icon when the box is empty and the delete icon
            // otherwise; clicking it clears the text.
            if (TxtQuickQuery.Text == "")
            {
                TxtQuickQuery.ButtonsRight[0].Appearance.Image = Resources.查询;
            }
            else
            {
                TxtQuickQuery.ButtonsRight[0].Appearance.Image = Resources.删除;
            }
            foreach (UltraGridRow Row in gridL.Rows)
            {
                // The match is case-sensitive and covers only OrgName; rows in gridR are never
                // filtered.
                if ((Row.ListObject as ServiceUnitInfo).OrgName.Contains(TxtQuickQuery.Text))
                {
                    Row.Hidden = false;
                }
                else
                {
                    Row.Hidden = true;
                }
            }


        }

       

        private void btnCommit_Click(object sender, EventArgs e)
        {
            // An empty selection resets ContactIDs to 0 and empty strings, so a caller can't pick
            // up values left by an earlier dialog.
            if (listRight.Count <= 0)
            {
                ContactIDs.ObjectID = 0;
                ContactIDs.DisplayName="";
                ContactIDs.KeyWord = "";
            }
            else
            {
                // For example, two chosen items with IDs 5 and 9 and names A and B give KeyWord
                // "5,9", DisplayName "A,B" and ObjectID 2. ObjectID holds the count, not an ID.
                StringBuilder dttemp3 = new StringBuilder();
                StringBuilder dttemp4 = new StringBuilder();
                foreach (ServiceUnitInfo obj in listRight)
                {
                    dttemp3.Append(obj.ObjectID+",");
                    dttemp4.Append(obj.OrgName+",");
                }

                // Drops the trailing comma; this only runs when listRight is non-empty, so neither
                // builder is empty here.
                dttemp4.Remove(dttemp4.Length-1,1);
                dttemp3.Remove(dttemp3.Length - 1, 1);
                ContactIDs.ObjectID = listRight.Count;
                ContactIDs.DisplayName = SysConvert.TryToString(dttemp4);
                ContactIDs.KeyWord = SysConvert.TryToString(dttemp3);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Restores listLeft to the Load snapshot by moving items between the lists until the
            // counts match. Nothing is done when the counts are already equal.
            if (listLeft.Count != ListLClone.Count)
            {
                if (listLeft.Count > ListLClone.Count)
                {
                    // The left list holds extra items: each one not in the snapshot moves back to
                    // the right. The enumerator is recreated after every removal because a List
                    // enumerator can't continue after its list changes.
                    IEnumerator<ServiceUnitInfo> ie = listLeft.GetEnumerator();
                    while (listLeft.Count != ListLClone.Count)
                    {
                        ie.MoveNext();
                        if (!ListLClone.Contains(ie.Current))
                        {
                            listRight.Add(ie.Current);
                            listLeft.Remove(ie.Current);
                            ie = listLeft.GetEnumerator();
                        }
                    }
                }
                else
                {
                    // The left list is short: the snapshot is walked, and each item missing from
                    // listLeft is added back and taken out of listRight, restarting after each
                    // change.
                    IEnumerator<ServiceUnitInfo> ie = ListLClone.GetEnumerator();
                    while (listLeft.Count != ListLClone.Count)
                    {
                        ie.MoveNext();
                        if (!listLeft.Contains(ie.Current))
                        {
                            listLeft.Add(ie.Current);
                            listRight.Remove(ie.Current);
                            ie = ListLClone.GetEnumerator();
                        }
                    }
                }
                // Both grids are rebound because both lists may have changed.
                DataBindL();
                DataBindR();
            }
        }

        private void TxtQuickQuery_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            TxtQuickQuery.Text = "";
        }

        private void gridL_MouseDown(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);
            // Hit-tests the click point to find the row under the cursor; clicks on headers or
            // empty space find no row and leave the active row alone.
            Infragistics.Win.UIElement aUIElement = gridL.DisplayLayout.UIElement.ElementFromPoint(p);
            if (aUIElement == null)
                return;

            UltraGridRow aRow = (UltraGridRow)aUIElement.GetContext(typeof(UltraGridRow));
            if (aRow == null)
                return;

            // Making the clicked row active lets BtnSelect use it when no rows are selected.
            gridL.ActiveRow = aRow;
        }

        private void gridR_MouseDown(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);
            Infragistics.Win.UIElement aUIElement = gridR.DisplayLayout.UIElement.ElementFromPoint(p);
            if (aUIElement == null)
                return;

            UltraGridRow aRow = (UltraGridRow)aUIElement.GetContext(typeof(UltraGridRow));
            if (aRow == null)
                return;

            gridR.ActiveRow = aRow;
        }

        private void CompanySelectForm_Load(object sender, EventArgs e)
        {
            // The snapshot is a new list holding the same item objects, so later moves don't
            // change it. It is taken at Load, after the constructor has filled listLeft.
            ListLClone = new List<ServiceUnitInfo>();
            ListRClone = new List<ServiceUnitInfo>();
            foreach (ServiceUnitInfo info in listLeft)
            {
                ListLClone.Add(info);
            }
            foreach (ServiceUnitInfo info in listRight)
            {
                ListRClone.Add(info);
            }

        }


    }
}

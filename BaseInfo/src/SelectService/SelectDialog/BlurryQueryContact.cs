/*
 * Defines a grid form for finding contact units by keyword. Query or QueryTwo fills list from
 * ContactUnit, rebinds the grid and selects the first row, so SelectItem at once yields the top
 * match. A caller can read GetContacCount to decide whether a pick is needed, and can set
 * DoubleClickGridRow to be told when the user double-clicks a data row. Rows whose PCenterID is
 * not zero are drawn in blue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FlexGUI.Controls;
using FlexGUI.Interface;
using FlexGUI.Common;
using FlexGUI.Helper;
using Infragistics.Win.UltraWinGrid;
using FlexGUI.Service;
using CommonUI.Authorization;
using DBLibrary;
using CommonUI.Model;
using BaseInfo.DAO;
using CommonUI.Helper;
namespace BaseInfo.SelectService.SelectDialog
{
    /// <summary>
    /// 模糊查询往来单位
    /// </summary>
    public class BlurryQueryContact : Form, ISelectServiceDialog
    {
        protected FlexDataGridView grid;

        #region GridEvent
        /// <summary>
        /// This is invoked with the grid as sender and null event args. It fires only for a left
        /// double-click on a real data row.
        /// </summary>
        private EventHandler doubleClickGridRow;
        #endregion

        #region Private Members
        private IContainer components = null;
        private List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Replaced wholesale by each query; it starts empty, so GetContacCount returns 0 before
        /// the first query.
        /// </summary>
        private List<ContactUnitInfo> list = new List<ContactUnitInfo>();
        #endregion

        public BlurryQueryContact()
        {
            InitializeComponent();
            GridFormater.SetGridDefaultStyle(grid);
            // The field metadata loaded here is reused by every rebind to build the columns and
            // set their styles.
            fields = FieldMetaService.LoadFieldsInfo("ContactCompany.xml");
            GridFormater.SetFilterUI(grid);
            grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// QueryMember and the current user's ObjectID are passed through to ContactUnit, so which
        /// user is logged in affects the result set.
        /// </summary>
        public void Query(string keyword,string QueryMember)
        {
            list= ContactUnit.GetContactUnitByKeyword(keyword, AuthHelper.currentUser.ObjectID, QueryMember);
            DataBinding();
            // Selecting the first row makes SelectItem return the best match without any user
            // action; an empty result leaves nothing selected.
            if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
        }

        public void Query(string keyword, string kaUnitType, string QueryMember)
        {
            list = ContactUnit.GetContactUnitByKeyword(keyword, kaUnitType, AuthHelper.currentUser.ObjectID, QueryMember);
            DataBinding();
            if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
        }

        public void QueryTwo(string keyword, string word, string QueryMember)
        {
            list = ContactUnit.GetContactUnitByKeywordAndWord(keyword, word, AuthHelper.currentUser.ObjectID, QueryMember);
            // When the keyword-plus-word search finds nothing, the search is retried over the
            // first cached structure node with ClassType 3 and all of its descendants.
            if (list.Count == 0)
            {
                List<StructureInfo> structList = CacheHelper.GetCacheList<StructureInfo>();
                StructureInfo fwc = structList.Find(delegate(StructureInfo i) { return i.ClassType == 3; });
                List<long> classids = new List<long>();
                classids.Add(fwc.ObjectID);
                // The list starts with the node's own ID, and the recursion appends its
                // descendants after it.
                GetStructureObjectIDs(fwc, structList, classids);
                list = ContactUnit.GetContactForNotWord(keyword, word, AuthHelper.currentUser.ObjectID, classids);
            }
            DataBinding();
            if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
        }

        public void QueryTwo(string keyword, string word, string kaUnitType, string QueryMember)
        {
            list = ContactUnit.GetContactUnitByKeywordAndWord(keyword, word, kaUnitType, AuthHelper.currentUser.ObjectID, QueryMember);
            DataBinding();
            if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
        }
        public int GetContacCount()
        {
            return list.Count;
        }
        private void DataBinding()
        {
            // The list is wrapped in a new BindingList on every call, so the grid shows whatever
            // the most recent query returned.
            grid.DataSource = new BindingObjects<ContactUnitInfo>(new BindingList<ContactUnitInfo>(list), fields);
            GridFormater.ChangeColumnStyle(grid, fields);
            GridFormater.SetColDefaultOperation(grid, FilterOperatorDefaultValue.Contains);

            #region 总部对应门店变色
            // Only rows with a nonzero PCenterID are coloured. The rest keep the default colour.
            foreach (UltraGridRow row in grid.Rows)
            {
                if ((row.ListObject as ContactUnitInfo).PCenterID != 0)
                {
                    row.Appearance.ForeColor = System.Drawing.Color.Blue;
                }
            }
            #endregion

            GridFormater.AutoSizeAllCol(grid);

            // Removing the handler before adding it keeps exactly one subscription, however many
            // times a rebind happens.
            grid.MouseDoubleClick -= new MouseEventHandler(grid_MouseDoubleClick);
            grid.MouseDoubleClick += new MouseEventHandler(grid_MouseDoubleClick);
        }
        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
            Infragistics.Win.UIElement dblClickElement = grid.DisplayLayout.UIElement.ElementFromPoint(p);
            if (dblClickElement == null) return;
            // Hit-testing maps the click point to the row under it. Clicks on headers or empty
            // space give no row and are ignored.
            UltraGridRow row = (UltraGridRow)dblClickElement.GetContext(typeof(UltraGridRow));
            if (row == null) return;
            // The row becomes active for a double-click with any button, but only the left button
            // goes on to raise the event.
            grid.ActiveRow = row;
            if (e.Button == MouseButtons.Left)
            {
                if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
                {
                    if (DoubleClickGridRow != null) DoubleClickGridRow(grid, null);
                }
            }
        }

        public EventHandler DoubleClickGridRow
        {
            get { return doubleClickGridRow; }
            set { doubleClickGridRow = value; }
        }
        /// <summary>
        /// Returns the first selected row's bound ContactUnitInfo, or null when nothing is
        /// selected.
        /// </summary>
        public object SelectItem
        {
            get { return grid.Selected.Rows.Count > 0 ? grid.Selected.Rows[0].ListObject : null; }
        }

        /// <summary>
        /// Returns null rather than an empty list when no row is selected.
        /// </summary>
        public List<object> SelectItemS
        {
            get 
            {
                List<object> list = new List<object>();
                if (grid.Selected.Rows.Count > 0)
                {

                    foreach (UltraGridRow row in grid.Selected.Rows)
                    {
                        list.Add(row.ListObject);
                    }
                    return list;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Walks the whole flat list once per level and appends each child's ID before recursing
        /// into that child. For example, with root 10, children 11 and 12, and 13 under 11, listed
        /// in that order, the result is 10, 11, 13, 12.
        /// </summary>
        private void GetStructureObjectIDs(StructureInfo parentNode, List<StructureInfo> strlist, List<long> classids)
        {
            foreach (StructureInfo node in strlist)
            {
                if (node.PObjectID == parentNode.ObjectID)
                {
                    classids.Add(node.ObjectID);
                    GetStructureObjectIDs(node, strlist, classids);
                }
            }
        }
        /// <summary>
        /// Moves keyboard focus to the grid and makes the first row both active and selected.
        /// </summary>
        public void getFocus()
        {
            this.grid.Select();
            if (this.grid.Rows.Count > 0)
            {
                UltraGridRow ft = this.grid.Rows[0];
                this.grid.ActiveRow = ft;
                ft.Selected = true;
            }
        }

        /// <summary>
        /// On Up or Down, the selected row is made the active row; nothing happens when no row is
        /// selected.
        /// </summary>
        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                if (this.grid.Selected.Rows.Count == 0) return;
                this.grid.Selected.Rows[0].Activate();
            }

        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlurryQueryContact));
            this.grid = new FlexGUI.Controls.FlexDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.BindEvents = null;
            this.grid.DefaultFields = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(765, 400);
            this.grid.TabIndex = 4;
            this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
            // 
            // BlurryQueryContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 400);
            this.Controls.Add(this.grid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BlurryQueryContact";
            this.Text = "选择往来单位";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}

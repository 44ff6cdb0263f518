/*
 * Shows every UserInfo returned by UserInfoDAO in a grid whose columns come from the field
 * metadata in UserInfo.xml, and acts as the list inside a select dialog through
 * ISelectServiceDialog. Each constructor loads the fields and users, and then DataBind wraps the
 * list in BindingObjects and colors the rows. SetForSelectDialog switches the grid to single-row
 * selection, and SelectItem and SelectItemS read back the bound UserInfo objects. A double-click
 * on a data row, whether on a cell or elsewhere on the row, raises DoubleClickGridRow with the
 * grid as sender, so the hosting dialog can react to the choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FlexGUI.Common;
using FlexGUI.Controls;
using CommonUI.BaseForm;
using CommonUI.Model;
using CommonUI.DAO;
using DBLibrary;
using FlexGUI.Service;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using FlexGUI.Helper;
using FlexGUI.Interface;
using CommonInterface;
using Infragistics.Win.UltraWinTabControl;

namespace BaseInfo.Forms
{
    public class FrmUsers : SimpleBindingForm, ISelectServiceDialog
    {
        private FlexDataGridView grid;
        private List<UserInfo> UserLst = new List<UserInfo>();
        private List<FieldMetaInfo> fields = new List<FieldMetaInfo>();
        /// <summary>
        /// Only the constructor that takes a name assigns this value.
        /// </summary>
        public string ChName = "电话订单";
        private System.ComponentModel.IContainer components = null;
        #region Constructor
        public FrmUsers()
        {
            InitializeComponent();
            GridFormater.SetGridDefaultStyle(grid);
            fields = FieldMetaService.LoadFieldsInfo("UserInfo.xml");
            UserLst = UserInfoDAO.GetAllUserInfos();
            DataBind();
        }

        public FrmUsers(string chName)
        {
            ChName = chName;
            InitializeComponent();
            GridFormater.SetGridDefaultStyle(grid);
            if (fields.Count == 0 || fields == null) fields = FieldMetaService.LoadFieldsInfo("UserInfo.xml");
            UserLst = UserInfoDAO.GetAllUserInfos();
            DataBind();
        }
        #endregion

        #region Methods
        private void DataBind()
        {
            // A null result from the DAO becomes an empty list, so the grid still binds to an
            // empty data source.
            if (UserLst == null) UserLst = new List<UserInfo>();
            // The data source is set before ChangeColumnStyle and setListColor run, because both
            // of them work on the columns and rows that the binding creates.
            BindingObjects<UserInfo> objs = new BindingObjects<UserInfo>(new BindingList<UserInfo>(UserLst), fields);
            grid.DataSource = objs;

            //Create Grid
            GridFormater.ChangeColumnStyle(grid, fields);

            setListColor();
        }

        #region ChangeColor
        private void setListColor()
        {
            foreach (UltraGridRow row in grid.Rows)
            {
                // Rows whose PCenterID is non-zero are drawn in blue and the others keep their
                // default color; the cast expects every row to be bound to a UserInfo.
                if ((row.ListObject as UserInfo).PCenterID != 0)
                {
                    row.Appearance.ForeColor = Color.Blue;
                }
            }

        }
        #endregion

        public void SetForSelectDialog()
        {
            grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            // Preselecting the first row means SelectItem returns that user if the dialog is
            // accepted without any other choice.
            if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
        }

        #endregion

        #region ISelectServiceDialog Members
        private EventHandler doubleClickGridRow;
        public EventHandler DoubleClickGridRow
        {
            get { return doubleClickGridRow; }
            set { doubleClickGridRow = value; }
        }
        public Object SelectItem
        {
            get
            {
                // Returns null when nothing is selected, and otherwise returns the object bound to
                // the first selected row.
                return grid.Selected.Rows.Count > 0 ? grid.Selected.Rows[0].ListObject : null;
            }
        }
        #region UDF with Double Click Row Event
        private void dgvUser_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // The add-new row and rows with no bound object are excluded, so the event fires only
            // for real users.
            if (e.Cell.Row.ListObject != null && e.Cell.Row.Index >= 0 && !e.Cell.Row.IsAddRow)
            {
                if (DoubleClickGridRow != null) DoubleClickGridRow(grid, null);
            }
        }
        #endregion

        /// <summary>
        /// Handles double-clicks that land on a row but not on a cell by finding the UI element
        /// under the pointer and the row that contains it.
        /// </summary>
        private void dgvUser_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Point aPoint = new Point(e.X, e.Y);
            Infragistics.Win.UIElement aUIElement = grid.DisplayLayout.UIElement.ElementFromPoint(aPoint);
            if (aUIElement == null)
            {
                return;
            }

            UltraGridRow rowObject = (UltraGridRow)aUIElement.GetContext(typeof(UltraGridRow));
            if (rowObject == null)
            {
                return;
            }
            // The row is activated before the cell check, so a double-click on a cell also makes
            // that row active.
            grid.ActiveRow = rowObject;
            // Double-clicks on a cell are handled by dgvUser_DoubleClickCell.
            if (aUIElement.GetContext(typeof(UltraGridCell)) != null)
                return;

            // Only the left button raises DoubleClickGridRow, and the same row checks as the cell
            // handler apply.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (rowObject.ListObject != null && rowObject.Index >= 0 && !rowObject.IsAddRow)
                {
                    if (DoubleClickGridRow != null) DoubleClickGridRow(grid, null);
                }
            }
        }

        public List<object> SelectItemS
        {
            get
            {
                List<object> lst = new List<object>();
                if (grid.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in grid.Selected.Rows)
                    {
                        lst.Add(row.ListObject);
                    }

                    return lst;
                }

                // Returns null rather than an empty list when no row is selected.
                return null;
            }
        }

        /// <summary>
        /// Gives keyboard focus to the grid and, when there are rows, activates and selects the
        /// first one.
        /// </summary>
        public void getFocus()
        {
            grid.Select();
            if (grid.Rows.Count > 0)
            {
                UltraGridRow rowObject = grid.Rows[0];
                grid.ActiveRow = rowObject;
                rowObject.Selected = true;
            }
        }
        #endregion

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // On Up or Down the first selected row is activated again; when there is no selection
            // the key is left alone.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (grid.Selected.Rows.Count == 0) return;
                grid.Selected.Rows[0].Activate();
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

        private void InitializeComponent()
        {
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
            this.grid.Size = new System.Drawing.Size(376, 398);
            this.grid.TabIndex = 3;
            this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvUser_MouseDoubleClick);
            this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
            this.grid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.dgvUser_DoubleClickCell);
            // 
            // FrmUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 398);
            this.Controls.Add(this.grid);
            this.Name = "FrmUsers";
            this.Text = "用户";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows a filterable grid of display routes for use inside a select dialog, with at most one row
 * selected at a time. The constructor styles the grid, loads the routes and the column metadata,
 * turns on the filter UI and single-row selection, then binds. Query reloads the routes and binds
 * again, sharing the list and fields state with the constructor. A left double click on a data row
 * calls the DoubleClickGridRow delegate that the host assigns, and the host then reads SelectItem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CommonUI.BaseForm;
using System.ComponentModel;
using System.Windows.Forms;
using CommonUI.DAO;
using CommonUI.Model;
using FlexGUI.Helper;
using FlexGUI.Interface;
using FlexGUI.Service;
using FlexGUI.Common;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinGrid;

namespace BaseInfo.SelectService.SelectDialog
{
    /// <summary>
    /// Filterable grid of display routes that works as the content of a select dialog. Single-row
    /// selection feeds SelectItem.
    /// </summary>
    public class BlurryQueryDisplayRoute : Form, ISelectServiceDialog
    {
        #region Fields
        /// <summary>
        /// This is the form's only control, filling the client area, and every selection property
        /// reads its Selected.Rows.
        /// </summary>
        protected FlexDataGridView displayRouteGrid;
        #endregion

        #region Variables
        /// <summary>
        /// This stays null until the constructor loads it, and each bind passes it to both
        /// BindingObjects and ChangeColumnStyle.
        /// </summary>
        private List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Query replaces this list, and each bind wraps it in a new BindingList.
        /// </summary>
        private List<DisplayRoute> list = new List<DisplayRoute>();
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public BlurryQueryDisplayRoute()
        {
            InitializeComponent();
            // The field metadata must be loaded before DataBinding, which uses it for binding and
            // column styling.
            list = DisplayRoute.GetDisplayRoute();

            GridFormater.SetGridDefaultStyle(displayRouteGrid);
            fields = FieldMetaService.LoadFieldsInfo("DisplayRouteInfo.xml");
            GridFormater.SetFilterUI(displayRouteGrid);
            // With single selection and row-select on click, a click on any cell selects its whole
            // row, so SelectItem refers to one route at most.
            displayRouteGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            displayRouteGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            DataBinding();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// This reloads the routes from the source on every call, rebinds, and preselects the first
        /// row when there is one.
        /// </summary>
        public void Query()
        {
            list = DisplayRoute.GetDisplayRoute();
            DataBinding();
            // Selection happens after binding because the rows exist only then. With an empty list
            // no row is selected and SelectItem stays null.
            if (displayRouteGrid.Rows.Count > 0) displayRouteGrid.Rows[0].Selected = true;
        }
        #endregion

        #region Private Methods
        private void DataBinding()
        {
            // A null list leaves whatever data source was already bound.
            if (list == null) return;

            // A new BindingObjects wrapper replaces the previous data source on every call.
            displayRouteGrid.DataSource = new BindingObjects<DisplayRoute>(new BindingList<DisplayRoute>(list), fields);
            GridFormater.ChangeColumnStyle(displayRouteGrid, fields);
            // Column filters default to "contains", so typed text matches anywhere in a value.
            GridFormater.SetColDefaultOperation(displayRouteGrid, FilterOperatorDefaultValue.Contains);

            // Removing the handler before adding it keeps exactly one handler attached, even
            // though Query calls DataBinding repeatedly.
            displayRouteGrid.MouseDoubleClick -= new MouseEventHandler(grid_MouseDoubleClick);
            displayRouteGrid.MouseDoubleClick += new MouseEventHandler(grid_MouseDoubleClick);
        }

        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void grid_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //主要为了当该窗口作为ItemSelector的选择界面的时候，双击也能返回
            Point aPoint = new Point(e.X, e.Y);
            // This hit-tests the click position in grid coordinates and gives null when no element
            // is under the pointer.
            Infragistics.Win.UIElement aUIElement = displayRouteGrid.DisplayLayout.UIElement.ElementFromPoint(aPoint);
            if (aUIElement == null)
            {
                return;
            }

            // This is null when the element under the pointer has no row context.
            UltraGridRow rowObject = (UltraGridRow)aUIElement.GetContext(typeof(UltraGridRow));
            if (rowObject == null)
            {
                return;
            }
            // The row becomes active for any button, before the button is checked.
            displayRouteGrid.ActiveRow = rowObject;

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Rows with no bound object, a negative index or the add-new role are skipped.
                // There is no cell check here, so a double click on a cell also raises the event.
                if (rowObject.ListObject != null && rowObject.Index >= 0 && !rowObject.IsAddRow)
                {
                    // The grid is passed as sender with null arguments, and the host reads
                    // SelectItem for the route.
                    if (DoubleClickGridRow != null) DoubleClickGridRow(displayRouteGrid, null);
                }
            }

        }
        #endregion

        #region ISelectServiceDialog Members
        private EventHandler doubleClickGridRow;
        /// <summary>
        /// While this is null, a double click only activates the row.
        /// </summary>
        public EventHandler DoubleClickGridRow
        {
            get { return doubleClickGridRow; }
            set { doubleClickGridRow = value; }
        }

        public object SelectItem
        {
            get
            {
                // This is the first selected route, or null when nothing is selected.
                return displayRouteGrid.Selected.Rows.Count > 0 ? displayRouteGrid.Selected.Rows[0].ListObject : null;
            }
        }

        public List<object> SelectItemS
        {
            // Multi-selection is not offered, so this always returns null.
            get { return null; }
        }

        /// <summary>
        /// This focuses the grid and makes the first row both active and selected. With no rows it
        /// only sets focus.
        /// </summary>
        public void getFocus()
        {
            displayRouteGrid.Select();
            if (displayRouteGrid.Rows.Count > 0)
            {
                UltraGridRow rowObject = displayRouteGrid.Rows[0];
                displayRouteGrid.ActiveRow = rowObject;
                rowObject.Selected = true;
            }
        }
        #endregion

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (displayRouteGrid.Selected.Rows.Count == 0) return;
                displayRouteGrid.Selected.Rows[0].Activate();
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
            this.displayRouteGrid = new FlexGUI.Controls.FlexDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.displayRouteGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // displayRouteGrid
            // 
            this.displayRouteGrid.BindEvents = null;
            this.displayRouteGrid.DefaultFields = null;
            this.displayRouteGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayRouteGrid.Location = new System.Drawing.Point(0, 0);
            this.displayRouteGrid.Name = "displayRouteGrid";
            this.displayRouteGrid.Size = new System.Drawing.Size(345, 271);
            this.displayRouteGrid.TabIndex = 8;
            // 
            // BlurryQueryDisplayRoute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 271);
            this.Controls.Add(this.displayRouteGrid);
            this.Name = "BlurryQueryDisplayRoute";
            this.Text = "BlurryQueryDisplayRoute";
            ((System.ComponentModel.ISupportInitialize)(this.displayRouteGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

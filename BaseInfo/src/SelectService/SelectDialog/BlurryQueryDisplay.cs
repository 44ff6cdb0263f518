/*
 * Shows one kind of display policy in a filterable single-select grid. The constructor fetches the
 * list once and loads column metadata from DisplayInfo.xml before binding, because binding and
 * column styling both need that metadata. A left double-click on a data row notifies the host
 * through DoubleClickGridRow. SelectItem then reads the bound object of the selected row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CommonUI.DAO;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Interface;
using FlexGUI.Service;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace BaseInfo.SelectService.SelectDialog
{
    /// <summary>
    /// 选择陈列方案: the display policies of one kind (QueryType 1, 2 or 3), all loaded when the form
    /// opens; single-row selection feeds SelectItem.
    /// </summary>
    public class BlurryQueryDisplay : Form, ISelectServiceDialog
    {
        protected FlexDataGridView displayGrid;
        private IContainer components = null;
        private List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Replaced in the constructor by the DAO result, which may be null; DataBinding checks for
        /// that.
        /// </summary>
        private List<DisplayPolicy> list = new List<DisplayPolicy>();
        /// <summary>
        /// A plain delegate property rather than an event, so assigning DoubleClickGridRow replaces
        /// any earlier handler.
        /// </summary>
        private EventHandler doubleClickGridRow;

        public BlurryQueryDisplay(int QueryType)
        {
            InitializeComponent();
            list = DisplayPolicyDAO.GetDispalyPolicy(QueryType);
            GridFormater.SetGridDefaultStyle(displayGrid);
            // Must run before DataBinding, which passes fields to BindingObjects and
            // ChangeColumnStyle.
            fields = FieldMetaService.LoadFieldsInfo("DisplayInfo.xml");
            GridFormater.SetFilterUI(displayGrid);
            // Single-row selection plus row-select on click keep at most one row in Selected.Rows,
            // which SelectItem relies on.
            displayGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            displayGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            DataBinding();
        }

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
            this.displayGrid = new FlexDataGridView();
            ((ISupportInitialize)(this.displayGrid)).BeginInit();
            this.SuspendLayout();
            this.displayGrid.BindEvents = null;
            this.displayGrid.DefaultFields = null;
            this.displayGrid.Dock = DockStyle.Fill;
            this.displayGrid.Name = "displayGrid";
            this.displayGrid.Size = new System.Drawing.Size(344, 276);
            this.displayGrid.TabIndex = 7;
            this.displayGrid.MouseDoubleClick += new MouseEventHandler(this.grid_MouseDoubleClick);
            this.displayGrid.KeyDown += new KeyEventHandler(this.grid_KeyDown);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 276);
            this.Controls.Add(this.displayGrid);
            this.Name = "BlurryQueryDisplay";
            this.Text = "选择陈列方案";
            ((ISupportInitialize)(this.displayGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private void DataBinding()
        {
            // With no list the grid stays unbound, and SelectItem returns null.
            if (list == null)
                return;
            displayGrid.DataSource = new BindingObjects<DisplayPolicy>(new BindingList<DisplayPolicy>(list), fields);
            GridFormater.ChangeColumnStyle(displayGrid, fields);
            // Sets each column's filter operator to Contains by default.
            GridFormater.SetColDefaultOperation(displayGrid, FilterOperatorDefaultValue.Contains);
        }

        /// <summary>
        /// A left double-click on a data row raises DoubleClickGridRow with the grid as sender.
        /// </summary>
        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Hit-tests the click point so that double-clicks on headers or empty space find no
            // row and are ignored.
            UIElement element = displayGrid.DisplayLayout.UIElement.ElementFromPoint(new System.Drawing.Point(e.X, e.Y));
            if (element == null)
                return;
            UltraGridRow row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));
            if (row == null)
                return;
            // The row is activated for any mouse button; only the checks below limit the
            // notification.
            displayGrid.ActiveRow = row;
            if (e.Button == MouseButtons.Left && row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
            {
                if (DoubleClickGridRow != null)
                    DoubleClickGridRow(this.displayGrid, null);
            }
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Up/Down re-activate the selected row, keeping the active row on the selection.
            if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && displayGrid.Selected.Rows.Count > 0)
                displayGrid.Selected.Rows[0].Activate();
        }

        public EventHandler DoubleClickGridRow
        {
            get { return doubleClickGridRow; }
            set { doubleClickGridRow = value; }
        }

        public object SelectItem
        {
            // Returns the bound DisplayPolicy object, or null when nothing is selected.
            get { return displayGrid.Selected.Rows.Count > 0 ? displayGrid.Selected.Rows[0].ListObject : null; }
        }

        public List<object> SelectItemS
        {
            // Multi-selection is not supported by this dialog.
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Focuses the grid and selects its first row, so OK right away returns that one.
        /// </summary>
        public void getFocus()
        {
            displayGrid.Select();
            if (displayGrid.Rows.Count > 0)
            {
                displayGrid.ActiveRow = displayGrid.Rows[0];
                displayGrid.Rows[0].Selected = true;
            }
        }
    }
}

/*
 * Shows the display groups in a single-select grid so that a caller can pick one. The constructor
 * loads the groups and the column metadata from DisplayGroupInfo.xml, styles the grid and binds
 * it. Query reloads the groups, rebinds the grid and preselects the first row. SelectItem reads
 * the first selected row, and a left double-click on a data row raises the DoubleClickGridRow
 * callback, so the caller decides what that click means. getFocus moves keyboard focus into the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FlexGUI.Interface;

namespace BaseInfo.SelectService.SelectDialog
{
    public class BlurryQueryDisplayGroup : System.Windows.Forms.Form, ISelectServiceDialog
    {
        protected FlexGUI.Controls.FlexDataGridView displayGroupGrid;
        private System.ComponentModel.IContainer components = null;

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
            this.displayGroupGrid = new FlexGUI.Controls.FlexDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.displayGroupGrid)).BeginInit();
            this.SuspendLayout();
            // displayGroupGrid
            this.displayGroupGrid.BindEvents = null;
            this.displayGroupGrid.DefaultFields = null;
            this.displayGroupGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayGroupGrid.Location = new System.Drawing.Point(0, 0);
            this.displayGroupGrid.Name = "displayGroupGrid";
            this.displayGroupGrid.Size = new System.Drawing.Size(344, 276);
            this.displayGroupGrid.TabIndex = 7;
            // BlurryQueryDisplayGroup
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 276);
            this.Controls.Add(this.displayGroupGrid);
            this.Name = "BlurryQueryDisplayGroup";
            this.Text = "BlurryQueryDisplayGroup";
            ((System.ComponentModel.ISupportInitialize)(this.displayGroupGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// displayGroupGrid exists only after InitializeComponent runs. fields must be loaded
        /// before DataBinding, because DataBinding passes them to the binding wrapper and to the
        /// column styling.
        /// </summary>
        public BlurryQueryDisplayGroup()
        {
            InitializeComponent();
            list = CommonUI.Model.DisplayGroup.GetDispalyGroup();
            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(displayGroupGrid);
            fields = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("DisplayGroupInfo.xml");
            FlexGUI.Helper.GridFormater.SetFilterUI(displayGroupGrid);
            // Single row selection, with a click selecting the whole row, keeps at most one row in
            // Selected, and that row is what SelectItem reads.
            this.displayGroupGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.displayGroupGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            DataBinding();
        }
        private System.Collections.Generic.List<FlexGUI.Common.FieldMetaInfo> fields = null;
        System.Collections.Generic.List<CommonUI.Model.DisplayGroup> list = new System.Collections.Generic.List<CommonUI.Model.DisplayGroup>();
        /// <summary>
        /// Takes no keyword and reloads the full group list on each call. Preselecting row 0 gives
        /// SelectItem a value as soon as any group exists.
        /// </summary>
        public void Query()
        {
            list = CommonUI.Model.DisplayGroup.GetDispalyGroup();
            DataBinding();
            if (displayGroupGrid.Rows.Count > 0)
                displayGroupGrid.Rows[0].Selected = true;
        }
        private void DataBinding()
        {
            // When the list is null, the grid keeps whatever data source it was bound to before.
            if (list == null)
                return;
            displayGroupGrid.DataSource = new FlexGUI.Controls.BindingObjects<CommonUI.Model.DisplayGroup>(new System.ComponentModel.BindingList<CommonUI.Model.DisplayGroup>(list), fields);
            FlexGUI.Helper.GridFormater.ChangeColumnStyle(displayGroupGrid, fields);
            FlexGUI.Helper.GridFormater.SetColDefaultOperation(displayGroupGrid, Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains);
            // Removing the handler before adding it again stops subscriptions from stacking when
            // DataBinding runs more than once, so one double-click raises the callback only once.
            this.displayGroupGrid.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
            this.displayGroupGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
        }

        private void grid_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Hit-tests the mouse point to find the row under the cursor and makes that row active
        /// even for a non-left button.
        /// </summary>
        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);

            Infragistics.Win.UIElement aUIElement = displayGroupGrid.DisplayLayout.UIElement.ElementFromPoint(p);
            if (aUIElement == null)
                return;

            Infragistics.Win.UltraWinGrid.UltraGridRow aRow = (Infragistics.Win.UltraWinGrid.UltraGridRow)aUIElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));
            if (aRow == null)
                return;

            displayGroupGrid.ActiveRow = aRow;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                object aBindingObj = aRow.ListObject;
                if (aBindingObj != null)
                {
                    // Only a real bound row qualifies: the add-row and negative indexes are
                    // skipped. The grid is passed as sender, with null event args.
                    if (aRow.Index >= 0 && !aRow.IsAddRow)
                    {
                        if (DoubleClickGridRow != null)
                        {
                            DoubleClickGridRow(this.displayGroupGrid, null);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// This is a plain delegate property rather than an event, so assigning it replaces any
        /// earlier handler instead of adding to it.
        /// </summary>
        public EventHandler DoubleClickGridRow
        {
            get { return doubleClickGridRow; }
            set { doubleClickGridRow = value; }
        }

        private EventHandler doubleClickGridRow;

        /// <summary>
        /// Returns the bound list object of the first selected row, or null when no row is
        /// selected.
        /// </summary>
        public object SelectItem
        {
            get
            {
                if (displayGroupGrid.Selected.Rows.Count > 0)
                    return displayGroupGrid.Selected.Rows[0].ListObject;
                return null;
            }
        }

        public System.Collections.Generic.List<object> SelectItemS
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Focuses the grid and both activates and selects row 0, so keyboard work starts on the
        /// row SelectItem will return. With no rows, it only moves focus.
        /// </summary>
        public void getFocus()
        {
            displayGroupGrid.Select();
            if (displayGroupGrid.Rows.Count > 0)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow aRow = displayGroupGrid.Rows[0];
                displayGroupGrid.ActiveRow = aRow;
                aRow.Selected = true;
            }
        }
        /// <summary>
        /// On Up or Down, activates the first selected row so the active row follows the selection;
        /// with no selection it does nothing.
        /// </summary>
        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (displayGroupGrid.Selected.Rows.Count == 0)
                    return;

                displayGroupGrid.Selected.Rows[0].Activate();
            }
        }
    }
}

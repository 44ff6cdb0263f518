/*
 * Defines a grid form for finding routes by keyword. The constructor binds the empty list so the
 * columns exist before any search. Query replaces list from RouteInfo, rebinds the grid and
 * selects the first row, so SelectItem yields the top match at once. UserCount reports how many
 * rows the last query returned. DoubleClickGridRow is raised for a left double-click on a data
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FlexGUI.Controls;
using FlexGUI.Interface;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Helper;
using Infragistics.Win.UltraWinGrid;
using FlexGUI.Service;
using CommonUI.Helper;

namespace BaseInfo.SelectService.SelectDialog
{
    /// <summary>
    /// 模糊查询用户窗体
    /// </summary>
    public class BlurryQueryRoute : Form, ISelectServiceDialog   
    {
        protected FlexDataGridView grid;        
        private EventHandler doubleClickGridRow;
        private IContainer components = null;
        private List<FieldMetaInfo> fields = null;
        /// <summary>
        /// It starts empty so that the binding made in the constructor has something to show, and
        /// UserCount returns 0 before any search.
        /// </summary>
        private List<RouteInfo> list = new List<RouteInfo>();

        public BlurryQueryRoute()
        {

            InitializeComponent();
            GridFormater.SetGridDefaultStyle(grid);
            // The route field metadata loaded here drives the columns in every rebind.
            fields = FieldMetaService.LoadFieldsInfo("RouteInfo.xml");
            GridFormater.SetFilterUI(grid);

            grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            // Binding the empty list here lays out the columns, so the form already has a
            // formatted grid before the first query.
            DataBinding();
        }

        public  void Query(string keyword)
        {
                list = RouteInfo.GetUsersByKeyWord(keyword);
                DataBinding();
                // Selecting the first row lets callers read SelectItem right away; with no
                // matches, nothing is selected.
                if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
        }


        public int UserCount()
        {
            return list.Count;
        }

        private void DataBinding()
        {
            // If the query returns null, the method stops before rebinding, so the grid keeps
            // showing the previous results.
            if (list == null) return;
            grid.DataSource = new BindingObjects<RouteInfo>(new BindingList<RouteInfo>(list), fields);
            GridFormater.ChangeColumnStyle(grid, fields);
            GridFormater.SetColDefaultOperation(grid, FilterOperatorDefaultValue.Contains);

            // The designer already subscribes this handler. Removing one copy and then adding one
            // keeps the count at one, both here and on every later rebind.
            grid.MouseDoubleClick -= new MouseEventHandler(grid_MouseDoubleClick);
            grid.MouseDoubleClick += new MouseEventHandler(grid_MouseDoubleClick);
        }

        /// <summary>
        /// Hit-testing finds the row under the cursor. Clicks off a row, or on the add row, raise
        /// nothing.
        /// </summary>
        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
            Infragistics.Win.UIElement dblClickElement = grid.DisplayLayout.UIElement.ElementFromPoint(p);
            if (dblClickElement == null) return;
            UltraGridRow row = (UltraGridRow)dblClickElement.GetContext(typeof(UltraGridRow));
            if (row == null) return;
            // The row becomes active for any button, but only a left double-click raises
            // DoubleClickGridRow.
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
        /// Returns the first selected row's bound RouteInfo, or null when no row is selected.
        /// </summary>
        public object SelectItem
        {
            get { return grid.Selected.Rows.Count > 0 ? grid.Selected.Rows[0].ListObject : null; }
        }

        public List<object> SelectItemS
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Focuses the grid and makes its first row active and selected, if the grid has any rows.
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
        /// Up or Down activates the selected row; nothing happens when no row is selected.
        /// </summary>
        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (this.grid.Selected.Rows.Count == 0) return;
                this.grid.Selected.Rows[0].Activate();
            }

        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlurryQueryUsers));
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
            this.grid.Size = new System.Drawing.Size(344, 266);
            this.grid.TabIndex = 5;
            this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
            this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
            // 
            // BlurryQueryRoute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 266);
            this.Controls.Add(this.grid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BlurryQueryRoute";
            this.Text = "选择用户";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

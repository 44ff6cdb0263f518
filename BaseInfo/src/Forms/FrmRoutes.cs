/*
 * Shows every route record in a grid and lets a selection dialog pick from it. Each constructor
 * loads column metadata from "RouteInfo.xml" and the routes from RouteInfoDAO, then DataBind wraps
 * the list with that metadata, sets it as the grid's source, styles the columns and colours rows.
 * Double-clicking a data row raises DoubleClickGridRow with the grid as sender, either from the
 * cell handler or, outside cells, from the mouse handler. SelectItem and SelectItemS read the
 * grid's current selection, and SetForSelectDialog limits it to one row.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using FlexGUI.Controls;
using FlexGUI.Common;
using CommonUI.Model;
using FlexGUI.Helper;
using FlexGUI.Interface;
using FlexGUI.Service;
using BaseInfo.Forms;
using CommonUI.DAO;

namespace BaseInfo.Forms
{
    public class FrmRoutes : SimpleBindingForm, ISelectServiceDialog
    {
        private FlexDataGridView grid;
        /// <summary>
        /// Replaced by the DAO result in each constructor; DataBind swaps in an empty list if that
        /// result is null.
        /// </summary>
        private List<RouteInfo> RouteLst = new List<RouteInfo>();
        List<FieldMetaInfo> fields = new List<FieldMetaInfo>();
        public string ChName = "电话订单";
        private System.ComponentModel.IContainer components = null;

        public FrmRoutes()
        {
            InitializeComponent();
            GridFormater.SetGridDefaultStyle(grid);
            fields = FieldMetaService.LoadFieldsInfo("RouteInfo.xml");
            RouteLst = RouteInfoDAO.GetAllRouteInfos();
            DataBind();
        }

        /// <summary>
        /// Stores chName before the same load sequence as the default constructor runs; fields
        /// starts as an empty list from its initializer, so the Count check passes and the metadata
        /// is loaded.
        /// </summary>
        public FrmRoutes(string chName)
        {
            ChName = chName;
            InitializeComponent();
            GridFormater.SetGridDefaultStyle(grid);
            if (fields.Count == 0 || fields == null)
                fields = FieldMetaService.LoadFieldsInfo("RouteInfo.xml");
            RouteLst = RouteInfoDAO.GetAllRouteInfos();
            DataBind();
        }

        /// <summary>
        /// The grid source must be set before ChangeColumnStyle and setListColor, because both act
        /// on the columns and rows the binding creates.
        /// </summary>
        private void DataBind()
        {
            if (RouteLst == null)
                RouteLst = new List<RouteInfo>();
            BindingObjects<RouteInfo> urArray = new BindingObjects<RouteInfo>(new BindingList<RouteInfo>(RouteLst), fields);
            grid.DataSource = urArray;
            GridFormater.ChangeColumnStyle(grid, fields);
            setListColor();
        }

        private void setListColor()
        {
            foreach (UltraGridRow rows in grid.Rows)
            {
                // Every row's ListObject is a RouteInfo from DataBind; a PCenterID of 0 keeps the
                // default colour, while any other value, for example 5, turns the row blue.
                if ((rows.ListObject as RouteInfo).PCenterID != 0)
                {
                    rows.Appearance.ForeColor = Color.Blue;
                }
            }
        }

        /// <summary>
        /// With single selection and the first row preselected, SelectItem is non-null whenever the
        /// grid has any rows.
        /// </summary>
        public void SetForSelectDialog()
        {
            grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            if (grid.Rows.Count > 0)
                grid.Rows[0].Selected = true;
        }

        public System.EventHandler DoubleClickGridRow { get; set; }

        public object SelectItem
        {
            get
            {
                // Returns the bound RouteInfo of the first selected row, or null when no row is
                // selected.
                return grid.Selected.Rows.Count > 0 ? grid.Selected.Rows[0].ListObject : null;
            }
        }

        private void dgvUser_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Skips the add-new row and rows with no bound object, so the event only fires for
            // real records.
            if (e.Cell.Row.ListObject != null && e.Cell.Row.Index >= 0 && !e.Cell.Row.IsAddRow)//没有双击有空行的地方
            {
                if (DoubleClickGridRow != null)
                    DoubleClickGridRow(grid, null);
            }
        }

        /// <summary>
        /// Hit-tests the pointer position to find the row under it, because a mouse event alone
        /// does not say which row was clicked.
        /// </summary>
        private void dgvUser_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point pt = new Point(e.X, e.Y);
            Infragistics.Win.UIElement element = this.grid.DisplayLayout.UIElement.ElementFromPoint(pt);
            if (element == null)
                return;
            UltraGridRow row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));
            if (row == null)
                return;
            // The row is made active even when the click was on a cell and the method returns
            // next.
            this.grid.ActiveRow = row;
            // Double-clicks on a cell are handled by dgvUser_DoubleClickCell.
            if (element.GetContext(typeof(UltraGridCell)) != null)
                return;
            // Only a left-button double click on blank row area raises the event, with the same
            // data-row checks as the cell handler.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)//如果单击左键
            {
                if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)//没有双击有空行的地方
                {
                    if (DoubleClickGridRow != null)
                        DoubleClickGridRow(grid, null);
                }
            }
        }

        public List<object> SelectItemS
        {
            get
            {
                List<object> result = new List<object>();
                if (grid.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in grid.Selected.Rows)
                    {
                        result.Add(row.ListObject);
                    }
                    return result;
                }
                // Returns null rather than an empty list when nothing is selected.
                return null;
            }
        }

        /// <summary>
        /// Focuses the grid and makes the first row both active and selected; with no rows it only
        /// focuses the grid.
        /// </summary>
        public void getFocus()
        {
            grid.Select();
            if (grid.Rows.Count > 0)
            {
                UltraGridRow row = grid.Rows[0];
                this.grid.ActiveRow = row;
                row.Selected = true;
            }
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // On Up or Down, the first selected row is activated; with no selection nothing
            // happens.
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
            // FrmRoutes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 398);
            this.Controls.Add(this.grid);
            this.Name = "FrmRoutes";
            this.Text = "用户";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

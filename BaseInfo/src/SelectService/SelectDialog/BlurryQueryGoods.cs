/*
 * Lists the goods that match a keyword, limited by the current user's ObjectID, in a multi-select
 * grid. The constructor styles the grid, loads the "GridGoods.xml" column metadata, enables the
 * filter UI and allows extended row selection. Query fetches and rebinds the list, then selects
 * the first row, and GetGoodsCount reports how many rows the last query returned. Double-clicking
 * a data row raises DoubleClickGridRow, and SelectItem and SelectItemS expose the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FlexGUI.Interface;
using FlexGUI.Controls;
using CommonUI.Model;
using BaseInfo.DAO;
using FlexGUI.Helper;
using FlexGUI.Common;
using FlexGUI.Service;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using CommonUI.Authorization;

namespace BaseInfo.SelectService.SelectDialog
{
    public class BlurryQueryGoods : Form, ISelectServiceDialog
    {
        protected FlexDataGridView grid;
        private System.ComponentModel.IContainer components = null;

        public BlurryQueryGoods()
        {
            InitializeComponent();
            GridFormater.SetGridDefaultStyle(grid);
            fields = FieldMetaService.LoadFieldsInfo("GridGoods.xml");
            GridFormater.SetFilterUI(grid);
            // Extended selection lets several rows be chosen, so SelectItemS can return more than
            // one item.
            grid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Field initializers run before the constructor body whatever their position in the class,
        /// so the metadata assigned in the constructor is not reset to null.
        /// </summary>
        List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Starts empty, so GetGoodsCount returns 0 before the first Query.
        /// </summary>
        List<CommodityInfo> list = new List<CommodityInfo>();

        public void Query(string keyword)
        {
            // AuthHelper.currentUser must be a DataCurrency; the cast throws InvalidCastException
            // otherwise.
            list = Commodity.GetCommodityByKeywordAuth(keyword, ((DataCurrency)AuthHelper.currentUser).ObjectID);
            DataBinding();
            // Preselecting the first match lets SelectItem return it without a click.
            if (grid.Rows.Count > 0)
                grid.Rows[0].Selected = true;
        }

        public int GetGoodsCount()
        {
            return list.Count;
        }

        private void DataBinding()
        {
            // Builds a new binding from the current list on every call, so results from an earlier
            // query are not kept.
            grid.DataSource = new BindingObjects<CommodityInfo>(new BindingList<CommodityInfo>(list), fields);
            GridFormater.ChangeColumnStyle(grid, fields);
            // Column filters default to the Contains operator.
            GridFormater.SetColDefaultOperation(grid, FilterOperatorDefaultValue.Contains);
            foreach (UltraGridRow row in grid.Rows)
            {
                if((row.ListObject as CommodityInfo).PCenterID!=0)
                {
                    row.Appearance.ForeColor = Color.Blue;
                }
            }
            GridFormater.AutoSizeAllCol(grid);
            // The handler is removed before it is added because DataBinding runs on every Query.
            // Delegates with the same target and method compare equal, so after three queries the
            // handler is still attached once.
            grid.MouseDoubleClick -= new MouseEventHandler(grid_MouseDoubleClick);
            grid.MouseDoubleClick += new MouseEventHandler(grid_MouseDoubleClick);
        }

        /// <summary>
        /// No cell check is made here, so a left double click anywhere on a data row, cells
        /// included, raises the event.
        /// </summary>
        private void grid_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Drawing.Point pt = new Point(e.X, e.Y);
            Infragistics.Win.UIElement element = this.grid.DisplayLayout.UIElement.ElementFromPoint(pt);
            if (element == null)
                return;
            UltraGridRow row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));
            if (row == null)
                return;
            this.grid.ActiveRow = row;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)//如果单击左键
            {
                if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)//没有双击有空行的地方
                {
                    if (DoubleClickGridRow != null)
                        DoubleClickGridRow(grid, null);
                }
            }
        }

        public System.EventHandler DoubleClickGridRow { get; set; }
        public object SelectItem
        {
            get
            {
                return grid.Selected.Rows.Count > 0 ? grid.Selected.Rows[0].ListObject : null;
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
                // Returns null rather than an empty list when no row is selected.
                return null;
            }
        }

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

        /// <summary>
        /// On Up or Down, the first selected row is activated; with no selection nothing happens.
        /// </summary>
        private void dgvGoods_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlurryQueryGoods));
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
            this.grid.Size = new System.Drawing.Size(759, 400);
            this.grid.TabIndex = 4;
            this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvGoods_KeyDown);
            // 
            // BlurryQueryGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 400);
            this.Controls.Add(this.grid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BlurryQueryGoods";
            this.Text = "选择商品";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }    
}

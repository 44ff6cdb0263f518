/*
 * Shows organization records in a single-select, filterable grid and lets a caller read the chosen
 * row. The constructor loads a starting list and column metadata, styles the grid, then binds it
 * through DataBinding. Query swaps in a new list for the given pair of IDs, rebinds and preselects
 * the first row. A left double-click on a real data row raises DoubleClickGridRow. After that,
 * SelectItem returns the object bound to the first selected row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Service;
using FlexGUI.Interface;
using FlexGUI.Helper;
using System.Data.SqlClient;
using FlexGUI.Service;
using CommonUI.Model;
namespace BaseInfo.SelectService.SelectDialog
{
    public class BlurryQueryFranchiser : System.Windows.Forms.Form, ISelectServiceDialog
    {
        protected FlexDataGridView yybGrid;
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager    resources = ( new System.ComponentModel.ComponentResourceManager(typeof( BlurryQueryFranchiser))  );
            this.yybGrid                                              = ( new FlexDataGridView()                                         );
            ((System.ComponentModel.ISupportInitialize)( this.yybGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // yybGrid
            // 
            this.yybGrid.BindEvents                = null;
            this.yybGrid.DefaultFields             = null;
            this.yybGrid.Dock                      = System.Windows.Forms.DockStyle.Fill        ;
            this.yybGrid.Location                  = ( new System.Drawing.Point(0 ,   0) );
            this.yybGrid.Name                      = "yybGrid";
            this.yybGrid.Size                      = ( new System.Drawing.Size(344 , 266) );
            this.yybGrid.TabIndex                  = 5;
            this.yybGrid.KeyDown                  += new System.Windows.Forms.KeyEventHandler(grid_KeyDown);
            this.yybGrid.MouseDoubleClick         += new System.Windows.Forms.MouseEventHandler(grid_MouseDoubleClick);
            this.AutoScaleDimensions               = ( new System.Drawing.SizeF(6F, 12F) );
            this.AutoScaleMode                     = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize                        = ( new System.Drawing.Size(344, 266) );
            this.Controls.Add(this.yybGrid);
            this.Icon                              = ( ( System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name                              = "BlurryQueryYYB";
            this.Text                              = "选择组织";
            this.Load                             += new System.EventHandler(this.BlurryQueryYYB_Load);
            ((System.ComponentModel.ISupportInitialize)( this.yybGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion              
        private System.ComponentModel.IContainer components = null;
        //界面列
        private List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Replaced in the constructor by GetYYB. DataBinding and UserCount both guard against it
        /// becoming null.
        /// </summary>
        protected List<Organize> list=new List<Organize>();

        public BlurryQueryFranchiser()
        {
            this.InitializeComponent();
            this.list = CommonUI.Model.Organize.GetYYB();
            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(yybGrid);
            fields = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("FranchiserInfo.xml");
            FlexGUI.Helper.GridFormater.SetFilterUI(this.yybGrid);
            // With single row selection, Selected.Rows holds at most one row, so SelectItem's
            // index 0 is the whole selection.
            this.yybGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.yybGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            this.DataBinding();
        }

        public void Query(String yybID, String fwcID)
        {
            // This replaces the whole list. If it comes back null, the list is treated as empty
            // and no rows stay bound.
            list = CommonUI.Model.Organize.GetFranchiser(yybID, fwcID) ?? new List<CommonUI.Model.Organize>();
            this.DataBinding();
            // Preselecting lets SelectItem return a row without a click. If the result is empty,
            // nothing is selected and SelectItem gives null.
            if (this.yybGrid.Rows.Count > 0) this.yybGrid.Rows[0].Selected = true;
        }

        public int UserCount()
        {
            // This counts records in the list, not visible grid rows, so rows hidden by the filter
            // UI still count.
            if (list == null)
            {
                return 0 ;
            }
            else
                return list.Count;
        }

        protected void DataBinding()
        {
            // When the list is null, whatever DataSource was bound before stays in place.
            if (list == null) return ;
            this.yybGrid.DataSource = new FlexGUI.Controls.BindingObjects<Organize>(new BindingList<Organize>(list), fields);
			FlexGUI.Helper.GridFormater.ChangeColumnStyle(yybGrid,fields);
            FlexGUI.Helper.GridFormater.SetColDefaultOperation(this.yybGrid, Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains);
            // InitializeComponent already subscribed this handler. Removing it and adding it again
            // keeps exactly one subscription no matter how many times DataBinding runs, so one
            // double-click never fires the event twice.
            this.yybGrid.MouseDoubleClick         -= new System.Windows.Forms.MouseEventHandler(grid_MouseDoubleClick);
            this.yybGrid.MouseDoubleClick         += new System.Windows.Forms.MouseEventHandler(grid_MouseDoubleClick);
        }

        /// <summary>
        /// 网格鼠标单击事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 网格鼠标双击事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            // This maps the mouse position to a grid element. Clicks on headers, scroll bars or
            // empty space yield no row context and return early.
            UIElement elemente = this.yybGrid.DisplayLayout.UIElement.ElementFromPoint(point);
            if (elemente == null) return;
            UltraGridRow row = (UltraGridRow)elemente.GetContext(typeof(UltraGridRow));
            if (row == null) return;
            // The row under the cursor becomes active for any mouse button, even though only the
            // left button raises the event.
            this.yybGrid.ActiveRow = row;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // This skips the template add-row and rows with no bound object. The grid is
                // passed as sender and the event args as null.
                if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
                {
                    //点中的是正常行
                    if (DoubleClickGridRow != null) DoubleClickGridRow(this.yybGrid, null);
                }
            }
        }

        private EventHandler m_oDoubleClickGridRow;

        /// <summary>
        /// This is a plain delegate property rather than an event, so assigning it replaces any
        /// earlier handler instead of adding to it.
        /// </summary>
        public EventHandler DoubleClickGridRow
        {
            get { return m_oDoubleClickGridRow; }
            set { m_oDoubleClickGridRow = value; }
        }


        public object SelectItem
        {
            get
            {
                return (this.yybGrid.Selected.Rows.Count > 0 ? this.yybGrid.Selected.Rows[0].ListObject : null);//根据选择行来得到想要的数据
            }
        }

        public List<Object> SelectItemS
        {
            // Multiple selection is not offered by this dialog.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// This focuses the grid and makes the first row both active and selected, so SelectItem
        /// and the keyboard start from the same row.
        /// </summary>
        public void getFocus()
        {
            yybGrid.Select();
            if (yybGrid.Rows.Count > 0)
            {
                UltraGridRow oDataRow = yybGrid.Rows[0];
                yybGrid.ActiveRow = oDataRow;
                oDataRow.Selected = true;
            }
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // With no selected row, the key press is left to the grid's default handling.
                if (yybGrid.Selected.Rows.Count == 0) return;
                yybGrid.Selected.Rows[0].Activate();
            }
        }
        private void BlurryQueryYYB_Load(object sender, EventArgs e)
        {
        }
    }
}

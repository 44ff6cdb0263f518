/*
 * Shows the entries of DebugHelper.debugInfoList in a grid and, through toolbar tool keys, starts
 * or stops DebugHelper listening, clears the list, exports the grid to Excel or closes the form.
 * The constructor fills the column metadata first, then binds the grid to the shared list. After
 * the list changes, UpdateData makes the grid reread it. A row's button cell opens a dialog with
 * that entry's result, and RecordError appends text to the error tab.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FlexGUI.Interface;
using FlexGUI.Helper;
using FlexGUI.Common;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace FlexGUI.Controls
{
    public partial class DebugForm : FlexForm
    {
        /// <summary>
        /// Column metadata, used both to build the bound objects and to style the grid columns.
        /// </summary>
        private List<FieldMetaInfo> fields = null;
        public DebugForm()
        {
            InitializeComponent();
            GridFormater.SetGridDefaultStyle(grid);
            fields = new List<FieldMetaInfo>();
            fields.Add(new FieldMetaInfo { ColDisplayName = "序号", ColName = "number", Width = 55 });
            fields.Add(new FieldMetaInfo { ColDisplayName = "执行语句", ColName = "sqlStr", Width = 500 } );
            fields.Add(new FieldMetaInfo { ColDisplayName = "开始时间", ColName = "starttime", Width = 60, Format = "mm:ss" } );
            fields.Add(new FieldMetaInfo { ColDisplayName = "结束时间", ColName = "endtime", Width = 60, Format = "mm:ss" } );
            fields.Add(new FieldMetaInfo { ColDisplayName = "历时", ColName = "duration", Width = 80, Format = "mm:ss.fff" } );
            fields.Add(new FieldMetaInfo { ColDisplayName = "执行结果", ColName = "BtnStr", CellType = "Button" } );
            // Must run after fields is filled, because BindingData reads it twice.
            BindingData();
        }

        private void BindingData()
        {
            // Wraps the shared DebugHelper list so the grid shows the entries DebugHelper records.
            BindingObjects<DebugInfo> objList = new BindingObjects<DebugInfo>(new System.ComponentModel.BindingList<DebugInfo>(DebugHelper.debugInfoList), fields);
            grid.DataSource = objList;
            GridFormater.ChangeColumnStyle(grid, fields);
            GridFormater.SetFilterUI(grid);
        }

        public void UpdateData()
        {
            // DataBind rereads the data source, and Refresh repaints the grid.
            grid.DataBind();
            grid.Refresh();
        }


        private void flexToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Keys match the tool keys set in the designer. Any other key does nothing.
            switch (e.Tool.Key)
            {
                case "Begin":
                    DebugHelper.BeginListening();
                    break;
                case "End":
                    DebugHelper.StopListening();
                    break;
                case "Clear":
                    // The list is cleared directly, so UpdateData must follow to make the grid
                    // rebind.
                    DebugHelper.debugInfoList.Clear();
                    UpdateData();
                    break;
                case "ToExcel":
                    grid.ExportToExcel();
                    break;
                case "Exit":
                    this.Close();
                    break;
            }
        }

        private void grid_ClickCellButton(object sender, CellEventArgs e)
        {
            // The row's bound DebugInfo supplies the result the dialog shows.
            DebugInfo debugInfo = e.Cell.Row.ListObject as DebugInfo;

            DebugResultForm trf = new DebugResultForm(debugInfo.result);
            trf.ShowDialog();
        }

        public void RecordError(string txt)
        {
            // A newline goes before each entry, so even the first entry starts on a new line.
            flexTextBox1.Text += "\n" + txt;
        }

    }
}

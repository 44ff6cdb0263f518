/*
 * Lists BindingTable in a read-only full-row grid. The OK button and double-click both go through
 * Accept, which stores the selected rows and sets DialogResult.OK to close a modal dialog. Cancel
 * closes through its own DialogResult and also answers Escape.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace FlexGUI.Controls
{
    /// <summary>
    /// Shows BindingTable in a grid; OK or a double-click on a row closes it with OK and the
    /// selected rows (a List of DataGridViewRow) in SelectedRows.
    /// </summary>
    public class DefaultSelectDialog : FlexForm
    {
        private DataGridView grid = new DataGridView();

        public DefaultSelectDialog()
        {
            Text = "选择";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(600, 400);
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Header cells report RowIndex -1, so double-clicking a header doesn't accept.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Accept(); };
            // OK has no DialogResult of its own, so the dialog closes only when Accept finds a
            // selection.
            Button ok = new Button { Text = "确定", Dock = DockStyle.Right };
            Button cancel = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Accept();
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(ok);
            // Both buttons dock right, and the later-added Cancel docks first, so it sits at the
            // far right with OK to its left.
            buttons.Controls.Add(cancel);
            Controls.Add(grid);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        public DataTable BindingTable
        {
            get { return grid.DataSource as DataTable; }
            set { grid.DataSource = value; }
        }

        /// <summary>
        /// Null until Accept runs. After that it holds a List of DataGridViewRow.
        /// </summary>
        public object SelectedRows { get; private set; }

        private void Accept()
        {
            // With nothing selected, the dialog stays open and SelectedRows keeps its old value.
            if (grid.SelectedRows.Count == 0)
                return;
            SelectedRows = grid.SelectedRows.Cast<DataGridViewRow>().ToList();
            DialogResult = DialogResult.OK;
        }
    }
}

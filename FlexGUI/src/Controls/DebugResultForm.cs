/*
 * Opens a window for one result value. A DataSet gets one read-only grid tab per table, and a
 * DataTable is shown the same way. Any other value, null included, becomes read-only text; null
 * shows as empty.
 */
using System.Data;
using System.Windows.Forms;

namespace FlexGUI.Controls
{
    /// <summary>
    /// Shows the result of one traced statement: the tables of a DataSet, a DataTable, or the
    /// value as text.
    /// </summary>
    public class DebugResultForm : FlexForm
    {
        public DebugResultForm(object result)
        {
            Text = "执行结果";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(700, 450);
            DataSet dataSet = result as DataSet;
            if (dataSet == null && result is DataTable)
            {
                // The table is copied because a DataTable already owned by a DataSet can't be
                // added to another. Copying also leaves the caller's table untouched.
                dataSet = new DataSet();
                dataSet.Tables.Add(((DataTable)result).Copy());
            }
            if (dataSet == null)
            {
                Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Text = result == null ? "" : result.ToString() });
                return;
            }
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (DataTable table in dataSet.Tables)
            {
                // Each tab is titled with the table's TableName. A DataSet with no tables gives an
                // empty tab control.
                TabPage page = new TabPage(table.TableName);
                page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = table });
                tabs.TabPages.Add(page);
            }
            Controls.Add(tabs);
        }
    }
}

/*
 * Dialog that edits another grid's columns, showing one editor row per column of each visible band
 * with visibility, caption, width and move up/down buttons. Assigning PGrid fills the fields list
 * from that grid's layout and binds it, so PGrid must be set before the dialog is used. Each
 * editor row keeps its band index as text in ToolTipText, which the handlers parse back to reach
 * the right band. Edits go straight into PGrid's layout and are then written to an XML file in the
 * Custom folder of the global grid-fields directory, named from a hash of the owning form's and
 * the grid's names. Restoring defaults deletes that file and rebuilds both PGrid's columns and the
 * editor rows from PGrid.DefaultFields.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using FlexGUI.Common;
using FlexGUI.Helper;
using FlexGUI.Service;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

#endregion

namespace FlexGUI.Controls
{
    /// <summary>
    /// 表格自定义窗口
    /// </summary>
    public partial class GridCustomForm : FlexForm
    {
        /// <summary>
        /// Editor grid created in InitializeComponent; its rows come from fields and its column
        /// layout from displayfields.
        /// </summary>
        private FlexDataGridView grid;
        /// <summary>
        /// Grid being customized; every handler reads or writes its layout, so it must be assigned
        /// before the dialog is shown.
        /// </summary>
        private FlexDataGridView _PGrid = null;

        public FlexDataGridView PGrid
        {
            get { return _PGrid; }
            set
            {
                // The field is stored before SetPGrid runs because DataBinding reads
                // PGrid.DefaultFields through the property.
                _PGrid = value;
                SetPGrid(_PGrid);
            }
        }

        private FlexDataGridView _PGridClone = new FlexDataGridView();

        /// <summary>
        /// Reading this returns the same instance as PGrid and stores it in _PGridClone, replacing
        /// the FlexDataGridView created at initialization.
        /// </summary>
        public FlexDataGridView PGridClone
        {
            get
            {
                _PGridClone = PGrid;
                return _PGridClone;
            }
        }

        /// <summary>
        /// Editor rows in display order, band after band; the move buttons change a row's position
        /// in this list.
        /// </summary>
        List<FieldMetaInfo>
            fields = new List<FieldMetaInfo>();

        /// <summary>
        /// Column spec for the editor grid: which FieldMetaInfo property each column shows, plus
        /// its header text and width.
        /// </summary>
        List<FieldMetaInfo> displayfields = new List<FieldMetaInfo>();

        /// <summary>
        /// 三行展开GRID的自定义列窗口
        /// </summary>
        public GridCustomForm()
        {
            InitializeComponent();
            // grid_InitializeLayout and grid_CellChange look up the editor columns by these same
            // keys.
            displayfields.Add(new FieldMetaInfo {ColName = "Visible", ColDisplayName = "显示", Width = 50});
            displayfields.Add(new FieldMetaInfo {ColName = "ColDisplayName", ColDisplayName = "名字", Width = 150});
            displayfields.Add(new FieldMetaInfo {ColName = "Width", ColDisplayName = "宽度", Width = 50});
            // ColType and CellType have blank headers; their cells hold the ▲ and ▼ captions set
            // in SetPGrid and act as the move buttons.
            displayfields.Add(new FieldMetaInfo {ColName = "ColType", ColDisplayName = "", Width = 20});
            displayfields.Add(new FieldMetaInfo {ColName = "CellType", ColDisplayName = "", Width = 20});
            GridFormater.SetGridDefaultStyle(grid);
            // Row selectors are turned off and header clicks select, while AllowUpdate lets the
            // Visible, caption and width cells be edited in place.
            grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            grid.DisplayLayout.Override.RowSelectorHeaderStyle =
                RowSelectorHeaderStyle.None;
            grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
            grid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            // This handler is what writes cell edits to the custom XML file; grid_CellChange only
            // changes PGrid.
            grid.AfterCellUpdate += new CellEventHandler(grid_AfterCellUpdate);
        }

        /// <summary>
        /// 修改值改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void grid_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.OriginalValue != e.Cell.Value)
            {
                // UpdateData commits the pending edit to the bound row first; the file itself is
                // written from _PGrid's layout, which grid_CellChange has already changed, not
                // from fields.
                grid.UpdateData();
                // The same folder and hashed name are used by grid_ClickCellButton and
                // BtnRegainDefault_Click, so all three work on one file per form and grid pair.
                var xmlFileName = GetGridKey(FindParentForm(_PGrid), _PGrid) + ".xml";
                FieldMetaService.SaveCustomFields(
                    Path.Combine(Path.Combine(FlexGUIGlobal.Instance.GridFieldsDirectory, "Custom"), xmlFileName),
                    _PGrid);
            }
        }

        /// <summary>
        /// 查找组件的父窗体
        /// </summary>
        /// <param name="control">控件</param>
        /// <returns>返回父窗体</returns>
        private Form FindParentForm(Control control)
        {
            // Recurses up the Parent chain until it meets a Form, so the control must have a Form
            // among its ancestors.
            if (control.Parent is Form)
                return (Form) control.Parent;
            return FindParentForm(control.Parent);
        }

        /// <summary>
        /// 构造GRID 关键字
        /// </summary>
        /// <param name="form">窗口</param>
        /// <param name="grid">GRID对象</param>
        /// <returns>返回GRID 关键字</returns>
        private static string GetGridKey(Form form, UltraGrid grid)
        {
            // Example: a form named MainForm holding a grid named grid1 gives the key
            // "MainForm@grid1" before hashing.
            string key = form.Name + "@" + grid.Name;
            // BitConverter.ToString writes the 16 MD5 bytes as hex pairs joined by '-', such as
            // "0A-1B-…"; removing the dashes leaves 32 uppercase hex digits, so the name depends
            // only on the two Name values.
            return
                BitConverter.ToString(new MD5CryptoServiceProvider().ComputeHash(Encoding.ASCII.GetBytes(key))).Replace(
                    '\\', '@').Replace('/', '@').Replace(':', '@').Replace('*', '@').Replace('?', '@').Replace('"', '@')
                    .Replace('<', '@').Replace('>', '@').Replace("-", "").Replace('|', '@');
        }

        /// <summary>
        /// 表格数据绑定
        /// </summary>
        private void DataBinding()
        {
            // Gathers captions of fields marked invisible in PGrid's defaults; rows are later
            // matched to them by caption, not by ColName.
            var hideFieldnows = new ArrayList();
            var biner = new BindingObjects<FieldMetaInfo>(new BindingList<FieldMetaInfo>(fields), displayfields);
            foreach (var list in PGrid.DefaultFields)
            {
                foreach (var field in list)
                {
                    if (!field.Visible)
                    {
                        hideFieldnows.Add(field.ColDisplayName);
                    }
                }
            }
            // Rebinding gives the grid fresh rows, which is why the move and restore handlers call
            // DataBinding after changing fields.
            grid.DataSource = biner;
            // Row i is taken to show biner.List[i]; a row is hidden whenever its caption matches a
            // default-hidden field, whatever its current Visible value.
            for (var i = 0; i < biner.List.Count; i++)
            {
                var field = (FieldMetaInfo) biner.List[i];
                if (hideFieldnows.Contains(field.ColDisplayName))
                {
                    grid.Rows[i].Hidden = true;
                }
            }
            // Runs after the data source is set so the styles reach the columns that binding
            // created.
            GridFormater.ChangeColumnStyle(grid, displayfields);
        }

        /// <summary>
        /// 设置表格
        /// </summary>
        /// <param name="pgrid"></param>
        private void SetPGrid(FlexDataGridView pgrid)
        {
            // For each position j, the inner loop finds the column shown at j, so fields receives
            // each band's columns in visible order. Example: positions 0, 1, 2 are appended in
            // that order after any earlier band's columns.
            for (var i = 0; i < pgrid.DisplayLayout.Bands.Count; i++)
            {
                var band = pgrid.DisplayLayout.Bands[i];
                // Hidden bands add no rows, but i still counts them, so the index stored in
                // ToolTipText can be used directly with Bands[i].
                if (!band.Hidden)
                {
                    for (var j = 0; j < band.Columns.Count; j++)
                    {
                        for (var k = 0; k < band.Columns.Count; k++)
                        {
                            if (band.Columns[k].Header.VisiblePosition == j)
                            {
                                var column = band.Columns[k];
                                // ToolTipText carries the band index as text, ▲ and ▼ are the
                                // move-up and move-down button captions, and Visible is the
                                // inverse of the column's Hidden flag.
                                fields.Add(new FieldMetaInfo
                                {
                                    ToolTipText = i.ToString(),
                                    ColType = "▲",
                                    CellType = "▼",
                                    Width = column.Width,
                                    Visible = column.Hidden == false,
                                    ColName = column.Key,
                                    ColDisplayName = column.Header.Caption,
                                    ColDescription = column.Header.Caption
                                });
                            }
                        }
                    }
                }
            }
            DataBinding();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 取消保存
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件内容</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 加载自定义列样式GRID
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件内容</param>
        private void grid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only band 0 exists in the editor; Visible becomes a check box, Width a spin editor
            // limited to 20 through 500, and the two arrow columns buttons that raise
            // ClickCellButton.
            e.Layout.Bands[0].Columns["Visible"].Style = ColumnStyle.CheckBox;
            e.Layout.Bands[0].Columns["Width"].Style = ColumnStyle.IntegerWithSpin;
            e.Layout.Bands[0].Columns["Width"].MinValue = 20;
            e.Layout.Bands[0].Columns["Width"].MaxValue = 500;
            e.Layout.Bands[0].Columns["ColType"].Style = ColumnStyle.Button;
            e.Layout.Bands[0].Columns["CellType"].Style = ColumnStyle.Button;
        }

        /// <summary>
        /// 更改列明显示状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_CellChange(object sender, CellEventArgs e)
        {
            // Turns the row's stored band index back into an int for the Bands lookup below.
            int i = SysConvert.TryToInt32((e.Cell.Row.ListObject as FieldMetaInfo).ToolTipText);
            // Fires while a cell is being edited, so PGrid's layout follows the edit before it is
            // committed; keys other than these three change nothing.
            switch (e.Cell.Column.Key)
            {
                case "Visible":
                    // Hidden is the negation of the check box state, the reverse of how SetPGrid
                    // filled Visible.
                    PGrid.DisplayLayout.Bands[i].Columns[(e.Cell.Row.ListObject as FieldMetaInfo).ColName].Hidden =
                        !SysConvert.TryToBoolean(e.Cell.Text);
                    grid.UpdateData();
                    break;
                case "ColDisplayName":
                    PGrid.DisplayLayout.Bands[i].Columns[(e.Cell.Row.ListObject as FieldMetaInfo).ColName].Header.
                        Caption = SysConvert.TryToString(e.Cell.Text);
                    grid.UpdateData();
                    break;
                case "Width":
                    // Spin editor text can contain the '_' prompt character, for example "80_"
                    // while typing; stripping underscores leaves "80" for TryToInt32.
                    PGrid.DisplayLayout.Bands[i].Columns[(e.Cell.Row.ListObject as FieldMetaInfo).ColName].Width =
                        SysConvert.TryToInt32(e.Cell.Text.Replace("_", ""));
                    grid.UpdateData();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 点击上下移按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_ClickCellButton(object sender, CellEventArgs e)
        {
            // ColType is the ▲ move-up button column; CellType below is the ▼ move-down one.
            if (e.Cell.Column.Key == "ColType")
            {
                var pgridrow = e.Cell.Row.ListObject as FieldMetaInfo;
                int index = fields.IndexOf(pgridrow);
                // The first row of its band cannot move up, and returning here also skips the save below.
                if (index == 0 || fields[index - 1].ToolTipText != pgridrow.ToolTipText)
                    return;
                // Example: fields [A, B, C] all in band 0, up on B: B is removed from index 1 and
                // inserted at 0, giving [B, A, C].
                fields.Remove(pgridrow);
                fields.Insert(index - 1, pgridrow);
                // Rebinding makes the editor show the new order of fields.
                DataBinding();
                e.Cell.Row.Selected = true;
                int i = SysConvert.TryToInt32((e.Cell.Row.ListObject as FieldMetaInfo).ToolTipText);
                var intVisiblePosition =
                    PGrid.DisplayLayout.Bands[i].Columns[(e.Cell.Row.ListObject as FieldMetaInfo).ColName].Header;
                // Keeps PGrid's column order in step with the editor by moving the column one
                // position earlier, such as from 3 to 2.
                intVisiblePosition.VisiblePosition = intVisiblePosition.VisiblePosition - 1;
            }
            else if (e.Cell.Column.Key == "CellType")
            {
                var pgridrow = e.Cell.Row.ListObject as FieldMetaInfo;
                int index = fields.IndexOf(pgridrow);
                // The last row of its band cannot move down, and returning here also skips the save below.
                if (index == fields.Count - 1 || fields[index + 1].ToolTipText != pgridrow.ToolTipText)
                    return;
                fields.Remove(pgridrow);
                // Example: fields [A, B, C] in one band, down on B: removing it gives [A, C],
                // inserting at 2 gives [A, C, B].
                fields.Insert(index + 1, pgridrow);
                DataBinding();
                e.Cell.Row.Selected = true;
                int i = SysConvert.TryToInt32((e.Cell.Row.ListObject as FieldMetaInfo).ToolTipText);
                var intVisiblePosition =
                         PGrid.DisplayLayout.Bands[i].Columns[(e.Cell.Row.ListObject as FieldMetaInfo).ColName].Header;
                // Moves the PGrid column one position later, such as from 2 to 3.
                intVisiblePosition.VisiblePosition = intVisiblePosition.VisiblePosition + 1;
            }
            //将列序号保存
            var xmlFileName = GetGridKey(FindParentForm(_PGrid), _PGrid) + ".xml";
            FieldMetaService.SaveCustomFields(
                Path.Combine(Path.Combine(FlexGUIGlobal.Instance.GridFieldsDirectory, "Custom"), xmlFileName),
                _PGrid);
        }

        /// <summary>
        /// 事件-恢复默认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRegainDefault_Click(object sender, EventArgs e)
        {
            // When no custom file exists for this grid the method returns at once and nothing in
            // PGrid or the editor is reset.
            var xmlFileName = GetGridKey(FindParentForm(_PGrid), _PGrid) + ".xml";
            var fileName = Path.Combine(Path.Combine(FlexGUIGlobal.Instance.GridFieldsDirectory, "Custom"), xmlFileName);
            if (!File.Exists(fileName))
            {
                return;
            }
            // Nothing here saves afterwards, so the restored layout is not written back; the next
            // edit or move creates the file again.
            File.Delete(fileName);
            List<FieldMetaInfo>[] lists = PGrid.DefaultFields;
            // fields is rebuilt from scratch so the editor rows follow the default order of each
            // band.
            fields.Clear();
            for (int i = 0; i < lists.Length; i++)
            {
                // Visibility and position go through the column at index IndexOf(list) in that
                // band, while the caption goes through the column keyed by ColName; for example
                // the second default field sets Columns[1] to VisiblePosition 1.
                foreach (FieldMetaInfo list in lists[i])
                {
                    // DefaultFields is indexed by band, so i is the band index.
                    int num = i;
                    // 设置可见性
                    PGrid.DisplayLayout.Bands[num].Columns[lists[i].IndexOf(list)].Hidden = !list.Visible;
                    //设置位置下标
                    PGrid.DisplayLayout.Bands[num].Columns[lists[i].IndexOf(list)].Header.VisiblePosition =
                        lists[i].IndexOf(list);
                    //设置列名
                    PGrid.DisplayLayout.Bands[num].Columns[list.ColName].Header.Caption = list.ColDisplayName;
                    //重置序号
                    fields.Add(new FieldMetaInfo
                    {
                        ToolTipText = i.ToString(),
                        ColType = "▲",
                        CellType = "▼",
                        Width = list.Width,
                        Visible = list.Visible,
                        ColName = list.ColName,
                        ColDisplayName = list.ColDisplayName,
                        ColDescription = list.ColDescription
                    });
                }
            }
            // Rebinding shows the rebuilt rows; Update and Refresh then repaint the editor grid.
            DataBinding();
            grid.Update();
            grid.Refresh();
        }
    }
}

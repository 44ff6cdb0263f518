/*
 * Configures Infragistics UltraGrid controls: a default look and key handling, read-only or
 * editable modes, arrow-key mappings, row-layout spans, filter rows and column sizing. The main
 * path is SetGridDefaultStyle followed by ChangeColumnStyle. The style call subscribes an
 * AfterColPosChanged handler that writes the user's column layout to an XML file named from an MD5
 * key of the parent form and grid names. ChangeColumnStyle reads that layout back, merges it with
 * the caller's field definitions and lays the columns out. The grid's OnBinding flag links the
 * two: ChangeColumnStyle raises it while it moves columns so those moves are not saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using System.IO;
using FlexGUI.Common;
using Infragistics.Excel;
using FlexGUI.Service;
using Infragistics.Win.UltraWinToolbars;

namespace FlexGUI.Helper
{
    /// <summary>
    /// Holds no fields; every method works on the grid, band or column passed in.
    /// </summary>
    public static class GridFormater
    {
       /// <summary>
       /// Meant to run once per grid. Besides appearance it subscribes four event handlers, and
       /// each further call adds another copy of each one.
       /// </summary>
       public static void SetGridDefaultStyle(this FlexGUI.Controls.FlexDataGridView grid)
        {
            #region //设置表格的样式
            Infragistics.Win.Appearance gridAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance cardAreaAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance columnAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance rowAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance selectedRowAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook uiScrollBarLook = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();

            //整体底色
            gridAppearance.BackColor = System.Drawing.Color.White;
            grid.DisplayLayout.Appearance = gridAppearance;

            //单元格边框风格
            grid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            // Appearance is a reference type, so attaching cardAreaAppearance before setting its
            // BackColor still shows the colour.
            grid.DisplayLayout.Override.CardAreaAppearance = cardAreaAppearance;
            cardAreaAppearance.BackColor = System.Drawing.Color.Transparent;

            grid.DisplayLayout.Override.CellPadding = 2;

            //列表头的样式          
            columnAppearance.TextHAlignAsString = "Left"; //列表头文字对齐方式
            grid.DisplayLayout.Override.HeaderAppearance = columnAppearance;

            rowAppearance.BorderColor = System.Drawing.Color.LightGray;
            rowAppearance.TextVAlignAsString = "Middle";
            grid.DisplayLayout.Override.RowAppearance = rowAppearance;

            //表格样式
            grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

            //选定行的样式
            selectedRowAppearance.BackColor = System.Drawing.Color.FromArgb(188, 228, 249);
            selectedRowAppearance.BackColor2 = System.Drawing.Color.FromArgb(141, 214, 247);
            selectedRowAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            selectedRowAppearance.BorderColor = System.Drawing.Color.LightGray;
            selectedRowAppearance.ForeColor = System.Drawing.Color.Black;
            grid.DisplayLayout.Override.SelectedRowAppearance = selectedRowAppearance;
            grid.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;

            //单子数据不可编辑
            grid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            grid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;

            // Blank rows fill the space below the data, with the first cell stretched across the
            // row-selector area.
            grid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            grid.DisplayLayout.EmptyRowSettings.Style = EmptyRowStyle.ExtendFirstCell;
            // HeaderAppearance is the columnAppearance object from above, so this Center value
            // replaces the "Left" set earlier and headers end up centred.
            grid.DisplayLayout.Override.HeaderAppearance.TextHAlign = HAlign.Center; //列表头文字对齐方式

            //交叉行相关属性
            grid.DisplayLayout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.WhiteSmoke;
            grid.DisplayLayout.Override.RowAlternateAppearance.ForeColor = System.Drawing.Color.Black;
            grid.DisplayLayout.Override.RowAppearance.BorderColor = System.Drawing.Color.Silver;
            //生成选定排序规则
            grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;

            grid.StyleSetName = "StyleSetBlue";
            uiScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            grid.DisplayLayout.ScrollBarLook = uiScrollBarLook;

            grid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            // RowSelectors is assigned three times in this method and the last True wins, so each
            // row shows a 35-pixel selector carrying its row index.
            grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid.DisplayLayout.Override.RowSelectorWidth = 35;
            grid.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ExtendFirstColumn;
            grid.DisplayLayout.Override.RowSelectorAppearance.TextVAlign = VAlign.Middle;

            grid.DisplayLayout.Override.SummaryFooterAppearance.BackColor = System.Drawing.Color.LightYellow;
            grid.DisplayLayout.UseFixedHeaders = true;
            grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            grid.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // Turns the row-selector header into the column-chooser button, whose event the
            // handler below intercepts.
            grid.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;
            // Cancels the built-in column chooser and opens GridCustomForm modally instead,
            // handing it the grid that raised the event.
            grid.BeforeColumnChooserDisplayed += (s,e) => {
                e.Cancel = true;
                Controls.GridCustomForm frm = new FlexGUI.Controls.GridCustomForm();
                frm.PGrid = s as FlexGUI.Controls.FlexDataGridView;
                frm.ShowDialog();
            };
            grid.DisplayLayout.Override.SummaryFooterAppearance.FontData.Bold = DefaultableBoolean.True;
            grid.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;

           
            grid.DisplayLayout.Override.TemplateAddRowPrompt = "点击添加新的行...";
            //验证错误时候的样式
            grid.DisplayLayout.Override.DataErrorCellAppearance.ForeColor =  System.Drawing.Color.Red;
            grid.DisplayLayout.Override.DataErrorRowAppearance.BackColor = System.Drawing.Color.LightYellow;
            grid.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = System.Drawing.Color.Green;
            // The error colours apply to cells and rows that the bound data reports errors for
            // through IDataErrorInfo.
            grid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.CellsAndRows;
            #endregion
            #region //设置表格快捷键
            grid.KeyDown += new KeyEventHandler(grid_KeyDown);
            grid.CellDataError += new CellDataErrorEventHandler(grid_CellDataError);
            // Saves the layout whenever columns change position. OnBinding is true while
            // ChangeColumnStyle repositions columns, so those programmatic moves are skipped. The
            // file goes into the Custom folder under GridFieldsDirectory with the same key that
            // ChangeColumnStyle loads and ClearCustomeField deletes.
            grid.AfterColPosChanged += (s, e) => {
                if (!(s as FlexGUI.Controls.FlexDataGridView).OnBinding)
                {
                    string filname = GetGridKey(FindParentForm(grid), grid) + ".xml";

                    FieldMetaService.SaveCustomFields(Path.Combine(Path.Combine(FlexGUIGlobal.Instance.GridFieldsDirectory, "Custom"), filname), grid);
                }
            };   
            #endregion
        }
        #region About CustomeField Config
        /// <summary>
        /// Builds a file-name key from form.Name + "@" + grid.Name. BitConverter formats the MD5
        /// hash of its ASCII bytes as dash-separated hex pairs, and removing the dashes leaves 32
        /// uppercase hex characters. For form "F1" and grid "g" the hashed text is "F1@g". Equal
        /// form and grid names give the same key, so those grids share one saved layout.
        /// </summary>
        private static string GetGridKey(Form  form, UltraGrid grid)
        {
            string name = form.Name + "@" + grid.Name;

            return BitConverter.ToString(new System.Security.Cryptography.MD5CryptoServiceProvider() .ComputeHash(ASCIIEncoding.ASCII.GetBytes(name)))
                .Replace(@"\", "@").Replace(@"/", "@").Replace(@":", "@").Replace(@"*", "@").Replace(@"?", "@").Replace("\"", "@").Replace("<", "@").Replace(">", "@").Replace("-", "").Replace("|", "@"); ;
        }

        /// <summary>
        /// Climbs Parent links recursively and returns the first Form found. The grid must already
        /// be placed inside a form whenever a key is built.
        /// </summary>
        private static Form FindParentForm(Control  control)
        {
            if (control.Parent is Form)
                return (Form)control.Parent;
            else
               return FindParentForm(control.Parent);
        }
        #endregion
        /// <summary>
        /// Invalid cell input is rolled back without notice: the cell gets its original value and
        /// the grid raises no Error event for it.
        /// </summary>
        static private void grid_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            e.RestoreOriginalValue = true;
            e.RaiseErrorEvent = false;
        }

        /// <summary>
        /// Ctrl+C copies the selected data area, Ctrl+Z undoes and Ctrl+Y redoes. The three checks
        /// are independent, but at most one can match a single key.
        /// </summary>
        private static void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                (sender as UltraGrid).PerformAction(UltraGridAction.DataAreaCopy);
            }
            if (e.Control && e.KeyCode == Keys.Z)
            {
                (sender as UltraGrid).PerformAction(UltraGridAction.Undo);
            }
            if (e.Control && e.KeyCode == Keys.Y)
            {
                (sender as UltraGrid).PerformAction(UltraGridAction.Redo);
            }
        }

        /// <summary>
        /// Turns off adding, deleting and updating through the layout-level override, so it covers
        /// every band; it reverses SetGridEditable.
        /// </summary>
        public static void SetGridReadOnly(UltraGrid  grid)
        {
            grid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            grid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            grid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
        }

        public static void SetGridEditable(UltraGrid  grid)
        {
            // FixedAddRowEx gives a fixed add-new row, whose prompt text is set in
            // SetGridDefaultStyle.
            grid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowEx;
            grid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            grid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
        }

        /// <summary>
        /// Adds four mappings, two per arrow key, that move to the previous or next row and to the
        /// cell above or below. Each applies only while no cell is in edit mode, so an open editor
        /// keeps its own arrow handling. Mappings are added, not replaced, so repeated calls add
        /// duplicates.
        /// </summary>
        public static void SetUpDownKey(UltraGrid grid)
        {

            GridKeyActionMapping keymap1 = new Infragistics.Win.UltraWinGrid.GridKeyActionMapping((Keys)Keys.Up, (UltraGridAction)UltraGridAction.PrevRow, (Infragistics.Win.UltraWinGrid.UltraGridState)Infragistics.Win.UltraWinGrid.UltraGridState.None, (Infragistics.Win.UltraWinGrid.UltraGridState)Infragistics.Win.UltraWinGrid.UltraGridState.InEdit, (Infragistics.Win.SpecialKeys)Infragistics.Win.SpecialKeys.None, (Infragistics.Win.SpecialKeys)Infragistics.Win.SpecialKeys.None);
            grid.KeyActionMappings.Add(keymap1);

            keymap1 = new GridKeyActionMapping((Keys)Keys.Up, (UltraGridAction)UltraGridAction.AboveCell, (Infragistics.Win.UltraWinGrid.UltraGridState)Infragistics.Win.UltraWinGrid.UltraGridState.None, (Infragistics.Win.UltraWinGrid.UltraGridState)Infragistics.Win.UltraWinGrid.UltraGridState.InEdit, (Infragistics.Win.SpecialKeys)Infragistics.Win.SpecialKeys.None, (Infragistics.Win.SpecialKeys)Infragistics.Win.SpecialKeys.None);
            grid.KeyActionMappings.Add(keymap1);

            keymap1 = new Infragistics.Win.UltraWinGrid.GridKeyActionMapping((Keys)Keys.Down, (UltraGridAction)UltraGridAction.NextRow, (Infragistics.Win.UltraWinGrid.UltraGridState)Infragistics.Win.UltraWinGrid.UltraGridState.None, (Infragistics.Win.UltraWinGrid.UltraGridState)Infragistics.Win.UltraWinGrid.UltraGridState.InEdit, (Infragistics.Win.SpecialKeys)Infragistics.Win.SpecialKeys.None, (Infragistics.Win.SpecialKeys)Infragistics.Win.SpecialKeys.None);
            grid.KeyActionMappings.Add(keymap1);

            keymap1 = new Infragistics.Win.UltraWinGrid.GridKeyActionMapping((Keys)Keys.Down, (UltraGridAction)UltraGridAction.BelowCell, (Infragistics.Win.UltraWinGrid.UltraGridState)Infragistics.Win.UltraWinGrid.UltraGridState.None, (Infragistics.Win.UltraWinGrid.UltraGridState)Infragistics.Win.UltraWinGrid.UltraGridState.InEdit, (Infragistics.Win.SpecialKeys)Infragistics.Win.SpecialKeys.None, (Infragistics.Win.SpecialKeys)Infragistics.Win.SpecialKeys.None);
            grid.KeyActionMappings.Add(keymap1);
        }

        /// <summary>
        /// Places a data column in a row-layout cell. It always spans two layout units across and
        /// SpanY rows down, with a 20 by 20 preferred label size.
        /// </summary>
        public static void DataColumn_Layout(UltraGridColumn ultraGridColumn, int VisiblePosition, int OriginX, int OriginY, int SpanY)
        {
            ultraGridColumn.Header.VisiblePosition = VisiblePosition;
            ultraGridColumn.RowLayoutColumnInfo.OriginX = OriginX;
            ultraGridColumn.RowLayoutColumnInfo.OriginY = OriginY;
            ultraGridColumn.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(20, 20);
            ultraGridColumn.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn.RowLayoutColumnInfo.SpanY = SpanY;
        }

        /// <summary>
        /// Places a heading column in the top layout row over childColumCount data columns. Data
        /// columns span two units each, so SpanX is doubled: for 3 children SpanX is 6 and the
        /// preferred cell width is 60 with zero height.
        /// </summary>
        public static void NoDataColumn_Layout(UltraGridColumn ultraGridColumn, int VisiblePosition, int OriginX, int childColumCount)
        {
            ultraGridColumn.Header.VisiblePosition = VisiblePosition;
            ultraGridColumn.RowLayoutColumnInfo.LabelPosition = LabelPosition.RowLayoutDefault;
            ultraGridColumn.RowLayoutColumnInfo.OriginX = OriginX;
            ultraGridColumn.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(childColumCount * 20, 0);
            ultraGridColumn.RowLayoutColumnInfo.SpanX = childColumCount * 2;
            ultraGridColumn.RowLayoutColumnInfo.SpanY = 1;
          
        }
        /// <summary>
        /// Applies field definitions to band 0. It records cols as the grid's DefaultFields and
        /// merges them with any layout saved for this form and grid. It then walks the merged list
        /// setting caption, alignment, filter, width, summary, fixing, style, format, required
        /// state and visibility. With no data bound there are no bands, so it returns at once.
        /// </summary>
        public static void ChangeColumnStyle(this FlexGUI.Controls.FlexDataGridView grid, List<FieldMetaInfo> cols)
        {
            //如果表格还没Binding数据则返回
            if (grid.DisplayLayout.Bands.Count == 0)
                return;

            // The caller's list is kept as the defaults, not the merged one built below.
            grid.DefaultFields = new List<FieldMetaInfo>[] { cols };
           //必填项验证
            UltraValidator uv = new UltraValidator();
            
            // A new validator on each call. It checks only the editors registered as required
            // further down and zooms to the offending control with this caption and text.
            uv.NotificationSettings.Action = NotificationAction.ZoomToControl;
            uv.NotificationSettings.Caption = "提示";
            uv.NotificationSettings.Text = "此处不能为空";
            uv.NotificationSettings.Image = Properties.Resources.bullet_error;
            // Summaries are rebuilt from SumType below, so old ones are cleared first to avoid
            // duplicates when this runs again.
            grid.DisplayLayout.Bands[0].Summaries.Clear();

            string name = GetGridKey(GridFormater.FindParentForm(grid),grid) + ".xml";
            // Only the file name is passed. Saved entries keep their own order, Width and
            // ColDisplayName, because the merge below does not overwrite those.
            var info=FieldMetaService.LoadFieldsInfo(name);

            if (info.Count > 0)
            {
                // i is the insert position for definitions absent from the saved layout, and it
                // advances for every definition, found or inserted. Example: saved [B, A] and
                // definitions [A, B, C]. A and B are found, so i reaches 2, and C is inserted at
                // 2, giving [B, A, C].
                int i = 0;
                foreach(var item in cols){
                    var _cfi = info.Find(m => m.ColName == item.ColName);
                    if (_cfi != null)
                    {
                        _cfi.CellType = item.CellType;
                        _cfi.ColDescription = item.ColDescription;
                        _cfi.ColType = item.ColType;
                        _cfi.Filter = item.Filter;
                        _cfi.Format = item.Format;
                        _cfi.IsFixed = item.IsFixed;
                        _cfi.IsMadantory = item.IsMadantory;
                        _cfi.ReadOnly = item.ReadOnly;
                        _cfi.SumType = item.SumType;
                        _cfi.Visible = item.Visible;
                        i++;
                    }
                    else {
                        info.Insert(i++, item);
                    }
                }
                // From here the saved order drives the layout. Saved entries without a matching
                // definition stay in the list as well.
                cols = info;
            }
            // Stops the save handler from SetGridDefaultStyle from firing while VisiblePosition is
            // changed below.
            grid.OnBinding = true;
            int visible_index = 0;
            foreach (var js in cols)
            {
                FieldMetaInfo fmi = js;
                // Definitions for columns the bound data lacks are skipped.
                if (grid.DisplayLayout.Bands[0].Columns.IndexOf(fmi.ColName) < 0)
                    continue;

                UltraGridColumn column = grid.DisplayLayout.Bands[0].Columns[fmi.ColName];

                //设置Number列的对齐方式
                if (fmi.ColType == "Decimal" || fmi.ColType == "Int32" || fmi.ColType=="Int")
                {
                    column.CellAppearance.TextHAlign = HAlign.Right; 
                }

                if (fmi.Filter)
                    column.AllowRowFiltering = DefaultableBoolean.True;

                if (fmi.Width > 0)
                {
                    column.Width = fmi.Width;
                }

                if (!string.IsNullOrEmpty(fmi.SumType))
                {
                    // SumType must be a SummaryType member name such as "Sum" or "Count", because
                    // Enum.Parse throws on any other text. The summary sits under its own column
                    // and shows the bare value.
                    SummarySettings summarySettings1 = grid.DisplayLayout.Bands[0].Summaries.Add((Infragistics.Win.UltraWinGrid.SummaryType)Enum.Parse(typeof(Infragistics.Win.UltraWinGrid.SummaryType), fmi.SumType), column, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn);
                    summarySettings1.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
                    summarySettings1.Appearance.BackColor = System.Drawing.Color.LightYellow;
                    summarySettings1.DisplayFormat = "{0}";
                    if (fmi.ColType == "Decimal" || fmi.ColType == "Int32" || fmi.ColType == "Int")
                        summarySettings1.Appearance.TextHAlign = HAlign.Right; 
                }

                if (fmi.IsFixed)
                {
                    column.Header.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                }
                else
                {
                    column.Header.FixedHeaderIndicator = FixedHeaderIndicator.None;
                }

                column.Header.Caption = fmi.ColDisplayName;
                if (!string.IsNullOrEmpty(fmi.CellType))
                {
                    // CellType must likewise be a ColumnStyle member name, or Enum.Parse throws.
                    ColumnStyle cs = (ColumnStyle)Enum.Parse(typeof(ColumnStyle), fmi.CellType);                    
                    column.Style = cs;

                }
                //列格式替换显示
                if (!string.IsNullOrEmpty(fmi.Format))
                {
                    // A "ZeroNull:" marker is stripped and the rest becomes the column's .NET
                    // format string; for "ZeroNull:N2" the column gets "N2".
                    column.Format = fmi.Format.Replace("ZeroNull:","");
                }

                //是否是必填列
                if (fmi.IsMadantory)
                {
                   
                    // Required columns get a dark red header. The validator registers Controls, so
                    // the editor is replaced by a standalone editor control chosen from the
                    // current editor's type name. Combo and date editors keep their kind, and any
                    // other editor becomes a text editor.
                    column.Header.Appearance.ForeColor = System.Drawing.Color.FromArgb(163, 21, 21);
                    //设置必填项
                    switch (column.Editor.GetType().Name)
                    { 
                        case "EditorWithCombo":
                            column.EditorComponent = new UltraComboEditor();
                            break;
                        case "DateTimeEditor":
                           column.EditorComponent = new UltraDateTimeEditor();
                            break;
                        case "EditorWithText":
                        default:
                            column.EditorComponent = new UltraTextEditor();
                            break;
                    } 
                    uv.GetValidationSettings((Control)(object)(column.EditorComponent)).IsRequired = true;
                 

                }
                //是否可视
                if (!fmi.Visible)
                {
                    // visible_index counts only visible columns, so they take positions 0, 1, 2 in
                    // list order. With [A hidden, B, C], B gets 0 and C gets 1.
                    column.Hidden = true;
                }
                else
                {
                    column.Hidden = false;
                    column.Header.VisiblePosition = visible_index++;
                }
            }
            // Column moves after this point come from the user and are saved again.
            grid.OnBinding = false;

            // Puts focus on the first cell when there are rows, so the grid opens with an active
            // cell.
            if (((UltraGridBase)grid).Rows.Count > 0)
            {
                ((UltraGridBase)grid).Rows[0].Cells[0].Activate();
            }
        }

        /// <summary>
        /// 清除全部定制的Field
        /// </summary>
        public static void ClearAllCustomeField()
        {
            // Deletes every file in the Custom folder whose path contains ".xml" after its first
            // character, which clears the saved layouts of all grids. Any exception, such as a
            // missing folder, is swallowed and the method simply returns.
            try
            {
                string FilePath = Path.Combine(FlexGUIGlobal.Instance.GridFieldsDirectory, "Custom");
                string[] fileNames= Directory.GetFiles(FilePath);

                foreach (string  name in fileNames)
                {
                    // LastIndexOf searches the whole path, so both "x.xml" and "x.xml.bak" match.
                    if (name.LastIndexOf(".xml") > 0 && File.Exists(name))
                    {
                        File.Delete(name);
                    }
                }
            }
            catch(Exception e)
            { 
                
            }

        }

        /// <summary>
        /// 清除当前窗口Grid的定制Field
        /// </summary>
        public static void ClearCustomeField(FlexGUI.Controls.FlexDataGridView grid)
        {
            try
            {
                // Uses the same key as the save handler, so only this grid's layout file is
                // removed; errors are ignored.
                string name = GetGridKey(FindParentForm(grid), grid) + ".xml";
                string CustomeFieldPath = Path.Combine(Path.Combine(FlexGUIGlobal.Instance.GridFieldsDirectory, "Custom"), name);

                //是否存在Custom Field XML文件
                if (File.Exists(CustomeFieldPath))
                {
                    File.Delete(CustomeFieldPath);
                }
            }
            catch(Exception e)
            {
               
            }

        }

       /// <summary>
       /// Multi-band version in which cols[j] describes band j. It returns when there are no bands
       /// or fewer bands than lists. It stores the lists as DefaultFields and loads the saved
       /// layout once, splitting it by band. Each listed band has all columns hidden and only the
       /// listed visible ones shown again; surplus bands are hidden.
       /// </summary>
       public static void ChangeColumnStyle(FlexGUI.Controls.FlexDataGridView grid, List<FieldMetaInfo>[] cols)
       {
            //如果表格还没Binding数据则返回
           if (grid.DisplayLayout.Bands.Count == 0 || grid.DisplayLayout.Bands.Count < cols.Length)
               return;
            //保存表格列
           for (int j = 0; j < cols.Length; j++)
           {
               // The array is created once with cols.Length slots; an existing array is reused as
               // it is.
               if (grid.DefaultFields == null)
               {
                   grid.DefaultFields = new List<FieldMetaInfo>[cols.Length];
               }

               grid.DefaultFields[j] = cols[j];
           }
           int gridcount = cols.Length; //表格有几行
           // Declared outside the band loop, so positions in band 1 continue where band 0 stopped.
           // With 3 visible columns in band 0, band 1 starts at 3.
           int visible_index = 0; //本地虚拟列位置
           string name = GetGridKey(GridFormater.FindParentForm(grid), grid) + ".xml";
           var info=FieldMetaService.LoadFieldsInfo(name); //获取列定制文件
          
           //开始定制列
           for(int i=0;i<grid.DisplayLayout.Bands.Count;i++)
           {
               // Fewer bands than lists returned above, so this branch only hides surplus bands.
               if (i > cols.Length - 1)//不够的情况下隐藏掉
               {
                   grid.DisplayLayout.Bands[i].Hidden = true;
               }
               else
               {
                   foreach (UltraGridColumn column in grid.DisplayLayout.Bands[i].Columns)
                   {
                       // Hiding everything first means columns not named in cols[i] stay hidden.
                       column.Hidden = true;
                   }
                   grid.DisplayLayout.Bands[i].Summaries.Clear();//清除一些总结行

                   // Saved entries are matched to this band by a ToolTipText equal to the band
                   // index as text, for example "1" for band 1.
                   var cur_info = info.FindAll(m=> m.ToolTipText == i.ToString());
                   
                   if (cur_info.Count > 0)
                   {
                       // Same insert rule as the single-band merge, but Visible is not copied
                       // here, so saved visibility, order, width and caption are kept.
                       int visi_ = 0;
                       foreach (var item in cols[i])
                       {
                           var _cfi = cur_info.Find(m => m.ColName == item.ColName);
                           if (_cfi != null)
                           {
                               _cfi.CellType = item.CellType;
                               _cfi.ColDescription = item.ColDescription;
                               _cfi.ColType = item.ColType;
                               _cfi.Filter = item.Filter;
                               _cfi.Format = item.Format;
                               _cfi.IsFixed = item.IsFixed;
                               _cfi.IsMadantory = item.IsMadantory;
                               _cfi.ReadOnly = item.ReadOnly;
                               _cfi.SumType = item.SumType;
                               visi_++;
                           }
                           else
                           {
                               cur_info.Insert(visi_++, item);
                           }
                       }
                       // Replaces the element in the caller's array, so after the call the
                       // caller's cols[i] holds the merged list.
                       cols[i] = cur_info;//替换定制文件列
                   }
                   // Set for each band and cleared only once at the end of the method.
                   grid.OnBinding = true;

                   //一row重新布局Column
                   foreach(var ci in cols[i]){
                       FieldMetaInfo fmi = ci;
                       
                       if (grid.DisplayLayout.Bands[i].Columns.IndexOf(fmi.ColName) < 0)
                       { }else
                       {
                           
                           UltraGridColumn column = grid.DisplayLayout.Bands[i].Columns[fmi.ColName];
                       
                           column.Header.Caption = fmi.ColDisplayName;
                           // First sets the position to the list index; visible columns overwrite
                           // it with visible_index further down.
                           column.Header.VisiblePosition = cols[i].IndexOf(fmi);
                            //设置Number列的对齐方式
                           if (fmi.ColType == "Decimal" || fmi.ColType == "Int32" || fmi.ColType == "Int")
                               column.CellAppearance.TextHAlign = HAlign.Right;
                           
                           if (fmi.Filter)
                               column.AllowRowFiltering = DefaultableBoolean.True;                        
                           if (fmi.Width > 0)
                           {
                               column.Width = fmi.Width;
                           }


                           if (!string.IsNullOrEmpty(fmi.SumType))
                           {
                               SummarySettings summarySettings1 = grid.DisplayLayout.Bands[i].Summaries.Add((Infragistics.Win.UltraWinGrid.SummaryType)Enum.Parse(typeof(Infragistics.Win.UltraWinGrid.SummaryType), fmi.SumType), column, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn);
                               summarySettings1.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
                               summarySettings1.Appearance.BackColor = System.Drawing.Color.LightYellow;
                               summarySettings1.DisplayFormat = "{0}";
                               if (fmi.ColType == "Decimal" || fmi.ColType == "Int32" || fmi.ColType == "Int")
                                   summarySettings1.Appearance.TextHAlign =  HAlign.Right;
                           }
                           //是否是必填列
                           if (fmi.IsMadantory)
                           {
                               column.Header.Appearance.ForeColor = System.Drawing.Color.FromArgb(163, 21, 21);
                           }

                           column.Header.Caption = fmi.ColDisplayName;


                           //是否是固定列
                           if (fmi.IsFixed)
                           {
                               column.Header.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                           }
                           else
                           {
                               column.Header.FixedHeaderIndicator = FixedHeaderIndicator.None;
                           }


                           //列格式替换显示
                           if (!string.IsNullOrEmpty(fmi.Format))
                           {
                               column.Format = fmi.Format.Replace("ZeroNull:", "");
                           }

                           //设置列样式
                           if (!string.IsNullOrEmpty(fmi.CellType))
                           {
                               ColumnStyle cs = (ColumnStyle)Enum.Parse(typeof(ColumnStyle), fmi.CellType);
                               column.Style = cs;
                           }


                           //是否可视
                           if (!fmi.Visible)
                           {
                               column.Hidden = true;
                           }
                           else
                           {
                               column.Hidden = false;
                               column.Header.VisiblePosition = visible_index++;
                           }
                       }
                   }
               }
           }

           // OnBinding is cleared only after the first cell is activated, so everything up to here
           // runs with saving suppressed.
           if (grid.Rows.Count > 0)
           {
               grid.Rows[0].Cells[0].Activate();
           }

           grid.OnBinding = false;
       }
        /// <summary>
        /// 显示筛选条件UI
        /// </summary>
        /// <param name="grid"></param>
        public static void SetFilterUI(this UltraGrid grid)
        {
            // Shows a filter row on every band. Filters are applied as each filter cell's value
            // changes, with the operator next to the operand, "Contains" as the default operator
            // and clear buttons on the row and on each cell.
            grid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            grid.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
            grid.DisplayLayout.Override.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            grid.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            grid.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
            grid.DisplayLayout.Override.FilterRowAppearance.BackColor = System.Drawing.Color.LightYellow;
        }

        /// <summary>
        /// 设置列的筛选操作方式
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="operation"></param>
        public static void SetColDefaultOperation(UltraGrid grid,FilterOperatorDefaultValue operation)
        {
            // Works on band 0 only; the operator set on each column takes the place of the
            // layout-wide default.
            if (grid.DisplayLayout.Bands[0] == null) return;
            foreach (UltraGridColumn col in grid.DisplayLayout.Bands[0].Columns)
            {
                col.FilterOperatorDefaultValue = operation;
            }
        }

        public static void SetFilterUIforBand(UltraGridBand gridBand)
        {
            // Same filter-row settings as SetFilterUI, scoped to a single band.
            gridBand.Override.FilterUIType = FilterUIType.FilterRow;
            gridBand.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
            gridBand.Override.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            gridBand.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            gridBand.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
            gridBand.Override.FilterRowAppearance.BackColor = System.Drawing.Color.LightYellow;
        }


        /// <summary>
        /// 列宽自动适应结果
        /// </summary>
        /// <param name="grid"></param>
        public static void AutoSizeAllCol(UltraGrid  grid)
        {
            // Only band 0 is handled, and each column is sized to fit the rows currently visible
            // rather than all rows.
            if (grid.DisplayLayout.Bands.Count == 0) return;
            if (grid.DisplayLayout.Bands[0].Columns == null) return;

            foreach (UltraGridColumn col in grid.DisplayLayout.Bands[0].Columns)
            {
                col.PerformAutoResize(PerformAutoSizeType.VisibleRows);
            }
        }

        /// <summary>
        /// 隐藏子表的头部
        /// </summary>
        /// <param name="grid"></param>
        public static void HideChildGridHead(UltraGrid grid)
        {
            // Band 0 keeps its column headers; the headers of each child band are hidden.
            for (int i = 0; i < grid.DisplayLayout.Bands.Count; i++)
            {
                if (i != 0) { 
                    grid.DisplayLayout.Bands[i].ColHeadersVisible = false;
                }
            }
        }
      }
}

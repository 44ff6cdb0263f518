// Stand-in for the Infragistics NetAdvantage controls: the data grid (Infragistics.Win.UltraWinGrid).
// UltraGrid hosts a DataGridView docked Fill; bands and columns come from the bound list's item
// properties, rows and cells wrap the DataGridView's rows and read/write through the properties.
// An expanded row shows its child band's rows in a grid of their own under its cells; the filter
// row is a row of boxes above the column headers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinGrid
{
    public enum ColumnStyle { Default, Edit, EditButton, CheckBox, TriStateCheckBox, DropDown, DropDownList, DropDownValidate, Button, DropDownCalendar, Date, DateWithoutDropDown, DateWithSpin, DateTime, DateTimeWithoutDropDown, DateTimeWithSpin, Color, Currency, CurrencyNonNegative, CurrencyPositive, Double, DoubleNonNegative, DoublePositive, DoubleWithSpin, Email, Font, Image, ImageWithShadow, Integer, IntegerNonNegative, IntegerPositive, IntegerWithSpin, Time, TimeWithSpin, TimeZone, URL, FormattedText }
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum AllowAddNew { Default, No, Yes, TemplateOnBottom, TemplateOnTop, TemplateOnTopWithTabRepeat, FixedAddRowOnTop, FixedAddRowOnBottom, FixedAddRowEx }
    public enum RowSelectorHeaderStyle { Default, None, SeparateElement, ExtendFirstColumn, ColumnChooserButton, ColumnChooserButtonFixedSize }
    public enum RowSelectorNumberStyle { Default, None, RowIndex, VisibleIndex, ListIndex }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand, XPThemed, WindowsVista }
    public enum RowConnectorStyle { Default, None, Dotted, Dashed, Solid, Inset, Raised }
    public enum EmptyRowStyle { AlignWithDataRows, PrefixWithEmptyCell, HideRowSelector, ExtendFirstCell, ExtendRowSelector }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum AllowMultiCellOperation { None = 0, Copy = 1, CopyWithHeaders = 2, Cut = 4, Delete = 8, Paste = 16, Undo = 32, Redo = 64, Reserved = 128, All = 255, Default = 256 }
    public enum SupportDataErrorInfo { Default, None, RowsOnly, CellsOnly, CellsAndRows }
    public enum LabelPosition { Default, None, Top, Bottom, Left, Right, LabelOnly, RowLayoutDefault }
    public enum FixedHeaderIndicator { Default, Button, None, InSwapDropDown }
    public enum SummaryType { Average, Count, Formula, Maximum, Minimum, Sum, Custom }
    public enum SummaryPosition { Left, Right, Center, UseSummaryPositionColumn }
    [Flags] public enum SummaryDisplayAreas { None = 0, Top = 1, TopFixed = 2, Bottom = 4, BottomFixed = 8, InGroupByRows = 16, GroupByRowsFooter = 32, HideDataRowFooters = 64, RootRowsFootersOnly = 128, Default = 256 }
    public enum FilterUIType { Default, HeaderIcons, FilterRow }
    public enum FilterEvaluationTrigger { Default, OnCellValueChange, OnLeaveCell, OnLeaveRow, OnEnterKey, OnEnterKeyOrLeaveCell, OnEnterKeyOrLeaveRow }
    public enum FilterOperatorLocation { Default, WithOperand, AboveOperand, Hidden }
    public enum FilterOperatorDefaultValue { Default, Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, NotLike, Match, DoesNotMatch, StartsWith, DoesNotStartWith, EndsWith, DoesNotEndWith, Contains, DoesNotContain }
    public enum FilterClearButtonLocation { Default, Hidden, Row, Cell, RowAndCell }
    public enum PerformAutoSizeType { None, VisibleRows, AllRowsInBand }
    public enum PosChanged { Moved, Swapped, Sized, HiddenStateChanged }
    public enum UltraGridAction { FirstRowInGrid, LastRowInGrid, NextRow, PrevRow, AboveCell, BelowCell, NextCell, PrevCell, FirstCellInRow, LastCellInRow, EnterEditMode, ExitEditMode, CommitRow, DeleteRows, ToggleCheckbox, ActivateCell, Copy, Cut, Paste, DataAreaCopy, Undo, Redo }
    public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }
    public enum CellClickAction { Default, Edit, EditAndSelectText, RowSelect, CellSelect }
    public enum HeaderPlacement { Default, RepeatOnBreak, OncePerRowIsland, OncePerGroupedRowIsland, FixedOnTop, OnTopOnly }
    [Flags] public enum UltraGridState { None = 0, Cell = 1, Row = 2, InEdit = 4, CellFirst = 8, CellLast = 16, RowFirst = 32, RowLast = 64, HasEdit = 128, IsCheckbox = 256, IsDroppedDown = 512, AddRow = 1024 }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; }
        public UltraGridRow Row { get; }
        public bool ReInitialize { get; }
    }
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }
    public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);
    public class CellDataErrorEventArgs : EventArgs
    {
        public bool RestoreOriginalValue { get; set; }
        public bool RaiseErrorEvent { get; set; } = true;
        public bool StayInEditMode { get; set; } = true;
    }
    public delegate void AfterColPosChangedEventHandler(object sender, AfterColPosChangedEventArgs e);
    public class AfterColPosChangedEventArgs : EventArgs
    {
        public AfterColPosChangedEventArgs(PosChanged posChanged, ColumnHeader[] headers) { PosChanged = posChanged; ColumnHeaders = headers; }
        public PosChanged PosChanged { get; }
        public ColumnHeader[] ColumnHeaders { get; }
    }
    public delegate void BeforeColumnChooserDisplayedEventHandler(object sender, BeforeColumnChooserDisplayedEventArgs e);
    public class BeforeColumnChooserDisplayedEventArgs : CancelEventArgs { }
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);
    public class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) { Cell = cell; NewValue = newValue; }
        public UltraGridCell Cell { get; }
        public object NewValue { get; }
    }
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public class DoubleClickCellEventArgs : EventArgs
    {
        public DoubleClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg) { Rows = rows; DisplayPromptMsg = displayPromptMsg; }
        public UltraGridRow[] Rows { get; }
        public bool DisplayPromptMsg { get; set; }
    }

    public class GridKeyActionMapping
    {
        public GridKeyActionMapping(Keys keyCode, UltraGridAction actionCode, UltraGridState stateDisallowed, UltraGridState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
        {
            KeyCode = keyCode; ActionCode = actionCode; StateDisallowed = stateDisallowed; StateRequired = stateRequired;
            SpecialKeysDisallowed = specialKeysDisallowed; SpecialKeysRequired = specialKeysRequired;
        }
        public Keys KeyCode { get; set; }
        public UltraGridAction ActionCode { get; set; }
        public UltraGridState StateDisallowed { get; set; }
        public UltraGridState StateRequired { get; set; }
        public SpecialKeys SpecialKeysDisallowed { get; set; }
        public SpecialKeys SpecialKeysRequired { get; set; }
    }
    public class GridKeyActionMappings : List<GridKeyActionMapping> { }

    // Settings shared by the layout and each band. Those that change behaviour tell the grid.
    public class UltraGridOverride
    {
        readonly Action changed;
        DefaultableBoolean allowUpdate, allowDelete, rowSelectors;
        AllowAddNew allowAddNew;
        HeaderClickAction headerClickAction;
        RowSelectorHeaderStyle rowSelectorHeaderStyle;
        SelectType selectTypeRow;
        CellClickAction cellClickAction;
        int rowSelectorWidth;
        internal UltraGridOverride(Action changed) { this.changed = changed; }
        public DefaultableBoolean AllowUpdate { get { return allowUpdate; } set { allowUpdate = value; changed?.Invoke(); } }
        public DefaultableBoolean AllowDelete { get { return allowDelete; } set { allowDelete = value; changed?.Invoke(); } }
        public AllowAddNew AllowAddNew { get { return allowAddNew; } set { allowAddNew = value; changed?.Invoke(); } }
        public DefaultableBoolean RowSelectors { get { return rowSelectors; } set { rowSelectors = value; changed?.Invoke(); } }
        public int RowSelectorWidth { get { return rowSelectorWidth; } set { rowSelectorWidth = value; changed?.Invoke(); } }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get { return rowSelectorHeaderStyle; } set { rowSelectorHeaderStyle = value; changed?.Invoke(); } }
        public HeaderClickAction HeaderClickAction { get { return headerClickAction; } set { headerClickAction = value; changed?.Invoke(); } }
        // RowSelect: a click selects the whole row and doesn't edit; Single/None: one row / no rows selectable.
        public SelectType SelectTypeRow { get { return selectTypeRow; } set { selectTypeRow = value; changed?.Invoke(); } }
        public CellClickAction CellClickAction { get { return cellClickAction; } set { cellClickAction = value; changed?.Invoke(); } }
        /// <summary>
        /// From HeaderPlacement to SupportDataErrorInfo, these only keep their value. Infragistics
        /// applies them to header placement, cell borders and padding, row numbers, multi-cell copy
        /// and paste, the add-row prompt and the display of data errors.
        /// </summary>
        public HeaderPlacement HeaderPlacement { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public int CellPadding { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
        public string TemplateAddRowPrompt { get; set; }
        public SupportDataErrorInfo SupportDataErrorInfo { get; set; }
        FilterUIType filterUIType;
        public FilterUIType FilterUIType { get { return filterUIType; } set { filterUIType = value; changed?.Invoke(); } }
        /// <summary>
        /// The trigger, operator location and clear-button settings only keep their value: the
        /// filter row applies a box's text at each keystroke and has no operator choice or clear
        /// button.
        /// </summary>
        public FilterEvaluationTrigger FilterEvaluationTrigger { get; set; }
        public FilterOperatorLocation FilterOperatorLocation { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public FilterClearButtonLocation FilterClearButtonLocation { get; set; }
        /// <summary>
        /// Of the appearances here, only FilterRowAppearance's back colour is applied, to the
        /// filter boxes. The others only keep their value, so Infragistics' header, row,
        /// alternate-row and selected-row colours don't show.
        /// </summary>
        public Appearance CardAreaAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance RowAppearance { get; set; } = new Appearance();
        public Appearance RowAlternateAppearance { get; set; } = new Appearance();
        public Appearance SelectedRowAppearance { get; set; } = new Appearance();
        public Appearance RowSelectorAppearance { get; set; } = new Appearance();
        public Appearance SummaryFooterAppearance { get; set; } = new Appearance();
        public Appearance DataErrorCellAppearance { get; set; } = new Appearance();
        public Appearance DataErrorRowAppearance { get; set; } = new Appearance();
        public Appearance DataErrorRowSelectorAppearance { get; set; } = new Appearance();
        public Appearance FilterRowAppearance { get; set; } = new Appearance();
    }

    public class EmptyRowSettings
    {
        public bool ShowEmptyRows { get; set; }
        public EmptyRowStyle Style { get; set; }
    }

    public class UltraGridLayout
    {
        internal UltraGridLayout(UltraGridBase grid)
        {
            Grid = grid;
            Override = new UltraGridOverride(grid.ApplySettings);
            Bands = new BandsCollection();
        }
        public UltraGridBase Grid { get; }
        public BandsCollection Bands { get; }
        public UltraGridOverride Override { get; }
        /// <summary>
        /// Appearance through AutoFitStyle only keep their value: there is no caption, row
        /// connector, empty row, fixed header or auto-fitting of columns.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
        public DefaultableBoolean CaptionVisible { get; set; }
        public RowConnectorStyle RowConnectorStyle { get; set; }
        public EmptyRowSettings EmptyRowSettings { get; } = new EmptyRowSettings();
        public ScrollBarLook ScrollBarLook { get; set; } = new ScrollBarLook();
        public bool UseFixedHeaders { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public bool ForceSerialization { get; set; }
        // The grid's whole surface; ElementFromPoint finds the row, cell or header under a point.
        public UIElement UIElement { get { return Grid.CreateUIElement(); } }
    }

    public class BandsCollection : KeyedItems<UltraGridBand>
    {
        internal BandsCollection() : base(b => b.Key) { }
    }

    public class UltraGridBand
    {
        bool colHeadersVisible = true;
        internal PropertyDescriptor[] Accessors;
        internal string ListName;
        internal UltraGridBand(UltraGridLayout layout, string key, int index, UltraGridBand parent, PropertyDescriptor[] accessors)
        {
            Layout = layout; Key = key; Index = index; ParentBand = parent; Accessors = accessors;
            Columns = new ColumnsCollection();
            Override = new UltraGridOverride(layout.Grid.ApplySettings);
        }
        public UltraGridLayout Layout { get; }
        public string Key { get; }
        public int Index { get; internal set; }
        public UltraGridBand ParentBand { get; }
        public ColumnsCollection Columns { get; }
        /// <summary>
        /// Summaries are kept, but none is computed or shown; Infragistics adds summary footers for
        /// them.
        /// </summary>
        public SummarySettingsCollection Summaries { get; } = new SummarySettingsCollection();
        public UltraGridOverride Override { get; }
        /// <summary>
        /// Hidden matters only for a child band, which then isn't shown under an expanded row;
        /// hiding band 0 leaves its rows shown.
        /// </summary>
        public bool Hidden { get; set; }
        /// <summary>
        /// HeaderVisible only keeps its value: no band header is drawn.
        /// </summary>
        public bool HeaderVisible { get; set; }
        public bool ColHeadersVisible { get { return colHeadersVisible; } set { colHeadersVisible = value; Layout.Grid.ApplySettings(); } }
        // Adds a new item to the bound list and makes its row the active one.
        public UltraGridRow AddNew() { var grid = Layout.Grid as UltraGrid; return grid == null ? null : grid.AddNewRow(); }
    }

    public class ColumnsCollection : KeyedItems<UltraGridColumn>
    {
        internal ColumnsCollection() : base(c => c.Key) { }
    }

    public class SummarySettings
    {
        public string Key { get; set; }
        public SummaryType SummaryType { get; set; }
        public UltraGridColumn SourceColumn { get; set; }
        public SummaryPosition SummaryPosition { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public string DisplayFormat { get; set; }
    }

    public class SummarySettingsCollection : KeyedItems<SummarySettings>
    {
        internal SummarySettingsCollection() : base(s => s.Key) { }
        public SummarySettings Add(SummaryType type, UltraGridColumn column, SummaryPosition position)
        {
            return Add(new SummarySettings { SummaryType = type, SourceColumn = column, SummaryPosition = position, Key = column == null ? null : column.Key + "_" + type });
        }
    }

    public class RowLayoutColumnInfo
    {
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public LabelPosition LabelPosition { get; set; }
        public Size PreferredLabelSize { get; set; }
        public Size PreferredCellSize { get; set; }
    }

    public class ColumnHeader
    {
        string caption;
        int visiblePosition;
        internal ColumnHeader(UltraGridColumn column, string caption) { Column = column; this.caption = caption; }
        public UltraGridColumn Column { get; }
        public string Caption
        {
            get { return caption; }
            set { caption = value; var vc = Column.ViewColumn; if (vc != null) vc.HeaderText = value; }
        }
        // The view keeps its columns in display order, so the position is the view column's index.
        public int VisiblePosition
        {
            get { var vc = Column.ViewColumn; return vc != null && vc.DataGridView != null ? vc.Index : visiblePosition; }
            set
            {
                visiblePosition = value;
                var vc = Column.ViewColumn;
                var grid = vc == null ? null : vc.DataGridView;
                if (grid == null) return;
                int to = Math.Max(0, Math.Min(value, grid.Columns.Count - 1));
                if (vc.Index == to) return;
                Column.Quietly(() =>
                {
                    grid.Columns.Remove(vc);
                    grid.Columns.Insert(to, vc);
                    UltraGrid.SyncDisplayIndex(grid);
                });
            }
        }
        /// <summary>
        /// FixedHeaderIndicator and the header's Appearance only keep their value; columns can't be
        /// fixed here.
        /// </summary>
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    public class UltraGridColumn
    {
        ColumnStyle style;
        Activation cellActivation;
        string format;
        int width = 100;
        bool hidden;
        internal DataGridViewColumn ViewColumn;
        internal PropertyDescriptor Descriptor;

        internal UltraGridColumn(UltraGridBand band, PropertyDescriptor descriptor, int index)
        {
            Band = band; Descriptor = descriptor; Index = index;
            Key = descriptor.Name;
            Header = new ColumnHeader(this, string.IsNullOrEmpty(descriptor.DisplayName) ? descriptor.Name : descriptor.DisplayName);
        }
        public UltraGridBand Band { get; }
        public string Key { get; }
        // A column reads as its key.
        public override string ToString() { return Key; }
        public int Index { get; internal set; }
        public ColumnHeader Header { get; }
        public Type DataType { get { return Descriptor.PropertyType; } }
        /// <summary>
        /// RowLayoutColumnInfo only keeps its values: each row stays one cell per column, with no
        /// row layout.
        /// </summary>
        public RowLayoutColumnInfo RowLayoutColumnInfo { get; } = new RowLayoutColumnInfo();
        public Appearance CellAppearance { get; set; } = new Appearance();
        /// <summary>
        /// AllowRowFiltering isn't consulted: the filter row gives each shown column a box, even
        /// where Infragistics leaves the filter cell out for False.
        /// </summary>
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        /// <summary>
        /// MinValue and MaxValue only keep their value; an entry outside them isn't refused, as it
        /// is by Infragistics' editors.
        /// </summary>
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public IProvidesEmbeddableEditor EditorComponent { get; set; }

        UltraGrid Grid { get { return Band.Layout.Grid as UltraGrid; } }
        internal void Quietly(Action a) { var g = Grid; if (g != null) g.Quietly(a); else a(); }

        public int Width
        {
            get { return ViewColumn != null ? ViewColumn.Width : width; }
            set { width = value; if (ViewColumn != null) Quietly(() => ViewColumn.Width = Math.Max(ViewColumn.MinimumWidth, value)); }
        }
        public bool Hidden
        {
            get { return ViewColumn != null ? !ViewColumn.Visible : hidden; }
            set { hidden = value; if (ViewColumn != null) Quietly(() => ViewColumn.Visible = !value); }
        }
        public string Format
        {
            get { return format; }
            set { format = value; if (ViewColumn != null) ViewColumn.DefaultCellStyle.Format = value; }
        }
        public Activation CellActivation
        {
            get { return cellActivation; }
            set { cellActivation = value; if (ViewColumn != null) ViewColumn.ReadOnly = value != Activation.AllowEdit || Descriptor.IsReadOnly; }
        }
        public ColumnStyle Style
        {
            get { return style; }
            set { style = value; Grid?.ReplaceViewColumn(this); }
        }
        public EmbeddableEditorBase Editor
        {
            get
            {
                if (EditorComponent != null) return EditorComponent.Editor;
                var t = Nullable.GetUnderlyingType(DataType) ?? DataType;
                switch (style)
                {
                    case ColumnStyle.DropDown: case ColumnStyle.DropDownList: case ColumnStyle.DropDownValidate: return new EditorWithCombo();
                    case ColumnStyle.CheckBox: case ColumnStyle.TriStateCheckBox: return new CheckEditor();
                    case ColumnStyle.Date: case ColumnStyle.DateTime: case ColumnStyle.DropDownCalendar: case ColumnStyle.DateWithoutDropDown:
                    case ColumnStyle.DateWithSpin: case ColumnStyle.DateTimeWithoutDropDown: case ColumnStyle.DateTimeWithSpin: return new DateTimeEditor();
                    case ColumnStyle.Default:
                        if (t == typeof(DateTime)) return new DateTimeEditor();
                        if (t == typeof(bool)) return new CheckEditor();
                        break;
                }
                return new EditorWithText();
            }
        }

        public void PerformAutoResize() { PerformAutoResize(PerformAutoSizeType.VisibleRows); }
        public void PerformAutoResize(PerformAutoSizeType type)
        {
            var vc = ViewColumn;
            if (vc == null || vc.DataGridView == null || type == PerformAutoSizeType.None) return;
            Quietly(() => vc.DataGridView.AutoResizeColumn(vc.Index, type == PerformAutoSizeType.AllRowsInBand ? DataGridViewAutoSizeColumnMode.AllCells : DataGridViewAutoSizeColumnMode.DisplayedCells));
            width = vc.Width;
        }

        internal DataGridViewColumn CreateViewColumn()
        {
            var t = Nullable.GetUnderlyingType(DataType) ?? DataType;
            DataGridViewColumn vc;
            // Only Button, the check box styles and Image get their own kind of cell. Each other
            // style, the date, drop-down, currency and integer ones included, edits as plain text
            // where Infragistics shows a calendar, list or masked editor (a cell's own ValueList
            // aside).
            if (style == ColumnStyle.Button) vc = new DataGridViewButtonColumn();
            else if (style == ColumnStyle.CheckBox || style == ColumnStyle.TriStateCheckBox || (style == ColumnStyle.Default && t == typeof(bool)))
                vc = new DataGridViewCheckBoxColumn { ThreeState = style == ColumnStyle.TriStateCheckBox, CellTemplate = t != typeof(bool) && (t.IsPrimitive || t == typeof(decimal)) ? new NumberCheckBoxCell() : new CheckBoxCell() };
            else if (style == ColumnStyle.Image || (style == ColumnStyle.Default && typeof(Image).IsAssignableFrom(t))) vc = new DataGridViewImageColumn();
            else vc = new DataGridViewTextBoxColumn();
            vc.Name = Key;
            vc.DataPropertyName = Key;
            vc.HeaderText = Header.Caption;
            vc.Width = Math.Max(vc.MinimumWidth, width);
            vc.Visible = !hidden;
            vc.DefaultCellStyle.Format = format;
            vc.ReadOnly = cellActivation != Activation.AllowEdit || Descriptor.IsReadOnly;
            return vc;
        }

        internal string FormatValue(object value)
        {
            if (value == null || value is DBNull) return "";
            var f = value as IFormattable;
            return f != null && !string.IsNullOrEmpty(format) ? UltraGrid.Format(f, format) : value.ToString();
        }
    }

    // A check box cell whose box (what a click toggles) is in the top part of an expanded row, as it is drawn there.
    class CheckBoxCell : DataGridViewCheckBoxCell
    {
        protected override Rectangle GetContentBounds(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex)
        {
            var r = base.GetContentBounds(graphics, cellStyle, rowIndex);
            if (DataGridView != null && Size.Height > DataGridView.RowTemplate.Height) r.Y = (DataGridView.RowTemplate.Height - r.Height) / 2;
            return r;
        }
    }

    // A check box over a 0/1 number (CheckEditor shows it checked or not): Mono's cell draws and
    // toggles bool values only, so this one shows the number as a bool and stores a bool as 1 or 0.
    class NumberCheckBoxCell : CheckBoxCell
    {
        protected override object GetValue(int rowIndex)
        {
            var v = base.GetValue(rowIndex);
            return v == null || v is DBNull || v is bool ? v : (object)(Convert.ToDecimal(v) != 0);
        }

        protected override bool SetValue(int rowIndex, object value)
        {
            var old = base.GetValue(rowIndex);
            if (value is bool) value = Convert.ChangeType((bool)value ? 1 : 0, old == null || old is DBNull ? typeof(int) : old.GetType());
            return base.SetValue(rowIndex, value);
        }
    }

    // A drop-down cell over a ValueList: it lists the items' texts, shows a value as its item's text and stores
    // the chosen item's value (Mono's combo cell ignores ValueMember and DisplayMember).
    class ValueListCell : DataGridViewComboBoxCell
    {
        List<KeyValuePair<object, string>> entries = new List<KeyValuePair<object, string>>();
        public ValueListCell() { }
        internal ValueListCell(List<KeyValuePair<object, string>> entries) { this.entries = entries; foreach (var e in entries) Items.Add(e.Value); }
        public override object Clone() { var c = (ValueListCell)base.Clone(); c.entries = entries; return c; }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            foreach (var e in entries) if (Equals(e.Key, value)) return e.Value;
            return value == null || value is DBNull ? "" : value.ToString();
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            foreach (var e in entries) if (Equals(e.Value, formattedValue)) return e.Key;
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        readonly Func<int> count;
        readonly Func<int, UltraGridRow> at;
        internal RowsCollection(Func<int> count, Func<int, UltraGridRow> at) { this.count = count; this.at = at; }
        public int Count { get { return count(); } }
        public UltraGridRow this[int index]
        {
            get { if (index < 0 || index >= count()) throw new ArgumentOutOfRangeException("index"); return at(index); }
        }
        // The grid doesn't group rows: its rows that the filter row leaves.
        public UltraGridRow[] GetFilteredInNonGroupByRows() { return new List<UltraGridRow>(this).FindAll(r => !r.IsFilteredOut).ToArray(); }
        public int VisibleRowCount { get { int n = 0; foreach (var r in this) if (!r.Hidden && !r.IsFilteredOut) n++; return n; } }
        // Position of the row (the same row or one over the same item) in this collection, or -1.
        public int IndexOf(UltraGridRow row)
        {
            if (row == null) return -1;
            int n = count();
            for (int i = 0; i < n; i++)
            {
                var r = at(i);
                if (r == row || (r.ViewRow != null && r.ViewRow == row.ViewRow) || (r.ViewRow == null && row.ViewRow == null && r.ListObject != null && Equals(r.ListObject, row.ListObject))) return i;
            }
            return -1;
        }
        public IEnumerator<UltraGridRow> GetEnumerator() { int n = count(); for (int i = 0; i < n; i++) yield return at(i); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // The rows selected in a grid (in display order); a snapshot is taken for each read.
    public class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        readonly Func<List<UltraGridRow>> rows;
        internal SelectedRowsCollection(Func<List<UltraGridRow>> rows) { this.rows = rows; }
        public int Count { get { return rows().Count; } }
        public UltraGridRow this[int index] { get { return rows()[index]; } }
        public bool Contains(UltraGridRow row)
        {
            if (row == null) return false;
            foreach (var r in rows()) if (r == row || (r.ViewRow != null && r.ViewRow == row.ViewRow)) return true;
            return false;
        }
        public void Add(UltraGridRow row) { if (row != null) row.Selected = true; }
        public void Remove(UltraGridRow row) { if (row != null) row.Selected = false; }
        public void Clear() { foreach (var r in rows()) r.Selected = false; }
        public IEnumerator<UltraGridRow> GetEnumerator() { return rows().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraGridChildBand
    {
        internal UltraGridChildBand(UltraGridRow parent, UltraGridBand band)
        {
            ParentRow = parent; Band = band;
            Rows = new RowsCollection(() => List().Count, i => new UltraGridRow(parent.Grid, band, null, List()[i], i));
        }
        public UltraGridRow ParentRow { get; }
        public UltraGridBand Band { get; }
        public RowsCollection Rows { get; }
        // The child list: the band's last list property read on the parent row's item.
        internal IList List()
        {
            var o = ParentRow.ListObject;
            var pd = Band.Accessors.Length == 0 ? null : Band.Accessors[Band.Accessors.Length - 1];
            var v = o == null || pd == null ? null : pd.GetValue(o);
            var src = v as IListSource;
            return (src != null ? src.GetList() : v as IList) ?? new object[0];
        }
    }

    public class ChildBandsCollection : IEnumerable<UltraGridChildBand>
    {
        readonly List<UltraGridChildBand> bands = new List<UltraGridChildBand>();
        internal ChildBandsCollection(UltraGridRow row)
        {
            foreach (var b in row.Band.Layout.Bands)
                if (b.ParentBand == row.Band) bands.Add(new UltraGridChildBand(row, b));
        }
        public int Count { get { return bands.Count; } }
        public UltraGridChildBand this[int index] { get { return bands[index]; } }
        public UltraGridChildBand this[string key]
        {
            get
            {
                foreach (var b in bands) if (string.Equals(b.Band.Key, key, StringComparison.OrdinalIgnoreCase)) return b;
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }
        public IEnumerator<UltraGridChildBand> GetEnumerator() { return bands.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Selected
    {
        /// <summary>
        /// Only selected rows are tracked; Infragistics' Selected also lists selected cells and
        /// columns.
        /// </summary>
        internal Selected(Func<List<UltraGridRow>> rows) { Rows = new SelectedRowsCollection(rows); }
        public SelectedRowsCollection Rows { get; }
    }

    public class UltraGridRow
    {
        readonly object listObject;
        readonly int listIndex;
        bool hidden, selected;
        CellsCollection cells;
        ChildBandsCollection childBands;
        internal readonly DataGridViewRow ViewRow;
        internal UltraGridRow(UltraGridBase grid, UltraGridBand band, DataGridViewRow viewRow, object listObject, int listIndex)
        {
            Grid = grid; Band = band; ViewRow = viewRow; this.listObject = listObject; this.listIndex = listIndex;
        }
        internal UltraGridBase Grid { get; }
        // False once the view has dropped this row (after a rebind).
        internal bool InView { get { return ViewRow != null && ViewRow.DataGridView != null && ViewRow.Index >= 0; } }
        public UltraGridBand Band { get; }
        public int Index { get { return ViewRow != null ? ViewRow.Index : listIndex; } }
        public object ListObject { get { return InView ? ViewRow.DataBoundItem : listObject; } }
        public CellsCollection Cells { get { return cells ?? (cells = new CellsCollection(this)); } }
        public bool Hidden
        {
            get { return ViewRow != null ? !ViewRow.Visible && !IsFilteredOut : hidden; }
            set { hidden = value; if (InView) ((UltraGrid)Grid).SetRowHidden(ViewRow, value); }
        }
        public bool Selected
        {
            get { return ViewRow != null ? ViewRow.Selected : selected; }
            set { selected = value; if (InView) ViewRow.Selected = value; }
        }
        public void Activate() { (Grid as UltraGrid)?.Activate(this, null); }
        public bool IsAddRow { get { return ViewRow != null && ViewRow.IsNewRow; } }
        public bool IsDataRow { get { return !IsAddRow; } }
        // True for the grid's active row; setting it true activates the row.
        public bool Activated
        {
            get { var g = Grid as UltraGrid; return g != null && ViewRow != null && g.ActiveRow != null && g.ActiveRow.ViewRow == ViewRow; }
            set { if (value) Activate(); }
        }
        // True for a row of the grid's view that the filter row hides.
        public bool IsFilteredOut { get { var g = Grid as UltraGrid; return g != null && InView && g.IsFilteredOut(ViewRow); } }
        public object GetCellValue(string columnKey) { return Cells[columnKey].Value; }
        public object GetCellValue(UltraGridColumn column) { return Cells[column].Value; }
        // Colours shown on the row's cells; kept with the row's item, so they survive the view re-creating rows.
        public Appearance Appearance
        {
            get { return Grid.StateOf(this).Appearance; }
            set { Grid.SetRowAppearance(this, value); }
        }
        // The rows of each child band under this row; a row of the grid's band 0 shows them while expanded.
        public ChildBandsCollection ChildBands { get { return childBands ?? (childBands = new ChildBandsCollection(this)); } }
        public void ExpandAll() { Expanded = true; }
        public bool Expanded
        {
            get { return Grid.StateOf(this).Expanded; }
            set { Grid.StateOf(this).Expanded = value; (Grid as UltraGrid)?.ShowChildRows(); }
        }
        /// <summary>
        /// This is null here for every row, a child band's rows included; in Infragistics a child
        /// row returns the row it is under.
        /// </summary>
        public UltraGridRow ParentRow { get { return null; } }
        // Commits the row's pending edits to its item.
        public bool Update() { return Grid.UpdateRow(this); }
        // Removes the row's item from the bound list (after the grid's BeforeRowsDeleted and, when
        // displayPrompt, the user's confirmation); true if it was removed.
        public bool Delete() { return Delete(true); }
        public bool Delete(bool displayPrompt) { return Grid.DeleteRows(new List<UltraGridRow> { this }, displayPrompt); }
    }

    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        readonly UltraGridRow row;
        readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public int Count { get { return row.Band.Columns.Count; } }
        public UltraGridCell this[int index] { get { return this[row.Band.Columns[index]]; } }
        public UltraGridCell this[string key] { get { return this[row.Band.Columns[key]]; } }
        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                UltraGridCell c;
                if (!cells.TryGetValue(column, out c)) cells[column] = c = new UltraGridCell(row, column);
                return c;
            }
        }
        public IEnumerator<UltraGridCell> GetEnumerator() { foreach (var c in row.Band.Columns) yield return this[c]; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraGridCell
    {
        internal object Original;
        internal bool HasOriginal;
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        internal DataGridViewCell ViewCell
        {
            get
            {
                var vr = Row.ViewRow; var vc = Column.ViewColumn;
                // (A child band's row is a row of its own grid, which has a column of the key.)
                if (vr != null && vc == null && vr.DataGridView != null && vr.Index >= 0 && vr.DataGridView.Columns.Contains(Column.Key)) return vr.Cells[Column.Key];
                return vr != null && vc != null && vc.DataGridView == vr.DataGridView && vr.Index >= 0 ? vr.Cells[vc.Index] : null;
            }
        }
        public object Value
        {
            get
            {
                var o = Row.ListObject;
                if (o != null) return Column.Descriptor.GetValue(o);
                var vc = ViewCell;
                return vc == null ? null : vc.Value;
            }
            set { Row.Grid.SetCellValue(this, value); }
        }
        public object OriginalValue { get { return HasOriginal ? Original : Value; } }
        // A cell's own colours and hiding only keep their value.
        public Appearance Appearance { get; set; } = new Appearance();
        public bool Hidden { get; set; }
        /// <summary>
        /// storeInUndo is ignored, and the grid keeps no undo history.
        /// </summary>
        public void SetValue(object value, bool storeInUndo) { Value = value; }
        // Undoes the edit in progress in the cell.
        public void CancelUpdate() { var vc = ViewCell; if (vc != null && vc.DataGridView.CurrentCell == vc) vc.DataGridView.CancelEdit(); }
        // A cell's own tooltip, tag and style only keep their value; its own ValueList makes it a drop-down of that list.
        public string ToolTipText { get; set; }
        public object Tag { get; set; }
        public ColumnStyle Style { get; set; }
        public ValueList ValueList
        {
            get { var combo = Editor as EditorWithCombo; return combo == null ? null : combo.ValueList; }
            set { Editor = value == null ? null : new EditorWithCombo(new DefaultEditorOwner(new DefaultEditorOwnerSettings { ValueList = value })); }
        }
        // The cell's own editor (e.g. a drop-down of a ValueList), else the column's.
        public EmbeddableEditorBase Editor
        {
            get { EmbeddableEditorBase e; return Row.Grid.StateOf(Row).Editors.TryGetValue(Column, out e) ? e : Column.Editor; }
            set
            {
                var editors = Row.Grid.StateOf(Row).Editors;
                if (value == null) editors.Remove(Column); else editors[Column] = value;
                Row.Grid.ApplyCellEditor(this);
            }
        }
        public string Text
        {
            get
            {
                var vc = ViewCell;
                if (vc == null) return Column.FormatValue(Value);
                var f = vc.IsInEditMode ? vc.EditedFormattedValue : vc.FormattedValue;
                return f == null ? "" : f.ToString();
            }
        }
        public void Activate() { (Row.Grid as UltraGrid)?.Activate(Row, this); }
    }

    // What UltraGrid and UltraCombo share: the data source, the layout built from it, its rows.
    public abstract class UltraGridBase : Control, ISupportInitialize
    {
        object dataSource;
        string dataMember = "";
        protected bool Initializing;
        protected bool BindPending;

        protected UltraGridBase() { DisplayLayout = new UltraGridLayout(this); }

        public UltraGridLayout DisplayLayout { get; }
        public abstract RowsCollection Rows { get; }
        /// <summary>
        /// UseOsThemes and StyleSetName only keep their value.
        /// </summary>
        public DefaultableBoolean UseOsThemes { get; set; }
        public string StyleSetName { get; set; }
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }
        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; if (dataSource != null) Bind(); }
        }
        public void SetDataBinding(object dataSource, string dataMember) { this.dataMember = dataMember ?? ""; DataSource = dataSource; }
        public virtual void DataBind() { Bind(); }

        public void BeginInit() { Initializing = true; }
        public void EndInit() { Initializing = false; if (BindPending) Bind(); }

        protected abstract void Bind();
        internal virtual void ApplySettings() { }

        internal class RowState
        {
            public Appearance Appearance;
            public bool Expanded;
            // The grid showing the row's child rows, while the row is expanded.
            public UltraGrid Child;
            public readonly Dictionary<UltraGridColumn, EmbeddableEditorBase> Editors = new Dictionary<UltraGridColumn, EmbeddableEditorBase>();
        }
        readonly Dictionary<object, RowState> rowStates = new Dictionary<object, RowState>();

        internal static object ItemKey(object item) { var drv = item as System.Data.DataRowView; return drv != null ? drv.Row : item; }

        // What the code set on a row (appearance, cell editors), kept by the row's item.
        internal RowState StateOf(UltraGridRow row)
        {
            var key = ItemKey(row.ListObject) ?? row;
            RowState s;
            if (!rowStates.TryGetValue(key, out s))
            {
                rowStates[key] = s = new RowState();
                var a = new Appearance();
                a.Changed += (o, e) => RowChanged(row);
                s.Appearance = a;
            }
            return s;
        }
        internal void SetRowAppearance(UltraGridRow row, Appearance value)
        {
            var a = value ?? new Appearance();
            a.Changed += (o, e) => RowChanged(row);
            StateOf(row).Appearance = a;
            RowChanged(row);
        }
        internal RowState FindState(object item) { RowState s; return item != null && rowStates.TryGetValue(ItemKey(item), out s) ? s : null; }
        internal void ClearRowStates() { rowStates.Clear(); }
        internal virtual void RowChanged(UltraGridRow row) { }
        internal virtual void ApplyCellEditor(UltraGridCell cell) { }
        internal virtual bool UpdateRow(UltraGridRow row) { return true; }

        // The whole client area; grids with a view answer hit-tests for rows and cells.
        internal virtual UIElement CreateUIElement() { return new UIElement(this, null, ClientRectangle, null); }

        internal virtual CurrencyManager Manager
        {
            get { return DataSource == null ? null : (BindingContext ?? new BindingContext())[DataSource, DataMember] as CurrencyManager; }
        }

        internal virtual void OnRowsDeleting(BeforeRowsDeletedEventArgs e) { }
        internal virtual void OnRowsDeleted() { }
        internal virtual void EndEditBeforeDelete(List<UltraGridRow> rows) { }

        // Takes the rows' items out of the bound list, as one batch that BeforeRowsDeleted may cancel.
        internal bool DeleteRows(List<UltraGridRow> rows, bool displayPrompt)
        {
            var cm = Manager;
            var list = cm == null ? null : cm.List;
            if (list == null || list.IsReadOnly || list.IsFixedSize) return false;
            var items = new List<object>();
            var targets = new List<UltraGridRow>();
            foreach (var r in rows)
            {
                var o = r == null ? null : r.ListObject;
                if (o != null && !items.Contains(o)) { items.Add(o); targets.Add(r); }
            }
            if (items.Count == 0) return false;
            var e = new BeforeRowsDeletedEventArgs(targets.ToArray(), displayPrompt);
            OnRowsDeleting(e);
            if (e.Cancel) return false;
            if (e.DisplayPromptMsg)
            {
                var text = string.Format(CultureInfo.CurrentCulture, "Delete the {0} selected row(s)?", items.Count);
                if (MessageBox.Show(FindForm(), text, "Delete Rows", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
            }
            EndEditBeforeDelete(targets);
            bool removed = false;
            foreach (var o in items)
            {
                int i = list.IndexOf(o);
                if (i < 0) continue;
                cm.RemoveAt(i);
                removed = true;
            }
            if (!(list is IBindingList)) cm.Refresh();
            if (removed) OnRowsDeleted();
            return removed;
        }

        internal virtual void SetCellValue(UltraGridCell cell, object value)
        {
            var o = cell.Row.ListObject;
            var pd = cell.Column.Descriptor;
            if (o == null || pd.IsReadOnly) return;
            pd.SetValue(o, ConvertValue(value, pd.PropertyType, o is System.Data.DataRowView));
        }

        internal static object ConvertValue(object value, Type type, bool dbNull)
        {
            if (value == null || value is DBNull) return dbNull ? (object)DBNull.Value : null;
            if (type.IsInstanceOfType(value)) return value;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (value is string && ((string)value).Length == 0 && t != typeof(string)) return dbNull ? (object)DBNull.Value : null;
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(t) && !t.IsEnum) return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
            var conv = TypeDescriptor.GetConverter(t);
            return conv.CanConvertFrom(value.GetType()) ? conv.ConvertFrom(value) : value;
        }

        // Builds band 0 from the list's item properties and a child band for each list-valued property.
        // A band of the same key and list under the same parent as before is kept with its settings, and
        // so are its columns whose key stays.
        protected void BuildBands()
        {
            var old = new List<UltraGridBand>(DisplayLayout.Bands);
            DisplayLayout.Bands.ClearSilently();
            if (dataSource == null) return;
            var cm = (BindingContext ?? new BindingContext())[dataSource, dataMember] as CurrencyManager;
            if (cm != null) AddBand(cm, null, new PropertyDescriptor[0], dataMember, old);
        }

        void AddBand(CurrencyManager cm, UltraGridBand parent, PropertyDescriptor[] accessors, string key, List<UltraGridBand> old)
        {
            // Bands stop three levels below band 0 here; Infragistics goes on down to its
            // MaxBandDepth.
            if (accessors.Length > 3) return;
            var typed = cm.List as ITypedList;
            var name = typed != null ? typed.GetListName(accessors.Length == 0 ? null : accessors)
                : (accessors.Length == 0 ? ListBindingHelper.GetListItemType(cm.List) : ItemType(accessors[accessors.Length - 1].PropertyType)).FullName;
            var band = old.Find(b => b.Key == key && b.ParentBand == parent && b.ListName == name);
            var columns = band == null ? new List<UltraGridColumn>() : new List<UltraGridColumn>(band.Columns);
            if (band == null) band = new UltraGridBand(DisplayLayout, key, DisplayLayout.Bands.Count, parent, accessors) { ListName = name };
            else { band.Index = DisplayLayout.Bands.Count; band.Accessors = accessors; band.Columns.ClearSilently(); }
            DisplayLayout.Bands.AddSilently(band);
            var children = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor pd in ItemProperties(cm, accessors))
            {
                if (IsChildList(pd)) { children.Add(pd); continue; }
                var col = columns.Find(c => c.Key == pd.Name);
                if (col == null) col = new UltraGridColumn(band, pd, band.Columns.Count);
                else { col.Descriptor = pd; col.Index = band.Columns.Count; }
                band.Columns.AddSilently(col);
            }
            foreach (var pd in children)
            {
                var next = new PropertyDescriptor[accessors.Length + 1];
                accessors.CopyTo(next, 0);
                next[accessors.Length] = pd;
                AddBand(cm, band, next, pd.Name, old);
            }
        }

        static PropertyDescriptorCollection ItemProperties(CurrencyManager cm, PropertyDescriptor[] accessors)
        {
            var typed = cm.List as ITypedList;
            if (typed != null) return typed.GetItemProperties(accessors.Length == 0 ? null : accessors);
            if (accessors.Length == 0) return cm.GetItemProperties();
            return TypeDescriptor.GetProperties(ItemType(accessors[accessors.Length - 1].PropertyType));
        }

        static Type ItemType(Type listType)
        {
            if (listType.IsArray) return listType.GetElementType();
            foreach (var p in listType.GetProperties())
                if (p.GetIndexParameters().Length == 1 && p.GetIndexParameters()[0].ParameterType == typeof(int) && p.PropertyType != typeof(object)) return p.PropertyType;
            return typeof(object);
        }

        static bool IsChildList(PropertyDescriptor pd)
        {
            var t = pd.PropertyType;
            return t != typeof(string) && t != typeof(byte[]) && (typeof(IList).IsAssignableFrom(t) || typeof(IListSource).IsAssignableFrom(t));
        }

        internal static DefaultableBoolean Resolve(UltraGridBand band, Func<UltraGridOverride, DefaultableBoolean> get, UltraGridLayout layout)
        {
            var v = band == null ? DefaultableBoolean.Default : get(band.Override);
            return v != DefaultableBoolean.Default ? v : get(layout.Override);
        }
    }

    // The grid's view. Mono's own, when its new row becomes current, drops that row with what is typed into it
    // and adds empty items, one for each added: the grid adds the one item itself. Without a binding context
    // for a moment (NoBindingContext), Mono's view hides even the row under the currency manager's position.
    class GridView : DataGridView
    {
        internal Action UserAddedRow;
        internal bool NoBindingContext;
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e) { UserAddedRow?.Invoke(); }
        public override BindingContext BindingContext { get { return NoBindingContext ? null : base.BindingContext; } set { base.BindingContext = value; } }
        // The wheel, where the grid moves the view itself (Wheel true). It reaches the focused control: a click
        // gives the view the focus (Mono's doesn't take it while no form is active, as after a message box).
        internal Func<int, bool> Wheel;
        protected override void OnMouseWheel(MouseEventArgs e) { if (Wheel == null || !Wheel(e.Delta)) base.OnMouseWheel(e); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (!ContainsFocus) Focus(); }
    }

    public class UltraGrid : UltraGridBase
    {
        readonly GridView view;
        readonly Dictionary<DataGridViewRow, UltraGridRow> rowCache = new Dictionary<DataGridViewRow, UltraGridRow>();
        readonly HashSet<object> hiddenItems = new HashSet<object>();
        readonly HashSet<object> filteredItems = new HashSet<object>();
        readonly Dictionary<string, string> filterTexts = new Dictionary<string, string>();
        readonly Dictionary<string, TextBox> filterBoxes = new Dictionary<string, TextBox>();
        Panel filterRow;
        readonly RowsCollection rows;
        int quiet;
        bool posChangePending, updating, changeRaised, rehiding, userDeletePending;
        Control editingControl;
        ComboBox editingCombo;
        BindingContext ownContext;
        Selected selected;
        UltraGridCell cancelled;
        object cancelledValue;
        readonly HashSet<DataGridViewRow> dirtyRows = new HashSet<DataGridViewRow>();
        readonly List<UltraGrid> childGrids = new List<UltraGrid>();
        // Mono's view shows whole rows from its top one, so rows made tall by their child rows can't all be scrolled to:
        // while child rows show, the view is as tall as all its rows and moves under this scroll bar, by pixels.
        VScrollBar rowsBar;
        // The item added for the new-line row, until its row is left or the grid's data committed.
        object newLineItem;
        bool newLineTouched;
        // For a grid showing a row's child rows: the band they belong to.
        UltraGridBand childBand;

        public UltraGrid()
        {
            view = new GridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToOrderColumns = false,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None,
            };
            Controls.Add(view);
            rows = new RowsCollection(ViewRowCount, i => Wrap(view.Rows[i]));
            view.CellBeginEdit += (s, e) => { var c = CellAt(e.RowIndex, e.ColumnIndex); if (c != null) { c.Original = c.Value; c.HasOriginal = true; } };
            view.UserAddedRow = NewLineRowEntered;
            view.EditingControlShowing += (s, e) =>
            {
                DetachEditingControl();
                editingControl = e.Control;
                editingControl.TextChanged += EditingTextChanged;
                editingCombo = e.Control as ComboBox;
                if (editingCombo != null) editingCombo.SelectionChangeCommitted += EditingListSelect;
            };
            // A user's delete (Delete key) goes through DeleteSelectedRows, once for the whole selection.
            view.UserDeletingRow += (s, e) =>
            {
                e.Cancel = true;
                if (userDeletePending) return;
                userDeletePending = true;
                BeginInvoke((Action)(() =>
                {
                    userDeletePending = false;
                    var rows = SelectedRows();
                    if (rows.Count == 0 && ActiveRow != null) rows.Add(ActiveRow);
                    DeleteRows(rows, true);
                }));
            };
            view.CellEndEdit += (s, e) => { DetachEditingControl(); RestoreCancelled(); };
            view.CellValueChanged += (s, e) =>
            {
                if (cancelled != null && cancelled.Row.ViewRow == view.Rows[e.RowIndex] && cancelled.Column.ViewColumn == view.Columns[e.ColumnIndex]) { RestoreCancelled(); return; }
                if (quiet == 0 && e.RowIndex >= 0 && e.RowIndex < view.Rows.Count) dirtyRows.Add(view.Rows[e.RowIndex]);
                if (quiet == 0 && e.RowIndex >= 0 && e.RowIndex < view.Rows.Count && view.Rows[e.RowIndex].DataBoundItem == newLineItem) newLineTouched = true;
                // Handlers that commit (UpdateData) make the view store the value again: ignore that.
                if (quiet > 0 || updating) return;
                var c = CellAt(e.RowIndex, e.ColumnIndex);
                if (c == null) return;
                updating = true;
                try
                {
                    // Mono toggles a check box without a dirty-state notice: ask and report the change here.
                    if (!changeRaised && view.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                    {
                        if (!AllowUpdate(c, c.Value))
                        {
                            var old = c.HasOriginal ? c.Original : c.Value is bool ? (object)!(bool)c.Value : null;
                            var o = c.Row.ListObject;
                            if (old != null && o != null) Quietly(() => c.Column.Descriptor.SetValue(o, old));
                            c.HasOriginal = false;
                            view.InvalidateCell(e.ColumnIndex, e.RowIndex);
                            return;
                        }
                        OnCellChange(new CellEventArgs(c));
                    }
                    OnAfterCellUpdate(new CellEventArgs(c));
                }
                finally { updating = false; changeRaised = false; }
                c.HasOriginal = false;
            };
            view.CellContentClick += (s, e) =>
            {
                if (e.ColumnIndex >= 0 && view.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) { CheckBoxClicked(); return; }
                if (e.ColumnIndex < 0 || !(view.Columns[e.ColumnIndex] is DataGridViewButtonColumn)) return;
                var c = CellAt(e.RowIndex, e.ColumnIndex);
                if (c != null) OnClickCellButton(new CellEventArgs(c));
            };
            view.DataError += ViewDataError;
            // An edited value is about to be stored: BeforeCellUpdate may cancel it (the cell keeps its value).
            view.CellValidating += (s, e) =>
            {
                // (Mono doesn't mark a cell dirty for every edit: compare with what the cell shows.)
                if (quiet > 0 || e.RowIndex < 0 || e.ColumnIndex < 0 || !view.IsCurrentCellInEditMode) return;
                if (!view.IsCurrentCellDirty && Equals(e.FormattedValue, view[e.ColumnIndex, e.RowIndex].FormattedValue)) return;
                var c = CellAt(e.RowIndex, e.ColumnIndex);
                if (c == null || AllowUpdate(c, e.FormattedValue)) return;
                // The view may store the edit anyway (Mono does): the old value goes back once it has.
                cancelled = c;
                cancelledValue = c.Value;
                Quietly(() => view.CancelEdit());
            };
            view.RowValidated += (s, e) =>
            {
                if (e.RowIndex < 0 || e.RowIndex >= view.Rows.Count) return;
                var vr = view.Rows[e.RowIndex];
                if (dirtyRows.Remove(vr) && !vr.IsNewRow) OnAfterRowUpdate(new RowEventArgs(Wrap(vr)));
            };
            // (Mono raises RowLeave for a move within the row too, and no RowValidated: a row left with
            // changes raises AfterRowUpdate here.)
            view.RowLeave += (s, e) =>
            {
                if (!IsHandleCreated || e.RowIndex < 0 || e.RowIndex >= view.Rows.Count) return;
                var left = view.Rows[e.RowIndex];
                var item = newLineItem;
                BeginInvoke((Action)(() =>
                {
                    var cur = view.CurrentRow;
                    if (cur == left) return;
                    if (dirtyRows.Remove(left) && !left.IsNewRow) OnAfterRowUpdate(new RowEventArgs(Wrap(left)));
                    if (item != null && newLineItem == item && left.DataBoundItem == item && (cur == null || cur.DataBoundItem != item)) LeaveNewLine();
                }));
            };
            view.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex < 0 || e.RowIndex >= view.Rows.Count || view.Rows[e.RowIndex].IsNewRow || DisplayLayout.Bands.Count == 0) return;
                var c = e.ColumnIndex >= 0 ? CellAt(e.RowIndex, e.ColumnIndex) : null;
                if (c != null) OnDoubleClickCell(new DoubleClickCellEventArgs(c));
                OnDoubleClickRow(new DoubleClickRowEventArgs(Wrap(view.Rows[e.RowIndex])));
            };
            // An EditButton cell shows a button at its right; a click on the button raises ClickCellButton (not in a read-only grid).
            view.CellPainting += (s, e) =>
            {
                var c = e.RowIndex >= 0 && e.ColumnIndex >= 0 ? CellAt(e.RowIndex, e.ColumnIndex) : null;
                if (c == null || c.Column.Style != ColumnStyle.EditButton) return;
                var selected = (e.State & DataGridViewElementStates.Selected) != 0;
                using (var back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
                    e.Graphics.FillRectangle(back, e.CellBounds);
                using (var line = new Pen(view.GridColor))
                    e.Graphics.DrawRectangle(line, e.CellBounds.Left - 1, e.CellBounds.Top - 1, e.CellBounds.Width, e.CellBounds.Height);
                var button = new Rectangle(e.CellBounds.Right - EditButtonWidth - 1, e.CellBounds.Top + 1, EditButtonWidth, e.CellBounds.Height - 3);
                var text = new Rectangle(e.CellBounds.Left + 2, e.CellBounds.Top, e.CellBounds.Width - EditButtonWidth - 4, e.CellBounds.Height);
                TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, text,
                    selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, "...", view.Font, button, Color.Black);
                e.Handled = true;
            };
            view.CellMouseClick += (s, e) =>
            {
                var c = e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Left ? CellAt(e.RowIndex, e.ColumnIndex) : null;
                if (c == null || c.Column.Style != ColumnStyle.EditButton || view.ReadOnly || e.X < view.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Width - EditButtonWidth - 1) return;
                // An edit the click began, with nothing typed, ends first: its text would be stored over what the handler sets.
                var cur = view.CurrentCell;
                if (view.IsCurrentCellInEditMode && cur.RowIndex == e.RowIndex && cur.ColumnIndex == e.ColumnIndex && Equals(cur.EditedFormattedValue, cur.FormattedValue))
                    Quietly(() => { view.CancelEdit(); view.EndEdit(); });
                OnClickCellButton(new CellEventArgs(c));
            };
            view.CellFormatting += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.RowIndex < view.Rows.Count)
                {
                    // Only the back and fore colours of a row's appearance are applied; its font
                    // and other settings only keep their value.
                    var st = FindState(view.Rows[e.RowIndex].DataBoundItem);
                    if (st != null && !st.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = st.Appearance.BackColor;
                    if (st != null && !st.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = st.Appearance.ForeColor;
                }
                var f = e.Value as IFormattable;
                if (f == null || string.IsNullOrEmpty(e.CellStyle.Format)) return;
                e.Value = Format(f, e.CellStyle.Format);
                e.FormattingApplied = true;
            };
            // Users can't move columns (AllowUserToOrderColumns is false), so a width change is
            // the only user action that raises AfterColPosChanged, where Infragistics also reports
            // columns moved or swapped.
            view.ColumnWidthChanged += (s, e) => ColumnPositionChanged(PosChanged.Sized, e.Column);
            view.DataBindingComplete += (s, e) =>
            {
                // The view may re-create its rows (e.g. on a new binding context): rows hidden stay hidden,
                // cells keep the editors the code gave them.
                rowCache.Clear();
                dirtyRows.Clear();
                ReapplyCellEditors();
                ShowChildRows();
                ApplyFilter();
                if (hiddenItems.Count == 0 || rehiding) return;
                rehiding = true;
                try
                {
                    for (int i = 0; i < ViewRowCount(); i++)
                        if (hiddenItems.Contains(ItemKey(view.Rows[i].DataBoundItem))) SetRowHidden(view.Rows[i], true);
                }
                finally { rehiding = false; }
            };
            // The view's mouse events reach the grid's code in the grid's coordinates (a filter row puts the view lower).
            Func<MouseEventArgs, MouseEventArgs> at = e => new MouseEventArgs(e.Button, e.Clicks, e.X + view.Left, e.Y + view.Top, e.Delta);
            view.MouseClick += (s, e) =>
            {
                OnMouseClick(at(e));
                // BeforeColumnChooserDisplayed is raised, but no column chooser follows, whether
                // or not it is cancelled.
                if (view.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.TopLeftHeader
                    && DisplayLayout.Override.RowSelectorHeaderStyle == RowSelectorHeaderStyle.ColumnChooserButton)
                    OnBeforeColumnChooserDisplayed(new BeforeColumnChooserDisplayedEventArgs());
            };
            view.KeyDown += (s, e) => OnKeyDown(e);
            view.KeyUp += (s, e) => OnKeyUp(e);
            view.KeyPress += (s, e) => OnKeyPress(e);
            view.Click += (s, e) => OnClick(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            // A right click selects the cell under it first; the grid's code sees the press after that.
            view.MouseDown += (s, e) => { e = at(e); if (e.Button == MouseButtons.Right) BeginInvoke((Action)(() => OnMouseDown(e))); else OnMouseDown(e); };
            view.MouseUp += (s, e) => OnMouseUp(at(e));
            view.MouseMove += (s, e) => OnMouseMove(at(e));
            view.MouseDoubleClick += (s, e) => OnMouseDoubleClick(at(e));
            view.CellPainting += PaintExpandedRowCell;
            view.Paint += (s, e) => { PlaceChildGrids(); PlaceFilterBoxes(); PlaceRows(); };
            view.Wheel = ScrollRows;
            Resize += (s, e) => PlaceRows();
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event CellEventHandler CellChange;
        public event CellEventHandler AfterCellUpdate;
        public event CellEventHandler ClickCellButton;
        public event CellDataErrorEventHandler CellDataError;
        public event AfterColPosChangedEventHandler AfterColPosChanged;
        public event BeforeColumnChooserDisplayedEventHandler BeforeColumnChooserDisplayed;
        public event CellEventHandler CellListSelect;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event EventHandler AfterRowsDeleted;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        public event RowEventHandler AfterRowUpdate;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event DoubleClickCellEventHandler DoubleClickCell;

        protected virtual void OnInitializeLayout(InitializeLayoutEventArgs e) { InitializeLayout?.Invoke(this, e); }
        protected virtual void OnInitializeRow(InitializeRowEventArgs e) { InitializeRow?.Invoke(this, e); }
        protected virtual void OnCellChange(CellEventArgs e) { CellChange?.Invoke(this, e); }
        // An update made while AfterCellUpdate is being handled raises it no more (no recursion).
        bool inAfterCellUpdate;
        protected virtual void OnAfterCellUpdate(CellEventArgs e)
        {
            if (inAfterCellUpdate) return;
            inAfterCellUpdate = true;
            try { AfterCellUpdate?.Invoke(this, e); }
            finally { inAfterCellUpdate = false; }
        }
        protected virtual void OnClickCellButton(CellEventArgs e) { ClickCellButton?.Invoke(this, e); }
        protected virtual void OnCellDataError(CellDataErrorEventArgs e) { CellDataError?.Invoke(this, e); }
        protected virtual void OnAfterColPosChanged(AfterColPosChangedEventArgs e) { AfterColPosChanged?.Invoke(this, e); }
        protected virtual void OnBeforeColumnChooserDisplayed(BeforeColumnChooserDisplayedEventArgs e) { BeforeColumnChooserDisplayed?.Invoke(this, e); }
        protected virtual void OnCellListSelect(CellEventArgs e) { CellListSelect?.Invoke(this, e); }
        protected virtual void OnBeforeRowsDeleted(BeforeRowsDeletedEventArgs e) { BeforeRowsDeleted?.Invoke(this, e); }
        protected virtual void OnAfterRowsDeleted(EventArgs e) { AfterRowsDeleted?.Invoke(this, e); }
        protected virtual void OnBeforeCellUpdate(BeforeCellUpdateEventArgs e) { BeforeCellUpdate?.Invoke(this, e); }
        protected virtual void OnAfterRowUpdate(RowEventArgs e) { AfterRowUpdate?.Invoke(this, e); }
        protected virtual void OnDoubleClickRow(DoubleClickRowEventArgs e) { DoubleClickRow?.Invoke(this, e); }
        protected virtual void OnDoubleClickCell(DoubleClickCellEventArgs e) { DoubleClickCell?.Invoke(this, e); }
        internal override void OnRowsDeleting(BeforeRowsDeletedEventArgs e) { OnBeforeRowsDeleted(e); }

        void RestoreCancelled()
        {
            var c = cancelled;
            cancelled = null;
            if (c == null) return;
            var o = c.Row.ListObject;
            if (o == null || Equals(c.Value, cancelledValue)) return;
            Quietly(() => c.Column.Descriptor.SetValue(o, cancelledValue));
            var vc = c.ViewCell;
            if (vc != null) view.InvalidateCell(vc);
        }

        // Raises BeforeCellUpdate with the value (converted to the column's type where it can be); false if cancelled.
        bool AllowUpdate(UltraGridCell cell, object value)
        {
            object v = value;
            try { v = ConvertValue(value, cell.Column.DataType, cell.Row.ListObject is System.Data.DataRowView); }
            catch (Exception) { }
            var a = new BeforeCellUpdateEventArgs(cell, v);
            OnBeforeCellUpdate(a);
            return !a.Cancel;
        }

        // (The row object may be an older wrapper of the item: repaint the view.)
        internal override void RowChanged(UltraGridRow row) { view.Invalidate(); }

        internal override bool UpdateRow(UltraGridRow row)
        {
            var vr = row.ViewRow;
            if (vr == null || vr.DataGridView != view) return true;
            if (view.CurrentRow == vr) UpdateData();
            if (dirtyRows.Remove(vr)) OnAfterRowUpdate(new RowEventArgs(row));
            return true;
        }

        // Shows a cell's own editor: a drop-down cell listing its ValueList, or the column's kind of cell.
        internal override void ApplyCellEditor(UltraGridCell cell)
        {
            var vr = cell.Row.ViewRow;
            var vc = cell.Column.ViewColumn;
            if (vr == null || vc == null || vr.DataGridView != view || vc.DataGridView != view || vr.Index < 0) return;
            EmbeddableEditorBase editor = null;
            var st = FindState(vr.DataBoundItem);
            if (st != null) st.Editors.TryGetValue(cell.Column, out editor);
            var combo = editor as EditorWithCombo;
            DataGridViewCell target;
            if (combo != null && combo.ValueList != null)
            {
                var pd = cell.Column.Descriptor;
                var entries = new List<KeyValuePair<object, string>>();
                foreach (var item in combo.ValueList.ValueListItems)
                {
                    object v;
                    try { v = ConvertValue(item.DataValue, pd.PropertyType, vr.DataBoundItem is System.Data.DataRowView); }
                    catch (Exception) { v = item.DataValue; }
                    entries.Add(new KeyValuePair<object, string>(v, item.DisplayText));
                }
                target = new ValueListCell(entries) { DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton };
            }
            else if (vr.Cells[vc.Index] is DataGridViewComboBoxCell && vc.CellTemplate != null) target = (DataGridViewCell)vc.CellTemplate.Clone();
            else return;
            if (view.CurrentCell != null && view.CurrentCell.RowIndex == vr.Index && view.CurrentCell.ColumnIndex == vc.Index && view.IsCurrentCellInEditMode) view.EndEdit();
            Quietly(() =>
            {
                try { vr.Cells[vc.Index] = target; }
                catch (InvalidOperationException) { }
            });
        }

        void ReapplyCellEditors()
        {
            if (DisplayLayout.Bands.Count == 0) return;
            for (int i = 0; i < ViewRowCount(); i++)
            {
                var st = FindState(view.Rows[i].DataBoundItem);
                if (st == null || st.Editors.Count == 0) continue;
                var row = Wrap(view.Rows[i]);
                foreach (var col in new List<UltraGridColumn>(st.Editors.Keys)) ApplyCellEditor(row.Cells[col]);
            }
        }
        internal override void OnRowsDeleted() { OnAfterRowsDeleted(EventArgs.Empty); }

        public Selected Selected { get { return selected ?? (selected = new Selected(SelectedRows)); } }

        // Rows selected in the view, in display order.
        List<UltraGridRow> SelectedRows()
        {
            var list = new List<UltraGridRow>();
            if (DisplayLayout.Bands.Count == 0) return list;
            for (int i = 0; i < ViewRowCount(); i++)
            {
                var vr = view.Rows[i];
                if (vr.Selected && !vr.IsNewRow) list.Add(Wrap(vr));
            }
            return list;
        }

        // Deletes the selected rows' items from the bound list; true if any were removed.
        public bool DeleteSelectedRows() { return DeleteSelectedRows(true); }
        public bool DeleteSelectedRows(bool displayPrompt) { return DeleteRows(SelectedRows(), displayPrompt); }

        internal override CurrencyManager Manager
        {
            get { return DataSource == null || view.BindingContext == null ? null : view.BindingContext[DataSource, DataMember] as CurrencyManager; }
        }

        // A pending edit on a row that goes is dropped; one elsewhere is committed first.
        internal override void EndEditBeforeDelete(List<UltraGridRow> rows)
        {
            var cur = view.CurrentRow;
            bool current = false;
            foreach (var r in rows) if (cur != null && r.ViewRow == cur) current = true;
            if (current)
            {
                if (view.IsCurrentCellInEditMode) Quietly(() => view.CancelEdit());
                var cm = Manager;
                if (cm != null) cm.CancelCurrentEdit();
            }
            else UpdateData();
        }

        internal override UIElement CreateUIElement()
        {
            UIElement root = null;
            root = new UIElement(this, null, ClientRectangle, p => HitTest(root, p));
            return root;
        }

        // The element under a point of the grid: a cell (inside its row), a row selector's row, or a column header.
        UIElement HitTest(UIElement root, Point p)
        {
            if (DisplayLayout.Bands.Count == 0) return null;
            var at = view.Location;
            var hit = view.HitTest(p.X - at.X, p.Y - at.Y);
            Func<Rectangle, Rectangle> offset = r => { r.Offset(at); return r; };
            if (hit.RowIndex >= 0 && hit.RowIndex < view.Rows.Count && !view.Rows[hit.RowIndex].IsNewRow
                && (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader))
            {
                var row = Wrap(view.Rows[hit.RowIndex]);
                var rowElement = new UIElement(this, root, offset(view.GetRowDisplayRectangle(hit.RowIndex, false)), null, row);
                var cell = hit.Type == DataGridViewHitTestType.Cell ? CellAt(hit.RowIndex, hit.ColumnIndex) : null;
                if (cell == null) return rowElement;
                return new UIElement(this, rowElement, offset(view.GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false)), null, cell, cell.Column);
            }
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && hit.ColumnIndex >= 0)
            {
                var vc = view.Columns[hit.ColumnIndex];
                foreach (var col in DisplayLayout.Bands[0].Columns)
                    if (col.ViewColumn == vc)
                        return new UIElement(this, root, offset(view.GetCellDisplayRectangle(hit.ColumnIndex, -1, false)), null, col.Header, col);
            }
            return null;
        }

        /// <summary>
        /// The mappings only keep their values: keys go to the view's own handling and none runs a
        /// mapped action, unlike Infragistics.
        /// </summary>
        public GridKeyActionMappings KeyActionMappings { get; } = new GridKeyActionMappings();
        public override RowsCollection Rows { get { return rows; } }

        // A grid not yet on a form still binds, through a context of its own.
        public override BindingContext BindingContext
        {
            get { return base.BindingContext ?? (ownContext ?? (ownContext = new BindingContext())); }
            set { base.BindingContext = value; }
        }

        public UltraGridRow ActiveRow
        {
            get { var r = view.CurrentRow; return r == null || r.IsNewRow ? null : Wrap(r); }
            set { if (value != null) Activate(value, null); }
        }
        public UltraGridCell ActiveCell
        {
            get { var c = view.CurrentCell; return c == null ? null : CellAt(c.RowIndex, c.ColumnIndex); }
            set { if (value != null) Activate(value.Row, value); }
        }

        public override void DataBind()
        {
            if (DataSource == null || view.DataSource == null) { Bind(); return; }
            var cm = view.BindingContext == null ? null : view.BindingContext[DataSource, DataMember] as CurrencyManager;
            if (cm != null) cm.Refresh();
            rowCache.Clear();
            foreach (var r in Rows) OnInitializeRow(new InitializeRowEventArgs(r, true));
        }

        // Commits pending changes to the data source; a cell being typed into stays in edit.
        public void UpdateData()
        {
            foreach (var child in childGrids) child.UpdateData();
            if (view.IsCurrentCellInEditMode && view.EditingControl == null) view.EndEdit();
            var ctx = view.BindingContext;
            if (DataSource != null && ctx != null) (ctx[DataSource, DataMember] as CurrencyManager)?.EndCurrentEdit();
            // The active row's changes are committed: AfterRowUpdate, as on leaving the row.
            var cur = view.CurrentRow;
            if (cur != null && dirtyRows.Remove(cur) && !cur.IsNewRow) OnAfterRowUpdate(new RowEventArgs(Wrap(cur)));
            LeaveNewLine();
        }

        public bool PerformAction(UltraGridAction action)
        {
            var cur = view.CurrentCell;
            // Only the copy, edit-mode, commit and row-moving actions are carried out. Any other
            // action, such as DeleteRows, ToggleCheckbox, Undo, Paste or a move to the next or
            // previous cell, does nothing and returns false.
            switch (action)
            {
                case UltraGridAction.DataAreaCopy:
                case UltraGridAction.Copy:
                    if (view.GetCellCount(DataGridViewElementStates.Selected) == 0) return false;
                    var data = view.GetClipboardContent();
                    if (data == null) return false;
                    Clipboard.SetDataObject(data);
                    return true;
                case UltraGridAction.EnterEditMode: return view.BeginEdit(true);
                case UltraGridAction.ExitEditMode: return view.EndEdit();
                case UltraGridAction.CommitRow: UpdateData(); return true;
                case UltraGridAction.NextRow: case UltraGridAction.BelowCell: return MoveTo(cur == null ? 0 : cur.RowIndex + 1, +1);
                case UltraGridAction.PrevRow: case UltraGridAction.AboveCell: return MoveTo(cur == null ? 0 : cur.RowIndex - 1, -1);
                case UltraGridAction.FirstRowInGrid: return MoveTo(0, +1);
                case UltraGridAction.LastRowInGrid: return MoveTo(ViewRowCount() - 1, -1);
            }
            return false;
        }

        bool MoveTo(int rowIndex, int step)
        {
            int col = view.CurrentCell != null ? view.CurrentCell.ColumnIndex : FirstVisibleColumn();
            for (int i = rowIndex; i >= 0 && i < ViewRowCount(); i += step)
            {
                if (!view.Rows[i].Visible || col < 0) continue;
                view.CurrentCell = view.Rows[i].Cells[col];
                return true;
            }
            return false;
        }

        int FirstVisibleColumn()
        {
            var c = view.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return c == null ? -1 : c.Index;
        }

        int ViewRowCount() { return view.Rows.Count - (view.AllowUserToAddRows && view.Rows.Count > 0 && view.Rows[view.Rows.Count - 1].IsNewRow ? 1 : 0); }

        UltraGridRow Wrap(DataGridViewRow vr)
        {
            UltraGridRow r;
            if (!rowCache.TryGetValue(vr, out r))
                rowCache[vr] = r = new UltraGridRow(this, DisplayLayout.Bands[0], vr, vr.DataBoundItem, vr.Index);
            return r;
        }

        const int EditButtonWidth = 18;

        // The new-line row became current: the row of an item added for it takes its place; the item goes
        // again when its row is left (or the grid's data committed) with nothing entered.
        void NewLineRowEntered()
        {
            int col = view.CurrentCell != null ? view.CurrentCell.ColumnIndex : FirstVisibleColumn();
            var row = AddNewRow();
            if (row == null || !row.InView) return;
            newLineItem = row.ListObject;
            newLineTouched = false;
            if (col >= 0) try { view.CurrentCell = row.ViewRow.Cells[col]; } catch (InvalidOperationException) { }
        }

        void LeaveNewLine()
        {
            var item = newLineItem;
            if (item == null || view.IsCurrentCellInEditMode && view.CurrentRow.DataBoundItem == item) return;
            newLineItem = null;
            var cm = Manager;
            int i = newLineTouched || cm == null ? -1 : cm.List.IndexOf(item);
            if (i >= 0) cm.RemoveAt(i);
        }

        internal UltraGridRow AddNewRow()
        {
            var cm = DataSource == null || view.BindingContext == null ? null : view.BindingContext[DataSource, DataMember] as CurrencyManager;
            if (cm == null) return null;
            cm.AddNew();
            cm.EndCurrentEdit();
            var row = Rows[Rows.Count - 1];
            Activate(row, null);
            return row;
        }

        UltraGridCell CellAt(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || columnIndex < 0 || rowIndex >= view.Rows.Count || DisplayLayout.Bands.Count == 0) return null;
            var vr = view.Rows[rowIndex];
            if (vr.IsNewRow) return null;
            var vc = view.Columns[columnIndex];
            foreach (var col in DisplayLayout.Bands[0].Columns)
                if (col.ViewColumn == vc) return Wrap(vr).Cells[col];
            return null;
        }

        internal void Quietly(Action a) { quiet++; try { a(); } finally { quiet--; } }

        // Display order = column order (Mono's DisplayIndex bookkeeping can't be trusted otherwise);
        // assigning in ascending order keeps it consistent.
        internal static void SyncDisplayIndex(DataGridView grid)
        {
            for (int i = 0; i < grid.Columns.Count; i++)
                if (grid.Columns[i].DisplayIndex != i) grid.Columns[i].DisplayIndex = i;
        }

        // A format the value's type can't take (e.g. "mm:ss" on a TimeSpan) shows the plain value.
        internal static string Format(IFormattable value, string format)
        {
            try { return value.ToString(format, CultureInfo.CurrentCulture); }
            catch (FormatException) { return value.ToString(); }
        }

        protected override void Bind()
        {
            if (Initializing) { BindPending = true; return; }
            BindPending = false;
            Quietly(() =>
            {
                // The list may have changed under the view (items moved): an edit in progress would land on another item.
                if (view.IsCurrentCellInEditMode) view.CancelEdit();
                var shown = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn vc in view.Columns) shown.Add(vc);
                view.DataSource = null;
                view.Columns.Clear();
                rowCache.Clear();
                dirtyRows.Clear();
                foreach (var child in childGrids) child.Dispose();
                childGrids.Clear();
                ClearRowStates();
                hiddenItems.Clear();
                filteredItems.Clear();
                newLineItem = null;
                BuildBands();
                if (DisplayLayout.Bands.Count == 0) return;
                // Columns kept from the last binding keep their place and width; new ones come after them.
                var columns = new List<UltraGridColumn>(DisplayLayout.Bands[0].Columns);
                Func<UltraGridColumn, int> at = c => { int i = shown.IndexOf(c.ViewColumn); return i >= 0 ? i : shown.Count + c.Index; };
                columns.Sort((a, b) => at(a).CompareTo(at(b)));
                foreach (var col in columns)
                {
                    var old = col.ViewColumn;
                    col.ViewColumn = col.CreateViewColumn();
                    if (old != null) col.ViewColumn.Width = old.Width;
                    view.Columns.Add(col.ViewColumn);
                }
                ApplySettings();
                view.DataMember = DataMember;
                view.DataSource = DataSource;
            });
            if (DisplayLayout.Bands.Count == 0) return;
            OnInitializeLayout(new InitializeLayoutEventArgs(DisplayLayout));
            // InitializeRow comes for the rows present at binding, and again with DataBind. Rows
            // added or changed later don't raise it, as they do in Infragistics.
            foreach (var r in Rows) OnInitializeRow(new InitializeRowEventArgs(r, false));
        }

        internal override void ApplySettings()
        {
            var layout = DisplayLayout;
            var b0 = layout.Bands.Count > 0 ? layout.Bands[0] : null;
            var o = layout.Override;
            view.ReadOnly = Resolve(b0, x => x.AllowUpdate, layout) == DefaultableBoolean.False;
            view.AllowUserToDeleteRows = Resolve(b0, x => x.AllowDelete, layout) == DefaultableBoolean.True;
            var addNew = b0 != null && b0.Override.AllowAddNew != AllowAddNew.Default ? b0.Override.AllowAddNew : o.AllowAddNew;
            // Each template and fixed add-row setting gives the view's one new-line row at the
            // bottom; Infragistics puts a TemplateOnTop or FixedAddRowOnTop row above the data.
            view.AllowUserToAddRows = addNew != AllowAddNew.Default && addNew != AllowAddNew.No;
            view.RowHeadersVisible = Resolve(b0, x => x.RowSelectors, layout) != DefaultableBoolean.False;
            if (o.RowSelectorWidth > 0) view.RowHeadersWidth = Math.Max(4, o.RowSelectorWidth);
            view.ColumnHeadersVisible = b0 == null || b0.ColHeadersVisible;
            view.TopLeftHeaderCell.Value = o.RowSelectorHeaderStyle == RowSelectorHeaderStyle.ColumnChooserButton ? "…" : null;
            var click = b0 != null && b0.Override.CellClickAction != CellClickAction.Default ? b0.Override.CellClickAction : o.CellClickAction;
            var selectRows = b0 != null && b0.Override.SelectTypeRow != SelectType.Default ? b0.Override.SelectTypeRow : o.SelectTypeRow;
            view.SelectionMode = click == CellClickAction.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
            view.EditMode = click == CellClickAction.RowSelect ? DataGridViewEditMode.EditProgrammatically : DataGridViewEditMode.EditOnKeystrokeOrF2;
            view.MultiSelect = selectRows != SelectType.Single && selectRows != SelectType.SingleAutoDrag && selectRows != SelectType.None;
            foreach (var child in childGrids) child.DisplayLayout.Override.AllowUpdate = Resolve(child.childBand, x => x.AllowUpdate, layout);
            var filterUI = b0 != null && b0.Override.FilterUIType != FilterUIType.Default ? b0.Override.FilterUIType : o.FilterUIType;
            if (filterUI == FilterUIType.FilterRow && filterRow == null)
            {
                filterRow = new Panel { Dock = DockStyle.Top, Height = new TextBox().PreferredHeight };
                Controls.Add(filterRow);
            }
            if (filterRow != null) filterRow.Visible = filterUI == FilterUIType.FilterRow;
            // Any value but Select sorts the view by one column on a header click. SortMulti and
            // the External kinds get the same single-column sort, where Infragistics sorts by
            // several columns or leaves the sorting to the code.
            var sortable = o.HeaderClickAction != HeaderClickAction.Select;
            foreach (DataGridViewColumn vc in view.Columns)
                if (!(vc is DataGridViewButtonColumn)) vc.SortMode = sortable ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
        }

        internal void ReplaceViewColumn(UltraGridColumn col)
        {
            var old = col.ViewColumn;
            if (old == null || old.DataGridView != view) return;
            Quietly(() =>
            {
                int index = old.Index, width = old.Width;
                bool visible = old.Visible;
                var vc = col.CreateViewColumn();
                vc.Width = width;
                vc.Visible = visible;
                view.Columns.RemoveAt(index);
                view.Columns.Insert(index, vc);
                SyncDisplayIndex(view);
                col.ViewColumn = vc;
                ApplySettings();
            });
        }


        internal void SetRowHidden(DataGridViewRow vr, bool hidden)
        {
            var key = ItemKey(vr.DataBoundItem);
            if (key != null) { if (hidden) hiddenItems.Add(key); else hiddenItems.Remove(key); }
            ShowRow(vr);
        }

        // A row shows unless the code hid it or the filter row filters it out.
        void ShowRow(DataGridViewRow vr)
        {
            var key = ItemKey(vr.DataBoundItem);
            bool visible = key == null || !hiddenItems.Contains(key) && !filteredItems.Contains(key);
            if (vr.Visible == visible) return;
            try { vr.Visible = visible; }
            catch (InvalidOperationException)
            {
                // The row under the currency manager's position can't be hidden while bound.
                view.CurrentCell = null;
                view.NoBindingContext = true;
                try { vr.Visible = visible; }
                finally { view.NoBindingContext = false; }
            }
        }

        internal bool IsFilteredOut(DataGridViewRow vr) { var key = ItemKey(vr.DataBoundItem); return key != null && filteredItems.Contains(key); }

        // The filter row (FilterUIType FilterRow): a box above each shown column; a row stays while each
        // column's text matches the box's (by the column's or the layout's default operator, Contains if none).
        void PlaceFilterBoxes()
        {
            if (filterRow == null || !filterRow.Visible) return;
            var used = new HashSet<TextBox>();
            foreach (DataGridViewColumn vc in view.Columns)
            {
                var r = vc.Visible ? view.GetColumnDisplayRectangle(vc.Index, false) : Rectangle.Empty;
                if (r.IsEmpty) continue;
                TextBox box;
                if (!filterBoxes.TryGetValue(vc.Name, out box))
                {
                    string key = vc.Name;
                    box = new TextBox { BorderStyle = BorderStyle.FixedSingle };
                    string text;
                    if (filterTexts.TryGetValue(key, out text)) box.Text = text;
                    box.TextChanged += (s, e) => { filterTexts[key] = ((TextBox)s).Text; ApplyFilter(); };
                    filterBoxes[key] = box;
                    filterRow.Controls.Add(box);
                }
                var back = DisplayLayout.Override.FilterRowAppearance.BackColor;
                if (!back.IsEmpty) box.BackColor = back;
                var bounds = new Rectangle(r.X, 0, r.Width, filterRow.Height);
                if (box.Bounds != bounds) box.Bounds = bounds;
                box.Visible = true;
                used.Add(box);
            }
            foreach (var box in filterBoxes.Values) if (!used.Contains(box)) box.Visible = false;
        }

        void ApplyFilter()
        {
            if (DisplayLayout.Bands.Count == 0 || rehiding || filteredItems.Count == 0 && !new List<string>(filterTexts.Values).Exists(t => t.Length > 0)) return;
            var band = DisplayLayout.Bands[0];
            rehiding = true;
            try
            {
                for (int i = 0; i < ViewRowCount(); i++)
                {
                    var vr = view.Rows[i];
                    var key = ItemKey(vr.DataBoundItem);
                    if (key == null) continue;
                    bool match = true;
                    foreach (var f in filterTexts)
                    {
                        var col = f.Value.Length == 0 ? null : band.Columns.Find(f.Key);
                        if (col != null && !Matches(col, col.FormatValue(col.Descriptor.GetValue(vr.DataBoundItem)), f.Value)) { match = false; break; }
                    }
                    if (match) filteredItems.Remove(key); else filteredItems.Add(key);
                    ShowRow(vr);
                }
            }
            finally { rehiding = false; }
        }

        bool Matches(UltraGridColumn col, string text, string filter)
        {
            var op = col.FilterOperatorDefaultValue;
            if (op == FilterOperatorDefaultValue.Default) op = col.Band.Override.FilterOperatorDefaultValue;
            if (op == FilterOperatorDefaultValue.Default) op = DisplayLayout.Override.FilterOperatorDefaultValue;
            var c = StringComparison.CurrentCultureIgnoreCase;
            switch (op)
            {
                case FilterOperatorDefaultValue.Equals: return string.Equals(text, filter, c);
                case FilterOperatorDefaultValue.StartsWith: return text.StartsWith(filter, c);
                case FilterOperatorDefaultValue.EndsWith: return text.EndsWith(filter, c);
                // Operators other than Equals, StartsWith and EndsWith, such as NotEquals,
                // LessThan or Like, fall back to Contains here, and each test is on the formatted
                // text ignoring case, unlike Infragistics, which evaluates them on the values.
                default: return text.IndexOf(filter, c) >= 0;
            }
        }

        internal void Activate(UltraGridRow row, UltraGridCell cell)
        {
            var vr = row.ViewRow;
            if (!row.InView || vr.DataGridView != view || !vr.Visible) return;
            DataGridViewCell target = cell == null ? null : cell.ViewCell;
            if (target == null || !target.Visible)
            {
                int c = view.CurrentCell != null && view.Columns[view.CurrentCell.ColumnIndex].Visible ? view.CurrentCell.ColumnIndex : FirstVisibleColumn();
                if (c < 0) return;
                target = vr.Cells[c];
            }
            try { view.CurrentCell = target; } catch (InvalidOperationException) { }
        }

        // An expanded row of band 0 shows the rows of its first shown child band in a grid of their own,
        // placed in the lower part of the row (made as much taller) and raising this grid's cell events.
        internal void ShowChildRows()
        {
            UltraGridBand band = null;
            foreach (var b in DisplayLayout.Bands)
                if (b.Index > 0 && b.ParentBand == DisplayLayout.Bands[0] && !b.Hidden) { band = b; break; }
            for (int i = 0; i < ViewRowCount(); i++)
            {
                var vr = view.Rows[i];
                var st = FindState(vr.DataBoundItem);
                if (st == null) continue;
                bool show = band != null && st.Expanded && new UltraGridChildBand(Wrap(vr), band).List().Count > 0;
                if (show && st.Child == null) st.Child = CreateChildGrid(Wrap(vr), band);
                if (!show && st.Child != null) { childGrids.Remove(st.Child); st.Child.Dispose(); st.Child = null; }
                int height = view.RowTemplate.Height + (show ? st.Child.Height : 0);
                if (vr.Height != height) Quietly(() => vr.Height = height);
            }
            PlaceChildGrids();
            PlaceRows();
        }

        void PlaceRows()
        {
            bool tall = childGrids.Count > 0;
            if (rowsBar == null)
            {
                if (!tall) return;
                rowsBar = new VScrollBar { Dock = DockStyle.Right, Visible = false };
                rowsBar.ValueChanged += (s, e) => PlaceRows();
                Controls.Add(rowsBar);
            }
            if (rowsBar.Visible != tall)
            {
                rowsBar.Visible = tall;
                view.ScrollBars = tall ? ScrollBars.Horizontal : ScrollBars.Both;
                view.Dock = tall ? DockStyle.None : DockStyle.Fill;
                if (filterRow != null) filterRow.BringToFront();
            }
            if (!tall) return;
            int top = filterRow != null && filterRow.Visible ? filterRow.Bottom : 0, room = Math.Max(1, ClientSize.Height - top), width = ClientSize.Width - rowsBar.Width;
            int height = (view.ColumnHeadersVisible ? view.ColumnHeadersHeight : 0) + view.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + 2;
            if ((view.RowHeadersVisible ? view.RowHeadersWidth : 0) + view.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) > width)
                height += SystemInformation.HorizontalScrollBarHeight;
            rowsBar.Enabled = height > room;
            rowsBar.LargeChange = room;
            rowsBar.SmallChange = view.RowTemplate.Height;
            rowsBar.Maximum = Math.Max(height, room) - 1;
            int value = Math.Min(rowsBar.Value, Math.Max(0, height - room));
            if (rowsBar.Value != value) { rowsBar.Value = value; return; }
            var bounds = new Rectangle(0, top - value, width, Math.Max(height, room));
            if (view.Bounds != bounds) view.Bounds = bounds;
        }

        // The wheel over the view or its child rows: three rows a notch.
        bool ScrollRows(int delta)
        {
            if (rowsBar == null || !rowsBar.Visible) return false;
            rowsBar.Value = Math.Max(0, Math.Min(rowsBar.Maximum - rowsBar.LargeChange + 1, rowsBar.Value - delta / 120 * 3 * view.RowTemplate.Height));
            return true;
        }

        UltraGrid CreateChildGrid(UltraGridRow row, UltraGridBand band)
        {
            var child = new UltraGrid { childBand = band, Visible = false };
            child.view.ScrollBars = ScrollBars.None;
            child.view.Wheel = ScrollRows;
            child.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            child.DisplayLayout.Override.AllowUpdate = Resolve(band, x => x.AllowUpdate, DisplayLayout);
            view.Controls.Add(child);
            childGrids.Add(child);
            child.view.DefaultCellStyle.SelectionBackColor = child.view.DefaultCellStyle.BackColor;
            child.view.DefaultCellStyle.SelectionForeColor = child.view.DefaultCellStyle.ForeColor;
            child.DataSource = new UltraGridChildBand(row, band).List();
            var columns = new List<UltraGridColumn>(band.Columns);
            columns.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));
            int position = 0;
            foreach (var col in columns)
            {
                var c = child.DisplayLayout.Bands[0].Columns.Find(col.Key);
                if (c == null) continue;
                c.Style = col.Style;
                c.Format = col.Format;
                c.CellActivation = col.CellActivation;
                c.Width = col.Width;
                c.Hidden = col.Hidden;
                c.Header.Caption = col.Header.Caption;
                c.Header.VisiblePosition = position++;
            }
            child.DisplayLayout.Bands[0].ColHeadersVisible = band.ColHeadersVisible;
            // Only the child rows' cell change and update events reach this grid. Clicks, double
            // clicks, cell buttons, row updates and deletions in a child grid raise nothing on
            // this grid, while Infragistics raises them all from the one grid.
            child.CellChange += (s, e) => OnCellChange(new CellEventArgs(ChildCell(e.Cell, band)));
            child.AfterCellUpdate += (s, e) => OnAfterCellUpdate(new CellEventArgs(ChildCell(e.Cell, band)));
            child.BeforeCellUpdate += (s, e) =>
            {
                var a = new BeforeCellUpdateEventArgs(ChildCell(e.Cell, band), e.NewValue);
                OnBeforeCellUpdate(a);
                e.Cancel = a.Cancel;
            };
            var cv = child.view;
            int width = 2;
            foreach (DataGridViewColumn vc in cv.Columns) if (vc.Visible) width += vc.Width;
            child.Size = new Size(width, (cv.ColumnHeadersVisible ? cv.ColumnHeadersHeight : 0) + cv.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + 2);
            return child;
        }

        // A cell of a child grid as a cell of this grid's child band.
        UltraGridCell ChildCell(UltraGridCell cell, UltraGridBand band)
        {
            return new UltraGridRow(this, band, cell.Row.ViewRow, cell.Row.ListObject, cell.Row.Index).Cells[band.Columns[cell.Column.Key]];
        }

        void PlaceChildGrids()
        {
            if (childGrids.Count == 0) return;
            int x = view.RowHeadersVisible ? view.RowHeadersWidth : 0;
            for (int i = 0; i < ViewRowCount(); i++)
            {
                var vr = view.Rows[i];
                var st = FindState(vr.DataBoundItem);
                if (st == null || st.Child == null) continue;
                // (Mono gives a row scrolled out of view no height.)
                var r = vr.Visible ? view.GetRowDisplayRectangle(i, false) : Rectangle.Empty;
                if (r.Height == 0) { st.Child.Visible = false; continue; }
                var bounds = new Rectangle(r.X + x, r.Bottom - st.Child.Height, st.Child.Width, st.Child.Height);
                if (st.Child.Bounds != bounds) st.Child.Bounds = bounds;
                st.Child.Visible = true;
            }
        }

        // An expanded row's cells show in its top part, above its child rows.
        void PaintExpandedRowCell(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= view.Rows.Count) return;
            var st = FindState(view.Rows[e.RowIndex].DataBoundItem);
            if (st == null || st.Child == null) return;
            var selected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (var back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
                e.Graphics.FillRectangle(back, e.CellBounds);
            using (var line = new Pen(view.GridColor))
                e.Graphics.DrawRectangle(line, e.CellBounds.Left - 1, e.CellBounds.Top - 1, e.CellBounds.Width, e.CellBounds.Height);
            var top = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height - st.Child.Height);
            if (view.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                var state = Equals(e.FormattedValue, true) || Equals(e.FormattedValue, CheckState.Checked) ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal
                    : Equals(e.FormattedValue, CheckState.Indeterminate) ? System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(top.X + (top.Width - 13) / 2, top.Y + (top.Height - 13) / 2), state);
            }
            else
                TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, top,
                    selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }

        internal override void SetCellValue(UltraGridCell cell, object value)
        {
            if (!AllowUpdate(cell, value)) return;
            base.SetCellValue(cell, value);
            var vr = cell.Row.ViewRow;
            if (vr != null && vr.DataGridView == view && vr.Index >= 0) view.InvalidateRow(vr.Index);
            if (cell.Row.Band.Index > 0) view.Invalidate(true);
            OnAfterCellUpdate(new CellEventArgs(cell));
        }

        void EditingTextChanged(object sender, EventArgs e) { RaiseCellChange(); }

        void RaiseCellChange()
        {
            var c = view.CurrentCell;
            var cell = c == null ? null : CellAt(c.RowIndex, c.ColumnIndex);
            if (cell == null) return;
            changeRaised = true;
            OnCellChange(new CellEventArgs(cell));
        }

        // Mono toggles a clicked check box in the cell's edit only (no dirty-state notice): CellChange sees the
        // new state in the cell's Text (its Value once the handler calls UpdateData), then the edit is stored.
        void CheckBoxClicked()
        {
            if (!view.IsCurrentCellInEditMode) return;
            RaiseCellChange();
            if (view.IsCurrentCellInEditMode) view.EndEdit();
            changeRaised = false;
        }

        void EditingListSelect(object sender, EventArgs e)
        {
            var c = view.CurrentCell;
            var cell = c == null ? null : CellAt(c.RowIndex, c.ColumnIndex);
            if (cell != null) OnCellListSelect(new CellEventArgs(cell));
        }

        void DetachEditingControl()
        {
            if (editingControl != null) editingControl.TextChanged -= EditingTextChanged;
            if (editingCombo != null) editingCombo.SelectionChangeCommitted -= EditingListSelect;
            editingControl = null;
            editingCombo = null;
        }

        void ViewDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            var a = new CellDataErrorEventArgs();
            OnCellDataError(a);
            if (a.RestoreOriginalValue) { e.Cancel = false; Quietly(() => view.CancelEdit()); }
            else e.Cancel = a.StayInEditMode;
            bool userEdit = (e.Context & (DataGridViewDataErrorContexts.Commit | DataGridViewDataErrorContexts.Parsing)) != 0;
            if (a.RaiseErrorEvent && userEdit && e.Exception != null)
                MessageBox.Show(FindForm(), e.Exception.Message, "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        void ColumnPositionChanged(PosChanged kind, DataGridViewColumn vc)
        {
            if (quiet > 0 || posChangePending || !IsHandleCreated) return;
            posChangePending = true;
            BeginInvoke((Action)(() =>
            {
                posChangePending = false;
                var headers = new List<ColumnHeader>();
                if (DisplayLayout.Bands.Count > 0)
                    foreach (var col in DisplayLayout.Bands[0].Columns)
                        if (col.ViewColumn == vc) headers.Add(col.Header);
                OnAfterColPosChanged(new AfterColPosChangedEventArgs(kind, headers.ToArray()));
            }));
        }
    }

    // A drop-down list over a bound data source (ComboBox inside), with the grid's rows and layout.
    // A drop-down grid serving as a cell's value list: its rows' ValueMember values, shown by DisplayMember.
    public class UltraDropDown : UltraCombo
    {
        /// <summary>
        /// The ValueList is a copy of the rows at the moment of the conversion. Later changes to
        /// the drop-down's rows don't show in it, unlike Infragistics, where the drop-down itself
        /// serves as the value list.
        /// </summary>
        public static implicit operator ValueList(UltraDropDown dropDown)
        {
            var list = new ValueList();
            foreach (UltraGridRow row in dropDown.Rows)
                list.ValueListItems.Add(row.Cells[dropDown.ValueMember].Value, row.Cells[dropDown.DisplayMember].Text);
            return list;
        }
    }

    public class UltraCombo : UltraGridBase
    {
        /// <summary>
        /// The list shows one column of text (DisplayMember), where Infragistics' combo drops down
        /// the rows as a grid with their columns.
        /// </summary>
        readonly ComboBox combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly RowsCollection rows;
        IList list;
        string displayMember = "", valueMember = "";

        public UltraCombo()
        {
            Controls.Add(combo);
            Height = combo.PreferredHeight;
            rows = new RowsCollection(() => list == null ? 0 : list.Count,
                i => new UltraGridRow(this, DisplayLayout.Bands[0], null, list[i], i));
            combo.SelectedIndexChanged += (s, e) => { OnTextChanged(e); ValueChanged?.Invoke(this, e); };
        }

        public event EventHandler ValueChanged;
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public override RowsCollection Rows { get { return rows; } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; combo.DisplayMember = displayMember; } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; combo.ValueMember = valueMember; } }
        public object Value
        {
            get { return combo.SelectedIndex < 0 ? null : string.IsNullOrEmpty(valueMember) ? combo.SelectedItem : combo.SelectedValue; }
            set { if (value == null) combo.SelectedIndex = -1; else if (string.IsNullOrEmpty(valueMember)) combo.SelectedItem = value; else combo.SelectedValue = value; }
        }
        public UltraGridRow SelectedRow
        {
            get { return combo.SelectedIndex < 0 || list == null ? null : Rows[combo.SelectedIndex]; }
            set { combo.SelectedIndex = value == null ? -1 : value.Index; }
        }
        public override string Text { get { return combo.Text; } set { combo.Text = value; } }

        protected override void Bind()
        {
            if (Initializing) { BindPending = true; return; }
            BindPending = false;
            BuildBands();
            list = DataSource == null ? null : ((BindingContext ?? new BindingContext())[DataSource, DataMember] as CurrencyManager)?.List;
            combo.DataSource = list;
            combo.DisplayMember = displayMember;
            combo.ValueMember = valueMember;
        }
    }
}

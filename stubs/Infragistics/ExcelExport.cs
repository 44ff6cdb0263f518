// Stand-in for the Infragistics NetAdvantage controls: the grid's Excel export
// (Infragistics.Win.UltraWinGrid.ExcelExport) and the workbook model (Infragistics.Excel), writing
// real .xls files through NPOI's HSSF.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Infragistics.Excel;

namespace Infragistics.Excel
{
    public class Workbook
    {
        internal readonly HSSFWorkbook Book = new HSSFWorkbook();
        ICellStyle dateStyle, dateTimeStyle;
        public Workbook() { Worksheets = new WorksheetCollection(this); }
        public WorksheetCollection Worksheets { get; }
        /// <summary>
        /// The workbook is always written in the Excel 97-2003 binary format, whatever the file
        /// name; the Infragistics workbook can also be set to the 2007 .xlsx format.
        /// </summary>
        public void Save(string fileName) { using (var fs = File.Create(fileName)) Book.Write(fs); }
        public void Save(Stream stream) { Book.Write(stream); }
        internal ICellStyle DateStyle(bool withTime)
        {
            if (dateStyle == null)
            {
                var format = Book.CreateDataFormat();
                dateStyle = Book.CreateCellStyle();
                dateStyle.DataFormat = format.GetFormat("yyyy-mm-dd");
                dateTimeStyle = Book.CreateCellStyle();
                dateTimeStyle.DataFormat = format.GetFormat("yyyy-mm-dd hh:mm:ss");
            }
            return withTime ? dateTimeStyle : dateStyle;
        }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        readonly Workbook book;
        readonly List<Worksheet> sheets = new List<Worksheet>();
        internal WorksheetCollection(Workbook book) { this.book = book; }
        public int Count { get { return sheets.Count; } }
        public Worksheet this[int index] { get { return sheets[index]; } }
        public Worksheet this[string name] { get { return sheets.First(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)); } }
        public Worksheet Add(string name)
        {
            var ws = new Worksheet(book, book.Book.CreateSheet(name));
            sheets.Add(ws);
            return ws;
        }
        public IEnumerator<Worksheet> GetEnumerator() { return sheets.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return sheets.GetEnumerator(); }
    }

    public class Worksheet
    {
        internal readonly ISheet Sheet;
        internal Worksheet(Workbook book, ISheet sheet) { Workbook = book; Sheet = sheet; Rows = new WorksheetRowCollection(this); }
        public Workbook Workbook { get; }
        public string Name { get { return Sheet.SheetName; } }
        public WorksheetRowCollection Rows { get; }
    }

    public class WorksheetRowCollection
    {
        readonly Worksheet sheet;
        internal WorksheetRowCollection(Worksheet sheet) { this.sheet = sheet; }
        public WorksheetRow this[int index] { get { return new WorksheetRow(sheet, sheet.Sheet.GetRow(index) ?? sheet.Sheet.CreateRow(index)); } }
    }

    public class WorksheetRow
    {
        internal WorksheetRow(Worksheet sheet, IRow row) { Worksheet = sheet; Row = row; Cells = new WorksheetCellCollection(this); }
        internal readonly IRow Row;
        public Worksheet Worksheet { get; }
        public int Index { get { return Row.RowNum; } }
        public WorksheetCellCollection Cells { get; }
    }

    public class WorksheetCellCollection
    {
        readonly WorksheetRow row;
        internal WorksheetCellCollection(WorksheetRow row) { this.row = row; }
        public WorksheetCell this[int index] { get { return new WorksheetCell(row.Worksheet, row.Row.GetCell(index) ?? row.Row.CreateCell(index)); } }
    }

    public class WorksheetCell
    {
        readonly Worksheet sheet;
        readonly ICell cell;
        internal WorksheetCell(Worksheet sheet, ICell cell) { this.sheet = sheet; this.cell = cell; }
        public int RowIndex { get { return cell.RowIndex; } }
        public int ColumnIndex { get { return cell.ColumnIndex; } }
        public object Value
        {
            get
            {
                switch (cell.CellType)
                {
                    case CellType.Numeric: return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                    case CellType.String: return cell.StringCellValue;
                    case CellType.Boolean: return cell.BooleanCellValue;
                    default: return null;
                }
            }
            set
            {
                if (value == null || value is DBNull) { cell.SetBlank(); return; }
                if (value is DateTime)
                {
                    var d = (DateTime)value;
                    cell.SetCellValue(d);
                    cell.CellStyle = sheet.Workbook.DateStyle(d.TimeOfDay != TimeSpan.Zero);
                    return;
                }
                if (value is bool) { cell.SetCellValue((bool)value); return; }
                if (value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint
                    || value is long || value is ulong || value is float || value is double || value is decimal)
                {
                    cell.SetCellValue(Convert.ToDouble(value));
                    return;
                }
                var s = value.ToString();
                cell.SetCellValue(s.Length > 32767 ? s.Substring(0, 32767) : s);
            }
        }
    }
}

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public enum FileLimitBehaviour { ThrowException, TruncateData }

    public delegate void CellExportingEventHandler(object sender, CellExportingEventArgs e);
    public class CellExportingEventArgs : CancelEventArgs
    {
        internal CellExportingEventArgs(Worksheet sheet, int rowIndex, int columnIndex, UltraGridRow row, UltraGridColumn column, object value)
        {
            CurrentWorksheet = sheet; CurrentRowIndex = rowIndex; CurrentColumnIndex = columnIndex; GridRow = row; GridColumn = column; Value = value;
        }
        public Worksheet CurrentWorksheet { get; }
        public Workbook Workbook { get { return CurrentWorksheet.Workbook; } }
        public int CurrentRowIndex { get; }
        public int CurrentColumnIndex { get; }
        public UltraGridRow GridRow { get; }
        public UltraGridColumn GridColumn { get; }
        public object Value { get; set; }
    }

    // Writes the grid's first band as shown: visible columns in display order under their
    // captions, then each visible row; CellExporting may change or take over each value.
    public class UltraGridExcelExporter : Component
    {
        const int MaxRows = 65536, MaxColumns = 256;
        public UltraGridExcelExporter() { }
        public UltraGridExcelExporter(IContainer container) { if (container != null) container.Add(this); }
        public FileLimitBehaviour FileLimitBehaviour { get; set; }
        public event CellExportingEventHandler CellExporting;
        protected virtual void OnCellExporting(CellExportingEventArgs e) { CellExporting?.Invoke(this, e); }

        public Workbook Export(UltraGrid grid)
        {
            var book = new Workbook();
            Export(grid, book.Worksheets.Add("Sheet1"));
            return book;
        }

        public Workbook Export(UltraGrid grid, string fileName)
        {
            var book = Export(grid);
            book.Save(fileName);
            return book;
        }

        public void Export(UltraGrid grid, Worksheet sheet)
        {
            if (grid.DisplayLayout.Bands.Count == 0) return;
            // Child bands aren't written here, so a parent row is followed by no child rows, while
            // the Infragistics exporter writes a hierarchical grid's child rows under their
            // parents.
            var columns = grid.DisplayLayout.Bands[0].Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
            var rows = grid.Rows.Where(r => !r.Hidden).ToList();
            if (columns.Count > MaxColumns || rows.Count + 1 > MaxRows)
            {
                if (FileLimitBehaviour == FileLimitBehaviour.ThrowException) throw new InvalidOperationException("The grid exceeds the limits of the Excel file format.");
                if (columns.Count > MaxColumns) columns = columns.Take(MaxColumns).ToList();
                if (rows.Count + 1 > MaxRows) rows = rows.Take(MaxRows - 1).ToList();
            }
            for (int c = 0; c < columns.Count; c++)
            {
                sheet.Rows[0].Cells[c].Value = columns[c].Header.Caption;
                sheet.Sheet.SetColumnWidth(c, Math.Min(255 * 256, Math.Max(1, columns[c].Width) * 256 / 7));
            }
            for (int r = 0; r < rows.Count; r++)
                for (int c = 0; c < columns.Count; c++)
                {
                    var e = new CellExportingEventArgs(sheet, r + 1, c, rows[r], columns[c], rows[r].Cells[columns[c]].Value);
                    OnCellExporting(e);
                    // The cell gets the raw value with no number format, colour or font from the
                    // grid (dates aside), unlike the Infragistics exporter, which carries the
                    // columns' formats and the cells' appearances over to the sheet.
                    if (!e.Cancel) sheet.Rows[r + 1].Cells[c].Value = e.Value;
                }
        }
    }
}

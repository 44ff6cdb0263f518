// Stand-in for the FastReport report engine: the Excel 2007 export (FastReport.Export.OoXML), writing
// a real .xlsx file through NPOI's XSSF. One sheet holds the report's name, its parameters and each
// band's column names and rows; numbers and dates stay numbers and dates.
using System;
using System.Data;
using System.IO;
using FastReport.Data;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace FastReport.Export.OoXML
{
    public class Excel2007Export
    {
        public void Export(Report report, string fileName)
        {
            if (report.PreparedBands == null) report.Prepare();
            var book = new XSSFWorkbook();
            ISheet sheet = book.CreateSheet(WorkbookUtil.CreateSafeSheetName(report.ReportName));
            ICellStyle dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");
            int r = 0;
            sheet.CreateRow(r++).CreateCell(0).SetCellValue(report.ReportName);
            foreach (Parameter p in report.Parameters)
            {
                IRow row = sheet.CreateRow(r++);
                row.CreateCell(0).SetCellValue(p.Name);
                row.CreateCell(1).SetCellValue(Convert.ToString(p.Value));
            }
            // Only parameters and band rows are written, whereas FastReport's own export
            // reproduces the prepared report pages with their layout.
            foreach (DataTable band in report.PreparedBands)
            {
                r++;
                sheet.CreateRow(r++).CreateCell(0).SetCellValue(band.TableName);
                IRow header = sheet.CreateRow(r++);
                for (int c = 0; c < band.Columns.Count; c++) header.CreateCell(c).SetCellValue(band.Columns[c].ColumnName);
                foreach (DataRow data in band.Rows)
                {
                    IRow row = sheet.CreateRow(r++);
                    for (int c = 0; c < band.Columns.Count; c++)
                    {
                        ICell cell = row.CreateCell(c);
                        object value = data[c];
                        TypeCode type = Convert.GetTypeCode(value);
                        if (type == TypeCode.DateTime)
                        {
                            cell.SetCellValue((DateTime)value);
                            cell.CellStyle = dateStyle;
                        }
                        else if (type == TypeCode.Boolean) cell.SetCellValue((bool)value);
                        else if (type >= TypeCode.SByte && type <= TypeCode.Decimal) cell.SetCellValue(Convert.ToDouble(value));
                        else cell.SetCellValue(Convert.ToString(value));
                    }
                }
            }
            using (FileStream file = File.Create(fileName)) book.Write(file);
        }
    }
}

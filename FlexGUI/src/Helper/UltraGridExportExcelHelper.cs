/*
 * Exports an UltraGrid to a uniquely named .xls file in a Temp folder under the working directory
 * and then opens it, showing a warning instead when the grid has no rows. A CellExporting handler
 * rewrites each non-null cell value with certain characters removed and writes the result straight
 * into the worksheet cell. The cursor and status bar show a busy state during the export and are
 * restored in a finally block, even if the export throws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FlexGUI.Service;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Windows.Forms;
using System.IO;


namespace FlexGUI.Helper
{
    /// <summary>
    /// UltraGrid导出数据到Excel
    /// </summary>
    public class UltraGridExportExcelHelper
    {

        /// <summary>
        /// 导出到excel
        /// </summary>
        /// <param name="ultraGrid"></param>
        public static void ExportToExcel(Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid)
        {
            if (ultraGrid.Rows.Count == 0)
            {
                MessageService.ShowWarningOK("没有数据可以导出");
                return;
            }

            // Create an instance of the excel exporter.
            UltraGridExcelExporter ultraGridExcelExporter = new UltraGridExcelExporter();
            // Data beyond the Excel file-format limits is cut off rather than stopping the export.
            ultraGridExcelExporter.FileLimitBehaviour = FileLimitBehaviour.TruncateData;
            ultraGridExcelExporter.CellExporting += new CellExportingEventHandler(ultraGridExcelExporter_CellExporting);


            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            StatusBarService.ShowStatusProcessBar("正在导出数据...");
            try
            {
                // Export the grid to an Excel file.
                string fileName = "Report" + DateTime.Now.Ticks + ".xls";
                // This path depends on Environment.CurrentDirectory, so the folder moves if the
                // process working directory changes.
                string direName = Path.Combine(Environment.CurrentDirectory, "Temp");
                if (!Directory.Exists(direName))
                    Directory.CreateDirectory(direName);
                string fullName = Path.Combine(direName, fileName);
                // Tick-based names rarely clash, but any existing file with the same name is
                // removed first.
                if (File.Exists(fullName))
                    File.Delete(fullName);

                ultraGridExcelExporter.FileLimitBehaviour = FileLimitBehaviour.TruncateData;
                ultraGridExcelExporter.Export(ultraGrid, fullName);

                list = new List<int>();
                ultraGridExcelExporter.Export(ultraGrid);

                // Opens the file in whatever program the shell associates with .xls.
                System.Diagnostics.Process.Start(fullName);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }

        }

        static List<int> list = new List<int>();
        static void ultraGridExcelExporter_CellExporting(object sender, CellExportingEventArgs e)
        {
            // The excel xml parser doesn't like some characters, so we'll
            // just ignore any that cannot be decoded properly.
            if (null == e.Value)
                return;
            string str = e.Value.ToString();
            Encoding unicode = Encoding.GetEncoding("Unicode");
            byte[] buf = unicode.GetBytes(str);
            StringBuilder sb = new StringBuilder();

            char[] uc1 = Encoding.Unicode.GetChars(buf);
            for (int i = 0; i < uc1.Length; i++)
            {
                int a = uc1[i];
                // Example: "a\tb" becomes "ab" because tab (9) is below space (32). Double quotes
                // and codes 128 to 255 are also dropped, while other ASCII characters and codes of
                // 256 and up are kept.
                if (a < (int)' ')
                {
                    continue;
                }
                if (a == '\"')
                {
                    continue;

                }

                if (a > 127)
                {
                    if (a < 256)
                    {
                        continue;
                    }
                }
                // Each character code is written to the debug output only the first time the
                // shared list sees it.
                if (list.IndexOf(a) < 0)
                {
                    System.Diagnostics.Debug.Write(uc1[i]);
                    System.Diagnostics.Debug.WriteLine(Convert.ToString(a));
                    list.Add(a);
                }
                sb.Append(uc1[i]);
            }
            str = sb.ToString();
            e.CurrentWorksheet.Rows[e.CurrentRowIndex].Cells[e.CurrentColumnIndex].Value = str;
            // Cancel stops the exporter from writing its own value for this cell, so the cleaned
            // string set above stays.
            e.Cancel = true;
        }


    }
}

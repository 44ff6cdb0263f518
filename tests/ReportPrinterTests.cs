/*
 * Checks FastReportHelper's preview, print and export against the shipped templates, and checks
 * the template settings form. Before each test the constructor copies the PrintTemplate folder
 * into PrintTemplateDirectory. Bill builds a two-table DataSet, and Parameters gives one report
 * parameter. Preview runs a call that opens a modal preview and reads it back through a timer.
 * FirstReport selects the catalogue's first template, and Design opens that template through a
 * swapped BillShowHelper context so the designer form can be captured.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonInterface;
using CommonUI.Helper;
using FastReport.Design;
using FastReport.Utils;
using FlexGUI;
using FlexGUI.Common;
using NPOI.XSSF.UserModel;
using ReportPrinter;
using Xunit;

namespace Tests
{
    /// <summary>A bill's detail line as the bill forms hold it; a list of them is registered under the type's name.</summary>
    public class DeliverBillDetail : DataCurrency
    {
        public string GoodsName { get; set; }
        /// <summary>
        /// Qty is a public field, not a property; the preview test still finds its value among the
        /// cells.
        /// </summary>
        public int Qty;
    }

    public class ReportPrinterTests
    {
        public ReportPrinterTests()
        {
            // The shipped catalogue and templates, as the build puts them beside CrmClient.exe.
            Directory.CreateDirectory(FlexGUIGlobal.Instance.PrintTemplateDirectory);
            // The destination path is built by concatenation, so PrintTemplateDirectory has to end
            // in a separator. Existing files are overwritten.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../PrintTemplate")))
                File.Copy(file, FlexGUIGlobal.Instance.PrintTemplateDirectory + Path.GetFileName(file), true);
        }

        /// <summary>
        /// Each table's name is the name under which its rows reach the template: the bill header
        /// is PH0001 and the detail line is 12 of one item.
        /// </summary>
        static DataSet Bill()
        {
            var bill = new DataSet();
            bill.Tables.Add("DeliverBill").Columns.Add("BillCode");
            bill.Tables[0].Rows.Add("PH0001");
            DataTable detail = bill.Tables.Add("DeliverBillDetail");
            detail.Columns.Add("GoodsName");
            detail.Columns.Add("Qty", typeof(int));
            detail.Rows.Add("茶叶", 12);
            return bill;
        }

        static List<KeyValuePair<string, object>> Parameters()
        {
            return new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("制单人", "admin") };
        }

        static IEnumerable<Control> All(Control parent)
        {
            // Returns every descendant control depth-first, each one before its own children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>Runs show, which opens a modal preview; gives the preview's title and its grids' cells, and closes it.</summary>
        static List<string> Preview(Action show)
        {
            var seen = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Unlike Click, the timer stops at the first modal form it sees. It records
                    // that form's title and every DataGridView cell as text, then closes the form
                    // instead of answering OK.
                    Form preview = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (preview == null)
                        return;
                    timer.Stop();
                    seen.Add(preview.Text);
                    foreach (DataGridView grid in All(preview).OfType<DataGridView>())
                        foreach (DataGridViewRow row in grid.Rows)
                            seen.AddRange(row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)));
                    preview.Close();
                };
                timer.Start();
                show();
            }
            return seen;
        }

        [Fact]
        public void PreviewShowsTheBillsRowsUnderTheTemplatesName()
        {
            using (var owner = new Form())
            {
                owner.Show();
                DataSet bill = Bill();
                // Keys are data source names; a DataTable and a list of objects can both be
                // registered.
                var data = new Dictionary<string, List<object>>
                {
                    { "DeliverBill", new List<object> { bill.Tables[0] } },
                    { "DeliverBillDetail", new List<object> { new DeliverBillDetail { GoodsName = "茶叶", Qty = 12 } } },
                };
                // PreView returns "" on success, and the preview's title is the template's name.
                List<string> seen = Preview(() => Assert.Equal("", FastReportHelper.PreView(data, "配货单")));
                Assert.Equal("配货单", seen[0]);
                Assert.Contains("PH0001", seen);
                Assert.Contains("茶叶", seen);
                // An unknown template name returns a message string without any preview being
                // opened.
                Assert.Equal("模版文件不存在！", FastReportHelper.PreView(data, "没有的报表"));

                // By file name, a list is registered under its items' type name, with their fields.
                var details = new BindingList<DeliverBillDetail> { new DeliverBillDetail { GoodsName = "咖啡", Qty = 3 } };
                seen = Preview(() => FastReportHelper.Preview(details, "配货单.frx"));
                Assert.Contains("咖啡", seen);
                Assert.Contains("3", seen);
            }
        }

        [Fact]
        public void PrintRaisesReportPrintedWithTheBillAndItsParameters()
        {
            FastReport.Report printed = null;
            // The sender of ReportPrinted is the printed report. The handler is removed in finally
            // so it cannot catch reports printed by other tests.
            EventHandler handler = (s, e) => printed = (FastReport.Report)s;
            Config.ReportSettings.ReportPrinted += handler;
            try
            {
                Assert.Equal("", FastReportHelper.Print_ByParameter(Bill(), Parameters(), "配货单"));
            }
            finally
            {
                Config.ReportSettings.ReportPrinted -= handler;
            }
            // The prepared band's first row holds the bill's code, and the parameter keeps its
            // value.
            Assert.Equal("PH0001", printed.PreparedBands[0].Rows[0]["BillCode"]);
            Assert.Equal("admin", printed.Parameters.Single(p => p.Name == "制单人").Value);
        }

        [Fact]
        public void ExportWritesTheBillToTheExcelFileNamed()
        {
            // A GUID file name keeps runs from colliding in the temp folder.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            Assert.Equal("", FastReportHelper.Export_ByParameter(Bill(), file, Parameters(), "配货单"));
            List<string> cells;
            using (FileStream stream = File.OpenRead(file))
            {
                var sheet = new XSSFWorkbook(stream).GetSheetAt(0);
                // LastRowNum is zero-based, hence the + 1; rows that were never written come back
                // null and are skipped.
                cells = Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null)
                    .SelectMany(r => r.Cells).Select(c => c.ToString()).ToList();
            }
            File.Delete(file);
            // The first written cell is the report title.
            Assert.Equal("配货单", cells[0]);
            Assert.Contains("admin", cells);
            Assert.Contains("PH0001", cells);
            Assert.Contains("12", cells);
        }

        static TreeNode FirstReport(PrintTemplateSettingForm form)
        {
            // treeReports is private. The first template under the first group is selected,
            // because that is the node btnDesign_Click and SetTemplateFile act on.
            var tree = (TreeView)typeof(PrintTemplateSettingForm).GetField("treeReports", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            Assert.Equal("销售管理", tree.Nodes[0].Text);
            return tree.SelectedNode = tree.Nodes[0].Nodes[0];
        }

        static Form Design(PrintTemplateSettingForm form)
        {
            var context = new CrmClientTests.Context();
            // The main context is saved and put back after the click, so only the designer opened
            // here is captured in the temporary context.
            IPlugInContext main = BillShowHelper.context;
            BillShowHelper.context = context;
            typeof(PrintTemplateSettingForm).GetMethod("btnDesign_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            BillShowHelper.context = main;
            return context.Shown;
        }

        [Fact]
        public void TemplateSettingListsTheCatalogueOpensATemplateInTheDesignerAndSetsItsFile()
        {
            var form = new PrintTemplateSettingForm();
            TreeNode node = FirstReport(form);
            Assert.Equal("配货单（配货单.frx）", node.Text);
            // The designer's title is the template's file name.
            Assert.Equal("配货单.frx", Assert.IsType<DesignerForm>(Design(form)).Text);

            string copy = Path.Combine(Path.GetTempPath(), "配货单副本.frx");
            File.Copy(FlexGUIGlobal.Instance.PrintTemplateDirectory + "配货单.frx", copy, true);
            // Points the node at the copy by its full path. A new settings form shows that path in
            // the node text and opens the copy, so the setting outlives the form instance.
            typeof(PrintTemplateSettingForm).GetMethod("SetTemplateFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { node, copy });
            form = new PrintTemplateSettingForm();
            Assert.Equal("配货单（" + copy + "）", FirstReport(form).Text);
            Assert.Equal("配货单副本.frx", Design(form).Text);
            File.Delete(copy);
        }
    }
}

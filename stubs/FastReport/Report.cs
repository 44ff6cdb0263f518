// Stand-in for the FastReport report engine: the report (FastReport.Report) with its parameters and
// registered data (FastReport.Data). A template is a plain XML file:
//   <Report Name="title"><Parameter Name="name" /><DataBand DataSource="source" /> ...</Report>
// Load reads it; RegisterData takes DataTables, DataSets and lists of objects (their public properties,
// fields too with AllowFields, and members of nested objects down to the given level as "Member.Field")
// under a data source name; Prepare gives each DataBand the rows of the data source of its name.
// Show opens the preview window; Print sends the report to the default printer and then raises
// Config.ReportSettings.ReportPrinted (where no printer is installed it only raises it).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Utils;

namespace FastReport
{
    public class Report : IDisposable
    {
        readonly Dictionary<string, DataTable> data = new Dictionary<string, DataTable>();
        XElement template;

        public Report() { Parameters = new ParameterCollection(); }

        public string FileName { get; private set; }
        /// <summary>The template's Name: the preview's title.</summary>
        public string ReportName { get; private set; }
        public ParameterCollection Parameters { get; private set; }
        /// <summary>After Prepare: the data source of each of the template's DataBands that has one, in order.</summary>
        public List<DataTable> PreparedBands { get; private set; }

        public void Load(string fileName)
        {
            Clear();
            template = XElement.Load(fileName);
            FileName = fileName;
            ReportName = (string)template.Attribute("Name") ?? Path.GetFileNameWithoutExtension(fileName);
            foreach (XElement parameter in template.Elements("Parameter"))
                Parameters.Add(new Parameter((string)parameter.Attribute("Name")));
        }

        public void RegisterData(IEnumerable data, string name, BOConverterFlags flags, int maxNestingLevel)
        {
            var table = new DataTable(name);
            List<Member> members = null;
            foreach (object item in data)
            {
                if (members == null)
                {
                    members = Member.Of(item.GetType(), flags, maxNestingLevel);
                    foreach (Member m in members) table.Columns.Add(m.Name, m.Type);
                }
                table.Rows.Add(members.Select(m => m.Get(item) ?? DBNull.Value).ToArray());
            }
            RegisterData(table, name);
        }

        public void RegisterData(DataTable table, string name) { data[name] = table; }

        public void RegisterData(DataSet dataSet)
        {
            foreach (DataTable table in dataSet.Tables) RegisterData(table, table.TableName);
        }

        public void SetParameterValue(string name, object value)
        {
            Parameter parameter = Parameters.FirstOrDefault(p => p.Name == name);
            if (parameter == null) Parameters.Add(parameter = new Parameter(name));
            parameter.Value = value;
        }

        public void Prepare()
        {
            PreparedBands = new List<DataTable>();
            DataTable table;
            foreach (XElement band in template.Elements("DataBand"))
                if (data.TryGetValue((string)band.Attribute("DataSource") ?? "", out table)) PreparedBands.Add(table);
        }

        public void Show() { Show(true, null); }

        public void Show(bool modal, IWin32Window owner)
        {
            Prepare();
            var preview = new PreviewForm(this);
            if (modal) preview.ShowDialog(owner);
            else preview.Show(owner);
        }

        public void Print()
        {
            Prepare();
            if (PrinterSettings.InstalledPrinters.Count > 0)
                using (var document = new ReportPrintDocument(this)) document.Print();
            Config.ReportSettings.OnReportPrinted(this);
        }

        public void Clear()
        {
            template = null;
            FileName = ReportName = null;
            data.Clear();
            Parameters.Clear();
            PreparedBands = null;
        }

        public void Delete() { Dispose(); }

        public void Dispose() { Clear(); }
    }

    /// <summary>A column of a list's rows: a member of the items, or of an object they hold.</summary>
    class Member
    {
        public string Name;
        public Type Type;
        public Func<object, object> Get;

        public static List<Member> Of(Type type, BOConverterFlags flags, int level)
        {
            var members = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0)
                .Select(p => new Member { Name = p.Name, Type = p.PropertyType, Get = o => p.GetValue(o, null) }).ToList();
            if ((flags & BOConverterFlags.AllowFields) != 0)
                members.AddRange(type.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => new Member { Name = f.Name, Type = f.FieldType, Get = f.GetValue }));
            var columns = new List<Member>();
            foreach (Member m in members)
            {
                Type t = Nullable.GetUnderlyingType(m.Type) ?? m.Type;
                if (t.IsEnum)
                    columns.Add(new Member { Name = m.Name, Type = typeof(string), Get = o => Convert.ToString(m.Get(o)) });
                else if (t.IsPrimitive || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime))
                    columns.Add(new Member { Name = m.Name, Type = t, Get = m.Get });
                else if (level > 1 && !typeof(IEnumerable).IsAssignableFrom(t))
                    foreach (Member c in Of(t, flags, level - 1))
                        columns.Add(new Member { Name = m.Name + "." + c.Name, Type = c.Type, Get = o => { object v = m.Get(o); return v == null ? null : c.Get(v); } });
            }
            return columns;
        }
    }

    /// <summary>The preview window: the report's name, its parameters and each band's rows; 打印 prints the report.</summary>
    class PreviewForm : Form
    {
        public PreviewForm(Report report)
        {
            Text = report.ReportName;
            Size = new Size(900, 650);
            StartPosition = FormStartPosition.CenterParent;
            var tools = new ToolStrip();
            tools.Items.Add("打印", null, (s, e) => report.Print());
            tools.Items.Add("关闭", null, (s, e) => Close());
            var parts = new List<Control> { new Label { Text = report.ReportName, Height = 40, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 16, FontStyle.Bold) } };
            foreach (Parameter p in report.Parameters) parts.Add(new Label { Text = p.Name + "：" + p.Value, Height = 22 });
            foreach (DataTable band in report.PreparedBands)
            {
                parts.Add(new Label { Text = band.TableName, Height = 26, TextAlign = ContentAlignment.BottomLeft, Font = new Font(Font, FontStyle.Bold) });
                var grid = new DataGridView { DataSource = band, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, BackgroundColor = Color.White,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
                grid.Height = grid.ColumnHeadersHeight + band.Rows.Count * grid.RowTemplate.Height + 20;
                parts.Add(grid);
            }
            var body = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.White };
            // The last control added docks topmost, so the parts go in from the bottom up.
            for (int i = parts.Count - 1; i >= 0; i--)
            {
                parts[i].Dock = DockStyle.Top;
                body.Controls.Add(parts[i]);
            }
            Controls.Add(body);
            Controls.Add(tools);
        }
    }

    /// <summary>The printed report: its name and parameters, then each band's column names and rows as a table, over as many pages as they take.</summary>
    class ReportPrintDocument : PrintDocument
    {
        readonly List<KeyValuePair<bool, string[]>> lines = new List<KeyValuePair<bool, string[]>>();
        int next;

        public ReportPrintDocument(Report report)
        {
            DocumentName = report.ReportName;
            Add(true, report.ReportName);
            foreach (Parameter p in report.Parameters) Add(false, p.Name + "：" + p.Value);
            foreach (DataTable band in report.PreparedBands)
            {
                Add(true, band.TableName);
                Add(true, band.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
                foreach (DataRow row in band.Rows) Add(false, row.ItemArray.Select(Convert.ToString).ToArray());
            }
        }

        void Add(bool bold, params string[] cells) { lines.Add(new KeyValuePair<bool, string[]>(bold, cells)); }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            next = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Font font = SystemFonts.DefaultFont;
            var format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap, LineAlignment = StringAlignment.Center };
            Rectangle area = e.MarginBounds;
            using (var bold = new Font(font, FontStyle.Bold))
            {
                float height = font.GetHeight(e.Graphics) + 6, y = area.Top;
                for (; next < lines.Count && y + height <= area.Bottom; next++, y += height)
                {
                    string[] cells = lines[next].Value;
                    float width = area.Width / (float)cells.Length;
                    for (int i = 0; i < cells.Length; i++)
                    {
                        var cell = new RectangleF(area.Left + i * width, y, width, height);
                        if (cells.Length > 1) e.Graphics.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                        e.Graphics.DrawString(cells[i], lines[next].Key ? bold : font, Brushes.Black, cell, format);
                    }
                }
            }
            e.HasMorePages = next < lines.Count;
        }
    }
}

namespace FastReport.Data
{
    [Flags]
    public enum BOConverterFlags { None = 0, AllowFields = 1 }

    public class Parameter
    {
        public Parameter(string name)
        {
            Name = name;
            DataType = typeof(string);
        }

        public string Name { get; private set; }
        public Type DataType { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : Collection<Parameter> { }
}

namespace FastReport.Utils
{
    /// <summary>The user interface's language: LoadLocale reads a locale file and keeps it (the stand-in's windows are in Chinese as they are).</summary>
    public static class Res
    {
        static XDocument locale;

        public static void LoadLocale(string fileName) { locale = XDocument.Load(fileName); }
    }

    public static class Config
    {
        static readonly ReportSettings reportSettings = new ReportSettings();

        public static ReportSettings ReportSettings { get { return reportSettings; } }
    }

    public class ReportSettings
    {
        /// <summary>Raised after each report is printed; the sender is the report.</summary>
        public event EventHandler ReportPrinted;

        internal void OnReportPrinted(Report report)
        {
            if (ReportPrinted != null) ReportPrinted(report, EventArgs.Empty);
        }
    }
}

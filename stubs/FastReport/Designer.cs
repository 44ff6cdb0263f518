// Stand-in for the FastReport report engine: the report designer (FastReport.Design). It opens the
// template file of a loaded report as text, lets it be edited and saves it back (保存) once it reads
// as XML. Its caption is the template's file name.
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace FastReport.Design
{
    public class DesignerForm : Form
    {
        readonly string fileName;
        readonly TextBox editor = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, AcceptsTab = true, Dock = DockStyle.Fill,
            Font = new Font(FontFamily.GenericMonospace, 10) };

        public DesignerForm(Report report)
        {
            fileName = report.FileName;
            Text = Path.GetFileName(fileName);
            editor.Text = File.ReadAllText(fileName);
            var tools = new ToolStrip();
            tools.Items.Add("保存", null, (s, e) => Save());
            Controls.Add(editor);
            Controls.Add(tools);
        }

        void Save()
        {
            try
            {
                XDocument.Parse(editor.Text);
            }
            catch (XmlException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            File.WriteAllText(fileName, editor.Text);
        }
    }
}

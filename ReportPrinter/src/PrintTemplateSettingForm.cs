/*
 * Builds the whole dialog in code. The constructor lays out a tree and three buttons, then loads
 * the XML catalogue from the template directory. It adds one node per Folder element, and under
 * each a child per Report element that carries its XmlElement in Tag. Designing and re-pointing
 * both go through SelectedReport, which accepts only those child nodes. Setting a file writes the
 * attribute into the same in-memory document and saves it straight back to disk, so the tree and
 * the file stay in step.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CommonUI.Helper;
using FastReport;
using FastReport.Design;
using FlexGUI;
using FlexGUI.Controls;
using FlexGUI.Service;

namespace ReportPrinter
{
    /// <summary>
    /// 打印模板: lists the reports of the catalogue PrintTemplate.xml by folder. 设计 opens the chosen
    /// report's template in the designer in the main window; 设置模板 sets another template file for it.
    /// </summary>
    public class PrintTemplateSettingForm : FlexForm
    {
        /// <summary>
        /// Resolved once when the form is created; both Load and Save use this path.
        /// </summary>
        private readonly string catalogueFile = Path.Combine(FlexGUIGlobal.Instance.PrintTemplateDirectory, "PrintTemplate.xml");
        private readonly XmlDocument catalogue = new XmlDocument();
        private TreeView treeReports = new TreeView();

        public PrintTemplateSettingForm()
        {
            Text = "打印模板";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(480, 420);
            treeReports.Dock = DockStyle.Fill;
            treeReports.HideSelection = false;
            // Double-clicking any node runs the design handler; folder nodes carry no Tag, so
            // SelectedReport rejects them with a warning.
            treeReports.NodeMouseDoubleClick += btnDesign_Click;
            Button btnDesign = new Button { Text = "设计", Dock = DockStyle.Right };
            Button btnSetFile = new Button { Text = "设置模板", Dock = DockStyle.Right };
            Button btnClose = new Button { Text = "关闭", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            btnDesign.Click += btnDesign_Click;
            btnSetFile.Click += btnSetFile_Click;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.AddRange(new Control[] { btnDesign, btnSetFile, btnClose });
            // The tree is added before the bottom panel, and docking lays out later controls
            // first, so the panel takes the bottom strip and the tree fills the rest.
            Controls.Add(treeReports);
            Controls.Add(buttons);
            CancelButton = btnClose;

            // Load throws if the catalogue is missing or malformed, so the form cannot be
            // constructed without it.
            catalogue.Load(catalogueFile);
            foreach (XmlElement folder in catalogue.SelectNodes("Reports/Folder"))
            {
                TreeNode folderNode = treeReports.Nodes.Add(folder.GetAttribute("Name"));
                foreach (XmlElement report in folder.SelectNodes("Report"))
                    folderNode.Nodes.Add(new TreeNode(NodeText(report)) { Tag = report });
            }
            treeReports.ExpandAll();
        }

        /// <summary>
        /// Example: ReportName A with FileName b.frx gives the text A（b.frx）; the same text is
        /// rebuilt after a file is changed.
        /// </summary>
        private static string NodeText(XmlElement report)
        {
            return report.GetAttribute("ReportName") + "（" + report.GetAttribute("FileName") + "）";
        }

        private XmlElement SelectedReport()
        {
            // Folder nodes have no Tag, so the as cast yields null for them just as for no
            // selection.
            XmlElement report = treeReports.SelectedNode == null ? null : treeReports.SelectedNode.Tag as XmlElement;
            if (report == null)
                MessageService.ShowWarningOK("请选择一个报表！");
            return report;
        }

        private void btnDesign_Click(object sender, EventArgs e)
        {
            XmlElement report = SelectedReport();
            if (report == null)
                return;
            // Found as FastReportHelper finds it: a file name that is already a usable path is used
            // as it is, else it is taken in the template directory.
            string file = report.GetAttribute("FileName");
            // Example: if a.frx is not found as given, the template directory is prefixed by plain
            // concatenation, so the result is a valid path only when that directory string ends
            // with a separator.
            if (!File.Exists(file))
                file = FlexGUIGlobal.Instance.PrintTemplateDirectory + file;
            if (!File.Exists(file))
            {
                MessageService.ShowWarningOK("模版文件不存在！");
                return;
            }
            Report template = new Report();
            template.Load(file);
            // The designer opens as an MDI child through BillShowHelper's context, and this dialog
            // then closes.
            BillShowHelper.context.ShowMdiWindowEx(new DesignerForm(template));
            Close();
        }

        private void btnSetFile_Click(object sender, EventArgs e)
        {
            if (SelectedReport() == null)
                return;
            // The dialog starts in the template directory. The chosen full path is stored as it
            // is, which btnDesign_Click accepts because File.Exists succeeds on it.
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "打印模板(*.frx)|*.frx", InitialDirectory = FlexGUIGlobal.Instance.PrintTemplateDirectory })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    SetTemplateFile(treeReports.SelectedNode, dialog.FileName);
            }
        }

        private void SetTemplateFile(TreeNode node, string fileName)
        {
            // Reached only after SelectedReport succeeded while the modal dialog kept the
            // selection fixed, so the Tag is a report element.
            XmlElement report = (XmlElement)node.Tag;
            report.SetAttribute("FileName", fileName);
            // Saved at once, so each change is on disk before the node text is refreshed.
            catalogue.Save(catalogueFile);
            node.Text = NodeText(report);
        }
    }
}

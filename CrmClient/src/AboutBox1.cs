/*
 * Builds a fixed-size dialog in code, centred on its owner. It shows the program name from
 * FlexGUIGlobal and the version of the running assembly, with one button that closes it.
 */
using System.Reflection;
using System.Windows.Forms;

namespace CrmClient
{
    /// <summary>
    /// 关于: the program's name and version.
    /// </summary>
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Text = "关于";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 110);
            // GetExecutingAssembly is the assembly that holds this class, so the version shown is
            // CrmClient's.
            var info = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Text = FlexGUI.FlexGUIGlobal.Instance.ProgramAppName + "\r\n版本 " + Assembly.GetExecutingAssembly().GetName().Version,
            };
            var ok = new Button { Dock = DockStyle.Bottom, Text = "确定", DialogResult = DialogResult.OK };
            // The Fill label is added before the Bottom button. Docking lays out the last-added
            // control first, so the button takes the bottom strip and the label fills the rest.
            Controls.Add(info);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}

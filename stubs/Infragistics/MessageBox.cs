// Stand-in for the Infragistics NetAdvantage controls: Infragistics.Win.UltraMessageBox, shown as a
// standard MessageBox with the info's text, caption, buttons and icon.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraMessageBox
{
    /// <summary>
    /// Shows the info in a standard Windows Forms MessageBox, folding Header and Footer into the
    /// text and ignoring Style, ButtonAlignment and ShowHelpButton.
    /// </summary>
    public enum MessageBoxStyle { Default, Standard, Vista }

    public class UltraMessageBoxInfo
    {
        public string Text { get; set; }
        public string Caption { get; set; }
        public string Header { get; set; }
        public string Footer { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public MessageBoxDefaultButton DefaultButton { get; set; }
        public MessageBoxStyle Style { get; set; }
        public HAlign ButtonAlignment { get; set; }
        public DefaultableBoolean ShowHelpButton { get; set; }
        public IWin32Window Owner { get; set; }
    }

    public class UltraMessageBoxManager : Component
    {
        public UltraMessageBoxManager() { }
        public UltraMessageBoxManager(IContainer container) { if (container != null) container.Add(this); }

        public DialogResult ShowMessageBox(UltraMessageBoxInfo info)
        {
            string text = info.Text ?? "";
            if (!string.IsNullOrEmpty(info.Header)) text = info.Header + "\n\n" + text;
            if (!string.IsNullOrEmpty(info.Footer)) text = text + "\n\n" + info.Footer;
            return MessageBox.Show(info.Owner, text, info.Caption ?? "", info.Buttons, info.Icon, info.DefaultButton);
        }
    }
}

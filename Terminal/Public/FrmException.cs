/*
 * Builds a centred dialog that shows an exception's message above its full text; the close button
 * returns DialogResult.OK and, as AcceptButton, also answers Enter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Terminal.Public
{
    /// <summary>
    /// Shows an exception that ends the program: its message and details, and a close button.
    /// </summary>
    public class FrmException : Form
    {
        public FrmException(Exception ex)
        {
            Text = "程序错误";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(520, 320);
            var details = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = ex.ToString() };
            var message = new Label { Dock = DockStyle.Top, Height = 40, Text = "程序发生错误，即将退出：" + ex.Message };
            var close = new Button { Dock = DockStyle.Bottom, Text = "关闭", DialogResult = DialogResult.OK };
            // Added first, the fill-docked text box is laid out last, so it takes only the space
            // the top label and the bottom button leave.
            Controls.Add(details);
            Controls.Add(message);
            Controls.Add(close);
            AcceptButton = close;
        }
    }
}

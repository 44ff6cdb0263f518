/*
 * Contract for a reference lookup text box with key-down and button events, a displayed Text, a
 * separate Value, and read-only and enabled flags.
 */
using System;
using System.Windows.Forms;

namespace FlexGUI.Interface
{
    /// <summary>
    /// 参照查询文本框接口
    /// </summary>
    public interface IReferenceQueryTextBox
    {
        event KeyEventHandler TextBoxKeyDown;
        event EventHandler ButtonClick;
        string Text { get; set; }
        /// <summary>
        /// ReferenceTextBoxQueryCommand writes the display field here first and may then replace it
        /// with ValueField.
        /// </summary>
        string Value { get; set; }

        bool ReadOnly { get; set; }
        bool Enabled { get; set; }
    }
}

/*
 * Formatted text editor that applies the skin helper's default style in its constructor and
 * carries a list of bound events.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.FormattedLinkLabel;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-格式文本框
    /// </summary>
    public class FlexRichTextBox : UltraFormattedTextEditor, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Starts null; BindEvents stores and returns the assigned list reference as is.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexRichTextBox()
        {
            Helper.SkinHelper.SetDefaultStyle(this);
        }

        public List<Event> BindEvents
        {
            get { return _BindEvents; }
            set { _BindEvents = value; }
        }
    }
}

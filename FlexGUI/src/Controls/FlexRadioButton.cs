/*
 * Standard WinForms radio button that takes the skin helper's default style when constructed and
 * carries a list of bound events.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using System.Windows.Forms;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-单选按钮
    /// </summary>
    public class FlexRadioButton : RadioButton, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; the setter keeps the caller's list reference.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexRadioButton()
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

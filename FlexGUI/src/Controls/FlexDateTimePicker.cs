/*
 * Wraps the Infragistics UltraDateTimeEditor so each instance gets the default skin at
 * construction. It implements IFlexGUIControl and holds a BindEvents list of events and commands,
 * null until assigned.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.UltraWinEditors;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-日期
    /// </summary>
    public class FlexDateTimePicker : UltraDateTimeEditor, Interface.IFlexGUIControl
    {
        private List<Event> _BindEvents;

        public FlexDateTimePicker()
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

/*
 * Wraps the Infragistics UltraButton so each instance gets the default skin when it is built. It
 * implements IFlexGUIControl and carries a BindEvents list of named events and their commands,
 * null until assigned.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.Misc;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-按钮
    /// </summary>
    public class FlexButton : UltraButton, Interface.IFlexGUIControl
    {
        private List<Event> _BindEvents;

        public FlexButton()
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

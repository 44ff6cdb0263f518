/*
 * Wraps the Infragistics UltraExplorerBar so each instance gets the default skin at construction.
 * It implements IFlexGUIControl with a BindEvents list of events and commands, null until
 * assigned.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.UltraWinExplorerBar;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-导航栏
    /// </summary>
    public class FlexExplorerBar : UltraExplorerBar, Interface.IFlexGUIControl
    {
        private List<Event> _BindEvents;

        public FlexExplorerBar()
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

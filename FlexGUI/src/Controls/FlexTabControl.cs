/*
 * Tab control that applies the skin helper's default style when constructed and carries a list of
 * bound events.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.UltraWinTabControl;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-选项卡
    /// </summary>
    public class FlexTabControl : UltraTabControl, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; the setter keeps the caller's list reference.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexTabControl()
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

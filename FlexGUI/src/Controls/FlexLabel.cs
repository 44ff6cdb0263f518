/*
 * Label that applies the skin helper's default style in its constructor and carries a list of
 * bound events.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.Misc;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-标签
    /// </summary>
    public class FlexLabel : UltraLabel, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; the property returns the same list object it was given.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexLabel()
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

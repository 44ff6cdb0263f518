/*
 * Group box that applies the skin helper's default style when constructed and carries a list of
 * bound events.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.Misc;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-分组框
    /// </summary>
    public class FlexGroupBox : UltraGroupBox, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Null until BindEvents is assigned; the setter keeps the caller's list reference.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexGroupBox()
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

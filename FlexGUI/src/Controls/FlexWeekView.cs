/*
 * Infragistics week-view schedule control given the BindEvents list required by IFlexGUIControl;
 * construction applies the shared default skin through SkinHelper.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.UltraWinSchedule;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-周图
    /// </summary>
    /// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraWeekView" />
    /// <seealso cref="FlexGUI.Interface.IFlexGUIControl" />
    public class FlexWeekView : UltraWeekView, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; this class never creates or fills the list.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexWeekView()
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

/*
 * Gantt chart control that adds only the bound-event list required by the framework's control
 * interface, with no constructor and no default skin applied.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinGanttView;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 甘特图控件
    /// </summary>
    public class FlexGanttView : UltraGanttView, IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; GuiParser creates it when it parses an Event element.
        /// </summary>
        private List<Event> bindEvents;

        #region IFlexGUIControl 成员

        public List<Event> BindEvents
        {
            get
            {
                return this.bindEvents;
            }
            set
            {
                this.bindEvents = value;
            }
        }

        #endregion
    }
}

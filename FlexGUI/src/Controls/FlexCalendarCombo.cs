/*
 * Calendar drop-down control that applies the shared default skin when it is constructed and keeps
 * the list of bound events that the framework's control interface exposes.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    public class FlexCalendarCombo : UltraCalendarCombo, IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; GuiParser creates the list when it meets the first Event element
        /// for this control.
        /// </summary>
        private List<Event> bindEvents;

        public FlexCalendarCombo()
        {
            Helper.SkinHelper.SetDefaultStyle(this);
        }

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

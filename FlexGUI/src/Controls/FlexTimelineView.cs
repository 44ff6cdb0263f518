/*
 * Timeline schedule view that applies the shared default skin in its constructor and stores the
 * bound-event list used by the framework's control interface.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    public class FlexTimelineView : UltraTimelineView, IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; GuiParser creates it on the first Event element.
        /// </summary>
        private List<Event> bindEvents;

        public FlexTimelineView()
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

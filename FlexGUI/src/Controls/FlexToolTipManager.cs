/*
 * Tooltip manager that adds only the bound-event list from the framework's control interface, with
 * no constructor and no default skin.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinToolTip;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    public class FlexToolTipManager : UltraToolTipManager, IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned by GuiParser or other code.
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
